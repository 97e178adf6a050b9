using System;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;

namespace Garvito.FTP.IO
{
	/// <summary>
	/// Copies list items dragged from a file list (local or server) into a selection list. Each
	/// new item keeps the dragged item's Tag, is keyed by the full path and raises ItemDropped.
	/// </summary>
	public class WinListViewDropTarget : DragDropManager.IDropTarget
	{
		protected UltraListView _listView;

		public event ItemDroppedHandler ItemDropped;

		public WinListViewDropTarget(UltraListView listView)
		{
			if (listView == null)
			{
				throw new ArgumentNullException("listView");
			}
			_listView = listView;
		}

		UltraControlBase DragDropManager.IDropTarget.Control
		{
			get { return _listView; }
		}

		void DragDropManager.IDropTarget.OnDropTargetNotify(DragDropManager.DropTargetNotifyInfo info)
		{
			object[] tags = GetDroppedTags(info.Data);

			if (info.DropTargetNotification == DragDropManager.DropTargetNotification.DragOver)
			{
				info.Effect = tags != null ? DragDropEffects.Copy : DragDropEffects.None;
			}
			else if (info.DropTargetNotification == DragDropManager.DropTargetNotification.DragDrop && tags != null)
			{
				foreach (object tag in tags)
				{
					AddItem(tag);
				}
			}
		}

		/// <summary>
		/// Tags of the dragged list items, or null when the drag holds none.
		/// </summary>
		protected virtual object[] GetDroppedTags(IDataObject data)
		{
			UltraListViewItem[] items = data == null ? null : data.GetData(typeof(UltraListViewItem[])) as UltraListViewItem[];
			if (items == null)
			{
				return null;
			}

			object[] tags = new object[items.Length];
			for (int i = 0; i < items.Length; i++)
			{
				tags[i] = items[i].Tag;
			}
			return tags;
		}

		/// <summary>
		/// Adds one dropped file or folder: a local one (FileInfo, DirectoryInfo or path) by its
		/// full path, a remote one (a listing entry) by its remote path. Items already listed are
		/// skipped.
		/// </summary>
		private void AddItem(object tag)
		{
			string key = null;
			EnterpriseDT.Net.Ftp.FTPFile remote = tag as EnterpriseDT.Net.Ftp.FTPFile;

			if (tag is FileSystemInfo)
			{
				key = ((FileSystemInfo)tag).FullName;
			}
			else if (remote != null && remote.Name != "." && remote.Name != "..")
			{
				key = remote.Path;
			}
			else if (tag is string)
			{
				key = (string)tag;
			}

			if (string.IsNullOrEmpty(key) || _listView.Items.Exists(key))
			{
				return;
			}

			UltraListViewItem item = new UltraListViewItem(key);
			item.Value = key;
			item.Tag = tag;
			_listView.Items.Add(item);

			if (ItemDropped != null)
			{
				ItemDropped(this, new ItemDroppedEventArgs(item));
			}
		}
	}

	/// <summary>
	/// Copies folder nodes dragged from a folder tree (local or server) into a selection list, as
	/// WinListViewDropTarget does for list items.
	/// </summary>
	public class WinListViewTreeDropTarget : WinListViewDropTarget
	{
		public WinListViewTreeDropTarget(UltraListView listView) : base(listView)
		{
		}

		protected override object[] GetDroppedTags(IDataObject data)
		{
			UltraTreeNode[] nodes = data == null ? null : data.GetData(typeof(UltraTreeNode[])) as UltraTreeNode[];
			if (nodes == null)
			{
				return null;
			}

			object[] tags = new object[nodes.Length];
			for (int i = 0; i < nodes.Length; i++)
			{
				tags[i] = (nodes[i] as Infragistics.Shared.SubObjectBase).Tag;
			}
			return tags;
		}
	}
}
