using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;
using System.Text;
using System.IO;

using Garvito.FTP.Client.Properties;
using Garvito.FTP.Shell;
using EnterpriseDT.Net.Ftp;
using Garvito.FTP;
using Garvito.FTP.Client;


namespace Garvito.FTP.IO
{
	using FTPFile = EnterpriseDT.Net.Ftp.FTPFile;
	/// <summary>
	/// Implements the IDragSource interface for an UltraTree control.
	/// </summary>
	public class WinTreeViewFTPDownloadDragSource : DragDropManager.IDragSource
	{
		/// <summary>
		/// The associated <see cref="UltraTree"/> control
		/// </summary>
		private UltraTree _treeView;

		/// <summary>
		/// Both cursors are optional and may be null.
		/// </summary>
		private Cursor _dragMoveCursor;
		private Cursor _dragCopyCursor;
		private SecureFTPConnection _connection = null;
		private string _connectionId;
		// Internal Form
		public Form _testForm;
		
		/// <summary>
		/// Reads the screen cursor position, which is compared with the bounds of _testForm when
		/// the drag completes.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern bool GetCursorPos(ref Point lpPoint);

		/// <summary>
		/// Initializes a new <see cref="WinTreeViewFTPDownloadDragSource"/> instance
		/// </summary>
		/// <param name="treeView">The <see cref="UltraTree"/> associated with this drag source.</param>
		public WinTreeViewFTPDownloadDragSource(UltraTree treeView, SecureFTPConnection connection, string connectionId)
			: this(treeView, connection, connectionId, null, null) { }

		/// <summary>
		/// Initializes a new <see cref="WinTreeViewFTPDownloadDragSource"/> instance
		/// </summary>
		/// <param name="treeView">The <see cref="UltraTree"/> associated with this drag source.</param>
		/// <param name="dragMoveCursor">An optional <see cref="Cursor"/> that will be set while a move drag operation is in progress.</param>
		/// <param name="dragCopyCursor">An optional <see cref="Cursor"/> that will be set while a copy drag operation is in progress.</param>
		public WinTreeViewFTPDownloadDragSource(UltraTree treeView, SecureFTPConnection connection, string connectionId, Cursor dragMoveCursor, Cursor dragCopyCursor)
		{
			if (null == treeView)
				throw new ArgumentNullException("treeView");

			_treeView = treeView;
			_connection = connection;
			_connectionId = connectionId;
			_dragMoveCursor = dragMoveCursor;
			_dragCopyCursor = dragCopyCursor;
		}

		#region ListViewDragSource Members
		/// <summary>
		/// The associated ultracontrol
		/// </summary>
		Infragistics.Win.UltraControlBase DragDropManager.IDragSource.Control
		{
			get { return _treeView; }
		}
		/// <summary>
		/// The <see cref="System.Windows.Forms.Cursor"/> to use during a move operation
		/// </summary>
		Cursor DragDropManager.IDragSource.DragMoveCursor
		{
			get { return _dragMoveCursor; }
		}

		/// <summary>
		/// The <see cref="System.Windows.Forms.Cursor"/> to use during a copy operation
		/// </summary>
		Cursor DragDropManager.IDragSource.DragCopyCursor
		{
			get { return _dragCopyCursor; }
		}

		/// <summary>
		/// Indicates the type of element to perform the hittest for to initiate the drag
		/// </summary>
		Type DragDropManager.IDragSource.HitTestElementType
		{
			get { return typeof(NodeTextUIElement); }
		}

		/// <summary>
		/// Indicates whether a drag operation should be initiated
		/// </summary>
		bool DragDropManager.IDragSource.CanDrag
		{
			get
			{
				// A drag starts only when at least one node is selected, so
				// OnDragOperationStarting always receives at least one node.
				if (_treeView.SelectedNodes.Count == 0)
				{
					// only handle drags if there is a selection
					//
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// This method will be called when the drag operation is starting.
		/// </summary>
		/// <param name="info"><see cref="DragDropManager.DragOperationStartingInfo"/></param>
		/// <remarks>
		/// <p class="body">This method provides the an opportunity for the <see cref="DragDropManager.IDragSource"/>
		/// to set the info's <see cref="DragDropManager.DragOperationStartingInfo.Data"/> property and optionally set
		/// the <see cref="DragDropManager.DragOperationStartingInfo.AllowedEffects"/> property if the changes made
		/// to the <see cref="System.Windows.Forms.DragEventArgs.Data"/> dictate that restrictions should be applied to
		/// the allowed drag effect. For example, files/folders media elements cannot be moved and can only
		/// be copied.</p>
		/// </remarks>
		void DragDropManager.IDragSource.OnDragOperationStarting(DragDropManager.DragOperationStartingInfo info)
		{
			UltraTree tree = _treeView;

			// The selected nodes are copied into an array so that the drop data does not change if
			// the selection changes during the drag.
			UltraTreeNode[] nodes = new UltraTreeNode[tree.SelectedNodes.Count];
			tree.SelectedNodes.CopyTo(nodes, 0);
			bool createDataQueue = false;
            Garvito.FTP.Client.Properties.Settings s = new Garvito.FTP.Client.Properties.Settings();

            string dropsPath = System.IO.Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.Personal)) + @"\.ftpclient";
			string dataQueuePath = dropsPath + s.DropBatchDirectory;
			// create appropriate JobQueue directory
			try
			{
				// The folder name is the connection id followed by a timestamp whose parts have no
				// padding. For example, 2024-1-5 9:07:03.045 gives "2024159745", so two different
				// times can produce the same name.
				dataQueuePath = dataQueuePath + _connectionId + "." + DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + DateTime.Now.Millisecond;
				dataQueuePath = dataQueuePath + ".ftpdbclient";
				// Directory.Delete without the recursive flag removes only an empty folder. When
				// the folder already existed and was empty it is deleted and then created again.
				if (System.IO.Directory.Exists(dataQueuePath))
					System.IO.Directory.Delete(dataQueuePath);
				System.IO.Directory.CreateDirectory(dataQueuePath);
				createDataQueue = true;
			}
			catch
			{
			}

			DataObject data = new DataObject();
			data.SetData( typeof( DropObject ), new DropObject( this._connection, nodes ) );

			if (createDataQueue)
			{
				ShellItem shItem = new ShellItem(dataQueuePath);
				ArrayList items = new ArrayList();
				items.Add(shItem);
				// The queue folder is offered as a FileDrop path, so the place where it is dropped
				// receives that folder. The batch description is written into it when the drag
				// completes.
				string[] filePaths = { shItem.Path };
				data.SetData(shItem);
				data.SetData(DataFormats.FileDrop, true, filePaths);
			}
			info.Data = data;
		}

		/// <summary>
		/// This method will be called continually during the drag operation
		/// </summary>
		/// <remarks>
		/// <p class="body">The info passed in as an arg contains a <see cref="DragDropManager.DragOperationContinuingInfo.DragSourceData"/>>
		/// object that was previously returned by an earlier call to <see cref="DragDropManager.IDragTarget.OnDragEnter"/>
		/// or <see cref="DragDropManager.IDragTarget.OnDragOver"/>. Also, the <see cref="DragDropManager.DragOperationContinuingInfo.Cancel"/>
		/// property can be set to True to cancel the drag operation.</p>
		/// <p class="body">Here is a simple example of how a custom object can share information with the <see cref="DragDropManager.IDragTarget"/>
		/// and then later indicate that the drag should be cancelled.</p> 
		/// <p class="code">private class DragTarget : DragDropManager.IDragTarget
		///		{
		///			// IDragTarget methods not shown
		///			//
		///			public void OnDragEnter( DragDropManager.DragEnterDataInfo info )
		///			{
		///				// Determine if the dragged data is a custom data format that this control
		///				// supports and if it is, return an object that contains identifies only
		///				// the data that is acceptable for dropping.
		///				//
		///				MyCustomData data = info.Data.GetData( typeof(MyCustomData) ) as MyCustomData;
		///				if (null != data)
		///					info.DragSourceData = data.GetValidData();
		///
		///				SetDragEffects(info);
		///			}
		///			
		///			public void OnDragOver( DragDropManager.DragOverInfo info )
		///			{
		///				// Determine if the data returned by 'OnDragEnter' still
		///				// supports the operation being performed. For example, if
		///				// the only valid data for dropping is an image and that the
		///				// current location accepts text, the drag source data should
		///				// be nulled out.
		///				//
		///				if ( !this.IsCustomDataStillValid(info.DragSourceData) )
		///					info.DragSourceData = null;
		///				
		///				SetDragEffects(info);
		///			}
		///		}
		///		
		///		// The IDragSource base implementation would will this method for example.
		///		void DragDropManager.IDragSource.OnDragOperationContinuing(DragDropManager.DragOperationContinuingInfo info)
		///		{
		///			MyCustomDragSourceData data = info.DragSourceData as MyCustomDragSourceData;
		///			if (null != data &amp;&amp; data.UserRequestedCancel)
		///				info.Cancel = true;
		///		}
		///			
		/// </p>
		/// </remarks>
		void DragDropManager.IDragSource.OnDragOperationContinuing(DragDropManager.DragOperationContinuingInfo info)
		{
		}

		/// <summary>
		/// This method will be called when the drag operation is complete
		/// </summary>
		/// <param name="info"><see cref="DragDropManager.DragOperationCompletingInfo"/></param>
		void DragDropManager.IDragSource.OnDragOperationCompleting(DragDropManager.DragOperationCompletingInfo info)
		{
			try
			{
				Point point = new Point();
				GetCursorPos(ref point);
				// The batch file is written only when the cursor is outside the bounds of
				// _testForm. This needs _testForm to be set; if it is null, the exception is
				// swallowed and nothing is written.
				if (!((point.X <= (_testForm.Location.X + _testForm.Width)) && (point.X >= _testForm.Location.X) && (point.Y <= (_testForm.Location.Y + _testForm.Height)) && (point.Y >= _testForm.Location.Y)))
				{
					// User is dropping and NOT on ME...
					if (!info.Cancel)
					{
						System.Windows.Forms.IDataObject data = info.Data as System.Windows.Forms.IDataObject;
						string[] filePaths = data.GetData(DataFormats.FileDrop) as string[];
						// Extract directory to create the job file in
						if (filePaths != null && filePaths[0].Length != 0)
						{
                            // Extract selected items (leveraging the dnd object)
                            // Only allow a single drop at the momemnt
                            DropObject dropObj = data.GetData(typeof(DropObject)) as DropObject;
                            if (dropObj != null)
                            {
                                UltraTreeNode[] treeItems = dropObj.TreeItems;
                                if (treeItems != null)
                                {
                                    XmlTextWriter w = new XmlTextWriter(File.Create(filePaths[0] + @"\DropInfo.xml"), Encoding.UTF8);
                                    w.WriteStartDocument();
                                    w.WriteStartElement("dropBatch");

                                    // Nodes are walked from the last to the first, so items appear
                                    // in the XML in reverse selection order.
                                    for (int u = treeItems.Length - 1; u >= 0; u--)
                                    {
                                        FTPFile target = treeItems[u].Tag as FTPFile;
                                        if (target != null)
                                        {

                                            // Check if directory...
                                            if (target.Dir == true)
                                                QueueDirectoryForDownload(target, target.Path.Substring(target.Path.LastIndexOf("/") + 1, (target.Path.Length - (target.Path.LastIndexOf("/") + 1))), w);
                                            else
                                            {
                                                w.WriteStartElement("dropItem");
                                                w.WriteElementString("name", target.Name);
                                                // The path element holds the parent folder. For
                                                // "/a/b/f.txt" it is "/a/b".
                                                w.WriteElementString("path", target.Path.Substring(0, target.Path.LastIndexOf("/")));
                                                w.WriteElementString("size", target.Size.ToString());
                                                w.WriteElementString("directoryName", string.Empty);
                                                w.WriteEndElement();
                                            }
                                        }
                                    }
                                    w.WriteEndElement();
                                    w.WriteEndDocument();
                                    w.Flush();
                                    w.Close();
                                }
                            }
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes a dropItem for every file under the directory, recursing into subfolders. It
		/// returns the number of files written, not bytes.
		/// </summary>
		private long QueueDirectoryForDownload(FTPFile directory, string directoryName, XmlTextWriter writer)
		{
			long size = 0;
			try
			{
				// Get a list of all the files...
				foreach (FTPFile tempFile in _connection.GetFileInfos(directory.Path))
				{
					if (tempFile.Dir == false)
					{
						writer.WriteStartElement("dropItem");
						writer.WriteElementString("name", tempFile.Name);
						writer.WriteElementString("path", directory.Path);
						writer.WriteElementString("size", tempFile.Size.ToString());
						writer.WriteElementString("directoryName", directoryName);
						writer.WriteEndElement();
						size++;
					}
				}

				// Now fo the directories...
				foreach (FTPFile tempFile in _connection.GetFileInfos(directory.Path))
				{
					// "." and ".." are skipped, because recursing into them would loop forever.
					if (tempFile.Dir == true && tempFile.Name != "." && tempFile.Name != "..")
					{
						string name = tempFile.Path.Substring(tempFile.Path.LastIndexOf("/") + 1, (tempFile.Path.Length - (tempFile.Path.LastIndexOf("/") + 1)));
						// The relative name builds up down the tree. For example, "dir" becomes
						// "dir/sub".
						size = size + QueueDirectoryForDownload(tempFile, directoryName + "/" + name, writer);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("The folder " + directory.Path + " could not be listed, so its files are not in the batch: " + ex.Message);
			}

			return size;
		}
		#endregion //ListViewDragSource Members
	}
}
