using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using EnterpriseDT.Net.Ftp;
using Garvito.FTP.Client;
using Garvito.FTP.IO;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinListView;
using Xunit;

namespace Garvito.FTP.Tests
{
	/// <summary>PGP favourites (P1): the main window's queue runs gpg through the registered gpg.exe.</summary>
	public class PgpTests : IClassFixture<PgpTests.Key>
	{
		const string Recipient = "pgp@garvito.test", Passphrase = "pgp-test-pass", Text = "for the recipient only";

		/// <summary>
		/// A key pair in a GNUPGHOME of the tests' own, which the program's gpg finds through the
		/// environment. The agent caches no passphrase, so each decryption tries the one it is given.
		/// </summary>
		public class Key : IDisposable
		{
			readonly string home;

			public Key()
			{
				// Short, for the agent's socket path, and private, as gpg wants its home.
				home = Run("mktemp", "-d /tmp/garvito-gpg.XXXX", null).Trim();
				File.WriteAllText(Path.Combine(home, "gpg-agent.conf"), "default-cache-ttl 0\nmax-cache-ttl 0\n");
				Environment.SetEnvironmentVariable("GNUPGHOME", home);
				Run("gpg", "--batch --pinentry-mode loopback --passphrase " + Passphrase + " --quick-gen-key " + Recipient + " future-default default never", null);
				// Not trusted, as someone else's key would be: gpg asks the program whether to use it.
				string fpr = Run("gpg", "--with-colons --fingerprint " + Recipient, null).Split(new[] { "fpr:::::::::" }, StringSplitOptions.None)[1].Split(':')[0];
				Run("gpg", "--import-ownertrust", fpr + ":2:\n");
			}

			public void Dispose()
			{
				Run("gpgconf", "--kill gpg-agent", null);
				Directory.Delete(home, true);
			}
		}

		static string Run(string command, string arguments, string input)
		{
			ProcessStartInfo info = new ProcessStartInfo(command, arguments) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
			using (Process p = Process.Start(info))
			{
				p.StandardInput.Write(input ?? "");
				p.StandardInput.Close();
				string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
				p.WaitForExit();
				Assert.True(p.ExitCode == 0, output);
				return output;
			}
		}

		static object Member(object o, string name, params object[] args)
		{
			const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
			FieldInfo field = o.GetType().GetField(name, flags);
			return field != null ? field.GetValue(o) : o.GetType().GetMethod(name, flags).Invoke(o, args);
		}

		// Opens the main window with a server tab on a PGP favourite for the local FTP server (its
		// local folder shown in the local browser), queues the file as the handler named does, waits
		// for it to end, and closes the window.
		static void Transfer(string passphrase, string local, FTPFile file, string handler, Action<MainForm> check)
		{
			FavoriteSettings favorite = TestServers.Favorite("pgpfav", false);
			favorite.LocalDirectory = local;
			favorite.UsePGP = true;
			favorite.PGPUserName = Recipient;
			favorite.PGPPassphrase = passphrase;
			MainForm form = Ui.Run(() => { MainForm f = new MainForm(); f.Show(); Member(f, "AddConnection", favorite); return f; });
			try
			{
				GlobalConnectionManager manager = (GlobalConnectionManager)Member(form, "_connectionManager");
				Assert.True(Ui.WaitFor(() => manager.GetUIConnections().Count == 1 && manager.GetUIConnections()[0].IsConnected));
				Ui.Run(() => Member(form, handler, null, new FileForTransferEventArgs(manager.GetUIConnections()[0], file)));
				Assert.True(Ui.WaitFor(() => file.Status == TransferStatus.Finished || file.Status == TransferStatus.Failed));
				check(form);
			}
			finally
			{
				Ui.Run(() => form.Close());
			}
		}

		static string NewRemoteFolder()
		{
			string remote = "/pgp-" + Guid.NewGuid().ToString("N").Substring(0, 6);
			Directory.CreateDirectory(TestServers.FtpRoot + remote);
			return remote;
		}

		[Fact]
		public void UploadPutsEncryptedFileThatTheKeyDecrypts()
		{
			string local = TestServers.NewFolder("pgpup"), remote = NewRemoteFolder(), onServer = TestServers.FtpRoot + remote + "/secret.txt.gpg";
			File.WriteAllText(Path.Combine(local, "secret.txt"), Text);
			FTPFile file = new UploadFile(Path.Combine(local, "secret.txt"), "secret.txt") { RemotePath = remote, Size = Text.Length };
			Transfer(Passphrase, local, file, "_localBrowse_FileForTransfer", form =>
			{
				Assert.Equal(TransferStatus.Finished, file.Status);
				Assert.DoesNotContain(Text, File.ReadAllText(onServer));
				Run("gpg", "--batch --pinentry-mode loopback --passphrase-fd 0 -o " + local + "/back.txt --decrypt " + onServer, Passphrase + "\n");
				Assert.Equal(Text, File.ReadAllText(Path.Combine(local, "back.txt")));
			});
		}

		// A file gpg made for the key, on the server, queued for download as the server tab queues a
		// file it lists (folder null) or one inside a folder it downloads.
		static FTPFile EncryptedDownload(string local, string folder)
		{
			string remote = NewRemoteFolder() + (folder == null ? "" : "/" + folder);
			Directory.CreateDirectory(TestServers.FtpRoot + remote);
			File.WriteAllText(Path.Combine(local, "plain"), Text);
			Run("gpg", "--batch --trust-model always -r " + Recipient + " -o " + TestServers.FtpRoot + remote + "/secret.txt.gpg -e " + Path.Combine(local, "plain"), null);
			File.Delete(Path.Combine(local, "plain"));
			return new DownloadFile { RemoteName = "secret.txt.gpg", RemotePath = remote, RemoteDirectory = folder, Size = new FileInfo(TestServers.FtpRoot + remote + "/secret.txt.gpg").Length };
		}

		[Theory]
		[InlineData(null, "secret.txt")]
		[InlineData("box", "box")]
		public void DownloadLeavesDecryptedFileShownInLocalList(string folder, string listed)
		{
			string local = TestServers.NewFolder("pgpdown"), decrypted = null;
			FTPFile file = EncryptedDownload(local, folder);
			file.Decrypted += (s, e) => decrypted = e.Name;
			Transfer(Passphrase, local, file, "serverPane_FileForTransfer", form =>
			{
				Assert.Equal(TransferStatus.Finished, file.Status);
				Assert.Equal(Text, File.ReadAllText(Path.Combine(local, folder ?? "", "secret.txt")));
				Assert.True(Ui.WaitFor(() => decrypted != null));
				Assert.Equal("secret.txt", decrypted);
				UltraListView list = ((LocalBrowse)Member(form, "_localBrowse")).List;
				Assert.True(Ui.WaitFor(() => { foreach (UltraListViewItem item in list.Items) if (item.Text == listed) return true; return false; }));
			});
		}

		[Fact]
		public void DownloadWithWrongPassphraseEndsInErrorPane()
		{
			string local = TestServers.NewFolder("pgpbad");
			FTPFile file = EncryptedDownload(local, null);
			Transfer("not the passphrase", local, file, "serverPane_FileForTransfer", form =>
			{
				Assert.Equal(TransferStatus.Failed, file.Status);
				Assert.False(File.Exists(Path.Combine(local, "secret.txt")));
				UltraDataSource errors = ((Garvito.FTP.Client.Status.ErrorPane)Member(form, "_errorPane")).DataSource;
				Assert.True(Ui.WaitFor(() => errors.Rows.Count == 1));
				Assert.Contains("Bad passphrase", Ui.Run(() => (string)errors.Rows[0]["Message"]));
			});
		}
	}
}
