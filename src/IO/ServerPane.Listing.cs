/*
 * Browses a remote FTP server inside a Windows Forms pane: it fills a directory tree, a navigation
 * bar and a file list from server listings, builds context menus and groups list items. Listings
 * are stored per remote path in FileCache, and _cacheIdent holds a flag per path saying whether
 * the stored listing can be reused. PopulateChildFolders fetches or reuses a folder's listing and
 * adds its subfolders. PopulateListView then reads that same cached listing to build the list
 * rows, so it expects the folder to have been populated first. Work that may run off the UI thread
 * is marshalled with Invoke before it touches controls.
 */
namespace Garvito.FTP.IO {
    using System;
    using System.IO;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml.Serialization;
	
	using EnterpriseDT.Net.Ftp;
    using Infragistics.Win.UltraWinTree;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinListView;
    using log4net;
    using Garvito.FTP;
    using Microsoft.Win32;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win;
    using Infragistics.Win.IGControls;
    using Infragistics.Win.UltraWinStatusBar;

    public partial class ServerPane : System.Windows.Forms.UserControl {
        /// <summary>
        /// Populate FTP tree node.
        /// </summary>
        /// <param name="node"></param>
        private void PopulateChildFolders(UltraTreeNode node) {
            // Finds the navigation bar entry whose path matches the tree node's full path. Both
            // the tree node and that entry are passed on so they can be refilled together.
            UltraNavigationBarLocation location = _navBarDirectories.FromFullPath(node.FullPath);
            PopulateChildFolders(node, location);
        }

        /// <summary>
        /// Populate FTP tree node.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="location"></param>
        private void PopulateChildFolders(UltraTreeNode node, UltraNavigationBarLocation location) {
            // Nothing happens without a navigation bar location, because each subfolder needs both
            // a tree node and a location entry.
            try {
                if (location == null)
                    return;

                // True when this path has been listed before and no refresh has marked it stale
                // since. It stays false on a first visit, or after RefreshCurrentLocation has
                // cleared the flag.
                bool cached = false;

                // The node's Tag must be an FTPFile, since this cast fails on any other tag.
                EnterpriseDT.Net.Ftp.FTPFile ftpFile = (EnterpriseDT.Net.Ftp.FTPFile)node.Tag;
                string path = ftpFile.Path;

                try {
                    // The flag is read before it is overwritten. A path seen for the first time is
                    // stored as true but read here as false, so it is still fetched from the
                    // server this time.
                    if (_cacheIdent.ContainsKey(path)) {
                        cached = _cacheIdent[path];
                    } else {
                        _cacheIdent.Add(path, true);
                    }
                } catch {
                    // swallow exception
                }
                // Sets the flag whatever the branch above did, so the next visit reuses the
                // listing until a refresh clears the flag.
                _cacheIdent[path] = true;

                // Clear child folders.
                node.Nodes.Clear();
                // Both child collections are emptied, so repeated calls rebuild the children
                // rather than adding duplicates.
                location.Locations.Clear();
                    
                // Get FTPFile instance from tag, ensure it's valid.
                EnterpriseDT.Net.Ftp.FTPFile file = node.Tag as EnterpriseDT.Net.Ftp.FTPFile;
                if (file != null) {
                    EnterpriseDT.Net.Ftp.FTPFile[] listing = null;
                        
                    try {
                        // Reserves a cache slot holding null, so the indexer read below finds the
                        // key. A null entry also forces a fetch even when the flag says the path
                        // is cached.
                        if (!FileCache.ContainsKey(path)) {
                            FileCache.Add(path, listing);
                        }

                    } catch {
                        // Swallow error.
                    }
                    
                    listing = FileCache[path];

                    // Fetches from the server when the path is not flagged as cached, or when
                    // nothing has been stored for it yet.
                    if (!cached || listing == null) {
                        // The connection has one shared working directory. It is saved here so the
                        // finally block can put it back.
                        string originalServerDirectory = _connection.ServerDirectory;
                        bool directoryChange = false;

                        try {
                            // Obtain file listing.
                            FileListBytesTransferred = 0;
                            // Progress reporting for the listing is switched on and the handler
                            // attached only for this call. FileListBytesTransferred is reset
                            // first, so it counts just this listing.
                            _connection.TransferNotifyListings = true;
                            _connection.BytesTransferred += new BytesTransferredHandler(_connection_BytesTransferred);
                            // The working directory is changed only if it differs from the
                            // folder's path. directoryChange records this, so the restore in
                            // finally runs only when a change was made.
                            if (_connection.ServerDirectory != file.Path) {
                                directoryChange = true;
                                _connection.ServerDirectory = file.Path;
                            }
                            // Lists the connection's current directory, which at this point is the
                            // folder being populated.
                            listing = _connection.GetFileInfos();
                        }
                        finally {
                            // Runs even when the listing throws. The connection keeps its earlier
                            // directory and handler state, and the exception still reaches the
                            // caller.
                            if (directoryChange) {
                                _connection.ServerDirectory = originalServerDirectory;
                            }
                            _connection.BytesTransferred -= new BytesTransferredHandler(_connection_BytesTransferred);
                            _connection.TransferNotifyListings = false;
                        }

                        // Assign or update listing.
                        FileCache[path] = listing;
                    }

                    // Add child folders.
                    foreach (EnterpriseDT.Net.Ftp.FTPFile ftpLocalFile in listing) {
                        // Skips the "." and ".." entries, so the tree never gets nodes that point
                        // back to the folder itself or to its parent.
                        if (ftpLocalFile.Name != "." && ftpLocalFile.Name != "..") {
                            // Only directories become tree nodes and navigation entries. Plain
                            // files are shown by PopulateListView instead.
                            if (ftpLocalFile.Dir) {
                                bool registered = false;

                                try {
                                    // A subfolder not yet known is registered as false, so its
                                    // first expansion fetches a listing. Paths already known keep
                                    // their flag, so a stale or fresh state set earlier is not
                                    // lost.
                                    if (_cacheIdent.ContainsKey(ftpLocalFile.Path)) {
                                        registered = true;
                                    }
                                } catch {
                                    // swallow exception
                                }
                                if (!registered) {
                                    // Register caching.
                                    _cacheIdent.Add(ftpLocalFile.Path, false);
                                }
                                
                                // Add new node to tree.
                                UltraTreeNode childNode = node.Nodes.Add();
                                // Node text is set through the _updateItemText delegate when
                                // _listFiles reports that the caller is off its thread. Otherwise
                                // it is set directly.
                                if (_listFiles.InvokeRequired) {
                                    _listFiles.Invoke(_updateItemText, new object[] { childNode, ftpLocalFile.Name });
                                } else {
                                    childNode.Text = ftpLocalFile.Name;
                                }
                                childNode.Tag = ftpLocalFile;

                                // Add new folder to left navigation bar.
                                string locationName = ftpLocalFile.Name.Replace('\\', '_');
                                UltraNavigationBarLocation childLocation = location.Locations.Add(null, locationName);
                                // Links the navigation entry back to its tree node, so picking a
                                // location can find the matching node and FTPFile.
                                childLocation.Tag = childNode;
                            }
                        }
                    }

                    // Ensure new node is selected and selection is visible.
                    _treeDirectories.Invoke(_updateActiveNode, new object[] { node });
                }
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Populate FTP list view.
        /// </summary>
        /// <param name="node"></param>
        private void PopulateListView(UltraTreeNode node) {
            // Nothing is shown for a missing node or an untagged node.
            if (node == null || node.Tag == null)
                return;

            EnterpriseDT.Net.Ftp.FTPFile ftpFile = (EnterpriseDT.Net.Ftp.FTPFile)node.Tag;
            string path = ftpFile.Path;

            // Running total of the file sizes in kilobytes, as rounded below. Folders add nothing
            // to it.
            long totalSize = 0;

            try {
                _listFiles.BeginUpdate();

                // Create temporary collections to hold items.
                ArrayList folders = new ArrayList();
                // Folders and files are collected into separate lists and handed to
                // SafePopulateListView as two groups.
                ArrayList files = new ArrayList();

                // Get FTPFile instance from tag, ensure it's valid.
                EnterpriseDT.Net.Ftp.FTPFile file = node.Tag as EnterpriseDT.Net.Ftp.FTPFile;
                if (file != null) {
                    EnterpriseDT.Net.Ftp.FTPFile[] listing = null;

                    try {
                        // Reads the listing that PopulateChildFolders stored for this path. A
                        // failed lookup is ignored and leaves listing as null.
                        listing = FileCache[path];
                    } catch {
                    }

                    foreach (EnterpriseDT.Net.Ftp.FTPFile ftpFileIterator in listing) {
                        if (ftpFileIterator.Dir) {
                            if (ftpFileIterator.Name != "." && ftpFileIterator.Name != "..") {
                                // Create item's subitems.
                                UltraListViewSubItem[] subitems = new UltraListViewSubItem[_listFiles.SubItemColumns.Count];
                                for (int subitemCounter = 0; subitemCounter < subitems.Length; subitemCounter++) {
                                    subitems[subitemCounter] = new UltraListViewSubItem();
                                }

                                // Assign subitems values.
                                subitems[0].Value = null;
                                subitems[1].Value = "File Folder";
                                subitems[2].Value = ftpFileIterator.LastModified;
                                // Both date columns receive the same LastModified value, because
                                // the listing gives only one timestamp.
                                subitems[3].Value = ftpFileIterator.LastModified;
                                subitems[4].Value = ftpFileIterator.Permissions;

                                // Create item.
                                UltraListViewItem item = new UltraListViewItem(ftpFileIterator.Name, subitems);
                                item.Tag = ftpFileIterator;

                                // Add item to our temp items collection.
                                folders.Add(item);
                            }
                        } else {
                            // Create item's subitems.
                            UltraListViewSubItem[] subitems = new UltraListViewSubItem[_listFiles.SubItemColumns.Count];
                            for (int subitemCounter = 0; subitemCounter < subitems.Length; subitemCounter++) {
                                subitems[subitemCounter] = new UltraListViewSubItem();
                            }

                            // Assign subitem values.
                            subitems[0].Value = (long)Math.Ceiling(ftpFileIterator.Size / 1024.00); // size.
                            string type = "";
                            // The type label comes from the extension. "report.txt" gives "TXT
                            // File", while a name with no extension, such as "README", gives
                            // "File".
                            if (Path.GetExtension(ftpFileIterator.Name).Length != 0) {
                                type = Path.GetExtension(ftpFileIterator.Name).Substring(1).ToUpper() + " File";
                            } else {
                                type = "File";
                            }
                            subitems[1].Value = type;
                            subitems[2].Value = ftpFileIterator.LastModified;
                            subitems[3].Value = ftpFileIterator.LastModified;
                            subitems[4].Value = ftpFileIterator.Permissions;

                            // Create item.
                            UltraListViewItem item = new UltraListViewItem(ftpFileIterator.Name, subitems);
                            item.Tag = ftpFileIterator;

                            // Update size of visible files.
                            totalSize += (long)subitems[0].Value;

                            // Set item image.
                            SetAppearance(item);

                            // Add item to our temp items collection.
                            files.Add(item);
                        }
                    }
                    
                    // Fill the list view on the UI thread.
                    if (_listFiles.InvokeRequired) {
                        _listFiles.Invoke(new SafePopulateListViewDelegate(SafePopulateListView), new object[] { 
                            folders, files, totalSize 
                        });
                    }
                    else {
                        SafePopulateListView(folders, files, totalSize);
                    }
                }
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Display appropriate context menu for a left navigation bar entry.
        /// </summary>
        private void PopulateTreeViewContextMenu(object context) {
            try {
                // Clear existing items.
                _contextFiles.MenuItems.Clear();
                IGMenuItem menu = null;

                // Repopulate context menu based on contextual tag.
                if (context is UltraTreeNode) {
                    UltraTreeNode node = context as UltraTreeNode;

                    menu = new IGMenuItem("Delete", TreeMenuItem_Click);
                    // Each item carries the node in its Tag, so TreeMenuItem_Click knows which
                    // folder the action applies to.
                    menu.Tag = node;
                    // Delete, Rename and Download follow their permission values. Refresh and
                    // Change Permissions stay enabled.
                    menu.Enabled = ALLOW_FILE_DELETE;
                    _contextFiles.MenuItems.Add(menu);

                    menu = new IGMenuItem("Rename", TreeMenuItem_Click);
                    menu.Tag = node;
                    menu.Enabled = ALLOW_FILE_RENAME;
                    _contextFiles.MenuItems.Add(menu);

                    menu = new IGMenuItem("Download", TreeMenuItem_Click);
                    menu.Enabled = AllowDownloadFromTree;
                    menu.Tag = node;
                    _contextFiles.MenuItems.Add(menu);

                    menu = new IGMenuItem("Refresh", TreeMenuItem_Click);
                    menu.Tag = node;
                    _contextFiles.MenuItems.Add(menu);

                    menu = new IGMenuItem("Change Permissions", TreeMenuItem_Click);
                    menu.Tag = node;
                    _contextFiles.MenuItems.Add(menu);
                }
            }
            catch (Exception ex) {
                if (_log.IsErrorEnabled) {
                    _log.Error(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Display appropriate context menu for the content pane.
        /// </summary>
        private void PopulateListViewContextMenu(object context) {
            try {
                _contextFiles.MenuItems.Clear();
                IGMenuItem menu = null;

                if (context is UltraListViewStyle) {
                    // Enum.GetNames and Enum.GetValues both return entries ordered by the
                    // constants' values, so index counter matches each label to its value.
                    string[] views = Enum.GetNames(typeof(UltraListViewStyle));
                    Array values = Enum.GetValues(typeof(UltraListViewStyle));
                    for (int counter = 0; counter < values.Length; counter++) {
                        menu = new IGMenuItem(views[counter], MenuItem_Click);
                        UltraListViewStyle value = (UltraListViewStyle)values.GetValue(counter);
                        menu.Tag = value;

                        // Checks the entry for the view that is currently active.
                        if (_listFiles.View == value) {
                            menu.Checked = true;
                        }

                        _contextFiles.MenuItems.Add(menu);
                    }

                    _contextFiles.MenuItems.Add(new IGMenuItem("-"));

                    IGMenuItem arrangeMenu = new IGMenuItem("Arrange Icons By");
                    arrangeMenu.Tag = "ArrangeIconsBy";
                    _contextFiles.MenuItems.Add(arrangeMenu);

                    // "Arrange Icons By" lists the main column and every sub-item column not
                    // hidden in details view. An entry is checked when that column is sorted.
                    menu = new IGMenuItem(_listFiles.MainColumn.TextResolved, MenuItem_Click);
                    menu.Tag = _listFiles.MainColumn;
                    menu.Checked = _listFiles.MainColumn.Sorting != Sorting.None;
                    arrangeMenu.MenuItems.Add(menu);

                    for (int subItemCounter = 0; subItemCounter < _listFiles.SubItemColumns.Count; subItemCounter++) {
                        UltraListViewSubItemColumn column = _listFiles.SubItemColumns[subItemCounter];
                        if (column.VisibleInDetailsView != DefaultableBoolean.False) {
                            menu = new IGMenuItem(column.TextResolved, MenuItem_Click);
                            menu.Tag = column;
                            menu.Checked = column.Sorting != Sorting.None;
                            arrangeMenu.MenuItems.Add(menu);
                        }
                    }

                    arrangeMenu.MenuItems.Add(new IGMenuItem("-"));

                    // The Tag string "ShowGroups" lets MenuItem_Click tell this toggle apart from
                    // the column entries.
                    IGMenuItem showGroups = new IGMenuItem("Show Groups", MenuItem_Click);
                    showGroups.Checked = _listFiles.ShowGroups;
                    showGroups.Tag = "ShowGroups";
                    arrangeMenu.MenuItems.Add(showGroups);
                } else if (context is UltraListViewItem) {
                    UltraListViewItem item = context as UltraListViewItem;

                    menu = new IGMenuItem("Delete", MenuItem_Click);
                    menu.Tag = item;
                    // Offers the same actions as the tree menu, but the download permission comes
                    // from AllowDownloadFromList.
                    menu.Enabled = ALLOW_FILE_DELETE;
                    _contextFiles.MenuItems.Add(menu);

                    menu = new IGMenuItem("Rename", MenuItem_Click);
                    menu.Tag = item;
                    menu.Enabled = ALLOW_FILE_RENAME;
                    _contextFiles.MenuItems.Add(menu);

                    menu = new IGMenuItem("Download", MenuItem_Click);
                    menu.Enabled = AllowDownloadFromList;
                    menu.Tag = item;
                    _contextFiles.MenuItems.Add(menu);

                    menu = new IGMenuItem("Refresh", MenuItem_Click);
                    menu.Tag = item;
                    _contextFiles.MenuItems.Add(menu);

                    menu = new IGMenuItem("Change Permissions", MenuItem_Click);
                    menu.Tag = item;
                    _contextFiles.MenuItems.Add(menu);
                } else if (context is UltraListViewColumnBase) {
                    menu = new IGMenuItem(_listFiles.MainColumn.TextResolved, MenuItem_Click);
                    menu.Tag = _listFiles.MainColumn;
                    // The main column is always checked and disabled, so it cannot be hidden.
                    menu.Checked = true;
                    menu.Enabled = false;
                    _contextFiles.MenuItems.Add(menu);

                    for (int subItemCounter = 0; subItemCounter < _listFiles.SubItemColumns.Count; subItemCounter++) {
                        UltraListViewSubItemColumn column = _listFiles.SubItemColumns[subItemCounter];
                        // A sub-item column is checked unless it is hidden in details view. A
                        // value of Default counts as visible.
                        bool ok = column.VisibleInDetailsView != DefaultableBoolean.False;

                        menu = new IGMenuItem(column.TextResolved, MenuItem_Click);
                        menu.Tag = column;
                        menu.Checked = ok;
                        _contextFiles.MenuItems.Add(menu);
                    }
                }
            }
            catch (Exception ex) {
                if (_log.IsErrorEnabled) {
                    _log.Error(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Toggle the loading label.
        /// </summary>
        /// <param name="visible"></param>
        private void SetLoadingLabelVisible(bool visible) {
            // When _showLoading is off, the label is never changed, so calls to hide it do nothing
            // too.
            if (_showLoading) {
                if (_lblLoading.InvokeRequired) {
                    // Off the UI thread, the call is handed to SafeLoadingLabelVisible and this
                    // method returns, so the label is never touched from a worker thread.
                    _lblLoading.Invoke(new SafeLoadingLabelVisibleDelegate(SafeLoadingLabelVisible), new object[] { visible });
                    return;
                }
                if (visible) {
                    // When shown, the label sits 10 pixels right of and 25 pixels below the list's
                    // top-left corner. This uses the list's location in its parent's coordinates.
                    _lblLoading.Location = new Point(_listFiles.Location.X + 10, _listFiles.Location.Y + 25);
                }
                _lblLoading.Visible = visible;
            }
        }

        /// <summary>
        /// Expand the specified tree node.
        /// </summary>
        /// <param name="node"></param>
        private void ExpandTreeNode(UltraTreeNode node) {
            // The BeforeExpand handler is detached for the expansion, so a programmatic expand
            // does not raise it. It is reattached afterwards.
            _treeDirectories.BeforeExpand -= new BeforeNodeChangedEventHandler(_treeDirectories_BeforeExpand);
            if (_treeDirectories.InvokeRequired) {
                // Invoke waits for the expansion to finish. The handler therefore cannot be
                // reattached while the node is still expanding on the UI thread.
                _treeDirectories.Invoke(new SafeExpandTreeNodeDelegate(SafeExpandTreeNode), new object[] { node });
            }
            else {
                node.Expanded = true;
            }
            _treeDirectories.BeforeExpand += new BeforeNodeChangedEventHandler(_treeDirectories_BeforeExpand);
        }

        /// <summary>
        /// Identify how we are grouping.
        /// </summary>
        private void AssignItemsToGroups() {
            try {
                // Groups by the first sorted sub-item column found. The main column is the
                // fallback, whether or not it is sorted.
                for (int subItemCounter = 0; subItemCounter < _listFiles.SubItemColumns.Count; subItemCounter++) {
                    UltraListViewSubItemColumn column = _listFiles.SubItemColumns[subItemCounter];
                    if (column.Sorting != Sorting.None) {
                        AssignItemsToGroups(column);
                        return;
                    }
                }

                //default to MainColumn
                AssignItemsToGroups(_listFiles.MainColumn);
            }
            catch (Exception ex) {
                if (_log.IsErrorEnabled) {
                    _log.Error(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Perform actual grouping.
        /// </summary>
        /// <param name="column"></param>
        private void AssignItemsToGroups(UltraListViewColumnBase column) {
            try {
                // clear out the groups
                _listFiles.Groups.Clear();

                // don't create any groups when they are not shown
                if (!_listFiles.ShowGroups) {
                    return;
                }

                // walk out the items to create the groups and assign items
                for (int itemCounter = 0; itemCounter < _listFiles.Items.Count; itemCounter++) {
                    UltraListViewItem item = _listFiles.Items[itemCounter];

                    // first, get a well-known value that we can use to match up group keys
                    // with an item
                    object value;
                    // The main column's value is the item text. Other columns are read from the
                    // sub-item stored under the column's key.
                    if (column is UltraListViewMainColumn) {
                        value = item.Text;
                    } else {
                        value = item.SubItems[column.Key].Value;
                    }

                    // next, we need a way to create group titles.  for certain values like
                    // date and time, the group can be ranged using logic.  for other columns
                    // we will just use the value itself
                    string key = string.Empty;
                    object tagValue = null;
                    // Dates are compared by calendar day and tested in order, so the first bucket
                    // that matches wins. For example, if today is 2 March, 1 March is "Yesterday"
                    // and 24 February is "In the last week". 20 February of the same year is
                    // "Earlier this year". tagValue 0 to 6 fixes the order the groups are sorted
                    // in.
                    if (column.DataType == typeof(DateTime)) {
                        // This cast needs the cell to hold a DateTime, which is what
                        // PopulateListView stores in both date columns.
                        DateTime date = (DateTime)value;
                        date = date.Date;

                        if (date == DateTime.Today) {
                            key = "Today";
                            tagValue = 0;
                        } else if (date == DateTime.Today.AddDays(-1)) {
                            key = "Yesterday";
                            tagValue = 1;
                        } else if (date > DateTime.Today.AddDays(-7)) {
                            key = "In the last week";
                            tagValue = 2;
                        } else if ((date.Month == DateTime.Today.Month) && (date.Year == DateTime.Today.Year)) {
                            key = "Earlier this month";
                            tagValue = 3;
                        } else if (date.Year == DateTime.Today.Year) {
                            key = "Earlier this year";
                            tagValue = 4;
                        } else if (date.Year == DateTime.Today.Year - 1) {
                            key = "Last year";
                            tagValue = 5;
                        } else {
                            key = "A long time ago";
                            tagValue = 6;
                        }
                    } else if (column.Key == "Size") {
                        // A null size, as on folder rows, is treated as 0.
                        long size = value == null ? 0 : (long)value;

                        // Folders are checked before size, so they go to "Folders" instead of
                        // "Zero". Tag 99 is above every other size tag.
                        if (item.Tag is EnterpriseDT.Net.Ftp.FTPFile && ((EnterpriseDT.Net.Ftp.FTPFile)item.Tag).Dir) {
                            key = "Folders";
                            tagValue = 99;
                        } else if (size == 0) {
                            key = "Zero";
                            tagValue = 0;
                        } else if (size < 64) {
                            key = "Tiny";
                            tagValue = 1;
                        } else if (size < 128) {
                            key = "Small";
                            tagValue = 2;
                        } else if (size < 1024) {
                            key = "Medium";
                            tagValue = 3;
                        } else if (size < 1048576) {
                            key = "Large";
                            tagValue = 4;
                        } else if (size < 1073741824) {
                            key = "Gigantic";
                            tagValue = 5;
                        } else {
                            key = "So inconceivably humongous that to even glance at the file sideways " +
                                  "causes immediate and irreversible brain damage";
                            tagValue = 6;
                        }
                    } else if (column.Key == "Type" || column.Key == "Attributes") {
                        // Type and Attributes use their text as the group key. When the value is
                        // not a string, the key is null, and GetGroup turns that into the blank
                        // group.
                        key = value as string;
                    } else if (column is UltraListViewMainColumn) {
                        key = value as string;
                        // Names are grouped by their first letter in upper case. For example,
                        // "alpha.txt" goes into "A", and an empty name goes into the single-space
                        // group.
                        key = key.Length > 0 ? key.Substring(0, 1) : " ";
                        key = key.ToUpper();
                    }

                    // now get the group with matching key (more logic will create a new group) and add our item
                    // to it
                    item.Group = GetGroup(key, tagValue);
                }

                // Sort the groups by their tag value so that they present themselves
                // in an ascending fashion.
                _listFiles.Groups.Sort(new GroupByValueSortComparer());
            }
            catch (Exception ex) {
                if (_log.IsErrorEnabled) {
                    _log.Error(ex.Message, ex);
                }
            }
        }

        private UltraListViewGroup GetGroup(string key, object tagValue) {
            // If we want to show empty values,then use a white space
            if (key == null || key.Length == 0)
                key = " ";

            // Without a rank, the key itself becomes the Tag, so these groups sort by their text.
            if (tagValue == null)
                tagValue = key;

            // create a new group if we do not have one yet
            if (!_listFiles.Groups.Exists(key)) {
                _listFiles.Groups.Add(key);
            }

            // get the group, set the Tag, which is used for sorting, and return it
            UltraListViewGroup group = _listFiles.Groups[key];
            // The Tag is overwritten on every call. For date and size groups, a given key always
            // comes with the same rank, so the value does not change.
            group.Tag = tagValue;
            return group;
        }

        /// <summary>
        /// Iterate through and reapply items compatible with current view.
        /// </summary>
        private void ResetAppearance() {
            try {
                // Iterate through items.
                foreach (UltraListViewItem item in _listFiles.Items) {
                    EnterpriseDT.Net.Ftp.FTPFile file = item.Tag as EnterpriseDT.Net.Ftp.FTPFile;
                    // Folders are skipped, so only file rows get an icon chosen from their
                    // extension.
                    if (file != null && !file.Dir) {
                        SetAppearance(item);
                    }
                }
            }
            catch (Exception ex) {
                if (_log.IsErrorEnabled) {
                    _log.Error(ex.Message, ex);
                }
            }
        }

        private void SetAppearance(UltraListViewItem item) {
            EnterpriseDT.Net.Ftp.FTPFile file = item.Tag as EnterpriseDT.Net.Ftp.FTPFile;
            if (file == null)
                return;

            // Details and List views use small icons. Every other view uses large ones.
            IconSize size = (_listFiles.View == UltraListViewStyle.Details || _listFiles.View == UltraListViewStyle.List) ?
                IconSize.Small : IconSize.Large;
            // The image is looked up from the file name. This is how the file's extension decides
            // the icon.
            item.Appearance.Image = this.FileSystemSupport.BitmapFromFileExtension(file.Name, size);
        }

        private EnterpriseDT.Net.Ftp.FTPFile CreateDirectory(string currentDirectory) {
            int counter = 1;
            string name = "New Folder";
            string newName = name;
            bool found = false;

            // Lists the connection's current working directory. That is the directory the new
            // folder is created in, and the one whose names are checked for clashes.
            EnterpriseDT.Net.Ftp.FTPFile[] listing = _connection.GetFileInfos();

            // Numbered names are tried in turn: "New Folder", "New Folder2" and so on, until a
            // name is found that is not in the listing.
            while (true) {
                // find names that match
                foreach (EnterpriseDT.Net.Ftp.FTPFile directoryIterator in listing) {
                    // Name matching uses ordinal, case-sensitive string equality. For example,
                    // "new folder" does not block "New Folder". The whole listing is scanned on
                    // each pass. If "New Folder" and "New Folder2" exist, counter goes to 2 and
                    // then 3, and the result is "New Folder3".
                    if (directoryIterator.Name == newName) {
                        found = true;
                    }
                }

                // found one? increment sequence
                if (found) {
                    // found is reset before the next name is tried. Otherwise a single match would
                    // make every later name look taken.
                    found = false;
                    counter++;
                    newName = name + counter.ToString();
                }
                else {
                    break;
                }
            }

            // Create new directory.
            _connection.CreateDirectory(newName);

            // Get updated information.
            listing = _connection.GetFileInfos();
            // The directory is listed again to return the server's own entry for the new folder.
            // The method returns null if no entry with that name appears.
            foreach (EnterpriseDT.Net.Ftp.FTPFile ftpFileIterator in listing) {
                if (ftpFileIterator.Name == newName) {
                    return ftpFileIterator;
                }
            }
            
            return null;
        }

        /// <summary>
        /// Fetch items for current location.
        /// </summary>
        private void RefreshCurrentLocation() {
            SelectedNodesCollection nodes = _treeDirectories.SelectedNodes;
            if (nodes.Count > 0) {
                // Only the first selected node is refreshed. With no selection, nothing happens.
                EnterpriseDT.Net.Ftp.FTPFile ftpFile = (EnterpriseDT.Net.Ftp.FTPFile)nodes[0].Tag;
                string path = ftpFile.Path;
                try {
                    // Marks the path as stale, so the PopulateChildFolders run behind this
                    // navigation fetches a fresh listing instead of reusing the cache.
                    _cacheIdent[path] = false;
                } catch {
                    // swallow
                }
                Navigate(nodes[0], NavigateSource.Tree);
            }
        }

        private long QueueDirectoryForDownload(EnterpriseDT.Net.Ftp.FTPFile directory, string directoryName) {
            long packageCount = 0;

            try {
                // Files are handled first and subfolders in a second listing of the same path. All
                // of a folder's files are therefore raised before its subfolders are entered.
                foreach (EnterpriseDT.Net.Ftp.FTPFile fileIterator in _connection.GetFileInfos(directory.Path)) {
                    if (!fileIterator.Dir) {
                        Garvito.FTP.FTPFile file = new DownloadFile();
                        file.RemoteName = fileIterator.Name;
                        // RemotePath is the server folder that holds the file. RemoteDirectory is
                        // the relative path built up through the recursion, such as "site/images".
                        file.RemotePath = directory.Path;
                        file.RemoteDirectory = directoryName;
                        file.Size = fileIterator.Size;
                        // The file is counted whether or not z has subscribers.
                        packageCount++;

                        if (z != null) {
                            z(this, new FileForTransferEventArgs(_connection, file));
                        }
                    }
                }

                // Call itself for child folders.
                string childFolderName;
                foreach (EnterpriseDT.Net.Ftp.FTPFile fileIterator in _connection.GetFileInfos(directory.Path)) {
                    if (fileIterator.Dir && fileIterator.Name != "." && fileIterator.Name != "..") {
                        // Takes the text after the last "/" of the path. For example,
                        // "/pub/site/images" gives "images", so a parent "site" yields
                        // "site/images".
                        childFolderName = fileIterator.Path.Substring(fileIterator.Path.LastIndexOf("/") + 1, (fileIterator.Path.Length - (fileIterator.Path.LastIndexOf("/") + 1)));
                        // Each child adds its own count. A failure inside a child is logged by
                        // that child's call, and the files it counted before failing are still
                        // added.
                        packageCount += QueueDirectoryForDownload(fileIterator, directoryName + "/" + childFolderName);
                    }
                }
            } catch (Exception ex) {
                // An error at this level is logged, and the count reached so far is returned
                // instead of being thrown.
                if (_log.IsErrorEnabled) {
                    _log.Error(ex.Message, ex);
                }
            }

            return packageCount;
        }

        /// <summary>
        /// Allows us to push data to the Status Bar without updating labels.
        /// </summary>
        /// <param name="leftText"></param>
        /// <param name="rightText"></param>
        private void ManualStatusBarUpdate(string leftText, string rightText) {
            // Writes straight to the first two panels, so the status bar needs at least two. The
            // method does not use Invoke, so callers on another thread must marshal to the UI
            // thread first.
            _statusBar.Panels[0].Text = leftText;
            _statusBar.Panels[1].Text = rightText;
        }
    }
}
