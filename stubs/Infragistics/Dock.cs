// Stand-in for Infragistics UltraWinDock (UltraDockManager, dock areas and panes), not served by any registry.
// Each DockAreaPane becomes a docked panel with a splitter in the host control; its panes are captioned
// sections side by side, or TabPages when the area is a tab group. Look-only settings do nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
	public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }
	public enum ChildPaneStyle { Default, HorizontalSplit, VerticalSplit, TabGroup }
	public enum Location { Top, Bottom, Left, Right }
	public enum PaneButton { Close, Pin, Maximize, Menu }
	public enum CaptionStyle { Standard, Office2003, Office2007, VSNet }
	public enum WindowStyle { Standard, Office2003, Office2007, VSNet }
	public enum DragWindowStyle { Standard, LayeredWindow, LayeredWindowWithIndicators, Form }
	public enum CaptionGrabHandleStyle { Default, None, Office2003 }
	public enum PaneDoubleClickAction { Default, None, ToggleDockedState }
	public enum DockAreaLayoutStyle { Default, FillContainer, ResizableWithFixedPanes }

	public class PaneSettings
	{
		public DefaultableBoolean AllowClose { get; set; }
		public DefaultableBoolean AllowDockAsTab { get; set; }
		public DefaultableBoolean AllowDockBottom { get; set; }
		public DefaultableBoolean AllowDockLeft { get; set; }
		public DefaultableBoolean AllowDockRight { get; set; }
		public DefaultableBoolean AllowDockTop { get; set; }
		public DefaultableBoolean AllowDragging { get; set; }
		public DefaultableBoolean AllowFloating { get; set; }
		public DefaultableBoolean AllowMaximize { get; set; }
		public DefaultableBoolean AllowMinimize { get; set; }
		public DefaultableBoolean AllowPin { get; set; }
		public DefaultableBoolean AllowResize { get; set; }
		public DefaultableBoolean ShowCaption { get; set; }
		public UIElementBorderStyle BorderStyleCaption { get; set; }
		public UIElementBorderStyle BorderStylePane { get; set; }
		public PaneDoubleClickAction DoubleClickAction { get; set; }
		public CaptionGrabHandleStyle GrabHandleStyle { get; set; }
	}

	public class GroupSettings
	{
		public Location TabLocation { get; set; }
	}

	public class PaneButtonEventArgs : EventArgs
	{
		public PaneButtonEventArgs(DockablePaneBase pane, PaneButton button) { Pane = pane; Button = button; }
		public DockablePaneBase Pane { get; }
		public PaneButton Button { get; }
	}

	public delegate void PaneButtonEventHandler(object sender, PaneButtonEventArgs e);

	public abstract class DockablePaneBase : SubObjectBase
	{
		internal DockableGroupPane Parent;
		internal Control Ui;
		internal Label Caption;
		string _text;

		public string Key { get; set; } = "";
		public string Text { get { return _text; } set { _text = value; Manager?.Layout(); } }
		public PaneSettings Settings { get; } = new PaneSettings();
		public virtual Size Size { get; set; }
		public Size FlyoutSize { get; set; }
		public bool Pinned { get; set; } = true;
		public bool Maximized { get; set; }
		public bool Closed { get; private set; }
		public DockAreaPane DockAreaPane => this as DockAreaPane ?? Parent?.DockAreaPane;
		internal UltraDockManager Manager => DockAreaPane?.Owner;

		public void Close(bool fireEvents = true)
		{
			Closed = true;
			Manager?.Layout();
		}

		public void Activate()
		{
			if (Closed) { Closed = false; Manager?.Layout(); }
			TabPage page = Ui?.Parent as TabPage;
			if (page != null) ((TabControl)page.Parent).SelectedTab = page;
			(this as DockableControlPane)?.Control?.Focus();
		}
	}

	public class DockableControlPane : DockablePaneBase
	{
		public DockableControlPane() { }
		public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) { }
		public DockableControlPane(string key, string text, Control control) { Key = key; Text = text; Control = control; }
		public Control Control { get; set; }
		public Rectangle OriginalControlBounds { get; set; }
	}

	public class DockableGroupPane : DockablePaneBase
	{
		internal TabControl Tabs;
		internal bool Busy;
		int _selected;

		public DockableGroupPane()
		{
			Panes = new IgKeyedList<DockablePaneBase>(p => p.Key, p => p.Parent = this, () => Manager?.Layout());
		}

		public IgKeyedList<DockablePaneBase> Panes { get; }
		public ChildPaneStyle ChildPaneStyle { get; set; }
		public GroupSettings GroupSettings { get; } = new GroupSettings();

		public int SelectedTabIndex
		{
			get { return Tabs != null ? Tabs.SelectedIndex : _selected; }
			set { _selected = value; ShowSelected(); }
		}

		internal void ShowSelected()
		{
			Busy = true;
			if (Tabs != null && Tabs.TabCount > 0) Tabs.SelectedIndex = Math.Max(0, Math.Min(_selected, Tabs.TabCount - 1));
			Busy = false;
		}

		internal void TabChanged()
		{
			if (!Busy) _selected = Tabs.SelectedIndex;
		}

		public bool Contains(DockablePaneBase pane, bool recursive)
		{
			return Panes.Any(p => p == pane || recursive && p is DockableGroupPane g && g.Contains(pane, true));
		}

		internal IEnumerable<DockablePaneBase> All()
		{
			return Panes.SelectMany(p => p is DockableGroupPane g ? new[] { p }.Concat(g.All()) : new[] { p });
		}
	}

	public class DockAreaPane : DockableGroupPane
	{
		internal UltraDockManager Owner;
		internal WindowDockingArea Box;
		internal Splitter Split;
		Size _size;

		public DockAreaPane(DockedLocation dockedLocation) { DockedLocation = dockedLocation; }
		public DockAreaPane(DockedLocation dockedLocation, Guid id) : this(dockedLocation) { }

		public DockedLocation DockedLocation { get; set; }
		public Guid DockedBefore { get; set; }

		public override Size Size
		{
			get { return Box != null ? Box.Size : _size; }
			set { _size = value; ApplySize(); }
		}

		internal void ApplySize()
		{
			if (Box != null) Box.Size = new Size(_size.Width > 0 ? _size.Width : 200, _size.Height > 0 ? _size.Height : 150);
		}
	}

	/// <summary>Panel that shows a dock area (a designer-made one with the same Dock is reused).</summary>
	public class WindowDockingArea : Panel
	{
		public UltraDockManager Owner { get; set; }
	}

	public class DockableWindow : Panel
	{
		public UltraDockManager Owner { get; set; }
	}

	public class UnpinnedTabArea : Control
	{
		public UnpinnedTabArea() { Visible = false; }
		public UltraDockManager Owner { get; set; }
	}

	public class AutoHideControl : Panel
	{
		public AutoHideControl() { Visible = false; }
		public UltraDockManager Owner { get; set; }
	}

	public class UltraDockManager : Component, ISupportInitialize
	{
		Control _host;
		int _suspend;

		public UltraDockManager()
		{
			DockAreas = new IgKeyedList<DockAreaPane>(a => a.Key, a => a.Owner = this, Layout);
		}

		public UltraDockManager(IContainer container) : this() { container?.Add(this); }

		public IgKeyedList<DockAreaPane> DockAreas { get; }
		public Control HostControl { get { return _host; } set { _host = value; Layout(); } }
		public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
		public bool ShowCloseButton { get; set; } = true;
		public CaptionStyle CaptionStyle { get; set; }
		public WindowStyle WindowStyle { get; set; }
		public DragWindowStyle DragWindowStyle { get; set; }
		public DockAreaLayoutStyle LayoutStyle { get; set; }
		public int SplitterBarWidth { get; set; }
		public bool SaveSettings { get; set; }
		public SaveSettingsFormat SaveSettingsFormat { get; set; }
		public string SettingsKey { get; set; }
		public bool UseDefaultContextMenus { get; set; }
		public event PaneButtonEventHandler AfterPaneButtonClick;

		public List<DockableControlPane> ControlPanes => DockAreas.SelectMany(a => a.All()).OfType<DockableControlPane>().ToList();

		public DockablePaneBase PaneFromKey(string key)
		{
			return DockAreas.SelectMany(a => new DockablePaneBase[] { a }.Concat(a.All())).FirstOrDefault(p => p.Key == key);
		}

		public void BeginUpdate() { _suspend++; }
		public void EndUpdate(bool immediate = true) { _suspend = Math.Max(0, _suspend - 1); Layout(); }
		/// <summary>
		/// LoadComponentSettings does nothing in this stub, so no saved pane layout is read back.
		/// In .NET's IPersistComponentSettings contract, this method loads the settings stored
		/// under SettingsKey when SaveSettings is on.
		/// </summary>
		public void LoadComponentSettings() { }
		void ISupportInitialize.BeginInit() { _suspend++; }
		void ISupportInitialize.EndInit() { EndUpdate(); }

		static DockStyle DockOf(DockedLocation l)
		{
			return l == DockedLocation.DockedLeft ? DockStyle.Left : l == DockedLocation.DockedRight ? DockStyle.Right
				: l == DockedLocation.DockedBottom ? DockStyle.Bottom : DockStyle.Top;
		}

		bool Closable(DockablePaneBase p)
		{
			DefaultableBoolean b = p.Settings.AllowClose != DefaultableBoolean.Default ? p.Settings.AllowClose : DefaultPaneSettings.AllowClose;
			return ShowCloseButton && b != DefaultableBoolean.False;
		}

		static bool Shown(DockablePaneBase p)
		{
			return !p.Closed && (!(p is DockableGroupPane g) || g.Panes.Any(Shown));
		}

		void CloseClicked(DockablePaneBase p)
		{
			if (p == null) return;
			p.Close();
			AfterPaneButtonClick?.Invoke(this, new PaneButtonEventArgs(p, PaneButton.Close));
		}

		/// <summary>Puts every dock area and pane in place in the host control.</summary>
		internal void Layout()
		{
			if (_suspend > 0 || _host == null) return;
			_host.SuspendLayout();
			List<WindowDockingArea> used = DockAreas.Where(a => a.Box != null).Select(a => a.Box).ToList();
			foreach (DockAreaPane a in DockAreas)
			{
				DockStyle ds = DockOf(a.DockedLocation);
				if (a.Box == null)
				{
					a.Box = _host.Controls.OfType<WindowDockingArea>().FirstOrDefault(w => w.Dock == ds && !used.Contains(w));
					if (a.Box == null)
					{
						// A new area goes inside the docked controls already there (toolbars, status bars, other areas).
						int inner = _host.Controls.Cast<Control>().Where(c => c.Dock != DockStyle.Fill && c.Dock != DockStyle.None)
							.Select(c => _host.Controls.GetChildIndex(c)).DefaultIfEmpty(_host.Controls.Count).Min();
						a.Box = new WindowDockingArea { Owner = this, Dock = ds };
						_host.Controls.Add(a.Box);
						_host.Controls.SetChildIndex(a.Box, inner);
					}
					used.Add(a.Box);
					a.Box.Controls.Clear();
					a.ApplySize();
					if (!a.All().Any(p => p.Settings.AllowResize == DefaultableBoolean.False))
					{
						a.Split = new Splitter { Dock = ds };
						_host.Controls.Add(a.Split);
						_host.Controls.SetChildIndex(a.Split, _host.Controls.GetChildIndex(a.Box));
					}
				}
				a.Box.Dock = ds;
				a.Box.Visible = Shown(a);
				Control content = Content(a);
				if (a.Box.Controls.Count != 1 || a.Box.Controls[0] != content)
				{
					a.Box.Controls.Clear();
					a.Box.Controls.Add(content);
				}
				if (a.Split != null) a.Split.Visible = Shown(a);
			}
			foreach (WindowDockingArea w in _host.Controls.OfType<WindowDockingArea>().Where(w => !used.Contains(w))) w.Visible = false;
			// With nothing else filling the host, the innermost shown area fills it.
			if (!_host.Controls.Cast<Control>().Any(c => c.Dock == DockStyle.Fill && !(c is WindowDockingArea)))
			{
				DockAreaPane fill = DockAreas.Where(Shown).OrderBy(a => _host.Controls.GetChildIndex(a.Box)).FirstOrDefault();
				if (fill != null)
				{
					fill.Box.Dock = DockStyle.Fill;
					if (fill.Split != null) fill.Split.Visible = false;
				}
			}
			_host.ResumeLayout(true);
		}

		static Label CloseBox()
		{
			return new Label { Text = "X", Size = new Size(18, 18), TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand, BackColor = SystemColors.Control, ForeColor = SystemColors.ControlText };
		}

		Control Content(DockablePaneBase p)
		{
			DockableGroupPane g = p as DockableGroupPane;
			if (g == null)
			{
				Control c = ((DockableControlPane)p).Control;
				if (p.Ui == null)
				{
					p.Ui = new Panel { Dock = DockStyle.Fill };
					p.Caption = new Label { Dock = DockStyle.Top, Height = 18, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ControlDark, ForeColor = SystemColors.ControlLightLight };
					Label x = CloseBox(); x.Dock = DockStyle.Right;
					x.Click += (s, e) => CloseClicked(p);
					p.Caption.Controls.Add(x);
				}
				if (c != null && c.Parent != p.Ui)
				{
					c.Dock = DockStyle.Fill;
					p.Ui.Controls.Add(c);
					c.Visible = true;
					c.BringToFront();
				}
				bool tab = p.Parent != null && p.Parent.ChildPaneStyle == ChildPaneStyle.TabGroup;
				p.Caption.Text = p.Text;
				p.Caption.Controls[0].Visible = Closable(p);
				bool cap = !tab && p.Settings.ShowCaption != DefaultableBoolean.False && !string.IsNullOrEmpty(p.Text);
				if (cap && p.Caption.Parent == null) p.Ui.Controls.Add(p.Caption);
				if (!cap) p.Ui.Controls.Remove(p.Caption);
				return p.Ui;
			}
			List<DockablePaneBase> shown = g.Panes.Where(Shown).ToList();
			if (g.ChildPaneStyle == ChildPaneStyle.TabGroup)
			{
				if (g.Ui == null)
				{
					g.Ui = new Panel { Dock = DockStyle.Fill };
					g.Tabs = new TabControl { Dock = DockStyle.Fill };
					Label x = CloseBox(); x.Anchor = AnchorStyles.Top | AnchorStyles.Right;
					x.Location = new Point(g.Ui.Width - x.Width, 0);
					x.Click += (s, e) => CloseClicked(g.Tabs.SelectedTab?.Tag as DockablePaneBase);
					g.Tabs.SelectedIndexChanged += (s, e) =>
					{
						g.TabChanged();
						x.Visible = g.Tabs.SelectedTab != null && Closable((DockablePaneBase)g.Tabs.SelectedTab.Tag);
					};
					g.Ui.Controls.Add(x);
					g.Ui.Controls.Add(g.Tabs);
				}
				List<TabPage> pages = shown.Select(c =>
				{
					TabPage page = c.Ui?.Parent as TabPage ?? new TabPage { Tag = c };
					Control inner = Content(c);
					if (inner.Parent != page) page.Controls.Add(inner);
					page.Text = c.Text;
					return page;
				}).ToList();
				if (!pages.SequenceEqual(g.Tabs.TabPages.Cast<TabPage>()))
				{
					g.Busy = true;
					g.Tabs.TabPages.Clear();
					g.Tabs.TabPages.AddRange(pages.ToArray());
					g.ShowSelected();
				}
				g.Ui.Controls[0].Visible = g.Tabs.SelectedTab != null && Closable((DockablePaneBase)g.Tabs.SelectedTab.Tag);
				return g.Ui;
			}
			if (shown.Count == 1) return Content(shown[0]);
			TableLayoutPanel t = g.Ui as TableLayoutPanel ?? new TableLayoutPanel { Dock = DockStyle.Fill };
			g.Ui = t;
			List<Control> parts = shown.Select(Content).ToList();
			if (!parts.SequenceEqual(t.Controls.Cast<Control>()))
			{
				DockedLocation l = g.DockAreaPane.DockedLocation;
				bool rows = g.ChildPaneStyle == ChildPaneStyle.HorizontalSplit || g.ChildPaneStyle == ChildPaneStyle.Default && (l == DockedLocation.DockedLeft || l == DockedLocation.DockedRight);
				t.Controls.Clear();
				t.RowStyles.Clear();
				t.ColumnStyles.Clear();
				t.RowCount = rows ? parts.Count : 1;
				t.ColumnCount = rows ? 1 : parts.Count;
				for (int i = 0; i < parts.Count; i++)
				{
					if (rows) t.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / parts.Count));
					else t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / parts.Count));
					t.Controls.Add(parts[i], rows ? 0 : i, rows ? i : 0);
				}
			}
			return t;
		}
	}
}
