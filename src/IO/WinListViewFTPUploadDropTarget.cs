using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EnterpriseDT.Net.Ftp;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;

namespace Garvito.FTP.IO
{
	/// <summary>
	/// Queues local files and folders dropped on a server file list for upload: into the remote
	/// folder item they are dropped on, or else into the connection's current directory. Nothing
	/// is sent here; every file is raised through FileForTransfer.
	/// </summary>
	public class WinListViewFTPUploadDropTarget : DragDropManager.IDropTarget
	{
		private UltraListView _listView;
		private SecureFTPConnection _connection;

		private event FileForTransferHandler _fileForTransfer;

		public WinListViewFTPUploadDropTarget(UltraListView listView, SecureFTPConnection dropConnection)
		{
			if (listView == null)
			{
				throw new ArgumentNullException("listView");
			}
			if (dropConnection == null)
			{
				throw new ArgumentNullException("dropConnection");
			}

			_listView = listView;
			_connection = dropConnection;
		}

		public event FileForTransferHandler FileForTransfer
		{
			add { _fileForTransfer += value; }
			remove { _fileForTransfer -= value; }
		}

		#region IDropTarget Members

		Infragistics.Win.UltraControlBase DragDropManager.IDropTarget.Control
		{
			get { return _listView; }
		}

		void DragDropManager.IDropTarget.OnDropTargetNotify(DragDropManager.DropTargetNotifyInfo info)
		{
			IDataObject data = info.Data;

			// Remote items (a DropObject) come from a server pane and are not uploaded again.
			if (data == null || data.GetDataPresent(typeof(DropObject)))
			{
				info.Effect = DragDropEffects.None;
				return;
			}

			switch (info.DropTargetNotification)
			{
				case DragDropManager.DropTargetNotification.DragOver:
				{
					info.Effect = DragDropEffects.Copy;
					break;
				}
				case DragDropManager.DropTargetNotification.DragDrop:
				{
					// The folder under the drop point is read here, on the UI thread; the folder walk
					// runs on its own thread.
					UltraListViewItem item = _listView.ItemFromPoint(_listView.PointToClient(new Point(info.X, info.Y)), true);
					EnterpriseDT.Net.Ftp.FTPFile folder = item == null ? null : item.Tag as EnterpriseDT.Net.Ftp.FTPFile;
					string remoteFolder = folder != null && folder.Dir && folder.Name != "." && folder.Name != ".." ? folder.Path : null;

					Thread dropThread = new Thread(new ParameterizedThreadStart(this.BeginProcessUploadItems));
					dropThread.Start(new object[] { data, remoteFolder });
					break;
				}
			}
		}

		#endregion

		/// <summary>
		/// Queues the dropped list items, tree nodes and shell file paths; runs on a separate
		/// thread.
		/// </summary>
		private void BeginProcessUploadItems(object state)
		{
			try
			{
				IDataObject dataObject = (IDataObject)((object[])state)[0];
				string remoteFolder = (string)((object[])state)[1] ?? _connection.ServerDirectory;
				int numFilesToTransfer = 0;

				UltraListViewItem[] items = dataObject.GetData(typeof(UltraListViewItem[])) as UltraListViewItem[];
				if (items != null)
				{
					for (int i = items.Length - 1; i >= 0; i--)
					{
						numFilesToTransfer += QueueItem(items[i].Tag, remoteFolder);
					}
				}

				UltraTreeNode[] nodes = dataObject.GetData(typeof(UltraTreeNode[])) as UltraTreeNode[];
				if (nodes != null)
				{
					for (int i = nodes.Length - 1; i >= 0; i--)
					{
						numFilesToTransfer += QueueItem((nodes[i] as Infragistics.Shared.SubObjectBase).Tag as DirectoryInfo, remoteFolder);
					}
				}

				string[] paths = dataObject.GetData(DataFormats.FileDrop) as string[];
				if (paths != null && items == null && nodes == null)
				{
					for (int i = paths.Length - 1; i >= 0; i--)
					{
						if (Directory.Exists(paths[i]))
						{
							numFilesToTransfer += QueueItem(new DirectoryInfo(paths[i]), remoteFolder);
						}
						else if (File.Exists(paths[i]))
						{
							numFilesToTransfer += QueueItem(new FileInfo(paths[i]), remoteFolder);
						}
					}
				}

				if (numFilesToTransfer == 0)
				{
					MessageBox.Show("No files exist in the chosen directory or any of its sub-directories. Please select file(s) to upload.", "No Files Selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format("An error was encountered attempting to add files to the queue. Error message: {0}", ex.Message), "Error Encountered", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Queues a file, or every file of a folder tree; returns 1 if anything was queued.
		/// </summary>
		private int QueueItem(object tag, string remoteFolder)
		{
			DirectoryInfo dir = tag as DirectoryInfo;
			FileInfo file = tag as FileInfo;

			if (dir != null)
			{
				return QueueDirectoryForUpload(dir, remoteFolder) != 0 ? 1 : 0;
			}
			if (file != null)
			{
				QueueFile(file, remoteFolder);
				return 1;
			}
			return 0;
		}

		private void QueueFile(FileInfo file, string remoteFolder)
		{
			FTPFile transferFile = new UploadFile();

			transferFile.LocalPath = file.FullName;
			transferFile.RemoteName = file.Name;
			transferFile.RemotePath = remoteFolder;
			transferFile.Size = file.Length;

			if (_fileForTransfer != null)
			{
				_fileForTransfer(this, new FileForTransferEventArgs(_connection, transferFile));
			}
		}

		/// <summary>
		/// Queues every file in the folder and its subfolders under remote folder + "/" + name;
		/// returns the number of files queued.
		/// </summary>
		private long QueueDirectoryForUpload(DirectoryInfo directory, string serverDirectory)
		{
			long numSubItems = 0;
			string dirString = serverDirectory.TrimEnd('/') + "/" + directory.Name;

			foreach (FileInfo item in directory.GetFiles())
			{
				QueueFile(item, dirString);
				numSubItems++;
			}

			foreach (DirectoryInfo subDir in directory.GetDirectories())
			{
				numSubItems += QueueDirectoryForUpload(subDir, dirString);
			}

			return numSubItems;
		}
	}
}
