using System;

namespace Garvito.FTP.IPC
{
	/// <summary>
	/// Summary description for FTPDropNotification.
	/// </summary>
	public class FTPDropNotification : MarshalByRefObject, IFTPDropNotification
	{
		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private event IPCFileDropHandler _dropHandler;
		
		/// <summary>
		/// Each handler is stored as given, so removing the same method detaches it.
		/// </summary>
		public event IPCFileDropHandler FileDropped
		{
			add
			{
				_dropHandler+=value;
			}
			remove
			{
				_dropHandler-=value;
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
					dropHandler.BeginInvoke(this, new IPCDropEventArgs(filePath),new AsyncCallback(DropFileCallBack), dropHandler);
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
				try
				{
					dropHandler.EndInvoke(ar);
				}
				catch(Exception ex)
				{
					if(_log.IsErrorEnabled)
					{
						_log.Error(ex.Message, ex);
					}
				}
			}
		}
	}
}
