/*
 * Shows the transfer queue as a grid in a user control and lets the user act on queued files
 * through a right-click menu. The grid is bound to an UltraDataSource, and each row's Progress
 * cell is drawn with one shared progress bar. A right mouse press rebuilds the menu from the
 * selected rows and stores that row collection in every item's Tag. A click reads the rows back,
 * maps each one to the FTPFile held in its data row's Tag, and runs the chosen action on those
 * files or on the TransferQueue. Queue must be set before the first right-click, because building
 * the menu reads the queue's Paused flag.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.IGControls;

namespace Garvito.FTP.Client.Status
{
	/// <summary>
	///     The status pane on the bottom of the ftp client
	/// </summary>
	public class StatusPane : UserControl
	{
		private System.ComponentModel.IContainer components;
		private IGContextMenu _contextOptions;
		private UltraGrid _statusGrid;
        private UltraDataSource _statusData;
        /// <summary>
        /// Created here rather than in InitializeComponent, so the designer container never owns
        /// it; Dispose frees it separately. This single instance is the editor control for every
        /// row's Progress cell.
        /// </summary>
        private UltraProgressBar _progressBar = new UltraProgressBar();
        /// <summary>
        /// Set only through Queue and never read back by callers; the context menu reads its Paused
        /// flag, and the Remove All, Pause and Restart Queue items act on it.
        /// </summary>
        private TransferQueue _transferQueue;

		protected override void Dispose( bool disposing )
		{
			// Frees the designer-created components such as the data source. The progress bar is
			// not one of them, so it is disposed on its own below.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			if( disposing )
			{
				_progressBar.Dispose();
			}
			base.Dispose( disposing );
		}
        #region Windows Form Designer generated code
        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this._statusData = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this._contextOptions = new Infragistics.Win.IGControls.IGContextMenu();
            this._statusGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this._statusData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // _contextOptions
            // 
            this._contextOptions.ImageList = null;
            this._contextOptions.Style = Infragistics.Win.IGControls.MenuStyle.VS2005;
            // 
            // _statusGrid
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._statusGrid.DisplayLayout.Appearance = appearance1;
            this._statusGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this._statusGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._statusGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this._statusGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this._statusGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._statusGrid.DisplayLayout.MaxColScrollRegions = 1;
            this._statusGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._statusGrid.DisplayLayout.Override.ActiveCellAppearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.Highlight;
            appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._statusGrid.DisplayLayout.Override.ActiveRowAppearance = appearance4;
            this._statusGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this._statusGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._statusGrid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this._statusGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._statusGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._statusGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._statusGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this._statusGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this._statusGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._statusGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._statusGrid.DisplayLayout.Override.CellAppearance = appearance5;
            this._statusGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this._statusGrid.DisplayLayout.Override.CellPadding = 0;
            this._statusGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this._statusGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            this._statusGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            this._statusGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this._statusGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this._statusGrid.DisplayLayout.Override.RowAppearance = appearance8;
            this._statusGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this._statusGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._statusGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this._statusGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this._statusGrid.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this._statusGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this._statusGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._statusGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._statusGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this._statusGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._statusGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._statusGrid.Location = new System.Drawing.Point(0, 0);
            this._statusGrid.Name = "_statusGrid";
            this._statusGrid.Size = new System.Drawing.Size(915, 118);
            this._statusGrid.TabIndex = 7;
            this._statusGrid.Text = "ultraGrid1";
            this._statusGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this._statusGrid_MouseDown);
            this._statusGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this._statusGrid_InitializeRow);
            // 
            // StatusPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._statusGrid);
            this.Name = "StatusPane";
            this.Size = new System.Drawing.Size(915, 118);
            ((System.ComponentModel.ISupportInitialize)(this._statusData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        ///     Initializes the status pane and all of the local content
        /// </summary>
        public StatusPane() 
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //Apply context menu
            _statusGrid.ContextMenu=_contextOptions;

            // Both the unfilled and the filled part of the bar get black text.
            _progressBar.Appearance.ForeColor=Color.Black;
            _progressBar.FillAppearance.ForeColor=Color.Black;
        }

        /// <summary>
        ///     Sets or gets the datasource for this status panel
        /// </summary>
        public UltraDataSource DataSource
        {
            get
            {
                return _statusData;
            }
            set 
            {
                // A null value is still stored and returned by the getter, but the grid is rebound
                // only for a non-null value, so the grid keeps showing its previous source.
                _statusData=value;

                if(_statusData!=null)
                {
                    _statusGrid.DataSource=_statusData;
                    _statusGrid.InitializeRow += new InitializeRowEventHandler(_statusGrid_InitializeRow);
                }
            }
        }

        /// <summary>
        ///     Gets the UltraGrid which is housed in this status pane
        /// </summary>
        public UltraGrid Grid
        {
            get { return _statusGrid; }
        }

        /// <summary>
        ///     Sets the transfer queue object
        /// </summary>
        public TransferQueue Queue
        {
            set { _transferQueue=value; }
        }

        /// <summary>
        ///     Based on a collection of selected rows, a context menu is populated
        ///     which allows the users to manipulate the items in the queue without
        ///     affecting the ui history
        /// </summary>
        /// <param name="rows">Selected rows</param>
        private void PopulateGridContextMenu(SelectedRowsCollection rows)
        {
            // Stop and Restart begin enabled and are turned off by any selected file that does not
            // fit. Remove and the four move items stay enabled unless nothing is selected.
            bool stop=true;
            bool restart=true;
            bool remove=true;
            bool upDown=true;
            
            foreach(UltraGridRow row in rows)
            {
                // The data row is taken from the grid row's list object, so sorting the grid does
                // not change which file is read.
                UltraDataRow dataRow=(UltraDataRow)row.ListObject;
                FTPFile file=dataRow.Tag as FTPFile;
                // Rows whose data row has no FTPFile in its Tag do not affect Stop or Restart.
                // Example: one Transferring file and one Stopped file disable both, since each
                // file fails one of the two tests.
                if(file!=null)
                {
                    if(file.Status!=TransferStatus.Transferring)
                        stop=false;
                    if(file.Status!=TransferStatus.Stopped)
                        restart=false;
                }
            }
            // With an empty selection the loop never runs, so the flags are forced off here
            // instead.
            if(rows.Count==0)
            {
                stop=false;
                restart=false;
                remove=false;
                upDown=false;
            }
            // The menu is rebuilt on each right-click, so old items are cleared first to keep them
            // from piling up.
            _contextOptions.MenuItems.Clear();
            
            IGMenuItem menuItem=null;
            menuItem=new IGMenuItem("Remove From Queue",new EventHandler(MenuItem_Click));
            menuItem.Enabled=remove;
            // Every item carries the same row collection, which MenuItem_Click reads back. The
            // item text is the key its switch matches, so the two sets of strings must stay
            // identical.
            menuItem.Tag=rows;
            _contextOptions.MenuItems.Add(menuItem);
            
            // Remove All acts on the whole queue, so it stays enabled even with no selection.
            menuItem=new IGMenuItem("Remove All files",new EventHandler(MenuItem_Click));
            menuItem.Tag=rows;
            _contextOptions.MenuItems.Add(menuItem);
            
            menuItem=new IGMenuItem("Pause Queue",new EventHandler(MenuItem_Click));
            menuItem.Tag=rows;
            // Exactly one of Pause Queue and Restart Queue is enabled, depending on the queue's
            // Paused flag.
            if(_transferQueue.Paused==true)
                menuItem.Enabled=false;
            _contextOptions.MenuItems.Add(menuItem);
            
            menuItem=new IGMenuItem("Restart Queue",new EventHandler(MenuItem_Click));
            menuItem.Tag=rows;
            if(_transferQueue.Paused==false)
                menuItem.Enabled=false;
            _contextOptions.MenuItems.Add(menuItem);
            
            menuItem=new IGMenuItem("Stop",new EventHandler(MenuItem_Click));
            menuItem.Enabled=stop;
            menuItem.Tag=rows;
            _contextOptions.MenuItems.Add(menuItem);
            
            menuItem=new IGMenuItem("Restart",new EventHandler(MenuItem_Click));
            menuItem.Enabled=restart;
            menuItem.Tag=rows;
            _contextOptions.MenuItems.Add(menuItem);
            
            menuItem=new IGMenuItem("Move Up",new EventHandler(MenuItem_Click));
            menuItem.Enabled=upDown;
            menuItem.Tag=rows;
            _contextOptions.MenuItems.Add(menuItem);
            
            menuItem=new IGMenuItem("Move Down",new EventHandler(MenuItem_Click));
            menuItem.Enabled=upDown;
            menuItem.Tag=rows;
            _contextOptions.MenuItems.Add(menuItem);
            
            menuItem=new IGMenuItem("Move To Top",new EventHandler(MenuItem_Click));
            menuItem.Enabled=upDown;
            menuItem.Tag=rows;
            _contextOptions.MenuItems.Add(menuItem);
            
            menuItem=new IGMenuItem("Move To Bottom",new EventHandler(MenuItem_Click));
            menuItem.Enabled=upDown;
            menuItem.Tag=rows;
            _contextOptions.MenuItems.Add(menuItem);
        }
        /// <summary>
        ///     Intialize the item in the queue, so that a progress bar can be
        ///     populated for display in the status grid
        /// </summary>
        /// <param name="sender">UltraGrid</param>
        /// <param name="e">UltraGridInitializeRowEventArgs</param>
        private void _statusGrid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Looks up the row by index in the grid's top-level Rows and gives its Progress cell
            // the shared progress bar. Any exception is discarded, so row setup goes on without a
            // progress display.
            try{ _statusGrid.Rows[e.Row.Index].Cells["Progress"].EditorControl=_progressBar; }
            catch{}
        }
        /// <summary>
        ///     Event fired when the mouse is pressed down on the status panel
        ///     (used in populating the context menu)
        /// </summary>
        /// <param name="sender">UltraGrid</param>
        /// <param name="e">MouseEventArgs</param>
        private void _statusGrid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The menu is rebuilt only on a right-button press, before it opens, so its enabled
            // states match the selection at that moment.
            if(e.Button==MouseButtons.Right)
                PopulateGridContextMenu(_statusGrid.Selected.Rows);
        }

        /// <summary>
        ///     Delegate which handles the items which populate the aggregate
        ///     of rows and manipulates there position in the queue
        /// </summary>
        /// <param name="sender">MenuItem</param>
        /// <param name="e">EventArgs</param>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            IGMenuItem selectedItem=sender as IGMenuItem;
            if(selectedItem!=null)
            {
                //Get all the selected rows from the tag property of the menu item
                //This will be used to create a new collection out of
                SelectedRowsCollection selectedRows=selectedItem.Tag as SelectedRowsCollection;

                //Fill the aggregate of selected rows into an FTP File array
                FTPFile[] selectedFiles=new FTPFile[selectedRows.Count];

                int index=0;
                foreach(UltraGridRow row in selectedRows)
                {
                    // Same rule as in PopulateGridContextMenu: the data row is the grid row's list
                    // object.
                    UltraDataRow dataRow=(UltraDataRow)row.ListObject;
                    FTPFile file=dataRow.Tag as FTPFile;
                    if(file!=null)
                    {
                        selectedFiles[index]=file;
                        index++;
                    }
                }

                //Check which item we are performing the function on
                //and apply that function on all the rows aggregated.
                switch(selectedItem.Text)
                {
                    // Finished files are left alone. Waiting files are deleted, and files in any
                    // other state are aborted.
                    case "Remove From Queue":
                        foreach(FTPFile file in selectedFiles)
                        {
                            if(file!=null&&file.Status!=TransferStatus.Finished)
                            {
                                if(file.Status==TransferStatus.Waiting)
                                    file.Delete();
                                else
                                    file.Abort();
                            }
                        }
                        break;
                    case "Remove All files":
                        _transferQueue.RemoveAllQueueItems();
                        break;
                    case "Pause Queue":
                        _transferQueue.Paused=true;
                        break;
                    case "Restart Queue":
                        _transferQueue.Paused=false;
                        break;
                    // Stop and Restart skip only Finished files. The menu's enabled state is not
                    // checked again here.
                    case "Stop":
                        foreach(FTPFile file in selectedFiles)
                        {
                            if(file!=null&&file.Status!=TransferStatus.Finished)
                            {
                                file.Stop();
                            }
                        }
                        break;
                    case "Restart":
                        foreach(FTPFile file in selectedFiles)
                        {
                            if(file!=null&&file.Status!=TransferStatus.Finished)
                            {
                                file.Restart();
                            }
                        }
                        break;
                    case "Move Up":
                        {
                            // Files move one step each, in selection order. The selection is
                            // rebuilt only if at least one file was moved.
                            bool update=false;
                            foreach(FTPFile file in selectedFiles)
                            {
                                if(file!=null)
                                {
                                    file.Move(TransferAction.MoveUp,0);
                                    update=true;
                                }
                            }
                            if(update==true)
                            {
                                // After the moves, the selection is cleared and rebuilt by finding
                                // each file's current data row index with GetRowWithListIndex, so
                                // the highlight follows the moved items.
                                _statusGrid.ActiveRow=null;
                                _statusGrid.Selected.Rows.Clear();
                                foreach(FTPFile file in selectedFiles)
                                    if(file!=null)
                                        _statusGrid.Selected.Rows.Add(_statusGrid.Rows.GetRowWithListIndex(file.DataRow.Index));
                            }
                        }
                        break;
                    case "Move Down":
                        {
                            bool update=false;
                            // Walks the array from last to first, the reverse of Move Up. Example:
                            // three slots are visited as indices 2, 1, 0. Trailing null slots are
                            // reached first and skipped.
                            for(int i=selectedFiles.Length;i>0;i--)
                            {
                                if(selectedFiles[i-1]!=null)
                                {
                                    selectedFiles[i-1].Move(TransferAction.MoveDown,0);
                                    update=true;
                                }
                            }
                            if(update==true)
                            {
                                _statusGrid.ActiveRow=null;
                                _statusGrid.Selected.Rows.Clear();
                                foreach(FTPFile file in selectedFiles)
                                    if(file!=null)
                                        _statusGrid.Selected.Rows.Add(_statusGrid.Rows.GetRowWithListIndex(file.DataRow.Index));
                            }
                        }
                        break;
                    case "Move To Top":
                        {
                            bool update=false;
                            // Each moved file gets the next position as Move's second argument.
                            // Example: two files go to positions 0 and 1, so their relative
                            // selection order is kept at the top. The other moves pass 0.
                            int topIndex=0;
                            foreach(FTPFile file in selectedFiles)
                            {
                                if(file!=null)
                                {
                                    file.Move(TransferAction.MoveTop,topIndex);
                                    topIndex++;
                                    update=true;
                                }
                            }
                            if(update==true)
                            {
                                _statusGrid.ActiveRow=null;
                                _statusGrid.Selected.Rows.Clear();
                                foreach(FTPFile file in selectedFiles)
                                    if(file!=null)
                                        _statusGrid.Selected.Rows.Add(_statusGrid.Rows.GetRowWithListIndex(file.DataRow.Index));
                            }
                        }
                        break;
                    case "Move To Bottom":
                        {
                            bool update=false;
                            foreach(FTPFile file in selectedFiles)
                            {
                                if(file!=null)
                                {
                                    // Files are sent to the bottom one by one in selection order,
                                    // and the selection is then rebuilt the same way as for the
                                    // other moves.
                                    file.Move(TransferAction.MoveBottom,0);
                                    update=true;
                                }
                            }
                            if(update==true)
                            {
                                _statusGrid.ActiveRow=null;
                                _statusGrid.Selected.Rows.Clear();
                                foreach(FTPFile file in selectedFiles)
                                    if(file!=null)
                                        _statusGrid.Selected.Rows.Add(_statusGrid.Rows.GetRowWithListIndex(file.DataRow.Index));
                            }
                        }
                        break;
                    // Text that matches no case does nothing.
                    default:
                        break;
                }
            }
        }
	}
}
