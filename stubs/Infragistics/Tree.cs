// Stand-in for Infragistics.Win.UltraWinTree (not served by any registry): UltraTree over a WinForms
// TreeView. Nodes keep key, text, tag and children; selection, expansion (with lazy loading through
// BeforeExpand), label editing through ValidateLabelEdit, sorting and hit-testing are the TreeView's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Wraps a WinForms TreeView as UltraTree. Each UltraTreeNode owns one TreeNode whose Tag
	/// points back to it. TreeNodesCollection keeps its own list of wrappers in step with the
	/// TreeView's nodes, and its changes run on the UI thread through Ui. Selection and expansion
	/// set from code pass through Select and Expand with _quiet raised, so the TreeView's own
	/// AfterSelect and BeforeExpand handlers stay silent and the wrapper raises each event once
	/// itself. EventManager turns AfterSelect, BeforeExpand and ValidateLabelEdit off by id.
	/// </summary>
	public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
	public enum SelectType { Default, None, Single, Extended }
	public enum ShowExpansionIndicator { Default, Always, Never, CheckOnExpand, CheckOnDisplay }
	public enum NodeDoubleClickAction { Default, None, ToggleExpansion }
	public enum NodeConnectorStyle { Default, None, Dotted, Solid }
	public enum SortType { Default, None, Ascending, Descending }
	public enum AllowCellEdit { Default, Disabled, ReadOnly, Full }
	public enum TreeEventIds { AfterSelect, AfterActiveNodeChanged, BeforeExpand, ValidateLabelEdit }

	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
	public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);
	public delegate void ValidateLabelEditEventHandler(object sender, ValidateLabelEditEventArgs e);

	public class SelectEventArgs : EventArgs
	{
		internal SelectEventArgs(SelectedNodesCollection n) { NewSelections = n; }
		public SelectedNodesCollection NewSelections { get; }
	}

	public class CancelableNodeEventArgs : CancelEventArgs
	{
		internal CancelableNodeEventArgs(UltraTreeNode n) { TreeNode = n; }
		public UltraTreeNode TreeNode { get; }
	}

	public class ValidateLabelEditEventArgs : CancelEventArgs
	{
		internal ValidateLabelEditEventArgs(UltraTreeNode n, string text) { Node = n; LabelEditText = text; }
		public UltraTreeNode Node { get; }
		public string LabelEditText { get; set; }
		public bool StayInEditMode { get; set; }
	}

	public class NodeTextUIElement : UIElement
	{
	}

	/// <summary>Node settings; only Sort (tree level) and ShowExpansionIndicator act, the rest is looks.</summary>
	public class Override
	{
		internal Action Changed;
		SortType _sort;
		public Appearance NodeAppearance { get; set; } = new Appearance();
		public Appearance ExpandedNodeAppearance { get; set; } = new Appearance();
		public SelectType SelectionType { get; set; }
		public int NodeSpacingAfter { get; set; }
		public ShowExpansionIndicator ShowExpansionIndicator { get; set; }
		public NodeDoubleClickAction NodeDoubleClickAction { get; set; }
		public DefaultableBoolean HotTracking { get; set; }
		public SortType Sort { get { return _sort; } set { _sort = value; Changed?.Invoke(); } }
	}

	public class ColumnSettings
	{
		public AllowCellEdit AllowCellEdit { get; set; }
	}

	public class EventManager
	{
		readonly HashSet<TreeEventIds> _off = new HashSet<TreeEventIds>();
		public void SetEnabled(TreeEventIds id, bool enabled) { if (enabled) _off.Remove(id); else _off.Add(id); }
		public bool IsEnabled(TreeEventIds id) { return !_off.Contains(id); }
	}

	public class UltraTree : UltraHostBase
	{
		internal readonly TreeView Tv = new TreeView { HideSelection = false };
		UltraTreeNode _active;
		bool _quiet;

		public UltraTree()
		{
			Nodes = new TreeNodesCollection(this, null);
			Override.Changed = () => { Tv.Sorted = Override.Sort == SortType.Ascending || Override.Sort == SortType.Descending; };
			Host(Tv);
			Tv.AfterSelect += (s, e) =>
			{
				UltraTreeNode n = e.Node?.Tag as UltraTreeNode;
				if (_quiet || n == null) return;
				_active = n;
				RaiseAfterSelect(n);
			};
			Tv.BeforeExpand += (s, e) =>
			{
				UltraTreeNode n = e.Node.Tag as UltraTreeNode;
				if (!_quiet && n != null) OnBeforeExpand(n, e);
			};
			Tv.MouseDown += (s, e) =>
			{
				UltraTreeNode n = GetNodeFromPoint(e.X, e.Y);
				if (n != null) _active = n;
				// Mono's TreeView selects on mouse up, after Click: select on the press, as the control does.
				if (n != null && e.Button == MouseButtons.Left && n.Node.Bounds.Contains(e.Location)) Tv.SelectedNode = n.Node;
			};
			Tv.AfterLabelEdit += (s, e) =>
			{
				UltraTreeNode n = e.Node.Tag as UltraTreeNode;
				string text = e.Label;
				// The rename runs after the edit box closes: handlers may rebuild the node's parent.
				e.CancelEdit = true;
				Tv.LabelEdit = false;
				if (n == null || text == null) return;
				BeginInvoke(new Action(() =>
				{
					ValidateLabelEditEventArgs v = new ValidateLabelEditEventArgs(n, text);
					// ValidateLabelEdit is raised here only after the TreeView's edit box has
					// closed, and StayInEditMode reopens editing with BeginEdit. In Infragistics
					// the event comes while the node is still in edit mode.
					if (EventManager.IsEnabled(TreeEventIds.ValidateLabelEdit)) ValidateLabelEdit?.Invoke(this, v);
					if (!v.Cancel && n.Control == this) n.Text = v.LabelEditText;
					if (v.StayInEditMode && n.Control == this) n.BeginEdit();
				}));
			};
		}

		public event AfterNodeSelectEventHandler AfterSelect;
		public event BeforeNodeChangedEventHandler BeforeExpand;
		public event ValidateLabelEditEventHandler ValidateLabelEdit;

		public TreeNodesCollection Nodes { get; }
		public Override Override { get; } = new Override();
		public ColumnSettings ColumnSettings { get; } = new ColumnSettings();
		public EventManager EventManager { get; } = new EventManager();
		public IUIElementDrawFilter DrawFilter { get; set; }
		public ScrollBarLook ScrollBarLook { get; set; } = new ScrollBarLook();
		public ScrollBounds ScrollBounds { get; set; }
		public NodeConnectorStyle NodeConnectorStyle { get; set; }
		public bool HideSelection { get { return Tv.HideSelection; } set { Tv.HideSelection = value; } }
		public bool ShowLines { get { return Tv.ShowLines; } set { Tv.ShowLines = value; } }
		public bool ShowRootLines { get { return Tv.ShowRootLines; } set { Tv.ShowRootLines = value; } }

		public SelectedNodesCollection SelectedNodes
		{
			get { return new SelectedNodesCollection(Tv.SelectedNode?.Tag as UltraTreeNode); }
		}

		public UltraTreeNode ActiveNode
		{
			get { return _active != null && _active.Control == this ? _active : Tv.SelectedNode?.Tag as UltraTreeNode; }
			set { _active = value; }
		}

		public UltraTreeNode GetNodeFromPoint(Point point)
		{
			return GetNodeFromPoint(point.X, point.Y);
		}

		public UltraTreeNode GetNodeFromPoint(int x, int y)
		{
			return Tv.GetNodeAt(x, y)?.Tag as UltraTreeNode;
		}

		public UltraTreeNode GetNodeByKey(string key)
		{
			return Nodes.Find(key);
		}

		internal void Select(UltraTreeNode n, bool on)
		{
			if (on == (Tv.SelectedNode == n.Node)) return;
			_quiet = true;
			try { Tv.SelectedNode = on ? n.Node : null; }
			finally { _quiet = false; }
			if (!on) return;
			_active = n;
			RaiseAfterSelect(n);
		}

		// Removing the selected node selects the removed nodes' parent, unreported (the TreeView would
		// select the next node shown and report each step).
		internal void Removing(Action a, UltraTreeNode parent)
		{
			TreeNode s = Tv.SelectedNode, r = s;
			bool q = _quiet;
			_quiet = true;
			try
			{
				a();
				while (r?.Parent != null) r = r.Parent;
				if (s != null && (Tv.SelectedNode != s || !Tv.Nodes.Contains(r))) { Tv.SelectedNode = parent?.Node; _active = parent; }
			}
			finally { _quiet = q; }
		}

		void RaiseAfterSelect(UltraTreeNode n)
		{
			if (EventManager.IsEnabled(TreeEventIds.AfterSelect)) AfterSelect?.Invoke(this, new SelectEventArgs(new SelectedNodesCollection(n)));
		}

		internal void Expand(UltraTreeNode n, bool on)
		{
			if (!on) { n.Node.Collapse(); return; }
			if (n.Node.IsExpanded) return;
			CancelEventArgs e = new CancelEventArgs();
			OnBeforeExpand(n, e);
			if (e.Cancel) return;
			_quiet = true;
			try { n.Node.Expand(); }
			finally { _quiet = false; }
		}

		void OnBeforeExpand(UltraTreeNode n, CancelEventArgs ce)
		{
			n.Probed = true;
			n.Nodes.SyncDummy();
			if (!EventManager.IsEnabled(TreeEventIds.BeforeExpand)) return;
			CancelableNodeEventArgs e = new CancelableNodeEventArgs(n);
			BeforeExpand?.Invoke(this, e);
			ce.Cancel = e.Cancel;
		}

		internal bool CheckOnExpand
		{
			get { return Override.ShowExpansionIndicator == ShowExpansionIndicator.CheckOnExpand; }
		}
	}

	public class UltraTreeNode : SubObjectBase
	{
		internal readonly TreeNode Node;
		internal TreeNodesCollection Owner;
		internal bool Probed;
		string _text;

		public UltraTreeNode(string key, string text)
		{
			Key = key;
			_text = text ?? string.Empty;
			Node = new TreeNode(_text) { Tag = this };
			Nodes = new TreeNodesCollection(null, this);
		}

		public string Key { get; set; }
		public TreeNodesCollection Nodes { get; }
		public Override Override { get; } = new Override();
		public UltraTreeNode Parent { get { return Owner?.ParentNode; } }
		public UltraTree Control { get { return Owner?.Tree; } }
		public int Index { get { return Owner == null ? -1 : Owner.IndexOf(this); } }
		public Rectangle Bounds { get { return Node.Bounds; } }
		public bool IsEditing { get { return Node.IsEditing; } }

		public string Text
		{
			get { return _text; }
			set { _text = value ?? string.Empty; Ui(() => Node.Text = _text); }
		}

		public string FullPath
		{
			get { return Parent == null ? _text : Parent.FullPath + "\\" + _text; }
		}

		public bool Expanded
		{
			get { return Node.IsExpanded; }
			set { UltraTree t = Control; if (t != null) t.Ui(() => t.Expand(this, value)); else if (value) Node.Expand(); else Node.Collapse(); }
		}

		public bool Selected
		{
			get { UltraTree t = Control; return t != null && t.Tv.SelectedNode == Node; }
			set { UltraTree t = Control; if (t != null) t.Ui(() => t.Select(this, value)); }
		}

		public void BringIntoView()
		{
			Ui(() => Node.EnsureVisible());
		}

		public void BeginEdit()
		{
			UltraTree t = Control;
			if (t == null) return;
			t.Ui(() => { t.Tv.LabelEdit = true; Node.BeginEdit(); });
		}

		public void Remove()
		{
			Owner?.Remove(this);
		}

		void Ui(Action a)
		{
			UltraTree t = Control;
			if (t != null) t.Ui(a); else a();
		}
	}

	/// <summary>Child nodes of the tree or of a node. Keys are unique among siblings (Add throws on a
	/// second one); GetNodeByKey searches the whole tree.</summary>
	public class TreeNodesCollection : IEnumerable
	{
		readonly UltraTree _tree;
		internal readonly UltraTreeNode ParentNode;
		readonly List<UltraTreeNode> _list = new List<UltraTreeNode>();
		TreeNode _dummy;

		internal TreeNodesCollection(UltraTree tree, UltraTreeNode parent)
		{
			_tree = tree;
			ParentNode = parent;
		}

		internal UltraTree Tree { get { return _tree ?? ParentNode.Control; } }
		TreeNodeCollection Inner { get { return _tree != null ? _tree.Tv.Nodes : ParentNode.Node.Nodes; } }

		public int Count { get { return _list.Count; } }
		public UltraTreeNode this[int index] { get { return _list[index]; } }

		public UltraTreeNode Add() { return Add(null, null); }
		public UltraTreeNode Add(string key, string text) { return Add(new UltraTreeNode(key, text)); }

		UltraTreeNode Add(UltraTreeNode node)
		{
			if (node.Key != null && _list.Exists(n => n.Key == node.Key)) throw new ArgumentException("Key already exists: " + node.Key);
			Ui(() =>
			{
				_list.Add(node);
				node.Owner = this;
				Inner.Add(node.Node);
				node.Nodes.SyncDummy();
				SyncDummy();
			});
			return node;
		}

		public bool Contains(UltraTreeNode node) { return _list.Contains(node); }
		public int IndexOf(UltraTreeNode node) { return _list.IndexOf(node); }

		public void Remove(UltraTreeNode node)
		{
			Ui(() =>
			{
				if (!_list.Remove(node)) return;
				Removing(() => node.Node.Remove());
				node.Owner = null;
				SyncDummy();
			});
		}

		public void Clear()
		{
			Ui(() =>
			{
				foreach (UltraTreeNode n in _list) n.Owner = null;
				_list.Clear();
				Removing(() => Inner.Clear());
				_dummy = null;
				SyncDummy();
			});
		}

		// With ShowExpansionIndicator.CheckOnExpand an unprobed node without children holds a blank
		// child so that it shows an expansion sign; expanding it removes the blank and raises BeforeExpand.
		internal void SyncDummy()
		{
			UltraTree t = Tree;
			bool want = ParentNode != null && t != null && t.CheckOnExpand && _list.Count == 0 && !ParentNode.Probed;
			if (want && _dummy == null) Inner.Add(_dummy = new TreeNode());
			else if (!want && _dummy != null) { _dummy.Remove(); _dummy = null; }
		}

		internal UltraTreeNode Find(string key)
		{
			foreach (UltraTreeNode n in _list)
			{
				if (n.Key == key) return n;
				UltraTreeNode d = n.Nodes.Find(key);
				if (d != null) return d;
			}
			return null;
		}

		void Ui(Action a)
		{
			UltraTree t = Tree;
			if (t != null) t.Ui(a); else a();
		}

		void Removing(Action a)
		{
			UltraTree t = Tree;
			if (t != null) t.Removing(a, ParentNode); else a();
		}

		public IEnumerator GetEnumerator() { return _list.ToArray().GetEnumerator(); }
	}

	/// <summary>The selected nodes: the TreeView selects one node at a time.</summary>
	public class SelectedNodesCollection
	{
		readonly List<UltraTreeNode> _list = new List<UltraTreeNode>();
		internal SelectedNodesCollection(UltraTreeNode n) { if (n != null) _list.Add(n); }
		public int Count { get { return _list.Count; } }
		public UltraTreeNode this[int index] { get { return _list[index]; } }
		public void CopyTo(UltraTreeNode[] array, int index) { _list.CopyTo(array, index); }
	}
}
