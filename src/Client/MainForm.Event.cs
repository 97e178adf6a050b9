/*
 * Handles MainForm's user-interface events: toolbar and ribbon clicks, quick-connect entry,
 * history and favorites selection, and the closing of server panes in the dock manager.
 * Connections are opened through AddHistoryItem followed by AddConnection. Files reach the
 * transfer queue from the local browser and from dropped batch files. Closing a pane always goes
 * through one handler, which also prunes the Add To Favorites and Close Connection grids. The keys
 * in _activeConnectionIds, the dock manager's panes and those grid data sources are shared state
 * that must stay in step. Handlers raised on other threads re-enter on the window's thread through
 * Invoke or BeginInvoke before they touch controls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using EnterpriseDT.Net.Ftp;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using log4net;
using Garvito.FTP.Client.Properties;
using Garvito.FTP.IO;
using Garvito.FTP.Jobs;

namespace Garvito.FTP.Client
{
    public partial class MainForm
    {
        #region Transfer Object Events

        /// <summary>
        /// Raised when a server pane could not set up its connection. The handler finds that pane
        /// among the docked panes and closes it through the normal close-button path.
        /// </summary>
        void serverPane_InitializeConnectionFailed(object sender, EventArgs e)
        {
            ServerPane serverPane = sender as ServerPane;

            // The event can arrive on a non-UI thread, so the handler calls itself again on the
            // window's thread and stops here. Invoke waits until that second call finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(serverPane_InitializeConnectionFailed), new object[] { sender, e });
                return;
            }

            foreach (DockAreaPane pane in _dockManager.DockAreas)
            {
                foreach (DockableControlPane pane2 in pane.Panes)
                {
                    ServerPane sp = pane2.Control as ServerPane;

                    // Panes are matched by identity with the sender. If no docked pane holds it,
                    // nothing is closed.
                    if (sp != null && sp == serverPane)
                    {
                        // Builds a Close button event so the pane gets the same cleanup as a user
                        // click. The code is already on the window's thread here, so Invoke runs
                        // the handler directly.
                        this.Invoke(new SafeRemoveServerPane(this._dockManager_AfterPaneButtonClick), new object[] { this, new PaneButtonEventArgs(pane2, PaneButton.Close) });
                        return;
                    }
                }
            }
        }

        #endregion

        #region Local Browse Events

        /// <summary>
        /// Receives a file chosen in the local browser for transfer. The matching server pane hooks
        /// the file's events, and then the file is queued.
        /// </summary>
        void _localBrowse_FileForTransfer(object sender, FileForTransferEventArgs e)
        {
            // Loop through the panes and find the one with the matching
            // connection.
            foreach (DockAreaPane pane in _dockManager.DockAreas)
            {
                foreach (DockableControlPane pane2 in pane.Panes)
                {
                    // Only panes whose key is in the active connection set are checked, so panes
                    // without a live connection are skipped.
                    if (this._activeConnectionIds.Contains(pane2.Key))
                    {
                        // This is a pane that contains a server browser
                        ServerPane serverPane = pane2.Control as ServerPane;

                        // A pane matches by the connection object carried on the event. Every
                        // matching pane hooks the file's events before the file enters the queue.
                        if (serverPane != null && serverPane.Connection == e.Connection)
                        {
                            serverPane.HookFileEvents(e.File);
                        }
                    }
                }
            }

            // The file is queued even when no pane matched.
            _transferQueue.AddFileToQueue(e.File, e.Connection);
        }

        #endregion

        #region IPC Notification

        /// <summary>
        /// Handles a batch file dropped through IPC. The part of the dropped file's name before the
        /// first dot names the pane whose connection downloads the listed files.
        /// </summary>
        void ipcNotification_FileDropped(object sender, IPCDropEventArgs e)
        {
            string tempPath = Path.GetFileName(e.FilePath);
            // For a name abc.123.tmp, pos is 3 and connectionKey is abc. A name with no dot gives
            // -1, and Substring then throws; this happens before the try, so it is not caught
            // here.
            int pos = tempPath.IndexOf(".");
            string connectionKey = tempPath.Substring(0, pos);
            SecureFTPConnection connection = null;
            // The batch folder is built from the parent of the user's Personal folder, plus
            // .ftpclient, the configured drop batch directory and the dropped file's name.
            // DropInfo.xml is read from inside that folder.
            string xmlLocation = Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.Personal)) + @"\.ftpclient" + _appSettings.DropBatchDirectory + Path.GetFileName(e.FilePath);
            XmlDocument doc = null;

            try
            {
                // Find the connection they want to use by connection key.
                foreach (DockAreaPane pane in _dockManager.DockAreas)
                {
                    foreach (DockableControlPane pane2 in pane.Panes)
                    {
                        if (connectionKey == pane2.Key)
                        {
                            ServerPane serverPane = pane2.Control as ServerPane;

                            if (serverPane != null)
                            {
                                connection = serverPane.Connection;
                                // This break leaves only the inner loop; the outer loop keeps
                                // scanning the remaining dock areas.
                                break;
                            }
                        }
                    }
                }

                // If no pane key matches, nothing is queued and the drop is ignored without a
                // message.
                if (connection != null)
                {
                    // Load the XML document and get all of the nodes.
                    doc = new XmlDocument();
                    // With no resolver set, external DTDs and entities referenced by the file are
                    // not fetched while loading.
                    doc.XmlResolver = null;

                    using (StreamReader reader = new StreamReader(File.Open(xmlLocation + @"\DropInfo.xml", FileMode.Open, FileAccess.Read)))
                    {
                        doc.Load(reader);
                    }

                    // Selects every dropItem element at any depth in the document.
                    XmlNodeList files = doc.SelectNodes("//dropItem");

                    // Loop through each drop item, generate a download file,
                    // and submit it to the transfer queue.
                    foreach (XmlNode drop in files)
                    {
                        FTPFile downloadFile = new DownloadFile();

                        // Fields are read by child position: 0 is the remote name, 1 the remote
                        // path, 2 the size, and 3 the local name, which is joined to the dropped
                        // file's folder. A missing child, or a size that long.Parse rejects,
                        // throws into the catch. Items queued before that point stay queued, and
                        // the rest are skipped.
                        downloadFile.RemoteName = drop.ChildNodes[0].InnerText;
                        downloadFile.RemotePath = drop.ChildNodes[1].InnerText;
                        downloadFile.Size = long.Parse(drop.ChildNodes[2].InnerText);
                        downloadFile.LocalPath = Path.GetDirectoryName(e.FilePath) + @"\" + drop.ChildNodes[3].InnerText;

                        _transferQueue.AddFileToQueue(downloadFile, connection);
                    }

                }
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    // Errors are only logged and are never shown to the user.
                    _log.Error(ex.Message, ex);
                }
            }
            finally
            {
                doc = null;
            }
        }

        #endregion
        #region Connections Available
        /// <summary>
        /// Supplies the local browser with the connections it may transfer to, taken straight from
        /// the connection manager.
        /// </summary>
        private TransferObjectCollection _localBrowse_ConnectionsAvailable(object sender, EventArgs e)
        {
            // We simply obtain the list of available connections that our
            // connection manager can give us.
            return _connectionManager.GetUITransferObjects();
        }

        #endregion

        #region TransferQueue_NeedOverwriteDialog
        /// <summary>
        /// Called by the transfer queue when a target file already exists. It builds the prompt for
        /// the new and existing files.
        /// </summary>
        FileExistsPrompt _transferQueue_NeedOverwriteDialog(object sender, FileOverwriteEventArgs e)
        {
            FileExistsPrompt dialog = new FileExistsPrompt(e.NewFile, e.ExistingFile);

            // Invoke runs SafeShowFileOverwrite on the window's thread and blocks until it
            // returns. The prompt handed back below is therefore the same object that was passed
            // to it.
            this.Invoke(new SafeShowFileOverwriteDelegate(this.SafeShowFileOverwrite), new object[] { dialog });

            return dialog;
        }

        #endregion

        #region Quick Job Events
        void _quickJobs_JobSelected(object sender, Jobs.JobSelectedEventArgs e)
        {
            // Quick jobs raise this on a pool thread: Run Job is made on the window's own thread.
            if (InvokeRequired)
            {
                // BeginInvoke is used instead of Invoke, so the raising thread returns at once
                // rather than waiting while the modal Run Job form is open.
                this.BeginInvoke(new Jobs.JobSelectedHandler(_quickJobs_JobSelected), new object[] { sender, e });
                return;
            }

            // Each selection opens a new modal Run Job form for the chosen job.
            RunJob runJobForm = new RunJob(e.Job);
            runJobForm.ShowDialog();
        }

        #endregion

        #region Quick Favorites Event
        /// <summary>
        /// A picked favorite is recorded in history first and then connected. Settings that are not
        /// ConnectionSettings reach both calls as null.
        /// </summary>
        void _quickFavorites_FavoriteSelected(object sender, FavoriteSelectedEventArgs e)
        {
            AddHistoryItem(e.Settings as ConnectionSettings);
            AddConnection(e.Settings as ConnectionSettings);
        }

        #endregion

        #region dockManager events
        private void _dockManager_AfterPaneButtonClick(object sender, Infragistics.Win.UltraWinDock.PaneButtonEventArgs e)
        {
            // Only the Close button is acted on; other pane buttons have no effect.
            if (e.Button == Infragistics.Win.UltraWinDock.PaneButton.Close)
            {
                // Remove the pane from the current docked area
                if (e.Pane.DockAreaPane.Contains(e.Pane, true))
                {
                    e.Pane.DockAreaPane.Panes.Remove(e.Pane);
                }

                // Adjust our active connections.
                _activeConnectionIds.Remove(e.Pane.Key);

                // When no connections are left, the toolbar tools that act on an open connection
                // are disabled.
                if (_activeConnectionIds.Count == 0)
                {
                    _officeBar.Tools["Add To Favorites"].SharedProps.Enabled = false;
                    _officeBar.Tools["Close Connection"].SharedProps.Enabled = false;
                }

                // We have to do some manipulation of the Add To Favorites data grid.
                DockableControlPane pane = e.Pane as DockableControlPane;

                if (pane != null)
                {
                    ServerPane serverPane = pane.Control as ServerPane;

                    if (serverPane != null)
                    {
                        // The connection is released from the connection manager before the grid
                        // rows and the pane itself are removed.
                        _connectionManager.RemoveUIConnection(serverPane.Connection);

                        // Lets find the connection in the Add To Favorites data and delete the row.
                        foreach (UltraDataRow row in _dataAddToFavorites.Rows)
                        {
                            ServerPane currentPane = row.Tag as ServerPane;

                            // Add To Favorites rows are matched by the pane's settings. Close
                            // Connection rows below are matched by the pane itself.
                            if (currentPane != null && currentPane.Settings == serverPane.Settings)
                            {
                                _dataAddToFavorites.Rows.Remove(row);
                                // Leaving the loop right after Remove avoids enumerating a
                                // collection that was just changed, and it removes at most one
                                // row.
                                break;
                            }
                        }

                        // Now lets find the row in our Close Connection data and delete it.
                        foreach (UltraDataRow row in _dataCloseConnection.Rows)
                        {
                            ServerPane currentPane = row.Tag as ServerPane;

                            if (currentPane != null && currentPane == serverPane)
                            {
                                _dataCloseConnection.Rows.Remove(row);
                                break;
                            }
                        }

                        // The pane is disposed last, after every lookup that reads its connection
                        // and settings.
                        serverPane.Dispose();
                    }
                }
            }
        }
        #endregion

        #region _officeBar_ToolClick
        private void _officeBar_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Dispatches on the tool key. Several tools share a case with their ribbon
            // counterparts, and unknown keys do nothing.
            switch (e.Tool.Key)
            {
                case "About":
                    About aboutForm = new About();
                    aboutForm.ShowDialog();
                    break;
                case "Job Manager":
                case "Job Manager Ribbon":
                    JobManager jobManager = new JobManager();
                    jobManager.ShowDialog(this);
                    break;
                case "Settings":
                    Settings settingsForm = new Settings();
                    settingsForm.ShowDialog(this);

                    // Settings are reloaded after the dialog closes, so a changed connection limit
                    // reaches both the transfer queue and the connection manager.
                    GlobalSettings globalSettings = GlobalSettings.Load() as GlobalSettings;

                    _transferQueue.MaxConnections = globalSettings.ConnectionLimit;
                    _connectionManager.MaxTransferObjectConnections = globalSettings.ConnectionLimit;

                    break;
                case "Favorites Manager Ribbon":
                case "Favorites":
                    Favorites favoritesForm = new Favorites(_favoritesManager);
                    // Choosing a favorite inside the manager connects it through the same handler
                    // as the quick favorites list. Both the quick list and the PGP drop-down are
                    // refilled after the dialog closes.
                    favoritesForm.FavoriteSelected += new FavoriteSelectedHandler(_quickFavorites_FavoriteSelected);
                    favoritesForm.ShowDialog(this);

                    _quickFavorites.Refresh();
                    FillPGPDropDown();

                    break;
                case "Enter License Key":
                    License licenseForm = new License();
                    licenseForm.ShowDialog(this);

                    // Refreshes the license information in the UI after the dialog, since a key
                    // may have been entered.
                    this.UpdateUILicenseInfo();
                    break;
                case "Visit our Website":
                    FileSystemSupport.Open("http://www.vendor.example/products_ftpclient.cfm");
                    break;
                case "Buy Online":
                    FileSystemSupport.Open("http://www.vendor.example/products_ftpclient_purchase.cfm");
                    break;
                case "Report a Bug":
                    FileSystemSupport.Open("http://www.vendor.example/products_comments.cfm?prod=ftpclient&type=bug");
                    break;
                case "Suggest a Feature":
                    FileSystemSupport.Open("http://www.vendor.example/products_comments.cfm?prod=ftpclient&type=feature");
                    break;
                case "Check for Updates":
                    // The executing assembly's version is passed in the update query string.
                    FileSystemSupport.Open(String.Format("http://www.vendor.example/programs_update.cfm?program=17&version={0}", Assembly.GetExecutingAssembly().GetName().Version.ToString()));
                    break;
                case "Forums":
                    FileSystemSupport.Open("http://www.vendor.example/forum/viewforum.php?f=6");
                    break;
                case "Help Manual":
                    // The help file is opened from the manual folder beside the executable.
                    FileSystemSupport.Open(Application.StartupPath + "\\manual\\garlaVo.chm");
                    break;
                case "View Log":
                    LogViewer logViewerForm = new LogViewer("TransferLog.txt");
                    logViewerForm.ShowDialog(this);
                    break;
                case "Exit":
                    // Close raises FormClosing, where the window size and position are saved.
                    Close();
                    break;
            }
        }
        #endregion

        #region _quickConnect_Click
        /// <summary>
        /// Validates the quick connect fields and fills in defaults. It then splits a path off the
        /// host, copies the values into GlobalSettings and opens the connection.
        /// </summary>
        private void _quickConnect_Click(object sender, EventArgs e)
        {
            try
            {
                
                if (_quickAddress.TextLength == 0)
                {
                    // We need to have a host address for an FTP connection to really be made.
                    MessageBox.Show("Please enter a host!", "Missing Host", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Check our port
                if (_quickPort.TextLength != 0)
                {
                    // The pattern accepts digits only, at least one. A value too large for Int32
                    // still passes here, then fails in Int32.Parse below and lands in the catch.
                    Match match = Regex.Match(_quickPort.Text, "^[0-9]{1,}$");

                    if (!match.Success)
                    {
                        // We have an issue with the port
                        MessageBox.Show("Please enter a numeric port!", "Invalid Port", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Starts from the stored global settings, so fields not set below keep their saved
                // values.
                GlobalSettings globalSettings = GlobalSettings.Load() as GlobalSettings;

                // An empty user switches the quick connect boxes into anonymous mode.
                if (_quickUser.Text.Length == 0)
                {
                    _quickUser.Text = "anonymous";
                    _quickUser.Enabled = false;
                    _quickPassword.Enabled = false;
                    _quickAnonymous.Checked = true;
                }

                // The password is copied before the placeholder is put into an empty box. An empty
                // entry therefore stays empty in the settings.
                globalSettings.Password = _quickPassword.Text;

                if (_quickPassword.Text.Length == 0)
                {
                    _quickPassword.Text = "noone@nowhere.com";
                }

                // An empty port defaults to 21, the standard FTP control port.
                if (_quickPort.Text.Length == 0)
                    _quickPort.Text = "21";

                // Let's see if the user entered an FTP url just to be nice.
                _quickAddress.Text = Regex.Replace(_quickAddress.Text, "ftp://", String.Empty);
                _quickAddress.Text = Regex.Replace(_quickAddress.Text, "FTP://", String.Empty);
                _quickAddress.Text = Regex.Replace(_quickAddress.Text, "http://", String.Empty);
                _quickAddress.Text = Regex.Replace(_quickAddress.Text, "HTTP://", String.Empty);

                // Lets pull and remote directory off too
                string remoteDirectory = String.Empty;

                if (_quickAddress.Text.IndexOf("/") != -1)
                {
                    // Everything from the first slash becomes the remote directory. For example,
                    // myhost/pub/files gives remoteDirectory /pub/files and host myhost.
                    remoteDirectory = _quickAddress.Text.Substring(_quickAddress.Text.IndexOf("/"), _quickAddress.Text.Length - _quickAddress.Text.IndexOf("/"));
                    _quickAddress.Text = _quickAddress.Text.Substring(0, (_quickAddress.Text.IndexOf("/")));
                }

                globalSettings.Host = _quickAddress.Text;
                globalSettings.UserName = _quickUser.Text;
                globalSettings.Port = Int32.Parse(_quickPort.Text);
                globalSettings.Anonymous = _quickAnonymous.Checked;
                globalSettings.Secure = _quickSecure.Checked;
                globalSettings.RemoteDirectory = remoteDirectory;


                // Recorded in history before connecting, the same order the favorites handlers
                // use.
                this.AddHistoryItem(globalSettings);
                this.AddConnection(globalSettings);
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(String.Format("An error occurred while processing the quick connect button click. Error: {0}.", ex.Message), ex);
                }

                // Any failure, including the port parse, ends with a generic message and no
                // connection.
                MessageBox.Show("An error occurred during quick connect processing. Please try again.");
            }
        }
        #endregion

        #region _anonymous_CheckedChanged
        /// <summary>
        /// Keeps the user and password boxes in step with the anonymous check box. Unchecking it
        /// clears both boxes and enables them for typing.
        /// </summary>
        private void _anonymous_CheckedChanged(object sender, EventArgs e)
        {
            if (_quickAnonymous.Checked)
            {
                _quickUser.Text = "anonymous";
                _quickPassword.Text = "noone@nowhere.com";
                _quickUser.Enabled = false;
                _quickPassword.Enabled = false;
            }
            else
            {
                _quickUser.Text = "";
                _quickPassword.Text = "";
                _quickUser.Enabled = true;
                _quickPassword.Enabled = true;
            }
        }

        #endregion

        #region _treeHistory Events
        private void _toolsHistory_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                // Clears the tree and the dictionary. It then saves a history holding one new
                // default HistoryItem keyed by its Host.
                case "Clear History":
                    _treeHistory.Nodes.Clear();
                    _histItems.Clear();

                    HistoryItem histItem = new HistoryItem();

                    _histItems.Add(histItem.Host, histItem);

                    HistorySerializer.WriteHistXMLToFile(_histItems, _appSettings.HistoryItemsFilePath);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A click on a history node reconnects. It uses the saved favorite if one loads with a
        /// name; otherwise it refills the quick connect fields and clicks connect.
        /// </summary>
        private void _treeHistory_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Any exception raised here, including from the node lookup, is swallowed by the
                // empty catch below, so the click does nothing visible.
                string host = _treeHistory.GetNodeFromPoint(e.X, e.Y).Key;

                if (_histItems.ContainsKey(host))
                {
                    FavoriteSettings favorite = FavoriteSettings.Load(_histItems[host].FavoriteName) as FavoriteSettings;

                    // A favorite loaded with a null Name counts as not existing, so the history
                    // item's own fields are used instead.
                    if (favorite.Name != null)
                    {
                        this.AddHistoryItem(favorite);
                        this.AddConnection(favorite);
                    }
                    else
                    {
                        _quickAddress.Text = _histItems[host].Host;
                        _quickAnonymous.CheckedValue = _histItems[host].Anonymous;
                        _quickPassword.Text = _histItems[host].Password;
                        _quickPort.Text = _histItems[host].Port.ToString();
                        _quickSecure.CheckedValue = _histItems[host].Secure;
                        _quickUser.Text = _histItems[host].User;
                        // PerformClick runs the same validation and connect path as a user click.
                        _quickConnect.PerformClick();
                        this.BringToFront();
                    }
                }
                else
                {
                    MessageBox.Show("The history item you selected could not be found. The item has been removed from the list.", "History Item Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {

            }
        }
        #endregion

        #region History and Favorites And Quick refresh events

        private void _btnQuickHistoryFavorites_Click(object sender, EventArgs e)
        {
            // Display the Favorites pop-up view
            Point location = _btnQuickHistoryFavorites.PointToScreen(_btnQuickHistoryFavorites.Location);
            // The popup is shown 36 pixels left of and 15 pixels below the screen point computed
            // from the button's location.
            location.X -= 36;
            location.Y += 15;

            _popupFavorites.Show(location);
        }

        /// <summary>
        /// F5 also lands here. Refreshes the local browser, then every server pane whose key is
        /// still an active connection.
        /// </summary>
        private void _btnQuickHistoryRefresh_Click(object sender, EventArgs e)
        {
            _localBrowse.RefreshAll();

            // Find all of the server panes in our dockmanager and refresh them
            foreach (DockAreaPane pane in _dockManager.DockAreas)
            {
                foreach (DockableControlPane pane2 in pane.Panes)
                {
                    // Make sure the pane is an active connection
                    if (_activeConnectionIds.Contains(pane2.Key))
                    {
                        ServerPane serverPane = pane2.Control as ServerPane;

                        if (serverPane != null)
                        {
                            serverPane.RefreshAll();
                        }
                    }
                }
            }
        }

        #endregion

        #region _grid Add to Favorites and Close Connections events
        private void _gridAddToFavorites_Click(object sender, EventArgs e)
        {
            // Lets get the current row.
            UltraDataRow row = null;
            FavoriteSettings favSettings;
            XmlNode folderNode;
            Favorite favoriteForm;

            // No active row means nothing is selected, so there is nothing to save.
            if (_gridAddToFavorites.ActiveRow == null)
            {
                return;
            }

            // The grid's active row index picks the data source row, so the grid rows and data
            // source rows must stay in the same order.
            row = _dataAddToFavorites.Rows[_gridAddToFavorites.ActiveRow.Index];

            if (row != null)
            {
                this.Focus();

                ServerPane serverPane = row.Tag as ServerPane;

                if (serverPane != null)
                {
                    // The favorite copies the pane's settings and takes the host as its name. It
                    // starts in the server directory currently open, and its connection limit is
                    // set to 0.
                    favSettings = new FavoriteSettings(serverPane.Settings as GlobalSettings);
                    favSettings.Name = serverPane.Settings.Host;
                    favSettings.RemoteDirectory = serverPane.Connection.ServerDirectory;
                    favSettings.ConnectionLimit = 0;

                    // Grab our favorites folder.
                    folderNode = _favoritesManager.GetFavoriteFolder();

                    // Setup our favorite and bring it up.
                    favoriteForm = new Favorite(favSettings, folderNode);
                    favoriteForm.CanUsePGPKeys = _favoritesManager.FavoriteCanUsePGPKey(favSettings);

                    try
                    {
                        favoriteForm.ShowDialog();
                        // The row leaves the Add To Favorites list only when the dialog ends with
                        // OK.
                        if (favoriteForm.Result == DialogResult.OK)
                        {
                            _favoritesManager.AddFavorite(folderNode, favSettings);
                            _dataAddToFavorites.Rows.Remove(row);

                            _quickFavorites.Refresh();
                        }
                    }
                    catch (Exception ex)
                    {
                        if (_log.IsErrorEnabled)
                        {
                            _log.Error(ex.Message, ex);
                        }

                        MessageBox.Show("An error occurred while saving the favorite. Please try again.");
                    }
                }
            }
        }

        /// <summary>
        /// Closes the connection chosen in the Close Connection grid. It finds that connection's
        /// docked pane and sends it through the pane close handler, which also removes this grid
        /// row.
        /// </summary>
        private void _gridCloseConnections_Click(object sender, EventArgs e)
        {
            // Lets get the current row to focus on.
            UltraDataRow row = null;

            if (_gridCloseConnections.ActiveRow == null)
            {
                return;
            }

            row = _dataCloseConnection.Rows[_gridCloseConnections.ActiveRow.Index];

            if (row != null)
            {
                ServerPane serverPane = row.Tag as ServerPane;

                if (serverPane != null)
                {
                    // Find all of the server panes in our dockmanager
                    foreach (DockAreaPane pane in _dockManager.DockAreas)
                    {
                        foreach (DockableControlPane pane2 in pane.Panes)
                        {
                            ServerPane sp = pane2.Control as ServerPane;

                            if (sp != null && sp == serverPane)
                            {
                                this._dockManager_AfterPaneButtonClick(this, new PaneButtonEventArgs(pane2, PaneButton.Close));
                                // Focus returns to the quick connect button after the close.
                                _quickConnect.Focus();
                                return;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region _tabStatusPane Events
        private void _tabStatusPane_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // When the fourth tab is selected, its colors are copied from the first tab, resetting
            // any distinct appearance it had.
            if (e.Tab.Index == 3)
            {
                _tabStatusPane.Tabs[3].Appearance.BackColor = _tabStatusPane.Tabs[0].Appearance.BackColor;
                _tabStatusPane.Tabs[3].Appearance.ForeColor = _tabStatusPane.Tabs[0].Appearance.ForeColor;
            }
        }

        #endregion

        #region GeneratedEvents

        private void MainForm_Activated(object sender, EventArgs e)
        {
            // This runs on every activation of the form, not only the first.
            _splashScreen.Close();
            _splashScreen.Dispose();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // When the window is maximized or minimized, RestoreBounds gives the normal-window
                // size and position. The saved values are therefore always those of a normal
                // window.
                Properties.Settings.Default.MyState = this.WindowState;
                if(this.WindowState == FormWindowState.Normal)
                {

                    Properties.Settings.Default.MyHeight = this.Size.Height;
                    Properties.Settings.Default.MyWidth = this.Size.Width;
                    Properties.Settings.Default.MyLocX = this.Location.X;
                    Properties.Settings.Default.MyLocY = this.Location.Y;
                }
                else
                {
                    Properties.Settings.Default.MyHeight = this.RestoreBounds.Size.Height;
                    Properties.Settings.Default.MyWidth = this.RestoreBounds.Size.Width;
                    Properties.Settings.Default.MyLocX = this.RestoreBounds.Location.X;
                    Properties.Settings.Default.MyLocY = this.RestoreBounds.Location.Y;
                }
                // Any failure while saving is swallowed, so it never stops the window from
                // closing.
                Properties.Settings.Default.Save();
            }

            catch { }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                 // The local browser starts in the saved local directory; load errors are ignored.
                 GlobalSettings gs = GlobalSettings.Load() as GlobalSettings;
                _localBrowse.SetDirectory(gs.LocalDirectory);
            }
            catch { }

            //Set Window Size
            this.Size = new System.Drawing.Size(Properties.Settings.Default.MyWidth,  Properties.Settings.Default.MyHeight);
       
            // Only a location of (0, 0) skips restoring, so a saved point of (0, 120) is applied.
            if (Properties.Settings.Default.MyLocX != 0 || Properties.Settings.Default.MyLocY != 0)
            {           
                this.Location = new System.Drawing.Point(Properties.Settings.Default.MyLocX, Properties.Settings.Default.MyLocY);              
            }
        }

        /// <summary>
        /// F5 triggers the refresh button. Return triggers quick connect, but only while one of the
        /// quick connect controls has focus.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                //f5-refresh
                this._btnQuickHistoryRefresh.PerformClick();
                return;
            }

            if (e.KeyCode == Keys.Return)
            {
                if (this._quickAddress.Focused || this._quickUser.Focused || this._quickPassword.Focused || this._quickPort.Focused || this._quickAnonymous.Focused || this._quickSecure.Focused)
                {
                    //return-Login
                    this._quickConnect.PerformClick();
                    return;
                }
            }
        }
        #endregion
    }
}
