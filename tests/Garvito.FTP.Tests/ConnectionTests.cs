/*
 * Runs one round trip over FTP and over SFTP: a favourite's connection uploads a file, finds it
 * listed, downloads it back, deletes it and closes.
 */
using System.IO;
using System.Linq;
using EnterpriseDT.Net.Ftp;
using Xunit;

namespace Garvito.FTP.Tests
{
	public class ConnectionTests
	{
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void FavoriteConnectsUploadsListsDownloadsAndDeletes(bool sftp)
		{
			string local = TestServers.NewFolder("conn");
			File.WriteAllText(Path.Combine(local, "hello.txt"), "hello over the wire");
			// Each protocol case gets its own remote file name.
			string remoteName = "conn-" + (sftp ? "sftp" : "ftp") + ".txt";

			SecureFTPConnection connection = GlobalConnectionManager.CreateConnection(TestServers.Favorite("conn", sftp));
			connection.Connect();
			try
			{
				Assert.True(connection.IsConnected);
				connection.UploadFile(Path.Combine(local, "hello.txt"), remoteName);
				// 19 is the byte count of "hello over the wire", written as UTF-8 with no
				// byte-order mark.
				Assert.Contains(connection.GetFileInfos(), f => f.Name == remoteName && f.Size == 19);

				connection.DownloadFile(Path.Combine(local, "back.txt"), remoteName);
				Assert.Equal("hello over the wire", File.ReadAllText(Path.Combine(local, "back.txt")));

				connection.DeleteFile(remoteName);
				Assert.DoesNotContain(connection.GetFileInfos(), f => f.Name == remoteName);
			}
			finally
			{
				// Closing in finally ends the session even when an assertion fails.
				connection.Close();
			}
		}
	}
}
