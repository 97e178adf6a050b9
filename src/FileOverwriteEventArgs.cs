using System;

namespace Garvito.FTP
{
	/// <summary>
	/// Names the file already at the target and the file that would replace it.
	/// </summary>
	public class FileOverwriteEventArgs : EventArgs
	{
		private string _existingFile;
		private string _newFile;

		public FileOverwriteEventArgs(string existingFile, string newFile)
		{
			_existingFile = existingFile;
			_newFile = newFile;
		}

		public string ExistingFile
		{
			get { return _existingFile; }
		}

		public string NewFile
		{
			get { return _newFile; }
		}
	}
}
