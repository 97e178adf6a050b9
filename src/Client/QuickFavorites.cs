/*
 * Shows a tree of favorites built from the XML folder structure of an assigned FavoritesManager,
 * and raises FavoriteSelected with loaded settings when a favorite is clicked. Assigning Manager
 * triggers Refresh, which clears the tree and passes the structure to FillFavoriteTree. That
 * method adds folder and favorite nodes and recurses into subfolders through
 * FillFavoriteDirectory. Each tree node gets a key from a shared counter and keeps its XML element
 * in Tag. The click handler reads that Tag back, loads settings from the element's fileName
 * attribute and hands them to subscribers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvito.FTP.Client.Properties;
using System.Xml;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

namespace Garvito.FTP.Client
{
    /// <summary>
    /// Summary description for QuickFavorites.
    /// </summary>
    public class QuickFavorites : UserControl
    {
        /// <summary>
        /// Docked to fill the control; every node it holds carries the XmlNode it was built from in
        /// its Tag.
        /// </summary>
        private UltraTree _treeFavorites;
        /// <summary>
        /// Backing delegate for FavoriteSelected; it is null until a handler is added.
        /// </summary>
        private event FavoriteSelectedHandler _favoriteSelected;
        private IContainer components;
        /// <summary>
        /// Source of the folder structure; Refresh throws while this is null.
        /// </summary>
        FavoritesManager _manager = null;
        /// <summary>
        /// Counter behind GetNextId; it is never reset, so node keys stay distinct across
        /// refreshes.
        /// </summary>
        int _ids = 0;

        public QuickFavorites()
        {
            InitializeComponent();
        }

        public FavoritesManager Manager
        {
            get { return _manager; }
            // Assigning null only clears the reference and leaves the current tree on screen,
            // while a non-null value rebuilds the tree at once.
            set
            {
                _manager = value;
                if (value != null)
                    this.Refresh();
            }
        }

        public event FavoriteSelectedHandler FavoriteSelected
        {
            // Each handler is stored as given; remove works because delegates with the same
            // target and method compare equal.
            add { _favoriteSelected += value; }
            remove { _favoriteSelected -= value; }
        }

        /// <summary>
        /// Rebuilds the whole tree from the manager, then expands and selects the first top-level
        /// node if there is one.
        /// </summary>
        public override void Refresh()
        {
            if (_manager == null)
                throw new ArgumentNullException("FavoritesManager");

            // Cleared first so the rebuild does not append to nodes left from an earlier call.
            _treeFavorites.Nodes.Clear();
            FillFavoriteTree(null, _manager.GetFolderStructure());

            UltraTreeNode n = _treeFavorites.Nodes.Count > 0 ? _treeFavorites.Nodes[0] : null;
            if (n != null)
            {
                n.Expanded = true;
                n.Selected = true;
            }

            base.Refresh();
        }

        /// <summary>
        /// Adds a node for each element in folderNodes whose type attribute is "folder", then that
        /// element's named folder and favorite children, each group sorted by name. A null treeNode
        /// means nodes go into the tree's root collection. An element without a type or name
        /// attribute makes the attribute lookup throw.
        /// </summary>
        private void FillFavoriteTree(UltraTreeNode treeNode, XmlNodeList folderNodes)
        {
            UltraTreeNode treeSubNode;
            
            foreach (XmlNode nd in folderNodes)
            {
                if (nd.Attributes["type"].Value == "folder")
                {
                    if (treeNode == null)
                        treeSubNode = _treeFavorites.Nodes.Add(GetNextId(), nd.Attributes["name"].Value);
                    else
                        treeSubNode = treeNode.Nodes.Add(GetNextId(), nd.Attributes["name"].Value);

                    if (nd.Attributes["type"].Value == "folder")
                    {
                        treeSubNode.Override.NodeAppearance.Image = Infragistics.Win.DrawUtility.IconToBitmap(global::Garvito.FTP.Client.Properties.Resources.FolderSmall);
                        treeSubNode.Override.ExpandedNodeAppearance.Image = Infragistics.Win.DrawUtility.IconToBitmap(global::Garvito.FTP.Client.Properties.Resources.FolderSmall);
                        treeNode = treeSubNode;
                    }
                    else
                    {
                        treeSubNode.Override.NodeAppearance.Image = Resources.star_fav_16;
                    }

                    treeSubNode.Tag = nd;
                }

                System.Xml.XPath.XPathNavigator nav = nd.CreateNavigator();
                // Selects only direct child folder elements that have a name attribute; AddSort
                // orders them by that name as ascending text, so "Archive" comes before "Backups".
                System.Xml.XPath.XPathExpression folderExp = nav.Compile("folder[@name]");
                folderExp.AddSort("@name", System.Xml.XPath.XmlSortOrder.Ascending, System.Xml.XPath.XmlCaseOrder.None, "", System.Xml.XPath.XmlDataType.Text);
                System.Xml.XPath.XPathNodeIterator folderIterator = nav.Select(folderExp);

                while (folderIterator.MoveNext())
                {
                    // The navigator was created from an XmlNode, so its current position can be
                    // turned back into the underlying XmlNode for Tag and for recursion.
                    XmlNode folder = ((System.Xml.IHasXmlNode)folderIterator.Current).GetNode();
                    if (treeNode == null)
                        treeSubNode = _treeFavorites.Nodes.Add(GetNextId(), folder.Attributes["name"].Value);
                    else
                        treeSubNode = treeNode.Nodes.Add(GetNextId(), folder.Attributes["name"].Value);

                    if (folder.Attributes["type"].Value == "folder")
                    {
                        treeSubNode.Override.NodeAppearance.Image = Infragistics.Win.DrawUtility.IconToBitmap(global::Garvito.FTP.Client.Properties.Resources.FolderSmall);
                        treeSubNode.Override.ExpandedNodeAppearance.Image = Infragistics.Win.DrawUtility.IconToBitmap(global::Garvito.FTP.Client.Properties.Resources.FolderSmall);
                    }

                    treeSubNode.Tag = folder;
                    // Recurse so nested folders and their favorites appear under this subfolder.
                    FillFavoriteDirectory(treeSubNode, folder);
                }

                System.Xml.XPath.XPathNavigator nav_fav = nd.CreateNavigator();
                // Favorites are added after all folders, so under one parent the folders are
                // listed first and each group is alphabetical.
                System.Xml.XPath.XPathExpression favExp = nav_fav.Compile("favorite[@name]");
                favExp.AddSort("@name", System.Xml.XPath.XmlSortOrder.Ascending, System.Xml.XPath.XmlCaseOrder.None, "", System.Xml.XPath.XmlDataType.Text);
                System.Xml.XPath.XPathNodeIterator favIterator = nav_fav.Select(favExp);

                while (favIterator.MoveNext())
                {
                    XmlNode favorite = ((System.Xml.IHasXmlNode)favIterator.Current).GetNode();
                    if (treeNode == null)
                        treeSubNode = _treeFavorites.Nodes.Add(GetNextId(), favorite.Attributes["name"].Value);
                    else
                        treeSubNode = treeNode.Nodes.Add(GetNextId(), favorite.Attributes["name"].Value);

                    // Favorites get only the star icon and no expanded image, because they have no
                    // children.
                    treeSubNode.Override.NodeAppearance.Image = Resources.star_fav_16;

                    treeSubNode.Tag = favorite;
                }
            }
        }

        /// <summary>
        /// Recursive step for one folder element: it adds that element's named folder children,
        /// sorted by name, each followed by its own subtree, and then its named favorite children,
        /// sorted by name.
        /// </summary>
        private void FillFavoriteDirectory(UltraTreeNode treeNode, XmlNode directoryNode)
        {
            //Add folder children
            System.Xml.XPath.XPathNavigator folderNavigator = directoryNode.CreateNavigator();
            System.Xml.XPath.XPathExpression folderExp = folderNavigator.Compile("folder[@name]");
            folderExp.AddSort("@name", System.Xml.XPath.XmlSortOrder.Ascending, System.Xml.XPath.XmlCaseOrder.None, "", System.Xml.XPath.XmlDataType.Text);
            System.Xml.XPath.XPathNodeIterator folderIterator = folderNavigator.Select(folderExp);

            while (folderIterator.MoveNext())
            {
                XmlNode folder = ((System.Xml.IHasXmlNode)folderIterator.Current).GetNode();

                UltraTreeNode treeSubNode;

                if (treeNode == null)
                    treeSubNode = _treeFavorites.Nodes.Add(GetNextId(), folder.Attributes["name"].Value);
                else
                    treeSubNode = treeNode.Nodes.Add(GetNextId(), folder.Attributes["name"].Value);

                if (folder.Attributes["type"].Value == "folder")
                {
                    treeSubNode.Override.NodeAppearance.Image = Infragistics.Win.DrawUtility.IconToBitmap(global::Garvito.FTP.Client.Properties.Resources.FolderSmall);
                    treeSubNode.Override.ExpandedNodeAppearance.Image = Infragistics.Win.DrawUtility.IconToBitmap(global::Garvito.FTP.Client.Properties.Resources.FolderSmall);
                }
                
                treeSubNode.Tag = folder;

                // Recursion depth follows the XML nesting; a folder with no folder children ends
                // the descent.
                FillFavoriteDirectory(treeSubNode, folder);
            }

            //Add Favorite Children
            System.Xml.XPath.XPathNavigator favoriteNavigator = directoryNode.CreateNavigator();
            System.Xml.XPath.XPathExpression favoriteExp = favoriteNavigator.Compile("favorite[@name]");
            favoriteExp.AddSort("@name", System.Xml.XPath.XmlSortOrder.Ascending, System.Xml.XPath.XmlCaseOrder.None, "", System.Xml.XPath.XmlDataType.Text);
            System.Xml.XPath.XPathNodeIterator favoriteIterator = favoriteNavigator.Select(favoriteExp);

            while (favoriteIterator.MoveNext())
            {
                XmlNode favorite = ((System.Xml.IHasXmlNode)favoriteIterator.Current).GetNode();

                UltraTreeNode treeSubNode;

                if (treeNode == null)
                    treeSubNode = _treeFavorites.Nodes.Add(GetNextId(), favorite.Attributes["name"].Value);
                else
                    treeSubNode = treeNode.Nodes.Add(GetNextId(), favorite.Attributes["name"].Value);

                treeSubNode.Override.NodeAppearance.Image = Resources.star_fav_16;

                treeSubNode.Tag = favorite;
            }
        }

        /// <summary>
        /// Increments the counter and returns it as a string, so the first call gives "1" and the
        /// next gives "2".
        /// </summary>
        string GetNextId()
        {
            System.Threading.Interlocked.Increment(ref _ids);
            return _ids.ToString();
        }

        #region Event Handlers
        /// <summary>
        /// Does nothing when no handler is attached; the sender passed on is this control.
        /// </summary>
        void OnFavoriteSelected(IConnectionSettings settings)
        {
            if (_favoriteSelected != null)
                _favoriteSelected(this, new FavoriteSelectedEventArgs(settings));
        }

        /// <summary>
        /// Acts only when a node is selected; folder nodes are ignored, and only nodes whose
        /// element has type "favorite" load settings.
        /// </summary>
        void _treeFavorites_Click(object sender, EventArgs e)
        {
            UltraTreeNode node;
            XmlNode xn;

            if (_treeFavorites.SelectedNodes.Count > 0)
            {
                node = _treeFavorites.SelectedNodes[0];

                xn = node.Tag as XmlNode;

                if ((xn != null) && (xn.Attributes["type"].Value == "favorite"))
                {
                    // Loads settings from the path in the fileName attribute; if the result is not
                    // a FavoriteSettings, the as cast gives null and null is passed on.
                    FavoriteSettings set = FavoriteSettings.Load(xn.Attributes["fileName"].Value) as FavoriteSettings;
                    OnFavoriteSelected(set);
                }

                // Deselecting after handling leaves no selection behind, so a click leaves no
                // lasting highlight in the tree.
                node.Selected = false;
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal; base.Dispose runs in
            // both paths.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._treeFavorites = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(this._treeFavorites)).BeginInit();
            this.SuspendLayout();
            // 
            // _treeFavorites
            // 
            this._treeFavorites.Dock = System.Windows.Forms.DockStyle.Fill;
            this._treeFavorites.Location = new System.Drawing.Point(0, 0);
            this._treeFavorites.Name = "_treeFavorites";
            this._treeFavorites.Size = new System.Drawing.Size(346, 325);
            this._treeFavorites.TabIndex = 0;
            this._treeFavorites.Click += new System.EventHandler(_treeFavorites_Click);
            // 
            // QuickFavorites
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._treeFavorites);
            this.Name = "QuickFavorites";
            this.Size = new System.Drawing.Size(346, 325);
            ((System.ComponentModel.ISupportInitialize)(this._treeFavorites)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
