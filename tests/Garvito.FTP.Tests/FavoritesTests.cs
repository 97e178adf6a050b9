using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Garvito.FTP.Client;
using Garvito.FTP.IO;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Garvito.FTP.Tests
{
	public class FavoritesTests : IDisposable
	{
		const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

		// Each test leaves an empty favourites structure behind for the tests after it.
		public void Dispose()
		{
			File.Delete(StructureFile);
		}

		static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
		static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, Any).Invoke(o, args); }

		static string StructureFile { get { return Path.Combine("favorites", "FavoriteStructure.xml"); } }

		/// <summary>A favourites manager over an empty structure file.</summary>
		static FavoritesManager NewManager()
		{
			File.Delete(StructureFile);
			return new FavoritesManager();
		}

		static XmlDocument Structure()
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(StructureFile);
			return doc;
		}

		/// <summary>Answers each modal dialog whose caption starts with one of the keys once, on its own
		/// message loop; other dialogs are recorded and cancelled.</summary>
		static void Answer(Dictionary<string, Action<Form>> answers)
		{
			HashSet<Form> done = new HashSet<Form>();
			Ui.OnDialog = f =>
			{
				Action<Form> a = answers.Where(p => f.Text.StartsWith(p.Key)).Select(p => p.Value).FirstOrDefault();
				if (a == null) return false;
				if (done.Add(f)) f.BeginInvoke((MethodInvoker)delegate { a(f); });
				return true;
			};
		}

		static void Ok(Form f) { f.DialogResult = DialogResult.OK; }

		/// <summary>Fills the Favorite dialog's General and Connection pages and presses its OK.</summary>
		static Action<Form> FillFavorite(string name, string host, string user, int port, string protocol)
		{
			return f =>
			{
				Field<Control>(f, "_txtName").Text = name;
				Field<Control>(f, "_txtHost").Text = host;
				Field<Control>(f, "_txtUserName").Text = user;
				Field<Control>(f, "_txtPassword").Text = "pw";
				Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(f, "_numPort").Value = port;
				Field<Infragistics.Win.UltraWinGrid.UltraCombo>(f, "_cboProtocol").Value = protocol;
				Call(f, "_btnOk_Click", f, EventArgs.Empty);
			};
		}

		static void Tool(Favorites form, string key)
		{
			Call(form, "_toolbarFavorites_ToolClick", form, new ToolClickEventArgs(new ButtonTool(key)));
		}

		static UltraTreeNode Folder(Favorites form, string name)
		{
			UltraTree tree = Field<UltraTree>(form, "_treeFolders");
			Func<TreeNodesCollection, UltraTreeNode> find = null;
			find = nodes => nodes.Cast<UltraTreeNode>().Select(n => n.Text == name ? n : find(n.Nodes)).FirstOrDefault(n => n != null);
			return find(tree.Nodes);
		}

		static UltraListViewItem[] Listed(Favorites form)
		{
			return Field<UltraListView>(form, "_listFavorites").Items.Cast<UltraListViewItem>().ToArray();
		}

		static void SelectItem(UltraListViewItem item)
		{
			item.Control.SelectedItems.Clear();
			item.Control.SelectedItems.Add(item);
			item.Control.ActiveItem = item;
		}

		/// <summary>Drops what a drag source offers on the control at a point of it, through the
		/// drag-and-drop manager the program hooked on the control.</summary>
		static void Drop(Control target, object data, System.Drawing.Point client)
		{
			System.Drawing.Point p = target.PointToScreen(client);
			IDataObject obj = data as IDataObject ?? new DataObject(data);
			typeof(Control).GetMethod("OnDragDrop", Any).Invoke(target, new object[] { new DragEventArgs(obj, 0, p.X, p.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.Move) });
		}

		/// <summary>The data a drag source offers when a drag starts.</summary>
		static object Dragged(DragDropManager.IDragSource source)
		{
			DragDropManager.DragOperationStartingInfo start = new DragDropManager.DragOperationStartingInfo();
			source.OnDragOperationStarting(start);
			return start.Data;
		}

		/// <summary>The favourites manager's tools, each through the dialog it opens: FavoriteStructure.xml
		/// and the favourite's settings file follow every step.</summary>
		[Fact]
		public void ManagerAddsFolderAndFavoriteEditsMovesAndDeletesThem()
		{
			FavoritesManager manager = NewManager();
			Favorites form = Ui.Run(() => { Favorites f = new Favorites(manager); f.Show(); return f; });
			try
			{
				Answer(new Dictionary<string, Action<Form>>
				{
					{ "Add Folder", f => { Field<Control>(f, "_txtName").Text = "Work"; Call(f, "_btnOk_Click", f, EventArgs.Empty); } },
					{ "Favorite Settings", FillFavorite("fav1", "host1", "user1", 21, "FTP") },
				});
				Ui.Run(() => Tool(form, "Add Folder"));
				Assert.NotNull(Structure().SelectSingleNode("/favoriteManager/favorites/folder[@name='Work']"));
				Assert.True(Ui.Run(() => Folder(form, "Work").Selected));

				Ui.Run(() => Tool(form, "Add Favorite"));
				XmlNode fav = Structure().SelectSingleNode("/favoriteManager/favorites/folder[@name='Work']/favorite[@name='fav1']");
				Assert.NotNull(fav);
				string file1 = fav.Attributes["fileName"].Value;
				FavoriteSettings saved = (FavoriteSettings)FavoriteSettings.Load(file1);
				Assert.Equal("host1", saved.Host);
				Assert.Equal("user1", saved.UserName);
				Assert.Equal(new[] { "fav1" }, Ui.Run(() => Listed(form).Select(i => i.Text).ToArray()));

				// Edit through the tool (the double-click handler): a new name gives a new file.
				Answer(new Dictionary<string, Action<Form>> { { "Favorite Settings", FillFavorite("fav2", "host2", "user2", 2121, "SFTP") } });
				Ui.Run(() => { SelectItem(Listed(form)[0]); Tool(form, "Edit Favorite"); });
				fav = Structure().SelectSingleNode("//favorite[@name='fav2']");
				Assert.Null(Structure().SelectSingleNode("//favorite[@name='fav1']"));
				string file2 = fav.Attributes["fileName"].Value;
				Assert.False(File.Exists(Path.Combine("favorites", file1)));
				saved = (FavoriteSettings)FavoriteSettings.Load(file2);
				Assert.Equal("host2", saved.Host);
				Assert.Equal(2121, saved.Port);
				Assert.Equal("SFTP", saved.Protocol);
				Assert.Equal(new[] { "fav2" }, Ui.Run(() => Listed(form).Select(i => i.Text).ToArray()));

				// Drag the favourite from the list onto the Favorites folder.
				Ui.Run(() =>
				{
					UltraListView list = Field<UltraListView>(form, "_listFavorites");
					SelectItem(Listed(form)[0]);
					object data = Dragged(new WinListViewDragSource(list));
					UltraTreeNode root = Folder(form, "Favorites");
					UltraTree tree = Field<UltraTree>(form, "_treeFolders");
					Drop(tree, data, new System.Drawing.Point(root.Bounds.X + 5, root.Bounds.Y + root.Bounds.Height / 2));
				});
				Assert.NotNull(Structure().SelectSingleNode("/favoriteManager/favorites/favorite[@name='fav2']"));
				Assert.Null(Structure().SelectSingleNode("//folder[@name='Work']/favorite"));
				Assert.Empty(Ui.Run(() => Listed(form)));
				Assert.Equal("host2", ((FavoriteSettings)FavoriteSettings.Load(file2)).Host);

				// Delete it from the Favorites folder, after the confirmation.
				Answer(new Dictionary<string, Action<Form>> { { "Delete Favorite(s)", Ok } });
				Ui.Run(() => Folder(form, "Favorites").Selected = true);
				Assert.Equal(new[] { "fav2" }, Ui.Run(() => Listed(form).Select(i => i.Text).ToArray()));
				Ui.Run(() => { SelectItem(Listed(form)[0]); Tool(form, "Delete Favorite"); });
				Assert.Null(Structure().SelectSingleNode("//favorite"));
				Assert.False(File.Exists(Path.Combine("favorites", file2)));
				Assert.Empty(Ui.Run(() => Listed(form)));

				// Delete the folder, with a favourite in it: its file goes too.
				FavoriteSettings inside = TestServers.Favorite("inside", false);
				inside.Save();
				manager.AddFavorite(manager.FavoriteStructure.SelectSingleNode("//folder[@name='Work']"), inside);
				Assert.True(File.Exists(Path.Combine("favorites", "inside.xml")));
				Ui.Run(() => { Folder(form, "Work").Selected = true; Tool(form, "Delete Folder"); });
				Assert.Null(Structure().SelectSingleNode("//folder"));
				Assert.False(File.Exists(Path.Combine("favorites", "inside.xml")));
				Assert.Null(Ui.Run(() => Folder(form, "Work")));
			}
			finally
			{
				Ui.OnDialog = null;
				Ui.Run(() => form.Close());
			}
		}

		/// <summary>With the mouse, as a user drags: the list's last row dropped on another folder is moved
		/// there, and the window stays.</summary>
		[Fact]
		public void LastRowDraggedWithTheMouseOntoAFolderIsMoved()
		{
			FavoritesManager manager = NewManager();
			XmlNode work = manager.AddFolder(manager.GetFavoriteFolder(), "Work");
			foreach (string name in new[] { "dragfirst", "draglast" })
			{
				FavoriteSettings fav = TestServers.Favorite(name, false);
				fav.Save();
				manager.AddFavorite(work, fav);
			}
			Favorites form = Ui.Run(() =>
			{
				Favorites f = new Favorites(manager) { StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(40, 40) };
				f.Show();
				Folder(f, "Work").Selected = true;
				return f;
			});
			try
			{
				Assert.True(Ui.WaitFor(() => Listed(form).Length == 2), "listing");
				Ui.TakeDialogs();
				UltraListView list = Ui.Run(() => Field<UltraListView>(form, "_listFavorites"));
				ListViewItem last = Ui.Run(() => Field<ListView>(list, "Lv").Items.Cast<ListViewItem>().Last());
				Ui.Drag(Ui.At(last.Tag), Ui.At(Ui.Run(() => Folder(form, "Favorites"))));
				Assert.True(Ui.WaitFor(() => Structure().SelectSingleNode("/favoriteManager/favorites/favorite[@name='draglast']") != null), "moved");
				Assert.NotNull(Structure().SelectSingleNode("//folder[@name='Work']/favorite[@name='dragfirst']"));
				System.Threading.Thread.Sleep(500);
				Assert.True(Ui.Run(() => form.Visible));
				Assert.Empty(Ui.TakeDialogs());
			}
			finally
			{
				Ui.Run(() => form.Close());
			}
		}

		/// <summary>OK names what is missing or taken and saves nothing.</summary>
		[Fact]
		public void FavoriteDialogOkRefusesMissingNameHostUserAndNameTakenInFolder()
		{
			FavoritesManager manager = NewManager();
			manager.AddFavorite(manager.GetFavoriteFolder(), TestServers.Favorite("Taken", false));
			FavoriteSettings settings = new FavoriteSettings();
			Favorite dialog = Ui.Run(() => { Favorite f = new Favorite(settings, manager.GetFavoriteFolder()); f.Show(); return f; });
			try
			{
				Ui.TakeDialogs();
				foreach (string[] c in new[] { new[] { "", "h", "u", "You must enter a name" }, new[] { "TAKEN", "h", "u", "already exists in the 'Favorites' folder" },
					new[] { "new", "", "u", "You must enter a host" }, new[] { "new", "h", "", "You must enter a user name" } })
				{
					Ui.Run(() =>
					{
						Field<Control>(dialog, "_txtName").Text = c[0];
						Field<Control>(dialog, "_txtHost").Text = c[1];
						Field<Control>(dialog, "_txtUserName").Text = c[2];
						Call(dialog, "_btnOk_Click", dialog, EventArgs.Empty);
					});
					Assert.Contains(Ui.TakeDialogs(), d => d.Contains(c[3]));
					Assert.Equal(DialogResult.Cancel, dialog.Result);
					Assert.Null(settings.Name);
				}
				// A favourite renamed only in letter case does not clash with itself.
				Favorite rename = Ui.Run(() => { Favorite f = new Favorite(TestServers.Favorite("Taken", false), manager.GetFavoriteFolder()); f.Show(); return f; });
				Ui.Run(() =>
				{
					Field<Control>(rename, "_txtName").Text = "TAKEN";
					Call(rename, "_btnOk_Click", rename, EventArgs.Empty);
				});
				Assert.Equal(DialogResult.OK, rename.Result);
			}
			finally
			{
				Ui.Run(() => dialog.Close());
			}
		}

		/// <summary>The name check is per folder, so two folders may each hold a favourite of the same
		/// name: each keeps its own settings file.</summary>
		[Fact]
		public void SameNameInTwoFoldersKeepsTwoSettingsFiles()
		{
			FavoritesManager manager = NewManager();
			XmlNode work = manager.AddFolder(manager.GetFavoriteFolder(), "Work");
			XmlNode home = manager.AddFolder(manager.GetFavoriteFolder(), "Home");
			Favorites form = Ui.Run(() => { Favorites f = new Favorites(manager); f.Show(); return f; });
			try
			{
				foreach (string folder in new[] { "Work", "Home" })
				{
					Answer(new Dictionary<string, Action<Form>> { { "Favorite Settings", FillFavorite("srv", folder.ToLower() + ".example", "u", 21, "FTP") } });
					Ui.Run(() => { Folder(form, folder).Selected = true; Tool(form, "Add Favorite"); });
				}
				Assert.Equal("work.example", ((FavoriteSettings)FavoriteSettings.Load(work.SelectSingleNode("favorite").Attributes["fileName"].Value)).Host);
				Assert.Equal("home.example", ((FavoriteSettings)FavoriteSettings.Load(home.SelectSingleNode("favorite").Attributes["fileName"].Value)).Host);
			}
			finally
			{
				Ui.OnDialog = null;
				Ui.Run(() => form.Close());
			}
		}

		/// <summary>Unlicensed, Add Favorite with ten favourites shows the licence notification instead of
		/// the dialog.</summary>
		[Fact]
		public void EleventhFavoriteRefusedWhileUnlicensed()
		{
			FavoritesManager manager = NewManager();
			for (int i = 0; i < 10; i++)
				manager.AddFavorite(manager.GetFavoriteFolder(), TestServers.Favorite("f" + i, false));
			Favorites form = Ui.Run(() => { Favorites f = new Favorites(manager); f.Show(); return f; });
			try
			{
				Ui.TakeDialogs();
				Ui.Run(() => Tool(form, "Add Favorite"));
				List<string> shown = Ui.TakeDialogs();
				Assert.Contains(shown, d => d.Contains("You cannot add more than 10 favorites"));
				Assert.DoesNotContain(shown, d => d.StartsWith("Favorite Settings"));
				Assert.Equal(10, manager.FavoriteCount());
			}
			finally
			{
				Ui.Run(() => form.Close());
			}
		}

		static ServerPane[] ServerPanes(MainForm form)
		{
			return Field<Infragistics.Win.UltraWinDock.UltraDockManager>(form, "_dockManager").ControlPanes.Select(p => p.Control).OfType<ServerPane>().ToArray();
		}

		/// <summary>A favourite over a local server in a fresh structure, with a file in the server's start
		/// folder.</summary>
		static FavoriteSettings SavedFavorite(string name, bool sftp)
		{
			File.WriteAllText(Path.Combine(sftp ? TestServers.SftpHome : TestServers.FtpRoot, name + ".txt"), "x");
			FavoritesManager manager = NewManager();
			FavoriteSettings fav = TestServers.Favorite(name, sftp);
			fav.Save();
			manager.AddFavorite(manager.GetFavoriteFolder(), fav);
			return fav;
		}

		/// <summary>Waits for the one server tab to list the start folder's file; returns it.</summary>
		static ServerPane ConnectedTab(MainForm form, string file)
		{
			Assert.True(Ui.WaitFor(() => ServerPanes(form).Length == 1));
			ServerPane pane = Ui.Run(() => ServerPanes(form)[0]);
			Assert.True(Ui.WaitFor(() => Names(pane.List).Contains(file)));
			Assert.True(pane.Connection.IsConnected);
			return pane;
		}

		/// <summary>Connect in the favourites manager opened from the main window opens a server tab that
		/// connects over the favourite's protocol and lists the start folder.</summary>
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void ManagerConnectOpensServerTab(bool sftp)
		{
			string name = "connect-" + (sftp ? "sftp" : "ftp");
			SavedFavorite(name, sftp);
			MainForm form = Ui.Run(() => { MainForm f = new MainForm(); f.Show(); return f; });
			try
			{
				Answer(new Dictionary<string, Action<Form>>
				{
					{ "Favorites Manager", f => { SelectItem(Listed((Favorites)f).Single(i => i.Text == name)); Tool((Favorites)f, "Connect"); } },
				});
				Ui.Run(() => Call(form, "_officeBar_ToolClick", form, new ToolClickEventArgs(new ButtonTool("Favorites"))));
				ServerPane pane = ConnectedTab(form, name + ".txt");
				Assert.Equal(sftp ? "SFTP" : "FTP", ((FavoriteSettings)pane.Settings).Protocol);
			}
			finally
			{
				Ui.OnDialog = null;
				Ui.Run(() => form.Close());
			}
		}

		/// <summary>A click on a favourite in the quick favourites popup opens its server tab.</summary>
		[Fact]
		public void QuickFavoriteClickConnects()
		{
			SavedFavorite("quick", false);
			MainForm form = Ui.Run(() => { MainForm f = new MainForm(); f.Show(); return f; });
			try
			{
				Ui.Run(() =>
				{
					Call(form, "_btnQuickHistoryFavorites_Click", form, EventArgs.Empty);
					QuickFavorites quick = Field<QuickFavorites>(form, "_quickFavorites");
					UltraTree tree = Field<UltraTree>(quick, "_treeFavorites");
					tree.Nodes[0].Nodes.Cast<UltraTreeNode>().Single(n => n.Text == "quick").Selected = true;
					Call(quick, "_treeFavorites_Click", tree, EventArgs.Empty);
				});
				ConnectedTab(form, "quick.txt");
			}
			finally
			{
				Ui.Run(() => form.Close());
			}
		}

		/// <summary>A remote folder for one test (with the subfolders named), made on the server's disk
		/// and open to the SFTP user: its path as the server names it and its path on this machine.</summary>
		static string[] NewRemoteFolder(string name, bool sftp, params string[] subfolders)
		{
			string rel = name + "-" + Guid.NewGuid().ToString("N").Substring(0, 6);
			string disk = Path.Combine(sftp ? TestServers.SftpHome : TestServers.FtpRoot, rel);
			Directory.CreateDirectory(disk);
			foreach (string sub in subfolders)
				Directory.CreateDirectory(Path.Combine(disk, sub));
			System.Diagnostics.Process.Start("chmod", "-R a+rwx " + disk).WaitForExit();
			return new[] { (sftp ? TestServers.SftpHome : "") + "/" + rel, disk };
		}

		/// <summary>The main window with a server tab opened through the connect handler, the local
		/// browser in the favourite's local folder and both lists filled.</summary>
		static MainForm OpenTab(FavoriteSettings fav, out ServerPane pane, out LocalBrowse local, params string[] listed)
		{
			MainForm form = Ui.Run(() => { MainForm f = new MainForm(); f.Show(); return f; });
			// A window big enough for the drops (an earlier test may have saved a small one), and the
			// pointer in it: the drag sources tell a drop in the window from one outside by its place.
			Ui.Run(() => { form.Bounds = new System.Drawing.Rectangle(0, 0, 1200, 900); Cursor.Position = new System.Drawing.Point(600, 450); });
			Ui.Run(() => Call(form, "AddConnection", fav));
			pane = Ui.Run(() => ServerPanes(form).Single());
			local = Field<LocalBrowse>(form, "_localBrowse");
			ServerPane p = pane;
			LocalBrowse l = local;
			Assert.True(Ui.WaitFor(() => listed.All(n => Names(p.List).Contains(n) || Names(l.List).Contains(n))));
			return form;
		}

		static string[] Names(UltraListView list)
		{
			return list.Items.Cast<UltraListViewItem>().Select(i => i.Text).ToArray();
		}

		static void Select(UltraListView list, params string[] names)
		{
			list.SelectedItems.Clear();
			foreach (UltraListViewItem i in list.Items)
				if (names.Contains(i.Text)) list.SelectedItems.Add(i);
		}

		static UltraTreeNode Node(TreeNodesCollection nodes, Func<UltraTreeNode, bool> match)
		{
			foreach (UltraTreeNode n in nodes)
			{
				if (match(n)) return n;
				UltraTreeNode d = Node(n.Nodes, match);
				if (d != null) return d;
			}
			return null;
		}

		/// <summary>A point on the node, brought into view.</summary>
		static System.Drawing.Point Middle(UltraTreeNode n)
		{
			n.BringIntoView();
			return new System.Drawing.Point(n.Bounds.X + 5, n.Bounds.Y + n.Bounds.Height / 2);
		}

		static bool Arrived(string path, string text)
		{
			try { return File.Exists(path) && File.ReadAllText(path) == text; }
			catch (IOException) { return false; }
		}

		/// <summary>Local files and a folder dragged onto a server tab's file list and folder tree are
		/// queued and uploaded there.</summary>
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void LocalItemsDroppedOnServerTabUpload(bool sftp)
		{
			string local = TestServers.NewFolder("dropup");
			File.WriteAllText(Path.Combine(local, "a.txt"), "a");
			Directory.CreateDirectory(Path.Combine(local, "sub"));
			File.WriteAllText(Path.Combine(local, "sub", "b.txt"), "b");
			string[] remote = NewRemoteFolder("dropup", sftp, "into");
			FavoriteSettings fav = TestServers.Favorite("dropup", sftp);
			fav.LocalDirectory = local;
			fav.RemoteDirectory = remote[0];
			ServerPane pane;
			LocalBrowse browse;
			MainForm form = OpenTab(fav, out pane, out browse, "a.txt", "sub", "into");
			try
			{
				Ui.Run(() =>
				{
					Select(browse.List, "a.txt", "sub");
					object data = Dragged(new WinListViewDragSource(browse.List));
					Drop(pane.List, data, new System.Drawing.Point(5, pane.List.ClientSize.Height - 5));
				});
				Assert.True(Ui.WaitFor(() => Arrived(Path.Combine(remote[1], "a.txt"), "a") && Arrived(Path.Combine(remote[1], "sub", "b.txt"), "b")));

				Ui.Run(() =>
				{
					Select(browse.List, "a.txt");
					object data = Dragged(new WinListViewDragSource(browse.List));
					Drop(pane.Tree, data, Middle(Node(pane.Tree.Nodes, n => n.Text == "into")));
				});
				Assert.True(Ui.WaitFor(() => Arrived(Path.Combine(remote[1], "into", "a.txt"), "a")));
			}
			finally
			{
				Ui.Run(() => form.Close());
			}
		}

		/// <summary>With the mouse, as a user does: two local files, clicked and Ctrl+clicked, dragged by one
		/// of them onto the server list are both uploaded, and no rename box opens.</summary>
		[Fact]
		public void TwoSelectedLocalFilesDraggedWithTheMouseByOneBothUpload()
		{
			string local = TestServers.NewFolder("dragtwo");
			File.WriteAllText(Path.Combine(local, "a.txt"), "a");
			File.WriteAllText(Path.Combine(local, "b.txt"), "b");
			string[] remote = NewRemoteFolder("dragtwo", false);
			FavoriteSettings fav = TestServers.Favorite("dragtwo", false);
			fav.LocalDirectory = local;
			fav.RemoteDirectory = remote[0];
			ServerPane pane;
			LocalBrowse browse;
			MainForm form = OpenTab(fav, out pane, out browse, "a.txt", "b.txt");
			try
			{
				System.Drawing.Point a = Ui.At(Ui.Run(() => browse.List.Items.Cast<UltraListViewItem>().Single(i => i.Text == "a.txt")));
				System.Drawing.Point b = Ui.At(Ui.Run(() => browse.List.Items.Cast<UltraListViewItem>().Single(i => i.Text == "b.txt")));
				Ui.Xdo("mousemove " + a.X + " " + a.Y + " click 1");
				Ui.Xdo("mousemove " + b.X + " " + b.Y + " keydown ctrl click 1 keyup ctrl");
				Ui.Drag(a, Ui.Run(() => pane.List.PointToScreen(new System.Drawing.Point(5, pane.List.ClientSize.Height - 5))));
				Assert.True(Ui.WaitFor(() => Arrived(Path.Combine(remote[1], "a.txt"), "a") && Arrived(Path.Combine(remote[1], "b.txt"), "b")));
				Assert.False(Ui.Run(() => Field<TextBox>(Field<Control>(Field<ListView>(browse.List, "Lv"), "item_control"), "edit_text_box")?.Visible == true), "rename box");
			}
			finally
			{
				Ui.Run(() => form.Close());
			}
		}

		/// <summary>Server files and a folder dragged onto the local browser's file list and folder tree
		/// are queued and downloaded there.</summary>
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void ServerItemsDroppedOnLocalBrowserDownload(bool sftp)
		{
			string local = TestServers.NewFolder("dropdown");
			Directory.CreateDirectory(Path.Combine(local, "target"));
			string[] remote = NewRemoteFolder("dropdown", sftp);
			File.WriteAllText(Path.Combine(remote[1], "r.txt"), "r");
			Directory.CreateDirectory(Path.Combine(remote[1], "rsub"));
			File.WriteAllText(Path.Combine(remote[1], "rsub", "inner.txt"), "inner");
			FavoriteSettings fav = TestServers.Favorite("dropdown", sftp);
			fav.LocalDirectory = local;
			fav.RemoteDirectory = remote[0];
			ServerPane pane;
			LocalBrowse browse;
			MainForm form = OpenTab(fav, out pane, out browse, "r.txt", "rsub", "target");
			try
			{
				Ui.Run(() =>
				{
					Select(pane.List, "r.txt", "rsub");
					object data = Dragged(new WinListViewFTPDownloadDragSource(pane.List, pane.Connection, "1") { _testForm = form });
					Drop(browse.List, data, new System.Drawing.Point(5, browse.List.ClientSize.Height - 5));
				});
				Assert.True(Ui.WaitFor(() => Arrived(Path.Combine(local, "r.txt"), "r") && Arrived(Path.Combine(local, "rsub", "inner.txt"), "inner"), 60000), string.Join(", ", Directory.GetFiles(local, "*", SearchOption.AllDirectories)));

				// The folder is dragged once the tab has listed it, as it is after a click: one
				// connection lists for the tab and for the drop.
				Ui.Run(() => Node(pane.Tree.Nodes, n => n.Text == "rsub").Selected = true);
				Assert.True(Ui.WaitFor(() => Names(pane.List).Contains("inner.txt")));
				Ui.Run(() =>
				{
					object data = Dragged(new WinTreeViewFTPDownloadDragSource(pane.Tree, pane.Connection, "1") { _testForm = form });
					browse.Tree.GetNodeByKey(local).Expanded = true;
					Drop(browse.Tree, data, Middle(Node(browse.Tree.Nodes, n => n.Text == "target")));
				});
				Assert.True(Ui.WaitFor(() => Arrived(Path.Combine(local, "target", "rsub", "inner.txt"), "inner")), string.Join(" | ", Ui.TakeDialogs()) + " / " + string.Join(", ", Directory.GetFiles(local, "*", SearchOption.AllDirectories)));
			}
			finally
			{
				Ui.Run(() => form.Close());
			}
		}

		static MenuItem UploadItem(LocalBrowse browse, string tab)
		{
			MenuItem upload = Field<ContextMenu>(browse, "_contextFiles").MenuItems.Cast<MenuItem>().Single(m => m.Text == "Upload");
			return upload.MenuItems.Cast<MenuItem>().Single(m => m.Text == tab);
		}

		/// <summary>With two server tabs open, the local browser's Upload tool offers both in its
		/// connection picker and uploads the selection to the one picked; the list's and the tree's
		/// menus upload the selection and the folder to the tab chosen there.</summary>
		[Fact]
		public void UploadToolAndMenusUploadToChosenServerTab()
		{
			string local = TestServers.NewFolder("pick");
			File.WriteAllText(Path.Combine(local, "p.txt"), "p");
			string[] ftp = NewRemoteFolder("pick", false), sftp = NewRemoteFolder("pick", true);
			FavoriteSettings favFtp = TestServers.Favorite("pick-ftp", false), favSftp = TestServers.Favorite("pick-sftp", true);
			File.WriteAllText(Path.Combine(ftp[1], "start.txt"), "s");
			File.WriteAllText(Path.Combine(sftp[1], "start.txt"), "s");
			favFtp.RemoteDirectory = ftp[0];
			favSftp.RemoteDirectory = sftp[0];
			favSftp.LocalDirectory = local;
			MainForm form = Ui.Run(() => { MainForm f = new MainForm(); f.Show(); return f; });
			try
			{
				Ui.Run(() => { Call(form, "AddConnection", favFtp); Call(form, "AddConnection", favSftp); });
				LocalBrowse browse = Field<LocalBrowse>(form, "_localBrowse");
				// Each tab has listed its start folder (the tab changes folder while it fills its
				// tree), where a single file is uploaded.
				Assert.True(Ui.WaitFor(() => Names(browse.List).Contains("p.txt") && ServerPanes(form).All(p => p.Connection.IsConnected && Names(p.List).Contains("start.txt"))));
				UltraTree picker = Field<UltraTree>(browse, "_treeConnections");
				Ui.Run(() =>
				{
					Select(browse.List, "p.txt");
					Call(browse, "_toolbarLocalFiles_ToolClick", browse, new ToolClickEventArgs(new ButtonTool("Upload")));
				});
				Assert.Equal(new[] { "pick-ftp", "pick-sftp" }, Ui.Run(() => picker.Nodes.Cast<UltraTreeNode>().Select(n => n.Text).OrderBy(n => n).ToArray()));
				Ui.Run(() =>
				{
					// The node picked is shown inside the popup.
					UltraTreeNode node = picker.Nodes.Cast<UltraTreeNode>().Single(n => n.Text == "pick-sftp");
					Assert.True(picker.Parent.RectangleToScreen(picker.Parent.ClientRectangle).Contains(picker.PointToScreen(Middle(node))));
					node.Selected = true;
				});
				Assert.True(Ui.WaitFor(() => Arrived(Path.Combine(sftp[1], "p.txt"), "p")));
				Assert.False(File.Exists(Path.Combine(ftp[1], "p.txt")));

				// The list's and the tree's context menus offer each tab under Upload.
				Ui.Run(() =>
				{
					Call(browse, "PopulateListViewContextMenu", browse.List.SelectedItems[0]);
					UploadItem(browse, "pick-ftp").PerformClick();
				});
				Assert.True(Ui.WaitFor(() => Arrived(Path.Combine(ftp[1], "p.txt"), "p")));
				Ui.Run(() =>
				{
					Call(browse, "PopulateTreeViewContextMenu", browse.Tree.GetNodeByKey(local));
					UploadItem(browse, "pick-ftp").PerformClick();
				});
				Assert.True(Ui.WaitFor(() => Arrived(Path.Combine(ftp[1], Path.GetFileName(local), "p.txt"), "p")));
			}
			finally
			{
				Ui.Run(() => form.Close());
			}
		}
	}
}
