using System.Collections;
using System.Windows.Forms;
using System.Resources;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;

using Garvito.FTP.Client.Properties;

namespace Garvito.FTP.Client
{
  public partial class MainForm : Form
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    #region Windows Form Designer generated code
    private global::System.Windows.Forms.Label label1;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      foreach (Infragistics.Win.UltraWinDock.DockAreaPane dockPane in _dockManager.DockAreas)
      {
        foreach (Infragistics.Win.UltraWinDock.DockableControlPane pane in dockPane.Panes)
        {
          Garvito.FTP.IO.ServerPane me = pane.Control as Garvito.FTP.IO.ServerPane;

          if (me != null) me.Dispose();
        }
      }

      _transferQueue.Dispose();

      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
    private ArrayList _activeConnectionIds = new ArrayList();
    private int _connectionId;

    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _officeBar;
    private Infragistics.Win.UltraWinDock.AutoHideControl _MainFormAutoHideControl;
    private Infragistics.Win.UltraWinDock.UltraDockManager _dockManager;
    private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaTop;
    private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaBottom;
    private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaLeft;
    private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaRight;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Bottom;
    private Infragistics.Win.Misc.UltraGroupBox _uGroupStatus;
    private Infragistics.Win.Misc.UltraGroupBox _uGroupServerConns;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl _tabStatusPane;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
    private System.Windows.Forms.Panel _panelServerConns;
    private System.Windows.Forms.Panel _panelServerConns_Fill_Panel;
    private System.Windows.Forms.SplitContainer _splitServerConnMain;
    private System.Windows.Forms.SplitContainer _splitServerConnFiles;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea __panelServerConns_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea __panelServerConns_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea __panelServerConns_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea __panelServerConns_Toolbars_Dock_Area_Bottom;
    private Infragistics.Win.UltraWinListView.UltraListView _listServerFiles;
    private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
    private System.Windows.Forms.Panel ultraTabPageControl2_Fill_Panel;
    private Infragistics.Win.UltraWinTree.UltraTree _treeServerDir;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
    private System.Windows.Forms.Panel _panelServerEx2;
    private System.Windows.Forms.Panel _panelServerEx2_Fill_Panel;
    private System.Windows.Forms.SplitContainer splitContainer5;
    private System.Windows.Forms.SplitContainer splitContainer6;
    private Infragistics.Win.Misc.UltraNavigationBar ultraNavigationBar2;
    private Infragistics.Win.UltraWinTree.UltraTree ultraTree3;
    private Infragistics.Win.UltraWinListView.UltraListView ultraListView3;
    private Infragistics.Win.UltraWinListView.UltraListView ultraListView5;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor _quickAddress;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor _quickPort;
    private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor _quickPassword;
    private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor _quickUser;
    private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea3;
    private Infragistics.Win.Misc.UltraButton _quickConnect;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
    private Infragistics.Win.Misc.UltraButton _btnQuickHistoryRefresh;
    private Infragistics.Win.UltraWinToolTip.UltraToolTipManager _toolTip;
    private Infragistics.Win.Misc.UltraDropDownButton ultraDropDownButton1;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor _quickAnonymous;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
    private Infragistics.Win.Misc.UltraButton _btnQuickHistoryFavorites;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor _quickSecure;
    private Infragistics.Win.UltraWinTree.UltraTree _treeHistory;
    private System.Windows.Forms.Panel _panelHistoryList;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea __panelHistoryList_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _toolsHistory;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea __panelHistoryList_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea __panelHistoryList_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea __panelHistoryList_Toolbars_Dock_Area_Bottom;
    private Garvito.FTP.IO.LocalBrowse _localBrowse;
    private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
    private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow4;
    private Infragistics.Win.Misc.UltraGroupBox _serverDefault;
    private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
    private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
    private Infragistics.Win.Misc.UltraLabel _serverWelcome;
    private QuickFavorites _quickFavorites;
    private Garvito.FTP.Client.Status.StatusPane _statusPane;
    private Garvito.FTP.Jobs.QuickJobs _quickJobs;
    private TransferQueue _transferQueue;
    private Infragistics.Win.Misc.UltraPopupControlContainer _popupFavorites;
    private Garvito.FTP.Client.Status.ConnectionPane _connectionPane;
    private Garvito.FTP.Client.Status.SummaryPane _summaryPane;
    private Garvito.FTP.Client.Status.ErrorPane _errorPane;
    private HistoryItems _histItems;
    private Infragistics.Win.UltraWinGrid.UltraGrid _gridAddToFavorites;
    private Infragistics.Win.UltraWinDataSource.UltraDataSource _dataAddToFavorites;
    private Infragistics.Win.UltraWinDataSource.UltraDataSource _dataCloseConnection;
    private Infragistics.Win.UltraWinGrid.UltraGrid _gridCloseConnections;
    private Infragistics.Win.UltraWinGrid.UltraGrid _gridPGP;
    private Infragistics.Win.UltraWinDataSource.UltraDataSource _dataPGP;
    private Panel _pnlGridPGP;

  }
}
