/*
 * Hosts a grid that displays a connection data source supplied by the caller and draws each row's
 * "Total Progress" cell with a progress bar. Setting DataSource binds the grid and hooks
 * InitializeRow, which attaches the progress bar as that cell's editor control whenever a row is
 * initialized. The grid is exposed so callers can work with it directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinProgressBar;

namespace Garvito.FTP.Client.Status
{
	/// <summary>
	/// Summary description for ConnectionPane.
	/// </summary>
	public class ConnectionPane : System.Windows.Forms.UserControl
	{
		#region Controls
		private Infragistics.Win.UltraWinGrid.UltraGrid _connectionGrid;
		private System.ComponentModel.IContainer components;

		#endregion

        UltraDataSource _connectionData;
        /// <summary>
        /// A single progress bar shared by all rows as their editor; it is not added to Controls,
        /// so Dispose frees it directly.
        /// </summary>
        UltraProgressBar _progressBar = new UltraProgressBar();

		public ConnectionPane()
		{
			InitializeComponent();

            // Text is drawn black on both the unfilled and the filled parts of the bar.
            _progressBar.Appearance.ForeColor = Color.Black;
            _progressBar.FillAppearance.ForeColor = Color.Black;
		}

        public UltraDataSource DataSource
        {
            get { return _connectionData; }
            set
            {
                _connectionData = value;
                // A null value is stored, but the grid stays bound to whatever it had before.
                if (_connectionData != null)
                {
                    _connectionGrid.DataSource = _connectionData;
                    _connectionGrid.InitializeRow += new InitializeRowEventHandler(_connectionGrid_InitializeRow);
                }
            }

        }

        public UltraGrid Grid
        {
            get { return _connectionGrid; }
        }

        void _connectionGrid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            try
            {
                // Any exception, such as one from a missing "Total Progress" column, is swallowed
                // so that row initialization continues.
                this._connectionGrid.Rows[e.Row.Index].Cells["Total Progress"].EditorControl = _progressBar;
            }
            catch
            {
            }
        }
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The progress bar comes from a field initializer rather than the designer, so
                // disposing components does not cover it.
                _progressBar.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._connectionGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this._connectionGrid)).BeginInit();
            
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();

            this.SuspendLayout();

            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._connectionGrid.DisplayLayout.Appearance = appearance1;
            this._connectionGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this._connectionGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._connectionGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this._connectionGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this._connectionGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._connectionGrid.DisplayLayout.MaxColScrollRegions = 1;
            this._connectionGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._connectionGrid.DisplayLayout.Override.ActiveCellAppearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.Highlight;
            appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._connectionGrid.DisplayLayout.Override.ActiveRowAppearance = appearance4;
            this._connectionGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this._connectionGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._connectionGrid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
            this._connectionGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._connectionGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._connectionGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._connectionGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this._connectionGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this._connectionGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._connectionGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._connectionGrid.DisplayLayout.Override.CellAppearance = appearance5;
            this._connectionGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this._connectionGrid.DisplayLayout.Override.CellPadding = 0;
            this._connectionGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this._connectionGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            this._connectionGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            this._connectionGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this._connectionGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this._connectionGrid.DisplayLayout.Override.RowAppearance = appearance8;
            this._connectionGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this._connectionGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._connectionGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this._connectionGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this._connectionGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
            this._connectionGrid.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.Default;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this._connectionGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this._connectionGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._connectionGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._connectionGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this._connectionGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this._connectionGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._connectionGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._connectionGrid.Location = new System.Drawing.Point(0, 0);
            this._connectionGrid.Name = "_connectionGrid";
            this._connectionGrid.Size = new System.Drawing.Size(1006, 150);
            this._connectionGrid.TabIndex = 8;
            this._connectionGrid.Text = "ultraGrid1";
            // 
            // ConnectionPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._connectionGrid);
            this.Name = "ConnectionPane";
            this.Size = new System.Drawing.Size(1006, 150);
            ((System.ComponentModel.ISupportInitialize)(this._connectionGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
