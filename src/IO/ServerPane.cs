/*
 * Holds the fields of a server-browsing user control and its teardown. The fields cover the
 * designer-built UI (docking panes with auto-hide and edge tab areas, edge toolbar dock areas, a
 * directory tree and navigation bar, a file list with a context menu, an FTP log, a status bar and
 * loading and deleting labels) and the FTP connection with its settings. They also hold delegate
 * fields, a background thread, selection-rectangle points and a byte counter. Dispose closes a
 * live connection without waiting and clears the tree, list and navigation bar. It then notifies
 * the file-system helper and disposes the designer container before calling the base class.
 */
using EnterpriseDT.Net.Ftp;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinListView;
using System.Windows.Forms;
using System.Timers;
using Garvito.FTP;
using System.Threading;
namespace Garvito.FTP.IO
{
    public partial class ServerPane : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Private Variables
        private Infragistics.Win.UltraWinDock.UltraDockManager _dockManager;
        private Infragistics.Win.UltraWinDock.AutoHideControl _ServerPaneAutoHideControl;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ServerPaneUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ServerPaneUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ServerPaneUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ServerPaneUnpinnedTabAreaRight;
        /// <summary>
        /// This is the only public field here, so code outside the control can reach the directory
        /// tree directly.
        /// </summary>
        public Infragistics.Win.UltraWinTree.UltraTree _treeDirectories;
        private Infragistics.Win.Misc.UltraNavigationBar _navBarDirectories;
        #endregion
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ServerPane_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _toolbar;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ServerPane_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ServerPane_Toolbars_Dock_Area_Top;
       private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ServerPane_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.IGControls.IGContextMenu _contextFiles;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private Infragistics.Win.UltraWinListView.UltraListView _listFiles;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
        private FtpLog _ftpLog;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea3;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar _statusBar;
        private Infragistics.Win.Misc.UltraLabel _lblLoading;
        private Infragistics.Win.Misc.UltraLabel _lblDeleting;
        #region Private Variables

        /// <summary>
        /// Dispose reads this field and closes it only when it is non-null and reports IsConnected.
        /// </summary>
        private EnterpriseDT.Net.Ftp.SecureFTPConnection _connection;
        private ConnectionSettings _settings;

        private bool _eatNextKeyPress;
        private FileSystemSupport _fileSystemSupport;

        private FileForTransferHandler z;
        private ConnectionErrorHandler aa;
        private SafeUpdateFileListDelegate _updateFileList;
        private SafeUpdateItemTextDelegate _updateItemText;
        private SafeUpdateActiveNodeDelegate _updateActiveNode;
        private SafeDeleteListItemDelegate _deleteListItem;
        private SafeEnableAfterDeleteDelegate _enableAfterDelete;
        private SafeSelectTreeNodeDelegate _selectTreeNode;
        private SafeManualUpdateStatusBarDelegate _manualUpdateStatus;
        private SafeNavigateDelegate _navigate;

        private Thread _populateDataThread;
        private AppearancesCollection _commonIconAppearances;

        // selection rectangle
        private bool _selectDrag = false;
        private System.Drawing.Rectangle _selectRectangle;
        private Point _selectPt1;
        private Point _selectPt2;

        private long _fileListBytesTransferred;
        #endregion

        #region Component Designer generated code
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // This block runs only on an explicit Dispose, never from a finalizer; any exception
            // here is swallowed so that base.Dispose below is always reached.
            if( disposing )
            try
            {
                // Because && short-circuits, IsConnected is read only when a connection object
                // exists, so a pane disposed before connecting skips the close entirely.
                if( (_connection != null) && _connection.IsConnected )
                {
                    // BeginClose starts an asynchronous close with no callback and no state
                    // object, so Dispose returns without waiting for the server side to finish.
                    _connection.BeginClose( null, null );
                }

                // The tree nodes and the list selection are cleared before the list itself is
                // disposed on the next lines.
                this._treeDirectories.Nodes.Clear();
                this._listFiles.SelectedItems.Clear();
                this._listFiles.Dispose();
                this._navBarDirectories.RootLocation.Locations.Clear();

                // If _fileSystemSupport is null, the resulting NullReferenceException is caught by
                // the empty catch, and teardown continues with the container below.
                _fileSystemSupport.OnDispose();
            }
            catch
            {
            }
            
            // This check is separate from the try block above, so the designer container is still
            // disposed even when the first block threw part way through.
            if( disposing )
            {
                // components can be null when the designer created no container-owned components,
                // and this check avoids calling Dispose on null.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            
            // This call runs for both disposing values, including a finalizer call where disposing
            // is false and both blocks above are skipped.
            base.Dispose( disposing );
        }
        #endregion
    }
}
