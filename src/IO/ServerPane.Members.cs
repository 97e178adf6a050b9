namespace Garvito.FTP.IO
{
    using EnterpriseDT.Net.Ftp;
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Collections;
    using System.Threading;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.IGControls;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinStatusBar;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinTree;
    using Garvito.FTP.Client.Properties;
    using log4net;
    using System.IO;

    /// <summary>
    /// Manages remote operations including navigation of remote files and folders, 
    /// configuration of active connection.
    /// </summary>
    public partial class ServerPane : System.Windows.Forms.UserControl
    {
        private static readonly bool ALLOW_FILE_RENAME = true;
        private static readonly bool ALLOW_FILE_DELETE = true;

        // Define a logger for this class
        private static readonly ILog _log =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Class Members
        private enum NavigateSource
        {
            Tree,
            NavigationToolbar,
            NavigationBar,
            FileList
        } // end NavigateSource enum

        private delegate void SafeDeleteListItemDelegate(UltraListViewItem item);
        private delegate void SafeDisplayErrorMessageDelegate(string message);
        private delegate void SafeEnableAfterDeleteDelegate();
        private delegate void SafeExpandTreeNodeDelegate(UltraTreeNode node);
        private delegate void SafeInitializeUIDelegate();
        private delegate void SafeLoadingLabelVisibleDelegate(bool visible);
        private delegate void SafeManualUpdateStatusBarDelegate(string leftText, string rightText);
        private delegate void SafeNavigateDelegate(UltraTreeNode node, NavigateSource source);
        private delegate void SafePopulateListViewDelegate(
            ArrayList itemArrayDirectories,
            ArrayList itemArrayFiles,
            long fileSize);
        private delegate void SafeSelectTreeNodeDelegate(UltraTreeNode node);
        private delegate void SafeUpdateActiveNodeDelegate(UltraTreeNode node);
        private delegate void SafeUpdateFileListDelegate(Garvito.FTP.FTPFile file);
        private delegate void SafeUpdateItemTextDelegate(UltraTreeNode node, string text);

        #region UI Control Variables

        #region Tree Variables
        #endregion

        #region Toolbar Variables

        #endregion

        #region Contextual Menu Variables
        #endregion

        #region Groupbox Variables

        #endregion

        #region Listview Variables
        #endregion

        #region Thread Variables
        private static object _fileCacheLock = new Object();
        private static object _fileListBytesLock = new object();
        #endregion
        #endregion
        #endregion



        #region Event Handling

        /// <summary>
        /// Runs every toolbar command after first confirming the connection is alive. A 421 reply
        /// triggers a reconnect before the command runs; any other FTP error is logged, shown to
        /// the user, and the command is abandoned.
        /// </summary>
        private void _toolbar_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                // When CheckActiveConnection returns false, no usable connection exists, so the
                // command is dropped without a message.
                if (!this.CheckActiveConnection())
                {
                    return;
                }

                // Test connection to see if it is alive
                _connection.ServerDirectory = _connection.ServerDirectory;
            }
            catch (FTPException ex)
            {
                // If the active connection has become invalid, then create
                // a new connection.
                if (ex.ReplyCode == 421)
                {
                    // The true argument asks CheckActiveConnection to build a new connection after
                    // the server replied 421. If that also fails, the command is abandoned.
                    if (!this.CheckActiveConnection(true))
                    {
                        return;
                    }
                }
                else
                {
                    if (_log.IsErrorEnabled)
                    {
                        _log.Error(ex.Message, ex);
                    }
                    this.DisplayErrorMessage(ex.Message);
                    return;
                }
            }

            // Errors from the command itself are caught separately from the liveness check above.
            // They are logged and shown with a generic prefix, so one failing command never
            // escapes the handler.
            try
            {
                switch (e.Tool.Key)
                {
                    case "Refresh":

                        // Refresh the file list by re-navigating to the current directory
                        RefreshCurrentLocation();

                        break;

                    case "Up Directory":

                        SelectedNodesCollection nodesFileUp = _treeDirectories.SelectedNodes;

                        // Nothing is selected in the tree, so there is no folder to climb from and
                        // the command does nothing.
                        if (nodesFileUp.Count == 0)
                            break;

                        UltraTreeNode upNode = nodesFileUp[0];
                        // A root node has no parent, so Up Directory on the root leaves the
                        // selection unchanged.
                        UltraTreeNode parentNode = upNode.Parent as UltraTreeNode;
                        if (parentNode != null)
                        {
                            parentNode.BringIntoView();
                            // Selecting the parent node is what triggers navigation; the file list
                            // then reloads through the tree's selection handling, not here.
                            parentNode.Selected = true;
                        }
                        break;

                    case "New Directory":

                        SelectedNodesCollection nodesNewDir = _treeDirectories.SelectedNodes;

                        // This is the only toolbar case that returns instead of breaking. Both
                        // exits leave the handler, because nothing follows the switch.
                        if (nodesNewDir.Count == 0)
                        {
                            MessageBox.Show("Please select a directory to create the new directory in.",
                                "No Directory Selected",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                            return;
                        }

                        FTPFile newFolder = this.CreateDirectory(nodesNewDir[0].Key);
                        // A null result means the folder was not created, so no list item or cache
                        // entry is added.
                        if (newFolder == null)
                        {
                            break;
                        }

                        // Create a new list item to display the new folder
                        UltraListViewSubItem[] subItems = 
                            new UltraListViewSubItem[_listFiles.SubItemColumns.Count];
                        // Each sub item column needs its own instance before it can be filled. The
                        // indexes below assume at least five columns in this order: size, type,
                        // two date columns, permissions.
                        for (int j = 0; j < subItems.Length; j++)
                            subItems[j] = new UltraListViewSubItem();

                        // Folders show no size, so the size column is left empty.
                        subItems[0].Value = null;
                        subItems[1].Value = "File Folder";
                        subItems[2].Value = newFolder.LastModified;
                        subItems[3].Value = newFolder.LastModified;
                        subItems[4].Value = newFolder.Permissions;

                        UltraListViewItem newFolderItem = new UltraListViewItem(newFolder.Name, subItems);
                        // The FTPFile is kept in Tag. Delete, download and change permissions read
                        // it back from the selected items.
                        newFolderItem.Tag = newFolder;

                        // Add the new folder to the list view
                        _listFiles.Items.Add(newFolderItem);

                        // Assign the item to the appropriate group
                        this.AssignItemsToGroups();

                        // Add the new folder to the cache as well
                        this.AddItemToCache(newFolder, false, true, true);

                        _listFiles.ActiveItem = newFolderItem;
                        newFolderItem.BringIntoView();
                        _listFiles.Refresh();

                        // Editing starts at once so the user can name the new folder in place.
                        newFolderItem.BeginEdit();
                        break;

                    case "Rename":
                        if (_listFiles.SelectedItems.Count == 0)
                            break;

                        // With several items selected, only the last one in the selection is
                        // renamed.
                        UltraListViewItem renameItem = _listFiles.SelectedItems[_listFiles.SelectedItems.Count - 1];
                        renameItem.BeginEdit();
                        break;

                    case "Delete":
                        if (_listFiles.SelectedItems.Count == 0)
                            break;

                        string question = "Are you sure you want to delete the specified items?";
                        DialogResult result = MessageBox.Show(question, "Delete Selected Files",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                        // Anything other than an explicit Yes, including closing the dialog,
                        // cancels the delete.
                        if (result != DialogResult.Yes)
                            break;

                        this.DeleteFiles();
                        break;

                    case "Download":
                        DownloadSelectedItems();
                        break;

                    case "Auto Detect":
                        // The three transfer-mode tools behave like radio buttons. Setting one
                        // clears the tick image on the other two, so exactly one mode is shown as
                        // active.
                        _settings.TransferType = "Auto Detect";
                        _toolbar.Tools["Auto Detect"].SharedProps.AppearancesSmall.Appearance.Image = Resources.ok_16;
                        _toolbar.Tools["ASCII"].SharedProps.AppearancesSmall.Appearance.Image = null;
                        _toolbar.Tools["Binary"].SharedProps.AppearancesSmall.Appearance.Image = null;
                        break;

                    case "ASCII":
                        _settings.TransferType = "ASCII";
                        _toolbar.Tools["ASCII"].SharedProps.AppearancesSmall.Appearance.Image = Resources.ok_16;
                        _toolbar.Tools["Auto Detect"].SharedProps.AppearancesSmall.Appearance.Image = null;
                        _toolbar.Tools["Binary"].SharedProps.AppearancesSmall.Appearance.Image = null;
                        break;

                    case "Binary":
                        _settings.TransferType = "Binary";
                        _toolbar.Tools["Binary"].SharedProps.AppearancesSmall.Appearance.Image = Resources.ok_16;
                        _toolbar.Tools["Auto Detect"].SharedProps.AppearancesSmall.Appearance.Image = null;
                        _toolbar.Tools["ASCII"].SharedProps.AppearancesSmall.Appearance.Image = null;
                        break;

                    default:
                        break;
                } // end switch
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message, ex);
                }
                this.DisplayErrorMessage("An error was encountered, error: " + ex.Message);
            }
        }


        private void Connection_Connected(object sender, FTPConnectionEventArgs e)
        {
            this.InitializeUI();
        }

        void connectionManager_TransferConnectionClosed(object sender, TransferConnectionEventArgs e)
        {
            // The connection manager raises these events for every server. Only transfer
            // connections to the same server address as this pane's connection are monitored here.
            if (e.Connection.ServerAddress != _connection.ServerAddress)
            {
                return;
            }

            // Detaches the log handlers, so a closed transfer connection no longer feeds the
            // command view.
            _ftpLog.RemoveConnectionBeingMonitored(e.Connection);
        }

        void connectionManager_NewTransferConnection(object sender, TransferConnectionEventArgs e)
        {
            if (e.Connection.ServerAddress != _connection.ServerAddress)
            {
                return;
            }

            _ftpLog.AddConnectionToMonitor(e.Connection);
        }



        /// <summary>
        /// Handles one of the IGMenuItem's click events. There may be many different
        /// menu items which will allow the client to navigate the remote server or
        /// open and run files on the local system.
        /// </summary>
        /// <remarks>
        /// Each menu item is associated with an underlying object which is placed in 
        /// the IGMenuItem's Tag member. The Tag member is a generic object which 
        /// is meant to hold any object, in this case the underlying object could be
        /// of...
        /// 
        /// UltraListViewStyle - when one of the static file type/view style options is 
        /// picked from the drop down of available options; the assigning of a member 
        /// of an UltraListViewStyle's enumeration is triggered by this event to update
        /// the selected file view
        /// 
        /// String - when the "ShowGroups" option is selected; this event handler toggles 
        /// the visibility of the grouping portion of the view port
        /// 
        /// UltraListViewColumnBase - when can pick any combination of static or dynamic columns
        /// to display which represent the attributes of our file objects; the visibility
        /// of the selected file attribute column visibility is toggled so that a column
        /// may be shown or hidden depending on the client's selection. Note that the sorting
        /// can be set independently also in a given column while you are arranging columns
        /// according to another attribute
        /// 
        /// UltraListViewItem - runs the selected file on the local system or changes the
        /// remote directory listing depending on the type of file.
        /// 
        /// 
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the toolbar handler, this catch only logs. The user sees no message for
            // errors raised here.
            try
            {
                IGMenuItem menuItem = sender as IGMenuItem;
                if (menuItem != null)
                {
                    // if the item is a style picker,
                    if (menuItem.Tag is UltraListViewStyle)
                    {
                        menuItem.Checked = true;
                        UltraListViewStyle style = (UltraListViewStyle)menuItem.Tag;

                        UltraListViewStyle oldStyle = _listFiles.View;
                        _listFiles.View = style;

                        // The appearance is reset only when leaving Details or Icons for List,
                        // Thumbnails or Tiles. Switches among the other styles keep the current
                        // appearance.
                        if (oldStyle == UltraListViewStyle.Details ||
                            oldStyle == UltraListViewStyle.Icons)
                        {
                            if (style == UltraListViewStyle.List ||
                                style == UltraListViewStyle.Thumbnails ||
                                style == UltraListViewStyle.Tiles)
                                this.ResetAppearance();
                        }

                        // The chosen view and the grouping flag are saved at once, so they survive
                        // a restart.
                        _appSettings.RemoteView = style;
                        _appSettings.Save();
                    }
                    else if (menuItem.Tag is string &&
                        (string)menuItem.Tag == "ShowGroups")
                    {
                        _listFiles.ShowGroups = !_listFiles.ShowGroups;

                        _appSettings.RemoteViewShowGroups = _listFiles.ShowGroups;
                        _appSettings.Save();

                        // Assign list items to their appropriate groups. Grouping is
                        // visible because we are in a detail based view
                        this.AssignItemsToGroups();
                    }
                    else if (menuItem.Tag is UltraListViewColumnBase)
                    {
                        // If the tag object is a UltraListViewColumnBase object, then the user
                        // is either arranging the file listing by a particular column (ArrangeIconsBy)
                        // or is choosing the columns so that certain file attributes are visible
                        // (ChooseDetails)
                        if (menuItem.Parent != _contextFiles)
                        {
                            IGMenuItem parentMenuItem = menuItem.Parent as IGMenuItem;
                            if (parentMenuItem.Tag is string &&
                               (string)parentMenuItem.Tag == "ArrangeIconsBy")
                            {
                                UltraListViewColumnBase col = menuItem.Tag as UltraListViewColumnBase;
                                // Picking the same arrange column again flips its sort direction.
                                // A column that is not yet Descending becomes Descending first.
                                col.Sorting = col.Sorting ==
                                    Sorting.Descending ?
                                    Sorting.Ascending : Sorting.Descending;

                                // Assign list items to their appropriate groups. If the column selection
                                // you've made represents group criteria, you will notice major changes
                                // in the ListView
                                AssignItemsToGroups(col);

                                _appSettings.RemoteGroupCol = col.Key;
                                _appSettings.RemoteGroupSorting = col.Sorting;
                                _appSettings.Save();
                            }
                        }
                        else
                        {
                            UltraListViewSubItemColumn col = menuItem.Tag as UltraListViewSubItemColumn;
                            if (col != null)
                            {
                                col.VisibleInDetailsView = col.VisibleInDetailsView ==
                                    DefaultableBoolean.False ?
                                    DefaultableBoolean.True : DefaultableBoolean.False;

                                // Tiles view and the tool tip follow the Details view setting, so
                                // a column is hidden or shown in all three together.
                                col.VisibleInTilesView = col.VisibleInDetailsView;
                                col.VisibleInToolTip = col.VisibleInDetailsView;
                            }
                        }
                    }
                    else if (menuItem.Tag is UltraListViewItem)
                    {
                        // Item commands contact the server, so they repeat the same liveness check
                        // and 421 reconnect used by the toolbar.
                        try
                        {
                            if (!this.CheckActiveConnection())
                            {
                                return;
                            }

                            // Test connection to see if it is alive
                            _connection.ServerDirectory = _connection.ServerDirectory;
                        }
                        catch (FTPException ex)
                        {
                            // If the active connection has become invalid, then create
                            // a new connection.
                            if (ex.ReplyCode == 421)
                            {
                                if (!this.CheckActiveConnection(true))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (_log.IsErrorEnabled)
                                {
                                    _log.Error(ex.Message, ex);
                                }
                                this.DisplayErrorMessage(ex.Message);
                                return;
                            }
                        }

                        UltraListViewItem activeItem = menuItem.Tag as UltraListViewItem;
                        if (menuItem.Text == "Delete")
                        {
                            string question = "Are you sure you want to delete the specified items?";
                            DialogResult result = MessageBox.Show(question, "Delete",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                            if (result == DialogResult.Yes)
                            {
                                this.DeleteFiles();
                            }
                        }
                        else if (menuItem.Text == "Rename")
                        {
                            activeItem.BeginEdit();
                        }
                        else if (menuItem.Text == "Download")
                        {
                            DownloadSelectedItems();
                        }
                        else if (menuItem.Text == "Refresh")
                        {
                            RefreshCurrentLocation();
                        }
                        else if (menuItem.Text == "Change Permissions")
                        {
                            // Items whose Tag is not an FTPFile leave null entries in this array,
                            // and the array is passed on unchanged.
                            FTPFile[] files = new FTPFile[_listFiles.SelectedItems.Count];

                            int i = 0;
                            foreach (UltraListViewItem item in _listFiles.SelectedItems)
                            {
                                files[i] = item.Tag as FTPFile;
                                i++;
                            }

                            this.ChangePermissions(files);
                        }
                    }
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
        /// Handles the click event for the menu items associated with the
        /// tree branch context menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeMenuItem_Click(object sender, EventArgs e)
        {
            IGMenuItem menuItem = sender as IGMenuItem;
            if (menuItem != null)
            {
                try
                {
                    if (!this.CheckActiveConnection())
                    {
                        return;
                    }

                    // Test connection to see if it is alive
                    _connection.ServerDirectory = _connection.ServerDirectory;
                }
                catch (FTPException ex)
                {
                    // If the active connection has become invalid, then create
                    // a new connection.
                    if (ex.ReplyCode == 421)
                    {
                        if (!this.CheckActiveConnection(true))
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (_log.IsErrorEnabled)
                        {
                            _log.Error(ex.Message, ex);
                        }
                        this.DisplayErrorMessage(ex.Message);
                        return;
                    }
                }

                // Tree nodes carry their FTPFile in Tag, and the menu item carries the node the
                // menu was opened on.
                UltraTreeNode activeNode = menuItem.Tag as UltraTreeNode;
                if (menuItem.Text == "Delete")
                {
                    string message = string.Format("Are you sure you want to delete the {0} directory?",
                        activeNode.Text);
                    DialogResult result = MessageBox.Show(message, "Delete",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (result == DialogResult.Yes)
                    {
                        this.DeleteDirectories(activeNode);
                        return;
                    }
                }
                else if (menuItem.Text == "Rename")
                {
                    // Rename the selected note
                    activeNode.BeginEdit();
                    return;
                }
                else if (menuItem.Text == "Download")
                {
                    FTPFile activeFile = activeNode.Tag as FTPFile;

                    // The local folder name is the text after the last slash of the remote path.
                    // For example, "/pub/docs" gives "docs". A return of 0 means no files were
                    // queued anywhere in the tree.
                    if (QueueDirectoryForDownload(activeFile, activeFile.Path.Substring(activeFile.Path.LastIndexOf("/") + 1,
                        activeFile.Path.Length - (activeFile.Path.LastIndexOf("/") + 1))) == 0)
                    {
                        // Inform user that there is nothing to download
                        MessageBox.Show("No files exist in the chosen directory or any of its sub-directories. " +
                            "Please select file(s) to download.",
                            "No Files Selected",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        return;
                    }
                }
                else if (menuItem.Text == "Refresh")
                {
                    RefreshCurrentLocation();
                }
                else if (menuItem.Text == "Change Permissions")
                {
                    ChangePermissions(new FTPFile[] { activeNode.Tag as FTPFile });
                }
            }
        }




        /// <summary>
        /// Stores the last known size of a file being downloaded. This information
        /// allows us to manipulate the progress state bar if we choose, however,
        /// this current implementation does little more than just pass along file
        /// data and progress to the visual layer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void file_TransferFinished(object sender, FTPFileTransferEventArgs e)
        {
            // Only successful transfers of a file marked IsNew add a row to the list. Replaced or
            // failed files leave the list as it is.
            if (e.Succeeded)
            {
                Garvito.FTP.FTPFile file = sender as Garvito.FTP.FTPFile;
                if (file.IsNew)
                {
                    // Transfers finish on a worker thread, so the list update is marshalled to the
                    // UI thread when required.
                    if (_listFiles.InvokeRequired)
                    {
                        _listFiles.Invoke(_updateFileList, new object[] { file });
                    }
                    else
                    {
                        UpdateFileList(file);
                    }
                }
            }
        }

        /// <summary>
        /// Event trigger for alerting the user to update their progress and
        /// status indicators.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _connection_BytesTransferred(object sender, BytesTransferredEventArgs e)
        {
            // The status bar is updated only after more than 4096 bytes have passed since the last
            // update, which limits cross-thread Invoke calls. For example, with the last update at
            // 10000, the next one happens only once the count exceeds 14096.
            if (e.ByteCount - FileListBytesTransferred > 4096)
            {
                FileListBytesTransferred = e.ByteCount;
                // Invoke blocks the transfer thread until the UI thread has drawn the new byte
                // count.
                this.Invoke(_manualUpdateStatus, new object[] { string.Empty, string.Format("{0} bytes    ", e.ByteCount) });
            }
        }
        #endregion


    } // end ServerPane class
} // end Garvito.FTP.IO namespace
