namespace Garvito.FTP.Client.Status
{
    partial class SummaryPane
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _progressBar.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._summaryGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this._summaryGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // _summaryGrid
            // 
            this._summaryGrid.DisplayLayout.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this._summaryGrid.DisplayLayout.Appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._summaryGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this._summaryGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._summaryGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this._summaryGrid.DisplayLayout.GroupByBox.BandLabelAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this._summaryGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._summaryGrid.DisplayLayout.MaxColScrollRegions = 1;
            this._summaryGrid.DisplayLayout.MaxRowScrollRegions = 1;
            this._summaryGrid.DisplayLayout.Override.ActiveCellAppearance.BackColor = System.Drawing.SystemColors.Window;
            this._summaryGrid.DisplayLayout.Override.ActiveCellAppearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this._summaryGrid.DisplayLayout.Override.ActiveRowAppearance.BackColor = System.Drawing.SystemColors.Highlight;
            this._summaryGrid.DisplayLayout.Override.ActiveRowAppearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._summaryGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnTop;
            this._summaryGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinGroup;
            this._summaryGrid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this._summaryGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
            this._summaryGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._summaryGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._summaryGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this._summaryGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this._summaryGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._summaryGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._summaryGrid.DisplayLayout.Override.CellAppearance.BorderColor = System.Drawing.Color.Silver;
            this._summaryGrid.DisplayLayout.Override.CellAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._summaryGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this._summaryGrid.DisplayLayout.Override.CellPadding = 0;
            this._summaryGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this._summaryGrid.DisplayLayout.Override.GroupByRowAppearance.BackColor = System.Drawing.SystemColors.Control;
            this._summaryGrid.DisplayLayout.Override.GroupByRowAppearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this._summaryGrid.DisplayLayout.Override.GroupByRowAppearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            this._summaryGrid.DisplayLayout.Override.GroupByRowAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this._summaryGrid.DisplayLayout.Override.GroupByRowAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this._summaryGrid.DisplayLayout.Override.HeaderAppearance.TextHAlignAsString = "Left";
            this._summaryGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this._summaryGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this._summaryGrid.DisplayLayout.Override.RowAppearance.BackColor = System.Drawing.SystemColors.Window;
            this._summaryGrid.DisplayLayout.Override.RowAppearance.BorderColor = System.Drawing.Color.Silver;
            this._summaryGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this._summaryGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._summaryGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._summaryGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._summaryGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this._summaryGrid.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            this._summaryGrid.DisplayLayout.Override.TemplateAddRowAppearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this._summaryGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._summaryGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._summaryGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;
            this._summaryGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this._summaryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._summaryGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._summaryGrid.Location = new System.Drawing.Point(0, 0);
            this._summaryGrid.Name = "_summaryGrid";
            this._summaryGrid.Size = new System.Drawing.Size(1006, 150);
            this._summaryGrid.TabIndex = 8;
            this._summaryGrid.Text = "ultraGrid1";
            // 
            // SummaryPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._summaryGrid);
            this.Name = "SummaryPane";
            this.Size = new System.Drawing.Size(1006, 150);
            ((System.ComponentModel.ISupportInitialize)(this._summaryGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid _summaryGrid;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource _summaryData;
    }
}
