// Stands in for EnterpriseDT's FTP library (edtFTPnet/PRO): the enums, listing entry, sync rules,
// exception, event args/delegates and proxy settings that src/ uses. Written from src/'s callers.
using System;

namespace EnterpriseDT.Net.Ftp
{
	public enum TransferDirection { UPLOAD, DOWNLOAD }
	public enum FileTransferProtocol { FTP, SFTP }
	public enum SecureFTPServerValidationType { None }
	public enum AuthenticationType { Password, UserName_PasswordOrKeyboardInteractive }
	public enum FTPConnectMode { ACTIVE, PASV }
	public enum FTPTransferType { ASCII, BINARY }
	public enum FTPFilterType { Wildcard }

	public class FTPException : Exception
	{
		public FTPException(string message, int replyCode = -1, Exception inner = null) : base(message, inner) { ReplyCode = replyCode; }
		// The server's reply code, or -1 when there was no reply (e.g. the connection failed).
		public int ReplyCode { get; }
	}

	// One entry of a remote listing. Path is the entry's full remote path.
	public class FTPFile
	{
		/// <summary>
		/// The type and raw arguments are dropped here, and this stub has no property for the raw
		/// listing line, unlike edtFTPnet's FTPFile, which keeps it.
		/// </summary>
		public FTPFile(int type, string raw, string name, long size, bool isDir, ref DateTime lastModified)
		{
			Name = name; Size = size; Dir = isDir; LastModified = lastModified;
			Permissions = isDir ? "d---------" : "----------"; // unknown until listed
		}
		public string Name { get; set; }
		public string Path { get; set; }
		public bool Dir { get; set; }
		public long Size { get; set; }
		public DateTime LastModified { get; set; }
		public string Permissions { get; set; }
	}

	public class FTPSyncRules
	{
		public TransferDirection Direction { get; set; }
		public bool TransferNewOnly { get; set; }
		public bool DeleteIfSourceAbsent { get; set; }
		public bool IncludeSubdirectories { get; set; }
		public bool IncludeFilesInFilter { get; set; }
		public FTPFilterType FilterType { get; set; }
		public string FileNameFilter { get; set; }
	}

	public class FTPConnectionEventArgs : EventArgs { }
	public class BytesTransferredEventArgs : EventArgs
	{
		public BytesTransferredEventArgs(long count) { ByteCount = count; }
		public long ByteCount { get; }
	}
	public class FTPFileTransferEventArgs : EventArgs
	{
		public FTPFileTransferEventArgs(Exception ex) { Exception = ex; }
		public bool Succeeded => Exception == null;
		public Exception Exception { get; }
	}
	public class FTPMessageEventArgs : EventArgs
	{
		public FTPMessageEventArgs(string message) { Message = message; }
		public string Message { get; }
	}
	public delegate void FTPConnectionEventHandler(object sender, FTPConnectionEventArgs e);
	public delegate void BytesTransferredHandler(object sender, BytesTransferredEventArgs e);
	public delegate void FTPFileTransferEventHandler(object sender, FTPFileTransferEventArgs e);
	public delegate void FTPMessageHandler(object sender, FTPMessageEventArgs e);
}

namespace EnterpriseDT.Net.Proxy
{
	public enum ProxyType { None, SOCKS4, SOCKS4A, SOCKS5, HTTP }
	public class ProxySettings
	{
		public ProxyType ProxyType { get; set; }
		public string ProxyAddress { get; set; }
		public int ProxyPort { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
	}
}
