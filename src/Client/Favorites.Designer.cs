namespace Garvito.FTP.Client
{
    partial class Favorites
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("9211a88b-1ebd-4881-90af-8999eee07616"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("3ff4bc67-4d96-4453-83d3-a3956db29ecd"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("9211a88b-1ebd-4881-90af-8999eee07616"), -1);
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbon1");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup2");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Folder");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Folder");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Favorite");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit Favorite");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Favorite");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Connect");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Folder");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Favorite");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Favorite");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Folder");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Connect");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit Favorite");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this._treeFolders = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this._listFavorites = new Infragistics.Win.UltraWinListView.UltraListView();
            this._dockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._FavoritesUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FavoritesUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FavoritesUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FavoritesUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FavoritesAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this._Favorites_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._toolbarFavorites = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Favorites_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Favorites_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Favorites_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this._treeFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._listFavorites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dockManager)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._toolbarFavorites)).BeginInit();
            this.SuspendLayout();
            // 
            // _treeFolders
            // 
            this._treeFolders.AllowDrop = true;
            this._treeFolders.ColumnSettings.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;
            this._treeFolders.HideSelection = false;
            this._treeFolders.Location = new System.Drawing.Point(0, 18);
            this._treeFolders.Name = "_treeFolders";
            this._treeFolders.Size = new System.Drawing.Size(215, 408);
            this._treeFolders.TabIndex = 0;
            this._treeFolders.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this._treeFolders_AfterSelect);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBox1.Controls.Add(this._listFavorites);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(216, 24);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(441, 426);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // _listFavorites
            // 
            this._listFavorites.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listFavorites.Location = new System.Drawing.Point(2, 3);
            this._listFavorites.MainColumn.AllowSorting = Infragistics.Win.DefaultableBoolean.True;
            this._listFavorites.MainColumn.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.True;
            this._listFavorites.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
            this._listFavorites.Name = "_listFavorites";
            this._listFavorites.Size = new System.Drawing.Size(437, 421);
            this._listFavorites.TabIndex = 1;
            this._listFavorites.Text = "ultraListView1";
            this._listFavorites.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this._listFavorites.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this._listFavorites_ItemDoubleClick);
            // 
            // _dockManager
            // 
            dockableControlPane1.Control = this._treeFolders;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(3, 3, 242, 413);
            dockableControlPane1.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowDockAsTab = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowDragging = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowMaximize = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowMinimize = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "Favorites";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(215, 426);
            this._dockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this._dockManager.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.LayeredWindowWithIndicators;
            this._dockManager.HostControl = this;
            this._dockManager.ShowCloseButton = false;
            this._dockManager.SplitterBarWidth = 1;
            this._dockManager.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.Office2007;
            // 
            // _FavoritesUnpinnedTabAreaLeft
            // 
            this._FavoritesUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._FavoritesUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FavoritesUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 24);
            this._FavoritesUnpinnedTabAreaLeft.Name = "_FavoritesUnpinnedTabAreaLeft";
            this._FavoritesUnpinnedTabAreaLeft.Owner = this._dockManager;
            this._FavoritesUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 426);
            this._FavoritesUnpinnedTabAreaLeft.TabIndex = 5;
            // 
            // _FavoritesUnpinnedTabAreaRight
            // 
            this._FavoritesUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._FavoritesUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FavoritesUnpinnedTabAreaRight.Location = new System.Drawing.Point(657, 24);
            this._FavoritesUnpinnedTabAreaRight.Name = "_FavoritesUnpinnedTabAreaRight";
            this._FavoritesUnpinnedTabAreaRight.Owner = this._dockManager;
            this._FavoritesUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 426);
            this._FavoritesUnpinnedTabAreaRight.TabIndex = 6;
            // 
            // _FavoritesUnpinnedTabAreaTop
            // 
            this._FavoritesUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._FavoritesUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FavoritesUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 24);
            this._FavoritesUnpinnedTabAreaTop.Name = "_FavoritesUnpinnedTabAreaTop";
            this._FavoritesUnpinnedTabAreaTop.Owner = this._dockManager;
            this._FavoritesUnpinnedTabAreaTop.Size = new System.Drawing.Size(657, 0);
            this._FavoritesUnpinnedTabAreaTop.TabIndex = 7;
            // 
            // _FavoritesUnpinnedTabAreaBottom
            // 
            this._FavoritesUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._FavoritesUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FavoritesUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 450);
            this._FavoritesUnpinnedTabAreaBottom.Name = "_FavoritesUnpinnedTabAreaBottom";
            this._FavoritesUnpinnedTabAreaBottom.Owner = this._dockManager;
            this._FavoritesUnpinnedTabAreaBottom.Size = new System.Drawing.Size(657, 0);
            this._FavoritesUnpinnedTabAreaBottom.TabIndex = 8;
            // 
            // _FavoritesAutoHideControl
            // 
            this._FavoritesAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FavoritesAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._FavoritesAutoHideControl.Name = "_FavoritesAutoHideControl";
            this._FavoritesAutoHideControl.Owner = this._dockManager;
            this._FavoritesAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._FavoritesAutoHideControl.TabIndex = 9;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Left;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 24);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this._dockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(216, 426);
            this.windowDockingArea1.TabIndex = 10;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this._treeFolders);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this._dockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(215, 426);
            this.dockableWindow1.TabIndex = 15;
            // 
            // _Favorites_Toolbars_Dock_Area_Left
            // 
            this._Favorites_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Favorites_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Favorites_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Favorites_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Favorites_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._Favorites_Toolbars_Dock_Area_Left.Name = "_Favorites_Toolbars_Dock_Area_Left";
            this._Favorites_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 426);
            this._Favorites_Toolbars_Dock_Area_Left.ToolbarsManager = this._toolbarFavorites;
            // 
            // _toolbarFavorites
            // 
            this._toolbarFavorites.DesignerFlags = 1;
            this._toolbarFavorites.DockWithinContainer = this;
            this._toolbarFavorites.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this._toolbarFavorites.LockToolbars = true;
            this._toolbarFavorites.MiniToolbar.ToolRowCount = 1;
            ribbonGroup1.Caption = "ribbonGroup1";
            ribbonGroup2.Caption = "ribbonGroup2";
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2});
            this._toolbarFavorites.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this._toolbarFavorites.ShowFullMenusDelay = 500;
            this._toolbarFavorites.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6});
            ultraToolbar1.Text = "UltraToolbar1";
            this._toolbarFavorites.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = global::Garvito.FTP.Client.Properties.Resources.folder_add_16;
            buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance1;
            buttonTool7.SharedProps.Caption = "Add Folder";
            buttonTool7.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance2.Image = global::Garvito.FTP.Client.Properties.Resources.star_close_16;
            buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool8.SharedProps.Caption = "Delete Favorite(s)";
            buttonTool8.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance3.Image = global::Garvito.FTP.Client.Properties.Resources.star_add_16;
            buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance3;
            buttonTool9.SharedProps.Caption = "Add Favorite";
            buttonTool9.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance4.Image = global::Garvito.FTP.Client.Properties.Resources.folder_close_new_16;
            buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance4;
            buttonTool10.SharedProps.Caption = "Delete Folder";
            buttonTool10.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance5.Image = global::Garvito.FTP.Client.Properties.Resources.network_16;
            buttonTool11.SharedProps.AppearancesSmall.Appearance = appearance5;
            buttonTool11.SharedProps.Caption = "Connect";
            buttonTool11.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance6.Image = global::Garvito.FTP.Client.Properties.Resources.star_zoom_16;
            buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance6;
            buttonTool12.SharedProps.Caption = "Edit Favorite";
            buttonTool12.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this._toolbarFavorites.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12});
            this._toolbarFavorites.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this._toolbarFavorites_ToolClick);
            // 
            // _Favorites_Toolbars_Dock_Area_Right
            // 
            this._Favorites_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Favorites_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Favorites_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Favorites_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Favorites_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(657, 24);
            this._Favorites_Toolbars_Dock_Area_Right.Name = "_Favorites_Toolbars_Dock_Area_Right";
            this._Favorites_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 426);
            this._Favorites_Toolbars_Dock_Area_Right.ToolbarsManager = this._toolbarFavorites;
            // 
            // _Favorites_Toolbars_Dock_Area_Top
            // 
            this._Favorites_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Favorites_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Favorites_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Favorites_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Favorites_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Favorites_Toolbars_Dock_Area_Top.Name = "_Favorites_Toolbars_Dock_Area_Top";
            this._Favorites_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(657, 24);
            this._Favorites_Toolbars_Dock_Area_Top.ToolbarsManager = this._toolbarFavorites;
            // 
            // _Favorites_Toolbars_Dock_Area_Bottom
            // 
            this._Favorites_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Favorites_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Favorites_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Favorites_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Favorites_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 450);
            this._Favorites_Toolbars_Dock_Area_Bottom.Name = "_Favorites_Toolbars_Dock_Area_Bottom";
            this._Favorites_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(657, 0);
            this._Favorites_Toolbars_Dock_Area_Bottom.ToolbarsManager = this._toolbarFavorites;
            // 
            // Favorites
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(657, 450);
            this.Controls.Add(this._FavoritesAutoHideControl);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._FavoritesUnpinnedTabAreaTop);
            this.Controls.Add(this._FavoritesUnpinnedTabAreaBottom);
            this.Controls.Add(this._FavoritesUnpinnedTabAreaLeft);
            this.Controls.Add(this._FavoritesUnpinnedTabAreaRight);
            this.Controls.Add(this._Favorites_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Favorites_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Favorites_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._Favorites_Toolbars_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Favorites";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Favorites Manager";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Favorites_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this._treeFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._listFavorites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dockManager)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._toolbarFavorites)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinTree.UltraTree _treeFolders;
        private Infragistics.Win.UltraWinListView.UltraListView _listFavorites;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _toolbarFavorites;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Favorites_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Favorites_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Favorites_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Favorites_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _FavoritesAutoHideControl;
        private Infragistics.Win.UltraWinDock.UltraDockManager _dockManager;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FavoritesUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FavoritesUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FavoritesUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FavoritesUnpinnedTabAreaRight;
    }
}
