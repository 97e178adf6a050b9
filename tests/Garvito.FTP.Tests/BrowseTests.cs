/*
 * Tests the local browser and the server pane against real folders and the test FTP and SFTP
 * servers: listing, opening, making, renaming, deleting, changing permissions and queuing
 * downloads. The handlers and fields they drive are private, so Field and Call reach them by
 * reflection. Label edits are ended by invoking the protected OnAfterLabelEdit of the inner
 * WinForms list or tree. Each control gets its own form, kept in _forms so Dispose can close them
 * all. Confirmation answers are set in Ui.OnDialog before an action and reset to null in finally,
 * so later tests meet no leftover answer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Garvito.FTP.IO;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using EnterpriseDT.Net.Ftp;
using Xunit;

namespace Garvito.FTP.Tests
{
	public class BrowseTests : IDisposable
	{
		/// <summary>
		/// Both flags are needed. Without them GetField and GetMethod return null for these
		/// members, and the next GetValue or Invoke throws NullReferenceException.
		/// </summary>
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
		readonly List<Form> _forms = new List<Form>();

		/// <summary>
		/// xUnit makes a new instance for each test and disposes it afterwards, so each test closes
		/// only the forms it opened, through Ui.Run like every Show call.
		/// </summary>
		public void Dispose() { Ui.Run(() => _forms.ForEach(f => f.Close())); }

		/// <summary>
		/// GetField on the runtime type does not see private fields declared on a base class, so
		/// the field must be declared on that type itself. A misspelt name throws instead of giving
		/// a default value.
		/// </summary>
		static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, Private).GetValue(o); }
		/// <summary>
		/// The overload is chosen by the arguments' runtime types, so no argument may be null,
		/// because a.GetType() would throw. Each argument's type must also fit the handler's
		/// parameter.
		/// </summary>
		static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, Private, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args); }

		/// <summary>
		/// Yields the node, then all its descendants depth first. A search by text over it finds a
		/// node at any depth, and Single throws if none or several match.
		/// </summary>
		static IEnumerable<UltraTreeNode> Flat(UltraTreeNode n) { return new[] { n }.Concat(n.Nodes.Cast<UltraTreeNode>().SelectMany(Flat)); }

		/// <summary>The file's text once the transfer writing it has let go of it.</summary>
		static string Read(string file) { try { return File.ReadAllText(file); } catch (IOException) { return null; } }

		/// <summary>
		/// The texts are sorted so that checks do not depend on the list's own order. With the
		/// default comparer, "data.txt" sorts before "sub2".
		/// </summary>
		static string[] Names(UltraListView list) { return list.Items.Cast<UltraListViewItem>().Select(i => i.Text).OrderBy(s => s).ToArray(); }

		/// <summary>
		/// The form is shown modelessly, so the test carries on at once. The 900 by 600 size leaves
		/// the docked control room to list items.
		/// </summary>
		T Show<T>(T control) where T : Control
		{
			Form form = new Form { Size = new System.Drawing.Size(900, 600) };
			_forms.Add(form);
			control.Dock = DockStyle.Fill;
			form.Controls.Add(control);
			form.Show();
			return control;
		}

		/// <summary>
		/// Fakes a toolbar click by handing the pane's private click handler a ToolClickEventArgs
		/// for the tool under that key. The key must exist in the manager named, or the indexer
		/// fails.
		/// </summary>
		static void Tool(object pane, string manager, string handler, string key)
		{
			UltraToolbarsManager toolbar = Field<UltraToolbarsManager>(pane, manager);
			Call(pane, handler, toolbar, new ToolClickEventArgs(toolbar.Tools[key]));
		}

		/// <summary>Ends an in-place edit of the item with this text, as the list view does.</summary>
		static void Rename(UltraListView list, string from, string to)
		{
			// Single throws unless exactly one item has that text.
			UltraListViewItem item = list.Items.Cast<UltraListViewItem>().Single(i => i.Text == from);
			ListView lv = Field<ListView>(list, "Lv");
			// OnAfterLabelEdit is protected on ListView, so it is invoked by reflection. It raises
			// AfterLabelEdit with the item's index and the new label, as ending an edit in the
			// control would.
			typeof(ListView).GetMethod("OnAfterLabelEdit", Private).Invoke(lv, new object[] { new LabelEditEventArgs(Field<ListViewItem>(item, "Li").Index, to) });
		}

		/// <summary>Clicks the message box button with this text.</summary>
		static Func<Form, bool> Answer(string button)
		{
			return form =>
			{
				// A button's text marks its access key with &, so "&Yes" must be compared as
				// "Yes".
				Button b = form.Controls.OfType<Button>().FirstOrDefault(c => c.Text.Replace("&", "") == button);
				if (b == null) return false;
				b.PerformClick();
				return true;
			};
		}

		[Fact]
		public void LocalBrowserListsMakesRenamesAndDeletes()
		{
			string dir = TestServers.NewFolder("local");
			Directory.CreateDirectory(Path.Combine(dir, "sub"));
			File.WriteAllText(Path.Combine(dir, "sub", "inner.bin"), "x");
			// 1500 bytes is about 1.46 KB. The asserted size of 2 and "Total Size: 2 KB" show the
			// value is not cut down to 1. The one byte inside sub is not counted in the total.
			File.WriteAllBytes(Path.Combine(dir, "data.txt"), new byte[1500]);

			LocalBrowse browse = Ui.Run(() => Show(new LocalBrowse()));
			UltraListView list = Field<UltraListView>(browse, "_listFiles");
			Ui.Run(() => browse.SetDirectory(dir));
			Assert.True(Ui.WaitFor(() => list.Items.Count == 2), "listing");
			Ui.Run(() =>
			{
				UltraListViewItem sub = list.Items.Cast<UltraListViewItem>().Single(i => i.Text == "sub");
				UltraListViewItem file = list.Items.Cast<UltraListViewItem>().Single(i => i.Text == "data.txt");
				Assert.Equal("File Folder", sub.SubItems[1].Value);
				// A folder has no size value, so its first sub-item is null.
				Assert.Null(sub.SubItems[0].Value);
				Assert.Equal(2L, file.SubItems[0].Value);
				Assert.Equal("TXT File", file.SubItems[1].Value);
				// The trailing backslash is added by the browser, since SetDirectory was given the
				// path without one.
				Assert.Equal(dir + "\\", browse.CurrentDirectory);
				Infragistics.Win.UltraWinStatusBar.UltraStatusBar status = Field<Infragistics.Win.UltraWinStatusBar.UltraStatusBar>(browse, "_statusBar");
				Assert.Equal("2 Files/Folders", status.Panels[0].Text);
				Assert.Equal("Total Size: 2 KB", status.Panels[1].Text);
				// A double-click on a folder opens it; Up goes back.
				Call(browse, "_listFiles_ItemDoubleClick", list, new ItemDoubleClickEventArgs(sub));
			});
			Assert.True(Ui.WaitFor(() => Names(list).SequenceEqual(new[] { "inner.bin" })), "double-click");
			Ui.Run(() => Tool(browse, "_toolbarLocalFiles", "_toolbarLocalFiles_ToolClick", "Up Directory"));
			Assert.True(Ui.WaitFor(() => list.Items.Count == 2), "up");

			// F2 on the folder open in the tree renames it; the tree goes back to its parent, which Refresh lists.
			UltraTree tree = Field<UltraTree>(browse, "_treeDirectories");
			// Selecting the node lists sub in the list, which holds only inner.bin.
			Ui.Run(() => tree.GetNodeByKey(Path.Combine(dir, "sub")).Selected = true);
			Assert.True(Ui.WaitFor(() => list.Items.Count == 1), "tree select");
			Ui.Run(() =>
			{
				// F2 goes through the browser's own key handler first. The edit is then ended with
				// "sub2" on the tree's selected node.
				Call(browse, "_treeDirectories_KeyDown", tree, new KeyEventArgs(Keys.F2));
				TreeView tv = Field<TreeView>(tree, "Tv");
				typeof(TreeView).GetMethod("OnAfterLabelEdit", Private).Invoke(tv, new object[] { new NodeLabelEditEventArgs(tv.SelectedNode, "sub2") });
			});
			Assert.True(Ui.WaitFor(() => Directory.Exists(Path.Combine(dir, "sub2"))), "tree rename");
			Ui.Run(() =>
			{
				Assert.Equal(dir + "\\", browse.CurrentDirectory);
				Tool(browse, "_toolbarLocalFiles", "_toolbarLocalFiles_ToolClick", "Refresh");
			});
			Assert.True(Ui.WaitFor(() => Names(list).SequenceEqual(new[] { "data.txt", "sub2" })), "refresh");

			// New Directory makes "New Folder" on disk and opens its name for editing; the typed name renames it.
			Ui.Run(() => Tool(browse, "_toolbarLocalFiles", "_toolbarLocalFiles_ToolClick", "New Directory"));
			// Asserted without a wait: the folder already exists when the tool's handler returns.
			Assert.True(Directory.Exists(Path.Combine(dir, "New Folder")));
			Ui.Run(() => Rename(list, "New Folder", "Made"));
			Assert.True(Ui.WaitFor(() => Directory.Exists(Path.Combine(dir, "Made"))), "renamed");
			// Rename moves the folder; it does not leave a copy under the old name.
			Assert.False(Directory.Exists(Path.Combine(dir, "New Folder")));

			// Delete asks first: Yes deletes the folder just renamed, No keeps the file.
			Assert.True(Ui.WaitFor(() => list.Items.Count == 3), "after rename");
			// The confirm opens while the Delete handler runs, so the answer must be set before
			// the click. The assertion right after the run shows the folder is gone by the time
			// the handler returns.
			Ui.OnDialog = Answer("Yes");
			try
			{
				Ui.Run(() =>
				{
					list.SelectedItems.Add(list.Items.Cast<UltraListViewItem>().Single(i => i.Text == "Made"));
					Tool(browse, "_toolbarLocalFiles", "_toolbarLocalFiles_ToolClick", "Delete");
				});
				Assert.False(Directory.Exists(Path.Combine(dir, "Made")));
				Assert.True(Ui.WaitFor(() => list.Items.Count == 2), "after refresh");
				// The second delete is answered No, so data.txt must still exist afterwards.
				Ui.OnDialog = Answer("No");
				Ui.Run(() =>
				{
					list.SelectedItems.Add(list.Items.Cast<UltraListViewItem>().Single(i => i.Text == "data.txt"));
					Tool(browse, "_toolbarLocalFiles", "_toolbarLocalFiles_ToolClick", "Delete");
				});
			}
			finally { Ui.OnDialog = null; }
			Assert.True(File.Exists(Path.Combine(dir, "data.txt")));
			// The question is checked once, among the dialogs recorded over both deletes.
			Assert.Contains(Ui.TakeDialogs(), d => d.Contains("Are you sure you want to delete"));
		}

		/// <summary>With the mouse and keys: F2 right after a click on a folder in the tree, with nothing
		/// selected in the list, renames nothing; F2 on a clicked file renames it.</summary>
		[Fact]
		public void F2AfterTreeClickRenamesNothingAndOnAClickedFileRenamesIt()
		{
			string dir = TestServers.NewFolder("f2"), sub = Path.Combine(dir, "sub");
			Directory.CreateDirectory(sub);
			File.WriteAllText(Path.Combine(sub, "d.txt"), "d");
			// The form is put at a known screen place, because the steps below use real pointer
			// moves to screen points.
			LocalBrowse browse = Ui.Run(() => { LocalBrowse b = Show(new LocalBrowse()); b.FindForm().Location = new System.Drawing.Point(30, 30); return b; });
			UltraListView list = Field<UltraListView>(browse, "_listFiles");
			UltraTree tree = Field<UltraTree>(browse, "_treeDirectories");
			Ui.Run(() => browse.SetDirectory(dir));
			// The wait also covers the tree node, since the next step clicks on it.
			Assert.True(Ui.WaitFor(() => list.Items.Count == 1 && tree.GetNodeByKey(sub) != null), "listing");
			// click moves the pointer to the item's screen point and presses the first button;
			// rename presses F2, types the name and presses Return.
			Action<object> click = item => { System.Drawing.Point p = Ui.At(item); Ui.Xdo("mousemove " + p.X + " " + p.Y + " click 1"); };
			Action<string> rename = name => { Ui.Xdo("key F2"); Ui.Xdo("type " + name); Ui.Xdo("key Return"); };

			// The list takes the focus once it has listed the folder clicked in the tree.
			click(Ui.Run(() => tree.GetNodeByKey(sub)));
			// Nothing may be selected in the list, so F2 has no item to edit.
			Assert.True(Ui.WaitFor(() => Names(list).SequenceEqual(new[] { "d.txt" }) && list.SelectedItems.Count == 0), "tree click");
			rename("tree.txt");
			Assert.True(File.Exists(Path.Combine(sub, "d.txt")));
			// The folder was not renamed either: dir still holds only sub.
			Assert.Equal(new[] { sub }, Directory.GetDirectories(dir));

			click(Ui.Run(() => list.Items[0]));
			rename("e.txt");
			Assert.True(Ui.WaitFor(() => File.Exists(Path.Combine(sub, "e.txt"))), "renamed");
		}

		[Fact]
		public void DoubleClickOpensLocalFileWithTheSystemsProgram()
		{
			// The system's program for text files, as xdg-open finds it: a desktop entry that copies the file.
			string dir = TestServers.NewFolder("open");
			string xdg = Path.Combine(dir, "xdg");
			Directory.CreateDirectory(Path.Combine(xdg, "applications"));
			// xdg-open maps text/plain through mimeapps.list in XDG_CONFIG_HOME to mark.desktop
			// under XDG_DATA_HOME/applications. Its Exec line runs mark.sh on the file, and the
			// script's .opened copy proves the program ran.
			File.WriteAllText(Path.Combine(xdg, "mark.sh"), "cp \"$1\" \"$1.opened\"\n");
			File.WriteAllText(Path.Combine(xdg, "applications", "mark.desktop"), "[Desktop Entry]\nType=Application\nName=Mark\nExec=sh " + xdg + "/mark.sh %f\nMimeType=text/plain;\n");
			File.WriteAllText(Path.Combine(xdg, "mimeapps.list"), "[Default Applications]\ntext/plain=mark.desktop\n");
			File.WriteAllText(Path.Combine(dir, "note.txt"), "open me");

			LocalBrowse browse = Ui.Run(() => Show(new LocalBrowse()));
			UltraListView list = Field<UltraListView>(browse, "_listFiles");
			Ui.Run(() => browse.SetDirectory(dir));
			Assert.True(Ui.WaitFor(() => list.Items.Count == 2), "listing");
			// Set in this process after the listing, so any program started from here inherits
			// them. The finally block removes them again for the other tests.
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", xdg);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", xdg);
			try
			{
				Ui.Run(() => Call(browse, "_listFiles_ItemDoubleClick", list, new ItemDoubleClickEventArgs(list.Items.Cast<UltraListViewItem>().Single(i => i.Text == "note.txt"))));
				Assert.True(Ui.WaitFor(() => File.Exists(Path.Combine(dir, "note.txt.opened"))), "opened");
			}
			finally
			{
				Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
			}
		}

		/// <summary>Opens the list's menu for empty space and clicks an item by its path of texts.</summary>
		static void ViewMenu(LocalBrowse browse, params string[] path)
		{
			// Builds the menu as for a right-click on empty space, from the list's current view.
			// Each text then picks one sub-menu, and Single throws if a text is missing or
			// repeated.
			Call(browse, "PopulateListViewContextMenu", (object)Field<UltraListView>(browse, "_listFiles").View);
			Menu menu = Field<Menu>(browse, "_contextFiles");
			foreach (string text in path)
				menu = menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == text);
			((MenuItem)menu).PerformClick();
		}

		[Fact]
		public void LocalViewChoicesKeptInSettings()
		{
			Ui.Run(() =>
			{
				// The second browser is made after the first one's choices, so what it shows must
				// come from the saved settings, not from the first instance.
				LocalBrowse browse = Show(new LocalBrowse());
				ViewMenu(browse, "List");
				ViewMenu(browse, "Arrange Icons By", "Size");
				ViewMenu(browse, "Arrange Icons By", "Show Groups");

				LocalBrowse again = Show(new LocalBrowse());
				UltraListView list = Field<UltraListView>(again, "_listFiles");
				Assert.Equal(UltraListViewStyle.List, list.View);
				Assert.True(list.ShowGroups);
				Assert.Equal(Sorting.Descending, list.SubItemColumns["Size"].Sorting);
				// Back to the defaults for the other tests: Details, no groups, by name.
				ViewMenu(again, "Details");
				ViewMenu(again, "Arrange Icons By", "Show Groups");
				ViewMenu(again, "Arrange Icons By", "Name");
				ViewMenu(again, "Arrange Icons By", "Name");
			});
		}

		[Fact]
		public void ServerTabQueuesDownloadsOfFilesAndFolderTrees()
		{
			// A fresh folder name per run keeps runs that share the server root apart.
			string remote = "/down-" + Guid.NewGuid().ToString("N").Substring(0, 6);
			string disk = TestServers.FtpRoot + remote;
			Directory.CreateDirectory(Path.Combine(disk, "tree", "inner"));
			File.WriteAllText(Path.Combine(disk, "tree", "a.txt"), "a");
			File.WriteAllText(Path.Combine(disk, "tree", "inner", "b.txt"), "b");
			File.WriteAllText(Path.Combine(disk, "top.txt"), "top");
			// The second argument is false here and true for the SFTP favourite further down.
			FavoriteSettings favorite = TestServers.Favorite("down", false);
			favorite.RemoteDirectory = remote;

			// What the main window hands to the transfer queue: one download per file, its folder kept below the local one.
			List<string> queued = new List<string>();
			ServerPane pane = Ui.Run(() => Show(new ServerPane(new GlobalConnectionManager(), favorite)));
			// Each queued file is recorded as remote path, name, and folder relative to the start
			// folder, joined by |.
			pane.FileForTransfer += (s, e) =>
			{
				Assert.Same(pane.Connection, e.Connection);
				Assert.Equal(TransferDirection.DOWNLOAD, e.File.Direction);
				queued.Add(e.File.RemotePath + "|" + e.File.RemoteName + "|" + e.File.RemoteDirectory);
			};
			UltraListView list = pane.List;
			Ui.Run(() => pane.Activate());
			Assert.True(Ui.WaitFor(() => list.Items.Count == 2), "start folder listed");
			Ui.Run(() =>
			{
				list.SelectedItems.Add(list.Items.Cast<UltraListViewItem>().Single(i => i.Text == "tree"));
				Tool(pane, "_toolbar", "_toolbar_ToolClick", "Download");
				// Cleared so the double-click's selection holds top.txt alone.
				list.SelectedItems.Clear();
				UltraListViewItem top = list.Items.Cast<UltraListViewItem>().Single(i => i.Text == "top.txt");
				list.SelectedItems.Add(top);
				Call(pane, "_listFiles_ItemDoubleClick", list, new ItemDoubleClickEventArgs(top));
			});
			// The folder itself is not queued, only its files: a.txt, then inner/b.txt with
			// "tree/inner" kept as the folder below the local one. The double-clicked top.txt sits
			// in the start folder, so its folder is empty.
			Assert.Equal(new[] { remote + "/tree|a.txt|tree", remote + "/tree/inner|b.txt|tree/inner", remote + "|top.txt|" }, queued);
		}

		[Fact]
		public void ServerTabTransferModeAppliesToItsDownloads()
		{
			string local = TestServers.NewFolder("mode");
			string remote = "/mode-" + Guid.NewGuid().ToString("N").Substring(0, 6);
			Directory.CreateDirectory(TestServers.FtpRoot + remote);
			File.WriteAllText(TestServers.FtpRoot + remote + "/lines.dat", "a\nb\n");
			FavoriteSettings favorite = TestServers.Favorite("mode", false);
			favorite.RemoteDirectory = remote;
			favorite.LocalDirectory = local;

			// A server tab of the main window, its downloads going through the queue into the local browser's folder.
			Garvito.FTP.Client.MainForm form = Ui.Run(() => { Garvito.FTP.Client.MainForm f = new Garvito.FTP.Client.MainForm(); _forms.Add(f); f.Show(); Call(f, "AddConnection", favorite); return f; });
			ServerPane pane = Ui.Run(() => Field<Infragistics.Win.UltraWinDock.UltraDockManager>(form, "_dockManager").ControlPanes.Cast<Infragistics.Win.UltraWinDock.DockableControlPane>().Select(p => p.Control).OfType<ServerPane>().Single());
			Assert.True(Ui.WaitFor(() => pane.List.Items.Count == 1), "start folder listed");
			// The mode tool is chosen first, so the double-click's download runs in that mode.
			Action<string> download = mode => Ui.Run(() =>
			{
				Tool(pane, "_toolbar", "_toolbar_ToolClick", mode);
				UltraListViewItem item = pane.List.Items[0];
				pane.List.SelectedItems.Add(item);
				Call(pane, "_listFiles_ItemDoubleClick", pane.List, new ItemDoubleClickEventArgs(item));
			});
			string file = Path.Combine(local, "lines.dat");
			download("ASCII");
			// ASCII mode turns each \n into \r\n on disk. Read returns null while the file is
			// still held open, so the wait goes on until the full text is there.
			Assert.True(Ui.WaitFor(() => Read(file) == "a\r\nb\r\n"), "ASCII");
			File.Delete(file);
			download("Binary");
			Assert.True(Ui.WaitFor(() => Read(file) == "a\nb\n"), "Binary");
		}

		[Fact]
		public void ServerPaneListsMakesRenamesDeletesAndChangesPermissions()
		{
			string remote = "/browse-" + Guid.NewGuid().ToString("N").Substring(0, 6);
			string disk = TestServers.FtpRoot + remote;
			Directory.CreateDirectory(Path.Combine(disk, "old"));
			File.WriteAllText(Path.Combine(disk, "perm.txt"), "mode");
			FavoriteSettings favorite = TestServers.Favorite("browse", false);
			favorite.RemoteDirectory = remote;

			ServerPane pane = Ui.Run(() => Show(new ServerPane(new GlobalConnectionManager(), favorite)));
			UltraListView list = pane.List;
			Ui.Run(() => pane.Activate());
			Assert.True(Ui.WaitFor(() => list.Items.Count == 2), "start folder listed");
			// Names sorts its result, so "old" comes before "perm.txt" whatever order the server
			// lists them in.
			Assert.Equal(new[] { "old", "perm.txt" }, Ui.Run(() => Names(list)));

			// New Directory makes "New Folder" on the server; the typed name renames it.
			Ui.Run(() => Tool(pane, "_toolbar", "_toolbar_ToolClick", "New Directory"));
			Assert.True(Directory.Exists(Path.Combine(disk, "New Folder")));
			Ui.Run(() => Rename(list, "New Folder", "Made"));
			Assert.True(Ui.WaitFor(() => Directory.Exists(Path.Combine(disk, "Made"))), "renamed");

			// Renaming the folder in the tree onto the name of a file beside it is refused; another name renames it.
			UltraTree tree = pane.Tree;
			Action<string> treeRename = name => Ui.Run(() =>
			{
				UltraTreeNode node = tree.Nodes.Cast<UltraTreeNode>().SelectMany(Flat).Single(n => n.Text == "Made");
				// BeginEdit comes first, so the label edit ends an edit in progress on that node.
				node.BeginEdit();
				typeof(TreeView).GetMethod("OnAfterLabelEdit", Private).Invoke(Field<TreeView>(tree, "Tv"), new object[] { new NodeLabelEditEventArgs(Field<TreeNode>(node, "Node"), name) });
			});
			// Earlier dialogs are taken off first, so the wait below sees only the refusal.
			Ui.TakeDialogs();
			treeRename("perm.txt");
			Assert.True(Ui.WaitFor(() => Ui.TakeDialogs().Any(d => d.Contains("already exists"))), "refused");
			Assert.True(Directory.Exists(Path.Combine(disk, "Made")));
			treeRename("Kept");
			Assert.True(Ui.WaitFor(() => Directory.Exists(Path.Combine(disk, "Kept"))), "tree rename");

			// Delete (after its confirm) removes the folder tree.
			File.WriteAllText(Path.Combine(disk, "old", "inside.txt"), "x");
			Ui.OnDialog = Answer("Yes");
			try
			{
				Ui.Run(() =>
				{
					list.SelectedItems.Add(list.Items.Cast<UltraListViewItem>().Single(i => i.Text == "old"));
					Tool(pane, "_toolbar", "_toolbar_ToolClick", "Delete");
				});
				// The wait also requires the list to be enabled before its names are read.
				Assert.True(Ui.WaitFor(() => !Directory.Exists(Path.Combine(disk, "old")) && list.Enabled), "deleted");
			}
			finally { Ui.OnDialog = null; }
			Assert.DoesNotContain("old", Ui.Run(() => Names(list)));

			// Change Permissions: the dialog opens on the file's mode; OK sends SITE CHMOD.
			Ui.TakeDialogs();
			bool ownerRead = false;
			// Only the permissions dialog is handled. It records owner read, then sets owner
			// execute, clears group write and public read, and presses OK. The result asserted
			// below is 740: owner rwx gives 7, group r gives 4, public nothing gives 0.
			Ui.OnDialog = form =>
			{
				if (!(form is CHMOD)) return false;
				ownerRead = Field<CheckBox>(form, "_chkOwnerRead").Checked;
				Field<CheckBox>(form, "_chkOwnerExecute").Checked = true;
				Field<CheckBox>(form, "_chkGroupWrite").Checked = false;
				Field<CheckBox>(form, "_chkPublicRead").Checked = false;
				Call(form, "_btnOk_Click", form, EventArgs.Empty);
				return true;
			};
			try
			{
				Ui.Run(() =>
				{
					UltraListViewItem item = list.Items.Cast<UltraListViewItem>().Single(i => i.Text == "perm.txt");
					list.SelectedItems.Clear();
					list.SelectedItems.Add(item);
					// A new menu item with the entry's text, carrying the list item in Tag, is
					// passed to the pane's menu handler in place of a click on the context menu.
					Call(pane, "MenuItem_Click", new Infragistics.Win.IGControls.IGMenuItem("Change Permissions") { Tag = item }, EventArgs.Empty);
				});
			}
			finally { Ui.OnDialog = null; }
			// Exactly one dialog is recorded in this stretch, and its text before the first colon
			// names the action.
			Assert.Equal("Change Permissions", Ui.TakeDialogs().Single().Split(':')[0]);
			Assert.True(ownerRead);

			// Refresh lists again: the new folder is there and the file shows its new mode.
			Ui.Run(() => Tool(pane, "_toolbar", "_toolbar_ToolClick", "Refresh"));
			// Two items are left, Kept and perm.txt, since old was deleted; Kept sorts first.
			Assert.True(Ui.WaitFor(() => list.Items.Count == 2 && Names(list)[0] == "Kept"), "refreshed");
			// The fifth sub-item holds the mode string. After the change it reads -rwxr-----,
			// matching 740.
			Assert.Equal("-rwxr-----", Ui.Run(() => list.Items.Cast<UltraListViewItem>().Single(i => i.Text == "perm.txt").SubItems[4].Value));

			// The command log shows the commands sent and the replies.
			string log = Ui.Run(() => string.Join("\n", Field<FtpLog>(pane, "_ftpLog").Items.Cast<object>()));
			Assert.Contains("Command MKD New Folder", log);
			Assert.Contains("Command SITE CHMOD 740", log);
			Assert.Contains("Reply: 250", log);
		}

		[Fact]
		public void ServerPaneRenameTheServerRefusesKeepsTheOldName()
		{
			// Made by root, the folder is one the SFTP user may list but not change.
			string remote = "refuse-" + Guid.NewGuid().ToString("N").Substring(0, 6);
			string disk = Path.Combine(TestServers.SftpHome, remote);
			Directory.CreateDirectory(Path.Combine(disk, "sub"));
			File.WriteAllText(Path.Combine(disk, "a.txt"), "a");
			FavoriteSettings favorite = TestServers.Favorite("refuse", true);
			favorite.RemoteDirectory = TestServers.SftpHome + "/" + remote;

			ServerPane pane = Ui.Run(() => Show(new ServerPane(new GlobalConnectionManager(), favorite)));
			UltraListView list = pane.List;
			Ui.Run(() => pane.Activate());
			Assert.True(Ui.WaitFor(() => list.Items.Count == 2), "start folder listed");
			Ui.TakeDialogs();
			Ui.Run(() => Rename(list, "a.txt", "b.txt"));
			// The message names the new name, b.txt, not the old one.
			Assert.True(Ui.WaitFor(() => Ui.TakeDialogs().Any(d => d.Contains("Cannot rename b.txt"))), "told");
			Assert.Equal(new[] { "a.txt", "sub" }, Ui.Run(() => Names(list)));
			Assert.True(File.Exists(Path.Combine(disk, "a.txt")));

			// When the server cannot even say whether the new name is taken, the tree keeps the folder's name.
			System.Diagnostics.Process.Start("chmod", "600 " + disk).WaitForExit();
			UltraTreeNode sub = Ui.Run(() => pane.Tree.Nodes.Cast<UltraTreeNode>().SelectMany(Flat).Single(n => n.Text == "sub"));
			Ui.Run(() =>
			{
				sub.BeginEdit();
				typeof(TreeView).GetMethod("OnAfterLabelEdit", Private).Invoke(Field<TreeView>(pane.Tree, "Tv"), new object[] { new NodeLabelEditEventArgs(Field<TreeNode>(sub, "Node"), "other") });
			});
			// Checked without a wait: right after the edit ends, the node still shows its old
			// text.
			Assert.Equal("sub", Ui.Run(() => sub.Text));
		}
	}
}
