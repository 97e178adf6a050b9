/*
 * Exercises the job manager form and its scheduling wizard end to end by calling the form's
 * private event handlers through reflection on the UI thread, then checking the job XML files and
 * Task Scheduler entries that result. Each test first clears saved jobs, task files and recorded
 * dialogs, opens a JobManager through Ui.Run, and closes it in a finally block. Wizard tests fill
 * the private editor fields, simulate drops through Control.OnDragDrop, and call the Next and
 * Finish handlers in page order, because each page works on what the earlier ones set. Other tests
 * cover the unlicensed job limit, deletion, running a job, and quick jobs started from the main
 * window.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Garvito.FTP.Client;
using Garvito.FTP.Jobs;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Garvito.FTP.Tests
{
	/// <summary>The job manager, its wizard and RunJob, driven through the forms' own handlers.</summary>
	public class JobManagerTests
	{
		/// <summary>
		/// Builds the path of the XML file for a task of this name, under the TaskScheduler folder
		/// in local application data. Tests check whether this file exists to tell whether a task
		/// was created or deleted.
		/// </summary>
		static string TaskPath(string name)
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler", name + ".xml");
		}

		// No jobs or tasks left by other tests, which would count against the unlicensed limit.
		static void ClearJobs()
		{
			// The name "x" only supplies a file path whose directory part is kept. Every .xml file
			// in the job folder and in the task folder is deleted, so each test starts with no
			// jobs.
			foreach (string dir in new[] { Path.GetDirectoryName(JobTests.JobPath("x")), Path.GetDirectoryName(TaskPath("x")) })
				if (Directory.Exists(dir))
					foreach (string f in Directory.GetFiles(dir, "*.xml")) File.Delete(f);
			// The result is dropped so that later TakeDialogs calls in the test see only the
			// dialogs raised after this point.
			Ui.TakeDialogs();
		}

		/// <summary>
		/// Reads a private instance field by its exact name and casts it. If the name is wrong,
		/// GetField returns null and the call fails with a NullReferenceException, so the names
		/// must match the form's declarations.
		/// </summary>
		static T F<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>
		/// Invokes a private handler with the usual (sender, EventArgs) pair. A null e becomes
		/// EventArgs.Empty, and sender stays null unless it is given; the Delete menu handler in
		/// the download test is called with a sender.
		/// </summary>
		static void Call(object o, string name, object e = null, object sender = null)
		{
			o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { sender, e ?? EventArgs.Empty });
		}

		// What a drop of the dragged data on the control does, through the drag-and-drop stand-in.
		static void Drop(Control target, object data)
		{
			// Wraps the data in a DataObject and offers Copy as both the allowed and the current
			// effect, with zero key state and zero coordinates.
			DragEventArgs e = new DragEventArgs(new DataObject(data), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
			// OnDragDrop is protected on Control, so it is reached through reflection. It raises
			// the control's DragDrop event and runs the handler the form attached, without a real
			// mouse drag.
			typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });
		}

		static JobManager Open()
		{
			// Creates and shows the form on the UI thread that Ui.Run marshals to, and returns it
			// for later calls.
			return Ui.Run(() => { JobManager m = new JobManager(); m.Show(); return m; });
		}

		static void Select(JobManager m, string name)
		{
			// Makes the grid row whose Name cell equals name the active row, which the Edit, Copy
			// and Delete handlers then act on. If several rows match, the last one wins; if none
			// match, the active row is left as it was.
			UltraGrid grid = F<UltraGrid>(m, "_gridJobs");
			for (int i = 0; i < grid.Rows.Count; i++)
				if ((string)grid.Rows[i].Cells["Name"].Value == name)
					grid.ActiveRow = grid.Rows[i];
		}

		/// <summary>
		/// Walks the wizard for a new upload job. Page 1 names it and picks type index 0, page 2
		/// takes a dropped local file, page 3 takes a server folder from a favourite, and the last
		/// page takes a weekly schedule. The test then checks the saved job and task, and checks
		/// that Edit shows the same values again.
		/// </summary>
		[Fact]
		public void WizardSavesUploadJobWithWeeklyTaskThatEditShowsAgain()
		{
			ClearJobs();
			// Saves a favourite named jobfav for the test FTP server; the wizard and the saved job
			// refer to it as jobfav.xml.
			TestServers.Favorite("jobfav", false).Save();
			string local = Path.Combine(TestServers.NewFolder("wizard"), "one.txt");
			File.WriteAllText(local, "one");
			// The remote folder is made on disk under the server root so that it appears when the
			// favourite's tree is listed.
			Directory.CreateDirectory(TestServers.FtpRoot + "/wizard");
			JobManager m = Open();
			try
			{
				Ui.Run(() =>
				{
					Call(m, "_btnNew_Click");
					F<UltraTextEditor>(m, "_textJobName").Text = "Weekly Upload";
					F<UltraOptionSet>(m, "_optJobType").CheckedIndex = 0;
					Call(m, "_btnNextPage1_Click");
					// The dropped item carries a FileInfo in its Tag, as items from the local file
					// list do.
					Drop(F<UltraListView>(m, "_localFilesSelected"), new[] { new UltraListViewItem(local) { Tag = new FileInfo(local) } });
					Call(m, "_btnNextPage2_Click");
				});
				// The server folder comes from a favourite's tree, dragged into the list.
				Ui.Run(() => Call(m, "_quickFavorites_FavoriteSelected", new FavoriteSelectedEventArgs(FavoriteSettings.Load("jobfav.xml"))));
				UltraTree tree = Ui.Run(() => F<Garvito.FTP.IO.ServerPane>(m, "_serverDirectories").Tree);
				// The server tree fills in after the favourite is selected, so the test polls
				// until the root node has a wizard child before dragging that child.
				Assert.True(Ui.WaitFor(() => tree.Nodes.Count > 0 && tree.Nodes[0].Nodes.Cast<UltraTreeNode>().Any(n => n.Text == "wizard")));
				Ui.Run(() =>
				{
					Drop(F<UltraListView>(m, "_serverDirSelected"), new[] { tree.Nodes[0].Nodes.Cast<UltraTreeNode>().First(n => n.Text == "wizard") });
					Call(m, "_btnNextPage3_Click");
					// Index 1 picks the weekly frequency, which the edit pass below reads back as
					// "Weekly".
					F<UltraOptionSet>(m, "_optTaskFrequency").CheckedIndex = 1;
					F<UltraCheckEditor>(m, "_chkMonday").Checked = true;
					F<UltraCheckEditor>(m, "_chkFriday").Checked = true;
					F<UltraNumericEditor>(m, "_numWeeklyRecur").Value = 2;
					// The start time is 14:45 today; the trigger is checked below only for its
					// hour and minute.
					F<UltraDateTimeEditor>(m, "_timeStart").DateTime = DateTime.Today.AddHours(14).AddMinutes(45);
					F<UltraTextEditor>(m, "_txtUserName").Text = "tester";
					Call(m, "_btnFinish_Click");
				});
				// An empty dialog list shows that Finish raised no error or licence message.
				Assert.Empty(Ui.TakeDialogs());

				Job job = Job.Load(JobTests.JobPath("Weekly Upload"));
				Assert.Equal(EnterpriseDT.Net.Ftp.TransferDirection.UPLOAD, job.TransferDirection);
				Assert.Equal(local, job.TransferItems[0].Name);
				Assert.Equal("/wizard", job.ReceiveLocations[0].Name);
				Assert.Equal("jobfav.xml", job.ReceiveLocations[0].Value);
				// The task runs the program with /J and the quoted job name, the same switch
				// ProgramTests gives the exe.
				TaskScheduler.Task task = new TaskScheduler.ScheduledTasks().OpenTask("Weekly Upload");
				Assert.Equal("/J \"Weekly Upload\"", task.Parameters);
				Assert.Equal("tester", task.AccountName);
				// Exactly one trigger must exist, of the weekly type, with Monday and Friday
				// combined as flags and a two-week interval.
				TaskScheduler.WeeklyTrigger weekly = Assert.IsType<TaskScheduler.WeeklyTrigger>(Assert.Single(task.Triggers));
				Assert.Equal(TaskScheduler.DaysOfTheWeek.Monday | TaskScheduler.DaysOfTheWeek.Friday, weekly.WeekDays);
				Assert.Equal(2, weekly.WeeksInterval);
				Assert.Equal(14, weekly.StartHour);
				Assert.Equal(45, weekly.StartMinute);

				// Edit walks the same pages and shows the saved schedule again; Finish keeps it.
				Ui.Run(() =>
				{
					Select(m, "Weekly Upload");
					Call(m, "_btnEdit_Click");
					// Calling each Next handler in turn reaches the schedule page, whose controls
					// should then hold the saved task's values.
					Call(m, "_btnNextPage1_Click");
					Call(m, "_btnNextPage2_Click");
					Call(m, "_btnNextPage3_Click");
					Assert.Equal("Weekly", F<UltraOptionSet>(m, "_optTaskFrequency").Text);
					Assert.True(F<UltraCheckEditor>(m, "_chkMonday").Checked && F<UltraCheckEditor>(m, "_chkFriday").Checked);
					Assert.False(F<UltraCheckEditor>(m, "_chkSunday").Checked);
					Assert.Equal(2, F<UltraNumericEditor>(m, "_numWeeklyRecur").Value);
					Assert.Equal("14:45", F<UltraDateTimeEditor>(m, "_timeStart").DateTime.ToString("HH:mm"));
					Assert.Equal("tester", F<UltraTextEditor>(m, "_txtUserName").Text);
					Call(m, "_btnFinish_Click");
					// The wizard is reset for the next job: no weekday stays checked.
					Assert.False(F<UltraCheckEditor>(m, "_chkMonday").Checked);
				});
				// Finishing the edit leaves the task with one weekly trigger rather than adding a
				// second, and it keeps the job's remote folder.
				Assert.IsType<TaskScheduler.WeeklyTrigger>(Assert.Single(new TaskScheduler.ScheduledTasks().OpenTask("Weekly Upload").Triggers));
				Assert.Equal("/wizard", Job.Load(JobTests.JobPath("Weekly Upload")).ReceiveLocations[0].Name);
			}
			finally
			{
				// Closing the form on the UI thread in finally keeps a failed assertion from
				// leaving the form open for the next test.
				Ui.Run(() => m.Close());
			}
		}

		// A saved upload job and its weekly task, as the wizard leaves them.
		static Job SaveJob(string name, string local, string remote)
		{
			Job job = new Job();
			job.Name = name;
			job.TransferDirection = EnterpriseDT.Net.Ftp.TransferDirection.UPLOAD;
			// Upload items take an empty value. Each receive location pairs the remote folder with
			// the favourite file that names the server.
			job.TransferItems.Add(local, "");
			job.ReceiveLocations.Add(remote, "jobfav.xml");
			job.Save();
			// Creates a task of the same name with the /J "name" parameters and one weekly
			// trigger, at 9:00 on Tuesdays with interval 1, so the job counts as a scheduled job.
			TaskScheduler.Task task = new TaskScheduler.ScheduledTasks().CreateTask(name);
			task.Parameters = "/J \"" + name + "\"";
			task.Triggers.Add(new TaskScheduler.WeeklyTrigger(9, 0, TaskScheduler.DaysOfTheWeek.Tuesday, 1));
			task.Save();
			return job;
		}

		/// <summary>
		/// With one scheduled job already saved, both starting a second job and copying the first
		/// one are refused. Each refusal shows a message that mentions "1 scheduled job(s)".
		/// </summary>
		[Fact]
		public void UnlicensedCopyRefusesSecondScheduledJobAndCopy()
		{
			ClearJobs();
			SaveJob("Only", "/tmp/none.txt", "/");
			JobManager m = Open();
			try
			{
				Ui.Run(() =>
				{
					Call(m, "_btnNew_Click");
					F<UltraTextEditor>(m, "_textJobName").Text = "Second";
					Call(m, "_btnNextPage1_Click");
				});
				Assert.Contains(Ui.TakeDialogs(), d => d.Contains("1 scheduled job(s)"));
				// After the refusal the tab control stays on the tab at index 1, and no task file
				// is written for Second.
				Ui.Run(() => Assert.Equal(1, F<Infragistics.Win.UltraWinTabControl.UltraTabControl>(m, "_tabJobs").SelectedTab.Index));
				Assert.False(File.Exists(TaskPath("Second")));

				// Cancel leaves the wizard before the grid is used to select Only and copy it.
				Ui.Run(() => { Call(m, "_btnCancel_Click"); Select(m, "Only"); Call(m, "_btnCopy_Click"); });
				Assert.Contains(Ui.TakeDialogs(), d => d.Contains("1 scheduled job(s)"));
				// The task folder still holds only Only.xml, which shows that Copy created no
				// task.
				Assert.Equal(new[] { "Only.xml" }, Directory.GetFiles(Path.GetDirectoryName(TaskPath("x"))).Select(Path.GetFileName));
			}
			finally
			{
				Ui.Run(() => m.Close());
			}
		}

		[Fact]
		public void DeleteRemovesTaskAndJobFile()
		{
			ClearJobs();
			SaveJob("Doomed", "/tmp/none.txt", "/");
			JobManager m = Open();
			// The hook sets Yes on each dialog that opens and closes it, so the delete
			// confirmation goes ahead without user input.
			Ui.OnDialog = form => { form.DialogResult = DialogResult.Yes; form.Close(); return true; };
			try
			{
				Ui.Run(() => { Select(m, "Doomed"); Call(m, "_btnDelete_Click"); });
				Assert.False(File.Exists(TaskPath("Doomed")));
				Assert.False(File.Exists(JobTests.JobPath("Doomed")));
			}
			finally
			{
				// The hook is cleared in finally so that later tests get their dialogs recorded as
				// usual.
				Ui.OnDialog = null;
				Ui.Run(() => m.Close());
			}
		}

		/// <summary>
		/// Clicking the Run cell button on the job's row opens a RunJob form. That form uploads the
		/// file and shows Finished, and its View Log button shows the job's transfer log.
		/// </summary>
		[Fact]
		public void RunButtonRunsJobSaysFinishedAndViewLogShowsItsLog()
		{
			ClearJobs();
			TestServers.Favorite("jobfav", false).Save();
			string local = Path.Combine(TestServers.NewFolder("runjob"), "run.txt");
			File.WriteAllText(local, "run");
			Directory.CreateDirectory(TestServers.FtpRoot + "/runjob");
			SaveJob("Run Now", local, "/runjob");
			JobManager m = Open();
			RunJob run = null;
			try
			{
				Ui.Run(() =>
				{
					UltraGrid grid = F<UltraGrid>(m, "_gridJobs");
					// Row 0 is the only row, because ClearJobs left just the Run Now job saved
					// above.
					Call(m, "_gridJobs_ClickCellButton", new CellEventArgs(grid.Rows[0].Cells["Run"]));
					// Single throws if the click opened no RunJob form or more than one.
					run = Application.OpenForms.OfType<RunJob>().Single();
				});
				// The run does not finish within the click, so the test polls the status label
				// until it reads Finished.
				Assert.True(Ui.WaitFor(() => F<Infragistics.Win.Misc.UltraLabel>(run, "_lblStatus").Text == "Finished"));
				Assert.Equal("run", File.ReadAllText(TestServers.FtpRoot + "/runjob/run.txt"));
				// Dialogs recorded so far are dropped, so the next TakeDialogs call holds only the
				// log viewer.
				Ui.TakeDialogs();
				Ui.Run(() => Call(run, "_btnViewLog_Click"));
				// The log viewer is recorded as one dialog whose text starts with its title and
				// contains the transfer lines.
				string log = Assert.Single(Ui.TakeDialogs());
				Assert.StartsWith("Log Viewer", log);
				Assert.Contains("Transfer from - " + local, log);
			}
			finally
			{
				Ui.Run(() => { if (run != null) run.Close(); m.Close(); });
			}
		}

		[Fact]
		public void DownloadMirrorWizardSavesOnlyTheServerFilesLeftInItsList()
		{
			ClearJobs();
			TestServers.Favorite("jobfav", false).Save();
			// Writes two files at the server root. Both are dropped into the selection, drop.txt
			// is then removed, and only keep.txt may be saved.
			File.WriteAllText(TestServers.FtpRoot + "/keep.txt", "k");
			File.WriteAllText(TestServers.FtpRoot + "/drop.txt", "d");
			JobManager m = Open();
			try
			{
				Ui.Run(() =>
				{
					Call(m, "_btnNew_Click");
					F<UltraTextEditor>(m, "_textJobName").Text = "Download Two";
					// Index 1 picks the download type. This path continues with the page 4 and
					// page 5 handlers instead of pages 2 and 3.
					F<UltraOptionSet>(m, "_optJobType").CheckedIndex = 1;
					Call(m, "_btnNextPage1_Click");
					Call(m, "_quickFavoriteFiles_FavoriteSelected", new FavoriteSelectedEventArgs(FavoriteSettings.Load("jobfav.xml")));
				});
				UltraListView server = Ui.Run(() => F<Garvito.FTP.IO.ServerPane>(m, "_serverFileList").List);
				Func<string, UltraListViewItem> item = name => server.Items.Cast<UltraListViewItem>().FirstOrDefault(i => i.Text == name);
				// The server list fills in after the favourite is selected, so the test waits
				// until both files are listed.
				Assert.True(Ui.WaitFor(() => item("keep.txt") != null && item("drop.txt") != null));
				Job job = null;
				Ui.Run(() =>
				{
					UltraListView selected = F<UltraListView>(m, "_serverFilesSelected");
					Drop(selected, new[] { item("keep.txt"), item("drop.txt") });
					// _currentJob is the job the wizard is editing. Each drop adds to its
					// TransferItems at once, which is why the count is already 2.
					job = F<Job>(m, "_currentJob");
					Assert.Equal(2, job.TransferItems.Count);
					// Items in the selection show the full server path with a leading slash.
					UltraListViewItem dropped = selected.Items.Cast<UltraListViewItem>().Single(i => i.Text == "/drop.txt");
					selected.SelectedItems.Add(dropped);
					// The Delete handler gets the menu item as its sender, and the list item
					// travels in that menu item's Tag. Removing the item also removes its entry
					// from the job, as the check that follows shows.
					Call(m, "_serverFilesSelectedMenuItem_Click", null, new Infragistics.Win.IGControls.IGMenuItem("Delete") { Tag = dropped });
					Assert.Equal(1, selected.Items.Count);
				});
				Assert.Equal("/keep.txt", Assert.Single(job.TransferItems).Name);

				// On to a local folder, the mirror options and Finish: the saved job has the one file left.
				string local = TestServers.NewFolder("download");
				Ui.Run(() =>
				{
					F<UltraCheckEditor>(m, "_chkMirrorJob").Checked = true;
					Call(m, "_btnNextPage4_Click");
					// The local target is dropped as a tree node that holds a DirectoryInfo, as
					// the local folder tree supplies it.
					Drop(F<UltraListView>(m, "_localDirSelected"), new[] { new UltraTreeNode(local, "download") { Tag = new DirectoryInfo(local) } });
					Call(m, "_btnNextPage5_Click");
					// With mirror chosen, the wizard passes through the extra mirror page with
					// only "file added" checked. The saved job reports this through
					// MirrorFileAdded and IsMirror.
					F<UltraCheckEditor>(m, "_chkFileAdded").Checked = true;
					Call(m, "_btnNextMirror_Click");
					F<UltraTextEditor>(m, "_txtUserName").Text = "tester";
					Call(m, "_btnFinish_Click");
				});
				Job saved = Job.Load(JobTests.JobPath("Download Two"));
				Assert.Equal("/keep.txt", Assert.Single(saved.TransferItems).Name);
				Assert.Equal(local, Assert.Single(saved.ReceiveLocations).Name);
				Assert.True(saved.MirrorFileAdded && saved.IsMirror());
				Assert.Equal(EnterpriseDT.Net.Ftp.TransferDirection.DOWNLOAD, saved.TransferDirection);

				// Edit through every page keeps the local folder and the file.
				Ui.Run(() =>
				{
					Select(m, "Download Two");
					// Running the same handler sequence as for creation, without changing any
					// control, must write back an identical job.
					foreach (string handler in new[] { "_btnEdit_Click", "_btnNextPage1_Click", "_btnNextPage4_Click", "_btnNextPage5_Click", "_btnNextMirror_Click", "_btnFinish_Click" })
						Call(m, handler);
				});
				saved = Job.Load(JobTests.JobPath("Download Two"));
				Assert.Equal(local, Assert.Single(saved.ReceiveLocations).Name);
				Assert.Equal("/keep.txt", Assert.Single(saved.TransferItems).Name);
				Assert.Empty(Ui.TakeDialogs());
			}
			finally
			{
				Ui.Run(() => m.Close());
			}
		}

		[Fact]
		public void QuickJobClickedInMainWindowRunsAndViewLogShowsItsLog()
		{
			ClearJobs();
			TestServers.Favorite("jobfav", false).Save();
			string local = Path.Combine(TestServers.NewFolder("quickjob"), "quick.txt");
			File.WriteAllText(local, "quick");
			Directory.CreateDirectory(TestServers.FtpRoot + "/quickjob");
			SaveJob("Quick One", local, "/quickjob");
			MainForm form = Ui.Run(() => { MainForm f = new MainForm(); f.Show(); return f; });
			RunJob run = null;
			// The hook returns true only when the opened form is a RunJob.
			Ui.OnDialog = f => f is RunJob;
			try
			{
				Ui.Run(() =>
				{
					QuickJobs quick = F<QuickJobs>(form, "_quickJobs");
					// Entering the quick jobs panel fills its tree from the saved jobs, so the
					// tree holds exactly the one job saved above.
					Call(quick, "QuickJobs_Enter");
					UltraTreeNode node = Assert.Single(F<UltraTree>(quick, "_treeJobs").Nodes.Cast<UltraTreeNode>());
					Assert.Equal("Quick One", node.Text);
					node.Selected = true;
					Call(quick, "_treeJobs_Click");
				});
				// The assignment inside the wait keeps the RunJob form that was found, for the
				// later checks and for closing it.
				Assert.True(Ui.WaitFor(() => (run = Application.OpenForms.OfType<RunJob>().SingleOrDefault()) != null), "Run Job opens");
				Assert.True(Ui.WaitFor(() => F<Infragistics.Win.Misc.UltraLabel>(run, "_lblStatus").Text == "Finished"));
				Assert.Equal("quick", File.ReadAllText(TestServers.FtpRoot + "/quickjob/quick.txt"));
				// Run Job, and the Log Viewer it opens, are made on the main window's thread.
				Assert.False(Ui.Run(() => run.InvokeRequired));
				Ui.TakeDialogs();
				Ui.Run(() => Call(run, "_btnViewLog_Click"));
				string log = Assert.Single(Ui.TakeDialogs(), d => d.StartsWith("Log Viewer"));
				Assert.Contains("Transfer from - " + local, log);
			}
			finally
			{
				Ui.OnDialog = null;
				Ui.Run(() => { if (run != null) run.Close(); form.Close(); });
			}
			// After everything is closed, no RunJob form may still be open.
			Assert.Empty(Ui.Run(() => Application.OpenForms.OfType<RunJob>().ToArray()));
		}
	}
}
