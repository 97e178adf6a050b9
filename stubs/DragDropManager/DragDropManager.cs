// Stand-in for the drag-and-drop helper library the code names DragDropManager (not this project's
// code, not served): the IDragSource/IDropTarget interfaces with their info types, and a manager that
// wires WinForms drag-and-drop onto the source's or target's control and the controls it hosts.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Garvito.FTP.IO
{
	public class DragDropManager
	{
		public interface IDragSource
		{
			UltraControlBase Control { get; }
			Cursor DragMoveCursor { get; }
			Cursor DragCopyCursor { get; }
			// non-null: a drag starts only from a press on an item or node
			Type HitTestElementType { get; }
			bool CanDrag { get; }
			void OnDragOperationStarting(DragOperationStartingInfo info);
			void OnDragOperationContinuing(DragOperationContinuingInfo info);
			void OnDragOperationCompleting(DragOperationCompletingInfo info);
		}

		public interface IDropTarget
		{
			UltraControlBase Control { get; }
			void OnDropTargetNotify(DropTargetNotifyInfo info);
		}

		public enum DropTargetNotification { DragOver, DragDrop }

		public class DragOperationStartingInfo
		{
			public object Data { get; set; }
			public UIElement[] DragImageElements { get; set; }
		}

		public class DragOperationContinuingInfo { }

		public class DragOperationCompletingInfo
		{
			internal DragOperationCompletingInfo(object data, bool cancel) { Data = data; Cancel = cancel; }
			public object Data { get; }
			public bool Cancel { get; }
		}

		public class DropTargetNotifyInfo
		{
			internal DropTargetNotifyInfo(DropTargetNotification notification, DragEventArgs e)
			{
				DropTargetNotification = notification;
				Data = e.Data;
				X = e.X;
				Y = e.Y;
				IsControlKeyPressed = (e.KeyState & 8) != 0;
				Effect = notification == DropTargetNotification.DragDrop ? e.Effect
					: e.AllowedEffect & (IsControlKeyPressed ? DragDropEffects.Copy : DragDropEffects.Move);
			}
			public DropTargetNotification DropTargetNotification { get; }
			public IDataObject Data { get; }
			// screen coordinates
			public int X { get; }
			public int Y { get; }
			public bool IsControlKeyPressed { get; }
			public DragDropEffects Effect { get; set; }
		}

		private readonly IDragSource _source;
		private readonly IDropTarget _target;
		private readonly Control _control;
		private bool _pressed;
		private Point _down;
		private DragEventArgs _last;
		private DragAction _lastAction;

		public DragDropManager(IDragSource source)
		{
			_source = source;
			_control = source.Control;
			Hook(_control);
		}

		public DragDropManager(IDropTarget target)
		{
			_target = target;
			_control = target.Control;
			_control.AllowDrop = true;
			Hook(_control);
		}

		// The replacement controls host an inner WinForms control that gets the mouse and drag events,
		// so the host and every control inside it are wired.
		private void Hook(Control c)
		{
			if (_source != null)
			{
				c.MouseDown += MouseDown;
				c.MouseMove += MouseMove;
				c.MouseUp += (s, e) => _pressed = false;
				c.QueryContinueDrag += (s, e) => { _lastAction = e.Action; _source.OnDragOperationContinuing(new DragOperationContinuingInfo()); };
				c.GiveFeedback += GiveFeedback;
			}
			else
			{
				if (c != _control) c.AllowDrop = true;
				c.DragEnter += (s, e) => Notify(DropTargetNotification.DragOver, e);
				c.DragOver += (s, e) => Notify(DropTargetNotification.DragOver, e);
				c.DragDrop += (s, e) => Notify(DropTargetNotification.DragDrop, e);
			}
			foreach (Control child in c.Controls) Hook(child);
			c.ControlAdded += (s, e) => Hook(e.Control);
		}

		private void MouseDown(object sender, MouseEventArgs e)
		{
			_down = Control.MousePosition;
			_pressed = e.Button == MouseButtons.Left && (_source.HitTestElementType == null || OnItem(_control, _down));
		}

		// whether the press was on a node or item of the tree or list view inside the host
		private static bool OnItem(Control c, Point screen)
		{
			Point p = c.PointToClient(screen);
			if (c is TreeView tree) return tree.GetNodeAt(p) != null;
			if (c is ListView list) return list.GetItemAt(p.X, p.Y) != null;
			foreach (Control child in c.Controls)
				if (child.Visible && child.Bounds.Contains(p)) return OnItem(child, screen);
			return true;
		}

		private void MouseMove(object sender, MouseEventArgs e)
		{
			if (!_pressed) return;
			Size size = SystemInformation.DragSize;
			if (new Rectangle(_down.X - size.Width / 2, _down.Y - size.Height / 2, size.Width, size.Height).Contains(Control.MousePosition)) return;
			_pressed = false;
			if ((Control.MouseButtons & MouseButtons.Left) == 0 || !_source.CanDrag) return;
			DragOperationStartingInfo start = new DragOperationStartingInfo();
			_source.OnDragOperationStarting(start);
			if (start.Data == null) return;
			IDataObject data = start.Data as IDataObject ?? new DataObject(start.Data);
			// The drag runs once the control's own mouse handling is over, as a drop may remove the
			// dragged items. Mono gives None for a drop that another program's window took, so a drag
			// whose last action was Drop counts as dropped.
			Control control = (Control)sender;
			control.BeginInvoke((MethodInvoker)delegate
			{
				_lastAction = DragAction.Continue;
				DragDropEffects result = control.DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
				_source.OnDragOperationCompleting(new DragOperationCompletingInfo(data, result == DragDropEffects.None && _lastAction != DragAction.Drop));
			});
		}

		private void GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			Cursor cursor = (e.Effect & DragDropEffects.Move) != 0 ? _source.DragMoveCursor
				: (e.Effect & DragDropEffects.Copy) != 0 ? _source.DragCopyCursor : null;
			if (cursor == null) return;
			e.UseDefaultCursors = false;
			Cursor.Current = cursor;
		}

		private void Notify(DropTargetNotification notification, DragEventArgs e)
		{
			// a host that hands its inner control's event on raises it again with the same args
			if (e == _last) return;
			_last = e;
			if (!_control.AllowDrop)
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			DropTargetNotifyInfo info = new DropTargetNotifyInfo(notification, e);
			_target.OnDropTargetNotify(info);
			e.Effect = info.Effect;
		}
	}
}
