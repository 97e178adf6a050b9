/*
 * Drives the main window's transfer queue end to end against a local FTP server, calling the
 * form's private handlers by reflection much as the UI would. xUnit builds one QueueWindow for the
 * whole class, so every test shares its form, favourite, remote folder and connection. For that
 * reason, a test that pauses the queue or changes a favourite setting puts it back in a finally
 * block. Files enter the queue through Upload and Download and are acted on through Menu, which
 * clicks the status grid's context menu. A Hold pins a transfer at its first progress report so a
 * menu item can hit it mid-transfer. Results are read back from the panes, the server folder on
 * disk and the transfer log.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EnterpriseDT.Net.Ftp;
using Garvito.FTP.Client;
using Garvito.FTP.Client.Status;
using Garvito.FTP.IO;
using Infragistics.Win.IGControls;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Garvito.FTP.Tests
{
	/// <summary>The main window with one server tab on the local FTP server, shared by the queue tests.</summary>
	public class QueueWindow : IDisposable
	{
		public readonly MainForm Form;
		public readonly FavoriteSettings Favorite;
		public readonly SecureFTPConnection Connection;
		public readonly string Local, Remote;

		public QueueWindow()
		{
			// Each fixture gets its own local folder and a remote folder named from six hex digits
			// of a new GUID, so separate runs do not see each other's files.
			Local = TestServers.NewFolder("queue");
			Remote = "/queue-" + Guid.NewGuid().ToString("N").Substring(0, 6);
			// The remote folder is created straight on disk under the FTP server's root, and the
			// favourite then opens in it.
			Directory.CreateDirectory(TestServers.FtpRoot + Remote);
			Favorite = TestServers.Favorite("queuefav", false);
			Favorite.RemoteDirectory = Remote;
			// Allows one retry; the failure test counts on this for its single "Failed - Retrying"
			// log line before the final failure.
			Favorite.TransferRetries = 1;
			// Ui.Run executes on the UI thread and returns the lambda's value, here the shown
			// form.
			Form = Ui.Run(() => { MainForm f = new MainForm(); f.Show(); return f; });
			Ui.Run(() => QueueTests.Call(Form, "AddConnection", Favorite));
			ConnectionPane connections = (ConnectionPane)QueueTests.Field(Form, "_connectionPane");
			// Waits until the Connections pane has its one row before reading the first UI
			// connection, which the tests use as their default target.
			Ui.WaitFor(() => connections.DataSource.Rows.Count == 1);
			Connection = ((GlobalConnectionManager)QueueTests.Field(Form, "_connectionManager")).GetUIConnections()[0];
		}

		public void Dispose()
		{
			// Closes the shared window once, after all of the class's tests have run.
			Ui.Run(() => Form.Close());
		}
	}

	public class QueueTests : IClassFixture<QueueWindow>
	{
		readonly QueueWindow _w;
		readonly StatusPane _status;

		public QueueTests(QueueWindow window)
		{
			_w = window;
			// The status pane's data source is what QueueEmpty polls and its grid is what Menu
			// clicks.
			_status = (StatusPane)Field(_w.Form, "_statusPane");
		}

		internal static object Field(object o, string name)
		{
			// Finds only non-public instance fields; a missing name makes GetField return null,
			// and the GetValue call then throws.
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		internal static object Call(object o, string name, params object[] args)
		{
			// GetMethod throws when the name is overloaded, and Invoke needs args that match the
			// parameters in count and type.
			return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
		}

		/// <summary>
		/// Builds the on-disk path of a file in the fixture's remote folder, for checking what the
		/// server actually holds.
		/// </summary>
		string RemoteFile(string name) { return TestServers.FtpRoot + _w.Remote + "/" + name; }

		// Queued as the local browser's upload of a selected file hands it to the main window.
		UploadFile Upload(string name, byte[] content, Hold hold = null, SecureFTPConnection connection = null)
		{
			// Defaults to the fixture's connection; a test can pass another tab's connection to
			// queue the file there.
			connection = connection ?? _w.Connection;
			string path = Path.Combine(_w.Local, name);
			File.WriteAllBytes(path, content);
			UploadFile file = new UploadFile();
			file.LocalPath = path;
			file.RemoteName = name;
			// Targets the connection's current server folder rather than the fixture's Remote
			// string.
			file.RemotePath = connection.ServerDirectory;
			file.Size = content.Length;
			// The hold is attached before the file is queued, so the first progress report cannot
			// slip past it.
			if (hold != null) hold.On(file);
			// Calls the local browser's handler with a null sender; the connection and file travel
			// in the event args.
			Ui.Run(() => Call(_w.Form, "_localBrowse_FileForTransfer", null, new FileForTransferEventArgs(connection, file)));
			return file;
		}

		// Queued as a server file dropped on the local folder tree reaches the main window.
		DownloadFile Download(string name, long size, Hold hold = null)
		{
			DownloadFile file = new DownloadFile();
			file.RemoteName = name;
			file.RemotePath = _w.Remote;
			// The size comes from the caller, not the server; for a missing file it is simply the
			// number that later appears in the log.
			file.Size = size;
			// For a download, LocalPath is the destination folder, unlike the upload's full file
			// path.
			file.LocalPath = _w.Local;
			if (hold != null) hold.On(file);
			Ui.Run(() => Call(_w.Form, "serverPane_FileForTransferDroppedOnTreeview", null, new FileForTransferEventArgs(_w.Connection, file)));
			return file;
		}

		/// <summary>
		/// Returns false if Ui.WaitFor gives up before the status grid empties.
		/// </summary>
		bool QueueEmpty() { return Ui.WaitFor(() => _status.DataSource.Rows.Count == 0); }

		// Picks an item of the queue grid's context menu, with the files' rows selected.
		internal void Menu(string text, params FTPFile[] files)
		{
			// Selection, menu rebuild and click run in one UI call, so all three see the same grid
			// state.
			Ui.Run(delegate
			{
				UltraGrid grid = _status.Grid;
				grid.Selected.Rows.Clear();
				foreach (FTPFile file in files)
					grid.Selected.Rows.Add(grid.Rows[file.DataRow.Index]);
				// The menu is rebuilt from the current selection before an item is looked up; with
				// no files given the selection is empty, as for Pause Queue and Restart Queue.
				Call(_status, "PopulateGridContextMenu", grid.Selected.Rows);
				// First throws if no item has this text, and the assertion names the item when it
				// is disabled.
				MenuItem item = ((IGContextMenu)Field(_status, "_contextOptions")).MenuItems.Cast<MenuItem>().First(i => i.Text == text);
				Assert.True(item.Enabled, text);
				item.PerformClick();
			});
		}

		// Holds a transfer at its first progress report, so a menu item can act on it while it is under way.
		internal class Hold
		{
			/// <summary>
			/// _held tells the test the transfer has reported progress, and _release lets it go on.
			/// Both are manual-reset, so once released every later progress report passes without
			/// blocking.
			/// </summary>
			readonly ManualResetEvent _held = new ManualResetEvent(false), _release = new ManualResetEvent(false);
			/// <summary>
			/// Blocks the transfer's own thread inside its progress event until While sets
			/// _release.
			/// </summary>
			public void On(FTPFile file) { file.BytesTransferredStatus += delegate { _held.Set(); _release.WaitOne(); }; }

			public void While(Action action)
			{
				try
				{
					// Gives the transfer up to 20 seconds to reach its first progress report.
					Assert.True(_held.WaitOne(20000));
					action();
				}
				finally
				{
					// Released in finally so a failed assertion never leaves the transfer blocked
					// and the shared queue stuck for later tests.
					_release.Set();
				}
			}

			// Picks the menu item, then lets the transfer go on once the file has the status the item gives it.
			public void Menu(QueueTests test, FTPFile file, string text, TransferStatus status, Action first = null)
			{
				While(delegate
				{
					// Runs while the transfer is still held, for example to check that a partly
					// written file already exists.
					if (first != null) first();
					test.Menu(text, file);
					Assert.True(Ui.WaitFor(() => file.Status == status));
					Thread.Sleep(300);
				});
			}
		}

		/// <summary>
		/// A relative path, so it resolves against the test run's current directory.
		/// </summary>
		static string LogPath { get { return Path.Combine("logs", "TransferLog.txt"); } }

		/// <summary>
		/// Zero when no log exists yet, so TransferLog then reads the whole file.
		/// </summary>
		static long LogLength() { return File.Exists(LogPath) ? new FileInfo(LogPath).Length : 0; }

		// What the transfer log gained since it had the given length.
		static string TransferLog(long from)
		{
			// FileShare.ReadWrite lets the log be read while the application still has it open for
			// writing.
			using (FileStream log = File.Open(LogPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				// Skips what was there before the test began, leaving only the lines added by its
				// own transfers.
				log.Position = from;
				return new StreamReader(log).ReadToEnd();
			}
		}

		/// <summary>
		/// For example, Bytes(3000, 'u') is 3000 bytes that each hold 'u'.
		/// </summary>
		static byte[] Bytes(int size, char c) { return Enumerable.Repeat((byte)c, size).ToArray(); }

		static byte[] Random(int size)
		{
			byte[] content = new byte[size];
			// Seeding with the size makes calls with the same size return identical bytes.
			new Random(size).NextBytes(content);
			return content;
		}

		[Fact]
		public void PausedQueueShowsTotalsThenUploadsAndDownloadsAndLogsThem()
		{
			// The download source is written directly into the server's folder on disk.
			File.WriteAllBytes(RemoteFile("q1-down.txt"), Bytes(5000, 'd'));
			UltraDataSource summary = ((SummaryPane)Field(_w.Form, "_summaryPane")).DataSource;
			UltraDataSource connections = ((ConnectionPane)Field(_w.Form, "_connectionPane")).DataSource;

			long logStart = LogLength();
			// Pausing first keeps both files Waiting, so the totals and rows can be read before
			// either transfers.
			Menu("Pause Queue");
			UploadFile up;
			DownloadFile down;
			try
			{
				up = Upload("q1-up.txt", Bytes(3000, 'u'));
				down = Download("q1-down.txt", 5000);
				// The two files' 3000 + 5000 bytes must show up as one total of "8 KB".
				Assert.True(Ui.WaitFor(() => (string)summary.Rows[0]["Total Files"] == "2" && (string)summary.Rows[0]["Total Size"] == "8 KB"));
				Assert.True(Ui.WaitFor(() => (string)connections.Rows[0]["Total File Size"] == "8 KB"));
				Ui.Run(delegate
				{
					Assert.Equal(2, _status.DataSource.Rows.Count);
					Assert.Equal("Waiting", up.DataRow["Status"]);
					Assert.Equal("Upload", up.DataRow["Direction"]);
					Assert.Equal("Download", down.DataRow["Direction"]);
					Assert.Equal("127.0.0.1", connections.Rows[0]["Remote Host"]);
				});
			}
			finally
			{
				// Restarted in finally so later tests sharing the window never find the queue
				// paused.
				Menu("Restart Queue");
			}
			Assert.True(QueueEmpty());
			Assert.Equal(Bytes(3000, 'u'), File.ReadAllBytes(RemoteFile("q1-up.txt")));
			Assert.Equal(Bytes(5000, 'd'), File.ReadAllBytes(Path.Combine(_w.Local, "q1-down.txt")));
			Assert.Equal(TransferStatus.Finished, up.Status);
			Assert.Equal(TransferStatus.Finished, down.Status);

			// View Log shows the transfer log with both lines.
			Ui.TakeDialogs();
			Ui.Run(delegate
			{
				UltraToolbarsManager bar = (UltraToolbarsManager)Field(_w.Form, "_officeBar");
				Call(_w.Form, "_officeBar_ToolClick", bar, new ToolClickEventArgs(bar.Tools["View Log"]));
			});
			string viewer = Ui.TakeDialogs().Single();
			Assert.StartsWith("Log Viewer", viewer);
			// Single fails if a matching line was logged twice since logStart.
			string[] lines = TransferLog(logStart).Split('\n');
			// Trim drops the carriage return left after splitting on '\n', so the line can be
			// found inside the viewer text.
			Assert.Contains(lines.Single(l => l.Contains("127.0.0.1, Upload, q1-up.txt, 3000, Success")).Trim(), viewer);
			Assert.Contains(lines.Single(l => l.Contains("127.0.0.1, Download, q1-down.txt, 5000, Success")).Trim(), viewer);
		}

		[Fact]
		public void NextFileWaitsWhileTheConnectionLimitIsUsed()
		{
			Hold hold = new Hold();
			// 1 << 20 is 1,048,576 bytes, enough for the first upload to report progress and be
			// held there.
			UploadFile first = Upload("q1-first.bin", Random(1 << 20), hold);
			UploadFile second = Upload("q1-second.txt", Bytes(100, 's'));
			hold.While(delegate
			{
				Thread.Sleep(1000);
				// A full second after the first upload is held, the second must still be Waiting,
				// showing the queue has not given it a connection.
				Assert.Equal(TransferStatus.Waiting, second.Status);
			});
			Assert.True(QueueEmpty());
			Assert.Equal(TransferStatus.Finished, first.Status);
			Assert.Equal(TransferStatus.Finished, second.Status);
		}

		[Fact]
		public void QueueMenuMovesAndRemovesWaitingFiles()
		{
			UltraDataSource summary = ((SummaryPane)Field(_w.Form, "_summaryPane")).DataSource;
			// Character 3 of each file name is the letter after "q2-"; for example, rows q2-b,
			// q2-c, q2-a read as "b,c,a".
			Func<string> order = () => Ui.Run(() => string.Join(",", _status.DataSource.Rows.Cast<UltraDataRow>().Select(r => Path.GetFileName((string)r["File Name"]).Substring(3, 1))));
			// Paused so every move acts on files that are still waiting.
			Menu("Pause Queue");
			try
			{
				UploadFile a = Upload("q2-a.txt", Bytes(1000, 'a')), b = Upload("q2-b.txt", Bytes(2000, 'b')), c = Upload("q2-c.txt", Bytes(4000, 'c'));
				// Starting from a,b,c, each move is checked against the exact order it must
				// produce.
				Menu("Move To Bottom", a);
				Assert.Equal("b,c,a", order());
				Menu("Move Up", a);
				Assert.Equal("b,a,c", order());
				Menu("Move To Top", c);
				Assert.Equal("c,b,a", order());
				Menu("Move Down", c);
				Assert.Equal("b,c,a", order());

				// A removed file leaves the totals too.
				Menu("Remove From Queue", b);
				Assert.True(Ui.WaitFor(() => _status.DataSource.Rows.Count == 2));
				Assert.Equal("c,a", order());
				// The remaining 1000 + 4000 bytes must show as "5 KB".
				Assert.True(Ui.WaitFor(() => (string)summary.Rows[0]["Total Files"] == "2" && (string)summary.Rows[0]["Total Size"] == "5 KB"));

				Menu("Remove All files");
				Assert.True(QueueEmpty());
			}
			finally
			{
				Menu("Restart Queue");
			}
			// After restarting, half a second passes so any file still queued would have time to
			// reach the server before the check.
			Thread.Sleep(500);
			Assert.False(File.Exists(RemoteFile("q2-a.txt")) || File.Exists(RemoteFile("q2-b.txt")) || File.Exists(RemoteFile("q2-c.txt")));
		}

		[Fact]
		public void ExistingRemoteFileSkippedOverwrittenOrPrompted()
		{
			string remote = RemoteFile("q3.txt");
			try
			{
				// The remote copy holds "old", so any overwrite is visible afterwards.
				File.WriteAllText(remote, "old");
				_w.Favorite.FileExists = "Skip";
				UploadFile skipped = Upload("q3.txt", Bytes(10, 'n'));
				Assert.True(QueueEmpty());
				Assert.Equal(TransferStatus.Skipped, skipped.Status);
				Assert.Equal("old", File.ReadAllText(remote));

				// Prompt: the user picks "Do Not Overwrite" and "always", so the setting becomes Skip.
				_w.Favorite.FileExists = "Prompt";
				string newLabel = null, existingLabel = null;
				// Ui.OnDialog sees each dialog shown; returning false passes on anything that is
				// not the file-exists prompt.
				Ui.OnDialog = delegate(Form dialog)
				{
					FileExistsPrompt prompt = dialog as FileExistsPrompt;
					if (prompt == null)
						return false;
					newLabel = ((Control)Field(prompt, "_lblNewFile")).Text;
					existingLabel = ((Control)Field(prompt, "_lblExistingFile")).Text;
					// Sets option index 1 through the CheckedIndex property, then calls the
					// mouse-up handler that a real click would have raised.
					Field(prompt, "_optAction").GetType().GetProperty("CheckedIndex").SetValue(Field(prompt, "_optAction"), 1);
					Call(prompt, "_optAction_MouseUp", null, null);
					((Infragistics.Win.UltraWinEditors.UltraCheckEditor)Field(prompt, "_chkApplyAlways")).Checked = true;
					((Infragistics.Win.Misc.UltraButton)Field(prompt, "_btnOk")).PerformClick();
					return true;
				};
				UploadFile prompted = Upload("q3.txt", Bytes(10, 'n'));
				Assert.True(QueueEmpty());
				// The new-file label shows the full local path, while the existing-file label
				// shows only the remote name.
				Assert.Equal(Path.Combine(_w.Local, "q3.txt"), newLabel);
				Assert.Equal("q3.txt", existingLabel);
				Assert.Equal(TransferStatus.Skipped, prompted.Status);
				// Ticking "apply always" writes Skip back into the favourite, so later uploads
				// skip without prompting.
				Assert.Equal("Skip", _w.Favorite.FileExists);
				Assert.Equal("old", File.ReadAllText(remote));

				// "Do Not Overwrite" chosen with the keys, not the mouse, is what OK takes.
				_w.Favorite.FileExists = "Prompt";
				// No mouse-up handler runs this time, so OK itself has to read the chosen index.
				Ui.OnDialog = delegate(Form dialog)
				{
					FileExistsPrompt prompt = dialog as FileExistsPrompt;
					if (prompt == null)
						return false;
					Field(prompt, "_optAction").GetType().GetProperty("CheckedIndex").SetValue(Field(prompt, "_optAction"), 1);
					((Infragistics.Win.Misc.UltraButton)Field(prompt, "_btnOk")).PerformClick();
					return true;
				};
				prompted = Upload("q3.txt", Bytes(10, 'n'));
				Assert.True(QueueEmpty());
				Assert.Equal(TransferStatus.Skipped, prompted.Status);
				Assert.Equal("old", File.ReadAllText(remote));

				// With Overwrite, the upload replaces the old remote content.
				_w.Favorite.FileExists = "Overwrite";
				Upload("q3.txt", Bytes(10, 'n'));
				Assert.True(QueueEmpty());
				Assert.Equal(Bytes(10, 'n'), File.ReadAllBytes(remote));
			}
			finally
			{
				Ui.OnDialog = null;
				// The favourite is shared by every test, so the setting is put back to null.
				_w.Favorite.FileExists = null;
			}
		}

		[Fact]
		public void FailedTransferRetriedThenInErrorPaneWithErrorsTabMarked()
		{
			UltraDataSource errors = ((ErrorPane)Field(_w.Form, "_errorPane")).DataSource;
			UltraTabControl tabs = (UltraTabControl)Field(_w.Form, "_tabStatusPane");
			// Looking at the Errors tab clears its mark.
			Ui.Run(delegate { tabs.SelectedTab = tabs.Tabs[3]; tabs.SelectedTab = tabs.Tabs[0]; });
			Assert.NotEqual(Color.Red, Ui.Run(() => tabs.Tabs[3].Appearance.BackColor));

			long logStart = LogLength();
			// No such file exists on the server, so the download fails, is retried once and then
			// fails for good.
			DownloadFile missing = Download("q4-missing.txt", 100);
			Assert.True(Ui.WaitFor(() => errors.Rows.Cast<UltraDataRow>().Any(r => (string)r["File Name"] == "q4-missing.txt")));
			Assert.True(QueueEmpty());
			Assert.Equal(TransferStatus.Failed, missing.Status);
			Assert.Equal(1, missing.TransferAttempts);
			Ui.Run(delegate
			{
				Assert.Equal("Download", errors.Rows[0]["Direction"]);
				Assert.Equal(Color.Red, tabs.Tabs[3].Appearance.BackColor);
			});
			string log = TransferLog(logStart);
			Assert.Contains("Download, q4-missing.txt, 100, Failed - Retrying", log);
			Assert.Contains("Download, q4-missing.txt, 100, Failed, ", log);
			// The failed download must leave no file behind in the local folder.
			Assert.False(File.Exists(Path.Combine(_w.Local, "q4-missing.txt")));
		}

		[Fact]
		public void FileOfAServerTabClosedWhileItWaitedEndsInErrorPane()
		{
			UltraDataSource errors = ((ErrorPane)Field(_w.Form, "_errorPane")).DataSource;
			UltraDockManager dock = (UltraDockManager)Field(_w.Form, "_dockManager");
			UploadFile file;
			Menu("Pause Queue");
			try
			{
				// A second tab opened from the same favourite gets its own connection, found below
				// as the one that differs from the fixture's.
				Ui.Run(() => Call(_w.Form, "AddConnection", _w.Favorite));
				DockableControlPane pane = Ui.Run(() => dock.ControlPanes.Cast<DockableControlPane>().Single(p => p.Control is ServerPane && ((ServerPane)p.Control).Connection != _w.Connection));
				// Tree nodes appearing is taken as the sign that the new tab has connected.
				Assert.True(Ui.WaitFor(() => ((ServerPane)pane.Control).Tree.Nodes.Count > 0), "tab connected");
				// Queued on the new tab's connection while the queue is paused, so the file is
				// still waiting when the tab closes.
				file = Upload("q4-closed.txt", Bytes(10, 'c'), null, ((ServerPane)pane.Control).Connection);
				Ui.Run(() => Call(_w.Form, "_dockManager_AfterPaneButtonClick", dock, new PaneButtonEventArgs(pane, PaneButton.Close)));
			}
			finally
			{
				Menu("Restart Queue");
			}
			Assert.True(Ui.WaitFor(() => errors.Rows.Cast<UltraDataRow>().Any(r => ((string)r["File Name"]).EndsWith("q4-closed.txt"))), "error row");
			Assert.True(QueueEmpty());
			Assert.Equal(TransferStatus.Failed, file.Status);
		}

		[Fact]
		public void StoppedUploadRestartsAndFinishes()
		{
			// 2 << 20 is 2,097,152 bytes, so Stop lands before the upload ends and leaves a
			// shorter file on the server.
			byte[] content = Random(2 << 20);
			Hold hold = new Hold();
			UploadFile file = Upload("q2-stop.bin", content, hold);
			hold.Menu(this, file, "Stop", TransferStatus.Stopped);
			Assert.True(Ui.WaitFor(() => (string)file.DataRow["Status"] == "Stopped"));
			Ui.Run(delegate
			{
				// The stopped row keeps the progress, speed and transferred text it had reached.
				Assert.True(Convert.ToInt32(file.DataRow["Progress"]) > 0);
				Assert.EndsWith("kb/sec", (string)file.DataRow["Speed"]);
				Assert.EndsWith("bytes transferred", (string)file.DataRow.GetChildRows("ChildBand")[0]["Transferred"]);
			});
			Assert.True(new FileInfo(RemoteFile("q2-stop.bin")).Length < content.Length);

			// Restart queues the stopped file again, and the result must match the content byte
			// for byte.
			Menu("Restart", file);
			Assert.True(QueueEmpty());
			Assert.Equal(TransferStatus.Finished, file.Status);
			Assert.Equal(content, File.ReadAllBytes(RemoteFile("q2-stop.bin")));
		}

		[Fact]
		public void RemovingTransferringFilesAbortsThemAndDeletesWhatWasWritten()
		{
			byte[] content = Random(2 << 20);
			File.WriteAllBytes(RemoteFile("q2-abort-down.bin"), content);
			string local = Path.Combine(_w.Local, "q2-abort-down.bin");
			Hold hold = new Hold();
			DownloadFile down = Download("q2-abort-down.bin", content.Length, hold);
			// While the download is held, the partly written local file must exist; removing it
			// must then abort the transfer and delete that file.
			hold.Menu(this, down, "Remove From Queue", TransferStatus.Aborted, () => Assert.True(File.Exists(local)));
			Assert.True(QueueEmpty());
			Assert.True(Ui.WaitFor(() => !File.Exists(local)));

			hold = new Hold();
			UploadFile up = Upload("q2-abort-up.bin", content, hold);
			// The same applies to an upload, where the partial file sits on the server.
			hold.Menu(this, up, "Remove From Queue", TransferStatus.Aborted, () => Assert.True(File.Exists(RemoteFile("q2-abort-up.bin"))));
			Assert.True(QueueEmpty());
			Assert.True(Ui.WaitFor(() => !File.Exists(RemoteFile("q2-abort-up.bin"))));
		}

		[Fact]
		public void AutoDetectSendsListedExtensionsAsAsciiAndFavouriteCasesNames()
		{
			try
			{
				_w.Favorite.TransferType = "Auto Detect";
				// ToUpper changes remote names, and the local name of a download, to upper case.
				_w.Favorite.ToUpper = true;
				byte[] lines = System.Text.Encoding.ASCII.GetBytes("a\r\nb\r\n");
				Upload("q5-notes.txt", lines);
				Upload("q5-data.bin", lines);
				File.WriteAllBytes(RemoteFile("q5-get.log"), lines);
				Download("q5-get.log", lines.Length);
				Assert.True(QueueEmpty());
				// The FTP server turns CRLF into LF only for ASCII transfers.
				Assert.Equal("a\nb\n", File.ReadAllText(RemoteFile("Q5-NOTES.TXT")));
				Assert.Equal(lines, File.ReadAllBytes(RemoteFile("Q5-DATA.BIN")));
				// The downloaded .log file also lands under the upper-cased name.
				Assert.True(File.Exists(Path.Combine(_w.Local, "Q5-GET.LOG")));
			}
			finally
			{
				_w.Favorite.TransferType = null;
				_w.Favorite.ToUpper = false;
			}
		}

		[Fact]
		public void LicenseDialogRefusesEmptyFieldsAndAnyKey()
		{
			Ui.TakeDialogs();
			Ui.Run(delegate
			{
				using (License license = new License())
				{
					Control name = (Control)Field(license, "CompanyNameTxtbx"), key = (Control)Field(license, "LicenseKeyTxtbx");
					// The three clicks give empty fields, a name only, and a name with a key; one
					// dialog is expected for each, in that order.
					name.Text = key.Text = "";
					Call(license, "_btnNew_Click", null, EventArgs.Empty);
					name.Text = "Tester";
					Call(license, "_btnNew_Click", null, EventArgs.Empty);
					key.Text = "ABCD-1234-EFGH-5678";
					Call(license, "_btnNew_Click", null, EventArgs.Empty);
				}
			});
			string[] shown = Ui.TakeDialogs().ToArray();
			Assert.Equal(3, shown.Length);
			Assert.StartsWith("Missing Information", shown[0]);
			Assert.Contains("license key", shown[1]);
			Assert.StartsWith("Invalid Key", shown[2]);
			// No key entered here leaves the licensed flag false.
			Assert.False(LicenseChecker.isLicensed);
		}

		[Fact]
		public void UnlicensedLimitsShowLicenceNotification()
		{
			Ui.TakeDialogs();
			decimal limit = Ui.Run(delegate
			{
				using (Client.Settings settings = new Client.Settings())
				{
					object editor = Field(settings, "_numConnLimit");
					PropertyInfo value = editor.GetType().GetProperty("Value");
					// The limit typed is 5, but after OK the editor must read 2 again.
					value.SetValue(editor, 5);
					Call(settings, "_btnOk_Click", null, EventArgs.Empty);
					return Convert.ToDecimal(value.GetValue(editor));
				}
			});
			Assert.Equal(2, limit);
			Assert.Contains("limited to  1 - 2", Ui.TakeDialogs().Single());

			// Server tabs: more connections are opened until the notification stops one.
			UltraDockManager dock = (UltraDockManager)Field(_w.Form, "_dockManager");
			Func<ServerPane[]> tabs = () => Ui.Run(() => dock.ControlPanes.Select(p => p.Control).OfType<ServerPane>().ToArray());
			string shown = null;
			// Up to six tries: each AddConnection either adds one tab or shows the notification
			// and adds none, and the loop stops at the first notification.
			for (int i = 0; i < 6 && shown == null; i++)
			{
				int before = tabs().Length;
				Ui.Run(() => Call(_w.Form, "AddConnection", _w.Favorite));
				shown = Ui.TakeDialogs().SingleOrDefault();
				Assert.Equal(before + (shown == null ? 1 : 0), tabs().Length);
			}
			Assert.Contains("restricted to 2 server tabs", shown);
			// The limit leaves the fixture's tab plus one more.
			Assert.Equal(2, tabs().Length);

			// Closing the extra tabs takes their rows out of the Connections pane.
			UltraDataSource connections = ((ConnectionPane)Field(_w.Form, "_connectionPane")).DataSource;
			Ui.Run(delegate
			{
				// Closes every tab other than the fixture's through the dock manager's
				// close-button handler.
				foreach (DockableControlPane pane in dock.ControlPanes.Where(p => p.Control is ServerPane && ((ServerPane)p.Control).Connection != _w.Connection))
					Call(_w.Form, "_dockManager_AfterPaneButtonClick", dock, new PaneButtonEventArgs(pane, PaneButton.Close));
			});
			Assert.Single(tabs());
			Assert.True(Ui.WaitFor(() => connections.Rows.Count == 1));
		}
	}
}
