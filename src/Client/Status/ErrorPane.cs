/*
 * Wraps one docked, read-only UltraGrid whose look and behaviour are fixed by the designer method.
 * Callers hand in an UltraDataSource through DataSource, which binds it to the grid, and can reach
 * the grid itself through Grid for further setup.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;

namespace Garvito.FTP.Client.Status
{
	public class ErrorPane : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private UltraGrid _errorGrid;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			this._errorGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			((System.ComponentModel.ISupportInitialize)(this._errorGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// _errorGrid
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this._errorGrid.DisplayLayout.Appearance = appearance1;
			this._errorGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this._errorGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this._errorGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
			this._errorGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
			this._errorGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this._errorGrid.DisplayLayout.MaxColScrollRegions = 1;
			this._errorGrid.DisplayLayout.MaxRowScrollRegions = 1;
			appearance3.BackColor = System.Drawing.SystemColors.Window;
			appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
			this._errorGrid.DisplayLayout.Override.ActiveCellAppearance = appearance3;
			appearance4.BackColor = System.Drawing.SystemColors.Highlight;
			appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
			this._errorGrid.DisplayLayout.Override.ActiveRowAppearance = appearance4;
			this._errorGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this._errorGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this._errorGrid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
			this._errorGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this._errorGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this._errorGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this._errorGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			this._errorGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this._errorGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this._errorGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance5.BorderColor = System.Drawing.Color.Silver;
			appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this._errorGrid.DisplayLayout.Override.CellAppearance = appearance5;
			this._errorGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this._errorGrid.DisplayLayout.Override.CellPadding = 0;
			this._errorGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance6.BackColor = System.Drawing.SystemColors.Control;
			appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance6.BorderColor = System.Drawing.SystemColors.Window;
			this._errorGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
			appearance7.TextHAlignAsString = "Left";
			this._errorGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
			this._errorGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
			this._errorGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			this._errorGrid.DisplayLayout.Override.RowAppearance = appearance8;
			this._errorGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this._errorGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this._errorGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this._errorGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this._errorGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
			this._errorGrid.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
			appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
			this._errorGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
			this._errorGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this._errorGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this._errorGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this._errorGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this._errorGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this._errorGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._errorGrid.Location = new System.Drawing.Point(0, 0);
			this._errorGrid.Name = "_errorGrid";
			this._errorGrid.Size = new System.Drawing.Size(1006, 150);
			this._errorGrid.TabIndex = 8;
			this._errorGrid.Text = "ultraGrid1";
			// 
			// ErrorPane
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._errorGrid);
			this.Name = "ErrorPane";
			this.Size = new System.Drawing.Size(1006, 150);
			((System.ComponentModel.ISupportInitialize)(this._errorGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public ErrorPane()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private UltraDataSource _errorData = null;
		public UltraDataSource DataSource
		{
			get { return _errorData; }
			set
			{
				_errorData = value;

				// A null value is stored but not passed to the grid, so the grid keeps whatever
				// source it was bound to before.
				if(_errorData != null)
				{
					Grid.DataSource = _errorData;
				}
			}
		}

		public UltraGrid Grid { get { return _errorGrid; } }
	}
}
