/*
 * Implements a local file browser: a directory tree rooted at Desktop and My Computer, a
 * navigation bar mirroring that tree, and a file list filled on a background thread. Navigate is
 * the central path: it rebuilds the chosen node's child folders, starts a worker that lists the
 * folder, then syncs the tree selection and the bar without letting either raise events back into
 * Navigate. The worker builds rows off the UI thread and hands them to SafePopulateListView
 * through Invoke, which adds, groups and totals them. Tree node Tags hold DirectoryInfo objects,
 * bar location Tags hold tree nodes, and list item Tags hold DirectoryInfo or FileInfo, with
 * sub-item slots 0 to 4 meaning Size, Type, DateModified, DateCreated and Attributes. Toolbar
 * buttons, context menus and keys all feed the same delete, rename and upload code, and upload
 * raises FileForTransfer once per file.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.IGControls;
using UltraWinNavigationBar = Infragistics.Win.Misc.UltraWinNavigationBar;
using Garvito.FTP.Client.Properties;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using EnterpriseDT.Net.Ftp;
using Infragistics.Win;
using Garvito.FTP.Client;

namespace Garvito.FTP.IO
{
    public partial class LocalBrowse : UserControl
    {
        #region Members

        /// <summary>
        /// Shared logger for the class; every catch block below writes the exception here only when
        /// error logging is enabled, so most failures stay invisible to the user.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Both switches are true here. ALLOW_FILE_RENAME sets the list's AllowEdit and enables
        /// Rename menu items. ALLOW_FILE_DELETE enables Delete menu items and is also required
        /// before the Delete key acts in the list or the tree.
        /// </summary>
        private static readonly bool ALLOW_FILE_RENAME = true;
        private static readonly bool ALLOW_FILE_DELETE = true;

        /// <summary>
        /// Flag determining whether to ignore next key press.
        /// Used to handle issue with 'beep' issue when deleting
        /// a directory/file in both tree list and file list.
        /// </summary>
        bool _eatNextKeyPress = false;

        /// <summary>
        /// Callback implementation to receive notification of
        /// the destruction of Thumbnail-sized images created.
        /// </summary>
        /// <returns></returns>
        public bool ThumbnailCallback()
        {
            // Passed as the callback delegate to GetThumbnailImage in AssignImagesForPreview; it
            // does no work and returns a constant.
            return true;
        }

        /// <summary>
        /// File system support implementation used to provide
        /// handling of local directories and files.
        /// </summary>
        FileSystemSupport _fileSystemSupport;

        /// <summary>
        /// Specifies the file that the mouse is currently located over.
        /// </summary>
        UltraListViewItem _toolTipItem = null;

        /// <summary>
        /// Used to display large file descriptors.
        /// </summary>
        private static readonly int THUMBNAIL_DATA = 0x501B;

        #endregion Members

        #region Events

        /// <summary>
        /// Backing store for ConnectionsAvailable. Handlers return the collection of open
        /// connections, and callers invoke it directly after a null check, so the Upload menu
        /// entries appear only when a subscriber exists and returns at least one connection.
        /// </summary>
        private event ConnectionsAvailableHandler _connectionsAvailable;

        /// <summary>
        /// Raised when the Upload button is clicked to request
        /// all available connections. If no event subscribers
        /// exist, the upload toolbar item will not be visible.
        /// </summary>
        public event ConnectionsAvailableHandler ConnectionsAvailable
        {
            // The accessors store the handler's Invoke method rather than the handler itself, so
            // the backing event always holds delegates bound to the caller's delegate instance.
            add { _connectionsAvailable += value.Invoke; }
            remove { _connectionsAvailable -= value.Invoke; }
        }

        /// <summary>
        /// Raised once per file queued for upload, by QueueDirectoryForUpload and
        /// UploadSelectedItems. With no subscriber, those methods still walk and count the files,
        /// but nothing is queued.
        /// </summary>
        private event FileForTransferHandler _fileForTransfer;

        /// <summary>
        /// Raised when files are selected for upload.
        /// Use this event to initiate queueing of a file
        /// for delivery to a server.
        /// </summary>
        public event FileForTransferHandler FileForTransfer
        {
            add { _fileForTransfer += value.Invoke; }
            remove { _fileForTransfer -= value.Invoke; }
        }

        #endregion Events

        #region Properties

        /// <summary>
        /// Defaults to true to match the designer layout, where the navigation bar is visible.
        /// </summary>
        bool _showNavBar = true;

        /// <summary>
        /// Returns a value stating whether the navigation bar
        /// is being shown within this local browse control.
        /// </summary>
        public bool ShowNavigationBar
        {
            get { return _showNavBar; }
            set
            {
                // Collapsing Panel1 of _splitLocalBrowse, which holds only the navigation bar,
                // lets the split with the tree and the list take the freed height.
                _showNavBar = value;
                if (_showNavBar)
                {
                    _navBarDirectories.Visible = true;
                    _splitLocalBrowse.Panel1Collapsed = false;
                }
                else
                {
                    _navBarDirectories.Visible = false;
                    _splitLocalBrowse.Panel1Collapsed = true;
                }
            }
        }

        /// <summary>
        /// Defaults to true; the setter changes only the status bar's visibility and leaves the
        /// layout panels as they are.
        /// </summary>
        bool _showTaskbar = true;

        /// <summary>
        /// Returns a value stating whether the status bar
        /// is being shown within this local browse control.
        /// </summary>
        public bool ShowTaskbar
        {
            get { return _showTaskbar; }
            set
            {
                // Hides or shows only _statusBar; the toolbar dock areas and the split containers
                // are not touched.
                _showTaskbar = value;
                if (_showTaskbar)
                {
                    _statusBar.Visible = true;
                }
                else
                {
                    _statusBar.Visible = false;
                }
            }
        }

        /// <summary>
        /// Defaults to true, matching the designer, where the toolbar is docked on the right.
        /// </summary>
        bool _showToolbar = true;

        /// <summary>
        /// Returns a value stating whether the toolbar
        /// navigation bar is being shown within this
        /// local browse control.
        /// </summary>
        public bool ShowToolbar
        {
            get { return _showToolbar; }
            set
            {
                // Visibility is set on the toolbars manager, which controls the Quick Navigation
                // toolbar docked on the panel's right edge.
                _showToolbar = value;
                if (_showToolbar)
                {
                    _toolbarLocalFiles.Visible = true;
                }
                else
                {
                    _toolbarLocalFiles.Visible = false;
                }
            }
        }

        /// <summary>
        /// Defaults to true. Panel2 of _splitLocalFiles holds the list plus the loading label,
        /// preview picture box and connections tree.
        /// </summary>
        bool _showFileList = true;

        /// <summary>
        /// Returns a value stating whether the file/directory
        /// list is being shown within this local browse control.
        /// </summary>
        public bool ShowFileList
        {
            get { return _showFileList; }
            set
            {
                // Collapsing Panel2 also hides the loading label and the popup controls parented
                // there, and the directory tree then fills the width.
                _showFileList = value;
                if (_showFileList)
                {
                    _listFiles.Visible = true;
                    _splitLocalFiles.Panel2Collapsed = false;
                }
                else
                {
                    _listFiles.Visible = false;
                    _splitLocalFiles.Panel2Collapsed = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the file system support implementation
        /// to use for this local browse control.
        /// </summary>
        public FileSystemSupport FileSystemSupport
        {
            // PATTERN: Getter instantiates value if null
            get
            {
                // Created on first read, so any code path reaching FileSystemSupport works even if
                // no instance was assigned before.
                if (_fileSystemSupport == null)
                {
                    _fileSystemSupport = new FileSystemSupport();
                }
                return _fileSystemSupport;
            }
            set { _fileSystemSupport = value; }
        }

        /// <summary>
        /// Defaults to true; the tree sits in Panel1 of _splitLocalFiles.
        /// </summary>
        bool _showDirectoryList = true;

        /// <summary>
        /// Returns a value stating whether the directory
        /// list is being shown within this local browse control.
        /// </summary>
        public bool ShowDirectoryList
        {
            get { return _showDirectoryList; }
            set
            {
                // Collapsing Panel1 lets the file list fill the full width of the lower split.
                _showDirectoryList = value;
                if (_showDirectoryList)
                {
                    _treeDirectories.Visible = true;
                    _splitLocalFiles.Panel1Collapsed = false;
                }
                else
                {
                    _treeDirectories.Visible = false;
                    _splitLocalFiles.Panel1Collapsed = true;
                }
            }
        }

        /// <summary>
        /// Returns the UltraListView control within this Local Browse control.
        /// </summary>
        public UltraListView List
        {
            get { return _listFiles; }
        }

        /// <summary>
        /// Returns the UltraTreeView control within this Local Browse control.
        /// </summary>
        public UltraTree Tree
        {
            get { return _treeDirectories; }
        }

        /// <summary>
        /// Gets the current directory shown when navigating
        /// the file system using this control.
        /// </summary>
        public string CurrentDirectory
        {
            get
            {
                // Null means nothing is selected, or the first selected node has no DirectoryInfo
                // Tag, as is the case for My Computer.
                string currentDirectory = null;
                if (this._treeDirectories.SelectedNodes.Count > 0)
                {
                    // With extended selection several nodes can be selected; only the first counts
                    // as the current directory.
                    UltraTreeNode node = this._treeDirectories.SelectedNodes[0];
                    DirectoryInfo dir = node.Tag as DirectoryInfo;
                    if (dir != null)
                    {
                        currentDirectory = dir.FullName;
                        // The result always ends in a backslash: "C:\Temp" becomes "C:\Temp\",
                        // while a drive root such as "C:\" already ends in one and is left as it
                        // is. PrepareFile and UpdateFileList rely on that trailing separator.
                        if (currentDirectory.Substring(currentDirectory.Length - 1) != "\\")
                        {
                            currentDirectory += "\\";
                        }
                    }
                }
                return currentDirectory;
            }
        }

        #endregion Properties

        private static string DateFormat
        {
            // Joins the culture's short date and short time patterns with a space, for example
            // "M/d/yyyy h:mm tt" under en-US; used as the display format of both date columns.
            get { return string.Format("{0} {1}", CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern); }
        }

        private static string FileSizeFormat
        {
            // Size values are already whole kilobytes when stored, so the format only groups
            // digits and appends the unit: 1234 shows as "1,234 KB" and 0 as "0 KB".
            get { return "#,###,##0 KB"; }
        }

        /// <summary>
        /// Private variable to store the application
        /// settings instance for this control
        /// </summary>
        private Client.Properties.Settings _appSettings = new Client.Properties.Settings();

        /// <summary>
        /// Constructor for the <see cref="LocalBrowse"/> user control.
        /// </summary>
        public LocalBrowse()
        {
            // Creates the designer controls; InitializeUI needs them to exist.
            InitializeComponent();

            // Builds the columns and the root tree nodes and navigates to My Computer, so the
            // control shows drives as soon as it is constructed.
            InitializeUI();

            // Cached delegate used by file_TransferFinished to marshal UpdateFileList onto the UI
            // thread.
            _updateFileList = new SafeUpdateFileListDelegate(UpdateFileList);
        }

        /// <summary>
        /// Refreshes the contents of both the tree and list
        /// within this control in reaction to a file change.
        /// </summary>
        public void RefreshAll()
        {
            // Re-navigating the first selected node with source Tree rebuilds its child folders
            // and the file list without changing the tree selection; with nothing selected,
            // nothing happens.
            SelectedNodesCollection navigateTo = this._treeDirectories.SelectedNodes;
            if (navigateTo.Count > 0)
            {
                this.Navigate(navigateTo[0], NavigateSource.Tree);
            }
        }

        /// <summary>
        /// Prepares the given file for transfer by appending local path
        /// and subscribing to the transfer finished event.
        /// </summary>
        /// <param name="file"></param>
        public void PrepareFile(FTPFile file)
        {
            // CurrentDirectory ends with a backslash, so "C:\Temp\" plus a RemoteDirectory of
            // "sub" gives "C:\Temp\sub". With no folder selected, CurrentDirectory is null and
            // string concatenation leaves just the remote directory.
            file.LocalPath = this.CurrentDirectory + file.RemoteDirectory;
            // Both handlers add the finished file to the list when it lands in, or one level
            // below, the folder being shown.
            file.TransferFinished += file_TransferFinished;
            file.Decrypted += file_Decrypted;
        }

        /// <summary>
        /// Populates the current directory specified in the tree view
        /// and file list, selecting the default directory.
        /// </summary>
        public void SetDirectory(string fullPath)
        {
            try
            {
                // Only existing paths and the two literal root names pass; anything else returns
                // quietly without changing the tree.
                if (!Directory.Exists(fullPath) && fullPath != "Desktop" && fullPath != "My Computer") { return; }

                // Empty parts are dropped, so a trailing backslash makes no difference. Keys are
                // rebuilt one part at a time: "C:\Temp\Sub" tries "C:", then "C:\Temp", then
                // "C:\Temp\Sub". These match the two-character drive keys and the FullName keys of
                // folder nodes, so they are joined with the system's separator; a Unix path such as
                // "/tmp/x" tries "/" (its drive key), "/tmp", then "/tmp/x".
                string separator = Path.DirectorySeparatorChar.ToString();
                List<string> pathParts = new List<string>(fullPath.Split(new string[] { "\\", "/" }, StringSplitOptions.RemoveEmptyEntries));
                if (fullPath.StartsWith("/")) { pathParts.Insert(0, "/"); }
                string currentPath = string.Empty;
                // When the Desktop node is active, My Computer's drive nodes are rebuilt first so
                // that drive keys such as "C:" exist before the key lookups below.
                if (this._treeDirectories.ActiveNode.Key == "Desktop")
                {
                    this.PopulateChildFolders(this._treeDirectories.GetNodeByKey("MyComputer"));
                }
                // For each prefix, the matching node's children are rebuilt, unless it is the last
                // part, so the next prefix's key exists. The last node is selected instead, and
                // every matched node is scrolled into view and expanded. Prefixes with no node are
                // skipped, but the accumulated path keeps growing.
                for (int i = 0; i < pathParts.Count; i++)
                {
                    currentPath += pathParts[i];
                    UltraTreeNode currentNode = this._treeDirectories.GetNodeByKey(currentPath);
                    if (currentNode != null)
                    {
                        if (i + 1 < pathParts.Count)
                        {
                            this.PopulateChildFolders(currentNode);
                        }
                        else
                        {
                            currentNode.Selected = true;
                        }
                        currentNode.BringIntoView();
                        currentNode.Expanded = true;
                    }
                    if (!currentPath.EndsWith(separator)) { currentPath += separator; }
                }
            }
            catch (Exception)
            {
                // Exceptions reach the caller; the navigation bar's parse error handler logs them.
                throw;
            }
        }

        /// <summary>
        /// Returns the proper bitmap icon based on the given
        /// <see cref="UltraListViewStyle"/>.
        /// </summary>
        /// <param name="view">
        /// The <see cref="UltraListViewStyle"/> requested.
        /// </param>
        /// <returns>
        /// A <see cref="Bitmap"/> containing the correct icon for the
        /// folder image.
        /// </returns>
        private Bitmap GetFolderIcon(UltraListViewStyle view)
        {
            // Details and List use the small folder icon, Tiles the medium one, and Icons and
            // Thumbnails the large one. The bitmap becomes the list's default image, which only
            // folder rows show because file rows get their own image.
            switch (view)
            {
                case UltraListViewStyle.Details:
                case UltraListViewStyle.List:
                    return DrawUtility.IconToBitmap(Resources.FolderSmall);
                case UltraListViewStyle.Tiles:
                    return DrawUtility.IconToBitmap(Resources.FolderMedium);
                default:
                    return DrawUtility.IconToBitmap(Resources.FolderLarge);
            }
        }

        /// <summary>
        /// Initializes the list and tree views used to display directories
        /// and files on the local system.
        /// </summary>
        private void InitializeUI()
        {
            try
            {
                // An unstarted thread reports IsAlive as false, which lets the first
                // BeginPopulateListView, reached through PopulateRoot below, skip the
                // wait-and-abort step.
                _populateListThread = new Thread(new ParameterizedThreadStart(PopulateListView));

                // initialize directory tree view
                //
                _treeDirectories.HideSelection = false;
                // ScrollToFill and the hidden lines keep the tree compact, and extended selection
                // allows several selected nodes, which is why handlers read SelectedNodes[0].
                _treeDirectories.ScrollBounds = ScrollBounds.ScrollToFill;
                _treeDirectories.ShowLines = false;
                _treeDirectories.ShowRootLines = false;
                _treeDirectories.Override.SelectionType = SelectType.Extended;
                _treeDirectories.Override.NodeSpacingAfter = 2;
                // CheckOnExpand shows the expand indicator until an expand reveals no children;
                // _treeDirectories_BeforeExpand fills the children at that moment.
                _treeDirectories.Override.ShowExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                _treeDirectories.Override.NodeDoubleClickAction = NodeDoubleClickAction.ToggleExpansion;
                _treeDirectories.Override.HotTracking = DefaultableBoolean.True;

                // initialize file list view
                //
                _listFiles.ItemSettings.DefaultImage = (Image)GetFolderIcon(_listFiles.View);
                // The list and the tree share one context menu; their MouseDown handlers rebuild
                // its items before it opens.
                _listFiles.ContextMenu = _contextFiles;
                _treeDirectories.ContextMenu = _contextFiles;
                // Removes the designer's placeholder column so the columns added below take
                // sub-item indices 0 to 4 in order.
                _listFiles.SubItemColumns.Clear();
                UltraListViewSubItemColumn col = null;

                _listFiles.MainColumn.Text = "Name";
                // The main column's key becomes "Name", which is the value compared against the
                // saved LocalGroupCol setting.
                _listFiles.MainColumn.Key = _listFiles.MainColumn.Text;
                // Each column applies the saved sort direction only when its key equals the saved
                // column key, so at most one column starts sorted.
                if (_appSettings.LocalGroupCol == _listFiles.MainColumn.Key)
                {
                    _listFiles.MainColumn.Sorting = _appSettings.LocalGroupSorting;
                }

                _listFiles.ViewSettingsDetails.SubItemColumnsVisibleByDefault = true;
                _listFiles.ViewSettingsTiles.SubItemsVisibleByDefault = true;
                _listFiles.ItemSettings.SubItemsVisibleInToolTipByDefault = true;
                // Editing item text is how renames start; the rename is applied or refused in
                // _listFiles_ItemExitingEditMode.
                _listFiles.ItemSettings.AllowEdit = ALLOW_FILE_RENAME ? DefaultableBoolean.True : DefaultableBoolean.False;

                // Sub-item 0 holds sizes as whole kilobytes of type long; folders store null here.
                col = _listFiles.SubItemColumns.Add("Size");
                col.DataType = typeof(long);
                col.Format = FileSizeFormat;
                col.SubItemAppearance.TextHAlign = HAlign.Right;
                if (_appSettings.LocalGroupCol == col.Key)
                {
                    col.Sorting = _appSettings.LocalGroupSorting;
                }

                col = _listFiles.SubItemColumns.Add("Type");
                col.DataType = typeof(string);
                if (_appSettings.LocalGroupCol == col.Key)
                {
                    col.Sorting = _appSettings.LocalGroupSorting;
                }

                // The key "DateModified" differs from the header text, and sorting settings are
                // matched by key.
                col = _listFiles.SubItemColumns.Add("DateModified");
                col.Text = "Date Modified";
                col.DataType = typeof(DateTime);
                col.Format = DateFormat;
                if (_appSettings.LocalGroupCol == col.Key)
                {
                    col.Sorting = _appSettings.LocalGroupSorting;
                }

                // DateCreated is hidden in details, tiles and tooltips at start; the column header
                // menu can switch it on.
                col = _listFiles.SubItemColumns.Add("DateCreated");
                col.Text = "Date Created";
                col.DataType = typeof(DateTime);
                col.Format = DateFormat;
                col.VisibleInTilesView = DefaultableBoolean.False;
                col.VisibleInDetailsView = DefaultableBoolean.False;
                col.VisibleInToolTip = DefaultableBoolean.False;
                if (_appSettings.LocalGroupCol == col.Key)
                {
                    col.Sorting = _appSettings.LocalGroupSorting;
                }

                // Attributes is hidden like DateCreated. Rows from PopulateListView leave it
                // empty, while UpdateFileList and New Directory fill it.
                col = _listFiles.SubItemColumns.Add("Attributes");
                col.DataType = typeof(string);
                col.VisibleInTilesView = DefaultableBoolean.False;
                col.VisibleInDetailsView = DefaultableBoolean.False;
                col.VisibleInToolTip = DefaultableBoolean.False;
                if (_appSettings.LocalGroupCol == col.Key)
                {
                    col.Sorting = _appSettings.LocalGroupSorting;
                }
                // Grouping stays off until the saved preference is applied after the root is
                // populated.
                _listFiles.ShowGroups = false;
                // Every column, main one included, sorts through a FileSystemSortComparer bound to
                // that column.
                _listFiles.MainColumn.SortComparer = new FileSystemSortComparer(_listFiles.MainColumn);
                _listFiles.DrawFilter = new UltraListViewSelectedImageDrawFilter();
                for (int i = 0; i < _listFiles.SubItemColumns.Count; i++)
                {
                    UltraListViewSubItemColumn subCol = _listFiles.SubItemColumns[i];
                    subCol.SortComparer = new FileSystemSortComparer(subCol);
                }

                // Builds Desktop and My Computer and navigates to My Computer; this relies on
                // _populateListThread created above.
                PopulateRoot();

                // Saved settings are applied in their own try with an empty catch, so an unusable
                // saved value leaves the defaults in place instead of aborting setup.
                try
                {
                    // apply current settings
                    //
                    _listFiles.View = _appSettings.LocalView;
                    _listFiles.ShowGroups = _appSettings.LocalViewShowGroups;
                    // Regroups items under the saved grouping flag; with groups off this only
                    // clears the group list.
                    this.AssignItemsToGroups();
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                // Only logged, so a failure during setup leaves the control partly built with no
                // message to the user.
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }

        #region Navigation

        /// <summary>
        /// Populates the root directory holder for the Tree view,
        /// including the Desktop icon plus Local Drives icon ('My Computer').
        /// </summary>
        private void PopulateRoot()
        {
            try
            {
                // The root node is keyed "Desktop" and tagged with the desktop folder, so listing
                // it shows the desktop's own contents.
                UltraTreeNode desktop = this._treeDirectories.Nodes.Add("Desktop", "Desktop");
                desktop.Override.NodeAppearance.Image = DrawUtility.IconToBitmap(Resources.Desktop);
                desktop.Override.ExpandedNodeAppearance.Image = DrawUtility.IconToBitmap(Resources.Desktop);
                desktop.Tag = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                // The bar's root location points at the Desktop node through its Tag, which is how
                // _navBarDirectories_SelectedLocationChanged maps a bar click back to a tree node.
                UltraNavigationBarLocation navbar = _navBarDirectories.RootLocation;
                navbar.Key = "Desktop";
                navbar.Settings.Appearance.Image = DrawUtility.IconToBitmap(Resources.Desktop);
                // Keeping the root text out of the full path keeps the bar's paths made of real
                // folder names below the root entries.
                navbar.IncludeTextInFullPath = false;
                navbar.Tag = desktop;

                // My Computer is keyed "MyComputer" but shown as "My Computer", and it has no Tag,
                // so CurrentDirectory is null while it is selected.
                UltraTreeNode myComputer = desktop.Nodes.Add("MyComputer", "My Computer");
                myComputer.Override.NodeAppearance.Image = DrawUtility.IconToBitmap(Resources.MyComputer);
                myComputer.Override.ExpandedNodeAppearance.Image = DrawUtility.IconToBitmap(Resources.MyComputer);
                // The matching bar location is linked back to the tree node, mirroring the Desktop
                // pair above.
                UltraNavigationBarLocation diskLocation = navbar.Locations.Add("MyComputer", "My Computer");
                diskLocation.Settings.Appearance.Image = DrawUtility.IconToBitmap(Resources.MyComputer);
                diskLocation.IncludeTextInFullPath = false;
                diskLocation.Tag = myComputer;

                // Set default tree node and item icons
                //
                _treeDirectories.Override.NodeAppearance.Image = DrawUtility.IconToBitmap(Resources.FolderSmall);
                _treeDirectories.Override.ExpandedNodeAppearance.Image = DrawUtility.IconToBitmap(Resources.FolderOpenSmall);

                _navBarDirectories.LocationSettings.Appearance.Image = DrawUtility.IconToBitmap(Resources.FolderSmall);

                // Initialize the view on My Computer
                //
                this.Navigate(myComputer, NavigateSource.NavigationToolbar);
                myComputer.BringIntoView();
                myComputer.Expanded = true;
                myComputer.Selected = true;
                this._treeDirectories.ActiveNode = myComputer;
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Tells Navigate which control started a navigation so it does not push the change back
        /// into that control: Tree skips selecting the node, NavigationBar skips moving the bar,
        /// and NavigationToolbar does both.
        /// </summary>
        private enum NavigateSource
        {
            Tree,
            NavigationToolbar,
            NavigationBar
        }

        /// <summary>
        /// Navigates to the given directory node, refreshing its child
        /// folders and the file list, and keeping the tree and the
        /// navigation bar in step with it.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="source"></param>
        private void Navigate(UltraTreeNode node, NavigateSource source)
        {
            // Events are switched off so that the NavigateTo and selection changes below do not
            // raise handlers that would call Navigate again; the finally block turns them back on
            // even after an error.
            this._navBarDirectories.EventManager.Disable(UltraWinNavigationBar.UltraNavigationBarEventIds.AllEvents);
            this._treeDirectories.EventManager.SetEnabled(TreeEventIds.AfterActiveNodeChanged, false);

            // The list is about to be cleared, so selection-based tools start disabled;
            // UpdateStatusBar enables them again once items are selected.
            this._toolbarLocalFiles.Toolbars[0].Tools["Rename"].SharedProps.Enabled = false;
            this._toolbarLocalFiles.Toolbars[0].Tools["Delete"].SharedProps.Enabled = false;
            this._toolbarLocalFiles.Toolbars[0].Tools["Upload"].SharedProps.Enabled = false;

            try
            {
                // My Computer lists no files, so dropping is disabled there and enabled for every
                // other node.
                if (node.Key == "MyComputer")
                {
                    // Disable Drag into the items listview when showing the MyComputer directory,
                    // because files cannot be directly dropped onto a <drive>:\.
                    //
                    _listFiles.AllowDrop = false;
                }
                else
                {
                    _listFiles.AllowDrop = true;
                }

                // Child folders are rebuilt from disk on each navigation, so the tree reflects
                // folders created or removed since the last visit.
                PopulateChildFolders(node);
                // Clears the list at once and fills it on a worker thread, so this call returns
                // before the listing finishes.
                BeginPopulateListView(node);

                if (source != NavigateSource.Tree)
                {
                    // Scrolling into view has its own try so that a failure there still lets the
                    // node be selected.
                    try
                    {
                        node.BringIntoView();
                    }
                    catch (Exception ex)
                    {
                        if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
                    }
                    node.Selected = true;
                }

                if (source != NavigateSource.NavigationBar)
                {
                    // Drives the bar to the node's tree path and records it in the bar's history
                    // of previous locations.
                    _navBarDirectories.NavigateTo(node.FullPath, true);
                    _navBarDirectories.PreviousLocations.Add(node.FullPath);
                }
            }
            catch (Exception ex)
            {
                // Errors are both logged and shown; DisplayErrorMessage marshals to the UI thread
                // if needed.
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
                this.DisplayErrorMessage(string.Format("An error was encountered, Error: {0}", ex.Message));
            }
            finally
            {
                _navBarDirectories.EventManager.Enable(UltraWinNavigationBar.UltraNavigationBarEventIds.AllEvents);
                _treeDirectories.EventManager.SetEnabled(TreeEventIds.AfterActiveNodeChanged, true);
            }
        }

        #endregion Navigation

        #region Tree Nodes
        /// <summary>
        /// Populates the tree view with child folders for the node
        /// attached to the given navigation bar location.
        /// </summary>
        /// <param name="location"></param>
        private void PopulateChildFolders(UltraNavigationBarLocation location)
        {
            // Locations created in this control carry their tree node in Tag, so the bar overload
            // can reuse the node overload's logic.
            UltraTreeNode node = location.Tag as UltraTreeNode;
            this.PopulateChildFolders(node, location);
        }

        /// <summary>
        /// Populates the tree view with child folders once
        /// the node has been expanded.
        /// </summary>
        /// <param name="node"></param>
        private void PopulateChildFolders(UltraTreeNode node)
        {
            // Looks the location up by the node's tree path, which works only while the tree and
            // the bar hold the same hierarchy of names.
            UltraNavigationBarLocation location = this._navBarDirectories.FromFullPath(node.FullPath);
            this.PopulateChildFolders(node, location);
        }

        /// <summary>
        /// Populates the tree view with child folders once
        /// the node has been expanded.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="location"></param>
        private void PopulateChildFolders(UltraTreeNode node, UltraNavigationBarLocation location)
        {
            try
            {
                // Both collections are emptied and rebuilt in step, so each tree child ends up
                // with a matching bar location whose Tag points back at it.
                node.Nodes.Clear();
                location.Locations.Clear();

                if (node.Key != "MyComputer" && node.Key != "Desktop")
                {
                    // Ordinary folders list their subfolders, keyed by FullName; SetDirectory and
                    // _listFiles_ItemDoubleClick find nodes through these keys.
                    DirectoryInfo[] diList = this.FileSystemSupport.GetDirectories(node);
                    if (diList != null && diList.Length > 0)
                    {
                        for (int i = 0; i < diList.Length; i++)
                        {
                            DirectoryInfo directory = diList[i];
                            UltraTreeNode newNode = node.Nodes.Add(directory.FullName, directory.Name);
                            newNode.Tag = directory;

                            UltraNavigationBarLocation newLocation = location.Locations.Add(directory.FullName, directory.Name);
                            newLocation.Tag = newNode;
                        }
                    }
                }
                else
                {
                    // The children were cleared above, so the count test always passes and the
                    // drive list is rebuilt on every call.
                    if (node.Key == "MyComputer" && node.Nodes.Count == 0)
                    {
                        foreach (string drive in FileSystemSupport.GetLogicalDrives())
                        {
                            DriveType driveClass = FileSystemSupport.GetDriveType(drive);
                            // Drives with no root directory are left out of both the tree and the
                            // bar.
                            if (driveClass != DriveType.NoRootDirectory)
                            {
                                // Keys use the first two characters, so "C:\" becomes "C:",
                                // matching the first part SetDirectory builds from a typed path; a
                                // one-character root such as "/" is kept whole.
                                string driveLetter = drive.Length >= 2 ? drive.Substring(0, 2) : drive;
                                // The label combines the type's display text with the letter, for
                                // example a fixed drive shows as its type text followed by "
                                // (C:)".
                                string driveLabel = string.Format("{0} ({1})", FileSystemSupport.GetDisplayString(driveClass), driveLetter);
                                Bitmap icon = null;

                                UltraTreeNode newNode = node.Nodes.Add(driveLetter, driveLabel);
                                // The Tag keeps the full root, such as "C:\", so listing and
                                // CurrentDirectory use a usable directory path.
                                newNode.Tag = new DirectoryInfo(drive);

                                UltraNavigationBarLocation newLocation = location.Locations.Add(driveLetter, driveLetter);
                                newLocation.DisplayText = driveLabel;
                                newLocation.Tag = newNode;

                                // CD, fixed, network and removable drives get their own icons; any
                                // other type keeps the default folder icon.
                                switch (driveClass)
                                {
                                    case DriveType.CDRom:
                                        icon = DrawUtility.IconToBitmap(Resources.CDRom);
                                        break;
                                    case DriveType.Fixed:
                                        icon = DrawUtility.IconToBitmap(Resources.LocalDisc);
                                        break;
                                    case DriveType.Remote:
                                        icon = DrawUtility.IconToBitmap(Resources.NetworkDrive);
                                        break;
                                    case DriveType.Removable:
                                        icon = DrawUtility.IconToBitmap(Resources.RemovableDrive);
                                        break;
                                    default:
                                        break;
                                }

                                if (icon != null)
                                {
                                    newNode.Override.NodeAppearance.Image = icon;
                                    newNode.Override.ExpandedNodeAppearance.Image = icon;
                                    newLocation.Settings.Appearance.Image = icon;
                                }
                            }
                        }
                    }
                    else if (node.Key == "Desktop")
                    {
                        // The desktop's subfolders are added first, keyed by FullName like any
                        // other folder.
                        DirectoryInfo[] diList = this.FileSystemSupport.GetDirectories(node);
                        if (diList != null && diList.Length > 0)
                        {
                            for (int i = 0; i < diList.Length; i++)
                            {
                                DirectoryInfo directory = diList[i];
                                UltraTreeNode newNode = node.Nodes.Add(directory.FullName, directory.Name);
                                newNode.Tag = directory;

                                UltraNavigationBarLocation newLocation = location.Locations.Add(directory.FullName, directory.Name);
                                newLocation.Tag = newNode;
                            }
                        }

                        // Clearing removed the My Computer child created in PopulateRoot, so it is
                        // added back with the same key, text and icons, after the desktop folders.
                        UltraTreeNode myComputer = node.Nodes.Add("MyComputer", "My Computer");
                        myComputer.Override.NodeAppearance.Image = DrawUtility.IconToBitmap(Resources.MyComputer);
                        myComputer.Override.ExpandedNodeAppearance.Image = DrawUtility.IconToBitmap(Resources.MyComputer);
                        UltraNavigationBarLocation diskLocation = location.Locations.Add("MyComputer", "My Computer");
                        diskLocation.Settings.Appearance.Image = DrawUtility.IconToBitmap(Resources.MyComputer);
                        diskLocation.IncludeTextInFullPath = false;
                        diskLocation.Tag = myComputer;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure such as a denied folder listing is logged, and the tree keeps whatever
                // children were added before it.
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }
        #endregion Tree Nodes

        #region Directory and File List Population

        /// <summary>
        /// Private thread used to spawn off list view population.
        /// </summary>
        Thread _populateListThread;

        /// <summary>
        /// Starts the thread that will populate the list view
        /// outside of this control background thread.
        /// </summary>
        /// <param name="node"></param>
        private void BeginPopulateListView(UltraTreeNode node)
        {
            // A listing still running gets 250 ms to finish and is then aborted; the worker's
            // catch then leaves the loading label alone, since the new listing will show and hide
            // it.
            if (_populateListThread.IsAlive)
            {
                if (!_populateListThread.Join(250))
                {
                    _populateListThread.Abort();
                }
            }

            // A thread cannot be restarted, so each navigation gets a new one.
            _populateListThread = new Thread(new ParameterizedThreadStart(PopulateListView));
            // Clearing and repainting right away removes the previous folder's rows while the new
            // listing loads.
            _listFiles.Items.Clear();
            _listFiles.Refresh();
            this.Refresh();
            _listFiles.Invalidate();

            // The My Computer node has no folder to list, so no worker is started and the list
            // stays empty with no loading label.
            if (node.FullPath != @"Desktop\My Computer")
            {
                SetLoadingLabelVisible(true);
                // The node is the thread's start argument; PopulateListView reads its Tag for the
                // folder to list.
                this._populateListThread.Start(node);
            }
        }

        /// <summary>
        /// Populates the list view with the directories and files of
        /// the given tree node.
        /// 
        /// NOTE: Load big directories in the background so that it
        /// doesn't block the UI while the file icons are all being loaded.
        /// </summary>
        /// <param name="treeNode"></param>
        private void PopulateListView(object treeNode)
        {
            // Runs on the worker thread started by BeginPopulateListView; every change to the
            // control is marshalled back through Invoke.
            UltraTreeNode node = treeNode as UltraTreeNode;
            long fileSize = 0;
            // A node without a Tag, such as My Computer, skips the listing and just clears the
            // list.
            if (node != null && node.Tag != null)
            {
                try
                {
                    // Suspends list painting on the UI thread; SafePopulateListView or, after an
                    // error, SafeEndListUpdate ends the update.
                    this._listFiles.Invoke(new MethodInvoker(this._listFiles.BeginUpdate));
                    DirectoryInfo[] diList = this.FileSystemSupport.GetDirectories(node);
                    FileInfo[] filList = this.FileSystemSupport.GetFiles(node);
                    UltraListViewItem[] itemArrayDirectories = new UltraListViewItem[diList.Length];
                    UltraListViewItem[] itemArrayFiles = new UltraListViewItem[filList.Length];

                    for (int i = 0; i < diList.Length; i++)
                    {
                        DirectoryInfo directory = diList[i];
                        // Every row gets one sub-item per column so index positions match the
                        // columns Size, Type, DateModified, DateCreated, Attributes.
                        UltraListViewSubItem[] dirSubItemArray = new UltraListViewSubItem[_listFiles.SubItemColumns.Count];
                        int y;
                        for (y = 0; y < dirSubItemArray.Length; y++)
                        {
                            dirSubItemArray[y] = new UltraListViewSubItem();
                        }

                        // Folders store no size; grouping by Size puts them in the Folders group,
                        // and the status bar skips them.
                        dirSubItemArray[0].Value = null;
                        dirSubItemArray[1].Value = "File Folder";
                        dirSubItemArray[2].Value = directory.LastWriteTime;
                        dirSubItemArray[3].Value = directory.CreationTime;

                        UltraListViewItem dirItem = new UltraListViewItem(directory.Name, dirSubItemArray);
                        dirItem.Tag = directory;

                        itemArrayDirectories[i] = dirItem;
                    }

                    for (int i = 0; i < filList.Length; i++)
                    {
                        FileInfo fil = filList[i];
                        UltraListViewSubItem[] filSubItemArray = new UltraListViewSubItem[_listFiles.SubItemColumns.Count];
                        int y;
                        for (y = 0; y < filSubItemArray.Length; y++)
                        {
                            filSubItemArray[y] = new UltraListViewSubItem();
                        }

                        // Sizes are rounded up to whole kilobytes: 0 bytes gives 0, 1 byte gives
                        // 1, and 1025 bytes gives 2.
                        filSubItemArray[0].Value = (long)Math.Ceiling(fil.Length / 1024.0);
                        filSubItemArray[1].Value = FileSystemSupport.GetFileType(fil.FullName);
                        filSubItemArray[2].Value = fil.LastWriteTime;
                        filSubItemArray[3].Value = fil.CreationTime;

                        UltraListViewItem dirItem = new UltraListViewItem(fil.Name, filSubItemArray);
                        dirItem.Tag = fil;

                        // Picks the icon size from the list's current view, so a view change while
                        // loading can give some rows the other size.
                        this.SetAppearance(dirItem);

                        // The folder total adds the rounded values, so three one-byte files total
                        // 3 KB rather than 1.
                        fileSize += (long)filSubItemArray[0].Value;
                        itemArrayFiles[i] = dirItem;
                    }

                    // NOTE: Must invoke on main thread
                    //
                    if (this._listFiles.InvokeRequired)
                    {
                        this._listFiles.Invoke(new SafePopulateListViewDelegate(SafePopulateListView), itemArrayDirectories, itemArrayFiles, fileSize);
                    }
                    else
                    {
                        this.SafePopulateListView(itemArrayDirectories, itemArrayFiles, fileSize);
                    }

                    // Start image preview processing thread, with delayed response
                    // so that it doesn't bog down the directory listing.
                    //
                    if (_listFiles.View == UltraListViewStyle.Thumbnails)
                    {
                        Thread thumbThread = new Thread(new ThreadStart(AssignImagesForPreview));
                        thumbThread.Start();
                    }
                }
                catch (Exception ex)
                {
                    // The flag passed below is false only for a ThreadAbortException, which keeps
                    // the loading label for the listing that replaced this one.
                    if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
                    // A list whose window is already gone has nothing left to repaint.
                    if (this._listFiles.IsHandleCreated)
                        this._listFiles.BeginInvoke(new SafeLoadingLabelVisibleDelegate(SafeEndListUpdate), !(ex is ThreadAbortException));
                }
            }
            else
            {
                // The clear is marshalled because this method runs on the worker thread.
                this._listFiles.Invoke(new MethodInvoker(this._listFiles.Items.Clear));
            }
        }

        #endregion Directory and File List Population

        #region Context Menus

        /// <summary>
        /// Populates the file list context menu for the given list item,
        /// column header or list view style.
        /// </summary>
        /// <param name="context"></param>
        private void PopulateListViewContextMenu(object context)
        {
            try
            {
                // The shared menu is rebuilt from nothing on each right click, so its items always
                // reflect the current state.
                _contextFiles.MenuItems.Clear();
                IGMenuItem menuItem = null;

                // A view style means the click hit an empty area: the menu offers one entry per
                // view, tagged with the style and checked for the current one.
                if (context is UltraListViewStyle)
                {
                    string[] names = Enum.GetNames(typeof(UltraListViewStyle));
                    Array values = Enum.GetValues(typeof(UltraListViewStyle));
                    for (int i = 0; i < values.Length; i++)
                    {
                        menuItem = new IGMenuItem(names[i], new EventHandler(MenuItem_Click));
                        UltraListViewStyle style = (UltraListViewStyle)values.GetValue(i);
                        menuItem.Tag = style;
                        if (_listFiles.View == style)
                        {
                            menuItem.Checked = true;
                        }
                        _contextFiles.MenuItems.Add(menuItem);
                    }

                    _contextFiles.MenuItems.Add(new IGMenuItem("-"));
                    // The submenu's string Tag is what MenuItem_Click checks to tell a sort click
                    // apart from a column visibility click.
                    IGMenuItem arrangeBy = new IGMenuItem("Arrange Icons By");
                    arrangeBy.Tag = "ArrangeIconsBy";
                    _contextFiles.MenuItems.Add(arrangeBy);

                    menuItem = new IGMenuItem(_listFiles.MainColumn.TextResolved, new EventHandler(MenuItem_Click));
                    menuItem.Tag = _listFiles.MainColumn;
                    // A column is shown checked when it has any sort direction set.
                    menuItem.Checked = _listFiles.MainColumn.Sorting != Sorting.None;
                    arrangeBy.MenuItems.Add(menuItem);

                    for (int i = 0; i < _listFiles.SubItemColumns.Count; i++)
                    {
                        UltraListViewSubItemColumn subItemColumn = _listFiles.SubItemColumns[i];
                        // Columns hidden in details view are left out of the sort choices.
                        if (subItemColumn.VisibleInDetailsView != DefaultableBoolean.False)
                        {
                            menuItem = new IGMenuItem(subItemColumn.TextResolved, new EventHandler(MenuItem_Click));
                            menuItem.Tag = subItemColumn;
                            menuItem.Checked = subItemColumn.Sorting != Sorting.None;
                            arrangeBy.MenuItems.Add(menuItem);
                        }
                    }

                    arrangeBy.MenuItems.Add(new IGMenuItem("-"));
                    // The "ShowGroups" string Tag routes the click to the grouping toggle in
                    // MenuItem_Click.
                    IGMenuItem showGroups = new IGMenuItem("Show Groups", new EventHandler(MenuItem_Click));
                    showGroups.Checked = _listFiles.ShowGroups;
                    showGroups.Tag = "ShowGroups";
                    arrangeBy.MenuItems.Add(showGroups);
                }
                else if (context is UltraListViewItem)
                {
                    // Item menu: Delete and Rename carry the clicked item, but Delete in
                    // MenuItem_Click removes every selected item.
                    UltraListViewItem item = context as UltraListViewItem;

                    menuItem = new IGMenuItem("Delete", new EventHandler(MenuItem_Click));
                    menuItem.Tag = item;
                    menuItem.Enabled = ALLOW_FILE_DELETE;
                    _contextFiles.MenuItems.Add(menuItem);

                    menuItem = new IGMenuItem("Rename", new EventHandler(MenuItem_Click));
                    menuItem.Tag = item;
                    menuItem.Enabled = ALLOW_FILE_RENAME;
                    _contextFiles.MenuItems.Add(menuItem);

                    // Upload appears only with a subscriber and at least one open connection. With
                    // one connection, the Upload item itself uploads. With more, it gets one
                    // sub-item per connection, named by favorite name or server address and tagged
                    // with the connection.
                    if (_connectionsAvailable != null)
                    {
                        TransferObjectCollection connections = _connectionsAvailable(this, new EventArgs());
                        if (connections.Count > 0)
                        {
                            menuItem = new IGMenuItem("Upload", new EventHandler(MenuItem_Click));
                            menuItem.Tag = item;
                            if (connections.Count > 1)
                            {
                                foreach (TransferObject connection in connections)
                                {
                                    string connectionName = connection.Connection.ServerAddress;
                                    FavoriteSettings favorite = connection.TransferSettings as FavoriteSettings;
                                    if (favorite != null)
                                    {
                                        connectionName = favorite.Name;
                                    }
                                    MenuItem connectionItem = new IGMenuItem(connectionName, new EventHandler(MenuItem_Click));
                                    connectionItem.Tag = connection.Connection;
                                    menuItem.MenuItems.Add(connectionItem);
                                }
                            }
                            _contextFiles.MenuItems.Add(menuItem);
                        }
                    }

                    // Refresh re-navigates the selected tree node through RefreshAll.
                    menuItem = new IGMenuItem("Refresh", new EventHandler(MenuItem_Click));
                    menuItem.Tag = item;
                    _contextFiles.MenuItems.Add(menuItem);
                }
                else if (context is UltraListViewColumnBase)
                {
                    // Column header menu: Name is always shown checked and disabled, so the main
                    // column cannot be hidden.
                    menuItem = new IGMenuItem(_listFiles.MainColumn.TextResolved, new EventHandler(MenuItem_Click));
                    menuItem.Tag = _listFiles.MainColumn;
                    menuItem.Checked = true;
                    menuItem.Enabled = false;
                    _contextFiles.MenuItems.Add(menuItem);

                    // Each sub-item column appears checked when visible in details view; its
                    // parent is the menu itself, which MenuItem_Click treats as a visibility
                    // toggle.
                    for (int i = 0; i < _listFiles.SubItemColumns.Count; i++)
                    {
                        UltraListViewSubItemColumn subItemColumn = _listFiles.SubItemColumns[i];
                        bool visible = subItemColumn.VisibleInDetailsView != DefaultableBoolean.False;
                        menuItem = new IGMenuItem(subItemColumn.TextResolved, new EventHandler(MenuItem_Click));
                        menuItem.Tag = subItemColumn;
                        menuItem.Checked = visible;
                        _contextFiles.MenuItems.Add(menuItem);
                    }
                }
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Populates the directory tree context menu for the given tree node.
        /// </summary>
        /// <param name="context"></param>
        private void PopulateTreeViewContextMenu(object context)
        {
            try
            {
                // Cleared first, so a node without a Tag leaves the menu empty.
                _contextFiles.MenuItems.Clear();
                IGMenuItem menuItem = null;

                if (context is UltraTreeNode)
                {
                    UltraTreeNode node = context as UltraTreeNode;
                    DirectoryInfo directory = node.Tag as DirectoryInfo;
                    // Delete and Rename are offered only when the folder has none of the System,
                    // Device, Hidden, Offline or ReadOnly attributes; _treeDirectories_KeyDown
                    // applies the same test to F2 and Delete.
                    if ((directory.Attributes & FileAttributes.System) == 0 &&
                        (directory.Attributes & FileAttributes.Device) == 0 &&
                        (directory.Attributes & FileAttributes.Hidden) == 0 &&
                        (directory.Attributes & FileAttributes.Offline) == 0 &&
                        (directory.Attributes & FileAttributes.ReadOnly) == 0)
                    {
                        menuItem = new IGMenuItem("Delete", new EventHandler(TreeMenuItem_Click));
                        menuItem.Tag = node;
                        menuItem.Enabled = ALLOW_FILE_DELETE;
                        _contextFiles.MenuItems.Add(menuItem);

                        menuItem = new IGMenuItem("Rename", new EventHandler(TreeMenuItem_Click));
                        menuItem.Tag = node;
                        menuItem.Enabled = ALLOW_FILE_RENAME;
                        _contextFiles.MenuItems.Add(menuItem);
                    }

                    // Same connection rules as the list menu, but clicks go to TreeMenuItem_Click,
                    // which uploads the whole folder.
                    if (_connectionsAvailable != null)
                    {
                        TransferObjectCollection connections = _connectionsAvailable(this, new EventArgs());
                        if (connections.Count > 0)
                        {
                            menuItem = new IGMenuItem("Upload", new EventHandler(TreeMenuItem_Click));
                            menuItem.Tag = node;
                            if (connections.Count > 1)
                            {
                                foreach (TransferObject connection in connections)
                                {
                                    string connectionName = connection.Connection.ServerAddress;
                                    FavoriteSettings favorite = connection.TransferSettings as FavoriteSettings;
                                    if (favorite != null)
                                    {
                                        connectionName = favorite.Name;
                                    }
                                    MenuItem connectionItem = new IGMenuItem(connectionName, new EventHandler(TreeMenuItem_Click));
                                    connectionItem.Tag = connection.Connection;
                                    menuItem.MenuItems.Add(connectionItem);
                                }
                            }
                            _contextFiles.MenuItems.Add(menuItem);
                        }
                    }

                    // Refresh is always offered, whatever the attributes.
                    menuItem = new IGMenuItem("Refresh", new EventHandler(TreeMenuItem_Click));
                    menuItem.Tag = node;
                    _contextFiles.MenuItems.Add(menuItem);
                }
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }

        #endregion Context Menus

        #region Capture and Update UI from Main Thread

        /// <summary>
        /// Populates the UltraListView subitems and sets focus back to
        /// the ListView control.
        /// </summary>
        /// <param name="itemArrayDirectories"></param>
        /// <param name="itemArrayFiles"></param>
        /// <param name="fileSize"></param>
        private void SafePopulateListView(UltraListViewItem[] itemArrayDirectories, UltraListViewItem[] itemArrayFiles, long fileSize)
        {
            // Runs on the UI thread; folders are added before files, which keeps that order
            // whenever no sort applies.
            _listFiles.Items.AddRange(itemArrayDirectories);
            _listFiles.Items.AddRange(itemArrayFiles);

            // Grouping runs before painting resumes, so rows appear already grouped.
            this.AssignItemsToGroups();
            // Pairs with the BeginUpdate invoked at the start of PopulateListView.
            _listFiles.EndUpdate(true);
            SetLoadingLabelVisible(false);
            _listFiles.Focus();
            _listFiles.Update();
            // Clearing the active item leaves no row looking focused after a fresh listing.
            _listFiles.ActiveItem = null;
            _listFiles.Refresh();

            string totalSize = string.Empty;
            // Below 1024 KB the total is shown as-is in KB. Below 1048576 KB it is divided by 1024
            // and rounded up, so 5000 KB shows as 5 MB. Above that it is divided by 1048576 and
            // rounded to one decimal, so 2097152 KB shows as 2.0 GB.
            if (fileSize < 1024)
            {
                totalSize = string.Format("Total Size: {0} KB", fileSize);
            }
            else if (fileSize < 1048576)
            {
                totalSize = string.Format("Total Size: {0} MB", (long)Math.Ceiling(fileSize / 1024.0));
            }
            else
            {
                totalSize = string.Format("Total Size: {0} GB", decimal.Round((decimal)(fileSize / 1048576.0), 1));
            }
            // The left panel shows the row count, folders included, until the next selection
            // change replaces it with a selection count.
            this.ManualStatusBarUpdate(string.Format("{0} Files/Folders", _listFiles.Items.Count), totalSize);
        }

        private delegate void SafeLoadingLabelVisibleDelegate(bool visible);

        /// <summary>
        /// Safe to call from either thread; from the worker it marshals the change through Invoke.
        /// </summary>
        private void SetLoadingLabelVisible(bool visible)
        {
            if (this._lblLoading.InvokeRequired)
            {
                this._lblLoading.Invoke(new SafeLoadingLabelVisibleDelegate(SafeLoadingLabelVisible), visible);
            }
            else
            {
                this._lblLoading.Visible = visible;
            }
        }

        private void SafeLoadingLabelVisible(bool visible)
        {
            // Invoke target for SetLoadingLabelVisible when called off the UI thread.
            this._lblLoading.Visible = visible;
        }

        private void SafeEndListUpdate(bool hideLabel)
        {
            // Error path counterpart of SafePopulateListView: it always ends the list update, and
            // hides the label only when asked.
            _listFiles.EndUpdate(true);
            if (hideLabel) { SetLoadingLabelVisible(false); }
        }

        /// <summary>
        /// Assigns all list items to a group, using the current
        /// sorted column of the ListView control.
        /// </summary>
        private void AssignItemsToGroups()
        {
            // The first sub-item column with any sort set decides the grouping, checked in the
            // order Size, Type, DateModified, DateCreated, Attributes; with none sorted, items are
            // grouped by name.
            try
            {
                for (int i = 0; i < _listFiles.SubItemColumns.Count; i++)
                {
                    UltraListViewSubItemColumn subItemsColumn = _listFiles.SubItemColumns[i];
                    if (subItemsColumn.Sorting != Sorting.None)
                    {
                        this.AssignItemsToGroups(subItemsColumn);
                        return;
                    }
                }
                this.AssignItemsToGroups(_listFiles.MainColumn);
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Assigns all list items to a group based on the given column.
        /// </summary>
        /// <param name="column"></param>
        private void AssignItemsToGroups(UltraListViewColumnBase column)
        {
            try
            {
                // Groups are cleared before the ShowGroups check, so turning groups off removes
                // any existing ones.
                _listFiles.Groups.Clear();

                if (!_listFiles.ShowGroups) { return; }

                for (int i = 0; i < _listFiles.Items.Count; i++)
                {
                    UltraListViewItem item = _listFiles.Items[i];
                    // The main column groups by the item text; other columns read the sub-item
                    // with the column's key.
                    object cellValue = (column is UltraListViewMainColumn) ? item.Text : item.SubItems[column.Key].Value;
                    string groupName = string.Empty;
                    object tagValue = null;

                    // Dates are compared by day only: today, then yesterday, then within the last
                    // week, then this month, this year, last year, and older. A date exactly seven
                    // days ago is not later than Today.AddDays(-7), so it falls through to the
                    // month and year checks. The numeric tags order the groups newest first.
                    if (column.DataType == typeof(DateTime))
                    {
                        DateTime date = (DateTime)cellValue;
                        date = date.Date;
                        if (date == DateTime.Today)
                        {
                            groupName = "Today";
                            tagValue = 0;
                        }
                        else if (date == DateTime.Today.AddDays(-1))
                        {
                            groupName = "Yesterday";
                            tagValue = 1;
                        }
                        else if (date > DateTime.Today.AddDays(-7))
                        {
                            groupName = "In the last week";
                            tagValue = 2;
                        }
                        else if (date.Month == DateTime.Today.Month && date.Year == DateTime.Today.Year)
                        {
                            groupName = "Earlier this month";
                            tagValue = 3;
                        }
                        else if (date.Year == DateTime.Today.Year)
                        {
                            groupName = "Earlier this year";
                            tagValue = 4;
                        }
                        else if (date.Year == DateTime.Today.Year - 1)
                        {
                            groupName = "Last year";
                            tagValue = 5;
                        }
                        else
                        {
                            groupName = "A long time ago";
                            tagValue = 6;
                        }
                    }
                    else if (column.Key == "Size")
                    {
                        // Stored sizes are kilobytes, so the bands are: under 64 KB Tiny, under
                        // 128 KB Small, under 1024 KB Medium, under 1 GB Large, under 1 TB
                        // Gigantic. A 500-byte file is stored as 1 and lands in Tiny. Folders are
                        // tested first and get tag 99, which places them after every size band.
                        long bytes = cellValue == null ? 0 : (long)cellValue;
                        if (item.Tag is DirectoryInfo)
                        {
                            groupName = "Folders";
                            tagValue = 99;
                        }
                        else if (bytes == 0)
                        {
                            groupName = "Zero";
                            tagValue = 0;
                        }
                        else if (bytes < 64)
                        {
                            groupName = "Tiny";
                            tagValue = 1;
                        }
                        else if (bytes < 128)
                        {
                            groupName = "Small";
                            tagValue = 2;
                        }
                        else if (bytes < 1024)
                        {
                            groupName = "Medium";
                            tagValue = 3;
                        }
                        else if (bytes < 1024 * 1024)
                        {
                            groupName = "Large";
                            tagValue = 4;
                        }
                        else if (bytes < 1024 * 1024 * 1024)
                        {
                            groupName = "Gigantic";
                            tagValue = 5;
                        }
                        else
                        {
                            groupName = "So inconceivably humongous that to even glance at the file sideways causes immediate and irreversible brain damage";
                            tagValue = 6;
                        }
                    }
                    else if (column.Key == "Type" || column.Key == "Attributes")
                    {
                        // Text columns group by the value itself; an empty Attributes value falls
                        // back to the single-space group in GetGroup.
                        groupName = cellValue as string;
                    }
                    else if (column is UltraListViewMainColumn)
                    {
                        // Name grouping uses the uppercased first character, so "readme.txt" goes
                        // to "R" and an empty name to " ".
                        groupName = cellValue as string;
                        groupName = groupName.Length > 0 ? groupName.Substring(0, 1) : " ";
                        groupName = groupName.ToUpper();
                    }

                    item.Group = this.GetGroup(groupName, tagValue);
                }
                // Groups are ordered by the tag stored with each one, numeric for dates and sizes,
                // and the key string for text columns.
                _listFiles.Groups.Sort(new GroupByValueSortComparer());
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Gets the group specified by key and records the user data
        /// (Tag) for future sorting. If the group is not found it's
        /// created using the specified key and tag.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="tagValue"></param>
        /// <returns></returns>
        private UltraListViewGroup GetGroup(string key, object tagValue)
        {
            // A null or empty key maps to a single space so such items still share one group.
            if (key == null || key.Length == 0) { key = " "; }
            if (tagValue == null) { tagValue = key; }

            // Groups are found by key and created on first use; the tag is written on every call,
            // with the same value for a given key.
            if (!_listFiles.Groups.Exists(key))
            {
                _listFiles.Groups.Add(key);
            }

            UltraListViewGroup group = _listFiles.Groups[key];
            group.Tag = tagValue;

            return group;
        }

        private void ResetAppearance()
        {
            // The default form touches image files only, which is what leaving Thumbnails view
            // needs.
            this.ResetAppearance(false);
        }

        /// <summary>
        /// Resets the appearance of all image files (or all files)
        /// in the ListView control.
        /// </summary>
        private void ResetAppearance(bool allItems)
        {
            try
            {
                foreach (UltraListViewItem item in _listFiles.Items)
                {
                    FileInfo file = item.Tag as FileInfo;
                    // Extensions are compared in lower case against four image types; with
                    // allItems every file row is reset, and folder rows never are.
                    if (file != null && (file.Extension.ToLower() == ".jpg"
                            || file.Extension.ToLower() == ".png"
                            || file.Extension.ToLower() == ".bmp"
                            || file.Extension.ToLower() == ".gif" || allItems))
                    {
                        this.SetAppearance(item);
                    }
                }
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }

        private void SetAppearance(UltraListViewItem item)
        {
            FileInfo file = item.Tag as FileInfo;
            if (file == null) { return; }

            // Details and List use small icons and every other view large ones, matching
            // GetFolderIcon's split for folders.
            IconSize size = _listFiles.View == UltraListViewStyle.Details || _listFiles.View == UltraListViewStyle.List ? IconSize.Small : IconSize.Large;
            item.Appearance.Image = this.FileSystemSupport.BitmapFromFileExtension(file.FullName, size);
        }

        private delegate void SafePopulateListViewDelegate(UltraListViewItem[] itemArrayDirectories, UltraListViewItem[] itemArrayFiles, long fileSize);

        /// <summary>
        /// Loads preview images for all image files, and as images get loaded
        /// they will be assigned using the delegate SafeUpdateImage().
        /// </summary>
        private void AssignImagesForPreview()
        {
            // Runs on its own thread after the list is filled or the view switches to Thumbnails.
            try
            {
                Image thumbImage = null;
                foreach (UltraListViewItem item in _listFiles.Items)
                {
                    // Stops the whole pass as soon as the view is no longer Thumbnails.
                    if (_listFiles.View != UltraListViewStyle.Thumbnails) { return; }

                    FileInfo file = item.Tag as FileInfo;
                    if (file != null && (file.Extension.ToLower() == ".jpg" 
                            || file.Extension.ToLower() == ".png" 
                            || file.Extension.ToLower() == ".bmp" 
                            || file.Extension.ToLower() == ".gif"))
                    {
                        FileStream stream = System.IO.File.OpenRead(file.FullName);
                        // The stream is read without embedded color management or full image
                        // validation.
                        thumbImage = System.Drawing.Image.FromStream(stream, false, false);
                        bool hasThumb = false;
                        // Scans the image's property ids for THUMBNAIL_DATA; its presence decides
                        // which of the two paths below makes the preview.
                        for (int i = 0; i < thumbImage.PropertyIdList.Length; i++)
                        {
                            if (thumbImage.PropertyIdList[i] == THUMBNAIL_DATA)
                            {
                                hasThumb = true;
                                break;
                            }
                        }

                        if (hasThumb)
                        {
                            // The property's bytes are decoded into a separate image, and the
                            // opened image is disposed first.
                            System.Drawing.Imaging.PropertyItem prop = thumbImage.GetPropertyItem(THUMBNAIL_DATA);
                            thumbImage.Dispose();
                            byte[] bytes = (prop).Value;
                            MemoryStream memoryStream = new MemoryStream(bytes);
                            memoryStream.Write(bytes, 0, bytes.Length);
                            thumbImage = System.Drawing.Image.FromStream(memoryStream);
                        }
                        else
                        {
                            // Without that property, the whole file is decoded again and scaled to
                            // a 32 by 32 thumbnail.
                            thumbImage.Dispose();
                            using (Image fullImage = System.Drawing.Image.FromFile(file.FullName))
                            {
                                thumbImage = fullImage.GetThumbnailImage(32, 32, ThumbnailCallback, IntPtr.Zero);
                            }
                        }
                        stream.Dispose();

                        if (thumbImage != null)
                        {
                            // The image is assigned on the UI thread. The catch sits outside the
                            // loop, so an error on one file ends the pass and later files keep
                            // their icons.
                            _listFiles.Invoke(new SafeUpdateImageDelegate(SafeUpdateImage), 
                                                                            item,
                                                                            thumbImage
                                                                         );
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }

        private delegate void SafeUpdateImageDelegate(UltraListViewItem item, Image image);

        private void SafeUpdateImage(UltraListViewItem item, Image image)
        {
            try
            {
                // Runs on the UI thread through Invoke from AssignImagesForPreview, and repaints
                // after each image.
                item.Appearance.Image = image;
                _listFiles.Refresh();
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }

        #endregion Capture and Update UI from Main Thread

        #region File operations
        /// <summary>
        /// Creates a new directory based on the current directory
        /// of the local file browse control.
        /// </summary>
        /// <param name="currentDirectory"></param>
        /// <returns></returns>
        private DirectoryInfo CreateDirectory(string currentDirectory)
        {
            // Names are tried as "New Folder", then "New Folder2" and so on. There is no
            // "New Folder1". If "New Folder" and "New Folder2" exist, "New Folder3" is created.
            int i = 1;
            // The caller passes a path ending in a backslash, and the name is appended after a
            // forward slash.
            string value = "New Folder";
            string newPath = value;
            while (true)
            {
                if (!Directory.Exists(currentDirectory + "/" + newPath))
                {
                    break;
                }
                i++;
                newPath = value + i.ToString();
            }
            // Returns the created folder, which the New Directory tool turns into a list row put
            // straight into edit mode.
            return Directory.CreateDirectory(currentDirectory + "/" + newPath);
        }

        /// <summary>
        /// Raises the upload event for the given directory.
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="connection"></param>
        private long QueueDirectoryForUpload(DirectoryInfo directory, SecureFTPConnection connection, string serverDirectory)
        {
            // Each level appends its folder name with "/": server "/home" and folder "Docs" give
            // "/home/Docs", and a subfolder "img" then gives "/home/Docs/img".
            long totalFiles = 0;
            string remotePath = serverDirectory + "/" + directory.Name;

            foreach (FileInfo file in directory.GetFiles())
            {
                // Files are counted whether or not anyone handles the event, so the total reflects
                // files found, not files queued.
                totalFiles++;
                FTPFile tempFile = new UploadFile();
                tempFile.LocalPath = file.FullName;
                tempFile.RemoteName = file.Name;
                tempFile.RemotePath = remotePath;
                tempFile.Size = file.Length;
                if (this._fileForTransfer != null)
                {
                    this._fileForTransfer(this, new FileForTransferEventArgs(connection, tempFile));
                }
            }

            // Recurses into every subfolder and adds its count; callers show a message when the
            // grand total is 0.
            foreach (DirectoryInfo subDirectory in directory.GetDirectories())
            {
                totalFiles += QueueDirectoryForUpload(subDirectory, connection, remotePath);
            }

            return totalFiles;
        }
        #endregion File operations

        /// <summary>
        /// Updates both panels of the status bar with the given text.
        /// </summary>
        private void ManualStatusBarUpdate(string leftText, string rightText)
        {
            // Sets both panels directly; SafePopulateListView uses it to show the row count and
            // the folder total.
            _statusBar.Panels[0].Text = leftText;
            _statusBar.Panels[1].Text = rightText;
        }

        /// <summary>
        /// Updates the status bar with the total size of all selected
        /// files within the list view.
        /// </summary>
        private void UpdateStatusBar()
        {
            // Sums the stored kilobyte values of selected file rows; folder rows are skipped
            // because their size is null.
            long bytes = 0;
            foreach (UltraListViewItem item in _listFiles.SelectedItems)
            {
                FileInfo file = item.Tag as FileInfo;
                if (file != null)
                {
                    bytes += (long)item.SubItems[0].Value;
                }
            }

            // The same 1024 threshold and divisor as the listing total apply, but there is no GB
            // tier, so 2048000 KB shows as 2000 MB.
            if (bytes < 1024)
            {
                _statusBar.Panels[1].Text = string.Format("Total Size: {0} KB", bytes);
            }
            else
            {
                _statusBar.Panels[1].Text = string.Format("Total Size: {0} MB", (long)Math.Ceiling(bytes / 1024.0));
            }
            // The count includes selected folders, even though their sizes are not summed.
            _statusBar.Panels[0].Text = string.Format("{0} {1}", _listFiles.SelectedItems.Count, "Files Selected");

            // Rename, Delete and Upload follow the selection, reversing the disabling done at the
            // start of Navigate.
            if (_listFiles.SelectedItems.Count > 0)
            {
                _toolbarLocalFiles.Toolbars[0].Tools["Rename"].SharedProps.Enabled = true;
                _toolbarLocalFiles.Toolbars[0].Tools["Delete"].SharedProps.Enabled = true;
                _toolbarLocalFiles.Toolbars[0].Tools["Upload"].SharedProps.Enabled = true;
            }
            else
            {
                _toolbarLocalFiles.Toolbars[0].Tools["Rename"].SharedProps.Enabled = false;
                _toolbarLocalFiles.Toolbars[0].Tools["Delete"].SharedProps.Enabled = false;
                _toolbarLocalFiles.Toolbars[0].Tools["Upload"].SharedProps.Enabled = false;
            }
        }

        private delegate void SafeUpdateFileListDelegate(FTPFile file);

        /// <summary>
        /// Delegate used to correctly call to update the file list control
        /// from the main thread.
        /// </summary>
        private SafeUpdateFileListDelegate _updateFileList;

        /// <summary>
        /// Updates the file list control with the newly transferred file.
        /// </summary>
        /// <param name="file"></param>
        private void UpdateFileList(FTPFile file)
        {
            try
            {
                // Builds the local path of the transferred file: LocalPath "C:\Temp\sub" with
                // RemoteName "a.txt" gives "C:\Temp\sub\a.txt".
                FileInfo afterFile = new FileInfo(file.LocalPath + (file.LocalPath.LastIndexOf("\\") == file.LocalPath.Length ? "" : "\\") + file.RemoteName);
                if (afterFile != null)
                {
                    // CurrentDirectory ends with a backslash, so GetDirectoryName("C:\Temp\") is
                    // "C:\Temp"; a file whose folder equals that is added as a file row.
                    string parentPath = Path.GetDirectoryName(afterFile.FullName);
                    if (parentPath == Path.GetDirectoryName(CurrentDirectory))
                    {
                        // All five sub-items are filled here, Attributes included.
                        UltraListViewSubItem[] fileSubItemArray = new UltraListViewSubItem[_listFiles.SubItemColumns.Count];
                        int y;
                        for (y = 0; y < fileSubItemArray.Length; y++)
                        {
                            fileSubItemArray[y] = new UltraListViewSubItem();
                        }

                        fileSubItemArray[0].Value = (long)Math.Ceiling(afterFile.Length / 1024.0);
                        fileSubItemArray[1].Value = FileSystemSupport.GetFileType(afterFile.FullName);
                        fileSubItemArray[2].Value = afterFile.LastWriteTime;
                        fileSubItemArray[3].Value = afterFile.CreationTime;
                        fileSubItemArray[4].Value = FileSystemSupport.GetDisplayString(afterFile.Attributes);

                        UltraListViewItem dirItem = new UltraListViewItem(afterFile.Name, fileSubItemArray);
                        dirItem.Tag = afterFile;

                        this.SetAppearance(dirItem);
                        _listFiles.Items.Add(dirItem);
                        // Scrolls back to the last selected item so adding a row does not move the
                        // user's view.
                        if (_listFiles.SelectedItems.Count > 0)
                        {
                            _listFiles.SelectedItems[_listFiles.SelectedItems.Count - 1].BringIntoView();
                        }
                    }
                    else if (Path.GetDirectoryName(parentPath) == Path.GetDirectoryName(CurrentDirectory))
                    {
                        DirectoryInfo directory = new DirectoryInfo(Path.GetDirectoryName(afterFile.FullName));
                        // The row is looked up by a key equal to the folder name, and the key is
                        // set below so later files in the same folder find it.
                        if (!_listFiles.Items.Exists(directory.Name))
                        {
                            UltraListViewSubItem[] dirSubItemArray = new UltraListViewSubItem[_listFiles.SubItemColumns.Count];
                            int y;
                            for (y = 0; y < dirSubItemArray.Length; y++)
                            {
                                dirSubItemArray[y] = new UltraListViewSubItem();
                            }

                            dirSubItemArray[0].Value = null;
                            dirSubItemArray[1].Value = "File Folder";
                            dirSubItemArray[2].Value = directory.LastWriteTime;
                            dirSubItemArray[3].Value = directory.CreationTime;
                            dirSubItemArray[4].Value = FileSystemSupport.GetDisplayString(directory.Attributes);

                            UltraListViewItem dirItem = new UltraListViewItem(directory.Name, dirSubItemArray);
                            dirItem.Key = directory.Name;
                            dirItem.Tag = directory;

                            //
                            // NOTE: Transfer events across multiple FTPFiles being transferred to the same
                            //       directory being handled concurrently, causes instances where a directory
                            //       already exists, then an InvalidException is thrown. THis try/catch will
                            //       safe-guard that potential from killing the application.
                            try
                            {
                                _listFiles.Items.Add(dirItem);
                                if (_listFiles.SelectedItems.Count > 0)
                                {
                                    _listFiles.SelectedItems[_listFiles.SelectedItems.Count - 1].BringIntoView();
                                }
                            }
                            catch { } // Safe-guard

                            // Rebuilds the selected node's children so the new folder also appears
                            // in the tree.
                            if (this._treeDirectories.SelectedNodes.Count > 0)
                            {
                                this.PopulateChildFolders(this._treeDirectories.SelectedNodes[0]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Raises the transfer event for every selected file and directory
        /// to queue it for upload to the given server.
        /// </summary>
        /// <param name="connection"></param>
        private void UploadSelectedItems(SecureFTPConnection connection)
        {
            // Folders are uploaded recursively under the connection's server directory; files go
            // straight into that directory.
            foreach (UltraListViewItem item in _listFiles.SelectedItems)
            {
                DirectoryInfo directory = item.Tag as DirectoryInfo;
                FileInfo file = item.Tag as FileInfo;

                if (directory != null)
                {
                    // An empty folder tree shows one message per selected folder.
                    if (QueueDirectoryForUpload(directory, connection, connection.ServerDirectory) == 0)
                    {
                        MessageBox.Show("No files exist in the chosen directory or any of its sub-directories. Please select file(s) to upload.",
                                        "No Files Selected",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    }
                }
                else if (file != null)
                {
                    FTPFile tempFile = new UploadFile();
                    tempFile.LocalPath = file.FullName;
                    tempFile.RemoteName = file.Name;
                    tempFile.RemotePath = connection.ServerDirectory;
                    tempFile.Size = file.Length;
                    if (this._fileForTransfer != null)
                    {
                        this._fileForTransfer(this, new FileForTransferEventArgs(connection, tempFile));
                    }
                }
            }
        }

        /// <summary>
        /// Display error messages to the user.
        /// </summary>
        /// <param name="message"></param>
        private void DisplayErrorMessage(string message)
        {
            // Marshals onto the UI thread when called from a worker, then returns so the box is
            // shown only once.
            if (this.InvokeRequired)
            {
                this.Invoke(new SafeDisplayErrorMessageDelegate(SafeDisplayErrorMessage), message);
                return;
            }

            MessageBox.Show(message, "Error Encountered",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
        }

        private delegate void SafeDisplayErrorMessageDelegate(string message);

        /// <summary>
        /// Invoke target for DisplayErrorMessage.
        /// </summary>
        private void SafeDisplayErrorMessage(string message)
        {
            MessageBox.Show(message, "Error Encountered",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
        }

        #region Rubber Banding Ultra List View

        /// <summary>
        /// Rubber-band selection variables. Used to display the
        /// area where the mouse is clicked and being held, when the
        /// left mouse button is held down over the list view without
        /// an item being highlighted.
        /// </summary>
        private bool _selectDrag = false;
        /// <summary>
        /// _selectPt1 and _selectPt2 hold screen coordinates because the reversible frame is drawn
        /// on the screen; _selectRectangle is turned into client coordinates in MouseMove for hit
        /// testing.
        /// </summary>
        private Rectangle _selectRectangle;
        private Point _selectPt1, _selectPt2;

        /// <summary>
        /// Draws a reversible rubber-banding rectangle between the
        /// two given screen points.
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        private void DrawRectangle(Point pt1, Point pt2)
        {
            // Drawing the same reversible frame twice erases it, which is why MouseMove and
            // MouseUp redraw the old rectangle before changing the points.
            Rectangle rc = new Rectangle(pt1, new Size(pt2.X - pt1.X, pt2.Y - pt1.Y));
            ControlPaint.DrawReversibleFrame(rc, Color.DarkBlue, FrameStyle.Dashed);
        }

        /// <summary>
        /// Stores the minimum size of the selection rectangle.
        /// </summary>
        Size minSize = new Size(10, 10);

        /// <summary>
        /// Ensures that the selection rectangle meets the minimum
        /// requirements of rubber-banding the selection.
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <returns>Returns value of corrected rubber-banded point.</returns>
        private Point AdjustPt2(Point pt1, Point pt2)
        {
            // Each side is forced to at least 10 pixels while keeping its direction: start
            // (100,100) and end (104,80) give x 4, raised to 10, and y -20, left as is, so the end
            // becomes (110,80). A zero offset becomes +10.
            int x = pt2.X - pt1.X;
            int y = pt2.Y - pt1.Y;

            if (Math.Abs(x) < minSize.Width)
            {
                if (x < 0)
                {
                    x = -minSize.Width;
                }
                else
                {
                    x = minSize.Width;
                }
            }

            if (Math.Abs(y) < minSize.Height)
            {
                if (y < 0)
                {
                    y = -minSize.Height;
                }
                else
                {
                    y = minSize.Height;
                }
            }

            Size sz = new Size(x, y);
            pt2 = pt1 + sz;
            return pt2;
        }

        #endregion Rubber Banding Ultra List View

        #region Tree View Events

        /// <summary>
        /// Event handler raised when manually selecting a tree node.
        /// Navigates to the selected directory and expands it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _treeDirectories_AfterSelect(object sender, SelectEventArgs e)
        {
            // Clears any drop highlight if the tree's draw filter is of that type.
            WinTreeDropHighLightDrawFilter filter = _treeDirectories.DrawFilter as WinTreeDropHighLightDrawFilter;
            if (filter != null)
            {
                filter.ClearDropHighlight();
            }

            // Only a single new selection navigates; selecting several nodes at once does not
            // change the list.
            UltraTreeNode navigateTo = e.NewSelections.Count == 1 ? e.NewSelections[0] : null;
            if (navigateTo == null) { return; }

            // The Tree source leaves the tree's selection alone but still moves the navigation
            // bar.
            Navigate(navigateTo, NavigateSource.Tree);
            if (!navigateTo.Expanded) { navigateTo.Expanded = true; }
        }

        /// <summary>
        /// Builds the context menu for the node under the mouse on a right click.
        /// </summary>
        void _treeDirectories_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click builds the tree menu for the node under the pointer; the menu itself
            // opens through the tree's ContextMenu property.
            if (e.Button == MouseButtons.Right)
            {
                Point screenPt = new Point(e.X, e.Y);
                UltraTreeNode node = this._treeDirectories.GetNodeFromPoint(new Point(e.X, e.Y));
                if (node != null)
                {
                    this.PopulateTreeViewContextMenu(node);
                }
            }
        }

        private void _treeDirectories_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            // Children are created only when a node is populated, so an empty node is filled on
            // its first expand; a node that already has children keeps them until it is navigated
            // to again.
            if (e.TreeNode.Nodes.Count == 0)
            {
                this.PopulateChildFolders(e.TreeNode);
            }
        }

        /// <summary>
        /// Renames the directory corresponding to the requested node and label text.
        /// </summary>
        private void _treeDirectories_ValidateLabelEdit(object sender, ValidateLabelEditEventArgs e)
        {
            try
            {
                DirectoryInfo directory = e.Node.Tag as DirectoryInfo;
                bool containsInvalidName = false;
                bool validate = true;

                if (directory != null)
                {
                    // The new path is built beside the old folder, so renaming "C:\Temp\Old" to
                    // "New" checks "C:\Temp\New".
                    string newFullName = string.Format(@"{0}\{1}", Path.GetDirectoryName(directory.FullName), e.LabelEditText);
                    // An unchanged name needs no rename and skips the existence check and the disk
                    // call.
                    if (e.LabelEditText == directory.Name)
                    {
                        e.Cancel = false;
                        validate = false;
                    }
                    else
                        containsInvalidName = Directory.Exists(newFullName);
                }

                if (validate)
                {
                    if (containsInvalidName)
                    {
                        string message = string.Format(@"Cannot rename {0}: A folder with the name you specified already exists. Please specify a different name.",
    e.LabelEditText);

                        // The name is taken, so a message is shown and the label stays in edit
                        // mode for another try.
                        MessageBox.Show(message, "Error Renaming Folder", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = false;
                        e.StayInEditMode = true;
                    }
                    else
                    {
                        if (directory != null)
                        {
                            // A false result from the rename keeps the node in edit mode.
                            bool ret = this.FileSystemSupport.RenameFileSystemObject(e.Node, e.LabelEditText);
                            if (ret == false)
                            {
                                e.StayInEditMode = true;
                            }
                        }

                        // The parent's children are rebuilt so the renamed node gets a key
                        // matching its new full path.
                        this.PopulateChildFolders(e.Node.Parent);
                    }
                }
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }

        private void _treeDirectories_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                UltraTree ultraTree = sender as UltraTree;
                // Return is excluded, and nothing happens without a selected node.
                if (ultraTree.SelectedNodes.Count > 0 && e.KeyData != Keys.Return)
                {
                    // F2 starts editing the active node only when the folder passes the same
                    // attribute test as the tree menu.
                    if (e.KeyData == Keys.F2)
                    {
                        DirectoryInfo directory = ultraTree.ActiveNode.Tag as DirectoryInfo;
                        if ((directory.Attributes & FileAttributes.System) == 0 &&
                            (directory.Attributes & FileAttributes.Device) == 0 &&
                            (directory.Attributes & FileAttributes.Hidden) == 0 &&
                            (directory.Attributes & FileAttributes.Offline) == 0 &&
                            (directory.Attributes & FileAttributes.ReadOnly) == 0)
                        {
                            ultraTree.ActiveNode.BeginEdit();
                            e.Handled = true;
                            // The flag stops the matching key press in _listFiles_KeyPress.
                            _eatNextKeyPress = true;
                        }
                    }
                    else
                    {
                        DirectoryInfo directory = ultraTree.SelectedNodes[0].Tag as DirectoryInfo;
                        if (directory != null && e.KeyData == Keys.Delete &&
                             !ultraTree.ActiveNode.IsEditing &&
                            (directory.Attributes & FileAttributes.System) == 0 &&
                            (directory.Attributes & FileAttributes.Device) == 0 &&
                            (directory.Attributes & FileAttributes.Hidden) == 0 &&
                            (directory.Attributes & FileAttributes.Offline) == 0 &&
                            (directory.Attributes & FileAttributes.ReadOnly) == 0 &&
                            ALLOW_FILE_DELETE)
                        {
                            IGMenuItem item = new IGMenuItem("Delete");
                            if (ultraTree.ActiveNode != null)
                            {
                                item.Tag = ultraTree.ActiveNode;
                            }
                            else if (ultraTree.SelectedNodes.Count > 0)
                            {
                                item.Tag = ultraTree.SelectedNodes[0];
                            }
                            TreeMenuItem_Click(item, EventArgs.Empty);
                            e.Handled = true;
                            _eatNextKeyPress = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }
        #endregion Tree View Events

        #region Directory and File List View Events

        private void _listFiles_ViewChanged(object sender, EventArgs e)
        {
            try
            {
                UltraListView view = sender as UltraListView;
                // Swaps the default folder image to the size suited to the new view.
                view.ItemSettings.DefaultImage = (Image)this.GetFolderIcon(view.View);
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }

        private void _listFiles_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            try
            {
                DirectoryInfo directory = e.Item.Tag as DirectoryInfo;
                FileInfo file = e.Item.Tag as FileInfo;

                if (directory != null)
                {
                    // Navigate built the shown folder's child nodes before listing it, so a folder
                    // row normally has a tree node keyed by its full path.
                    UltraTreeNode updateTreeSelection = this._treeDirectories.GetNodeByKey(directory.FullName);
                    if (updateTreeSelection != null)
                    {
                        this._treeDirectories.ActiveNode = updateTreeSelection;
                        updateTreeSelection.BringIntoView();
                        updateTreeSelection.Expanded = true;
                        updateTreeSelection.Selected = true;
                        // Rebuilds the node's children after selecting and expanding it.
                        this.PopulateChildFolders(updateTreeSelection);
                    }
                }
                else if (file != null)
                {
                    // Open the file with its associated application
                    FileSystemSupport.Open(file.FullName);
                }
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }

        private void _listFiles_ItemExitingEditMode(object sender, ItemExitingEditModeEventArgs e)
        {
            try
            {
                if (e.ApplyChanges)
                {
                    DirectoryInfo directory = e.Item.Tag as DirectoryInfo;
                    FileInfo file = e.Item.Tag as FileInfo;
                    bool containsInvalidName = false;

                    if (file != null)
                    {
                        // The new name is placed in the file's own folder; an unchanged full path
                        // needs no rename.
                        string newFullName = string.Format(@"{0}\{1}", file.DirectoryName, e.Editor.CurrentEditText);
                        if (newFullName == file.FullName)
                        {
                            e.Cancel = false;
                            e.ApplyChanges = false;
                        }
                        else
                            containsInvalidName = System.IO.File.Exists(newFullName);
                    }

                    if (directory != null)
                    {
                        // Folders compare names only, and check the existence of a sibling with
                        // the new name.
                        string newFullName = string.Format(@"{0}\{1}", Path.GetDirectoryName(directory.FullName), e.Editor.CurrentEditText);
                        if (e.Editor.CurrentEditText == directory.Name)
                        {
                            e.Cancel = false;
                            e.ApplyChanges = false;
                        }
                        else
                            containsInvalidName = Directory.Exists(newFullName);
                    }

                    if (e.ApplyChanges)
                    {
                        // An existing name shows a message and cancels leaving edit mode, so the
                        // user can type another name.
                        if (containsInvalidName)
                        {
                            string message = string.Format(@"Cannot rename {0}: A file or folder with the name you specified already exists. Please specify a different name.",
                                e.Editor.CurrentEditText);

                            MessageBox.Show(message, "Error Renaming File or Folder", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                        }

                        else if (directory != null || file != null)
                        {
                            // The rename result decides whether the edited text is kept on the
                            // row.
                            e.ApplyChanges = this.FileSystemSupport.RenameFileSystemObject(e.Item, e.Editor.CurrentEditText);
                        }

                        // Rebuilds the selected node's children so a renamed folder also shows in
                        // the tree under its new name.
                        SelectedNodesCollection navigateTo = this._treeDirectories.SelectedNodes;
                        this.PopulateChildFolders(navigateTo[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }

        private void _listFiles_ToolTipDisplaying(object sender, ToolTipDisplayingEventArgs e)
        {
            // Tooltips over sub-items are left as they are.
            if (e.IsToolTipForSubItem) { return; }
            
            try
            {
                UltraListViewItem item = e.Item;
                DirectoryInfo directory = item.Tag as DirectoryInfo;
                FileInfo file = item.Tag as FileInfo;
                if (file != null)
                {
                    // In Thumbnails view, an image file opens its full image in the preview popup
                    // at the pointer instead of a tooltip; the item is remembered so
                    // _listFiles_MouseMove can close and dispose the preview later.
                    if (_listFiles.View == UltraListViewStyle.Thumbnails && (file.Extension.ToLower() == ".jpg"
                            || file.Extension.ToLower() == ".png"
                            || file.Extension.ToLower() == ".bmp"
                            || file.Extension.ToLower() == ".gif"))
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        _previewImage.Image = Image.FromFile(file.FullName);
                        _imagePopup.Show(e.Location);
                        _toolTipItem = e.Item;
                        e.Cancel = true;

                        Cursor.Current = Cursors.Default;
                    }
                }

                if (directory != null)
                {
                    // Folder tooltips list at most six child names: with 8 subfolders, length is
                    // min(5, 7) = 5, names 0 to 5 are shown, then "..." because 5 is less than 7.
                    // With 3 subfolders all are shown with no ellipsis. Files are listed only when
                    // there are no subfolders.
                    StringBuilder sb = new StringBuilder();
                    DirectoryInfo[] directories = directory.GetDirectories();
                    FileInfo[] files = directory.GetFiles();
                    int length = 0;
                    if (directories.Length == 0 && files.Length == 0)
                    {
                        sb.Append("Folder is empty");
                    }
                    else if (directories.Length > 0)
                    {
                        sb.Append(directory.Name);
                        sb.Append(Environment.NewLine);
                        sb.Append("Folders: ");
                        sb.Append(Environment.NewLine);
                        length = Math.Min(5, directories.Length - 1);
                        for (int i = 0; i <= length; i++)
                        {
                            sb.Append(directories[i].Name);
                            if (i < length) { sb.Append(", "); }
                        }
                        if (length < directories.Length - 1) { sb.Append("..."); }
                    }
                    else if (files.Length > 0)
                    {
                        sb.Append(directory.Name);
                        sb.Append(Environment.NewLine);
                        sb.Append("Files: ");
                        sb.Append(Environment.NewLine);
                        length = Math.Min(5, files.Length - 1);
                        for (int i = 0; i <= length; i++)
                        {
                            sb.Append(files[i].Name);
                            if (i < length) { sb.Append(", "); }
                        }
                        if (length < files.Length - 1) { sb.Append("..."); }
                    }
                    e.ToolTipText = sb.ToString();
                }
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }

        private void _listFiles_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                UltraListView list = sender as UltraListView;
                // Acts when an active item is not being edited, or when anything is selected.
                if ((list.ActiveItem != null && !list.ActiveItem.IsInEditMode) || list.SelectedItems.Count > 0)
                {
                    if (e.KeyData != Keys.Return)
                    {
                        if (e.KeyData == Keys.Delete && (list.ActiveItem == null || !list.ActiveItem.IsInEditMode) && ALLOW_FILE_DELETE)
                        {
                            IGMenuItem item = new IGMenuItem("Delete");
                            if (list.ActiveItem != null)
                            {
                                item.Tag = list.ActiveItem;
                            }
                            else if (list.SelectedItems.Count > 0)
                            {
                                item.Tag = list.SelectedItems[0];
                            }
                            MenuItem_Click(item, EventArgs.Empty);
                            e.Handled = true;
                            // The flag suppresses the key press that follows the handled Delete.
                            _eatNextKeyPress = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }

        private void _listFiles_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_eatNextKeyPress)
            {
                // Consumes one key press after a handled Delete or F2 and then resets the flag.
                _eatNextKeyPress = false;
                e.Handled = true;
            }
        }

        private void _listFiles_KeyUp(object sender, KeyEventArgs e)
        {
            // Keyboard moves change the selection, so the totals and the tool states are
            // recalculated on every key release.
            this.UpdateStatusBar();
        }

        /// <summary>
        /// Builds the context menu on a right click, and starts a rubber-band
        /// selection of items when the mouse is pressed over an empty area.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _listFiles_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Presses within 15 pixels of the list's right edge are ignored entirely.
                if (e.X < _listFiles.Width - 15)
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        Point screenPt = new Point(e.X, e.Y);
                        UltraListView list = sender as UltraListView;
                        UltraListViewItem item = list.ItemFromPoint(screenPt, true);
                        if (item != null)
                        {
                            // A right click on an item outside the selection makes it the only
                            // selected item; a right click inside a multi-selection keeps the
                            // selection.
                            if (!_listFiles.SelectedItems.Contains(item))
                            {
                                _listFiles.SelectedItems.Clear();
                                _listFiles.SelectedItems.Add(item);
                            }

                            PopulateListViewContextMenu(item);
                            return;
                        }
                        else
                        {
                            // Walks up the element tree from the pointer; a column header element
                            // gets the column menu.
                            UIElement e2 = list.UIElement.ElementFromPoint(screenPt);
                            while (e2 != null)
                            {
                                UltraListViewColumnHeaderUIElement column = e2 as UltraListViewColumnHeaderUIElement;
                                if (column != null)
                                {
                                    UltraListViewColumnBase col = column.Column;
                                    PopulateListViewContextMenu(col);
                                    return;
                                }
                                e2 = e2.Parent;
                            }

                            // An empty area gets the view menu, and the code then continues below
                            // into starting a rubber band.
                            PopulateListViewContextMenu(list.View);
                        }
                    }

                    // A press on empty space clears the selection and starts a rubber band at the
                    // pointer.
                    UltraListViewItem clickedItem = _listFiles.ItemFromPoint(e.Location, true);
                    if (clickedItem == null)
                    {
                        //
                        // Signal that we are to rubber-band the selection
                        // and clear the currently selected items.
                        //
                        if (_listFiles.SelectedItems.Count > 0)
                        {
                            _listFiles.SelectedItems.Clear();
                            _listFiles.ActiveItem = null;
                            _listFiles.Refresh();
                        }

                        Point screenPt = new Point(e.X, e.Y);
                        _selectRectangle = new Rectangle(screenPt.X, screenPt.Y, screenPt.X, screenPt.Y);
                        // The start point is kept in screen coordinates for the reversible frame.
                        _selectPt1 = _listFiles.PointToScreen(screenPt);
                        _selectPt2 = _selectPt1;
                        DrawRectangle(_selectPt1, _selectPt2);
                        _selectDrag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Updates the status bar and ends a rubber-band selection.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _listFiles_MouseUp(object sender, MouseEventArgs e)
        {
            // Selection may have changed by click or drag, so the totals and tools are updated
            // first.
            this.UpdateStatusBar();

            if (_selectDrag)
            {
                // Redrawing the last frame erases it before the final rectangle is recorded.
                DrawRectangle(_selectPt1, _selectPt2);

                _selectRectangle = new Rectangle(_selectPt1, new Size(_selectPt2.X - _selectPt1.X, _selectPt2.Y - _selectPt1.Y));

                _listFiles.Invalidate();
                _listFiles.Refresh();
            }

            // Clearing the flag ends the drag even when no drag was running.
            _selectDrag = false;
        }

        /// <summary>
        /// Closes the image preview when leaving its item, and selects the
        /// items covered by a rubber-band selection in progress.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _listFiles_MouseMove(object sender, MouseEventArgs e)
        {
            //
            // Manage Tooltip Preview of Images on Mouseover
            //
            if (_toolTipItem != null)
            {
                // The preview closes as soon as the pointer leaves the item it belongs to, and its
                // image is disposed.
                UltraListViewItem item = _listFiles.ItemFromPoint(e.Location);
                if (item != _toolTipItem)
                {
                    Image previewImage = _previewImage.Image as Image;
                    _previewImage.Image = null;
                    if (previewImage != null) { previewImage.Dispose(); }
                    _imagePopup.Close();
                    _toolTipItem = null;
                    Cursor.Current = Cursors.Default;
                }
            }

            //
            // Check if user is performing the rubber banding dragging operation
            //
            if (_selectDrag)
            {
                //
                // Initialize a generic variable for the new point of selection
                //
                Point screenPt = _listFiles.PointToScreen(e.Location);
                // Erases the previous frame before moving the end point.
                DrawRectangle(_selectPt1, _selectPt2);

                _selectPt2 = new Point(screenPt.X, screenPt.Y);
                // Keeps the band at least 10 pixels in each direction from the start.
                _selectPt2 = AdjustPt2(_selectPt1, _selectPt2);

                //
                // Perform Refresh and repaint mouse over selection to signal
                // where it is that the control is currently located
                _listFiles.Invalidate();
                // The list repaints its new selection, then the frame is drawn again on top.
                _listFiles.Refresh();
                DrawRectangle(_selectPt1, _selectPt2);

                //
                // Display the selection rectangle
                //
                _selectRectangle = _listFiles.RectangleToClient(new Rectangle(_selectPt1, new Size(_selectPt2.X - _selectPt1.X,
                                                                             _selectPt2.Y - _selectPt1.Y)));

                // A drag up or left gives a negative size; moving the origin by that size puts it
                // at the top-left corner. Start 200 and end 150 give width -50, so X becomes 150,
                // and the loops use Math.Abs of the width to scan up to 200.
                if (_selectRectangle.Width < 0)
                {
                    _selectRectangle.X += _selectRectangle.Width;
                }
                if (_selectRectangle.Height < 0)
                {
                    _selectRectangle.Y += _selectRectangle.Height;
                }

                // The selection is rebuilt from scratch on every move, so shrinking the band
                // deselects items.
                _listFiles.SelectedItems.Clear();
                // Outside Details, the band is sampled on a 10-pixel grid and each item hit is
                // added.
                if (_listFiles.View != UltraListViewStyle.Details)
                {
                    for (int i = _selectRectangle.Y; i < _selectRectangle.Y + Math.Abs(_selectRectangle.Height); i += 10)
                    {
                        for (int j = _selectRectangle.X; j < _selectRectangle.X + Math.Abs(_selectRectangle.Width); j += 10)
                        {
                            Point point = new Point(j, i);
                            UltraListViewItem item = _listFiles.ItemFromPoint(point, true);
                            if (item != null && !_listFiles.SelectedItems.Contains(item))
                            {
                                _listFiles.SelectedItems.Add(item);
                            }
                        }
                    }
                }
                else
                {
                    // In Details, rows span the width, so only x = 15 is sampled, every 10 pixels
                    // down the band.
                    for (int i = _selectRectangle.Y; i < _selectRectangle.Y + Math.Abs(_selectRectangle.Height); i += 10)
                    {
                        Point point = new Point(15, i);
                        UltraListViewItem item = _listFiles.ItemFromPoint(point, true);
                        if (item != null && !_listFiles.SelectedItems.Contains(item))
                        {
                            _listFiles.SelectedItems.Add(item);
                        }
                    }
                }
            }
        }
        #endregion Directory and File List View Events

        #region Navigation Bar Events

        /// <summary>
        /// Called when the selected location is changed.
        /// Handles the SelectedLocationChanged event from NavigationBar.
        /// </summary>
        private void _navBarDirectories_SelectedLocationChanged(object sender, Infragistics.Win.Misc.UltraWinNavigationBar.SelectedLocationChangedEventArgs e)
        {
            // Every location created by this control carries its tree node; the NavigationBar
            // source stops Navigate from moving the bar again.
            UltraTreeNode navigateTo = e.SelectedLocation.Tag as UltraTreeNode;
            this.Navigate(navigateTo, NavigateSource.NavigationBar);
        }

        /// <summary>
        /// Handles a path typed into the navigation bar that could not be
        /// parsed, by navigating to it as a directory.
        /// </summary>
        private void _navBarDirectories_NavigationPathParseError(object sender, Infragistics.Win.Misc.UltraWinNavigationBar.NavigationPathParseErrorEventArgs e)
        {
            try
            {
                // A typed path the bar cannot resolve is tried as a file system path through
                // SetDirectory.
                this.SetDirectory(e.Path);
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
            }

            // The bar's own error box is suppressed and its edit mode ends, whether or not
            // SetDirectory found the path.
            e.DisplayErrorMessage = false;
            e.StayInEditMode = false;
        }

        #endregion Navigation Bar Events

        #region Toolbar Events

        /// <summary>
        /// Handles all toolbar operations asscoiated with the file list toolbar
        /// such as going up a directory, creating a new directory, etc.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _toolbarLocalFiles_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            SelectedNodesCollection navigateTo = null;
            DirectoryInfo directory = null;
            UltraListViewItem item = null;
            switch (e.Tool.Key)
            {
                case "Refresh":
                    // Re-navigates the selected node through RefreshAll.
                    this.RefreshAll();
                    break;
                case "Up Directory":
                    // Selects the parent of the first selected node; the root Desktop node has no
                    // parent, so nothing happens there.
                    navigateTo = this._treeDirectories.SelectedNodes;
                    UltraTreeNode node = navigateTo[0];
                    UltraTreeNode parent = node.Parent;
                    if (parent != null)
                    {
                        parent.BringIntoView();
                        parent.Selected = true;
                    }
                    break;
                case "New Directory":
                    navigateTo = this._treeDirectories.SelectedNodes;
                    string currentPath = null;
                    // Only nodes with a folder Tag can receive a new folder; for My Computer the
                    // tool does nothing.
                    DirectoryInfo dir = navigateTo[0].Tag as DirectoryInfo;
                    if (dir == null) { break; }
                    currentPath = dir.FullName;
                    // The path is made to end in a backslash before CreateDirectory appends the
                    // new name.
                    if (currentPath.Substring(currentPath.Length - 1) != "\\")
                    {
                        currentPath += "\\";
                    }
                    directory = this.CreateDirectory(currentPath);
                    // The new row is built with all five sub-items, like rows added by
                    // UpdateFileList.
                    UltraListViewSubItem[] dirSubItemArray = new UltraListViewSubItem[_listFiles.SubItemColumns.Count];
                    for (int y = 0; y < dirSubItemArray.Length; y++)
                    {
                        dirSubItemArray[y] = new UltraListViewSubItem();
                    }

                    dirSubItemArray[0].Value = null;
                    dirSubItemArray[1].Value = "File Folder";
                    dirSubItemArray[2].Value = directory.LastWriteTime;
                    dirSubItemArray[3].Value = directory.CreationTime;
                    dirSubItemArray[4].Value = FileSystemSupport.GetDisplayString(directory.Attributes);

                    item = new UltraListViewItem(directory.Name, dirSubItemArray);
                    item.Tag = directory;

                    _listFiles.Items.Add(item);
                    this.AssignItemsToGroups();
                    _listFiles.ActiveItem = item;
                    item.BringIntoView();
                    _listFiles.Refresh();
                    // Editing starts at once, so naming the folder goes through
                    // _listFiles_ItemExitingEditMode like any rename.
                    item.BeginEdit();
                    break;
                case "Rename":
                    if (_listFiles.SelectedItems.Count == 0) { return; }
                    // Renames the most recently added entry of the selection.
                    UltraListViewItem renameItem = _listFiles.SelectedItems[_listFiles.SelectedItems.Count - 1];
                    renameItem.BeginEdit();
                    break;
                case "Delete":
                    if (_listFiles.SelectedItems.Count == 0) { return; }
                    string message = "Are you sure you want to delete the specified items?";
                    DialogResult result = MessageBox.Show(message, "Delete Selected Files", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            UltraListViewSelectedItemsCollection temp = _listFiles.SelectedItems;
                            // Walks the selection backwards because removing a row from Items also
                            // removes it from the selection collection.
                            for (int i = temp.Count - 1; i >= 0; i--)
                            {
                                UltraListViewItem listItem = temp[i];
                                // Ends any open edit, applying its text, before the row is
                                // deleted.
                                listItem.EndEdit(true);
                                if (this.FileSystemSupport.DeleteFileSystemObject(listItem))
                                {
                                    _listFiles.Items.Remove(listItem);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            DisplayErrorMessage(string.Format("An error was encountered deleting the selected item(s). \n\n{0}", ex.Message));
                        }
                    }
                    // Re-navigates after the dialog, whatever the answer.
                    RefreshAll();
                    break;
                case "Upload":
                    if (_connectionsAvailable != null)
                    {
                        TransferObjectCollection connections = _connectionsAvailable(this, new EventArgs());
                        // Exactly one connection uploads at once. Any other count, zero included,
                        // fills the popup tree with one node per connection, keyed "0", "1" and so
                        // on and tagged with the connection; _treeConnections_AfterSelect finishes
                        // the upload.
                        if (connections.Count == 1)
                        {
                            UploadSelectedItems(connections[0].Connection);
                        }
                        else
                        {
                            _treeConnections.Nodes.Clear();
                            int key = 0;
                            foreach (TransferObject connection in connections)
                            {
                                string connectionName = connection.Connection.ServerAddress;
                                FavoriteSettings favorite = connection.TransferSettings as FavoriteSettings;
                                if (favorite != null)
                                {
                                    connectionName = favorite.Name;
                                }
                                UltraTreeNode newNode = _treeConnections.Nodes.Add(key.ToString(), connectionName);
                                newNode.Tag = connection.Connection;

                                key++;
                            }
                            this._connectionsPopup.Show();
                        }
                    }
                    break;
                default:
                    break;
            }

        }

        private void _treeConnections_AfterSelect(object sender, SelectEventArgs e)
        {
            // Only a single new selection is used as the target.
            _treeConnections.Refresh();

            UltraTreeNode transferToSelection = e.NewSelections.Count == 1 ? e.NewSelections[0] : null;

            // The nodes are cleared on every selection, so the popup holds choices only until one
            // is picked.
            _treeConnections.Nodes.Clear();
            if (transferToSelection == null) { return; }

            SecureFTPConnection connection = transferToSelection.Tag as SecureFTPConnection;
            if (connection != null)
            {
                // Uploads the list's current selection to the chosen connection, then closes the
                // popup.
                this.UploadSelectedItems(connection);
            }
            this._connectionsPopup.Close();
        }
        #endregion Toolbar Events

        private void file_TransferFinished(object sender, EnterpriseDT.Net.Ftp.FTPFileTransferEventArgs e)
        {
            // Only successful transfers of files marked IsNew add a row to the list.
            if (e.Succeeded)
            {
                FTPFile file = sender as FTPFile;
                if (file.IsNew)
                {
                    if (this._listFiles.InvokeRequired)
                    {
                        // Marshals through the delegate cached in the constructor, since transfer
                        // events can arrive on another thread.
                        this._listFiles.Invoke(this._updateFileList, file);
                    }
                    else
                    {
                        this.UpdateFileList(file);
                    }
                }
            }
        }

        private void file_Decrypted(object sender, FTPFileDecryptedEventArgs e)
        {
            if (e.Succeeded)
            {
                FTPFile file = sender as FTPFile;
                // The file's RemoteName becomes the name reported by the event before the row is
                // added, so the list shows that name.
                file.RemoteName = e.Name;

                if (file.IsNew)
                {
                    if (this._listFiles.InvokeRequired)
                    {
                        this._listFiles.Invoke(new SafeUpdateFileListDelegate(UpdateFileList), file);
                    }
                    else
                    {
                        this.UpdateFileList(file);
                    }
                }
            }
        }

        #region ContextMenu Events

        private void MenuItem_Click(object sender, EventArgs e)
        {
            // Dispatches on the clicked item's Tag type: a view style, the ShowGroups string, a
            // column, a connection, or a list item.
            IGMenuItem parent = sender as IGMenuItem;
            if (parent != null)
            {
                if (parent.Tag is UltraListViewStyle)
                {
                    // The menu is rebuilt on every right click, so only the clicked entry's check
                    // mark needs setting.
                    parent.Checked = true;
                    UltraListViewStyle newView = (UltraListViewStyle)parent.Tag;
                    UltraListViewStyle currentView = _listFiles.View;
                    _listFiles.View = newView;
                    //
                    // Reset the image to whatever size is now being rendered
                    //
                    if (currentView == UltraListViewStyle.Details || currentView == UltraListViewStyle.List)
                    {
                        switch (newView)
                        {
                            case UltraListViewStyle.Tiles:
                            case UltraListViewStyle.Thumbnails:
                            case UltraListViewStyle.Icons:
                                this.ResetAppearance(true);
                                break;
                            default:
                                break;
                        }
                    }
                    else if (currentView == UltraListViewStyle.Thumbnails)
                    {
                        this.ResetAppearance();
                    }
                    // Entering Thumbnails starts the preview thread; the new view is then saved to
                    // settings.
                    if (_listFiles.View == UltraListViewStyle.Thumbnails)
                    {
                        Thread thumbThread = new Thread(new ThreadStart(AssignImagesForPreview));
                        thumbThread.Start();
                    }

                    _appSettings.LocalView = newView;
                    _appSettings.Save();
                }
                else if (parent.Tag is string && (string)parent.Tag == "ShowGroups")
                {
                    // Toggles grouping, saves it, and regroups; turning it off clears the groups.
                    _listFiles.ShowGroups = !_listFiles.ShowGroups;
                    _appSettings.LocalViewShowGroups = _listFiles.ShowGroups;
                    _appSettings.Save();
                    this.AssignItemsToGroups();
                }
                else if (parent.Tag is UltraListViewColumnBase)
                {
                    // A column item inside the "Arrange Icons By" submenu changes sorting; a
                    // column item directly on the menu comes from the header menu and toggles
                    // visibility.
                    if (parent.Parent != _contextFiles)
                    {
                        IGMenuItem item = parent.Parent as IGMenuItem;
                        if (item.Tag is string && (string)item.Tag == "ArrangeIconsBy")
                        {
                            UltraListViewColumnBase col = parent.Tag as UltraListViewColumnBase;
                            // Descending flips to Ascending, and anything else becomes Descending,
                            // so the first click on an unsorted column sorts descending. Grouping
                            // follows that column, and the choice is saved.
                            col.Sorting = col.Sorting == Sorting.Descending ? Sorting.Ascending : Sorting.Descending;
                            this.AssignItemsToGroups(col);
                            _appSettings.LocalGroupCol = col.Key;
                            _appSettings.LocalGroupSorting = col.Sorting;
                            _appSettings.Save();
                        }
                    }
                    else
                    {
                        UltraListViewSubItemColumn subItemColumn = parent.Tag as UltraListViewSubItemColumn;
                        if (subItemColumn != null)
                        {
                            // Details visibility toggles, and tiles and tooltip visibility follow
                            // it.
                            subItemColumn.VisibleInDetailsView = subItemColumn.VisibleInDetailsView == DefaultableBoolean.False ?
                                DefaultableBoolean.True :
                                DefaultableBoolean.False;

                            subItemColumn.VisibleInTilesView = subItemColumn.VisibleInDetailsView;
                            subItemColumn.VisibleInToolTip = subItemColumn.VisibleInDetailsView;
                        }
                    }
                }
                else if (parent.Tag is SecureFTPConnection)
                {
                    // A connection sub-item uploads the list's current selection to that
                    // connection.
                    UploadSelectedItems(parent.Tag as SecureFTPConnection);
                }
                else if (parent.Tag is UltraListViewItem)
                {
                    UltraListViewItem item = parent.Tag as UltraListViewItem;
                    if (parent.Text == "Delete")
                    {
                        string message = "Are you sure you want to delete the specified items?";
                        DialogResult result = MessageBox.Show(message, "Delete Selected Files", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (result == DialogResult.Yes)
                        {
                            try
                            {
                                // Deletes every selected row, not only the tagged one, walking
                                // backwards for the same reason as the toolbar Delete.
                                UltraListViewSelectedItemsCollection temp = _listFiles.SelectedItems;
                                for (int i = temp.Count - 1; i >= 0; i--)
                                {
                                    UltraListViewItem listItem = temp[i];
                                    if (this.FileSystemSupport.DeleteFileSystemObject(listItem))
                                    {
                                        _listFiles.Items.Remove(listItem);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                DisplayErrorMessage(string.Format("An error was encountered deleting the selected item(s). \n\n{0}", ex.Message));
                            }
                        }
                        // Re-navigates after the dialog, whatever the answer.
                        RefreshAll();
                    }
                    else if (parent.Text == "Rename")
                    {
                        item.BeginEdit();
                    }
                    else if (parent.Text == "Upload")
                    {
                        if (_connectionsAvailable != null)
                        {
                            TransferObjectCollection connections = _connectionsAvailable(this, new EventArgs());
                            // The Upload item itself acts only with exactly one connection; with
                            // several, its sub-items carry the connections.
                            if (connections.Count == 1)
                            {
                                UploadSelectedItems(connections[0].Connection);
                            }
                        }
                    }
                    else if (parent.Text == "Refresh")
                    {
                        this.RefreshAll();
                    }
                }
            }
        }

        private void TreeMenuItem_Click(object sender, EventArgs e)
        {
            IGMenuItem parent = sender as IGMenuItem;
            if (parent != null)
            {
                // A connection sub-item's parent is the Upload item, whose Tag holds the tree
                // node, so the whole folder is queued recursively.
                if (parent.Tag is SecureFTPConnection)
                {
                    SecureFTPConnection connection = parent.Tag as SecureFTPConnection;
                    UltraTreeNode item = parent.Parent.Tag as UltraTreeNode;
                    DirectoryInfo dir = item.Tag as DirectoryInfo;
                    if (dir != null)
                    {
                        long totalFiles = QueueDirectoryForUpload(dir, connection, connection.ServerDirectory);
                        if (totalFiles == 0)
                        {
                            MessageBox.Show("No files exist in the chosen directory or any of its sub-directories. Please select file(s) to upload.",
                                            "No Files Selected",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                        }
                    }
                }
                else if (parent.Tag is UltraTreeNode)
                {
                    UltraTreeNode item = parent.Tag as UltraTreeNode;
                    if (parent.Text == "Delete")
                    {
                        // The confirmation names the folder by its node text.
                        string message = string.Format("Are you sure you want to delete the {0} directory?", item.Text);
                        DialogResult result = MessageBox.Show(message, "Delete Selected Directory", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (result == DialogResult.Yes)
                        {
                            try
                            {
                                // The node is removed only when the delete succeeds; RefreshAll
                                // then runs only after a Yes answer.
                                if (this.FileSystemSupport.DeleteFileSystemObject(item))
                                {
                                    item.Remove();
                                }
                            }
                            catch (Exception ex)
                            {
                                DisplayErrorMessage(string.Format("An error was encountered deleting the selected directory. \n\n{0}", ex.Message));
                            }

                            RefreshAll();
                        }
                    }
                    else if (parent.Text == "Rename")
                    {
                        // Editing ends in _treeDirectories_ValidateLabelEdit, which checks the
                        // name and renames the folder on disk.
                        item.BeginEdit();
                    }
                    else if (parent.Text == "Upload")
                    {
                        if (_connectionsAvailable != null)
                        {
                            TransferObjectCollection connections = _connectionsAvailable(this, new EventArgs());
                            // Uploads directly only with exactly one connection, to its server
                            // directory, showing a message when the folder tree has no files.
                            if (connections.Count == 1)
                            {
                                DirectoryInfo dir = item.Tag as DirectoryInfo;
                                if (dir != null)
                                {
                                    long totalFiles = QueueDirectoryForUpload(dir, connections[0].Connection, connections[0].Connection.ServerDirectory);
                                    if (totalFiles == 0)
                                    {
                                        MessageBox.Show("No files exist in the chosen directory or any of its sub-directories. Please select file(s) to upload.",
                                                        "No Files Selected",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Information);
                                    }
                                }
                            }
                        }
                    }
                    else if (parent.Text == "Refresh")
                    {
                        this.RefreshAll();
                    }
                }
            }
        }

        #endregion ContextMenu Events
    }
}
