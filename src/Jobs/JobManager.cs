/*
 * Builds the job manager form's controls: a jobs grid bound to a Name/Type/Run data source, job
 * wizard pages and schedule editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using log4net;
using Garvito.FTP.Client;
using Garvito.FTP.IO;

namespace Garvito.FTP.Jobs
{
	public partial class JobManager : System.Windows.Forms.Form
	{
		/// <summary>
		/// Creates controls and suspends their layout before setting properties; configuration
		/// continues in InitializeComponentPart2 through Part5, called at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Run");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Run");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobManager));
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox16 = new Infragistics.Win.Misc.UltraGroupBox();
			this._numDailyRecur = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this._numWeeklyRecur = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this._chkWednesday = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._chkSaturday = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._chkFriday = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._chkTuesday = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._chkMonday = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._chkThursday = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._chkSunday = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this._cboDayInstance = new System.Windows.Forms.ComboBox();
			this._cboDayOfWeek = new System.Windows.Forms.ComboBox();
			this._optMonthlyTrigger = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this._numDayOfMonth = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this._groupTab1 = new Infragistics.Win.Misc.UltraGroupBox();
			this._gridJobs = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this._dataJobs = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this._btnDelete = new Infragistics.Win.Misc.UltraButton();
			this._btnEdit = new Infragistics.Win.Misc.UltraButton();
			this._btnCopy = new Infragistics.Win.Misc.UltraButton();
			this._btnClose = new Infragistics.Win.Misc.UltraButton();
			this._btnNew = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this._btnNextPage1 = new Infragistics.Win.Misc.UltraButton();
			this._btnCancelPage1 = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this._chkMirrorJob = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._textJobDesc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._optJobType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this._labelJobDesc = new Infragistics.Win.Misc.UltraLabel();
			this._textJobName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._labelJobName = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
			this._btnBackPage2 = new Infragistics.Win.Misc.UltraButton();
			this._btnNextPage2 = new Infragistics.Win.Misc.UltraButton();
			this._btnCancelPage2 = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this._localFileList = new Garvito.FTP.IO.LocalBrowse();
			this.ultraGroupBox26 = new Infragistics.Win.Misc.UltraGroupBox();
			this._localFilesSelected = new Infragistics.Win.UltraWinListView.UltraListView();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
			this._quickFavorites = new Garvito.FTP.Client.QuickFavorites();
			this._btnBackPage3 = new Infragistics.Win.Misc.UltraButton();
			this._btnNextPage3 = new Infragistics.Win.Misc.UltraButton();
			this._btnCancelPage3 = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox7 = new Infragistics.Win.Misc.UltraGroupBox();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.ultraGroupBox28 = new Infragistics.Win.Misc.UltraGroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this._serverDirectories = new Garvito.FTP.IO.ServerPane();
			this.panel1 = new System.Windows.Forms.Panel();
			this._textServer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._dropServer = new Infragistics.Win.Misc.UltraDropDownButton();
			this._popupServers = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
			this.ultraGroupBox27 = new Infragistics.Win.Misc.UltraGroupBox();
			this._serverDirSelected = new Infragistics.Win.UltraWinListView.UltraListView();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox8 = new Infragistics.Win.Misc.UltraGroupBox();
			this._quickFavoriteFiles = new Garvito.FTP.Client.QuickFavorites();
			this._btnBackPage4 = new Infragistics.Win.Misc.UltraButton();
			this._btnNextPage4 = new Infragistics.Win.Misc.UltraButton();
			this._btnCancelPage4 = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox11 = new Infragistics.Win.Misc.UltraGroupBox();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.ultraGroupBox29 = new Infragistics.Win.Misc.UltraGroupBox();
			this._serverFileList = new Garvito.FTP.IO.ServerPane();
			this.panel5 = new System.Windows.Forms.Panel();
			this._textServerFiles = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraDropDownButton1 = new Infragistics.Win.Misc.UltraDropDownButton();
			this._popupServerFiles = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
			this.ultraGroupBox30 = new Infragistics.Win.Misc.UltraGroupBox();
			this._serverFilesSelected = new Infragistics.Win.UltraWinListView.UltraListView();
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox12 = new Infragistics.Win.Misc.UltraGroupBox();
			this._btnBackPage5 = new Infragistics.Win.Misc.UltraButton();
			this._btnNextPage5 = new Infragistics.Win.Misc.UltraButton();
			this._btnCancelPage5 = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox13 = new Infragistics.Win.Misc.UltraGroupBox();
			this.splitContainer7 = new System.Windows.Forms.SplitContainer();
			this.ultraGroupBox33 = new Infragistics.Win.Misc.UltraGroupBox();
			this.panel7 = new System.Windows.Forms.Panel();
			this._localDirectories = new Garvito.FTP.IO.LocalBrowse();
			this.ultraGroupBox34 = new Infragistics.Win.Misc.UltraGroupBox();
			this._localDirSelected = new Infragistics.Win.UltraWinListView.UltraListView();
			this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox14 = new Infragistics.Win.Misc.UltraGroupBox();
			this._btnBackMirror = new Infragistics.Win.Misc.UltraButton();
			this._btnMirrorCancel = new Infragistics.Win.Misc.UltraButton();
			this._btnNextMirror = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox24 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox37 = new Infragistics.Win.Misc.UltraGroupBox();
			this._chkFileDeleted = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox38 = new Infragistics.Win.Misc.UltraGroupBox();
			this._chkFileAdded = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox36 = new Infragistics.Win.Misc.UltraGroupBox();
			this._chkFileModified = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox19 = new Infragistics.Win.Misc.UltraGroupBox();
			this._btnBackPage6 = new Infragistics.Win.Misc.UltraButton();
			this._btnCancelPage6 = new Infragistics.Win.Misc.UltraButton();
			this._btnFinish = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox15 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox35 = new Infragistics.Win.Misc.UltraGroupBox();
			this._tabScheduleOptions = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraGroupBox25 = new Infragistics.Win.Misc.UltraGroupBox();
			this._optTaskFrequency = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraGroupBox18 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
			this._chkExpire = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel35 = new Infragistics.Win.Misc.UltraLabel();
			this._dateExpire = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this._timeStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.ultraGroupBox17 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel34 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
			this._txtUserName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._txtPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox23 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTextEditor4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl13 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraCheckEditor8 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraCheckEditor9 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraCheckEditor10 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraCheckEditor11 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraCheckEditor12 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraCheckEditor13 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraCheckEditor14 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTextEditor5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl14 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraCombo7 = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraCombo8 = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTextEditor6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
			this._tabJobs = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox6 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraButton5 = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox9 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraListView5 = new Infragistics.Win.UltraWinListView.UltraListView();
			this.panel3 = new System.Windows.Forms.Panel();
			this.ultraCombo2 = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraListView6 = new Infragistics.Win.UltraWinListView.UltraListView();
			this.ultraButton6 = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox10 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraListView7 = new Infragistics.Win.UltraWinListView.UltraListView();
			this.panel4 = new System.Windows.Forms.Panel();
			this.ultraCombo3 = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraListView8 = new Infragistics.Win.UltraWinListView.UltraListView();
			this.ultraButton10 = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox20 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox21 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraOptionSet3 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraGroupBox22 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraDateTimeEditor2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.ultraTabControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.splitContainer5 = new System.Windows.Forms.SplitContainer();
			this.ultraGroupBox31 = new Infragistics.Win.Misc.UltraGroupBox();
			this.splitContainer6 = new System.Windows.Forms.SplitContainer();
			this.ultraTree2 = new Infragistics.Win.UltraWinTree.UltraTree();
			this.ultraListView10 = new Infragistics.Win.UltraWinListView.UltraListView();
			this.ultraNavigationBar1 = new Infragistics.Win.Misc.UltraNavigationBar();
			this.ultraGroupBox32 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraListView11 = new Infragistics.Win.UltraWinListView.UltraListView();
			this._contextFiles = new Infragistics.Win.IGControls.IGContextMenu();
			this.ultraOptionSet1 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraTabPageControl8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox16)).BeginInit();
			this.ultraGroupBox16.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._numDailyRecur)).BeginInit();
			this.ultraTabPageControl9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._numWeeklyRecur)).BeginInit();
			this.ultraTabPageControl10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._optMonthlyTrigger)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._numDayOfMonth)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._groupTab1)).BeginInit();
			this._groupTab1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._gridJobs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dataJobs)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._textJobDesc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._optJobType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._textJobName)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
			this.ultraGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
			this.ultraGroupBox4.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox26)).BeginInit();
			this.ultraGroupBox26.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._localFilesSelected)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
			this.ultraGroupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
			this.ultraGroupBox7.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox28)).BeginInit();
			this.ultraGroupBox28.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._textServer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox27)).BeginInit();
			this.ultraGroupBox27.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._serverDirSelected)).BeginInit();
			this.ultraTabPageControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).BeginInit();
			this.ultraGroupBox8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox11)).BeginInit();
			this.ultraGroupBox11.SuspendLayout();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox29)).BeginInit();
			this.ultraGroupBox29.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._textServerFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox30)).BeginInit();
			this.ultraGroupBox30.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._serverFilesSelected)).BeginInit();
			this.ultraTabPageControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox12)).BeginInit();
			this.ultraGroupBox12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox13)).BeginInit();
			this.ultraGroupBox13.SuspendLayout();
			this.splitContainer7.Panel1.SuspendLayout();
			this.splitContainer7.Panel2.SuspendLayout();
			this.splitContainer7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox33)).BeginInit();
			this.ultraGroupBox33.SuspendLayout();
			this.panel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox34)).BeginInit();
			this.ultraGroupBox34.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._localDirSelected)).BeginInit();
			this.ultraTabPageControl7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox14)).BeginInit();
			this.ultraGroupBox14.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox24)).BeginInit();
			this.ultraGroupBox24.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox37)).BeginInit();
			this.ultraGroupBox37.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox38)).BeginInit();
			this.ultraGroupBox38.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox36)).BeginInit();
			this.ultraGroupBox36.SuspendLayout();
			this.ultraTabPageControl11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox19)).BeginInit();
			this.ultraGroupBox19.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox15)).BeginInit();
			this.ultraGroupBox15.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox35)).BeginInit();
			this.ultraGroupBox35.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._tabScheduleOptions)).BeginInit();
			this._tabScheduleOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox25)).BeginInit();
			this.ultraGroupBox25.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._optTaskFrequency)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox18)).BeginInit();
			this.ultraGroupBox18.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dateExpire)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._timeStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox17)).BeginInit();
			this.ultraGroupBox17.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._txtUserName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._txtPassword)).BeginInit();
			this.ultraTabPageControl12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox23)).BeginInit();
			this.ultraGroupBox23.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).BeginInit();
			this.ultraTabPageControl13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).BeginInit();
			this.ultraTabPageControl14.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCombo7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCombo8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._tabJobs)).BeginInit();
			this._tabJobs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox9)).BeginInit();
			this.ultraGroupBox9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraListView5)).BeginInit();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCombo2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraListView6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox10)).BeginInit();
			this.ultraGroupBox10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraListView7)).BeginInit();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCombo3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraListView8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox20)).BeginInit();
			this.ultraGroupBox20.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox21)).BeginInit();
			this.ultraGroupBox21.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox22)).BeginInit();
			this.ultraGroupBox22.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl2)).BeginInit();
			this.ultraTabControl2.SuspendLayout();
			this.splitContainer5.Panel1.SuspendLayout();
			this.splitContainer5.Panel2.SuspendLayout();
			this.splitContainer5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox31)).BeginInit();
			this.ultraGroupBox31.SuspendLayout();
			this.splitContainer6.Panel1.SuspendLayout();
			this.splitContainer6.Panel2.SuspendLayout();
			this.splitContainer6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTree2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraListView10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNavigationBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox32)).BeginInit();
			this.ultraGroupBox32.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraListView11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl8
			// 
			this.ultraTabPageControl8.Controls.Add(this.ultraGroupBox16);
			this.ultraTabPageControl8.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl8.Name = "ultraTabPageControl8";
			this.ultraTabPageControl8.Size = new System.Drawing.Size(288, 165);
			// 
			// ultraGroupBox16
			// 
			appearance.BackColor = System.Drawing.Color.Transparent;
			this.ultraGroupBox16.Appearance = appearance;
			this.ultraGroupBox16.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedCorners;
			this.ultraGroupBox16.Controls.Add(this._numDailyRecur);
			this.ultraGroupBox16.Controls.Add(this.ultraLabel13);
			this.ultraGroupBox16.Controls.Add(this.ultraLabel14);
			this.ultraGroupBox16.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox16.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox16.Name = "ultraGroupBox16";
			this.ultraGroupBox16.Size = new System.Drawing.Size(288, 165);
			this.ultraGroupBox16.TabIndex = 0;
			// 
			// _numDailyRecur
			// 
			this._numDailyRecur.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this._numDailyRecur.FormatProvider = new System.Globalization.CultureInfo("en-US");
			this._numDailyRecur.Location = new System.Drawing.Point(80, 19);
			this._numDailyRecur.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this._numDailyRecur.MaskInput = "nnnnnnnnn";
			this._numDailyRecur.MaxValue = 7;
			this._numDailyRecur.Name = "_numDailyRecur";
			this._numDailyRecur.PromptChar = ' ';
			this._numDailyRecur.Size = new System.Drawing.Size(46, 21);
			this._numDailyRecur.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this._numDailyRecur.TabIndex = 14;
			this._numDailyRecur.Value = 1;
			// 
			// ultraLabel13
			// 
			this.ultraLabel13.AutoSize = true;
			this.ultraLabel13.Location = new System.Drawing.Point(132, 23);
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.Size = new System.Drawing.Size(28, 14);
			this.ultraLabel13.TabIndex = 4;
			this.ultraLabel13.Text = "days";
			// 
			// ultraLabel14
			// 
			this.ultraLabel14.AutoSize = true;
			this.ultraLabel14.Location = new System.Drawing.Point(6, 23);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(68, 14);
			this.ultraLabel14.TabIndex = 2;
			this.ultraLabel14.Text = "Recur every:";
			// 
			// ultraTabPageControl9
			// 
			this.ultraTabPageControl9.Controls.Add(this._numWeeklyRecur);
			this.ultraTabPageControl9.Controls.Add(this._chkWednesday);
			this.ultraTabPageControl9.Controls.Add(this._chkSaturday);
			this.ultraTabPageControl9.Controls.Add(this._chkFriday);
			this.ultraTabPageControl9.Controls.Add(this._chkTuesday);
			this.ultraTabPageControl9.Controls.Add(this._chkMonday);
			this.ultraTabPageControl9.Controls.Add(this._chkThursday);
			this.ultraTabPageControl9.Controls.Add(this._chkSunday);
			this.ultraTabPageControl9.Controls.Add(this.ultraLabel15);
			this.ultraTabPageControl9.Controls.Add(this.ultraLabel16);
			this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl9.Name = "ultraTabPageControl9";
			this.ultraTabPageControl9.Size = new System.Drawing.Size(288, 165);
			// 
			// _numWeeklyRecur
			// 
			this._numWeeklyRecur.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this._numWeeklyRecur.FormatProvider = new System.Globalization.CultureInfo("en-US");
			this._numWeeklyRecur.Location = new System.Drawing.Point(80, 19);
			this._numWeeklyRecur.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this._numWeeklyRecur.MaskInput = "nnnnnnnnn";
			this._numWeeklyRecur.MaxValue = 4;
			this._numWeeklyRecur.Name = "_numWeeklyRecur";
			this._numWeeklyRecur.PromptChar = ' ';
			this._numWeeklyRecur.Size = new System.Drawing.Size(46, 21);
			this._numWeeklyRecur.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this._numWeeklyRecur.TabIndex = 15;
			this._numWeeklyRecur.Value = 1;
			// 
			// _chkWednesday
			// 
			this._chkWednesday.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonToolButton;
			this._chkWednesday.Location = new System.Drawing.Point(115, 59);
			this._chkWednesday.Name = "_chkWednesday";
			this._chkWednesday.Size = new System.Drawing.Size(95, 22);
			this._chkWednesday.TabIndex = 14;
			this._chkWednesday.Text = "Wednesday";
			this._chkWednesday.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// _chkSaturday
			// 
			this._chkSaturday.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonToolButton;
			this._chkSaturday.Location = new System.Drawing.Point(216, 59);
			this._chkSaturday.Name = "_chkSaturday";
			this._chkSaturday.Size = new System.Drawing.Size(74, 22);
			this._chkSaturday.TabIndex = 13;
			this._chkSaturday.Text = "Saturday";
			this._chkSaturday.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// _chkFriday
			// 
			this._chkFriday.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonToolButton;
			this._chkFriday.Location = new System.Drawing.Point(114, 115);
			this._chkFriday.Name = "_chkFriday";
			this._chkFriday.Size = new System.Drawing.Size(74, 22);
			this._chkFriday.TabIndex = 12;
			this._chkFriday.Text = "Friday";
			this._chkFriday.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// _chkTuesday
			// 
			this._chkTuesday.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonToolButton;
			this._chkTuesday.Location = new System.Drawing.Point(26, 115);
			this._chkTuesday.Name = "_chkTuesday";
			this._chkTuesday.Size = new System.Drawing.Size(74, 22);
			this._chkTuesday.TabIndex = 11;
			this._chkTuesday.Text = "Tuesday";
			this._chkTuesday.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// _chkMonday
			// 
			this._chkMonday.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonToolButton;
			this._chkMonday.Location = new System.Drawing.Point(26, 87);
			this._chkMonday.Name = "_chkMonday";
			this._chkMonday.Size = new System.Drawing.Size(74, 22);
			this._chkMonday.TabIndex = 10;
			this._chkMonday.Text = "Monday";
			this._chkMonday.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// _chkThursday
			// 
			this._chkThursday.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonToolButton;
			this._chkThursday.Location = new System.Drawing.Point(114, 87);
			this._chkThursday.Name = "_chkThursday";
			this._chkThursday.Size = new System.Drawing.Size(74, 22);
			this._chkThursday.TabIndex = 9;
			this._chkThursday.Text = "Thursday";
			this._chkThursday.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// _chkSunday
			// 
			this._chkSunday.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonToolButton;
			this._chkSunday.Location = new System.Drawing.Point(26, 59);
			this._chkSunday.Name = "_chkSunday";
			this._chkSunday.Size = new System.Drawing.Size(74, 22);
			this._chkSunday.TabIndex = 8;
			this._chkSunday.Text = "Sunday";
			this._chkSunday.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ultraLabel15
			// 
			this.ultraLabel15.AutoSize = true;
			this.ultraLabel15.Location = new System.Drawing.Point(132, 23);
			this.ultraLabel15.Name = "ultraLabel15";
			this.ultraLabel15.Size = new System.Drawing.Size(55, 14);
			this.ultraLabel15.TabIndex = 7;
			this.ultraLabel15.Text = "weeks on:";
			// 
			// ultraLabel16
			// 
			this.ultraLabel16.AutoSize = true;
			this.ultraLabel16.Location = new System.Drawing.Point(6, 23);
			this.ultraLabel16.Name = "ultraLabel16";
			this.ultraLabel16.Size = new System.Drawing.Size(68, 14);
			this.ultraLabel16.TabIndex = 5;
			this.ultraLabel16.Text = "Recur every:";
			// 
			// ultraTabPageControl10
			// 
			this.ultraTabPageControl10.Controls.Add(this._cboDayInstance);
			this.ultraTabPageControl10.Controls.Add(this._cboDayOfWeek);
			this.ultraTabPageControl10.Controls.Add(this._optMonthlyTrigger);
			this.ultraTabPageControl10.Controls.Add(this._numDayOfMonth);
			this.ultraTabPageControl10.Controls.Add(this.ultraLabel3);
			this.ultraTabPageControl10.Controls.Add(this.ultraLabel19);
			this.ultraTabPageControl10.Controls.Add(this.ultraLabel17);
			this.ultraTabPageControl10.Controls.Add(this.ultraLabel18);
			this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl10.Name = "ultraTabPageControl10";
			this.ultraTabPageControl10.Size = new System.Drawing.Size(288, 165);
			// 
			// _cboDayInstance
			// 
			this._cboDayInstance.Enabled = false;
			this._cboDayInstance.FormattingEnabled = true;
			this._cboDayInstance.Items.AddRange(new object[] {
            "First",
            "Second",
            "Third",
            "Fourth"});
			this._cboDayInstance.Location = new System.Drawing.Point(78, 68);
			this._cboDayInstance.Name = "_cboDayInstance";
			this._cboDayInstance.Size = new System.Drawing.Size(124, 21);
			this._cboDayInstance.TabIndex = 18;
			this._cboDayInstance.Text = "First";
			// 
			// _cboDayOfWeek
			// 
			this._cboDayOfWeek.Enabled = false;
			this._cboDayOfWeek.FormattingEnabled = true;
			this._cboDayOfWeek.Items.AddRange(new object[] {
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "Sunday"});
			this._cboDayOfWeek.Location = new System.Drawing.Point(78, 96);
			this._cboDayOfWeek.Name = "_cboDayOfWeek";
			this._cboDayOfWeek.Size = new System.Drawing.Size(124, 21);
			this._cboDayOfWeek.TabIndex = 17;
			this._cboDayOfWeek.Text = "Monday";
			// 
			// _optMonthlyTrigger
			// 
			this._optMonthlyTrigger.BackColor = System.Drawing.Color.Transparent;
			this._optMonthlyTrigger.BackColorInternal = System.Drawing.Color.Transparent;
			this._optMonthlyTrigger.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			valueListItem1.DataValue = "";
			valueListItem1.DisplayText = "";
			valueListItem2.DataValue = "";
			valueListItem2.DisplayText = "";
			this._optMonthlyTrigger.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			this._optMonthlyTrigger.ItemSpacingVertical = 30;
			this._optMonthlyTrigger.Location = new System.Drawing.Point(15, 14);
			this._optMonthlyTrigger.Name = "_optMonthlyTrigger";
			this._optMonthlyTrigger.Size = new System.Drawing.Size(18, 72);
			this._optMonthlyTrigger.TabIndex = 17;
			this._optMonthlyTrigger.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._optMonthlyTrigger.MouseUp += new System.Windows.Forms.MouseEventHandler(this._optMonthlyTrigger_MouseUp);
			// 
			// _numDayOfMonth
			// 
			this._numDayOfMonth.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this._numDayOfMonth.FormatProvider = new System.Globalization.CultureInfo("en-US");
			this._numDayOfMonth.Location = new System.Drawing.Point(78, 27);
			this._numDayOfMonth.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this._numDayOfMonth.MaskInput = "nnnnnnnnn";
			this._numDayOfMonth.MaxValue = 31;
			this._numDayOfMonth.Name = "_numDayOfMonth";
			this._numDayOfMonth.PromptChar = ' ';
			this._numDayOfMonth.Size = new System.Drawing.Size(46, 21);
			this._numDayOfMonth.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this._numDayOfMonth.TabIndex = 16;
			this._numDayOfMonth.Value = 1;
			// 
			// ultraLabel3
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel3.Appearance = appearance1;
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(123, 123);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(79, 14);
			this.ultraLabel3.TabIndex = 14;
			this.ultraLabel3.Text = "of every month";
			// 
			// ultraLabel19
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel19.Appearance = appearance2;
			this.ultraLabel19.AutoSize = true;
			this.ultraLabel19.Location = new System.Drawing.Point(33, 71);
			this.ultraLabel19.Name = "ultraLabel19";
			this.ultraLabel19.Size = new System.Drawing.Size(19, 14);
			this.ultraLabel19.TabIndex = 11;
			this.ultraLabel19.Text = "On";
			// 
			// ultraLabel17
			// 
			this.ultraLabel17.AutoSize = true;
			this.ultraLabel17.Location = new System.Drawing.Point(130, 30);
			this.ultraLabel17.Name = "ultraLabel17";
			this.ultraLabel17.Size = new System.Drawing.Size(79, 14);
			this.ultraLabel17.TabIndex = 10;
			this.ultraLabel17.Text = "of every month";
			// 
			// ultraLabel18
			// 
			this.ultraLabel18.AutoSize = true;
			this.ultraLabel18.Location = new System.Drawing.Point(31, 29);
			this.ultraLabel18.Name = "ultraLabel18";
			this.ultraLabel18.Size = new System.Drawing.Size(41, 14);
			this.ultraLabel18.TabIndex = 8;
			this.ultraLabel18.Text = "On day";
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this._groupTab1);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(657, 451);
			// 
			// _groupTab1
			// 
			this._groupTab1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
			this._groupTab1.Controls.Add(this._gridJobs);
			this._groupTab1.Controls.Add(this.ultraLabel2);
			this._groupTab1.Controls.Add(this._btnDelete);
			this._groupTab1.Controls.Add(this._btnEdit);
			this._groupTab1.Controls.Add(this._btnCopy);
			this._groupTab1.Controls.Add(this._btnClose);
			this._groupTab1.Controls.Add(this._btnNew);
			this._groupTab1.Dock = System.Windows.Forms.DockStyle.Fill;
			this._groupTab1.Location = new System.Drawing.Point(0, 0);
			this._groupTab1.Name = "_groupTab1";
			this._groupTab1.Size = new System.Drawing.Size(657, 451);
			this._groupTab1.TabIndex = 0;
			this._groupTab1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
			// 
			// _gridJobs
			// 
			this._gridJobs.DataSource = this._dataJobs;
			appearance4.BackColor = System.Drawing.Color.White;
			this._gridJobs.DisplayLayout.Appearance = appearance4;
			this._gridJobs.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			appearance3.TextHAlignAsString = "Left";
			ultraGridColumn1.Header.Appearance = appearance3;
			ultraGridColumn1.Header.VisiblePosition = 1;
			ultraGridColumn1.Width = 469;
			appearance5.TextHAlignAsString = "Center";
			ultraGridColumn2.CellAppearance = appearance5;
			ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn2.Header.VisiblePosition = 2;
			ultraGridColumn2.Width = 126;
			ultraGridColumn3.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			appearance6.BackColor = System.Drawing.Color.White;
			appearance6.TextHAlignAsString = "Center";
			ultraGridColumn3.CellAppearance = appearance6;
			appearance7.BackColor = System.Drawing.Color.White;
			appearance7.Image = global::Garvito.FTP.Client.Properties.Resources.play_16;
			ultraGridColumn3.CellButtonAppearance = appearance7;
			ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn3.Header.Caption = "";
			ultraGridColumn3.Header.VisiblePosition = 0;
			ultraGridColumn3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			ultraGridColumn3.Width = 20;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
			this._gridJobs.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this._gridJobs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this._gridJobs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this._gridJobs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this._gridJobs.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			this._gridJobs.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
			this._gridJobs.DisplayLayout.Override.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this._gridJobs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
			this._gridJobs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this._gridJobs.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this._gridJobs.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this._gridJobs.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this._gridJobs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._gridJobs.Location = new System.Drawing.Point(20, 73);
			this._gridJobs.Name = "_gridJobs";
			this._gridJobs.Size = new System.Drawing.Size(617, 338);
			this._gridJobs.TabIndex = 1;
			this._gridJobs.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this._gridJobs_ClickCellButton);
			this._gridJobs.DoubleClick += new System.EventHandler(this._gridJobs_DoubleClick);
			// 
			// _dataJobs
			// 
			this._dataJobs.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3});
			// 
			// ultraLabel2
			// 
			appearance8.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel2.Appearance = appearance8;
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel2.Location = new System.Drawing.Point(20, 29);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(47, 24);
			this.ultraLabel2.TabIndex = 11;
			this.ultraLabel2.Text = "Jobs";
			// 
			// _btnDelete
			// 
			appearance9.BackColor = System.Drawing.Color.Transparent;
			appearance9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
			appearance9.Image = ((object)(resources.GetObject("appearance71.Image")));
			this._btnDelete.Appearance = appearance9;
			this._btnDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this._btnDelete.Enabled = false;
			this._btnDelete.Location = new System.Drawing.Point(501, 29);
			this._btnDelete.Name = "_btnDelete";
			this._btnDelete.Size = new System.Drawing.Size(65, 38);
			this._btnDelete.TabIndex = 10;
			this._btnDelete.Text = "Delete";
			this._btnDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
			// 
			// _btnEdit
			// 
			appearance10.BackColor = System.Drawing.Color.Transparent;
			appearance10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
			appearance10.Image = ((object)(resources.GetObject("appearance74.Image")));
			this._btnEdit.Appearance = appearance10;
			this._btnEdit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this._btnEdit.Enabled = false;
			this._btnEdit.Location = new System.Drawing.Point(430, 29);
			this._btnEdit.Name = "_btnEdit";
			this._btnEdit.Size = new System.Drawing.Size(65, 38);
			this._btnEdit.TabIndex = 9;
			this._btnEdit.Text = "Edit";
			this._btnEdit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._btnEdit.Click += new System.EventHandler(this._btnEdit_Click);
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
		}
	}
}
