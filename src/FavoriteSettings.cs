/*
 * Represents one saved connection, a favorite, stored as its own XML file in the favorites folder
 * under the application's startup directory. The base constructor calls the overridden
 * AssignIOInformation, so only the folder is set and _fileName stays null until a caller supplies
 * it. Load(fileName) sets the name on both FileName and FileOnDiskName. Save writes to
 * FileOnDiskName, while LoadFromFile and Delete use FileName, so the two must match for a saved
 * favorite to be found again. Errors in saving, loading and deleting are logged and not rethrown.
 */
using System;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

using log4net;

namespace Garvito.FTP
{
	[Serializable]
	[XmlRoot(Namespace="Garvito.FTP", ElementName="FavoriteSettings", IsNullable=false)]
	public class FavoriteSettings : GlobalSettings
	{
        static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private string _name;
		private string _description;
		private string _server;
		private string _loginType;
		private bool _usePGP;
		private string _pgpPassphrase;
		private string _pgpUserName;
		private string _fileOnDiskName;
		private bool _toUpper;
		private bool _toLower;
		
		public FavoriteSettings() : base()
		{			
		}

		/// <summary>
		/// Copies the listed connection fields from an existing settings object. Proxy settings,
		/// FileName and the favorite-only fields are not copied and keep their defaults. Password
		/// is read through its getter, so the decrypt fallback there applies.
		/// </summary>
		public FavoriteSettings( GlobalSettings settings ): this()
		{
			this.Anonymous = settings.Anonymous;
			this.CharacterSet = settings.CharacterSet;
			this.ConnectionLimit = settings.ConnectionLimit;
			this.ConnectionType = settings.ConnectionType;
			this.FileExists = settings.FileExists;
			this.Host = settings.Host;
			this.LocalDirectory = settings.LocalDirectory;
			this.Login = settings.Login;
			this.Password = settings.Password;
			this.PGPEncryption = settings.PGPEncryption;
			this.Port = settings.Port;
			this.Protocol = settings.Protocol;
			this.RemoteDirectory = settings.RemoteDirectory;
			this.Secure = settings.Secure;
            this.TransferRetries = settings.TransferRetries;
			this.TransferType = settings.TransferType;
			this.UserName = settings.UserName;
		}

		#region Public Properties

		public string Name
		{
			get{ return this._name; }
			set{ this._name = value; }
		}

		public string Description
		{
			get{ return this._description; }
			set{ this._description = value; }
		}

		public string Server
		{
			get{ return this._server; }
			set{ this._server = value; }
		}

		public string LoginType
		{
			get{ return this._loginType; }
			set{ this._loginType = value; }
		}

		public bool UsePGP
		{
			get{ return this._usePGP; }
			set{ this._usePGP = value; }
		}

		public string PGPPassphrase
		{
			get{ return this._pgpPassphrase; }
			set{ this._pgpPassphrase = value; }
		}

		public string PGPUserName
		{
			get{ return this._pgpUserName; }
			set{ this._pgpUserName = value; }
		}

		public string FileOnDiskName
		{
			get{ return this._fileOnDiskName; }
			set{ this._fileOnDiskName = value; }
		}

		public bool ToUpper
		{
			get{ return this._toUpper; }
			set{ this._toUpper = value; }
		}

		public bool ToLower
		{
			get{ return this._toLower; }
			set{ this._toLower = value; }
		}

		#endregion

		#region Public Methods
		
		public override void Save() 
		{			           
            try
            {
                // For example, startup path "C:\App\" plus "favorites\" plus "site.xml" gives
                // "C:\App\favorites\site.xml".
                string datFile = this._path + this._directory + this._fileOnDiskName;
                XmlTextWriter writer;

                // File.Create overwrites any existing favorite of the same name, and the using
                // block disposes the writer even if serialization throws.
                using (writer = new XmlTextWriter(File.Create(datFile), System.Text.Encoding.UTF8))
                {
                    if (writer == null)
                        throw new Exception("The file could not be created.");

                    writer.WriteRaw(Garvito.FTP.Serializer.Serialize(this, typeof(FavoriteSettings)));
                    writer.Flush();
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                // The error is only logged, so a caller cannot tell from Save whether the file was
                // written.
                if (_log.IsErrorEnabled) { _log.Error(string.Format("An error has occurred saving the favorite data to disk.. Error: {0}.", ex.Message), ex); };
            }
		}

		public override IConnectionSettings LoadFromFile()
		{			
			// A missing or empty file leaves this fresh default instance as the result.
			FavoriteSettings ret = new FavoriteSettings();

            try
            {
                string datFile = this._path + this._directory + this._fileName;

                if (File.Exists(datFile))
                {
                    using (TextReader reader = new StreamReader(datFile))
                    {
                        string xml = reader.ReadToEnd();

                        if (xml.Length > 0)
                            ret = Serializer.Deserialize(xml, typeof(FavoriteSettings)) as FavoriteSettings;

                        reader.Close();
                    }
                }

                // Copies the name used for loading onto the result, so a later Delete or reload
                // targets the same file.
                ret.FileName = this._fileName;
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) { _log.Error(string.Format("An error has occurred loading favorite data from file. Error: {0}.", ex.Message), ex); };
            }

			return ret;

		}

        /// <summary>
        /// Deletes the favorite file from the hard drive on the local computer.
        /// </summary>
        public void Delete()
        {
            try
            {
                // Uses FileName rather than FileOnDiskName, so the favorite must have been loaded
                // or named through FileName.
                string datFile = this._path + this._directory + this._fileName;

                if (File.Exists(datFile))
                    File.Delete(datFile);
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled) { _log.Error(string.Format("An error has occurred deleting the favorite from disk. Error: {0}.", ex.Message), ex); };
            }
        }

		public static IConnectionSettings Load()
		{
			// With no file name set, the path is only the favorites folder, and File.Exists is
			// false for a folder, so this returns an empty favorite.
			FavoriteSettings settings = new FavoriteSettings();

			return settings.LoadFromFile();		
		}

		public static IConnectionSettings Load( string fileName )
		{
			FavoriteSettings settings = new FavoriteSettings();
			settings.FileName = fileName;
			// Sets both names so that Save writes back to the same file this loads from.
			settings.FileOnDiskName = fileName;

			return settings.LoadFromFile();		
		}
		
		#endregion

		#region Protected Methods

		/// <summary>
		/// Runs from the base constructor before this class's constructor body, and sets only the
		/// folder, leaving the file name to the caller.
		/// </summary>
		protected override void AssignIOInformation()
		{
			this._directory = "favorites\\";
		}

		#endregion
	}
}
