/*
 * Keeps application-wide settings in settings\GlobalSettings.xml under the application's startup
 * directory. The constructor first picks the folder and file name through the overridable
 * AssignIOInformation, then CreateDirectory builds the path and creates the folder, so each new
 * instance touches the disk. Save and LoadFromFile build the same path from those fields, and
 * unlike the favorites subclass they let I/O and serialization exceptions reach the caller.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace Garvito.FTP
{
	[Serializable]
	[XmlRoot(Namespace="Garvito.FTP", ElementName="GlobalSettings", IsNullable=false)]
	public class GlobalSettings : ConnectionSettings
	{
		#region Private Declarations

		private string _characterSet;
		
		protected string _path;
		protected string _directory;

		#endregion

		#region Constructor

		/// <summary>
		/// Order matters because CreateDirectory needs _directory, which AssignIOInformation sets.
		/// </summary>
		public GlobalSettings() : base()
		{
			AssignIOInformation();
			CreateDirectory();
		}

		#endregion

		#region Public Properties

		public string CharacterSet
		{
			get{ return this._characterSet; }
			set{ this._characterSet = value; }
		}

		#endregion

		#region Public Methods

		public virtual void Save()
		{
			string datFile = this._path + this._directory + this._fileName;
            XmlTextWriter writer;

			// File.Create truncates an existing settings file before the new XML is written.
			writer = new XmlTextWriter(File.Create(datFile), System.Text.Encoding.UTF8);

			if( writer == null )				
				throw new Exception( "The file could not be created." );	

			writer.WriteRaw( Garvito.FTP.Serializer.Serialize(this, typeof(GlobalSettings)) );
			writer.Flush();
			writer.Close();
		}

		public override IConnectionSettings LoadFromFile()
		{			
			// A missing or empty file yields this default instance, so callers always receive an
			// object unless reading throws.
			GlobalSettings ret = new GlobalSettings();

			string datFile = this._path + this._directory + this._fileName;

			if( File.Exists(datFile) )
			{
				TextReader reader = new StreamReader(datFile);
				try
				{
					string xml = reader.ReadToEnd();

					if( xml.Length > 0 )					
						ret = Serializer.Deserialize(xml, typeof( GlobalSettings ) ) as GlobalSettings;
				}
				finally
				{
					reader.Close();
				}
			}

			return ret;
		}

		public static IConnectionSettings Load()
		{
			GlobalSettings settings = new GlobalSettings();

			return settings.LoadFromFile();		
		}

		protected virtual void AssignIOInformation()
		{
			this._directory = "settings\\";
			this._fileName = "GlobalSettings.xml";
		}

		#endregion

		#region Protected Methods
		protected virtual string BuildPath()
		{
			this._path = Application.StartupPath + "\\";

			return this._path;
		}

		/// <summary>
		/// BuildPath runs only when _path is still null, and the folder is created when it does not
		/// already exist.
		/// </summary>
		protected virtual void CreateDirectory()
		{
			if(this._path == null)
				this._path = BuildPath();

			if(!Directory.Exists(this._path + this._directory ))
				Directory.CreateDirectory(this._path + this._directory);
		}
		#endregion
	}
}
