using System;
using Garvito.FTP;
using EnterpriseDT.Net.Ftp;

namespace Garvito.FTP
{
	/// <summary>
	/// Custom EventArgs class used for many events in the Queue class
	/// </summary>
	public class TransferCompleteEventArgs : EventArgs
	{
		TransferObject _data;
		TransferDirection _direction;

		/// <summary>
		/// Standard constructor.
		/// </summary>
		/// <param name="direction">The direction of the transfer</param>
		/// <param name="data">TransferObject</param>
		public TransferCompleteEventArgs(TransferDirection direction, TransferObject data)
		{
			_data = data;
			_direction = direction;
		}


		/// <summary>
		/// Returns the TransferObject that the Transfer Complete Event applies to.
		/// </summary>
		public TransferObject Data
		{
			get{ return _data; }
		}

		/// <summary>
		/// The direction of the transfer.
		/// </summary>
		public TransferDirection Direction
		{
			get{ return _direction; }
		}
	}
}
