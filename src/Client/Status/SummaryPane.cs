/*
 * Displays a bound data source in a grid and renders each row's "Total Progress" cell through one
 * shared progress bar. Assigning DataSource binds the grid and hooks row initialization, which
 * attaches the bar to each row's cell. The bar is disposed along with the control.
 */
using System;
using System.Windows.Forms;

using Garvito.FTP.Client;

namespace Garvito.FTP.Client.Status
{
    public partial class SummaryPane : UserControl
    {        
        /// <summary>
        /// One progress bar instance serves as the editor for the progress cell of every row.
        /// </summary>
        Infragistics.Win.UltraWinProgressBar.UltraProgressBar _progressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
           
        public SummaryPane()
        {
            InitializeComponent();
            _progressBar.Appearance.ForeColor = System.Drawing.Color.Black;
            _progressBar.FillAppearance.ForeColor = System.Drawing.Color.Black;
        }

        public Infragistics.Win.UltraWinDataSource.UltraDataSource DataSource
        {
            set 
            {
                _summaryData = value;

                // Assigning null clears only the stored field; the grid keeps its previous binding
                // and handler.
                if (_summaryData != null)
                {                    
                    _summaryGrid.DataSource = _summaryData;
                    _summaryGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(_summaryGrid_InitializeRow);
                }
            }
            get { return _summaryData; }
        }

        public Infragistics.Win.UltraWinGrid.UltraGrid Grid
        {
            get 
            {
                return _summaryGrid;
            }
        }

        private void _summaryGrid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Any exception while setting the editor is ignored, so that row keeps its default
            // editor and initialization continues.
            try
            {
                _summaryGrid.Rows[e.Row.Index].Cells["Total Progress"].EditorControl = _progressBar;
            }
            catch { }
        }
    }
}
