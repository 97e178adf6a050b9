using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;

namespace Garvito.FTP.IO
{
	/// <summary>
	/// Adapts an UltraListView to DragDropManager.IDragSource, offering its selected items as the
	/// dragged data (an UltraListViewItem[]).
	/// </summary>
	public class WinListViewDragSource : DragDropManager.IDragSource
	{
		private UltraListView _listView;
		private Cursor _dragMoveCursor;
		private Cursor _dragCopyCursor;

		public WinListViewDragSource(UltraListView listView) : this(listView, null, null)
		{
		}

		public WinListViewDragSource(UltraListView listView, Cursor dragMoveCursor, Cursor dragCopyCursor)
		{
			if (listView == null)
			{
				throw new ArgumentNullException("listView");
			}

			_listView = listView;
			_dragMoveCursor = dragMoveCursor;
			_dragCopyCursor = dragCopyCursor;
		}

		#region IDragSource Members

		UltraControlBase DragDropManager.IDragSource.Control
		{
			get { return _listView; }
		}

		Cursor DragDropManager.IDragSource.DragMoveCursor
		{
			get { return _dragMoveCursor; }
		}

		Cursor DragDropManager.IDragSource.DragCopyCursor
		{
			get { return _dragCopyCursor; }
		}

		Type DragDropManager.IDragSource.HitTestElementType
		{
			get
			{
				// Only a press on an item can start a drag.
				return typeof(UltraListViewItemUIElement);
			}
		}

		bool DragDropManager.IDragSource.CanDrag
		{
			get { return _listView.SelectedItems.Count != 0; }
		}

		void DragDropManager.IDragSource.OnDragOperationStarting(DragDropManager.DragOperationStartingInfo info)
		{
			// Copied into an array so a selection change during the drag does not alter the data.
			UltraListViewItem[] items = new UltraListViewItem[_listView.SelectedItems.Count];
			_listView.SelectedItems.CopyTo(items, 0);

			info.Data = items;
		}

		void DragDropManager.IDragSource.OnDragOperationContinuing(DragDropManager.DragOperationContinuingInfo info)
		{
		}

		void DragDropManager.IDragSource.OnDragOperationCompleting(DragDropManager.DragOperationCompletingInfo info)
		{
		}

		#endregion
	}
}
