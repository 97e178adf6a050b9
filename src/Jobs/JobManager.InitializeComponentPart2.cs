/*
 * Lays out part of the job wizard form: the action buttons and four tab pages for job info, local
 * files, upload servers and server files, and wires their clicks and mouse-downs to the form's
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvito.FTP.IO;
using System.Timers;
using EnterpriseDT.Net.Ftp;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using log4net;

namespace Garvito.FTP.Jobs
{
    /// <summary>
    /// Summary description for JobManager.
    /// </summary>
    public partial class JobManager : System.Windows.Forms.Form
	{
        #region InitializeComponentPart2
        /// <summary>
        /// The control fields must already be constructed before this runs. Every page's Cancel
        /// button shares one handler, and _dropServer shows _quickFavorites through _popupServers.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobManager));
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Garvito.FTP.IO.FileSystemSupport fileSystemSupport1 = new Garvito.FTP.IO.FileSystemSupport();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Garvito.FTP.IO.FileSystemSupport fileSystemSupport2 = new Garvito.FTP.IO.FileSystemSupport();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            // 
            // _btnCopy
            // 
            appearance79.BackColor = System.Drawing.Color.Transparent;
            appearance79.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            appearance79.Image = ((object)(resources.GetObject("appearance79.Image")));
            this._btnCopy.Appearance = appearance79;
            this._btnCopy.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this._btnCopy.Enabled = false;
            this._btnCopy.Location = new System.Drawing.Point(572, 29);
            this._btnCopy.Name = "_btnCopy";
            this._btnCopy.Size = new System.Drawing.Size(65, 38);
            this._btnCopy.TabIndex = 8;
            this._btnCopy.Text = "Copy";
            this._btnCopy.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnCopy.Click += new System.EventHandler(this._btnCopy_Click);
            // 
            // _btnClose
            // 
            appearance80.BackColor = System.Drawing.Color.Transparent;
            appearance80.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnClose.Appearance = appearance80;
            this._btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            appearance81.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnClose.HotTrackAppearance = appearance81;
            this._btnClose.Location = new System.Drawing.Point(558, 417);
            this._btnClose.Name = "_btnClose";
            appearance82.BackColor = System.Drawing.Color.Gainsboro;
            this._btnClose.PressedAppearance = appearance82;
            this._btnClose.ShowFocusRect = false;
            this._btnClose.ShowOutline = false;
            this._btnClose.Size = new System.Drawing.Size(79, 24);
            this._btnClose.TabIndex = 7;
            this._btnClose.Text = "Close";
            this._btnClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // _btnNew
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnNew.Appearance = appearance7;
            this._btnNew.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            appearance8.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnNew.HotTrackAppearance = appearance8;
            this._btnNew.Location = new System.Drawing.Point(473, 417);
            this._btnNew.Name = "_btnNew";
            appearance10.BackColor = System.Drawing.Color.Gainsboro;
            this._btnNew.PressedAppearance = appearance10;
            this._btnNew.ShowFocusRect = false;
            this._btnNew.ShowOutline = false;
            this._btnNew.Size = new System.Drawing.Size(79, 24);
            this._btnNew.TabIndex = 6;
            this._btnNew.Text = "New";
            this._btnNew.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnNew.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnNew.Click += new System.EventHandler(this._btnNew_Click);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(657, 451);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ultraGroupBox1.Controls.Add(this._btnNextPage1);
            this.ultraGroupBox1.Controls.Add(this._btnCancelPage1);
            this.ultraGroupBox1.Controls.Add(this.ultraGroupBox2);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(657, 451);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Standard;
            // 
            // _btnNextPage1
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnNextPage1.Appearance = appearance9;
            this._btnNextPage1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            appearance11.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnNextPage1.HotTrackAppearance = appearance11;
            this._btnNextPage1.Location = new System.Drawing.Point(473, 417);
            this._btnNextPage1.Name = "_btnNextPage1";
            appearance13.BackColor = System.Drawing.Color.Gainsboro;
            this._btnNextPage1.PressedAppearance = appearance13;
            this._btnNextPage1.ShowFocusRect = false;
            this._btnNextPage1.ShowOutline = false;
            this._btnNextPage1.Size = new System.Drawing.Size(79, 24);
            this._btnNextPage1.TabIndex = 4;
            this._btnNextPage1.Text = "Next";
            this._btnNextPage1.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnNextPage1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnNextPage1.Click += new System.EventHandler(this._btnNextPage1_Click);
            // 
            // _btnCancelPage1
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnCancelPage1.Appearance = appearance14;
            this._btnCancelPage1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            appearance16.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnCancelPage1.HotTrackAppearance = appearance16;
            this._btnCancelPage1.Location = new System.Drawing.Point(558, 417);
            this._btnCancelPage1.Name = "_btnCancelPage1";
            appearance17.BackColor = System.Drawing.Color.Gainsboro;
            this._btnCancelPage1.PressedAppearance = appearance17;
            this._btnCancelPage1.ShowFocusRect = false;
            this._btnCancelPage1.ShowOutline = false;
            this._btnCancelPage1.Size = new System.Drawing.Size(79, 24);
            this._btnCancelPage1.TabIndex = 5;
            this._btnCancelPage1.Text = "Cancel";
            this._btnCancelPage1.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnCancelPage1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnCancelPage1.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // ultraGroupBox2
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox2.Appearance = appearance22;
            this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            appearance23.BorderColor = System.Drawing.Color.Black;
            this.ultraGroupBox2.ContentAreaAppearance = appearance23;
            this.ultraGroupBox2.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox2.Controls.Add(this._chkMirrorJob);
            this.ultraGroupBox2.Controls.Add(this._textJobDesc);
            this.ultraGroupBox2.Controls.Add(this._optJobType);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox2.Controls.Add(this._labelJobDesc);
            this.ultraGroupBox2.Controls.Add(this._textJobName);
            this.ultraGroupBox2.Controls.Add(this._labelJobName);
            this.ultraGroupBox2.Location = new System.Drawing.Point(20, 32);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(617, 379);
            this.ultraGroupBox2.TabIndex = 2;
            this.ultraGroupBox2.Text = "Job Info";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            appearance26.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel9.Appearance = appearance26;
            this.ultraLabel9.Location = new System.Drawing.Point(16, 299);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(366, 14);
            this.ultraLabel9.TabIndex = 5;
            this.ultraLabel9.Text = "Check this box if you would like to use data mirroring options for this job.";
            // 
            // _chkMirrorJob
            // 
            appearance27.BackColorDisabled = System.Drawing.Color.Transparent;
            this._chkMirrorJob.Appearance = appearance27;
            this._chkMirrorJob.Location = new System.Drawing.Point(17, 319);
            this._chkMirrorJob.Name = "_chkMirrorJob";
            this._chkMirrorJob.Size = new System.Drawing.Size(133, 20);
            this._chkMirrorJob.TabIndex = 4;
            this._chkMirrorJob.Text = "Show Mirror Options";
            this._chkMirrorJob.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _textJobDesc
            // 
            appearance28.BackColor = System.Drawing.Color.White;
            this._textJobDesc.Appearance = appearance28;
            this._textJobDesc.BackColor = System.Drawing.Color.White;
            this._textJobDesc.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this._textJobDesc.Location = new System.Drawing.Point(16, 119);
            this._textJobDesc.Multiline = true;
            this._textJobDesc.Name = "_textJobDesc";
            this._textJobDesc.Size = new System.Drawing.Size(582, 89);
            this._textJobDesc.TabIndex = 2;
            // 
            // _optJobType
            // 
            appearance29.BackColorDisabled = System.Drawing.Color.Transparent;
            this._optJobType.Appearance = appearance29;
            this._optJobType.BackColor = System.Drawing.Color.Transparent;
            this._optJobType.BackColorInternal = System.Drawing.Color.Transparent;
            this._optJobType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._optJobType.CheckedIndex = 0;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Upload";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Download";
            this._optJobType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._optJobType.ItemSpacingVertical = 10;
            this._optJobType.Location = new System.Drawing.Point(16, 240);
            this._optJobType.Name = "_optJobType";
            this._optJobType.Size = new System.Drawing.Size(83, 53);
            this._optJobType.TabIndex = 3;
            this._optJobType.Text = "Upload";
            this._optJobType.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraLabel1
            // 
            appearance30.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance30;
            this.ultraLabel1.Location = new System.Drawing.Point(16, 219);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(550, 20);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Choose the type of job you would like to create.";
            // 
            // _labelJobDesc
            // 
            this._labelJobDesc.Location = new System.Drawing.Point(16, 98);
            this._labelJobDesc.Name = "_labelJobDesc";
            this._labelJobDesc.Size = new System.Drawing.Size(90, 15);
            this._labelJobDesc.TabIndex = 2;
            this._labelJobDesc.Text = "Job Description:";
            // 
            // _textJobName
            // 
            appearance31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance31.BackColorDisabled = System.Drawing.Color.White;
            this._textJobName.Appearance = appearance31;
            this._textJobName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._textJobName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this._textJobName.Location = new System.Drawing.Point(16, 62);
            this._textJobName.Name = "_textJobName";
            this._textJobName.Size = new System.Drawing.Size(306, 21);
            this._textJobName.TabIndex = 1;
            // 
            // _labelJobName
            // 
            this._labelJobName.Location = new System.Drawing.Point(16, 35);
            this._labelJobName.Name = "_labelJobName";
            this._labelJobName.Size = new System.Drawing.Size(90, 21);
            this._labelJobName.TabIndex = 0;
            this._labelJobName.Text = "Job Name:";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox3);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(657, 451);
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ultraGroupBox3.Controls.Add(this._btnBackPage2);
            this.ultraGroupBox3.Controls.Add(this._btnNextPage2);
            this.ultraGroupBox3.Controls.Add(this._btnCancelPage2);
            this.ultraGroupBox3.Controls.Add(this.ultraGroupBox4);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(657, 451);
            this.ultraGroupBox3.TabIndex = 1;
            this.ultraGroupBox3.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Standard;
            // 
            // _btnBackPage2
            // 
            appearance34.BackColor = System.Drawing.Color.Transparent;
            appearance34.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnBackPage2.Appearance = appearance34;
            this._btnBackPage2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            appearance35.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnBackPage2.HotTrackAppearance = appearance35;
            this._btnBackPage2.Location = new System.Drawing.Point(388, 417);
            this._btnBackPage2.Name = "_btnBackPage2";
            appearance36.BackColor = System.Drawing.Color.Gainsboro;
            this._btnBackPage2.PressedAppearance = appearance36;
            this._btnBackPage2.ShowFocusRect = false;
            this._btnBackPage2.ShowOutline = false;
            this._btnBackPage2.Size = new System.Drawing.Size(79, 24);
            this._btnBackPage2.TabIndex = 11;
            this._btnBackPage2.Text = "Back";
            this._btnBackPage2.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnBackPage2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnBackPage2.Click += new System.EventHandler(this._btnBackPage2_Click);
            // 
            // _btnNextPage2
            // 
            appearance37.BackColor = System.Drawing.Color.Transparent;
            appearance37.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnNextPage2.Appearance = appearance37;
            this._btnNextPage2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            appearance38.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnNextPage2.HotTrackAppearance = appearance38;
            this._btnNextPage2.Location = new System.Drawing.Point(473, 417);
            this._btnNextPage2.Name = "_btnNextPage2";
            appearance39.BackColor = System.Drawing.Color.Gainsboro;
            this._btnNextPage2.PressedAppearance = appearance39;
            this._btnNextPage2.ShowFocusRect = false;
            this._btnNextPage2.ShowOutline = false;
            this._btnNextPage2.Size = new System.Drawing.Size(79, 24);
            this._btnNextPage2.TabIndex = 9;
            this._btnNextPage2.Text = "Next";
            this._btnNextPage2.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnNextPage2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnNextPage2.Click += new System.EventHandler(this._btnNextPage2_Click);
            // 
            // _btnCancelPage2
            // 
            appearance40.BackColor = System.Drawing.Color.Transparent;
            appearance40.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnCancelPage2.Appearance = appearance40;
            this._btnCancelPage2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            appearance41.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnCancelPage2.HotTrackAppearance = appearance41;
            this._btnCancelPage2.Location = new System.Drawing.Point(558, 417);
            this._btnCancelPage2.Name = "_btnCancelPage2";
            appearance42.BackColor = System.Drawing.Color.Gainsboro;
            this._btnCancelPage2.PressedAppearance = appearance42;
            this._btnCancelPage2.ShowFocusRect = false;
            this._btnCancelPage2.ShowOutline = false;
            this._btnCancelPage2.Size = new System.Drawing.Size(79, 24);
            this._btnCancelPage2.TabIndex = 10;
            this._btnCancelPage2.Text = "Cancel";
            this._btnCancelPage2.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnCancelPage2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnCancelPage2.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // ultraGroupBox4
            // 
            appearance44.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox4.Appearance = appearance44;
            this.ultraGroupBox4.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            appearance45.BorderColor = System.Drawing.Color.Black;
            this.ultraGroupBox4.ContentAreaAppearance = appearance45;
            this.ultraGroupBox4.Controls.Add(this.splitContainer1);
            this.ultraGroupBox4.Location = new System.Drawing.Point(20, 32);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(617, 379);
            this.ultraGroupBox4.TabIndex = 2;
            this.ultraGroupBox4.Text = "Select Files";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(2, 16);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this._localFileList);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ultraGroupBox26);
            this.splitContainer1.Size = new System.Drawing.Size(613, 361);
            this.splitContainer1.SplitterDistance = 375;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // _localFileList
            // 
            this._localFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._localFileList.FileSystemSupport = fileSystemSupport1;
            this._localFileList.Location = new System.Drawing.Point(0, 0);
            this._localFileList.Name = "_localFileList";
            this._localFileList.ShowDirectoryList = true;
            this._localFileList.ShowFileList = true;
            this._localFileList.ShowNavigationBar = true;
            this._localFileList.ShowTaskbar = true;
            this._localFileList.ShowToolbar = true;
            this._localFileList.Size = new System.Drawing.Size(375, 361);
            this._localFileList.TabIndex = 0;
            // 
            // ultraGroupBox26
            // 
            this.ultraGroupBox26.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ultraGroupBox26.Controls.Add(this._localFilesSelected);
            this.ultraGroupBox26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox26.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopLeft;
            this.ultraGroupBox26.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox26.Name = "ultraGroupBox26";
            this.ultraGroupBox26.Size = new System.Drawing.Size(237, 361);
            this.ultraGroupBox26.TabIndex = 0;
            this.ultraGroupBox26.Text = "Selected Files";
            this.ultraGroupBox26.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Standard;
            // 
            // _localFilesSelected
            // 
            this._localFilesSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this._localFilesSelected.Location = new System.Drawing.Point(2, 16);
            this._localFilesSelected.Name = "_localFilesSelected";
            this._localFilesSelected.Size = new System.Drawing.Size(233, 343);
            this._localFilesSelected.TabIndex = 0;
            this._localFilesSelected.Text = "ultraListView1";
            this._localFilesSelected.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.SingleColumn;
            this._localFilesSelected.MouseDown += new System.Windows.Forms.MouseEventHandler(this._localFilesSelected_MouseDown);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox5);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(657, 451);
            // 
            // ultraGroupBox5
            // 
            this.ultraGroupBox5.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ultraGroupBox5.Controls.Add(this._quickFavorites);
            this.ultraGroupBox5.Controls.Add(this._btnBackPage3);
            this.ultraGroupBox5.Controls.Add(this._btnNextPage3);
            this.ultraGroupBox5.Controls.Add(this._btnCancelPage3);
            this.ultraGroupBox5.Controls.Add(this.ultraGroupBox7);
            this.ultraGroupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox5.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox5.Name = "ultraGroupBox5";
            this.ultraGroupBox5.Size = new System.Drawing.Size(657, 451);
            this.ultraGroupBox5.TabIndex = 2;
            this.ultraGroupBox5.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Standard;
            // 
            // _quickFavorites
            // 
            this._quickFavorites.Location = new System.Drawing.Point(514, 7);
            this._quickFavorites.Manager = null;
            this._quickFavorites.Name = "_quickFavorites";
            this._quickFavorites.Size = new System.Drawing.Size(346, 325);
            this._quickFavorites.TabIndex = 15;
            this._quickFavorites.Visible = false;
            // 
            // _btnBackPage3
            // 
            appearance49.BackColor = System.Drawing.Color.Transparent;
            appearance49.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnBackPage3.Appearance = appearance49;
            this._btnBackPage3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            appearance50.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnBackPage3.HotTrackAppearance = appearance50;
            this._btnBackPage3.Location = new System.Drawing.Point(388, 417);
            this._btnBackPage3.Name = "_btnBackPage3";
            appearance51.BackColor = System.Drawing.Color.Gainsboro;
            this._btnBackPage3.PressedAppearance = appearance51;
            this._btnBackPage3.ShowFocusRect = false;
            this._btnBackPage3.ShowOutline = false;
            this._btnBackPage3.Size = new System.Drawing.Size(79, 24);
            this._btnBackPage3.TabIndex = 14;
            this._btnBackPage3.Text = "Back";
            this._btnBackPage3.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnBackPage3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnBackPage3.Click += new System.EventHandler(this._btnBackPage3_Click);
            // 
            // _btnNextPage3
            // 
            appearance52.BackColor = System.Drawing.Color.Transparent;
            appearance52.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnNextPage3.Appearance = appearance52;
            this._btnNextPage3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            appearance53.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnNextPage3.HotTrackAppearance = appearance53;
            this._btnNextPage3.Location = new System.Drawing.Point(473, 417);
            this._btnNextPage3.Name = "_btnNextPage3";
            appearance54.BackColor = System.Drawing.Color.Gainsboro;
            this._btnNextPage3.PressedAppearance = appearance54;
            this._btnNextPage3.ShowFocusRect = false;
            this._btnNextPage3.ShowOutline = false;
            this._btnNextPage3.Size = new System.Drawing.Size(79, 24);
            this._btnNextPage3.TabIndex = 12;
            this._btnNextPage3.Text = "Next";
            this._btnNextPage3.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnNextPage3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnNextPage3.Click += new System.EventHandler(this._btnNextPage3_Click);
            // 
            // _btnCancelPage3
            // 
            appearance55.BackColor = System.Drawing.Color.Transparent;
            appearance55.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnCancelPage3.Appearance = appearance55;
            this._btnCancelPage3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            appearance56.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnCancelPage3.HotTrackAppearance = appearance56;
            this._btnCancelPage3.Location = new System.Drawing.Point(558, 417);
            this._btnCancelPage3.Name = "_btnCancelPage3";
            appearance57.BackColor = System.Drawing.Color.Gainsboro;
            this._btnCancelPage3.PressedAppearance = appearance57;
            this._btnCancelPage3.ShowFocusRect = false;
            this._btnCancelPage3.ShowOutline = false;
            this._btnCancelPage3.Size = new System.Drawing.Size(79, 24);
            this._btnCancelPage3.TabIndex = 13;
            this._btnCancelPage3.Text = "Cancel";
            this._btnCancelPage3.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnCancelPage3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnCancelPage3.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // ultraGroupBox7
            // 
            appearance58.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox7.Appearance = appearance58;
            this.ultraGroupBox7.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            appearance59.BorderColor = System.Drawing.Color.Black;
            this.ultraGroupBox7.ContentAreaAppearance = appearance59;
            this.ultraGroupBox7.Controls.Add(this.splitContainer2);
            this.ultraGroupBox7.Location = new System.Drawing.Point(20, 32);
            this.ultraGroupBox7.Name = "ultraGroupBox7";
            this.ultraGroupBox7.Size = new System.Drawing.Size(617, 379);
            this.ultraGroupBox7.TabIndex = 2;
            this.ultraGroupBox7.Text = "Select Upload Destinations";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(2, 16);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.ultraGroupBox28);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ultraGroupBox27);
            this.splitContainer2.Size = new System.Drawing.Size(613, 361);
            this.splitContainer2.SplitterDistance = 375;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            // 
            // ultraGroupBox28
            // 
            this.ultraGroupBox28.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ultraGroupBox28.Controls.Add(this.panel2);
            this.ultraGroupBox28.Controls.Add(this.panel1);
            this.ultraGroupBox28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox28.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopLeft;
            this.ultraGroupBox28.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox28.Name = "ultraGroupBox28";
            this.ultraGroupBox28.Size = new System.Drawing.Size(375, 361);
            this.ultraGroupBox28.TabIndex = 2;
            this.ultraGroupBox28.Text = "Servers";
            this.ultraGroupBox28.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Standard;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._serverDirectories);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(2, 40);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(371, 319);
            this.panel2.TabIndex = 1;
            // 
            // _serverDirectories
            // 
            this._serverDirectories.AllowDownloadFromList = true;
            this._serverDirectories.AllowDownloadFromTree = true;
            this._serverDirectories.Connection = null;
            this._serverDirectories.Dock = System.Windows.Forms.DockStyle.Fill;
            this._serverDirectories.FileSystemSupport = fileSystemSupport2;
            this._serverDirectories.IconList = null;
            this._serverDirectories.Location = new System.Drawing.Point(0, 0);
            this._serverDirectories.Name = "_serverDirectories";
            this._serverDirectories.Settings = null;
            this._serverDirectories.ShowDirectoryList = true;
            this._serverDirectories.ShowFileList = true;
            this._serverDirectories.ShowLoadingPrompt = true;
            this._serverDirectories.ShowLog = true;
            this._serverDirectories.ShowNavigationBar = true;
            this._serverDirectories.ShowTaskbar = true;
            this._serverDirectories.ShowToolbar = true;
            this._serverDirectories.Size = new System.Drawing.Size(371, 319);
            this._serverDirectories.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._textServer);
            this.panel1.Controls.Add(this._dropServer);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(2, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(371, 24);
            this.panel1.TabIndex = 0;
            // 
            // _textServer
            // 
            this._textServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._textServer.Enabled = false;
            this._textServer.Location = new System.Drawing.Point(0, 0);
            this._textServer.Name = "_textServer";
            this._textServer.ReadOnly = true;
            this._textServer.Size = new System.Drawing.Size(350, 21);
            this._textServer.TabIndex = 12;
            // 
            // _dropServer
            // 
            appearance60.BackColor = System.Drawing.Color.Transparent;
            appearance60.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._dropServer.Appearance = appearance60;
            this._dropServer.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this._dropServer.Dock = System.Windows.Forms.DockStyle.Right;
            this._dropServer.Location = new System.Drawing.Point(350, 0);
            this._dropServer.Name = "_dropServer";
            this._dropServer.PopupItemKey = "_quickFavorites";
            this._dropServer.PopupItemProvider = this._popupServers;
            this._dropServer.ShowFocusRect = false;
            this._dropServer.ShowOutline = false;
            this._dropServer.Size = new System.Drawing.Size(21, 24);
            this._dropServer.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
            this._dropServer.TabIndex = 11;
            this._dropServer.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _popupServers
            // 
            this._popupServers.PopupControl = this._quickFavorites;
            // 
            // ultraGroupBox27
            // 
            this.ultraGroupBox27.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ultraGroupBox27.Controls.Add(this._serverDirSelected);
            this.ultraGroupBox27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox27.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopLeft;
            this.ultraGroupBox27.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox27.Name = "ultraGroupBox27";
            this.ultraGroupBox27.Size = new System.Drawing.Size(237, 361);
            this.ultraGroupBox27.TabIndex = 1;
            this.ultraGroupBox27.Text = "Selected Server Locations";
            this.ultraGroupBox27.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Standard;
            // 
            // _serverDirSelected
            // 
            this._serverDirSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this._serverDirSelected.Location = new System.Drawing.Point(2, 16);
            this._serverDirSelected.Name = "_serverDirSelected";
            this._serverDirSelected.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2003;
            this._serverDirSelected.Size = new System.Drawing.Size(233, 343);
            this._serverDirSelected.TabIndex = 0;
            this._serverDirSelected.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.SingleColumn;
            this._serverDirSelected.MouseDown += new System.Windows.Forms.MouseEventHandler(this._serverDirSelected_MouseDown);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox8);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(657, 451);
            // 
            // ultraGroupBox8
            // 
            this.ultraGroupBox8.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ultraGroupBox8.Controls.Add(this._quickFavoriteFiles);
            this.ultraGroupBox8.Controls.Add(this._btnBackPage4);
            this.ultraGroupBox8.Controls.Add(this._btnNextPage4);
            this.ultraGroupBox8.Controls.Add(this._btnCancelPage4);
            this.ultraGroupBox8.Controls.Add(this.ultraGroupBox11);
            this.ultraGroupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox8.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox8.Name = "ultraGroupBox8";
            this.ultraGroupBox8.Size = new System.Drawing.Size(657, 451);
            this.ultraGroupBox8.TabIndex = 3;
            this.ultraGroupBox8.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Standard;
            // 
            // _quickFavoriteFiles
            // 
            this._quickFavoriteFiles.Location = new System.Drawing.Point(521, -291);
            this._quickFavoriteFiles.Manager = null;
            this._quickFavoriteFiles.Name = "_quickFavoriteFiles";
            this._quickFavoriteFiles.Size = new System.Drawing.Size(346, 325);
            this._quickFavoriteFiles.TabIndex = 15;
            this._quickFavoriteFiles.Visible = false;
            // 
            // _btnBackPage4
            // 
            appearance43.BackColor = System.Drawing.Color.Transparent;
            appearance43.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnBackPage4.Appearance = appearance43;
            this._btnBackPage4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            appearance62.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnBackPage4.HotTrackAppearance = appearance62;
            this._btnBackPage4.Location = new System.Drawing.Point(388, 417);
            this._btnBackPage4.Name = "_btnBackPage4";
            appearance63.BackColor = System.Drawing.Color.Gainsboro;
            this._btnBackPage4.PressedAppearance = appearance63;
            this._btnBackPage4.ShowFocusRect = false;
            this._btnBackPage4.ShowOutline = false;
            this._btnBackPage4.Size = new System.Drawing.Size(79, 24);
            this._btnBackPage4.TabIndex = 14;
            this._btnBackPage4.Text = "Back";
            this._btnBackPage4.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnBackPage4.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnBackPage4.Click += new System.EventHandler(this._btnBackPage4_Click);
            // 
            // _btnNextPage4
            // 
            appearance89.BackColor = System.Drawing.Color.Transparent;
            appearance89.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnNextPage4.Appearance = appearance89;
            this._btnNextPage4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            appearance64.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnNextPage4.HotTrackAppearance = appearance64;
            this._btnNextPage4.Location = new System.Drawing.Point(473, 417);
            this._btnNextPage4.Name = "_btnNextPage4";
            appearance65.BackColor = System.Drawing.Color.Gainsboro;
            this._btnNextPage4.PressedAppearance = appearance65;
            this._btnNextPage4.ShowFocusRect = false;
            this._btnNextPage4.ShowOutline = false;
            this._btnNextPage4.Size = new System.Drawing.Size(79, 24);
            this._btnNextPage4.TabIndex = 12;
            this._btnNextPage4.Text = "Next";
            this._btnNextPage4.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnNextPage4.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnNextPage4.Click += new System.EventHandler(this._btnNextPage4_Click);
            // 
            // _btnCancelPage4
            // 
            appearance61.BackColor = System.Drawing.Color.Transparent;
            appearance61.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnCancelPage4.Appearance = appearance61;
            this._btnCancelPage4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            appearance66.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnCancelPage4.HotTrackAppearance = appearance66;
            this._btnCancelPage4.Location = new System.Drawing.Point(558, 417);
            this._btnCancelPage4.Name = "_btnCancelPage4";
            appearance67.BackColor = System.Drawing.Color.Gainsboro;
            this._btnCancelPage4.PressedAppearance = appearance67;
            this._btnCancelPage4.ShowFocusRect = false;
            this._btnCancelPage4.ShowOutline = false;
            this._btnCancelPage4.Size = new System.Drawing.Size(79, 24);
            this._btnCancelPage4.TabIndex = 13;
            this._btnCancelPage4.Text = "Cancel";
            this._btnCancelPage4.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnCancelPage4.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnCancelPage4.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // ultraGroupBox11
            // 
            appearance68.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox11.Appearance = appearance68;
            this.ultraGroupBox11.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            appearance69.BorderColor = System.Drawing.Color.Black;
            this.ultraGroupBox11.ContentAreaAppearance = appearance69;
            this.ultraGroupBox11.Controls.Add(this.splitContainer3);
            this.ultraGroupBox11.Location = new System.Drawing.Point(20, 32);
            this.ultraGroupBox11.Name = "ultraGroupBox11";
            this.ultraGroupBox11.Size = new System.Drawing.Size(617, 379);
            this.ultraGroupBox11.TabIndex = 11;
            this.ultraGroupBox11.Text = "Select Files";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(2, 16);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.ultraGroupBox29);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.ultraGroupBox30);
            this.splitContainer3.Size = new System.Drawing.Size(613, 361);
            this.splitContainer3.SplitterDistance = 375;
            this.splitContainer3.SplitterWidth = 1;
            this.splitContainer3.TabIndex = 0;
            // 
            // ultraGroupBox29
            // 
            this.ultraGroupBox29.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBox29.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Left;
            this.ultraGroupBox29.Controls.Add(this._serverFileList);
            this.ultraGroupBox29.Controls.Add(this.panel5);
            this.ultraGroupBox29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox29.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopLeft;
            this.ultraGroupBox29.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox29.Name = "ultraGroupBox29";
            this.ultraGroupBox29.Size = new System.Drawing.Size(375, 361);
            this.ultraGroupBox29.TabIndex = 1;
            this.ultraGroupBox29.Tag = "";
        }
        #endregion

	}
}
