/*
 * Lets an Infragistics tree accept list-view items dragged onto it and moves the favorites they
 * stand for under the node they are dropped on. The drag-drop manager calls OnDropTargetNotify. On
 * DragOver the cursor is hit-tested against the tree, the effect is set to Move or None, and the
 * draw filter highlights the node. On DragDrop each item's XML node is re-parented through the
 * favorites manager, its settings are saved, and the item leaves its list. The draw filter calls
 * back to ask which drop states a node allows, and raises Invalidate so the tree repaints.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using static Garvito.FTP.IO.DragDropManager;
using System.Drawing;
using Infragistics.Win.UltraWinListView;
using System.Xml;

namespace Garvito.FTP.IO
{
    public class WinTreeViewFavoriteDropTarget : DragDropManager.IDropTarget
    {
        private UltraTree _treeView;
        private WinTreeDropHighLightDrawFilter _dropHighlightDrawFilter = new WinTreeDropHighLightDrawFilter();
        private FavoritesManager _favoriteManager;

        public WinTreeViewFavoriteDropTarget(UltraTree treeView, FavoritesManager manager)
        {
            if (treeView == null)
            {
                throw new ArgumentNullException("treeView");
            }
            
            if (manager == null)
            {
                throw new ArgumentNullException("manager");
            }

            _treeView = treeView;
            _favoriteManager = manager;

            // These handlers tie the filter's repaint requests and its per-node drop policy to
            // this tree before the filter is installed as the tree's DrawFilter.
            _dropHighlightDrawFilter.Invalidate += new EventHandler(_dropHighlightDrawFilter_Invalidate);
            _dropHighlightDrawFilter.QueryStateAllowedForNode += new WinTreeDropHighLightDrawFilter.QueryStateAllowedForNodeEventHandler(_dropHighlightDrawFilter_QueryStateAllowedForNode);
            _treeView.DrawFilter = _dropHighlightDrawFilter;
        }

        #region Public Events

        public event FileForTransferHandler FileForTransfer;
        
        #endregion

        #region IDropTarget Members

        UltraControlBase DragDropManager.IDropTarget.Control
        {
            get { return _treeView; }
        }

        void DragDropManager.IDropTarget.OnDropTargetNotify(DropTargetNotifyInfo info)
        {
            switch (info.DropTargetNotification)
            {
                case DropTargetNotification.DragOver:
                    // info.X and info.Y are screen coordinates, so they are converted to client
                    // coordinates, which GetNodeFromPoint works in; despite its name, screenPoint
                    // holds client coordinates.
                    Point screenPoint = _treeView.PointToClient(new Point(info.X, info.Y));
                    UltraTreeNode node = _treeView.GetNodeFromPoint(screenPoint);
                    if (node == null)
                    {
                        // Over empty tree space the drop is refused and any earlier highlight is
                        // cleared, so a stale node does not stay marked.
                        info.Effect = System.Windows.Forms.DragDropEffects.None;
                        _dropHighlightDrawFilter.ClearDropHighlight();
                        break;
                    }

                    _dropHighlightDrawFilter.SetDropHighlightNode(node, screenPoint);

                    info.Effect = System.Windows.Forms.DragDropEffects.Move;
                    break;
                case DropTargetNotification.DragDrop:
                    this.ProcessDownloadItems(info);
                    _dropHighlightDrawFilter.ClearDropHighlight();
                    break;
            }

        }

        private void ProcessDownloadItems(DropTargetNotifyInfo info)
        {

            System.Windows.Forms.IDataObject iData = info.Data;
            // Only payloads holding an UltraListViewItem array are handled; any other data gives
            // null through the as cast, and the drop does nothing.
            UltraListViewItem[] items = iData.GetData(typeof(UltraListViewItem[])) as UltraListViewItem[];

            if (items != null)
            {
                UltraTreeNode node = _treeView.GetNodeFromPoint(_treeView.PointToClient(new Point(info.X, info.Y)));

                // The target node's Tag is the XML node that becomes the new parent of each moved
                // favorite.
                XmlNode newParentNode = node.Tag as XmlNode;

                if (node != null)
                {

                    // now get the nodes from the favoriteManager XmlDoc and reassign it's parent!
                    foreach (UltraListViewItem item in items)
                    {
                        XmlNode xmlNode = item.Tag as XmlNode;
                        // Each item's settings are loaded from the file named by the fileName
                        // attribute of its XML node.
                        FavoriteSettings favSettings = FavoriteSettings.Load(xmlNode.Attributes["fileName"].Value) as FavoriteSettings;
                        _favoriteManager.RemoveFavorite(xmlNode, favSettings);

                        // The item's Tag is replaced with the XML node AddFavorite returns,
                        // because the old node was just removed.
                        item.Tag = _favoriteManager.AddFavorite(newParentNode, favSettings);
                        favSettings.Save();

                        item.Control.Items.Remove(item);
                    }
                }
            }
        }

        #endregion

        private void _dropHighlightDrawFilter_Invalidate(object sender, EventArgs e)
        {
            _treeView.Invalidate();
        }

        private void _dropHighlightDrawFilter_QueryStateAllowedForNode(object sender, WinTreeDropHighLightDrawFilter.QueryStateAllowedForNodeEventArgs e)
        {
            // Prevent dropping onto a selected node because the dragged files are based on the
            // node's selection, therefore, select the node underneath the cursor    
            if (e.Node.Selected)
            {
                // Returning None keeps a selected node from being drawn as a drop target.
                e.StatesAllowed = DropLinePositionEnum.None;
                return;
            }

            // When notified that a current node changed, return a state that  
            // corresponds with how the node should be drawn    
            e.StatesAllowed = DropLinePositionEnum.OnNode;
            // Edge sensitivity is a third of the node height, using integer division; for example,
            // an 18 pixel node gives 6.
            _dropHighlightDrawFilter.EdgeSensitivity = e.Node.Bounds.Height / 3;
        }
    }
}
