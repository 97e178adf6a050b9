using System;
using EnterpriseDT.Net.Ftp;


namespace Garvito.FTP
{
	/// <summary>
	/// Create parameterized versions of this object for delegate connection calls.
	/// </summary>
	public class TransferConnectionEventArgs : EventArgs
	{
		private SecureFTPConnection _connection;
		private bool _connected;

		/// <summary>
		/// Initializes a new instance of the TransferConnectionEventArgs class.
		/// </summary>
		/// <param name="connection">The SecureFTPConnection of which to notify the parent.</param>
		/// <param name="connected"> Boolean indicating if the connection was successful.</param>
		public TransferConnectionEventArgs(SecureFTPConnection connection, bool connected)
		{
			_connection = connection;
			_connected = connected;
		}

		/// <summary>
		/// Property to get the SecureFTPConnection object (if the connection was successful).
		/// </summary>
		public SecureFTPConnection Connection
		{
			get
			{
				return _connection;
			}
		}

		/// <summary>
		/// Property to get the indicator if the connection was successful.
		/// </summary>
		public bool Connected
		{
			get
			{
				return _connected;
			}
		}
	}
}
