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

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("bcf64b12-f178-4540-865b-3b40dcb12b89"));
      Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("ead9d582-843a-4f13-9bbb-7e356e872021"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("bcf64b12-f178-4540-865b-3b40dcb12b89"), -1);
      Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("96d15554-a0c0-4f94-af15-a8e38ca382e5"));
      Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("9f4450c6-4772-411c-b9c8-c72e728dc32c"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("96d15554-a0c0-4f94-af15-a8e38ca382e5"), -1);
      Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("5b0e2a41-9c37-4d8e-a1f6-3e7c0d2b9f14"));
      Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("c3d1f0a8-6e24-47b9-8a5d-0f9e2c7b4a61"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("5b0e2a41-9c37-4d8e-a1f6-3e7c0d2b9f14"), -1);
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Server");
      Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Connection");
      Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Server");
      Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("User Id");
      Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Passphrase");
      Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("History");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear History");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear History");
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("Connect");
      Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Favorites");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Favorites Manager Ribbon");
      Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool1 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Add To Favorites");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PGPButton");
      Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Connections");
      Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool2 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Close Connection");
      Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab2 = new Infragistics.Win.UltraWinToolbars.RibbonTab("Tools");
      Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Jobs");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Job Manager Ribbon");
      Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup4 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Options");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Settings");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("View Log");
      Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab3 = new Infragistics.Win.UltraWinToolbars.RibbonTab("Help");
      Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup5 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Help");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help Manual");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
      Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup6 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Online");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Visit our Website");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Buy Online");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Report a Bug");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Suggest a Feature");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Check for Updates");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Forums");
      Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup7 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("License");
      Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("App Version");
      Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("License Name");
      Infragistics.Win.UltraWinToolbars.LabelTool labelTool3 = new Infragistics.Win.UltraWinToolbars.LabelTool("License Key");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Enter License Key");
      Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Main Menu");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Favorites Manager Ribbon");
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool3 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Add To Favorites");
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PGPButton");
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool4 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Close Connection");
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Job Manager Ribbon");
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Settings");
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("View Log");
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help Manual");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Visit our Website");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Buy Online");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Report a Bug");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Suggest a Feature");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Check for Updates");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Forums");
      Infragistics.Win.UltraWinToolbars.LabelTool labelTool4 = new Infragistics.Win.UltraWinToolbars.LabelTool("App Version");
      Infragistics.Win.UltraWinToolbars.LabelTool labelTool5 = new Infragistics.Win.UltraWinToolbars.LabelTool("License Name");
      Infragistics.Win.UltraWinToolbars.LabelTool labelTool6 = new Infragistics.Win.UltraWinToolbars.LabelTool("License Key");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Enter License Key");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Favorites");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Job Manager");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Settings");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Favorites");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Job Manager");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
      this._uGroupStatus = new Infragistics.Win.Misc.UltraGroupBox();
      this._tabStatusPane = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
      this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
      this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this._statusPane = new Garvito.FTP.Client.Status.StatusPane();
      this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this._connectionPane = new Garvito.FTP.Client.Status.ConnectionPane();
      this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this._summaryPane = new Garvito.FTP.Client.Status.SummaryPane();
      this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this._errorPane = new Garvito.FTP.Client.Status.ErrorPane();
      this._serverDefault = new Infragistics.Win.Misc.UltraGroupBox();
      this._serverWelcome = new Infragistics.Win.Misc.UltraLabel();
      this._dockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
      this._MainFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
      this._MainFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
      this._MainFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
      this._MainFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
      this._MainFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
      this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
      this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
      this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
      this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
      this.windowDockingArea3 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
      this.dockableWindow4 = new Infragistics.Win.UltraWinDock.DockableWindow();
      this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this._quickAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this._quickPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
      this._quickUser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
      this._quickPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this._quickAnonymous = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this._quickSecure = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this._quickConnect = new Infragistics.Win.Misc.UltraButton();
      this._btnQuickHistoryRefresh = new Infragistics.Win.Misc.UltraButton();
      this._btnQuickHistoryFavorites = new Infragistics.Win.Misc.UltraButton();
      this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
      this._panelHistoryList = new System.Windows.Forms.Panel();
      this._treeHistory = new Infragistics.Win.UltraWinTree.UltraTree();
      this.__panelHistoryList_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._toolsHistory = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this.__panelHistoryList_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.__panelHistoryList_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.__panelHistoryList_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.label1 = new System.Windows.Forms.Label();
      this._quickJobs = new Garvito.FTP.Jobs.QuickJobs();
      this._localBrowse = new Garvito.FTP.IO.LocalBrowse();
      this._quickFavorites = new Garvito.FTP.Client.QuickFavorites();
      this._popupFavorites = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
      this._gridAddToFavorites = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this._dataAddToFavorites = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
      this._gridCloseConnections = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this._dataCloseConnection = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
      this._pnlGridPGP = new System.Windows.Forms.Panel();
      this._gridPGP = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this._dataPGP = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
      this._toolTip = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
      this._MainForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._officeBar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this._MainForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._MainForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._MainForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._uGroupServerConns = new Infragistics.Win.Misc.UltraGroupBox();
      this._panelServerConns = new System.Windows.Forms.Panel();
      this._panelServerConns_Fill_Panel = new System.Windows.Forms.Panel();
      this._splitServerConnMain = new System.Windows.Forms.SplitContainer();
      this._splitServerConnFiles = new System.Windows.Forms.SplitContainer();
      this._treeServerDir = new Infragistics.Win.UltraWinTree.UltraTree();
      this._listServerFiles = new Infragistics.Win.UltraWinListView.UltraListView();
      this.__panelServerConns_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.__panelServerConns_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.__panelServerConns_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.__panelServerConns_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.ultraTabPageControl2_Fill_Panel = new System.Windows.Forms.Panel();
      this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this._panelServerEx2 = new System.Windows.Forms.Panel();
      this._panelServerEx2_Fill_Panel = new System.Windows.Forms.Panel();
      this.splitContainer5 = new System.Windows.Forms.SplitContainer();
      this.splitContainer6 = new System.Windows.Forms.SplitContainer();
      this.ultraNavigationBar2 = new Infragistics.Win.Misc.UltraNavigationBar();
      this.ultraTree3 = new Infragistics.Win.UltraWinTree.UltraTree();
      this.ultraListView3 = new Infragistics.Win.UltraWinListView.UltraListView();
      this.ultraListView5 = new Infragistics.Win.UltraWinListView.UltraListView();
      this.ultraDropDownButton1 = new Infragistics.Win.Misc.UltraDropDownButton();
      ((System.ComponentModel.ISupportInitialize)(this._uGroupStatus)).BeginInit();
      this._uGroupStatus.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._tabStatusPane)).BeginInit();
      this._tabStatusPane.SuspendLayout();
      this.ultraTabPageControl1.SuspendLayout();
      this.ultraTabPageControl2.SuspendLayout();
      this.ultraTabPageControl3.SuspendLayout();
      this.ultraTabPageControl4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._serverDefault)).BeginInit();
      this._serverDefault.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._dockManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
      this.ultraGroupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._quickAddress)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._quickPort)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._quickUser)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._quickPassword)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
      this.ultraGroupBox1.SuspendLayout();
      this._panelHistoryList.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._treeHistory)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._toolsHistory)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._gridAddToFavorites)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._dataAddToFavorites)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._gridCloseConnections)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._dataCloseConnection)).BeginInit();
      this._pnlGridPGP.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._gridPGP)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._dataPGP)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._officeBar)).BeginInit();
      this.SuspendLayout();
      // 
      // _uGroupStatus
      // 
      this._uGroupStatus.Controls.Add(this._tabStatusPane);
      this._uGroupStatus.Dock = System.Windows.Forms.DockStyle.Fill;
      this._uGroupStatus.Location = new System.Drawing.Point(0, 0);
      this._uGroupStatus.Name = "_uGroupStatus";
      this._uGroupStatus.Size = new System.Drawing.Size(800, 180);
      this._uGroupStatus.TabIndex = 0;
      // 
      // _tabStatusPane
      // 
      this._tabStatusPane.Controls.Add(this.ultraTabSharedControlsPage1);
      this._tabStatusPane.Controls.Add(this.ultraTabPageControl1);
      this._tabStatusPane.Controls.Add(this.ultraTabPageControl2);
      this._tabStatusPane.Controls.Add(this.ultraTabPageControl3);
      this._tabStatusPane.Controls.Add(this.ultraTabPageControl4);
      this._tabStatusPane.Dock = System.Windows.Forms.DockStyle.Fill;
      this._tabStatusPane.Location = new System.Drawing.Point(0, 0);
      this._tabStatusPane.Name = "_tabStatusPane";
      this._tabStatusPane.SharedControlsPage = this.ultraTabSharedControlsPage1;
      this._tabStatusPane.Size = new System.Drawing.Size(800, 180);
      this._tabStatusPane.TabIndex = 0;
      ultraTab1.TabPage = this.ultraTabPageControl1;
      ultraTab1.Text = "Transfer Queue";
      ultraTab2.TabPage = this.ultraTabPageControl2;
      ultraTab2.Text = "Connections";
      ultraTab3.TabPage = this.ultraTabPageControl3;
      ultraTab3.Text = "Summary";
      ultraTab4.TabPage = this.ultraTabPageControl4;
      ultraTab4.Text = "Errors";
      this._tabStatusPane.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
      this._tabStatusPane.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this._tabStatusPane_SelectedTabChanged);
      // 
      // ultraTabSharedControlsPage1
      // 
      this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
      this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(796, 154);
      // 
      // ultraTabPageControl1
      // 
      this.ultraTabPageControl1.Controls.Add(this._statusPane);
      this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 22);
      this.ultraTabPageControl1.Name = "ultraTabPageControl1";
      this.ultraTabPageControl1.Size = new System.Drawing.Size(796, 154);
      // 
      // _statusPane
      // 
      this._statusPane.Dock = System.Windows.Forms.DockStyle.Fill;
      this._statusPane.Location = new System.Drawing.Point(0, 0);
      this._statusPane.Name = "_statusPane";
      this._statusPane.Size = new System.Drawing.Size(796, 154);
      this._statusPane.TabIndex = 0;
      // 
      // ultraTabPageControl2
      // 
      this.ultraTabPageControl2.Controls.Add(this._connectionPane);
      this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabPageControl2.Name = "ultraTabPageControl2";
      this.ultraTabPageControl2.Size = new System.Drawing.Size(796, 154);
      // 
      // _connectionPane
      // 
      this._connectionPane.Dock = System.Windows.Forms.DockStyle.Fill;
      this._connectionPane.Location = new System.Drawing.Point(0, 0);
      this._connectionPane.Name = "_connectionPane";
      this._connectionPane.Size = new System.Drawing.Size(796, 154);
      this._connectionPane.TabIndex = 0;
      // 
      // ultraTabPageControl3
      // 
      this.ultraTabPageControl3.Controls.Add(this._summaryPane);
      this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabPageControl3.Name = "ultraTabPageControl3";
      this.ultraTabPageControl3.Size = new System.Drawing.Size(796, 154);
      // 
      // _summaryPane
      // 
      this._summaryPane.Dock = System.Windows.Forms.DockStyle.Fill;
      this._summaryPane.Location = new System.Drawing.Point(0, 0);
      this._summaryPane.Name = "_summaryPane";
      this._summaryPane.Size = new System.Drawing.Size(796, 154);
      this._summaryPane.TabIndex = 0;
      // 
      // ultraTabPageControl4
      // 
      this.ultraTabPageControl4.Controls.Add(this._errorPane);
      this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabPageControl4.Name = "ultraTabPageControl4";
      this.ultraTabPageControl4.Size = new System.Drawing.Size(796, 154);
      // 
      // _errorPane
      // 
      this._errorPane.Dock = System.Windows.Forms.DockStyle.Fill;
      this._errorPane.Location = new System.Drawing.Point(0, 0);
      this._errorPane.Name = "_errorPane";
      this._errorPane.Size = new System.Drawing.Size(796, 154);
      this._errorPane.TabIndex = 0;
      // 
      // _serverDefault
      // 
      this._serverDefault.Controls.Add(this._serverWelcome);
      this._serverDefault.Dock = System.Windows.Forms.DockStyle.Fill;
      this._serverDefault.Location = new System.Drawing.Point(0, 0);
      this._serverDefault.Name = "_serverDefault";
      this._serverDefault.Size = new System.Drawing.Size(400, 400);
      this._serverDefault.TabIndex = 0;
      // 
      // _serverWelcome
      // 
      this._serverWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
      this._serverWelcome.Location = new System.Drawing.Point(3, 3);
      this._serverWelcome.Name = "_serverWelcome";
      this._serverWelcome.Size = new System.Drawing.Size(394, 394);
      this._serverWelcome.TabIndex = 0;
      this._serverWelcome.Text = "Use Quick Connect, the History or a Favorite to open a server connection.";
      // 
      // _dockManager
      // 
      dockableControlPane1.Control = this._uGroupStatus;
      dockableControlPane1.Key = "STATUS";
      dockableControlPane1.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
      dockableControlPane1.Text = "Transfers";
      dockAreaPane1.Key = "STATUS";
      dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
      dockAreaPane1.Size = new System.Drawing.Size(800, 180);
      dockableControlPane2.Control = this._serverDefault;
      dockableControlPane2.Key = "DEFAULT";
      dockableControlPane2.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
      dockableControlPane2.Text = "Servers";
      dockAreaPane2.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
      dockAreaPane2.GroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.Top;
      dockAreaPane2.Key = "SERVERS";
      dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2});
      dockAreaPane2.Size = new System.Drawing.Size(400, 400);
      dockableControlPane3.Control = this.ultraGroupBox1;
      dockableControlPane3.Key = "HISTORY";
      dockableControlPane3.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
      dockableControlPane3.Text = "History";
      dockAreaPane3.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane3});
      dockAreaPane3.Size = new System.Drawing.Size(150, 566);
      this._dockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1,
            dockAreaPane2,
            dockAreaPane3});
      this._dockManager.HostControl = this;
      this._dockManager.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.Office2007;
      // 
      // _MainFormUnpinnedTabAreaLeft
      // 
      this._MainFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this._MainFormUnpinnedTabAreaLeft.Name = "_MainFormUnpinnedTabAreaLeft";
      this._MainFormUnpinnedTabAreaLeft.Owner = this._dockManager;
      // 
      // _MainFormUnpinnedTabAreaRight
      // 
      this._MainFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
      this._MainFormUnpinnedTabAreaRight.Name = "_MainFormUnpinnedTabAreaRight";
      this._MainFormUnpinnedTabAreaRight.Owner = this._dockManager;
      // 
      // _MainFormUnpinnedTabAreaTop
      // 
      this._MainFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
      this._MainFormUnpinnedTabAreaTop.Name = "_MainFormUnpinnedTabAreaTop";
      this._MainFormUnpinnedTabAreaTop.Owner = this._dockManager;
      // 
      // _MainFormUnpinnedTabAreaBottom
      // 
      this._MainFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this._MainFormUnpinnedTabAreaBottom.Name = "_MainFormUnpinnedTabAreaBottom";
      this._MainFormUnpinnedTabAreaBottom.Owner = this._dockManager;
      // 
      // _MainFormAutoHideControl
      // 
      this._MainFormAutoHideControl.Name = "_MainFormAutoHideControl";
      this._MainFormAutoHideControl.Owner = this._dockManager;
      // 
      // windowDockingArea1
      // 
      this.windowDockingArea1.Controls.Add(this.dockableWindow1);
      this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.windowDockingArea1.Name = "windowDockingArea1";
      this.windowDockingArea1.Owner = this._dockManager;
      this.windowDockingArea1.Size = new System.Drawing.Size(800, 183);
      // 
      // dockableWindow1
      // 
      this.dockableWindow1.Name = "dockableWindow1";
      this.dockableWindow1.Owner = this._dockManager;
      // 
      // windowDockingArea2
      // 
      this.windowDockingArea2.Controls.Add(this.dockableWindow2);
      this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Right;
      this.windowDockingArea2.Name = "windowDockingArea2";
      this.windowDockingArea2.Owner = this._dockManager;
      this.windowDockingArea2.Size = new System.Drawing.Size(403, 400);
      // 
      // dockableWindow2
      // 
      this.dockableWindow2.Name = "dockableWindow2";
      this.dockableWindow2.Owner = this._dockManager;
      // 
      // windowDockingArea3
      // 
      this.windowDockingArea3.Controls.Add(this.dockableWindow4);
      this.windowDockingArea3.Dock = System.Windows.Forms.DockStyle.Left;
      this.windowDockingArea3.Name = "windowDockingArea3";
      this.windowDockingArea3.Owner = this._dockManager;
      // 
      // dockableWindow4
      // 
      this.dockableWindow4.Name = "dockableWindow4";
      this.dockableWindow4.Owner = this._dockManager;
      // 
      // ultraGroupBox2
      // 
      this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
      this.ultraGroupBox2.Controls.Add(this._quickAddress);
      this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
      this.ultraGroupBox2.Controls.Add(this._quickPort);
      this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
      this.ultraGroupBox2.Controls.Add(this._quickUser);
      this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
      this.ultraGroupBox2.Controls.Add(this._quickPassword);
      this.ultraGroupBox2.Controls.Add(this._quickAnonymous);
      this.ultraGroupBox2.Controls.Add(this._quickSecure);
      this.ultraGroupBox2.Controls.Add(this._quickConnect);
      this.ultraGroupBox2.Controls.Add(this._btnQuickHistoryRefresh);
      this.ultraGroupBox2.Controls.Add(this._btnQuickHistoryFavorites);
      this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
      this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
      this.ultraGroupBox2.Name = "ultraGroupBox2";
      this.ultraGroupBox2.Size = new System.Drawing.Size(1000, 34);
      this.ultraGroupBox2.TabIndex = 1;
      // 
      // ultraLabel2
      // 
      this.ultraLabel2.AutoSize = true;
      this.ultraLabel2.Location = new System.Drawing.Point(6, 10);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(32, 14);
      this.ultraLabel2.TabIndex = 0;
      this.ultraLabel2.Text = "Host:";
      // 
      // _quickAddress
      // 
      this._quickAddress.Location = new System.Drawing.Point(40, 6);
      this._quickAddress.Name = "_quickAddress";
      this._quickAddress.Size = new System.Drawing.Size(130, 21);
      this._quickAddress.TabIndex = 1;
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.AutoSize = true;
      this.ultraLabel1.Location = new System.Drawing.Point(176, 10);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(29, 14);
      this.ultraLabel1.TabIndex = 2;
      this.ultraLabel1.Text = "Port:";
      // 
      // _quickPort
      // 
      this._quickPort.Location = new System.Drawing.Point(206, 6);
      this._quickPort.Name = "_quickPort";
      this._quickPort.Size = new System.Drawing.Size(40, 21);
      this._quickPort.TabIndex = 3;
      // 
      // ultraLabel3
      // 
      this.ultraLabel3.AutoSize = true;
      this.ultraLabel3.Location = new System.Drawing.Point(252, 10);
      this.ultraLabel3.Name = "ultraLabel3";
      this.ultraLabel3.Size = new System.Drawing.Size(31, 14);
      this.ultraLabel3.TabIndex = 4;
      this.ultraLabel3.Text = "User:";
      // 
      // _quickUser
      // 
      this._quickUser.Location = new System.Drawing.Point(284, 6);
      this._quickUser.Name = "_quickUser";
      this._quickUser.Size = new System.Drawing.Size(90, 21);
      this._quickUser.TabIndex = 5;
      // 
      // ultraLabel4
      // 
      this.ultraLabel4.AutoSize = true;
      this.ultraLabel4.Location = new System.Drawing.Point(380, 10);
      this.ultraLabel4.Name = "ultraLabel4";
      this.ultraLabel4.Size = new System.Drawing.Size(56, 14);
      this.ultraLabel4.TabIndex = 6;
      this.ultraLabel4.Text = "Password:";
      // 
      // _quickPassword
      // 
      this._quickPassword.Location = new System.Drawing.Point(436, 6);
      this._quickPassword.Name = "_quickPassword";
      this._quickPassword.PasswordChar = '*';
      this._quickPassword.Size = new System.Drawing.Size(90, 21);
      this._quickPassword.TabIndex = 7;
      // 
      // _quickAnonymous
      // 
      this._quickAnonymous.Location = new System.Drawing.Point(532, 7);
      this._quickAnonymous.Name = "_quickAnonymous";
      this._quickAnonymous.Size = new System.Drawing.Size(80, 20);
      this._quickAnonymous.TabIndex = 8;
      this._quickAnonymous.Text = "Anonymous";
      this._quickAnonymous.CheckedChanged += new System.EventHandler(this._anonymous_CheckedChanged);
      // 
      // _quickSecure
      // 
      this._quickSecure.Location = new System.Drawing.Point(614, 7);
      this._quickSecure.Name = "_quickSecure";
      this._quickSecure.Size = new System.Drawing.Size(50, 20);
      this._quickSecure.TabIndex = 9;
      this._quickSecure.Text = "SFTP";
      // 
      // _quickConnect
      // 
      this._quickConnect.Location = new System.Drawing.Point(668, 5);
      this._quickConnect.Name = "_quickConnect";
      this._quickConnect.Size = new System.Drawing.Size(65, 23);
      this._quickConnect.TabIndex = 10;
      this._quickConnect.Text = "Connect";
      this._quickConnect.Click += new System.EventHandler(this._quickConnect_Click);
      // 
      // _btnQuickHistoryRefresh
      // 
      this._btnQuickHistoryRefresh.Location = new System.Drawing.Point(737, 5);
      this._btnQuickHistoryRefresh.Name = "_btnQuickHistoryRefresh";
      this._btnQuickHistoryRefresh.Size = new System.Drawing.Size(60, 23);
      this._btnQuickHistoryRefresh.TabIndex = 11;
      this._btnQuickHistoryRefresh.Text = "Refresh";
      this._btnQuickHistoryRefresh.Click += new System.EventHandler(this._btnQuickHistoryRefresh_Click);
      // 
      // _btnQuickHistoryFavorites
      // 
      this._btnQuickHistoryFavorites.Location = new System.Drawing.Point(801, 5);
      this._btnQuickHistoryFavorites.Name = "_btnQuickHistoryFavorites";
      this._btnQuickHistoryFavorites.Size = new System.Drawing.Size(65, 23);
      this._btnQuickHistoryFavorites.TabIndex = 12;
      this._btnQuickHistoryFavorites.Text = "Favorites";
      this._btnQuickHistoryFavorites.Click += new System.EventHandler(this._btnQuickHistoryFavorites_Click);
      // 
      // ultraGroupBox1
      // 
      this.ultraGroupBox1.Controls.Add(this._panelHistoryList);
      this.ultraGroupBox1.Controls.Add(this.label1);
      this.ultraGroupBox1.Controls.Add(this._quickJobs);
      this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraGroupBox1.Location = new System.Drawing.Point(0, 34);
      this.ultraGroupBox1.Name = "ultraGroupBox1";
      this.ultraGroupBox1.Size = new System.Drawing.Size(150, 566);
      this.ultraGroupBox1.TabIndex = 2;
      // 
      // _panelHistoryList
      // 
      this._panelHistoryList.Controls.Add(this._treeHistory);
      this._panelHistoryList.Controls.Add(this.__panelHistoryList_Toolbars_Dock_Area_Left);
      this._panelHistoryList.Controls.Add(this.__panelHistoryList_Toolbars_Dock_Area_Right);
      this._panelHistoryList.Controls.Add(this.__panelHistoryList_Toolbars_Dock_Area_Top);
      this._panelHistoryList.Controls.Add(this.__panelHistoryList_Toolbars_Dock_Area_Bottom);
      this._panelHistoryList.Dock = System.Windows.Forms.DockStyle.Fill;
      this._panelHistoryList.Location = new System.Drawing.Point(0, 0);
      this._panelHistoryList.Name = "_panelHistoryList";
      this._panelHistoryList.Size = new System.Drawing.Size(150, 346);
      this._panelHistoryList.TabIndex = 0;
      // 
      // _treeHistory
      // 
      this._treeHistory.Dock = System.Windows.Forms.DockStyle.Fill;
      this._treeHistory.Location = new System.Drawing.Point(0, 25);
      this._treeHistory.Name = "_treeHistory";
      this._treeHistory.Size = new System.Drawing.Size(150, 321);
      this._treeHistory.TabIndex = 0;
      this._treeHistory.MouseClick += new System.Windows.Forms.MouseEventHandler(this._treeHistory_MouseClick);
      // 
      // __panelHistoryList_Toolbars_Dock_Area_Left
      // 
      this.__panelHistoryList_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this.__panelHistoryList_Toolbars_Dock_Area_Left.Name = "__panelHistoryList_Toolbars_Dock_Area_Left";
      this.__panelHistoryList_Toolbars_Dock_Area_Left.ToolbarsManager = this._toolsHistory;
      // 
      // _toolsHistory
      // 
      this._toolsHistory.DockWithinContainer = this._panelHistoryList;
      this._toolsHistory.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
      ultraToolbar1.DockedColumn = 0;
      ultraToolbar1.DockedRow = 0;
      ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
      ultraToolbar1.Text = "History";
      this._toolsHistory.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
      appearance1.Image = global::Garvito.FTP.Client.Properties.Resources.close_a_16;
      buttonTool2.SharedProps.AppearancesSmall.Appearance = appearance1;
      buttonTool2.SharedProps.Caption = "Clear History";
      buttonTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
      this._toolsHistory.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2});
      this._toolsHistory.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this._toolsHistory_ToolClick);
      // 
      // __panelHistoryList_Toolbars_Dock_Area_Right
      // 
      this.__panelHistoryList_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this.__panelHistoryList_Toolbars_Dock_Area_Right.Name = "__panelHistoryList_Toolbars_Dock_Area_Right";
      this.__panelHistoryList_Toolbars_Dock_Area_Right.ToolbarsManager = this._toolsHistory;
      // 
      // __panelHistoryList_Toolbars_Dock_Area_Top
      // 
      this.__panelHistoryList_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this.__panelHistoryList_Toolbars_Dock_Area_Top.Name = "__panelHistoryList_Toolbars_Dock_Area_Top";
      this.__panelHistoryList_Toolbars_Dock_Area_Top.ToolbarsManager = this._toolsHistory;
      // 
      // __panelHistoryList_Toolbars_Dock_Area_Bottom
      // 
      this.__panelHistoryList_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this.__panelHistoryList_Toolbars_Dock_Area_Bottom.Name = "__panelHistoryList_Toolbars_Dock_Area_Bottom";
      this.__panelHistoryList_Toolbars_Dock_Area_Bottom.ToolbarsManager = this._toolsHistory;
      // 
      // label1
      // 
      this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.label1.Location = new System.Drawing.Point(0, 346);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(150, 20);
      this.label1.TabIndex = 1;
      this.label1.Text = "Quick Jobs";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _quickJobs
      // 
      this._quickJobs.Dock = System.Windows.Forms.DockStyle.Bottom;
      this._quickJobs.Location = new System.Drawing.Point(0, 366);
      this._quickJobs.Name = "_quickJobs";
      this._quickJobs.Size = new System.Drawing.Size(150, 200);
      this._quickJobs.TabIndex = 2;
      // 
      // _localBrowse
      // 
      this._localBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
      this._localBrowse.Location = new System.Drawing.Point(150, 171);
      this._localBrowse.Name = "_localBrowse";
      this._localBrowse.Size = new System.Drawing.Size(455, 340);
      this._localBrowse.TabIndex = 3;
      // 
      // _quickFavorites
      // 
      this._quickFavorites.Location = new System.Drawing.Point(0, 0);
      this._quickFavorites.Name = "_quickFavorites";
      this._quickFavorites.Size = new System.Drawing.Size(250, 300);
      this._quickFavorites.TabIndex = 0;
      // 
      // _popupFavorites
      // 
      this._popupFavorites.PopupControl = this._quickFavorites;
      // 
      // _gridAddToFavorites
      // 
      this._gridAddToFavorites.DataSource = this._dataAddToFavorites;
      this._gridAddToFavorites.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
      this._gridAddToFavorites.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
      this._gridAddToFavorites.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
      this._gridAddToFavorites.Location = new System.Drawing.Point(0, 0);
      this._gridAddToFavorites.Name = "_gridAddToFavorites";
      this._gridAddToFavorites.Size = new System.Drawing.Size(250, 150);
      this._gridAddToFavorites.TabIndex = 0;
      this._gridAddToFavorites.Click += new System.EventHandler(this._gridAddToFavorites_Click);
      // 
      // _dataAddToFavorites
      // 
      this._dataAddToFavorites.Band.Columns.AddRange(new object[] {
            ultraDataColumn1});
      // 
      // _gridCloseConnections
      // 
      this._gridCloseConnections.DataSource = this._dataCloseConnection;
      this._gridCloseConnections.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
      this._gridCloseConnections.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
      this._gridCloseConnections.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
      this._gridCloseConnections.Location = new System.Drawing.Point(0, 0);
      this._gridCloseConnections.Name = "_gridCloseConnections";
      this._gridCloseConnections.Size = new System.Drawing.Size(250, 150);
      this._gridCloseConnections.TabIndex = 0;
      this._gridCloseConnections.Click += new System.EventHandler(this._gridCloseConnections_Click);
      // 
      // _dataCloseConnection
      // 
      this._dataCloseConnection.Band.Columns.AddRange(new object[] {
            ultraDataColumn2});
      // 
      // _pnlGridPGP
      // 
      this._pnlGridPGP.Controls.Add(this._gridPGP);
      this._pnlGridPGP.Location = new System.Drawing.Point(0, 0);
      this._pnlGridPGP.Name = "_pnlGridPGP";
      this._pnlGridPGP.Size = new System.Drawing.Size(350, 150);
      this._pnlGridPGP.TabIndex = 0;
      // 
      // _gridPGP
      // 
      this._gridPGP.DataSource = this._dataPGP;
      this._gridPGP.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
      this._gridPGP.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
      this._gridPGP.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
      this._gridPGP.Dock = System.Windows.Forms.DockStyle.Fill;
      this._gridPGP.Location = new System.Drawing.Point(0, 0);
      this._gridPGP.Name = "_gridPGP";
      this._gridPGP.Size = new System.Drawing.Size(350, 150);
      this._gridPGP.TabIndex = 0;
      // 
      // _dataPGP
      // 
      this._dataPGP.Band.Columns.AddRange(new object[] {
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5});
      // 
      // _MainForm_Toolbars_Dock_Area_Left
      // 
      this._MainForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this._MainForm_Toolbars_Dock_Area_Left.Name = "_MainForm_Toolbars_Dock_Area_Left";
      this._MainForm_Toolbars_Dock_Area_Left.ToolbarsManager = this._officeBar;
      // 
      // _officeBar
      // 
      this._officeBar.DesignerFlags = 1;
      this._officeBar.DockWithinContainer = this;
      this._officeBar.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
      this._officeBar.Ribbon.Visible = true;
      ribbonGroup1.Caption = "Favorites";
      ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            popupControlContainerTool1,
            buttonTool4});
      ribbonGroup2.Caption = "Connections";
      ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupControlContainerTool2});
      ribbonTab1.Caption = "Connect";
      ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2});
      ribbonGroup3.Caption = "Jobs";
      ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5});
      ribbonGroup4.Caption = "Options";
      ribbonGroup4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7});
      ribbonTab2.Caption = "Tools";
      ribbonTab2.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup3,
            ribbonGroup4});
      ribbonGroup5.Caption = "Help";
      ribbonGroup5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool9});
      ribbonGroup6.Caption = "Online";
      ribbonGroup6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15});
      ribbonGroup7.Caption = "License";
      ribbonGroup7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            labelTool2,
            labelTool3,
            buttonTool16});
      ribbonTab3.Caption = "Help";
      ribbonTab3.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup5,
            ribbonGroup6,
            ribbonGroup7});
      this._officeBar.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1,
            ribbonTab2,
            ribbonTab3});
      this._officeBar.ShowFullMenusDelay = 500;
      this._officeBar.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
      ultraToolbar2.DockedColumn = 0;
      ultraToolbar2.DockedRow = 0;
      ultraToolbar2.IsMainMenuBar = true;
      ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1});
      ultraToolbar2.Text = "Main Menu";
      this._officeBar.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
      appearance2.Image = global::Garvito.FTP.Client.Properties.Resources.star_32;
      buttonTool17.SharedProps.AppearancesLarge.Appearance = appearance2;
      buttonTool17.SharedProps.Caption = "Favorites";
      appearance3.Image = global::Garvito.FTP.Client.Properties.Resources.star_add_32;
      popupControlContainerTool3.Control = this._gridAddToFavorites;
      popupControlContainerTool3.SharedProps.AppearancesLarge.Appearance = appearance3;
      popupControlContainerTool3.SharedProps.Caption = "Add To Favorites";
      appearance4.Image = global::Garvito.FTP.Client.Properties.Resources.star_lock_32;
      buttonTool18.SharedProps.AppearancesLarge.Appearance = appearance4;
      buttonTool18.SharedProps.Caption = "PGP";
      appearance5.Image = global::Garvito.FTP.Client.Properties.Resources.network_close_32;
      popupControlContainerTool4.Control = this._gridCloseConnections;
      popupControlContainerTool4.SharedProps.AppearancesLarge.Appearance = appearance5;
      popupControlContainerTool4.SharedProps.Caption = "Close Connection";
      appearance6.Image = global::Garvito.FTP.Client.Properties.Resources.briefcase_32;
      buttonTool19.SharedProps.AppearancesLarge.Appearance = appearance6;
      buttonTool19.SharedProps.Caption = "Job Manager";
      appearance7.Image = global::Garvito.FTP.Client.Properties.Resources.gear_32;
      buttonTool20.SharedProps.AppearancesLarge.Appearance = appearance7;
      buttonTool20.SharedProps.Caption = "Settings";
      appearance8.Image = global::Garvito.FTP.Client.Properties.Resources.book_clock_32;
      buttonTool21.SharedProps.AppearancesLarge.Appearance = appearance8;
      buttonTool21.SharedProps.Caption = "View Log";
      buttonTool22.SharedProps.Caption = "Help Manual";
      buttonTool23.SharedProps.Caption = "About";
      buttonTool24.SharedProps.Caption = "Visit our Website";
      buttonTool25.SharedProps.Caption = "Buy Online";
      buttonTool26.SharedProps.Caption = "Report a Bug";
      buttonTool27.SharedProps.Caption = "Suggest a Feature";
      buttonTool28.SharedProps.Caption = "Check for Updates";
      buttonTool29.SharedProps.Caption = "Forums";
      labelTool4.SharedProps.Caption = "FTP Client - Unlicensed";
      labelTool5.SharedProps.Caption = "Unregistered";
      labelTool6.SharedProps.Caption = "";
      buttonTool30.SharedProps.Caption = "Enter License Key";
      popupMenuTool2.SharedProps.Caption = "File";
      popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool31,
            buttonTool32,
            buttonTool33,
            buttonTool34});
      buttonTool35.SharedProps.Caption = "Favorites";
      buttonTool36.SharedProps.Caption = "Job Manager";
      buttonTool37.SharedProps.Caption = "Exit";
      this._officeBar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool17,
            popupControlContainerTool3,
            buttonTool18,
            popupControlContainerTool4,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            labelTool4,
            labelTool5,
            labelTool6,
            buttonTool30,
            popupMenuTool2,
            buttonTool35,
            buttonTool36,
            buttonTool37});
      this._officeBar.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this._officeBar_ToolClick);
      // 
      // _MainForm_Toolbars_Dock_Area_Right
      // 
      this._MainForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this._MainForm_Toolbars_Dock_Area_Right.Name = "_MainForm_Toolbars_Dock_Area_Right";
      this._MainForm_Toolbars_Dock_Area_Right.ToolbarsManager = this._officeBar;
      // 
      // _MainForm_Toolbars_Dock_Area_Top
      // 
      this._MainForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this._MainForm_Toolbars_Dock_Area_Top.Name = "_MainForm_Toolbars_Dock_Area_Top";
      this._MainForm_Toolbars_Dock_Area_Top.ToolbarsManager = this._officeBar;
      // 
      // _MainForm_Toolbars_Dock_Area_Bottom
      // 
      this._MainForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this._MainForm_Toolbars_Dock_Area_Bottom.Name = "_MainForm_Toolbars_Dock_Area_Bottom";
      this._MainForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this._officeBar;
      // 
      // _uGroupServerConns
      // 
      this._uGroupServerConns.Controls.Add(this._panelServerConns);
      this._uGroupServerConns.Name = "_uGroupServerConns";
      // 
      // _panelServerConns
      // 
      this._panelServerConns.Controls.Add(this._panelServerConns_Fill_Panel);
      this._panelServerConns.Controls.Add(this.__panelServerConns_Toolbars_Dock_Area_Left);
      this._panelServerConns.Controls.Add(this.__panelServerConns_Toolbars_Dock_Area_Right);
      this._panelServerConns.Controls.Add(this.__panelServerConns_Toolbars_Dock_Area_Top);
      this._panelServerConns.Controls.Add(this.__panelServerConns_Toolbars_Dock_Area_Bottom);
      this._panelServerConns.Dock = System.Windows.Forms.DockStyle.Fill;
      this._panelServerConns.Name = "_panelServerConns";
      // 
      // _panelServerConns_Fill_Panel
      // 
      this._panelServerConns_Fill_Panel.Controls.Add(this._splitServerConnMain);
      this._panelServerConns_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._panelServerConns_Fill_Panel.Name = "_panelServerConns_Fill_Panel";
      // 
      // _splitServerConnMain
      // 
      this._splitServerConnMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this._splitServerConnMain.Name = "_splitServerConnMain";
      this._splitServerConnMain.Panel2.Controls.Add(this._splitServerConnFiles);
      // 
      // _splitServerConnFiles
      // 
      this._splitServerConnFiles.Dock = System.Windows.Forms.DockStyle.Fill;
      this._splitServerConnFiles.Name = "_splitServerConnFiles";
      this._splitServerConnFiles.Panel1.Controls.Add(this._treeServerDir);
      this._splitServerConnFiles.Panel2.Controls.Add(this._listServerFiles);
      this._treeServerDir.Name = "_treeServerDir";
      this._listServerFiles.Name = "_listServerFiles";
      this.__panelServerConns_Toolbars_Dock_Area_Left.Name = "__panelServerConns_Toolbars_Dock_Area_Left";
      this.__panelServerConns_Toolbars_Dock_Area_Right.Name = "__panelServerConns_Toolbars_Dock_Area_Right";
      this.__panelServerConns_Toolbars_Dock_Area_Top.Name = "__panelServerConns_Toolbars_Dock_Area_Top";
      this.__panelServerConns_Toolbars_Dock_Area_Bottom.Name = "__panelServerConns_Toolbars_Dock_Area_Bottom";
      // 
      // ultraTabPageControl6
      // 
      this.ultraTabPageControl6.Controls.Add(this._panelServerEx2);
      this.ultraTabPageControl6.Controls.Add(this.ultraTabPageControl2_Fill_Panel);
      this.ultraTabPageControl6.Name = "ultraTabPageControl6";
      this.ultraTabPageControl8.Name = "ultraTabPageControl8";
      this.ultraTabPageControl9.Name = "ultraTabPageControl9";
      this.ultraTabPageControl2_Fill_Panel.Name = "ultraTabPageControl2_Fill_Panel";
      // 
      // _panelServerEx2
      // 
      this._panelServerEx2.Controls.Add(this._panelServerEx2_Fill_Panel);
      this._panelServerEx2.Dock = System.Windows.Forms.DockStyle.Fill;
      this._panelServerEx2.Name = "_panelServerEx2";
      // 
      // _panelServerEx2_Fill_Panel
      // 
      this._panelServerEx2_Fill_Panel.Controls.Add(this.splitContainer5);
      this._panelServerEx2_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._panelServerEx2_Fill_Panel.Name = "_panelServerEx2_Fill_Panel";
      // 
      // splitContainer5
      // 
      this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer5.Name = "splitContainer5";
      this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.splitContainer5.Panel1.Controls.Add(this.ultraNavigationBar2);
      this.splitContainer5.Panel2.Controls.Add(this.splitContainer6);
      // 
      // splitContainer6
      // 
      this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer6.Name = "splitContainer6";
      this.splitContainer6.Panel1.Controls.Add(this.ultraTree3);
      this.splitContainer6.Panel2.Controls.Add(this.ultraListView3);
      this.splitContainer6.Panel2.Controls.Add(this.ultraListView5);
      this.ultraNavigationBar2.Name = "ultraNavigationBar2";
      this.ultraTree3.Name = "ultraTree3";
      this.ultraListView3.Name = "ultraListView3";
      this.ultraListView5.Name = "ultraListView5";
      this.ultraDropDownButton1.Name = "ultraDropDownButton1";
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1008, 687);
      this.Controls.Add(this._MainFormAutoHideControl);
      this.Controls.Add(this._localBrowse);
      this.Controls.Add(this.windowDockingArea2);
      this.Controls.Add(this.windowDockingArea1);
      this.Controls.Add(this.windowDockingArea3);
      this.Controls.Add(this.ultraGroupBox2);
      this.Controls.Add(this._MainFormUnpinnedTabAreaTop);
      this.Controls.Add(this._MainFormUnpinnedTabAreaBottom);
      this.Controls.Add(this._MainFormUnpinnedTabAreaLeft);
      this.Controls.Add(this._MainFormUnpinnedTabAreaRight);
      this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Left);
      this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Right);
      this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Top);
      this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Bottom);
      this.Name = "MainForm";
      this.Text = "FTP Client";
      this.Activated += new System.EventHandler(this.MainForm_Activated);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
      this.Load += new System.EventHandler(this.MainForm_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this._uGroupStatus)).EndInit();
      this._uGroupStatus.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._tabStatusPane)).EndInit();
      this._tabStatusPane.ResumeLayout(false);
      this.ultraTabPageControl1.ResumeLayout(false);
      this.ultraTabPageControl2.ResumeLayout(false);
      this.ultraTabPageControl3.ResumeLayout(false);
      this.ultraTabPageControl4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._serverDefault)).EndInit();
      this._serverDefault.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._dockManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
      this.ultraGroupBox2.ResumeLayout(false);
      this.ultraGroupBox2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._quickAddress)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._quickPort)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._quickUser)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._quickPassword)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
      this.ultraGroupBox1.ResumeLayout(false);
      this._panelHistoryList.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._treeHistory)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._toolsHistory)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._gridAddToFavorites)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._dataAddToFavorites)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._gridCloseConnections)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._dataCloseConnection)).EndInit();
      this._pnlGridPGP.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._gridPGP)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._dataPGP)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._officeBar)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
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
