// Stand-in for Infragistics WinForms (not served by any registry): Infragistics.Win.UltraWinTabControl —
// a tab control built as a page switcher: it paints its own tab headers (none in Wizard style) and shows
// the selected tab's page below them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
	public enum UltraTabControlStyle { Default, Office2007RibbonTabItem, VisualStudio2005, Wizard }

	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

	public class SelectedTabChangedEventArgs : EventArgs
	{
		public SelectedTabChangedEventArgs(UltraTab tab, UltraTab previousSelectedTab) { Tab = tab; PreviousSelectedTab = previousSelectedTab; }
		public UltraTab Tab { get; }
		public UltraTab PreviousSelectedTab { get; }
	}

	/// <summary>One tab: header text (and colours), the page it shows.</summary>
	public class UltraTab : Infragistics.Shared.SubObjectBase
	{
		string _text;
		internal UltraTabControl Owner;

		public UltraTab()
		{
			Appearance.Changed += (s, e) => Owner?.Repaint();
		}

		public string Key { get; set; }
		public string Text { get { return _text; } set { _text = value; Owner?.Repaint(); } }
		public UltraTabPageControl TabPage { get; set; }
		public Appearance Appearance { get; } = new Appearance();
		public int Index { get { return Owner == null ? -1 : Owner.Tabs.IndexOf(this); } }
	}

	public class UltraTabsCollection
	{
		readonly List<UltraTab> _tabs = new List<UltraTab>();
		readonly UltraTabControl _owner;
		internal UltraTabsCollection(UltraTabControl owner) { _owner = owner; }

		public int Count { get { return _tabs.Count; } }
		public UltraTab this[int index] { get { return _tabs[index]; } }
		public UltraTab this[string key] { get { return _tabs.Find(t => t.Key == key); } }
		internal int IndexOf(UltraTab tab) { return _tabs.IndexOf(tab); }

		public void AddRange(UltraTab[] tabs)
		{
			foreach (UltraTab t in tabs) t.Owner = _owner;
			_tabs.AddRange(tabs);
			_owner.TabsChanged();
		}
	}

	public class UltraTabPageControl : Panel
	{
	}

	/// <summary>Page for controls shared by every tab; none are put there, so it stays hidden.</summary>
	public class UltraTabSharedControlsPage : Panel
	{
	}

	public class UltraTabControl : UltraControlBase
	{
		UltraTab _selected;
		UltraTabControlStyle _style;
		UltraTabSharedControlsPage _shared;

		public UltraTabControl()
		{
			Tabs = new UltraTabsCollection(this);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
		}

		public event SelectedTabChangedEventHandler SelectedTabChanged;

		public UltraTabsCollection Tabs { get; }
		public Appearance Appearance { get; set; } = new Appearance();
		public UltraTabControlStyle Style { get { return _style; } set { _style = value; PerformLayout(); Invalidate(); } }
		public UltraTabSharedControlsPage SharedControlsPage { get { return _shared; } set { _shared = value; if (value != null) value.Visible = false; } }

		public UltraTab SelectedTab
		{
			get { return _selected; }
			set
			{
				if (value == _selected) return;
				UltraTab previous = _selected;
				_selected = value;
				Arrange();
				Invalidate();
				SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(value, previous));
			}
		}

		// Tab colours are set from transfer threads too (the errors tab is marked on a failure).
		internal void Repaint()
		{
			if (IsHandleCreated && InvokeRequired) BeginInvoke((Action)Invalidate); else Invalidate();
		}

		internal void TabsChanged()
		{
			if (_selected == null && Tabs.Count > 0) _selected = Tabs[0];
			Arrange();
			Invalidate();
		}

		/// <summary>
		/// Only Wizard changes anything in this stub: it drops the header row. The other styles all
		/// draw the same plain headers, unlike Infragistics, where each style has its own look.
		/// </summary>
		int HeaderHeight { get { return _style == UltraTabControlStyle.Wizard ? 0 : Font.Height + 8; } }

		public override Rectangle DisplayRectangle
		{
			get { int h = HeaderHeight; return new Rectangle(0, h, Width, Math.Max(0, Height - h)); }
		}

		void Arrange()
		{
			for (int i = 0; i < Tabs.Count; i++)
			{
				UltraTabPageControl page = Tabs[i].TabPage;
				if (page == null) continue;
				page.Bounds = DisplayRectangle;
				page.Visible = Tabs[i] == _selected;
			}
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			Arrange();
		}

		Rectangle HeaderBounds(int index, Graphics g)
		{
			int x = 2;
			for (int i = 0; ; i++)
			{
				int w = TextRenderer.MeasureText(g, Tabs[i].Text ?? "", Font).Width + 16;
				if (i == index) return new Rectangle(x, 2, w, HeaderHeight - 2);
				x += w;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int h = HeaderHeight;
			if (h == 0) return;
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, h - 1, Width, h - 1);
			for (int i = 0; i < Tabs.Count; i++)
			{
				UltraTab tab = Tabs[i];
				Rectangle r = HeaderBounds(i, e.Graphics);
				Color back = !tab.Appearance.BackColor.IsEmpty ? tab.Appearance.BackColor : tab == _selected ? SystemColors.Window : SystemColors.Control;
				using (Brush b = new SolidBrush(back)) e.Graphics.FillRectangle(b, r.X, r.Y, r.Width, r.Height + (tab == _selected ? 1 : 0));
				e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width, r.Height);
				if (tab == _selected) using (Pen p = new Pen(back)) e.Graphics.DrawLine(p, r.X + 1, r.Bottom, r.Right - 1, r.Bottom);
				TextRenderer.DrawText(e.Graphics, tab.Text, Font, r, tab.Appearance.Fore(ForeColor), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Y >= HeaderHeight) return;
			using (Graphics g = CreateGraphics())
				for (int i = 0; i < Tabs.Count; i++)
					if (HeaderBounds(i, g).Contains(e.Location)) { SelectedTab = Tabs[i]; return; }
		}
	}
}
