using System;

namespace Garvito.FTP.IPC
{
	public delegate void IPCFileDropHandler(object sender, IPCDropEventArgs e);

	/// <summary>
	/// The drop service the running program publishes on the IPC channel "DropServer"
	/// (DropServer.rem). A caller hands it the path of a drop batch folder.
	/// </summary>
	public interface IFTPDropNotification
	{
		event IPCFileDropHandler FileDropped;
		void DropFile(string filePath);
	}
}
