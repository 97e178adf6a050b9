// Stand-in for Infragistics WinForms (not served by any registry): the root namespace Infragistics.Win
// (appearances, look enums, value list items, icon conversion) and Infragistics.Win.AppStyling.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }
	public enum UIElementBorderStyle { Default, None, Solid, Dotted, Etched, Rounded2, RoundedThin, WindowsVista, Custom }
	public enum UIElementButtonStyle { Default, Borderless, ButtonSoft, Flat, FlatBorderless, Office2007CommandButton, Office2007RibbonButton, Office2007RibbonToolButton, RoundedOffice2007, VisualStudio2005Button, WindowsVista }
	public enum GradientStyle { Default, None, Horizontal, Vertical, VerticalBump }
	public enum GradientAlignment { Default, Element }
	public enum TextTrimming { Default, None, EllipsisCharacter }
	public enum HeaderStyle { Default, Office2007, WindowsVista, WindowsXPCommand }
	public enum EmbeddableElementDisplayStyle { Default, Office2003, Office2007, VisualStudio2005, WindowsVista }
	public enum ButtonDisplayStyle { Always, OnMouseEnter }
	public enum HAlign { Default, Left, Center, Right }
	public enum VAlign { Default, Top, Middle, Bottom }

	/// <summary>Look settings of a control or part. The controls read ForeColor, BackColor, Image and the
	/// text alignment when they paint; Changed lets the owner repaint when a colour is set later.</summary>
	public class Appearance
	{
		Color _backColor, _foreColor;
		internal event EventHandler Changed;
		public Color BackColor { get { return _backColor; } set { _backColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public Color ForeColor { get { return _foreColor; } set { _foreColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public Color BackColor2 { get; set; }
		public Color BackColorDisabled { get; set; }
		public Color BorderColor { get; set; }
		public Color BorderColor2 { get; set; }
		public Color BorderColor3DBase { get; set; }
		public GradientStyle BackGradientStyle { get; set; }
		public GradientAlignment BackGradientAlignment { get; set; }
		public TextTrimming TextTrimming { get; set; }
		object _image;
		Image _bitmap;
		public object Image { get { return _image; } set { _image = value; _bitmap = value as Image ?? (value is Icon ? ((Icon)value).ToBitmap() : null); Changed?.Invoke(this, EventArgs.Empty); } }
		public HAlign TextHAlign { get; set; }
		public VAlign TextVAlign { get; set; }
		public string TextHAlignAsString { get { return TextHAlign.ToString(); } set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); } }
		public string TextVAlignAsString { get { return TextVAlign.ToString(); } set { TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); } }

		internal Image GetImage() { return _bitmap; }

		internal TextFormatFlags Flags(TextFormatFlags def)
		{
			TextFormatFlags f = TextFormatFlags.WordBreak;
			switch (TextHAlign) { case HAlign.Left: f |= TextFormatFlags.Left; break; case HAlign.Center: f |= TextFormatFlags.HorizontalCenter; break; case HAlign.Right: f |= TextFormatFlags.Right; break; default: f |= def & (TextFormatFlags.HorizontalCenter | TextFormatFlags.Right); break; }
			switch (TextVAlign) { case VAlign.Top: break; case VAlign.Middle: f |= TextFormatFlags.VerticalCenter; break; case VAlign.Bottom: f |= TextFormatFlags.Bottom; break; default: f |= def & (TextFormatFlags.VerticalCenter | TextFormatFlags.Bottom); break; }
			if (TextTrimming == TextTrimming.EllipsisCharacter) f |= TextFormatFlags.EndEllipsis;
			return f;
		}

		internal Color Fore(Color def) { return _foreColor.IsEmpty ? def : _foreColor; }
	}

	/// <summary>One choice of a value list or option set: the value it stands for and the text shown.</summary>
	public class ValueListItem : Infragistics.Shared.SubObjectBase
	{
		public object DataValue { get; set; }
		public string DisplayText { get; set; }
		public override string ToString() { return DisplayText ?? Convert.ToString(DataValue); }
	}

	/// <summary>Ordered items of a value list; the owner is told when the list changes.</summary>
	public class ValueListItemsCollection : IEnumerable
	{
		readonly List<ValueListItem> _items = new List<ValueListItem>();
		readonly Action _changed;
		internal ValueListItemsCollection(Action changed) { _changed = changed; }
		public int Count { get { return _items.Count; } }
		public ValueListItem this[int index] { get { return _items[index]; } }
		public void AddRange(ValueListItem[] items) { _items.AddRange(items); _changed(); }
		public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
	}

	public class AppearancesCollection : System.Collections.ObjectModel.Collection<Appearance> { }

	public static class DrawUtility
	{
		public static Bitmap IconToBitmap(Icon icon)
		{
			return icon == null ? null : icon.ToBitmap();
		}
	}
}

namespace Infragistics.Win.AppStyling
{
	// Nothing of the app styling library is called; the namespace is only named in a using line.
	internal static class AppStylingNamespace { }
}
