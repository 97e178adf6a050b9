using System;

namespace Garvito.FTP
{
	/// <summary>
	/// Event args that let's you know which file is being moved and its 
	/// new position
	/// </summary>
	public class FTPFileMoveEventArgs : EventArgs
	{
		TransferAction _action;
		int _offset;

		/// <summary>
		/// Values are fixed at construction and read-only afterwards, so every handler of one Move
		/// call sees the same action and offset.
		/// </summary>
		public FTPFileMoveEventArgs(TransferAction action, int offset)
		{
			this._action = action;
			this._offset = offset;
		}

		/// <summary>
		/// Direction this file is being moved.
		/// </summary>
		public TransferAction Action
		{
			get
			{
				return this._action;
			}
		}

		/// <summary>
		/// Offset that this file is being moved.
		/// </summary>
		public int Offset
		{
			get
			{
				return this._offset;
			}
		}
	}
}
