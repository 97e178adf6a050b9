using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using Garvito.FTP.Client;
using Garvito.FTP.IO;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Garvito.FTP.Tests
{
	public class DropNotificationTests
	{
		const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

		static object Field(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }

		// The program registers the channel and the service once per process, in the MainForm
		// constructor; a MainForm of an earlier test in this process holds them, so they are taken back.
		static void ForgetDropServer()
		{
			foreach (IChannel channel in ChannelServices.RegisteredChannels)
				ChannelServices.UnregisterChannel(channel);
			Hashtable uris = (Hashtable)typeof(RemotingServices).GetField("uri_hash", Any).GetValue(null);
			lock (uris)
				uris.Remove("DropServer.rem");
		}

		static UltraTreeNode Node(TreeNodesCollection nodes, string path)
		{
			foreach (UltraTreeNode node in nodes)
			{
				EnterpriseDT.Net.Ftp.FTPFile file = node.Tag as EnterpriseDT.Net.Ftp.FTPFile;
				UltraTreeNode found = file != null && file.Path == path ? node : Node(node.Nodes, path);
				if (found != null)
					return found;
			}
			return null;
		}

		// The list drags its two selected files by one of them, the tree the folder itself (its files go
		// to a folder of its name in the target), with the mouse onto a window of another program that
		// takes the drop. A drag ended with Esc writes no drop information.
		[Theory]
		[InlineData(false, false)]
		[InlineData(true, false)]
		[InlineData(false, true)]
		public void DragToOutsideThenExampleCallerQueuesBothFilesIntoTarget(bool tree, bool escape)
		{
			string remoteDir = Path.Combine(TestServers.FtpRoot, "dropsrc");
			Directory.CreateDirectory(remoteDir);
			File.WriteAllText(Path.Combine(remoteDir, "one.txt"), "first dropped file");
			File.WriteAllText(Path.Combine(remoteDir, "two.txt"), "second");
			string target = TestServers.NewFolder("droptarget");
			string arrived = tree ? Path.Combine(target, "dropsrc") : target;

			// The other program's window, right of the main window.
			List<string> dropped = new List<string>();
			Process window = Process.Start(new ProcessStartInfo("mono", "DropWindow.exe 950 150") { UseShellExecute = false, RedirectStandardOutput = true });
			window.OutputDataReceived += (s, e) => { lock (dropped) if (e.Data != null) dropped.Add(e.Data); };
			window.BeginOutputReadLine();
			Func<string[]> lines = () => { lock (dropped) return dropped.ToArray(); };
			string batchRoot = Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.Personal)) + "/.ftpclient" + new Garvito.FTP.Client.Properties.Settings().DropBatchDirectory.Replace('\\', '/');
			Func<string[]> batches = () => Directory.Exists(batchRoot) ? Directory.GetDirectories(batchRoot) : new string[0];
			string[] before = batches();

			Assert.True(Ui.WaitFor(() => lines().Contains("ready")), "drop window");

			ForgetDropServer();
			MainForm form = Ui.Run(() => { MainForm f = new MainForm(); f.Show(); f.Bounds = new Rectangle(0, 0, 900, 700); return f; });
			try
			{
				FavoriteSettings fav = TestServers.Favorite("dropfav", false);
				fav.RemoteDirectory = tree ? "/" : "/dropsrc";
				Ui.Run(() => form.GetType().GetMethod("AddConnection", Any).Invoke(form, new object[] { fav }));
				string key = Ui.Run(() => Field(form, "_connectionId").ToString());
				ServerPane pane = Ui.Run(() => (((Infragistics.Win.UltraWinDock.UltraDockManager)Field(form, "_dockManager")).PaneFromKey(key) as Infragistics.Win.UltraWinDock.DockableControlPane).Control as ServerPane);
				Assert.True(Ui.WaitFor(() => tree ? Node(pane.Tree.Nodes, "/dropsrc") != null : pane.List.Items.Count == 2), "server listing");

				// The folder is dragged once the tab has listed it, as after a click.
				object item;
				if (tree)
				{
					Ui.Run(() => Node(pane.Tree.Nodes, "/dropsrc").Selected = true);
					Assert.True(Ui.WaitFor(() => pane.List.Items.Cast<UltraListViewItem>().Any(i => i.Text == "one.txt")), "folder listing");
					item = Ui.Run(() => Node(pane.Tree.Nodes, "/dropsrc"));
				}
				else
				{
					item = Ui.Run(() => pane.List.Items.Cast<UltraListViewItem>().Single(i => i.Text == "one.txt"));
					Point first = Ui.At(item), second = Ui.At(Ui.Run(() => pane.List.Items.Cast<UltraListViewItem>().Single(i => i.Text == "two.txt")));
					Ui.Xdo("mousemove " + first.X + " " + first.Y + " click 1 mousemove " + second.X + " " + second.Y + " keydown ctrl click 1 keyup ctrl");
				}
				Ui.Drag(Ui.At(item), new Point(1050, 250), escape);

				string[] batch = null;
				Assert.True(Ui.WaitFor(() => (batch = batches().Except(before).ToArray()).Length == 1), "batch folder");
				if (escape)
				{
					System.Threading.Thread.Sleep(1000);
					Assert.False(File.Exists(Path.Combine(batch[0], "DropInfo.xml")));
					Assert.DoesNotContain(lines(), l => l.Contains(".ftpdbclient"));
					return;
				}
				Assert.True(Ui.WaitFor(() => lines().Any(l => l.Replace('\\', '/') == batch[0])), "dropped on the window: " + string.Join(", ", lines()));
				Assert.True(Ui.WaitFor(() => File.Exists(Path.Combine(batch[0], "DropInfo.xml"))), batch[0]);

				// Explorer copies the batch folder into the target and its extension calls the example.
				string copied = Path.Combine(target, Path.GetFileName(batch[0]));
				Directory.CreateDirectory(copied);
				Process caller = Process.Start(new ProcessStartInfo("mono", "DropCaller.exe \"" + copied + "\"") { UseShellExecute = false });
				Assert.True(caller.WaitForExit(20000));
				Assert.Equal(0, caller.ExitCode);

				string one = Path.Combine(arrived, "one.txt"), two = Path.Combine(arrived, "two.txt");
				// A file is read only once the download has let go of it.
				Func<string, string> text = path => { try { return File.ReadAllText(path); } catch (IOException) { return null; } };
				Assert.True(Ui.WaitFor(() => text(one) == "first dropped file" && text(two) == "second"), "downloads");
			}
			finally
			{
				Ui.Run(() => form.Close());
				window.Kill();
			}
		}
	}
}
