using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using log4net;

namespace Garvito.FTP
{
	/// <summary>
	/// Totals the figures of every recorded connection into the summary grid's single row. A
	/// background thread polls the connections while monitoring and posts the totals to the
	/// container's UI thread.
	/// </summary>
	public class Summary
	{
		static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private const int POLL_INTERVAL = 500;

		private ContainerControl _container;
		private UltraDataRow _row;
		private List<ConnectionStatus> _connections = new List<ConnectionStatus>();
		private object _connectionLock = new object();
		private Thread _monitorThread;
		private volatile bool _shutdown;
		private string _lastTotals;

		private delegate void SafeSummaryUpdateRowDelegate(int files, long size, int percent, long bytes, long rate);
		private SafeSummaryUpdateRowDelegate _updateRow;

		public Summary(ContainerControl container)
		{
			_container = container;
			_updateRow = new SafeSummaryUpdateRowDelegate(SafeSummaryUpdateRow);
		}

		/// <summary>
		/// The summary grid row the totals are written to.
		/// </summary>
		public UltraDataRow Row
		{
			get { return _row; }
			set { _row = value; }
		}

		public void RecordConnection(ConnectionStatus connection)
		{
			lock (_connectionLock)
			{
				if (connection != null && !_connections.Contains(connection))
				{
					_connections.Add(connection);
				}
			}
		}

		public void RemoveConnection(ConnectionStatus connection)
		{
			lock (_connectionLock)
			{
				_connections.Remove(connection);
			}
		}

		public void BeginMonitoringFiles()
		{
			if (_monitorThread != null && _monitorThread.IsAlive)
			{
				return;
			}

			_shutdown = false;
			_monitorThread = new Thread(new ThreadStart(MonitorConnections));
			// A background thread never keeps the program alive after the main window closes.
			_monitorThread.IsBackground = true;
			_monitorThread.Start();
		}

		public void EndMonitoringFiles()
		{
			_shutdown = true;

			if (_monitorThread != null && _monitorThread.IsAlive)
			{
				_monitorThread.Join(POLL_INTERVAL);
			}
		}

		private void MonitorConnections()
		{
			while (!_shutdown)
			{
				try
				{
					Thread.Sleep(POLL_INTERVAL);

					if (_shutdown)
					{
						break;
					}

					int files = 0;
					long size = 0;
					long bytes = 0;
					long rate = 0;

					lock (_connectionLock)
					{
						foreach (ConnectionStatus connection in _connections)
						{
							files += connection.Files.Count;
							size += connection.FileSize;
							bytes += connection.BytesTransferred;
							rate += connection.AverageTransferRate;
						}
					}

					// Rounded up and capped, so 1 of 1000 bytes already shows 1 percent.
					int percent = size > 0 ? (int)Math.Min(100d, Math.Ceiling((double)bytes / (double)size * 100)) : 0;

					// Only changed totals are posted, so an idle queue does not repaint the grid.
					string totals = string.Format("{0}/{1}/{2}/{3}/{4}", files, size, percent, bytes, rate);

					if (totals != _lastTotals && _row != null && _container != null && _container.IsHandleCreated)
					{
						// BeginInvoke does not wait, so a UI thread waiting in EndMonitoringFiles
						// cannot deadlock with this thread.
						_container.BeginInvoke(_updateRow, new object[] { files, size, percent, bytes, rate });
						_lastTotals = totals;
					}
				}
				catch (Exception ex)
				{
					if (_log.IsErrorEnabled)
					{
						_log.Error(string.Format("An error occurred updating the transfer summary. Error: {0}.", ex.Message), ex);
					}
				}
			}
		}

		private void SafeSummaryUpdateRow(int files, long size, int percent, long bytes, long rate)
		{
			UltraDataRow row = _row;

			if (row == null)
			{
				return;
			}

			row["Total Files"] = files.ToString();
			// Sizes up to 1 MB show in KB and larger ones in MB, rounded up, as in the connection
			// pane.
			row["Total Size"] = size <= 1048576L
				? string.Format("{0} KB", (long)Math.Ceiling(size / 1024d))
				: string.Format("{0} MB", (long)Math.Ceiling(size / 1048576d));
			row["Total Progress"] = percent;
			row["Bytes Transferred"] = bytes.ToString();
			row["Avg Speed"] = string.Format("{0} kb/sec", rate);
		}
	}
}
