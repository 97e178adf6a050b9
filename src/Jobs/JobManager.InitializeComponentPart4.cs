namespace Garvito.FTP.Jobs
{
	#region Using Directives

	using System.Drawing;
	using System.Windows.Forms;

	using Infragistics.Win.AppStyling;
	using Infragistics.Shared;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Win.UltraWinTree;
	using Infragistics.Win.UltraWinDock;

	#endregion

	public partial class JobManager :  System.Windows.Forms.Form
	{
		#region InitializeComponent

		private void InitializeComponentPart4()
		{
			Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab15 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance160 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance161 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance162 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance163 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance164 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance165 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance166 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance167 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance171 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance172 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance173 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance174 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance175 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance176 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance177 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance178 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance182 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
			this.ultraLabel33.Text = "Password:";
			// 
			// _txtUserName
			// 
			appearance109.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this._txtUserName.Appearance = appearance109;
			this._txtUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this._txtUserName.Location = new System.Drawing.Point(23, 55);
			this._txtUserName.Name = "_txtUserName";
			this._txtUserName.Size = new System.Drawing.Size(202, 21);
			this._txtUserName.TabIndex = 6;
			// 
			// _txtPassword
			// 
			this._txtPassword.Location = new System.Drawing.Point(23, 116);
			this._txtPassword.Name = "_txtPassword";
			this._txtPassword.PasswordChar = '*';
			this._txtPassword.Size = new System.Drawing.Size(202, 21);
			this._txtPassword.TabIndex = 7;
			// 
			// ultraTabPageControl12
			// 
			this.ultraTabPageControl12.Controls.Add(this.ultraGroupBox23);
			this.ultraTabPageControl12.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl12.Name = "ultraTabPageControl12";
			this.ultraTabPageControl12.Size = new System.Drawing.Size(479, 143);
			// 
			// ultraGroupBox23
			// 
			this.ultraGroupBox23.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
			this.ultraGroupBox23.Controls.Add(this.ultraLabel23);
			this.ultraGroupBox23.Controls.Add(this.ultraTextEditor4);
			this.ultraGroupBox23.Controls.Add(this.ultraLabel24);
			this.ultraGroupBox23.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox23.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox23.Name = "ultraGroupBox23";
			this.ultraGroupBox23.Size = new System.Drawing.Size(479, 143);
			this.ultraGroupBox23.TabIndex = 0;
			// 
			// ultraLabel23
			// 
			this.ultraLabel23.Location = new System.Drawing.Point(167, 22);
			this.ultraLabel23.Name = "ultraLabel23";
			this.ultraLabel23.Size = new System.Drawing.Size(77, 23);
			this.ultraLabel23.TabIndex = 4;
			this.ultraLabel23.Text = "days";
			// 
			// ultraTextEditor4
			// 
			this.ultraTextEditor4.Location = new System.Drawing.Point(127, 20);
			this.ultraTextEditor4.Name = "ultraTextEditor4";
			this.ultraTextEditor4.Size = new System.Drawing.Size(34, 21);
			this.ultraTextEditor4.TabIndex = 3;
			this.ultraTextEditor4.Text = "1";
			// 
			// ultraLabel24
			// 
			this.ultraLabel24.Location = new System.Drawing.Point(34, 22);
			this.ultraLabel24.Name = "ultraLabel24";
			this.ultraLabel24.Size = new System.Drawing.Size(77, 23);
			this.ultraLabel24.TabIndex = 2;
			this.ultraLabel24.Text = "Recur every:";
			// 
			// ultraTabPageControl13
			// 
			this.ultraTabPageControl13.Controls.Add(this.ultraCheckEditor8);
			this.ultraTabPageControl13.Controls.Add(this.ultraCheckEditor9);
			this.ultraTabPageControl13.Controls.Add(this.ultraCheckEditor10);
			this.ultraTabPageControl13.Controls.Add(this.ultraCheckEditor11);
			this.ultraTabPageControl13.Controls.Add(this.ultraCheckEditor12);
			this.ultraTabPageControl13.Controls.Add(this.ultraCheckEditor13);
			this.ultraTabPageControl13.Controls.Add(this.ultraCheckEditor14);
			this.ultraTabPageControl13.Controls.Add(this.ultraLabel25);
			this.ultraTabPageControl13.Controls.Add(this.ultraTextEditor5);
			this.ultraTabPageControl13.Controls.Add(this.ultraLabel26);
			this.ultraTabPageControl13.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl13.Name = "ultraTabPageControl13";
			this.ultraTabPageControl13.Size = new System.Drawing.Size(479, 143);
			// 
			// ultraCheckEditor8
			// 
			this.ultraCheckEditor8.Location = new System.Drawing.Point(314, 59);
			this.ultraCheckEditor8.Name = "ultraCheckEditor8";
			this.ultraCheckEditor8.Size = new System.Drawing.Size(95, 22);
			this.ultraCheckEditor8.TabIndex = 14;
			this.ultraCheckEditor8.Text = "Wednesday";
			// 
			// ultraCheckEditor9
			// 
			this.ultraCheckEditor9.Location = new System.Drawing.Point(212, 95);
			this.ultraCheckEditor9.Name = "ultraCheckEditor9";
			this.ultraCheckEditor9.Size = new System.Drawing.Size(74, 22);
			this.ultraCheckEditor9.TabIndex = 13;
			this.ultraCheckEditor9.Text = "Saturday";
			// 
			// ultraCheckEditor10
			// 
			this.ultraCheckEditor10.Location = new System.Drawing.Point(117, 95);
			this.ultraCheckEditor10.Name = "ultraCheckEditor10";
			this.ultraCheckEditor10.Size = new System.Drawing.Size(74, 22);
			this.ultraCheckEditor10.TabIndex = 12;
			this.ultraCheckEditor10.Text = "Friday";
			// 
			// ultraCheckEditor11
			// 
			this.ultraCheckEditor11.Location = new System.Drawing.Point(212, 59);
			this.ultraCheckEditor11.Name = "ultraCheckEditor11";
			this.ultraCheckEditor11.Size = new System.Drawing.Size(74, 22);
			this.ultraCheckEditor11.TabIndex = 11;
			this.ultraCheckEditor11.Text = "Tuesday";
			// 
			// ultraCheckEditor12
			// 
			this.ultraCheckEditor12.Location = new System.Drawing.Point(117, 59);
			this.ultraCheckEditor12.Name = "ultraCheckEditor12";
			this.ultraCheckEditor12.Size = new System.Drawing.Size(74, 22);
			this.ultraCheckEditor12.TabIndex = 10;
			this.ultraCheckEditor12.Text = "Monday";
			// 
			// ultraCheckEditor13
			// 
			this.ultraCheckEditor13.Location = new System.Drawing.Point(26, 95);
			this.ultraCheckEditor13.Name = "ultraCheckEditor13";
			this.ultraCheckEditor13.Size = new System.Drawing.Size(74, 22);
			this.ultraCheckEditor13.TabIndex = 9;
			this.ultraCheckEditor13.Text = "Thursday";
			// 
			// ultraCheckEditor14
			// 
			this.ultraCheckEditor14.Location = new System.Drawing.Point(26, 59);
			this.ultraCheckEditor14.Name = "ultraCheckEditor14";
			this.ultraCheckEditor14.Size = new System.Drawing.Size(74, 22);
			this.ultraCheckEditor14.TabIndex = 8;
			this.ultraCheckEditor14.Text = "Sunday";
			// 
			// ultraLabel25
			// 
			this.ultraLabel25.Location = new System.Drawing.Point(157, 24);
			this.ultraLabel25.Name = "ultraLabel25";
			this.ultraLabel25.Size = new System.Drawing.Size(77, 23);
			this.ultraLabel25.TabIndex = 7;
			this.ultraLabel25.Text = "weeks on:";
			// 
			// ultraTextEditor5
			// 
			this.ultraTextEditor5.Location = new System.Drawing.Point(117, 22);
			this.ultraTextEditor5.Name = "ultraTextEditor5";
			this.ultraTextEditor5.Size = new System.Drawing.Size(34, 21);
			this.ultraTextEditor5.TabIndex = 6;
			this.ultraTextEditor5.Text = "1";
			// 
			// ultraLabel26
			// 
			this.ultraLabel26.Location = new System.Drawing.Point(24, 24);
			this.ultraLabel26.Name = "ultraLabel26";
			this.ultraLabel26.Size = new System.Drawing.Size(77, 23);
			this.ultraLabel26.TabIndex = 5;
			this.ultraLabel26.Text = "Recur every:";
			// 
			// ultraTabPageControl14
			// 
			this.ultraTabPageControl14.Controls.Add(this.ultraCombo7);
			this.ultraTabPageControl14.Controls.Add(this.ultraCombo8);
			this.ultraTabPageControl14.Controls.Add(this.ultraLabel27);
			this.ultraTabPageControl14.Controls.Add(this.ultraLabel28);
			this.ultraTabPageControl14.Controls.Add(this.ultraTextEditor6);
			this.ultraTabPageControl14.Controls.Add(this.ultraLabel29);
			this.ultraTabPageControl14.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl14.Name = "ultraTabPageControl14";
			this.ultraTabPageControl14.Size = new System.Drawing.Size(479, 143);
			// 
			// ultraCombo7
			// 
			this.ultraCombo7.AutoEdit = false;
			this.ultraCombo7.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			appearance127.BackColor = System.Drawing.SystemColors.Window;
			appearance127.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraCombo7.DisplayLayout.Appearance = appearance127;
			this.ultraCombo7.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraCombo7.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance128.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance128.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance128.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance128.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraCombo7.DisplayLayout.GroupByBox.Appearance = appearance128;
			appearance129.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraCombo7.DisplayLayout.GroupByBox.BandLabelAppearance = appearance129;
			this.ultraCombo7.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance130.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance130.BackColor2 = System.Drawing.SystemColors.Control;
			appearance130.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance130.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraCombo7.DisplayLayout.GroupByBox.PromptAppearance = appearance130;
			this.ultraCombo7.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraCombo7.DisplayLayout.MaxRowScrollRegions = 1;
			appearance131.BackColor = System.Drawing.SystemColors.Window;
			appearance131.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraCombo7.DisplayLayout.Override.ActiveCellAppearance = appearance131;
			appearance132.BackColor = System.Drawing.SystemColors.Highlight;
			appearance132.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraCombo7.DisplayLayout.Override.ActiveRowAppearance = appearance132;
			this.ultraCombo7.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraCombo7.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance133.BackColor = System.Drawing.SystemColors.Window;
			this.ultraCombo7.DisplayLayout.Override.CardAreaAppearance = appearance133;
			appearance134.BorderColor = System.Drawing.Color.Silver;
			appearance134.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraCombo7.DisplayLayout.Override.CellAppearance = appearance134;
			this.ultraCombo7.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			this.ultraCombo7.DisplayLayout.Override.CellPadding = 0;
			appearance135.BackColor = System.Drawing.SystemColors.Control;
			appearance135.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance135.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance135.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance135.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraCombo7.DisplayLayout.Override.GroupByRowAppearance = appearance135;
			appearance136.TextHAlignAsString = "Left";
			this.ultraCombo7.DisplayLayout.Override.HeaderAppearance = appearance136;
			this.ultraCombo7.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraCombo7.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance137.BackColor = System.Drawing.SystemColors.Window;
			appearance137.BorderColor = System.Drawing.Color.Silver;
			this.ultraCombo7.DisplayLayout.Override.RowAppearance = appearance137;
			this.ultraCombo7.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance138.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraCombo7.DisplayLayout.Override.TemplateAddRowAppearance = appearance138;
			this.ultraCombo7.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraCombo7.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraCombo7.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraCombo7.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.ultraCombo7.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.ultraCombo7.Location = new System.Drawing.Point(266, 83);
			this.ultraCombo7.Name = "ultraCombo7";
			this.ultraCombo7.Size = new System.Drawing.Size(168, 22);
			this.ultraCombo7.TabIndex = 13;
			// 
			// ultraCombo8
			// 
			this.ultraCombo8.AutoEdit = false;
			this.ultraCombo8.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			appearance139.BackColor = System.Drawing.SystemColors.Window;
			appearance139.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraCombo8.DisplayLayout.Appearance = appearance139;
			this.ultraCombo8.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraCombo8.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance140.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance140.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance140.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance140.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraCombo8.DisplayLayout.GroupByBox.Appearance = appearance140;
			appearance141.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraCombo8.DisplayLayout.GroupByBox.BandLabelAppearance = appearance141;
			this.ultraCombo8.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance142.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance142.BackColor2 = System.Drawing.SystemColors.Control;
			appearance142.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance142.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraCombo8.DisplayLayout.GroupByBox.PromptAppearance = appearance142;
			this.ultraCombo8.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraCombo8.DisplayLayout.MaxRowScrollRegions = 1;
			appearance143.BackColor = System.Drawing.SystemColors.Window;
			appearance143.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraCombo8.DisplayLayout.Override.ActiveCellAppearance = appearance143;
			appearance144.BackColor = System.Drawing.SystemColors.Highlight;
			appearance144.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraCombo8.DisplayLayout.Override.ActiveRowAppearance = appearance144;
			this.ultraCombo8.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraCombo8.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance145.BackColor = System.Drawing.SystemColors.Window;
			this.ultraCombo8.DisplayLayout.Override.CardAreaAppearance = appearance145;
			appearance146.BorderColor = System.Drawing.Color.Silver;
			appearance146.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraCombo8.DisplayLayout.Override.CellAppearance = appearance146;
			this.ultraCombo8.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			this.ultraCombo8.DisplayLayout.Override.CellPadding = 0;
			appearance147.BackColor = System.Drawing.SystemColors.Control;
			appearance147.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance147.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance147.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance147.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraCombo8.DisplayLayout.Override.GroupByRowAppearance = appearance147;
			appearance148.TextHAlignAsString = "Left";
			this.ultraCombo8.DisplayLayout.Override.HeaderAppearance = appearance148;
			this.ultraCombo8.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraCombo8.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance149.BackColor = System.Drawing.SystemColors.Window;
			appearance149.BorderColor = System.Drawing.Color.Silver;
			this.ultraCombo8.DisplayLayout.Override.RowAppearance = appearance149;
			this.ultraCombo8.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance150.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraCombo8.DisplayLayout.Override.TemplateAddRowAppearance = appearance150;
			this.ultraCombo8.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraCombo8.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraCombo8.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraCombo8.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.ultraCombo8.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.ultraCombo8.Location = new System.Drawing.Point(113, 83);
			this.ultraCombo8.Name = "ultraCombo8";
			this.ultraCombo8.Size = new System.Drawing.Size(125, 22);
			this.ultraCombo8.TabIndex = 12;
			// 
			// ultraLabel27
			// 
			this.ultraLabel27.Location = new System.Drawing.Point(43, 88);
			this.ultraLabel27.Name = "ultraLabel27";
			this.ultraLabel27.Size = new System.Drawing.Size(43, 23);
			this.ultraLabel27.TabIndex = 11;
			this.ultraLabel27.Text = "On";
			// 
			// ultraLabel28
			// 
			this.ultraLabel28.Location = new System.Drawing.Point(155, 25);
			this.ultraLabel28.Name = "ultraLabel28";
			this.ultraLabel28.Size = new System.Drawing.Size(115, 23);
			this.ultraLabel28.TabIndex = 10;
			this.ultraLabel28.Text = "of every month";
			// 
			// ultraTextEditor6
			// 
			this.ultraTextEditor6.Location = new System.Drawing.Point(115, 23);
			this.ultraTextEditor6.Name = "ultraTextEditor6";
			this.ultraTextEditor6.Size = new System.Drawing.Size(34, 21);
			this.ultraTextEditor6.TabIndex = 9;
			this.ultraTextEditor6.Text = "1";
			// 
			// ultraLabel29
			// 
			this.ultraLabel29.Location = new System.Drawing.Point(43, 25);
			this.ultraLabel29.Name = "ultraLabel29";
			this.ultraLabel29.Size = new System.Drawing.Size(50, 23);
			this.ultraLabel29.TabIndex = 8;
			this.ultraLabel29.Text = "On day";
			// 
			// _tabJobs
			// 
			this._tabJobs.Controls.Add(this.ultraTabSharedControlsPage1);
			this._tabJobs.Controls.Add(this.ultraTabPageControl1);
			this._tabJobs.Controls.Add(this.ultraTabPageControl2);
			this._tabJobs.Controls.Add(this.ultraTabPageControl3);
			this._tabJobs.Controls.Add(this.ultraTabPageControl4);
			this._tabJobs.Controls.Add(this.ultraTabPageControl5);
			this._tabJobs.Controls.Add(this.ultraTabPageControl6);
			this._tabJobs.Controls.Add(this.ultraTabPageControl7);
			this._tabJobs.Controls.Add(this.ultraTabPageControl11);
			this._tabJobs.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tabJobs.Location = new System.Drawing.Point(0, 0);
			this._tabJobs.Name = "_tabJobs";
			this._tabJobs.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this._tabJobs.Size = new System.Drawing.Size(657, 451);
			this._tabJobs.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
			this._tabJobs.TabIndex = 0;
			ultraTab8.TabPage = this.ultraTabPageControl1;
			ultraTab8.Text = "tab1";
			ultraTab9.TabPage = this.ultraTabPageControl2;
			ultraTab9.Text = "tab2";
			ultraTab10.TabPage = this.ultraTabPageControl3;
			ultraTab10.Text = "tab3";
			ultraTab11.TabPage = this.ultraTabPageControl4;
			ultraTab11.Text = "tab4";
			ultraTab12.TabPage = this.ultraTabPageControl5;
			ultraTab12.Text = "tab5";
			ultraTab13.TabPage = this.ultraTabPageControl6;
			ultraTab13.Text = "tab6";
			ultraTab14.TabPage = this.ultraTabPageControl7;
			ultraTab14.Text = "tab7";
			ultraTab15.TabPage = this.ultraTabPageControl11;
			ultraTab15.Text = "tab8";
			this._tabJobs.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11,
            ultraTab12,
            ultraTab13,
            ultraTab14,
            ultraTab15});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(657, 451);
			// 
			// ultraButton3
			// 
			this.ultraButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
			this.ultraButton3.Location = new System.Drawing.Point(631, 506);
			this.ultraButton3.Name = "ultraButton3";
			this.ultraButton3.Size = new System.Drawing.Size(109, 38);
			this.ultraButton3.TabIndex = 3;
			this.ultraButton3.Text = "Next";
			// 
			// ultraGroupBox6
			// 
			appearance151.BackColor = System.Drawing.Color.Transparent;
			this.ultraGroupBox6.Appearance = appearance151;
			this.ultraGroupBox6.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.WindowsXPCommandArea;
			appearance152.BorderColor = System.Drawing.Color.Black;
			this.ultraGroupBox6.ContentAreaAppearance = appearance152;
			this.ultraGroupBox6.Location = new System.Drawing.Point(20, 28);
			this.ultraGroupBox6.Name = "ultraGroupBox6";
			this.ultraGroupBox6.Size = new System.Drawing.Size(720, 472);
			this.ultraGroupBox6.TabIndex = 2;
			this.ultraGroupBox6.Text = "File Transfer";
			// 
			// ultraButton5
			// 
			this.ultraButton5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
			this.ultraButton5.Location = new System.Drawing.Point(735, 503);
			this.ultraButton5.Name = "ultraButton5";
			this.ultraButton5.Size = new System.Drawing.Size(109, 38);
			this.ultraButton5.TabIndex = 3;
			this.ultraButton5.Text = "Next";
			// 
			// ultraGroupBox9
			// 
			appearance153.BackColor = System.Drawing.Color.Transparent;
			this.ultraGroupBox9.Appearance = appearance153;
			this.ultraGroupBox9.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
			appearance154.BorderColor = System.Drawing.Color.Black;
			this.ultraGroupBox9.ContentAreaAppearance = appearance154;
			this.ultraGroupBox9.Controls.Add(this.ultraLabel5);
			this.ultraGroupBox9.Controls.Add(this.ultraListView5);
			this.ultraGroupBox9.Controls.Add(this.panel3);
			this.ultraGroupBox9.Location = new System.Drawing.Point(20, 28);
			this.ultraGroupBox9.Name = "ultraGroupBox9";
			this.ultraGroupBox9.Size = new System.Drawing.Size(824, 472);
			this.ultraGroupBox9.TabIndex = 2;
			this.ultraGroupBox9.Text = "File Transfer";
			// 
			// ultraLabel5
			// 
			appearance155.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ultraLabel5.Appearance = appearance155;
			this.ultraLabel5.Location = new System.Drawing.Point(496, 14);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(322, 22);
			this.ultraLabel5.TabIndex = 4;
			this.ultraLabel5.Text = "Selected Servers";
			// 
			// ultraListView5
			// 
			this.ultraListView5.Location = new System.Drawing.Point(496, 35);
			this.ultraListView5.Name = "ultraListView5";
			this.ultraListView5.Size = new System.Drawing.Size(322, 432);
			this.ultraListView5.TabIndex = 3;
			this.ultraListView5.Text = "ultraListView5";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.ultraCombo2);
			this.panel3.Controls.Add(this.ultraLabel6);
			this.panel3.Controls.Add(this.ultraListView6);
			this.panel3.Location = new System.Drawing.Point(5, 14);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(486, 513);
			this.panel3.TabIndex = 2;
			// 
			// ultraCombo2
			// 
			this.ultraCombo2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			appearance156.BackColor = System.Drawing.SystemColors.Window;
			appearance156.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraCombo2.DisplayLayout.Appearance = appearance156;
			this.ultraCombo2.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraCombo2.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance157.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance157.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance157.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance157.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraCombo2.DisplayLayout.GroupByBox.Appearance = appearance157;
			appearance158.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraCombo2.DisplayLayout.GroupByBox.BandLabelAppearance = appearance158;
			this.ultraCombo2.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance159.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance159.BackColor2 = System.Drawing.SystemColors.Control;
			appearance159.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance159.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraCombo2.DisplayLayout.GroupByBox.PromptAppearance = appearance159;
			this.ultraCombo2.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraCombo2.DisplayLayout.MaxRowScrollRegions = 1;
			appearance160.BackColor = System.Drawing.SystemColors.Window;
			appearance160.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraCombo2.DisplayLayout.Override.ActiveCellAppearance = appearance160;
			appearance161.BackColor = System.Drawing.SystemColors.Highlight;
			appearance161.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraCombo2.DisplayLayout.Override.ActiveRowAppearance = appearance161;
			this.ultraCombo2.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraCombo2.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance162.BackColor = System.Drawing.SystemColors.Window;
			this.ultraCombo2.DisplayLayout.Override.CardAreaAppearance = appearance162;
			appearance163.BorderColor = System.Drawing.Color.Silver;
			appearance163.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraCombo2.DisplayLayout.Override.CellAppearance = appearance163;
			this.ultraCombo2.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			this.ultraCombo2.DisplayLayout.Override.CellPadding = 0;
			appearance164.BackColor = System.Drawing.SystemColors.Control;
			appearance164.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance164.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance164.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance164.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraCombo2.DisplayLayout.Override.GroupByRowAppearance = appearance164;
			appearance165.TextHAlignAsString = "Left";
			this.ultraCombo2.DisplayLayout.Override.HeaderAppearance = appearance165;
			this.ultraCombo2.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraCombo2.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance166.BackColor = System.Drawing.SystemColors.Window;
			appearance166.BorderColor = System.Drawing.Color.Silver;
			this.ultraCombo2.DisplayLayout.Override.RowAppearance = appearance166;
			this.ultraCombo2.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance167.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraCombo2.DisplayLayout.Override.TemplateAddRowAppearance = appearance167;
			this.ultraCombo2.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraCombo2.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraCombo2.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraCombo2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
			this.ultraCombo2.Location = new System.Drawing.Point(100, 0);
			this.ultraCombo2.Name = "ultraCombo2";
			this.ultraCombo2.Size = new System.Drawing.Size(385, 22);
			this.ultraCombo2.TabIndex = 2;
			this.ultraCombo2.Text = "ultraCombo2";
			// 
			// ultraLabel6
			// 
			appearance168.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ultraLabel6.Appearance = appearance168;
			this.ultraLabel6.Location = new System.Drawing.Point(0, 0);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(486, 22);
			this.ultraLabel6.TabIndex = 1;
			this.ultraLabel6.Text = "Server";
			// 
			// ultraListView6
			// 
			this.ultraListView6.Location = new System.Drawing.Point(0, 21);
			this.ultraListView6.Name = "ultraListView6";
			this.ultraListView6.Size = new System.Drawing.Size(486, 432);
			this.ultraListView6.TabIndex = 0;
			this.ultraListView6.Text = "ultraListView6";
			// 
			// ultraButton6
			// 
			this.ultraButton6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
			this.ultraButton6.Location = new System.Drawing.Point(735, 503);
			this.ultraButton6.Name = "ultraButton6";
			this.ultraButton6.Size = new System.Drawing.Size(109, 38);
			this.ultraButton6.TabIndex = 3;
			this.ultraButton6.Text = "Next";
			// 
			// ultraGroupBox10
			// 
			appearance169.BackColor = System.Drawing.Color.Transparent;
			this.ultraGroupBox10.Appearance = appearance169;
			this.ultraGroupBox10.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
			appearance170.BorderColor = System.Drawing.Color.Black;
			this.ultraGroupBox10.ContentAreaAppearance = appearance170;
			this.ultraGroupBox10.Controls.Add(this.ultraLabel7);
			this.ultraGroupBox10.Controls.Add(this.ultraListView7);
			this.ultraGroupBox10.Controls.Add(this.panel4);
			this.ultraGroupBox10.Location = new System.Drawing.Point(20, 28);
			this.ultraGroupBox10.Name = "ultraGroupBox10";
			this.ultraGroupBox10.Size = new System.Drawing.Size(824, 472);
			this.ultraGroupBox10.TabIndex = 2;
			this.ultraGroupBox10.Text = "File Transfer";
			// 
			// ultraLabel7
			// 
			appearance171.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ultraLabel7.Appearance = appearance171;
			this.ultraLabel7.Location = new System.Drawing.Point(496, 14);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(322, 22);
			this.ultraLabel7.TabIndex = 4;
			this.ultraLabel7.Text = "Selected Servers";
			// 
			// ultraListView7
			// 
			this.ultraListView7.Location = new System.Drawing.Point(496, 35);
			this.ultraListView7.Name = "ultraListView7";
			this.ultraListView7.Size = new System.Drawing.Size(322, 432);
			this.ultraListView7.TabIndex = 3;
			this.ultraListView7.Text = "ultraListView7";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.ultraCombo3);
			this.panel4.Controls.Add(this.ultraLabel8);
			this.panel4.Controls.Add(this.ultraListView8);
			this.panel4.Location = new System.Drawing.Point(5, 14);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(486, 513);
			this.panel4.TabIndex = 2;
			// 
			// ultraCombo3
			// 
			this.ultraCombo3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			appearance172.BackColor = System.Drawing.SystemColors.Window;
			appearance172.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraCombo3.DisplayLayout.Appearance = appearance172;
			this.ultraCombo3.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraCombo3.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance173.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance173.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance173.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance173.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraCombo3.DisplayLayout.GroupByBox.Appearance = appearance173;
			appearance174.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraCombo3.DisplayLayout.GroupByBox.BandLabelAppearance = appearance174;
			this.ultraCombo3.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance175.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance175.BackColor2 = System.Drawing.SystemColors.Control;
			appearance175.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance175.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraCombo3.DisplayLayout.GroupByBox.PromptAppearance = appearance175;
			this.ultraCombo3.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraCombo3.DisplayLayout.MaxRowScrollRegions = 1;
			appearance176.BackColor = System.Drawing.SystemColors.Window;
			appearance176.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraCombo3.DisplayLayout.Override.ActiveCellAppearance = appearance176;
			appearance177.BackColor = System.Drawing.SystemColors.Highlight;
			appearance177.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraCombo3.DisplayLayout.Override.ActiveRowAppearance = appearance177;
			this.ultraCombo3.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraCombo3.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance178.BackColor = System.Drawing.SystemColors.Window;
			this.ultraCombo3.DisplayLayout.Override.CardAreaAppearance = appearance178;
			appearance179.BorderColor = System.Drawing.Color.Silver;
			appearance179.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraCombo3.DisplayLayout.Override.CellAppearance = appearance179;
			this.ultraCombo3.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			this.ultraCombo3.DisplayLayout.Override.CellPadding = 0;
			appearance180.BackColor = System.Drawing.SystemColors.Control;
			appearance180.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance180.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance180.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance180.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraCombo3.DisplayLayout.Override.GroupByRowAppearance = appearance180;
			appearance181.TextHAlignAsString = "Left";
			this.ultraCombo3.DisplayLayout.Override.HeaderAppearance = appearance181;
			this.ultraCombo3.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraCombo3.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance182.BackColor = System.Drawing.SystemColors.Window;
			appearance182.BorderColor = System.Drawing.Color.Silver;
			this.ultraCombo3.DisplayLayout.Override.RowAppearance = appearance182;
			this.ultraCombo3.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance183.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraCombo3.DisplayLayout.Override.TemplateAddRowAppearance = appearance183;
			this.ultraCombo3.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraCombo3.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraCombo3.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraCombo3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
			this.ultraCombo3.Location = new System.Drawing.Point(100, 0);
			this.ultraCombo3.Name = "ultraCombo3";
			this.ultraCombo3.Size = new System.Drawing.Size(385, 22);
			this.ultraCombo3.TabIndex = 2;
		}	
		#endregion
	}
}
