// Stand-in for Infragistics WinForms (not served by any registry): Infragistics.Win.UltraWinEditors —
// text, numeric, check, option set, date/time and picture editors, each hosting the nearest WinForms control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>Common part of the editors: the hosted control fills the editor, takes the focus
	/// and passes its keys on to the editor's own key events.</summary>
	public abstract class EditorBase<T> : UltraControlBase where T : Control
	{
		protected readonly T _box;

		protected EditorBase(T box)
		{
			_box = box;
			_box.Dock = DockStyle.Fill;
			Controls.Add(_box);
			_box.KeyDown += (s, e) => OnKeyDown(e);
			_box.KeyPress += (s, e) => OnKeyPress(e);
			_box.KeyUp += (s, e) => OnKeyUp(e);
		}

		/// <summary>
		/// Appearance and DisplayStyle are only stored in this stub and never reach the hosted
		/// control, unlike Infragistics, where they style the editor.
		/// </summary>
		public Appearance Appearance { get; set; } = new Appearance();
		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
		public new bool Focused { get { return _box.Focused; } }
		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); _box.Focus(); }
	}

	public class UltraTextEditor : EditorBase<TextBox>
	{
		public UltraTextEditor() : base(new TextBox())
		{
			_box.TextChanged += (s, e) => OnTextChanged(e);
		}

		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text { get { return _box.Text; } set { _box.Text = value; } }
		public object Value { get { return _box.Text; } set { _box.Text = value == null ? "" : value.ToString(); } }
		public int TextLength { get { return _box.TextLength; } }
		public bool Multiline { get { return _box.Multiline; } set { _box.Multiline = value; } }
		public bool ReadOnly { get { return _box.ReadOnly; } set { _box.ReadOnly = value; } }
		public bool WordWrap { get { return _box.WordWrap; } set { _box.WordWrap = value; } }
		public char PasswordChar { get { return _box.PasswordChar; } set { _box.PasswordChar = value; } }
		public int MaxLength { get { return _box.MaxLength; } set { _box.MaxLength = value == 0 ? int.MaxValue : value; } }
		public ScrollBars Scrollbars { get { return _box.ScrollBars; } set { _box.ScrollBars = value; } }
		public UIElementBorderStyle BorderStyle { get; set; }
	}

	/// <summary>Whole-number editor on a NumericUpDown; Value holds an int.</summary>
	public class UltraNumericEditor : EditorBase<NumericUpDown>
	{
		public UltraNumericEditor() : base(new NumericUpDown { Minimum = 0, Maximum = int.MaxValue }) { }

		// Mono's NumericUpDown drops the first edit typed after a set that left its text unchanged, so typed text is committed here.
		public object Value { get { decimal d; if (decimal.TryParse(_box.Text, out d)) Value = d; return (int)_box.Value; } set { _box.Value = Math.Max(_box.Minimum, Math.Min(_box.Maximum, Convert.ToDecimal(value))); } }
		public object MaxValue { get { return (int)_box.Maximum; } set { _box.Maximum = Convert.ToDecimal(value); } }
		/// <summary>
		/// MaskDisplayMode, MaskInput, FormatProvider, PromptChar and SpinButtonDisplayStyle are
		/// stored but ignored in this stub, unlike Infragistics, where they shape how the number is
		/// shown and edited.
		/// </summary>
		public MaskMode MaskDisplayMode { get; set; }
		public string MaskInput { get; set; }
		public IFormatProvider FormatProvider { get; set; }
		public char PromptChar { get; set; }
		public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
	}

	/// <summary>Check box; CheckedChanged is raised by the editor itself.</summary>
	public class UltraCheckEditor : EditorBase<CheckBox>
	{
		public UltraCheckEditor() : base(new CheckBox())
		{
			_box.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, e);
		}

		public event EventHandler CheckedChanged;

		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text { get { return _box.Text; } set { _box.Text = value; } }
		public bool Checked { get { return _box.Checked; } set { _box.Checked = value; } }
		public object CheckedValue { get { return _box.Checked; } set { _box.Checked = value != null && value != DBNull.Value && Convert.ToBoolean(value); } }
		public UIElementButtonStyle ButtonStyle { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }
		public Color BackColorInternal { get; set; }
	}

	/// <summary>A column of radio buttons, one per item; CheckedIndex/CheckedItem/Value name the chosen one.
	/// ValueChanged follows every change of the choice; MouseUp comes after a click has changed it.</summary>
	public class UltraOptionSet : UltraControlBase
	{
		int _checkedIndex = -1;
		int _spacing;

		public UltraOptionSet()
		{
			Items = new ValueListItemsCollection(Build);
		}

		public event EventHandler ValueChanged;
		public ValueListItemsCollection Items { get; }
		public Appearance Appearance { get; set; } = new Appearance();
		public UIElementBorderStyle BorderStyle { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }
		public Color BackColorInternal { get; set; }
		public int ItemSpacingVertical { get { return _spacing; } set { _spacing = value; Build(); } }

		public int CheckedIndex
		{
			get { return _checkedIndex; }
			set
			{
				bool changed = value != _checkedIndex;
				_checkedIndex = value;
				for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
				if (changed) ValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public ValueListItem CheckedItem { get { return _checkedIndex >= 0 && _checkedIndex < Items.Count ? Items[_checkedIndex] : null; } }

		public object Value
		{
			get { return CheckedItem == null ? null : CheckedItem.DataValue; }
			set { CheckedIndex = Find(i => Equals(i.DataValue, value) || (value != null && i.DataValue != null && i.DataValue.ToString() == value.ToString())); }
		}

		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get { return CheckedItem == null ? "" : CheckedItem.DisplayText; }
			set { int i = Find(x => x.DisplayText == value); if (i >= 0) CheckedIndex = i; }
		}

		int Find(Func<ValueListItem, bool> match)
		{
			for (int i = 0; i < Items.Count; i++) if (match(Items[i])) return i;
			return -1;
		}

		void Build()
		{
			SuspendLayout();
			while (Controls.Count > 0) Controls[0].Dispose();
			int y = 2;
			for (int i = 0; i < Items.Count; i++)
			{
				int index = i;
				RadioButton r = new RadioButton { Text = Items[i].DisplayText, AutoSize = true, Location = new Point(2, y), Checked = i == _checkedIndex };
				r.CheckedChanged += (s, e) => { if (r.Checked && _checkedIndex != index) { _checkedIndex = index; ValueChanged?.Invoke(this, EventArgs.Empty); } };
				r.MouseUp += (s, e) => OnMouseUp(new MouseEventArgs(e.Button, e.Clicks, e.X + r.Left, e.Y + r.Top, e.Delta));
				Controls.Add(r);
				y += r.PreferredSize.Height + _spacing;
			}
			ResumeLayout();
		}
	}

	/// <summary>Date or time picker; MaskInput chooses date ("{date}") or time of day.</summary>
	public class UltraDateTimeEditor : EditorBase<DateTimePicker>
	{
		string _mask;

		public UltraDateTimeEditor() : base(new DateTimePicker { Format = DateTimePickerFormat.Short }) { }

		public DateTime DateTime { get { return _box.Value; } set { _box.Value = value; } }
		public object Value { get { return _box.Value; } set { if (value is DateTime) _box.Value = (DateTime)value; } }
		public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

		public string MaskInput
		{
			get { return _mask; }
			set
			{
				_mask = value;
				// Only a mask holding "mm" without "{date}" gives a 24-hour time picker here, and
				// any other mask gives the short date format, unlike Infragistics, which edits the
				// value by the mask itself.
				bool time = value != null && value.Contains("mm") && !value.Contains("{date}");
				_box.Format = time ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short;
				_box.CustomFormat = time ? "HH:mm" : null;
				_box.ShowUpDown = time;
			}
		}
	}

	/// <summary>Shows an image (Image or Icon), scaled to fit.</summary>
	public class UltraPictureBox : UltraControlBase
	{
		readonly PictureBox _picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
		object _image;

		public UltraPictureBox() { Controls.Add(_picture); }

		public object Image
		{
			get { return _image; }
			set { _image = value; _picture.Image = value as Image ?? (value is Icon ? ((Icon)value).ToBitmap() : null); }
		}
		public UIElementBorderStyle BorderStyle { get; set; }
		public Color BorderShadowColor { get; set; }
		public Color ImageTransparentColor { get; set; }
	}
}
