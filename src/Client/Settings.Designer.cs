namespace Garvito.FTP.Client
{
	public partial class Settings
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Default");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Default");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Default");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Default");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Default");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("File Types");
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this._tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this._settingsSharedPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this._settingsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox8 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this._textLocalDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._btnFolderBrowse = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this._settingsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox12 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
			this._cboProtocol = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this._dataProtocol = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
			this._cboConnType = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this._dataConnectionType = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
			this._cboCharacterSet = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this._dataCharacterSet = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
			this._numConnLimit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraGroupBox16 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this._optProxySettings = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this._txtProxyHost = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
			this._txtProxyPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._chkUseLogonCredentials = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
			this._txtProxyUser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
			this._txtProxyPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._settingsPage4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox13 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
			this._cboFileExists = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this._dataFileExists = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
			this._cboTransferType = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this._dataTransferType = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
			this._numTransferRetries = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraGroupBox15 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this._gridASCIIFileTypes = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this._dataAsciiFileTypes = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this._treeSettings = new Infragistics.Win.UltraWinTree.UltraTree();
			this._btnOk = new Infragistics.Win.Misc.UltraButton();
			this._btnCancel = new Infragistics.Win.Misc.UltraButton();
			this._folderBrowse = new System.Windows.Forms.FolderBrowserDialog();
			this._settingsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this._settingsPage5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox6 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox7 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox9 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox10 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox11 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox14 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraTextEditor4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraTextEditor7 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraTextEditor8 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraTextEditor9 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraTextEditor10 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraTextEditor11 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraCombo2 = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraCombo7 = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraCombo9 = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
			this.ultraNumericEditor3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._dataLoginType = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._tabControl)).BeginInit();
			this._tabControl.SuspendLayout();
			this._settingsPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
			this.ultraGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).BeginInit();
			this.ultraGroupBox8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._textLocalDir)).BeginInit();
			this._settingsPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
			this.ultraGroupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox12)).BeginInit();
			this.ultraGroupBox12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cboProtocol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dataProtocol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cboConnType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dataConnectionType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cboCharacterSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dataCharacterSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._numConnLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox16)).BeginInit();
			this.ultraGroupBox16.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._optProxySettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._txtProxyHost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._txtProxyPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._txtProxyUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._txtProxyPassword)).BeginInit();
			this._settingsPage4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
			this.ultraGroupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox13)).BeginInit();
			this.ultraGroupBox13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cboFileExists)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dataFileExists)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cboTransferType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dataTransferType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._numTransferRetries)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox15)).BeginInit();
			this.ultraGroupBox15.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._gridASCIIFileTypes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dataAsciiFileTypes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._treeSettings)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this._tabControl);
			this.ultraGroupBox1.Controls.Add(this._treeSettings);
			this.ultraGroupBox1.Controls.Add(this._btnOk);
			this.ultraGroupBox1.Controls.Add(this._btnCancel);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(657, 450);
			this.ultraGroupBox1.TabIndex = 0;
			// 
			// _tabControl
			// 
			this._tabControl.Controls.Add(this._settingsSharedPage);
			this._tabControl.Controls.Add(this._settingsPage2);
			this._tabControl.Controls.Add(this._settingsPage3);
			this._tabControl.Controls.Add(this._settingsPage4);
			this._tabControl.Location = new System.Drawing.Point(238, 19);
			this._tabControl.Name = "_tabControl";
			this._tabControl.SharedControlsPage = this._settingsSharedPage;
			this._tabControl.Size = new System.Drawing.Size(407, 391);
			this._tabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
			this._tabControl.TabIndex = 0;
			ultraTab1.TabPage = this._settingsPage2;
			ultraTab1.Text = "Directories";
			ultraTab2.TabPage = this._settingsPage3;
			ultraTab2.Text = "Connection";
			ultraTab3.TabPage = this._settingsPage4;
			ultraTab3.Text = "Transfer";
			this._tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
			// 
			// _settingsSharedPage
			// 
			this._settingsSharedPage.Location = new System.Drawing.Point(-10000, -10000);
			this._settingsSharedPage.Name = "_settingsSharedPage";
			this._settingsSharedPage.Size = new System.Drawing.Size(407, 391);
			// 
			// _settingsPage2
			// 
			this._settingsPage2.Controls.Add(this.ultraGroupBox3);
			this._settingsPage2.Location = new System.Drawing.Point(0, 0);
			this._settingsPage2.Name = "_settingsPage2";
			this._settingsPage2.Size = new System.Drawing.Size(407, 391);
			// 
			// ultraGroupBox3
			// 
			this.ultraGroupBox3.Controls.Add(this.ultraGroupBox8);
			this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox3.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox3.Name = "ultraGroupBox3";
			this.ultraGroupBox3.Size = new System.Drawing.Size(407, 391);
			this.ultraGroupBox3.TabIndex = 0;
			// 
			// ultraGroupBox8
			// 
			this.ultraGroupBox8.Controls.Add(this.ultraLabel12);
			this.ultraGroupBox8.Controls.Add(this._textLocalDir);
			this.ultraGroupBox8.Controls.Add(this._btnFolderBrowse);
			this.ultraGroupBox8.Controls.Add(this.ultraLabel11);
			this.ultraGroupBox8.Location = new System.Drawing.Point(6, 6);
			this.ultraGroupBox8.Name = "ultraGroupBox8";
			this.ultraGroupBox8.Size = new System.Drawing.Size(395, 110);
			this.ultraGroupBox8.TabIndex = 0;
			this.ultraGroupBox8.Text = "Directories";
			// 
			// ultraLabel12
			// 
			this.ultraLabel12.AutoSize = true;
			this.ultraLabel12.Location = new System.Drawing.Point(15, 25);
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.Size = new System.Drawing.Size(130, 14);
			this.ultraLabel12.TabIndex = 0;
			this.ultraLabel12.Text = "Default Local Directory";
			// 
			// _textLocalDir
			// 
			this._textLocalDir.Location = new System.Drawing.Point(15, 45);
			this._textLocalDir.Name = "_textLocalDir";
			this._textLocalDir.Size = new System.Drawing.Size(330, 21);
			this._textLocalDir.TabIndex = 1;
			// 
			// _btnFolderBrowse
			// 
			this._btnFolderBrowse.Location = new System.Drawing.Point(350, 45);
			this._btnFolderBrowse.Name = "_btnFolderBrowse";
			this._btnFolderBrowse.Size = new System.Drawing.Size(30, 21);
			this._btnFolderBrowse.TabIndex = 2;
			this._btnFolderBrowse.Text = "...";
			this._btnFolderBrowse.Click += new System.EventHandler(this._btnFolderBrowse_Click);
			// 
			// ultraLabel11
			// 
			this.ultraLabel11.Location = new System.Drawing.Point(15, 72);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(365, 28);
			this.ultraLabel11.TabIndex = 3;
			this.ultraLabel11.Text = "Folder where the downloads are saved to by default.";
			// 
			// _settingsPage3
			// 
			this._settingsPage3.Controls.Add(this.ultraGroupBox4);
			this._settingsPage3.Location = new System.Drawing.Point(-10000, -10000);
			this._settingsPage3.Name = "_settingsPage3";
			this._settingsPage3.Size = new System.Drawing.Size(407, 391);
			// 
			// ultraGroupBox4
			// 
			this.ultraGroupBox4.Controls.Add(this.ultraGroupBox12);
			this.ultraGroupBox4.Controls.Add(this.ultraGroupBox16);
			this.ultraGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox4.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox4.Name = "ultraGroupBox4";
			this.ultraGroupBox4.Size = new System.Drawing.Size(407, 391);
			this.ultraGroupBox4.TabIndex = 0;
			// 
			// ultraGroupBox12
			// 
			this.ultraGroupBox12.Controls.Add(this.ultraLabel17);
			this.ultraGroupBox12.Controls.Add(this._cboProtocol);
			this.ultraGroupBox12.Controls.Add(this.ultraLabel18);
			this.ultraGroupBox12.Controls.Add(this._cboConnType);
			this.ultraGroupBox12.Controls.Add(this.ultraLabel20);
			this.ultraGroupBox12.Controls.Add(this._cboCharacterSet);
			this.ultraGroupBox12.Controls.Add(this.ultraLabel19);
			this.ultraGroupBox12.Controls.Add(this._numConnLimit);
			this.ultraGroupBox12.Location = new System.Drawing.Point(6, 6);
			this.ultraGroupBox12.Name = "ultraGroupBox12";
			this.ultraGroupBox12.Size = new System.Drawing.Size(395, 140);
			this.ultraGroupBox12.TabIndex = 0;
			this.ultraGroupBox12.Text = "Connections";
			// 
			// ultraLabel17
			// 
			this.ultraLabel17.AutoSize = true;
			this.ultraLabel17.Location = new System.Drawing.Point(15, 25);
			this.ultraLabel17.Name = "ultraLabel17";
			this.ultraLabel17.Size = new System.Drawing.Size(48, 14);
			this.ultraLabel17.TabIndex = 0;
			this.ultraLabel17.Text = "Protocol";
			// 
			// _cboProtocol
			// 
			this._cboProtocol.DataSource = this._dataProtocol;
			this._cboProtocol.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this._cboProtocol.Location = new System.Drawing.Point(130, 21);
			this._cboProtocol.Name = "_cboProtocol";
			this._cboProtocol.Size = new System.Drawing.Size(250, 22);
			this._cboProtocol.TabIndex = 1;
			// 
			// _dataProtocol
			// 
			this._dataProtocol.Band.Columns.AddRange(new object[] {
            ultraDataColumn1});
			this._dataProtocol.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "Normal FTP"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "SFTP"})});
			// 
			// ultraLabel18
			// 
			this.ultraLabel18.AutoSize = true;
			this.ultraLabel18.Location = new System.Drawing.Point(15, 53);
			this.ultraLabel18.Name = "ultraLabel18";
			this.ultraLabel18.Size = new System.Drawing.Size(88, 14);
			this.ultraLabel18.TabIndex = 2;
			this.ultraLabel18.Text = "Connection Type";
			// 
			// _cboConnType
			// 
			this._cboConnType.DataSource = this._dataConnectionType;
			this._cboConnType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this._cboConnType.Location = new System.Drawing.Point(130, 49);
			this._cboConnType.Name = "_cboConnType";
			this._cboConnType.Size = new System.Drawing.Size(250, 22);
			this._cboConnType.TabIndex = 3;
			// 
			// _dataConnectionType
			// 
			this._dataConnectionType.Band.Columns.AddRange(new object[] {
            ultraDataColumn2});
			this._dataConnectionType.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "Active"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "Passive"})});
			// 
			// ultraLabel20
			// 
			this.ultraLabel20.AutoSize = true;
			this.ultraLabel20.Location = new System.Drawing.Point(15, 81);
			this.ultraLabel20.Name = "ultraLabel20";
			this.ultraLabel20.Size = new System.Drawing.Size(75, 14);
			this.ultraLabel20.TabIndex = 4;
			this.ultraLabel20.Text = "Character Set";
			// 
			// _cboCharacterSet
			// 
			this._cboCharacterSet.DataSource = this._dataCharacterSet;
			this._cboCharacterSet.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this._cboCharacterSet.Location = new System.Drawing.Point(130, 77);
			this._cboCharacterSet.Name = "_cboCharacterSet";
			this._cboCharacterSet.Size = new System.Drawing.Size(250, 22);
			this._cboCharacterSet.TabIndex = 5;
			// 
			// _dataCharacterSet
			// 
			this._dataCharacterSet.Band.Columns.AddRange(new object[] {
            ultraDataColumn3});
			this._dataCharacterSet.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "UTF-8"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "Local"})});
			// 
			// ultraLabel19
			// 
			this.ultraLabel19.AutoSize = true;
			this.ultraLabel19.Location = new System.Drawing.Point(15, 109);
			this.ultraLabel19.Name = "ultraLabel19";
			this.ultraLabel19.Size = new System.Drawing.Size(88, 14);
			this.ultraLabel19.TabIndex = 6;
			this.ultraLabel19.Text = "Connection Limit";
			// 
			// _numConnLimit
			// 
			this._numConnLimit.Location = new System.Drawing.Point(130, 105);
			this._numConnLimit.MaxValue = 99;
			this._numConnLimit.Name = "_numConnLimit";
			this._numConnLimit.Size = new System.Drawing.Size(60, 21);
			this._numConnLimit.TabIndex = 7;
			// 
			// ultraGroupBox16
			// 
			this.ultraGroupBox16.Controls.Add(this.ultraLabel9);
			this.ultraGroupBox16.Controls.Add(this._optProxySettings);
			this.ultraGroupBox16.Controls.Add(this.ultraLabel10);
			this.ultraGroupBox16.Controls.Add(this._txtProxyHost);
			this.ultraGroupBox16.Controls.Add(this.ultraLabel27);
			this.ultraGroupBox16.Controls.Add(this._txtProxyPort);
			this.ultraGroupBox16.Controls.Add(this._chkUseLogonCredentials);
			this.ultraGroupBox16.Controls.Add(this.ultraLabel28);
			this.ultraGroupBox16.Controls.Add(this._txtProxyUser);
			this.ultraGroupBox16.Controls.Add(this.ultraLabel30);
			this.ultraGroupBox16.Controls.Add(this._txtProxyPassword);
			this.ultraGroupBox16.Location = new System.Drawing.Point(6, 152);
			this.ultraGroupBox16.Name = "ultraGroupBox16";
			this.ultraGroupBox16.Size = new System.Drawing.Size(395, 195);
			this.ultraGroupBox16.TabIndex = 1;
			this.ultraGroupBox16.Text = "Proxy";
			// 
			// ultraLabel9
			// 
			this.ultraLabel9.AutoSize = true;
			this.ultraLabel9.Location = new System.Drawing.Point(15, 22);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(60, 14);
			this.ultraLabel9.TabIndex = 0;
			this.ultraLabel9.Text = "Proxy Type";
			// 
			// _optProxySettings
			// 
			this._optProxySettings.CheckedIndex = 0;
			valueListItem1.DataValue = "DIRECT";
			valueListItem1.DisplayText = "DIRECT";
			valueListItem2.DataValue = "SOCKS4";
			valueListItem2.DisplayText = "SOCKS4";
			valueListItem3.DataValue = "SOCKS4A";
			valueListItem3.DisplayText = "SOCKS4A";
			valueListItem4.DataValue = "SOCKS5";
			valueListItem4.DisplayText = "SOCKS5";
			valueListItem5.DataValue = "HTTP";
			valueListItem5.DisplayText = "HTTP";
			this._optProxySettings.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
			this._optProxySettings.Location = new System.Drawing.Point(15, 42);
			this._optProxySettings.Name = "_optProxySettings";
			this._optProxySettings.Size = new System.Drawing.Size(100, 100);
			this._optProxySettings.TabIndex = 1;
			this._optProxySettings.ValueChanged += new System.EventHandler(this.optProxySettings_ValueChanged);
			// 
			// ultraLabel10
			// 
			this.ultraLabel10.AutoSize = true;
			this.ultraLabel10.Location = new System.Drawing.Point(130, 22);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(29, 14);
			this.ultraLabel10.TabIndex = 2;
			this.ultraLabel10.Text = "Host";
			// 
			// _txtProxyHost
			// 
			this._txtProxyHost.Enabled = false;
			this._txtProxyHost.Location = new System.Drawing.Point(130, 40);
			this._txtProxyHost.Name = "_txtProxyHost";
			this._txtProxyHost.Size = new System.Drawing.Size(250, 21);
			this._txtProxyHost.TabIndex = 3;
			// 
			// ultraLabel27
			// 
			this.ultraLabel27.AutoSize = true;
			this.ultraLabel27.Location = new System.Drawing.Point(130, 66);
			this.ultraLabel27.Name = "ultraLabel27";
			this.ultraLabel27.Size = new System.Drawing.Size(26, 14);
			this.ultraLabel27.TabIndex = 4;
			this.ultraLabel27.Text = "Port";
			// 
			// _txtProxyPort
			// 
			this._txtProxyPort.Enabled = false;
			this._txtProxyPort.Location = new System.Drawing.Point(130, 84);
			this._txtProxyPort.Name = "_txtProxyPort";
			this._txtProxyPort.Size = new System.Drawing.Size(60, 21);
			this._txtProxyPort.TabIndex = 5;
			// 
			// _chkUseLogonCredentials
			// 
			this._chkUseLogonCredentials.Enabled = false;
			this._chkUseLogonCredentials.Location = new System.Drawing.Point(130, 112);
			this._chkUseLogonCredentials.Name = "_chkUseLogonCredentials";
			this._chkUseLogonCredentials.Size = new System.Drawing.Size(250, 20);
			this._chkUseLogonCredentials.TabIndex = 6;
			this._chkUseLogonCredentials.Text = "Use a user name and password";
			this._chkUseLogonCredentials.CheckedChanged += new System.EventHandler(this._chkUseLogonCredentials_CheckedChanged);
			// 
			// ultraLabel28
			// 
			this.ultraLabel28.AutoSize = true;
			this.ultraLabel28.Location = new System.Drawing.Point(130, 138);
			this.ultraLabel28.Name = "ultraLabel28";
			this.ultraLabel28.Size = new System.Drawing.Size(58, 14);
			this.ultraLabel28.TabIndex = 7;
			this.ultraLabel28.Text = "User Name";
			// 
			// _txtProxyUser
			// 
			this._txtProxyUser.Enabled = false;
			this._txtProxyUser.Location = new System.Drawing.Point(130, 156);
			this._txtProxyUser.Name = "_txtProxyUser";
			this._txtProxyUser.Size = new System.Drawing.Size(120, 21);
			this._txtProxyUser.TabIndex = 8;
			// 
			// ultraLabel30
			// 
			this.ultraLabel30.AutoSize = true;
			this.ultraLabel30.Location = new System.Drawing.Point(260, 138);
			this.ultraLabel30.Name = "ultraLabel30";
			this.ultraLabel30.Size = new System.Drawing.Size(53, 14);
			this.ultraLabel30.TabIndex = 9;
			this.ultraLabel30.Text = "Password";
			// 
			// _txtProxyPassword
			// 
			this._txtProxyPassword.Enabled = false;
			this._txtProxyPassword.Location = new System.Drawing.Point(260, 156);
			this._txtProxyPassword.Name = "_txtProxyPassword";
			this._txtProxyPassword.PasswordChar = '*';
			this._txtProxyPassword.Size = new System.Drawing.Size(120, 21);
			this._txtProxyPassword.TabIndex = 10;
			// 
			// _settingsPage4
			// 
			this._settingsPage4.Controls.Add(this.ultraGroupBox5);
			this._settingsPage4.Location = new System.Drawing.Point(-10000, -10000);
			this._settingsPage4.Name = "_settingsPage4";
			this._settingsPage4.Size = new System.Drawing.Size(407, 391);
			// 
			// ultraGroupBox5
			// 
			this.ultraGroupBox5.Controls.Add(this.ultraGroupBox13);
			this.ultraGroupBox5.Controls.Add(this.ultraGroupBox15);
			this.ultraGroupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox5.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox5.Name = "ultraGroupBox5";
			this.ultraGroupBox5.Size = new System.Drawing.Size(407, 391);
			this.ultraGroupBox5.TabIndex = 0;
			// 
			// ultraGroupBox13
			// 
			this.ultraGroupBox13.Controls.Add(this.ultraLabel24);
			this.ultraGroupBox13.Controls.Add(this._cboFileExists);
			this.ultraGroupBox13.Controls.Add(this.ultraLabel22);
			this.ultraGroupBox13.Controls.Add(this._cboTransferType);
			this.ultraGroupBox13.Controls.Add(this.ultraLabel21);
			this.ultraGroupBox13.Controls.Add(this._numTransferRetries);
			this.ultraGroupBox13.Location = new System.Drawing.Point(6, 6);
			this.ultraGroupBox13.Name = "ultraGroupBox13";
			this.ultraGroupBox13.Size = new System.Drawing.Size(395, 115);
			this.ultraGroupBox13.TabIndex = 0;
			this.ultraGroupBox13.Text = "Transfer";
			// 
			// ultraLabel24
			// 
			this.ultraLabel24.AutoSize = true;
			this.ultraLabel24.Location = new System.Drawing.Point(15, 25);
			this.ultraLabel24.Name = "ultraLabel24";
			this.ultraLabel24.Size = new System.Drawing.Size(56, 14);
			this.ultraLabel24.TabIndex = 0;
			this.ultraLabel24.Text = "File Exists";
			// 
			// _cboFileExists
			// 
			this._cboFileExists.DataSource = this._dataFileExists;
			this._cboFileExists.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this._cboFileExists.Location = new System.Drawing.Point(130, 21);
			this._cboFileExists.Name = "_cboFileExists";
			this._cboFileExists.Size = new System.Drawing.Size(250, 22);
			this._cboFileExists.TabIndex = 1;
			// 
			// _dataFileExists
			// 
			this._dataFileExists.Band.Columns.AddRange(new object[] {
            ultraDataColumn5});
			this._dataFileExists.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "Prompt"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "Overwrite"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "Skip"})});
			// 
			// ultraLabel22
			// 
			this.ultraLabel22.AutoSize = true;
			this.ultraLabel22.Location = new System.Drawing.Point(15, 53);
			this.ultraLabel22.Name = "ultraLabel22";
			this.ultraLabel22.Size = new System.Drawing.Size(77, 14);
			this.ultraLabel22.TabIndex = 2;
			this.ultraLabel22.Text = "Transfer Type";
			// 
			// _cboTransferType
			// 
			this._cboTransferType.DataSource = this._dataTransferType;
			this._cboTransferType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this._cboTransferType.Location = new System.Drawing.Point(130, 49);
			this._cboTransferType.Name = "_cboTransferType";
			this._cboTransferType.Size = new System.Drawing.Size(250, 22);
			this._cboTransferType.TabIndex = 3;
			// 
			// _dataTransferType
			// 
			this._dataTransferType.Band.Columns.AddRange(new object[] {
            ultraDataColumn4});
			this._dataTransferType.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "Auto Detect"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "ASCII"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "Binary"})});
			// 
			// ultraLabel21
			// 
			this.ultraLabel21.AutoSize = true;
			this.ultraLabel21.Location = new System.Drawing.Point(15, 81);
			this.ultraLabel21.Name = "ultraLabel21";
			this.ultraLabel21.Size = new System.Drawing.Size(87, 14);
			this.ultraLabel21.TabIndex = 4;
			this.ultraLabel21.Text = "Transfer Retries";
			// 
			// _numTransferRetries
			// 
			this._numTransferRetries.Location = new System.Drawing.Point(130, 77);
			this._numTransferRetries.MaxValue = 99;
			this._numTransferRetries.Name = "_numTransferRetries";
			this._numTransferRetries.Size = new System.Drawing.Size(60, 21);
			this._numTransferRetries.TabIndex = 5;
			// 
			// ultraGroupBox15
			// 
			this.ultraGroupBox15.Controls.Add(this.ultraLabel3);
			this.ultraGroupBox15.Controls.Add(this._gridASCIIFileTypes);
			this.ultraGroupBox15.Location = new System.Drawing.Point(6, 127);
			this.ultraGroupBox15.Name = "ultraGroupBox15";
			this.ultraGroupBox15.Size = new System.Drawing.Size(395, 220);
			this.ultraGroupBox15.TabIndex = 1;
			this.ultraGroupBox15.Text = "ASCII File Types";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.Location = new System.Drawing.Point(15, 25);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(170, 55);
			this.ultraLabel3.TabIndex = 0;
			this.ultraLabel3.Text = "The following file types will be treated as ASCII files when the transfer type is" +
				" set to auto.";
			// 
			// _gridASCIIFileTypes
			// 
			this._gridASCIIFileTypes.DataSource = this._dataAsciiFileTypes;
			this._gridASCIIFileTypes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this._gridASCIIFileTypes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this._gridASCIIFileTypes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this._gridASCIIFileTypes.Location = new System.Drawing.Point(200, 20);
			this._gridASCIIFileTypes.Name = "_gridASCIIFileTypes";
			this._gridASCIIFileTypes.Size = new System.Drawing.Size(180, 190);
			this._gridASCIIFileTypes.TabIndex = 1;
			// 
			// _dataAsciiFileTypes
			// 
			this._dataAsciiFileTypes.Band.Columns.AddRange(new object[] {
            ultraDataColumn6});
			// 
			// _treeSettings
			// 
			this._treeSettings.HideSelection = false;
			this._treeSettings.Location = new System.Drawing.Point(14, 19);
			this._treeSettings.Name = "_treeSettings";
			this._treeSettings.Size = new System.Drawing.Size(218, 391);
			this._treeSettings.TabIndex = 1;
			this._treeSettings.Click += new System.EventHandler(this._treeSettings_Click);
			// 
			// _btnOk
			// 
			this._btnOk.Location = new System.Drawing.Point(481, 416);
			this._btnOk.Name = "_btnOk";
			this._btnOk.Size = new System.Drawing.Size(79, 24);
			this._btnOk.TabIndex = 2;
			this._btnOk.Text = "OK";
			this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
			// 
			// _btnCancel
			// 
			this._btnCancel.Location = new System.Drawing.Point(566, 416);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size(79, 24);
			this._btnCancel.TabIndex = 3;
			this._btnCancel.Text = "Cancel";
			this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
			// 
			// unused pages and controls
			// 
			this._settingsPage1.Name = "_settingsPage1";
			this._settingsPage5.Name = "_settingsPage5";
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox6.Name = "ultraGroupBox6";
			this.ultraGroupBox7.Name = "ultraGroupBox7";
			this.ultraGroupBox9.Name = "ultraGroupBox9";
			this.ultraGroupBox10.Name = "ultraGroupBox10";
			this.ultraGroupBox11.Name = "ultraGroupBox11";
			this.ultraGroupBox14.Name = "ultraGroupBox14";
			this.ultraTextEditor1.Name = "ultraTextEditor1";
			this.ultraTextEditor2.Name = "ultraTextEditor2";
			this.ultraTextEditor3.Name = "ultraTextEditor3";
			this.ultraTextEditor4.Name = "ultraTextEditor4";
			this.ultraTextEditor7.Name = "ultraTextEditor7";
			this.ultraTextEditor8.Name = "ultraTextEditor8";
			this.ultraTextEditor9.Name = "ultraTextEditor9";
			this.ultraTextEditor10.Name = "ultraTextEditor10";
			this.ultraTextEditor11.Name = "ultraTextEditor11";
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel15.Name = "ultraLabel15";
			this.ultraLabel16.Name = "ultraLabel16";
			this.ultraLabel23.Name = "ultraLabel23";
			this.ultraLabel25.Name = "ultraLabel25";
			this.ultraLabel26.Name = "ultraLabel26";
			this.ultraLabel29.Name = "ultraLabel29";
			this.ultraCombo2.Name = "ultraCombo2";
			this.ultraCombo7.Name = "ultraCombo7";
			this.ultraCombo9.Name = "ultraCombo9";
			this.ultraButton2.Name = "ultraButton2";
			this.ultraNumericEditor3.Name = "ultraNumericEditor3";
			this.ultraCheckEditor1.Name = "ultraCheckEditor1";
			// 
			// Settings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(657, 450);
			this.Controls.Add(this.ultraGroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Settings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Settings";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Settings_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._tabControl)).EndInit();
			this._tabControl.ResumeLayout(false);
			this._settingsPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
			this.ultraGroupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).EndInit();
			this.ultraGroupBox8.ResumeLayout(false);
			this.ultraGroupBox8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._textLocalDir)).EndInit();
			this._settingsPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
			this.ultraGroupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox12)).EndInit();
			this.ultraGroupBox12.ResumeLayout(false);
			this.ultraGroupBox12.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._cboProtocol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dataProtocol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cboConnType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dataConnectionType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cboCharacterSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dataCharacterSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._numConnLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox16)).EndInit();
			this.ultraGroupBox16.ResumeLayout(false);
			this.ultraGroupBox16.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._optProxySettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._txtProxyHost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._txtProxyPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._txtProxyUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._txtProxyPassword)).EndInit();
			this._settingsPage4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).EndInit();
			this.ultraGroupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox13)).EndInit();
			this.ultraGroupBox13.ResumeLayout(false);
			this.ultraGroupBox13.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._cboFileExists)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dataFileExists)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cboTransferType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dataTransferType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._numTransferRetries)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox15)).EndInit();
			this.ultraGroupBox15.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._gridASCIIFileTypes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dataAsciiFileTypes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._treeSettings)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
