// Does the part of the Windows Explorer drop extension: tells the running program that a drag from
// one of its server tabs was dropped, as the batch folder now in the target folder.
// Usage: mono DropCaller.exe <targetFolder>/<batchFolder>
using System;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using Garvito.FTP.IPC;

static class DropCaller
{
	static void Main(string[] args)
	{
		ChannelServices.RegisterChannel(new IpcClientChannel(), false);
		IFTPDropNotification drop = (IFTPDropNotification)Activator.GetObject(typeof(IFTPDropNotification), "ipc://DropServer/DropServer.rem");
		drop.DropFile(args[0]);
	}
}
