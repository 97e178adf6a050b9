using EnterpriseDT.Net.Ftp;

namespace Garvito.FTP
{
	/// <summary>
	/// An FTP file entry that always has the download direction. The parameterless constructor
	/// leaves the local path and remote name null.
	/// </summary>
	public class DownloadFile : FTPFile
	{
		public DownloadFile() : this(null, null)
		{
		}

		public DownloadFile(string localPath, string remoteName) : base(localPath, remoteName, TransferDirection.DOWNLOAD)
		{
		}
	}
}
