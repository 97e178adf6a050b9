/*
 * Turns remote files and folders dragged from a server pane, carried as a DropObject, into
 * download entries when they are dropped on a local folder node. OnDropTargetNotify runs on the UI
 * thread: it finds the folder under the pointer, highlights it while dragging and, on drop, starts
 * a thread that runs BeginProcessDownloadItems with the DropObject and the folder path. That
 * thread sends each dragged item through QueueItem, which lists remote folders recursively through
 * QueueDirectoryForDownload. Every file ends in QueueFile, which raises FileForTransfer on that
 * worker thread with the dragged connection. The draw filter, attached to the tree in the
 * constructor, is the state shared between dragging and repainting.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EnterpriseDT.Net.Ftp;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;

namespace Garvito.FTP.IO
{
	/// <summary>
	/// Queues remote files and folders dropped on a local folder tree for download into the
	/// folder they are dropped on. Each file keeps that folder (plus its remote sub-path) as its
	/// LocalPath and is raised through FileForTransfer.
	/// </summary>
	public class WinTreeViewFTPDownloadDropTarget : DragDropManager.IDropTarget
	{
		private UltraTree _treeView;
		/// <summary>
		/// Draws the highlight that the DragOver case sets and clears.
		/// </summary>
		private WinTreeDropHighLightDrawFilter _dropHighlightDrawFilter = new WinTreeDropHighLightDrawFilter();

		private event FileForTransferHandler _fileForTransfer;

		public WinTreeViewFTPDownloadDropTarget(UltraTree treeView)
		{
			if (treeView == null)
			{
				throw new ArgumentNullException("treeView");
			}

			_treeView = treeView;

			// The filter raises Invalidate when the highlight changes, and the handler repaints
			// the tree so the change shows.
			_dropHighlightDrawFilter.Invalidate += new EventHandler(_dropHighlightDrawFilter_Invalidate);
			_dropHighlightDrawFilter.QueryStateAllowedForNode += new WinTreeDropHighLightDrawFilter.QueryStateAllowedForNodeEventHandler(_dropHighlightDrawFilter_QueryStateAllowedForNode);
			_treeView.DrawFilter = _dropHighlightDrawFilter;
		}

		public event FileForTransferHandler FileForTransfer
		{
			add { _fileForTransfer += value; }
			remove { _fileForTransfer -= value; }
		}

		#region IDropTarget Members

		UltraControlBase DragDropManager.IDropTarget.Control
		{
			get { return _treeView; }
		}

		void DragDropManager.IDropTarget.OnDropTargetNotify(DragDropManager.DropTargetNotifyInfo info)
		{
			IDataObject data = info.Data;
			DropObject dropObject = data == null ? null : data.GetData(typeof(DropObject)) as DropObject;

			// Only a local folder node takes remote items.
			Point point = _treeView.PointToClient(new Point(info.X, info.Y));
			UltraTreeNode node = _treeView.GetNodeFromPoint(point);
			// Null over empty space, or over a node whose Tag is not a DirectoryInfo, and then the
			// drop is refused.
			DirectoryInfo folder = node == null ? null : (node as Infragistics.Shared.SubObjectBase).Tag as DirectoryInfo;

			switch (info.DropTargetNotification)
			{
				case DragDropManager.DropTargetNotification.DragOver:
				{
					if (dropObject == null || folder == null)
					{
						info.Effect = DragDropEffects.None;
						_dropHighlightDrawFilter.ClearDropHighlight();
						return;
					}
					_dropHighlightDrawFilter.SetDropHighlightNode(node, point);
					// Holding Ctrl gives Copy and otherwise Move; only the shown effect differs,
					// because the drop queues the same files either way.
					info.Effect = info.IsControlKeyPressed ? DragDropEffects.Copy : DragDropEffects.Move;
					break;
				}
				case DragDropManager.DropTargetNotification.DragDrop:
				{
					// Cleared before the checks, so the highlight never outlasts a drop, even a
					// refused one.
					_dropHighlightDrawFilter.ClearDropHighlight();

					if (dropObject != null && folder != null)
					{
						// Listing remote folders can be slow, so the items are queued on their own
						// thread.
						Thread t = new Thread(new ParameterizedThreadStart(BeginProcessDownloadItems));
						// Only the folder's path string reaches the worker thread; the DropObject
						// also carries the connection to list and download with.
						t.Start(new object[] { dropObject, folder.FullName });
					}
					break;
				}
			}
		}

		#endregion

		private void BeginProcessDownloadItems(object state)
		{
			try
			{
				DropObject dropObject = (DropObject)((object[])state)[0];
				string localFolder = (string)((object[])state)[1];
				int filesFoundForTransfer = 0;

				UltraListViewItem[] items = dropObject.Items;
				if (items != null)
				{
					// Each dragged item adds 1 when it queued at least one file, so the total
					// counts items, not files.
					for (int i = items.Length - 1; i >= 0; i--)
					{
						filesFoundForTransfer += QueueItem(items[i].Tag as EnterpriseDT.Net.Ftp.FTPFile, dropObject.Connection, localFolder);
					}
				}

				UltraTreeNode[] nodes = dropObject.TreeItems;
				if (nodes != null)
				{
					for (int i = nodes.Length - 1; i >= 0; i--)
					{
						filesFoundForTransfer += QueueItem((nodes[i] as Infragistics.Shared.SubObjectBase).Tag as EnterpriseDT.Net.Ftp.FTPFile, dropObject.Connection, localFolder);
					}
				}

				// Zero when no dragged item yielded a file, for example when only empty folders
				// were dropped.
				if (filesFoundForTransfer == 0)
				{
					MessageBox.Show("No files exist in the chosen directory or any of its sub-directories. Please select file(s) to download.", "No Files Selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format("An error was encountered attempting to add files to the queue. Error message: {0}", ex.Message), "Error Encountered", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Queues a remote file, or every file of a remote folder tree; returns 1 if anything was
		/// queued.
		/// </summary>
		private int QueueItem(EnterpriseDT.Net.Ftp.FTPFile ftpFile, SecureFTPConnection connection, string localFolder)
		{
			if (ftpFile == null)
			{
				return 0;
			}

			if (ftpFile.Dir)
			{
				// The last path segment becomes the local subfolder; for example, "/pub/docs"
				// gives "docs".
				string directoryName = ftpFile.Path.Substring(ftpFile.Path.LastIndexOf("/") + 1);
				return QueueDirectoryForDownload(ftpFile, directoryName, connection, localFolder) > 0 ? 1 : 0;
			}

			// The remote path is the file's parent, so "/pub/a.txt" gives "/pub". An empty
			// directory name puts the file straight into the dropped-on folder.
			QueueFile(ftpFile.Name, ftpFile.Path.Substring(0, ftpFile.Path.LastIndexOf("/")), string.Empty, ftpFile.Size, connection, localFolder);
			return 1;
		}

		private void QueueFile(string name, string remotePath, string directoryName, long size, SecureFTPConnection connection, string localFolder)
		{
			// For example, local folder "C:\Temp\" and directory name "docs/sub" give the
			// LocalPath "C:\Temp\docs\sub".
			FTPFile file = new DownloadFile();
			file.RemoteName = name;
			file.RemotePath = remotePath;
			file.RemoteDirectory = directoryName;
			file.Size = size;
			// The dropped-on folder, plus the sub-path of a file inside a dropped folder.
			file.LocalPath = localFolder.TrimEnd('\\') + "\\" + directoryName.Replace('/', '\\');

			if (_fileForTransfer != null)
			{
				_fileForTransfer(this, new FileForTransferEventArgs(connection, file));
			}
		}

		/// <summary>
		/// Queues every file of a remote folder and its subfolders; returns the number queued.
		/// </summary>
		private long QueueDirectoryForDownload(EnterpriseDT.Net.Ftp.FTPFile directory, string directoryName, SecureFTPConnection connection, string localFolder)
		{
			long fileCount = 0;
			// One listing per folder level. An exception from it ends the whole walk in
			// BeginProcessDownloadItems, but files already raised stay queued.
			EnterpriseDT.Net.Ftp.FTPFile[] ftpFiles = connection.GetFileInfos(directory.Path);

			foreach (EnterpriseDT.Net.Ftp.FTPFile file in ftpFiles)
			{
				if (!file.Dir)
				{
					QueueFile(file.Name, directory.Path, directoryName, file.Size, connection, localFolder);
					fileCount++;
				}
				else if (file.Name != "." && file.Name != "..")
				{
					// The relative path grows one level per call, for example from "docs" to
					// "docs/sub", so the local tree mirrors the remote one.
					fileCount += QueueDirectoryForDownload(file, directoryName + "/" + file.Name, connection, localFolder);
				}
			}

			return fileCount;
		}

		#region Drop Highlight

		private void _dropHighlightDrawFilter_Invalidate(object sender, EventArgs e)
		{
			_treeView.Invalidate();
		}

		private void _dropHighlightDrawFilter_QueryStateAllowedForNode(object sender, WinTreeDropHighLightDrawFilter.QueryStateAllowedForNodeEventArgs e)
		{
			// Only drops onto a node are highlighted. The edge zone is a third of the node height,
			// so an 18-pixel node gives 6.
			e.StatesAllowed = DropLinePositionEnum.OnNode;
			_dropHighlightDrawFilter.EdgeSensitivity = e.Node.Bounds.Height / 3;
		}

		#endregion
	}
}
