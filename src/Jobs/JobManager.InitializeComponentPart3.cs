/*
 * Lays out part of the job form: server and local file pickers, mirror-option checkboxes and a
 * schedule page, wiring their buttons to handlers.
 */
namespace Garvito.FTP.Jobs
{
    using System;
    using System.Data;
    using System.IO;
    using System.ComponentModel;
    using System.Drawing;
	using System.Windows.Forms;
	using System.Resources;
	using Infragistics.Win;
	using log4net;
	using TaskScheduler;
	using Garvito.FTP.IO;
	using Garvito.FTP;
	 
    public partial class JobManager : System.Windows.Forms.Form
	{
		#region Private Methods
		/// <summary>
		/// Appearances are created up front, then filled in as each control is configured; all
		/// three Cancel buttons share one click handler.
		/// </summary>
		private void InitializeComponentPart3()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobManager));
			Garvito.FTP.IO.FileSystemSupport fileSystemSupport1 = new Garvito.FTP.IO.FileSystemSupport();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Garvito.FTP.IO.FileSystemSupport fileSystemSupport2 = new Garvito.FTP.IO.FileSystemSupport();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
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
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
			this.ultraGroupBox29.Text = "Remote Files";
			this.ultraGroupBox29.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007CompactHeader;
			this._serverFileList.AllowDownloadFromList = true;
			this._serverFileList.AllowDownloadFromTree = true;
			this._serverFileList.Connection = null;
			this._serverFileList.Dock = System.Windows.Forms.DockStyle.Fill;
			this._serverFileList.FileSystemSupport = fileSystemSupport1;
			this._serverFileList.IconList = null;
			this._serverFileList.Location = new System.Drawing.Point(1, 39);
			this._serverFileList.Name = "_serverFileList";
			this._serverFileList.Settings = null;
			this._serverFileList.ShowDirectoryList = true;
			this._serverFileList.ShowFileList = true;
			this._serverFileList.ShowLoadingPrompt = true;
			this._serverFileList.ShowLog = true;
			this._serverFileList.ShowNavigationBar = true;
			this._serverFileList.ShowTaskbar = true;
			this._serverFileList.ShowToolbar = true;
			this._serverFileList.Size = new System.Drawing.Size(373, 321);
			this._serverFileList.TabIndex = 3;
			this.panel5.Controls.Add(this._textServerFiles);
			this.panel5.Controls.Add(this.ultraDropDownButton1);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(1, 16);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(373, 23);
			this.panel5.TabIndex = 2;
			// 
			// _textServerFiles
			// 
			this._textServerFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this._textServerFiles.Enabled = false;
			this._textServerFiles.Location = new System.Drawing.Point(0, 0);
			this._textServerFiles.Name = "_textServerFiles";
			this._textServerFiles.ReadOnly = true;
			this._textServerFiles.Size = new System.Drawing.Size(352, 21);
			this._textServerFiles.TabIndex = 14;
			// 
			// ultraDropDownButton1
			// 
			appearance6.BackColor = System.Drawing.Color.Transparent;
			appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
			this.ultraDropDownButton1.Appearance = appearance6;
			this.ultraDropDownButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.ultraDropDownButton1.Dock = System.Windows.Forms.DockStyle.Right;
			this.ultraDropDownButton1.Location = new System.Drawing.Point(352, 0);
			this.ultraDropDownButton1.Name = "ultraDropDownButton1";
			this.ultraDropDownButton1.PopupItemKey = "_quickFavoriteFiles";
			this.ultraDropDownButton1.PopupItemProvider = this._popupServerFiles;
			this.ultraDropDownButton1.ShowFocusRect = false;
			this.ultraDropDownButton1.ShowOutline = false;
			this.ultraDropDownButton1.Size = new System.Drawing.Size(21, 23);
			this.ultraDropDownButton1.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
			this.ultraDropDownButton1.TabIndex = 13;
			this.ultraDropDownButton1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// _popupServerFiles
			// 
			this._popupServerFiles.PopupControl = this._quickFavoriteFiles;
			// 
			// ultraGroupBox30
			// 
			this.ultraGroupBox30.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
			this.ultraGroupBox30.Controls.Add(this._serverFilesSelected);
			this.ultraGroupBox30.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox30.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.BelowContentArea;
			this.ultraGroupBox30.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox30.Name = "ultraGroupBox30";
			this.ultraGroupBox30.Size = new System.Drawing.Size(237, 361);
			this.ultraGroupBox30.TabIndex = 0;
			this.ultraGroupBox30.Text = "Selected Files";
			this.ultraGroupBox30.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007CompactHeader;
			// 
			// _serverFilesSelected
			// 
			this._serverFilesSelected.Dock = System.Windows.Forms.DockStyle.Fill;
			this._serverFilesSelected.Location = new System.Drawing.Point(2, 16);
			this._serverFilesSelected.Name = "_serverFilesSelected";
			this._serverFilesSelected.Size = new System.Drawing.Size(233, 343);
			this._serverFilesSelected.TabIndex = 0;
			this._serverFilesSelected.Text = "ultraListView9";
			this._serverFilesSelected.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
			this._serverFilesSelected.MouseDown += new System.Windows.Forms.MouseEventHandler(this._serverFilesSelected_MouseDown);
			// 
			// ultraTabPageControl6
			// 
			this.ultraTabPageControl6.Controls.Add(this.ultraGroupBox12);
			this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			this.ultraTabPageControl6.Size = new System.Drawing.Size(657, 451);
			// 
			// ultraGroupBox12
			// 
			this.ultraGroupBox12.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
			this.ultraGroupBox12.Controls.Add(this._btnBackPage5);
			this.ultraGroupBox12.Controls.Add(this._btnNextPage5);
			this.ultraGroupBox12.Controls.Add(this._btnCancelPage5);
			this.ultraGroupBox12.Controls.Add(this.ultraGroupBox13);
			this.ultraGroupBox12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox12.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox12.Name = "ultraGroupBox12";
			this.ultraGroupBox12.Size = new System.Drawing.Size(657, 451);
			this.ultraGroupBox12.TabIndex = 2;
			this.ultraGroupBox12.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007CompactHeader;
			// 
			// _btnBackPage5
			// 
			appearance7.BackColor = System.Drawing.Color.Transparent;
			appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
			this._btnBackPage5.Appearance = appearance7;
			this._btnBackPage5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			appearance8.BackColor = System.Drawing.Color.LightSteelBlue;
			this._btnBackPage5.HotTrackAppearance = appearance8;
			this._btnBackPage5.Location = new System.Drawing.Point(388, 417);
			this._btnBackPage5.Name = "_btnBackPage5";
			appearance9.BackColor = System.Drawing.Color.Gainsboro;
			this._btnBackPage5.PressedAppearance = appearance9;
			this._btnBackPage5.ShowFocusRect = false;
			this._btnBackPage5.ShowOutline = false;
			this._btnBackPage5.Size = new System.Drawing.Size(79, 24);
			this._btnBackPage5.TabIndex = 17;
			this._btnBackPage5.Text = "Back";
			this._btnBackPage5.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._btnBackPage5.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._btnBackPage5.Click += new System.EventHandler(this._btnBackPage5_Click);
			// 
			// _btnNextPage5
			// 
			appearance10.BackColor = System.Drawing.Color.Transparent;
			appearance10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
			this._btnNextPage5.Appearance = appearance10;
			this._btnNextPage5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			appearance11.BackColor = System.Drawing.Color.LightSteelBlue;
			this._btnNextPage5.HotTrackAppearance = appearance11;
			this._btnNextPage5.Location = new System.Drawing.Point(473, 417);
			this._btnNextPage5.Name = "_btnNextPage5";
			appearance12.BackColor = System.Drawing.Color.Gainsboro;
			this._btnNextPage5.PressedAppearance = appearance12;
			this._btnNextPage5.ShowFocusRect = false;
			this._btnNextPage5.ShowOutline = false;
			this._btnNextPage5.Size = new System.Drawing.Size(79, 24);
			this._btnNextPage5.TabIndex = 15;
			this._btnNextPage5.Text = "Next";
			this._btnNextPage5.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._btnNextPage5.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._btnNextPage5.Click += new System.EventHandler(this._btnNextPage5_Click);
			// 
			// _btnCancelPage5
			// 
			appearance13.BackColor = System.Drawing.Color.Transparent;
			appearance13.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
			this._btnCancelPage5.Appearance = appearance13;
			this._btnCancelPage5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			appearance14.BackColor = System.Drawing.Color.LightSteelBlue;
			this._btnCancelPage5.HotTrackAppearance = appearance14;
			this._btnCancelPage5.Location = new System.Drawing.Point(558, 417);
			this._btnCancelPage5.Name = "_btnCancelPage5";
			appearance15.BackColor = System.Drawing.Color.Gainsboro;
			this._btnCancelPage5.PressedAppearance = appearance15;
			this._btnCancelPage5.ShowFocusRect = false;
			this._btnCancelPage5.ShowOutline = false;
			this._btnCancelPage5.Size = new System.Drawing.Size(79, 24);
			this._btnCancelPage5.TabIndex = 16;
			this._btnCancelPage5.Text = "Cancel";
			this._btnCancelPage5.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._btnCancelPage5.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._btnCancelPage5.Click += new System.EventHandler(this._btnCancel_Click);
			// 
			// ultraGroupBox13
			// 
			appearance16.BackColor = System.Drawing.Color.Transparent;
			this.ultraGroupBox13.Appearance = appearance16;
			this.ultraGroupBox13.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
			appearance17.BorderColor = System.Drawing.Color.Black;
			this.ultraGroupBox13.ContentAreaAppearance = appearance17;
			this.ultraGroupBox13.Controls.Add(this.splitContainer7);
			this.ultraGroupBox13.Location = new System.Drawing.Point(20, 32);
			this.ultraGroupBox13.Name = "ultraGroupBox13";
			this.ultraGroupBox13.Size = new System.Drawing.Size(617, 379);
			this.ultraGroupBox13.TabIndex = 3;
			this.ultraGroupBox13.Text = "Select Files";
			// 
			// splitContainer7
			// 
			this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer7.Location = new System.Drawing.Point(2, 16);
			this.splitContainer7.Name = "splitContainer7";
			// 
			// splitContainer7.Panel1
			// 
			this.splitContainer7.Panel1.Controls.Add(this.ultraGroupBox33);
			// 
			// splitContainer7.Panel2
			// 
			this.splitContainer7.Panel2.Controls.Add(this.ultraGroupBox34);
			this.splitContainer7.Size = new System.Drawing.Size(613, 361);
			this.splitContainer7.SplitterDistance = 375;
			this.splitContainer7.SplitterWidth = 1;
			this.splitContainer7.TabIndex = 0;
			// 
			// ultraGroupBox33
			// 
			this.ultraGroupBox33.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
			this.ultraGroupBox33.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Center;
			this.ultraGroupBox33.Controls.Add(this.panel7);
			this.ultraGroupBox33.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox33.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGroupBox33.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.AboveContentArea;
			this.ultraGroupBox33.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox33.Name = "ultraGroupBox33";
			this.ultraGroupBox33.Size = new System.Drawing.Size(375, 361);
			this.ultraGroupBox33.TabIndex = 1;
			this.ultraGroupBox33.Tag = "";
			this.ultraGroupBox33.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007CompactHeader;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this._localDirectories);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(3, 1);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(371, 359);
			this.panel7.TabIndex = 1;
			// 
			// _localDirectories
			// 
			this._localDirectories.Dock = System.Windows.Forms.DockStyle.Fill;
			this._localDirectories.FileSystemSupport = fileSystemSupport2;
			this._localDirectories.Location = new System.Drawing.Point(0, 0);
			this._localDirectories.Name = "_localDirectories";
			this._localDirectories.ShowDirectoryList = true;
			this._localDirectories.ShowFileList = true;
			this._localDirectories.ShowNavigationBar = true;
			this._localDirectories.ShowTaskbar = true;
			this._localDirectories.ShowToolbar = true;
			this._localDirectories.Size = new System.Drawing.Size(371, 359);
			this._localDirectories.TabIndex = 0;
			// 
			// ultraGroupBox34
			// 
			this.ultraGroupBox34.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
			this.ultraGroupBox34.Controls.Add(this._localDirSelected);
			this.ultraGroupBox34.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox34.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.BelowContentArea;
			this.ultraGroupBox34.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox34.Name = "ultraGroupBox34";
			this.ultraGroupBox34.Size = new System.Drawing.Size(237, 361);
			this.ultraGroupBox34.TabIndex = 0;
			this.ultraGroupBox34.Text = "Selected Folders";
			this.ultraGroupBox34.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007CompactHeader;
			// 
			// _localDirSelected
			// 
			this._localDirSelected.Dock = System.Windows.Forms.DockStyle.Fill;
			this._localDirSelected.Location = new System.Drawing.Point(2, 16);
			this._localDirSelected.Name = "_localDirSelected";
			this._localDirSelected.Size = new System.Drawing.Size(233, 343);
			this._localDirSelected.TabIndex = 0;
			this._localDirSelected.Text = "ultraListView13";
			this._localDirSelected.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
			this._localDirSelected.MouseDown += new System.Windows.Forms.MouseEventHandler(this._localDirSelected_MouseDown);
			// 
			// ultraTabPageControl7
			// 
			this.ultraTabPageControl7.Controls.Add(this.ultraGroupBox14);
			this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl7.Name = "ultraTabPageControl7";
			this.ultraTabPageControl7.Size = new System.Drawing.Size(657, 451);
			// 
			// ultraGroupBox14
			// 
			this.ultraGroupBox14.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
			this.ultraGroupBox14.Controls.Add(this._btnBackMirror);
			this.ultraGroupBox14.Controls.Add(this._btnMirrorCancel);
			this.ultraGroupBox14.Controls.Add(this._btnNextMirror);
			this.ultraGroupBox14.Controls.Add(this.ultraGroupBox24);
			this.ultraGroupBox14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox14.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox14.Name = "ultraGroupBox14";
			this.ultraGroupBox14.Size = new System.Drawing.Size(657, 451);
			this.ultraGroupBox14.TabIndex = 4;
			this.ultraGroupBox14.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007CompactHeader;
			// 
			// _btnBackMirror
			// 
			appearance18.BackColor = System.Drawing.Color.Transparent;
			appearance18.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
			this._btnBackMirror.Appearance = appearance18;
			this._btnBackMirror.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			appearance19.BackColor = System.Drawing.Color.LightSteelBlue;
			this._btnBackMirror.HotTrackAppearance = appearance19;
			this._btnBackMirror.Location = new System.Drawing.Point(388, 417);
			this._btnBackMirror.Name = "_btnBackMirror";
			appearance20.BackColor = System.Drawing.Color.Gainsboro;
			this._btnBackMirror.PressedAppearance = appearance20;
			this._btnBackMirror.ShowFocusRect = false;
			this._btnBackMirror.ShowOutline = false;
			this._btnBackMirror.Size = new System.Drawing.Size(79, 24);
			this._btnBackMirror.TabIndex = 27;
			this._btnBackMirror.Text = "Back";
			this._btnBackMirror.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._btnBackMirror.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._btnBackMirror.Click += new System.EventHandler(this._btnBackMirror_Click);
			// 
			// _btnMirrorCancel
			// 
			appearance21.BackColor = System.Drawing.Color.Transparent;
			appearance21.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
			this._btnMirrorCancel.Appearance = appearance21;
			this._btnMirrorCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			appearance22.BackColor = System.Drawing.Color.LightSteelBlue;
			this._btnMirrorCancel.HotTrackAppearance = appearance22;
			this._btnMirrorCancel.Location = new System.Drawing.Point(558, 417);
			this._btnMirrorCancel.Name = "_btnMirrorCancel";
			appearance23.BackColor = System.Drawing.Color.Gainsboro;
			this._btnMirrorCancel.PressedAppearance = appearance23;
			this._btnMirrorCancel.ShowFocusRect = false;
			this._btnMirrorCancel.ShowOutline = false;
			this._btnMirrorCancel.Size = new System.Drawing.Size(79, 24);
			this._btnMirrorCancel.TabIndex = 25;
			this._btnMirrorCancel.Text = "Cancel";
			this._btnMirrorCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._btnMirrorCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._btnMirrorCancel.Click += new System.EventHandler(this._btnCancel_Click);
			// 
			// _btnNextMirror
			// 
			appearance24.BackColor = System.Drawing.Color.Transparent;
			appearance24.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
			this._btnNextMirror.Appearance = appearance24;
			this._btnNextMirror.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			appearance25.BackColor = System.Drawing.Color.LightSteelBlue;
			this._btnNextMirror.HotTrackAppearance = appearance25;
			this._btnNextMirror.Location = new System.Drawing.Point(473, 417);
			this._btnNextMirror.Name = "_btnNextMirror";
			appearance26.BackColor = System.Drawing.Color.Gainsboro;
			this._btnNextMirror.PressedAppearance = appearance26;
			this._btnNextMirror.ShowFocusRect = false;
			this._btnNextMirror.ShowOutline = false;
			this._btnNextMirror.Size = new System.Drawing.Size(79, 24);
			this._btnNextMirror.TabIndex = 26;
			this._btnNextMirror.Text = "Next";
			this._btnNextMirror.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._btnNextMirror.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._btnNextMirror.Click += new System.EventHandler(this._btnNextMirror_Click);
			// 
			// ultraGroupBox24
			// 
			appearance27.BackColor = System.Drawing.Color.Transparent;
			this.ultraGroupBox24.Appearance = appearance27;
			this.ultraGroupBox24.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
			appearance28.BorderColor = System.Drawing.Color.Black;
			this.ultraGroupBox24.ContentAreaAppearance = appearance28;
			this.ultraGroupBox24.Controls.Add(this.ultraGroupBox37);
			this.ultraGroupBox24.Controls.Add(this.ultraGroupBox38);
			this.ultraGroupBox24.Controls.Add(this.ultraGroupBox36);
			this.ultraGroupBox24.Controls.Add(this.ultraLabel30);
			this.ultraGroupBox24.Location = new System.Drawing.Point(20, 32);
			this.ultraGroupBox24.Name = "ultraGroupBox24";
			this.ultraGroupBox24.Size = new System.Drawing.Size(617, 379);
			this.ultraGroupBox24.TabIndex = 24;
			this.ultraGroupBox24.Text = "Set Up Mirror Options";
			// 
			// ultraGroupBox37
			// 
			appearance29.BorderColor = System.Drawing.Color.White;
			this.ultraGroupBox37.ContentAreaAppearance = appearance29;
			this.ultraGroupBox37.Controls.Add(this._chkFileDeleted);
			this.ultraGroupBox37.Controls.Add(this.ultraLabel32);
			this.ultraGroupBox37.Location = new System.Drawing.Point(22, 248);
			this.ultraGroupBox37.Name = "ultraGroupBox37";
			this.ultraGroupBox37.Size = new System.Drawing.Size(564, 97);
			this.ultraGroupBox37.TabIndex = 29;
			this.ultraGroupBox37.Text = "File Deleted";
			// 
			// _chkFileDeleted
			// 
			this._chkFileDeleted.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this._chkFileDeleted.Location = new System.Drawing.Point(13, 20);
			this._chkFileDeleted.Name = "_chkFileDeleted";
			this._chkFileDeleted.Size = new System.Drawing.Size(100, 22);
			this._chkFileDeleted.TabIndex = 3;
			this._chkFileDeleted.Text = "Enable";
			this._chkFileDeleted.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ultraLabel32
			// 
			this.ultraLabel32.Location = new System.Drawing.Point(13, 45);
			this.ultraLabel32.Name = "ultraLabel32";
			this.ultraLabel32.Padding = new System.Drawing.Size(5, 5);
			this.ultraLabel32.Size = new System.Drawing.Size(525, 50);
			this.ultraLabel32.TabIndex = 26;
			this.ultraLabel32.Text = resources.GetString("ultraLabel32.Text");
			// 
			// ultraGroupBox38
			// 
			appearance30.BorderColor = System.Drawing.Color.White;
			this.ultraGroupBox38.ContentAreaAppearance = appearance30;
			this.ultraGroupBox38.Controls.Add(this._chkFileAdded);
			this.ultraGroupBox38.Controls.Add(this.ultraLabel4);
			this.ultraGroupBox38.Location = new System.Drawing.Point(22, 54);
			this.ultraGroupBox38.Name = "ultraGroupBox38";
			this.ultraGroupBox38.Size = new System.Drawing.Size(564, 90);
			this.ultraGroupBox38.TabIndex = 29;
			this.ultraGroupBox38.Text = "File Added";
			// 
			// _chkFileAdded
			// 
			this._chkFileAdded.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this._chkFileAdded.Location = new System.Drawing.Point(13, 20);
			this._chkFileAdded.Name = "_chkFileAdded";
			this._chkFileAdded.Size = new System.Drawing.Size(100, 22);
			this._chkFileAdded.TabIndex = 1;
			this._chkFileAdded.Text = "Enable";
			this._chkFileAdded.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.Location = new System.Drawing.Point(13, 45);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Padding = new System.Drawing.Size(5, 5);
			this.ultraLabel4.Size = new System.Drawing.Size(527, 34);
			this.ultraLabel4.TabIndex = 18;
			this.ultraLabel4.Text = "Select this option to copy new files to the destination directory or directories. " +
				"This option must be selected if the \"Files Modified\" option is selected.";
			// 
			// ultraGroupBox36
			// 
			appearance31.BorderColor = System.Drawing.Color.White;
			this.ultraGroupBox36.ContentAreaAppearance = appearance31;
			this.ultraGroupBox36.Controls.Add(this._chkFileModified);
			this.ultraGroupBox36.Controls.Add(this.ultraLabel10);
			this.ultraGroupBox36.Location = new System.Drawing.Point(22, 150);
			this.ultraGroupBox36.Name = "ultraGroupBox36";
			this.ultraGroupBox36.Size = new System.Drawing.Size(564, 90);
			this.ultraGroupBox36.TabIndex = 28;
			this.ultraGroupBox36.Text = "File Modified";
			// 
			// _chkFileModified
			// 
			this._chkFileModified.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this._chkFileModified.Location = new System.Drawing.Point(13, 20);
			this._chkFileModified.Name = "_chkFileModified";
			this._chkFileModified.Size = new System.Drawing.Size(100, 22);
			this._chkFileModified.TabIndex = 2;
			this._chkFileModified.Text = "Enable";
			this._chkFileModified.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._chkFileModified.CheckedChanged += new System.EventHandler(this._chkFileModified_CheckedChanged);
			// 
			// ultraLabel10
			// 
			this.ultraLabel10.Location = new System.Drawing.Point(13, 45);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Padding = new System.Drawing.Size(5, 5);
			this.ultraLabel10.Size = new System.Drawing.Size(526, 41);
			this.ultraLabel10.TabIndex = 23;
			this.ultraLabel10.Text = "Select this option to copy files that have changed in the source directory to the" +
				" destination directory or directories. Selecting this option will automatically " +
				"select the \"Files Added\" option.\"";
			// 
			// ultraLabel30
			// 
			appearance32.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel30.Appearance = appearance32;
			this.ultraLabel30.Location = new System.Drawing.Point(22, 23);
			this.ultraLabel30.Name = "ultraLabel30";
			this.ultraLabel30.Size = new System.Drawing.Size(483, 20);
			this.ultraLabel30.TabIndex = 3;
			this.ultraLabel30.Text = "If you would like to set up a mirror job, please select one or more of the follow" +
				"ing options.";
			// 
			// ultraTabPageControl11
			// 
			this.ultraTabPageControl11.Controls.Add(this.ultraGroupBox19);
			this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl11.Name = "ultraTabPageControl11";
			this.ultraTabPageControl11.Size = new System.Drawing.Size(657, 451);
			// 
			// ultraGroupBox19
			// 
			this.ultraGroupBox19.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
			this.ultraGroupBox19.Controls.Add(this._btnBackPage6);
			this.ultraGroupBox19.Controls.Add(this._btnCancelPage6);
			this.ultraGroupBox19.Controls.Add(this._btnFinish);
			this.ultraGroupBox19.Controls.Add(this.ultraGroupBox15);
			this.ultraGroupBox19.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox19.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox19.Name = "ultraGroupBox19";
			this.ultraGroupBox19.Size = new System.Drawing.Size(657, 451);
			this.ultraGroupBox19.TabIndex = 5;
			this.ultraGroupBox19.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007CompactHeader;
			// 
			// _btnBackPage6
			// 
			appearance33.BackColor = System.Drawing.Color.Transparent;
			appearance33.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
			this._btnBackPage6.Appearance = appearance33;
			this._btnBackPage6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			appearance34.BackColor = System.Drawing.Color.LightSteelBlue;
			this._btnBackPage6.HotTrackAppearance = appearance34;
			this._btnBackPage6.Location = new System.Drawing.Point(388, 417);
			this._btnBackPage6.Name = "_btnBackPage6";
			appearance35.BackColor = System.Drawing.Color.Gainsboro;
			this._btnBackPage6.PressedAppearance = appearance35;
			this._btnBackPage6.ShowFocusRect = false;
			this._btnBackPage6.ShowOutline = false;
			this._btnBackPage6.Size = new System.Drawing.Size(79, 24);
			this._btnBackPage6.TabIndex = 27;
			this._btnBackPage6.Text = "Back";
			this._btnBackPage6.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._btnBackPage6.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._btnBackPage6.Click += new System.EventHandler(this._btnBackPage6_Click);
			// 
			// _btnCancelPage6
			// 
			appearance36.BackColor = System.Drawing.Color.Transparent;
			appearance36.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
			this._btnCancelPage6.Appearance = appearance36;
			this._btnCancelPage6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			appearance37.BackColor = System.Drawing.Color.LightSteelBlue;
			this._btnCancelPage6.HotTrackAppearance = appearance37;
			this._btnCancelPage6.Location = new System.Drawing.Point(558, 417);
			this._btnCancelPage6.Name = "_btnCancelPage6";
			appearance38.BackColor = System.Drawing.Color.Gainsboro;
			this._btnCancelPage6.PressedAppearance = appearance38;
			this._btnCancelPage6.ShowFocusRect = false;
			this._btnCancelPage6.ShowOutline = false;
			this._btnCancelPage6.Size = new System.Drawing.Size(79, 24);
			this._btnCancelPage6.TabIndex = 25;
			this._btnCancelPage6.Text = "Cancel";
			this._btnCancelPage6.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._btnCancelPage6.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._btnCancelPage6.Click += new System.EventHandler(this._btnCancel_Click);
			// 
			// _btnFinish
			// 
			appearance39.BackColor = System.Drawing.Color.Transparent;
			appearance39.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
			this._btnFinish.Appearance = appearance39;
			this._btnFinish.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			appearance40.BackColor = System.Drawing.Color.LightSteelBlue;
			this._btnFinish.HotTrackAppearance = appearance40;
			this._btnFinish.Location = new System.Drawing.Point(473, 417);
			this._btnFinish.Name = "_btnFinish";
			appearance41.BackColor = System.Drawing.Color.Gainsboro;
			this._btnFinish.PressedAppearance = appearance41;
			this._btnFinish.ShowFocusRect = false;
			this._btnFinish.ShowOutline = false;
			this._btnFinish.Size = new System.Drawing.Size(79, 24);
			this._btnFinish.TabIndex = 26;
			this._btnFinish.Text = "Finish";
			this._btnFinish.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._btnFinish.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._btnFinish.Click += new System.EventHandler(this._btnFinish_Click);
			// 
			// ultraGroupBox15
			// 
			appearance42.BackColor = System.Drawing.Color.Transparent;
			this.ultraGroupBox15.Appearance = appearance42;
			this.ultraGroupBox15.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
			appearance43.BorderColor = System.Drawing.Color.Black;
			this.ultraGroupBox15.ContentAreaAppearance = appearance43;
			this.ultraGroupBox15.Controls.Add(this.ultraGroupBox35);
			this.ultraGroupBox15.Controls.Add(this.ultraGroupBox25);
			this.ultraGroupBox15.Controls.Add(this.ultraGroupBox18);
			this.ultraGroupBox15.Controls.Add(this.ultraGroupBox17);
			this.ultraGroupBox15.Location = new System.Drawing.Point(20, 32);
			this.ultraGroupBox15.Name = "ultraGroupBox15";
			this.ultraGroupBox15.Size = new System.Drawing.Size(617, 379);
			this.ultraGroupBox15.TabIndex = 24;
			this.ultraGroupBox15.Text = "Set Up Schedule";
			// 
			// ultraGroupBox35
			// 
			appearance44.BorderColor = System.Drawing.Color.White;
			this.ultraGroupBox35.ContentAreaAppearance = appearance44;
			this.ultraGroupBox35.Controls.Add(this._tabScheduleOptions);
			this.ultraGroupBox35.Location = new System.Drawing.Point(22, 161);
			this.ultraGroupBox35.Name = "ultraGroupBox35";
			this.ultraGroupBox35.Size = new System.Drawing.Size(306, 190);
			this.ultraGroupBox35.TabIndex = 21;
			this.ultraGroupBox35.Text = "Run Options";
			// 
			// _tabScheduleOptions
			// 
			appearance45.BackColor = System.Drawing.Color.Transparent;
			this._tabScheduleOptions.Appearance = appearance45;
			this._tabScheduleOptions.Controls.Add(this.ultraTabSharedControlsPage2);
			this._tabScheduleOptions.Controls.Add(this.ultraTabPageControl8);
			this._tabScheduleOptions.Controls.Add(this.ultraTabPageControl9);
			this._tabScheduleOptions.Controls.Add(this.ultraTabPageControl10);
			this._tabScheduleOptions.Location = new System.Drawing.Point(9, 19);
			this._tabScheduleOptions.Name = "_tabScheduleOptions";
			this._tabScheduleOptions.SharedControlsPage = this.ultraTabSharedControlsPage2;
			this._tabScheduleOptions.Size = new System.Drawing.Size(288, 165);
			this._tabScheduleOptions.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007RibbonTabItem;
			this._tabScheduleOptions.TabIndex = 5;
			ultraTab2.TabPage = this.ultraTabPageControl8;
			ultraTab2.Text = "tab1";
			ultraTab3.TabPage = this.ultraTabPageControl9;
			ultraTab3.Text = "tab2";
			ultraTab4.TabPage = this.ultraTabPageControl10;
			ultraTab4.Text = "tab3";
			this._tabScheduleOptions.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab3,
            ultraTab4});
			// 
			// ultraTabSharedControlsPage2
			// 
			this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
			this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(288, 165);
			// 
			// ultraGroupBox25
			// 
			appearance46.BorderColor = System.Drawing.Color.White;
			this.ultraGroupBox25.ContentAreaAppearance = appearance46;
			this.ultraGroupBox25.Controls.Add(this._optTaskFrequency);
			this.ultraGroupBox25.Location = new System.Drawing.Point(22, 27);
			this.ultraGroupBox25.Name = "ultraGroupBox25";
			this.ultraGroupBox25.Size = new System.Drawing.Size(306, 128);
			this.ultraGroupBox25.TabIndex = 20;
			this.ultraGroupBox25.Text = "Run Frequency";
			// 
			// _optTaskFrequency
			// 
			this._optTaskFrequency.BackColor = System.Drawing.Color.Transparent;
			this._optTaskFrequency.BackColorInternal = System.Drawing.Color.Transparent;
			this._optTaskFrequency.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this._optTaskFrequency.CheckedIndex = 0;
			valueListItem1.DataValue = "Default Item";
			valueListItem1.DisplayText = "Daily";
			valueListItem2.DataValue = "ValueListItem1";
			valueListItem2.DisplayText = "Weekly";
			valueListItem3.DataValue = "ValueListItem2";
			valueListItem3.DisplayText = "Monthly";
			this._optTaskFrequency.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
			this._optTaskFrequency.ItemSpacingVertical = 10;
			this._optTaskFrequency.Location = new System.Drawing.Point(15, 26);
			this._optTaskFrequency.Name = "_optTaskFrequency";
			this._optTaskFrequency.Size = new System.Drawing.Size(151, 76);
			this._optTaskFrequency.TabIndex = 1;
			this._optTaskFrequency.Text = "Daily";
			this._optTaskFrequency.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._optTaskFrequency.MouseUp += new System.Windows.Forms.MouseEventHandler(this._optTaskFrequency_MouseUp);
			// 
			// ultraGroupBox18
			// 
			appearance47.BorderColor = System.Drawing.Color.White;
			this.ultraGroupBox18.ContentAreaAppearance = appearance47;
			this.ultraGroupBox18.Controls.Add(this.ultraLabel20);
			this.ultraGroupBox18.Controls.Add(this._chkExpire);
			this.ultraGroupBox18.Controls.Add(this.ultraLabel35);
			this.ultraGroupBox18.Controls.Add(this._dateExpire);
			this.ultraGroupBox18.Controls.Add(this._timeStart);
			this.ultraGroupBox18.Location = new System.Drawing.Point(334, 27);
			this.ultraGroupBox18.Name = "ultraGroupBox18";
			this.ultraGroupBox18.Size = new System.Drawing.Size(258, 128);
			this.ultraGroupBox18.TabIndex = 19;
			this.ultraGroupBox18.Text = "Run Time";
			// 
			// ultraLabel20
			// 
			appearance48.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel20.Appearance = appearance48;
			this.ultraLabel20.AutoSize = true;
			this.ultraLabel20.Location = new System.Drawing.Point(23, 26);
			this.ultraLabel20.Name = "ultraLabel20";
			this.ultraLabel20.Size = new System.Drawing.Size(59, 14);
			this.ultraLabel20.TabIndex = 6;
			this.ultraLabel20.Text = "Start Time:";
			// 
			// _chkExpire
			// 
			this._chkExpire.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this._chkExpire.Location = new System.Drawing.Point(23, 88);
			this._chkExpire.Name = "_chkExpire";
			this._chkExpire.Size = new System.Drawing.Size(74, 22);
			this._chkExpire.TabIndex = 3;
			this._chkExpire.Text = "Expire:";
			this._chkExpire.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._chkExpire.CheckedChanged += new System.EventHandler(this._chkExpire_CheckedChanged);
			// 
			// ultraLabel35
			// 
			appearance49.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel35.Appearance = appearance49;
			this.ultraLabel35.AutoSize = true;
			this.ultraLabel35.Location = new System.Drawing.Point(72, 45);
			this.ultraLabel35.Name = "ultraLabel35";
			this.ultraLabel35.Size = new System.Drawing.Size(72, 14);
			this.ultraLabel35.TabIndex = 17;
			this.ultraLabel35.Text = "(24 hr format)";
			// 
			// _dateExpire
			// 
			this._dateExpire.DateTime = new System.DateTime(2008, 1, 24, 0, 0, 0, 0);
			this._dateExpire.Enabled = false;
			this._dateExpire.Location = new System.Drawing.Point(96, 88);
			this._dateExpire.MaskInput = "{date}";
			this._dateExpire.Name = "_dateExpire";
			this._dateExpire.Size = new System.Drawing.Size(80, 21);
			this._dateExpire.TabIndex = 4;
			this._dateExpire.Value = new System.DateTime(2008, 1, 24, 0, 0, 0, 0);
			// 
			// _timeStart
			// 
			appearance50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this._timeStart.Appearance = appearance50;
			this._timeStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this._timeStart.DateTime = new System.DateTime(2008, 1, 26, 10, 30, 0, 0);
			this._timeStart.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this._timeStart.Location = new System.Drawing.Point(23, 44);
			this._timeStart.MaskInput = "{LOC}hh:mm";
			this._timeStart.Name = "_timeStart";
			this._timeStart.Size = new System.Drawing.Size(43, 21);
			this._timeStart.TabIndex = 2;
			this._timeStart.Value = new System.DateTime(2008, 1, 26, 10, 30, 0, 0);
			// 
			// ultraGroupBox17
			// 
			appearance51.BorderColor = System.Drawing.Color.White;
			this.ultraGroupBox17.ContentAreaAppearance = appearance51;
			this.ultraGroupBox17.Controls.Add(this.ultraLabel34);
			this.ultraGroupBox17.Controls.Add(this.ultraLabel33);
			this.ultraGroupBox17.Controls.Add(this._txtUserName);
			this.ultraGroupBox17.Controls.Add(this._txtPassword);
			this.ultraGroupBox17.Location = new System.Drawing.Point(334, 161);
			this.ultraGroupBox17.Name = "ultraGroupBox17";
			this.ultraGroupBox17.Size = new System.Drawing.Size(258, 190);
			this.ultraGroupBox17.TabIndex = 18;
			this.ultraGroupBox17.Text = "Windows Login";
			// 
			// ultraLabel34
			// 
			appearance52.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel34.Appearance = appearance52;
			this.ultraLabel34.AutoSize = true;
			this.ultraLabel34.Location = new System.Drawing.Point(23, 35);
			this.ultraLabel34.Name = "ultraLabel34";
			this.ultraLabel34.Size = new System.Drawing.Size(64, 14);
			this.ultraLabel34.TabIndex = 14;
			this.ultraLabel34.Text = "User Name:";
			// 
			// ultraLabel33
			// 
			appearance53.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel33.Appearance = appearance53;
			this.ultraLabel33.AutoSize = true;
			this.ultraLabel33.Location = new System.Drawing.Point(23, 96);
			this.ultraLabel33.Name = "ultraLabel33";
			this.ultraLabel33.Size = new System.Drawing.Size(57, 14);
			this.ultraLabel33.TabIndex = 13;
		}
		#endregion Private Methods
	}
}
