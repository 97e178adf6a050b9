/*
 * Accepts drags onto an UltraListView as a DragDropManager drop target and turns what was dropped
 * into download requests. While dragging it picks Copy or Move from the Control key. On a drop it
 * starts a new thread that reads the DropObject's list items and tree nodes, making a DownloadFile
 * for each remote file and raising FileForTransfer with the DropObject's connection. Directories
 * are listed over that connection and walked recursively, so files in nested folders are raised
 * too. If nothing is found, or an exception occurs, the user is told through a message box.
 */
using System;

namespace Garvito.FTP.IO
{
    public class WinListViewFTPDownloadDropTarget : DragDropManager.IDropTarget
    {
        #region Events

        /// <summary>
        /// Occurs when a file is to be transferred
        /// </summary>
        public event FileForTransferHandler FileForTransfer
        {
            // Each handler is wrapped in a new FileForTransferHandler before it is combined into
            // the private backing event, which is the event BeginProcessDownloadItems and
            // QueueDirectoryForDownload raise.
            add { _fileForTransfer += new FileForTransferHandler(value); }
            remove { _fileForTransfer -= new FileForTransferHandler(value); }
        }

        /// <summary>
        /// Occurs when a file is to be transferred
        /// </summary>
        private event FileForTransferHandler _fileForTransfer;

        #endregion

        #region Variables

        /// <summary>
        /// The list view this target stands for, handed back through the Control property.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView _listView;

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Creates a new WinListViewFTPDownloadDropTarget instance
        /// </summary>
        /// <param name="listView"></param>
        public WinListViewFTPDownloadDropTarget(Infragistics.Win.UltraWinListView.UltraListView listView)
        {
            // Rejecting null here means Control never returns null.
            if (listView == null)
            {
                throw new ArgumentNullException("listView");
            }
            _listView = listView;
        }

        #endregion

        #region DragDropManager.IDropTarget Members

        /// <summary>
        /// Reports the list view given to the constructor as the control this drop target belongs
        /// to.
        /// </summary>
        Infragistics.Win.UltraControlBase DragDropManager.IDropTarget.Control
        {
            get { return _listView; }
        }

        void DragDropManager.IDropTarget.OnDropTargetNotify(DragDropManager.DropTargetNotifyInfo info)
        {
            switch (info.DropTargetNotification)
            {
                // While the drag is over the control, holding Control shows Copy; otherwise the
                // effect is Move.
                case DragDropManager.DropTargetNotification.DragOver:
                    {
                        // By default, dropping on the control moves the object
                        info.Effect = info.IsControlKeyPressed
                            ? System.Windows.Forms.DragDropEffects.Copy
                            : System.Windows.Forms.DragDropEffects.Move;
                        break;
                    }
                // On the drop itself, only data that can be read as a DropObject is acted on; any
                // other dragged data is ignored.
                case DragDropManager.DropTargetNotification.DragDrop:
                    {
                        // Get the draggable object's data
                        System.Windows.Forms.IDataObject data = info.Data;

                        DropObject dropObject = data.GetData(typeof(DropObject)) as DropObject;
                        if (dropObject != null)
                        {
                            // The work runs on a separate thread, so the remote directory listings
                            // are not done on the thread handling the drop. The DropObject travels
                            // as the thread's start parameter.
                            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(BeginProcessDownloadItems));
                            t.Start(dropObject);
                        }

                        break;
                    }
            }
        }

        private void BeginProcessDownloadItems(object paramDropObject)
        {

            // The parameter arrives typed as object; anything that is not a DropObject becomes
            // null and nothing is queued.
            DropObject dropObject = paramDropObject as DropObject;

            try
            {
                if (dropObject != null)
                {
                    Infragistics.Win.UltraWinListView.UltraListViewItem[] items = dropObject.Items;
                    // Counts each plain file and each directory that queued at least one file; a
                    // total of zero triggers the "No Files Selected" message.
                    int filesFoundForTransfer = 0;

                    if (items != null)
                    {
                        // Items are walked from last to first, so events are raised in the reverse
                        // of the array order.
                        for (int index = items.Length - 1; index >= 0; index--)
                        {
                            // Each item's Tag holds the FTPFile listing entry that the item shows.
                            EnterpriseDT.Net.Ftp.FTPFile ftpFile = items[index].Tag as EnterpriseDT.Net.Ftp.FTPFile;

                            //
                            // Check to see if we are expecting a directory
                            //
                            if (ftpFile.Dir)
                            {
                                //
                                // Recursively download directories
                                //
                                if (QueueDirectoryForDownload(ftpFile,
                                    ftpFile.Path.Substring(ftpFile.Path.LastIndexOf("/") + 1, ftpFile.Path.Length - (ftpFile.Path.LastIndexOf("/") + 1)),
                                    dropObject.Connection) > 0)
                                {
                                    // A directory adds one to the count, however many files were
                                    // queued beneath it.
                                    filesFoundForTransfer++;
                                }
                            }
                            else
                            {
                                //
                                // A regular file
                                //
                                FTPFile file = new DownloadFile();
                                file.RemoteName = ftpFile.Name;
                                // RemotePath is the path up to but not including the last '/'. For
                                // example, "/pub/docs/a.txt" gives "/pub/docs".
                                file.RemotePath = ftpFile.Path.Substring(0, ftpFile.Path.LastIndexOf("/"));
                                file.Size = ftpFile.Size;

                                if (_fileForTransfer != null)
                                {
                                    // Listeners receive the DropObject's connection with the file,
                                    // and they are called on this worker thread.
                                    _fileForTransfer(this, new FileForTransferEventArgs(dropObject.Connection, file));
                                }

                                filesFoundForTransfer++;
                            }
                        }

                        //
                        // Inform the user there were no files for a download
                        //
                        if (filesFoundForTransfer == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("No files exist in the chosen directory or any of its sub-directories. Please select file(s) to download.", "No Files Selected", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }

                    }


                    Infragistics.Win.UltraWinTree.UltraTreeNode[] treeItems = dropObject.TreeItems;
                    if (treeItems != null)
                    {
                        for (int index = treeItems.Length - 1; index >= 0; index--)
                        {
                            // For tree nodes, only directories are handled and plain file nodes
                            // are skipped. Each directory that yields no files shows its own
                            // message.
                            EnterpriseDT.Net.Ftp.FTPFile ftpFile = treeItems[index].Tag as EnterpriseDT.Net.Ftp.FTPFile;

                            //
                            // Check to see if we are expecting a directory
                            //
                            if (ftpFile.Dir)
                            {
                                //
                                // Recursively download directories
                                //
                                if (QueueDirectoryForDownload(ftpFile,
                                    ftpFile.Path.Substring(ftpFile.Path.LastIndexOf("/") + 1, ftpFile.Path.Length - (ftpFile.Path.LastIndexOf("/") + 1)),
                                    dropObject.Connection) == 0)
                                {
                                    //
                                    // Inform the user there were no files for a download
                                    //
                                    System.Windows.Forms.MessageBox.Show("No files exist in the chosen directory or any of its sub-directories. Please select file(s) to download.", "No Files Selected", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception stops processing of the remaining items and is shown as an error
                // message instead of propagating out of the thread.
                System.Windows.Forms.MessageBox.Show(string.Format("An error was encountered attempting to add files to the queue. Error message: {0}", ex.Message), "Error Encountered", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Recursively queues up all files within a directory
        /// </summary>
        /// <param name="directory">FTPFile object of the directory to queue up</param>
        /// <param name="directoryName">Name of the directory</param>
        /// <param name="connection">Connection to the FTP server</param>
        /// <returns>Count of files queued up</returns>
        private long QueueDirectoryForDownload(EnterpriseDT.Net.Ftp.FTPFile directory, string directoryName, EnterpriseDT.Net.Ftp.SecureFTPConnection connection)
        {
            // Holds the files queued in this directory plus, through recursion, those in every
            // subdirectory.
            long fileCount = 0;

            //
            // A full directory listing is required to obtain the path of each entry.
            //
            EnterpriseDT.Net.Ftp.FTPFile[] ftpFiles = connection.GetFileInfos(directory.Path);
            
            // Files are raised first, before any subdirectory is visited. A directory's own files
            // therefore come ahead of those in its subfolders.
            foreach (EnterpriseDT.Net.Ftp.FTPFile file in ftpFiles)
            {
                if (!file.Dir)
                {
                    FTPFile file_ = new DownloadFile();
                    file_.RemoteName = file.Name;
                    // RemotePath is the listed directory's full path. RemoteDirectory is the
                    // relative path built from the dropped folder downward, such as "docs/img"
                    // when "docs" was dropped and holds "img".
                    file_.RemotePath = directory.Path;
                    file_.RemoteDirectory = directoryName;
                    file_.Size = file.Size;
                    
                    fileCount++;

                    if (_fileForTransfer != null)
                    {
                        _fileForTransfer(this, new FileForTransferEventArgs(connection, file_));
                    }
                }
            }

            foreach (EnterpriseDT.Net.Ftp.FTPFile ftpDir in ftpFiles)
            {
                // Skipping the "." and ".." entries keeps the walk from listing the same directory
                // or its parent again.
                if (ftpDir.Dir && ftpDir.Name != "." && ftpDir.Name != "..")
                {
                    // Takes the last path segment, so "/pub/docs/img" gives "img".
                    string directoryName_ = ftpDir.Path.Substring(ftpDir.Path.LastIndexOf("/") + 1, ftpDir.Path.Length - (ftpDir.Path.LastIndexOf("/") + 1));

                    // Each recursive call returns its own file total, which is added to this
                    // directory's count.
                    fileCount += QueueDirectoryForDownload(ftpDir, directoryName + "/" + directoryName_, connection);
                }
            }

            return fileCount;
        }
        #endregion
    }
}
