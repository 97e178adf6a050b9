using EnterpriseDT.Net.Ftp;


namespace Garvito.FTP
{
	/// <summary>
	/// An FTP file entry that always has the upload direction. The parameterless constructor leaves
	/// the local path and remote name null.
	/// </summary>
	public class UploadFile : FTPFile
	{
		/// <summary>
		/// Initializes a new instance of the UploadFile class.
		/// </summary>
		public UploadFile() : this(null, null)
		{
		}
		/// <summary>
		/// Initializes a new instance of the UploadFile class.
		/// </summary>
		/// <param name="localPath">The local path of the file.</param>
		/// <param name="remoteName">The remote name of the file.</param>
		public UploadFile(string localPath, string remoteName) : base(localPath, remoteName, TransferDirection.UPLOAD)
		{
			// The direction is set again here even though the base constructor was already given
			// UPLOAD.
			this._direction = TransferDirection.UPLOAD;
		}
	}
}
