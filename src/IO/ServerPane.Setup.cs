/*
 * Builds and drives the server side of an FTP pane: a folder tree, a file list view, a navigation
 * bar and a log, all fed by one SecureFTPConnection. The constructors set up the delegates that
 * background threads pass to Invoke. Given a connection manager, the constructor also registers
 * the connection with the log and subscribes to transfer connection events. Assigning a non-null
 * Connection runs InitializeUI, which clears the controls and caches, rebuilds the list columns,
 * restores saved view settings and calls PopulateRoot to build the root node and the chain of
 * nodes down to the server's working directory. Tree nodes carry FTPFile tags holding full paths,
 * navigation-bar locations carry their tree node as Tag, and _cacheIdent is keyed by those same
 * paths. SetDirectory and Navigate move through that tree, and Navigate turns off tree and
 * navigation-bar events while it changes the selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using EnterpriseDT.Net.Ftp;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using Infragistics.Win.Misc.UltraWinNavigationBar;
using Infragistics.Shared;
using System.IO;
using EnterpriseDT.Net.Ftp.Forms;
using Infragistics.Win.UltraWinToolbars;
using log4net;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.IGControls;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using TaskScheduler;
using System.Collections.Generic;
using System.Globalization;
using Garvito.FTP.Client.Properties;

namespace Garvito.FTP.IO
{
	using FTPFile = EnterpriseDT.Net.Ftp.FTPFile;
    /// <summary>
    /// This is a user control that encapsulates the Secure FTP user interface for
    /// the server end of a Secure FTP connection. It is usually placed within a form
    /// to provide a GUI for this class.
    /// </summary>
    public partial class ServerPane : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Private event whose accessors hand each handler straight to the member named in them.
        /// The public FileForTransfer event below is the way outside code subscribes to it.
        /// </summary>
        private event FileForTransferHandler _fileForTransfer
        {
            add { z += value; }
            remove { z -= value; }
        }

        /// <summary>
        /// Private event backing the public InitializeConnectionFailed event; its accessors pass
        /// handlers through unchanged.
        /// </summary>
        private event ConnectionErrorHandler _initialConnectError
        {
            add { aa += value; }
            remove { aa -= value; }
        }

        /// <summary>
        /// The Show* flags only record what was last assigned. Setting one to false hides controls
        /// or closes dock areas, but setting it back to true does not reopen them.
        /// </summary>
        private bool _showNavBar = true;
        private bool _showTaskbar = true;
        private bool _showToolbar = true;
        private bool _showFileList = true;
        private bool _showDirectoryList = true;
        private bool _showLog = true;
        /// <summary>
        /// ShowFileList sets this flag, while ShowLoadingPrompt reads and writes the label's
        /// Visible property directly, so the two can differ.
        /// </summary>
        private bool _showLoading = true;
        private bool _allowDownloadFromTree = true;
        private bool _allowDownloadFromList = true;
        /// <summary>
        /// Saved settings that InitializeUI reads for the list view style, group display, and which
        /// column is sorted and how.
        /// </summary>
        private Settings _appSettings = new Settings();
        /// <summary>
        /// Keyed by folder path, for example "/" or "/pub/docs". Each folder node added to the tree
        /// gets a false entry, and SetDirectory writes false again before forcing
        /// PopulateChildFolders. Dictionary.Add throws on a duplicate key, so InitializeUI clears
        /// this before the tree is rebuilt.
        /// </summary>
        private Dictionary<string, bool> _cacheIdent = new Dictionary<string, bool>();
        /// <summary>
        /// Read and replaced through the FileCache property, which takes _fileCacheLock around the
        /// reference.
        /// </summary>
        private Dictionary<string, FTPFile[]> _fileCache = new Dictionary<string, FTPFile[]>();
        private Size minSize = new Size(10, 10);

        /// <summary>
        /// InitializeComponent must run first so the controls exist before anything else touches
        /// them. The delegates created after it are what other threads pass to Control.Invoke to
        /// update the UI on its own thread.
        /// </summary>
        public ServerPane()
        {
            InitializeComponent();

            // Intialize delegates for invoking methods
            _updateFileList = new SafeUpdateFileListDelegate(UpdateFileList);
            _updateItemText = new SafeUpdateItemTextDelegate(SafeUpdateItemText);
            _updateActiveNode = new SafeUpdateActiveNodeDelegate(SafeUpdateActiveNode);
            _deleteListItem = new SafeDeleteListItemDelegate(SafeDeleteListItem);
            _enableAfterDelete = new SafeEnableAfterDeleteDelegate(SafeEnableAfterDelete);
            _navigate = new SafeNavigateDelegate(SafeNavigate);
            _selectTreeNode = new SafeSelectTreeNodeDelegate(SafeSelectTreeNode);
            _manualUpdateStatus = new SafeManualUpdateStatusBarDelegate(ManualStatusBarUpdate);
        }

        public ServerPane( GlobalConnectionManager connectionManager, ConnectionSettings settings )
            : this()
        {
            //NOTE: The connection to the server is only established when
            //the ServerPane is actually shown on the screen. Until then,
            //it is saleted away in the Transfer Server Connection repository.
            this._connection = connectionManager.CreateUIConnection(settings);
            // Settings are stored without running InitializeUI, because this constructor assigns
            // the field directly rather than going through the Connection property.
            this._settings = settings;
            // The log control is registered with the connection before any connect, so its traffic
            // can be shown from the first command.
            this._ftpLog.AddConnectionToMonitor(this._connection);
            // Subscribing ties this pane's lifetime to the manager, because the manager's events
            // hold delegates that reference this instance.
            connectionManager.NewTransferConnection +=
                new NewTransferConnectionHandler(
                connectionManager_NewTransferConnection);

            connectionManager.TransferConnectionClosed +=
                new TransferConnectionClosedHandler(
                connectionManager_TransferConnectionClosed);
        }

        public AppearancesCollection IconList
        {
            get
            {
                return _commonIconAppearances;
            }
            set
            {
                _commonIconAppearances = value;
            }
        }

        /// <summary>
        /// The setter replaces the connection and, when the new value is not null, rebuilds the
        /// whole UI through InitializeUI. Assigning null keeps the existing tree and list as they
        /// are.
        /// </summary>
        public SecureFTPConnection Connection
        {
            get { return this._connection; }
            set
            {
                this._connection = value;

                if (null != this._connection)
                {
                    this.InitializeUI();
                }
            }
        }

        public ConnectionSettings Settings
        {
            get { return this._settings; }
            set { this._settings = value; }
        }

        /// <summary>
        /// Created lazily on first read. An assigned value, including null, replaces the instance,
        /// and a null is replaced by a fresh one on the next read.
        /// </summary>
        public FileSystemSupport FileSystemSupport
        {
            get
            {
                if (this._fileSystemSupport == null)
                {
                    this._fileSystemSupport = new FileSystemSupport();
                }
                return this._fileSystemSupport;
            }
            set
            {
                this._fileSystemSupport = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to display the UltraNavBar control.
        /// </summary>
        public bool ShowNavigationBar
        {
            get { return this._showNavBar; }
            set
            {
                this._showNavBar = value;
                // Turning the bar off hides it and closes the "top" dock area without restoring
                // it. Setting true afterwards changes only the flag.
                if (!this._showNavBar)
                {
                    this._navBarDirectories.Visible = false;
                    this._dockManager.DockAreas["top"].Close(false);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to display the UltraStatusBar control.
        /// </summary>
        public bool ShowTaskbar
        {
            get { return this._showTaskbar; }
            set
            {
                this._showTaskbar = value;
                // Unlike the other Show* properties, this one and ShowToolbar switch visibility
                // both ways.
                if (this._showTaskbar)
                {
                    this._statusBar.Visible = true;
                }
                else
                {
                    this._statusBar.Visible = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to display the UltraToolbarManager control.
        /// </summary>
        public bool ShowToolbar
        {
            get { return this._showToolbar; }
            set
            {
                this._showToolbar = value;
                if (this._showToolbar)
                {
                    this._toolbar.Visible = true;
                }
                else
                {
                    this._toolbar.Visible = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to display the UltraListView control.
        /// </summary>
        public bool ShowFileList
        {
            get { return this._showFileList; }
            set
            {
                this._showFileList = value;

                // Showing the list does not undo the dock changes made when it was hidden; it only
                // makes the list visible and re-enables the loading flag.
                if (this._showFileList)
                {
                    this._listFiles.Visible = true;
                    this._showLoading = true;

                }
                else
                {
                    this._listFiles.Visible = false;
                    this._showLoading = false;
                    // With the list hidden, the left dock area and its first pane are unpinnable,
                    // maximized and sized to this control. The tree then fills the whole pane.
                    this._dockManager.DockAreas["Left"].Settings.AllowPin = DefaultableBoolean.False;
                    ((Infragistics.Win.UltraWinDock.DockableGroupPane)(this._dockManager.DockAreas["Left"])).Panes[0].Settings.AllowPin = DefaultableBoolean.False;
                    this._dockManager.DockAreas["Left"].Maximized = true;
                    ((Infragistics.Win.UltraWinDock.DockableGroupPane)(this._dockManager.DockAreas["Left"])).Panes[0].Maximized = true;
                    this._dockManager.DockAreas["Left"].Size = Size;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to display the UltraTree control.
        /// </summary>
        public bool ShowDirectoryList
        {
            get { return this._showDirectoryList; }
            set
            {
                this._showDirectoryList = value;

                // Hiding the tree also closes the left dock area, so the dock-area changes that
                // ShowFileList makes to the same area have no visible effect afterwards.
                if (!this._showDirectoryList)
                {
                    this._treeDirectories.Visible = false;
                    this._dockManager.DockAreas["left"].Close(false);
                }
            }
        }

        public bool AllowDownloadFromTree
        {
            get
            {
                return this._allowDownloadFromTree;
            }
            set
            {
                this._allowDownloadFromTree = value;
            }
        }

        public bool AllowDownloadFromList
        {
            get
            {
                return this._allowDownloadFromList;
            }
            set
            {
                this._allowDownloadFromList = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to display the FtpLog control.
        /// </summary>
        public bool ShowLog
        {
            get { return this._showLog; }
            set
            {
                this._showLog = value;
                // Closes the bottom dock area holding the log. Setting the property back to true
                // does not reopen it.
                if (!this._showLog)
                {
                    this._dockManager.DockAreas["bottom"].Close(false);
                }
            }
        }

        /// <summary>
        /// Gets the UltraTree control instance for the ServerPane.
        /// </summary>
        public UltraTree Tree
        {
            get { return this._treeDirectories; }
        }

        public UltraListView List
        {
            get { return this._listFiles; }
        }

        public event FileForTransferHandler FileForTransfer
        {
            add
            {
                this._fileForTransfer += new FileForTransferHandler( value );
            }
            remove
            {
                this._fileForTransfer -= new FileForTransferHandler( value );
            }
        }

        public event ConnectionErrorHandler InitializeConnectionFailed
        {
            add
            {
                this._initialConnectError += new ConnectionErrorHandler( value );
            }
            remove
            {
                this._initialConnectError -= new ConnectionErrorHandler( value );
            }
        }

        public bool ShowLoadingPrompt
        {
            get
            {
                return this._lblLoading.Visible;
            }
            set
            {
                this._lblLoading.Visible = value;
            }
        }

        /// <summary>
        /// Evaluated on every access from the current culture. For en-US this gives "M/d/yyyy h:mm
        /// tt", so modified dates show as date plus time without seconds.
        /// </summary>
        private static string DateFormat
        {
            get
            {
                return string.Format("{0} {1}", CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
            }
        }

        /// <summary>
        /// The "KB" is literal text added after the number. The format does not scale the value, so
        /// 1234567 shows as "1,234,567 KB" and 0 as "0 KB".
        /// </summary>
        private static string FileSizeFormat
        {
            get
            {
                return "#,###,##0 KB";
            }
        }

        /// <summary>
        /// The lock covers only reading or swapping the dictionary reference. Operations on the
        /// returned dictionary, such as the Clear in InitializeUI, run outside it.
        /// </summary>
        private Dictionary<string, FTPFile[]> FileCache
        {
            get
            {
                Dictionary<string, FTPFile[]> retValue;

                lock (_fileCacheLock)
                {
                    retValue = this._fileCache;
                }

                return retValue;
            }

            set
            {
                lock (_fileCacheLock)
                {
                    this._fileCache = value;
                }
            }
        }

        /// <summary>
        /// A long is 64 bits, and reads and writes of it are not guaranteed atomic on 32-bit
        /// runtimes. Locking around the field keeps threads from seeing a half-written value.
        /// </summary>
        private long FileListBytesTransferred
        {
            get
            {
                long retValue;

                lock (_fileListBytesLock)
                {
                    retValue = this._fileListBytesTransferred;
                }

                return retValue;
            }

            set
            {
                lock (_fileListBytesLock)
                {
                    this._fileListBytesTransferred = value;
                }
            }
        }

        /// <summary>
        /// Connecting can block, so it runs on a new thread. When the connection is already up,
        /// nothing happens.
        /// </summary>
        public void Activate()
        {
            if (!this._connection.IsConnected)
            {
                Thread thrdActivateConnection = new Thread(new ThreadStart(this.ActivateConnection));
                thrdActivateConnection.Start();
            }
        }

        /// <summary>
        /// Empties the tree, the list and the navigation-bar locations, but leaves FileCache and
        /// _cacheIdent untouched, unlike InitializeUI.
        /// </summary>
        public void Clear()
        {
            if (this._treeDirectories.Nodes.Count != 0)
                this._treeDirectories.Nodes.Clear();

            if (this._listFiles.Items.Count != 0)
                this._listFiles.Items.Clear();

            if (((UltraNavigationBarLocation)this._navBarDirectories.RootLocation).Locations.Count != 0)
            {
                ((UltraNavigationBarLocation)this._navBarDirectories.RootLocation).Locations.Clear();
                ((UltraNavigationBarLocation)this._navBarDirectories.RootLocation).Reset();
            }
        }

        public void RefreshAll()
        {
            this.RefreshCurrentLocation();
        }

        /// <summary>
        /// Subscribes this pane to the file's TransferFinished event so the pane is told when that
        /// transfer ends.
        /// </summary>
        public void HookFileEvents(Garvito.FTP.FTPFile file)
        {
            file.TransferFinished += new FTPFileTransferEventHandler(file_TransferFinished);
        }

        /// <summary>
        /// Changes the server directory first, then walks the tree to match it. The server
        /// directory is split on '/' with empty parts dropped; for example, "/pub/docs" gives "pub"
        /// then "docs". Each part is matched by node text under the current node, starting at the
        /// node keyed "/". On any failure the old server directory is put back and the exception is
        /// rethrown.
        /// </summary>
        public void SetDirectory(string fullPath)
        {
            string prevServDir = this._connection.ServerDirectory;
            try
            {
                this._connection.ServerDirectory = fullPath;
                string[] tok = new string[] { };

                if (fullPath != null)
                {
                    // Splits the directory the connection now reports rather than fullPath, so the
                    // tree follows the server's form of the path. A null fullPath leaves no parts,
                    // so no node is visited.
                    tok = this._connection.ServerDirectory.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                }

                UltraTreeNode n = this._treeDirectories.GetNodeByKey("/");

                for (int i = 0; i < tok.Length; i++)
                {
                    UltraTreeNode found = null;
                    foreach (UltraTreeNode cn in n.Nodes)
                    {
                        if (cn.Text == tok[i])
                        {
                            found = cn;
                            break;
                        }
                    }

                    // The child was not loaded yet. Marking the parent's path false and calling
                    // PopulateChildFolders loads its children, and then the search is run once
                    // more.
                    if (found == null)
                    {
                        String fullPath2 = ((FTPFile)n.Tag).Path;
                        try
                        {
                            this._cacheIdent[fullPath2] = false;
                        }
                        catch
                        {
                        }
                        this.PopulateChildFolders(n);
                        foreach (UltraTreeNode cn2 in n.Nodes)
                        {
                            if (cn2.Text == tok[i])
                            {
                                found = cn2;
                                break;
                            }
                        }
                    }

                    // Still missing after the reload, so the directory is treated as not found.
                    // The catch below then restores the previous server directory.
                    if (found == null)
                    {
                        throw new Exception("Directory could not be found in path!");
                    }

                    n = found;
                    // Only the deepest folder is selected. Each intermediate node is still brought
                    // into view, which expands the path down to it.
                    if (i + 1 == tok.Length)
                    { //last in the series
                        found.Selected = true;
                    }

                    found.BringIntoView();
                }

            }
            catch (Exception)
            {
                this._connection.ServerDirectory = prevServDir;
                throw;
            }
        }

        #region Private Methods

        /// <summary>
        /// Matches the folder image size to the list view: Icons use the medium icon, Details and
        /// List use the small one, and any other view uses the large one.
        /// </summary>
        private System.Drawing.Bitmap GetFolderIcon(UltraListViewStyle view)
        {
            switch (view)
            {
                case UltraListViewStyle.Icons:
                    return DrawUtility.IconToBitmap(Resources.FolderMedium);
                case UltraListViewStyle.Details:
                case UltraListViewStyle.List:
                    return DrawUtility.IconToBitmap(Resources.FolderSmall);
                default:
                    return DrawUtility.IconToBitmap(Resources.FolderLarge);
            }
        }

        /// <summary>
        /// InitializeUI is used to initialize the main controls of the ServerPane, to
        /// initialize drag-drop manager, and to populate the initial start-up directories.
        /// </summary>
        private void InitializeUI()
        {
            // Any exception from this setup is only logged and is not shown to the user. A failure
            // partway through leaves the controls as far as they were set up.
            try
            {
                // The thread is created here but not started, so each rebuild gets a fresh thread
                // object for PopulateData.
                this._populateDataThread = new Thread(new ParameterizedThreadStart(this.PopulateData));
                this._ftpLog.HorizontalScrollbar = false;

                this._treeDirectories.Nodes.Clear();


                this._listFiles.Items.Clear();
                ((UltraNavigationBarLocation)this._navBarDirectories.RootLocation).Locations.Clear();
                ((UltraNavigationBarLocation)this._navBarDirectories.RootLocation).Reset();
                // Caches are emptied before PopulateRoot runs, because PopulateStartupPath and
                // PopulateRoot add path keys with Dictionary.Add, which throws on duplicates.
                this.FileCache.Clear();
                this._cacheIdent.Clear();

                this._treeDirectories.HideSelection = false;
                this._treeDirectories.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToLastItem;
                this._treeDirectories.ShowLines = false;
                this._treeDirectories.ShowRootLines = false;
                this._treeDirectories.Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
                this._treeDirectories.Override.NodeSpacingAfter = 2;
                this._treeDirectories.Override.ShowExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                this._treeDirectories.Override.NodeDoubleClickAction = NodeDoubleClickAction.ToggleExpansion;
                this._treeDirectories.Override.HotTracking = DefaultableBoolean.True;

                this._listFiles.ItemSettings.DefaultImage = this.GetFolderIcon(this._listFiles.View);

                this._listFiles.ContextMenu = this._contextFiles;
                this._treeDirectories.ContextMenu = this._contextFiles;

                this._listFiles.SubItemColumns.Clear();

                UltraListViewSubItemColumn col = null;

                this._listFiles.MainColumn.Text = "Name";
                this._listFiles.MainColumn.Key = "Name";
                // Each column whose key matches the saved sort column gets the saved sorting. This
                // check is repeated for every column added below.
                if (this._appSettings.RemoteGroupCol == this._listFiles.MainColumn.Key)
                {
                    this._listFiles.MainColumn.Sorting = this._appSettings.RemoteGroupSorting;
                }

                this._listFiles.ViewSettingsDetails.SubItemColumnsVisibleByDefault = true;
                this._listFiles.ViewSettingsTiles.SubItemsVisibleByDefault = true;
                this._listFiles.ItemSettings.SubItemsVisibleInToolTipByDefault = true;
                this._listFiles.ItemSettings.AllowEdit = ServerPane.ALLOW_FILE_RENAME ? DefaultableBoolean.True : DefaultableBoolean.False;

                // Sizes are long values shown with FileSizeFormat and aligned right.
                col = this._listFiles.SubItemColumns.Add("Size");
                col.DataType = typeof(long);
                col.Format = ServerPane.FileSizeFormat;
                col.SubItemAppearance.TextHAlign = HAlign.Right;
                if (this._appSettings.RemoteGroupCol == col.Key)
                {
                    col.Sorting = this._appSettings.RemoteGroupSorting;
                }

                col = this._listFiles.SubItemColumns.Add("Type");
                col.DataType = typeof(string);
                if (this._appSettings.RemoteGroupCol == col.Key)
                {
                    col.Sorting = this._appSettings.RemoteGroupSorting;
                }

                col = this._listFiles.SubItemColumns.Add("DateModified");
                col.Text = "Date Modified";
                col.DataType = typeof(DateTime);
                col.Format = ServerPane.DateFormat;
                if (this._appSettings.RemoteGroupCol == col.Key)
                {
                    col.Sorting = this._appSettings.RemoteGroupSorting;
                }

                // Date Created and Attributes exist as columns but are hidden in tiles, details
                // and tooltips.
                col = this._listFiles.SubItemColumns.Add("DateCreated");
                col.Text = "Date Created";
                col.DataType = typeof(DateTime);
                col.Format = ServerPane.DateFormat;
                col.VisibleInTilesView = DefaultableBoolean.False;
                col.VisibleInDetailsView = DefaultableBoolean.False;
                col.VisibleInToolTip = DefaultableBoolean.False;
                if (this._appSettings.RemoteGroupCol == col.Key)
                {
                    col.Sorting = this._appSettings.RemoteGroupSorting;
                }

                col = this._listFiles.SubItemColumns.Add("Attributes");
                col.DataType = typeof(string);
                col.VisibleInTilesView = DefaultableBoolean.False;
                col.VisibleInDetailsView = DefaultableBoolean.False;
                col.VisibleInToolTip = DefaultableBoolean.False;
                if (this._appSettings.RemoteGroupCol == col.Key)
                {
                    col.Sorting = this._appSettings.RemoteGroupSorting;
                }

                this._listFiles.ShowGroups = false;

                this._listFiles.MainColumn.SortComparer = new FTPSortComparer(this._listFiles.MainColumn);

                this._listFiles.DrawFilter = new UltraListViewSelectedImageDrawFilter();

                // Every sub-item column, like the main column above, sorts through FTPSortComparer
                // bound to that column.
                for (int i = 0; i < this._listFiles.SubItemColumns.Count; i++)
                {
                    UltraListViewSubItemColumn column = this._listFiles.SubItemColumns[i];
                    column.SortComparer = new FTPSortComparer(column);
                }

                // The saved view is applied in its own try, so a bad saved value is logged and the
                // tree is still populated afterwards.
                try
                {
                    this._listFiles.View = this._appSettings.RemoteView;
                    this._listFiles.ShowGroups = this._appSettings.RemoteViewShowGroups;

                    AssignItemsToGroups();
                }
                catch (Exception exc)
                {
                    if (_log.IsErrorEnabled)
                    {
                        _log.Error("An error was encountred attempting to set list view, error: " + exc.Message, exc);
                    }
                }

                PopulateRoot();

                //Sets the file transfer format indicator.
                switch (this._settings.TransferType)
                {
                    case "Auto Detect":
                        this._toolbar.Tools["Auto Detect"].SharedProps.AppearancesSmall.Appearance.Image = Resources.ok_16;
                        break;
                    case "ASCII":
                        this._toolbar.Tools["ASCII"].SharedProps.AppearancesSmall.Appearance.Image = Resources.ok_16;
                        break;
                    case "Binary":
                        this._toolbar.Tools["Binary"].SharedProps.AppearancesSmall.Appearance.Image = Resources.ok_16;
                        break;
                }
            }
            catch (Exception exc)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(exc.Message, exc);
                }
            }
        }

        /// <summary>
        /// Builds one folder node per part of the working directory under rootNode, with a matching
        /// navigation-bar location for each, and returns the deepest node. If there are no parts it
        /// returns null. Splitting keeps empty entries, so "/pub/docs" gives "", "pub", "docs".
        /// Index 0 is skipped, and path grows "/" then "/pub" then "/pub/" then "/pub/docs", so the
        /// nodes get paths "/pub" and "/pub/docs". A directory of "/" gives "", "" and creates
        /// nothing.
        /// </summary>
        private UltraTreeNode PopulateStartupPath(UltraTreeNode rootNode, UltraNavigationBarLocation rootLocation, string workingDirectory)
        {
            string[] strArray = new string[] { };

            UltraTreeNode result = null;

            if (workingDirectory != null)
            {
                strArray = workingDirectory.Split(new char[] { '/' });
            }

            UltraTreeNode parentNode = rootNode;
            UltraNavigationBarLocation currentLocation = rootLocation;
            string path = "/";
            DateTime now = DateTime.Now;
            for (int i = 0; i < strArray.Length; i++)
            {
                path += strArray[i];

                if (i != 0 && strArray[i] != "" && strArray[i] != "/")
                {
                    FTPFile file = new FTPFile(0, string.Empty, strArray[i], 1L, true, ref now);
                    // Stores the full path back into the split array and into the FTPFile. That
                    // path is what _cacheIdent and SetDirectory's parent lookup key on.
                    strArray[i] = (file.Path = path);

                    UltraTreeNode childNode = parentNode.Nodes.Add();

                    // May run off the UI thread, so the node text is set through Invoke when the
                    // list control requires it.
                    if (this._listFiles.InvokeRequired)
                    {
                        this._listFiles.Invoke(this._updateItemText, new object[] { childNode, file.Name });
                    }
                    else
                    {
                        childNode.Text = file.Name;
                    }

                    childNode.Override.NodeAppearance.Image = DrawUtility.IconToBitmap(Resources.FolderSmall);
                    childNode.Override.ExpandedNodeAppearance.Image = DrawUtility.IconToBitmap(Resources.FolderOpenSmall);

                    childNode.Tag = file;
                    this._cacheIdent.Add(file.Path, false);

                    // Locations get no key and leave their text out of the full path. Each
                    // location's Tag holds its tree node, which is how
                    // PopulateChildFolders(location) finds the node.
                    UltraNavigationBarLocation childLocation = currentLocation.Locations.Add((string)null, file.Name);
                    childLocation.Settings.Appearance.Image = DrawUtility.IconToBitmap(Resources.FolderSmall);
                    childLocation.IncludeTextInFullPath = false;
                    childLocation.Tag = childNode;

                    parentNode = childNode;
                    currentLocation = childLocation;

                    path += "/";

                    result = childNode;
                }
            }

            return result;
        }

        /// <summary>
        /// Creates the root node keyed "/", tagged with a root FTPFile, and makes it the navigation
        /// bar's root location. It then adds the nodes for the server's working directory and
        /// selects the deepest one, or the root if there are none. Errors are logged and shown with
        /// their stack trace.
        /// </summary>
        private void PopulateRoot()
        {
            try
            {
                // Without a connection the user gets a message and the tree stays empty, because
                // no root node is added.
                if (this._connection.IsConnected == false)
                {
                    MessageBox.Show("The system could not establish a connection to the ftp server.",
                    "Connection Failed", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;
                }

                //NOTE: When using a Microsoft IIS Server, during refresh, there is
                //a timing window by which the server seems to return #100 
                //or #125. 
                const int loopCountLimit = 3;

                // Reads the directory up to four times in all: once here and up to three more in
                // the loop, with a 100 ms pause after each retry. That is about 300 ms at most. If
                // it is still null, only the root is built and selected.
                string startupPath = this._connection.ServerDirectory;

                int loopCount = 0;
                while (startupPath == null && loopCount < loopCountLimit)
                {
                    startupPath = this._connection.ServerDirectory;
                    loopCount++;
                    Thread.Sleep(100);
                }

                UltraTreeNode rootNode = this._treeDirectories.Nodes.Add("/", "/");
                rootNode.Override.NodeAppearance.Image = DrawUtility.IconToBitmap(Resources.FolderSmall);
                rootNode.Override.ExpandedNodeAppearance.Image = DrawUtility.IconToBitmap(Resources.FolderOpenSmall);

                DateTime now = DateTime.Now;
                FTPFile rootFile = new FTPFile(1, string.Empty, "/", 0L, true, ref now);
                rootFile.Path = "/";

                rootNode.Tag = rootFile;
                // The root path is entered as false, the same starting value every child path
                // gets.
                this._cacheIdent.Add(rootFile.Path, false);

                UltraNavigationBarLocation rootLocation = this._navBarDirectories.RootLocation;
                rootLocation.Key = "/";
                rootLocation.Text = "/";
                rootLocation.Settings.Appearance.Image = DrawUtility.IconToBitmap(Resources.FolderSmall);
                rootLocation.IncludeTextInFullPath = false;
                rootLocation.Tag = rootNode;

                UltraTreeNode startupFolder = this.PopulateStartupPath(rootNode, rootLocation, startupPath);

                this._treeDirectories.Override.NodeAppearance.Image = DrawUtility.IconToBitmap(Resources.FolderSmall);
                this._treeDirectories.Override.ExpandedNodeAppearance.Image = DrawUtility.IconToBitmap(Resources.FolderOpenSmall);
                this._navBarDirectories.LocationSettings.Appearance.Image = DrawUtility.IconToBitmap(Resources.FolderSmall);

                if (startupFolder == null)
                {
                    startupFolder = this._treeDirectories.GetNodeByKey("/");
                }

                if (startupFolder != null)
                {
                    startupFolder.BringIntoView();
                    startupFolder.Selected = true;
                }
            }
            catch (Exception exc)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(exc.Message, exc);
                }

                this.DisplayErrorMessage(exc.Message + " - " + exc.StackTrace);
            }
        }

        /// <summary>
        /// Starts loading the node's contents and syncs the other views to it. The source decides
        /// which views are left alone: a call from the file list does not change the tree
        /// selection, and a call from the navigation bar does not move the bar. Both events are
        /// switched off first so that setting Selected or calling NavigateTo cannot re-enter
        /// navigation, and the finally turns them back on even on error.
        /// </summary>
        private void Navigate(UltraTreeNode node, NavigateSource source)
        {
            _navBarDirectories.EventManager.Disable(UltraNavigationBarEventIds.NavigatingTo);
            this._treeDirectories.EventManager.SetEnabled(TreeEventIds.AfterSelect, false);

            //disable the delete buttons during population.
            this._toolbar.Toolbars[0].Tools["Rename"].SharedProps.Enabled = false;
            this._toolbar.Toolbars[0].Tools["Delete"].SharedProps.Enabled = false;
            this._toolbar.Toolbars[0].Tools["Download"].SharedProps.Enabled = false;

            try
            {
                this.BeginPopulateData(node);

                if (source != NavigateSource.FileList)
                {
                    node.BringIntoView();
                    node.Selected = true;
                }

                if (source != NavigateSource.NavigationBar)
                {
                    this._navBarDirectories.NavigateTo(node.FullPath, true);
                    // Records the path in the bar's history so back navigation can return to it.
                    this._navBarDirectories.PreviousLocations.Add(node.FullPath);
                }
            }
            catch (Exception exc)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(exc.Message, exc);
                }

                this.DisplayErrorMessage(exc.Message);
            }
            finally
            {
                _navBarDirectories.EventManager.Enable(UltraNavigationBarEventIds.NavigatingTo);
                this._treeDirectories.EventManager.SetEnabled(TreeEventIds.AfterSelect, true);
            }
        }

        /// <summary>
        /// The location's Tag holds the tree node set when the location was created. A Tag that is
        /// not an UltraTreeNode passes null as the node.
        /// </summary>
        private void PopulateChildFolders(UltraNavigationBarLocation location)
        {
            this.PopulateChildFolders(location.Tag as UltraTreeNode, location);
        }

        #endregion
    }
}
