// Stand-in for the draw filters that came with the drag-and-drop helper (not this project's code,
// not served): the tree's drop highlight (which node a drag is over, and whether it may be dropped
// on) and the list view's selected-image filter, which only changes looks.
using System;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

namespace Garvito.FTP.IO
{
	public enum DropLinePositionEnum { None, OnNode }

	public class WinTreeDropHighLightDrawFilter : IUIElementDrawFilter
	{
		public delegate void QueryStateAllowedForNodeEventHandler(object sender, QueryStateAllowedForNodeEventArgs e);

		public class QueryStateAllowedForNodeEventArgs : EventArgs
		{
			internal QueryStateAllowedForNodeEventArgs(UltraTreeNode node) { Node = node; }
			public UltraTreeNode Node { get; }
			public DropLinePositionEnum StatesAllowed { get; set; } = DropLinePositionEnum.OnNode;
		}

		private UltraTreeNode _node;

		public event EventHandler Invalidate;
		public event QueryStateAllowedForNodeEventHandler QueryStateAllowedForNode;

		public int EdgeSensitivity { get; set; }

		public void SetDropHighlightNode(UltraTreeNode node, Point point)
		{
			QueryStateAllowedForNodeEventArgs e = new QueryStateAllowedForNodeEventArgs(node);
			QueryStateAllowedForNode?.Invoke(this, e);
			Highlight(e.StatesAllowed == DropLinePositionEnum.None ? null : node);
		}

		public void ClearDropHighlight() => Highlight(null);

		private void Highlight(UltraTreeNode node)
		{
			if (node == _node) return;
			_node = node;
			Invalidate?.Invoke(this, EventArgs.Empty);
		}
	}

	public class UltraListViewSelectedImageDrawFilter : IUIElementDrawFilter
	{
	}
}
