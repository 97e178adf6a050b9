/*
 * Runs the client exe under mono with command-line switches and drives MainForm directly to check
 * behaviour at program level. The tests cover upload and download by switch, the exit code for a
 * missing job, toolbar tools that hand a URL or a file to xdg-open, and the quick-connect history
 * and window position kept across a restart. GUI tests create and close forms on the UI thread
 * through Ui.Run, and Field reads their private controls.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Garvito.FTP.Client;
using Garvito.FTP.IO;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Garvito.FTP.Tests
{
	public class ProgramTests
	{
		// The exe, run from the test bin folder as its users run it.
		static int RunExe(params string[] args)
		{
			// Each argument is wrapped in double quotes so that a value containing spaces stays a
			// single argument.
			ProcessStartInfo info = new ProcessStartInfo("mono", "Garvito.FTP.Client.exe " + string.Join(" ", args.Select(a => "\"" + a + "\"")));
			info.UseShellExecute = false;
			// Setting MONO_IOMAP to all lets mono map Windows-style backslash paths and
			// differences in letter case onto the file system.
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process p = Process.Start(info))
			{
				// Waits up to 60 seconds, so a hang fails the test instead of blocking the run;
				// ExitCode is read only after the process has exited.
				Assert.True(p.WaitForExit(60000), "exe still running");
				return p.ExitCode;
			}
		}

		static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		[Fact]
		public void UploadThenDownloadSwitchesMoveAFileEachWayAndExitZero()
		{
			// /U and /D take no port: the program connects to port 21, so the test serves its FTP root there too.
			Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p 21 -w -u " + TestServers.User + " -P " + TestServers.Password + " -d " + TestServers.FtpRoot) { UseShellExecute = false, RedirectStandardError = true });
			try
			{
				// Polls up to 50 times, 100 ms apart (about 5 seconds), until a TCP connection to
				// port 21 succeeds.
				for (int i = 0; i < 50 && !Listening(21); i++) Thread.Sleep(100);
				string local = TestServers.NewFolder("cmdline");
				File.WriteAllText(Path.Combine(local, "up.txt"), "up and back");
				string remote = "/cmdline-" + Guid.NewGuid().ToString("N").Substring(0, 6);
				Directory.CreateDirectory(TestServers.FtpRoot + remote);

				// The arguments after /U are host, user, password, local file and remote folder;
				// the test expects exit code 0 and the file on the server.
				Assert.Equal(0, RunExe("/U", "127.0.0.1", TestServers.User, TestServers.Password, Path.Combine(local, "up.txt"), remote));
				Assert.Equal("up and back", File.ReadAllText(TestServers.FtpRoot + remote + "/up.txt"));

				string back = TestServers.NewFolder("cmdback");
				// /D takes the remote file path and then the local folder, which reverses the
				// upload.
				Assert.Equal(0, RunExe("/D", "127.0.0.1", TestServers.User, TestServers.Password, remote + "/up.txt", back));
				Assert.Equal("up and back", File.ReadAllText(Path.Combine(back, "up.txt")));
			}
			finally
			{
				server.Kill();
			}
		}

		static bool Listening(int port)
		{
			// A successful connect means the server is listening; the client is disposed at once.
			try { using (new TcpClient("127.0.0.1", port)) return true; }
			catch (SocketException) { return false; }
		}

		[Fact]
		public void JobSwitchWithNoJobFileExitsTwo()
		{
			// The random suffix means the name cannot match a saved job, so /J must end with exit
			// code 2.
			Assert.Equal(2, RunExe("/J", "no job " + Guid.NewGuid().ToString("N")));
		}

		[Fact]
		public void WebLinkAndHelpManualToolsHandTheirTargetToTheSystemAndTheWindowStays()
		{
			// A recording xdg-open, first on PATH.
			string dir = TestServers.NewFolder("opener");
			string opened = Path.Combine(dir, "opened.txt");
			// The script appends its first argument as a line to opened.txt, so each tool click
			// adds one line, in click order.
			File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
			Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
			string path = Environment.GetEnvironmentVariable("PATH");
			// Putting the folder first on PATH makes this script run before any system xdg-open;
			// PATH is restored in finally.
			Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
			MainForm form = Ui.Run(() => { MainForm f = new MainForm(); f.Show(); return f; });
			try
			{
				Func<string[]> lines = () => File.Exists(opened) ? File.ReadAllLines(opened) : new string[0];
				string[] tools = { "Forums", "Help Manual" };
				for (int i = 0; i < tools.Length; i++)
				{
					Ui.Run(() =>
					{
						UltraToolbarsManager bar = (UltraToolbarsManager)Field(form, "_officeBar");
						// Calls the toolbar's click handler with a ToolClickEventArgs built from
						// the named tool, as a real click would raise it.
						form.GetType().GetMethod("_officeBar_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { bar, new ToolClickEventArgs(bar.Tools[tools[i]]) });
					});
					// The file has one line after Forums and two after Help Manual, so each wait
					// confirms exactly one new call.
					Assert.True(Ui.WaitFor(() => lines().Length == i + 1), "opener called for " + tools[i]);
				}
				Assert.Equal("http://www.vendor.example/forum/viewforum.php?f=6", lines()[0]);
				Assert.Equal(Path.Combine(Application.StartupPath, "manual", "garlaVo.chm"), lines()[1]);
				// The manual's path lies inside the startup folder, and the file must exist there.
				Assert.True(File.Exists(lines()[1]));
				Assert.True(Ui.Run(() => form.Visible));
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
				Ui.Run(() => form.Close());
			}
		}

		[Fact]
		public void QuickConnectListsStartFolderAndNextStartReadsHistoryAndWindowPlace()
		{
			string marker = "start-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".txt";
			File.WriteAllText(Path.Combine(TestServers.FtpRoot, marker), "x");
			string history = new Garvito.FTP.Client.Properties.Settings().HistoryItemsFilePath;
			// The history file is deleted first, so a host entry found later can only come from
			// this connect.
			File.Delete(history);

			// As Program does after the splash: the main window on the UI thread.
			MainForm form = Ui.Run(() => { MainForm f = new MainForm(); f.Show(); return f; });
			Ui.Run(() =>
			{
				((Control)Field(form, "_quickAddress")).Text = "127.0.0.1";
				((Control)Field(form, "_quickPort")).Text = Environment.GetEnvironmentVariable("TEST_FTP_PORT");
				((Control)Field(form, "_quickUser")).Text = TestServers.User;
				((Control)Field(form, "_quickPassword")).Text = TestServers.Password;
				// Quick connect uses the address, user and password fields set above, with the
				// port taken from TEST_FTP_PORT.
				form.GetType().GetMethod("_quickConnect_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
			});
			UltraDockManager dock = (UltraDockManager)Field(form, "_dockManager");
			// Waits until a server pane docked in the main window lists the marker file written to
			// the FTP root.
			Assert.True(Ui.WaitFor(() => dock.ControlPanes.Select(p => p.Control).OfType<ServerPane>()
				.Any(s => s.List.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().Any(i => i.Text == marker))), "server tab lists the start folder");
			Assert.True(HistorySerializer.ReadFromFileToHistCollection(history).ContainsKey("127.0.0.1"));

			// Closing the window saves its position and size to the settings, which is why a new
			// Settings instance reads MyLocX as 37.
			Ui.Run(() => { form.Location = new Point(37, 41); form.Size = new Size(900, 640); form.Close(); });
			Assert.Equal(37, new Garvito.FTP.Client.Properties.Settings().MyLocX);

			MainForm next = Ui.Run(() => { MainForm f = new MainForm(); f.Show(); return f; });
			try
			{
				Ui.Run(() =>
				{
					Assert.Contains(((UltraTree)Field(next, "_treeHistory")).Nodes.Cast<UltraTreeNode>(), n => n.Key == "127.0.0.1");
					// The next window reads back the history tree and the exact bounds: 37,41 in
					// position and 900×640 in size.
					Assert.Equal(new Rectangle(37, 41, 900, 640), next.Bounds);
				});
			}
			finally
			{
				Ui.Run(() => next.Close());
			}
		}
	}
}
