using System;
using System.IO;

namespace Garvito.FTP.Tests
{
	/// <summary>The local servers tests/servers starts, and favourites pointing at them.</summary>
	internal static class TestServers
	{
		public static string User { get { return Environment.GetEnvironmentVariable("TEST_USER"); } }
		public static string Password { get { return Environment.GetEnvironmentVariable("TEST_PASSWORD"); } }
		public static string FtpRoot { get { return Environment.GetEnvironmentVariable("TEST_FTP_ROOT"); } }
		public static string SftpHome { get { return Environment.GetEnvironmentVariable("TEST_SFTP_HOME"); } }

		public static FavoriteSettings Favorite(string name, bool sftp)
		{
			FavoriteSettings f = new FavoriteSettings();
			f.Name = name;
			f.FileOnDiskName = name + ".xml";
			f.Host = "127.0.0.1";
			// int.Parse throws if the chosen port variable is unset or not a number, failing the
			// test before any connection is tried.
			f.Port = int.Parse(Environment.GetEnvironmentVariable(sftp ? "TEST_SFTP_PORT" : "TEST_FTP_PORT"));
			f.UserName = User;
			f.Password = Password;
			f.Protocol = sftp ? "SFTP" : "FTP";
			return f;
		}

		/// <summary>A new empty local folder for one test.</summary>
		public static string NewFolder(string name)
		{
			// A six-hex-digit suffix from a new GUID keeps folders with the same name apart, for
			// example "queue-" followed by six digits.
			string dir = Path.Combine(Path.GetTempPath(), "garvito-tests", name + "-" + Guid.NewGuid().ToString("N").Substring(0, 6));
			Directory.CreateDirectory(dir);
			return dir;
		}
	}
}
