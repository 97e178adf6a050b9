using System;
using EnterpriseDT.Net.Ftp;

namespace Garvito.FTP
{
    /// <summary>
    /// Passes the action to an FTP Log FTPFileAction event.
    /// </summary>
    public class FTPFileActionEventArgs : EventArgs
    {
        #region Variables

        private TransferAction _action;

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Creates a new FTPFileActionEventArgs object, passing in the file action.
        /// </summary>
        /// <param name="action"></param>
        public FTPFileActionEventArgs(TransferAction action)
        {
            this._action = action;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the file action.
        /// </summary>
        public TransferAction Action
        {
            get { return _action; }
        }

        #endregion
    }
}
