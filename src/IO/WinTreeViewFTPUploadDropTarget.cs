/*
 * Turns drops on the remote folder tree into upload requests. While dragging, a draw filter
 * highlights the node under the cursor. On drop, a worker thread reads dragged list items, tree
 * nodes or shell paths, walks folders recursively and raises FileForTransfer once per local file,
 * aimed at the target node's remote path. The target node is looked up on the UI thread through
 * Invoke.
 */
using System;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinListView;
using static Garvito.FTP.IO.DragDropManager;
using IDropTarget = Garvito.FTP.IO.DragDropManager.IDropTarget;
using EnterpriseDT.Net.Ftp;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Threading;

namespace Garvito.FTP.IO
{
	public class WinTreeViewFTPUploadDropTarget : IDropTarget
	{
		private UltraTree _treeView;
		private SecureFTPConnection _connection;		
		private WinTreeDropHighLightDrawFilter _dropHighlightDrawFilter = new WinTreeDropHighLightDrawFilter();

		private event FileForTransferHandler _fileForTransfer;

		/// <summary>
		/// The tree's draw filter is replaced by the highlight filter, whose repaint and
		/// allowed-state requests this class answers.
		/// </summary>
		public WinTreeViewFTPUploadDropTarget(UltraTree treeView, SecureFTPConnection dropConnection)
		{
			if(treeView == null)
			{
				throw new ArgumentNullException("treeView");
			}
			if(dropConnection == null)
			{
				throw new ArgumentNullException("dropConnection");
			}

			_treeView = treeView;
			_connection = dropConnection;
		
			_dropHighlightDrawFilter.Invalidate += new EventHandler(_dropHighlightDrawFilter_Invalidate);
			_dropHighlightDrawFilter.QueryStateAllowedForNode += new WinTreeDropHighLightDrawFilter.QueryStateAllowedForNodeEventHandler(_dropHighlightDrawFilter_QueryStateAllowedForNode);

			_treeView.DrawFilter = (Infragistics.Win.IUIElementDrawFilter)_dropHighlightDrawFilter;

			_getDropFolder = new SafeGetDropFolder(GetDropFolder);
		}

		/// <summary>
		/// Each handler is wrapped in a new delegate of the same type before being added to or
		/// removed from the private event.
		/// </summary>
		public event FileForTransferHandler FileForTransfer
		{
			add
			{
				_fileForTransfer += new FileForTransferHandler(value);
			}
			remove
			{
				_fileForTransfer -= new FileForTransferHandler(value);
			}
		}

		private delegate UltraTreeNode SafeGetDropFolder(Point dropPoint);
		private SafeGetDropFolder _getDropFolder;

		#region IDropTarget Members

		Infragistics.Win.UltraControlBase IDropTarget.Control
		{
			get
			{
				return _treeView;
			}
		}
		/// <summary>
		/// Only DragDrop and DragOver are handled. A drop with data goes to a new thread, so folder
		/// walks and handlers run off the UI thread, and the highlight is cleared at once without
		/// waiting for that thread.
		/// </summary>
		void IDropTarget.OnDropTargetNotify (DropTargetNotifyInfo info)
		{
			switch(info.DropTargetNotification)
			{
				case DropTargetNotification.DragDrop:
				{
					IDataObject dataObject = info.Data;

					if(dataObject != null)
					{
						Thread dropThread = new Thread(new ParameterizedThreadStart(this.BeginProcessUploadItems));

						dropThread.Start(info);
					}

					_dropHighlightDrawFilter.ClearDropHighlight();

					break;
				}
				case DropTargetNotification.DragOver:
				{
					// Drag coordinates arrive in screen space and are converted to tree client
					// coordinates before the hit test.
					Point largeSpace = _treeView.PointToClient(new Point(info.X, info.Y));
					
					UltraTreeNode node = _treeView.GetNodeFromPoint(largeSpace);

					if(node == null)
					{
						info.Effect = DragDropEffects.None;
						_dropHighlightDrawFilter.ClearDropHighlight();
						return;
					}
					_dropHighlightDrawFilter.SetDropHighlightNode(node, largeSpace);
					info.Effect = DragDropEffects.Move;
					break;
				}
			}
		}

		/// <summary>
		/// This method is called on a separate thread to queue the dropped items for upload.
		/// </summary>
		/// <param name="infoObject"></param>
		private void BeginProcessUploadItems(object infoObject)
		{
			DropTargetNotifyInfo info = infoObject as DropTargetNotifyInfo;

			IDataObject dataObject = info.Data;

			if(dataObject != null)
			{
				// The tree may only be touched on its own thread, so the node lookup is marshalled
				// through Invoke and this thread waits for it. A drop outside any node does
				// nothing.
				UltraTreeNode dropFolderNode = _treeView.Invoke(_getDropFolder, new Point(info.X, info.Y)) as UltraTreeNode;
			
				if(dropFolderNode != null)
				{
					// The node's tag must hold the remote FTPFile whose Path becomes the upload
					// destination.
					EnterpriseDT.Net.Ftp.FTPFile dropFolder = (dropFolderNode as Infragistics.Shared.SubObjectBase).Tag as EnterpriseDT.Net.Ftp.FTPFile;
				
					UltraListViewItem[] elementsDragged = dataObject.GetData(typeof(UltraListViewItem[])) as UltraListViewItem[];							

					// Each single file counts one, but a folder counts once if it queued anything.
					// For example, two files plus a folder holding five files count 3; the total
					// is only tested against zero.
					int numFilesToTransfer = 0;
				
					/// If files dragged			
					if(elementsDragged != null)
					{
						// Items are walked from last to first, so events are raised in reverse
						// drag order.
						for (int i = elementsDragged.Length - 1;i >= 0;i--)
						{
							DirectoryInfo dir = elementsDragged[i].Tag as DirectoryInfo;
							FileInfo file = elementsDragged[i].Tag as FileInfo;

							/// Is this a directory?
							if(dir != null)
							{
								/// Count the directory if it holds any files
								if(QueueDirectoryForUpload(dir, _connection, dropFolder.Path) != 0) numFilesToTransfer++;
							}
							/// Or single file
							else if(file != null)
							{
								UploadFile transferFile = new UploadFile();

								transferFile.LocalPath = file.FullName;
								transferFile.RemoteName = file.Name;
								transferFile.RemotePath = dropFolder.Path;
								transferFile.Size = file.Length;

								if(_fileForTransfer != null) _fileForTransfer(this, new FileForTransferEventArgs(_connection, transferFile));									

								numFilesToTransfer++;
							}		
						}
					}					

					// Tree nodes contribute folders only; a node whose tag is not a DirectoryInfo
					// is skipped.
					UltraTreeNode[] nodesDragged = dataObject.GetData(typeof(UltraTreeNode[])) as UltraTreeNode[];

					/// If directories dragged
					if(nodesDragged != null)
					{
						for (int i = nodesDragged.Length - 1; i >= 0; i--)
						{								
							DirectoryInfo dir = (nodesDragged[i] as Infragistics.Shared.SubObjectBase).Tag as DirectoryInfo;

							if(dir != null)
							{
								/// Count the directory if it holds any files
								if(QueueDirectoryForUpload(dir, _connection, dropFolder.Path) != 0) numFilesToTransfer++;
							}
						}
					}

					// Each shell path is tested as a folder first, then as a file; a path that is
					// neither is skipped.
					string[] hDropItems = dataObject.GetData(DataFormats.FileDrop) as string[];

					/// If files dragged source is HDrop
					if(hDropItems != null)
					{
						for(int i = hDropItems.Length - 1; i >= 0; i--)
						{
							DirectoryInfo dir = new DirectoryInfo(hDropItems[i]);

							FileInfo file = new FileInfo(hDropItems[i]);

							if(dir.Exists)
							{
								/// Count the directory if it holds any files
								if(QueueDirectoryForUpload(dir, _connection, dropFolder.Path) != 0) numFilesToTransfer++;
							}
							else if(file.Exists)
							{
								FTPFile transferFile = new UploadFile();

								transferFile.LocalPath = file.FullName;
								transferFile.RemoteName = file.Name;
								transferFile.RemotePath = dropFolder.Path;
								transferFile.Size = file.Length;

								if(_fileForTransfer != null) _fileForTransfer(this, new FileForTransferEventArgs(_connection, transferFile));									

								numFilesToTransfer++;							
							}

						}
					}

					/// If no files were found
					if(numFilesToTransfer == 0)
					{
						/// Send a nice message.
						MessageBox.Show("No files exist in the chosen directory or any of its sub-directories. Please select file(s) to upload.", "No Files Selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}									
			}
		}

		/// <summary>
		/// Queues 1 file for upload for every file in the directory including its subdirectories.
		/// </summary>
		/// <param name="directory">This is the directory to upload</param>
		/// <param name="connection">This is the connection uploading files</param>
		/// <param name="serverDirectory">The is the remote directory to which you are planning to send the directory specified in the 1st parameter</param>
		/// <returns>The number of files queued</returns>
		private long QueueDirectoryForUpload(DirectoryInfo directory, SecureFTPConnection connection, string serverDirectory)
		{			
			long numSubItems = 0;
			// The remote folder mirrors the local one. For example, serverDirectory "/pub" and a
			// folder "docs" holding a.txt plus a subfolder "img" with b.png queue a.txt to
			// "/pub/docs" and b.png to "/pub/docs/img", returning 2.
			string dirString = serverDirectory + "/" + directory.Name;			
			
			// Files are queued before subfolders are entered. Folders with no files anywhere below
			// raise nothing and add 0, and listing errors are not caught here.
			FileInfo[] files = directory.GetFiles();

			foreach(FileInfo item in files)
			{
				numSubItems += 1;

				FTPFile transferFile = new UploadFile();

				transferFile.LocalPath = item.FullName;
				transferFile.RemoteName = item.Name;
				transferFile.RemotePath = dirString;
				transferFile.Size = item.Length;

				// Handlers run synchronously on the drop worker thread, once per file.
				if(_fileForTransfer != null) _fileForTransfer(this, new FileForTransferEventArgs(connection, transferFile));				
			}

			DirectoryInfo[] subDirectories = directory.GetDirectories();

			foreach(DirectoryInfo subDir in subDirectories)
			{								
				numSubItems += QueueDirectoryForUpload(subDir, connection, dirString);
			}

			return numSubItems;
		}		

		#region Drop Highlight

		private void _dropHighlightDrawFilter_Invalidate(object sender, EventArgs e)
		{
			_treeView.Invalidate();
		}
		
		/// <summary>
		/// A selected node never shows a drop highlight. Any other node highlights as a whole, with
		/// an edge band a third of its height, for example 6 for an 18-high row.
		/// </summary>
		private void _dropHighlightDrawFilter_QueryStateAllowedForNode(object sender, WinTreeDropHighLightDrawFilter.QueryStateAllowedForNodeEventArgs e)
		{
			if(e.Node.Selected)
			{
				e.StatesAllowed = DropLinePositionEnum.None;
				return;
			}

			e.StatesAllowed = DropLinePositionEnum.OnNode;
			_dropHighlightDrawFilter.EdgeSensitivity = e.Node.Bounds.Height / 3;
		}
		
		#endregion Drop Highlight

		#endregion

		/// <summary>
		/// Called on the UI thread via Invoke; turns screen coordinates into the node there, or
		/// null.
		/// </summary>
		private UltraTreeNode GetDropFolder(Point dropPoint)
		{
			Point largeSpace = _treeView.PointToClient(dropPoint);
					
			return _treeView.GetNodeFromPoint(largeSpace);
		}
	}
}
