using System;

namespace Garvito.FTP.IO
{
	public delegate void FileForTransferHandler(object sender, FileForTransferEventArgs e);
	public delegate void ConnectionErrorHandler(object sender, EventArgs e);
	/// <summary>
	/// Asks the owner for the open connections an upload can go to.
	/// </summary>
	public delegate TransferObjectCollection ConnectionsAvailableHandler(object sender, EventArgs e);
	public delegate void ItemDroppedHandler(object sender, ItemDroppedEventArgs e);
}
