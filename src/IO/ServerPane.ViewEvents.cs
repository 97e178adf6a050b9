/*
 * Drives a remote FTP browser pane made of a directory tree, a file list view and a navigation
 * bar, all working through the shared _connection. Tree selection and navigation-bar choices both
 * lead into Navigate, and tree expansion loads child folders on first use through
 * PopulateChildFolders. The two delete workers run the server calls, then return to the UI thread
 * through Control.Invoke on delegate fields, and each finishes by invoking _enableAfterDelete.
 * Renames in the tree and in the list first check the server for a name clash, then rename on the
 * server, then update the FTPFile tag and the cache. The key and mouse handlers share
 * _eatNextKeyPress, _selectDrag and the _selectPt1/_selectPt2 pair.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
namespace Garvito.FTP.IO
{
	/// <summary>
	/// Summary description for ServerPane.
	/// </summary>
	public partial class ServerPane : System.Windows.Forms.UserControl
	{
		#region Private Methods

		/// <summary>
		/// Deletes each selected list item on the server, one at a time, and removes from the cache
		/// only the items whose delete is confirmed. An exception stops the loop, so items not yet
		/// reached stay in place, and a single error message covers the whole batch.
		/// </summary>
		private void AsyncDelete()
		{
			try
			{
				Infragistics.Win.UltraWinListView.UltraListViewSelectedItemsCollection items = _listFiles.SelectedItems;
				// The index counts down from the last selected item to zero, so if removing an
				// item also drops it from SelectedItems, the lower indices still point at items
				// not yet visited.
				for (int i = items.Count - 1; i >= 0; i--)
				{
					EnterpriseDT.Net.Ftp.FTPFile ftpFile = items[i].Tag as EnterpriseDT.Net.Ftp.FTPFile;
					bool success = false;

					if (ftpFile.Dir)
					{
						// Uses the bare Name, which is resolved against the server's current
						// directory; the tree delete below uses the full Path instead.
						_connection.DeleteDirectoryTree(ftpFile.Name);

						// The result of DeleteDirectoryTree isn't used here; success is read back
						// by asking the server whether the name still exists.
						success = !_connection.Exists(ftpFile.Name);
					}
					else
					{
						success = _connection.DeleteFile(ftpFile.Name);
					}

					if (success)
					{
						RemoveCacheItem(items[i], ftpFile);
					}
				}
			}
			catch (Exception ex)
			{
				DisplayErrorMessage(string.Format("An error was encountered deleting the selected item(s). \n\n{0}", ex.Message));				
			}
			finally
			{
				// Sits in finally, so it runs whether the loop completed, stopped on an error or
				// deleted nothing, and the pane is re-enabled in every case.
				this.Invoke(_enableAfterDelete);
			}
		}

		/// <summary>
		/// Deletes the folder behind a tree node, which arrives typed as object, by its full path.
		/// When the deleted node was selected, its parent is selected afterwards. A node whose tag
		/// is not a directory leaves success false, so nothing is removed.
		/// </summary>
		private void AsyncDirectoryDelete(object nodeObject)
		{
			// Declared outside the try so that finally can read them; reselect stays false unless
			// the delete succeeded.
			bool reselect = false;
			Infragistics.Win.UltraWinTree.UltraTreeNode parentNode = null;
			try
			{
				Infragistics.Win.UltraWinTree.UltraTreeNode node = nodeObject as Infragistics.Win.UltraWinTree.UltraTreeNode;
				EnterpriseDT.Net.Ftp.FTPFile ftpFile = node.Tag as EnterpriseDT.Net.Ftp.FTPFile;
				bool success = false;

				if (ftpFile.Dir)
				{
					// A full Path is used here, so the delete does not depend on the server's
					// current directory.
					_connection.DeleteDirectoryTree(ftpFile.Path);
					success = !_connection.Exists(ftpFile.Path);
				}

				if (success)
				{
					parentNode = node.Parent;
					// Both values are captured before RemoveCacheItem runs, so they describe the
					// node as it stood in the tree.
					reselect = node.Selected;

					RemoveCacheItem(node, ftpFile);
					if (parentNode.Selected)
					{
						// When the parent's contents are on display, Navigate is run again for it
						// on the UI thread.
						this.Invoke(_navigate, parentNode, NavigateSource.Tree);
					}
				}
			}
			catch (Exception ex)
			{
				DisplayErrorMessage(string.Format("An error was encountered deleting the selected item(s). \n\n{0}", ex.Message));				
			}
			finally
			{
				this.Invoke(_enableAfterDelete);
				if (reselect)
				{
					// Comes after re-enabling, so the tree is enabled again before the parent is
					// selected.
					this.Invoke(_selectTreeNode, parentNode);
				}
			}
		}

		/// <summary>
		/// Like the other Safe* methods, this touches a control directly with no thread check, so a
		/// worker thread must reach it through Invoke.
		/// </summary>
		private void SafeUpdateItemText(Infragistics.Win.UltraWinTree.UltraTreeNode node, string text)
		{
			node.Text = text;
		}

		private void SafeUpdateActiveNode(Infragistics.Win.UltraWinTree.UltraTreeNode node)
		{
			_treeDirectories.ActiveNode = node;
		}

		/// <summary>
		/// When shown, the label is placed 10 px right of and 25 px below the list's corner; a list
		/// at (200, 40) puts it at (210, 65). Hiding it leaves its location unchanged.
		/// </summary>
		private void SafeLoadingLabelVisible(bool visible)
		{
			if (visible)
			{
				_lblLoading.Location = new Point(_listFiles.Location.X + 10, _listFiles.Location.Y + 25);	
			}
			_lblLoading.Visible = visible;
		}

		/// <summary>
		/// Moves the prepared items into the list with directories added ahead of files, then
		/// closes the batch update and writes the item count and total size to the status bar.
		/// </summary>
		private void SafePopulateListView(ArrayList itemArrayDirectories, ArrayList itemArrayFiles, long fileSize)
		{

			// The arrays are sized from the list counts, so an empty list gives an empty array and
			// AddRange adds nothing.
			Infragistics.Win.UltraWinListView.UltraListViewItem[] directoryArray = new Infragistics.Win.UltraWinListView.UltraListViewItem[itemArrayDirectories.Count];
			Infragistics.Win.UltraWinListView.UltraListViewItem[] itemArray = new Infragistics.Win.UltraWinListView.UltraListViewItem[itemArrayFiles.Count];
			
			itemArrayDirectories.CopyTo(directoryArray);
			itemArrayFiles.CopyTo(itemArray);

			_listFiles.Items.AddRange(directoryArray);
			_listFiles.Items.AddRange(itemArray);
			

			// This empties the caller's lists; the items themselves are now held by _listFiles.
			itemArrayDirectories.Clear();
			itemArrayFiles.Clear();

			// Groups are assigned only after every item has been added and before EndUpdate
			// repaints.
			AssignItemsToGroups();

			// EndUpdate closes the list's batch update, so all the additions and group changes are
			// repainted at once.
			_listFiles.EndUpdate(true);

			SetLoadingLabelVisible(false);
			_listFiles.Focus();
			_listFiles.Update();

			_listFiles.ActiveItem = null;
			_listFiles.Refresh();

			UpdateStatusBar();

			string sizeString = string.Empty;

			// Thresholds use 1024 and 1048576 as the unit steps. For example, 5000 becomes
			// ceil(5000/1024.0) = 5 MB, and 2097152 becomes 2.0 GB.
			if (fileSize < 1024)
			{
				sizeString = string.Format("Total Size: {0} KB", fileSize);
			}
			else if (fileSize < 1048576)
			{
				sizeString = string.Format("Total Size: {0} MB", (long)System.Math.Ceiling(fileSize/1024.0));
			}
			else
			{
				// Decimal.Round to one place uses banker's rounding by default; 3500000 gives 3.34
				// before rounding and shows as 3.3.
				sizeString = string.Format("Total Size: {0} GB", Decimal.Round((decimal)(fileSize/1048576.0),1));
			}

			// The count covers folders and files together; 3 folders and 12 files show "15
			// Files/Folders". This text is written after UpdateStatusBar runs.
			ManualStatusBarUpdate(string.Format("{0} Files/Folders", _listFiles.Items.Count), sizeString);


		}

		private void SafeExpandTreeNode(Infragistics.Win.UltraWinTree.UltraTreeNode node)
		{
			node.Expanded = true;
		}

		private void SafeDisplayErrorMessage(string message)
		{
			MessageBox.Show(message, "Error Encountered", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		private void SafeDeleteListItem(Infragistics.Win.UltraWinListView.UltraListViewItem item)
		{
			_listFiles.Items.Remove(item);
		}

		/// <summary>
		/// Restores the pane after a delete: re-enables the list, toolbar, tree and navigation bar,
		/// hides the deleting label, and resets the icon of every remaining item.
		/// </summary>
		private void SafeEnableAfterDelete()
		{
			_listFiles.Enabled = true;
			foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in _listFiles.Items)
			{
				EnterpriseDT.Net.Ftp.FTPFile ftpFile = item.Tag as EnterpriseDT.Net.Ftp.FTPFile;
				if (!ftpFile.Dir)
				{
					this.SetAppearance(item);
				}
				else
				{
					// Folders take the folder icon that suits the current view, and files go
					// through SetAppearance.
					item.Appearance.Image = this.GetFolderIcon(_listFiles.View);					
				}
			}

			_lblDeleting.Visible = false;
			_toolbar.Enabled = true;
			_treeDirectories.Enabled = true;
			_navBarDirectories.Enabled = true;
		}

		private void SafeNavigate(Infragistics.Win.UltraWinTree.UltraTreeNode node, NavigateSource source)
		{
			Navigate(node, source);
		}

		private void SafeSelectTreeNode(Infragistics.Win.UltraWinTree.UltraTreeNode node)
		{
			node.Selected = true;
		}

		#endregion

		#region Event Handlers

		#region Directory Tree

		/// <summary>
		/// Clears any drag-and-drop highlight, then navigates only when exactly one node is newly
		/// selected and a connection is active.
		/// </summary>
		private void _treeDirectories_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
			// The as-cast yields null when the tree uses a different draw filter or none, and the
			// clear is then skipped.
			WinTreeDropHighLightDrawFilter drawFilter = _treeDirectories.DrawFilter as WinTreeDropHighLightDrawFilter;

			if (drawFilter != null)
			{
				drawFilter.ClearDropHighlight();
			}

			// A multi-node selection or an empty one gives null and returns without navigating.
			Infragistics.Win.UltraWinTree.UltraTreeNode node = (e.NewSelections.Count == 1) ? e.NewSelections[0] : null;
			
			if (node == null) 
			{
				return;
			}

			if (!CheckActiveConnection())
			{
				return;
			}


			Navigate(node, NavigateSource.Tree);
			
		}

		/// <summary>
		/// Loads children only when a node has none yet, so a node that has already been populated
		/// is not fetched again. Errors are logged and shown, but the expansion is not cancelled;
		/// exceptions of other types are not caught here.
		/// </summary>
		private void _treeDirectories_BeforeExpand(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
		{
			// A folder that is truly empty also has zero child nodes, so it is asked for again on
			// every expand.
			if (e.TreeNode.Nodes.Count == 0)
			{
				try
				{
					PopulateChildFolders(e.TreeNode);
				}
				catch (NullReferenceException nrex)
				{
					if (_log.IsErrorEnabled)
					{
						_log.Error(nrex.Message, nrex);
					}
					DisplayErrorMessage(nrex.Message);
				}
				catch (EnterpriseDT.Net.Ftp.FTPException fex)
				{
					if (_log.IsErrorEnabled)
					{
						_log.Error(fex.Message, fex);
					}
					string message;
					// 550 is the standard FTP reply for a file or directory that is unavailable,
					// and it is reported here as a permission problem.
					if (fex.ReplyCode == 550)
					{
						message = "You do not have permission to access this directory.";
					}
					else
					{
						message = fex.Message;
					}
					DisplayErrorMessage(message);
				}
			}
		}

		/// <summary>
		/// A right click on a node builds that node's context menu, and a right click on empty tree
		/// space does nothing.
		/// </summary>
		private void _treeDirectories_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				Point point = new Point(e.X, e.Y);
				Infragistics.Win.UltraWinTree.UltraTreeNode node = _treeDirectories.GetNodeFromPoint(new Point(e.X, e.Y));
				if (node != null)
				{
					this.PopulateTreeViewContextMenu(node);
				}
			}
		}

		/// <summary>
		/// Renames a tree folder on the server once its label edit is accepted. An unchanged name
		/// is accepted without contacting the server, a clash keeps the editor open, and any
		/// unexpected exception is logged and cancels the edit.
		/// </summary>
		private void _treeDirectories_ValidateLabelEdit(object sender, Infragistics.Win.UltraWinTree.ValidateLabelEditEventArgs e)
		{
			try
			{
				EnterpriseDT.Net.Ftp.FTPFile ftpFile = e.Node.Tag as EnterpriseDT.Net.Ftp.FTPFile;
				bool exists = false;
				string newName = null;
				bool validate = true;
				if (ftpFile != null)
				{
					newName = e.LabelEditText;
					// Example: for Path "/pub/docs" and new name "notes", the sibling path is
					// "/pub/notes"; for "/docs", LastIndexOf gives 0, so the result is "/notes".
					if (newName == ftpFile.Name)
					{
						e.Cancel = false;
						validate = false;
					}
					else
					{
						// The new name is looked for beside the folder, in its parent.
						exists = _connection.Exists(ftpFile.Path.Substring(0, ftpFile.Path.LastIndexOf("/")) + "/" + newName);
					}
				}
				if (validate)
				{
					if (exists)
					{
						string message = string.Format("Cannot rename {0}: A file or folder with the name you specified already exists. Specify a different name.", e.LabelEditText);
						MessageBox.Show(message, "Error Renaming File or Folder", MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
						// StayInEditMode keeps the editor open holding the rejected text so the
						// user can try another name.
						e.StayInEditMode = true;
					}
					else
					{
						if (ftpFile != null)
						{
							try
							{
								// The rename goes from the old full path to the sibling path,
								// using the same formula as the existence check.
								string whp = ftpFile.Path.Substring(0, ftpFile.Path.LastIndexOf("/")) + "/" + newName;
								_connection.RenameFile(ftpFile.Path, whp);

							}
							catch (Exception ex)
							{
								string message = string.Format("Cannot rename {0}: An error was encountered renaming directory. Error Message: {1}", e.LabelEditText, ex.Message);
								MessageBox.Show(message, "Error Renaming File or Folder", MessageBoxButtons.OK, MessageBoxIcon.Error);
								e.Cancel = true;
								// Returning here leaves the tag, the cache and the server
								// directory untouched.
								return;
							}
						}


						string oldName = ftpFile.Name;
						ftpFile.Name = newName;
						// Path is rebuilt from the old Path's parent, so it matches the target
						// passed to RenameFile.
						ftpFile.Path = ftpFile.Path.Substring(0, ftpFile.Path.LastIndexOf("/")) + "/" + newName;

						UpdateCacheItem(e.Node, oldName, ftpFile);
						if (e.Node.Selected)
						{
							// The selected node's folder is the server's current directory, so the
							// current directory follows the rename.
							_connection.ServerDirectory = ftpFile.Path;
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
				e.Cancel = true;
			}
		}

		/// <summary>
		/// F2 starts editing the active node; Delete, when the node is not being edited and
		/// ALLOW_FILE_DELETE is set, runs the context menu's delete path. Both act only when some
		/// node is selected and the key is not Return, and any error is logged only.
		/// </summary>
		private void _treeDirectories_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				Infragistics.Win.UltraWinTree.UltraTree tree = sender as Infragistics.Win.UltraWinTree.UltraTree;
				
				if (tree.SelectedNodes.Count != 0 && e.KeyData != Keys.Return)
				{
					if (e.KeyData == Keys.F2)
					{					
						// e.Handled stops further handling of the key, and the flag that follows
						// marks the next KeyPress to be swallowed.
						tree.ActiveNode.BeginEdit();
						e.Handled = true;
						// _listFiles_KeyPress clears this flag and marks that key press as
						// handled.
						_eatNextKeyPress = true;
					}
					else if (e.KeyData == Keys.Delete && !tree.ActiveNode.IsEditing && ALLOW_FILE_DELETE) 
					{
						// The menu item is created only to carry the node in its Tag into
						// TreeMenuItem_Click, the same handler the context menu's Delete uses.
						Infragistics.Win.IGControls.IGMenuItem newMenu = new Infragistics.Win.IGControls.IGMenuItem("Delete");
						if (tree.ActiveNode != null) 
						{
							newMenu.Tag = tree.ActiveNode;
						}
						else if (tree.SelectedNodes.Count != 0) 
						{
							newMenu.Tag = tree.SelectedNodes[0];
						}
						TreeMenuItem_Click(newMenu, EventArgs.Empty);
						e.Handled = true;
						_eatNextKeyPress = true;
					}
				}
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
			}
		}

		#endregion

		#region File List

		/// <summary>
		/// A right click opens a context menu for the item, column header or view under the
		/// pointer. A press on empty space clears the selection and starts a rubber-band drag.
		/// Clicks within 15 px of the right edge are ignored.
		/// </summary>
		private void _listFiles_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (e.X < _listFiles.Width - 15)
				{
					Point controlPoint = new Point(e.X, e.Y);

					if (e.Button == MouseButtons.Right)
					{
						Point pt = new Point(e.X, e.Y);
						Infragistics.Win.UltraWinListView.UltraListView listView = sender as Infragistics.Win.UltraWinListView.UltraListView;
						Infragistics.Win.UltraWinListView.UltraListViewItem item = listView.ItemFromPoint(pt, true);
						if (item != null)
						{
							// Right-clicking an item that is already part of a multi-selection
							// keeps that selection; any other item replaces it.
							if (!_listFiles.SelectedItems.Contains(item))
							{
								_listFiles.SelectedItems.Clear();
								_listFiles.SelectedItems.Add(item);
							}
							this.PopulateListViewContextMenu(item);
							return;
						}
						else
						{
							// Walks up the UI element chain from the point, so a hit on a child
							// element of a column header still finds the header.
							Infragistics.Win.UIElement ele = listView.UIElement.ElementFromPoint(pt);
							while (ele != null)
							{
								Infragistics.Win.UltraWinListView.UltraListViewColumnHeaderUIElement headerEle = ele as Infragistics.Win.UltraWinListView.UltraListViewColumnHeaderUIElement;

								if (headerEle != null)
								{
									Infragistics.Win.UltraWinListView.UltraListViewColumnBase column = headerEle.Column;
									this.PopulateListViewContextMenu(column);
									return;
								}
								ele = ele.Parent;
							}
							// The loop ends without returning only once ele is null, so the view
							// menu is built whenever no header lies under the point.
							if (ele == null)
							{
								this.PopulateListViewContextMenu(listView.View);                                
							}
						}
					}

					// A right click on empty space falls through to here as well, so it also
					// clears the selection and starts a drag.
					Infragistics.Win.UltraWinListView.UltraListViewItem item2 = _listFiles.ItemFromPoint(e.Location, true);

					if (item2 == null)
					{
						if (_listFiles.SelectedItems.Count != 0)
						{
							_listFiles.SelectedItems.Clear();
							_listFiles.Refresh();
						}

						Point relativePoint = new Point(e.X, e.Y);
						_selectRectangle = new Rectangle(relativePoint.X, relativePoint.Y, relativePoint.X, relativePoint.Y);
						// Both points are stored in screen coordinates; MouseMove converts them
						// back to client space.
						_selectPt1 = _listFiles.PointToScreen(relativePoint);
						_selectPt2 = _selectPt1;
						// Each later draw at the same points, in MouseMove and in MouseUp, pairs
						// with an earlier one, so a frame is drawn over again before the points
						// change.
						DrawRectangle(_selectPt1, _selectPt2);
						_selectDrag = true;
					}
				}
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Refreshes the status bar on every release; when a drag was active it redraws the last
		/// frame and stores the final screen rectangle.
		/// </summary>
		private void _listFiles_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			UpdateStatusBar();

			if (_selectDrag)
			{
				DrawRectangle(_selectPt1, _selectPt2);
				// Width and height are negative when the drag went up or left; from (300,200) to
				// (250,260) the size is (-50,60).
				_selectRectangle = new Rectangle(_selectPt1,new Size(_selectPt2.X - _selectPt1.X, _selectPt2.Y - _selectPt1.Y));
				_listFiles.Invalidate();
				_listFiles.Refresh();
			}
			_selectDrag = false;
		}

		/// <summary>
		/// During a drag, redraws the frame and rebuilds the selection from scratch at every move.
		/// </summary>
		private void _listFiles_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (_selectDrag)
			{
				Point p = _listFiles.PointToScreen(e.Location);
				
				DrawRectangle(_selectPt1, _selectPt2);
				_selectPt2 = new Point(p.X, p.Y);

				// The following fixes, if user moves the cursor above
				// the screen top or below the screen bottom.
				_selectPt2 = AdjustPt2(_selectPt1, _selectPt2);

				// Invalidate forces redrawing of the control.
				_listFiles.Invalidate();
				_listFiles.Refresh();

				DrawRectangle(_selectPt1, _selectPt2);
				
				// Converts the screen points into client space.
				// The points form a normalized rectangle.
				Rectangle selectRect = _listFiles.RectangleToClient(
					new Rectangle(_selectPt1,
					new Size(_selectPt2.X - _selectPt1.X,
					_selectPt2.Y - _selectPt1.Y)));

				//Before we can use the selection rectangle accurately we need to make sure it's valid
				if (selectRect.Width < 0) 
				{
					// Only the origin moves and the size stays negative, so the loops use
					// Math.Abs; X=100 with Width=-40 becomes X=60 and scans x from 60 up to 100.
					selectRect.X += selectRect.Width;
				}
				
				if (selectRect.Height < 0) 
				{
					selectRect.Y += selectRect.Height;
				}				

				
				// Clearing first deselects items that a shrinking rectangle no longer covers.
				_listFiles.SelectedItems.Clear();
				// Start at the first point in the rectangle and work across the top of the 
				// rectangle - selecting items as we go
				if (_listFiles.View != Infragistics.Win.UltraWinListView.UltraListViewStyle.Details)
				{
					// Probes a 10 px grid; a 35×25 rectangle tests x offsets 0, 10, 20, 30 and y
					// offsets 0, 10, 20, making 12 probes.
					for (int y = selectRect.Y; y < selectRect.Y + Math.Abs(selectRect.Height); y = y + 10)
					{
						for (int x = selectRect.X; x < selectRect.X + Math.Abs(selectRect.Width); x = x + 10)
						{
							Point testPoint = new Point(x,y);
							Infragistics.Win.UltraWinListView.UltraListViewItem item = _listFiles.ItemFromPoint(testPoint, true);

							if (item != null && !_listFiles.SelectedItems.Contains(item))
							{
								_listFiles.SelectedItems.Add(item);
							}
						}
					}
				}
				else
				{
						
					// In Details view rows are stacked, so one probe at x=15 every 10 px down
					// selects every row the rectangle's height crosses, whatever its width.
					for (int y = selectRect.Y; y < selectRect.Y + Math.Abs(selectRect.Height); y = y + 10)
					{
						Point testPoint = new Point(15,y);
						Infragistics.Win.UltraWinListView.UltraListViewItem item = _listFiles.ItemFromPoint(testPoint, true);

						if (item != null && !_listFiles.SelectedItems.Contains(item))
						{
							_listFiles.SelectedItems.Add(item);
						}
					}
				}
				
			}
		}

		/// <summary>
		/// The default item image is the folder icon for the new view, so folders show the icon
		/// that fits the new layout.
		/// </summary>
		private void _listFiles_ViewChanged(object sender, EventArgs e)
		{
			try
			{
				Infragistics.Win.UltraWinListView.UltraListView listView = sender as Infragistics.Win.UltraWinListView.UltraListView;
				listView.ItemSettings.DefaultImage = GetFolderIcon(listView.View);
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Double-clicking a folder selects the child with that name under the first selected tree
		/// node; double-clicking a file downloads every selected item, not only the clicked one.
		/// </summary>
		private void _listFiles_ItemDoubleClick(object sender, Infragistics.Win.UltraWinListView.ItemDoubleClickEventArgs e)
		{
			try
			{
				EnterpriseDT.Net.Ftp.FTPFile ftpFile = e.Item.Tag as EnterpriseDT.Net.Ftp.FTPFile;
			
				if (ftpFile != null) 
				{
					if (!CheckActiveConnection())
					{
						return;
					}

					if (ftpFile.Dir) 
					{
						Infragistics.Win.UltraWinTree.UltraTreeNode newNode = null;

						// find the new node; have to search because node may be in cache and not loaded onto tree yet
						foreach(Infragistics.Win.UltraWinTree.UltraTreeNode childNode in _treeDirectories.SelectedNodes[0].Nodes) 
						{
							// The match is by node Text; when no child matches, nothing happens.
							if (childNode.Text == ftpFile.Name) 
							{
								newNode = childNode;
								break;
							}
						}
						if (newNode != null)
						{
							_treeDirectories.ActiveNode = newNode;
							newNode.BringIntoView();
							newNode.Selected = true;
						}
					} 
					else 
					{
						// DownloadSelectedItems works on the whole list selection.
						DownloadSelectedItems();

					}
				}
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Renames a list item once editing ends with changes applied. Unlike the tree handler, the
		/// clash check and the rename use bare names, which resolve against the server's current
		/// directory.
		/// </summary>
		private void _listFiles_ItemExitingEditMode(object sender, Infragistics.Win.UltraWinListView.ItemExitingEditModeEventArgs e)
		{
			try
			{
				if (e.ApplyChanges)
				{
					EnterpriseDT.Net.Ftp.FTPFile ftpFile = e.Item.Tag as EnterpriseDT.Net.Ftp.FTPFile;
					bool exists = false;
					string newName = null;

					if (ftpFile != null)
					{
						newName = e.Editor.CurrentEditText;
						if (newName == ftpFile.Name)
						{
							e.Cancel = false;
							e.ApplyChanges = false;
						}
						else
						{
							// An unchanged name was handled just above by turning off
							// ApplyChanges, so this check runs only for a changed name.
							exists = _connection.Exists(newName);
						}
					}
					if (e.ApplyChanges)
					{				
						if (exists)
						{
							string message = string.Format("Cannot rename {0}: A file or folder with the name you specified already exists. Specify a different name.", e.Editor.CurrentEditText);
							MessageBox.Show(message, "Error Renaming File or Folder", MessageBoxButtons.OK, MessageBoxIcon.Error);
							e.Cancel = true;
						}
						else
						{
							if (ftpFile != null) 
							{
								// The old and new bare names are passed here, not full paths.
								_connection.RenameFile(ftpFile.Name, newName);
							}						
							// If the server rename throws, control jumps to the outer catch, so
							// the local name and cache are left unchanged and the edit is undone.
							string oldName = ftpFile.Name;
							ftpFile.Name = newName;
							ftpFile.Path = ftpFile.Path.Substring(0, ftpFile.Path.LastIndexOf("/")) + "/" + newName;


							// This overload takes no node, unlike the call in the tree's rename.
							UpdateCacheItem(oldName, ftpFile);
						}

					}
				}
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
				// The edit is dropped and the item keeps its old text.
				e.ApplyChanges = false;
				MessageBox.Show(string.Format("Cannot rename {0}: An error was encountered renaming file or folder. Error Message: {1}", e.Editor.CurrentEditText, ex.Message), "Error Renaming File or Folder", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Builds a tooltip only for items tagged with a local DirectoryInfo, listing subfolders
		/// when there are any and files otherwise; items with other tags keep the default tooltip.
		/// </summary>
		private void _listFiles_ToolTipDisplaying(object sender, Infragistics.Win.UltraWinListView.ToolTipDisplayingEventArgs e)
		{
			try
			{
				if (e.IsToolTipForSubItem)
					return;

				Infragistics.Win.UltraWinListView.UltraListViewItem item = e.Item;

				DirectoryInfo subDirectory = item.Tag as DirectoryInfo;

				if (subDirectory != null) 
				{
					StringBuilder sb = new StringBuilder();
					// These read the local file system each time the tooltip shows; an exception
					// is caught and logged and the tooltip text is left unset.
					DirectoryInfo[] dirs = subDirectory.GetDirectories();
					FileInfo[] files = subDirectory.GetFiles();
					Int32 maxitems = 0;
					if (dirs.Length == 0 && files.Length == 0) 
					{
						sb.Append("Folder is empty");
					} 
					else if (dirs.Length > 0) 
					{
						sb.Append(subDirectory.Name);
						sb.Append(Environment.NewLine);
						sb.Append("Folders: ");
						sb.Append(Environment.NewLine);
						// maxitems is the last index shown, so at most six names appear; 8 folders
						// show indices 0–5 followed by "...", while 3 folders show three names
						// with no ellipsis.
						maxitems = Math.Min(5, dirs.Length-1);
						for (Int32 cnt = 0; cnt <= maxitems; cnt++) 
						{
							sb.Append(dirs[cnt].Name);
							if (cnt < maxitems) 
							{
								sb.Append(", ");
							}
						}
						if (maxitems < dirs.Length-1) 
						{
							sb.Append("...");
						}

					}
					else if (files.Length > 0) 
					{
						sb.Append(subDirectory.Name);
						sb.Append(Environment.NewLine);
						sb.Append("Files: ");
						sb.Append(Environment.NewLine);
						maxitems = Math.Min(5, files.Length-1);
						for (Int32 cnt = 0; cnt <= maxitems; cnt++) 
						{
							sb.Append(files[cnt].Name);
							if (cnt < maxitems) 
							{
								sb.Append(", ");
							}
						}
						if (maxitems < files.Length-1) 
						{
							sb.Append("...");
						}
					}
					e.ToolTipText = sb.ToString();

				}

			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// With ALLOW_FILE_DELETE set, Delete sends a throwaway "Delete" menu item, tagged with the
		/// active item or else the first selected one, to MenuItem_Click, the same handler the
		/// context menu uses.
		/// </summary>
		private void _listFiles_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				Infragistics.Win.UltraWinListView.UltraListView listView = sender as Infragistics.Win.UltraWinListView.UltraListView;

				// && binds tighter than ||, so this holds when an active item is not being edited,
				// or when anything is selected.
				if (listView.ActiveItem != null && !listView.ActiveItem.IsInEditMode || listView.SelectedItems.Count != 0) 
				{
					if (e.KeyData != Keys.Return)
					{

						if (e.KeyData == Keys.Delete)
						{
							// An item being edited keeps the Delete key for its text editor.
							if (listView.ActiveItem != null && listView.ActiveItem.IsInEditMode)
							{
								return;
							}
							if (ALLOW_FILE_DELETE) 
							{
								Infragistics.Win.IGControls.IGMenuItem newMenu = new Infragistics.Win.IGControls.IGMenuItem("Delete");
								if (listView.ActiveItem != null) 
								{
									newMenu.Tag = listView.ActiveItem;
								} 
								else if (listView.SelectedItems.Count != 0) 
								{
									newMenu.Tag = listView.SelectedItems[0];
								}
								MenuItem_Click(newMenu, EventArgs.Empty);
								e.Handled = true;
								_eatNextKeyPress = true;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Swallows exactly one key press after a handled F2 or Delete, then resets the flag.
		/// </summary>
		private void _listFiles_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (_eatNextKeyPress)
			{
				_eatNextKeyPress = false;
				e.Handled = true;
			}

		}

		private void _listFiles_KeyUp(object sender, KeyEventArgs e)
		{
			UpdateStatusBar();
		}

		#endregion
		
		#region Navigation Bar

		/// <summary>
		/// Navigates to the tree node stored in the chosen location's Tag, provided a connection is
		/// active.
		/// </summary>
		private void _navBarDirectories_SelectedLocationChanged(object sender, Infragistics.Win.Misc.UltraWinNavigationBar.SelectedLocationChangedEventArgs e)
		{
			if (!CheckActiveConnection())
			{
				return;
			}

			// A location with empty text is ignored.
			if (e.SelectedLocation.Text != string.Empty) 
			{
				Infragistics.Win.UltraWinTree.UltraTreeNode node = e.SelectedLocation.Tag as Infragistics.Win.UltraWinTree.UltraTreeNode;
				Navigate(node, NavigateSource.NavigationBar);
			}
		}

		/// <summary>
		/// A path the bar cannot parse is handed to SetDirectory instead; failures are only logged.
		/// </summary>
		private void _navBarDirectories_NavigationPathParseError(object sender, Infragistics.Win.Misc.UltraWinNavigationBar.NavigationPathParseErrorEventArgs e)
		{
			try
			{
				SetDirectory(e.Path);
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
			}
			// Set after the try, so the bar shows no error of its own and leaves edit mode whether
			// or not SetDirectory succeeded.
			e.DisplayErrorMessage = false;
			e.StayInEditMode = false;
		}

		/// <summary>
		/// Fills the edit box with the full FTP path of the selected tree node, or leaves it empty
		/// when nothing is selected.
		/// </summary>
		private void _navBarDirectories_EnteringEditMode(object sender, Infragistics.Win.Misc.UltraWinNavigationBar.CancelableEditModeEventArgs e)
		{
			try
			{
				if (_treeDirectories.SelectedNodes.Count != 0)
				{
					// A tag that is not an FTPFile makes this line throw, and the exception is
					// logged.
					string newPath = (_treeDirectories.SelectedNodes[0].Tag as EnterpriseDT.Net.Ftp.FTPFile).Path;
					e.NavigationPath = newPath;
				}
				else
				{
					e.NavigationPath = string.Empty;
				}

			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
			}
		}

		#endregion

		#endregion
	}
}
