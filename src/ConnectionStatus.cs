/*
 * Tracks the progress of one host's file queue and shows it in a grid row. Callers add files with
 * RecordQueuedFile and take them out with RemoveQueuedFile, which folds a finished file's bytes
 * and time into stored totals. BeginMonitoringFiles starts a background thread that wakes every
 * 250 ms. Each time it adds the stored totals to the live counts of the queued files, works out
 * percent done, average speed and time left, and has the UI thread of Container write them to the
 * row. EndMonitoringFiles stops the thread, and Container must be set before monitoring starts.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDataSource;
using log4net;

namespace Garvito.FTP
{
	public class ConnectionStatus
	{
		private string _host;
		private UltraDataRow _dataRow;
		private long _bytesTransferred = 0;
		/// <summary>
		/// Bytes of files already taken out of the queue; each monitor tick starts its byte count
		/// from this value.
		/// </summary>
		private long _storedBytesTransferred = 0;
		/// <summary>
		/// Written by the monitor with the bytes still outstanding across the queued files, not
		/// their full size, and shown in the Total File Size column.
		/// </summary>
		private long _totalFileSize = 0;
		/// <summary>
		/// Sum of the sizes of the files queued in the current batch; it is the denominator of the
		/// percentage.
		/// </summary>
		private long _storedFileSize = 0;
		private int _percentComplete = 0;
		private long _avgTransferRate = 0;
		private long _timeRemaining = 0;
		private ContainerControl _container;
		private SafeConnectionUpdateRowDelegate _safeUpdateConnectionStats;
		private bool _shutdown = false;
		private Thread _monitorThread = null;
		/// <summary>
		/// Running sum of the rates of transferring files, added once per tick; dividing it by
		/// _cycles gives the average speed.
		/// </summary>
		private long _batchTotalTransfer = 0;
		private long _cycles = 0;
		private FTPFileCollection _files = new FTPFileCollection();
		private TimeSpan _elapsedTime = new TimeSpan();
		private TimeSpan _currentElapsedTime = new TimeSpan();
		/// <summary>
		/// Set when the queue empties so the monitor runs one more tick and pushes zeroed values to
		/// the row, even though nothing is outstanding.
		/// </summary>
		private bool _clearStatusValues = false;
		private static readonly log4net.ILog _log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		
		// Delegate class that allows updates from multiple threads.
		private delegate void SafeConnectionUpdateRowDelegate();
		/// <summary>
		/// These locks are static, so every ConnectionStatus instance contends on the same ones.
		/// </summary>
		private static object _fileLock = new object();
		private static object _dataLock = new object();
		private static object _shutdownLock = new object();

		public ConnectionStatus(string host)
		{
			_host = host;
			_safeUpdateConnectionStats = new SafeConnectionUpdateRowDelegate(this.SafeConnectionUpdateRow);
		}

		private bool ShuttingDown
		{
			get
			{
				bool value;
				lock(_shutdownLock)
				{
					value = _shutdown;
				}
				return value;
			}
			set
			{
				lock(_shutdownLock)
				{
					_shutdown = value;
				}
			}
		}

		public string Host
		{
			get
			{
				return _host;
			}
		}

		public UltraDataRow Row
		{
			set
			{
				_dataRow = value;
			}
			get
			{
				return _dataRow;
			}
		}

		public long FileSize
		{
			get
			{
				long size;
				lock(_dataLock)
				{
					size = _storedFileSize;
				}
				return size;
			}
			set
			{
				lock(_dataLock)
				{
					_storedFileSize = value;
				}
			}
		}

		public long InTransferFileSize
		{
			get
			{
				long size;
				lock(_dataLock)
				{
					size = _totalFileSize;
				}
				return size;
			}
			set
			{
				lock(_dataLock)
				{
					_totalFileSize = value;
				}
			}
		}

		public long BytesTransferred
		{
			get
			{
				long transferred;
				lock(_dataLock)
				{
					transferred = _bytesTransferred;
				}
				return transferred;
			}
			set
			{
				lock(_dataLock)
				{
					_bytesTransferred = value;
				}
			}
		}

		public int PercentComplete
		{
			get
			{
				return _percentComplete;
			}
			set
			{
				_percentComplete = value;
			}
		}

		public ContainerControl Container
		{
			set
			{
				_container = value;
			}
			get
			{
				return _container;
			}
		}
		
		public long AverageTransferRate
		{
			get
			{
				return _avgTransferRate;
			}
		}

		public long TimeRemaining
		{
			get
			{
				return _timeRemaining;
			}
		}

		public FTPFileCollection Files
		{
			get
			{
				FTPFileCollection files;
				lock(_fileLock)
				{
					files = _files;
				}
				return files;
			}
			set
			{
				lock(_fileLock)
				{
					_files = value;
				}
			}
		}

		public TimeSpan ElapsedTime
		{
			get
			{
				return _currentElapsedTime;
			}
		}

		public void RecordQueuedFile(FTPFile file)
		{
			Files.Add(file);
			// Grows the batch total that the monitor uses as the percentage denominator.
			_storedFileSize += file.Size;
		}

		/// <summary>
		/// When a finished file leaves the queue, its progress moves from the live per-file count
		/// into the stored totals, so the overall figures do not drop.
		/// </summary>
		public void RemoveQueuedFile(FTPFile file)
		{
			Files.Remove(file);
			// File was cancelled, removed or skipped, do not add its progress to our files
			if (file.Status == TransferStatus.Cancelled ||
				file.Status == TransferStatus.Deleted ||
				file.Status == TransferStatus.Aborted ||
				file.Status == TransferStatus.Skipped) 
			{
				// A cancelled, deleted, aborted or skipped file leaves the batch size; when other
				// files remain, the else branch adds back the bytes subtracted here, so the stored
				// byte count ends unchanged.
				_storedFileSize -= file.Size;
				_storedBytesTransferred -= file.BytesTransferred;
			}
			// If we have no files queued, 
			if (Files.Count == 0) 
			{
				// Clear values
				_storedFileSize = 0;
				_storedBytesTransferred = 0;
				_elapsedTime = new TimeSpan();
				// Clear our average transfer rate
				_batchTotalTransfer = 0;
				_cycles = 0;
				// Ask our monitoring thread to clear statistics (at the end of batch)
				_clearStatusValues = true;
			}
			else
			{
				_storedBytesTransferred += file.BytesTransferred;
				// Elapsed time of removed files accumulates so that ElapsedTime covers the whole
				// batch.
				_elapsedTime = _elapsedTime.Add(file.TimeElapsed);
			}
		}

		public void BeginMonitoringFiles()
		{
			// Starting while the thread still runs does nothing; the flag is reset before a new
			// thread starts so an earlier EndMonitoringFiles does not stop it at once.
			if (_monitorThread != null && _monitorThread.IsAlive)
			{
				return;
			}

			ShuttingDown = false;
			_monitorThread = new Thread(new ThreadStart(this.MonitorFiles));
			_monitorThread.Start();
		}

		public void EndMonitoringFiles()
		{
			ShuttingDown = true;
			// Waits up to 500 ms, two of the loop's sleep intervals, for the thread to see the
			// flag before aborting it.
			if(_monitorThread != null && !_monitorThread.Join(500))
			{
				_monitorThread.Abort();
			}
		}
		
		/// <summary>
		/// Runs on the UI thread through Container.Invoke and copies the values the monitor just
		/// published into the row; it does nothing while Row is unset.
		/// </summary>
		private void SafeConnectionUpdateRow()
		{
			if(_dataRow != null)
			{
				_dataRow["Total Progress"] = this.PercentComplete;
				_dataRow["Avg Speed"] = string.Format("{0} kb/sec", _avgTransferRate);
				_dataRow["Bytes Transferred"] = this.BytesTransferred;
				
				// Sizes up to 1 MiB show in KB and larger ones in MB, both rounded up: 1,048,576
				// bytes shows as 1024 KB, and 1,500,000 bytes as 2 MB.
				if (this.InTransferFileSize <= 1048576L)
				{
					_dataRow["Total File Size"] = 
						string.Format("{0} KB", (long) System.Math.Ceiling(InTransferFileSize / 1024d)); 
				}
				else
				{
					_dataRow["Total File Size"] = 
						string.Format("{0} MB", (long) System.Math.Ceiling(InTransferFileSize / 1048576d));
				}
				// Anything over 60 seconds shows as minutes to one decimal, so 90 gives 1.5 mins
				// while 60 stays 60 secs.
				if (_timeRemaining > 60) 
				{
					_dataRow["Time Remaining"] = string.Format("{0} mins", decimal.Round((decimal)(_timeRemaining/60d),1));
				}
				else
				{
					_dataRow["Time Remaining"] =  string.Format("{0} secs", _timeRemaining);
				}
			}
		}
		
		private void MonitorFiles()
		{
			// This check sits outside the loop's handler, so a missing Container ends the thread
			// without logging.
			if(_container == null)
			{
				throw new Exception("Container cannot be null when starting the monitor process.");
			}

			while(true)
			{
				try
				{
					// Because the sleep comes before the check, a shutdown request is seen within
					// about one 250 ms interval.
					Thread.Sleep(250);
					if(this.ShuttingDown)
					{
						break;
					}
				
					// Bytes start from the removed files' total and elapsed time from their total;
					// the live counts of queued files are added below.
					long bytesTransferred = _storedBytesTransferred;
					long inTransferFileSize = 0;							
					long avgTransferRate = 0;					
					long timeToTransfer = 0;					
					int percentComplete = 0;
					TimeSpan elapsedTime = _elapsedTime;
					// The sum runs over an array copy of the queue rather than the live list.
					FTPFile[] files = new FTPFile[this.Files.Count];
					this.Files.CopyTo(files, 0);
				
					foreach(FTPFile file in files)
					{
						if(file != null)
						{
							bytesTransferred += file.BytesTransferred;
							// A 10,000 byte file with 4,000 sent adds 4,000 to the bytes sent and
							// 6,000 to what remains.
							inTransferFileSize += file.Size - file.BytesTransferred;
							if(file.Status == TransferStatus.Transferring)
							{
								elapsedTime = elapsedTime.Add(file.TimeElapsed);								
								// Each transferring file's rate is added on every tick, and the
								// division by _cycles below turns the growing sum into a per-tick
								// average.
								_batchTotalTransfer += file.TransferRate;
							}
						}
					}

					// Figures update only while bytes remain or a clear was requested; once
					// everything is sent, the row keeps its last values.
					if(inTransferFileSize != 0 || _clearStatusValues)
					{
						// We are transferring files ...
						_cycles += 1;
						if(_cycles != 0)
						{ 
							// For example, a sum of 300 over 3 ticks gives 100, shown as kb/sec.
							avgTransferRate = (long) System.Math.Ceiling((double)_batchTotalTransfer/(double)_cycles);
						}
						if(avgTransferRate !=0)
						{
							long fileSizeInKB = (long) System.Math.Ceiling(inTransferFileSize / 1024d);
							// Time left is the remaining KB divided by that speed, rounded up:
							// 204,800 bytes left is 200 KB, which at 100 gives 2 secs.
							timeToTransfer = (long) System.Math.Ceiling ((double)fileSizeInKB/(double)avgTransferRate);
						}

						if(_storedFileSize != 0)
						{
							// Percent of the batch done, rounded up: 512 of 2,048 bytes gives 25.
							percentComplete = (int) System.Math.Ceiling((double)bytesTransferred/(double)_storedFileSize*100);
						}
						// Assign these calculated values to the public properties.
						_percentComplete = percentComplete;
						_avgTransferRate = avgTransferRate;
						_timeRemaining = timeToTransfer;
						this.InTransferFileSize = inTransferFileSize;
						this.BytesTransferred = bytesTransferred;
						// Every value is stored before the UI-thread call below, which reads them
						// back through the properties and fields.
						_currentElapsedTime = elapsedTime;

						// Update the data rows.
						_container.Invoke(_safeUpdateConnectionStats);
					
						// Clear our transfer rate values if need be
						if (_clearStatusValues)
						{
							_clearStatusValues = false;
						}
					}
				}
				catch(Exception ex)
				{
					// An error in one tick is logged, and the loop carries on with the next tick.
					if(_log.IsErrorEnabled)
					{
						_log.Error(ex.Message, ex);
					}
				}
			}
		}
	}
}
