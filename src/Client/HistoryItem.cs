using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using EnterpriseDT.Net.Ftp;
using System.Security.Cryptography;
using log4net;
using System.Reflection;

namespace Garvito.FTP.Client
{
    /// <summary>
    /// Stores basic historical data about a FTP connection.
    /// </summary>
    [Serializable]
    public class HistoryItem
    {
        #region Constructor(s)

        /// <summary>
        /// Creates a new HistoryItem object.
        /// </summary>
        public HistoryItem()
        {

        }

        /// <summary>
        /// Creates a new HistoryItem object passing in the most common parameters.
        /// </summary>
        /// <param name="host">Host or IP.</param>
        /// <param name="user">User name.</param>
        /// <param name="password">Password.</param>
        /// <param name="port">Port for the connection.</param>
        /// <param name="anonymous">Anonymous?</param>
        /// <param name="secure">Login securely?</param>
        public HistoryItem(string host, string user, string password, int port, bool anonymous, bool secure)
        {
            symAlgo = new DESCryptoServiceProvider();
            symAlgo.Key = Convert.FromBase64String(dsaKey);
            symAlgo.IV = Convert.FromBase64String(dsaInitializationVector);

            this.Host = host;
            this.User = user;
            this.Port = port;
            this.Anonymous = anonymous;
            this.Secure = secure;
            this.Password = password;
        }

        #endregion

        #region Variables

        private string _hostOrIP = string.Empty;
        private string _user = string.Empty;
        private string _password = string.Empty;

        private SymmetricAlgorithm symAlgo;
        private int _port;
        private bool _anonymous;
        private bool _secure = true;
        private string _encryptedPassword = string.Empty;

        static private ILog _log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Class Specific Variables

        /// <summary>
        /// These variables are used to encrypt and decrypt
        /// stored passwords. DO NOT CHANGE.
        /// </summary>
        private string dsaKey = "Zz1o//1yM0o=";
        private string dsaInitializationVector = "QAroHxawL5k=";

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a SecureFTPConnection object filled in with the Host, Username, Password, and Port.
        /// 
        /// Currently I do not support secure or anonymous connections.
        /// </summary>
        /// <returns>SecureFTPConnection object or null when an error occurred.</returns>
        public EnterpriseDT.Net.Ftp.SecureFTPConnection FTPConn()
        {
            SecureFTPConnection client = null;

            try
            {
                client = new SecureFTPConnection();
                client.ServerAddress = Host;
                client.UserName = User;
                client.Password = Password;
                client.ServerPort = Port;
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(string.Format("An error occurred attempting to return a SecureFTPConnection object. Error: {0}.", ex.Message), ex);
                }
            }

            return client;
        }


        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the host or IP for the FTP connection.
        /// </summary>
        public string Host
        {
            get { return _hostOrIP; }
            set { _hostOrIP = value; }
        }

        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        public string User
        {
            get { return _user; }
            set { _user = value; }
        }

        /// <summary>
        /// Gets or sets the password for the connection.
        /// </summary>
        /// <remarks>
        /// Does not serialize.
        /// </remarks>
        [System.Xml.Serialization.XmlIgnore()]
        public string Password
        {
            get
            {
                if (_password == "" && _encryptedPassword != "")
                {
                    _password = DecryptPassword(_encryptedPassword);
                    return _password;
                }
                else
                {
                    return _password;
                }
            }
            set
            {
                _password = value;
            }
        }

        /// <summary>
        /// Property for storing the passwords encrypted and Base64 encoded.
        /// </summary>
        [XmlElement("Password")]
        public string EncryptedPassword
        {
            get
            {
                if (Password == "")
                {
                    return Password;
                }
                else
                {
                    return EncryptPassword(Password);
                }
            }
            set
            {
                _encryptedPassword = value;
                _password = DecryptPassword(value);
            }
        }

        
        /// <summary>
        /// Gets or sets the port of the FTP connection.
        /// </summary>
        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// Gets or sets whether the FTP connection is anonymous.
        /// </summary>
        public bool Anonymous
        {
            get { return _anonymous; }
            set { _anonymous = value; }
        }

        /// <summary>
        /// Gets or sets whether the connection should be secure.
        /// </summary>
        public bool Secure
        {
            get { return _secure; }
            set { _secure = value; }
        }

        private string _favoriteName = string.Empty;
        
        /// <summary>
        /// Gets or sets the optional name for the connection.
        /// </summary>
        [XmlText()]
        public string FavoriteName
        {
            get { return _favoriteName; }
            set { _favoriteName = value; }
        }

        private DateTime _accessTime;
        
        /// <summary>
        /// Gets or sets the time this connection was established.
        /// </summary>
        public DateTime AccessTime
        {
            get { return _accessTime; }
            set { _accessTime = value; }
        }

        #endregion

        #region DSA Passwords
        /// <summary>
        /// Decrypts a DES encrypted, Base64 encoded string.
        /// </summary>
        /// <param name="password">Encrypted string in base64 format.</param>
        /// <returns>The decrypted string, or an empty string when decryption fails.</returns>
        public string DecryptPassword(string password)
        {
            if (password == null)
            {
                return string.Empty;
            }

            if (password == string.Empty)
            {
                return string.Empty;
            }

            string decrypted = string.Empty;

            try
            {
                symAlgo = new DESCryptoServiceProvider();
                symAlgo.Key = Convert.FromBase64String(dsaKey);
                symAlgo.IV = Convert.FromBase64String(dsaInitializationVector);
                ICryptoTransform decryptor = symAlgo.CreateDecryptor(symAlgo.Key, symAlgo.IV);

                byte[] ctext = Convert.FromBase64String(password);
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, decryptor, CryptoStreamMode.Write);
                cStream.Write(ctext, 0, ctext.Length);
                cStream.FlushFinalBlock();
                cStream.Close();
                decrypted = System.Text.Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(string.Format("An error occurred decrypting a string. Error: {0}", ex.Message), ex);
                }
                return "";
            }

            return decrypted;

        }
        
        private string EncryptPassword(string password)
        {
            if (password == null)
            {
                return string.Empty;
            }

            if (password == string.Empty)
            {
                return string.Empty;
            }

            MemoryStream mStream;

            try
            {
                symAlgo = new DESCryptoServiceProvider();
                symAlgo.Key = Convert.FromBase64String(dsaKey);
                symAlgo.IV = Convert.FromBase64String(dsaInitializationVector);
                ICryptoTransform encryptor = symAlgo.CreateEncryptor(symAlgo.Key, symAlgo.IV);

                byte[] ptext = System.Text.Encoding.UTF8.GetBytes(password);
                mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, encryptor, CryptoStreamMode.Write);
                cStream.Write(ptext, 0, ptext.Length);
                cStream.FlushFinalBlock();
                cStream.Close();
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(string.Format("An error occurred encrypting a string. Error: {0}", ex.Message), ex);
                }
                return "";
            }

            return Convert.ToBase64String(mStream.ToArray());
        }
        #endregion

    }

}
