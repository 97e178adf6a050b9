using System;

namespace Garvito.FTP.Shell
{
	/// <summary>
	/// A file system location handed to the shell with a drag: the drop batch folder that
	/// Explorer receives as the dropped item.
	/// </summary>
	[Serializable]
	public class ShellItem
	{
		private string _path;

		public ShellItem(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			_path = path;
		}

		/// <summary>
		/// Full path of the item.
		/// </summary>
		public string Path
		{
			get { return _path; }
		}
	}
}
