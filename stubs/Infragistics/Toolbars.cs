// Stand-in for Infragistics UltraWinToolbars (UltraToolbarsManager, ribbon, toolbars, tools), not served by any
// registry. Toolbars become ToolStrips in the UltraToolbarsDockAreas (or in DockWithinContainer); a visible ribbon
// becomes a TabControl with one page per ribbon tab and a group box per group. Tool clicks raise ToolClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition { Floating, Left, Right, Top, Bottom }
	public enum ToolbarStyle { Default, Office2003, Office2007, VisualStudio2005 }
	public enum ToolDisplayStyle { DefaultForToolType, ImageOnlyOnToolbars, TextOnlyAlways, ImageAndText }
	public enum DropDownArrowStyle { Default, None, Standard, Segmented, TextButtonDropDown }
	public enum RibbonToolSize { Default, ImageOnly, Normal, Large }

	public class ToolClickEventArgs : EventArgs
	{
		public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
		public ToolBase Tool { get; }
	}

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	public class AppearanceHolder
	{
		Appearance _appearance;
		public Appearance Appearance { get { return _appearance ?? (_appearance = new Appearance()); } set { _appearance = value; } }
		internal Image Image => _appearance?.GetImage();
	}

	public class SharedProps
	{
		internal ToolBase Owner;
		string _caption, _tip;
		bool _enabled = true, _visible = true;

		public string Caption { get { return _caption; } set { _caption = value; Owner.ToolbarsManager?.RefreshItems(); } }
		public string ToolTipText { get { return _tip; } set { _tip = value; Owner.ToolbarsManager?.RefreshItems(); } }
		public bool Enabled { get { return _enabled; } set { _enabled = value; Owner.ToolbarsManager?.RefreshItems(); } }
		public bool Visible { get { return _visible; } set { _visible = value; Owner.ToolbarsManager?.RefreshItems(); } }
		public ToolDisplayStyle DisplayStyle { get; set; }
		public AppearanceHolder AppearancesSmall { get; } = new AppearanceHolder();
		public AppearanceHolder AppearancesLarge { get; } = new AppearanceHolder();
	}

	public class InstanceProps
	{
		public bool IsFirstInGroup { get; set; }
		public RibbonToolSize MinimumSizeOnRibbon { get; set; }
		public RibbonToolSize PreferredSizeOnRibbon { get; set; }
	}

	/// <summary>A tool; the one in the manager's Tools (the root) holds the SharedProps every same-keyed instance shows.</summary>
	public abstract class ToolBase : SubObjectBase
	{
		internal ToolsCollection Owner;
		readonly SharedProps _shared;
		Control _control;

		protected ToolBase(string key)
		{
			Key = key;
			_shared = new SharedProps { Owner = this };
		}

		public string Key { get; }
		public UltraToolbarsManager ToolbarsManager => Owner?.Manager;
		internal ToolBase Root => ToolbarsManager?.Tools[Key] ?? this;
		public SharedProps SharedProps => Root == this ? _shared : Root.SharedProps;
		public InstanceProps InstanceProps { get; } = new InstanceProps();
		public Control Control { get { return _control ?? (Root != this ? Root.Control : null); } set { _control = value; Changed(); } }
		internal void Changed() { ToolbarsManager?.Build(); }
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }
	}

	public class LabelTool : ToolBase
	{
		public LabelTool(string key) : base(key) { }
	}

	public abstract class PopupToolBase : ToolBase
	{
		protected PopupToolBase(string key) : base(key) { }
		public DropDownArrowStyle DropDownArrowStyle { get; set; }
	}

	public class PopupMenuTool : PopupToolBase
	{
		public PopupMenuTool(string key) : base(key) { Tools = new ToolsCollection(this); }
		public ToolsCollection Tools { get; }
	}

	public class PopupControlContainerTool : PopupToolBase
	{
		string _name;
		public PopupControlContainerTool(string key) : base(key) { }
		public string ControlName { get { return _name ?? (Root != this ? ((PopupControlContainerTool)Root).ControlName : null); } set { _name = value; Changed(); } }
	}

	public class ToolsCollection : IgKeyedList<ToolBase>
	{
		readonly object _owner;

		internal ToolsCollection(object owner) : base(t => t.Key, null, null) { _owner = owner; }

		internal UltraToolbarsManager Manager =>
			_owner as UltraToolbarsManager ?? (_owner as UltraToolbar)?.Manager ?? (_owner as RibbonGroup)?.Manager ?? (_owner as ToolBase)?.ToolbarsManager;

		internal void Adopt()
		{
			foreach (ToolBase t in Items) t.Owner = this;
			Manager?.Build();
		}

		public new void Add(ToolBase tool) { base.Add(tool); Adopt(); }
		public new void AddRange(ToolBase[] tools) { base.AddRange(tools); Adopt(); }

		/// <summary>Adds an instance of the root tool with this key.</summary>
		public ToolBase AddTool(string key)
		{
			ToolBase tool = (ToolBase)Activator.CreateInstance(Manager.Tools[key].GetType(), key);
			Add(tool);
			return tool;
		}

		/// <summary>Removing a root tool also removes its instances everywhere.</summary>
		public override void Remove(ToolBase tool)
		{
			Items.Remove(tool);
			UltraToolbarsManager m = Manager;
			if (m != null && _owner == m)
				foreach (ToolsCollection c in m.InstanceLists()) c.Items.RemoveAll(t => t.Key == tool.Key);
			m?.Build();
		}
	}

	public class ToolbarSettings
	{
		public DefaultableBoolean AllowCustomize { get; set; }
		public DefaultableBoolean AllowHiding { get; set; }
	}

	public class UltraToolbar : SubObjectBase
	{
		internal UltraToolbarsManager Manager;

		public UltraToolbar(string key) { Key = key; Text = key; Tools = new ToolsCollection(this); }
		public string Key { get; }
		public string Text { get; set; }
		public ToolsCollection Tools { get; }
		public ToolsCollection NonInheritedTools => Tools;
		public DockedPosition DockedPosition { get; set; } = DockedPosition.Top;
		public int DockedColumn { get; set; }
		public int DockedRow { get; set; }
		public Size FloatingSize { get; set; }
		/// <summary>
		/// IsMainMenuBar is only stored, and the main menu bar becomes an ordinary ToolStrip here.
		/// Infragistics shows such a toolbar as the form's menu bar.
		/// </summary>
		public bool IsMainMenuBar { get; set; }
		public bool Visible { get; set; } = true;
		public ToolbarSettings Settings { get; } = new ToolbarSettings();
	}

	public class RibbonGroup : SubObjectBase
	{
		internal RibbonTab Tab;

		public RibbonGroup(string key) { Key = key; Tools = new ToolsCollection(this); }
		public string Key { get; }
		public string Caption { get; set; }
		public ToolsCollection Tools { get; }
		internal UltraToolbarsManager Manager => Tab?.Ribbon?.Manager;
	}

	public class RibbonTab : SubObjectBase
	{
		internal Ribbon Ribbon;

		public RibbonTab(string key)
		{
			Key = key;
			Groups = new IgKeyedList<RibbonGroup>(g => g.Key, g => g.Tab = this, () => Ribbon?.Manager?.Build());
		}

		public string Key { get; }
		public string Caption { get; set; }
		public IgKeyedList<RibbonGroup> Groups { get; }
	}

	public class Ribbon
	{
		internal readonly UltraToolbarsManager Manager;
		bool _visible;

		internal Ribbon(UltraToolbarsManager manager)
		{
			Manager = manager;
			Tabs = new IgKeyedList<RibbonTab>(t => t.Key, t => t.Ribbon = this, manager.Build);
		}

		public bool Visible { get { return _visible; } set { _visible = value; Manager.Build(); } }
		public IgKeyedList<RibbonTab> Tabs { get; }
		public IgKeyedList<RibbonTab> NonInheritedRibbonTabs => Tabs;
	}

	public class MiniToolbar
	{
		public int ToolRowCount { get; set; }
	}

	/// <summary>Docked strip holder of one side; the manager puts its toolbars (and the ribbon, at the top) in it.</summary>
	public class UltraToolbarsDockArea : Panel
	{
		DockedPosition _position;

		public UltraToolbarsDockArea() { DockedPosition = DockedPosition.Top; }
		public UltraToolbarsManager ToolbarsManager { get; set; }

		public DockedPosition DockedPosition
		{
			get { return _position; }
			set
			{
				_position = value;
				// Floating falls through to DockStyle.Top, so a floating toolbar gets an area
				// docked at the top in this stub, while Infragistics shows it in its own floating
				// window. DockedRow, DockedColumn and FloatingSize are ignored here.
				Dock = value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right
					: value == DockedPosition.Bottom ? DockStyle.Bottom : DockStyle.Top;
			}
		}

		/// <summary>Keeps the area as thick as the strips in it (also after the form scales its children).</summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			bool across = Dock == DockStyle.Left || Dock == DockStyle.Right;
			int size = Controls.Cast<Control>().Sum(c => across ? c.Width : c.Height);
			if (across && Width != size) Width = size;
			if (!across && Height != size) Height = size;
		}
	}

	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		readonly List<Tuple<ToolBase, ToolStripItem, bool>> _items = new List<Tuple<ToolBase, ToolStripItem, bool>>();
		readonly Dictionary<Control, ToolStripDropDown> _drops = new Dictionary<Control, ToolStripDropDown>();
		Control _container;
		bool _visible = true, _enabled = true;
		int _suspend, _ribbonTab;

		public UltraToolbarsManager()
		{
			Tools = new ToolsCollection(this);
			Toolbars = new IgKeyedList<UltraToolbar>(t => t.Key, t => t.Manager = this, Build);
			Ribbon = new Ribbon(this);
		}

		public UltraToolbarsManager(IContainer container) : this() { container?.Add(this); }

		public ToolsCollection Tools { get; }
		public IgKeyedList<UltraToolbar> Toolbars { get; }
		public Ribbon Ribbon { get; }
		public Control DockWithinContainer { get { return _container; } set { _container = value; Build(); } }
		public Type DockWithinContainerBaseType { get; set; }
		public bool Visible { get { return _visible; } set { _visible = value; Build(); } }
		public bool Enabled { get { return _enabled; } set { _enabled = value; Build(); } }
		/// <summary>
		/// Style and LockToolbars are only stored in this stub. Every strip keeps the default
		/// ToolStrip look, and its hidden grip means no strip can be dragged. Infragistics draws
		/// the chosen style and lets unlocked toolbars be moved.
		/// </summary>
		public ToolbarStyle Style { get; set; }
		public int DesignerFlags { get; set; }
		public int ShowFullMenusDelay { get; set; }
		public bool LockToolbars { get; set; }
		public MiniToolbar MiniToolbar { get; } = new MiniToolbar();
		public event ToolClickEventHandler ToolClick;

		void ISupportInitialize.BeginInit() { _suspend++; }
		void ISupportInitialize.EndInit() { _suspend--; Build(); }

		internal IEnumerable<ToolsCollection> InstanceLists()
		{
			IEnumerable<ToolsCollection> lists = Toolbars.Select(t => t.Tools)
				.Concat(Ribbon.Tabs.SelectMany(t => t.Groups).Select(g => g.Tools)).ToList();
			return lists.Concat(lists.Concat(new[] { Tools }).SelectMany(c => c).OfType<PopupMenuTool>().Select(p => p.Tools)).ToList();
		}

		void Click(ToolBase tool) { ToolClick?.Invoke(this, new ToolClickEventArgs(tool)); }

		/// <summary>(Re)builds the strips and the ribbon from the toolbars, the ribbon tabs and the tools.</summary>
		internal void Build()
		{
			if (_suspend > 0 || _container == null) return;
			_container.SuspendLayout();
			_items.Clear();
			List<UltraToolbarsDockArea> areas = _container.Controls.OfType<UltraToolbarsDockArea>().Where(a => a.ToolbarsManager == this).ToList();
			foreach (UltraToolbarsDockArea a in areas) a.Controls.Clear();
			foreach (UltraToolbar bar in Toolbars.Where(b => b.Visible))
			{
				ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Text = bar.Text };
				AddItems(strip.Items, bar.Tools, false, false);
				UltraToolbarsDockArea area = Area(areas, bar.DockedPosition);
				strip.Dock = area.Dock;
				area.Controls.Add(strip);
			}
			if (Ribbon.Visible && Ribbon.Tabs.Count > 0)
			{
				TabControl ribbon = new TabControl { Dock = DockStyle.Top, Height = 112 + SystemInformation.HorizontalScrollBarHeight };
				foreach (RibbonTab tab in Ribbon.Tabs)
				{
					TabPage page = new TabPage(tab.Caption ?? tab.Key);
					FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
					foreach (RibbonGroup group in tab.Groups)
					{
						ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, ImageScalingSize = new Size(32, 32) };
						AddItems(strip.Items, group.Tools, false, true);
						GroupBox box = new GroupBox { Text = group.Caption ?? group.Key, Height = 80 };
						int width = strip.Items.Cast<ToolStripItem>().Where(i => i.Available).Sum(i => i.GetPreferredSize(Size.Empty).Width + i.Margin.Horizontal);
						box.Width = Math.Max(width + 16, TextRenderer.MeasureText(box.Text, box.Font).Width + 16);
						box.Controls.Add(strip);
						flow.Controls.Add(box);
					}
					page.Controls.Add(flow);
					ribbon.TabPages.Add(page);
				}
				ribbon.SelectedIndex = Math.Min(_ribbonTab, ribbon.TabCount - 1);
				ribbon.SelectedIndexChanged += (s, e) => _ribbonTab = ribbon.SelectedIndex;
				Area(areas, DockedPosition.Top).Controls.Add(ribbon);
			}
			foreach (UltraToolbarsDockArea a in areas)
			{
				a.Visible = _visible && a.Controls.Count > 0;
				a.Enabled = _enabled;
				a.PerformLayout();
			}
			RefreshItems();
			_container.ResumeLayout(true);
		}

		UltraToolbarsDockArea Area(List<UltraToolbarsDockArea> areas, DockedPosition position)
		{
			UltraToolbarsDockArea area = areas.FirstOrDefault(a => a.DockedPosition == position);
			if (area == null)
			{
				area = new UltraToolbarsDockArea { DockedPosition = position, ToolbarsManager = this };
				_container.Controls.Add(area);
				areas.Add(area);
			}
			return area;
		}

		void AddItems(ToolStripItemCollection items, IEnumerable<ToolBase> tools, bool menu, bool ribbon)
		{
			foreach (ToolBase tool in tools)
			{
				if (tool.InstanceProps.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
				items.Add(Item(tool, menu, ribbon));
			}
		}

		ToolStripItem Item(ToolBase tool, bool menu, bool ribbon)
		{
			ToolBase root = tool.Root;
			ToolStripItem item;
			if (root is PopupMenuTool)
			{
				ToolsCollection kids = ((PopupMenuTool)tool).Tools.Count > 0 ? ((PopupMenuTool)tool).Tools : ((PopupMenuTool)root).Tools;
				DropDownArrowStyle style = ((PopupToolBase)tool).DropDownArrowStyle != DropDownArrowStyle.Default
					? ((PopupToolBase)tool).DropDownArrowStyle : ((PopupToolBase)root).DropDownArrowStyle;
				ToolStripDropDownItem drop = menu ? new ToolStripMenuItem()
					: style == DropDownArrowStyle.TextButtonDropDown ? new ToolStripSplitButton() : (ToolStripDropDownItem)new ToolStripDropDownButton();
				if (drop is ToolStripSplitButton) ((ToolStripSplitButton)drop).ButtonClick += (s, e) => Click(tool);
				AddItems(drop.DropDownItems, kids, true, false);
				drop.DropDownOpening += (s, e) => RefreshItems();
				item = drop;
			}
			else if (root is PopupControlContainerTool)
			{
				ToolStripDropDownItem drop = menu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
				// One drop-down per control, shared by every item of the tool; found again on opening when the control came later.
				EventHandler show = (s, e) =>
				{
					Control control = tool.Control ?? Find(((PopupControlContainerTool)tool).ControlName);
					if (control != null) drop.DropDown = Drop(control);
				};
				show(null, null);
				drop.DropDownOpening += show;
				item = drop;
			}
			else if (root is LabelTool) item = new ToolStripLabel();
			else
			{
				item = menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
				item.Click += (s, e) => Click(tool);
			}
			if (ribbon)
			{
				// MinimumSizeOnRibbon and PreferredSizeOnRibbon are ignored in this stub. Each
				// ribbon tool is drawn with its image above its text, in one row of the group's
				// strip. Infragistics uses these settings to size ribbon tools as large, normal or
				// image-only.
				item.TextImageRelation = TextImageRelation.ImageAboveText;
				item.ImageScaling = ToolStripItemImageScaling.None;
			}
			Tuple<ToolBase, ToolStripItem, bool> entry = Tuple.Create(tool, item, ribbon);
			_items.Add(entry);
			Show(entry);
			return item;
		}

		Control Find(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			Control top = _container.FindForm() ?? _container;
			return top.Controls.Find(name, true).FirstOrDefault() ?? _drops.Keys.FirstOrDefault(c => c.Name == name);
		}

		ToolStripDropDown Drop(Control control)
		{
			ToolStripDropDown drop;
			if (!_drops.TryGetValue(control, out drop))
			{
				Size size = control.Size;
				control.Dock = DockStyle.None;
				control.Visible = true;
				_drops[control] = drop = new ToolStripDropDown { Padding = Padding.Empty };
				drop.Items.Add(new ToolStripControlHost(control) { AutoSize = false, Size = size, Margin = Padding.Empty, Padding = Padding.Empty });
			}
			return drop;
		}

		/// <summary>Shows each tool's current SharedProps (caption, image, enabled, visible) on its strip item.</summary>
		internal void RefreshItems()
		{
			foreach (Tuple<ToolBase, ToolStripItem, bool> entry in _items) Show(entry);
		}

		static void Show(Tuple<ToolBase, ToolStripItem, bool> entry)
		{
			SharedProps props = entry.Item1.SharedProps;
			ToolStripItem item = entry.Item2;
			item.Text = props.Caption ?? entry.Item1.Key;
			item.ToolTipText = props.ToolTipText ?? item.Text;
			item.Enabled = props.Enabled;
			item.Visible = props.Visible;
			item.Image = entry.Item3 ? props.AppearancesLarge.Image ?? props.AppearancesSmall.Image : props.AppearancesSmall.Image ?? props.AppearancesLarge.Image;
			// SharedProps.DisplayStyle is ignored in this stub, and every item shows both image
			// and text. Infragistics honours ToolDisplayStyle, such as text only, or image only on
			// toolbars.
			item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
		}
	}
}
