/*
 * Runs a dialog that manages saved connection favorites: a folder tree on the left built from XML
 * folder nodes supplied by FavoritesManager, and a list of the favorites inside the selected
 * folder. Every tree node and list item keeps its backing XmlNode in Tag, and each toolbar action
 * reads that Tag to tell the manager which element to add to, rename or remove, then changes the
 * UI to match. Selecting a folder clears and refills the list. Favorite settings are loaded from
 * the file named by a node's fileName attribute when a favorite is edited, deleted or connected.
 * Connect raises FavoriteSelected with those settings and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using System.Xml;
using Garvito.FTP.IO;
using Garvito.FTP.Client.Properties;

namespace Garvito.FTP.Client
{
    public delegate void FavoriteSelectedHandler(object sender, FavoriteSelectedEventArgs e);

    public partial class Favorites : Form
    {
        /// <summary>
        /// Source of the XML folder structure and the only path through which folders and favorites
        /// are changed; set once in the constructor.
        /// </summary>
        private FavoritesManager _favoriteManager;
        /// <summary>
        /// Counter behind GetNextId, so every tree node added gets a distinct key.
        /// </summary>
        private int _ids = 0;
        private event FavoriteSelectedHandler _favoriteSelected = null;

        /// <summary>
        /// The manager must be assigned before InitializeUI runs, because that step reads the
        /// folder structure from it; InitializeComponent comes first so the tree and list exist
        /// when they are filled.
        /// </summary>
        public Favorites(FavoritesManager manager)
        {
            if (manager == null)
            {
                throw new ArgumentNullException("manager");
            }
            InitializeComponent();
            _favoriteManager = manager;
            InitializeUI();
        }

        public event FavoriteSelectedHandler FavoriteSelected
        {
            add { _favoriteSelected += value; }
            remove { _favoriteSelected -= value; }
        }

        /// <summary>
        /// Adds one list item for each direct child whose type attribute is "favorite", tagging the
        /// item with that child node. It does not clear the list, so callers clear it first. Every
        /// child must carry a type attribute, since a missing one makes the indexer return null.
        /// </summary>
        private void PopulateFavoritesFromTree(UltraTreeNode treeNode)
        {
            XmlNode node = treeNode.Tag as XmlNode;

            if (node != null)
            {
                UltraListViewItem listItem = null;

                foreach (XmlNode favorite in node.ChildNodes)
                {
                    if (favorite.Attributes["type"].Value == "favorite")
                    {
                        listItem = new UltraListViewItem(favorite.Attributes["name"].Value, null);
                        listItem.Appearance.Image = Resources.star_save_16;
                        listItem.Tag = favorite;
                        _listFavorites.Items.Add(listItem);
                    }
                }
            }
        }

        /// <summary>
        /// Recursively mirrors XML folders into the tree: a null treeNode means add at the root,
        /// otherwise under treeNode. Children that are not of type "folder" are skipped here and
        /// only show up in the list. A folder two levels deep is reached by the recursive call on
        /// its parent's ChildNodes.
        /// </summary>
        private void FillFavoriteTree(UltraTreeNode treeNode, XmlNodeList folderNodes)
        {
            UltraTreeNode newNode;
            foreach (XmlNode node in folderNodes)
            {
                if (node.Attributes["type"].Value == "folder")
                {
                    if (treeNode == null)
                    {
                        newNode = _treeFolders.Nodes.Add(GetNextId(), node.Attributes["name"].Value);
                    }
                    else
                    {
                        newNode = treeNode.Nodes.Add(GetNextId(), node.Attributes["name"].Value);
                    }
                    newNode.Override.NodeAppearance.Image = Infragistics.Win.DrawUtility.IconToBitmap(Resources.FolderSmall);
                    newNode.Override.ExpandedNodeAppearance.Image = Infragistics.Win.DrawUtility.IconToBitmap(Resources.FolderSmall);
                    newNode.Tag = node;
                    FillFavoriteTree(newNode, node.ChildNodes);
                }
            }
        }

        private void InitializeUI()
        {
            // KeyPreview lets Favorites_KeyDown see Escape even while the tree or list has focus.
            KeyPreview = true;
            _treeFolders.Override.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
            // List items can be dragged out and the tree accepts drops, with the tree target given
            // the manager so a drop can move the favorite's XML node.
            WinListViewDragSource favoritesListItemDragSource = new WinListViewDragSource(_listFavorites);
            new DragDropManager(favoritesListItemDragSource);

            WinTreeViewFavoriteDropTarget favoritesTreeDropTarget = new WinTreeViewFavoriteDropTarget(_treeFolders, _favoriteManager);
            new DragDropManager(favoritesTreeDropTarget);

            FillFavoriteTree(null, _favoriteManager.GetFolderStructure());
            // The first root folder is expanded and selected so the dialog opens with a folder
            // chosen; favorites are only listed for a selected folder.
            UltraTreeNode favoriteNode = _treeFolders.Nodes[0];
            if (favoriteNode != null)
            {
                favoriteNode.Expanded = true;
                favoriteNode.Selected = true;
                favoriteNode.BringIntoView();
            }
        }

        /// <summary>
        /// Increments the counter and returns its text, so the first call gives "1", the next "2",
        /// and so on.
        /// </summary>
        private string GetNextId()
        {
            System.Threading.Interlocked.Increment(ref _ids);
            return _ids.ToString();
        }

        /// <summary>
        /// Raises FavoriteSelected only when at least one handler is attached.
        /// </summary>
        private void OnFavoriteSelected(IConnectionSettings settings)
        {
            if (_favoriteSelected != null)
            {
                _favoriteSelected(this, new FavoriteSelectedEventArgs(settings));
            }
        }

        /// <summary>
        /// Dispatches on the tool key set in the designer; each case works on the current tree
        /// selection or list item and keeps the tree, the list and the manager's XML in step.
        /// </summary>
        private void _toolbarFavorites_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Add Folder":
                    UltraTreeNode selectedFolderNode = null;
                    if (_treeFolders.SelectedNodes.Count != 0)
                    {
                        selectedFolderNode = _treeFolders.SelectedNodes[0];
                    }
                    XmlNode folderNode = null;
                    if (selectedFolderNode != null)
                    {
                        folderNode = selectedFolderNode.Tag as XmlNode;
                    }
                    else
                    {
                        // With nothing selected, the new folder goes under the manager's favorites
                        // folder and the first root node stands in as the selected tree node.
                        folderNode = _favoriteManager.GetFavoriteFolder();
                        selectedFolderNode = _treeFolders.Nodes[0];
                    }

                    AddFavoriteFolder dialog = new AddFavoriteFolder(folderNode);
                    dialog.ShowDialog();
                    if (dialog.Result == DialogResult.OK)
                    {
                        // The manager returns the new XML folder element, which becomes the Tag of
                        // the tree node created below.
                        XmlNode newNode = _favoriteManager.AddFolder(folderNode, dialog.FolderName);
                        UltraTreeNode newTreeNode;
                        if (selectedFolderNode != null)
                        {
                            if (selectedFolderNode.Key != "Favorites")
                            {
                                newTreeNode = selectedFolderNode.Nodes.Add(GetNextId(), newNode.Attributes["name"].Value);
                                selectedFolderNode.Expanded = true;
                            }
                            else
                            {
                                newTreeNode = _treeFolders.Nodes.Add(GetNextId(), newNode.Attributes["name"].Value);
                            }
                        }
                        else
                        {
                            newTreeNode = _treeFolders.Nodes.Add(GetNextId(), newNode.Attributes["name"].Value);
                        }
                        newTreeNode.Override.NodeAppearance.Image = Infragistics.Win.DrawUtility.IconToBitmap(Resources.FolderSmall);
                        newTreeNode.Override.ExpandedNodeAppearance.Image = Infragistics.Win.DrawUtility.IconToBitmap(Resources.FolderSmall);
                        newTreeNode.Tag = newNode;
                        newTreeNode.Selected = true;
                    }
                    // The dialog is disposed on both OK and cancel, after its result has been
                    // read.
                    dialog.Dispose();
                    break;
                case "Delete Folder":
                    UltraTreeNode folderToBeDeleted = null;
                    if (_treeFolders.SelectedNodes.Count != 0)
                    {
                        folderToBeDeleted = _treeFolders.SelectedNodes[0];
                    }
                    if (folderToBeDeleted != null)
                    {
                        // A folder whose text is "Favorites" is refused, so the top favorites
                        // folder cannot be deleted.
                        if (folderToBeDeleted.Text != "Favorites")
                        {
                            DialogResult result = MessageBox.Show("Are you sure you would like to delete this folder, it's sub-folders and all favorites contained within?", "Delete Favorite(s)", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (result == DialogResult.OK)
                            {
                                // Tag is still readable on the removed node, so the XML folder and
                                // everything under it is removed from the manager after the tree
                                // node goes.
                                folderToBeDeleted.Remove();
                                XmlNode favoriteFolderNodeToBeDeleted = folderToBeDeleted.Tag as XmlNode;
                                _favoriteManager.RemoveFolder(favoriteFolderNodeToBeDeleted);
                            }
                        }
                        else
                        {
                            MessageBox.Show("You cannot delete the Favorites Folder", "Can't Delete Folder");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please select a folder to delete", "No Folder Selected");
                    }
                    break;
                case "Add Favorite":
                    selectedFolderNode = null;
                    if (_treeFolders.SelectedNodes.Count != 0)
                    {
                        selectedFolderNode = _treeFolders.SelectedNodes[0];
                    }
                    if (selectedFolderNode != null)
                    {
                        // Adding is allowed while the count is below the favorites limit, or
                        // always when licensed; with a limit of 5, a count of 4 passes and a count
                        // of 5 is refused.
                        if (_favoriteManager.FavoriteCount() <= Convert.ToInt32(LicenseChecker.Restrictions.Favorites) - 1 || LicenseChecker.isLicensed)
                        {
                            XmlNode favoriteFolderNode = selectedFolderNode.Tag as XmlNode;
                            // New favorites start from the global settings, with ConnectionLimit
                            // reset to 0 before the editor opens.
                            GlobalSettings gs = GlobalSettings.Load() as GlobalSettings;
                            FavoriteSettings settings = new FavoriteSettings(gs);
                            settings.ConnectionLimit = 0;
                            Favorite newFavorite = new Favorite(settings, favoriteFolderNode);
                            newFavorite.CanUsePGPKeys = _favoriteManager.FavoriteCanUsePGPKey(settings);
                            newFavorite.ShowDialog();
                            if (newFavorite.Result == DialogResult.OK)
                            {
                                UltraListViewItem listItem = new UltraListViewItem(settings.Name, null);
                                listItem.Appearance.Image = Resources.star_save_16;
                                _listFavorites.Items.Add(listItem);
                                // The item's Tag is the XML node returned by the manager, so later
                                // edit, delete and connect actions can find the favorite's file.
                                listItem.Tag = _favoriteManager.AddFavorite(favoriteFolderNode, settings);
                            }
                            newFavorite.Dispose();
                        }
                        else
                        {
                            LicenseChecker.ShowMessage("You cannot add more than " + Convert.ToInt32(LicenseChecker.Restrictions.Favorites).ToString() + " favorites");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please select a folder to add this favorite to.", "No Folder Selected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                case "Edit Favorite":
                    UltraListViewItem itemEdit = _listFavorites.ActiveItem;
                    if (itemEdit != null)
                    {
                        // Editing reuses the double-click path with the active item.
                        _listFavorites_ItemDoubleClick(this, new ItemDoubleClickEventArgs(itemEdit));
                    }
                    break;
                case "Delete Favorite":
                    // The active item only gates the prompt; every selected item is deleted.
                    if (_listFavorites.ActiveItem != null)
                    {
                        DialogResult delResult = MessageBox.Show("Are you sure you want to delete the selected favorite(s)?", "Delete Favorite(s)", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (delResult == DialogResult.OK)
                        {
                            // The selection is copied to an array first, so removing items from
                            // the list does not change the collection being iterated.
                            UltraListViewItem[] items = new UltraListViewItem[_listFavorites.SelectedItems.Count];
                            _listFavorites.SelectedItems.CopyTo(items, 0);

                            foreach (UltraListViewItem item in items)
                            {
                                XmlNode favoriteNode = item.Tag as XmlNode;
                                if (favoriteNode != null)
                                {
                                    // Each favorite's settings are loaded from its file and handed
                                    // to the manager together with its XML node; items without an
                                    // XML Tag are only taken off the list.
                                    _favoriteManager.RemoveFavorite(favoriteNode, FavoriteSettings.Load(favoriteNode.Attributes["fileName"].Value) as FavoriteSettings);
                                }
                                _listFavorites.Items.Remove(item);
                            }
                        }
                    }
                    break;
                case "Connect":
                    UltraListViewItem connectItem = _listFavorites.ActiveItem;
                    if (connectItem != null)
                    {
                        XmlNode favoriteNode = connectItem.Tag as XmlNode;
                        // Only items whose node has type "favorite" can connect; the settings
                        // travel to subscribers through FavoriteSelected and the dialog then
                        // closes.
                        if (favoriteNode != null && favoriteNode.Attributes["type"].Value == "favorite")
                        {
                            OnFavoriteSelected(FavoriteSettings.Load(favoriteNode.Attributes["fileName"].Value) as FavoriteSettings);
                            Close();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the favorite editor on settings loaded from the item's file, inside the folder
        /// selected in the tree, so a folder must be selected when this runs.
        /// </summary>
        private void _listFavorites_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            XmlNode favoriteNode = e.Item.Tag as XmlNode;
            UltraTreeNode folderNode = _treeFolders.SelectedNodes[0];
            if (favoriteNode != null)
            {
                FavoriteSettings settings = FavoriteSettings.Load(favoriteNode.Attributes["fileName"].Value) as FavoriteSettings;
                XmlNode folderXmlNode = folderNode.Tag as XmlNode;
                Favorite editFavorite = new Favorite(settings, folderXmlNode);
                editFavorite.CanUsePGPKeys = _favoriteManager.FavoriteCanUsePGPKey(settings);
                editFavorite.ShowDialog();
                if (editFavorite.Result == DialogResult.OK)
                {
                    // The manager returns a node that replaces the item's Tag, and the shown text
                    // follows the edited name.
                    e.Item.Tag = _favoriteManager.RenameFavorite(favoriteNode, settings);
                    e.Item.Value = settings.Name;
                }
                editFavorite.Dispose();
            }
        }

        /// <summary>
        /// Clears the list on every selection change and refills it only when exactly one folder is
        /// selected; the folder is also expanded so its subfolders show.
        /// </summary>
        private void _treeFolders_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            _listFavorites.Items.Clear();
            UltraTreeNode node = e.NewSelections.Count == 1 ? e.NewSelections[0] : null;
            if (node == null)
            {
                return;
            }
            if (!node.Expanded)
            {
                node.Expanded = true;
            }
            PopulateFavoritesFromTree(node);
        }

        /// <summary>
        /// Only Escape is handled, closing the dialog without raising FavoriteSelected.
        /// </summary>
        private void Favorites_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Close();
                    break;
            }
        }
    }
}
