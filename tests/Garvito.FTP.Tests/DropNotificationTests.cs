using System;
using System.Collections;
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
using static Garvito.FTP.IO.DragDropManager;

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

		// The list drags both files of the folder, the tree the folder itself (its files go to a
		// folder of its name in the target).
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void DragToOutsideThenExampleCallerQueuesBothFilesIntoTarget(bool tree)
		{
			string remoteDir = Path.Combine(TestServers.FtpRoot, "dropsrc");
			Directory.CreateDirectory(remoteDir);
			File.WriteAllText(Path.Combine(remoteDir, "one.txt"), "first dropped file");
			File.WriteAllText(Path.Combine(remoteDir, "two.txt"), "second");
			string target = TestServers.NewFolder("droptarget");
			string arrived = tree ? Path.Combine(target, "dropsrc") : target;

			ForgetDropServer();
			MainForm form = Ui.Run(() => { MainForm f = new MainForm(); f.Show(); return f; });
			try
			{
				FavoriteSettings fav = TestServers.Favorite("dropfav", false);
				fav.RemoteDirectory = tree ? "/" : "/dropsrc";
				Ui.Run(() => form.GetType().GetMethod("AddConnection", Any).Invoke(form, new object[] { fav }));
				string key = Ui.Run(() => Field(form, "_connectionId").ToString());
				ServerPane pane = Ui.Run(() => (((Infragistics.Win.UltraWinDock.UltraDockManager)Field(form, "_dockManager")).PaneFromKey(key) as Infragistics.Win.UltraWinDock.DockableControlPane).Control as ServerPane);
				Assert.True(Ui.WaitFor(() => tree ? Node(pane.Tree.Nodes, "/dropsrc") != null : pane.List.Items.Count == 2), "server listing");

				// The folder is dragged once the tab has listed it, as after a click.
				if (tree)
				{
					Ui.Run(() => Node(pane.Tree.Nodes, "/dropsrc").Selected = true);
					Assert.True(Ui.WaitFor(() => pane.List.Items.Cast<UltraListViewItem>().Any(i => i.Text == "one.txt")), "folder listing");
				}

				// The user drags from the server tab and lets go outside the window.
				string batch = Ui.Run(() =>
				{
					IDragSource source;
					if (tree)
					{
						source = new WinTreeViewFTPDownloadDragSource(pane.Tree, pane.Connection, key) { _testForm = form };
					}
					else
					{
						foreach (UltraListViewItem item in pane.List.Items)
							pane.List.SelectedItems.Add(item);
						source = new WinListViewFTPDownloadDragSource(pane.List, pane.Connection, key) { _testForm = form };
					}
					DragOperationStartingInfo start = new DragOperationStartingInfo();
					source.OnDragOperationStarting(start);
					form.Bounds = new Rectangle(200, 200, 500, 400);
					Cursor.Position = new Point(20, 20);
					source.OnDragOperationCompleting((DragOperationCompletingInfo)Activator.CreateInstance(typeof(DragOperationCompletingInfo), Any, null, new object[] { start.Data, false }, null));
					return ((string[])((IDataObject)start.Data).GetData("FileDrop"))[0].Replace('\\', '/');
				});
				Assert.True(File.Exists(Path.Combine(batch, "DropInfo.xml")), batch);

				// Explorer copies the batch folder into the target and its extension calls the example.
				string dropped = Path.Combine(target, Path.GetFileName(batch));
				Directory.CreateDirectory(dropped);
				Process caller = Process.Start(new ProcessStartInfo("mono", "DropCaller.exe \"" + dropped + "\"") { UseShellExecute = false });
				Assert.True(caller.WaitForExit(20000));
				Assert.Equal(0, caller.ExitCode);

				string one = Path.Combine(arrived, "one.txt"), two = Path.Combine(arrived, "two.txt");
				// A file is read only once the download has let go of it.
				Func<string, string> text = path => { try { return File.ReadAllText(path); } catch (IOException) { return null; } };
				Assert.True(Ui.WaitFor(() => text(one) == "first dropped file" && text(two) != null && text(two).Length == 6), "downloads");
			}
			finally
			{
				Ui.Run(() => form.Close());
			}
		}
	}
}
