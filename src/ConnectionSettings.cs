/*
 * Holds the settings for one connection, such as host, port, credentials, directories, transfer
 * options and proxy, in a form XmlSerializer can write and read. Plain passwords stay in memory
 * and are marked XmlIgnore. The XML carries only the EncryptedPassword and EncryptedProxyPassword
 * forms, which encrypt through the DES instance built in the constructor when read and decrypt
 * when assigned. New instances default to port 21 and a connection limit of 1. LoadFromFile
 * returns null here and is overridden by the settings subclasses that read from disk.
 */
using System;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.IO;

using log4net;

namespace Garvito.FTP
{
	[Serializable]
	[XmlRoot(ElementName="Connection", IsNullable=false)]
	public class ConnectionSettings : IConnectionSettings
	{
		#region Private Declarations

        // Alias our logger instance
        static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Created in the constructor with the fixed key and IV below, and used by both
        /// EncryptPassword and DecryptPassword, so text encrypted by one instance decrypts on any
        /// other.
        /// </summary>
        SymmetricAlgorithm symAlgo;

		private string _host;
		private int _port;
		private string _login;
		private string _userName;
        private string _password;
		private string _localDirectory;
		private string _remoteDirectory;
		private	string _transferType;
		private string _fileExists;
        private int _transferRetries;
		private bool _pgpEncryption;
		private bool _anonymous;
		private bool _secure;
		private int  _connectionLimit;
		private string _protocol;
		private string _connectionType;

        private string _proxyType;
        private string _proxyHost;
        private int _proxyPort;
        private string _proxyUserName;
        private string _proxyPassword;
        private bool _useProxyLogonCredentials;

	    // Keys used in the encryption/decryption process
        private string dsaKey = "S0VZX0hFUkU=";
        /// <summary>
        /// The constructor decodes these Base64 values into the DES key and IV, and DES requires 8
        /// bytes for each, so another length makes the constructor throw. Changing either value
        /// leaves passwords saved earlier undecryptable, and DecryptPassword then returns an empty
        /// string for them.
        /// </summary>
        private string dsaInitializationVector = "SVZfX0hFUkU=";
	    #endregion
	
		#region Constructor

		/// <summary>
		/// The crypto setup must run before any password property is read or set, because every
		/// encrypt and decrypt call goes through symAlgo.
		/// </summary>
		public ConnectionSettings()
		{
            // Setup the encryption defaults
            symAlgo = new DESCryptoServiceProvider();
            symAlgo.Key = Convert.FromBase64String(dsaKey);
            symAlgo.IV = Convert.FromBase64String(dsaInitializationVector);

            this._connectionLimit = 1;

            // Set the connection port to the single
            // registered FTP port.
            this._port = 21;
		}

		#endregion

		#region Public Properties

		public string Host
		{
			get{ return this._host; }
			set{ this._host = value; }
		}

		public int Port
		{
			get{ return this._port; }
			set{ this._port = value; }
		}

		public string Login
		{
			get{ return this._login; }
			set{ this._login = value; }
		}

		public string UserName
		{
			get{ return this._userName; }
			set{ this._userName = value; }
		}

        [XmlIgnore]
        public string Password
        {
            // The stored encrypted value is decrypted and cached only when _password is exactly
            // empty, not null, and an encrypted value exists; otherwise the held value, possibly
            // null, is returned.
            get
            {
                if (this._password == "" && this._encryptedPassword != "")
                {
                    this._password = DecryptPassword(this._encryptedPassword);
                    return this._password;
                }
                else
                    return this._password;
            }
            set
            {
                this._password = value;
            }
        }

        /// <summary>
        /// Serialized as the Password element. Each read encrypts the current plain password again:
        /// a null Password gives "" through EncryptPassword, "" stays "", and any other value
        /// becomes Base64 ciphertext, or null if encryption fails. Setting it decrypts at once, so
        /// Password is usable straight after deserialization.
        /// </summary>
        [XmlElement("Password")]
        public string EncryptedPassword
        {
            get
            {
                if (this.Password != "")
                    return EncryptPassword(this.Password);
                else
                    return this.Password;
            }
            set
            {
                // save the encrypted password
                this._encryptedPassword = value;
                // save the decrypted password
                this._password = DecryptPassword(value);
            }
        }

        /// <summary>
        /// Starts as empty rather than null so the Password getter's comparison with "" behaves
        /// predictably before anything is deserialized.
        /// </summary>
        string _encryptedPassword = string.Empty;

		public string LocalDirectory
		{
			get{ return this._localDirectory; }
			set{ this._localDirectory = value; }
		}

		public string RemoteDirectory
		{
			get{ return this._remoteDirectory; }
			set{ this._remoteDirectory = value; }
		}

		public string TransferType
		{
			get{ return this._transferType; }
			set{ this._transferType = value; }
		}

        public int TransferRetries
        {
            get { return this._transferRetries; }
            set { this._transferRetries = value; }
        }

		public bool PGPEncryption
		{
			get{ return this._pgpEncryption; }
			set{ this._pgpEncryption = value; }
		}

		public bool Anonymous
		{
			get{ return this._anonymous; }
			set{ this._anonymous = value; }
		}

		public bool Secure
		{
			get{ return this._secure; }
			set{ this._secure = value; }
		}

		public int ConnectionLimit
		{
			get{ return this._connectionLimit; }
			set{ this._connectionLimit = value; }
		}
		
		public string Protocol
		{
			get{ return this._protocol; }
			set{ this._protocol = value; }
		}

		public string FileExists
		{
			get{ return this._fileExists; }
			set{ this._fileExists = value; }
		}

		public string ConnectionType
		{
			get{ return this._connectionType; }
			set{ this._connectionType = value; }
		}

        /// <summary>
        /// Protected so the settings subclasses can build their file paths from it directly.
        /// </summary>
        protected string _fileName;
		public string FileName
		{
			get{ return this._fileName; }
			set{ this._fileName = value; }
		}
			
        public string ProxyType
        {
            get { return _proxyType; }
            set { _proxyType = value; }
        }

        public string ProxyHost
        {
            get { return _proxyHost; }
            set { _proxyHost = value; }
        }

        public int ProxyPort
        {
            get { return _proxyPort; }
            set { _proxyPort = value; }
        }

        public string ProxyUserName
        {
            get { return _proxyUserName; }
            set { _proxyUserName = value; }
        }

        [XmlIgnore]
        public string ProxyPassword
        {
            // Follows the same pattern as Password, but _proxyPassword starts as null, so before a
            // value is assigned this returns null without trying to decrypt.
            get
            {
                // check to see if the password is empty
                // and if so then return the decrypted password
                if (_proxyPassword == string.Empty && _encryptedProxyPassword != string.Empty)
                {
                    this._proxyPassword = DecryptPassword(this._encryptedProxyPassword);
                    return this._proxyPassword;
                }
                else
                    return this._proxyPassword;
            }
            set
            {
                this._proxyPassword = value;
            }
        }

        /// <summary>
        /// Written as the ProxyPassword element and works like EncryptedPassword: encrypted on
        /// every read and decrypted into _proxyPassword as soon as it is set.
        /// </summary>
        [XmlElement("ProxyPassword")]
        public string EncryptedProxyPassword
        {
            get
            {
                if (this.ProxyPassword != "")
                    return EncryptPassword(this.ProxyPassword);
                else
                    return this.ProxyPassword;
            }
            set
            {
                // save the encrypted password
                this._encryptedProxyPassword = value;
                // save the decrypted password
                this._proxyPassword = DecryptPassword(value);
            }
        }

        /// <summary>
        /// Starts as empty so the ProxyPassword getter's test against string.Empty has a defined
        /// value to compare.
        /// </summary>
        string _encryptedProxyPassword = string.Empty;

        public bool UseProxyLogonCredentials
        {
            get { return _useProxyLogonCredentials; }
            set { _useProxyLogonCredentials = value; }
        }

        #endregion

		#region Public Methods

        /// <summary>
        /// Reverses EncryptPassword by decoding the Base64, running DES with the shared key and IV,
        /// and decoding the result as UTF-8. Null or empty input gives an empty string. Any
        /// failure, such as text that is not Base64 or padding errors from a different key, is
        /// logged and also gives an empty string, so callers see a blank password rather than an
        /// exception.
        /// </summary>
        public string DecryptPassword( string password )
        {
            // check to see if the password is null
            if (password == null)
                return string.Empty;

            // check to see if the password is empty
            if (password == string.Empty)
                return string.Empty;

            ICryptoTransform decryptor;
            CryptoStream decryptStream;
            MemoryStream rawStream;
            byte[] encryptedBytes;
            string decryptedPassword = string.Empty;

            try
            {
                // decrypt the password

                // create the decryptor
                decryptor = this.symAlgo.CreateDecryptor(this.symAlgo.Key, this.symAlgo.IV);

                // convert the string to a byte array
                encryptedBytes = Convert.FromBase64String(password);

                rawStream = new MemoryStream();
                // In Write mode the decrypted bytes go into rawStream, and FlushFinalBlock must
                // run before rawStream is read so the last block is processed and its padding
                // removed.
                decryptStream = new CryptoStream(rawStream, decryptor, CryptoStreamMode.Write);
                decryptStream.Write(encryptedBytes, 0, encryptedBytes.Length);
                decryptStream.FlushFinalBlock();
                decryptStream.Close();

                // ASCIIEncoding.UTF8 resolves to Encoding.UTF8, which matches the encoding
                // EncryptPassword uses to produce the bytes.
                decryptedPassword = ASCIIEncoding.UTF8.GetString(rawStream.ToArray());
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) { _log.Error(string.Format("An error occurred in DecryptPassword. Error: {0}.", ex.Message), ex); };

                return string.Empty;
            }

            return decryptedPassword;
        }

		/// <summary>
		/// Returns null here; GlobalSettings and FavoriteSettings override this to read their XML
		/// files.
		/// </summary>
		public virtual IConnectionSettings LoadFromFile()
		{
			return null;
		}

		#endregion

		#region Private Methods

        /// <summary>
        /// Turns the password into UTF-8 bytes, encrypts them with DES using the .NET defaults of
        /// CBC mode and PKCS7 padding, and returns Base64. A 5-character ASCII password gives 5
        /// bytes, which pad to one 8-byte block and 12 Base64 characters; an 8-character one pads
        /// to 16 bytes and 24 characters. Null or empty input returns empty, and a failure is
        /// logged and returns null.
        /// </summary>
        private string EncryptPassword( string password )
        {
            // check to see if the password is null
            if (password == null)
                return string.Empty;

            // check to see if the password is empty
            if (password == string.Empty)
                return string.Empty;

            try
            {
                // encrypt the password
                ICryptoTransform encryptor = this.symAlgo.CreateEncryptor(this.symAlgo.Key, this.symAlgo.IV);
                MemoryStream rawStream;
                CryptoStream encryptStream;
                byte[] dataToEncrypt = ASCIIEncoding.UTF8.GetBytes(password);

                rawStream = new MemoryStream();
                encryptStream = new CryptoStream(rawStream, encryptor, CryptoStreamMode.Write);
                encryptStream.Write(dataToEncrypt, 0, dataToEncrypt.Length);
                // The padded final block only reaches rawStream once FlushFinalBlock runs, so it
                // must come before ToArray.
                encryptStream.FlushFinalBlock();
                encryptStream.Close();

                return Convert.ToBase64String(rawStream.ToArray());
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) { _log.Error(string.Format("An error occurred in EncryptPassword. Error: {0}.", ex.Message), ex); };

                return null;
            }
        }
		#endregion
	}
}
