/*
 * Represents a saved FTP transfer job that is written to and read back from an XML file and run
 * with log4net writing a per-job transfer log. Load, Save and the two Delete methods handle the
 * job file, which Save and the instance Delete place under a ".ftpclient" folder next to the
 * user's Personal folder. Run picks one of four private transfer methods from the transfer
 * direction and the three mirror flags. The plain methods upload or download each item, while the
 * sync methods build one FTPSyncRules object through CreateSyncRules and call Synchronize for each
 * pair of item and location. Each transfer method opens one connection per entry of its outer
 * table and closes it before moving on.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using log4net;
using EnterpriseDT.Net.Ftp;

namespace Garvito.FTP.Jobs
{
    /// <summary>
    /// The root element name "Job" and namespace "Garvito.FTP" must match between the file Save
    /// writes and the file Load reads, so changing them stops existing job files from loading.
    /// </summary>
    [Serializable()]
    [XmlRoot(ElementName="Job", Namespace="Garvito.FTP", IsNullable=false)]
    public class Job
    {
        #region Private Variables

        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The name of the job
        /// </summary>
        private string _name = null;
        /// <summary>
        /// Description is only stored; Name is the field that feeds both the saved file name and
        /// the log file name.
        /// </summary>
        private string _description = null;  
        /// <summary>
        /// Only stored here; Run does not set it.
        /// </summary>
        private DateTime _lastRunTime;
        /// <summary>
        /// For uploads each entry's Name is a local file or directory path. For downloads its Name
        /// is a remote path that is split at the last "/", and its Value is the path handed to
        /// FavoriteSettings.Load.
        /// </summary>
        private OrderedTable _transferItems = new OrderedTable();
        /// <summary>
        /// For uploads each entry's Name is the remote directory and its Value is the settings path
        /// given to FavoriteSettings.Load. For downloads its Name is the local target directory. So
        /// the outer loop of every transfer method runs over the table whose Value holds the
        /// settings path.
        /// </summary>
        private OrderedTable _receiveLocations = new OrderedTable();
        /// <summary>
        /// Defaults to DOWNLOAD; Run checks only UPLOAD and DOWNLOAD, so any other value makes Run
        /// do nothing but log the job name.
        /// </summary>
        private TransferDirection _transferDirection = TransferDirection.DOWNLOAD;
        /// <summary>
        /// If any of the three mirror flags is true, Run uses the sync methods. Added without
        /// Modified turns on TransferNewOnly in CreateSyncRules.
        /// </summary>
        private bool _mirrorFileAdded = false;
        /// <summary>
        /// When true, CreateSyncRules sets DeleteIfSourceAbsent for every sync run.
        /// </summary>
        private bool _mirrorFileDeleted = false;
        /// <summary>
        /// When this is set together with Added, CreateSyncRules leaves TransferNewOnly at the
        /// FTPSyncRules default.
        /// </summary>
        private bool _mirrorFileModified = false;
        /// <summary>
        /// Only set by Run(FavoriteSettings). When it is non-null it replaces loading settings from
        /// the tables for every entry, and it stays set for later calls to Run() on the same
        /// object.
        /// </summary>
        private FavoriteSettings _settings = null;
        /// <summary>
        /// Set by Run to the job name plus "TransferLog.txt"; it is null until the first run.
        /// </summary>
        private string _logFile = null;
        #endregion

        /// <summary>
        /// Construct Job
        /// </summary>
        public Job()
        {

        }

        #region Properties
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                this._description = value;
            }
        }

        public DateTime LastRunTime
        {
            get
            {
                return this._lastRunTime;
            }
            set
            {
                this._lastRunTime = value;
            }
        }

        /// <summary>
        /// If this is set to null, the foreach in each transfer method throws. The method's catch
        /// rethrows it and Run logs it.
        /// </summary>
        public OrderedTable TransferItems
        {
            get
            {
                return this._transferItems;
            }
            set
            {
                this._transferItems = value;
            }
        }

        public OrderedTable ReceiveLocations
        {
            get
            {
                return this._receiveLocations;
            }
            set
            {
                this._receiveLocations = value;
            }
        }

        /// <summary>
        /// Run and the transfer methods read the _transferDirection field directly, so an override
        /// of this property does not change which method Run calls.
        /// </summary>
        public virtual TransferDirection TransferDirection
        {
            get
            {
                return this._transferDirection;
            }
            set
            {
                this._transferDirection = value;
            }
        } 

        /// <summary>
        /// These setters only store the flag; CreateSyncRules and Run read the fields again each
        /// time the job runs.
        /// </summary>
        public bool MirrorFileDeleted
        {
            get
            {
                return this._mirrorFileDeleted;
            }
            set
            {
                this._mirrorFileDeleted = value;
            }
        }
        public bool MirrorFileAdded
        {
            get
            {
                return this._mirrorFileAdded;
            }
            set
            {
                this._mirrorFileAdded = value;
            }
        }

        public bool MirrorFileModified
        {
            get
            {
                return this._mirrorFileModified;
            }
            set
            {
                this._mirrorFileModified = value;
            }
        }

        /// <summary>
        /// Has no setter and gets its value only from Run, so a job returned by Load reports null
        /// until it has been run.
        /// </summary>
        public string LogFile
        {
            get
            {
                return _logFile;
            }
        }
        #endregion

        #region Static Member Public

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="path"></param>
        public static Job Load(string path)
        {
            // Returns null when the file is missing, empty, cannot be read or cannot be
            // deserialized. Errors are only logged here and never thrown, so callers must check
            // for null.
            Job newJob = null;      
            try
            {
                if (File.Exists(path))
                {
                    System.IO.TextReader reader = new System.IO.StreamReader(path);
          
                    string xml = reader.ReadToEnd();
                    reader.Close();
                    // An empty file yields null rather than a Job with default field values.
                    if(xml.Length != 0)
                    {
                        // The "as" cast yields null instead of throwing if the deserializer
                        // returns some other type.
                        newJob  = Serializer.Deserialize(xml,typeof(Job)) as Job;
                    }
                }
            }
            catch(Exception ex)
            {
                if(_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message,ex);
                }           
            }
            return newJob;
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="path"></param>
        public static void Delete(string path)
        {           
            // Unlike Load, this rethrows after logging, so a locked or protected file error
            // reaches the caller. A path that does not exist is not an error and does nothing.
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }       
            }
            catch(Exception ex)
            {
                if(_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message,ex);
                }
                throw;
            }
        }
        #endregion

        #region Member Public

        /// <summary>
        /// Save
        /// </summary>
        public void Save()
        {
            try
            {
                Garvito.FTP.Client.Properties.Settings settings;            
                settings = new Garvito.FTP.Client.Properties.Settings();
                // For a job named "Nightly" the path is the parent of the Personal folder, then
                // "\.ftpclient", then the JobDirectory setting, then "Nightly.xml". Nothing is
                // inserted between the parts, so JobDirectory has to carry its own leading and
                // trailing separators.
                string path = Path.GetDirectoryName(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)) + @"\.ftpclient" + settings.JobDirectory + Name + ".xml";
                // File.Create overwrites an existing file of that name, so saving again replaces
                // the earlier job. After Name changes, the job is written to a new file and the
                // old one stays.
                XmlTextWriter writer = new XmlTextWriter(File.Create(path), Encoding.UTF8);
                if(writer == null)
                {
                    throw new Exception("The file could not be created.");
                }
                // WriteRaw copies the serialized string into the file unchanged, so the file holds
                // exactly what Serializer.Serialize returns.
                writer.WriteRaw(Serializer.Serialize(this,typeof(Job)));
                writer.Flush();
                writer.Close();
            }
            catch(Exception ex)
            {
                if(_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message,ex);
                }
                // Errors are logged and then rethrown, so the caller learns that the save failed.
                throw;
            }
        }

        /// <summary>
        /// Delete
        /// </summary>
        public void Delete()
        {
            try
            {
                Garvito.FTP.Client.Properties.Settings settings;            
                settings = new Garvito.FTP.Client.Properties.Settings();
                // This must stay the same path expression as in Save. The static Delete skips a
                // missing file silently, so a mismatch would leave the job file in place without
                // any error.
                string path = Path.GetDirectoryName(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)) + @"\.ftpclient" + settings.JobDirectory + Name + ".xml";
                Job.Delete(path);
            }
            catch(Exception ex)
            {
                if(_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message,ex);
                }
                throw;
            }
        }

        /// <summary>
        /// True when any mirror flag is set, which is the same test Run uses to choose the sync
        /// methods over the plain ones.
        /// </summary>
        public bool IsMirror()
        {
            bool isMirror = false;
            try
            {
                if(this._mirrorFileModified || this._mirrorFileAdded || this._mirrorFileDeleted)
                {
                   isMirror = true;
                }
            }catch(Exception ex)
            {
                if(_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message,ex);
                }
            }
            return isMirror;
        }

        /// <summary>
        /// Run
        /// </summary>
        public void Run()
        {
            try
            {
                // The log file name comes from the job name, for example a job named "Nightly"
                // logs to "NightlyTransferLog.txt". It is set on the thread context before log4net
                // is configured so that the configuration in "Garvito.FTP.Client.log4net" can use
                // it for this run's file. Swapping these two steps would leave the run writing to
                // the previous file.
                _logFile = _name + "TransferLog.txt";
                log4net.ThreadContext.Properties["LogFileName"] = _logFile; 
                // The configuration file name is relative, so it is resolved against the process's
                // current directory, and the configuration is reloaded on every run.
                log4net.Config.XmlConfigurator.Configure(new FileInfo("Garvito.FTP.Client.log4net"));
                
                if(_log.IsInfoEnabled)
                {
                    _log.Info("Job name - " + _name);
                }

                // For example, MirrorFileDeleted true with UPLOAD runs UploadSync, and all three
                // flags false with DOWNLOAD runs Download.
                if(_mirrorFileAdded || _mirrorFileDeleted || _mirrorFileModified)
                {
                    if(this._transferDirection == TransferDirection.UPLOAD)
                    {
                        UploadSync();                       
                    }
                    else if(this._transferDirection == TransferDirection.DOWNLOAD)
                    {
                        DownloadSync();
                    }
                }
                else
                {
                    if(this._transferDirection == TransferDirection.UPLOAD)
                    {
                        Upload();                       
                    }
                    else if(this._transferDirection == TransferDirection.DOWNLOAD)
                    {
                        Download();
                    }
                }
            }
            catch(Exception ex)
            {
                // Every transfer method rethrows to this catch, so a failed job is only visible in
                // the log and never reaches the caller of Run.
                if(_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message,ex);
                }
            }
        }

        /// <summary>
        /// Run
        /// </summary>
        public void Run(FavoriteSettings setttings)
        {
            // The settings are stored before Run so that every transfer method uses them instead
            // of loading settings from the tables.
            this._settings = setttings;
            Run();
        }
        #endregion

        #region Member Private
        /// <summary>
        /// Upload
        /// </summary>
        private void Upload()
        {
            // conn holds only the latest connection. Earlier ones are closed inside the loop, so
            // the finally block only has to handle the one left open when an exception leaves the
            // loop.
            SecureFTPConnection conn = null;
            try
            {
                if(_log.IsInfoEnabled)
                {
                    _log.Info("Begin Upload");
                }
                foreach(NameValuePair receiveLocation in this._receiveLocations)
                {
                    FavoriteSettings settings;
                    if(this._settings == null)
                    {
                        // With no settings passed to Run, each receive location's Value names its
                        // own settings, so different locations can reach different servers.
                        settings = FavoriteSettings.Load(receiveLocation.Value) as FavoriteSettings;
                    }
                    else
                    {
                        settings = this._settings;
                    }
                    if(settings == null)
                    {
                        // This return ends the whole method, so later locations are skipped as
                        // well; the finally block still runs and logs "Upload Finished".
                        return;                       
                    }
           
                    // The "as" cast gives null if the connection manager returns a connection of
                    // another type, and that case is handled below.
                    conn = GlobalConnectionManager.CreateConnection(settings) as SecureFTPConnection;
                    if (conn == null)
                    {
                        if(_log.IsErrorEnabled)
                        {
                            _log.Error("Connection object could not be created.");
                        }
                        return;
                    }                     
                    if(_log.IsInfoEnabled)
                    {
                        _log.Info("Connect to " + settings.Host);
                    }
                    conn.Connect();

                    if(_log.IsInfoEnabled)
                    {
                        _log.Info(settings.Host + " Connected");
                        _log.Info("Change to directory - " + receiveLocation.Name);
                    }

                    // This is set before the item loop, so the remote names passed to
                    // UploadDirectory and UploadFile are relative to this directory.
                    conn.ServerDirectory = receiveLocation.Name;
                    
                    foreach( NameValuePair transferItem in this._transferItems)
                    {
                        DirectoryInfo dirInfo = null;
                        FileInfo fInfo = null;
                        dirInfo = new DirectoryInfo(transferItem.Name);
                        fInfo = new FileInfo(transferItem.Name);
                        // Each item has its own try, so a failing item is logged and the loop goes
                        // on with the next. A path that is neither an existing directory nor an
                        // existing file transfers nothing, but the transfer line below is still
                        // logged.
                        try
                        {
                            if(dirInfo.Exists)
                            {
                                // The remote name is the last segment of the local path, so
                                // "C:\data\out" is uploaded as "out" inside the receive location.
                                conn.UploadDirectory(dirInfo.FullName,dirInfo.Name);
                            }
                            else if(fInfo.Exists)
                            {
                                conn.UploadFile(fInfo.FullName,fInfo.Name);
                            }
                        }
                        catch(Exception ex)
                        {
                            if(_log.IsErrorEnabled)
                            {
                                _log.Error(ex.Message);
                            }
                        }
                        if(_log.IsInfoEnabled)
                        {
                            _log.Info("Transfer from - " + transferItem.Name + " to " + receiveLocation.Name);
                        }
                    }

                    // The connection is closed after each location, before the next location opens
                    // its own.
                    conn.Close();

                    if(_log.IsInfoEnabled)
                    {
                        _log.Info(settings.Host + " Closed");
                    }
                }  
                
            }
            catch(Exception ex)
            {
                if(_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message);
                }            
                // Rethrown so Run logs the failure; the finally block below runs first.
                throw;
            }
            finally
            {
                // Only reached with an open connection when an exception left the loop before its
                // Close call.
                if(conn != null && conn.IsConnected)
                {
                    conn.Close();   
                    if(_log.IsInfoEnabled)
                    {
                        _log.Info(conn.ServerAddress + " Closed");
                    }

                }

                if(_log.IsInfoEnabled)
                {
                    _log.Info("Upload Finished");
                }
            }
        }

        /// <summary>
        /// UploadSync
        /// </summary>
        private void UploadSync()
        {
            SecureFTPConnection conn = null;
            try
            {
                if(_log.IsInfoEnabled)
                {
                    _log.Info("Begin Upload - Mirror");
                }
                // The rules are built once and the same object is reused for every location and
                // item, which is why FileNameFilter is reset for each item below.
                FTPSyncRules _syncRules = CreateSyncRules();
                _syncRules.Direction = TransferDirection.UPLOAD;
                foreach(NameValuePair receiveLocation in this._receiveLocations)
                {
                    FavoriteSettings settings;
                    if(this._settings == null)
                    {
                        settings = FavoriteSettings.Load(receiveLocation.Value) as FavoriteSettings;
                    }
                    else
                    {
                        settings = this._settings;
                    }
                    if(settings == null)
                    {
                        // As in Upload, this ends the whole sync and skips the remaining
                        // locations.
                        return;                       
                    }

                    conn = GlobalConnectionManager.CreateConnection(settings) as SecureFTPConnection;
                    if (conn == null)
                    {
                        // Unlike Upload, a connection that cannot be created ends the sync without
                        // an error log entry.
                        return;
                    } 
                    if(_log.IsInfoEnabled)
                    {
                        _log.Info("Connect to " + settings.Host);
                    }

                    conn.Connect();

                    if(_log.IsInfoEnabled)
                    {
                        _log.Info(settings.Host + " Connected");
                    }
                    foreach(NameValuePair transferItem in this._transferItems)
                    {
                        DirectoryInfo dirInfo = null;
                        FileInfo fInfo = null;
                        // Reset so that a file name filter left by the previous item does not
                        // restrict a directory sync.
                        _syncRules.FileNameFilter = string.Empty;
                        dirInfo = new DirectoryInfo(transferItem.Name);
                        fInfo = new FileInfo(transferItem.Name);
                        try
                        {
                            if(dirInfo.Exists)
                            {
                                if(_log.IsInfoEnabled)
                                {
                                    _log.Info("Synchronize local directory - " + dirInfo.FullName + ", with remote directory - " + receiveLocation.Name);
                                }
                                // The whole local directory is synchronized with the remote
                                // location, subdirectories included, under the shared rules.
                                conn.Synchronize(dirInfo.FullName,receiveLocation.Name,_syncRules);
                            }
                            else
                            {
                                // Any item that is not an existing directory is treated as a file,
                                // even if it does not exist. For example, "C:\data\report.csv"
                                // synchronizes "C:\data" with the remote location, filtered to
                                // "report.csv".
                                _syncRules.FileNameFilter = fInfo.Name;
                                string localDir = Path.GetDirectoryName(fInfo.FullName);
                                if(_log.IsInfoEnabled)
                                {
                                    _log.Info("Synchronize local file - " + fInfo.Name + " in " + localDir + ", with remote directory - " + receiveLocation.Name);
                                }
                                conn.Synchronize(localDir,receiveLocation.Name,_syncRules);
                            }
                        }
                        catch(Exception ex)
                        {
                            if(_log.IsErrorEnabled)
                            {
                                _log.Error(ex.Message);
                            }
                        }
                        if(_log.IsInfoEnabled)
                        {
                            _log.Info("Synchronize Complete - " + transferItem.Name + " to " + receiveLocation.Name);
                        }
                    }
                    // The connection is closed per location; the finally block covers the case
                    // where an exception skipped this call.
                    conn.Close();
                    if(_log.IsInfoEnabled)
                    {
                        _log.Info(settings.Host + " Closed");
                    }
                }
            }
            catch(Exception ex)
            {
                if(_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message);
                }
                throw;
            }
            finally
            {
                if(conn != null && conn.IsConnected)
                {
                    conn.Close();    
                    if(_log.IsInfoEnabled)
                    {
                        _log.Info(conn.ServerAddress + " Closed");
                    }

                }            
                if(_log.IsInfoEnabled)
                {
                    _log.Info("Upload Sync Finished");
                }
            }
        }

        /// <summary>
        /// Download
        /// </summary>
        private void Download()
        {
         
            // The loops are inverted compared with the upload methods: transfer items are outer,
            // each with its own connection, and receive locations are inner.
            SecureFTPConnection conn = null;
            try
            {
                if(_log.IsInfoEnabled)
                {
                    _log.Info("Begin Download");
                }
                foreach(NameValuePair transferItem in this._transferItems)
                {

                    FavoriteSettings settings;
                    if(this._settings == null)
                    {
                        // Here the transfer item's Value supplies the settings path, since the
                        // remote path is on the item.
                        settings = FavoriteSettings.Load(transferItem.Value) as FavoriteSettings;
                    }
                    else
                    {
                        settings = this._settings;
                    }
                    if(settings == null)
                    {
                        // Ends the whole download, so later transfer items are skipped too.
                        return;
                    }

                    conn = GlobalConnectionManager.CreateConnection(settings) as SecureFTPConnection;
                    if (conn == null)
                    {
                        if(_log.IsInfoEnabled)
                        {
                            _log.Info("An error was encountered, a connection could not be made");
                        }
                        return;
                    }

                    if(_log.IsInfoEnabled)
                    {
                       _log.Info("Connect to " + settings.Host);
                    }

                    conn.Connect();

                    if(_log.IsInfoEnabled)
                    {
                        _log.Info(settings.Host + " Connected");
                    }

                    foreach(NameValuePair receiveLocation in this._receiveLocations)
                    {
                        // GetFileInfos and the Substring below sit outside the inner try blocks,
                        // so an exception from either ends the whole download through the outer
                        // catch.
                        EnterpriseDT.Net.Ftp.FTPFile[] files = conn.GetFileInfos(transferItem.Name);
                        string name = Path.GetFileName(transferItem.Name);
                        // Despite its name, this is the local receive directory joined with the
                        // file name by a backslash. It is passed as the first argument to
                        // DownloadDirectory below.
                        string remoteFile = receiveLocation.Name + "\\" + name;
                        // For "/pub/data/file.txt", name is "file.txt" and dir is "/pub/data". A
                        // name without "/" makes LastIndexOf return -1, and Substring then throws.
                        string dir = transferItem.Name.Substring(0,transferItem.Name.LastIndexOf("/"));
                        
                        try
                        {
                            // Only a listing of exactly one entry that is not a directory is
                            // treated as a single file.
                            if(files.Length == 1 && !files[0].Dir)
                            {
                                // The server directory is changed so that DownloadFile can use the
                                // bare file name. It stays changed for later receive locations on
                                // this connection.
                                conn.ServerDirectory = dir;
                                conn.DownloadFile(receiveLocation.Name + "\\",name );
                            }
                        }
                        catch(Exception ex)
                        {
                            if(_log.IsErrorEnabled)
                            {
                                _log.Error(ex.Message);
                            }
                        }

                        try
                        {
                            // DownloadDirectory is attempted for every item, whether or not the
                            // single-file branch ran. A failure here is only logged.
                            conn.DownloadDirectory(remoteFile,transferItem.Name);
                        }
                        catch(Exception ex)
                        {
                            if(_log.IsErrorEnabled)
                            {
                                _log.Error(ex.Message);
                            }
                        }
                        if(_log.IsInfoEnabled)
                        {
                            _log.Info("Transfer from - " + transferItem.Name + " to " + receiveLocation.Name);
                        }
                    }
                    // Each transfer item's connection is closed before the next item opens its
                    // own.
                    conn.Close();
                    if(_log.IsInfoEnabled)
                    {
                       _log.Info(settings.Host + " Closed");
                    }
                }
            }
            catch(Exception ex)
            {
                if(_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message);
                }
                throw;
            }
            finally
            {
                if(conn != null && conn.IsConnected)
                {
                    conn.Close();    
                    if(_log.IsInfoEnabled)
                    {
                        _log.Info(conn.ServerAddress + " Closed");
                    }
                }
                if(_log.IsInfoEnabled)
                {
                   _log.Info("Download Finished");
                }                
            }
        }

        /// <summary>
        /// DownloadSync
        /// </summary>
        private void DownloadSync()
        {
         
            SecureFTPConnection conn = null;
            try
            {
                if(_log.IsInfoEnabled)
                {
                    _log.Info("Begin Download - Sync");
                }
                // One rule set, with direction DOWNLOAD, is shared by every item and location.
                FTPSyncRules _syncRules = CreateSyncRules();
                _syncRules.Direction = TransferDirection.DOWNLOAD;
                foreach(NameValuePair transferItem in this._transferItems)
                {

                    FavoriteSettings settings;
                    if(this._settings == null)
                    {
                        settings = FavoriteSettings.Load(transferItem.Value) as FavoriteSettings;
                    }
                    else
                    {
                        settings = this._settings;
                    }
                    if(settings == null)
                    {
                        // Ends the whole sync, so later transfer items are skipped.
                        return;
                    }

                    conn = GlobalConnectionManager.CreateConnection(settings) as SecureFTPConnection;
                    if (conn == null)
                    {
                        return;
                    }

                    if(_log.IsInfoEnabled)
                    {
                        _log.Info("Connect to " + settings.Host);
                    }
                    
                    conn.Connect();

                    if(_log.IsInfoEnabled)
                    {
                        _log.Info(settings.Host + " Connected");
                    }
                    
                    foreach(NameValuePair receiveLocation in this._receiveLocations)
                    {
                        bool exists = false;
                        try
                        {
                            // Any exception from Exists is swallowed and leaves exists false, so
                            // the item is then synchronized as a directory.
                            if(conn.Exists(transferItem.Name))
                            {
                                exists = true;
                            }
                        }
                        catch
                        {}
                        string name = Path.GetFileName(transferItem.Name);
                        string localDir = receiveLocation.Name;
                        string dir = transferItem.Name;
                        
                        // Reset for each location so that a filter from an earlier single-file
                        // sync does not narrow a directory sync.
                        _syncRules.FileNameFilter = null;
                        
                        try
                        {
                            if(exists)
                            {
                                // For "/pub/data/file.txt", this synchronizes "/pub/data" with the
                                // local directory, filtered to "file.txt". Because this Substring
                                // is inside the try, a path without "/" is only logged.
                                dir = transferItem.Name.Substring(0,transferItem.Name.LastIndexOf("/"));
                                if(_log.IsInfoEnabled)
                                {
                                    _log.Info("Synchronize remote file - " + name + " in " + dir + ", with local directory - " + localDir);
                                }
                                _syncRules.FileNameFilter = name;
                                conn.Synchronize(localDir,dir,_syncRules);
                            }
                        }
                        catch(Exception ex)
                        {
                            if(_log.IsErrorEnabled)
                            {
                                _log.Error(ex.Message);
                            }
                        }

                        try
                        {
                            // When Exists is false, the whole remote path is synchronized as a
                            // directory with no name filter.
                            if(!exists)
                            {
                                if(_log.IsInfoEnabled)
                                {
                                    _log.Info("Synchronize remote directory - " + dir + ", with local directory - " + localDir);
                                }
                                conn.Synchronize(localDir,dir,_syncRules);
                            }
                        }
                        catch(Exception ex)
                        {
                            if(_log.IsErrorEnabled)
                            {
                                _log.Error(ex.Message);
                            }
                        }
                    }
                    // The connection is closed after all receive locations for this item are done.
                    conn.Close();
                    if(_log.IsInfoEnabled)
                    {
                        _log.Info(settings.Host + " Closed");
                    }
                }
            }
            catch(Exception ex)
            {
                if(_log.IsErrorEnabled)
                {
                    _log.Error(ex.Message);
                }
                throw;
            }
            finally
            {
                if(conn != null && conn.IsConnected)
                {
                    conn.Close();
                    if(_log.IsInfoEnabled)
                    {
                        _log.Info(conn.ServerAddress + " Closed");
                    }
                }
                if(_log.IsInfoEnabled)
                {
                    _log.Info("Download Sync Finished");
                }
            }
        }

        /// <summary>
        /// CreateSyncRules
        /// </summary>
        private FTPSyncRules CreateSyncRules()
        {
            // A new rule set is built on each call, so flag changes take effect on the next sync
            // run.
            FTPSyncRules rules = new FTPSyncRules();

            if(_log.IsInfoEnabled)
            {
                _log.Info("Synronization Rules");
            }
            // For example, Added true with Modified false sets TransferNewOnly, while Added and
            // Modified both true leave it unset.
            if(this._mirrorFileAdded && !this._mirrorFileModified)
            {
                if(_log.IsInfoEnabled)
                {
                    _log.Info("Transfer New Only");
                }
                rules.TransferNewOnly = true;
            }
            // This is independent of the other two flags; Deleted alone still reaches this method,
            // because Run treats any set flag as a mirror job.
            if(this._mirrorFileDeleted)
            {
                if(_log.IsInfoEnabled)
                {
                    _log.Info("Mirror Deleted Files");
                }
                rules.DeleteIfSourceAbsent = true;
            }

            if(_log.IsInfoEnabled)
            {
                _log.Info("Include Subdirectories");
            }

            // These three settings apply to every sync. The Wildcard filter type governs how the
            // FileNameFilter values set by UploadSync and DownloadSync are matched.
            rules.IncludeSubdirectories = true;
            rules.IncludeFilesInFilter = true;
            rules.FilterType = FTPFilterType.Wildcard;

            return rules;
        }
        #endregion
    }
}
