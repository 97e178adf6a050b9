// Stand-in for Infragistics.Win.UltraWinDataSource (Infragistics WinForms, not served by any registry):
// an in-memory table of bands, columns and rows that tells the grids bound to it about every change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDataSource
{
	public class UltraDataSource : Component, ISupportInitialize
	{
		// op: 0 columns or bands changed, 1 root row inserted at index, 2 root row removed from index, 3 values of a root row changed, 4 all rows removed
		internal event Action<int, int, UltraDataRow> Changed;
		public UltraDataSource() { Band = new UltraDataBand("Band 0") { Source = this }; }
		public UltraDataSource(IContainer container) : this() { if (container != null) container.Add(this); }
		public UltraDataBand Band { get; private set; }
		public UltraDataRowsCollection Rows { get { return Band.RootRows; } }
		/// <summary>
		/// AllowAdd and AllowDelete are only stored; nothing in this stub reads them, whereas in
		/// Infragistics they decide whether the controls bound to the data source may add or delete
		/// rows.
		/// </summary>
		public bool AllowAdd { get; set; }
		public bool AllowDelete { get; set; }
		public void BeginInit() { }
		public void EndInit() { Notify(0, -1, null); }
		internal void Notify(int op, int index, UltraDataRow row) { var h = Changed; if (h != null) h(op, index, row); }
	}

	public class UltraDataBand : SubObjectBase
	{
		UltraDataSource _source;
		UltraDataRowsCollection _rootRows;
		public UltraDataBand(string key) { Key = key; Columns = new UltraDataColumnsCollection(this); ChildBands = new UltraDataBandsCollection(this); }
		public string Key { get; set; }
		public UltraDataColumnsCollection Columns { get; private set; }
		public UltraDataBandsCollection ChildBands { get; private set; }
		internal UltraDataBand ParentBand;
		internal UltraDataSource Source { get { return _source ?? (ParentBand != null ? ParentBand.Source : null); } set { _source = value; } }
		internal UltraDataRowsCollection RootRows { get { return _rootRows ?? (_rootRows = new UltraDataRowsCollection(this, null)); } }
	}

	public class UltraDataBandsCollection : IEnumerable
	{
		readonly UltraDataBand _owner;
		readonly List<UltraDataBand> _list = new List<UltraDataBand>();
		internal UltraDataBandsCollection(UltraDataBand owner) { _owner = owner; }
		public int Count { get { return _list.Count; } }
		public UltraDataBand this[int index] { get { return _list[index]; } }
		public UltraDataBand this[string key] { get { return _list.Find(b => b.Key == key); } }
		public UltraDataBand Add(string key)
		{
			var b = new UltraDataBand(key) { ParentBand = _owner };
			_list.Add(b);
			var s = _owner.Source; if (s != null) s.Notify(0, -1, null);
			return b;
		}
		public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
	}

	public class UltraDataColumn : SubObjectBase
	{
		public UltraDataColumn(string key) { Key = key; DataType = typeof(string); }
		public string Key { get; set; }
		public Type DataType { get; set; }
		public DefaultableBoolean ReadOnly { get; set; }
		internal UltraDataBand Band;
	}

	public class UltraDataColumnsCollection : IEnumerable
	{
		readonly UltraDataBand _band;
		readonly List<UltraDataColumn> _list = new List<UltraDataColumn>();
		internal UltraDataColumnsCollection(UltraDataBand band) { _band = band; }
		public int Count { get { return _list.Count; } }
		public UltraDataColumn this[int index] { get { return _list[index]; } }
		public UltraDataColumn this[string key] { get { return _list.Find(c => c.Key == key); } }
		public UltraDataColumn Add(string key) { return Add(key, typeof(string)); }
		public UltraDataColumn Add(string key, Type dataType)
		{
			var c = new UltraDataColumn(key) { DataType = dataType };
			AddRange(new object[] { c });
			return c;
		}
		public void AddRange(object[] columns)
		{
			foreach (UltraDataColumn c in columns) { c.Band = _band; _list.Add(c); }
			var s = _band.Source; if (s != null) s.Notify(0, -1, null);
		}
		public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
	}

	public class UltraDataRow : SubObjectBase
	{
		readonly Dictionary<string, object> _values = new Dictionary<string, object>();
		Dictionary<string, UltraDataRowsCollection> _children;
		public UltraDataRow() { }
		// Designer form: key, value, key, value...
		public UltraDataRow(object[] keysAndValues)
		{
			for (int i = 0; i + 1 < keysAndValues.Length; i += 2) _values[(string)keysAndValues[i]] = keysAndValues[i + 1];
		}
		internal UltraDataRowsCollection ParentCollection { get; set; }
		internal UltraDataBand Band { get { return ParentCollection != null ? ParentCollection.Band : null; } }
		internal UltraDataRow ParentRow { get { return ParentCollection != null ? ParentCollection.ParentRow : null; } }
		public int Index { get { return ParentCollection != null ? ParentCollection.IndexOf(this) : -1; } }

		string KeyOf(int column) { return Band.Columns[column].Key; }
		public object this[int column] { get { return GetCellValue(column); } set { SetCellValue(column, value); } }
		public object this[string key] { get { return GetCellValue(key); } set { SetCellValue(key, value); } }
		public object GetCellValue(int column) { return GetCellValue(KeyOf(column)); }
		public object GetCellValue(string key) { object v; return _values.TryGetValue(key, out v) ? v : null; }
		public void SetCellValue(int column, object value) { SetCellValue(KeyOf(column), value); }
		public void SetCellValue(string key, object value)
		{
			var col = Band != null ? Band.Columns[key] : null;
			if (col != null && value != null && value != DBNull.Value && col.DataType != null && !col.DataType.IsInstanceOfType(value) && value is IConvertible)
			{
				try { value = Convert.ChangeType(value, col.DataType); } catch (Exception) { }
			}
			_values[key] = value;
			Changed();
		}

		public UltraDataRowsCollection GetChildRows(string bandKey)
		{
			var band = Band != null ? Band.ChildBands[bandKey] : null;
			if (band == null) return null;
			if (_children == null) _children = new Dictionary<string, UltraDataRowsCollection>();
			UltraDataRowsCollection rows;
			if (!_children.TryGetValue(bandKey, out rows)) _children[bandKey] = rows = new UltraDataRowsCollection(band, this);
			return rows;
		}

		internal void Changed()
		{
			var root = this;
			while (root.ParentRow != null) root = root.ParentRow;
			var src = root.Band != null ? root.Band.Source : null;
			if (src != null && root.ParentCollection == root.Band.RootRows) src.Notify(3, -1, root);
		}
	}

	public class UltraDataRowsCollection : IEnumerable
	{
		readonly List<UltraDataRow> _list = new List<UltraDataRow>();
		internal UltraDataRowsCollection(UltraDataBand band, UltraDataRow parentRow) { Band = band; ParentRow = parentRow; }
		internal readonly UltraDataBand Band;
		internal readonly UltraDataRow ParentRow;
		public int Count { get { return _list.Count; } }
		public UltraDataRow this[int index] { get { return _list[index]; } }
		public int IndexOf(UltraDataRow row) { return _list.IndexOf(row); }

		public UltraDataRow Add() { return Insert(_list.Count, true); }
		public UltraDataRow Add(bool notify, params object[] values) { return Insert(_list.Count, notify, values); }
		public UltraDataRow Insert(int index, bool notify, params object[] values)
		{
			var row = new UltraDataRow { ParentCollection = this };
			for (int i = 0; values != null && i < values.Length && i < Band.Columns.Count; i++) row.SetCellValue(i, values[i]);
			InsertRow(index, row);
			return row;
		}
		public void AddRange(object[] rows) { foreach (UltraDataRow r in rows) InsertRow(_list.Count, r); }

		void InsertRow(int index, UltraDataRow row)
		{
			row.ParentCollection = this;
			_list.Insert(index, row);
			if (ParentRow == null) { var s = Band.Source; if (s != null) s.Notify(1, index, row); }
			else ParentRow.Changed();
		}

		public void Remove(UltraDataRow row) { int i = _list.IndexOf(row); if (i >= 0) RemoveAt(i); }
		public void RemoveAt(int index)
		{
			var row = _list[index];
			_list.RemoveAt(index);
			row.ParentCollection = null;
			if (ParentRow == null) { var s = Band.Source; if (s != null) s.Notify(2, index, row); }
			else ParentRow.Changed();
		}
		public void Clear()
		{
			foreach (var r in _list) r.ParentCollection = null;
			_list.Clear();
			if (ParentRow == null) { var s = Band.Source; if (s != null) s.Notify(4, -1, null); }
			else ParentRow.Changed();
		}
		public void SetCount(int count)
		{
			while (_list.Count > count) RemoveAt(_list.Count - 1);
			while (_list.Count < count) Add();
		}
		public IEnumerator GetEnumerator() { return _list.ToArray().GetEnumerator(); }
	}
}
