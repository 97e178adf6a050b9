namespace Garvito.FTP.IO
{
    partial class LocalBrowse
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                _fileSystemSupport.OnDispose();
            }
            catch { }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Quick Navigation");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Up Directory");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Directory");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Rename");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Upload");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Up Directory");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Directory");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Upload");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Rename");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel oPan0 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel oPan1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this._uGroupLocalFiles = new Infragistics.Win.Misc.UltraGroupBox();
            this._panelLocalFiles = new System.Windows.Forms.Panel();
            this._splitLocalBrowse = new System.Windows.Forms.SplitContainer();
            this._navBarDirectories = new Infragistics.Win.Misc.UltraNavigationBar();
            this._splitLocalFiles = new System.Windows.Forms.SplitContainer();
            this._treeDirectories = new Infragistics.Win.UltraWinTree.UltraTree();
            this._lblLoading = new Infragistics.Win.Misc.UltraLabel();
            this._treeConnections = new Infragistics.Win.UltraWinTree.UltraTree();
            this._previewImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._listFiles = new Infragistics.Win.UltraWinListView.UltraListView();
            this.__panelLocalFiles_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._toolbarLocalFiles = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.__panelLocalFiles_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.__panelLocalFiles_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.__panelLocalFiles_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this._contextFiles = new Infragistics.Win.IGControls.IGContextMenu();
            this._imagePopup = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this._connectionsPopup = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._uGroupLocalFiles)).BeginInit();
            this._uGroupLocalFiles.SuspendLayout();
            this._panelLocalFiles.SuspendLayout();
            this._splitLocalBrowse.Panel1.SuspendLayout();
            this._splitLocalBrowse.Panel2.SuspendLayout();
            this._splitLocalBrowse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._navBarDirectories)).BeginInit();
            this._splitLocalFiles.Panel1.SuspendLayout();
            this._splitLocalFiles.Panel2.SuspendLayout();
            this._splitLocalFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._treeDirectories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._treeConnections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._listFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._toolbarLocalFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // _uGroupLocalFiles
            // 
            this._uGroupLocalFiles.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.IntegratedInHeader;
            this._uGroupLocalFiles.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Center;
            this._uGroupLocalFiles.Controls.Add(this._panelLocalFiles);
            this._uGroupLocalFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uGroupLocalFiles.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._uGroupLocalFiles.Location = new System.Drawing.Point(0, 0);
            this._uGroupLocalFiles.Name = "_uGroupLocalFiles";
            this._uGroupLocalFiles.Size = new System.Drawing.Size(654, 440);
            this._uGroupLocalFiles.TabIndex = 1;
            this._uGroupLocalFiles.Tag = "";
            this._uGroupLocalFiles.Text = "Local Files";
            this._uGroupLocalFiles.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // _panelLocalFiles
            // 
            this._panelLocalFiles.Controls.Add(this._splitLocalBrowse);
            this._panelLocalFiles.Controls.Add(this.__panelLocalFiles_Toolbars_Dock_Area_Left);
            this._panelLocalFiles.Controls.Add(this.__panelLocalFiles_Toolbars_Dock_Area_Right);
            this._panelLocalFiles.Controls.Add(this.__panelLocalFiles_Toolbars_Dock_Area_Top);
            this._panelLocalFiles.Controls.Add(this.__panelLocalFiles_Toolbars_Dock_Area_Bottom);
            this._panelLocalFiles.Controls.Add(this._statusBar);
            this._panelLocalFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelLocalFiles.Location = new System.Drawing.Point(1, 16);
            this._panelLocalFiles.Name = "_panelLocalFiles";
            this._panelLocalFiles.Size = new System.Drawing.Size(652, 423);
            this._panelLocalFiles.TabIndex = 5;
            // 
            // _splitLocalBrowse
            // 
            this._splitLocalBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitLocalBrowse.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this._splitLocalBrowse.IsSplitterFixed = true;
            this._splitLocalBrowse.Location = new System.Drawing.Point(0, 0);
            this._splitLocalBrowse.Name = "_splitLocalBrowse";
            this._splitLocalBrowse.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _splitLocalBrowse.Panel1
            // 
            this._splitLocalBrowse.Panel1.Controls.Add(this._navBarDirectories);
            this._splitLocalBrowse.Panel1MinSize = 20;
            // 
            // _splitLocalBrowse.Panel2
            // 
            this._splitLocalBrowse.Panel2.Controls.Add(this._splitLocalFiles);
            this._splitLocalBrowse.Size = new System.Drawing.Size(625, 401);
            this._splitLocalBrowse.SplitterDistance = 23;
            this._splitLocalBrowse.SplitterWidth = 1;
            this._splitLocalBrowse.TabIndex = 5;
            // 
            // _navBarDirectories
            // 
            this._navBarDirectories.Dock = System.Windows.Forms.DockStyle.Top;
            this._navBarDirectories.Location = new System.Drawing.Point(0, 0);
            this._navBarDirectories.Name = "_navBarDirectories";
            this._navBarDirectories.NonAutoSizeHeight = 24;
            this._navBarDirectories.Size = new System.Drawing.Size(625, 24);
            this._navBarDirectories.TabIndex = 4;
            this._navBarDirectories.SelectedLocationChanged += new Infragistics.Win.Misc.UltraWinNavigationBar.SelectedLocationChangedHandler(this._navBarDirectories_SelectedLocationChanged);
            this._navBarDirectories.NavigationPathParseError += new Infragistics.Win.Misc.UltraWinNavigationBar.NavigationPathParseErrorHandler(this._navBarDirectories_NavigationPathParseError);
            // 
            // _splitLocalFiles
            // 
            this._splitLocalFiles.BackColor = System.Drawing.SystemColors.Control;
            this._splitLocalFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitLocalFiles.ForeColor = System.Drawing.SystemColors.ControlText;
            this._splitLocalFiles.Location = new System.Drawing.Point(0, 0);
            this._splitLocalFiles.Name = "_splitLocalFiles";
            // 
            // _splitLocalFiles.Panel1
            // 
            this._splitLocalFiles.Panel1.Controls.Add(this._treeDirectories);
            // 
            // _splitLocalFiles.Panel2
            // 
            this._splitLocalFiles.Panel2.Controls.Add(this._lblLoading);
            this._splitLocalFiles.Panel2.Controls.Add(this._treeConnections);
            this._splitLocalFiles.Panel2.Controls.Add(this._previewImage);
            this._splitLocalFiles.Panel2.Controls.Add(this._listFiles);
            this._splitLocalFiles.Size = new System.Drawing.Size(625, 377);
            this._splitLocalFiles.SplitterDistance = 256;
            this._splitLocalFiles.SplitterWidth = 1;
            this._splitLocalFiles.TabIndex = 0;
            // 
            // _treeDirectories
            // 
            this._treeDirectories.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this._treeDirectories.Dock = System.Windows.Forms.DockStyle.Fill;
            this._treeDirectories.Location = new System.Drawing.Point(0, 0);
            this._treeDirectories.Name = "_treeDirectories";
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this._treeDirectories.ScrollBarLook = scrollBarLook1;
            this._treeDirectories.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this._treeDirectories.Size = new System.Drawing.Size(256, 377);
            this._treeDirectories.TabIndex = 6;
            this._treeDirectories.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this._treeDirectories_AfterSelect);
            this._treeDirectories.ValidateLabelEdit += new Infragistics.Win.UltraWinTree.ValidateLabelEditEventHandler(this._treeDirectories_ValidateLabelEdit);
            this._treeDirectories.MouseDown += new System.Windows.Forms.MouseEventHandler(this._treeDirectories_MouseDown);
            this._treeDirectories.KeyDown += new System.Windows.Forms.KeyEventHandler(this._treeDirectories_KeyDown);
            this._treeDirectories.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this._treeDirectories_BeforeExpand);
            // 
            // _lblLoading
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.ForeColor = System.Drawing.Color.SteelBlue;
            appearance11.TextHAlignAsString = "Center";
            appearance11.TextVAlignAsString = "Middle";
            this._lblLoading.Appearance = appearance11;
            this._lblLoading.AutoSize = true;
            this._lblLoading.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._lblLoading.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this._lblLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblLoading.Location = new System.Drawing.Point(15, 33);
            this._lblLoading.Name = "_lblLoading";
            this._lblLoading.Size = new System.Drawing.Size(68, 17);
            this._lblLoading.TabIndex = 7;
            this._lblLoading.Text = "Loading...";
            this._lblLoading.Visible = false;
            // 
            // _treeConnections
            // 
            this._treeConnections.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._treeConnections.Location = new System.Drawing.Point(72, 144);
            this._treeConnections.Name = "_treeConnections";
            this._treeConnections.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Dotted;
            this._treeConnections.Size = new System.Drawing.Size(165, 131);
            this._treeConnections.TabIndex = 7;
            this._treeConnections.Visible = false;
            this._treeConnections.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this._treeConnections_AfterSelect);
            // 
            // _previewImage
            // 
            this._previewImage.BackColor = System.Drawing.Color.White;
            this._previewImage.BorderShadowColor = System.Drawing.Color.Empty;
            this._previewImage.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this._previewImage.Location = new System.Drawing.Point(56, 56);
            this._previewImage.Name = "_previewImage";
            this._previewImage.Size = new System.Drawing.Size(306, 231);
            this._previewImage.TabIndex = 6;
            this._previewImage.Visible = false;
            // 
            // _listFiles
            // 
            this._listFiles.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this._listFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listFiles.Location = new System.Drawing.Point(0, 0);
            this._listFiles.Name = "_listFiles";
            this._listFiles.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this._listFiles.ScrollbarSmallChangeVertical = 50;
            this._listFiles.Size = new System.Drawing.Size(368, 377);
            ultraListViewSubItemColumn1.Key = "SubItemColumn 0";
            this._listFiles.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1});
            this._listFiles.TabIndex = 5;
            this._listFiles.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this._listFiles.ViewSettingsDetails.ColumnHeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this._listFiles.ViewSettingsDetails.ColumnHeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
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
            // __panelLocalFiles_Toolbars_Dock_Area_Left
            // 
            this.__panelLocalFiles_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.__panelLocalFiles_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.__panelLocalFiles_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this.__panelLocalFiles_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this.__panelLocalFiles_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this.__panelLocalFiles_Toolbars_Dock_Area_Left.Name = "__panelLocalFiles_Toolbars_Dock_Area_Left";
            this.__panelLocalFiles_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 401);
            this.__panelLocalFiles_Toolbars_Dock_Area_Left.ToolbarsManager = this._toolbarLocalFiles;
            // 
            // _toolbarLocalFiles
            // 
            this._toolbarLocalFiles.DesignerFlags = 1;
            this._toolbarLocalFiles.DockWithinContainer = this._panelLocalFiles;
            this._toolbarLocalFiles.ShowFullMenusDelay = 500;
            this._toolbarLocalFiles.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            ultraToolbar1.DockedRow = 0;
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Text = "Quick Navigation";
            this._toolbarLocalFiles.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance12.Image = global::Garvito.FTP.Client.Properties.Resources.refresh_16;
            buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance12;
            buttonTool7.SharedProps.Caption = "Refresh";
            appearance7.Image = global::Garvito.FTP.Client.Properties.Resources.back_16;
            buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance7;
            buttonTool8.SharedProps.Caption = "Up Directory";
            appearance8.Image = global::Garvito.FTP.Client.Properties.Resources.folder_16;
            buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance8;
            buttonTool9.SharedProps.Caption = "New Directory";
            appearance9.Image = global::Garvito.FTP.Client.Properties.Resources.up;
            buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance9;
            buttonTool10.SharedProps.Caption = "Upload";
            buttonTool10.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool10.SharedProps.Enabled = false;
            appearance10.Image = global::Garvito.FTP.Client.Properties.Resources.close_a_16;
            buttonTool11.SharedProps.AppearancesSmall.Appearance = appearance10;
            buttonTool11.SharedProps.Caption = "Delete";
            buttonTool11.SharedProps.Enabled = false;
            appearance13.Image = global::Garvito.FTP.Client.Properties.Resources.write_blue_16;
            buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance13;
            buttonTool12.SharedProps.Caption = "Rename";
            buttonTool12.SharedProps.Enabled = false;
            this._toolbarLocalFiles.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12});
            this._toolbarLocalFiles.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this._toolbarLocalFiles_ToolClick);
            // 
            // __panelLocalFiles_Toolbars_Dock_Area_Right
            // 
            this.__panelLocalFiles_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.__panelLocalFiles_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.__panelLocalFiles_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this.__panelLocalFiles_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this.__panelLocalFiles_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(625, 0);
            this.__panelLocalFiles_Toolbars_Dock_Area_Right.Name = "__panelLocalFiles_Toolbars_Dock_Area_Right";
            this.__panelLocalFiles_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(27, 401);
            this.__panelLocalFiles_Toolbars_Dock_Area_Right.ToolbarsManager = this._toolbarLocalFiles;
            // 
            // __panelLocalFiles_Toolbars_Dock_Area_Top
            // 
            this.__panelLocalFiles_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.__panelLocalFiles_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.__panelLocalFiles_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this.__panelLocalFiles_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this.__panelLocalFiles_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this.__panelLocalFiles_Toolbars_Dock_Area_Top.Name = "__panelLocalFiles_Toolbars_Dock_Area_Top";
            this.__panelLocalFiles_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(652, 0);
            this.__panelLocalFiles_Toolbars_Dock_Area_Top.ToolbarsManager = this._toolbarLocalFiles;
            // 
            // __panelLocalFiles_Toolbars_Dock_Area_Bottom
            // 
            this.__panelLocalFiles_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.__panelLocalFiles_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.__panelLocalFiles_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this.__panelLocalFiles_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.__panelLocalFiles_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 401);
            this.__panelLocalFiles_Toolbars_Dock_Area_Bottom.Name = "__panelLocalFiles_Toolbars_Dock_Area_Bottom";
            this.__panelLocalFiles_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(652, 0);
            this.__panelLocalFiles_Toolbars_Dock_Area_Bottom.ToolbarsManager = this._toolbarLocalFiles;
            // 
            // _statusBar
            // 
            this._statusBar.Location = new System.Drawing.Point(0, 401);
            this._statusBar.Name = "_statusBar";
            oPan0.Text = "0 Files Selected";
            oPan0.Width = 200;
            appearance14.TextHAlignAsString = "Right";
            oPan1.Appearance = appearance14;
            oPan1.MinWidth = 100;
            oPan1.Text = "Total Size: 0 MB";
            oPan1.Width = 1224;
            this._statusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            oPan0,
            oPan1});
            this._statusBar.Size = new System.Drawing.Size(652, 22);
            this._statusBar.TabIndex = 1;
            this._statusBar.Text = "ultraStatusBar2";
            this._statusBar.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2007;
            // 
            // _contextFiles
            // 
            this._contextFiles.ImageList = null;
            this._contextFiles.Style = Infragistics.Win.IGControls.MenuStyle.Office2007;
            // 
            // _imagePopup
            // 
            this._imagePopup.PopupControl = this._previewImage;
            // 
            // _connectionsPopup
            // 
            this._connectionsPopup.PopupControl = this._treeConnections;
            // 
            // LocalBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._uGroupLocalFiles);
            this.Name = "LocalBrowse";
            this.Size = new System.Drawing.Size(654, 440);
            ((System.ComponentModel.ISupportInitialize)(this._uGroupLocalFiles)).EndInit();
            this._uGroupLocalFiles.ResumeLayout(false);
            this._panelLocalFiles.ResumeLayout(false);
            this._splitLocalBrowse.Panel1.ResumeLayout(false);
            this._splitLocalBrowse.Panel1.PerformLayout();
            this._splitLocalBrowse.Panel2.ResumeLayout(false);
            this._splitLocalBrowse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._navBarDirectories)).EndInit();
            this._splitLocalFiles.Panel1.ResumeLayout(false);
            this._splitLocalFiles.Panel2.ResumeLayout(false);
            this._splitLocalFiles.Panel2.PerformLayout();
            this._splitLocalFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._treeDirectories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._treeConnections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._listFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._toolbarLocalFiles)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox _uGroupLocalFiles;
        private System.Windows.Forms.Panel _panelLocalFiles;
        private System.Windows.Forms.SplitContainer _splitLocalBrowse;
        private Infragistics.Win.Misc.UltraNavigationBar _navBarDirectories;
        private System.Windows.Forms.SplitContainer _splitLocalFiles;
        private Infragistics.Win.UltraWinTree.UltraTree _treeDirectories;
        private Infragistics.Win.UltraWinListView.UltraListView _listFiles;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar _statusBar;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea __panelLocalFiles_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _toolbarLocalFiles;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea __panelLocalFiles_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea __panelLocalFiles_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea __panelLocalFiles_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.IGControls.IGContextMenu _contextFiles;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _previewImage;
        private Infragistics.Win.Misc.UltraPopupControlContainer _imagePopup;
        private Infragistics.Win.UltraWinTree.UltraTree _treeConnections;
        private Infragistics.Win.Misc.UltraPopupControlContainer _connectionsPopup;
        private Infragistics.Win.Misc.UltraLabel _lblLoading;
    }
}
