/*
 * Lets a drag-drop manager start drags from an UltraTree's selected nodes. It exposes the tree,
 * two optional cursors and the node-text element type for hit testing. Dragging is allowed only
 * while at least one node is selected. Starting a drag copies the current selection into a node
 * array used as the drag data. The continuing and completing callbacks do nothing.
 */
#region Using directives

using System;
using System.Windows.Forms;

using Infragistics.Shared;

using Garvito.FTP.Client.Properties;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

#endregion

namespace Garvito.FTP.IO
{
	public class WinTreeViewDragSource : DragDropManager.IDragSource
	{
		private UltraTree _treeView = null;
		private Cursor _dragMoveCursor;
		private Cursor _dragCopyCursor;

		public WinTreeViewDragSource( UltraTree treeView ) : this( treeView, null, null )
		{
		}

		public WinTreeViewDragSource( UltraTree treeView, Cursor dragMoveCursor, Cursor dragCopyCursor )
		{
			if( treeView == null )
			{
				throw new ArgumentNullException( "treeView" );
			}

			_treeView = treeView;
			// Both cursors are null when the one-argument constructor is used, and the getters
			// below return whatever was stored.
			_dragMoveCursor = dragMoveCursor;
			_dragCopyCursor = dragCopyCursor;			
		}

		#region IDragSource Members

		UltraControlBase DragDropManager.IDragSource.Control
		{
			get
			{
				return _treeView;
			}
		}

		Cursor DragDropManager.IDragSource.DragMoveCursor
		{
			get
			{
				return _dragMoveCursor;
			}
		}

		Cursor DragDropManager.IDragSource.DragCopyCursor
		{
			get
			{
				return _dragCopyCursor;
			}
		}

		Type DragDropManager.IDragSource.HitTestElementType
		{
			get
			{
				return typeof( Infragistics.Win.UltraWinTree.NodeTextUIElement );
			}
		}

		bool DragDropManager.IDragSource.CanDrag
		{
			get
			{
				// An empty selection yields false, so a drag never starts with an empty node
				// array.
				if( _treeView.SelectedNodes.Count == 0 )
					return false;

				return true;
			}
		}

		void DragDropManager.IDragSource.OnDragOperationStarting( DragDropManager.DragOperationStartingInfo info )
		{
			UltraTree oCTree = _treeView;

			SelectedNodesCollection SelectedNodes = oCTree.SelectedNodes;
			UltraTreeNode[] nodes = new UltraTreeNode[ SelectedNodes.Count ];
			// The array is separate from the live collection, so later selection changes do not
			// alter the drag data.
			SelectedNodes.CopyTo( nodes, 0 );

			info.Data = nodes;
		
			System.Collections.ArrayList icons = new System.Collections.ArrayList();
			icons.Add( DrawUtility.IconToBitmap( Resources.Desktop ) );
		}

		void DragDropManager.IDragSource.OnDragOperationContinuing( DragDropManager.DragOperationContinuingInfo info )
		{
		}

		void DragDropManager.IDragSource.OnDragOperationCompleting( DragDropManager.DragOperationCompletingInfo info )
		{
		}

		#endregion
	}
}
