using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EnterpriseDT.Net.Ftp;
using Infragistics.Win.UltraWinDataSource;

namespace Garvito.FTP
{
	/// <summary>
	/// The <see cref="FTPFile"/> class provides the ability to perform FTP actions
	/// on an individual file or group of files contained in a <see cref="FTPFileCollection"/>.
	/// </summary>
	public class FTPFile : IFTPFile, IDisposable
	{
		#region Class Data
		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Static, so this one lock serializes timing and byte-count updates across every FTPFile,
		/// not just this instance. It guards _previousRunTime, _bytesTransferred and _timeElapsed
		/// in Stop and in the progress handler.
		/// </summary>
		private static object _transferLock = new object();
		/// <summary>
		/// Also static, so every property guarded by it contends with the same properties of every
		/// other FTPFile.
		/// </summary>
		private static object _dataLock = new object();

		/// <summary>
		/// Local path to the object.
		/// </summary>
		private string _localPath;
		/// <summary>
		/// Name of the remote file or directory.
		/// </summary>
		private string _remoteName;
		/// <summary>
		/// Full remote path.
		/// </summary>
		private string _remotePath;
		/// <summary>
		/// Remote directory the file is transferring to or from.
		/// </summary>
		private string _remoteDirectory;
		/// <summary>
		/// Total file size.
		/// </summary>
		private long _size;
		/// <summary>
		/// Number of bytes that have been transferred.
		/// </summary>
		private long _bytesTransferred;
		/// <summary>
		/// The amount of time that the transfer has run.
		/// </summary>
		private TimeSpan _timeElapsed;
		/// <summary>
		/// The amount of time that the transfer ran prior to the last stop.
		/// </summary>
		private TimeSpan _previousRunTime;

		protected TransferDirection _direction;
		/// <summary>
		/// This will be trigged while the transfer occurs and will update 
		/// the UI with the number or bytes being transfered.
		/// </summary>
		private BytesTransferredHandler _bytesTransferredStatus;
		// this will be triggered when the transfer is complete
		private FTPFileTransferEventHandler _transferFinishedHandler;
		private FTPFileDecryptedHandler _decrypted;
		/// <summary>
		/// The starting time of the file transfer along an FTP connection.
		/// </summary>
		private DateTime _startTime;
		/// <summary>
		/// Data row contained within the UI displaying the file being transfered.
		/// </summary>
		private UltraDataRow _dataRow;
		/// <summary>
		/// The stopping time of the file transfer along an FTP connection.
		/// </summary>
		private DateTime _stopTime;
		/// <summary>
		/// Message to display when the FTPFile is updated.
		/// </summary>
		private string _statusMessage;
		/// <summary>
		/// Event to capture when a transfer is aborted.
		/// </summary>
		private AbortedHandler _aborted;
		/// <summary>
		/// Event to capture when a transfer is stopped.
		/// </summary>
		private StoppedHandler _stopped;
		/// <summary>
		/// Event to capture when a transfer is restarted.
		/// </summary>
		private RestartedHandler _restarted;
		private DeletedHandler _deleted;
		private MovedHandler _moved;
		/// <summary>
		/// Number of times the file attempted to be transfered already.
		/// </summary>
		private int _transferAttempts;
		/// <summary>
		/// Starting time of the file transfer.
		/// </summary>
		private DateTime _timeStamp;
		/// <summary>
		/// Rate at which the file was transferred in bytes per second.
		/// </summary>
		private long _transferRate;

		/// <summary>
		/// FTP connection.
		/// </summary>
		private SecureFTPConnection _connection;
		/// <summary>
		/// Transfer object containing all the information needed by the
		/// <see cref="TransferHandler"></see>
		/// </summary>
		private TransferObject _transferObject;
		/// <summary>
		/// Current status of the transfer.
		/// </summary>
		private TransferStatus _status = TransferStatus.Waiting;
		/// <summary>
		/// Whether this file is a new file.
		/// </summary>
		private bool _new = true;
		#endregion

		/// <summary>
		/// Only the local path, remote name and direction are set here. RemotePath and
		/// RemoteDirectory stay null and Size stays zero until assigned. Status starts as Waiting
		/// and IsNew starts as true.
		/// </summary>
		public FTPFile(string localPath, string remoteName, TransferDirection direction)
		{
			_localPath = localPath;
			_remoteName = remoteName;
			_direction = direction;
		}

		#region Properties
		public TransferDirection Direction
		{
			get
			{
				return _direction;
			}
		}

		/// <summary>
		/// Local path of the file.
		/// </summary>
		public string LocalPath
		{
			get
			{
				lock (_dataLock)
				{
					return _localPath;
				}
			}
			set
			{
				lock (_dataLock)
				{
					this._localPath = value;
				}
			}
		}

		/// <summary>
		/// Name of the file of directory on the remote server.
		/// </summary>
		public string RemoteName
		{
			get
			{
				lock (_dataLock)
				{
					return _remoteName;
				}
			}
			set
			{
				lock (_dataLock)
				{
					this._remoteName = value;
				}
			}
		}

		/// <summary>
		/// Remote directory this file is transfering along the FTP connection.
		/// </summary>
		public string RemoteDirectory
		{
			get
			{
				lock (_dataLock)
				{
					return _remoteDirectory;
				}
			}
			set
			{
				lock (_dataLock)
				{
					this._remoteDirectory = value;
				}
			}
		}

		/// <summary>
		/// Full remote path for the file being transfered.
		/// </summary>
		public string RemotePath
		{
			get
			{
				lock (_dataLock)
				{
					return _remotePath;
				}
			}
			set
			{
				lock (_dataLock)
				{
					this._remotePath = value;
				}
			}
		}

		/// <summary>
		/// Size, in bytes, of the file being transferred.
		/// </summary>
		public long Size
		{
			get
			{
				lock (_dataLock)
				{
					return _size;
				}
			}
			set
			{
				lock (_dataLock)
				{
					this._size = value;
				}
			}
		}

		/// <summary>
		/// Used to determine when transfer was started, recalculated for restarts.
		/// </summary>
		public DateTime TransferStartTime
		{
			get
			{
				lock (_transferLock)
				{
					return _startTime;
				}
			}
			set
			{
				lock (_transferLock)
				{
					this._startTime = value;
				}
			}
		}

		/// <summary>
		/// Current status of the transfer.  Initial value equals <see cref="TransferStatus.Waiting"/>/
		/// </summary>
		public TransferStatus Status
		{
			get
			{
				lock (_dataLock)
				{
					return _status;
				}
			}
			set
			{
				lock (_dataLock)
				{
					this._status = value;
				}
			}
		}
		/// <summary>
		/// Bytes transferred handler - gets raised during the copy.
		/// </summary>
		public event BytesTransferredHandler BytesTransferredStatus
		{
			// Synchronized on an instance accessor locks on this object. Concurrent subscribe and
			// unsubscribe calls therefore cannot lose a handler in the read, combine and write of
			// the delegate field.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this._bytesTransferredStatus = (BytesTransferredHandler)Delegate.Combine(this._bytesTransferredStatus, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this._bytesTransferredStatus = (BytesTransferredHandler)Delegate.Remove(this._bytesTransferredStatus, value);
			}
		}

		/// <summary>
		/// Transfer finished handler, gets raised when copy is complete.
		/// </summary>
		public event FTPFileTransferEventHandler TransferFinished
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this._transferFinishedHandler = (FTPFileTransferEventHandler)Delegate.Combine(this._transferFinishedHandler, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this._transferFinishedHandler = (FTPFileTransferEventHandler)Delegate.Remove(this._transferFinishedHandler, value);
			}
		}

		/// <summary>
		/// Decryption finished handler, gets raised when decrpytion is complete.
		/// </summary>
		public event FTPFileDecryptedHandler Decrypted
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this._decrypted = (FTPFileDecryptedHandler)Delegate.Combine(this._decrypted, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this._decrypted = (FTPFileDecryptedHandler)Delegate.Remove(this._decrypted, value);
			}
		}

		/// <summary>
		/// Aborted handler, gets whenever the transfer is aborted.
		/// </summary>
		public event AbortedHandler Aborted
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this._aborted = (AbortedHandler)Delegate.Combine(this._aborted, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this._aborted = (AbortedHandler)Delegate.Remove(this._aborted, value);
			}
		}

		/// <summary>
		/// Stopped handler, gets raised whenever the transfer is stopped.
		/// </summary>
		public event StoppedHandler Stopped
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this._stopped = (StoppedHandler)Delegate.Combine(this._stopped, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this._stopped = (StoppedHandler)Delegate.Remove(this._stopped, value);
			}
		}

		/// <summary>
		/// Restarted handler, gets raised whenever the transfer is resumed.
		/// </summary>
		public event RestartedHandler Restarted
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this._restarted = (RestartedHandler)Delegate.Combine(this._restarted, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this._restarted = (RestartedHandler)Delegate.Remove(this._restarted, value);
			}
		}

		/// <summary>
		/// Deleted handler, gets raised when the transfer is deleted.
		/// </summary>
		public event DeletedHandler Deleted
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this._deleted = (DeletedHandler)Delegate.Combine(this._deleted, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this._deleted = (DeletedHandler)Delegate.Remove(this._deleted, value);
			}
		}

		/// <summary>
		/// Moved handler, gets raised when the transfer will change order in
		/// the queue.
		/// </summary>
		public event MovedHandler Moved
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this._moved = (MovedHandler)Delegate.Combine(this._moved, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this._moved = (MovedHandler)Delegate.Remove(this._moved, value);
			}
		}

		/// <summary>
		/// Data row this <see cref="FTPFile"/> object is bound to.
		/// </summary>
		public UltraDataRow DataRow
		{
			get
			{
				lock (_dataLock)
				{
					return _dataRow;
				}
			}
			set
			{
				lock (_dataLock)
				{
					this._dataRow = value;
				}
			}
		}

		/// <summary>
		/// End time of the transfer.
		/// </summary>
		public DateTime TransferEndTime
		{
			get
			{
				lock (_dataLock)
				{
					return _stopTime;
				}
			}
			set
			{
				lock (_dataLock)
				{
					this._stopTime = value;
				}
			}
		}

		/// <summary>
		/// Message that gets set when the status of the <see cref="FTPFile"/>
		/// gets updated.
		/// </summary>
		public string StatusMessage
		{
			get
			{
				return _statusMessage;
			}
			set
			{
				_statusMessage = value;
			}
		}
		
		/// <summary>
		/// Number of times this file transfer has occurred.
		/// </summary>
		public int TransferAttempts
		{
			get
			{
				lock (_dataLock)
				{
					return _transferAttempts;
				}
			}
			set
			{
				lock (_dataLock)
				{
					this._transferAttempts = value;
				}
			}
		}

		/// <summary>
		/// Value of time stamp.
		/// </summary>
		public DateTime TimeStamp
		{
			get
			{
				lock (_dataLock)
				{
					return _timeStamp;
				}
			}
			set
			{
				lock (_dataLock)
				{
					this._timeStamp = value;
				}
			}
		}

		/// <summary>
		/// Value of time elapsed for the file transfer.
		/// </summary>
		public TimeSpan TimeElapsed
		{
			get
			{
				lock (_transferLock)
				{
					return _timeElapsed;
				}
			}
		}

		/// <summary>
		/// Value of bytes transferred for this file.
		/// </summary>
		public long BytesTransferred
		{
			get
			{
				lock (_transferLock)
				{
					return _bytesTransferred;
				}
			}
			set
			{
				lock (_transferLock)
				{
					this._bytesTransferred = value;
				}
			}
		}

		/// <summary>
		/// Tells whether or not this file is a new file.
		/// </summary>
		public bool IsNew
		{
			get
			{
				lock (_dataLock)
				{
					return _new;
				}
			}
			set
			{
				lock (_dataLock)
				{
					this._new = value;
				}
			}
		}

		/// <summary>
		/// Transfer rate for the file.
		/// </summary>
		public long TransferRate
		{
			get
			{
				lock (_dataLock)
				{
					return _transferRate;
				}
			}
			set
			{
				lock (_dataLock)
				{
					this._transferRate = value;
				}
			}
		}

		/// <summary>
		/// <see cref="SecureFTPConnection"/> for this <see cref="FTPFile"/>.
		/// </summary>
		public SecureFTPConnection Connection
		{
			get
			{
				return _connection;
			}
			set
			{
				_connection = value;
			}
		}

		/// <summary>
		/// Transfer object that contains all of the information for a file
		/// transfer.
		/// </summary>
		public TransferObject TransferHandler
		{
			get
			{
				return _transferObject;
			}
			set
			{
				_transferObject = value;
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Notifies decryption listeners without waiting for them. Each handler is queued on the
		/// thread pool, so this returns before any of them run. Handlers that touch Windows Forms
		/// controls must marshal to the UI thread themselves.
		/// </summary>
		public void DecryptionComplete(bool success, string name, string path)
		{
			if (this._decrypted != null)
			{
				// BeginInvoke on a delegate with more than one target throws ArgumentException, so
				// each subscriber is started on its own.
				foreach (System.Delegate del in this._decrypted.GetInvocationList())
				{
					FTPFileDecryptedHandler handler = (FTPFileDecryptedHandler)del;
					if (handler != null)
					{
						handler.BeginInvoke(this, new FTPFileDecryptedEventArgs(success, name, path), new AsyncCallback(this.DecryptedFinishedCallback), handler);
					}
				}
			}
		}
		#endregion

		#region Event Wiring methods
		/// <summary>
		/// Uploaded and Downloaded both feed connection_TransferFinished, so TransferFinished fires
		/// for a completed transfer in either direction. Pair every call with UnHookEvents on the
		/// same connection, or the connection keeps raising into this object.
		/// </summary>
		public void HookEvents(SecureFTPConnection connection)
		{
			connection.BytesTransferred += new BytesTransferredHandler(connection_BytesTransferred);
			connection.Uploaded += new FTPFileTransferEventHandler(connection_TransferFinished);
			connection.Downloaded += new FTPFileTransferEventHandler(connection_TransferFinished);
		}

		public void UnHookEvents(SecureFTPConnection connection)
		{
			// A newly created delegate removes the earlier subscription because delegates compare
			// equal by target and method.
			connection.BytesTransferred -= new BytesTransferredHandler(connection_BytesTransferred);
			connection.Uploaded -= new FTPFileTransferEventHandler(connection_TransferFinished);
			connection.Downloaded -= new FTPFileTransferEventHandler(connection_TransferFinished);
		}
		#endregion

		#region Operation methods
		/// <summary>
		/// Allows the user to abort a transfer.  This method will cause
		/// the current <see cref="Status"/> to equal <see cref=" TransferStatus.Aborted"/>.
		/// </summary>
		public void Abort()
		{
			// Listeners are notified asynchronously. Any exception raised while queuing them is
			// logged and rethrown to the caller.
			try
			{
				if (this._aborted != null)
				{
					foreach (System.Delegate del in _aborted.GetInvocationList())
					{
						AbortedHandler handler = (AbortedHandler)del;
						if (handler != null)
						{
							handler.BeginInvoke(this, new FTPFileActionEventArgs(TransferAction.Abort), new AsyncCallback(this.AbortCallback), handler);
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(string.Format("An error occurred during Abort. Error: {0}.", ex.Message), ex);
				}

				throw;
			}
		}

		/// <summary>
		/// Allows the user to stop a transfer.  This method will cause
		/// the current <see cref="Status"/> to be equal to <see cref="TransferStatus.Stopped"/>.
		/// </summary>
		public void Stop()
		{
			try
			{
				lock (_transferLock)
				{
					// Banks the run time of the segment that is ending, so elapsed time survives
					// the pause. Example: with 20 s banked, a start at 10:00:00 and a stop at
					// 10:00:30, _previousRunTime becomes 50 s.
					_previousRunTime = _previousRunTime.Add(DateTime.Now.Subtract(_startTime));
				}

				if (this._stopped != null)
				{
					foreach (System.Delegate del in _stopped.GetInvocationList())
					{
						StoppedHandler handler = (StoppedHandler)del;
						if (handler != null)
						{
							handler.BeginInvoke(this, new FTPFileActionEventArgs(TransferAction.Stop), new AsyncCallback(this.StopCallback), handler);
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(string.Format("An error occurred during Pause. Error: {0}.", ex.Message), ex);
				}

				throw;
			}
		}

		/// <summary>
		/// Allows the user to restart a transfer from its last <see cref="TransferStatus"/>.
		/// If the previous transfer was <see cref="TransferStatus.Aborted"/> for example, the
		/// file transfer will restart from the beginning and <see cref="BytesTransferred"/> will
		/// equal zero.  However, if the transfer was <see cref="TransferStatus.Stopped"/> then the
		/// file transfer will begin at the point where it stopped.
		/// </summary>
		public void Restart()
		{
			try
			{
				// The start time is reset before listeners are told. Progress reports from the
				// resumed transfer then measure from now and add the banked _previousRunTime, so
				// the paused gap is not counted.
				TransferStartTime = DateTime.Now;
				TimeStamp = DateTime.Now;

				if (this._restarted != null)
				{
					foreach (System.Delegate del in _restarted.GetInvocationList())
					{
						RestartedHandler handler = (RestartedHandler)del;
						if (handler != null)
						{
							handler.BeginInvoke(this, new FTPFileActionEventArgs(TransferAction.Restart), new AsyncCallback(this.RestartCallback), handler);
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(string.Format("An error occurred during Resume. Error: {0}.", ex.Message), ex);
				}

				throw;
			}
		}

		public void Delete()
		{
			try
			{
				// Status is set first, so listeners already see Cancelled when their handlers run.
				Status = TransferStatus.Cancelled;

				if (this._deleted != null)
				{
					foreach (System.Delegate del in _deleted.GetInvocationList())
					{
						DeletedHandler handler = (DeletedHandler)del;
						if (handler != null)
						{
							handler.BeginInvoke(this, new FTPFileActionEventArgs(TransferAction.Delete), new AsyncCallback(this.DeleteCallback), handler);
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(string.Format("An error occurred during Delete. Error: {0}.", ex.Message), ex);
				}

				throw;
			}
		}
		/// <summary>
		/// Moves the file either up or down in the queue.
		/// </summary>
		/// <param name="action">Whether to move the file up or down.</param>
		/// <param name="offset">Number of positions to move the file.</param>
		public void Move(TransferAction action, int offset)
		{
			try
			{
				if (this._moved != null)
				{
					// Unlike the other actions, Move raises its event synchronously on the
					// caller's thread. A handler's exception therefore reaches the catch below,
					// where it is logged and rethrown.
					this._moved(this, new FTPFileMoveEventArgs(action, offset));
				}
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(string.Format("An error occurred during Move. Error: {0}.", ex.Message), ex);
				}

				throw;
			}
		}
		#endregion

		/// <summary>
		/// Removes all event handlers from the <see cref="FTPFile"/>
		/// and unbinds the object from it's data source.
		/// </summary>
		public void Dispose()
		{
			try
			{
				// With every delegate cleared, later notifications find no listeners and do
				// nothing.
				this._bytesTransferredStatus = null;
				this._transferFinishedHandler = null;
				this._decrypted = null;
				this._aborted = null;
				this._stopped = null;
				this._restarted = null;
				this._deleted = null;
				this._moved = null;

				this._dataRow = null;
			}
			catch
			{
			}
		}

		#region Callback methods
		/// <summary>
		/// Ends a handler's asynchronous call. An exception from the handler is logged here, since
		/// rethrown on the pool thread it would end the program.
		/// </summary>
		private static void EndHandlerCall(Action endInvoke)
		{
			try
			{
				endInvoke();
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(ex.Message, ex);
				}
			}
		}

		private void AbortCallback(IAsyncResult ar)
		{
			AbortedHandler handler = ar.AsyncState as AbortedHandler;
			if (handler != null)
			{
				EndHandlerCall(delegate { handler.EndInvoke(ar); });
			}
		}

		private void StopCallback(IAsyncResult ar)
		{
			StoppedHandler handler = ar.AsyncState as StoppedHandler;
			if (handler != null)
			{
				EndHandlerCall(delegate { handler.EndInvoke(ar); });
			}
		}

		private void RestartCallback(IAsyncResult ar)
		{
			RestartedHandler handler = ar.AsyncState as RestartedHandler;
			if (handler != null)
			{
				EndHandlerCall(delegate { handler.EndInvoke(ar); });
			}
		}

		private void DeleteCallback(IAsyncResult ar)
		{
			DeletedHandler handler = ar.AsyncState as DeletedHandler;
			if (handler != null)
			{
				EndHandlerCall(delegate { handler.EndInvoke(ar); });
			}
		}

		private void MoveCallback(IAsyncResult ar)
		{
			MovedHandler handler = ar.AsyncState as MovedHandler;
			if (handler != null)
			{
				handler.EndInvoke(ar);
			}
		}

		private void TransferFinishedCallback(IAsyncResult ar)
		{
			FTPFileTransferEventHandler handler = ar.AsyncState as FTPFileTransferEventHandler;
			if (handler != null)
			{
				EndHandlerCall(delegate { handler.EndInvoke(ar); });
			}
		}

		private void DecryptedFinishedCallback(IAsyncResult ar)
		{
			FTPFileDecryptedHandler handler = ar.AsyncState as FTPFileDecryptedHandler;
			if (handler != null)
			{
				EndHandlerCall(delegate { handler.EndInvoke(ar); });
			}
		}
		#endregion

		/// <summary>
		/// Re-raises the connection's completion as this file's TransferFinished. This FTPFile is
		/// the sender, and the connection's args are passed through unchanged.
		/// </summary>
		private void connection_TransferFinished(object sender, FTPFileTransferEventArgs e)
		{
			if (this._transferFinishedHandler != null)
			{
				foreach (System.Delegate del in this._transferFinishedHandler.GetInvocationList())
				{
					FTPFileTransferEventHandler handler = (FTPFileTransferEventHandler)del;
					if (handler != null)
					{
						handler.BeginInvoke(this, e, new AsyncCallback(this.TransferFinishedCallback), handler);
					}
				}
			}
		}

		private void connection_BytesTransferred(object sender, BytesTransferredEventArgs e)
		{
			lock (_transferLock)
			{
				// Assigned, not added: ByteCount is taken as the running total, so each report
				// replaces the last one.
				_bytesTransferred = e.ByteCount;
				// Elapsed time is the banked time plus the current segment. Example: with 50 s
				// banked, a restart at 10:05:00 and a report at 10:05:12, the result is 62 s.
				_timeElapsed = _previousRunTime.Add(DateTime.Now.Subtract(_startTime));
			}

			BytesTransferredHandler bytesHandler = this._bytesTransferredStatus;
			if (bytesHandler != null)
			{
				// Raised synchronously on the thread that raised the connection's event, so a slow
				// subscriber delays the return to the connection.
				bytesHandler(this, e);
			}
		}
	}
}
