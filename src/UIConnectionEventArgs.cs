/*
 * Event data pairing a connection with a flag for whether it is connected; both are set once in
 * the constructor and exposed read-only.
 */
using System;
using EnterpriseDT.Net.Ftp;

namespace Garvito.FTP
{
	public class UIConnectionEventArgs : EventArgs
	{
		public UIConnectionEventArgs(SecureFTPConnection connection, bool connected)
		{
			_connection = connection;
            _connected = connected;
		}

		public SecureFTPConnection Connection
		{
			get
			{
				return _connection;
			}
		}

		public bool Connected
		{
			get
			{
				return _connected;
			}
 		}
		
		private SecureFTPConnection _connection;
        private bool _connected;
	}
}
