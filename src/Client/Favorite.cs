/*
 * Builds the favorite settings dialog, with a tree on the left beside six wizard-style tab pages,
 * plus OK and Cancel buttons.
 */
namespace Garvito.FTP.Client
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinDataSource;
    using Infragistics.Win.UltraWinTree;
    using Garvito.FTP.Client.Properties;

    public partial class Favorite : Form
    {

        /// <summary>
        /// Layout stays suspended while the controls are configured and resumes at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Default");
            Infragistics.Win.Appearance appearance2300 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2995 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2998 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2999 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3000 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3001 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3002 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3003 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3004 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3005 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3006 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Default");
            Infragistics.Win.Appearance appearance3243 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3244 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3245 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3246 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3247 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3248 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3249 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand15 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Default");
            Infragistics.Win.Appearance appearance3250 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3251 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3253 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3254 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3255 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3256 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3257 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3258 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3259 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3260 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3261 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Default");
            Infragistics.Win.Appearance appearance3262 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand29 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Default");
            Infragistics.Win.Appearance appearance3263 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3264 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3265 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3287 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3288 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3289 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3290 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3291 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3292 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3293 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3294 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Default");
            Infragistics.Win.Appearance appearance3295 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand43 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Default");
            Infragistics.Win.Appearance appearance3296 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3297 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3298 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3299 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3300 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3301 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3302 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3354 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3355 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3356 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3357 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Default");
            Infragistics.Win.Appearance appearance3303 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3304 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand71 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("File Types");
            Infragistics.Win.Appearance appearance3383 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn87 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("File Types");
            Infragistics.Win.Appearance appearance3384 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand89 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn90 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Default");
            Infragistics.Win.Appearance appearance3385 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3386 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3387 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3388 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3389 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3390 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3391 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3392 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3393 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3394 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3395 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn99 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Default");
            Infragistics.Win.Appearance appearance3402 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand101 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn102 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Default");
            Infragistics.Win.Appearance appearance3404 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3405 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3406 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3407 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3408 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3409 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3410 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3411 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3412 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3413 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3414 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn113 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Default");
            Infragistics.Win.Appearance appearance3415 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3416 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance3683 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3684 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3685 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3686 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3687 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3688 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3708 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3709 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3710 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3711 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3712 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3713 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3714 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3715 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3716 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3717 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3718 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3719 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3722 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3723 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3724 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3725 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3726 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3727 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3728 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3729 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3730 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3731 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3732 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3733 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvito.FTP.Client.Favorite));
            this._settingsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox7 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox11 = new Infragistics.Win.Misc.UltraGroupBox();
            this._txtPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this._txtUserName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this._cboLoginType = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this._dataLoginType = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox10 = new Infragistics.Win.Misc.UltraGroupBox();
            this._numPort = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this._txtHost = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox9 = new Infragistics.Win.Misc.UltraGroupBox();
            this._txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._settingsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox8 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this._textRemoteDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this._btnFolderBrowse = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this._textLocalDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this._settingsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox12 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this._numConnLimit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._cboConnType = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this._dataConnectionType = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this._cboProtocol = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this._dataProtocol = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this._cboCharacterSet = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this._dataCharacterSet = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this._settingsPage4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox13 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox15 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this._gridASCIIFileTypes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._dataAsciiFileTypes = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this._numTransferRetries = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._cboTransferType = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this._dataTransferType = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this._cboFileExists = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this._dataFileExists = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this._settingsPage5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox6 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox14 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox17 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this._txtPgpUserId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox16 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this._txtPGPPassphrase = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._chkPGP = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox18 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox22 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox23 = new Infragistics.Win.Misc.UltraGroupBox();
            this._optToLower = new System.Windows.Forms.RadioButton();
            this._optToUpper = new System.Windows.Forms.RadioButton();
            this._chkAutoCasing = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this._settingsSharedPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._btnOk = new Infragistics.Win.Misc.UltraButton();
            this._btnCancel = new Infragistics.Win.Misc.UltraButton();
            this._treeSettings = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor9 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor10 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCombo7 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraNumericEditor3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCombo9 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this._folderBrowse = new System.Windows.Forms.FolderBrowserDialog();
            this.ultraGroupBox19 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox20 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox21 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
            this._settingsPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
            this.ultraGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox11)).BeginInit();
            this.ultraGroupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._txtUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cboLoginType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataLoginType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox10)).BeginInit();
            this.ultraGroupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._txtHost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox9)).BeginInit();
            this.ultraGroupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._txtName)).BeginInit();
            this._settingsPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).BeginInit();
            this.ultraGroupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textRemoteDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._textLocalDir)).BeginInit();
            this._settingsPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox12)).BeginInit();
            this.ultraGroupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numConnLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cboConnType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataConnectionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cboProtocol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataProtocol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cboCharacterSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataCharacterSet)).BeginInit();
            this._settingsPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
            this.ultraGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox13)).BeginInit();
            this.ultraGroupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox15)).BeginInit();
            this.ultraGroupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridASCIIFileTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataAsciiFileTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numTransferRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cboTransferType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataTransferType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cboFileExists)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataFileExists)).BeginInit();
            this._settingsPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).BeginInit();
            this.ultraGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox14)).BeginInit();
            this.ultraGroupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox17)).BeginInit();
            this.ultraGroupBox17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._txtPgpUserId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox16)).BeginInit();
            this.ultraGroupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._txtPGPPassphrase)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox18)).BeginInit();
            this.ultraGroupBox18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox22)).BeginInit();
            this.ultraGroupBox22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox23)).BeginInit();
            this.ultraGroupBox23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tabControl)).BeginInit();
            this._tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._treeSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox19)).BeginInit();
            this.ultraGroupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox20)).BeginInit();
            this.ultraGroupBox20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox21)).BeginInit();
            this.ultraGroupBox21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            this.SuspendLayout();
            // 
            // _settingsPage1
            // 
            this._settingsPage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._settingsPage1.Controls.Add(this.ultraGroupBox2);
            this._settingsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this._settingsPage1.Name = "_settingsPage1";
            this._settingsPage1.Size = new System.Drawing.Size(407, 391);
            // 
            // ultraGroupBox2
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox2.Appearance = appearance2;
            this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBox2.Controls.Add(this.ultraGroupBox7);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(405, 389);
            this.ultraGroupBox2.TabIndex = 0;
            // 
            // ultraGroupBox7
            // 
            this.ultraGroupBox7.Controls.Add(this.ultraGroupBox11);
            this.ultraGroupBox7.Controls.Add(this.ultraGroupBox10);
            this.ultraGroupBox7.Controls.Add(this.ultraGroupBox9);
            this.ultraGroupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox7.Location = new System.Drawing.Point(9, 9);
            this.ultraGroupBox7.Name = "ultraGroupBox7";
            this.ultraGroupBox7.Size = new System.Drawing.Size(388, 370);
            this.ultraGroupBox7.TabIndex = 0;
            this.ultraGroupBox7.Text = "General";
            // 
            // ultraGroupBox11
            // 
            this.ultraGroupBox11.Controls.Add(this._txtPassword);
            this.ultraGroupBox11.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox11.Controls.Add(this._txtUserName);
            this.ultraGroupBox11.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox11.Controls.Add(this._cboLoginType);
            this.ultraGroupBox11.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox11.Location = new System.Drawing.Point(11, 213);
            this.ultraGroupBox11.Name = "ultraGroupBox11";
            this.ultraGroupBox11.Size = new System.Drawing.Size(367, 118);
            this.ultraGroupBox11.TabIndex = 7;
            this.ultraGroupBox11.Text = "Login";
            // 
            // _txtPassword
            // 
            this._txtPassword.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._txtPassword.Location = new System.Drawing.Point(90, 87);
            this._txtPassword.MaxLength = 50;
            this._txtPassword.Name = "_txtPassword";
            this._txtPassword.PasswordChar = '*';
            this._txtPassword.Size = new System.Drawing.Size(260, 21);
            this._txtPassword.TabIndex = 6;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(6, 89);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(57, 14);
            this.ultraLabel6.TabIndex = 5;
            this.ultraLabel6.Text = "Password:";
            // 
            // _txtUserName
            // 
            appearance81.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._txtUserName.Appearance = appearance81;
            this._txtUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._txtUserName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._txtUserName.Location = new System.Drawing.Point(90, 56);
            this._txtUserName.MaxLength = 50;
            this._txtUserName.Name = "_txtUserName";
            this._txtUserName.Size = new System.Drawing.Size(260, 21);
            this._txtUserName.TabIndex = 4;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(6, 61);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(60, 14);
            this.ultraLabel7.TabIndex = 3;
            this.ultraLabel7.Text = "Username:";
            // 
            // _cboLoginType
            // 
            appearance77.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._cboLoginType.Appearance = appearance77;
            this._cboLoginType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this._cboLoginType.DataSource = this._dataLoginType;
            appearance78.BackColor = System.Drawing.SystemColors.Window;
            appearance78.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._cboLoginType.DisplayLayout.Appearance = appearance78;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.MinWidth = 261;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1});
            this._cboLoginType.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._cboLoginType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._cboLoginType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2300.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2300.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2300.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2300.BorderColor = System.Drawing.SystemColors.Window;
            this._cboLoginType.DisplayLayout.GroupByBox.Appearance = appearance2300;
            appearance2995.ForeColor = System.Drawing.SystemColors.GrayText;
            this._cboLoginType.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2995;
            this._cboLoginType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2998.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance2998.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2998.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2998.ForeColor = System.Drawing.SystemColors.GrayText;
            this._cboLoginType.DisplayLayout.GroupByBox.PromptAppearance = appearance2998;
            this._cboLoginType.DisplayLayout.MaxColScrollRegions = 1;
            this._cboLoginType.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2999.BackColor = System.Drawing.SystemColors.Window;
            appearance2999.ForeColor = System.Drawing.SystemColors.ControlText;
            this._cboLoginType.DisplayLayout.Override.ActiveCellAppearance = appearance2999;
            appearance3000.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3000.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._cboLoginType.DisplayLayout.Override.ActiveRowAppearance = appearance3000;
            this._cboLoginType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._cboLoginType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance3001.BackColor = System.Drawing.SystemColors.Window;
            this._cboLoginType.DisplayLayout.Override.CardAreaAppearance = appearance3001;
            appearance3002.BorderColor = System.Drawing.Color.Silver;
            appearance3002.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._cboLoginType.DisplayLayout.Override.CellAppearance = appearance3002;
            this._cboLoginType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._cboLoginType.DisplayLayout.Override.CellPadding = 0;
            appearance3003.BackColor = System.Drawing.SystemColors.Control;
            appearance3003.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3003.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance3003.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3003.BorderColor = System.Drawing.SystemColors.Window;
            this._cboLoginType.DisplayLayout.Override.GroupByRowAppearance = appearance3003;
            appearance3004.TextHAlignAsString = "Left";
            this._cboLoginType.DisplayLayout.Override.HeaderAppearance = appearance3004;
            this._cboLoginType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this._cboLoginType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance3005.BackColor = System.Drawing.SystemColors.Window;
            appearance3005.BorderColor = System.Drawing.Color.Silver;
            this._cboLoginType.DisplayLayout.Override.RowAppearance = appearance3005;
            this._cboLoginType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance3006.BackColor = System.Drawing.SystemColors.ControlLight;
            this._cboLoginType.DisplayLayout.Override.TemplateAddRowAppearance = appearance3006;
            this._cboLoginType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._cboLoginType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._cboLoginType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this._cboLoginType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._cboLoginType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this._cboLoginType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cboLoginType.Location = new System.Drawing.Point(90, 28);
            this._cboLoginType.Name = "_cboLoginType";
            this._cboLoginType.Size = new System.Drawing.Size(261, 22);
            this._cboLoginType.TabIndex = 2;
            this._cboLoginType.ValueChanged += new System.EventHandler(this._cboLoginType_ValueChanged);
            // 
            // _dataLoginType
            // 
            this._dataLoginType.Band.Columns.AddRange(new object[] {
            ultraDataColumn1});
            this._dataLoginType.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "Username & Password"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "Anonymous"})});
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(6, 32);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(63, 14);
            this.ultraLabel8.TabIndex = 1;
            this.ultraLabel8.Text = "Login Type:";
            // 
            // ultraGroupBox10
            // 
            this.ultraGroupBox10.Controls.Add(this._numPort);
            this.ultraGroupBox10.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox10.Controls.Add(this._txtHost);
            this.ultraGroupBox10.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox10.Location = new System.Drawing.Point(11, 151);
            this.ultraGroupBox10.Name = "ultraGroupBox10";
            this.ultraGroupBox10.Size = new System.Drawing.Size(367, 56);
            this.ultraGroupBox10.TabIndex = 4;
            this.ultraGroupBox10.Text = "Server";
            // 
            // _numPort
            // 
            appearance3243.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._numPort.Appearance = appearance3243;
            this._numPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._numPort.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._numPort.FormatProvider = new System.Globalization.CultureInfo("en-US");
            this._numPort.Location = new System.Drawing.Point(304, 24);
            this._numPort.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this._numPort.MaskInput = "nnnnnnnnn";
            this._numPort.MaxValue = 65535;
            this._numPort.Name = "_numPort";
            this._numPort.PromptChar = ' ';
            this._numPort.Size = new System.Drawing.Size(46, 21);
            this._numPort.TabIndex = 17;
            this._numPort.Value = 21;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(273, 28);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(28, 14);
            this.ultraLabel5.TabIndex = 5;
            this.ultraLabel5.Text = "Port:";
            // 
            // _txtHost
            // 
            appearance3244.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._txtHost.Appearance = appearance3244;
            this._txtHost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._txtHost.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._txtHost.Location = new System.Drawing.Point(90, 24);
            this._txtHost.MaxLength = 500;
            this._txtHost.Name = "_txtHost";
            this._txtHost.Size = new System.Drawing.Size(177, 21);
            this._txtHost.TabIndex = 4;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(6, 29);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(31, 14);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Host:";
            // 
            // ultraGroupBox9
            // 
            this.ultraGroupBox9.Controls.Add(this._txtDescription);
            this.ultraGroupBox9.Controls.Add(this._txtName);
            this.ultraGroupBox9.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox9.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox9.Location = new System.Drawing.Point(11, 23);
            this.ultraGroupBox9.Name = "ultraGroupBox9";
            this.ultraGroupBox9.Size = new System.Drawing.Size(367, 122);
            this.ultraGroupBox9.TabIndex = 0;
            this.ultraGroupBox9.Text = "Favorite";
            // 
            // _txtDescription
            // 
            this._txtDescription.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._txtDescription.Location = new System.Drawing.Point(91, 63);
            this._txtDescription.MaxLength = 2500;
            this._txtDescription.Multiline = true;
            this._txtDescription.Name = "_txtDescription";
            this._txtDescription.Size = new System.Drawing.Size(260, 48);
            this._txtDescription.TabIndex = 3;
            // 
            // _txtName
            // 
            appearance3245.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._txtName.Appearance = appearance3245;
            this._txtName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._txtName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._txtName.Location = new System.Drawing.Point(91, 28);
            this._txtName.MaxLength = 100;
            this._txtName.Name = "_txtName";
            this._txtName.Size = new System.Drawing.Size(260, 21);
            this._txtName.TabIndex = 2;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(6, 63);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(64, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Description:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 32);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(38, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Name:";
            // 
            // _settingsPage2
            // 
            this._settingsPage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._settingsPage2.Controls.Add(this.ultraGroupBox3);
            this._settingsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this._settingsPage2.Name = "_settingsPage2";
            this._settingsPage2.Size = new System.Drawing.Size(407, 391);
            // 
            // ultraGroupBox3
            // 
            appearance3246.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox3.Appearance = appearance3246;
            this.ultraGroupBox3.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBox3.Controls.Add(this.ultraGroupBox8);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(405, 389);
            this.ultraGroupBox3.TabIndex = 1;
            // 
            // ultraGroupBox8
            // 
            this.ultraGroupBox8.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox8.Controls.Add(this._textRemoteDir);
            this.ultraGroupBox8.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox8.Controls.Add(this._btnFolderBrowse);
            this.ultraGroupBox8.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox8.Controls.Add(this._textLocalDir);
            this.ultraGroupBox8.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox8.Location = new System.Drawing.Point(9, 9);
            this.ultraGroupBox8.Name = "ultraGroupBox8";
            this.ultraGroupBox8.Size = new System.Drawing.Size(388, 370);
            this.ultraGroupBox8.TabIndex = 1;
            this.ultraGroupBox8.Text = "Directories";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(25, 160);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(341, 24);
            this.ultraLabel9.TabIndex = 6;
            this.ultraLabel9.Text = "Folder where files will be uploaded to the server by default.";
            // 
            // _textRemoteDir
            // 
            this._textRemoteDir.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._textRemoteDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textRemoteDir.Location = new System.Drawing.Point(25, 133);
            this._textRemoteDir.Name = "_textRemoteDir";
            this._textRemoteDir.Size = new System.Drawing.Size(341, 21);
            this._textRemoteDir.TabIndex = 5;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel10.Location = new System.Drawing.Point(25, 113);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(137, 14);
            this.ultraLabel10.TabIndex = 4;
            this.ultraLabel10.Text = "Default Remote Directory";
            // 
            // _btnFolderBrowse
            // 
            appearance3247.Image = global::Garvito.FTP.Client.Properties.Resources.folder_16;
            this._btnFolderBrowse.Appearance = appearance3247;
            this._btnFolderBrowse.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this._btnFolderBrowse.Location = new System.Drawing.Point(345, 56);
            this._btnFolderBrowse.Name = "_btnFolderBrowse";
            this._btnFolderBrowse.Size = new System.Drawing.Size(21, 21);
            this._btnFolderBrowse.TabIndex = 3;
            this._btnFolderBrowse.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnFolderBrowse.Click += new System.EventHandler(this._btnFolderBrowse_Click);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel11.Location = new System.Drawing.Point(25, 83);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(266, 14);
            this.ultraLabel11.TabIndex = 2;
            this.ultraLabel11.Text = "Folder where the downloads are saved to by default.";
            // 
            // _textLocalDir
            // 
            this._textLocalDir.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._textLocalDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textLocalDir.Location = new System.Drawing.Point(25, 56);
            this._textLocalDir.Name = "_textLocalDir";
            this._textLocalDir.Size = new System.Drawing.Size(321, 21);
            this._textLocalDir.TabIndex = 1;
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel12.Location = new System.Drawing.Point(25, 36);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(124, 14);
            this.ultraLabel12.TabIndex = 0;
            this.ultraLabel12.Text = "Default Local Directory";
            // 
            // _settingsPage3
            // 
            this._settingsPage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._settingsPage3.Controls.Add(this.ultraGroupBox4);
            this._settingsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this._settingsPage3.Name = "_settingsPage3";
            this._settingsPage3.Size = new System.Drawing.Size(407, 391);
            // 
            // ultraGroupBox4
            // 
            appearance3248.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox4.Appearance = appearance3248;
            this.ultraGroupBox4.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBox4.Controls.Add(this.ultraGroupBox12);
            this.ultraGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox4.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(405, 389);
            this.ultraGroupBox4.TabIndex = 1;
            // 
            // ultraGroupBox12
            // 
            this.ultraGroupBox12.Controls.Add(this.label1);
            this.ultraGroupBox12.Controls.Add(this._numConnLimit);
            this.ultraGroupBox12.Controls.Add(this._cboConnType);
            this.ultraGroupBox12.Controls.Add(this._cboProtocol);
            this.ultraGroupBox12.Controls.Add(this.ultraLabel19);
            this.ultraGroupBox12.Controls.Add(this.ultraLabel18);
            this.ultraGroupBox12.Controls.Add(this.ultraLabel17);
            this.ultraGroupBox12.Controls.Add(this._cboCharacterSet);
            this.ultraGroupBox12.Controls.Add(this.ultraLabel20);
            this.ultraGroupBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox12.Location = new System.Drawing.Point(9, 9);
            this.ultraGroupBox12.Name = "ultraGroupBox12";
            this.ultraGroupBox12.Size = new System.Drawing.Size(388, 370);
            this.ultraGroupBox12.TabIndex = 2;
            this.ultraGroupBox12.Text = "Connections";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(22, 198);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(344, 60);
            this.label1.TabIndex = 17;
            this.label1.Text = "Note: If a connection limit of 0 is specified, the global connection limit for th" +
                "e application will be used for this favorite.";
            // 
            // _numConnLimit
            // 
            this._numConnLimit.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._numConnLimit.FormatProvider = new System.Globalization.CultureInfo("en-US");
            this._numConnLimit.Location = new System.Drawing.Point(123, 148);
            this._numConnLimit.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this._numConnLimit.MaskInput = "nnnnnnnnn";
            this._numConnLimit.Name = "_numConnLimit";
            this._numConnLimit.PromptChar = ' ';
            this._numConnLimit.Size = new System.Drawing.Size(46, 24);
            this._numConnLimit.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this._numConnLimit.TabIndex = 16;
            // 
            // _cboConnType
            // 
            this._cboConnType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this._cboConnType.DataSource = this._dataConnectionType;
            appearance3249.BackColor = System.Drawing.SystemColors.Window;
            appearance3249.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._cboConnType.DisplayLayout.Appearance = appearance3249;
            ultraGridBand15.ColHeadersVisible = false;
            ultraGridColumn14.Header.VisiblePosition = 0;
            ultraGridColumn14.MinWidth = 243;
            ultraGridBand15.Columns.AddRange(new object[] {
            ultraGridColumn14});
            this._cboConnType.DisplayLayout.BandsSerializer.Add(ultraGridBand15);
            this._cboConnType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._cboConnType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3250.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3250.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3250.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3250.BorderColor = System.Drawing.SystemColors.Window;
            this._cboConnType.DisplayLayout.GroupByBox.Appearance = appearance3250;
            appearance3251.ForeColor = System.Drawing.SystemColors.GrayText;
            this._cboConnType.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3251;
            this._cboConnType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3253.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3253.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3253.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3253.ForeColor = System.Drawing.SystemColors.GrayText;
            this._cboConnType.DisplayLayout.GroupByBox.PromptAppearance = appearance3253;
            this._cboConnType.DisplayLayout.MaxColScrollRegions = 1;
            this._cboConnType.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3254.BackColor = System.Drawing.SystemColors.Window;
            appearance3254.ForeColor = System.Drawing.SystemColors.ControlText;
            this._cboConnType.DisplayLayout.Override.ActiveCellAppearance = appearance3254;
            appearance3255.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3255.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._cboConnType.DisplayLayout.Override.ActiveRowAppearance = appearance3255;
            this._cboConnType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._cboConnType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance3256.BackColor = System.Drawing.SystemColors.Window;
            this._cboConnType.DisplayLayout.Override.CardAreaAppearance = appearance3256;
            appearance3257.BorderColor = System.Drawing.Color.Silver;
            appearance3257.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._cboConnType.DisplayLayout.Override.CellAppearance = appearance3257;
            this._cboConnType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._cboConnType.DisplayLayout.Override.CellPadding = 0;
            appearance3258.BackColor = System.Drawing.SystemColors.Control;
            appearance3258.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3258.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance3258.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3258.BorderColor = System.Drawing.SystemColors.Window;
            this._cboConnType.DisplayLayout.Override.GroupByRowAppearance = appearance3258;
            appearance3259.TextHAlignAsString = "Left";
            this._cboConnType.DisplayLayout.Override.HeaderAppearance = appearance3259;
            this._cboConnType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this._cboConnType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance3260.BackColor = System.Drawing.SystemColors.Window;
            appearance3260.BorderColor = System.Drawing.Color.Silver;
            this._cboConnType.DisplayLayout.Override.RowAppearance = appearance3260;
            this._cboConnType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance3261.BackColor = System.Drawing.SystemColors.ControlLight;
            this._cboConnType.DisplayLayout.Override.TemplateAddRowAppearance = appearance3261;
            this._cboConnType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._cboConnType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._cboConnType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this._cboConnType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._cboConnType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this._cboConnType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cboConnType.Location = new System.Drawing.Point(123, 105);
            this._cboConnType.Name = "_cboConnType";
            this._cboConnType.Size = new System.Drawing.Size(243, 22);
            this._cboConnType.TabIndex = 15;
            // 
            // _dataConnectionType
            // 
            this._dataConnectionType.Band.Columns.AddRange(new object[] {
            ultraDataColumn14});
            this._dataConnectionType.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "Active"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "Passive"})});
            // 
            // _cboProtocol
            // 
            this._cboProtocol.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this._cboProtocol.DataSource = this._dataProtocol;
            appearance3262.BackColor = System.Drawing.SystemColors.Window;
            appearance3262.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._cboProtocol.DisplayLayout.Appearance = appearance3262;
            ultraGridBand29.ColHeadersVisible = false;
            ultraGridColumn30.Header.VisiblePosition = 0;
            ultraGridColumn30.MinWidth = 243;
            ultraGridBand29.Columns.AddRange(new object[] {
            ultraGridColumn30});
            this._cboProtocol.DisplayLayout.BandsSerializer.Add(ultraGridBand29);
            this._cboProtocol.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._cboProtocol.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3263.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3263.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3263.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3263.BorderColor = System.Drawing.SystemColors.Window;
            this._cboProtocol.DisplayLayout.GroupByBox.Appearance = appearance3263;
            appearance3264.ForeColor = System.Drawing.SystemColors.GrayText;
            this._cboProtocol.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3264;
            this._cboProtocol.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3265.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3265.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3265.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3265.ForeColor = System.Drawing.SystemColors.GrayText;
            this._cboProtocol.DisplayLayout.GroupByBox.PromptAppearance = appearance3265;
            this._cboProtocol.DisplayLayout.MaxColScrollRegions = 1;
            this._cboProtocol.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3287.BackColor = System.Drawing.SystemColors.Window;
            appearance3287.ForeColor = System.Drawing.SystemColors.ControlText;
            this._cboProtocol.DisplayLayout.Override.ActiveCellAppearance = appearance3287;
            appearance3288.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3288.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._cboProtocol.DisplayLayout.Override.ActiveRowAppearance = appearance3288;
            this._cboProtocol.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._cboProtocol.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance3289.BackColor = System.Drawing.SystemColors.Window;
            this._cboProtocol.DisplayLayout.Override.CardAreaAppearance = appearance3289;
            appearance3290.BorderColor = System.Drawing.Color.Silver;
            appearance3290.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._cboProtocol.DisplayLayout.Override.CellAppearance = appearance3290;
            this._cboProtocol.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._cboProtocol.DisplayLayout.Override.CellPadding = 0;
            appearance3291.BackColor = System.Drawing.SystemColors.Control;
            appearance3291.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3291.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance3291.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3291.BorderColor = System.Drawing.SystemColors.Window;
            this._cboProtocol.DisplayLayout.Override.GroupByRowAppearance = appearance3291;
            appearance3292.TextHAlignAsString = "Left";
            this._cboProtocol.DisplayLayout.Override.HeaderAppearance = appearance3292;
            this._cboProtocol.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this._cboProtocol.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance3293.BackColor = System.Drawing.SystemColors.Window;
            appearance3293.BorderColor = System.Drawing.Color.Silver;
            this._cboProtocol.DisplayLayout.Override.RowAppearance = appearance3293;
            this._cboProtocol.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance3294.BackColor = System.Drawing.SystemColors.ControlLight;
            this._cboProtocol.DisplayLayout.Override.TemplateAddRowAppearance = appearance3294;
            this._cboProtocol.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._cboProtocol.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._cboProtocol.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this._cboProtocol.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._cboProtocol.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this._cboProtocol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cboProtocol.Location = new System.Drawing.Point(123, 65);
            this._cboProtocol.Name = "_cboProtocol";
            this._cboProtocol.Size = new System.Drawing.Size(243, 22);
            this._cboProtocol.TabIndex = 14;
            // 
            // _dataProtocol
            // 
            this._dataProtocol.Band.Columns.AddRange(new object[] {
            ultraDataColumn27});
            this._dataProtocol.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "Normal FTP"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "SFTP"})});
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.AutoSize = true;
            this.ultraLabel19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel19.Location = new System.Drawing.Point(25, 158);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(92, 14);
            this.ultraLabel19.TabIndex = 12;
            this.ultraLabel19.Text = "Connection Limit";
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.AutoSize = true;
            this.ultraLabel18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel18.Location = new System.Drawing.Point(25, 113);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(93, 14);
            this.ultraLabel18.TabIndex = 10;
            this.ultraLabel18.Text = "Connection Type";
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.AutoSize = true;
            this.ultraLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel17.Location = new System.Drawing.Point(25, 73);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(48, 14);
            this.ultraLabel17.TabIndex = 8;
            this.ultraLabel17.Text = "Protocol";
            // 
            // _cboCharacterSet
            // 
            this._cboCharacterSet.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this._cboCharacterSet.DataSource = this._dataCharacterSet;
            appearance3295.BackColor = System.Drawing.SystemColors.Window;
            appearance3295.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._cboCharacterSet.DisplayLayout.Appearance = appearance3295;
            ultraGridBand43.ColHeadersVisible = false;
            ultraGridColumn44.Header.VisiblePosition = 0;
            ultraGridColumn44.MinWidth = 243;
            ultraGridBand43.Columns.AddRange(new object[] {
            ultraGridColumn44});
            this._cboCharacterSet.DisplayLayout.BandsSerializer.Add(ultraGridBand43);
            this._cboCharacterSet.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._cboCharacterSet.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3296.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3296.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3296.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3296.BorderColor = System.Drawing.SystemColors.Window;
            this._cboCharacterSet.DisplayLayout.GroupByBox.Appearance = appearance3296;
            appearance3297.ForeColor = System.Drawing.SystemColors.GrayText;
            this._cboCharacterSet.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3297;
            this._cboCharacterSet.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3298.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3298.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3298.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3298.ForeColor = System.Drawing.SystemColors.GrayText;
            this._cboCharacterSet.DisplayLayout.GroupByBox.PromptAppearance = appearance3298;
            this._cboCharacterSet.DisplayLayout.MaxColScrollRegions = 1;
            this._cboCharacterSet.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3299.BackColor = System.Drawing.SystemColors.Window;
            appearance3299.ForeColor = System.Drawing.SystemColors.ControlText;
            this._cboCharacterSet.DisplayLayout.Override.ActiveCellAppearance = appearance3299;
            appearance3300.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3300.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._cboCharacterSet.DisplayLayout.Override.ActiveRowAppearance = appearance3300;
            this._cboCharacterSet.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._cboCharacterSet.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance3301.BackColor = System.Drawing.SystemColors.Window;
            this._cboCharacterSet.DisplayLayout.Override.CardAreaAppearance = appearance3301;
            appearance3302.BorderColor = System.Drawing.Color.Silver;
            appearance3302.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._cboCharacterSet.DisplayLayout.Override.CellAppearance = appearance3302;
            this._cboCharacterSet.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._cboCharacterSet.DisplayLayout.Override.CellPadding = 0;
            appearance3354.BackColor = System.Drawing.SystemColors.Control;
            appearance3354.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3354.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance3354.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3354.BorderColor = System.Drawing.SystemColors.Window;
            this._cboCharacterSet.DisplayLayout.Override.GroupByRowAppearance = appearance3354;
            appearance3355.TextHAlignAsString = "Left";
            this._cboCharacterSet.DisplayLayout.Override.HeaderAppearance = appearance3355;
            this._cboCharacterSet.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this._cboCharacterSet.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance3356.BackColor = System.Drawing.SystemColors.Window;
            appearance3356.BorderColor = System.Drawing.Color.Silver;
            this._cboCharacterSet.DisplayLayout.Override.RowAppearance = appearance3356;
            this._cboCharacterSet.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance3357.BackColor = System.Drawing.SystemColors.ControlLight;
            this._cboCharacterSet.DisplayLayout.Override.TemplateAddRowAppearance = appearance3357;
            this._cboCharacterSet.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._cboCharacterSet.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._cboCharacterSet.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this._cboCharacterSet.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._cboCharacterSet.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this._cboCharacterSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cboCharacterSet.Location = new System.Drawing.Point(123, 28);
            this._cboCharacterSet.Name = "_cboCharacterSet";
            this._cboCharacterSet.Size = new System.Drawing.Size(243, 22);
            this._cboCharacterSet.TabIndex = 7;
            // 
            // _dataCharacterSet
            // 
            this._dataCharacterSet.Band.Columns.AddRange(new object[] {
            ultraDataColumn41});
            this._dataCharacterSet.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "UTF-8"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Default",
                        "Local"})});
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.AutoSize = true;
            this.ultraLabel20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel20.Location = new System.Drawing.Point(25, 36);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel20.TabIndex = 0;
            this.ultraLabel20.Text = "Character Set";
            // 
            // _settingsPage4
            // 
            this._settingsPage4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._settingsPage4.Controls.Add(this.ultraGroupBox5);
            this._settingsPage4.Location = new System.Drawing.Point(-10000, -10000);
            this._settingsPage4.Name = "_settingsPage4";
            this._settingsPage4.Size = new System.Drawing.Size(407, 391);
            // 
            // ultraGroupBox5
            // 
            appearance3303.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox5.Appearance = appearance3303;
            this.ultraGroupBox5.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBox5.Controls.Add(this.ultraGroupBox13);
            this.ultraGroupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox5.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox5.Name = "ultraGroupBox5";
            this.ultraGroupBox5.Size = new System.Drawing.Size(405, 389);
            this.ultraGroupBox5.TabIndex = 1;
            // 
            // ultraGroupBox13
            // 
            this.ultraGroupBox13.Controls.Add(this.ultraGroupBox15);
            this.ultraGroupBox13.Controls.Add(this._numTransferRetries);
            this.ultraGroupBox13.Controls.Add(this._cboTransferType);
            this.ultraGroupBox13.Controls.Add(this.ultraLabel22);
            this.ultraGroupBox13.Controls.Add(this.ultraLabel21);
            this.ultraGroupBox13.Controls.Add(this._cboFileExists);
            this.ultraGroupBox13.Controls.Add(this.ultraLabel24);
            this.ultraGroupBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox13.Location = new System.Drawing.Point(9, 8);
            this.ultraGroupBox13.Name = "ultraGroupBox13";
            this.ultraGroupBox13.Size = new System.Drawing.Size(388, 370);
            this.ultraGroupBox13.TabIndex = 3;
            this.ultraGroupBox13.Text = "Transfer";
            // 
            // ultraGroupBox15
            // 
            this.ultraGroupBox15.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox15.Controls.Add(this._gridASCIIFileTypes);
            this.ultraGroupBox15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox15.Location = new System.Drawing.Point(20, 143);
            this.ultraGroupBox15.Name = "ultraGroupBox15";
            this.ultraGroupBox15.Size = new System.Drawing.Size(354, 215);
            this.ultraGroupBox15.TabIndex = 19;
            this.ultraGroupBox15.Text = "ASCII File Types";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(17, 35);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(168, 55);
            this.ultraLabel3.TabIndex = 19;
            this.ultraLabel3.Text = "The following file types will be treated as ASCII files when the transfer type is" +
                " set to auto.";
            // 
            // _gridASCIIFileTypes
            // 
            this._gridASCIIFileTypes.DataSource = this._dataAsciiFileTypes;
            appearance3304.BackColor = System.Drawing.Color.White;
            this._gridASCIIFileTypes.DisplayLayout.Appearance = appearance3304;
            this._gridASCIIFileTypes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn72.Header.VisiblePosition = 0;
            ultraGridColumn72.Width = 131;
            ultraGridBand71.Columns.AddRange(new object[] {
            ultraGridColumn72});
            this._gridASCIIFileTypes.DisplayLayout.BandsSerializer.Add(ultraGridBand71);
            this._gridASCIIFileTypes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._gridASCIIFileTypes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this._gridASCIIFileTypes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._gridASCIIFileTypes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this._gridASCIIFileTypes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this._gridASCIIFileTypes.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            appearance3383.BorderColor = System.Drawing.Color.Transparent;
            this._gridASCIIFileTypes.DisplayLayout.Override.RowAppearance = appearance3383;
            this._gridASCIIFileTypes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._gridASCIIFileTypes.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this._gridASCIIFileTypes.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this._gridASCIIFileTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._gridASCIIFileTypes.Location = new System.Drawing.Point(213, 19);
            this._gridASCIIFileTypes.Name = "_gridASCIIFileTypes";
            this._gridASCIIFileTypes.Size = new System.Drawing.Size(133, 184);
            this._gridASCIIFileTypes.TabIndex = 8;
            // 
            // _dataAsciiFileTypes
            // 
            this._dataAsciiFileTypes.AllowAdd = false;
            this._dataAsciiFileTypes.AllowDelete = false;
            this._dataAsciiFileTypes.Band.Columns.AddRange(new object[] {
            ultraDataColumn87});
            // 
            // _numTransferRetries
            // 
            this._numTransferRetries.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._numTransferRetries.FormatProvider = new System.Globalization.CultureInfo("en-US");
            this._numTransferRetries.Location = new System.Drawing.Point(123, 66);
            this._numTransferRetries.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this._numTransferRetries.MaskInput = "nnnnnnnnn";
            this._numTransferRetries.Name = "_numTransferRetries";
            this._numTransferRetries.PromptChar = ' ';
            this._numTransferRetries.Size = new System.Drawing.Size(46, 24);
            this._numTransferRetries.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this._numTransferRetries.TabIndex = 17;
            // 
            // _cboTransferType
            // 
            this._cboTransferType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this._cboTransferType.DataSource = this._dataTransferType;
            appearance3384.BackColor = System.Drawing.SystemColors.Window;
            appearance3384.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._cboTransferType.DisplayLayout.Appearance = appearance3384;
            ultraGridBand89.ColHeadersVisible = false;
            ultraGridColumn90.Header.VisiblePosition = 0;
            ultraGridColumn90.MinWidth = 243;
            ultraGridBand89.Columns.AddRange(new object[] {
            ultraGridColumn90});
            this._cboTransferType.DisplayLayout.BandsSerializer.Add(ultraGridBand89);
            this._cboTransferType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._cboTransferType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3385.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3385.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3385.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3385.BorderColor = System.Drawing.SystemColors.Window;
            this._cboTransferType.DisplayLayout.GroupByBox.Appearance = appearance3385;
            appearance3386.ForeColor = System.Drawing.SystemColors.GrayText;
            this._cboTransferType.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3386;
            this._cboTransferType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3387.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3387.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3387.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3387.ForeColor = System.Drawing.SystemColors.GrayText;
            this._cboTransferType.DisplayLayout.GroupByBox.PromptAppearance = appearance3387;
            this._cboTransferType.DisplayLayout.MaxColScrollRegions = 1;
            this._cboTransferType.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3388.BackColor = System.Drawing.SystemColors.Window;
            appearance3388.ForeColor = System.Drawing.SystemColors.ControlText;
            this._cboTransferType.DisplayLayout.Override.ActiveCellAppearance = appearance3388;
            appearance3389.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3389.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._cboTransferType.DisplayLayout.Override.ActiveRowAppearance = appearance3389;
            this._cboTransferType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._cboTransferType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance3390.BackColor = System.Drawing.SystemColors.Window;
            this._cboTransferType.DisplayLayout.Override.CardAreaAppearance = appearance3390;
            appearance3391.BorderColor = System.Drawing.Color.Silver;
            appearance3391.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._cboTransferType.DisplayLayout.Override.CellAppearance = appearance3391;
            this._cboTransferType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._cboTransferType.DisplayLayout.Override.CellPadding = 0;
            appearance3392.BackColor = System.Drawing.SystemColors.Control;
            appearance3392.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3392.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance3392.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3392.BorderColor = System.Drawing.SystemColors.Window;
            this._cboTransferType.DisplayLayout.Override.GroupByRowAppearance = appearance3392;
            appearance3393.TextHAlignAsString = "Left";
            this._cboTransferType.DisplayLayout.Override.HeaderAppearance = appearance3393;
            this._cboTransferType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this._cboTransferType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance3394.BackColor = System.Drawing.SystemColors.Window;
            appearance3394.BorderColor = System.Drawing.Color.Silver;
            this._cboTransferType.DisplayLayout.Override.RowAppearance = appearance3394;
            this._cboTransferType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance3395.BackColor = System.Drawing.SystemColors.ControlLight;
            this._cboTransferType.DisplayLayout.Override.TemplateAddRowAppearance = appearance3395;
            this._cboTransferType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._cboTransferType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._cboTransferType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this._cboTransferType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._cboTransferType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this._cboTransferType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cboTransferType.Location = new System.Drawing.Point(123, 105);
            this._cboTransferType.Name = "_cboTransferType";
            this._cboTransferType.Size = new System.Drawing.Size(243, 22);
            this._cboTransferType.TabIndex = 15;
            // 
            // _dataTransferType
            // 
            this._dataTransferType.Band.Columns.AddRange(new object[] {
            ultraDataColumn99});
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
            // ultraLabel22
            // 
            this.ultraLabel22.AutoSize = true;
            this.ultraLabel22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel22.Location = new System.Drawing.Point(25, 113);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel22.TabIndex = 14;
            this.ultraLabel22.Text = "Transfer Type";
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.AutoSize = true;
            this.ultraLabel21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel21.Location = new System.Drawing.Point(25, 76);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(89, 14);
            this.ultraLabel21.TabIndex = 12;
            this.ultraLabel21.Text = "Transfer Retries";
            // 
            // _cboFileExists
            // 
            this._cboFileExists.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this._cboFileExists.DataSource = this._dataFileExists;
            appearance3402.BackColor = System.Drawing.SystemColors.Window;
            appearance3402.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._cboFileExists.DisplayLayout.Appearance = appearance3402;
            ultraGridBand101.ColHeadersVisible = false;
            ultraGridColumn102.Header.VisiblePosition = 0;
            ultraGridColumn102.MinWidth = 243;
            ultraGridBand101.Columns.AddRange(new object[] {
            ultraGridColumn102});
            this._cboFileExists.DisplayLayout.BandsSerializer.Add(ultraGridBand101);
            this._cboFileExists.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._cboFileExists.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3404.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3404.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3404.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3404.BorderColor = System.Drawing.SystemColors.Window;
            this._cboFileExists.DisplayLayout.GroupByBox.Appearance = appearance3404;
            appearance3405.ForeColor = System.Drawing.SystemColors.GrayText;
            this._cboFileExists.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3405;
            this._cboFileExists.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3406.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3406.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3406.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3406.ForeColor = System.Drawing.SystemColors.GrayText;
            this._cboFileExists.DisplayLayout.GroupByBox.PromptAppearance = appearance3406;
            this._cboFileExists.DisplayLayout.MaxColScrollRegions = 1;
            this._cboFileExists.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3407.BackColor = System.Drawing.SystemColors.Window;
            appearance3407.ForeColor = System.Drawing.SystemColors.ControlText;
            this._cboFileExists.DisplayLayout.Override.ActiveCellAppearance = appearance3407;
            appearance3408.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3408.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._cboFileExists.DisplayLayout.Override.ActiveRowAppearance = appearance3408;
            this._cboFileExists.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._cboFileExists.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance3409.BackColor = System.Drawing.SystemColors.Window;
            this._cboFileExists.DisplayLayout.Override.CardAreaAppearance = appearance3409;
            appearance3410.BorderColor = System.Drawing.Color.Silver;
            appearance3410.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._cboFileExists.DisplayLayout.Override.CellAppearance = appearance3410;
            this._cboFileExists.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._cboFileExists.DisplayLayout.Override.CellPadding = 0;
            appearance3411.BackColor = System.Drawing.SystemColors.Control;
            appearance3411.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3411.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance3411.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3411.BorderColor = System.Drawing.SystemColors.Window;
            this._cboFileExists.DisplayLayout.Override.GroupByRowAppearance = appearance3411;
            appearance3412.TextHAlignAsString = "Left";
            this._cboFileExists.DisplayLayout.Override.HeaderAppearance = appearance3412;
            this._cboFileExists.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this._cboFileExists.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance3413.BackColor = System.Drawing.SystemColors.Window;
            appearance3413.BorderColor = System.Drawing.Color.Silver;
            this._cboFileExists.DisplayLayout.Override.RowAppearance = appearance3413;
            this._cboFileExists.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance3414.BackColor = System.Drawing.SystemColors.ControlLight;
            this._cboFileExists.DisplayLayout.Override.TemplateAddRowAppearance = appearance3414;
            this._cboFileExists.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._cboFileExists.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._cboFileExists.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this._cboFileExists.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._cboFileExists.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this._cboFileExists.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cboFileExists.Location = new System.Drawing.Point(123, 28);
            this._cboFileExists.Name = "_cboFileExists";
            this._cboFileExists.Size = new System.Drawing.Size(243, 22);
            this._cboFileExists.TabIndex = 7;
            // 
            // _dataFileExists
            // 
            this._dataFileExists.Band.Columns.AddRange(new object[] {
            ultraDataColumn113});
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
            // ultraLabel24
            // 
            this.ultraLabel24.AutoSize = true;
            this.ultraLabel24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel24.Location = new System.Drawing.Point(25, 36);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel24.TabIndex = 0;
            this.ultraLabel24.Text = "File Exists";
            // 
            // _settingsPage5
            // 
            this._settingsPage5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._settingsPage5.Controls.Add(this.ultraGroupBox6);
            this._settingsPage5.Location = new System.Drawing.Point(0, 0);
            this._settingsPage5.Name = "_settingsPage5";
            this._settingsPage5.Size = new System.Drawing.Size(407, 391);
            // 
            // ultraGroupBox6
            // 
            appearance3415.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox6.Appearance = appearance3415;
            this.ultraGroupBox6.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBox6.Controls.Add(this.ultraGroupBox14);
            this.ultraGroupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox6.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox6.Name = "ultraGroupBox6";
            this.ultraGroupBox6.Size = new System.Drawing.Size(405, 389);
            this.ultraGroupBox6.TabIndex = 1;
            // 
            // ultraGroupBox14
            // 
            this.ultraGroupBox14.Controls.Add(this.ultraGroupBox17);
            this.ultraGroupBox14.Controls.Add(this.ultraGroupBox16);
            this.ultraGroupBox14.Controls.Add(this._chkPGP);
            this.ultraGroupBox14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox14.Location = new System.Drawing.Point(9, 9);
            this.ultraGroupBox14.Name = "ultraGroupBox14";
            this.ultraGroupBox14.Size = new System.Drawing.Size(388, 370);
            this.ultraGroupBox14.TabIndex = 4;
            this.ultraGroupBox14.Text = "PGP Encryption";
            // 
            // ultraGroupBox17
            // 
            this.ultraGroupBox17.Controls.Add(this.ultraLabel32);
            this.ultraGroupBox17.Controls.Add(this.ultraLabel28);
            this.ultraGroupBox17.Controls.Add(this._txtPgpUserId);
            this.ultraGroupBox17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox17.Location = new System.Drawing.Point(21, 63);
            this.ultraGroupBox17.Name = "ultraGroupBox17";
            this.ultraGroupBox17.Size = new System.Drawing.Size(349, 138);
            this.ultraGroupBox17.TabIndex = 9;
            this.ultraGroupBox17.Text = "Encrypting";
            // 
            // ultraLabel28
            // 
            this.ultraLabel28.AutoSize = true;
            this.ultraLabel28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel28.Location = new System.Drawing.Point(15, 111);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(57, 14);
            this.ultraLabel28.TabIndex = 8;
            this.ultraLabel28.Text = "Recipient:";
            // 
            // _txtPgpUserId
            // 
            this._txtPgpUserId.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._txtPgpUserId.Enabled = false;
            this._txtPgpUserId.Location = new System.Drawing.Point(91, 108);
            this._txtPgpUserId.Name = "_txtPgpUserId";
            this._txtPgpUserId.Size = new System.Drawing.Size(240, 21);
            this._txtPgpUserId.TabIndex = 9;
            // 
            // ultraGroupBox16
            // 
            this.ultraGroupBox16.Controls.Add(this.ultraLabel33);
            this.ultraGroupBox16.Controls.Add(this.ultraLabel29);
            this.ultraGroupBox16.Controls.Add(this._txtPGPPassphrase);
            this.ultraGroupBox16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox16.Location = new System.Drawing.Point(21, 206);
            this.ultraGroupBox16.Name = "ultraGroupBox16";
            this.ultraGroupBox16.Size = new System.Drawing.Size(349, 149);
            this.ultraGroupBox16.TabIndex = 8;
            this.ultraGroupBox16.Text = "Decrypting";
            // 
            // ultraLabel29
            // 
            this.ultraLabel29.AutoSize = true;
            this.ultraLabel29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel29.Location = new System.Drawing.Point(15, 119);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel29.TabIndex = 0;
            this.ultraLabel29.Text = "Passphrase:";
            // 
            // _txtPGPPassphrase
            // 
            this._txtPGPPassphrase.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._txtPGPPassphrase.Enabled = false;
            this._txtPGPPassphrase.Location = new System.Drawing.Point(91, 116);
            this._txtPGPPassphrase.Name = "_txtPGPPassphrase";
            this._txtPGPPassphrase.Size = new System.Drawing.Size(240, 21);
            this._txtPGPPassphrase.TabIndex = 7;
            // 
            // _chkPGP
            // 
            this._chkPGP.Location = new System.Drawing.Point(23, 32);
            this._chkPGP.Name = "_chkPGP";
            this._chkPGP.Size = new System.Drawing.Size(80, 22);
            this._chkPGP.TabIndex = 1;
            this._chkPGP.Text = "Enabled";
            this._chkPGP.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._chkPGP.CheckedChanged += new System.EventHandler(this._chkPGP_CheckedChanged);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox18);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(407, 391);
            // 
            // ultraGroupBox18
            // 
            appearance3416.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox18.Appearance = appearance3416;
            this.ultraGroupBox18.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBox18.Controls.Add(this.ultraGroupBox22);
            this.ultraGroupBox18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox18.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox18.Name = "ultraGroupBox18";
            this.ultraGroupBox18.Size = new System.Drawing.Size(405, 389);
            this.ultraGroupBox18.TabIndex = 2;
            // 
            // ultraGroupBox22
            // 
            this.ultraGroupBox22.Controls.Add(this.ultraGroupBox23);
            this.ultraGroupBox22.Controls.Add(this._chkAutoCasing);
            this.ultraGroupBox22.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox22.Location = new System.Drawing.Point(9, 9);
            this.ultraGroupBox22.Name = "ultraGroupBox22";
            this.ultraGroupBox22.Size = new System.Drawing.Size(388, 370);
            this.ultraGroupBox22.TabIndex = 4;
            this.ultraGroupBox22.Text = "Auto-Casing";
            // 
            // ultraGroupBox23
            // 
            this.ultraGroupBox23.Controls.Add(this._optToLower);
            this.ultraGroupBox23.Controls.Add(this._optToUpper);
            this.ultraGroupBox23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox23.Location = new System.Drawing.Point(21, 60);
            this.ultraGroupBox23.Name = "ultraGroupBox23";
            this.ultraGroupBox23.Size = new System.Drawing.Size(349, 65);
            this.ultraGroupBox23.TabIndex = 10;
            // 
            // _optToLower
            // 
            this._optToLower.AutoSize = true;
            this._optToLower.Enabled = false;
            this._optToLower.Location = new System.Drawing.Point(17, 34);
            this._optToLower.Name = "_optToLower";
            this._optToLower.Size = new System.Drawing.Size(78, 17);
            this._optToLower.TabIndex = 1;
            this._optToLower.TabStop = true;
            this._optToLower.Text = "To Lower";
            this._optToLower.UseVisualStyleBackColor = true;
            // 
            // _optToUpper
            // 
            this._optToUpper.AutoSize = true;
            this._optToUpper.Enabled = false;
            this._optToUpper.Location = new System.Drawing.Point(17, 11);
            this._optToUpper.Name = "_optToUpper";
            this._optToUpper.Size = new System.Drawing.Size(78, 17);
            this._optToUpper.TabIndex = 0;
            this._optToUpper.TabStop = true;
            this._optToUpper.Text = "To Upper";
            this._optToUpper.UseVisualStyleBackColor = true;
            // 
            // _chkAutoCasing
            // 
            this._chkAutoCasing.Location = new System.Drawing.Point(21, 32);
            this._chkAutoCasing.Name = "_chkAutoCasing";
            this._chkAutoCasing.Size = new System.Drawing.Size(80, 22);
            this._chkAutoCasing.TabIndex = 1;
            this._chkAutoCasing.Text = "Enabled";
            this._chkAutoCasing.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._chkAutoCasing.CheckedChanged += new System.EventHandler(this._chkAutoCasing_CheckedChanged);
            // 
            // _tabControl
            // 
            this._tabControl.Controls.Add(this._settingsSharedPage);
            this._tabControl.Controls.Add(this._settingsPage1);
            this._tabControl.Controls.Add(this._settingsPage2);
            this._tabControl.Controls.Add(this._settingsPage3);
            this._tabControl.Controls.Add(this._settingsPage4);
            this._tabControl.Controls.Add(this._settingsPage5);
            this._tabControl.Controls.Add(this.ultraTabPageControl1);
            this._tabControl.Location = new System.Drawing.Point(238, 19);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SharedControlsPage = this._settingsSharedPage;
            this._tabControl.Size = new System.Drawing.Size(407, 391);
            this._tabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this._tabControl.TabIndex = 0;
            ultraTab1.TabPage = this._settingsPage1;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this._settingsPage2;
            ultraTab2.Text = "tab2";
            ultraTab3.TabPage = this._settingsPage3;
            ultraTab3.Text = "tab3";
            ultraTab4.TabPage = this._settingsPage4;
            ultraTab4.Text = "tab4";
            ultraTab5.TabPage = this._settingsPage5;
            ultraTab5.Text = "tab5";
            ultraTab6.TabPage = this.ultraTabPageControl1;
            ultraTab6.Text = "tab6";
            this._tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6});
            // 
            // _settingsSharedPage
            // 
            this._settingsSharedPage.Location = new System.Drawing.Point(-10000, -10000);
            this._settingsSharedPage.Name = "_settingsSharedPage";
            this._settingsSharedPage.Size = new System.Drawing.Size(407, 391);
            // 
            // _btnOk
            // 
            appearance3683.BackColor = System.Drawing.Color.Transparent;
            appearance3683.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnOk.Appearance = appearance3683;
            this._btnOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            appearance3684.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnOk.HotTrackAppearance = appearance3684;
            this._btnOk.Location = new System.Drawing.Point(481, 416);
            this._btnOk.Name = "_btnOk";
            appearance3685.BackColor = System.Drawing.Color.Gainsboro;
            this._btnOk.PressedAppearance = appearance3685;
            this._btnOk.ShowFocusRect = false;
            this._btnOk.ShowOutline = false;
            this._btnOk.Size = new System.Drawing.Size(79, 24);
            this._btnOk.TabIndex = 7;
            this._btnOk.Text = "OK";
            this._btnOk.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
            // 
            // _btnCancel
            // 
            appearance3686.BackColor = System.Drawing.Color.Transparent;
            appearance3686.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnCancel.Appearance = appearance3686;
            this._btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            appearance3687.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnCancel.HotTrackAppearance = appearance3687;
            this._btnCancel.Location = new System.Drawing.Point(566, 416);
            this._btnCancel.Name = "_btnCancel";
            appearance3688.BackColor = System.Drawing.Color.Gainsboro;
            this._btnCancel.PressedAppearance = appearance3688;
            this._btnCancel.ShowFocusRect = false;
            this._btnCancel.ShowOutline = false;
            this._btnCancel.Size = new System.Drawing.Size(79, 24);
            this._btnCancel.TabIndex = 8;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _treeSettings
            // 
            this._treeSettings.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded2;
            this._treeSettings.HideSelection = false;
            this._treeSettings.Location = new System.Drawing.Point(14, 19);
            this._treeSettings.Name = "_treeSettings";
            this._treeSettings.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.None;
            this._treeSettings.Size = new System.Drawing.Size(222, 391);
            this._treeSettings.TabIndex = 9;
            this._treeSettings.Click += new System.EventHandler(this._treeSettings_Click);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Heading;
            this.ultraGroupBox1.Controls.Add(this._tabControl);
            this.ultraGroupBox1.Controls.Add(this._treeSettings);
            this.ultraGroupBox1.Controls.Add(this._btnOk);
            this.ultraGroupBox1.Controls.Add(this._btnCancel);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(657, 450);
            this.ultraGroupBox1.TabIndex = 10;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Classic;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel13.Location = new System.Drawing.Point(25, 160);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(341, 24);
            this.ultraLabel13.TabIndex = 6;
            this.ultraLabel13.Text = "Folder where files will be uploaded to the server by default.";
            // 
            // ultraTextEditor9
            // 
            this.ultraTextEditor9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraTextEditor9.Location = new System.Drawing.Point(25, 133);
            this.ultraTextEditor9.Name = "ultraTextEditor9";
            this.ultraTextEditor9.Size = new System.Drawing.Size(341, 21);
            this.ultraTextEditor9.TabIndex = 5;
            this.ultraTextEditor9.Text = "/files/images";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel14.Location = new System.Drawing.Point(25, 113);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(137, 14);
            this.ultraLabel14.TabIndex = 4;
            this.ultraLabel14.Text = "Default Remote Directory";
            // 
            // ultraButton2
            // 
            this.ultraButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraButton2.Location = new System.Drawing.Point(345, 56);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(21, 21);
            this.ultraButton2.TabIndex = 3;
            this.ultraButton2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel15.Location = new System.Drawing.Point(25, 83);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(266, 14);
            this.ultraLabel15.TabIndex = 2;
            this.ultraLabel15.Text = "Folder where the downloads are saved to by default.";
            // 
            // ultraTextEditor10
            // 
            this.ultraTextEditor10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraTextEditor10.Location = new System.Drawing.Point(25, 56);
            this.ultraTextEditor10.Name = "ultraTextEditor10";
            this.ultraTextEditor10.Size = new System.Drawing.Size(321, 21);
            this.ultraTextEditor10.TabIndex = 1;
            this.ultraTextEditor10.Text = "C:\\Users\\sampleuser\\Documents";
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.AutoSize = true;
            this.ultraLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel16.Location = new System.Drawing.Point(25, 36);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(124, 14);
            this.ultraLabel16.TabIndex = 0;
            this.ultraLabel16.Text = "Default Local Directory";
            // 
            // ultraCombo7
            // 
            this.ultraCombo7.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            appearance3708.BackColor = System.Drawing.SystemColors.Window;
            appearance3708.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraCombo7.DisplayLayout.Appearance = appearance3708;
            this.ultraCombo7.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraCombo7.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3709.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3709.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3709.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3709.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo7.DisplayLayout.GroupByBox.Appearance = appearance3709;
            appearance3710.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo7.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3710;
            this.ultraCombo7.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3711.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3711.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3711.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3711.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo7.DisplayLayout.GroupByBox.PromptAppearance = appearance3711;
            this.ultraCombo7.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraCombo7.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3712.BackColor = System.Drawing.SystemColors.Window;
            appearance3712.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraCombo7.DisplayLayout.Override.ActiveCellAppearance = appearance3712;
            appearance3713.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3713.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraCombo7.DisplayLayout.Override.ActiveRowAppearance = appearance3713;
            this.ultraCombo7.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraCombo7.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance3714.BackColor = System.Drawing.SystemColors.Window;
            this.ultraCombo7.DisplayLayout.Override.CardAreaAppearance = appearance3714;
            appearance3715.BorderColor = System.Drawing.Color.Silver;
            appearance3715.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraCombo7.DisplayLayout.Override.CellAppearance = appearance3715;
            this.ultraCombo7.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraCombo7.DisplayLayout.Override.CellPadding = 0;
            appearance3716.BackColor = System.Drawing.SystemColors.Control;
            appearance3716.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3716.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance3716.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3716.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo7.DisplayLayout.Override.GroupByRowAppearance = appearance3716;
            appearance3717.TextHAlignAsString = "Left";
            this.ultraCombo7.DisplayLayout.Override.HeaderAppearance = appearance3717;
            this.ultraCombo7.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraCombo7.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance3718.BackColor = System.Drawing.SystemColors.Window;
            appearance3718.BorderColor = System.Drawing.Color.Silver;
            this.ultraCombo7.DisplayLayout.Override.RowAppearance = appearance3718;
            this.ultraCombo7.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance3719.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraCombo7.DisplayLayout.Override.TemplateAddRowAppearance = appearance3719;
            this.ultraCombo7.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraCombo7.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraCombo7.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraCombo7.DisplayMember = "option";
            this.ultraCombo7.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraCombo7.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ultraCombo7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraCombo7.Location = new System.Drawing.Point(123, 68);
            this.ultraCombo7.Name = "ultraCombo7";
            this.ultraCombo7.Size = new System.Drawing.Size(243, 22);
            this.ultraCombo7.TabIndex = 15;
            this.ultraCombo7.ValueMember = "option";
            // 
            // ultraLabel23
            // 
            this.ultraLabel23.AutoSize = true;
            this.ultraLabel23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel23.Location = new System.Drawing.Point(25, 76);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel23.TabIndex = 14;
            this.ultraLabel23.Text = "Transfer Type";
            // 
            // ultraNumericEditor3
            // 
            this.ultraNumericEditor3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraNumericEditor3.Location = new System.Drawing.Point(123, 107);
            this.ultraNumericEditor3.Name = "ultraNumericEditor3";
            this.ultraNumericEditor3.Size = new System.Drawing.Size(46, 21);
            this.ultraNumericEditor3.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ultraNumericEditor3.TabIndex = 13;
            // 
            // ultraLabel25
            // 
            this.ultraLabel25.AutoSize = true;
            this.ultraLabel25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel25.Location = new System.Drawing.Point(25, 117);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(89, 14);
            this.ultraLabel25.TabIndex = 12;
            this.ultraLabel25.Text = "Transfer Retries";
            // 
            // ultraCombo9
            // 
            this.ultraCombo9.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            appearance3722.BackColor = System.Drawing.SystemColors.Window;
            appearance3722.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraCombo9.DisplayLayout.Appearance = appearance3722;
            this.ultraCombo9.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraCombo9.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3723.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3723.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3723.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3723.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo9.DisplayLayout.GroupByBox.Appearance = appearance3723;
            appearance3724.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo9.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3724;
            this.ultraCombo9.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3725.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3725.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3725.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3725.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo9.DisplayLayout.GroupByBox.PromptAppearance = appearance3725;
            this.ultraCombo9.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraCombo9.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3726.BackColor = System.Drawing.SystemColors.Window;
            appearance3726.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraCombo9.DisplayLayout.Override.ActiveCellAppearance = appearance3726;
            appearance3727.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3727.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraCombo9.DisplayLayout.Override.ActiveRowAppearance = appearance3727;
            this.ultraCombo9.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraCombo9.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance3728.BackColor = System.Drawing.SystemColors.Window;
            this.ultraCombo9.DisplayLayout.Override.CardAreaAppearance = appearance3728;
            appearance3729.BorderColor = System.Drawing.Color.Silver;
            appearance3729.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraCombo9.DisplayLayout.Override.CellAppearance = appearance3729;
            this.ultraCombo9.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraCombo9.DisplayLayout.Override.CellPadding = 0;
            appearance3730.BackColor = System.Drawing.SystemColors.Control;
            appearance3730.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3730.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance3730.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3730.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo9.DisplayLayout.Override.GroupByRowAppearance = appearance3730;
            appearance3731.TextHAlignAsString = "Left";
            this.ultraCombo9.DisplayLayout.Override.HeaderAppearance = appearance3731;
            this.ultraCombo9.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraCombo9.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance3732.BackColor = System.Drawing.SystemColors.Window;
            appearance3732.BorderColor = System.Drawing.Color.Silver;
            this.ultraCombo9.DisplayLayout.Override.RowAppearance = appearance3732;
            this.ultraCombo9.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance3733.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraCombo9.DisplayLayout.Override.TemplateAddRowAppearance = appearance3733;
            this.ultraCombo9.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraCombo9.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraCombo9.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraCombo9.DisplayMember = "option";
            this.ultraCombo9.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraCombo9.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ultraCombo9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraCombo9.Location = new System.Drawing.Point(123, 28);
            this.ultraCombo9.Name = "ultraCombo9";
            this.ultraCombo9.Size = new System.Drawing.Size(243, 22);
            this.ultraCombo9.TabIndex = 7;
            this.ultraCombo9.ValueMember = "option";
            // 
            // ultraLabel26
            // 
            this.ultraLabel26.AutoSize = true;
            this.ultraLabel26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel26.Location = new System.Drawing.Point(25, 36);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel26.TabIndex = 0;
            this.ultraLabel26.Text = "File Exists";
            // 
            // ultraGroupBox19
            // 
            this.ultraGroupBox19.Controls.Add(this.ultraGroupBox20);
            this.ultraGroupBox19.Controls.Add(this.ultraGroupBox21);
            this.ultraGroupBox19.Controls.Add(this.ultraCheckEditor1);
            this.ultraGroupBox19.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox19.Location = new System.Drawing.Point(9, 9);
            this.ultraGroupBox19.Name = "ultraGroupBox19";
            this.ultraGroupBox19.Size = new System.Drawing.Size(388, 370);
            this.ultraGroupBox19.TabIndex = 4;
            this.ultraGroupBox19.Text = "PGP Encryption";
            // 
            // ultraGroupBox20
            // 
            this.ultraGroupBox20.Controls.Add(this.ultraLabel27);
            this.ultraGroupBox20.Controls.Add(this.ultraTextEditor1);
            this.ultraGroupBox20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox20.Location = new System.Drawing.Point(21, 60);
            this.ultraGroupBox20.Name = "ultraGroupBox20";
            this.ultraGroupBox20.Size = new System.Drawing.Size(349, 80);
            this.ultraGroupBox20.TabIndex = 9;
            this.ultraGroupBox20.Text = "Encrypting";
            // 
            // ultraLabel27
            // 
            this.ultraLabel27.AutoSize = true;
            this.ultraLabel27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel27.Location = new System.Drawing.Point(24, 23);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(57, 14);
            this.ultraLabel27.TabIndex = 8;
            this.ultraLabel27.Text = "Recipient:";
            // 
            // ultraTextEditor1
            // 
            this.ultraTextEditor1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraTextEditor1.Enabled = false;
            this.ultraTextEditor1.Location = new System.Drawing.Point(22, 43);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.Size = new System.Drawing.Size(309, 21);
            this.ultraTextEditor1.TabIndex = 9;
            // 
            // ultraGroupBox21
            // 
            this.ultraGroupBox21.Controls.Add(this.ultraLabel30);
            this.ultraGroupBox21.Controls.Add(this.ultraTextEditor2);
            this.ultraGroupBox21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox21.Location = new System.Drawing.Point(21, 152);
            this.ultraGroupBox21.Name = "ultraGroupBox21";
            this.ultraGroupBox21.Size = new System.Drawing.Size(349, 80);
            this.ultraGroupBox21.TabIndex = 8;
            this.ultraGroupBox21.Text = "Decrypting";
            // 
            // ultraLabel30
            // 
            this.ultraLabel30.AutoSize = true;
            this.ultraLabel30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel30.Location = new System.Drawing.Point(24, 24);
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel30.TabIndex = 0;
            this.ultraLabel30.Text = "Passphrase:";
            // 
            // ultraTextEditor2
            // 
            this.ultraTextEditor2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraTextEditor2.Enabled = false;
            this.ultraTextEditor2.Location = new System.Drawing.Point(22, 44);
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.Size = new System.Drawing.Size(309, 21);
            this.ultraTextEditor2.TabIndex = 7;
            // 
            // ultraCheckEditor1
            // 
            this.ultraCheckEditor1.Location = new System.Drawing.Point(21, 32);
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.Size = new System.Drawing.Size(80, 22);
            this.ultraCheckEditor1.TabIndex = 1;
            this.ultraCheckEditor1.Text = "Enabled";
            this.ultraCheckEditor1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraLabel31
            // 
            this.ultraLabel31.AutoSize = true;
            this.ultraLabel31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel31.Location = new System.Drawing.Point(24, 23);
            this.ultraLabel31.Name = "ultraLabel31";
            this.ultraLabel31.Size = new System.Drawing.Size(57, 14);
            this.ultraLabel31.TabIndex = 8;
            this.ultraLabel31.Text = "Recipient:";
            // 
            // ultraTextEditor3
            // 
            this.ultraTextEditor3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraTextEditor3.Enabled = false;
            this.ultraTextEditor3.Location = new System.Drawing.Point(22, 43);
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            this.ultraTextEditor3.Size = new System.Drawing.Size(309, 21);
            this.ultraTextEditor3.TabIndex = 9;
            // 
            // ultraLabel32
            // 
            this.ultraLabel32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel32.Location = new System.Drawing.Point(15, 24);
            this.ultraLabel32.Name = "ultraLabel32";
            this.ultraLabel32.Size = new System.Drawing.Size(316, 65);
            this.ultraLabel32.TabIndex = 10;
            this.ultraLabel32.Text = resources.GetString("ultraLabel32.Text");
            // 
            // ultraLabel33
            // 
            this.ultraLabel33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel33.Location = new System.Drawing.Point(15, 24);
            this.ultraLabel33.Name = "ultraLabel33";
            this.ultraLabel33.Size = new System.Drawing.Size(316, 86);
            this.ultraLabel33.TabIndex = 11;
            this.ultraLabel33.Text = resources.GetString("ultraLabel33.Text");
            // 
            // Favorite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(657, 450);
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Favorite";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Favorite Settings";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(Favorite_KeyDown);
            this._settingsPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
            this.ultraGroupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox11)).EndInit();
            this.ultraGroupBox11.ResumeLayout(false);
            this.ultraGroupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._txtUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cboLoginType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataLoginType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox10)).EndInit();
            this.ultraGroupBox10.ResumeLayout(false);
            this.ultraGroupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._txtHost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox9)).EndInit();
            this.ultraGroupBox9.ResumeLayout(false);
            this.ultraGroupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._txtName)).EndInit();
            this._settingsPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).EndInit();
            this.ultraGroupBox8.ResumeLayout(false);
            this.ultraGroupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textRemoteDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textLocalDir)).EndInit();
            this._settingsPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox12)).EndInit();
            this.ultraGroupBox12.ResumeLayout(false);
            this.ultraGroupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numConnLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cboConnType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataConnectionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cboProtocol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataProtocol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cboCharacterSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataCharacterSet)).EndInit();
            this._settingsPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).EndInit();
            this.ultraGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox13)).EndInit();
            this.ultraGroupBox13.ResumeLayout(false);
            this.ultraGroupBox13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox15)).EndInit();
            this.ultraGroupBox15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gridASCIIFileTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataAsciiFileTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numTransferRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cboTransferType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataTransferType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cboFileExists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataFileExists)).EndInit();
            this._settingsPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).EndInit();
            this.ultraGroupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox14)).EndInit();
            this.ultraGroupBox14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox17)).EndInit();
            this.ultraGroupBox17.ResumeLayout(false);
            this.ultraGroupBox17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._txtPgpUserId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox16)).EndInit();
            this.ultraGroupBox16.ResumeLayout(false);
            this.ultraGroupBox16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._txtPGPPassphrase)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox18)).EndInit();
            this.ultraGroupBox18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox22)).EndInit();
            this.ultraGroupBox22.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox23)).EndInit();
            this.ultraGroupBox23.ResumeLayout(false);
            this.ultraGroupBox23.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tabControl)).EndInit();
            this._tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._treeSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox19)).EndInit();
            this.ultraGroupBox19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox20)).EndInit();
            this.ultraGroupBox20.ResumeLayout(false);
            this.ultraGroupBox20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox21)).EndInit();
            this.ultraGroupBox21.ResumeLayout(false);
            this.ultraGroupBox21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
