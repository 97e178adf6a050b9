/*
 * Handlers for the buttons and mouse events of the JobManager form's tabbed job wizard, plus the
 * job grid's delete, copy and edit buttons. Each Next handler checks the current page, moves data
 * between the list views and the shared _currentJob (its TransferItems and ReceiveLocations), then
 * selects a fixed tab in _tabJobs. Uploads run through tabs 1, 2, 3 and downloads through tabs 1,
 * 4, 5; both then go to tab 6 (mirror options) when the mirror box is checked and to tab 7
 * (schedule) otherwise. _currentJob is null until page 1 creates a job or Edit loads one, and
 * later pages depend on that. Delete and copy also change Windows Task Scheduler entries and the
 * stored jobs before reloading the grid.
 */
using System;
using System.Drawing;
using System.IO;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;
using EnterpriseDT.Net.Ftp;
using Garvito.FTP.Client;
using TaskScheduler;
using Infragistics.Win.Misc;
using Garvito.FTP.Jobs;
using System.Collections.Generic;



namespace Garvito.FTP.Jobs
{
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinStatusBar;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTree;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinDataSource;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinListView;
    using Garvito.FTP.Client;
    using log4net;
    using TaskScheduler;
    using Infragistics.Win.IGControls;

    public partial class JobManager : System.Windows.Forms.Form
    {
        /// <summary>
        /// Page 1 of the wizard. It checks the licence limits and the job name, creates the Job
        /// when none is being edited, and reloads items saved on an edited job into the list for
        /// the chosen direction. It then moves to tab 2 (upload) or tab 4 (download).
        /// </summary>
        private void _btnNextPage1_Click(object sender, System.EventArgs e)
        {            
            // The limit applies only to an unlicensed copy creating a new job; editing an existing
            // job skips it. For example, with one scheduled job already in the grid and the mirror
            // box unchecked, currentJobCount is 1, so the message shows and the wizard stays on
            // page 1.
            if (!LicenseChecker.isLicensed && _currentJob == null)
            {
                int currentJobCount = 0;
                int currentMirrorCount = 0;
                Job tempJob;
                // Jobs are counted from the Tag of each grid data row; rows whose Tag is not a Job
                // are ignored.
                foreach (UltraDataRow row in _dataJobs.Rows)
                {
                    tempJob = row.Tag as Job;
                    if (tempJob != null)
                    {
                        if (tempJob.IsMirror())
                            currentMirrorCount++;
                        else
                            currentJobCount++;
                    }
                }

                // Each kind has its own limit of one: an existing mirror job does not block a new
                // scheduled job, and the reverse also holds.
                if (currentJobCount >= 1 && !_chkMirrorJob.Checked)
                {
                    LicenseChecker.ShowMessage(String.Format("You are restricted to {0} mirror job(s) and {1} scheduled job(s)", 1, 1));
                    return;
                }
                else if (currentMirrorCount >= 1 && _chkMirrorJob.Checked)
                {
                    LicenseChecker.ShowMessage(String.Format("You are restricted to {0} mirror job(s) and {1} scheduled job(s)", 1, 1));
                    return;
                }
            }

            int jobCount = 0;
            int tabIndex = 0;

            // This check runs before the try, so an empty name never reaches the scheduler lookup
            // or creates a Job.
            if(_textJobName.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("You must enter a name before continuing.","Missing Information",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                // When _currentJob is already set (an edit, or a return to page 1), the scheduler
                // name check and Job creation are skipped.
                if(_currentJob == null)
                {
                    ScheduledTasks tasks = new ScheduledTasks();
                    Task task = null;
                    // Any exception from OpenTask is treated the same as a name already in use,
                    // and the wizard stays on page 1.
                    try
                    {
                        task = tasks.OpenTask(_textJobName.Text);
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("This task name already exists in the Windows Scheduler and cannot be used. Please choose a different name.", "Task Name Exists",MessageBoxButtons.OK,MessageBoxIcon.Information);
                        return;
                    }
                    finally
                    {
                        tasks.Dispose();
                    }
                    // A non-null task means a scheduler entry with this name already exists; it is
                    // closed before the message is shown.
                    if (task != null)
                    {
                        task.Close();
                        System.Windows.Forms.MessageBox.Show("This task name already exists in the Windows Scheduler and cannot be used. Please choose a different name.", "Task Name Exists",MessageBoxButtons.OK,MessageBoxIcon.Information);
                        return;
                    }

                    _currentJob = new Job();
                }
						// The switch is keyed on the option's display text. Text other than
						// "Upload" or "Download" leaves the direction unchanged and tabIndex at 0.
						switch(_optJobType.CheckedItem.DisplayText)
						{
							case "Upload":
								_currentJob.TransferDirection = TransferDirection.UPLOAD;
                                jobCount = 0;
								// Any TransferItems already on the job (from an edit) become rows
								// in the local list, with the path string as Tag. Page 2 accepts
								// string tags and rebuilds TransferItems from them.
								while(jobCount < _currentJob.TransferItems.Count)
								{
									NameValuePair nvp = _currentJob.TransferItems[jobCount];
									UltraListViewItem newLVI = new UltraListViewItem(nvp.Name);
									newLVI.Tag = nvp.Name;
									this._localFilesSelected.Items.Add(newLVI);
									jobCount++;
								}
								// TransferItems is emptied here because page 2 fills it again from
								// the list rows.
								_currentJob.TransferItems.Clear();
								tabIndex = 2;
								break;
							case "Download":
								_currentJob.TransferDirection = TransferDirection.DOWNLOAD;
								jobCount = 0;
								// For downloads each pair holds the server path in Name and a
								// favorite name in Value. The row text is the favorite's host,
								// "::" and the path, and its Tag is the pair itself.
								while(jobCount < _currentJob.TransferItems.Count)
								{
									NameValuePair nvp = _currentJob.TransferItems[jobCount];
                                    string favoriteName = nvp.Value;
                                    string filePath = nvp.Name;
                                    FavoriteSettings favorite = FavoriteSettings.Load(favoriteName) as FavoriteSettings;
                                    // A pair whose favorite cannot be loaded gets no row but stays
                                    // in TransferItems, which this case does not clear.
                                    if (favorite != null)
                                    {
                                        UltraListViewItem newLVI = new UltraListViewItem(favorite.Host + "::" + filePath);
                                        newLVI.Tag = _currentJob.TransferItems[jobCount];

                                        this._serverFilesSelected.Items.Add(newLVI);
                                    }
                                    
									jobCount++;
								}
								tabIndex = 4;
								break;
						}
                // Name and description are written on every pass through page 1, after the
                // direction-specific steps.
                this._currentJob.Name = _textJobName.Text;
                this._currentJob.Description = _textJobDesc.Text;
                this._tabJobs.SelectedTab = this._tabJobs.Tabs[tabIndex];
            }
            catch(Exception ex)
            {
                // Every handler here reacts to an exception the same way: it logs when error
                // logging is on, shows the message, and cancels the wizard.
                if(_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message,ex);
                }
                DisplayErrorMessage("An error was encountered, message: " + ex.Message);
                CancelWizard();
            }
        }

        /// <summary>
        /// Page 2 of an upload. It turns the selected local rows into TransferItems and shows the
        /// job's ReceiveLocations in the server directory list, then moves to tab 3.
        /// </summary>
        private void _btnNextPage2_Click(object sender, System.EventArgs e)
        {
            if(this._localFilesSelected.Items.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("You must select at least one file or folder before continuing.","Please Select File(s)",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                // TransferItems is rebuilt from scratch, so rows removed from the list since the
                // last pass do not survive.
                this._currentJob.TransferItems.Clear();
                
				// A row's Tag may be a FileInfo, a DirectoryInfo or a plain path string; the full
				// path is stored with an empty Value. Rows with any other Tag are skipped.
				foreach(UltraListViewItem item in this._localFilesSelected.Items)
				{
					FileInfo file = item.Tag as FileInfo;
					DirectoryInfo direct = item.Tag as DirectoryInfo;
					string url = item.Tag as string;
					
					if(file != null)
					{
						this._currentJob.TransferItems.Add(file.FullName,"");
					}
					else if(direct != null)
					{
						this._currentJob.TransferItems.Add(direct.FullName,"");
					}
					else if(url != null)
					{
						this._currentJob.TransferItems.Add(url,"");
					}
				}

                // ReceiveLocations pairs hold a server directory in Name and a favorite name in
                // Value. Only pairs whose favorite loads get a row, shown as "host::directory"
                // with the pair as Tag.
                for (int i = 0; i < this._currentJob.ReceiveLocations.Count; i++)
                {
                    NameValuePair nvp = this._currentJob.ReceiveLocations[i];
                    string favoriteName = nvp.Value;
                    string directoryName = nvp.Name;
                    FavoriteSettings favFileInfo = FavoriteSettings.Load(favoriteName) as FavoriteSettings;
                    if (favFileInfo != null)
                    {
                        UltraListViewItem newLVI = new UltraListViewItem(favFileInfo.Host + "::" + directoryName);
                        newLVI.Tag = this._currentJob.ReceiveLocations[i];

                        this._serverDirSelected.Items.Add(newLVI);
                    }
                }
                this._tabJobs.SelectedTab = this._tabJobs.Tabs[3];
            }
            catch(Exception ex)
            {
                if(_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message,ex);
                }
                DisplayErrorMessage("An error was encountered, message: " + ex.Message);
                CancelWizard();
            }
        }

        /// <summary>
        /// Page 3 of an upload. It requires a server directory, then branches to the mirror options
        /// or the schedule page.
        /// </summary>
        private void _btnNextPage3_Click(object sender, System.EventArgs e)
        {
            // The check reads _currentJob.ReceiveLocations rather than the list view, so a
            // directory counts only once it is in ReceiveLocations.
            if(_currentJob.ReceiveLocations.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("You must select at least one folder before continuing.","Please Select Folder(s)",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return;
            }
            if(_chkMirrorJob.Checked)
            {
                this.FillMirrorOptions();
                this._tabJobs.SelectedTab = this._tabJobs.Tabs[6];
            }
            else
            {
                // Choosing the non-mirror path clears the mirror settings before the schedule
                // fields are filled, so none remain from an earlier pass.
                ClearMirrorOptions();
                this.FillScheduleOptions();
                this._tabJobs.SelectedTab = this._tabJobs.Tabs[7];
            }
        }

        /// <summary>
        /// Page 4 of a download. It requires at least one server file, lists the job's
        /// ReceiveLocations as local folders, and moves to tab 5.
        /// </summary>
        private void _btnNextPage4_Click(object sender, System.EventArgs e)
        {
            if(this._currentJob.TransferItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("You must select at least one file or folder before continuing.","Please Select File(s)",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return;
            }

            // Each ReceiveLocations pair is shown by its Name alone, with the pair kept as Tag;
            // Value is not displayed.
            for (int i = 0; i < this._currentJob.ReceiveLocations.Count; i++)
            {
                NameValuePair nvp = this._currentJob.ReceiveLocations[i];
                String folderName = nvp.Name;

                UltraListViewItem newLVI = new UltraListViewItem(folderName);
                newLVI.Value = nvp.Name;
                newLVI.Tag = this._currentJob.ReceiveLocations[i];
                
                this._localDirSelected.Items.Add(newLVI);
            }
            this._tabJobs.SelectedTab = this._tabJobs.Tabs[5];
                
        }

        /// <summary>
        /// Page 5 of a download. It rebuilds ReceiveLocations from the local folder rows, then
        /// branches to mirror or schedule like page 3.
        /// </summary>
        private void _btnNextPage5_Click(object sender, System.EventArgs e)
        {
            if (_localDirSelected.Items.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("You must select at least one folder before continuing.", "Please Select Folders(s)", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            _currentJob.ReceiveLocations.Clear();
            foreach (UltraListViewItem item in _localDirSelected.Items)
            {
                // Each folder is taken from the row's Key and stored with an empty Value, unlike
                // the upload side, where Value holds a favorite name.
                _currentJob.ReceiveLocations.Add(item.Key, "");
            }

            if (_chkMirrorJob.Checked)
            {
                this.FillMirrorOptions();
                this._tabJobs.SelectedTab = this._tabJobs.Tabs[6];

            }
            else
            {
                ClearMirrorOptions();
                this.FillScheduleOptions();
                this._tabJobs.SelectedTab = this._tabJobs.Tabs[7];
            }
        }

        /// <summary>
        /// The Back buttons clear a list only when the job's matching collection has entries. The
        /// earlier page adds those entries back to the list on the next forward pass, so clearing
        /// stops them being listed twice.
        /// </summary>
        private void _btnBackPage2_Click(object sender, System.EventArgs e)
        {
            if (_currentJob.TransferItems.Count != 0)
            {
                _localFilesSelected.Items.Clear();
            }
            this._tabJobs.SelectedTab = this._tabJobs.Tabs[1];
        }

        /// <summary>
        /// Returns from page 3 to page 2 and clears the server directory list when ReceiveLocations
        /// has entries, because page 2 lists ReceiveLocations again.
        /// </summary>
        private void _btnBackPage3_Click(object sender, System.EventArgs e)
        {
            if (_currentJob.ReceiveLocations.Count != 0)
            {
                _serverDirSelected.Items.Clear();
            }
            this._tabJobs.SelectedTab = this._tabJobs.Tabs[2];
        }

        /// <summary>
        /// Page 4 back goes to tab 1, not tab 3, because downloads jump from page 1 straight to tab
        /// 4.
        /// </summary>
        private void _btnBackPage4_Click(object sender, System.EventArgs e)
        {
            if (_currentJob.TransferItems.Count != 0)
            {
                _serverFilesSelected.Items.Clear();
            }
            this._tabJobs.SelectedTab = this._tabJobs.Tabs[1];
        }

        /// <summary>
        /// Returns from page 5 to page 4 and clears the local folder list when ReceiveLocations has
        /// entries, because page 4 lists them again.
        /// </summary>
        private void _btnBackPage5_Click(object sender, System.EventArgs e)
        {
            if (_currentJob.ReceiveLocations.Count != 0)
            {
                _localDirSelected.Items.Clear();
            }
            this._tabJobs.SelectedTab = this._tabJobs.Tabs[4];
        }

        /// <summary>
        /// Back from the schedule page goes to the mirror page when mirroring is on. Otherwise it
        /// goes to the last file page for the direction: tab 3 for upload, tab 5 for download.
        /// </summary>
        private void _btnBackPage6_Click(object sender, System.EventArgs e)
        {
            if (_chkMirrorJob.Checked)
            {
                this._tabJobs.SelectedTab = this._tabJobs.Tabs[6];
            }
            else
            {
                if (this._optJobType.CheckedItem.DisplayText == "Upload")
                {
                    this._tabJobs.SelectedTab = this._tabJobs.Tabs[3];
                }
                else
                {
                    this._tabJobs.SelectedTab = this._tabJobs.Tabs[5];
                }
            }
        }

        /// <summary>
        /// Deletes the selected job after confirmation. It removes the grid row, the scheduler task
        /// with the job's name, and then the stored job.
        /// </summary>
        private void _btnDelete_Click(object sender, System.EventArgs e)
        {
            UltraGridRow selectedRow = this._gridJobs.ActiveRow;
            if (selectedRow == null)
            {
                System.Windows.Forms.MessageBox.Show("Please select a job to delete!","No Job Selected",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                if (System.Windows.Forms.MessageBox.Show("Are you sure you want to delete this job?", "Delete Job", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The data row is looked up by the grid row's index, so the grid's row order
                    // must match _dataJobs.Rows.
                    UltraDataRow row = this._dataJobs.Rows[selectedRow.Index];
                    if (row == null)
                    {
                        MessageBox.Show("This job could not be found in the system. The job name will be removed from the list of jobs.", "Job Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this._dataJobs.Rows.Remove(this._dataJobs.Rows[this._gridJobs.ActiveRow.Index]);
                        this.LoadJobs();
                        return;
                    }
                    Job job = row.Tag as Job;
                    // The row leaves the grid before the scheduler task is deleted. If DeleteTask
                    // throws, the row is already gone, the message is shown, and job.Delete is not
                    // reached.
                    this._dataJobs.Rows.Remove(row);
                    if (job != null)
                    {
                        TaskScheduler.ScheduledTasks tasks = new TaskScheduler.ScheduledTasks();
                        try
                        {
                            tasks.DeleteTask(job.Name);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            return;
                        }
                        finally
                        {
                            tasks.Dispose();
                        }
                        job.Delete();
                        // When the last job is deleted, Edit, Delete and Copy are disabled because
                        // there is no row left to act on.
                        if (this._dataJobs.Rows.Count == 0)
                        {
                            _btnEdit.Enabled = false;
                            _btnDelete.Enabled = false;
                            _btnCopy.Enabled = false;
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
                DisplayErrorMessage("An error was encountered, message: " + ex.Message);
                CancelWizard();
            }
        }

        /// <summary>
        /// Mirror page Next. It requires at least one of the added, deleted or modified options,
        /// copies all three flags onto the job, and moves to the schedule tab.
        /// </summary>
        private void _btnNextMirror_Click(object sender, System.EventArgs e)
        {
            if(!this._chkFileAdded.Checked && !this._chkFileDeleted.Checked && !this._chkFileModified.Checked)
            {
                System.Windows.Forms.MessageBox.Show("Please select one or more mirror options before continuing.","Missing Mirror Options",MessageBoxButtons.OK,MessageBoxIcon.Information);
                return;
            }
            this._currentJob.MirrorFileAdded = this._chkFileAdded.Checked;
            this._currentJob.MirrorFileDeleted = this._chkFileDeleted.Checked;
            this._currentJob.MirrorFileModified = this._chkFileModified.Checked;

            this.FillScheduleOptions();
            this._tabJobs.SelectedTab = this._tabJobs.Tabs[7];

        }

        /// <summary>
        /// Back from the mirror page depends only on direction: tab 3 ends the upload path and tab
        /// 5 ends the download path.
        /// </summary>
        private void _btnBackMirror_Click(object sender, System.EventArgs e)
        {
            if (this._optJobType.CheckedItem.DisplayText == "Upload")
            {
                this._tabJobs.SelectedTab = this._tabJobs.Tabs[3];
            }
            else
            {
                this._tabJobs.SelectedTab = this._tabJobs.Tabs[5];
            }
        }

        /// <summary>
        /// Copies the selected job under a new name taken from the CopyJob dialog. It builds a new
        /// scheduler task with the same comment and triggers, then renames and saves the Job
        /// object.
        /// </summary>
        private void _btnCopy_Click(object sender, System.EventArgs e)
        {
            // CopyJobOk is checked before anything else; when it returns false, no dialog opens
            // and nothing changes.
            if (!CopyJobOk())
            {
                return;
            }

            UltraGridRow selectedRow = this._gridJobs.ActiveRow;
            if (selectedRow == null)
            {
                MessageBox.Show("Please select a job to copy!", "No Job Selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            TaskScheduler.ScheduledTasks tasks = null;
            Task originalTask = null;

            try
            {
                UltraDataRow row = this._dataJobs.Rows[selectedRow.Index];
                if (row == null)
                {
                    MessageBox.Show("This job could not be found in the system. The job name will be removed from the list of jobs.", "Job Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this._dataJobs.Rows.Remove(this._dataJobs.Rows[this._gridJobs.ActiveRow.Index]);
                    this.LoadJobs();
                    return;
                }
                Job job = row.Tag as Job;
                CopyJob copy = new CopyJob();
                copy.ShowDialog();
                if (copy.Result == DialogResult.OK)
                {
                    // Year 1, January 1 is DateTime.MinValue and stands for "no end date". A
                    // trigger's EndDate is copied only when it differs from this value.
                    DateTime defaultDate = new System.DateTime(1, 1, 1);
                    tasks = new ScheduledTasks();
                    originalTask = tasks.OpenTask(job.Name);
                    // A new scheduler task is created under the copy's name. It runs this
                    // executable with /J "name" under the account entered in the copy dialog.
                    Task newTask = tasks.CreateTask(copy.JobName);
                    // When CreateTask returns null, the method returns early. The finally block
                    // still closes the original task and disposes the scheduler.
                    if (newTask == null)
                    {
                        MessageBox.Show("An error was encountered attempting to copy this job.", "Error Encountered", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        copy.Close();
                        return;
                    }
                    newTask.Comment = job.Description;
                    newTask.ApplicationName = Application.ExecutablePath;
                    newTask.Parameters = @"/J """ + copy.JobName + @"""";
                    newTask.SetAccountInformation(copy.UserName, copy.Password);

                    // Each trigger is matched against the daily, weekly, monthly day-of-week and
                    // monthly types in that order, and the first match is rebuilt with the same
                    // start time and interval fields. A trigger of any other type is not copied.
                    for (int i = 0; i < originalTask.Triggers.Count; i++)
                    {
                        DailyTrigger dt = originalTask.Triggers[i] as DailyTrigger;
                        WeeklyTrigger wt = originalTask.Triggers[i] as WeeklyTrigger;
                        MonthlyDOWTrigger mdt = originalTask.Triggers[i] as MonthlyDOWTrigger;
                        MonthlyTrigger mt = originalTask.Triggers[i] as MonthlyTrigger;

                        if (dt != null)
                        {
                            DailyTrigger dailyTrigger = new DailyTrigger(dt.StartHour, dt.StartMinute, dt.DaysInterval);
                            if (dt.EndDate != defaultDate)
                                dailyTrigger.EndDate = dt.EndDate;

                            newTask.Triggers.Add(dailyTrigger);
                        }
                        else if (wt != null)
                        {
                            TaskScheduler.WeeklyTrigger weeklyTrigger = new WeeklyTrigger(wt.StartHour, wt.StartMinute, wt.WeekDays, wt.WeeksInterval);
                            if (wt.EndDate != defaultDate)
                                weeklyTrigger.EndDate = wt.EndDate;

                            newTask.Triggers.Add(weeklyTrigger);
                        }
                        else if (mdt != null)
                        {
                            TaskScheduler.MonthlyDOWTrigger monthlyDOWTrigger = new MonthlyDOWTrigger(mdt.StartHour, mdt.StartMinute, mdt.WeekDays, (TaskScheduler.WhichWeek)mdt.WhichWeeks);
                            if (mdt.EndDate != defaultDate)
                                monthlyDOWTrigger.EndDate = mdt.EndDate;

                            newTask.Triggers.Add(monthlyDOWTrigger);
                        }
                        else if (mt != null)
                        {
                            MonthlyTrigger monthlyTrigger = new MonthlyTrigger(mt.StartHour, mt.StartMinute, mt.Days, mt.Months);
                            if (mt.EndDate != defaultDate)
                                monthlyTrigger.EndDate = mt.EndDate;

                            newTask.Triggers.Add(monthlyTrigger);
                        }
                    }
                    newTask.Save();
                    newTask.Close();
                    originalTask.Close();
                    // originalTask is nulled after closing so the finally block does not close it
                    // a second time.
                    originalTask = null;

                    // The Job taken from the row is itself renamed and saved under the new name;
                    // LoadJobs then refreshes the grid from storage.
                    job.Name = copy.JobName;
                    job.Save();
                    this.LoadJobs();
                }
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message, ex);
                }
                DisplayErrorMessage("An error was encountered, message: " + ex.Message);
                CancelWizard();
            }
            finally
            {
                // On the exception path the original task may still be open; it is closed here and
                // the scheduler object is disposed in every case.
                if (originalTask != null)
                {
                    originalTask.Close();
                }
                if (tasks != null)
                {
                    tasks.Dispose();
                }
            }
        }

        /// <summary>
        /// Loads the selected job into page 1 and sets _currentJob. Because _currentJob is then
        /// non-null, page 1 skips the licence and name checks and reuses this job.
        /// </summary>
        private void _btnEdit_Click(object sender, System.EventArgs e)
        {
            try
            {
                UltraGridRow selectedRow = this._gridJobs.ActiveRow;
                if (selectedRow == null)
                {
                    System.Windows.Forms.MessageBox.Show("Please select a job before editing!", "No Job Selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                UltraDataRow row = this._dataJobs.Rows[selectedRow.Index];
                if (row == null)
                {
                    MessageBox.Show("This job could not be found in the system. The job name will be removed from the list of jobs.", "Job Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this._dataJobs.Rows.Remove(this._dataJobs.Rows[this._gridJobs.ActiveRow.Index]);
                    this.LoadJobs();
                    return;
                }
                this._currentJob = row.Tag as Job;
                this._textJobName.Text = this._currentJob.Name;
                // Name, job type and the mirror box are locked during an edit, so the job's name
                // and kind stay fixed.
                this._textJobName.Enabled = false;
                this._textJobDesc.Text = this._currentJob.Description;
                // Option index 0 is Upload; every other direction selects index 1.
                if (this._currentJob.TransferDirection == TransferDirection.UPLOAD)
                {
                    this._optJobType.CheckedIndex = 0;
                }
                else
                {
                    this._optJobType.CheckedIndex = 1;
                }
                this._optJobType.Enabled = false;
                _chkMirrorJob.Enabled = false;
                _chkMirrorJob.Checked = _currentJob.IsMirror();
                this._tabJobs.SelectedTab = this._tabJobs.Tabs[1];
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message, ex);
                }
                DisplayErrorMessage("An error was encountered, message: " + ex.Message);
                CancelWizard();
            }
        }
     

        /// <summary>
        /// Builds the context menu for the local file list. The menu is emptied on every mouse
        /// press, and a Delete entry is added only when a right click lands on a row.
        /// </summary>
        private void _localFilesSelected_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                _contextFiles.MenuItems.Clear();

                if (e.Button == MouseButtons.Right)
                {
                    Point clickedAt = new Point(e.X, e.Y);
                    UltraListView tree = sender as UltraListView;
                    UltraListViewItem nodeItem = tree.ItemFromPoint(clickedAt, true);

                    if (nodeItem != null)
                    {
                        IGMenuItem item = new IGMenuItem("Delete",
                            new EventHandler(_localFilesSelectedMenuItem_Click));
                        // The clicked row is kept in the menu item's Tag; the Click handler checks
                        // that the Tag is a list item before deleting.
                        item.Tag = nodeItem;
                        item.Enabled = true;

                        _contextFiles.MenuItems.Add(item);
                    }
                }

            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message, ex);
                }
                DisplayErrorMessage("An error was encountered, message: " + ex.Message);
                CancelWizard();
            }

        }

        /// <summary>
        /// Handles the Delete menu entry for the local file list. It removes every selected row,
        /// not only the row that was right-clicked.
        /// </summary>
        private void _localFilesSelectedMenuItem_Click(Object sender, System.EventArgs e)
        {
            try
            {
                IGMenuItem item = sender as IGMenuItem;
                if (item != null && item.Tag is UltraListViewItem)
                {
                    UltraListViewItem nodeItem = item.Tag as UltraListViewItem;
                    if (item.Text == "Delete")
                    {
                        UltraListViewSelectedItemsCollection selItems = this._localFilesSelected.SelectedItems;
                        // The loop runs from the last index down, so that if removing a row also
                        // drops it from SelectedItems, the remaining indices still point at rows
                        // not yet visited.
                        for (int i = selItems.Count - 1; i >= 0; i--)
                        {
                            this._localFilesSelected.Items.Remove(selItems[i]);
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
                DisplayErrorMessage("An error was encountered, message: " + ex.Message);
                CancelWizard();
            }
        }

        /// <summary>
        /// Builds the same Delete context menu for the server file list. It shares the
        /// _contextFiles menu with the local list but wires its entry to
        /// _serverFilesSelectedMenuItem_Click.
        /// </summary>
        private void _serverFilesSelected_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                _contextFiles.MenuItems.Clear();

                if (e.Button == MouseButtons.Right)
                {
                    Point clickedAt = new Point(e.X, e.Y);
                    UltraListView tree = sender as UltraListView;
                    UltraListViewItem nodeItem = tree.ItemFromPoint(clickedAt, true);

                    if (nodeItem != null)
                    {
                        IGMenuItem item = new IGMenuItem("Delete",
                            new EventHandler(_serverFilesSelectedMenuItem_Click));
                        item.Tag = nodeItem;
                        item.Enabled = true;

                        _contextFiles.MenuItems.Add(item);
                    }
                }

            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message, ex);
                }
                DisplayErrorMessage("An error was encountered, message: " + ex.Message);
                CancelWizard();
            }

        }


    }
}
