// Stand-in for Infragistics WinForms (not served by any registry): the root-namespace parts the tree,
// list view and navigation bar stand-ins use: a host base that docks one WinForms control and hands on
// its mouse and key events, hit-test elements (UIElement), the draw filter interface, and the scroll
// bar look (look only).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Host of one inner WinForms control docked Fill; its mouse, key and click events are
	/// raised again by the host, so handlers see the host as sender and host client coordinates.</summary>
	public abstract class UltraHostBase : UltraControlBase
	{
		internal Control Inner;

		internal void Host(Control c)
		{
			Inner = c;
			c.Dock = DockStyle.Fill;
			Controls.Add(c);
			c.MouseDown += (s, e) => OnMouseDown(e);
			c.MouseUp += (s, e) => OnMouseUp(e);
			c.MouseMove += (s, e) => OnMouseMove(e);
			c.MouseClick += (s, e) => OnMouseClick(e);
			c.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
			c.Click += (s, e) => OnClick(e);
			c.DoubleClick += (s, e) => OnDoubleClick(e);
			c.KeyDown += (s, e) => OnKeyDown(e);
			c.KeyUp += (s, e) => OnKeyUp(e);
			c.KeyPress += (s, e) => OnKeyPress(e);
		}

		public new UIElementBorderStyle BorderStyle { get; set; }

		public override bool AllowDrop
		{
			get { return base.AllowDrop; }
			set { base.AllowDrop = value; if (Inner != null) Inner.AllowDrop = value; }
		}

		protected override void OnContextMenuChanged(EventArgs e)
		{
			base.OnContextMenuChanged(e);
			if (Inner != null) Inner.ContextMenu = ContextMenu;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (Inner != null) Inner.Focus();
		}

		// Runs on the UI thread: callers fill nodes and items from worker threads.
		internal void Ui(Action a)
		{
			if (IsHandleCreated && InvokeRequired) Invoke(a); else a();
		}
	}

	/// <summary>A hit-test element: a rectangle in its control's client coordinates and its parent.</summary>
	public class UIElement
	{
		public UIElement Parent { get; internal set; }
		public Rectangle Rect { get; internal set; }
		internal virtual IEnumerable<UIElement> Children { get { return new UIElement[0]; } }

		public virtual UIElement ElementFromPoint(Point point)
		{
			foreach (UIElement c in Children)
				if (c.Rect.Contains(point)) return c.ElementFromPoint(point);
			return Rect.Contains(point) ? this : null;
		}

		public UIElement GetDescendant(Type type)
		{
			foreach (UIElement c in Children)
			{
				if (type.IsInstanceOfType(c)) return c;
				UIElement d = c.GetDescendant(type);
				if (d != null) return d;
			}
			return null;
		}
	}

	/// <summary>Draw filters only change looks; the controls keep the one they are given.</summary>
	public interface IUIElementDrawFilter
	{
	}
}

namespace Infragistics.Win.UltraWinScrollBar
{
	public enum ScrollBarViewStyle { Default, Standard, Office2003, Office2007, VisualStudio2005 }

	public class ScrollBarLook
	{
		public ScrollBarViewStyle ViewStyle { get; set; }
	}
}
