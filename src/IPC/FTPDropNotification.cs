using System;

namespace Garvito.FTP.IPC
{
	/// <summary>
	/// Summary description for FTPDropNotification.
	/// </summary>
	public class FTPDropNotification : MarshalByRefObject, IFTPDropNotification
	{
		private event IPCFileDropHandler _dropHandler;
		
		/// <summary>
		/// Each handler is wrapped in a new delegate; removal still works because delegate equality
		/// compares target and method.
		/// </summary>
		public event IPCFileDropHandler FileDropped
		{
			add
			{
				_dropHandler+=new IPCFileDropHandler(value);
			}
			remove
			{
				_dropHandler-=new IPCFileDropHandler(value);
			}
		}

		/// <summary>
		/// Each subscriber is invoked separately and asynchronously, so a slow or failing handler
		/// does not block the caller or the others.
		/// </summary>
		public void DropFile(string filePath)
		{
			if(_dropHandler != null)
			{
				Delegate[] handlers = _dropHandler.GetInvocationList();
				foreach(IPCFileDropHandler dropHandler in handlers)
				{
					dropHandler.BeginInvoke(this, new IPCDropEventArgs(filePath),new AsyncCallback(DropFileCallBack), null);
				}
			}
		}

		/// <summary>
		/// Returning null gives this remoting object an unlimited lease so it is never collected
		/// while clients hold it.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}

		private void DropFileCallBack(IAsyncResult ar)
		{
			// Retrieve the default deletegate called (used to perform the asynchonous call)
			IPCFileDropHandler dropHandler = ar.AsyncState as IPCFileDropHandler;
			if(dropHandler != null)
			{
				dropHandler.EndInvoke(ar);
			}
		}
	}
}
