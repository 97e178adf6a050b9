using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Windows;
using Microsoft.Win32;

using EnterpriseDT.Net.Ftp;

using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;

using TaskScheduler;

using Garvito.FTP.Client;
using Garvito.FTP.IO;

namespace Garvito.FTP.Jobs {
	/// <summary>
	/// This form is used to display the list of jobs that are defined for scheduled transfers.
	/// This form is also used for the management of these jobs.
	/// </summary>
	public partial class JobManager : System.Windows.Forms.Form {
		private Garvito.FTP.Client.Properties.Settings _appSettings = new Garvito.FTP.Client.Properties.Settings();

		/// <summary>
		/// Provides a default constructor used to initialize the form
		/// </summary>
		public JobManager() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			InitializeUI();
		} // Method - public JobManager - Constructor

		/// <summary>
		/// This method is used to perform the UI initialization
		/// </summary>
		private void InitializeUI() {
			Garvito.FTP.IO.DragDropManager dragDropManager = null;
			try {
				// The monthly option is set before LoadJobs. Index 0 is the fixed day-of-month
				// mode that ReInitializeWizard also restores.
				_optMonthlyTrigger.CheckedIndex = 0;

				// Load the jobs
				LoadJobs();

				// Setup our favorites managers
				FavoritesManager favorites = new FavoritesManager();
				// The same FavoritesManager instance backs both quick favourite controls, so both
				// show the same favourites.
				_quickFavorites.Manager = favorites;
				_quickFavoriteFiles.Manager = favorites;

				// Add a context menu to the file list
				_localDirSelected.ContextMenu = _contextFiles;
				_localDirSelected.ItemSettings.DefaultImage = Infragistics.Win.DrawUtility.IconToBitmap(Garvito.FTP.Client.Properties.Resources.FolderSmall);
				_localFilesSelected.ContextMenu = _contextFiles;
				_localFilesSelected.ItemSettings.DefaultImage = Infragistics.Win.DrawUtility.IconToBitmap(Garvito.FTP.Client.Properties.Resources.FolderSmall);
				_serverFilesSelected.ContextMenu = _contextFiles;
				_serverFilesSelected.ItemSettings.DefaultImage = Infragistics.Win.DrawUtility.IconToBitmap(Garvito.FTP.Client.Properties.Resources.FolderSmall);
				_serverDirSelected.ContextMenu = _contextFiles;
				_serverDirSelected.ItemSettings.DefaultImage = Infragistics.Win.DrawUtility.IconToBitmap(Garvito.FTP.Client.Properties.Resources.FolderSmall);

				// Subscribe to favorite selected events
				_quickFavorites.FavoriteSelected += new Garvito.FTP.Client.FavoriteSelectedHandler(_quickFavorites_FavoriteSelected);
				_quickFavoriteFiles.FavoriteSelected += new Garvito.FTP.Client.FavoriteSelectedHandler(_quickFavoriteFiles_FavoriteSelected);

				_localFileList.ShowTaskbar = false;
				_localFileList.ShowToolbar = false;
				_serverFileList.ShowToolbar = false;
				_serverFileList.ShowTaskbar = false;
				_serverFileList.ShowNavigationBar = false;
				_serverFileList.ShowLog = false;
				_serverFileList.ShowLoadingPrompt = false;
				_serverFileList.AllowDownloadFromTree = false;
				_serverFileList.AllowDownloadFromList = false;
				_localDirectories.ShowTaskbar = false;
				_localDirectories.ShowToolbar = false;
				_localDirectories.ShowFileList = false;
				_serverDirectories.ShowLog = false;
				_serverDirectories.ShowNavigationBar = false;
				_serverDirectories.ShowTaskbar = false;
				_serverDirectories.ShowToolbar = false;
				_serverDirectories.ShowFileList = false;
				_serverDirectories.ShowLoadingPrompt = false;
				_serverDirectories.AllowDownloadFromTree = false;
				_serverDirectories.AllowDownloadFromList = false;

				// Create our drag and drop information, this controls how our drag and drop functions
				this.GetType();
				// Each DragDropManager wires its source or target on construction. Reassigning the
				// same variable drops only the local reference, not the wiring.
				WinListViewDragSource localFileDragSource = new WinListViewDragSource(_localFileList.List);
				WinListViewDropTarget localFileDropTarget = new WinListViewDropTarget(_localFilesSelected);
				dragDropManager = new DragDropManager(localFileDragSource);
				dragDropManager = new DragDropManager(localFileDropTarget);

				WinTreeViewDragSource serverDirDragSource = new WinTreeViewDragSource(_serverDirectories.Tree);
				WinListViewTreeDropTarget serverDirDropTarget = new WinListViewTreeDropTarget(_serverDirSelected);
				serverDirDropTarget.ItemDropped += new ItemDroppedHandler(_serverDir_ItemDropped);
				dragDropManager = new DragDropManager(serverDirDragSource);
				dragDropManager = new DragDropManager(serverDirDropTarget);

				WinListViewDragSource serverFileDragSource = new WinListViewDragSource(_serverFileList.List);
				WinListViewDropTarget serverFileDropTarget = new WinListViewDropTarget(_serverFilesSelected);
				serverFileDropTarget.ItemDropped += new ItemDroppedHandler(_serverFiles_ItemDropped);
				dragDropManager = new DragDropManager(serverFileDragSource);
				dragDropManager = new DragDropManager(serverFileDropTarget);

				WinTreeViewDragSource localTreeDragSource = new WinTreeViewDragSource(_localDirectories.Tree);
				WinListViewTreeDropTarget localTreeDropTarget = new WinListViewTreeDropTarget(_localDirSelected);
				dragDropManager = new DragDropManager(localTreeDragSource);
				dragDropManager = new DragDropManager(localTreeDropTarget);
			} catch ( System.Exception err ) {
				if ( _log.IsErrorEnabled )
					_log.Error(err.Message, err);
				DisplayErrorMessage("An error was encountered, message: " + err.Message);
			} // Try
		} // Method - InitializeUI

		/// <summary>
		/// This method is used to load the existing job definitions into the UI
		/// </summary>
		private void LoadJobs() {
			try {
				_btnEdit.Enabled = false;
				_btnDelete.Enabled = false;
				_btnCopy.Enabled = false;

				// clear existing rows
				_dataJobs.Rows.Clear();

				// add new rows
				if ( System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)) 
					+ @"\.ftpclient" + _appSettings.JobDirectory) ) {
					Job job;
					UltraDataRow row;
					string type;
					// Every file in the job folder is loaded as a job. A file that Job.Load
					// cannot read is logged and skipped, and the listing goes on.
					foreach ( string file in System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)) 
						+ @"\.ftpclient" + _appSettings.JobDirectory) ) {
						try {
							job = Job.Load(file);
						} catch ( System.Exception loadErr ) {
							if ( _log.IsErrorEnabled )
								_log.Error(loadErr.Message, loadErr);
							continue;
						} // Try
						// The row keeps the Job object in Tag. CopyJobOk counts jobs by reading
						// these tags.
						row = _dataJobs.Rows.Add(true);
						row.Tag = job;
						row["Name"] = job.Name;
						type = (job.TransferDirection == EnterpriseDT.Net.Ftp.TransferDirection.UPLOAD) ? "Upload" : "Download";
						if ( job.IsMirror() ) type = "Mirror - " + type;
						row["Type"] = type;

						// Edit, Delete and Copy are enabled only once at least one job row exists.
						// An empty or newly created folder leaves them disabled.
						_btnEdit.Enabled = true;
						_btnDelete.Enabled = true;
						_btnCopy.Enabled = true;
					} // foreach
				} else {
					// A missing job folder is created, so the next load finds it. The list stays
					// empty.
					System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)) 
						+ @"\.ftpclient" + _appSettings.JobDirectory);
				} // if
			} catch ( System.Exception err ) {
				if ( _log.IsErrorEnabled )
					_log.Error(err.Message, err);
				DisplayErrorMessage("An error was encountered, message: " + err.Message);
			} // Try
		} // Method - LoadJobs

		/// <summary>
		/// This method is used to reinitialize the wizard.
		/// </summary>
		private void ReInitializeWizard() {
			try {
				// Set default descriptions
				_textJobDesc.Text = "";
				_textJobDesc.Enabled = true;
				_textJobName.Text = "";
				_textJobName.Enabled = true;
				_optJobType.CheckedIndex = 0;
				_optJobType.Enabled = true;
				_chkMirrorJob.Checked = false;
				_chkMirrorJob.Enabled = true;

				// Clear the job items
				_localFilesSelected.Items.Clear();
				_serverFilesSelected.Items.Clear();
				_localDirSelected.Items.Clear();
				_serverDirSelected.Items.Clear();

				// Set defaults on the mirror options
				_chkFileAdded.Checked = false;
				_chkFileDeleted.Checked = false;
				_chkFileModified.Checked = false;

				// Set defaults on the schedule options
				_optTaskFrequency.CheckedIndex = 0;
				_numDailyRecur.Value = 1;
				_chkSunday.Checked = false;
				_chkMonday.Checked = false;
				_chkTuesday.Checked = false;
				_chkWednesday.Checked = false;
				_chkThursday.Checked = false;
				_chkFriday.Checked = false;
				_chkSaturday.Checked = false;
				_numDayOfMonth.Value = 1;
				_optMonthlyTrigger.CheckedIndex = 0;
				_cboDayOfWeek.Text = "Monday";
				_cboDayInstance.Text = "First";
				_txtPassword.Text = string.Empty;
				_txtUserName.Text = string.Empty;
				_chkExpire.Checked = false;
				_timeStart.DateTime = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 10, 30, 0);
				_dateExpire.DateTime = System.DateTime.Now;
				_dateExpire.Enabled = false;

				// Close out the connections
				try {
					if ( _serverDirectories.Connection != null )
						if ( ((EnterpriseDT.Net.Ftp.FTPConnection)_serverDirectories.Connection).IsConnected ) {
							((EnterpriseDT.Net.Ftp.FTPConnection)_serverDirectories.Connection).Close();
						} // if
				} catch ( EnterpriseDT.Net.Ftp.FTPException ftpErr ) {
					// Reply code 421 is the FTP "service not available, closing control
					// connection" reply. A server that has already dropped the link is treated as
					// closed; any other FTP error is rethrown to the outer handler.
					if ( ftpErr.ReplyCode != 421 )
						throw;
				} // Try

				try {
					if ( _serverFileList.Connection != null )
						if ( ((EnterpriseDT.Net.Ftp.FTPConnection)_serverFileList.Connection).IsConnected ) {
							((EnterpriseDT.Net.Ftp.FTPConnection)_serverFileList.Connection).Close();
						} // if
				} catch ( EnterpriseDT.Net.Ftp.FTPException ftpErr ) {
					if ( ftpErr.ReplyCode != 421 )
						throw;
				} // Try

				// Clear the controls
				_serverDirectories.Clear();
				_serverFileList.Clear();
				_textServerFiles.Text = string.Empty;
				_textServerFiles.Text = string.Empty;
			} catch ( System.Exception err ) {
				if ( _log.IsErrorEnabled )
					_log.Error(err.Message, err);
				DisplayErrorMessage("An error was encountered, message: " + err.Message);
			} // Try
		} // Method - ReInitializeWizard

		/// <summary>
		/// This method is used to finish the wizard.
		/// </summary>
		private void FinishWizard() {
			// With no job being edited there is nothing to schedule, so Finish acts like Cancel.
			if ( _currentJob == null ) {
				CancelWizard();
				return;
			} // if

			if ( _chkExpire.Checked ) {
				// The expiry must be strictly later than now. A value equal to the current moment
				// is rejected as well.
				if ( _dateExpire.DateTime <= System.DateTime.Now ) {
					MessageBox.Show("The expiration date must be a point in time in the future.", "Invalid Expiration Date",
									MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				} // if
			} // if

			// Only the user name is required. An empty password is passed through to
			// SetAccountInformation.
			if ( _txtUserName.Text.Length == 0 ) {
				MessageBox.Show("The user name that this task will run in must be specified.", "Missing Required Information",
								MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			} // if

			ScheduledTasks scheduledTasks = new ScheduledTasks();
			TaskScheduler.Task task = null;

			// remove a job that has the same name if required, this allows renaming
			try {
				// The task of the same name is deleted before it is created again, so saving an
				// edited job replaces its schedule rather than failing on an existing task. Any
				// exception here propagates out of this method unhandled, since it sits outside
				// the try below.
				scheduledTasks.DeleteTask(_currentJob.Name);
			} catch ( System.Exception ) {
				throw;
			} // Try

			try {
				task = scheduledTasks.CreateTask(_currentJob.Name);
				if ( task == null ) {
					MessageBox.Show("An error was encountered saving this job.", "Job Could Not Be Saved",
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				} // if

				task.Comment = _currentJob.Description;
				task.ApplicationName = System.Windows.Forms.Application.ExecutablePath;
				// The scheduled task relaunches this same executable with /J and the task name in
				// quotes. The quotes keep a job name with spaces as a single argument, for example
				// /J "Nightly Backup".
				task.Parameters = @"/J """ + task.Name + @"""";
				task.SetAccountInformation(_txtUserName.Text, _txtPassword.Text);

				if ( _optTaskFrequency.Text == "Daily" ) {
					DailyTrigger trigger = new DailyTrigger(Convert.ToInt16(_timeStart.DateTime.Hour), 
						Convert.ToInt16(_timeStart.DateTime.Minute), Convert.ToInt16(_numDailyRecur.Value));
					if ( _chkExpire.Checked ) trigger.EndDate = _dateExpire.DateTime;
					task.Triggers.Add(trigger);
				} else if ( _optTaskFrequency.Text == "Weekly" ) {
					// Starts from no days. If no box is checked, the weekly trigger is built with
					// an empty day set.
					DaysOfTheWeek weeklyDays = (DaysOfTheWeek)0;
					if ( _chkSunday.Checked ) weeklyDays |= DaysOfTheWeek.Sunday;
					if ( _chkMonday.Checked ) weeklyDays |= DaysOfTheWeek.Monday;
					if ( _chkTuesday.Checked ) weeklyDays |= DaysOfTheWeek.Tuesday;
					if ( _chkWednesday.Checked ) weeklyDays |= DaysOfTheWeek.Wednesday;
					if ( _chkThursday.Checked ) weeklyDays |= DaysOfTheWeek.Thursday;
					if ( _chkFriday.Checked ) weeklyDays |= DaysOfTheWeek.Friday;
					if ( _chkSaturday.Checked ) weeklyDays |= DaysOfTheWeek.Saturday;
					WeeklyTrigger trigger = new WeeklyTrigger(Convert.ToInt16(_timeStart.DateTime.Hour), 
						Convert.ToInt16(_timeStart.DateTime.Minute), weeklyDays, Convert.ToInt16(_numWeeklyRecur.Value));
					if ( _chkExpire.Checked ) trigger.EndDate = _dateExpire.DateTime;
					task.Triggers.Add(trigger);
				} else if ( _optTaskFrequency.Text == "Monthly" ) {
					TaskScheduler.Trigger trigger = null;
					// Index 0 means a fixed day of the month; any other index means a weekday
					// instance such as the second Tuesday. The combo text must match the case
					// labels exactly, or monthDay and instance stay 0.
					if ( _optMonthlyTrigger.CheckedIndex == 0 ) { // Recur number of days in the month
						trigger = new MonthlyTrigger(Convert.ToInt16(_timeStart.DateTime.Hour), 
							Convert.ToInt16(_timeStart.DateTime.Minute), new int[]{Convert.ToInt32(_numDayOfMonth.Value)});
					} else {
						DaysOfTheWeek monthDay = (DaysOfTheWeek)0;
						WhichWeek instance = (WhichWeek)0;
						switch ( _cboDayOfWeek.Text ) {
							case "Monday": monthDay = DaysOfTheWeek.Monday; break;
							case "Tuesday": monthDay = DaysOfTheWeek.Tuesday; break;
							case "Wednesday": monthDay = DaysOfTheWeek.Wednesday; break;
							case "Thursday": monthDay = DaysOfTheWeek.Thursday; break;
							case "Friday": monthDay = DaysOfTheWeek.Friday; break;
							case "Saturday": monthDay = DaysOfTheWeek.Saturday; break;
							case "Sunday": monthDay = DaysOfTheWeek.Sunday; break;
						} // switch
						switch ( _cboDayInstance.Text ) {
							case "First": instance = WhichWeek.FirstWeek; break;
							case "Second": instance = WhichWeek.SecondWeek; break;
							case "Third": instance = WhichWeek.ThirdWeek; break;
							case "Fourth": instance = WhichWeek.FourthWeek; break;
						} // switch
						trigger = new MonthlyDOWTrigger(Convert.ToInt16(_timeStart.DateTime.Hour), 
							Convert.ToInt16(_timeStart.DateTime.Minute), monthDay, instance);
					} // if
					if ( _chkExpire.Checked ) trigger.EndDate = _dateExpire.DateTime;
					task.Triggers.Add(trigger);
				} // if

				// The task is saved before the job file. If task.Save throws, the job file is not
				// written and the wizard stays open. An existing task of this name was already
				// deleted above.
				task.Save();
				_currentJob.Save();
				CancelWizard();
				LoadJobs();
			} catch ( System.Runtime.InteropServices.COMException ocEx ) {
				if ( _log.IsErrorEnabled )
					_log.Error("COM Exception    " + ocEx.ErrorCode + "   " + ocEx.Message, ocEx);
				// Any other COM error falls through to the generic message. Only the
				// account-information failure and the bad user name or password codes get the
				// account-format guidance.
				if ( ocEx.ErrorCode == -2147216624 || ocEx.ErrorCode == -2147023570 )
					// -2147216624  - Unable to set account information
					// -2147023570  - The user name or password was incorrect.
					DisplayErrorMessage(string.Format("The username/password combination that was entered did not work.{0}{1}" + 
						@"If the username you are attempting to use is part of a domain, please be sure it has administrator access to this computer, and use the full domain username.{2}{3}" + 
						@"Example ‘jdoe@corp.example’", 
						System.Environment.NewLine, System.Environment.NewLine, System.Environment.NewLine, System.Environment.NewLine));
				else
					DisplayErrorMessage("An error was encountered, message: " + ocEx.Message);
			} catch ( System.UnauthorizedAccessException unAuthEx ) {
				// This occurs sometimes when setting the account information for a task (same above issue)
				// In this case, we have to leave behind the task, the user will have to specify the account
				// information on their own
				if ( _log.IsErrorEnabled )
					_log.Error(unAuthEx.Message, unAuthEx);
				// Here the task has been created without working credentials, and it is left in
				// place. The job file is still saved and the wizard closed, so the job appears in
				// the list and its account must be set outside this window.
				MessageBox.Show(string.Format("The new task has been created, but may not run because the account information could not be set. Note, on Windows XP blank passwords will cause this to happen.{0} The specific error is:{1}{2}", 
					System.Environment.NewLine, System.Environment.NewLine, unAuthEx.Message), "Job Scheduler", MessageBoxButtons.OK, MessageBoxIcon.Information);
				_currentJob.Save();
				CancelWizard();
				LoadJobs();
			} catch ( System.Exception err ) {
				if ( _log.IsErrorEnabled )
					_log.Error("General Exception    " + err.Message, err);
				DisplayErrorMessage("An error was encountered, message: " + err.Message);
			} finally {
				// The task and the ScheduledTasks instance are released on every path, including
				// the early return when CreateTask gives null.
				if ( task != null ) task.Close();
				scheduledTasks.Dispose();
			} // Try
		} // Method - FinishWizard

		/// <summary>
		/// This method is used to cancel out of the Wizard
		/// </summary>
		private void CancelWizard() {
			// _currentJob is cleared before the reset, and the job list is reloaded before the
			// wizard is reinitialised and the first tab shown.
			_currentJob = null;
			LoadJobs();
			_tabJobs.SelectedTab = _tabJobs.Tabs[0];
			ReInitializeWizard();
		} // Method - CancelWizard

		/// <summary>
		/// This method is used to fill the mirror options
		/// </summary>
		private void FillMirrorOptions() {
			_chkFileAdded.Checked = _currentJob.MirrorFileAdded;
			_chkFileDeleted.Checked = _currentJob.MirrorFileDeleted;
			_chkFileModified.Checked = _currentJob.MirrorFileModified;
			// Deletion mirroring is only offered for a job with at most one transfer item. With
			// two or more items the box is disabled but keeps whatever value the job held.
			if ( _currentJob.TransferItems.Count > 1 ) {
				_chkFileDeleted.Enabled = false;
			} else {
				_chkFileDeleted.Enabled = true;
			} // if
		} // Method - FillMirrorOptions

		/// <summary>
		/// This method is used to clear the mirror options
		/// </summary>
		private void ClearMirrorOptions() {
			_currentJob.MirrorFileAdded = false;
			_currentJob.MirrorFileDeleted = false;
			_currentJob.MirrorFileModified = false;
			_chkFileAdded.Checked = _currentJob.MirrorFileAdded;
			_chkFileDeleted.Checked = _currentJob.MirrorFileDeleted;
			_chkFileModified.Checked = _currentJob.MirrorFileModified;
		} // Method - ClearMirrorOptions

		/// <summary>
		/// This method is used to fill the schedule options
		/// </summary>
		private void FillScheduleOptions() {
			ScheduledTasks scheduledTasks = null;
			TaskScheduler.Task task = null;
			try {
				scheduledTasks = new ScheduledTasks();
				task = scheduledTasks.OpenTask(_currentJob.Name);
				if ( task != null ) {
					// Triggers report an unset EndDate as DateTime(1,1,1). Any other value means
					// an expiry was set, and the expire box is checked.
					DateTime nullDateTime = new DateTime(1,1,1);
					// Fill in the logon information
					_txtUserName.Text = task.AccountName;

					// Fill in the task configuration tabs
					for ( int index = 0; index < task.Triggers.Count; index++ ) {
						DailyTrigger daily = task.Triggers[index] as DailyTrigger;
						WeeklyTrigger weekly = task.Triggers[index] as WeeklyTrigger;
						MonthlyDOWTrigger monthlyDOW = task.Triggers[index] as MonthlyDOWTrigger;
						MonthlyTrigger monthly = task.Triggers[index] as MonthlyTrigger;
						if ( daily != null ) {
							_optTaskFrequency.CheckedIndex = 0;
							_tabScheduleOptions.SelectedTab = _tabScheduleOptions.Tabs[0];
							// Only the hour and minute come from the trigger. The date part is
							// today, because the start picker is used for time of day only.
							_timeStart.DateTime = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 
								daily.StartHour, daily.StartMinute, System.DateTime.Now.Second);
							_numDailyRecur.Value = daily.DaysInterval;
							// The expire box is only ever checked here and never unchecked. The
							// loaded state therefore depends on the reset done by
							// ReInitializeWizard before this runs.
							if ( daily.EndDate != nullDateTime ) {
								_chkExpire.Checked = true;
								_dateExpire.DateTime = daily.EndDate;
							} // if
						} else if ( weekly != null ) {
							_optTaskFrequency.CheckedIndex = 1;
							_tabScheduleOptions.SelectedTab = _tabScheduleOptions.Tabs[1];
							_timeStart.DateTime = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 
								weekly.StartHour, weekly.StartMinute, System.DateTime.Now.Second);
							_numWeeklyRecur.Value = weekly.WeeksInterval;
							// Weekday boxes are only set here; ReInitializeWizard clears them
							// before a job is loaded.
							if ( (weekly.WeekDays & DaysOfTheWeek.Monday) == DaysOfTheWeek.Monday ) _chkMonday.Checked = true;
							if ( (weekly.WeekDays & DaysOfTheWeek.Tuesday) == DaysOfTheWeek.Tuesday ) _chkTuesday.Checked = true;
							if ( (weekly.WeekDays & DaysOfTheWeek.Wednesday) == DaysOfTheWeek.Wednesday ) _chkWednesday.Checked = true;
							if ( (weekly.WeekDays & DaysOfTheWeek.Thursday) == DaysOfTheWeek.Thursday ) _chkThursday.Checked = true;
							if ( (weekly.WeekDays & DaysOfTheWeek.Friday) == DaysOfTheWeek.Friday ) _chkFriday.Checked = true;
							if ( (weekly.WeekDays & DaysOfTheWeek.Saturday) == DaysOfTheWeek.Saturday ) _chkSaturday.Checked = true;
							if ( (weekly.WeekDays & DaysOfTheWeek.Sunday) == DaysOfTheWeek.Sunday ) _chkSunday.Checked = true;
							if ( weekly.EndDate != nullDateTime ) {
								_chkExpire.Checked = true;
								_dateExpire.DateTime = weekly.EndDate;
							} // if						
						} else if ( monthlyDOW != null ) {
							_optTaskFrequency.CheckedIndex = 2;
							_tabScheduleOptions.SelectedTab = _tabScheduleOptions.Tabs[2];
							_optMonthlyTrigger.CheckedIndex = 1;
							_timeStart.DateTime = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 
								monthlyDOW.StartHour, monthlyDOW.StartMinute, System.DateTime.Now.Second);
							// WhichWeeks holds a single week as a short. If it matches none of the
							// four, the combo keeps its previous text.
							if ( monthlyDOW.WhichWeeks == (short)WhichWeek.FirstWeek ) _cboDayInstance.Text = "First";		
							else if ( monthlyDOW.WhichWeeks == (short)WhichWeek.SecondWeek ) _cboDayInstance.Text = "Second";		
							else if ( monthlyDOW.WhichWeeks == (short)WhichWeek.ThirdWeek ) _cboDayInstance.Text = "Third";		
							else if ( monthlyDOW.WhichWeeks == (short)WhichWeek.FourthWeek ) _cboDayInstance.Text = "Fourth";		
							if ( monthlyDOW.WeekDays == DaysOfTheWeek.Monday ) _cboDayOfWeek.Text = "Monday";
							if ( monthlyDOW.WeekDays == DaysOfTheWeek.Tuesday ) _cboDayOfWeek.Text = "Tuesday";
							if ( monthlyDOW.WeekDays == DaysOfTheWeek.Wednesday ) _cboDayOfWeek.Text = "Wednesday";
							if ( monthlyDOW.WeekDays == DaysOfTheWeek.Thursday ) _cboDayOfWeek.Text = "Thursday";
							if ( monthlyDOW.WeekDays == DaysOfTheWeek.Friday ) _cboDayOfWeek.Text = "Friday";
							if ( monthlyDOW.WeekDays == DaysOfTheWeek.Saturday ) _cboDayOfWeek.Text = "Saturday";
							if ( monthlyDOW.WeekDays == DaysOfTheWeek.Sunday ) _cboDayOfWeek.Text = "Sunday";
							if ( monthlyDOW.EndDate != nullDateTime ) {
								_chkExpire.Checked = true;
								_dateExpire.DateTime = monthlyDOW.EndDate;
							} // if					
						} else if ( monthly != null ) {
							_optTaskFrequency.CheckedIndex = 2;
							_tabScheduleOptions.SelectedTab = _tabScheduleOptions.Tabs[2];
							_optMonthlyTrigger.CheckedIndex = 0;
							_timeStart.DateTime = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 
								monthly.StartHour, monthly.StartMinute, System.DateTime.Now.Second);
							// The day is read from the first entry of monthly.Days; the wizard
							// writes a single day per monthly trigger.
							_numDayOfMonth.Value = monthly.Days[0];
							if ( monthly.EndDate != nullDateTime ) {
								_chkExpire.Checked = true;
								_dateExpire.DateTime = monthly.EndDate;
							} // if
						} // if						
					} // for
					task.Close();
					task = null;
				} // if
			} catch ( System.Exception err ) {
				if ( _log.IsErrorEnabled )
					_log.Error(err.Message, err);
				DisplayErrorMessage("An error was encountered, message: " + err.Message);
			} finally {
				if ( task != null ) task.Close();
				if ( scheduledTasks != null ) scheduledTasks.Dispose();
			} // Try			
		} // Method - FillScheduleOptions

		/// <summary>
		/// This method is used to display error messages back to the user
		/// </summary>
		/// <param name="message">Message to be displayed</param>
		private void DisplayErrorMessage(string message) {
			// Marshals to the UI thread when called from a worker thread, because the message box
			// must be shown on the thread that owns the form.
			if ( InvokeRequired ) {
				Invoke(new SafeDisplayErrorMessageDelegate(SafeDisplayErrorMessage), new Object[] { message });
				return;
			} // if
			
			SafeDisplayErrorMessage(message);
		} // Method - DisplayErrorMessage

		/// <summary>
		/// This method is used during thread synchronization to actually display an error message back to the user.
		/// </summary>
		/// <param name="message"></param>
		private void SafeDisplayErrorMessage(string message) {
			MessageBox.Show(message, "Error Encountered", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		} // Method - SafeDisplayErrorMessage
		#region Event Handlers

		#region Button Handlers
		/// <summary>
		/// This method is used to close the form.  This button is the only button (class button) on the form.
		/// </summary>
		/// <param name="sender">System.Object (not used)</param>
		/// <param name="e">System.EventArgs (not used)</param>
		private void _btnClose_Click(object sender, System.EventArgs e) {
			this.Close();
		} // Event - _btnClose_Click

		/// <summary>
		/// This method is used to cover the new button.  This button displayes the create a new job wizard.
		/// </summary>
		/// <param name="sender">System.Object (not used)</param>
		/// <param name="e">System.EventArgs (not used)</param>
		private void _btnNew_Click(object sender, System.EventArgs e) {
			_tabJobs.SelectedTab = _tabJobs.Tabs[1];
		} // Event - _btnNew_Click

		/// <summary>
		/// This method is used to cover the cancel button.  This button cancels out of the job wizard.
		/// </summary>
		/// <param name="sender">System.Object (not used)</param>
		/// <param name="e">System.EventArgs (not used)</param>
		private void _btnCancel_Click(object sender, System.EventArgs e) {
			CancelWizard();
		} // Event - _btnCancel_Click

		/// <summary>
		/// This method is used to cover the finish button.  This button saves the job and its scheduled task.
		/// </summary>
		/// <param name="sender">System.Object (not used)</param>
		/// <param name="e">System.EventArgs (not used)</param>
		private void _btnFinish_Click(object sender, System.EventArgs e) {
			FinishWizard();
		} // Event - _btnFinish_Click

		#endregion Button Handlers

		#endregion Event Handlers

		/// <summary>
		/// Checks if we can save a new job based on licensing
		/// </summary>
		private bool CopyJobOk() {
			bool result = true;
			int regularCount = 0;
			int mirrorCount = 0;

			Job job = null;
			foreach ( UltraDataRow row in _dataJobs.Rows ) {
				job = row.Tag as Job;
				if ( job != null ) {
					if ( job.IsMirror() ) 
						mirrorCount += 1;
					else 
						regularCount += 1;
				}
			} // foreach

			// An unlicensed user may hold at most one regular job and one mirror job. Once either
			// limit is reached, the check fails even if the new job would be of the other kind.
			if ( regularCount >= 1 && !LicenseChecker.isLicensed ) {
				LicenseChecker.ShowMessage(string.Format("You are restricted to {0} mirror job(s) and {1} scheduled job(s)", 1, 1));
				result = false;
			}

			if ( mirrorCount >= 1 && !LicenseChecker.isLicensed ) {
				LicenseChecker.ShowMessage(string.Format("You are restricted to {0} mirror job(s) and {1} scheduled job(s)", 1, 1));
				result = false;
			}

			return result;
		}
	} // Class - JobManager
} // Namespace - Garvito.FTP.Jobs
