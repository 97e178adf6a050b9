using System;
using System.IO;

namespace Garvito.FTP
{
	/// <summary>
	/// Create an instance of this object to notify the UI of file decryption.
	/// </summary>
	public class FTPFileDecryptedEventArgs: System.EventArgs
	{
		private bool _success;
		private string _name;
		private string _path;

		/// <summary>
		/// Create an instance of this object to notify the UI of file decryption.
		/// </summary>
		/// <param name="success">Indicates if the file was successfully decrypted.</param>
		/// <param name="name">Name of the file.</param>
		/// <param name="path">Path of the file.</param>
		public FTPFileDecryptedEventArgs(bool success, string name, string path) : base()
		{
			_success = success;
			_name = name;
			_path = path;
		}

		/// <summary>
		/// Indicator that the decryption process succeeded.
		/// </summary>
		public bool Succeeded
		{
			get { return _success; }
		}

		/// <summary>
		/// Name of the file.
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// Path to the file.
		/// </summary>
		public string Path
		{
			get { return _path; }
		}
	}
}
