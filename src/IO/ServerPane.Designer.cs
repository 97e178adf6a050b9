using System;
using Garvito.FTP;
using EnterpriseDT.Net.Ftp;
using Garvito.FTP.IO;

namespace Garvito.FTP.IO
{
    public partial class ServerPane : System.Windows.Forms.UserControl
    {
        #pragma warning disable 1591

        #region " Windows Form Designer generated code "

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("ea2436c7-cfde-48a9-9703-3f9c176164b3"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("d6557463-c6f4-45a0-ba08-6e35520cb78f"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("ea2436c7-cfde-48a9-9703-3f9c176164b3"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("fc69efcd-9d66-45ea-ad94-279b580679db"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("4bfad8a3-05a0-462c-86b9-e67739317ecb"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("fc69efcd-9d66-45ea-ad94-279b580679db"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("354aa4c1-a3e3-4c81-8cb9-bcf1f613f101"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("7055a49b-30df-46bb-8a1a-2af7cb37094b"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("354aa4c1-a3e3-4c81-8cb9-bcf1f613f101"), -1);
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("QuickButtons");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Up Directory");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Directory");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Rename");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Download");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerPane));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Up Directory");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Directory");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Rename");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Download");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Auto Detect");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ASCII");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Binary");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Auto Detect");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ASCII");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Binary");
            this._navBarDirectories = new Infragistics.Win.Misc.UltraNavigationBar();
            this._treeDirectories = new Infragistics.Win.UltraWinTree.UltraTree();
            this._dockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._ServerPaneUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ServerPaneUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ServerPaneUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ServerPaneUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ServerPaneAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this._contextFiles = new Infragistics.Win.IGControls.IGContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this._listFiles = new Infragistics.Win.UltraWinListView.UltraListView();
            this._statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this._lblLoading = new Infragistics.Win.Misc.UltraLabel();
            this._lblDeleting = new Infragistics.Win.Misc.UltraLabel();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this._ftpLog = new Garvito.FTP.IO.FtpLog();
            this.windowDockingArea3 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this._ServerPane_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ServerPane_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ServerPane_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ServerPane_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this._navBarDirectories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._treeDirectories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dockManager)).BeginInit();
            this._ServerPaneAutoHideControl.SuspendLayout();
            this.windowDockingArea2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._listFiles)).BeginInit();
            this.dockableWindow3.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.windowDockingArea3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._toolbar)).BeginInit();
            this.SuspendLayout();
            // 
            // _navBarDirectories
            // 
            this._navBarDirectories.Dock = System.Windows.Forms.DockStyle.Top;
            this._navBarDirectories.Location = new System.Drawing.Point(1, 1);
            this._navBarDirectories.Name = "_navBarDirectories";
            this._navBarDirectories.NonAutoSizeHeight = 24;
            this._navBarDirectories.Size = new System.Drawing.Size(690, 24);
            this._navBarDirectories.TabIndex = 20;
            this._navBarDirectories.Text = "ultraNavigationBar1";
            this._navBarDirectories.SelectedLocationChanged += new Infragistics.Win.Misc.UltraWinNavigationBar.SelectedLocationChangedHandler(this._navBarDirectories_SelectedLocationChanged);
            this._navBarDirectories.NavigationPathParseError += new Infragistics.Win.Misc.UltraWinNavigationBar.NavigationPathParseErrorHandler(this._navBarDirectories_NavigationPathParseError);
            this._navBarDirectories.EnteringEditMode += new Infragistics.Win.Misc.UltraWinNavigationBar.EnteringEditModeHandler(this._navBarDirectories_EnteringEditMode);
            // 
            // _treeDirectories
            // 
            this._treeDirectories.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._treeDirectories.Location = new System.Drawing.Point(0, 18);
            this._treeDirectories.Name = "_treeDirectories";
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this._treeDirectories.ScrollBarLook = scrollBarLook1;
            this._treeDirectories.Size = new System.Drawing.Size(171, 346);
            this._treeDirectories.TabIndex = 16;
            this._treeDirectories.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this._treeDirectories_AfterSelect);
            this._treeDirectories.ValidateLabelEdit += new Infragistics.Win.UltraWinTree.ValidateLabelEditEventHandler(this._treeDirectories_ValidateLabelEdit);
            this._treeDirectories.MouseDown += new System.Windows.Forms.MouseEventHandler(this._treeDirectories_MouseDown);
            this._treeDirectories.KeyDown += new System.Windows.Forms.KeyEventHandler(this._treeDirectories_KeyDown);
            this._treeDirectories.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this._treeDirectories_BeforeExpand);
            // 
            // _dockManager
            // 
            this._dockManager.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.Office2007;
            this._dockManager.DefaultPaneSettings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            this._dockManager.DefaultPaneSettings.AllowMinimize = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane1.DockedBefore = new System.Guid("fc69efcd-9d66-45ea-ad94-279b580679db");
            dockAreaPane1.Key = "Top";
            dockableControlPane1.Control = this._navBarDirectories;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(0, 0, 692, 24);
            dockableControlPane1.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowDockAsTab = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            dockableControlPane1.Settings.AllowDragging = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowMaximize = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowMinimize = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowPin = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowResize = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.None;
            dockableControlPane1.Settings.BorderStylePane = Infragistics.Win.UIElementBorderStyle.Custom;
            dockableControlPane1.Settings.DoubleClickAction = Infragistics.Win.UltraWinDock.PaneDoubleClickAction.None;
            dockableControlPane1.Settings.GrabHandleStyle = Infragistics.Win.UltraWinDock.CaptionGrabHandleStyle.None;
            dockableControlPane1.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(692, 24);
            dockAreaPane2.DockedBefore = new System.Guid("354aa4c1-a3e3-4c81-8cb9-bcf1f613f101");
            dockAreaPane2.Key = "Bottom";
            dockableControlPane2.Control = this._ftpLog;
            dockableControlPane2.FlyoutSize = new System.Drawing.Size(-1, 99);
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(293, 252, 328, 96);
            dockableControlPane2.Pinned = false;
            dockableControlPane2.Size = new System.Drawing.Size(100, 100);
            dockableControlPane2.Text = "Command Log";
            dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2});
            dockAreaPane2.Size = new System.Drawing.Size(692, 99);
            dockAreaPane3.Key = "Left";
            dockableControlPane3.Control = this._treeDirectories;
            dockableControlPane3.OriginalControlBounds = new System.Drawing.Rectangle(184, 113, 396, 144);
            dockableControlPane3.Size = new System.Drawing.Size(100, 100);
            dockableControlPane3.Text = "Directories";
            dockAreaPane3.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane3});
            dockAreaPane3.Size = new System.Drawing.Size(171, 364);
            this._dockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1,
            dockAreaPane2,
            dockAreaPane3});
            this._dockManager.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.Form;
            this._dockManager.HostControl = this;
            this._dockManager.SaveSettings = true;
            this._dockManager.SaveSettingsFormat = Infragistics.Win.SaveSettingsFormat.Binary;
            this._dockManager.SettingsKey = "ServerPane._dockManager";
            this._dockManager.ShowCloseButton = false;
            this._dockManager.SplitterBarWidth = 1;
            this._dockManager.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.Office2007;
            // 
            // _ServerPaneUnpinnedTabAreaLeft
            // 
            this._ServerPaneUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._ServerPaneUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ServerPaneUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 26);
            this._ServerPaneUnpinnedTabAreaLeft.Name = "_ServerPaneUnpinnedTabAreaLeft";
            this._ServerPaneUnpinnedTabAreaLeft.Owner = this._dockManager;
            this._ServerPaneUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 410);
            this._ServerPaneUnpinnedTabAreaLeft.TabIndex = 0;
            // 
            // _ServerPaneUnpinnedTabAreaRight
            // 
            this._ServerPaneUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._ServerPaneUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ServerPaneUnpinnedTabAreaRight.Location = new System.Drawing.Point(692, 26);
            this._ServerPaneUnpinnedTabAreaRight.Name = "_ServerPaneUnpinnedTabAreaRight";
            this._ServerPaneUnpinnedTabAreaRight.Owner = this._dockManager;
            this._ServerPaneUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 410);
            this._ServerPaneUnpinnedTabAreaRight.TabIndex = 1;
            // 
            // _ServerPaneUnpinnedTabAreaTop
            // 
            this._ServerPaneUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._ServerPaneUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ServerPaneUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 26);
            this._ServerPaneUnpinnedTabAreaTop.Name = "_ServerPaneUnpinnedTabAreaTop";
            this._ServerPaneUnpinnedTabAreaTop.Owner = this._dockManager;
            this._ServerPaneUnpinnedTabAreaTop.Size = new System.Drawing.Size(692, 0);
            this._ServerPaneUnpinnedTabAreaTop.TabIndex = 2;
            // 
            // _ServerPaneUnpinnedTabAreaBottom
            // 
            this._ServerPaneUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._ServerPaneUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ServerPaneUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 415);
            this._ServerPaneUnpinnedTabAreaBottom.Name = "_ServerPaneUnpinnedTabAreaBottom";
            this._ServerPaneUnpinnedTabAreaBottom.Owner = this._dockManager;
            this._ServerPaneUnpinnedTabAreaBottom.Size = new System.Drawing.Size(692, 21);
            this._ServerPaneUnpinnedTabAreaBottom.TabIndex = 3;
            // 
            // _ServerPaneAutoHideControl
            // 
            this._ServerPaneAutoHideControl.Controls.Add(this.dockableWindow3);
            this._ServerPaneAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ServerPaneAutoHideControl.Location = new System.Drawing.Point(0, 315);
            this._ServerPaneAutoHideControl.Name = "_ServerPaneAutoHideControl";
            this._ServerPaneAutoHideControl.Owner = this._dockManager;
            this._ServerPaneAutoHideControl.Size = new System.Drawing.Size(692, 100);
            this._ServerPaneAutoHideControl.TabIndex = 4;
            // 
            // windowDockingArea2
            // 
            this.windowDockingArea2.Controls.Add(this.dockableWindow1);
            this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Top;
            this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea2.Location = new System.Drawing.Point(0, 26);
            this.windowDockingArea2.Name = "windowDockingArea2";
            this.windowDockingArea2.Owner = this._dockManager;
            this.windowDockingArea2.Size = new System.Drawing.Size(692, 25);
            this.windowDockingArea2.TabIndex = 24;
            // 
            // _contextFiles
            // 
            this._contextFiles.ImageList = null;
            this._contextFiles.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3});
            this._contextFiles.Style = Infragistics.Win.IGControls.MenuStyle.Office2007;
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "Upload";
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "Downlod";
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "View Items";
            // 
            // _listFiles
            // 
            this._listFiles.BorderStyle = Infragistics.Win.UIElementBorderStyle.Custom;
            this._listFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listFiles.Location = new System.Drawing.Point(172, 51);
            this._listFiles.Name = "_listFiles";
            this._listFiles.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this._listFiles.ScrollbarSmallChangeVertical = 50;
            this._listFiles.Size = new System.Drawing.Size(520, 364);
            ultraListViewSubItemColumn1.Key = "SubItemColumn 0";
            this._listFiles.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1});
            this._listFiles.TabIndex = 42;
            this._listFiles.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this._listFiles.ViewSettingsDetails.ColumnHeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Custom;
            this._listFiles.ViewSettingsDetails.ColumnHeaderStyle = Infragistics.Win.HeaderStyle.Office2007;
            this._listFiles.ViewChanged += new System.EventHandler(this._listFiles_ViewChanged);
            this._listFiles.ToolTipDisplaying += new Infragistics.Win.UltraWinListView.ToolTipDisplayingEventHandler(this._listFiles_ToolTipDisplaying);
            this._listFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this._listFiles_KeyDown);
            this._listFiles.MouseUp += new System.Windows.Forms.MouseEventHandler(this._listFiles_MouseUp);
            this._listFiles.ItemExitingEditMode += new Infragistics.Win.UltraWinListView.ItemExitingEditModeEventHandler(this._listFiles_ItemExitingEditMode);
            this._listFiles.MouseMove += new System.Windows.Forms.MouseEventHandler(this._listFiles_MouseMove);
            this._listFiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this._listFiles_MouseDown);
            this._listFiles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._listFiles_KeyPress);
            this._listFiles.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this._listFiles_ItemDoubleClick);
            this._listFiles.KeyUp += new System.Windows.Forms.KeyEventHandler(this._listFiles_KeyUp);
            // 
            // _statusBar
            // 
            this._statusBar.Location = new System.Drawing.Point(0, 436);
            this._statusBar.Name = "_statusBar";
            ultraStatusPanel1.Text = "0 Files Selected";
            ultraStatusPanel1.Width = 200;
            appearance1.TextHAlignAsString = "Right";
            ultraStatusPanel2.Appearance = appearance1;
            ultraStatusPanel2.MinWidth = 100;
            ultraStatusPanel2.Text = "Total Size: 0 MB";
            ultraStatusPanel2.Width = 1524;
            this._statusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2});
            this._statusBar.Size = new System.Drawing.Size(692, 22);
            this._statusBar.TabIndex = 66;
            this._statusBar.Text = "ultraStatusBar2";
            this._statusBar.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2007;
            // 
            // _lblLoading
            // 
            this._lblLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.SteelBlue;
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            this._lblLoading.Appearance = appearance2;
            this._lblLoading.AutoSize = true;
            this._lblLoading.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._lblLoading.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this._lblLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblLoading.Location = new System.Drawing.Point(178, 69);
            this._lblLoading.Name = "_lblLoading";
            this._lblLoading.Size = new System.Drawing.Size(68, 17);
            this._lblLoading.TabIndex = 67;
            this._lblLoading.Text = "Loading...";
            this._lblLoading.Visible = false;
            // 
            // _lblDeleting
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.SteelBlue;
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this._lblDeleting.Appearance = appearance3;
            this._lblDeleting.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded2;
            this._lblDeleting.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblDeleting.Location = new System.Drawing.Point(0, 0);
            this._lblDeleting.Name = "_lblDeleting";
            this._lblDeleting.Size = new System.Drawing.Size(100, 23);
            this._lblDeleting.TabIndex = 72;
            this._lblDeleting.Text = "Deleting...";
            this._lblDeleting.Visible = false;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Controls.Add(this._ftpLog);
            this.dockableWindow3.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this._dockManager;
            this.dockableWindow3.Size = new System.Drawing.Size(171, 364);
            this.dockableWindow3.TabIndex = 78;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this._treeDirectories);
            this.dockableWindow2.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this._dockManager;
            this.dockableWindow2.Size = new System.Drawing.Size(171, 364);
            this.dockableWindow2.TabIndex = 79;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 51);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this._dockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(692, 100);
            this.windowDockingArea1.TabIndex = 60;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this._navBarDirectories);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this._dockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(692, 24);
            this.dockableWindow1.TabIndex = 77;
            // 
            // _ftpLog
            // 
            this._ftpLog.Connection = null;
            this._ftpLog.HorizontalScrollbar = true;
            this._ftpLog.ItemHeight = 14;
            this._ftpLog.Location = new System.Drawing.Point(0, 18);
            this._ftpLog.MenuItemClearSelection.Index = 4;
            this._ftpLog.MenuItemClearSelection.Text = "Clear &Selection";
            this._ftpLog.MenuItemDownload.Index = 1;
            this._ftpLog.MenuItemDownload.Text = "&Copy";
            this._ftpLog.MenuItemFreeze.Index = 2;
            this._ftpLog.MenuItemFreeze.Text = "&Freeze";
            this._ftpLog.MenuItemSelectAll.Index = 3;
            this._ftpLog.MenuItemSelectAll.Text = "Select &All";
            this._ftpLog.MenuItemUpload.Index = 0;
            this._ftpLog.MenuItemUpload.Text = "C&lear";
            this._ftpLog.Name = "_ftpLog";
            this._ftpLog.Size = new System.Drawing.Size(171, 346);
            this._ftpLog.TabIndex = 59;
            // 
            // windowDockingArea3
            // 
            this.windowDockingArea3.Controls.Add(this.dockableWindow2);
            this.windowDockingArea3.Dock = System.Windows.Forms.DockStyle.Left;
            this.windowDockingArea3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea3.Location = new System.Drawing.Point(0, 51);
            this.windowDockingArea3.Name = "windowDockingArea3";
            this.windowDockingArea3.Owner = this._dockManager;
            this.windowDockingArea3.Size = new System.Drawing.Size(172, 364);
            this.windowDockingArea3.TabIndex = 61;
            // 
            // _ServerPane_Toolbars_Dock_Area_Left
            // 
            this._ServerPane_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ServerPane_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ServerPane_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ServerPane_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ServerPane_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
            this._ServerPane_Toolbars_Dock_Area_Left.Name = "_ServerPane_Toolbars_Dock_Area_Left";
            this._ServerPane_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 410);
            this._ServerPane_Toolbars_Dock_Area_Left.ToolbarsManager = this._toolbar;
            // 
            // _toolbar
            // 
            this._toolbar.DesignerFlags = 1;
            this._toolbar.DockWithinContainer = this;
            this._toolbar.ShowFullMenusDelay = 500;
            this._toolbar.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingSize = new System.Drawing.Size(116, 66);
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            popupMenuTool1});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Text = "QuickButtons";
            this._toolbar.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance21.Image = ((object)(resources.GetObject("appearance21.Image")));
            buttonTool13.SharedProps.AppearancesSmall.Appearance = appearance21;
            buttonTool13.SharedProps.Caption = "Refresh";
            appearance5.Image = global::Garvito.FTP.Client.Properties.Resources.back_16;
            buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance5;
            buttonTool12.SharedProps.Caption = "Up Directory";
            appearance7.Image = global::Garvito.FTP.Client.Properties.Resources.folder_16;
            buttonTool14.SharedProps.AppearancesSmall.Appearance = appearance7;
            buttonTool14.SharedProps.Caption = "New Directory";
            appearance20.Image = global::Garvito.FTP.Client.Properties.Resources.close_a_16;
            buttonTool18.SharedProps.AppearancesSmall.Appearance = appearance20;
            buttonTool18.SharedProps.Caption = "Delete";
            buttonTool18.SharedProps.Enabled = false;
            appearance19.Image = global::Garvito.FTP.Client.Properties.Resources.write_blue_16;
            buttonTool19.SharedProps.AppearancesSmall.Appearance = appearance19;
            buttonTool19.SharedProps.Caption = "Rename";
            buttonTool19.SharedProps.Enabled = false;
            popupMenuTool5.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.TextButtonDropDown;
            appearance6.Image = ((object)(resources.GetObject("appearance20.Image")));
            popupMenuTool5.SharedProps.AppearancesSmall.Appearance = appearance6;
            popupMenuTool5.SharedProps.Caption = "Download";
            popupMenuTool5.SharedProps.Enabled = false;
            popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8});
            appearance22.Image = global::Garvito.FTP.Client.Properties.Resources.close_a_16;
            buttonTool11.SharedProps.AppearancesLarge.Appearance = appearance22;
            buttonTool11.SharedProps.Caption = "Auto Detect";
            buttonTool11.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool17.SharedProps.Caption = "ASCII";
            buttonTool17.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool20.SharedProps.Caption = "Binary";
            buttonTool20.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this._toolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool13,
            buttonTool12,
            buttonTool14,
            buttonTool18,
            buttonTool19,
            popupMenuTool5,
            buttonTool11,
            buttonTool17,
            buttonTool20});
            this._toolbar.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this._toolbar_ToolClick);
            // 
            // _ServerPane_Toolbars_Dock_Area_Right
            // 
            this._ServerPane_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ServerPane_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ServerPane_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ServerPane_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ServerPane_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(692, 26);
            this._ServerPane_Toolbars_Dock_Area_Right.Name = "_ServerPane_Toolbars_Dock_Area_Right";
            this._ServerPane_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 410);
            this._ServerPane_Toolbars_Dock_Area_Right.ToolbarsManager = this._toolbar;
            // 
            // _ServerPane_Toolbars_Dock_Area_Top
            // 
            this._ServerPane_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ServerPane_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ServerPane_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ServerPane_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ServerPane_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ServerPane_Toolbars_Dock_Area_Top.Name = "_ServerPane_Toolbars_Dock_Area_Top";
            this._ServerPane_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(692, 26);
            this._ServerPane_Toolbars_Dock_Area_Top.ToolbarsManager = this._toolbar;
            // 
            // _ServerPane_Toolbars_Dock_Area_Bottom
            // 
            this._ServerPane_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ServerPane_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ServerPane_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ServerPane_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ServerPane_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 436);
            this._ServerPane_Toolbars_Dock_Area_Bottom.Name = "_ServerPane_Toolbars_Dock_Area_Bottom";
            this._ServerPane_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(692, 0);
            this._ServerPane_Toolbars_Dock_Area_Bottom.ToolbarsManager = this._toolbar;
            // 
            // ServerPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ServerPaneAutoHideControl);
            this.Controls.Add(this._lblDeleting);
            this.Controls.Add(this._lblLoading);
            this.Controls.Add(this._listFiles);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this.windowDockingArea3);
            this.Controls.Add(this.windowDockingArea2);
            this.Controls.Add(this._ServerPaneUnpinnedTabAreaTop);
            this.Controls.Add(this._ServerPaneUnpinnedTabAreaBottom);
            this.Controls.Add(this._ServerPaneUnpinnedTabAreaLeft);
            this.Controls.Add(this._ServerPaneUnpinnedTabAreaRight);
            this.Controls.Add(this._ServerPane_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ServerPane_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ServerPane_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ServerPane_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._statusBar);
            this.Name = "ServerPane";
            this.Size = new System.Drawing.Size(692, 458);
            ((System.ComponentModel.ISupportInitialize)(this._navBarDirectories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._treeDirectories)).EndInit();
            this._dockManager.LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this._dockManager)).EndInit();
            this._ServerPaneAutoHideControl.ResumeLayout(false);
            this.windowDockingArea2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._listFiles)).EndInit();
            this.dockableWindow3.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.dockableWindow1.PerformLayout();
            this.windowDockingArea3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._toolbar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion


        #pragma warning restore 1591
    }
}
