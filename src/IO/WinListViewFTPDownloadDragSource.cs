using System;
using System.Collections;
using System.IO;
using System.Data;
using System.Text;
using System.Xml;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using EnterpriseDT.Net.Ftp;

using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;

using static Garvito.FTP.IO.DragDropManager;
using Garvito.FTP.Client.Properties;

using Garvito.FTP.Shell;

namespace Garvito.FTP.IO
{
	using FTPFile = EnterpriseDT.Net.Ftp.FTPFile;
	public class WinListViewFTPDownloadDragSource : IDragSource
	{
		private UltraListView _listView;
		private System.Windows.Forms.Cursor _dragMoveCursor;
		private System.Windows.Forms.Cursor _dragCopyCursor;
		private SecureFTPConnection _connection;
        string _connectionId;

        public Form _testForm;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool GetCursorPos(ref System.Drawing.Point lpPoint);

		public WinListViewFTPDownloadDragSource(UltraListView listView, SecureFTPConnection connection, string connectionId ): this(listView, connection, connectionId, null, null )
		{
		}

		public WinListViewFTPDownloadDragSource(UltraListView listView, SecureFTPConnection connection, string connectionId, System.Windows.Forms.Cursor dragMoveCursor, System.Windows.Forms.Cursor dragCopyCursor )
		{
			if ( null == listView )
				throw new ArgumentNullException( "listView" );

			this._listView		= listView;
			this._connection	= connection;
			this._connectionId	= connectionId;
			this._dragMoveCursor = dragMoveCursor;
			this._dragCopyCursor = dragCopyCursor;
		}

		UltraControlBase IDragSource.Control
		{
			get 
			{
				return this._listView;
			}
		}

		System.Windows.Forms.Cursor IDragSource.DragMoveCursor
		{
			get
			{
				return this._dragMoveCursor;
			}
		}

		System.Windows.Forms.Cursor IDragSource.DragCopyCursor
		{
			get
			{
				return this._dragCopyCursor;
			}
		}

		Type IDragSource.HitTestElementType
		{
			get 
			{
				return typeof( UltraListViewItemUIElement );
			}
		}

		bool IDragSource.CanDrag
		{
			get
			{
				if( 0 == _listView.SelectedItems.Count )
					return false;
				return true;
			}
		}

		void IDragSource.OnDragOperationStarting(DragOperationStartingInfo info)
		{
			UltraListViewSelectedItemsCollection selectedItems = this._listView.SelectedItems;

			// Get the selected items.
			// 
			UltraListViewItem[] items = new UltraListViewItem[ selectedItems.Count ];
			selectedItems.CopyTo( items, 0 );

			bool useShell = false;
            Settings settings = new Settings();

            string dragRoot = Path.GetDirectoryName(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)) + "\\.ftpclient";
            string dragDir = dragRoot + settings.DropBatchDirectory;

			// At the start we need to doctor the DataObject with the information about the 
			// remote file and the FTP connection.
			// 
			try
			{
				// We will need to send a specialized batch file with the drop if there is remote file in the 
				// file. If we assume that we are dragging remote files then we better set this value to true
				// always.
				// 
				dragDir = dragDir + _connectionId;
				dragDir = dragDir + "." + DateTime.Now.Year;
				dragDir = dragDir + DateTime.Now.Month;
				dragDir = dragDir + DateTime.Now.Day;
				dragDir = dragDir + DateTime.Now.Hour;
				dragDir = dragDir + DateTime.Now.Minute;
				dragDir = dragDir + DateTime.Now.Second;
				dragDir = dragDir + DateTime.Now.Millisecond;

				dragDir = dragDir + ".ftpdbclient"; // DragPostFix
            
				if ( Directory.Exists( dragDir ) )
					Directory.Delete( dragDir );
				Directory.CreateDirectory( dragDir );

				useShell = true;
			}
			catch{ }

            DataObject obj = new DataObject();
            obj.SetData(typeof(DropObject), new DropObject(this._connection, items));

            if (useShell)
            {
                ShellItem shellItem = new ShellItem(dragDir);

                ArrayList list = new ArrayList();
                list.Add(shellItem);

                string[] vals = { shellItem.Path };

                // Add IDList informatio for services that need it.
                obj.SetData(shellItem);

                // Add the shell extensions to the IDataObject
                obj.SetData("FileDrop", true, vals);
            }

			info.Data = obj;

			// Get the elements that will be rendered in a bitmap to be used as drag image.
			// User will only see this image unless he manipulates the DragSource and implements his own way of 
			// displaying the drag image.
			// 
			info.DragImageElements = WinListViewFTPDownloadDragSource.GetDragImageElements( _listView.View, items );
		}

		private static UIElement[] GetDragImageElements( UltraListViewStyle view, UltraListViewItem[] items )
		{
			if ( null == items || 0 == items.Length )
				return null;

			// Initialize the arraylist with twice of the number of items in the selected items collection.
			// This will take into account not having to growing of the array list internally.
			//
			ArrayList ar = new ArrayList( UltraListViewStyle.Details == view ? items.Length * 2 : items.Length );
			
			for( int i = 0; i < items.Length; i++ )
			{
				UltraListViewItemUIElement itemUIElement = items[i].UIElement;
				if ( null == itemUIElement )
					continue;

				if ( view == UltraListViewStyle.Details )
				{
					// If the view is details, then add the main image and main item's text for each items
					// since in details they will have separate rectangles.
					//
					ar.Add( itemUIElement.GetDescendant( typeof( UltraListViewImageUIElement ) ) );
					ar.Add( itemUIElement.GetDescendant( typeof( UltraListViewMainItemTextAreaUIElement ) ) );
				}
				else
				{
					ar.Add( itemUIElement );
				}
			}

			return ar.ToArray( typeof( UIElement ) ) as UIElement[];
		}

		void IDragSource.OnDragOperationContinuing(DragOperationContinuingInfo info)
		{
		}

		void IDragSource.OnDragOperationCompleting(DragOperationCompletingInfo info)
		{
            try
            {
                System.Drawing.Point p = default(System.Drawing.Point);
                GetCursorPos(ref p);

                // only continue with the file generation if the mouse pointer has left the window
                if (p.X > this._testForm.Location.X + this._testForm.Width || p.X < this._testForm.Location.X || p.Y > this._testForm.Location.Y + this._testForm.Height || p.Y < this._testForm.Location.Y)
                {
                    if (info.Cancel == false)
                    {
                        // Get our DataObject
                        IDataObject dataObject = info.Data as IDataObject;

                        // Get our files that are regular files that we will delete later
                        string[] files = dataObject.GetData("FileDrop") as string[];

                        if (files != null && files[0].Length > 0)
                        {
                            DropObject dropObject = dataObject.GetData(typeof(DropObject)) as DropObject;

                            // Get our remote items
                            UltraListViewItem[] remoteItems = dropObject.Items;

                            if (remoteItems != null)
                            {
                                // Okay we will need to write an XML file in here to store our information to be used later
                                XmlTextWriter batchWriter;
                                batchWriter = new XmlTextWriter(System.IO.File.Create(files[0] + "\\DropInfo.xml"), System.Text.Encoding.UTF8);
                                batchWriter.WriteStartDocument();
                                batchWriter.WriteStartElement("dropBatch");

                                for (int i = remoteItems.Length - 1; i >= 0; i--)
                                {
                                    // Get the FTPFile info that was dropped
                                    FTPFile file = remoteItems[i].Tag as FTPFile;

                                    if (file != null)
                                    {
                                        if (file.Dir == true)
                                        {
                                            string directoryName = file.Path.Substring(file.Path.LastIndexOf("/") + 1, file.Path.Length - (file.Path.LastIndexOf("/") + 1));

                                            QueueDirectoryForDownload(file, directoryName, batchWriter);
                                        }
                                        else
                                        {
                                            batchWriter.WriteStartElement("dropItem");
                                            batchWriter.WriteElementString("name", file.Name);
                                            batchWriter.WriteElementString("path", file.Path.Substring(0, file.Path.LastIndexOf("/")));
                                            batchWriter.WriteElementString("size", file.Size.ToString());
                                            batchWriter.WriteElementString("directoryName", string.Empty);
                                            batchWriter.WriteEndElement();
                                        }
                                    }
                                }

                                batchWriter.WriteEndElement();
                                batchWriter.WriteEndDocument();
                                batchWriter.Flush();
                                batchWriter.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
		}

        private long QueueDirectoryForDownload(FTPFile directory, string directoryName, XmlTextWriter writer)
        {
            long totalFiles = 0;

            try
            {
                FTPFile[] fileList;

                // Get a list of files that are a level below in the selected folder
                fileList = this._connection.GetFileInfos(directory.Path);

                // If the file is not a folder, then add it to the queue 
                foreach (FTPFile subFile in fileList)
                {
                    if (subFile.Dir == false)
                    {
                        writer.WriteStartElement("dropItem");
                        writer.WriteElementString("name", subFile.Name);
                        writer.WriteElementString("path", directory.Path);
                        writer.WriteElementString("size", subFile.Size.ToString());
                        writer.WriteElementString("directoryName", directoryName);
                        writer.WriteEndElement();

                        // increment our total
                        totalFiles++;
                    }
                }

                // If the file is a folder, then recursively call this method for the folder found
                foreach (FTPFile subFolder in this._connection.GetFileInfos(directory.Path))
                {
                    if (subFolder.Dir == true && subFolder.Name != "." && subFolder.Name != "..")
                    {
                        string subDirectoryName = subFolder.Path.Substring(subFolder.Path.LastIndexOf("/") + 1, subFolder.Path.Length - (subFolder.Path.LastIndexOf("/") + 1));

                        totalFiles += QueueDirectoryForDownload(subFolder, directoryName + "/" + subDirectoryName, writer);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The folder " + directory.Path + " could not be listed, so its files are not in the batch: " + ex.Message);
            }

            return totalFiles;
        }

	}
}
