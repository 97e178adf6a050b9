// Stand-in for Infragistics.Win.UltraWinListView (not served by any registry): UltraListView over a
// WinForms ListView. Items keep value, key, tag, sub-item values and group; columns (main + sub-item
// columns with format, data type, sorting, comparer, visibility), views, groups, selection, in-place
// editing, double click, tool tips and hit-testing are the ListView's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinListView
{
	public enum UltraListViewStyle { Details, List, SingleColumn, Icons, Thumbnails, Tiles }
	public enum Sorting { None, Ascending, Descending }

	public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickEventArgs e);
	public delegate void ItemExitingEditModeEventHandler(object sender, ItemExitingEditModeEventArgs e);
	public delegate void ToolTipDisplayingEventHandler(object sender, ToolTipDisplayingEventArgs e);

	public class ItemDoubleClickEventArgs : EventArgs
	{
		public ItemDoubleClickEventArgs(UltraListViewItem item) { Item = item; }
		public UltraListViewItem Item { get; }
	}

	public class EditorInfo
	{
		internal EditorInfo(string text) { CurrentEditText = text; }
		public string CurrentEditText { get; }
	}

	public class ItemExitingEditModeEventArgs : CancelEventArgs
	{
		internal ItemExitingEditModeEventArgs(UltraListViewItem item, string text) { Item = item; ApplyChanges = text != null; Editor = new EditorInfo(text ?? item.Text); }
		public UltraListViewItem Item { get; }
		public bool ApplyChanges { get; set; }
		public EditorInfo Editor { get; }
	}

	public class ToolTipDisplayingEventArgs : CancelEventArgs
	{
		internal ToolTipDisplayingEventArgs(UltraListViewItem item, string text, Point location) { Item = item; ToolTipText = text; Location = location; }
		public UltraListViewItem Item { get; }
		public string ToolTipText { get; set; }
		public Point Location { get; }
		/// <summary>
		/// Always false in this stub, which only shows tool tips for whole items; in Infragistics
		/// it is true when the tip belongs to a sub-item.
		/// </summary>
		public bool IsToolTipForSubItem { get { return false; } }
	}

	public class ItemSettings
	{
		internal Action Changed;
		DefaultableBoolean _allowEdit;
		/// <summary>
		/// Stored but never drawn in this stub; in Infragistics it supplies the image for items
		/// that have none of their own.
		/// </summary>
		public object DefaultImage { get; set; }
		public bool SubItemsVisibleInToolTipByDefault { get; set; } = true;
		public DefaultableBoolean AllowEdit { get { return _allowEdit; } set { _allowEdit = value; Changed?.Invoke(); } }
	}

	public class ViewSettingsDetails
	{
		/// <summary>
		/// This header style and the border style below are kept but never read, so the headers
		/// look the same whatever they are set to; in Infragistics they change how the column
		/// headers are drawn.
		/// </summary>
		public HeaderStyle ColumnHeaderStyle { get; set; }
		public UIElementBorderStyle ColumnHeaderBorderStyle { get; set; }
		public bool SubItemColumnsVisibleByDefault { get; set; } = true;
	}

	public class ViewSettingsTiles
	{
		/// <summary>
		/// Kept but never read in this stub; in Infragistics it decides whether sub-item values
		/// appear in the Tiles view by default.
		/// </summary>
		public bool SubItemsVisibleByDefault { get; set; } = true;
	}

	public abstract class UltraListViewColumnBase : SubObjectBase
	{
		internal UltraListView Owner;
		string _text;
		Sorting _sorting;
		internal int Width = 120;

		public string Key { get; set; }
		public string Text { get { return _text; } set { _text = value; Owner?.Columns(); } }
		public string TextResolved { get { return string.IsNullOrEmpty(_text) ? Key : _text; } }
		public Type DataType { get; set; } = typeof(string);
		public string Format { get; set; }
		public IComparer SortComparer { get; set; }
		public DefaultableBoolean AllowSorting { get; set; }
		public DefaultableBoolean ShowSortIndicators { get; set; }
		public Sorting Sorting { get { return _sorting; } set { _sorting = value; Owner?.SortChanged(this); } }

		internal string Display(object value)
		{
			if (value == null) return string.Empty;
			IFormattable f = value as IFormattable;
			return f != null && !string.IsNullOrEmpty(Format) ? f.ToString(Format, null) : value.ToString();
		}
	}

	public class UltraListViewMainColumn : UltraListViewColumnBase
	{
		internal UltraListViewMainColumn() { Key = "Name"; Width = 220; }
	}

	public class UltraListViewSubItemColumn : UltraListViewColumnBase
	{
		DefaultableBoolean _details;
		public UltraListViewSubItemColumn() { }
		public UltraListViewSubItemColumn(string key) { Key = key; }
		public Appearance SubItemAppearance { get; set; } = new Appearance();
		public DefaultableBoolean VisibleInDetailsView { get { return _details; } set { _details = value; Owner?.Columns(); } }
		/// <summary>
		/// Kept but never read, so the Tiles view shows no sub-item values in this stub; in
		/// Infragistics it decides whether this column's value appears on tiles.
		/// </summary>
		public DefaultableBoolean VisibleInTilesView { get; set; }
		public DefaultableBoolean VisibleInToolTip { get; set; }
	}

	public class UltraListViewSubItemColumnsCollection : IEnumerable
	{
		readonly UltraListView _lv;
		readonly List<UltraListViewSubItemColumn> _list = new List<UltraListViewSubItemColumn>();
		internal UltraListViewSubItemColumnsCollection(UltraListView lv) { _lv = lv; }
		public int Count { get { return _list.Count; } }
		public UltraListViewSubItemColumn this[int index] { get { return _list[index]; } }
		public UltraListViewSubItemColumn this[string key] { get { return _list.Find(c => c.Key == key); } }
		public int IndexOf(UltraListViewSubItemColumn column) { return _list.IndexOf(column); }
		public UltraListViewSubItemColumn Add(string key) { UltraListViewSubItemColumn c = new UltraListViewSubItemColumn(key); AddRange(new[] { c }); return c; }

		public void AddRange(UltraListViewSubItemColumn[] columns)
		{
			foreach (UltraListViewSubItemColumn c in columns) { c.Owner = _lv; _list.Add(c); }
			_lv.Columns();
		}

		public void Clear()
		{
			foreach (UltraListViewSubItemColumn c in _list) c.Owner = null;
			_list.Clear();
			_lv.Columns();
		}

		public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
	}

	public class UltraListViewSubItem
	{
		object _value;
		internal UltraListViewItem Item;
		public object Value { get { return _value; } set { _value = value; Item?.Sync(); } }
	}

	public class UltraListViewSubItemsCollection
	{
		readonly UltraListViewItem _item;
		internal UltraListViewSubItemsCollection(UltraListViewItem item) { _item = item; }

		public UltraListViewSubItem this[int index]
		{
			get
			{
				List<UltraListViewSubItem> l = _item.Subs;
				while (l.Count <= index) l.Add(new UltraListViewSubItem { Item = _item });
				return l[index];
			}
		}

		public UltraListViewSubItem this[UltraListViewSubItemColumn column]
		{
			get { int i = _item.Owner == null ? -1 : _item.Owner.SubItemColumns.IndexOf(column); return i < 0 ? null : this[i]; }
		}

		public UltraListViewSubItem this[string key]
		{
			get { return _item.Owner == null ? null : this[_item.Owner.SubItemColumns[key]]; }
		}
	}

	public class UltraListViewItem : SubObjectBase
	{
		internal readonly ListViewItem Li = new ListViewItem();
		internal readonly List<UltraListViewSubItem> Subs = new List<UltraListViewSubItem>();
		internal UltraListView Owner;
		object _value;
		UltraListViewGroup _group;

		public UltraListViewItem(object value) : this(value, null) { }
		// a string names the item's Key; the Key shows while no Value is set
		public UltraListViewItem(string key) : this(null, null) { Key = key; Li.Text = Text; }

		public UltraListViewItem(object value, UltraListViewSubItem[] subItems)
		{
			Li.Tag = this;
			_value = value;
			Li.Text = Text;
			SubItems = new UltraListViewSubItemsCollection(this);
			if (subItems != null)
				foreach (UltraListViewSubItem s in subItems) { s.Item = this; Subs.Add(s); }
		}

		public string Key { get; set; }
		public object Value { get { return _value; } set { _value = value; Sync(); } }
		public string Text { get { return Convert.ToString(_value ?? Key); } }
		public UltraListViewSubItemsCollection SubItems { get; }
		public Appearance Appearance { get; set; } = new Appearance();
		public UltraListView Control { get { return Owner; } }
		public bool IsInEditMode { get; internal set; }

		public UltraListViewGroup Group
		{
			get { return _group; }
			set { _group = value; Ui(() => Li.Group = value?.Inner); }
		}

		public UltraListViewItemUIElement UIElement
		{
			get { return Owner == null || Li.ListView == null ? null : new UltraListViewItemUIElement(this, Owner.Lv.GetItemRect(Li.Index)) { Parent = Owner.UIElement }; }
		}

		public void BringIntoView() { Ui(() => Li.EnsureVisible()); }

		public void BeginEdit()
		{
			if (Owner == null) return;
			Owner.Ui(() => { Owner.Lv.LabelEdit = true; IsInEditMode = true; Li.BeginEdit(); });
		}

		/// <summary>
		/// The cancel argument is ignored in this stub. The method only clears IsInEditMode and
		/// focuses the list view. In Infragistics, cancel chooses whether the edited text is
		/// discarded or kept.
		/// </summary>
		public void EndEdit(bool cancel)
		{
			if (!IsInEditMode || Owner == null) return;
			IsInEditMode = false;
			Owner.Ui(() => Owner.Lv.Focus());
		}

		// Shows the value and the displayed sub-item columns' values.
		internal void Sync()
		{
			UltraListView lv = Owner;
			if (lv == null) return;
			lv.Ui(() =>
			{
				Li.Text = Text;
				int n = lv.Shown.Count;
				while (Li.SubItems.Count > n) Li.SubItems.RemoveAt(Li.SubItems.Count - 1);
				for (int i = 1; i < n; i++)
				{
					UltraListViewSubItemColumn c = (UltraListViewSubItemColumn)lv.Shown[i];
					string s = c.Display(SubItems[c]?.Value);
					if (i < Li.SubItems.Count) Li.SubItems[i].Text = s; else Li.SubItems.Add(s);
				}
			});
		}

		void Ui(Action a) { if (Owner != null) Owner.Ui(a); else a(); }
	}

	public class UltraListViewItemCollection : IEnumerable
	{
		readonly UltraListView _lv;
		readonly List<UltraListViewItem> _list = new List<UltraListViewItem>();
		internal UltraListViewItemCollection(UltraListView lv) { _lv = lv; }
		public int Count { get { return _list.Count; } }
		public UltraListViewItem this[int index] { get { return _list[index]; } }
		public bool Exists(string key) { return _list.Exists(i => i.Key != null && i.Key == key); }
		public UltraListViewItem Add(UltraListViewItem item) { AddRange(new[] { item }); return item; }

		public void AddRange(UltraListViewItem[] items)
		{
			_lv.Ui(() =>
			{
				List<ListViewItem> add = new List<ListViewItem>();
				foreach (UltraListViewItem i in items)
				{
					if (i == null) continue;
					if (i.Key != null && Exists(i.Key)) throw new ArgumentException("Key already exists: " + i.Key);
					i.Owner = _lv;
					_list.Add(i);
					i.Sync();
					add.Add(i.Li);
				}
				_lv.Lv.Items.AddRange(add.ToArray());
				_lv.Resort();
			});
		}

		public void Remove(UltraListViewItem item)
		{
			_lv.Ui(() =>
			{
				if (!_list.Remove(item)) return;
				item.Li.Remove();
				item.Owner = null;
			});
		}

		public void Clear()
		{
			_lv.Ui(() =>
			{
				foreach (UltraListViewItem i in _list) i.Owner = null;
				_list.Clear();
				_lv.Lv.Items.Clear();
			});
		}

		public IEnumerator GetEnumerator() { return _list.ToArray().GetEnumerator(); }
	}

	public class UltraListViewSelectedItemsCollection : IEnumerable
	{
		readonly UltraListView _lv;
		internal UltraListViewSelectedItemsCollection(UltraListView lv) { _lv = lv; }
		UltraListViewItem[] All()
		{
			ListView.SelectedListViewItemCollection s = _lv.Lv.SelectedItems;
			UltraListViewItem[] a = new UltraListViewItem[s.Count];
			for (int i = 0; i < a.Length; i++) a[i] = (UltraListViewItem)s[i].Tag;
			return a;
		}
		public int Count { get { return _lv.Lv.SelectedItems.Count; } }
		public UltraListViewItem this[int index] { get { return (UltraListViewItem)_lv.Lv.SelectedItems[index].Tag; } }
		public bool Contains(UltraListViewItem item) { return item != null && item.Owner == _lv && item.Li.Selected; }
		public void Add(UltraListViewItem item) { if (item.Owner == _lv) _lv.Ui(() => item.Li.Selected = true); }
		public void Clear() { _lv.Ui(() => _lv.Lv.SelectedItems.Clear()); }
		public void CopyTo(UltraListViewItem[] array, int index) { All().CopyTo(array, index); }
		public IEnumerator GetEnumerator() { return All().GetEnumerator(); }
	}

	public class UltraListViewGroup : SubObjectBase
	{
		internal readonly ListViewGroup Inner;
		internal UltraListViewGroup(string key) { Key = key; Inner = new ListViewGroup(key, key); }
		public string Key { get; }
	}

	public class UltraListViewGroupsCollection : IEnumerable
	{
		readonly UltraListView _lv;
		readonly List<UltraListViewGroup> _list = new List<UltraListViewGroup>();
		internal UltraListViewGroupsCollection(UltraListView lv) { _lv = lv; }
		public UltraListViewGroup this[string key] { get { return _list.Find(g => g.Key == key); } }
		public bool Exists(string key) { return this[key] != null; }
		public UltraListViewGroup Add(string key) { UltraListViewGroup g = new UltraListViewGroup(key); _list.Add(g); _lv.Ui(() => _lv.Lv.Groups.Add(g.Inner)); return g; }

		public void Clear()
		{
			_lv.Ui(() =>
			{
				foreach (UltraListViewItem i in _lv.Items) if (i.Group != null) i.Group = null;
				_list.Clear();
				_lv.Lv.Groups.Clear();
			});
		}

		public void Sort(IComparer comparer)
		{
			_list.Sort((a, b) => comparer.Compare(a, b));
			_lv.Ui(() =>
			{
				_lv.Lv.BeginUpdate();
				_lv.Lv.Groups.Clear();
				foreach (UltraListViewGroup g in _list) _lv.Lv.Groups.Add(g.Inner);
				foreach (UltraListViewItem i in _lv.Items) i.Group = i.Group;
				_lv.Lv.EndUpdate();
			});
		}

		public IEnumerator GetEnumerator() { return _list.ToArray().GetEnumerator(); }
	}

	public class UltraListViewItemUIElement : UIElement
	{
		readonly UltraListViewItem _item;
		internal UltraListViewItemUIElement(UltraListViewItem item, Rectangle rect) { _item = item; Rect = rect; }
		internal override IEnumerable<UIElement> Children
		{
			get
			{
				ListView lv = _item.Owner.Lv;
				int i = _item.Li.Index;
				yield return new UltraListViewImageUIElement { Parent = this, Rect = lv.GetItemRect(i, ItemBoundsPortion.Icon) };
				yield return new UltraListViewMainItemTextAreaUIElement { Parent = this, Rect = lv.GetItemRect(i, ItemBoundsPortion.Label) };
			}
		}
	}

	public class UltraListViewImageUIElement : UIElement { }
	public class UltraListViewMainItemTextAreaUIElement : UIElement { }

	public class UltraListViewColumnHeaderUIElement : UIElement
	{
		public UltraListViewColumnBase Column { get; internal set; }
	}

	/// <summary>The list view's own element: column headers, then items.</summary>
	class ListViewMainElement : UIElement
	{
		readonly UltraListView _owner;
		internal ListViewMainElement(UltraListView owner) { _owner = owner; }

		public override UIElement ElementFromPoint(Point point)
		{
			Rect = _owner.ClientRectangle;
			Rectangle head = _owner.HeaderBounds;
			if (head.Contains(point))
			{
				int x = head.X;
				foreach (ColumnHeader h in _owner.OrderedHeaders())
				{
					if (point.X >= x && point.X < x + h.Width)
						return new UltraListViewColumnHeaderUIElement { Parent = this, Column = _owner.Shown[h.Index], Rect = new Rectangle(x, head.Y, h.Width, head.Height) };
					x += h.Width;
				}
				return this;
			}
			UltraListViewItem item = _owner.ItemFromPoint(point);
			if (item != null) return item.UIElement;
			return Rect.Contains(point) ? this : null;
		}
	}

	public class UltraListView : UltraHostBase
	{
		internal readonly ListView Lv = new ListView { FullRowSelect = true, HideSelection = false, View = System.Windows.Forms.View.Details };
		internal readonly List<UltraListViewColumnBase> Shown = new List<UltraListViewColumnBase>();
		readonly List<UltraListViewColumnBase> _sortOrder = new List<UltraListViewColumnBase>();
		readonly ToolTip _tip = new ToolTip();
		readonly Control _header;
		UltraListViewStyle _view;
		MouseButtons _headerButton;
		ListViewItem _pressed;
		ListViewItem[] _pressedSelection;
		Point _pressedAt;
		readonly Timer _edit = new Timer();

		public UltraListView()
		{
			Items = new UltraListViewItemCollection(this);
			SubItemColumns = new UltraListViewSubItemColumnsCollection(this);
			SelectedItems = new UltraListViewSelectedItemsCollection(this);
			Groups = new UltraListViewGroupsCollection(this);
			MainColumn.Owner = this;
			ItemSettings.Changed = () => Lv.LabelEdit = ItemSettings.AllowEdit == DefaultableBoolean.True;
			UIElement = new ListViewMainElement(this);
			// A press on a selected item leaves only that item selected (Mono's list view): a drag from it
			// carries the selection that the press found; it is set again before the host's handlers start the drag.
			Lv.MouseMove += (s, e) =>
			{
				Size size = SystemInformation.DragSize;
				if (_pressedSelection == null || new Rectangle(_pressedAt.X - size.Width / 2, _pressedAt.Y - size.Height / 2, size.Width, size.Height).Contains(Control.MousePosition)) return;
				foreach (ListViewItem i in _pressedSelection) i.Selected = true;
				_pressedSelection = null;
				Lv.LabelEdit = ItemSettings.AllowEdit == DefaultableBoolean.True;
			};
			Host(Lv);
			Columns();
			// Mono's list view draws its column headers in a private child control: a right click
			// there is handed on as the host's MouseDown (header hit-testing finds the column).
			_header = typeof(ListView).GetField("header_control", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(Lv) as Control;
			if (_header != null)
				_header.MouseDown += (s, e) =>
				{
					_headerButton = e.Button;
					if (e.Button == MouseButtons.Right) OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + _header.Left, e.Y + _header.Top, e.Delta));
				};
			Lv.ColumnClick += (s, e) =>
			{
				if (_header != null && _headerButton != MouseButtons.Left) return;
				UltraListViewColumnBase c = Shown[e.Column];
				foreach (UltraListViewColumnBase o in _sortOrder.ToArray()) if (o != c) o.Sorting = Sorting.None;
				c.Sorting = c.Sorting == Sorting.Ascending ? Sorting.Descending : Sorting.Ascending;
			};
			Lv.ColumnWidthChanged += (s, e) => { if (_view != UltraListViewStyle.SingleColumn && e.ColumnIndex < Shown.Count) Shown[e.ColumnIndex].Width = Lv.Columns[e.ColumnIndex].Width; };
			Lv.MouseDoubleClick += (s, e) =>
			{
				UltraListViewItem i = ItemFromPoint(e.Location);
				if (i != null && e.Button == MouseButtons.Left) ItemDoubleClick?.Invoke(this, new ItemDoubleClickEventArgs(i));
			};
			Lv.AfterLabelEdit += (s, e) =>
			{
				UltraListViewItem i = Lv.Items[e.Item].Tag as UltraListViewItem;
				string text = e.Label;
				e.CancelEdit = true;
				Lv.LabelEdit = ItemSettings.AllowEdit == DefaultableBoolean.True;
				if (i == null) return;
				BeginInvoke(new Action(() =>
				{
					i.IsInEditMode = false;
					ItemExitingEditModeEventArgs x = new ItemExitingEditModeEventArgs(i, text);
					ItemExitingEditMode?.Invoke(this, x);
					if (x.Cancel && i.Owner == this) i.BeginEdit();
					else if (x.ApplyChanges && text != null) i.Value = text;
				}));
			};
			Lv.ItemMouseHover += (s, e) =>
			{
				UltraListViewItem i = e.Item?.Tag as UltraListViewItem;
				if (i == null) return;
				Point p = Lv.PointToClient(Cursor.Position);
				ToolTipDisplayingEventArgs t = new ToolTipDisplayingEventArgs(i, TipText(i), Lv.PointToScreen(new Point(p.X, p.Y + 20)));
				ToolTipDisplaying?.Invoke(this, t);
				if (!t.Cancel && !string.IsNullOrEmpty(t.ToolTipText)) _tip.Show(t.ToolTipText, Lv, p.X, p.Y + 20, 5000);
			};
			Lv.MouseLeave += (s, e) => _tip.Hide(Lv);
			// F2 edits the active item's text when it is selected and editing is allowed; of the clicks, only
			// the left one does (Mono's list view would also start on the right click whose handler selected the item).
			Lv.KeyDown += (s, e) => { if (e.KeyCode == Keys.F2 && Lv.LabelEdit && ActiveItem != null && Lv.FocusedItem.Selected) ActiveItem.BeginEdit(); };
			// A click (a press and a release with no drag) on a selected item edits its text once no second
			// click has followed it; the press does not.
			_edit.Interval = SystemInformation.DoubleClickTime;
			_edit.Tick += (s, e) => { _edit.Stop(); (_pressed.Tag as UltraListViewItem)?.BeginEdit(); };
			Lv.MouseDown += (s, e) =>
			{
				_edit.Stop();
				ListViewItem at = Lv.GetItemAt(e.X, e.Y);
				_pressed = e.Button == MouseButtons.Left && e.Clicks == 1 && ModifierKeys == Keys.None && at != null && at.Selected ? at : null;
				_pressedSelection = _pressed?.ListView.SelectedItems.Cast<ListViewItem>().ToArray();
				_pressedAt = Control.MousePosition;
				if (e.Button != MouseButtons.Left || _pressed != null) Lv.LabelEdit = false;
			};
			Lv.MouseUp += (s, e) =>
			{
				Lv.LabelEdit = ItemSettings.AllowEdit == DefaultableBoolean.True;
				if (_pressedSelection != null && Lv.LabelEdit) _edit.Start();
				_pressedSelection = null;
			};
			Lv.Resize += (s, e) => { if (_view == UltraListViewStyle.SingleColumn && Lv.Columns.Count > 0) Lv.Columns[0].Width = Lv.ClientSize.Width - 4; };
		}

		public event ItemDoubleClickEventHandler ItemDoubleClick;
		public event ItemExitingEditModeEventHandler ItemExitingEditMode;
		public event ToolTipDisplayingEventHandler ToolTipDisplaying;
		public event EventHandler ViewChanged;

		public UltraListViewItemCollection Items { get; }
		public UltraListViewSubItemColumnsCollection SubItemColumns { get; }
		public UltraListViewMainColumn MainColumn { get; } = new UltraListViewMainColumn();
		public UltraListViewSelectedItemsCollection SelectedItems { get; }
		public UltraListViewGroupsCollection Groups { get; }
		public ItemSettings ItemSettings { get; } = new ItemSettings();
		public ViewSettingsDetails ViewSettingsDetails { get; } = new ViewSettingsDetails();
		public ViewSettingsTiles ViewSettingsTiles { get; } = new ViewSettingsTiles();
		public ScrollBarLook ScrollBarLook { get; set; } = new ScrollBarLook();
		/// <summary>
		/// This step and the draw filter below are kept but never applied in this stub; in
		/// Infragistics they set the vertical scroll step and let the filter take part in drawing
		/// UI elements.
		/// </summary>
		public int ScrollbarSmallChangeVertical { get; set; }
		public IUIElementDrawFilter DrawFilter { get; set; }
		public UIElement UIElement { get; }

		public bool ShowGroups
		{
			get { return Lv.ShowGroups; }
			set { Ui(() => Lv.ShowGroups = value); }
		}

		public UltraListViewStyle View
		{
			get { return _view; }
			set
			{
				if (_view == value) return;
				_view = value;
				Ui(() =>
				{
					switch (value)
					{
						case UltraListViewStyle.List: Lv.View = System.Windows.Forms.View.List; break;
						case UltraListViewStyle.Icons:
						// Thumbnails falls back to the large-icon view, so this stub draws no
						// thumbnails, unlike Infragistics.
						case UltraListViewStyle.Thumbnails: Lv.View = System.Windows.Forms.View.LargeIcon; break;
						case UltraListViewStyle.Tiles: Lv.View = System.Windows.Forms.View.Tile; break;
						default: Lv.View = System.Windows.Forms.View.Details; break;
					}
					Lv.HeaderStyle = value == UltraListViewStyle.SingleColumn ? ColumnHeaderStyle.None : ColumnHeaderStyle.Clickable;
					Columns();
				});
				ViewChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public UltraListViewItem ActiveItem
		{
			get { return Lv.FocusedItem?.Tag as UltraListViewItem; }
			set { Ui(() => { try { Lv.FocusedItem = value?.Li; } catch (Exception) { } }); }
		}

		public UltraListViewItem ItemFromPoint(Point point)
		{
			return Lv.GetItemAt(point.X, point.Y)?.Tag as UltraListViewItem;
		}

		/// <summary>
		/// The ignoreWhitespace argument is ignored in this stub, and the ListView's own hit-test
		/// decides alone; in Infragistics the flag chooses whether blank space inside an item's row
		/// counts as a hit on that item.
		/// </summary>
		public UltraListViewItem ItemFromPoint(Point point, bool ignoreWhitespace)
		{
			return ItemFromPoint(point);
		}

		public void BeginUpdate() { Ui(() => Lv.BeginUpdate()); }
		public void EndUpdate() { EndUpdate(true); }
		/// <summary>
		/// The invalidate argument is ignored in this stub; in Infragistics, false ends the update
		/// without invalidating the control.
		/// </summary>
		public void EndUpdate(bool invalidate) { Ui(() => Lv.EndUpdate()); }

		internal Rectangle HeaderBounds
		{
			get
			{
				if (Lv.View != System.Windows.Forms.View.Details || Lv.HeaderStyle == ColumnHeaderStyle.None) return Rectangle.Empty;
				if (_header != null) return _header.Bounds;
				return new Rectangle(0, 0, Lv.ClientSize.Width, Lv.Items.Count > 0 ? Lv.GetItemRect(Lv.TopItem?.Index ?? 0).Top : Font.Height + 5);
			}
		}

		internal List<ColumnHeader> OrderedHeaders()
		{
			List<ColumnHeader> l = new List<ColumnHeader>();
			foreach (ColumnHeader h in Lv.Columns) l.Add(h);
			l.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
			return l;
		}

		string TipText(UltraListViewItem i)
		{
			string s = i.Text;
			foreach (UltraListViewSubItemColumn c in SubItemColumns)
			{
				bool v = c.VisibleInToolTip == DefaultableBoolean.Default ? ItemSettings.SubItemsVisibleInToolTipByDefault : c.VisibleInToolTip == DefaultableBoolean.True;
				string t = c.Display(i.SubItems[c]?.Value);
				if (v && t.Length > 0) s += Environment.NewLine + c.TextResolved + ": " + t;
			}
			return s;
		}

		// Rebuilds the shown columns: the main column, then the sub-item columns shown in this view.
		internal void Columns()
		{
			Ui(() =>
			{
				Shown.Clear();
				Shown.Add(MainColumn);
				if (_view != UltraListViewStyle.SingleColumn)
					foreach (UltraListViewSubItemColumn c in SubItemColumns)
						if (c.VisibleInDetailsView == DefaultableBoolean.True || (c.VisibleInDetailsView == DefaultableBoolean.Default && ViewSettingsDetails.SubItemColumnsVisibleByDefault))
							Shown.Add(c);
				Lv.BeginUpdate();
				Lv.Columns.Clear();
				foreach (UltraListViewColumnBase c in Shown)
				{
					HAlign a = (c as UltraListViewSubItemColumn)?.SubItemAppearance.TextHAlign ?? HAlign.Default;
					Lv.Columns.Add(c.TextResolved, c.Width, a == HAlign.Right ? HorizontalAlignment.Right : a == HAlign.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left);
				}
				if (_view == UltraListViewStyle.SingleColumn) Lv.Columns[0].Width = Lv.ClientSize.Width - 4;
				foreach (UltraListViewItem i in Items) i.Sync();
				Lv.EndUpdate();
			});
		}

		internal void SortChanged(UltraListViewColumnBase c)
		{
			_sortOrder.Remove(c);
			if (c.Sorting != Sorting.None) _sortOrder.Insert(0, c);
			Resort();
		}

		internal void Resort()
		{
			Ui(() =>
			{
				if (_sortOrder.Count == 0) { Lv.ListViewItemSorter = null; return; }
				Lv.ListViewItemSorter = new ItemComparer(this);
				Lv.Sort();
			});
		}

		class ItemComparer : IComparer
		{
			readonly UltraListView _lv;
			internal ItemComparer(UltraListView lv) { _lv = lv; }

			public int Compare(object x, object y)
			{
				UltraListViewItem a = (UltraListViewItem)((ListViewItem)x).Tag, b = (UltraListViewItem)((ListViewItem)y).Tag;
				foreach (UltraListViewColumnBase c in _lv._sortOrder)
				{
					int r;
					if (c.SortComparer != null) r = c.SortComparer.Compare(a, b);
					else
					{
						object p = c is UltraListViewMainColumn ? a.Value : a.SubItems[(UltraListViewSubItemColumn)c]?.Value;
						object q = c is UltraListViewMainColumn ? b.Value : b.SubItems[(UltraListViewSubItemColumn)c]?.Value;
						r = p == null ? (q == null ? 0 : -1) : q == null ? 1 : p is IComparable && p.GetType() == q.GetType() ? ((IComparable)p).CompareTo(q) : string.Compare(p.ToString(), q.ToString(), StringComparison.CurrentCultureIgnoreCase);
					}
					if (c.Sorting == Sorting.Descending) r = -r;
					if (r != 0) return r;
				}
				return 0;
			}
		}
	}
}
