// Stand-in for Infragistics.Win.UltraWinGrid (Infragistics WinForms, not served by any registry):
// UltraGrid is a virtual-mode DataGridView that shows the rows of its UltraDataSource live (child band
// columns are shown beside their parent row, from its first child row); UltraCombo is a ComboBox
// listing the rows of its UltraDataSource.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
	public enum AllowAddNew { Default, No, Yes, TemplateOnTop }
	public enum AllowColMoving { Default, NotAllowed, WithinGroup }
	public enum AllowColSizing { Default, Free, Synchronized }
	public enum AllowColSwapping { Default, NotAllowed, WithinBand }
	public enum AllowRowSummaries { Default, False, True }
	public enum AutoFitStyle { None, ResizeAllColumns }
	public enum ButtonDisplayStyle { Default, Always }
	public enum CellClickAction { Default, CellSelect, EditAndSelectText, RowSelect }
	public enum ColumnAutoSizeMode { Default, AllRowsInBand }
	public enum ColumnStyle { Default, Button, ProgressBar }
	public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
	public enum FixedRowIndicator { Default, None }
	public enum HeaderClickAction { Default, Select, SortMulti, SortSingle }
	public enum RowSizing { Default, Fixed }
	public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
	public enum ScrollStyle { Default, Immediate }
	public enum SelectType { Default, None, Single, Extended, ExtendedAutoDrag }
	public enum SummaryDisplayAreas { None = 0, Default = 1 }
	public enum TabNavigation { NextCell, NextControl }
	public enum UltraComboStyle { DropDown, DropDownList }
	public enum ViewStyle { MultiBand, SingleBand }
	public enum ViewStyleBand { Vertical, OutlookGroupBy }

	public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
	public class InitializeRowEventArgs : EventArgs
	{
		public InitializeRowEventArgs(UltraGridRow row) { Row = row; }
		public UltraGridRow Row { get; private set; }
	}
	public delegate void CellEventHandler(object sender, CellEventArgs e);
	public class CellEventArgs : EventArgs
	{
		public CellEventArgs(UltraGridCell cell) { Cell = cell; }
		public UltraGridCell Cell { get; private set; }
	}

	public class GroupByBox
	{
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance BandLabelAppearance { get; set; } = new Appearance();
		public Appearance PromptAppearance { get; set; } = new Appearance();
		public UIElementBorderStyle BorderStyle { get; set; }
	}

	public class UltraGridOverride
	{
		internal Action Changed;
		DefaultableBoolean _allowUpdate;
		SelectType _selectTypeRow;
		public DefaultableBoolean AllowUpdate { get { return _allowUpdate; } set { _allowUpdate = value; if (Changed != null) Changed(); } }
		public SelectType SelectTypeRow { get { return _selectTypeRow; } set { _selectTypeRow = value; if (Changed != null) Changed(); } }
		public AllowAddNew AllowAddNew { get; set; }
		public AllowColMoving AllowColMoving { get; set; }
		public AllowColSizing AllowColSizing { get; set; }
		public AllowColSwapping AllowColSwapping { get; set; }
		public DefaultableBoolean AllowDelete { get; set; }
		public DefaultableBoolean AllowRowFiltering { get; set; }
		public AllowRowSummaries AllowRowSummaries { get; set; }
		public UIElementBorderStyle BorderStyleCell { get; set; }
		public UIElementBorderStyle BorderStyleRow { get; set; }
		public UIElementButtonStyle ButtonStyle { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public int CellPadding { get; set; }
		public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
		public FixedRowIndicator FixedRowIndicator { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public HeaderStyle HeaderStyle { get; set; }
		public DefaultableBoolean RowSelectors { get; set; }
		public RowSizing RowSizing { get; set; }
		public SelectType SelectTypeCell { get; set; }
		public SelectType SelectTypeCol { get; set; }
		public SummaryDisplayAreas SummaryDisplayArea { get; set; }
		public Appearance ActiveCellAppearance { get; set; } = new Appearance();
		public Appearance ActiveRowAppearance { get; set; } = new Appearance();
		public Appearance CardAreaAppearance { get; set; } = new Appearance();
		public Appearance CellAppearance { get; set; } = new Appearance();
		public Appearance GroupByRowAppearance { get; set; } = new Appearance();
		public Appearance HeaderAppearance { get; set; } = new Appearance();
		public Appearance RowAppearance { get; set; } = new Appearance();
		public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
	}

	/// <summary>
	/// Only AutoFitStyle, Override.AllowUpdate and Override.SelectTypeRow reach the view in this
	/// stub; the other layout and override settings are stored but ignored, unlike Infragistics,
	/// where they change how the grid looks and behaves.
	/// </summary>
	public class UltraGridLayout
	{
		internal readonly UltraGrid Grid;
		AutoFitStyle _autoFit;
		internal UltraGridLayout(UltraGrid grid) { Grid = grid; Bands = new BandsCollection(this); Override.Changed = Refresh; }
		internal void Refresh() { if (Grid != null) Grid.Rebuild(); }
		public BandsCollection Bands { get; private set; }
		public BandsCollection BandsSerializer { get { return Bands; } }
		public UltraGridOverride Override { get; } = new UltraGridOverride();
		public GroupByBox GroupByBox { get; } = new GroupByBox();
		public Appearance Appearance { get; set; } = new Appearance();
		public AutoFitStyle AutoFitStyle { get { return _autoFit; } set { _autoFit = value; Refresh(); } }
		public UIElementBorderStyle BorderStyle { get; set; }
		public DefaultableBoolean CaptionVisible { get; set; }
		public int MaxColScrollRegions { get; set; }
		public int MaxRowScrollRegions { get; set; }
		public ScrollBounds ScrollBounds { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
		public TabNavigation TabNavigation { get; set; }
		public ViewStyle ViewStyle { get; set; }
		public ViewStyleBand ViewStyleBand { get; set; }
	}

	public class BandsCollection : IEnumerable
	{
		readonly UltraGridLayout _layout;
		readonly List<UltraGridBand> _list = new List<UltraGridBand>();
		internal BandsCollection(UltraGridLayout layout) { _layout = layout; }
		public int Count { get { return _list.Count; } }
		public UltraGridBand this[int index] { get { while (_list.Count <= index) _list.Add(new UltraGridBand("Band " + _list.Count, _list.Count - 1) { Layout = _layout }); return _list[index]; } }
		// A designer band for the root replaces the root band made when the data source was bound.
		public void Add(UltraGridBand band)
		{
			band.Layout = _layout;
			if (band.ParentIndex < 0 && _list.Count > 0) _list[0] = band; else _list.Add(band);
			_layout.Refresh();
		}
		public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
	}

	public class UltraGridBand : SubObjectBase
	{
		public UltraGridBand(string key, int parentIndex) { Key = key; ParentIndex = parentIndex; Columns = new ColumnsCollection(this); }
		public string Key { get; set; }
		internal int ParentIndex;
		internal UltraGridLayout Layout;
		public ColumnsCollection Columns { get; private set; }
		public bool ColHeadersVisible { get; set; } = true;
	}

	public class ColumnsCollection : IEnumerable
	{
		readonly UltraGridBand _band;
		readonly List<UltraGridColumn> _list = new List<UltraGridColumn>();
		internal ColumnsCollection(UltraGridBand band) { _band = band; }
		public int Count { get { return _list.Count; } }
		public UltraGridColumn this[int index] { get { return _list[index]; } }
		public UltraGridColumn this[string key] { get { return _list.Find(c => c.Key == key) ?? Add(key); } }
		internal UltraGridColumn Add(string key) { var c = new UltraGridColumn(key); AddRange(new object[] { c }); return c; }
		public void AddRange(object[] columns) { foreach (UltraGridColumn c in columns) { c.Band = _band; _list.Add(c); } }
		public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
	}

	public class ColumnHeader
	{
		readonly UltraGridColumn _col;
		string _caption;
		internal ColumnHeader(UltraGridColumn col) { _col = col; }
		public string Caption { get { return _caption ?? _col.Key; } set { _caption = value; _col.Apply(); } }
		public int VisiblePosition { get; set; } = -1;
		public Appearance Appearance { get; set; } = new Appearance();
	}

	public class UltraGridColumn : SubObjectBase
	{
		bool _hidden;
		int _width;
		ColumnStyle _style;
		internal UltraGridBand Band;
		internal UltraDataBand DataBand;
		internal DataGridViewColumn Col;
		internal Control Editor;
		internal bool ReadOnly;
		public UltraGridColumn(string key) { Key = key; Header = new ColumnHeader(this); }
		public string Key { get; private set; }
		public ColumnHeader Header { get; private set; }
		public bool Hidden { get { return _hidden; } set { _hidden = value; Apply(); } }
		public int Width { get { return Col != null ? Col.Width : _width; } set { _width = value; Apply(); } }
		public int MinWidth { get; set; }
		public ColumnStyle Style { get { return _style; } set { _style = value; if (Grid != null) Grid.Rebuild(); } }
		public Activation CellActivation { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
		public Appearance CellAppearance { get; set; } = new Appearance();
		public Appearance CellButtonAppearance { get; set; } = new Appearance();
		internal UltraGrid Grid { get { return Band != null && Band.Layout != null ? Band.Layout.Grid : null; } }
		internal bool IsProgress { get { return Editor != null || _style == ColumnStyle.ProgressBar; } }
		internal void Apply()
		{
			if (Col == null) return;
			Col.HeaderText = Header.Caption;
			Col.Visible = !_hidden;
			if (_width > 0) { Col.Width = _width; Col.FillWeight = _width; }
			Col.ReadOnly = ReadOnly || CellActivation != Activation.AllowEdit;
		}
	}

	public class UltraGridRow : SubObjectBase
	{
		readonly UltraGrid _grid;
		internal UltraGridRow(UltraGrid grid, UltraDataRow row) { _grid = grid; ListObject = row; }
		public UltraDataRow ListObject { get; private set; }
		public int Index { get { return ListObject.Index; } }
		public CellsCollection Cells { get { return new CellsCollection(this, _grid); } }
		public bool Selected
		{
			get { int i = Index; return _grid != null && i >= 0 && i < _grid.View.RowCount && _grid.View.Rows[i].Selected; }
			set { int i = Index; if (_grid != null && i >= 0 && i < _grid.View.RowCount) _grid.View.Rows[i].Selected = value; }
		}
		/// <summary>
		/// Removes the row from its data source without asking, unlike Infragistics, whose Delete()
		/// first shows a prompt for the user to confirm.
		/// </summary>
		public void Delete() { if (ListObject.ParentCollection != null) ListObject.ParentCollection.Remove(ListObject); }
		public override bool Equals(object obj) { var r = obj as UltraGridRow; return r != null && r.ListObject == ListObject; }
		public override int GetHashCode() { return ListObject.GetHashCode(); }
	}

	public class CellsCollection
	{
		readonly UltraGridRow _row;
		readonly UltraGrid _grid;
		internal CellsCollection(UltraGridRow row, UltraGrid grid) { _row = row; _grid = grid; }
		public UltraGridCell this[string key]
		{
			get
			{
				var col = _grid != null ? _grid.FindColumn(key) : new UltraGridColumn(key);
				if (col == null) throw new ArgumentException("No column " + key);
				return new UltraGridCell(_row, col);
			}
		}
	}

	public class UltraGridCell : SubObjectBase
	{
		internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }
		public UltraGridRow Row { get; private set; }
		public UltraGridColumn Column { get; private set; }
		public object Value { get { return UltraGrid.GetValue(Row.ListObject, Column); } set { UltraGrid.SetValue(Row.ListObject, Column, value); } }
		public Control EditorControl
		{
			get { return Column.Editor; }
			set { Column.Editor = value; if (Column.Grid != null) Column.Grid.View.Invalidate(); }
		}
	}

	public class SelectedRowsCollection : IEnumerable
	{
		readonly UltraGrid _grid;
		readonly List<UltraGridRow> _list = new List<UltraGridRow>();
		internal SelectedRowsCollection(UltraGrid grid)
		{
			_grid = grid;
			var rows = grid.Source != null ? grid.Source.Rows : null;
			for (int i = 0; rows != null && i < grid.View.RowCount && i < rows.Count; i++)
				if (grid.View.Rows.GetRowState(i).HasFlag(DataGridViewElementStates.Selected)) _list.Add(new UltraGridRow(grid, rows[i]));
		}
		public int Count { get { return _list.Count; } }
		public UltraGridRow this[int index] { get { return _list[index]; } }
		public void Add(UltraGridRow row) { _list.Add(row); row.Selected = true; }
		public void Clear() { _list.Clear(); _grid.View.ClearSelection(); }
		public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
	}

	public class Selected
	{
		internal Selected(UltraGrid grid) { Rows = new SelectedRowsCollection(grid); }
		public SelectedRowsCollection Rows { get; private set; }
	}

	public class RowsCollection : IEnumerable
	{
		readonly UltraGrid _grid;
		readonly UltraDataSource _src;
		internal RowsCollection(UltraGrid grid, UltraDataSource src) { _grid = grid; _src = src; }
		public int Count { get { return _src != null ? _src.Rows.Count : 0; } }
		public UltraGridRow this[int index] { get { return new UltraGridRow(_grid, _src.Rows[index]); } }
		// The stand-in shows rows in list order, so a list index is also the row's position.
		public UltraGridRow GetRowWithListIndex(int listIndex) { return this[listIndex]; }
		public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
	}

	public class UltraGrid : UltraControlBase
	{
		internal readonly DataGridView View = new DataGridView();
		internal UltraDataSource Source;
		object _dataSource;
		bool _initializing;
		public UltraGrid()
		{
			DisplayLayout = new UltraGridLayout(this);
			View.Dock = DockStyle.Fill;
			View.VirtualMode = true;
			// Rows are never added from the view, whatever Override.AllowAddNew says, unlike
			// Infragistics, where TemplateOnTop shows a template add-row.
			View.AllowUserToAddRows = View.AllowUserToDeleteRows = View.AllowUserToResizeRows = false;
			View.RowHeadersVisible = false;
			View.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			View.ReadOnly = true;
			View.CellValueNeeded += (s, e) =>
			{
				var c = (UltraGridColumn)View.Columns[e.ColumnIndex].Tag;
				if (Source == null || e.RowIndex >= Source.Rows.Count) return;
				var v = GetValue(Source.Rows[e.RowIndex], c);
				e.Value = v == null && c.Style == ColumnStyle.Button ? c.Key : Convert.ToString(v);
			};
			View.CellValuePushed += (s, e) =>
			{
				if (Source != null && e.RowIndex < Source.Rows.Count) SetValue(Source.Rows[e.RowIndex], (UltraGridColumn)View.Columns[e.ColumnIndex].Tag, e.Value);
			};
			View.CellPainting += PaintProgress;
			View.CellContentClick += (s, e) =>
			{
				if (e.RowIndex < 0 || Source == null || e.RowIndex >= Source.Rows.Count) return;
				var c = (UltraGridColumn)View.Columns[e.ColumnIndex].Tag;
				if (c.Style == ColumnStyle.Button && ClickCellButton != null)
					ClickCellButton(this, new CellEventArgs(new UltraGridCell(new UltraGridRow(this, Source.Rows[e.RowIndex]), c)));
			};
			View.Click += (s, e) => OnClick(e);
			View.DoubleClick += (s, e) => OnDoubleClick(e);
			View.MouseDown += (s, e) => OnMouseDown(e);
			View.MouseUp += (s, e) => OnMouseUp(e);
			View.KeyDown += (s, e) => OnKeyDown(e);
			View.KeyUp += (s, e) => OnKeyUp(e);
			Controls.Add(View);
		}

		public event InitializeRowEventHandler InitializeRow;
		public event CellEventHandler ClickCellButton;
		public UltraGridLayout DisplayLayout { get; private set; }
		public string DataMember { get; set; }
		public object DataSource
		{
			get { return _dataSource; }
			set
			{
				if (Source != null) Source.Changed -= OnSourceChanged;
				_dataSource = value;
				// Only an UltraDataSource is read, so any other source, such as a DataTable or a
				// list, leaves the grid empty in this stub, unlike Infragistics, which binds to
				// those as well.
				Source = value as UltraDataSource;
				if (Source != null) Source.Changed += OnSourceChanged;
				Rebuild();
			}
		}
		public void SetDataBinding(object dataSource, string dataMember) { DataMember = dataMember; DataSource = dataSource; }
		public RowsCollection Rows { get { return new RowsCollection(this, Source); } }
		/// <summary>
		/// Each read builds a new snapshot of the rows selected in the view, so a collection kept
		/// from earlier does not follow later selection changes, unlike Infragistics, whose
		/// Selected.Rows tracks the selection.
		/// </summary>
		public Selected Selected { get { return new Selected(this); } }
		public UltraGridRow ActiveRow
		{
			get
			{
				int i = View.CurrentCellAddress.Y;
				return Source != null && i >= 0 && i < Source.Rows.Count ? new UltraGridRow(this, Source.Rows[i]) : null;
			}
			set
			{
				int i = value != null ? value.Index : -1, c = 0;
				while (c < View.Columns.Count && !View.Columns[c].Visible) c++;
				View.CurrentCell = i >= 0 && c < View.Columns.Count && i < View.RowCount ? View[c, i] : null;
			}
		}
		public override ContextMenu ContextMenu { get { return base.ContextMenu; } set { base.ContextMenu = value; View.ContextMenu = value; } }
		public override ContextMenuStrip ContextMenuStrip { get { return base.ContextMenuStrip; } set { base.ContextMenuStrip = value; View.ContextMenuStrip = value; } }
		public override void BeginInit() { _initializing = true; }
		public override void EndInit() { _initializing = false; Rebuild(); }
		// Changes made on other threads before the handle existed were not shown yet.
		protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Resync(); }

		internal static object GetValue(UltraDataRow row, UltraGridColumn c)
		{
			if (c.DataBand == null || c.DataBand == row.Band) return row[c.Key];
			var kids = row.GetChildRows(c.DataBand.Key);
			return kids != null && kids.Count > 0 ? kids[0][c.Key] : null;
		}
		internal static void SetValue(UltraDataRow row, UltraGridColumn c, object value)
		{
			if (c.DataBand == null || c.DataBand == row.Band) { row[c.Key] = value; return; }
			var kids = row.GetChildRows(c.DataBand.Key);
			if (kids != null && kids.Count > 0) kids[0][c.Key] = value;
		}

		internal UltraGridColumn FindColumn(string key)
		{
			foreach (DataGridViewColumn col in View.Columns) if (((UltraGridColumn)col.Tag).Key == key) return (UltraGridColumn)col.Tag;
			return null;
		}

		// Builds the view's columns from the data source's bands (root, then child bands) and the layout's column settings.
		internal void Rebuild()
		{
			if (_initializing || DisplayLayout == null) return;
			if (InvokeRequired) { if (IsHandleCreated) BeginInvoke((Action)Rebuild); return; }
			var ov = DisplayLayout.Override;
			View.ReadOnly = ov.AllowUpdate != DefaultableBoolean.True;
			View.MultiSelect = ov.SelectTypeRow != SelectType.Single;
			View.AutoSizeColumnsMode = DisplayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			View.Rows.Clear();
			while (View.Columns.Count > 0) { ((UltraGridColumn)View.Columns[0].Tag).Col = null; View.Columns.RemoveAt(0); }
			if (Source == null) return;
			var dataBands = new List<UltraDataBand> { Source.Band };
			// Only the root's direct child bands get columns, so grandchild bands are left out,
			// unlike Infragistics, which can show every level of bands.
			foreach (UltraDataBand b in Source.Band.ChildBands) dataBands.Add(b);
			// Columns go in band order, then by the header's VisiblePosition where one is set.
			var cols = new List<KeyValuePair<int, UltraGridColumn>>();
			for (int bi = 0; bi < dataBands.Count; bi++)
			{
				var band = DisplayLayout.Bands[bi];
				if (bi == 0 && band.Key != null && band.Key.StartsWith("Band ")) band.Key = Source.Band.Key;
				foreach (UltraDataColumn dc in dataBands[bi].Columns)
				{
					var c = band.Columns[dc.Key];
					c.DataBand = dataBands[bi];
					c.ReadOnly = dc.ReadOnly == DefaultableBoolean.True;
					int vp = c.Header.VisiblePosition;
					cols.Add(new KeyValuePair<int, UltraGridColumn>(bi * 100000 + (vp >= 0 ? vp : 50000 + cols.Count), c));
				}
			}
			cols.Sort((a, b) => a.Key.CompareTo(b.Key));
			foreach (var kv in cols)
			{
				var c = kv.Value;
				DataGridViewColumn col = c.Style == ColumnStyle.Button ? new DataGridViewButtonColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
				col.Name = c.Key;
				col.Tag = c;
				// Columns are never sortable in this stub, so HeaderClickAction has no effect,
				// unlike Infragistics, where SortSingle or SortMulti sort the rows on a header
				// click.
				col.SortMode = DataGridViewColumnSortMode.NotSortable;
				c.Col = col;
				View.Columns.Add(col);
				c.Apply();
			}
			Resync();
		}

		void Resync()
		{
			if (Source == null || View.Columns.Count == 0) return;
			int old = View.RowCount;
			if (old != Source.Rows.Count) View.RowCount = Source.Rows.Count;
			View.Invalidate();
			for (int i = old; i < Source.Rows.Count; i++) RaiseInitializeRow(i);
		}

		void RaiseInitializeRow(int i)
		{
			if (InitializeRow != null && i < Source.Rows.Count) InitializeRow(this, new InitializeRowEventArgs(new UltraGridRow(this, Source.Rows[i])));
		}

		void OnSourceChanged(int op, int index, UltraDataRow row)
		{
			if (_initializing) return;
			if (InvokeRequired) { if (IsHandleCreated) BeginInvoke((Action)(op == 0 ? (Action)Rebuild : Resync)); return; }
			if (op == 0) { Rebuild(); return; }
			if (View.Columns.Count == 0) return;
			if (op == 4) View.Rows.Clear();
			if (op == 1 && index <= View.RowCount) { View.Rows.Insert(index, 1); RaiseInitializeRow(index); }
			else if (op == 2 && index < View.RowCount) View.Rows.RemoveAt(index);
			else if (op == 3) { int i = row.Index; if (i >= 0 && i < View.RowCount) View.InvalidateRow(i); return; }
			if (View.RowCount != Source.Rows.Count) Resync();
		}

		void PaintProgress(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0 || Source == null || e.RowIndex >= Source.Rows.Count) return;
			var c = (UltraGridColumn)View.Columns[e.ColumnIndex].Tag;
			// Any column given an EditorControl is drawn as a 0 to 100 progress bar here, whatever
			// that control is, unlike Infragistics, which renders and edits the cell with the
			// assigned editor.
			if (!c.IsProgress) return;
			double v;
			try { v = Convert.ToDouble(GetValue(Source.Rows[e.RowIndex], c) ?? 0); } catch (Exception) { v = 0; }
			v = Math.Max(0, Math.Min(100, v));
			e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) != 0);
			var r = e.CellBounds;
			r.Inflate(-2, -2);
			e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
			e.Graphics.FillRectangle(Brushes.LightGreen, r.X + 1, r.Y + 1, (int)((r.Width - 1) * v / 100), r.Height - 1);
			TextRenderer.DrawText(e.Graphics, (int)v + "%", e.CellStyle.Font, r, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			e.Handled = true;
		}
	}

	public class UltraCombo : UltraControlBase
	{
		readonly ComboBox _box = new ComboBox();
		UltraDataSource _source;
		object _dataSource;
		bool _loading;
		public UltraCombo()
		{
			DisplayLayout = new UltraGridLayout(null);
			_box.Dock = DockStyle.Fill;
			_box.DropDownStyle = ComboBoxStyle.DropDown;
			_box.SelectedIndexChanged += (s, e) => { if (!_loading) OnValueChanged(e); };
			_box.TextUpdate += (s, e) => { if (!_loading) OnValueChanged(e); };
			_box.TextChanged += (s, e) => OnTextChanged(e);
			Controls.Add(_box);
			Height = _box.Height;
		}
		public event EventHandler ValueChanged;
		protected virtual void OnValueChanged(EventArgs e) { if (ValueChanged != null) ValueChanged(this, e); }
		public UltraGridLayout DisplayLayout { get; private set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
		public CharacterCasing CharacterCasing { get; set; }
		public bool AutoEdit { get; set; }
		public string DataMember { get; set; }
		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }
		public UltraComboStyle DropDownStyle
		{
			get { return _box.DropDownStyle == ComboBoxStyle.DropDownList ? UltraComboStyle.DropDownList : UltraComboStyle.DropDown; }
			set { _box.DropDownStyle = value == UltraComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
		}
		public object DataSource
		{
			get { return _dataSource; }
			set
			{
				if (_source != null) _source.Changed -= OnSourceChanged;
				_dataSource = value;
				_source = value as UltraDataSource;
				if (_source != null) _source.Changed += OnSourceChanged;
				Reload();
			}
		}
		public void SetDataBinding(object dataSource, string dataMember) { DataMember = dataMember; DataSource = dataSource; }
		public RowsCollection Rows { get { return new RowsCollection(null, _source); } }
		public UltraGridRow SelectedRow
		{
			get { int i = _box.SelectedIndex; return _source != null && i >= 0 && i < _source.Rows.Count ? new UltraGridRow(null, _source.Rows[i]) : null; }
			set { _box.SelectedIndex = value != null ? value.Index : -1; }
		}
		public object Value
		{
			get { var r = SelectedRow; return r != null ? Cell(r.ListObject, ValueMember) : (_box.Text.Length > 0 ? _box.Text : null); }
			set
			{
				int found = -1;
				for (int i = 0; _source != null && i < _source.Rows.Count && found < 0; i++)
					if (Equals(Cell(_source.Rows[i], ValueMember), value) || (value != null && Convert.ToString(Cell(_source.Rows[i], ValueMember)) == value.ToString())) found = i;
				if (found >= 0 || _box.DropDownStyle == ComboBoxStyle.DropDownList) _box.SelectedIndex = found;
				else { _box.SelectedIndex = -1; _box.Text = value != null ? value.ToString() : ""; }
			}
		}
		public override string Text
		{
			get { return _box.Text; }
			set
			{
				int i = _box.FindStringExact(value ?? "");
				if (i >= 0 || _box.DropDownStyle == ComboBoxStyle.DropDownList) _box.SelectedIndex = i;
				else _box.Text = value;
			}
		}
		public override void BeginInit() { }
		public override void EndInit() { Reload(); }

		object Cell(UltraDataRow row, string member)
		{
			return string.IsNullOrEmpty(member) ? (row.Band != null && row.Band.Columns.Count > 0 ? row[0] : null) : row[member];
		}

		void OnSourceChanged(int op, int index, UltraDataRow row)
		{
			if (InvokeRequired) { if (IsHandleCreated) BeginInvoke((Action)Reload); } else Reload();
		}

		void Reload()
		{
			_loading = true;
			object value = SelectedRow != null ? Value : null;
			_box.Items.Clear();
			// Only each row's DisplayMember text goes into the list, unlike Infragistics'
			// UltraCombo, which drops down a grid showing the band's columns.
			if (_source != null) foreach (UltraDataRow r in _source.Rows) _box.Items.Add(Convert.ToString(Cell(r, DisplayMember)));
			_loading = false;
			if (value != null) { _loading = true; Value = value; _loading = false; }
		}
	}
}
