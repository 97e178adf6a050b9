/*
 * Round-trips jobs through Job.Save and Job.Load and runs the reloaded copies against the test FTP
 * server, then checks the files on the server root or in the local folders. Each run test first
 * saves the jobfav favourite, because jobfav.xml is named by a receive location or by the transfer
 * items to find the server. JobManagerTests reuses JobPath to find saved jobs.
 */
using System;
using System.IO;
using EnterpriseDT.Net.Ftp;
using Garvito.FTP.Jobs;
using Xunit;

namespace Garvito.FTP.Tests
{
	public class JobTests
	{
		// Where Job.Save and Program look for a job named name.
		internal static string JobPath(string name)
		{
			// The folder is the parent of the Personal folder, then .ftpclient, then the
			// JobDirectory setting, joined by plain concatenation. The setting therefore needs a
			// leading and a trailing separator for the name to join correctly. The folder is
			// created so the path can be used even before any save.
			string dir = Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.Personal)) + @"\.ftpclient" + new Garvito.FTP.Client.Properties.Settings().JobDirectory;
			Directory.CreateDirectory(dir);
			return dir + name + ".xml";
		}

		static string NewRemoteFolder(string name)
		{
			// A six-character hex suffix from a new GUID keeps each run's remote folder apart from
			// folders left on the server root by earlier runs.
			string remote = "/" + name + "-" + Guid.NewGuid().ToString("N").Substring(0, 6);
			Directory.CreateDirectory(TestServers.FtpRoot + remote);
			return remote;
		}

		static Job SaveAndLoad(Job job)
		{
			job.Save();
			// The job is loaded from the path Save wrote to, so the test runs the reloaded copy
			// and exercises serialization too.
			Job loaded = Job.Load(JobPath(job.Name));
			Assert.NotNull(loaded);
			return loaded;
		}

		[Fact]
		public void UploadJobSavedLoadedAndRunPutsFileAndFolderOnServerAndLogs()
		{
			TestServers.Favorite("jobfav", false).Save();
			string local = TestServers.NewFolder("jobup");
			File.WriteAllText(Path.Combine(local, "one.txt"), "one");
			Directory.CreateDirectory(Path.Combine(local, "folder"));
			File.WriteAllText(Path.Combine(local, "folder", "two.txt"), "two");
			string remote = NewRemoteFolder("jobup");

			Job job = new Job();
			job.Name = "UploadTest";
			job.TransferDirection = TransferDirection.UPLOAD;
			job.TransferItems.Add(Path.Combine(local, "one.txt"), "");
			job.TransferItems.Add(Path.Combine(local, "folder"), "");
			job.ReceiveLocations.Add(remote, "jobfav.xml");
			SaveAndLoad(job).Run();

			Assert.Equal("one", File.ReadAllText(TestServers.FtpRoot + remote + "/one.txt"));
			Assert.Equal("two", File.ReadAllText(TestServers.FtpRoot + remote + "/folder/two.txt"));
			// The transfer log is read from a logs folder relative to the working directory, in a
			// file named after the job followed by TransferLog.txt.
			string log = File.ReadAllText(Path.Combine("logs", "UploadTestTransferLog.txt"));
			Assert.Contains("Transfer from - " + Path.Combine(local, "one.txt"), log);
		}

		[Fact]
		public void DownloadJobBringsFileAndFolderIntoLocalFolder()
		{
			TestServers.Favorite("jobfav", false).Save();
			string remote = NewRemoteFolder("jobdown");
			File.WriteAllText(TestServers.FtpRoot + remote + "/one.txt", "one");
			Directory.CreateDirectory(TestServers.FtpRoot + remote + "/folder");
			File.WriteAllText(TestServers.FtpRoot + remote + "/folder/two.txt", "two");
			string local = TestServers.NewFolder("jobdown");

			Job job = new Job();
			job.Name = "DownloadTest";
			job.TransferDirection = TransferDirection.DOWNLOAD;
			// For a download, the favourite goes with each server item, and the local receive
			// location has an empty value.
			job.TransferItems.Add(remote + "/one.txt", "jobfav.xml");
			job.TransferItems.Add(remote + "/folder", "jobfav.xml");
			job.ReceiveLocations.Add(local, "");
			SaveAndLoad(job).Run();

			Assert.Equal("one", File.ReadAllText(Path.Combine(local, "one.txt")));
			Assert.Equal("two", File.ReadAllText(Path.Combine(local, "folder", "two.txt")));
		}

		[Fact]
		public void MirrorJobWithDeletedRemovesServerFileGoneLocally()
		{
			TestServers.Favorite("jobfav", false).Save();
			string local = TestServers.NewFolder("mirror");
			File.WriteAllText(Path.Combine(local, "kept.txt"), "kept");
			string remote = NewRemoteFolder("mirror");
			File.WriteAllText(TestServers.FtpRoot + remote + "/gone.txt", "gone");

			Job job = new Job();
			job.Name = "MirrorTest";
			job.TransferDirection = TransferDirection.UPLOAD;
			// Mirror is set with both added and deleted. kept.txt must be uploaded, and gone.txt,
			// which is on the server but not in the local folder, must be deleted.
			job.MirrorFileAdded = true;
			job.MirrorFileDeleted = true;
			job.TransferItems.Add(local, "");
			job.ReceiveLocations.Add(remote, "jobfav.xml");
			SaveAndLoad(job).Run();

			Assert.True(File.Exists(TestServers.FtpRoot + remote + "/kept.txt"));
			Assert.False(File.Exists(TestServers.FtpRoot + remote + "/gone.txt"));
		}

		[Fact]
		public void LoadOfMissingJobGivesNull()
		{
			// Load of a job that has no file returns null instead of throwing.
			Assert.Null(Job.Load(JobPath("NoSuchJob")));
		}
	}
}
