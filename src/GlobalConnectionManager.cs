using System;
using System.Collections;
using EnterpriseDT.Net;
using EnterpriseDT.Net.Ftp;
using System.Net.Sockets;

namespace Garvito.FTP
{
	/// <summary>
	/// Manages all FTP connections used by the transfer queue and the user interface.
	/// </summary>
	public class GlobalConnectionManager
	{
		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		public GlobalConnectionManager()
		{
		}

		/// <summary>
		/// NewTransferConnectionHandlers fire when a new FTP/SFTP connection
		/// is set to be used for transfers, transfer reporting, etc.
		/// </summary>
		private event NewTransferConnectionHandler _newTransferConnection;
		
		/// <summary>
		/// TransferConnectionClosedHandlers fire when a new FTP/SFTP connection
		/// is set to be used for transfers, transfer reporting, and is now closed.
		/// </summary>
		private event TransferConnectionClosedHandler _transferConnectionClosed;


		/// <summary>
		/// NewUIConnectionHandlers fire when a new FTP/SFTP connection
		/// is created to retrieve remote listings, create directories, etc.
		/// </summary>
		private event NewUIConnectionHandler _newUIConnection;

		/// <summary>
		/// UIConnectionClosedHandlers fire when an existing FTP/SFTP connection
		/// for retrieving remote listings, creating directories, etc., is closed.
		/// </summary>
		private event UIConnectionClosedHandler _uiConnectionClosed;


		/// <summary>
		/// You can subscribe to NewTransferConnection to be notified when a new
		/// FTP/SFTP connection has been made for transferring files, report
		/// transfers on files, etc.,
		/// </summary>
		public event NewTransferConnectionHandler NewTransferConnection
		{
			add
			{
				_newTransferConnection+=value;
			}

			remove
			{
				_newTransferConnection-=value;
			}
		}

		/// <summary>
		/// You can subscribe to TransferConnectionClosed to be notified when an exsiting
		// FTP/SFTP transfer connection has been closed.
		/// </summary>
		public event TransferConnectionClosedHandler TransferConnectionClosed
		{
			add
			{
				_transferConnectionClosed+=value;
			}

			remove
			{
				_transferConnectionClosed-=value;
			}
		}





		/// <summary>
		/// You can subscribe to NewUIConnection to be notified when a new
		/// FTP/SFTP connection has been made for retrieving remote listings,
		/// creating/renaming/deleting remote files, etc.
		/// </summary>
		public event NewUIConnectionHandler NewUIConnection
		{
			add
			{
				_newUIConnection+=value;
			}

			remove
			{
				_newUIConnection-=value;
			}
		}

		/// <summary>
		/// You can subscribe to UIConnectionClosed to be notified when an exsiting
		// FTP/SFTP UI connection has been closed.
		/// </summary>
		public event UIConnectionClosedHandler UIConnectionClosed
		{
			add
			{
				_uiConnectionClosed+=value;
			}

			remove
			{
				_uiConnectionClosed-=value;
			}
		}




		/// <summary>
		/// This property is responsible for setting the maximum number of
		/// FTP/SFTP transfer connections that can be initiated.
		/// </summary>
		private int _maxConnections;

		/// <summary>
		/// The maximum number of transfer connections per host when a favorite has no limit of its own.
		/// </summary>
		public int MaxTransferObjectConnections
		{
			get
			{
				return _maxConnections;
			}
			set
			{
				_maxConnections = value;
			}
		}

		/// <summary>
		/// This keeps track of the currently used host connections
		/// </summary>
		private Hashtable _servers = new Hashtable();

		/// <summary>
		/// This keeps track of the remote listing connections, etc.,
		/// </summary>
		private Hashtable _uiConnections = new Hashtable();

		/// <summary>
		/// This keeps track of the connections only used for file transfers.
		/// </summary>
		private Hashtable _transferConnections = new Hashtable();

		public SecureFTPConnectionCollection GetUIConnections()
		{
			SecureFTPConnectionCollection cons = new SecureFTPConnectionCollection();
			Hashtable ht;
			foreach(object o in _uiConnections.Values)
			{
				ht = (Hashtable)o;
				foreach(SecureFTPConnection c in ht.Keys)
				{
					cons.Add(c);
				}
			}
			return cons;
		}

		public TransferObjectCollection GetUITransferObjects()
		{
			TransferObjectCollection objects = new TransferObjectCollection();
			Hashtable ht;
			foreach(object o in _uiConnections.Values)
			{
				ht = (Hashtable)o;
				foreach(SecureFTPConnection c in ht.Keys)
				{
					objects.Add(new TransferObject(c,null,ht[c] as ConnectionSettings));
				}
			}
			return objects;
		}

		public void AddUIConnection(SecureFTPConnection connection, ConnectionSettings settings)
		{
			if ( settings.Host == null )
			{
				throw new ArgumentNullException("settings.Host");
			}

			if( !_servers.Contains(settings.Host) )
			{
				_servers.Add(settings.Host,settings);
			}
			
			if ( _servers.ContainsKey(settings.Host) )
			{
				_servers[settings.Host] = settings;
			}
			if( !_uiConnections.Contains(settings.Host) )
			{
				_uiConnections.Add(settings.Host,new Hashtable());
			}
			Hashtable serverConnections = _uiConnections[settings.Host] as Hashtable;
			if ( !serverConnections.Contains(connection) )
			{
				serverConnections.Add(connection,settings);
			}
			connection.Closed +=new FTPConnectionEventHandler(uiConnection_Closed);
			OnNewUIConnection(connection);
		}

		/// <summary>
		/// This method is used to receive notifications that a given connection
		/// which is not used with transfer objects has closed.  New connections
		/// are not added via this method.
		/// </summary>
		private void uiConnection_Closed(object sender, FTPConnectionEventArgs e)
		{
		}


		public void RemoveUIConnection(SecureFTPConnection connection)
		{
			Hashtable serverConnections = _uiConnections[connection.ServerAddress] as Hashtable;
			if ( serverConnections != null )
			{
				serverConnections.Remove(connection);
				OnUIConnectionClosed(connection);
			}
		}

		/// <summary>
		/// This method creates a new transfer connection to support an
		/// existing UI connection.
		/// </summary>
		/// <param name="connection">The existing UI connection</param>
		public TransferObject CreateTransferConnection(SecureFTPConnection connection)
		{
			ConnectionSettings settings = _servers[connection.ServerAddress] as ConnectionSettings;

			Hashtable serverConnections = _transferConnections[settings.Host] as Hashtable;

			if ( serverConnections != null )
			{
				// don't add more than the maximum number of connections
				if ( settings is FavoriteSettings )
				{
					if ( settings.ConnectionLimit != 0 )
					{
						if ( serverConnections.Count >= settings.ConnectionLimit )
						{
							throw new MaxConnectionsReached();
						}
					}
					else
					{
						if ( serverConnections.Count >= this.MaxTransferObjectConnections )
						{
							throw new MaxConnectionsReached();
						}
					}
				}
			}
			Hashtable uiServerConnections = _uiConnections[settings.Host] as Hashtable;
			
			if ( uiServerConnections == null )
			{
				throw new Exception("No UI connection exists for this file");
			}

			ConnectionSettings uiSettings = uiServerConnections[connection] as ConnectionSettings;

			SecureFTPConnection newConnection = GlobalConnectionManager.CreateConnection(uiSettings);
			newConnection.ServerDirectory = null;
			AddTransferConnection(newConnection,uiSettings);
			return new TransferObject(newConnection,settings,uiSettings);
		}
		public SecureFTPConnection CreateUIConnection(ConnectionSettings settings)
		{
			SecureFTPConnection newConnection = GlobalConnectionManager.CreateConnection(settings);
			AddUIConnection(newConnection,settings);
			return newConnection;
		}
		public static SecureFTPConnection CreateConnection(ConnectionSettings settings)
		{
			SecureFTPConnection newConnection;

			if ( settings is FavoriteSettings )
			{
				newConnection = GlobalConnectionManager.CreateConnection((FavoriteSettings)settings);
			}
			else
			{
				newConnection = new SecureFTPConnection();
			}
			
			if ( settings.RemoteDirectory != null && 
				 settings.RemoteDirectory.Length > 0 )
			{
				newConnection.ServerDirectory = settings.RemoteDirectory;
			}

			newConnection.ServerAddress = settings.Host;
			newConnection.ServerPort = settings.Port;

			if ( newConnection.UserName != "anonymous" && 
				 ! settings.Anonymous )
			{
				newConnection.UserName = settings.UserName;
				newConnection.Password = settings.Password;
			}
			else if ( settings.Anonymous )
			{
				newConnection.UserName = "anonymous";
				newConnection.Password = "noone@nowhere.com";
			}

			if ( settings.Protocol == "SFTP" || settings.Secure )
			{
				newConnection.Protocol = FileTransferProtocol.SFTP;
				newConnection.ServerValidation = SecureFTPServerValidationType.None;
				newConnection.AuthenticationMethod = AuthenticationType.UserName_PasswordOrKeyboardInteractive;
			}

			if ( settings.ConnectionType == "Active" )
			{
				newConnection.ConnectMode = FTPConnectMode.ACTIVE;
			}
			else
			{
				newConnection.ConnectMode = FTPConnectMode.PASV;
			}

			if ( settings.TransferType == "ASCII" )
			{
				newConnection.TransferType = FTPTransferType.ASCII;
			}
			else if ( settings.TransferType == "Binary" )
			{
				newConnection.TransferType = FTPTransferType.BINARY;
			}
			
			GlobalSettings globalSettings = settings as GlobalSettings;
			if ( globalSettings != null )
			{
				switch (globalSettings.CharacterSet)
				{
					case "UTF-8":
						newConnection.CommandEncoding = new System.Text.UTF8Encoding(false);
						break;
				}
			}

			switch ( settings.ProxyType )
			{
				case "SOCKS4":
					newConnection.ProxySettings.ProxyType = EnterpriseDT.Net.Proxy.ProxyType.SOCKS4;
					newConnection.ProxySettings.ProxyAddress = settings.ProxyHost;
					newConnection.ProxySettings.ProxyPort = settings.ProxyPort;
					break;
				case "SOCKS4A":
					newConnection.ProxySettings.ProxyType = EnterpriseDT.Net.Proxy.ProxyType.SOCKS4A;
					newConnection.ProxySettings.ProxyAddress = settings.ProxyHost;
					newConnection.ProxySettings.ProxyPort = settings.ProxyPort;
					break;
				case "SOCKS5":
					newConnection.ProxySettings.ProxyType = EnterpriseDT.Net.Proxy.ProxyType.SOCKS5;
					newConnection.ProxySettings.ProxyAddress = settings.ProxyHost;
					newConnection.ProxySettings.ProxyPort = settings.ProxyPort;
					if ( settings.UseProxyLogonCredentials )
					{
						newConnection.ProxySettings.UserName = settings.ProxyUserName;
						newConnection.ProxySettings.Password = settings.ProxyPassword;
					}
					break;
				case "HTTP":
					newConnection.ProxySettings.ProxyType = EnterpriseDT.Net.Proxy.ProxyType.HTTP;
					newConnection.ProxySettings.ProxyAddress = settings.ProxyHost;
					newConnection.ProxySettings.ProxyPort = settings.ProxyPort;
					if ( settings.UseProxyLogonCredentials )
					{
						newConnection.ProxySettings.UserName = settings.ProxyUserName;
						newConnection.ProxySettings.Password = settings.ProxyPassword;
					}
					break;

			}

			return newConnection;
		}

		public void RemoveConnection(SecureFTPConnection connection)
		{
			Hashtable serverConnections = _transferConnections[connection.ServerAddress] as Hashtable;
			
			if ( serverConnections != null )
			{
				if ( serverConnections.Contains(connection) )
				{
					serverConnections.Remove(connection);
				}
			}
			connection.Closed -=new FTPConnectionEventHandler(newConnection_Closed);
            OnTransferConnectionClosed(connection);
		}

		private static SecureFTPConnection CreateConnection(FavoriteSettings settings)
		{
			SecureFTPConnection connection = new SecureFTPConnection();

			if ( settings.LoginType == "Anonymous" )
			{
				connection.UserName = "anonymous";
				connection.Password = "ftp client";
			}
			return connection;
		}

		private void AddTransferConnection(SecureFTPConnection connection,ConnectionSettings settings)
		{
			if ( connection == null )
			{
				throw new ArgumentNullException("connection");
			}

			if( !_transferConnections.Contains(settings.Host) )
			{
				_transferConnections.Add(settings.Host,new Hashtable());
			}
			Hashtable serverConnections = _transferConnections[settings.Host] as Hashtable;
			if ( !serverConnections.Contains(connection) )
			{
				serverConnections.Add(connection,settings);
			}
			connection.Closed +=new FTPConnectionEventHandler(newConnection_Closed);
			OnNewTransferConnection(connection);
		}

		private void OnNewTransferConnection( SecureFTPConnection connection )
		{
			NewTransferConnectionHandler ev = _newTransferConnection;
			if ( ev != null )
			{
				Delegate [] delegates = ev.GetInvocationList();
				foreach ( Delegate d in delegates )
				{
					NewTransferConnectionHandler nch = (NewTransferConnectionHandler)d;
					nch.BeginInvoke( this, new TransferConnectionEventArgs(connection,true) , new AsyncCallback(NewTransferConnectionCallback) , nch );
				}
			}
		}
		private void OnTransferConnectionClosed( SecureFTPConnection connection )
		{
			TransferConnectionClosedHandler ev = _transferConnectionClosed;
			if ( ev != null )
			{
				Delegate [] delegates = ev.GetInvocationList();
				foreach ( Delegate d in delegates )
				{
					TransferConnectionClosedHandler tch = (TransferConnectionClosedHandler)d;
					tch.BeginInvoke( this, new TransferConnectionEventArgs(connection,false) , new AsyncCallback(TransferConnectionClosedCallback) , tch );
				}
			}
		}

		/// <summary>
		/// Ends a handler's asynchronous call. An exception from the handler is logged here, since
		/// rethrown on the pool thread it would end the program.
		/// </summary>
		private static void EndHandlerCall( Action endInvoke )
		{
			try
			{
				endInvoke();
			}
			catch ( Exception ex )
			{
				if ( _log.IsErrorEnabled )
				{
					_log.Error(ex.Message, ex);
				}
			}
		}

		private void NewTransferConnectionCallback( IAsyncResult ar )
		{
			NewTransferConnectionHandler nch = ar.AsyncState as NewTransferConnectionHandler;
			if ( nch != null )
			{
				EndHandlerCall(delegate { nch.EndInvoke(ar); });
			}
		}

		private void TransferConnectionClosedCallback( IAsyncResult ar )
		{
			TransferConnectionClosedHandler tch = ar.AsyncState as TransferConnectionClosedHandler;
			if ( tch != null )
			{
				EndHandlerCall(delegate { tch.EndInvoke(ar); });
			}
		}

		private void OnNewUIConnection( SecureFTPConnection connection )
		{
			NewUIConnectionHandler ev = _newUIConnection;
			if ( ev != null )
			{
				Delegate [] delegates = ev.GetInvocationList();
				foreach ( Delegate d in delegates )
				{
					NewUIConnectionHandler nch = (NewUIConnectionHandler)d;
					nch.BeginInvoke( this, new UIConnectionEventArgs(connection,true) , new AsyncCallback(NewUIConnectionCallback) , nch );
				}
			}
		}
		private void OnUIConnectionClosed( SecureFTPConnection connection )
		{
			UIConnectionClosedHandler ev = _uiConnectionClosed;
			if ( ev != null )
			{
				Delegate [] delegates = ev.GetInvocationList();
				foreach ( Delegate d in delegates )
				{
					UIConnectionClosedHandler tch = (UIConnectionClosedHandler)d;
					tch.BeginInvoke( this, new UIConnectionEventArgs(connection,false) , new AsyncCallback(UIConnectionClosedCallback) , tch );
				}
			}
		}

		private void NewUIConnectionCallback( IAsyncResult ar )
		{
			NewUIConnectionHandler nch = ar.AsyncState as NewUIConnectionHandler;
			if ( nch != null )
			{
				EndHandlerCall(delegate { nch.EndInvoke(ar); });
			}
		}

		private void UIConnectionClosedCallback( IAsyncResult ar )
		{
			UIConnectionClosedHandler tch = ar.AsyncState as UIConnectionClosedHandler;
			if ( tch != null )
			{
				EndHandlerCall(delegate { tch.EndInvoke(ar); });
			}
		}

		private void newConnection_Closed( object sender, FTPConnectionEventArgs e )
		{
			SecureFTPConnection c = sender as SecureFTPConnection;

			Hashtable serverConnections = _transferConnections[c.ServerAddress] as Hashtable;
			
			if ( serverConnections != null )
			{
				if ( serverConnections.Contains(c) )
				{
					serverConnections.Remove(c);
				}
			}
			OnTransferConnectionClosed(c);
		}
	}
}
