/*
 * Keeps the server pane's view of a remote FTP tree in step with a path-keyed cache, FileCache,
 * which maps a folder path to an array of library FTPFile entries. The same entries are mirrored
 * into a directory tree, a navigation bar, a detail list, the status bar and the toolbar. Folder
 * loads run on a worker thread: BeginPopulateData cancels any earlier load and starts
 * PopulateData, which changes the server directory and then fills the tree and the list.
 * AddItemToCache, UpdateCacheItem and RemoveCacheItem patch the cache arrays, tree nodes and
 * nav-bar locations after a change, and each patch replaces the cached array with a new one that
 * is one entry longer or shorter. Methods that can run off the UI thread marshal through Invoke,
 * and delete operations disable the controls and hand the work to background threads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EnterpriseDT.Net.Ftp;
using System.IO;
using System.Threading;
using log4net;
using System.Drawing;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;

namespace Garvito.FTP.IO
{
    public partial class ServerPane : UserControl
    {
        #region Private Methods

        /// <summary>
        /// Sums the KB values that AddFileToList stored in column 0 of the selected rows, shows the
        /// selection count and total, and enables Rename, Delete and Download only while something
        /// is selected. Any exception is logged and swallowed, so a selection change never faults
        /// the UI.
        /// </summary>
        private void UpdateStatusBar()
        {
            try
            {
                long totalSize = 0;

                foreach (UltraListViewItem lvi in _listFiles.SelectedItems)
                {
                    EnterpriseDT.Net.Ftp.FTPFile file = lvi.Tag as EnterpriseDT.Net.Ftp.FTPFile;
                    // Folder rows store null in column 0 and rows without an FTPFile tag are
                    // skipped, so only files add to the total.
                    if (file != null && lvi.SubItems[0].Value != null)
                    {
                        totalSize += (long)lvi.SubItems[0].Value;
                    }
                }
                // Sizes in column 0 are already in KB, so this threshold switches the unit to MB.
                // For example, 2048 KB shows as Math.Ceiling(2048 / 1024) = 2 MB, and any
                // remainder rounds up.
                if (totalSize < 1024)
                {
                    _statusBar.Panels[1].Text = string.Format("Total Size: {0} KB", totalSize);
                }
                else
                {
                    _statusBar.Panels[1].Text = string.Format("Total Size: {0} MB", (long)Math.Ceiling((double)totalSize / 1024));
                }
                // This count includes folders, even though folders add nothing to the size total.
                _statusBar.Panels[0].Text = _listFiles.SelectedItems.Count + " Files Selected";
                if (_listFiles.SelectedItems.Count != 0)
                {
                    _toolbar.Toolbars[0].Tools["Rename"].SharedProps.Enabled = true;
                    _toolbar.Toolbars[0].Tools["Delete"].SharedProps.Enabled = true;
                    _toolbar.Toolbars[0].Tools["Download"].SharedProps.Enabled = true;
                }
                else
                {
                    _toolbar.Toolbars[0].Tools["Rename"].SharedProps.Enabled = false;
                    _toolbar.Toolbars[0].Tools["Delete"].SharedProps.Enabled = false;
                    _toolbar.Toolbars[0].Tools["Download"].SharedProps.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Walks the selection and queues work for each entry. Folders go through
        /// QueueDirectoryForDownload and count only when it returns nonzero; each file becomes a
        /// DownloadFile handed on through z. The notice appears only when nothing was queued.
        /// Exceptions are logged and not shown.
        /// </summary>
        private void DownloadSelectedItems()
        {
            try
            {
                int count = 0;

                foreach (UltraListViewItem item in _listFiles.SelectedItems)
                {
                    EnterpriseDT.Net.Ftp.FTPFile file = item.Tag as EnterpriseDT.Net.Ftp.FTPFile;

                    if (file.Dir)
                    {
                        // The folder name is the segment after the last slash. For "/pub/docs"
                        // LastIndexOf gives 4, so Substring(5, 9 - 5) yields "docs".
                        if (QueueDirectoryForDownload(file, file.Path.Substring(file.Path.LastIndexOf("/") + 1, file.Path.Length - (file.Path.LastIndexOf("/") + 1))) != 0)
                            count += 1;
                    }
                    else
                    {
                        FTPFile downloadfile = new DownloadFile();
                        downloadfile.RemoteName = file.Name;
                        // Entry paths include the name, so cutting at the last slash leaves the
                        // parent folder: "/pub/a.txt" gives "/pub".
                        downloadfile.RemotePath = file.Path.Substring(0, file.Path.LastIndexOf("/"));
                        downloadfile.Size = file.Size;

                        // The file is passed on only when z is non-null, but it is counted either
                        // way, so the "no files" notice is suppressed.
                        if (z != null)
                        {
                            z(this, new FileForTransferEventArgs(_connection, downloadfile));
                        }
                        count += 1;
                    }
                }

                if (count == 0)
                {
                    MessageBox.Show("No files exist in the chosen directory or any of its sub-directories. Please select file(s) to download.", "No Files Selected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Prefixes the message with the connection's server address, or with the favorite's Name
        /// when the settings are FavoriteSettings. Worker threads reach the message box through
        /// SafeDisplayErrorMessage via Invoke. Nothing is shown once the control is disposed or
        /// disposing, and every exception is swallowed, so this can be called from any catch block.
        /// </summary>
        private void DisplayErrorMessage(string message)
        {
            try
            {
                if (!IsDisposed && !Disposing)
                {
                    string serverAddress = _connection.ServerAddress;

                    if (_settings is FavoriteSettings)
                        serverAddress = ((FavoriteSettings)_settings).Name;

                    message = string.Format("Connection: {0}\n\n{1}", serverAddress, message);

                    if (InvokeRequired)
                    {
                        Invoke(new SafeDisplayErrorMessageDelegate(SafeDisplayErrorMessage),
                               new object[] { message });
                    }
                    else
                    {
                        MessageBox.Show(message, "Error Encountered", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Reconnects only if the connection is already down.
        /// </summary>
        private bool CheckActiveConnection()
        {
            return CheckActiveConnection(false);
        }

        /// <summary>
        /// Returns IsConnected after an optional reconnect. It reconnects when the connection is
        /// down, or always when forceReconnect is set. Connection_Connected is detached before
        /// Connect and attached again only after Connect returns, so that handler does not run for
        /// this reconnect. A failed Connect shows a message box and the method returns false.
        /// </summary>
        private bool CheckActiveConnection(bool forceReconnect)
        {
            if (!_connection.IsConnected || forceReconnect)
            {
                try
                {
                    _connection.Connected -= new FTPConnectionEventHandler(Connection_Connected);

                    try
                    {
                        // An error while closing is ignored so that the reconnect below is still
                        // attempted.
                        if (forceReconnect && _connection.IsConnected)
                            _connection.Close();
                    }
                    catch { }

                    _connection.Connect();
                    _connection.Connected += new FTPConnectionEventHandler(Connection_Connected);
                }
                catch
                {
                    MessageBox.Show("The system could not establish a connection to the ftp server.", "Connection Failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            return _connection.IsConnected;
        }

        /// <summary>
        /// Connects and then runs InitializeUI on the UI thread through Invoke, which requires this
        /// to be called from a non-UI thread. On failure it logs the error, shows the prefixed
        /// message through DisplayErrorMessage and raises aa when it is non-null.
        /// </summary>
        private void ActivateConnection()
        {
            try
            {
                Thread.Sleep(250);
                // Set before Connect so the setting is in force for this connection attempt.
                _connection.UseGuiThreadIfAvailable = false;
                _connection.Connect();
                Invoke(new SafeInitializeUIDelegate(InitializeUI));
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message, ex);
                }

                DisplayErrorMessage(string.Format("A problem was encountered while attempting to connect to the ftp server.\n\n Message: {0}", ex.Message));

                if (aa != null)
                {
                    aa(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Starts loading a tree node's folder on a new thread, so that only the newest request
        /// fills the views. The list is emptied and the loading label shown first, so rows from the
        /// previous folder are not visible during the load.
        /// </summary>
        private void BeginPopulateData(UltraTreeNode node)
        {
            // A still-running earlier load gets up to 250 ms to finish through Join. Only if it is
            // still alive after that is it aborted, and PopulateData absorbs the resulting
            // ThreadAbortException.
            if (_populateDataThread.IsAlive && !_populateDataThread.Join(250))
            {
                _populateDataThread.Abort();
            }

            _populateDataThread = new Thread(PopulateData);

            _listFiles.SelectedItems.Clear();
            _listFiles.Items.Clear();
            _listFiles.Refresh();
            Refresh();
            _listFiles.Invalidate();
            SetLoadingLabelVisible(true);
            // The node travels as the thread's object parameter and is cast back in PopulateData.
            _populateDataThread.Start(node);
        }

        /// <summary>
        /// Worker-thread body. It points the connection at the node's folder, then fills child
        /// folders, expands the node and fills the list, in that order. Replies are handled by
        /// code: 550 shows a permission message, and 421 is silent because CheckActiveConnection
        /// already reported any failure. Aborts end quietly, and other errors are logged and shown
        /// through DisplayErrorMessage, which marshals to the UI thread.
        /// </summary>
        private void PopulateData(object treeNode)
        {
            try
            {
                UltraTreeNode node = treeNode as UltraTreeNode;

                if (node != null)
                {
                    EnterpriseDT.Net.Ftp.FTPFile file = node.Tag as EnterpriseDT.Net.Ftp.FTPFile;

                    try
                    {
                        _connection.ServerDirectory = file.Path;
                    }
                    catch (FTPException ex)
                    {
                        // A 421 reply forces a reconnect. The bare throw rethrows when the
                        // reconnect fails or for any other reply code, and the outer catch then
                        // handles it.
                        if (ex.ReplyCode == 421)
                        {
                            if (!CheckActiveConnection(true))
                                throw;
                        }
                        else
                            throw;
                    }

                    PopulateChildFolders(node);
                    // The BeforeExpand handler is unhooked around this programmatic expand so
                    // _treeDirectories_BeforeExpand does not start another load for the same node.
                    _treeDirectories.BeforeExpand -= new BeforeNodeChangedEventHandler(_treeDirectories_BeforeExpand);
                    ExpandTreeNode(node);
                    _treeDirectories.BeforeExpand += new BeforeNodeChangedEventHandler(_treeDirectories_BeforeExpand);
                    PopulateListView(node);
                }
            }
            catch (FTPException ex)
            {
                if (ex.ReplyCode == 550)
                {
                    DisplayErrorMessage("You do not have permission to access this directory.");
                }
                else if(ex.ReplyCode != 421)
                {
                    DisplayErrorMessage(ex.Message);
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message, ex);
                }

                DisplayErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Adds one entry to the cache. file.Path must hold the parent folder, and it is rewritten
        /// to the full entry path. If the parent folder is cached, the entry is appended to its
        /// array and shown when that folder is the current server directory. If it is not cached,
        /// the method walks up to the nearest cached ancestor and, if needed, adds just one folder
        /// entry there.
        /// </summary>
        private void AddItemToCache(EnterpriseDT.Net.Ftp.FTPFile file, bool addItemToList, bool addItemToTree, bool useFileForNewFolder)
        {
            int length = file.Path.LastIndexOf("/");
            // start trims a trailing slash. For "/pub/" the last slash is at index 4 = Length - 1,
            // so start is 2 and Substring(1, 3) gives key "/pub". For "/pub" the last slash is at
            // 0, so start is 1, giving the same key.
            int start = ((length.Equals(file.Path.Length - 1)) ? 2 : 1);

            string dictionaryPath = string.Format("/{0}", file.Path.Substring(1, file.Path.Length - start));

            // The caller's object is changed in place, so from here on Path is the full path, for
            // example "/pub/a.txt".
            file.Path += file.Name;
            EnterpriseDT.Net.Ftp.FTPFile[] list = null;

            if (FileCache.ContainsKey(dictionaryPath))
            {
                list = FileCache[dictionaryPath];

                if (list != null)
                {
                    EnterpriseDT.Net.Ftp.FTPFile[] tempList = new EnterpriseDT.Net.Ftp.FTPFile[list.Length + 1];
                    list.CopyTo(tempList, 0);
                    tempList[tempList.Length - 1] = file;
                    FileCache[dictionaryPath] = tempList;
                }
                // A list row is added only when the cached folder is the one the server is
                // currently in.
                if (addItemToList && dictionaryPath.Equals(_connection.ServerDirectory))
                {
                    AddFileToList(file);
                }
            }
            else
            {
                string[] folders = new string[0];

                if (dictionaryPath != null)
                {
                    folders = dictionaryPath.Split(new char[] {'/'}, StringSplitOptions.RemoveEmptyEntries);
                }
                string basePath = dictionaryPath;

                // Each pass moves basePath one level up, so basePath is always the parent of
                // folders[i - 1]. For "/a/b", the first pass checks "/a" for "b" and the second
                // checks "/" for "a".
                for (int i = folders.Length; i > 0; i--)
                {
                    if (basePath.LastIndexOf("/") != 0)
                    {
                        basePath = string.Format("/{0}",
                                                 basePath.Substring(1, basePath.LastIndexOf("/") - 1));
                    }
                    else
                    {
                        basePath = "/";
                    }

                    if (FileCache.ContainsKey(basePath))
                    {
                        list = FileCache[basePath];

                        // A cached null array ends the walk without adding anything.
                        if (list == null) break;

                        bool exists = false;

                        foreach (EnterpriseDT.Net.Ftp.FTPFile ftpFile in list)
                        {
                            if (ftpFile.Name.Equals(folders[i - 1]))
                            {
                                exists = true;
                                break;
                            }
                        }

                        // If the cached ancestor already lists the folder, nothing is added.
                        if (exists) break;

                        EnterpriseDT.Net.Ftp.FTPFile addFile = file;

                        // Unless the caller asks to reuse the file itself, a folder entry is made
                        // with size 1, Dir true, the current time and Path basePath/name.
                        if (!useFileForNewFolder)
                        {
                            DateTime now = DateTime.Now;
                            addFile = new EnterpriseDT.Net.Ftp.FTPFile(0, "", folders[i - 1], 1, true, ref now);
                            addFile.Path = string.Format("{0}/{1}", basePath, folders[i - 1]);
                        }

                        EnterpriseDT.Net.Ftp.FTPFile[] newList = new EnterpriseDT.Net.Ftp.FTPFile[list.Length + 1];
                        list.CopyTo(newList, 0);
                        newList[newList.Length - 1] = addFile;

                        FileCache[basePath] = newList;

                        if (addItemToList && basePath.Equals(_connection.ServerDirectory))
                        {
                            AddDirectoryToList(addFile);
                        }

                        // The tree node goes under the first selected node. Every branch of this
                        // block ends in break, so at most one folder entry is created per call.
                        if (!addItemToTree) break;
                        if (_treeDirectories.SelectedNodes.Count.Equals(0)) break;
                        AddDirectoryToTree(_treeDirectories.SelectedNodes[0], addFile);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a child tree node for a folder, but only when the parent node has a nav-bar
        /// location at its FullPath. That keeps the tree and the nav bar in step.
        /// </summary>
        private void AddDirectoryToTree(UltraTreeNode node, EnterpriseDT.Net.Ftp.FTPFile file)
        {
            if (file.Dir && node != null)
            {
                UltraNavigationBarLocation location = _navBarDirectories.FromFullPath(node.FullPath);

                if (location != null)
                {
                    UltraTreeNode childNode = node.Nodes.Add();

                    // Worker threads set the node text through the _updateItemText delegate on the
                    // list's UI thread.
                    if (_listFiles.InvokeRequired)
                    {
                        _listFiles.Invoke(_updateItemText, new object[] {childNode, file.Name});
                    }
                    else
                    {
                        childNode.Text = file.Name;   
                    }

                    childNode.Tag = file;

                    // The nav-bar key is the name with each backslash replaced by an underscore.
                    // The location's Tag points back to the tree node so the two can be matched.
                    string newkey = file.Name.Replace('\\', '_');
                    UltraNavigationBarLocation childLocation = location.Locations.Add((string)null, newkey);
                    childLocation.Tag = childNode;
                }
            }
        }

        /// <summary>
        /// Builds a folder row and skips "." and ".." entries. Column 0 stays null so
        /// UpdateStatusBar ignores folders, and columns 1 to 4 hold the type, modified time (twice)
        /// and permissions. The code therefore needs at least five sub-item columns.
        /// </summary>
        private void AddDirectoryToList(EnterpriseDT.Net.Ftp.FTPFile file)
        {
            if (file.Name != "." && file.Name != "..")
            {
                UltraListViewSubItem[] subItems =
                    new UltraListViewSubItem[_listFiles.SubItemColumns.Count];

                for (int i = 0; i < subItems.Length; i++)
                {
                    subItems[i] = new UltraListViewSubItem();
                }

                subItems[0].Value = null;
                subItems[1].Value = "File Folder";
                subItems[2].Value = file.LastModified;
                subItems[3].Value = file.LastModified;
                subItems[4].Value = file.Permissions;

                UltraListViewItem lviadd =
                    new UltraListViewItem(file.Name, subItems);
                lviadd.Tag = file;

                // Errors while adding the row are swallowed, so one bad row does not stop a
                // listing.
                try
                {
                    _listFiles.Items.Add(lviadd);

                    // Brings the most recent selected row back into view after the list changes.
                    if (_listFiles.SelectedItems.Count != 0)
                        _listFiles.SelectedItems[_listFiles.SelectedItems.Count - 1].BringIntoView();
                }
                catch { }
            }
        }

        /// <summary>
        /// Builds a file row. It has no "." filter and no try/catch, so errors reach the caller.
        /// </summary>
        private void AddFileToList(EnterpriseDT.Net.Ftp.FTPFile file)
        {
            UltraListViewSubItem[] subItems =
                new UltraListViewSubItem[_listFiles.SubItemColumns.Count];

            for (int i = 0; i < subItems.Length; i++)
            {
                subItems[i] = new UltraListViewSubItem();
            }

            // Sizes are stored in whole KB, rounded up: 1500 bytes becomes Math.Ceiling(1.46) = 2,
            // and 0 bytes stays 0.
            subItems[0].Value = (long)Math.Ceiling(file.Size / 1024.0);

            string ext = "";

            // The type column uses the last extension only: "a.tar.gz" shows as "GZ File", and a
            // name without an extension shows as "File".
            if (Path.GetExtension(file.Name).Length != 0)
            {
                ext = Path.GetExtension(file.Name).Substring(1).ToUpper() + " File";
            }
            else
            {
                ext = "File";
            }

            subItems[1].Value = ext;
            subItems[2].Value = file.LastModified;
            subItems[3].Value = file.LastModified;
            subItems[4].Value = file.Permissions;

            UltraListViewItem lviadd =
                new UltraListViewItem(file.Name, subItems);
            lviadd.Tag = file;

            SetAppearance(lviadd);

            _listFiles.Items.Add(lviadd);

            if (_listFiles.SelectedItems.Count != 0)
                _listFiles.SelectedItems[_listFiles.SelectedItems.Count - 1].BringIntoView();
        }

        /// <summary>
        /// Renames, for a folder, each child of the first selected tree node whose text equals
        /// originalName, together with its nav-bar location. Text becomes the new name and Key the
        /// new path. FileCache itself is not modified here.
        /// </summary>
        private void UpdateCacheItem(string originalName, EnterpriseDT.Net.Ftp.FTPFile file)
        {
            if (_treeDirectories.SelectedNodes.Count != 0)
            {
                if (file.Dir && _treeDirectories.SelectedNodes[0] != null)
                {
                    foreach (UltraTreeNode childNode in _treeDirectories.SelectedNodes[0].Nodes)
                    {
                        if (childNode.Text == originalName)
                        {
                            UltraNavigationBarLocation childLocation = _navBarDirectories.FromFullPath(childNode.FullPath);

                            if (childLocation != null)
                            {
                                childLocation.Text = file.Name;
                                childLocation.Key = file.Path;
                                childNode.Text = file.Name;
                                childNode.Key = file.Path;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same rename, but applied directly to a known node and its nav-bar location rather than
        /// found by name under the selection.
        /// </summary>
        private void UpdateCacheItem(UltraTreeNode node, string originalName, EnterpriseDT.Net.Ftp.FTPFile file)
        {
            if (file.Dir && node != null)
            {
                UltraNavigationBarLocation location = _navBarDirectories.FromFullPath(node.FullPath);

                if (location != null)
                {
                    location.Text = file.Name;
                    location.Key = file.Path;
                    node.Text = file.Name;
                    node.Key = file.Path;
                }
            }
        }

        /// <summary>
        /// Removes an entry shown as a list row. Cached keys under its path go first, then the row,
        /// then the entry in the parent's cached array; the parent is taken from the first selected
        /// tree node. For a folder, the matching tree child and nav-bar location are removed as
        /// well.
        /// </summary>
        private void RemoveCacheItem(UltraListViewItem item, EnterpriseDT.Net.Ftp.FTPFile file)
        {
            EnterpriseDT.Net.Ftp.FTPFile[] list = null;
            UltraTreeNode treeBase = null;
            EnterpriseDT.Net.Ftp.FTPFile baseFile = null;

            RemoveSubCacheItems(file);

            if (_listFiles.InvokeRequired)
            {
                // Worker threads remove the row through the _deleteListItem delegate on the UI
                // thread.
                _listFiles.Invoke(_deleteListItem, new object[] { item });
            }
            else
            {
                _listFiles.Items.Remove(item);
            }

            if (_treeDirectories.SelectedNodes.Count != 0)
            {
                treeBase = _treeDirectories.SelectedNodes[0];
                baseFile = _treeDirectories.SelectedNodes[0].Tag as EnterpriseDT.Net.Ftp.FTPFile;

                if (FileCache.ContainsKey(baseFile.Path))
                {
                    list = FileCache[baseFile.Path];
                }
            }

            if (list != null)
            {
                // The new array is one shorter and keeps every entry whose Path differs. Removing
                // one of three entries leaves two, and a one-entry folder becomes an empty array.
                EnterpriseDT.Net.Ftp.FTPFile[] tempList = new EnterpriseDT.Net.Ftp.FTPFile[list.Length - 1];
                long count = 0;

                if (tempList.Length != 0)
                {
                    foreach (EnterpriseDT.Net.Ftp.FTPFile ftpFile in list)
                    {
                        if (ftpFile.Path != file.Path)
                        {
                            tempList[count] = ftpFile;
                            count += 1;
                        }
                    }
                }

                FileCache[baseFile.Path] = tempList;
            }

            if (file.Dir && treeBase != null)
            {
                UltraNavigationBarLocation treeBaseLocation = _navBarDirectories.FromFullPath(treeBase.FullPath);

                // Children are matched by display text against the folder's name.
                foreach (UltraTreeNode childNode in treeBase.Nodes)
                {
                    if (childNode.Text == file.Name)
                    {
                        UltraNavigationBarLocation childLocation = _navBarDirectories.FromFullPath(childNode.FullPath);

                        if (childLocation != null && treeBaseLocation != null)
                            treeBaseLocation.Locations.Remove(childLocation);
                        childNode.Remove();
                    }
                }
            }
        }

        /// <summary>
        /// Tree-node variant of the removal. The parent folder is item.Parent rather than the
        /// selection, so the node must have a parent tagged with an FTPFile. No list row is
        /// touched.
        /// </summary>
        private void RemoveCacheItem(UltraTreeNode item, EnterpriseDT.Net.Ftp.FTPFile file)
        {
            EnterpriseDT.Net.Ftp.FTPFile[] list = null;
            UltraTreeNode treeBase = null;
            EnterpriseDT.Net.Ftp.FTPFile baseFile = null;

            treeBase = item.Parent;
            baseFile = treeBase.Tag as EnterpriseDT.Net.Ftp.FTPFile;

            RemoveSubCacheItems(file);

            if (FileCache.ContainsKey(baseFile.Path))
            {
                list = FileCache[baseFile.Path];
            }


            if (list != null)
            {
                EnterpriseDT.Net.Ftp.FTPFile[] tempList = new EnterpriseDT.Net.Ftp.FTPFile[list.Length - 1];
                long count = 0;

                if (tempList.Length != 0)
                {
                    foreach (EnterpriseDT.Net.Ftp.FTPFile ftpFile in list)
                    {
                        if (ftpFile.Path != file.Path)
                        {
                            tempList[count] = ftpFile;
                            count += 1;
                        }
                    }
                }

                FileCache[baseFile.Path] = tempList;
            }

            if (file.Dir && treeBase != null)
            {
                UltraNavigationBarLocation treeBaseLocation = _navBarDirectories.FromFullPath(treeBase.FullPath);

                foreach (UltraTreeNode childNode in treeBase.Nodes)
                {
                    if (childNode.Text == file.Name)
                    {
                        UltraNavigationBarLocation childLocation = _navBarDirectories.FromFullPath(childNode.FullPath);

                        if (childLocation != null && treeBaseLocation != null)
                            treeBaseLocation.Locations.Remove(childLocation);
                        childNode.Remove();
                    }
                }
            }
        }

        /// <summary>
        /// Drops every cache key that begins with file.Path, so a removed folder's own listing and
        /// all listings below it go, along with matching _cacheIdent keys.
        /// </summary>
        private void RemoveSubCacheItems(EnterpriseDT.Net.Ftp.FTPFile file)
        {
            // The keys are copied first because removing from a Dictionary while enumerating its
            // Keys throws InvalidOperationException.
            string[] keys = new string[FileCache.Keys.Count];
            FileCache.Keys.CopyTo(keys, 0);

            foreach (string key in keys)
            {
                if (key.StartsWith(file.Path))
                {
                    FileCache.Remove(key);

                    if (_cacheIdent.ContainsKey(key))
                    {
                        _cacheIdent.Remove(key);
                    }
                }
            }
        }

        /// <summary>
        /// After a transfer, records the file in the cache as a non-folder entry with the
        /// transferred size and the current time. The FTPFile parameter here is the transfer type
        /// with RemoteName and RemotePath, not the library type. Errors are logged and swallowed.
        /// </summary>
        private void UpdateFileList(FTPFile file)
        {
            try
            {
                DateTime now = DateTime.Now;
                EnterpriseDT.Net.Ftp.FTPFile updatedFile = new EnterpriseDT.Net.Ftp.FTPFile(0, "", file.RemoteName, file.Size, false, ref now);
                // The trailing slash gives the parent-folder form that AddItemToCache expects
                // before it appends the name.
                updatedFile.Path = string.Format("{0}/", file.RemotePath);

                // Permissions are copied from the active tree node's folder entry.
                EnterpriseDT.Net.Ftp.FTPFile currentFile = _treeDirectories.ActiveNode.Tag as EnterpriseDT.Net.Ftp.FTPFile;

                if (file != null)
                {
                    updatedFile.Permissions = currentFile.Permissions;
                }

                AddItemToCache(updatedFile, true, true, false);
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Draws a dashed reversible frame from pt1 to pt2. Drawing the same rectangle again
        /// restores the pixels, and the size is negative when pt2 lies left of or above pt1.
        /// </summary>
        private void DrawRectangle(Point pt1, Point pt2)
        {
            Rectangle rect = new Rectangle(pt1,
               new Size(pt2.X - pt1.X, pt2.Y - pt1.Y));

            ControlPaint.DrawReversibleFrame(rect, Color.DarkBlue, FrameStyle.Dashed);
        }

        /// <summary>
        /// Enforces minSize on each axis while keeping the drag direction. With pt1 (10,10), pt2
        /// (12,4) and minSize 5x5, changeX 2 becomes 5 and changeY -6 stays, so the result is
        /// (15,4). A zero change grows in the positive direction.
        /// </summary>
        private Point AdjustPt2(Point pt1, Point pt2)
        {
            int changeX = pt2.X - pt1.X;
            int changeY = pt2.Y - pt1.Y;

            if (Math.Abs(changeX) < minSize.Width)
            {
                if (changeX < 0)
                {
                    changeX = -minSize.Width;
                } else
                {
                    changeX = minSize.Width;
                }
            }

            if (Math.Abs(changeY) < minSize.Height)
            {
                if (changeY < 0)
                {
                    changeY = -minSize.Height;
                } else
                {
                    changeY = minSize.Height;
                }
            }

            //	recreate pt2
            Size sz = new Size(changeX, changeY);
            pt2 = pt1 + sz;

            return pt2;
        }

        /// <summary>
        /// Disables the toolbar, tree, list and nav bar and shows the deleting label near the
        /// pane's center. AsyncDelete then runs on a new thread so the UI stays responsive while
        /// the deletion runs.
        /// </summary>
        private void DeleteFiles()
        {
            _toolbar.Enabled = false;
            _treeDirectories.Enabled = false;
            _listFiles.Enabled = false;
            _navBarDirectories.Enabled = false;
            _lblDeleting.Location = new Point((Width / 2) - 50, (Height / 2) - 11);
            _lblDeleting.Visible = true;
            _lblDeleting.BringToFront();
            Thread thread1 = new Thread(AsyncDelete);
            thread1.Start();
        }

        /// <summary>
        /// Fills in missing permissions by asking the server for each entry's info and taking the
        /// first result. It then opens the CHMOD dialog modally with the files and the connection.
        /// These server calls run on the caller's thread before the dialog appears.
        /// </summary>
        private void ChangePermissions(EnterpriseDT.Net.Ftp.FTPFile[] files)
        {
            foreach (EnterpriseDT.Net.Ftp.FTPFile fileinfo in files)
            {
                if (fileinfo.Permissions == null)
                {
                    EnterpriseDT.Net.Ftp.FTPFile[] fileinfos =
                        Connection.GetFileInfos(fileinfo.Path);

                    if (fileinfos.Length != 0)
                    {
                        fileinfo.Permissions = fileinfos[0].Permissions;
                    }
                }
            }

            CHMOD changer = new CHMOD(files, _connection);
            changer.ShowDialog();
        }

        /// <summary>
        /// Same lockout as DeleteFiles, but AsyncDirectoryDelete runs on a new thread and receives
        /// the tree node as its start parameter.
        /// </summary>
        private void DeleteDirectories(UltraTreeNode node)
        {
            _toolbar.Enabled = false;
            _treeDirectories.Enabled = false;
            _listFiles.Enabled = false;
            _navBarDirectories.Enabled = false;
            _lblDeleting.Location = new Point((Width / 2) - 50, (Height / 2) - 11);
            _lblDeleting.Visible = true;
            _lblDeleting.BringToFront();
            Thread thread1 = new Thread(AsyncDirectoryDelete);
            thread1.Start(node);
        }

        #endregion
    }
}
