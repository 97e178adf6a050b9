using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;
using System.Configuration;
using System.Diagnostics;
using Microsoft.Win32;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using log4net;
using EnterpriseDT.Net.Ftp;
using Garvito.FTP.Client;
using Garvito.FTP.IO;

namespace Garvito.FTP
{
    /// <summary>
    /// The TransferQueue is the main component that handles uploads and downloads
    /// </summary>
    public class TransferQueue : IDisposable
    {
        #region Members

        Infragistics.Win.UltraWinDataSource.UltraDataSource _queueDataSource;
        Infragistics.Win.UltraWinDataSource.UltraDataSource _connectionDataSource;
        Infragistics.Win.UltraWinDataSource.UltraDataSource _summaryDataSource;
        Infragistics.Win.UltraWinDataSource.UltraDataSource _errorDataSource;

        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static readonly ILog _transferLog = LogManager.GetLogger("Garvito.FTP.Transfers");

        private ContainerControl _container;
        private GlobalConnectionManager _connectionManager;
        private bool _shutdown = false;

        private static Object _shutdownLock = new Object();
        private static Object _fileLock = new Object();
        private static Object _filesInTransferLock = new Object();
        private static Object _dataLock = new Object();
        private static Object _connectionLock = new Object();
        private static Object _fileCountLock = new Object();
        private static Object _fileSizeLock = new Object();
        private static Object _reorderQueueLock = new Object();
        private static Object _pauseQueueLock = new Object();
        private static Object _userInputPromptLock = new Object();
        private static Object _removeFilesLock = new Object();

        /// <summary>
        /// Event to handle when the transfer queue encounters an error with a specific file transfer
        /// </summary>
        public event TransferErrorHandler TransferError
        {
            add { _transferError += value; }
            remove { _transferError -= value; }
        }
        private event TransferErrorHandler _transferError;

        /// <summary>
        /// Event to handle when a file exists for an upload or download and 
        /// the transfer settings is set to Prompt
        /// </summary>
        public event NeedOverwriteDialogHandler NeedOverwriteDialog
        {
            add { _overwriteDialog += value; }
            remove { _overwriteDialog -= value; }
        }
        private event NeedOverwriteDialogHandler _overwriteDialog;

        private Thread _monitorThread;
        private Dictionary<SecureFTPConnection, ConnectionStatus> _connectionList = new Dictionary<SecureFTPConnection, ConnectionStatus>();
        private Summary _summaryHandler;

        private int _maxConnections;
        private bool _reorderingQueue;
        private bool _pauseQueue;
        private bool _promptingForUserInput;
        private bool _removeFilesFromQueue;

        #region Delegates

        private delegate void SafeQueueInsertRowDelegate(FTPFile file, SecureFTPConnection connection);
        private SafeQueueInsertRowDelegate _queueInsertRow;
        private delegate void SafeQueueUpdateRowStatusDelegate(FTPFile file);
        private SafeQueueUpdateRowStatusDelegate _queueUpdateRowStatus;
        private delegate void SafeQueueUpdateRowDelegate(FTPFile file, BytesTransferredEventArgs e);
        private SafeQueueUpdateRowDelegate _queueUpdateRow;
        private delegate void SafeQueueRemoveRowDelegate(FTPFile file);
        private SafeQueueRemoveRowDelegate _queueRemoveRow;

        private delegate void SafeErrorInsertRowDelegate(FTPFile file);
        private SafeErrorInsertRowDelegate _errorInsertRow;
        private delegate void SafeErrorRemoveRowDelegate(FTPFile file);
        private SafeErrorRemoveRowDelegate _errorRemoveRow;

        private delegate void SafeConnectionInsertRowDelegate(ConnectionStatus connection);
        private SafeConnectionInsertRowDelegate _connectionInsertRow;
        private delegate void SafeConnectionRemoveRowDelegate(ConnectionStatus connection);
        private SafeConnectionRemoveRowDelegate _connectionRemoveRow;
        private delegate void SafeQueueUpdateFileCountDelegate();

        #endregion

        // PGP Encryption Members: each file's own thread, so aborting one file ends only its own
        private Hashtable _encryptThreads = Hashtable.Synchronized(new Hashtable());
        private Hashtable _decryptThreads = Hashtable.Synchronized(new Hashtable());

        #endregion

        #region Constructors/Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">The form acting as the container</param>
        /// <param name="connectionManager">Connection manager</param>
        public TransferQueue(ContainerControl container, GlobalConnectionManager connectionManager)
        {
            _container = container;
            _connectionManager = connectionManager;
            _summaryHandler = new Summary(container);

            connectionManager.NewUIConnection += new NewUIConnectionHandler(connectionManager_NewUIConnection);
            connectionManager.UIConnectionClosed += new UIConnectionClosedHandler(connectionManager_UIConnectionClosed);

            _queueInsertRow = new SafeQueueInsertRowDelegate(SafeQueueInsertRow);
            _queueUpdateRowStatus = new SafeQueueUpdateRowStatusDelegate(SafeQueueUpdateRowStatus);
            _queueUpdateRow = new SafeQueueUpdateRowDelegate(SafeQueueUpdateRow);
            _queueRemoveRow = new SafeQueueRemoveRowDelegate(SafeQueueRemoveRow);

            _errorInsertRow = new SafeErrorInsertRowDelegate(SafeErrorInsertRow);
            _errorRemoveRow = new SafeErrorRemoveRowDelegate(SafeErrorRemoveRow);

            _connectionInsertRow = new SafeConnectionInsertRowDelegate(SafeConnectionInsertRow);
            _connectionRemoveRow = new SafeConnectionRemoveRowDelegate(SafeConnectionRemoveRow);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Bool indicating someone is being prompted for user input
        /// </summary>
        private bool PromptingForUserInput
        {
            get
            {
                lock (_userInputPromptLock)
                {
                    return _promptingForUserInput;
                }
            }
            set
            {
                lock (_userInputPromptLock)
                {
                    _promptingForUserInput = value;
                }
            }
        }

        /// <summary>
        /// Returns the connection list
        /// </summary>
        private Dictionary<SecureFTPConnection, ConnectionStatus> Connections
        {
            get
            {
                lock (_connectionLock)
                {
                    return _connectionList;
                }
            }
            set
            {
                lock (_connectionLock)
                {
                    _connectionList = value;
                }
            }
        }

        /// <summary>
        /// Property representing whether or not the transfer queue has 
        /// been disposed of
        /// </summary>
        private bool ShuttingDown
        {
            get
            {
                lock (_shutdownLock)
                {
                    return _shutdown;
                }
            }
            set
            {
                lock (_shutdownLock)
                {
                    _shutdown = value;
                }
            }
        }

        /// <summary>
        /// Property representing whether or not the queue is being reordered
        /// </summary>
        private bool ReorderingQueue
        {
            get
            {
                lock (_reorderQueueLock)
                {
                    return _reorderingQueue;
                }
            }
            set
            {
                lock (_reorderQueueLock)
                {
                    _reorderingQueue = value;
                }
            }
        }

        /// <summary>
        /// Property representing whether or not all files are being removed from the queue
        /// </summary>
        private bool RemoveAllFilesFromQueue
        {
            get
            {
                lock (_removeFilesLock)
                {
                    return _removeFilesFromQueue;
                }
            }
            set
            {
                lock (_removeFilesLock)
                {
                    _removeFilesFromQueue = value;
                }
            }
        }

        /// <summary>
        /// DataSource for the Files uploading/downloading
        /// </summary>
        public Infragistics.Win.UltraWinDataSource.UltraDataSource QueueDataSource
        {
            get
            {
                lock (_dataLock)
                {
                    return _queueDataSource;
                }
            }
            set
            {
                lock (_dataLock)
                {
                    _queueDataSource = value;
                }
            }
        }

        /// <summary>
        /// DataSource for the Connections
        /// </summary>
        public Infragistics.Win.UltraWinDataSource.UltraDataSource ConnectionDataSource
        {
            get
            {
                lock (_dataLock)
                {
                    return _connectionDataSource;
                }
            }
            set
            {
                lock (_dataLock)
                {
                    _connectionDataSource = value;
                }
            }
        }

        /// <summary>
        /// DataSource to display summary information
        /// </summary>
        public Infragistics.Win.UltraWinDataSource.UltraDataSource SummaryDataSource
        {
            get
            {
                lock (_dataLock)
                {
                    return _summaryDataSource;
                }
            }
            set
            {
                lock (_dataLock)
                {
                    _summaryDataSource = value;

                    // The summary source must already contain at least one row; row 0 is handed to
                    // the summary handler.
                    if (_summaryDataSource != null)
                        _summaryHandler.Row = _summaryDataSource.Rows[0];
                }
            }
        }

        /// <summary>
        /// DataSource for the Error dialog
        /// </summary>
        public Infragistics.Win.UltraWinDataSource.UltraDataSource ErrorDataSource
        {
            get
            {
                lock (_dataLock)
                {
                    return _errorDataSource;
                }
            }
            set
            {
                lock (_dataLock)
                {
                    _errorDataSource = value;
                }
            }
        }

        /// <summary>
        /// Property for the connection manager
        /// </summary>
        public GlobalConnectionManager ConnectionManager
        {
            get { return _connectionManager; }
        }

        /// <summary>
        /// Property for maximum amount of connections allowed per host
        /// </summary>
        public int MaxConnections
        {
            get { return _maxConnections; }
            set { _maxConnections = value; }
        }

        /// <summary>
        /// Property indicating whether the queue is paused or not
        /// </summary>
        public bool Paused
        {
            get
            {
                lock (_pauseQueueLock)
                {
                    return _pauseQueue;
                }
            }
            set
            {
                lock (_pauseQueueLock)
                {
                    _pauseQueue = value;
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Dispose method
        /// </summary>
        public void Dispose()
        {
            this.ShuttingDown = true;
            EndMonitoringFiles();
        }

        /// <summary>
        /// Method to add a file to the upload/download queue
        /// </summary>
        /// <param name="file">file to be uploaded/downloaded</param>
        /// <param name="connection">Connection on which to perform upload/download</param>
        public void AddFileToQueue(FTPFile file, SecureFTPConnection connection)
        {
            // New files are dropped while the queue is being cleared.
            if (RemoveAllFilesFromQueue)
                return;

            try
            {
                if (_log.IsDebugEnabled)
                {
                    _log.Debug(string.Format("Add file to queue, {0}, {1}", file.RemoteName, file.LocalPath));
                }

                //update the file count
                if (Connections.ContainsKey(connection))
                {
                    ConnectionStatus connectionStatus = Connections[connection];
                    connectionStatus.RecordQueuedFile(file);
                }

                //hook up file events
                file.BytesTransferredStatus += new BytesTransferredHandler(file_BytesTransferred);
                file.TransferFinished += new FTPFileTransferEventHandler(file_TransferFinished);
                file.Aborted += new AbortedHandler(file_Aborted);
                file.Stopped += new StoppedHandler(file_Stopped);
                file.Restarted += new RestartedHandler(file_Restarted);
                file.Deleted += new DeletedHandler(file_Deleted);
                file.Moved += new MovedHandler(file_Moved);
                // file.Connection is the UI connection used to find its ConnectionStatus. The
                // separate TransferHandler connection is assigned by MonitorQueue.
                file.Connection = connection;

                // Invoke runs the row insert on the UI thread and waits for it to finish. The grid
                // row therefore exists before MonitorQueue can see the file.
                _container.Invoke(_queueInsertRow, new object[] { file, connection });

                if (_log.IsDebugEnabled)
                {
                    _log.Debug(string.Format("End add file to queue, {0}, {1}", file.RemoteName, file.LocalPath));
                }
            }
            catch (Exception ex)
            {
                ErrorEncountered(file, ex);
            }
        }

        /// <summary>
        /// Method to begin monitoring files that are queued to transfer
        /// </summary>
        public void BeginMonitoringFiles()
        {
            _summaryHandler.BeginMonitoringFiles();
            _monitorThread = new Thread(new ThreadStart(MonitorQueue));
            _monitorThread.Start();
        }

        /// <summary>
        /// Method to end monitoring files that are queued to transfer
        /// </summary>
        public void EndMonitoringFiles()
        {
            this.ShuttingDown = true;

            if (_monitorThread != null && _monitorThread.IsAlive)
            {
                const int WAIT_TIME = 500;

                // The monitor gets 500 ms to see ShuttingDown and exit before the thread is
                // aborted.
                if (!_monitorThread.Join(WAIT_TIME))
                    _monitorThread.Abort();
            }

            foreach (ConnectionStatus connection in Connections.Values)
            {
                connection.EndMonitoringFiles();
            }

            if (_summaryHandler != null)
                _summaryHandler.EndMonitoringFiles();
        }

        /// <summary>
        /// Method to remove all files that are waiting in the queue and stop any currently transferring files
        /// </summary>
        public void RemoveAllQueueItems()
        {
            // The earlier pause state is saved so the finally block only unpauses a queue that
            // wasn't already paused.
            bool isPaused = this.Paused;

            //Stop the queue, so files don't get sent to the monitor thread during this process
            this.Paused = true;
            // While this is set, AddFileToQueue ignores new files, so the queue can't refill
            // during the clear.
            this.RemoveAllFilesFromQueue = true;

            try
            {
                //Added an array copy instead of reading the ui collection in order to prevent an invalid array index 
                //from being fetched during the loop.
                FTPFile[] filesArray = new FTPFile[this.QueueDataSource.Rows.Count];
                
                for (int row = 0; row < this.QueueDataSource.Rows.Count; row++)
                    filesArray[row] = this.QueueDataSource.Rows[row].Tag as FTPFile;

                foreach (FTPFile file in filesArray)
                {
                    if (this.ShuttingDown)
                        break;

                    if (file != null)
                    {
                        //Remove the file from the queue, if it is waiting or has failed
                        if (file.Status == TransferStatus.Waiting ||
                            file.Status == TransferStatus.Retry ||
                            file.Status == TransferStatus.Restart)
                        {
                            file.Status = TransferStatus.Deleted;
                            RemoveFileFromQueue(file);
                        }
                    }
                }
            }
            finally
            {
                if (!isPaused)
                    this.Paused = false;
                this.RemoveAllFilesFromQueue = false;
            }
        }

        #endregion

        #region Private Methods

        private void MonitorQueue()
        {
            while (true)
            {
                try
                {
                    // The queue is polled every 250 ms, and shutdown is checked after each sleep.
                    Thread.Sleep(250);

                    if (this.ShuttingDown)
                        break;

                    int filesTransferring = 0;

                    // The grid is scanned top to bottom, so row order is start order. This is why
                    // reordering matters.
                    for (int row = 0; row < this.QueueDataSource.Rows.Count; row++)
                    {
                        if (this.ShuttingDown)
                            return;


                        FTPFile file = this.QueueDataSource.Rows[row].Tag as FTPFile;

                        if (file != null)
                        {
                            // While paused or reordering, the scan stops at the first file row.
                            // Nothing new starts until the next pass.
                            if (ReorderingQueue || Paused)       //if the queue is being reordered or paused, stop looking for files to send
                                break;

                            //If the file is waiting, connect to server and start sending
                            if (file.Status == TransferStatus.Waiting ||
                                file.Status == TransferStatus.Retry ||
                                file.Status == TransferStatus.Restart)
                            {
                                // The connection limit is only checked for Waiting and Restart
                                // files. A Retry file gets past this check even when
                                // filesTransferring has reached MaxConnections, so retries are
                                // started ahead of new work.
                                if (filesTransferring >= this.MaxConnections &&
                                    (file.Status == TransferStatus.Waiting ||
                                    file.Status == TransferStatus.Restart))
                                    break;

                                if (_log.IsDebugEnabled)
                                {
                                    _log.Debug(string.Format("Begin Monitor, {0}, {1}", file.RemoteName, file.LocalPath));
                                }

                                TransferObject transferData = null;
                                try
                                {
                                    // CreateTransferConnection can throw MaxConnectionsReached,
                                    // which ends this pass without touching the file.
                                    transferData = this.ConnectionManager.CreateTransferConnection(file.Connection);

                                    //Let the UI know we're attempting to connect
                                    switch (file.Status)
                                    {
                                        case TransferStatus.Restart:
                                            file.Status = TransferStatus.ConnectingForRestart;
                                            break;
                                        case TransferStatus.Retry:
                                            file.Status = TransferStatus.ConnectingForRetry;
                                            break;
                                        default:
                                            file.Status = TransferStatus.Connecting;
                                            break;
                                    }

                                    if (file.Status != TransferStatus.Retry)
                                        filesTransferring++;

                                    file.TransferHandler = transferData;
                                    UpdateFileStatus(file);

                                    //We're going to use this thread to kick off more threads for file transfers, otherwise
                                    //small files that may have different connections feel like they're waiting for a bigger file
                                    //to finish transferring before they can start, because they're on the same thread
                                    //We want to make sure we process each file simultaneously as the connection becomes available
                                    Thread thread = new Thread(new ParameterizedThreadStart(BeginProcessFile));
                                    thread.Start(file);
                                    // continue moves straight on to the next row so more files can
                                    // be started in the same pass.
                                    continue;
                                }
                                catch (MaxConnectionsReached)
                                {
                                    // When no more connections can be made, the rest of the queue
                                    // waits for a later pass.
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    //If a connection was assigned used, make sure we clean it up
                                    if (transferData != null && transferData.Connection != null)
                                    {
                                        //If it is connected, close it
                                        if (transferData.Connection.IsConnected)
                                            transferData.Connection.Close();
                                        else
                                            ConnectionManager.RemoveConnection(transferData.Connection);
                                    }

                                    ErrorEncountered(file, ex);
                                    continue;
                                }
                            }
                            else if (file.Status != TransferStatus.Stopped) //if the file that's already downloading is stopped, don't count it against the max connections.. bug 879
                            {
                                filesTransferring++;
                            }
                        }
                    }
                }
                catch
                {
                    //hate to swallow an exception... but a very minor flaw where transferring.count is > 0, is to 
                    //be expected... just catch and continue... need to investigate a better way to keep track
                    //of transferring files...
                }
            }
        }

        private void BeginProcessFile(object paramFile)
        {
            FTPFile file = paramFile as FTPFile;
            SecureFTPConnection connection = null;
            // The asciiFileSettings config section holds the extensions treated as ASCII in Auto
            // Detect mode.
            NameValueCollection codePages = (System.Collections.Specialized.NameValueCollection)
                ConfigurationSettings.GetConfig("asciiFileSettings");


            if (file != null)
            {
                if (_log.IsDebugEnabled)
                {
                    _log.Debug(string.Format("Begin Processing, {0}, {1}", file.RemoteName, file.LocalPath));
                }

                try
                {
                    TransferObject transferData = file.TransferHandler;
                    connection = transferData.Connection;
                    connection.UseGuiThreadIfAvailable = false;

                    //Calculate the notify interval to be 1% of the file size, so 1 BytesTransferred 
                    //event is sent per 1% of the bytes transferred
                    //I can't just set this to 1%, because if we're transferring a super small file like maybe
                    //100 bytes, we're trying to set this to 1 which would be the odd case where the connection has
                    //a problem setting so small of a notify interval... so minimum will be 1024 bytes
                    long notifyInterval = (long)Math.Ceiling((double)file.Size / (double)100);
                    if (notifyInterval < 1024)
                        notifyInterval = 1024;

                    connection.TransferNotifyInterval = notifyInterval;

                    connection.Timeout = 30000; //30 seconds

                    connection.Connect();

                    //we will transfer as binary, unless we have specified in the app.config that we should 
                    //be auto detecting file types
                    connection.TransferType = FTPTransferType.BINARY;
                    string extension;
                    // With "Auto Detect", a file with no extension, or with an extension listed
                    // without its dot in the asciiFileSettings section, goes as ASCII. For
                    // example, "notes.txt" is looked up as "txt". Everything else stays BINARY.
                    if (transferData.Settings.TransferType == "Auto Detect")
                    {
                        extension = Path.GetExtension(file.RemoteName);
                        if (extension.Length == 0)
                        {
                            /*
                             * If the file doesn't have an extension, we should use ascii as the
                             * transfer type.. we should only try to parse a change in ASCII  charactersets 
                             * on ascii files... since notepad doesn't allow us to save files that don't
                             * have an extension that become ascii files no worries downloading .txt files
                             * and voila... ascii files...
                             */

                            connection.TransferType = FTPTransferType.ASCII;
                        }
                        else if (codePages[extension.Substring(1)] != null)
                        {
                            connection.TransferType = FTPTransferType.ASCII;
                        }

                    }
                    else if (transferData.Settings.TransferType == "ASCII")
                    {
                        connection.TransferType = FTPTransferType.ASCII;
                    }

                    FavoriteSettings favoriteSettings = transferData.TransferSettings as FavoriteSettings;


                    // CanTransfer can block here while another thread's overwrite prompt is open.
                    if (CanTransfer(file, transferData))
                    {
                        file.HookEvents(connection);
                        file.Status = TransferStatus.Transferring;

                        if (file.Direction == TransferDirection.UPLOAD)
                        {
                            //Check if the upload directory exists, if not, create it
                            CheckUploadDirectoryPath(file.RemotePath, connection);

                            //check if we are supposed to encrypt this file with PGP before uploading it.
                            if( favoriteSettings != null )
                            {
                                //Change the case of the remote name if configured
                                if( favoriteSettings.ToUpper )
                                {
                                    file.RemoteName = file.RemoteName.ToUpper();
                                }
                                else if( favoriteSettings.ToLower )
                                {
                                    file.RemoteName = file.RemoteName.ToLower();
                                }

                                //Encrypt the file and leave
                                //it in the local path after adding .gpg to the 
                                //file name.
                                if( favoriteSettings.UsePGP )
                                {
                                    Thread encryptThread = new Thread( new ParameterizedThreadStart( BeginEncrypt ) );
                                    _encryptThreads[file] = encryptThread;
                                    encryptThread.Start( new object[] { file, transferData } );
                                    // Join makes this worker wait for encryption to finish, so the
                                    // upload below uses the ".gpg" names that Encrypt sets.
                                    encryptThread.Join();
                                    _encryptThreads.Remove( file );

                                    //if the encryption fails, just leave.
                                    if( file.Status == TransferStatus.Failed ||
                                        file.Status == TransferStatus.Aborted ||
                                        file.Status == TransferStatus.Stopped ||
                                        file.Status == TransferStatus.Retry )
                                    {
                                        return;
                                    }
                                }
                            }

                            /*
                             * Setting this again here because sometimes the status is being set
                             * to something else while the encryption occurs.  This ends up in undoing
                             * a stop or an abort, with this line, we can set it again and it will follow
                             * through.
                             */
                            file.Status = TransferStatus.Transferring;
                            UpdateFileStatus( file );

                            // TransferStartTime is stamped just before the asynchronous begin
                            // call, so it does not include connect, directory or encryption time.
                            file.TransferStartTime = DateTime.Now;

                            if (connection.IsConnected)
                            {
                                connection.BeginUploadFile(file.LocalPath, file.RemoteName, null, null);
                            }
                            else
                            {
                                throw new Exception("Cannot transfer file, the connection is not connected");
                            }
                        }
                        else
                        {
                            CheckDownloadDirectoryPath(file);

                            connection.ServerDirectory = file.RemotePath;

                            //Seems superfluous, but think the above may be against the ftp spec.
                            //could be too confused about directories... :)
                            file.Status = TransferStatus.Transferring;
                            UpdateFileStatus(file);

                            file.TransferStartTime = DateTime.Now;
                            // The server is asked for the original remote name, but the local file
                            // is written under the name after the case change.
                            string remoteFile = file.RemoteName;
                            if( favoriteSettings != null )
                            {
                                if( favoriteSettings.ToUpper )
                                {
                                    file.RemoteName = file.RemoteName.ToUpper();
                                }
                                else if( favoriteSettings.ToLower )
                                {
                                    file.RemoteName = file.RemoteName.ToLower();
                                }
                            }

                            if (connection.IsConnected)
                            {
                                string localPath = file.LocalPath;
                                // Makes sure LocalPath ends with a backslash before the file name
                                // is appended.
                                if (localPath.Substring(localPath.Length - 1) != "\\")
                                    localPath = localPath + "\\";

                                connection.BeginDownloadFile(string.Format("{0}{1}", localPath, file.RemoteName), remoteFile, null, null);
                            }
                            else
                            {
                                throw new Exception("Cannot transfer file, the connection is not connected");
                            }
                        }
                    }
                    else
                    {
                        // A skipped file leaves the queue and its transfer connection is closed
                        // here, because no transfer events will do it.
                        file.Status = TransferStatus.Skipped;
                        RemoveFileFromQueue(file);
                        connection.Close();
                    }
                }
                catch (Exception ex)
                {
                    if (_log.IsDebugEnabled)
                    {
                        _log.Debug(string.Format("BeginProcessFile: Error encountered, message: {0}, file {1}, {2}",
                                                       ex.Message, file.RemoteName, file.LocalPath));
                    }

                    //If a connection was assigned used, make sure we clean it up
                    if (connection != null)
                    {
                        //If it is connected, close it
                        if (connection.IsConnected)
                        {
                            try
                            {
                                connection.Close();
                            }
                            catch
                            {
                            }
                        }
                        else
                            ConnectionManager.RemoveConnection(connection);
                    }

                    ErrorEncountered(file, ex);
                }
            }
        }

        private void BeginEncrypt( object encryptObject )
        {
            FTPFile file = null;
            TransferObject transferData = null;

            try
            {
                file = ( (object[]) encryptObject)[0] as FTPFile;
                transferData = ((object[]) encryptObject)[1] as TransferObject;
                
                if( transferData == null || file == null )
                {
                    throw new GnuPGException( "An instance of the encryption object could not be created for encryption." );
                }

                Encrypt( file, transferData );
            }
            catch( GnuPGException gpgex )
            {
                ErrorEncountered( file, gpgex );
            }
	    }

        private void Encrypt( FTPFile file, TransferObject transferData )
        {
            try
            {
                file.Status = TransferStatus.Encrypting;
                UpdateFileStatus( file );

                // The GnuPG install directory is read from HKLM\Software\GNU\GnuPG.
                RegistryKey gnuPath = Registry.LocalMachine.OpenSubKey( "Software" ).OpenSubKey( "GNU" ).OpenSubKey( "GnuPG" );

                if( gnuPath == null )
                {
                    throw new GnuPGException( "The path to GnuPG could not be found." );
                }

                FavoriteSettings favoriteSettings = transferData.Settings as FavoriteSettings;

                //If the configuration exists
                if( favoriteSettings != null )
                {
                    string installDirectory = gnuPath.GetValue( "Install Directory" ).ToString();

                    PGPWrapper pgp = new PGPWrapper( installDirectory );
                    pgp.Recipient = favoriteSettings.PGPUserName;


                    //encrypt the file and modify the name
                    pgp.EncryptFile( file.LocalPath );
                    // After encryption, both names get ".gpg" so the upload sends the encrypted
                    // file under a matching remote name.
                    file.LocalPath = file.LocalPath + ".gpg";
                    file.RemoteName = file.RemoteName + ".gpg";
                }
            }
            catch( GnuPGException )
            {
                throw;
            }
            catch( Exception )
            {
                throw;
            }
        }

        private void BeginDecrypt( object decryptObject )
        {
            FTPFile file = null;
            TransferObject transferData = null;

            try
            {
                file = ((object[])decryptObject)[0] as FTPFile;
                transferData = ((object[])decryptObject)[1] as TransferObject;

                if (transferData == null || file == null)
                {
                    throw new GnuPGException("An instance of the decryption object could not be created for decryption.");
                }

                Decrypt(file, transferData);
            }
            catch (GnuPGException gpgex)
            {
                ErrorEncountered(file, gpgex);
            }
        }

        private void Decrypt( FTPFile file, TransferObject transferData )
        {
            try
            {
                file.Status = TransferStatus.Decrypting;
                UpdateFileStatus( file );

                RegistryKey gnuPath = Registry.LocalMachine.OpenSubKey( "Software" ).OpenSubKey( "GNU" ).OpenSubKey( "GnuPG" );

                if( gnuPath == null )
                {
                    throw new GnuPGException( "The path to GnuPG could not be found." );
                }

                FavoriteSettings favoriteSettings = transferData.Settings as FavoriteSettings;

                //if the configuration exists
                if( favoriteSettings != null )
                {
                    string installDirectory = gnuPath.GetValue( "Install Directory" ).ToString();
                    
                    PGPWrapper pgp = new PGPWrapper( installDirectory );
                    pgp.Passphrase = favoriteSettings.PGPPassphrase;

                    //The file has been encrypted before uploading.  During decryption
                    //we must specify that we are looking for a file with the .gpg extension.
                    //The downloaded file has the remote name appended to the local path, thats
                    //where RemoteName comes in.  When the DecryptFile method returns, we have
                    //the fully qualified name of the file we have just decrypted, this method
                    //removes the GPG extension.  We will strip apart the path and file name
                    //and update the GUI accordingly.
                    string decryptedFile = pgp.DecryptFile( (file.LocalPath.EndsWith("\\") ? file.LocalPath : file.LocalPath + "\\") + file.RemoteName );
                    file.DecryptionComplete( true, Path.GetFileName( decryptedFile ),
                        Path.GetDirectoryName( decryptedFile ) );
                }
            }
            catch (GnuPGException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private bool CanTransfer(FTPFile file, TransferObject transferData)
        {
            bool canTransfer = true;  //default to ok
            bool fileExists = false;

            if (file.Direction == TransferDirection.UPLOAD)
            {
                //file exists handling
                try
                {
                    // A "/" is only inserted when RemotePath doesn't already end with one. For
                    // example, "/in" + "a.txt" gives "/in/a.txt", while "/in/" + "a.txt" also
                    // gives "/in/a.txt".
                    fileExists = transferData.Connection.Exists(file.RemotePath + (file.RemotePath.Substring(file.RemotePath.Length - 1, 1) == "/" ? "" : "/") + file.RemoteName);
                }
                catch (FTPException ftpex)
                {
                    // A reply code of -1 is treated as "remote file not found", so fileExists
                    // stays false. Any other FTP error is passed on to BeginProcessFile's handler.
                    if (ftpex.ReplyCode != -1)
                        throw;
                    //Do nothing if remote file doesn't exist.
                }
            }
            else if (file.Direction == TransferDirection.DOWNLOAD)
            {
                fileExists = File.Exists(file.LocalPath + "\\" + file.RemoteName);
            }

            if (fileExists)
            {
                // Marks the file as not new whenever a copy already exists at the target, whether
                // it is resumed, overwritten or skipped.
                file.IsNew = false;

                //Unfortunately for different file systems the capabilities may differ
                //Need to figure out which file systems can do what...
                //Only binary transfers are resumed, ascii transfers go through the file exists handling
                if ((file.Status == TransferStatus.Retry ||
                    file.Status == TransferStatus.Restart ||
                    file.Status == TransferStatus.ConnectingForRetry ||
                    file.Status == TransferStatus.ConnectingForRestart) &&
                    transferData.Connection.TransferType == FTPTransferType.BINARY)
                {
                    transferData.Connection.ResumeTransfer();
                }
                else
                {
                    if (transferData.Settings.FileExists == "Prompt")
                    {
                        if (_overwriteDialog != null)
                        {
                            try
                            {
                                //This means we are sitting in the file overwrite dialog waiting for a decision
                                //from the user, poll the boolean value until the user is finished to avoid locking
                                while (PromptingForUserInput)
                                {
                                    Thread.Sleep(200);
                                }

                                //We are now prompting for user input
                                PromptingForUserInput = true;

                                //If the user changed the picklist to skip all subsequent actions of this type,
                                //then a skip has occurred and we should leave here.
                                if (transferData.Settings.FileExists == "Skip")
                                    return false;

                                // If an earlier prompt changed the setting to Overwrite, this
                                // block is skipped and canTransfer stays true.
                                if (transferData.Settings.FileExists == "Prompt")
                                {
                                    string localPath = file.Direction == TransferDirection.UPLOAD ? file.RemoteName : file.LocalPath + file.RemoteName;
                                    string remotePath = file.Direction == TransferDirection.UPLOAD ? file.LocalPath : file.RemoteName;

                                    //Let the world know we're about to ask the user if they want to overwrite
                                    FileExistsPrompt userPrompt = _overwriteDialog(this, new FileOverwriteEventArgs(localPath, remotePath));

                                    if (userPrompt.SelectedOption == FileExistsOptions.Skip)
                                        canTransfer = false;

                                    //if the user changes the pick list to apply to all, they will
                                    //never see this prompt again for the rest of the current selection
                                    if (userPrompt.ApplySelectedAction)
                                    {
                                        switch (userPrompt.SelectedOption)
                                        {
                                            case FileExistsOptions.Overwrite:
                                                transferData.Settings.FileExists = "Overwrite";
                                                break;
                                            case FileExistsOptions.Skip:
                                                transferData.Settings.FileExists = "Skip";
                                                break;
                                        }
                                    }

                                    // The prompt object is disposed only on the normal path; the
                                    // flag below is cleared on every path.
                                    userPrompt.Dispose();
                                }
                            }
                            finally
                            {
                                // Clearing the flag in finally means a failing handler cannot
                                // leave every other thread polling forever.
                                this.PromptingForUserInput = false;
                            }
                        }
                        else
                        {
                            //If no eventhandler is registered to prompt the user about what to do, return false
                            canTransfer = false;
                        }
                    }
                    else if (transferData.Settings.FileExists == "Skip")
                    {
                        // With Skip configured, an existing file is not transferred. With
                        // Overwrite, canTransfer keeps its default of true.
                        canTransfer = false;
                    }
                }
            }
            return canTransfer;
        }
        
        /// <summary>
        /// This walks up the remote path one "/" segment at a time until it can change into a
        /// directory. It then creates each missing level on the way back down. For example, with
        /// "/a/b/c" where only "/a" exists: entering c fails and the method recurses on "/a/b";
        /// that fails too and it recurses on "/a", which succeeds; it then creates "/a/b" and
        /// "/a/b/c" in that order. The parent of a first-level directory such as "/a" is "/".
        /// </summary>
        private void CheckUploadDirectoryPath(string path, SecureFTPConnection connection)
        {
            //Check if the upload directory exists
            try
            {
                connection.ServerDirectory = path; //try to change into the desired directory
            }
            catch
            {
                //If it doesn't, change back to parent directory and create it
                CheckUploadDirectoryPath(path.Substring(0, path.LastIndexOf("/") == 0 && path.Length > 1 ? 1 : path.LastIndexOf("/")), connection);

                try
                {
                    connection.CreateDirectory(path); //create the specified directory
                }
                catch (FTPException ftpex)
                {
                    // A 550 reply to create can mean the directory already exists, for example
                    // when it was made by another transfer thread uploading to the same path.
                    // Entering it decides whether this is really an error.
                    if (ftpex.ReplyCode == 550)
                    {
                        bool exists = false;

                        //this directory may already exist, test this before fully bombing...
                        try
                        {
                            connection.ServerDirectory = path;
                            exists = true;
                        }
                        catch
                        {
                        }

                        if (!exists)
                            throw;
                    }
                    else
                        throw;
                }

                // After creating the directory, this changes into it so the following upload lands
                // in this directory.
                connection.ServerDirectory = path; //try to change into the desired directory
            }
        }

        //There is no such thing as changing directory on the local file system
        //i think this statement just works because the remote path validation occurs before this statement
        //if not, we will need to do use Directory.Exists() and change back the local path... if files occur
        //making the local path incorrect potential explanation...
        private void CheckDownloadDirectoryPath(FTPFile file)
        {
            //check if directory exists
            if (!Directory.Exists(file.LocalPath))
                Directory.CreateDirectory(file.LocalPath);
        }

        private void UpdateFileStatus(FTPFile file)
        {
            _container.Invoke(_queueUpdateRowStatus, new object[] { file });
        }

        /// <summary>
        /// When a retry is left, this returns early and the file stays in the queue with status
        /// Retry, so the next MonitorQueue pass reconnects it. Otherwise the file is marked Failed,
        /// removed, its connection is closed and dropped, and an error row and event are produced.
        /// The original exception is always logged in finally.
        /// </summary>
        private void ErrorEncountered(FTPFile file, Exception ex)
        {
            try
            {
                if( _log.IsDebugEnabled )
                {
                    _log.Debug( string.Format( "{0}, failed to transfer. Error Message: {1}, Attempt to retry, {2}", file.RemoteName, ex.Message, file.LocalPath ) );
                }

                //If the file should be retied, leave it here
                if (RetryAvailable(file))
                {
                    if( _log.IsDebugEnabled )
                    {
                        _log.Debug( string.Format( "{0} - Retry available, {1}", file.RemoteName, file.LocalPath ) );
                    }

                    return;
                }

                file.StatusMessage = ex.Message;
                file.Status = TransferStatus.Failed;
                RemoveFileFromQueue(file);

                // The handlers are unhooked before the connection is closed, so closing does not
                // raise further transfer events for this file. A file whose transfer connection
                // could not be made has no handler.
                if (file.TransferHandler != null && file.TransferHandler.Connection != null)
                {
                    file.UnHookEvents(file.TransferHandler.Connection);
                    try
                    {
                        if (file.TransferHandler.Connection.IsConnected)
                            file.TransferHandler.Connection.Close();
                    }
                    catch
                    {
                        //don't have enough confidence to stay valid here...
                    }
                    ConnectionManager.RemoveConnection(file.TransferHandler.Connection);
                }

                _container.Invoke(_errorInsertRow, new object[] { file });
                if (_transferLog.IsInfoEnabled)
                    _transferLog.Info(String.Format("{0}, {1}, {2}, {3}, Failed, {4}", 
                        file.TransferHandler != null ? ((SecureFTPConnection) file.TransferHandler.Connection).ServerAddress : string.Empty, file.Direction == TransferDirection.UPLOAD ? "Upload" : "Download", file.RemoteName, file.Size, ex.Message));

                // Subscribers get an empty EventArgs and must read details from the error grid.
                if (this._transferError != null)
                    this._transferError(this, new EventArgs());
            }
            catch (Exception ex2)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(ex2.Message, ex2);
                }
            }
            finally
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message, ex);
                }
            }
            
            
        }

        private bool RetryAvailable(FTPFile file)
        {
            bool retry = false;
            try
            {
                //There is a chance that the file hasn't connected yet
                TransferObject transferData = file.TransferHandler;

                // TransferAttempts counts retries already used. With TransferRetries = 3, the
                // first three failures are retried and the fourth marks the file Failed. The log
                // shows TransferAttempts + 1 after the increment, so the first retry logs "Attempt
                // 2 of 3".
                if (file.TransferAttempts < transferData.Settings.TransferRetries)
                {
                    retry = true;
                    file.TransferAttempts++;

                    //Updating the displaydataview requires invoking, so put this back on the UI thread
                    //It's supposed to be on screen while we're retrying.
                    file.Status = TransferStatus.Retry;
                    UpdateFileStatus(file);

                    if (_transferLog.IsInfoEnabled)
                        _transferLog.Info(String.Format("{0}, {1}, {2}, {3}, Failed - Retrying[Attempt {4} of {5}], Transfer Failed", 
                            ((SecureFTPConnection)transferData.Connection).ServerAddress, file.Direction == TransferDirection.UPLOAD ? "Upload" : "Download", 
                            file.RemoteName, file.Size, file.TransferAttempts + 1, transferData.Settings.TransferRetries));

                    // The failed connection is closed and released here. MonitorQueue creates a
                    // new transfer connection when it picks up the Retry status.
                    file.UnHookEvents(transferData.Connection);

                    try
                    {
                        if (transferData.Connection.IsConnected)
                            transferData.Connection.Close();
                    }
                    catch { }

                    ConnectionManager.RemoveConnection(transferData.Connection);
                }
            }
            catch (Exception exOuter)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(exOuter.Message, exOuter);
                }
            }

            return retry;
        }

        private void RemoveFileFromQueue(FTPFile file)
        {
            // Queued file counts are kept per UI connection (file.Connection), not per transfer
            // connection.
            if (Connections.ContainsKey(file.Connection))
            {
                ConnectionStatus connectionStatus = Connections[file.Connection];
                try
                {
                    connectionStatus.RemoveQueuedFile(file);
                }
                catch { }
            }

            _container.Invoke(_queueRemoveRow, new object[] { file });
        }

        #endregion

        #region Safe Data Display Methods

        private void SafeQueueInsertRow(FTPFile file, SecureFTPConnection connection)
        {
            if (_log.IsDebugEnabled)
            {
                _log.Debug(string.Format("Add File - {0}, {1}", file.RemoteName, file.LocalPath));
            }

            UltraDataRow row = this.QueueDataSource.Rows.Add(true);

            file.DataRow = row;
            row.Tag = file;
            row[0] = file.Direction == TransferDirection.UPLOAD ? file.LocalPath : file.RemoteName;
            row["Status"] = "Waiting";
            row["Progress"] = 0;
            row["Speed"] = "";
            row["Direction"] = (file.Direction == TransferDirection.UPLOAD ? "Upload" : "Download");
            // Files up to 1,048,576 bytes are shown in KB and larger ones in MB, both rounded up.
            // For example, 1,500 bytes shows "2 KB", 1,048,576 bytes shows "1024 KB", and
            // 1,500,000 bytes shows "2 MB".
            if (file.Size <= 1048576) //under 1 megabyte, display in kilobytes
                row["File Size"] = (long)Math.Ceiling(((double)file.Size) / (double)1024) + " KB";
            else //display in megabytes
                row["File Size"] = (long)Math.Ceiling(((double)file.Size) / (double)1048576) + " MB";

            row["Time Left"] = "";
            row["Server"] = connection.ServerAddress;
            
            //Just a little line about childbands... so after you insert a parent row, you need to
            //set the count explicitly.
            UltraDataRowsCollection childRowCollection = row.GetChildRows("ChildBand");
            childRowCollection.SetCount(1);
            childRowCollection[0]["Transferred"] = "";
            childRowCollection[0]["Elapsed Time"] = "";
        }

        private void SafeQueueUpdateRowStatus(FTPFile file)
        {
            // The Status cell shows the enum name of the current status.
            file.DataRow["Status"] = Enum.GetName(typeof(TransferStatus), file.Status);
        }

        private void SafeQueueUpdateRow(FTPFile file, BytesTransferredEventArgs e)
        {
            try
            {
                //this method was getting invoked on the UI thread from here
                //and the BackgroundMonitor was causing deadlocking, so this is simply a bug, 
                //but the BackgroundThreads should stop as soon as the DataRow has been set to null
                //I didn't just add a condition to the 2 status checks, because it doesn't seem right
                //to have a row in a fetching state and have no data row, it should get notified immediately
                if (file.DataRow == null)
                    return;
                
                double progress = 0;
                // A zero-byte file keeps progress at 0 instead of dividing by zero.
                if (file.Size != 0)
                    progress = ((double)e.ByteCount / (double)file.Size);

                double percProgress = progress * 100;

                file.DataRow["Progress"] = percProgress;

                //fix it if this line ends up being null
                if (file.TimeStamp.Equals(new DateTime(1, 1, 1)))
                    file.TimeStamp = DateTime.Now.Subtract(new TimeSpan(0, 0, 0, 2));

                TimeSpan interval = DateTime.Now.Subtract(file.TimeStamp);
                //calculate the time elapsed
                if (interval.TotalMilliseconds >= 500)
                {
                    file.TimeStamp = DateTime.Now;

                    double seconds = file.TimeElapsed.TotalSeconds;
                    //if transferring small file, time might be zero
                    if (seconds == 0)
                        seconds = (double)file.TimeElapsed.TotalMilliseconds / (double)1000;

                    long totKB = (long)Math.Ceiling((double)file.Size / (double)1024);
                    long transferredKB = (long)Math.Ceiling((double)e.ByteCount / (double)1024);
                    // For example, 5,000 KB transferred in 10 s gives 500 kb/sec. With 20,000 KB
                    // in total, time left is (20,000 - 5,000) / 500 = 30 secs, while 150 s would
                    // show as "2.5 mins".
                    long kbps = (long)Math.Ceiling((double)transferredKB / (double)seconds);

                    //Avoid divide by zero exception... if the speed is 0
                    long timeLeft = 0;
                    if (kbps != 0)
                        timeLeft = (long)Math.Ceiling((totKB - transferredKB) / (double)kbps);

                    file.TransferRate = kbps;
                    file.DataRow["Speed"] = String.Format("{0} kb/sec", kbps);
                    if (timeLeft > 60)
                        file.DataRow["Time Left"] = String.Format("{0} mins", Decimal.Round((decimal)(double)(timeLeft / 60d), 1));
                    else
                        file.DataRow["Time Left"] = String.Format("{0} secs", timeLeft);

                    UltraDataRowsCollection childRowCollection = file.DataRow.GetChildRows("ChildBand");
                    if (childRowCollection != null && childRowCollection.Count != 0)
                    {
                        childRowCollection[0]["Transferred"] = String.Format("{0} bytes transferred", e.ByteCount);
                        if (file.TimeElapsed.TotalSeconds > 60)
                            childRowCollection[0]["Elapsed Time"] = String.Format("{0} mins Elapsed", Decimal.Round((decimal)(double)(file.TimeElapsed.TotalSeconds / 60), 1));
                        else
                            childRowCollection[0]["Elapsed Time"] = String.Format("{0} secs Elapsed", (int)file.TimeElapsed.TotalSeconds);
                    }
                }
            }
            catch(Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message, ex);
                }
                // The error is logged and rethrown, so file_BytesTransferred's handler sends it to
                // ErrorEncountered.
                throw;
            }
        }

        private void SafeQueueRemoveRow(FTPFile file)
        {
            // Rows.Remove is skipped when the grid is already empty.
            if (this.QueueDataSource.Rows.Count != 0)
                this.QueueDataSource.Rows.Remove(file.DataRow);
        }

        private void SafeConnectionInsertRow(ConnectionStatus connection)
        {
            UltraDataRow row = this.ConnectionDataSource.Rows.Add(true);

            connection.Row = row;
            row.Tag = connection;
            row["Remote Host"] = connection.Host;
            row["Total Progress"] = 0;
            row["Avg Speed"] = "";
            row["Bytes Transferred"] = "";
            row["Total File Size"] = "";
            row["Time Remaining"] = "";
        }

        private void SafeConnectionRemoveRow(ConnectionStatus connection)
        {
            if (this.ConnectionDataSource.Rows.Count != 0)
                this.ConnectionDataSource.Rows.Remove(connection.Row);
        }

        private void SafeErrorInsertRow(FTPFile file)
        {
            // New errors are inserted at index 0, so the newest appears first.
            UltraDataRow row = this.ErrorDataSource.Rows.Insert(0, true);

            row.Tag = file;
            row["File Name"] = file.RemoteName;
            row["Direction"] = file.Direction == TransferDirection.UPLOAD ? "Upload" : "Download";
            row["File Size"] = file.Size;
            row["Message"] = file.StatusMessage;
        }

        private void SafeErrorRemoveRow(FTPFile file)
        {
            if (this.ErrorDataSource.Rows.Count != 0)
                this.ErrorDataSource.Rows.Remove(file.DataRow);
        }
        
        #endregion

        #region Event Handlers

        private void file_TransferFinished(object sender, FTPFileTransferEventArgs e)
        {
            FTPFile file = sender as FTPFile;

            if( _log.IsDebugEnabled )
            {
                _log.Debug( string.Format( "{0} -> {1}, {2}", file.RemoteName, e.Succeeded, file.LocalPath ) );
            }

            //If the file transfer failed, handle the error
            if (!e.Succeeded)
            {
                if (_log.IsDebugEnabled)
                {
                    _log.Debug(string.Format("{0} - Transfer finished, unsuccessful, {1}", file.RemoteName, file.LocalPath));
                }

                ErrorEncountered(file, e.Exception);
                return;
            }
            else
            {
                if( _log.IsDebugEnabled )
                {
                    _log.Debug( string.Format( "{0} - Transfer finished, successful, {1}", file.RemoteName, file.LocalPath ) );
                }
            }

            //it sits in the transferring queue until the file is fully transferred
            //this only way the file gets removed is through an Aborted, Deleted, Failed or Finished event
            //all of these events currently remove the file
            try
            {
                // The transfer connection is released from the manager before decryption, so a
                // slow decrypt does not hold it. The connection is closed further down.
                this.ConnectionManager.RemoveConnection(file.TransferHandler.Connection);

                FavoriteSettings favoriteSettings = file.TransferHandler.TransferSettings as FavoriteSettings;

                if (file.Direction == TransferDirection.DOWNLOAD &&
                    favoriteSettings != null)
                {
                    //Decrypt the file after everything is downloaded
                    if (favoriteSettings.UsePGP)
                    {
                        Thread decryptThread = new Thread(new ParameterizedThreadStart(BeginDecrypt));
                        _decryptThreads[file] = decryptThread;
                        decryptThread.Start(new object[] { file, file.TransferHandler });
                        // Decryption runs on its own thread only so Abort and Stop can end it.
                        // This handler waits for it before marking the file Finished.
                        decryptThread.Join();
                        _decryptThreads.Remove(file);

                        //if the decryption failed or was stopped, it has been dealt with, just leave.
                        if (file.Status != TransferStatus.Decrypting)
                            return;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorEncountered(file, ex);
                return;
            }

            //everything is fine, clean up
            try
            {
                if (_transferLog.IsInfoEnabled)
                    _transferLog.Info(String.Format("{0}, {1}, {2}, {3}, Success", 
                        ((SecureFTPConnection)file.TransferHandler.Connection).ServerAddress, 
                        file.Direction == TransferDirection.UPLOAD ? "Upload" : "Download", 
                        file.RemoteName, file.Size));
            }
            catch { }

            try
            {
                if (file.TransferHandler.Connection.IsConnected)
                    file.TransferHandler.Connection.Close();
            }
            catch { }

            // Finished is set last, after logging and closing, and then the row is removed.
            file.Status = TransferStatus.Finished;
            RemoveFileFromQueue(file);
        }

        private void file_BytesTransferred(object sender, BytesTransferredEventArgs e)
        {
            FTPFile file = sender as FTPFile;
            try
            {
                _container.Invoke(_queueUpdateRow, new object[] { file, e });
            }
            catch (Exception ex)
            {
                ErrorEncountered(file, ex);
            }
        }

        private void file_Aborted(object sender, FTPFileActionEventArgs e)
        {
            FTPFile file = sender as FTPFile;
            SecureFTPConnection connection = null;
            try
            {
                if (file != null)
                {
                    if( _log.IsDebugEnabled )
                    {
                        _log.Debug( string.Format( "{0} - aborted, {1}", file.RemoteName, file.LocalPath ) );
                    }

                    //Cache the previous status
                    TransferStatus prevStatus = file.Status;

                    file.Status = TransferStatus.Aborted;
                    RemoveFileFromQueue(file);

                    //Abort the encryption process if it exists
                    Thread encryptThread = _encryptThreads[file] as Thread;
                    Thread decryptThread = _decryptThreads[file] as Thread;
                    if (prevStatus == TransferStatus.Encrypting &&
                        encryptThread != null)
                    {
                        encryptThread.Abort();
                    }

                    if (prevStatus == TransferStatus.Decrypting &&
                        decryptThread != null)
                    {
                        decryptThread.Abort();
                    }

                    connection = file.TransferHandler.Connection;

                    if (connection != null)
                    {
                        file.UnHookEvents(connection);

                        // Handlers are unhooked before the asynchronous abort, so the abort does
                        // not raise a failed-transfer event for this file.
                        connection.AbortAsynchronous(true);

                        //not sure how this will hold up for downloads, since there may be files that are already
                        //different. If file is aborted download, I would think should delete what was written
                        //because it cannot resume...
                        if (file.Direction == TransferDirection.UPLOAD && prevStatus != TransferStatus.Encrypting)
                            connection.DeleteFile(file.RemoteName);

                        // A partial download is deleted locally, except when the abort came during
                        // decryption, after the download had already finished.
                        if (file.Direction == TransferDirection.DOWNLOAD && prevStatus != TransferStatus.Decrypting)
                            File.Delete((file.LocalPath.EndsWith("\\") ? file.LocalPath : file.LocalPath + "\\") + file.RemoteName);
                    }

                    if (_transferLog.IsInfoEnabled)
                        _transferLog.Info(String.Format("{0}, {1}, {2}, {3}, Aborted", connection != null ? ((SecureFTPConnection) connection).ServerAddress : string.Empty,
                            file.Direction == TransferDirection.UPLOAD ? "Upload" : "Download", file.RemoteName, file.Size));
                }
            }
            catch (Exception ex)
            {
                ErrorEncountered(file, ex);
            }
            finally
            {
                // The connection is always released, and cleanup errors are ignored because the
                // file is already out of the queue.
                try
                {
                    if (connection != null)
                    {
                        if (connection.IsConnected)
                            connection.Close();
                        else
                            ConnectionManager.RemoveConnection(connection);
                    }
                }
                catch { }
            }
        }

        private void file_Stopped(object sender, FTPFileActionEventArgs e)
        {
            FTPFile file = sender as FTPFile;
            try
            {
                if (file != null)
                {
                    if (_log.IsDebugEnabled)
                    {
                        _log.Debug(string.Format("{0} - stopped, {1}", file.RemoteName, file.LocalPath));
                    }

                    TransferStatus prevStatus = file.Status;

                    // A stopped file keeps its row. MonitorQueue ignores it and does not count it
                    // until file_Restarted sets Restart.
                    file.Status = TransferStatus.Stopped;

                    //Abort the encryption process if it exists
                    Thread encryptThread = _encryptThreads[file] as Thread;
                    Thread decryptThread = _decryptThreads[file] as Thread;
                    if (prevStatus == TransferStatus.Encrypting &&
                        encryptThread != null)
                    {
                        encryptThread.Abort();
                    }

                    if (prevStatus == TransferStatus.Decrypting &&
                        decryptThread != null)
                    {
                        decryptThread.Abort();
                    }

                    //The file stays in the queue, the monitor picks up stopped files when they are restarted
                    SecureFTPConnection connection = file.TransferHandler.Connection;
                    file.UnHookEvents(connection);

                    connection.AbortAsynchronous(true);

                    if (connection.IsConnected)
                        connection.Close();
                    else
                        ConnectionManager.RemoveConnection(connection);

                    UpdateFileStatus(file);
                }
            }
            catch (Exception ex)
            {
                ErrorEncountered(file, ex);
            }
        }

        private void file_Restarted(object sender, FTPFileActionEventArgs e)
        {
            FTPFile file = sender as FTPFile;
            try
            {
                if (file != null)
                {
                    if( _log.IsDebugEnabled )
                    {
                        _log.Debug( string.Format( "{0} - restarted, {1}", file.RemoteName, file.LocalPath ) );
                    }

                    // Only stopped files can be restarted; the restart event is ignored in any
                    // other state.
                    if (file.Status == TransferStatus.Stopped)
                    {
                        //The file is still in the queue, mark it so the monitor picks it up again
                        file.Status = TransferStatus.Restart;
                        UpdateFileStatus(file);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorEncountered(file, ex);
            }
        }

        private void file_Deleted(object sender, FTPFileActionEventArgs e)
        {
            FTPFile file = sender as FTPFile;
            SecureFTPConnection connection = null;
            try
            {
                if (file != null)
                {
                    if( _log.IsDebugEnabled )
                    {
                        _log.Debug( string.Format( "{0} - deleted, {1}", file.RemoteName, file.LocalPath ) );
                    }

                    // The file is marked Deleted and removed before the transfer is cancelled, so
                    // MonitorQueue won't pick it up again.
                    file.Status = TransferStatus.Deleted;
                    RemoveFileFromQueue(file);

                    if (file.TransferHandler.Connection != null)
                    {
                        connection = file.TransferHandler.Connection;
                        connection.CancelTransfer();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorEncountered(file, ex);
            }
            finally
            {
                try
                {
                    if (connection != null)
                    {
                        if (connection.IsConnected)
                            connection.Close();
                        else
                            ConnectionManager.RemoveConnection(connection);
                    }
                }
                catch (Exception ex)
                {
                    if (_log.IsErrorEnabled)
                    {
                        _log.Error(ex.Message, ex);
                    }
                }
            }

        }

        /// <summary>
        /// The queue order has changed and the queue active monitoring thread needs to pick up the changes
        /// </summary>
        private void file_Moved(object sender, FTPFileMoveEventArgs e)
        {
            FTPFile file = sender as FTPFile;

            try
            {
                // A file that is transferring is never moved.
                if (file.Status != TransferStatus.Transferring)
                {
                    if( _log.IsDebugEnabled )
                    {
                        _log.Debug( string.Format( "{0} - moved {1}, {2}", file.RemoteName, e.Action, file.LocalPath ) );
                    }

                    // While this flag is set, MonitorQueue stops its scan at the first file row.
                    // That way it does not walk rows that are being inserted and removed. The
                    // finally block always clears the flag.
                    this.ReorderingQueue = true;
                    int newLocation = -1;
                    int oldLocation = this.QueueDataSource.Rows.IndexOf(file.DataRow);

                    switch (e.Action)
                    {
                        case TransferAction.MoveUp:
                            if (oldLocation != 0)
                                newLocation = oldLocation - 1;
                            break;
                        case TransferAction.MoveDown:
                            if (oldLocation + 1 != this.QueueDataSource.Rows.Count)
                                newLocation = oldLocation + 2;
                            break;
                        case TransferAction.MoveTop:
                            if (oldLocation != 0)
                                newLocation = e.Offset;
                            break;
                        case TransferAction.MoveBottom:
                            if (oldLocation + 1 != this.QueueDataSource.Rows.Count)
                                newLocation = this.QueueDataSource.Rows.Count;
                            break;
                    }

                    // newLocation stays -1 when the row is already at the edge it is being moved
                    // toward, so nothing is copied or removed.
                    if (newLocation != -1)
                    {
                        // Only the first eight cell values are copied into the new row. Child band
                        // values are copied separately below, and Tag and DataRow are repointed
                        // only after the old row is gone.
                        UltraDataRow newDataRow = this.QueueDataSource.Rows.Insert(newLocation, true, file.DataRow.GetCellValue(0), file.DataRow.GetCellValue(1),
                            file.DataRow.GetCellValue(2), file.DataRow.GetCellValue(3), file.DataRow.GetCellValue(4), file.DataRow.GetCellValue(5), 
                            file.DataRow.GetCellValue(6), file.DataRow.GetCellValue(7));

                        UltraDataRowsCollection newChildRowCollection = newDataRow.GetChildRows("ChildBand");
                        UltraDataRowsCollection currChildRowCollection = file.DataRow.GetChildRows("ChildBand");

                        newChildRowCollection.SetCount(1);
                        newChildRowCollection[0]["Transferred"] = currChildRowCollection[0]["Transferred"];
                        newChildRowCollection[0]["Elapsed Time"] = currChildRowCollection[0]["Elapsed Time"];

                        // The old row is removed only after the copy and its child row exist, so
                        // the file always has a row in the grid.
                        this.QueueDataSource.Rows.Remove(file.DataRow);

                        newDataRow.Tag = file;
                        file.DataRow = newDataRow;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorEncountered(file, ex);
            }
            finally
            {
                this.ReorderingQueue = false;
            }
        }

        private void connectionManager_NewUIConnection(object sender, UIConnectionEventArgs e)
        {
            ConnectionStatus tConnection = new ConnectionStatus(e.Connection.ServerAddress);

            // The ConnectionStatus is registered before its grid row is added, so AddFileToQueue
            // can record files for this connection at once.
            Connections.Add(e.Connection, tConnection);

            _container.Invoke(_connectionInsertRow, new object[] { tConnection });

            tConnection.Container = _container;
            tConnection.BeginMonitoringFiles();

            _summaryHandler.RecordConnection(tConnection);
        }

        private void connectionManager_UIConnectionClosed(object sender, UIConnectionEventArgs e)
        {
            if (Connections.ContainsKey(e.Connection))
            {
                ConnectionStatus connectionStatus = Connections[e.Connection];
                // Monitoring stops and the summary and grid row are cleared before the dictionary
                // entry goes. Files arriving after removal are no longer counted.
                connectionStatus.EndMonitoringFiles();

                _summaryHandler.RemoveConnection(connectionStatus);
                _container.Invoke(_connectionRemoveRow, new object[] { connectionStatus });

                Connections.Remove(e.Connection);
            }
        }

        #endregion
    }
}
