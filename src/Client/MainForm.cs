using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using EnterpriseDT.Net.Ftp;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using log4net;
using Garvito;
using Garvito.FTP;
using Garvito.FTP.Client.Properties;
using Garvito.FTP.IO;
using Garvito.FTP.IPC;
using Garvito.FTP.Jobs;
using Garvito.FTP.Client;
using Garvito.FTP.Client.Status;
using DataColumn=Infragistics.Win.UltraWinDataSource.UltraDataColumn;
using Crypto = Garvito.FTP.Client.Crypto;

namespace Garvito.FTP.Client
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{

		#region Private Members
		Client.Properties.Settings _appSettings = new Client.Properties.Settings();
		FavoritesManager					_favoritesManager = new FavoritesManager();
		GlobalConnectionManager				_connectionManager = new GlobalConnectionManager();
		Splash							_splashScreen = new Splash();
		#endregion

		#region Construction
		public MainForm()
		{							
			//Show the splash form
			_splashScreen.Show();

			//Allow message pump to process splash screen Paint message.
			Application.DoEvents();

			// Required for Windows Form Designer support
			InitializeComponent();
							
			// Initialize the UI 
			InitializeUI();
		}

		/// <summary>
		/// Initializes the UI.
		/// </summary>
		private void InitializeUI()
		{
			try
			{
				//Tell the form to get all keystrokes
				this.KeyPreview = true;
				// don't use the default UltraDockMangaer context menus, use the 
				// ones provided by the UltraToolbarsManager.
				_dockManager.UseDefaultContextMenus = false;
				// use a layout style of resiziable with fixed panes instead
				// of the default autosized panes. 
						
				// We'll use this layout style so that the dock areas of the 
				// UltraDockManager (all pinned controls), do NOT auto-resize
				// when the application window is resized.
				this._dockManager.LayoutStyle = DockAreaLayoutStyle.ResizableWithFixedPanes;

				//Don't allow the Status docable pane to be closed.
				_dockManager.DockAreas[0].Panes[0].Settings.AllowClose = DefaultableBoolean.False;

				//Disable certain commands initially
				_officeBar.Tools["Add To Favorites"].SharedProps.Enabled = false;
				_officeBar.Tools["Close Connection"].SharedProps.Enabled = false;

				_activeConnectionIds = new ArrayList();
				_connectionId = 0;

				_dockManager.AfterPaneButtonClick += new PaneButtonEventHandler(_dockManager_AfterPaneButtonClick);
				
				try
				{
					_histItems = HistorySerializer.ReadFromFileToHistCollection(_appSettings.HistoryItemsFilePath);
					FillHistoryTree(_histItems);
				}
				catch(Exception exErrInitHistPopList)
				{
                    if(_log.IsErrorEnabled)
                    {
                        _log.Error(string.Format("An error occurred initializing the "+
                            "history items popuplist from InitializeUI(). Error: {0}.",
                            exErrInitHistPopList.Message), 
                            exErrInitHistPopList);                        
                    }
				}

				_quickFavorites.Manager = _favoritesManager;
				_quickFavorites.FavoriteSelected += new FavoriteSelectedHandler(_quickFavorites_FavoriteSelected);

                _quickJobs.JobSelected += new JobSelectedHandler(_quickJobs_JobSelected);
				
				//Set the GridDataSources
				_statusPane.DataSource = CreateQueueDataSource();
				_connectionPane.DataSource = CreateConnectionDataSource();
				_summaryPane.DataSource = CreateSummaryDataSource();
				_errorPane.DataSource = CreateErrorDataSource();
					
				//Add a single row to the summary data since it only needs it.
				UltraDataRow row;
				row = _summaryPane.DataSource.Rows.Add(true);
				row["Total Files"] = 0;
				row["Total Size"] = 0;
				row["Total Progress"]= 0;
				row["Bytes Transferred"]= 0;
				row["Avg Speed"] = "";
		
				//Create a transfer queue and hook it to the grids
				_transferQueue = new TransferQueue(this, _connectionManager);
				
				_transferQueue.QueueDataSource = _statusPane.DataSource;
				_transferQueue.ConnectionDataSource = _connectionPane.DataSource;
				_transferQueue.SummaryDataSource = _summaryPane.DataSource;
				_transferQueue.ErrorDataSource = _errorPane.DataSource;
		
				//Hook up transfer queue properties to options
                GlobalSettings gSettings = GlobalSettings.Load() as GlobalSettings;
                _transferQueue.MaxConnections = gSettings.ConnectionLimit;
                _connectionManager.MaxTransferObjectConnections = gSettings.ConnectionLimit;

				//Hook in to transfer queue errors
				_transferQueue.TransferError += new TransferErrorHandler(_transferQueue_TransferError);
				//Raised for sync jobs that have options for file overwrites
				_transferQueue.NeedOverwriteDialog += new NeedOverwriteDialogHandler(_transferQueue_NeedOverwriteDialog);
				//Bind the status panel to the transfer queue
				_transferQueue.BeginMonitoringFiles();
				_statusPane.Queue = _transferQueue;
				
				//Hook some events
				_localBrowse.ConnectionsAvailable += new ConnectionsAvailableHandler(_localBrowse_ConnectionsAvailable);
				_localBrowse.FileForTransfer += new Garvito.FTP.IO.FileForTransferHandler(_localBrowse_FileForTransfer);
				
				//Create Drag Sources
				WinListViewDragSource localWinListViewDragSource = new WinListViewDragSource(_localBrowse.List);
				WinTreeViewDragSource localWinTreeViewDragSource = new WinTreeViewDragSource(_localBrowse.Tree);
				
				//Hook them up to the drag drop manager
				new DragDropManager(localWinListViewDragSource);
				new DragDropManager(localWinTreeViewDragSource);
					
				//Create drop targets on the localpanel for the FTP transfers
				WinListViewFTPDownloadDropTarget localWinListViewDropTarget = new WinListViewFTPDownloadDropTarget(_localBrowse.List);
				localWinListViewDropTarget.FileForTransfer += new FileForTransferHandler(serverPane_FileForTransfer);
				new DragDropManager(localWinListViewDropTarget);
				
				//Create drop targets on the localpanel for the FTP transfers
				//Treeview is different since we need to know where we are being dropped on the ftp side too
				WinTreeViewFTPDownloadDropTarget localWinTreeViewDropTarget = new WinTreeViewFTPDownloadDropTarget(_localBrowse.Tree);
				localWinTreeViewDropTarget.FileForTransfer += new FileForTransferHandler(serverPane_FileForTransferDroppedOnTreeview);
				new DragDropManager(localWinTreeViewDropTarget);
				
				//Update the file system support so that drag drop of files to listview causes and overwrite prompt
				_localBrowse.FileSystemSupport = new FileSystemSupport();

				if(_localBrowse.CurrentDirectory == null)
				{
					_localBrowse.List.AllowDrop = false;
				}

				//Set the license information in the UI
				UpdateUILicenseInfo();
				FillPGPDropDown();
				
                //Listen to IPC channel events
				BinaryServerFormatterSinkProvider provider = new BinaryServerFormatterSinkProvider();
				provider.TypeFilterLevel = TypeFilterLevel.Full;

                BinaryClientFormatterSinkProvider clientProvider = new BinaryClientFormatterSinkProvider();
                Hashtable props = new Hashtable();
				props["authorizedGroup"] = WindowsIdentity.GetCurrent().Name;
				props["portName"]        = @"DropServer";
				props["exclusiveAddressUse"] = false;
				IpcChannel channel = new IpcChannel(props, clientProvider, provider);
				ChannelServices.RegisterChannel(channel, false);
				RemotingConfiguration.RegisterWellKnownServiceType(typeof(FTPDropNotification),@"DropServer.rem", WellKnownObjectMode.Singleton);
                
                FTPDropNotification dropNotification = 
                    (FTPDropNotification)Activator.GetObject(typeof (FTPDropNotification) ,@"ipc://DropServer/DropServer.rem");

                dropNotification.FileDropped += new IPCFileDropHandler(ipcNotification_FileDropped);
				
				CleanupDropBatches();
			}
			catch(Exception exErrInitUI)
			{
                if(_log.IsErrorEnabled)
                {
                    _log.Error(exErrInitUI.Message, exErrInitUI);
                }
			}
		}

		private void FillPGPDropDown()
	{
		this._dataPGP.Rows.Clear();
		
		foreach(FavoriteSettings favorite in this._favoritesManager.GetAllFavorites())
		{
			if(favorite.UsePGP)
			{
				UltraDataRow row = this._dataPGP.Rows.Add();
				row["Server"] = favorite.Name;
				row["User Id"] = favorite.PGPUserName;
				row["Passphrase"] = favorite.PGPPassphrase;
			}

		}
	}
			
		#region UpdateUILicenseInfo
		private void UpdateUILicenseInfo()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			Infragistics.Win.Appearance appTool = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appTool2 = new Infragistics.Win.Appearance();
			if(LicenseChecker.isLicensed)
			{
				//Get the settings which contains the license key and name
				Garvito.FTP.Client.Properties.Settings settings = new Garvito.FTP.Client.Properties.Settings();

				//Show the license key
				_officeBar.Tools["App Version"].SharedProps.Caption = "FTP Client - Licensed";

				//Decrypt the license key and company name into
				//the ribbon
				_officeBar.Tools["License Name"].SharedProps.Caption = Crypto.DecryptString(settings.CompanyName);
				_officeBar.Tools["License Key"].SharedProps.Caption = Crypto.DecryptString(settings.LicenseKey);
			}
				
			if(!(_officeBar.Tools.Exists("PGPDrop")))
			{
				if(_officeBar.Tools.Exists("PGPButton"))
				{
					_officeBar.Tools.Remove(_officeBar.Tools["PGPButton"]);
				}

				Infragistics.Win.UltraWinToolbars.PopupControlContainerTool pgpToolDrop = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("PGPDrop");
				this._officeBar.Tools.Add(pgpToolDrop);
 
				//Add tool to ribbon
				this._officeBar.Ribbon.Tabs["Connect"].Groups["Favorites"].Tools.AddTool(pgpToolDrop.Key);
 
				//Set its control 
				this._officeBar.Ribbon.Tabs["Connect"].Groups["Favorites"].Tools["PGPDrop"].Control = this._pnlGridPGP;
				
				//Give it a name
				((PopupControlContainerTool)this._officeBar.Ribbon.Tabs["Connect"].Groups["Favorites"].Tools["PGPDrop"]).ControlName = "_pnlGridPGP";
				
				//Optional - set to show as drop-down
				((PopupToolBase)((PopupControlContainerTool)_officeBar.Ribbon.Tabs["Connect"].Groups["Favorites"].Tools["PGPDrop"])).DropDownArrowStyle = DropDownArrowStyle.Standard;

 				//Optional - add a toolbar icon for the large size
				appTool.Image = Garvito.FTP.Client.Properties.Resources.star_lock_32;
				appTool2.Image = Garvito.FTP.Client.Properties.Resources.star_lock_16;

				this._officeBar.Ribbon.Tabs["Connect"].Groups["Favorites"].Tools["PGPDrop"].SharedProps.AppearancesLarge.Appearance = appTool;
				this._officeBar.Ribbon.Tabs["Connect"].Groups["Favorites"].Tools["PGPDrop"].SharedProps.AppearancesSmall.Appearance = appTool2;
				this._officeBar.Ribbon.Tabs["Connect"].Groups["Favorites"].Tools["PGPDrop"].InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
				this._officeBar.Ribbon.Tabs["Connect"].Groups["Favorites"].Tools["PGPDrop"].InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
		
				this._officeBar.Ribbon.Tabs["Connect"].Groups["Favorites"].Tools["PGPDrop"].SharedProps.Visible = true;
				this._officeBar.Ribbon.Tabs["Connect"].Groups["Favorites"].Tools["PGPDrop"].SharedProps.Caption = "PGP";
			}	
		}
		#endregion
		#endregion

		#region Private Methods
		#region SafeDialogDelegates
		private void SafeShowFileOverwrite(FileExistsPrompt dialog)
		{	
			dialog.ShowDialog();
		}
		#endregion
		#region UIMethods
		/// <summary>
		/// Creates the data source for the status grid.
		/// </summary>
		/// <returns>UltraDataSource</returns>
		private UltraDataSource CreateQueueDataSource()
		{
			//Setup the underlying data source then wire it to the grid
			UltraDataSource _statusPaneDataSource = new UltraDataSource();                        
			_statusPaneDataSource.Band.Key = "RootBand";
        
			//Add the same columns to the root and child because
			//we need to be able to sort on the columns. If you do
			//not create the columns in the root band a banding effect
			//is achieved when sorting the columns.
			_statusPaneDataSource.Band.Columns.Add("File Name", typeof(string));
			_statusPaneDataSource.Band.Columns.Add("Status", typeof(string));
			_statusPaneDataSource.Band.Columns.Add("Progress", typeof(int));
			_statusPaneDataSource.Band.Columns.Add("Speed", typeof(string));
			_statusPaneDataSource.Band.Columns.Add("Direction", typeof(string));
			_statusPaneDataSource.Band.Columns.Add("File Size", typeof(string));
			_statusPaneDataSource.Band.Columns.Add("Time Left", typeof(string));
			_statusPaneDataSource.Band.Columns.Add("Server", typeof(string));
            
			_statusPaneDataSource.Band.Columns[0].ReadOnly = DefaultableBoolean.True;
			_statusPaneDataSource.Band.Columns["Status"].ReadOnly = DefaultableBoolean.True;
			_statusPaneDataSource.Band.Columns["Progress"].ReadOnly = DefaultableBoolean.True;
			_statusPaneDataSource.Band.Columns["Speed"].ReadOnly = DefaultableBoolean.True;
			_statusPaneDataSource.Band.Columns["Direction"].ReadOnly = DefaultableBoolean.True;
			_statusPaneDataSource.Band.Columns["File Size"].ReadOnly = DefaultableBoolean.True;
			_statusPaneDataSource.Band.Columns["Time Left"].ReadOnly = DefaultableBoolean.True;
			_statusPaneDataSource.Band.Columns["Server"].ReadOnly = DefaultableBoolean.True;
			
			UltraDataBand childBand = _statusPaneDataSource.Band.ChildBands.Add("ChildBand");
			childBand.Columns.Add("Transferred", typeof(string));
			childBand.Columns.Add("Elapsed Time", typeof(string));
			
			childBand.Columns["Transferred"].ReadOnly = DefaultableBoolean.True;
			childBand.Columns["Elapsed Time"].ReadOnly = DefaultableBoolean.True;

			return _statusPaneDataSource;
		}

		/// <summary>
		/// Creates the data source for the connection grid.
		/// </summary>
		/// <returns>UltraDataSource</returns>
		private UltraDataSource CreateConnectionDataSource()
		{
			//Create datasource and attach to grid
			UltraDataSource connectionDataSource = new UltraDataSource();
			connectionDataSource.Band.Key = "RootBand";
			
			connectionDataSource.Band.Columns.Add("Remote Host", typeof(string));
			connectionDataSource.Band.Columns.Add("Total File Size", typeof(string));
			connectionDataSource.Band.Columns.Add("Total Progress", typeof(int));
			connectionDataSource.Band.Columns.Add("Avg Speed", typeof(string));
			connectionDataSource.Band.Columns.Add("Bytes Transferred", typeof(string));
			connectionDataSource.Band.Columns.Add("Time Remaining", typeof(string));
        
			connectionDataSource.Band.Columns["Remote Host"].ReadOnly = DefaultableBoolean.True;
			connectionDataSource.Band.Columns["Total File Size"].ReadOnly = DefaultableBoolean.True;
			connectionDataSource.Band.Columns["Total Progress"].ReadOnly = DefaultableBoolean.True;
			connectionDataSource.Band.Columns["Avg Speed"].ReadOnly = DefaultableBoolean.True;
			connectionDataSource.Band.Columns["Bytes Transferred"].ReadOnly = DefaultableBoolean.True;
			connectionDataSource.Band.Columns["Time Remaining"].ReadOnly = DefaultableBoolean.True;
			
			return connectionDataSource;
		}

		/// <summary>
		/// Creates the data source for the summary grid.
		/// </summary>
		/// <returns>UltraDataSource</returns>
		private UltraDataSource CreateSummaryDataSource()
		{
			//Setup summary datasource and attach to grid.
			UltraDataSource summaryDataSource = new UltraDataSource();
			summaryDataSource.Band.Key = "RootBand";
			summaryDataSource.Band.Columns.Add("Total Files", typeof(string));
			summaryDataSource.Band.Columns.Add("Total Size", typeof(string));
			summaryDataSource.Band.Columns.Add("Total Progress", typeof(int));
			summaryDataSource.Band.Columns.Add("Bytes Transferred", typeof(string));
			summaryDataSource.Band.Columns.Add("Avg Speed", typeof(string));
        
			summaryDataSource.Band.Columns["Total Files"].ReadOnly = DefaultableBoolean.True;
			summaryDataSource.Band.Columns["Total Size"].ReadOnly = DefaultableBoolean.True;
			summaryDataSource.Band.Columns["Total Progress"].ReadOnly = DefaultableBoolean.True;
			summaryDataSource.Band.Columns["Bytes Transferred"].ReadOnly = DefaultableBoolean.True;
			summaryDataSource.Band.Columns["Avg Speed"].ReadOnly = DefaultableBoolean.True;

			return summaryDataSource;
		}

		/// <summary>
		/// Creates the data source for the error pane grid.
		/// </summary>
		/// <returns>UltraDataSource</returns>
		private UltraDataSource CreateErrorDataSource()
		{
			//Create datasource and attach to grid
			UltraDataSource errorPaneDataSource = new UltraDataSource();                        
			errorPaneDataSource.Band.Key = "RootBand";
			errorPaneDataSource.Band.Columns.Add("File Name", typeof(string));
			errorPaneDataSource.Band.Columns.Add("Direction", typeof(string));
			errorPaneDataSource.Band.Columns.Add("File Size", typeof(string));
			errorPaneDataSource.Band.Columns.Add("Message", typeof(string));
			
			errorPaneDataSource.Band.Columns["File Name"].ReadOnly = DefaultableBoolean.True;
			errorPaneDataSource.Band.Columns["Direction"].ReadOnly = DefaultableBoolean.True;
			errorPaneDataSource.Band.Columns["File Size"].ReadOnly = DefaultableBoolean.True;
			errorPaneDataSource.Band.Columns["Message"].ReadOnly = DefaultableBoolean.True;

			return errorPaneDataSource;
		}

		/// <summary>
		/// Adds a server connection and browse pane to the ultradockmanager.
		/// This is how the FTP connections are created per the users input.
		/// </summary>
		/// <param name="connectionSettings"></param>
		private void AddConnection(ConnectionSettings connectionSettings)
		{
			//Check for license server tab restrictions
			if((this._dockManager.ControlPanes.Count - 2 > Convert.ToInt32(LicenseChecker.Restrictions.ServerTabs)) && (!LicenseChecker.isLicensed))
			{
				LicenseChecker.ShowMessage("You are restricted to " + Convert.ToInt32(LicenseChecker.Restrictions.ServerTabs).ToString() + " server tabs");
				return;
			}

			_dockManager.BeginUpdate();	
						
			DockAreaPane dockAreaPane = null;
			
			//if the SERVER dockarea doesint doesnt exist create and set the properties
			if(_dockManager.DockAreas["SERVERS"] == null)
			{
				//Build a few dock areas and add them before the other ones
				DockAreaPane serverDockAreaPane = new DockAreaPane(DockedLocation.DockedTop,new Guid("00a79314-0a84-403c-b523-c46592cdb85c"));
				serverDockAreaPane.ChildPaneStyle = ChildPaneStyle.TabGroup;
				
				serverDockAreaPane.Key = "SERVERS";
				serverDockAreaPane.Size = new Size(452, 361);
				
				serverDockAreaPane.GroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.Top;
				
				_dockManager.DockAreas.Add(serverDockAreaPane);
				dockAreaPane = serverDockAreaPane;
			}
				//otherwise if the SERVERS dockarea exists set the scruff grid to hidden
			else
			{
				dockAreaPane = _dockManager.DockAreas["SERVERS"];
				if(_dockManager.DockAreas["SERVERS"].Panes.Exists("DEFAULT"))
				{
					_dockManager.DockAreas["SERVERS"].Panes["DEFAULT"].Close(true);
				}
			}
			//Increment interlocked integer to act as connection Id
			Interlocked.Increment(ref _connectionId);
		
			//Create a new server pane
			ServerPane serverPane = new ServerPane(_connectionManager, connectionSettings);
			serverPane.FileForTransfer += new Garvito.FTP.IO.FileForTransferHandler(this.serverPane_FileForTransfer);
			serverPane.InitializeConnectionFailed += new Garvito.FTP.IO.ConnectionErrorHandler(this.serverPane_InitializeConnectionFailed);
			serverPane.FileSystemSupport = _localBrowse.FileSystemSupport;

			//Create drop targets 
			//Hook the sesrverpane FTP uploads
			WinListViewFTPUploadDropTarget serverListDropTarget = new WinListViewFTPUploadDropTarget(serverPane.List, serverPane.Connection);
			serverListDropTarget.FileForTransfer += new FileForTransferHandler(this._localBrowse_FileForTransfer);
			new DragDropManager(serverListDropTarget);
			
			WinTreeViewFTPUploadDropTarget serverTreeDropTarget = new WinTreeViewFTPUploadDropTarget(serverPane.Tree, serverPane.Connection);
			serverTreeDropTarget.FileForTransfer += new FileForTransferHandler(this._localBrowse_FileForTransfer);
			new DragDropManager(serverTreeDropTarget);
			
			//Create drag sources so that the serverpanes can pickup items for internal and external hard disk moves
			WinListViewFTPDownloadDragSource serverListDragSource = new WinListViewFTPDownloadDragSource(serverPane.List, serverPane.Connection, this._connectionId.ToString());
			serverListDragSource._testForm = this;
			new DragDropManager(serverListDragSource);

			WinTreeViewFTPDownloadDragSource serverTreeDragSource = new WinTreeViewFTPDownloadDragSource(serverPane.Tree, serverPane.Connection, this._connectionId.ToString());
			serverTreeDragSource._testForm = this;
			new DragDropManager(serverTreeDragSource);

			//Get profile name if just favorite selected
			string connectionName = connectionSettings.Host;

			//Get the connection settings to check for favorite settings
			//FavoriteSettings may be null if the user doesn't click a favorite
			//but instead just types a host in manually.
			FavoriteSettings favSettings = serverPane.Settings as FavoriteSettings;
			if(favSettings != null)
			{
				connectionName = favSettings.Name;
				if (favSettings.LocalDirectory != null && favSettings.LocalDirectory.Length > 0)
				{
					this._localBrowse.SetDirectory(favSettings.LocalDirectory);
				}
			}
			
			//Connect the container to the serverpane
			DockableControlPane dockingWin = new DockableControlPane(_connectionId.ToString(), connectionName, serverPane);
			
			//Get the appropriate dock pane
			if(this._activeConnectionIds.Count > 0)
			{
				string startKey = this._activeConnectionIds[0].ToString();
				if( this._dockManager.PaneFromKey(startKey) != null)
				{
					dockAreaPane = (this._dockManager.PaneFromKey(startKey)).DockAreaPane;
				}
			}
			
			dockAreaPane.Panes.Add(dockingWin);
			dockAreaPane.SelectedTabIndex = dockAreaPane.Panes.Count - 1;
		
			//Enable the inner form to recieve key events
			try
			{
				serverPane.Activate();
			}
			catch(Exception exErrActivate)
			{
                if(_log.IsErrorEnabled)
                {
                    _log.Error(string.Format("An error occurred activating the "+
                        "server pane in AddConnection(). Error: {0}.",
                        exErrActivate.Message),
                        exErrActivate);
                }
			}
			serverPane.Focus();
			
			//Add server to the favorites and connection commands
			UltraDataRow dataRow;
			
			//Only add non favorites to our add to favorites list
			if(favSettings == null)
			{
				dataRow = this._dataAddToFavorites.Rows.Add();
				dataRow[0] = ((FTPConnection)serverPane.Connection).ServerAddress;
				dataRow.Tag = serverPane;
			}
		   
			dataRow = this._dataCloseConnection.Rows.Add();
			dataRow[0] = connectionName;
			dataRow.Tag = serverPane;
			_activeConnectionIds.Add(_connectionId.ToString());
            
			this._officeBar.Tools["Add To Favorites"].SharedProps.Enabled = true;
			this._officeBar.Tools["Close Connection"].SharedProps.Enabled = true;

			// Re-enable redrawing.
			_dockManager.EndUpdate(true);
		}

		private void FillHistoryTree(HistoryItems histItems)
		{
			this._treeHistory.Nodes.Clear();

			System.Collections.Generic.SortedList<DateTime, HistoryItem> sortList = new System.Collections.Generic.SortedList<DateTime, HistoryItem>(new DateTimeComparer(true));

			foreach(HistoryItem histItem in histItems.Values)
			{						
				sortList.Add(histItem.AccessTime, histItem);
			}

			foreach(HistoryItem histItem in sortList.Values)
			{
				AddHostToHistory(histItem.Host);
			}
		}

		private void AddHostToHistory(string host)
		{
			if (host != string.Empty)
			{
				if(!this._treeHistory.Nodes.Contains(new UltraTreeNode(host,host)))
				{
					try
					{
						UltraTreeNode newNode = this._treeHistory.Nodes.Add(host,host);
					        
						//host icon
						newNode.Override.NodeAppearance.Image = Resources.files_clock_16;
					}
					catch{}
				}
			}
		}

		private void AddHistoryItem(ConnectionSettings settings)
		{
			HistoryItem tempHist = new HistoryItem(
				settings.Host,
				settings.UserName,
				settings.Password,
				settings.Port,
				settings.Anonymous,
				settings.Secure);

			tempHist.AccessTime = DateTime.Now;

			//Favorites don't exists as hosts so that we can auto-save the password, etc .
			if(this._histItems.ContainsValue(tempHist) == false)
			{
				string key = tempHist.Host;
				string host = tempHist.Host;
				
				FavoriteSettings tempFav = settings as FavoriteSettings;
				if(tempFav != null)
				{
					key = tempFav.Name;
					host = tempFav.Name;

					tempHist.FavoriteName = tempFav.FileOnDiskName;
					tempHist.Host = host;
				}

				this._histItems.Remove(host);

				this._histItems.Add(key, tempHist);

				HistorySerializer.WriteHistXMLToFile(this._histItems, this._appSettings.HistoryItemsFilePath);

				FillHistoryTree(this._histItems);
			}
		}
		
		private void CleanupDropBatches()
		{
			try
			{
				string tempDir = Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.Personal)) + "\\.ftpclient" + this._appSettings.DropBatchDirectory;
			
				if (Directory.Exists(tempDir))
				{
					Directory.Delete(tempDir, true);
				}
			}
			catch(Exception exCleanup)
			{
                if(_log.IsErrorEnabled)
                {
                    _log.Error(exCleanup.Message, exCleanup);
                }
			}
		}
		
		//Message box on a background thread is safe for invoking remote calls.
		//Not sure is its completely safe, but it does work.
		private void DisplayErrorMessage(string message)
		{
			if (InvokeRequired)
			{
				this.Invoke(new SafeDisplayErrorMessageDelegate(this.SafeDisplayErrorMessage), new object[]{message});
				return;
			}

			MessageBox.Show(message, "Error Encountered", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
			
		private void SafeDisplayErrorMessage(string message)
		{
			MessageBox.Show(message, "Error Encountered", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		#endregion
		#endregion
		#region Events
			#region Transfer Queue Events
			
			private void _transferQueue_TransferError(object sender, EventArgs e)
			{
                //If we are already on the error tab then it will automatically refresh but if
                //not flag it with a red background so the user knows there are errors
				if(this._tabStatusPane.SelectedTab.Index != 3)
				{
					this._tabStatusPane.Tabs[3].Appearance.BackColor = Color.Red;
					this._tabStatusPane.Tabs[3].Appearance.ForeColor = Color.White;
				}
			}
			#endregion
		#region Server Pane Events
		private void serverPane_FileForTransfer(object sender, FileForTransferEventArgs e)
		{
			this._localBrowse.PrepareFile(e.File);
			this._transferQueue.AddFileToQueue(e.File, e.Connection);
		}
		
		private void serverPane_FileForTransferDroppedOnTreeview(object sender, FileForTransferEventArgs e)
		{
			string temp = e.File.LocalPath;
			this._localBrowse.PrepareFile(e.File);
			e.File.LocalPath = temp;
			this._transferQueue.AddFileToQueue(e.File, e.Connection);
		}
		#endregion
		#endregion
	}
}
