using System;

namespace Garvito.FTP
{
    /// <summary>
    /// Provides information for when a file is dropped onto a FTP list
    /// via inter process communication.
    /// </summary>
    public class IPCDropEventArgs : EventArgs
    {
        #region Constructor(s)

        /// <summary>
        /// Creates a new IPCDropEventArgs object by passing in the
        /// file path.
        /// </summary>
        /// <param name="filePath">Full path of the file being uploaded.</param>
        public IPCDropEventArgs(string filePath)
        {
            _filePath = filePath;
        }

        #endregion

        #region Variables

        private string _filePath;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the file path.
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
        }

        #endregion


    }
}
