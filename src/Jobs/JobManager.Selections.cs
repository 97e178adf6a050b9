/*
 * Event handlers for the job manager form and its job wizard. Right-clicking an item in a
 * selection list builds a one-entry Delete menu, whose click removes the selected items from that
 * list and, for the server lists, the matching entries from the current job. Dropping a server
 * file or directory adds its path and the favorite's FileOnDiskName to the job, then tags the list
 * item with that entry for Delete to remove later. Choosing a favorite opens a new connection for
 * a browser pane. Handlers that catch errors log and show them, and all but the two favorite
 * handlers then cancel the wizard.
 */
using System;
using System.Reflection;
using System.IO;
using System.Drawing;
using System.Security.Principal;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using Infragistics.Win;
using Infragistics.Win.IGControls;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Microsoft.Win32;
using EnterpriseDT;
using EnterpriseDT.Net.Ftp;
using Garvito.FTP.IO;
using TaskScheduler;

namespace Garvito.FTP.Jobs
{
	/// <summary>
	/// Summary description for JobManager.
	/// </summary>
	public partial class JobManager : System.Windows.Forms.Form
	{
		private static readonly log4net.ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private delegate void SafeDisplayErrorMessageDelegate(string message);

		/// <summary>
		/// Deletes the whole selection, not just the item under the cursor; each item's Tag should
		/// hold its job entry so that the job and the list stay in step.
		/// </summary>
		private void _serverFilesSelectedMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				IGMenuItem menuItem = sender as IGMenuItem;
				if(menuItem != null && menuItem.Tag is UltraListViewItem)
				{
					UltraListViewItem itemMenu = (UltraListViewItem)menuItem.Tag;
					if(menuItem.Text == "Delete")
					{
						// Get array of selected items.
						UltraListViewSelectedItemsCollection collection = _serverFilesSelected.SelectedItems;
						// Counting down keeps the lower indices still to visit in place if a
						// removal shrinks the selection.
						for(int i = collection.Count - 1; i >= 0; i--)
						{
							NameValuePair pair = collection[i].Tag as NameValuePair;
							_serverFilesSelected.Items.Remove(collection[i]);
							_currentJob.TransferItems.Remove(pair);
						}
					}
				}
			}
			catch(Exception ex)
			{
				if(_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
				DisplayErrorMessage("An error was encountered, message: " + ex.Message);
				// Any failure abandons the wizard after the message is shown.
				CancelWizard();
			}
		}

		/// <summary>
		/// The shared menu is emptied on every button press, so it stays empty unless a right click
		/// lands on an item, which then goes into the entry's Tag.
		/// </summary>
		private void _localDirSelected_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				_contextFiles.MenuItems.Clear();
				if(e.Button == MouseButtons.Right)
				{
					System.Drawing.Point pt = new System.Drawing.Point(e.X, e.Y);
					UltraListView lv = sender as UltraListView;
					UltraListViewItem item = lv.ItemFromPoint(pt, true);
					if(item != null)
					{
						IGMenuItem menuItem = new IGMenuItem("Delete");
						menuItem.Click += new EventHandler(this._localDirSelectedMenuItem_Click);
						menuItem.Tag = item;
						menuItem.Enabled = true;
						_contextFiles.MenuItems.Add(menuItem);
					}
				}
			}
			catch(Exception ex)
			{
				if(_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
				DisplayErrorMessage("An error was encountered, message: " + ex.Message);
				CancelWizard();
			}
		}

		/// <summary>
		/// Removes the selected local directories from the list only; no job collection changes
		/// here.
		/// </summary>
		private void _localDirSelectedMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				IGMenuItem menuItem = sender as IGMenuItem;
				if(menuItem != null && menuItem.Tag is UltraListViewItem)
				{
					UltraListViewItem itemMenu = (UltraListViewItem)menuItem.Tag;
					if(menuItem.Text == "Delete")
					{
						// Get array of selected items.
						UltraListViewSelectedItemsCollection collection = _localDirSelected.SelectedItems;
						for(int i = collection.Count - 1; i >= 0; i--)
						{
							_localDirSelected.Items.Remove(collection[i]);
						}
					}
				}
			}
			catch(Exception ex)
			{
				if(_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
				DisplayErrorMessage("An error was encountered, message: " + ex.Message);
				CancelWizard();
			}
		}

		/// <summary>
		/// Same as the local list's handler, except the entry's click goes to the server-directory
		/// delete.
		/// </summary>
		private void _serverDirSelected_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				_contextFiles.MenuItems.Clear();
				if(e.Button == MouseButtons.Right)
				{
					System.Drawing.Point pt = new System.Drawing.Point(e.X, e.Y);
					UltraListView lv = sender as UltraListView;
					UltraListViewItem item = lv.ItemFromPoint(pt, true);
					if(item != null)
					{
						IGMenuItem menuItem = new IGMenuItem("Delete");
						menuItem.Click += new EventHandler(this._serverDirSelectedMenuItem_Click);
						menuItem.Tag = item;
						menuItem.Enabled = true;
						_contextFiles.MenuItems.Add(menuItem);
					}
				}
			}
			catch(Exception ex)
			{
				if(_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
				DisplayErrorMessage("An error was encountered, message: " + ex.Message);
				CancelWizard();
			}
		}

		/// <summary>
		/// Like the server-file delete, but the removed entries come out of the job's
		/// ReceiveLocations.
		/// </summary>
		private void _serverDirSelectedMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				IGMenuItem menuItem = sender as IGMenuItem;
				if(menuItem != null && menuItem.Tag is UltraListViewItem)
				{
					UltraListViewItem itemMenu = (UltraListViewItem)menuItem.Tag;
					if(menuItem.Text == "Delete")
					{
						// Get array of selected items.
						UltraListViewSelectedItemsCollection collection = _serverDirSelected.SelectedItems;
						for(int i = collection.Count - 1; i >= 0; i--)
						{
							NameValuePair pair = collection[i].Tag as NameValuePair;
							_serverDirSelected.Items.Remove(collection[i]);
							_currentJob.ReceiveLocations.Remove(pair);
						}
					}
				}
			}
			catch(Exception ex)
			{
				if(_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
				DisplayErrorMessage("An error was encountered, message: " + ex.Message);
				CancelWizard();
			}
		}

		private void _chkExpire_CheckedChanged(object sender, System.EventArgs e)
		{
			if(_chkExpire.Checked) 
			{
				_dateExpire.Enabled = true;
			}
			else
			{
				_dateExpire.Enabled = false;
			}
		}

		/// <summary>
		/// Picks the schedule tab that matches the chosen frequency's display text; any text other
		/// than the three listed leaves the tab as it is.
		/// </summary>
		private void _optTaskFrequency_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch(_optTaskFrequency.CheckedItem.DisplayText)
			{
				case "Daily":
					_tabScheduleOptions.SelectedTab = _tabScheduleOptions.Tabs[0];
					break;
				case "Weekly":
					_tabScheduleOptions.SelectedTab = _tabScheduleOptions.Tabs[1];
					break;
				case "Monthly":
					_tabScheduleOptions.SelectedTab = _tabScheduleOptions.Tabs[2];
					break;
			}
		}

		/// <summary>
		/// Index 0 picks a numbered day of the month and any other index picks a weekday with its
		/// instance, so only the controls for the chosen mode can be edited.
		/// </summary>
		private void _optMonthlyTrigger_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(_optMonthlyTrigger.CheckedIndex == 0)
			{
				_numDayOfMonth.Enabled = true;
				_cboDayOfWeek.Enabled = false;
				_cboDayInstance.Enabled = false;
			}
			else
			{
				_numDayOfMonth.Enabled = false;
				_cboDayOfWeek.Enabled = true;
				_cboDayInstance.Enabled = true;
			}
		}

		/// <summary>
		/// Double-clicking a job runs the same code as the Edit button.
		/// </summary>
		private void _gridJobs_DoubleClick(object sender, System.EventArgs e)
		{
			// Perfom a double click of the edit button.
			_btnEdit.PerformClick();
		}

		/// <summary>
		/// Tracking modified files implies tracking added ones, so Added is forced on and locked;
		/// unchecking Modified unlocks Added but leaves it checked.
		/// </summary>
		private void _chkFileModified_CheckedChanged(object sender, System.EventArgs e)
		{
			// Perform a click event on the file status option.
			if(_chkFileModified.Checked)
			{
				_chkFileAdded.Checked = true;
				_chkFileAdded.Enabled = false;
			}
			else
			{
				_chkFileAdded.Enabled = true;
			}
		}

		private void _gridJobs_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			try
			{
				// The data row is found by the grid row's index, so the two must stay in the same
				// order; the Job travels in the row's Tag.
				UltraDataRow row = _dataJobs.Rows[e.Cell.Row.Index];
				if(row != null)
				{
					Job job = row.Tag as Job;
					if(job != null)
					{
						RunJob runForm = new RunJob(job);
						runForm.Show();
					}
				}
			}
			catch(Exception ex)
			{
				if(_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
				DisplayErrorMessage("An error was encountered, message: " + ex.Message);
				CancelWizard();
			}
		}

		private void _serverFiles_ItemDropped(object sender, Garvito.FTP.IO.ItemDroppedEventArgs e)
		{
			try
			{
				// If the pane's settings are not FavoriteSettings, settings is null, and the Add
				// below then fails into the handler, which cancels the wizard.
				FavoriteSettings settings = _serverFileList.Settings as FavoriteSettings;
				if(e.Item != null)
				{
					EnterpriseDT.Net.Ftp.FTPFile file = e.Item.Tag as EnterpriseDT.Net.Ftp.FTPFile;
					// Add must append, because the entry read back next is the last one.
					_currentJob.TransferItems.Add(file.Path, settings.FileOnDiskName);
					// The item keeps the job's entry, as a loaded job's items do, so Delete removes it.
					e.Item.Tag = _currentJob.TransferItems[_currentJob.TransferItems.Count - 1];
				}
			}
			catch(Exception ex)
			{
				if(_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
				DisplayErrorMessage("An error was encountered, message: " + ex.Message);
				CancelWizard();
			}
		}

		private void _serverDir_ItemDropped(object sender, Garvito.FTP.IO.ItemDroppedEventArgs e)
		{
			try
			{
				FavoriteSettings settings = _serverDirectories.Settings as FavoriteSettings;
				if(e.Item != null)
				{
					EnterpriseDT.Net.Ftp.FTPFile file = e.Item.Tag as EnterpriseDT.Net.Ftp.FTPFile;
					_currentJob.ReceiveLocations.Add(file.Path, settings.FileOnDiskName);
					// Tags the item with the appended entry, as for server files, so that Delete
					// can remove it from ReceiveLocations.
					e.Item.Tag = _currentJob.ReceiveLocations[_currentJob.ReceiveLocations.Count - 1];
				}
			}
			catch(Exception ex)
			{
				if(_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
				DisplayErrorMessage("An error was encountered, message: " + ex.Message);
				CancelWizard();
			}
		}

		/// <summary>
		/// Replaces the server-file pane's connection with one for the chosen favorite, first
		/// closing the old connection if it is still open.
		/// </summary>
		private void _quickFavoriteFiles_FavoriteSelected(object sender, Garvito.FTP.FavoriteSelectedEventArgs e)
		{
			try
			{
				if(_serverFileList.Connection != null && _serverFileList.Connection.IsConnected)
				{
					_serverFileList.Connection.Close();
				}
				ConnectionSettings settings = e.Settings as ConnectionSettings;
				SecureFTPConnection connection = GlobalConnectionManager.CreateConnection(settings);
				try
				{
					connection.Connect();
				}
				catch(FTPException ex)
				{
					// Reply code 550 from Connect is tolerated and the pane is still bound; any
					// other failure goes to the outer handler.
					if(ex.ReplyCode != 550)
					{
						throw;
					}
				}
				catch
				{
					throw;
				}
				// The pane is bound only after Connect returned or failed with 550.
				_textServerFiles.Text = settings.Host;
				_serverFileList.Connection = connection;
				_serverFileList.Settings = settings;
				_serverFileList.Focus();
			}
			catch(Exception ex)
			{
				if(_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
				// Unlike the other handlers that catch errors, a failed connection here leaves the
				// wizard open.
				DisplayErrorMessage("An error was encountered attempting to connect to the remote server, message: " + ex.Message);
			}
		}

		/// <summary>
		/// Same steps as the file favorite handler, but for the server-directory pane and its host
		/// box.
		/// </summary>
		private void _quickFavorites_FavoriteSelected(object sender, Garvito.FTP.FavoriteSelectedEventArgs e)
		{
			try
			{
				if(_serverDirectories.Connection != null && _serverDirectories.Connection.IsConnected)
				{
					_serverDirectories.Connection.Close();
				}
				ConnectionSettings settings = e.Settings as ConnectionSettings;
				SecureFTPConnection connection = GlobalConnectionManager.CreateConnection(settings);
				try
				{
					connection.Connect();
				}
				catch(FTPException ex)
				{
					if(ex.ReplyCode != 550)
					{
						throw;
					}
				}
				catch
				{
					throw;
				}
				_textServer.Text = settings.Host;
				_serverDirectories.Connection = connection;
				_serverDirectories.Settings = settings;
				_serverDirectories.Focus();
			}
			catch(Exception ex)
			{
				if(_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
				DisplayErrorMessage("An error was encountered attempting to connect to the remote server, message: " + ex.Message);
			}
		}
	}
}
