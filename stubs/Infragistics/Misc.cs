// Stand-in for Infragistics WinForms (not served by any registry): Infragistics.Win.Misc — label, button,
// drop-down button, group box and popup container, each built on the nearest WinForms control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public enum GroupBoxViewStyle { Default, Classic, Office2003, Office2007, Office2007CompactHeader, Standard, VisualStudio2005 }
	public enum GroupBoxBorderStyle { Default, None, Etched, HeaderLine, HeaderlessSolid, Heading, IntegratedInHeader, Office2003Split, Rectangled, Rectangular, Rectangular3D, RectangularSolid, Rounded4, RoundedCorners, RoundedSolid, RoundedSquare, WindowsXPCommandArea }
	public enum GroupBoxHeaderPosition { Default, AboveContentArea, BelowContentArea, TopInsideBorder, TopLeft, TopOnBorder }
	public enum GroupBoxCaptionAlignment { Default, Left, Center, Far }
	public enum SplitButtonDisplayStyle { Default, DropDownButtonOnly }

	/// <summary>Text (and image) painted by the control itself, like a Label.</summary>
	public class UltraLabel : UltraControlBase
	{
		Appearance _appearance;

		public UltraLabel()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.Selectable, false);
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Appearance = new Appearance();
		}

		public Appearance Appearance
		{
			get { return _appearance; }
			set { if (_appearance != null) _appearance.Changed -= AppearanceChanged; _appearance = value ?? new Appearance(); _appearance.Changed += AppearanceChanged; AppearanceChanged(null, null); }
		}
		/// <summary>
		/// BorderStyleOuter and BorderStyleInner are only stored in this stub and are never
		/// painted, unlike Infragistics, which draws the label's borders from them.
		/// </summary>
		public UIElementBorderStyle BorderStyleOuter { get; set; }
		public UIElementBorderStyle BorderStyleInner { get; set; }
		public new Size Padding { get; set; }

		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text { get { return base.Text; } set { base.Text = value; AppearanceChanged(null, null); } }

		void AppearanceChanged(object sender, EventArgs e)
		{
			if (AutoSize) Size = GetPreferredSize(Size.Empty);
			Invalidate();
		}

		protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); AppearanceChanged(null, null); }

		public override Size GetPreferredSize(Size proposedSize)
		{
			Size t = TextRenderer.MeasureText(Text ?? "", Font);
			Image img = _appearance.GetImage();
			if (img != null) t = new Size(t.Width + img.Width + 2, Math.Max(t.Height, img.Height));
			return new Size(t.Width + 2 * Padding.Width + 2, t.Height + 2 * Padding.Height + 1);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle r = ClientRectangle;
			r.Inflate(-Padding.Width, -Padding.Height);
			Image img = _appearance.GetImage();
			if (img != null)
			{
				e.Graphics.DrawImage(img, r.X, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
				r.X += img.Width + 2; r.Width -= img.Width + 2;
			}
			TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? _appearance.Fore(ForeColor) : SystemColors.GrayText,
				_appearance.Flags(img != null ? TextFormatFlags.VerticalCenter : 0));
		}
	}

	/// <summary>A push button: hosts a WinForms Button and raises its own Click.</summary>
	public class UltraButton : UltraControlBase
	{
		protected readonly Button _button = new Button { Dock = DockStyle.Fill, UseVisualStyleBackColor = true };
		Appearance _appearance;

		public UltraButton()
		{
			Controls.Add(_button);
			_button.Click += (s, e) => OnClick(e);
			Appearance = new Appearance();
		}

		public Appearance Appearance
		{
			get { return _appearance; }
			set { if (_appearance != null) _appearance.Changed -= AppearanceChanged; _appearance = value ?? new Appearance(); _appearance.Changed += AppearanceChanged; AppearanceChanged(null, null); }
		}
		/// <summary>
		/// HotTrackAppearance, PressedAppearance, ButtonStyle, ShowFocusRect, ShowOutline,
		/// UseHotTracking and UseOsThemes are only stored here, and the hosted WinForms button
		/// draws with its own look. Infragistics applies these settings when it draws the button.
		/// </summary>
		public Appearance HotTrackAppearance { get; set; } = new Appearance();
		public Appearance PressedAppearance { get; set; } = new Appearance();
		public UIElementButtonStyle ButtonStyle { get; set; }
		public bool ShowFocusRect { get; set; }
		public bool ShowOutline { get; set; }
		public DefaultableBoolean UseHotTracking { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }

		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text { get { return _button.Text; } set { _button.Text = value; base.Text = value; } }

		void AppearanceChanged(object sender, EventArgs e)
		{
			_button.Image = _appearance.GetImage();
			_button.TextImageRelation = TextImageRelation.ImageBeforeText;
			if (!_appearance.ForeColor.IsEmpty) _button.ForeColor = _appearance.ForeColor;
		}

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); _button.Focus(); }

		public void PerformClick()
		{
			if (Enabled) OnClick(EventArgs.Empty);
		}
	}

	/// <summary>A button that opens its popup container's control below itself.</summary>
	public class UltraDropDownButton : UltraButton
	{
		public string PopupItemKey { get; set; }
		public UltraPopupControlContainer PopupItemProvider { get; set; }
		public SplitButtonDisplayStyle Style { get; set; }

		public UltraDropDownButton()
		{
			_button.Paint += (s, e) =>
			{
				if (_button.Image != null || !string.IsNullOrEmpty(_button.Text)) return;
				int x = _button.Width / 2, y = _button.Height / 2;
				e.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
			};
		}

		/// <summary>
		/// Style and PopupItemKey are ignored in this stub: every click raises Click and then opens
		/// the popup. In Infragistics, the default split style opens the popup only from the arrow
		/// part.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (PopupItemProvider != null) PopupItemProvider.Show(PointToScreen(new Point(0, Height)));
		}
	}

	/// <summary>Frame with a caption, painted like a GroupBox; docked children stay below the caption.</summary>
	public class UltraGroupBox : UltraControlBase
	{
		public UltraGroupBox()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
		}

		public Appearance Appearance { get; set; } = new Appearance();
		/// <summary>
		/// ContentAreaAppearance, HeaderBorderStyle, ViewStyle and HeaderPosition are only stored
		/// here. This stub always draws one thin rectangle with the caption on its top edge, and
		/// every BorderStyle but None looks the same. In Infragistics these settings change the
		/// frame and the header.
		/// </summary>
		public Appearance ContentAreaAppearance { get; set; } = new Appearance();
		public GroupBoxBorderStyle BorderStyle { get; set; }
		public UIElementBorderStyle HeaderBorderStyle { get; set; }
		public GroupBoxViewStyle ViewStyle { get; set; }
		public GroupBoxHeaderPosition HeaderPosition { get; set; }
		public GroupBoxCaptionAlignment CaptionAlignment { get; set; }

		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text { get { return base.Text; } set { base.Text = value; PerformLayout(); Invalidate(); } }

		int CaptionHeight { get { return string.IsNullOrEmpty(Text) ? 0 : Font.Height; } }

		public override Rectangle DisplayRectangle
		{
			get
			{
				int b = BorderStyle == GroupBoxBorderStyle.None ? 0 : 2, top = Math.Max(b, CaptionHeight + 2);
				return new Rectangle(b, top, Math.Max(0, Width - 2 * b), Math.Max(0, Height - top - b));
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int ch = CaptionHeight;
			Size ts = ch == 0 ? Size.Empty : TextRenderer.MeasureText(Text, Font);
			if (BorderStyle != GroupBoxBorderStyle.None)
			{
				Color c = Appearance.BorderColor.IsEmpty ? SystemColors.ControlDark : Appearance.BorderColor;
				using (Pen p = new Pen(c)) e.Graphics.DrawRectangle(p, 0, ch / 2, Width - 1, Height - 1 - ch / 2);
			}
			if (ch == 0) return;
			int x = CaptionAlignment == GroupBoxCaptionAlignment.Center ? (Width - ts.Width) / 2 : CaptionAlignment == GroupBoxCaptionAlignment.Far ? Width - ts.Width - 8 : 8;
			Rectangle r = new Rectangle(x, 0, ts.Width, ts.Height);
			using (Brush b = new SolidBrush(BackColor.A == 255 ? BackColor : SystemColors.Control)) e.Graphics.FillRectangle(b, r);
			TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? Appearance.Fore(ForeColor) : SystemColors.GrayText, TextFormatFlags.Left);
		}
	}

	/// <summary>Shows another control in a drop-down (a ToolStripDropDown) that closes on an outside click.</summary>
	public class UltraPopupControlContainer : Component
	{
		ToolStripDropDown _drop;

		public UltraPopupControlContainer() { }
		public UltraPopupControlContainer(IContainer container) { container?.Add(this); }

		public Control PopupControl { get; set; }

		public void Show() { Show(Cursor.Position); }

		public void Show(Point screenLocation)
		{
			if (PopupControl == null) return;
			if (_drop == null)
			{
				_drop = new ToolStripDropDown { Padding = Padding.Empty };
				PopupControl.Visible = true;
				_drop.Items.Add(new ToolStripControlHost(PopupControl) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = PopupControl.Size });
				// the control sits in the popup's corner (not at its designer place) and may be scaled once shown
				EventHandler fit = (s, e) => { if (_drop.Items.Count == 0) return; _drop.Items[0].Size = PopupControl.Size; PopupControl.Location = Point.Empty; };
				PopupControl.SizeChanged += fit;
				PopupControl.LocationChanged += fit;
				fit(null, EventArgs.Empty);
			}
			_drop.Show(screenLocation);
		}

		public void Close()
		{
			_drop?.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) _drop?.Dispose();
			base.Dispose(disposing);
		}
	}
}
