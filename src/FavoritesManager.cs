/*
 * Keeps a tree of favorite folders and favorite entries in an XML document that mirrors one file,
 * FavoriteStructure.xml, in the configured favorites directory. The constructor loads or creates
 * that file and makes sure it has a root favoriteManager element with a "favorites" folder under
 * it. Each add, remove or rename edits the in-memory XmlDocument and then calls Save, which
 * rewrites the whole file. A favorite element holds only a name and a fileName, and its full
 * settings are read through FavoriteSettings.Load using that file name. Most operations log errors
 * and swallow them rather than throw.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;

using Garvito.FTP.Client;
using Garvito.FTP.Client.Properties;
using System.Reflection;

namespace Garvito.FTP
{
	public class FavoritesManager
	{
		#region Constructor
		public FavoritesManager()
		{
			InitializeFavoriteStructure();
		}
		#endregion

		#region Properties
		public XmlDocument FavoriteStructure
		{
			get
			{
				return _favoriteStructure;
			}
		}
		#endregion

		#region Public Methods
		#region Get

		/// <summary>
		/// Returns the root favorites folder.
		/// </summary>
		/// <returns></returns> 
		public XmlNode GetFavoriteFolder()
		{
			// Initialization adds this node when it is missing, so it is null only if
			// initialization failed.
			return _favoriteStructure.SelectSingleNode("/favoriteManager/favorites");
		}

		public XmlNodeList GetFolderStructure()
		{
			// Matches only direct children of the root element, which includes the "favorites"
			// folder and folders added with a null parent; nested folders are not returned.
			return _favoriteStructure.SelectNodes("/favoriteManager/*[@type='folder']");
		}

		/// <summary>
		/// Returns all favorites.
		/// </summary>
		/// <returns></returns>
		public FavoriteSettings[] GetAllFavorites()
		{
			// The "//" axis searches every depth, so favorites inside nested folders are counted
			// too.
			XmlNodeList nodes = _favoriteStructure.SelectNodes("//*[@type='favorite']");

			FavoriteSettings[] settings = new FavoriteSettings[nodes.Count];
			int count = 0;
			foreach (XmlNode node in nodes)
			{
				// This is not wrapped in a try, so a missing fileName attribute or a failing Load
				// throws to the caller; the "as" cast leaves a null entry if Load returns another
				// type.
				settings[count] = FavoriteSettings.Load(node.Attributes["fileName"].Value) as FavoriteSettings;
				count++;
			}

			return settings;
		}

		public int FavoriteCount()
		{
			XmlNodeList nodes = _favoriteStructure.SelectNodes("//*[@type='favorite']");

			return nodes.Count;
		}
		#endregion

		#region Add
		/// <summary>
		/// Adds a folder to root with the name passed.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns> 
		public XmlNode AddFolder(string name)
		{
			// A null parent makes AddFolder attach to the document element, so the new folder
			// becomes a sibling of "favorites", not a child of it.
			return AddFolder(null, name);
		}

		/// <summary>
		/// Adds a folder to the node passed with the name returned.
		/// </summary>
		/// <param name="node"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		public XmlNode AddFolder(XmlNode node, string name)
		{
			XmlElement folder = null;
			try
			{
				folder = _favoriteStructure.CreateElement("folder");
				folder.SetAttribute("type", "folder");
				folder.SetAttribute("name", name);

				if (node != null)
				{
					node.AppendChild(folder);
				}
				else
				{
					_favoriteStructure.DocumentElement.AppendChild(folder);
				}

				Save();
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(string.Format("An error has occurred adding a folder to the favorite tree. Error: {0}.",
																		ex.Message), ex);
				}
			}

			// The element is returned even when attaching or saving failed and the error was only
			// logged.
			return folder;
		}

		public void RemoveFolder(XmlNode node)
		{
			try
			{
				// The child list is copied first because the recursive call removes nodes from the
				// live ChildNodes collection while it is being enumerated.
				foreach (XmlNode childNode in node.ChildNodes.Cast<XmlNode>().ToList())
				{
					// A child without a type attribute throws here, which ends the removal with
					// earlier favorites' settings already deleted.
					if (childNode.Attributes["type"].Value == "favorite")
					{
						FavoriteSettings favorite = FavoriteSettings.Load(childNode.Attributes["fileName"].Value) as FavoriteSettings;
						favorite.Delete();
					}
					else if (childNode.Attributes["type"].Value == "folder")
					{
						// Each nested folder removes itself and saves, so the file is rewritten
						// once per subfolder and once more for this folder.
						RemoveFolder(childNode);
					}
				}
				node.ParentNode.RemoveChild(node);
				Save();
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(string.Format("An error has occurred removing a folder from the favorite tree. Error: {0}.",
						ex.Message), ex);
				}
			}
		}

		public XmlNode AddFavorite(XmlNode parentNode, FavoriteSettings settings)
		{
			XmlElement favorite = null;
			try
			{
				favorite = _favoriteStructure.CreateElement("favorite");
				favorite.SetAttribute("type", "favorite");
				favorite.SetAttribute("name", settings.Name);
				favorite.SetAttribute("fileName", settings.FileOnDiskName);

				// With a null parent the element is created but never attached, so Save writes an
				// unchanged tree and the detached element is still returned.
				if (parentNode != null)
				{
					parentNode.AppendChild(favorite);
				}
				Save();
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(string.Format("An error has occurred adding a favorite to the favorite tree. Error: {0}.",
						ex.Message), ex);
				}
			}
			return favorite;
		}

		public void RemoveFavorite(XmlNode node, FavoriteSettings favorite)
		{
			try
			{
				// The settings are deleted before the node is removed, so if Delete throws, the
				// node stays in the tree.
				favorite.Delete();
				node.ParentNode.RemoveChild(node);
				Save();
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(string.Format("An error has occurred removing a favorite from the favorite tree. Error: {0}.",
						ex.Message), ex);
				}
			}
		}

		/// <summary>
		/// The new element is appended at the end of the parent, so a renamed favorite moves to the
		/// last position among its siblings.
		/// </summary>
		public XmlNode RenameFavorite(XmlNode currentFavoriteNode, FavoriteSettings favorite)
		{
			XmlElement favoriteElement = null;
			try
			{
				// Create the new favorite element.
				favoriteElement = _favoriteStructure.CreateElement("favorite");
				favoriteElement.SetAttribute("type", "favorite");
				favoriteElement.SetAttribute("name", favorite.Name);
				favoriteElement.SetAttribute("fileName", favorite.FileOnDiskName);

				// Add the renamed favorite xml node to the same parent.
				currentFavoriteNode.ParentNode.AppendChild(favoriteElement);

				// Remove the old favorite xml node.
				currentFavoriteNode.ParentNode.RemoveChild(currentFavoriteNode);

				Save();
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(string.Format("An error has occurred adding a favorite to the favorite tree. Error: {0}.",
						ex.Message), ex);
				}
			}
			return favoriteElement;
		}
		#endregion

		#region Saving

		/// <summary>
		/// Saves the XML file that contains the layout of the favorites
		/// </summary>
		public void Save()
		{
			// Not wrapped in a try, so write errors propagate; the public editing methods catch
			// and log them.
			_favoriteStructure.Save(_path);
		}

		/// <summary>
		/// A licensed copy can always use PGP. An unlicensed copy allows it only if no other
		/// favorite uses PGP, and the current favorite is excluded by its FileOnDiskName. For
		/// example, if one other favorite has UsePGP set, the count is 1 and the result is false.
		/// </summary>
		public bool FavoriteCanUsePGPKey(FavoriteSettings currentFavorite)
		{
			int usingPGPkey = 0;
			bool canUsePGP = true;
			if(!LicenseChecker.isLicensed)
			{
				FavoriteSettings[] favorites = GetAllFavorites();
				foreach(FavoriteSettings favorite in favorites)
				{
					if(favorite.UsePGP && !(favorite.FileOnDiskName == currentFavorite.FileOnDiskName))			
						usingPGPkey++;
				}
				if(usingPGPkey >= 1)
					canUsePGP = false;
			}
				
			return canUsePGP;	
		}
		#endregion
		#endregion

		#region Protected methods
		/// <summary>
		/// Returns null when no file exists at the path.
		/// </summary>
		protected FileInfo GetFile(string path)
		{
			FileInfo fi = null;

			if (File.Exists(path))
			{
				fi = new FileInfo(path);
			}

			return fi;
		}

		protected void SaveFile(DirectoryInfo directory, string fileName, string xml)
		{
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}

			if (fileName == null || fileName.Length == 0)
			{
				throw new ArgumentException("A file name must be provided.");
			}

			try
			{
				string filePath = directory.FullName + "\\" + fileName;
				using (XmlTextWriter tw = new XmlTextWriter(File.Create(filePath), System.Text.Encoding.UTF8))
				{
					if (tw == null)
					{
						throw new Exception("Could not create file!");
					}

					// WriteRaw writes the string as given, with no escaping or check that it is
					// well-formed XML.
					tw.WriteRaw(xml);
					tw.Close();
				}
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(string.Format("An error has occurred in SaveFile of FavoritesManages. Error: {0}.",
						ex.Message), ex);
				}
			}
		}
		#endregion

		#region Private methods
		private void InitializeFavoriteStructure()
		{
			try
			{
				CreateDirectory();

				FileStream file = null;
				XmlTextWriter tw;

				// A new file gets an XML declaration and an empty favoriteManager root.
				if (!File.Exists(_path))
				{
					file = File.Create(_path);
					tw = new XmlTextWriter(file, System.Text.Encoding.UTF8);
					tw.WriteStartDocument();
					tw.WriteStartElement("favoriteManager");
					tw.WriteEndElement();
					tw.WriteEndDocument();
					tw.Flush();
					tw.Close();
				}

				file = new FileStream(_path, FileMode.OpenOrCreate);
				TextReader tr = new StreamReader(file);
				try
				{
					// Now we read the file to pop the file with XML
					_favoriteStructure = new XmlDocument();
					// With no resolver, external resources such as DTDs referenced by the file are
					// not fetched while loading.
					_favoriteStructure.XmlResolver = null;
					if (tr.ReadToEnd().Length != 0)
					{
						// ReadToEnd advanced the stream, so the position is reset before the
						// document is parsed.
						file.Position = 0;
						_favoriteStructure.Load(file);
					}
					else
					{
						// An empty file gets its root element built in memory, and the Save below
						// writes it out.
						_favoriteStructure.AppendChild(_favoriteStructure.CreateElement("favoriteManager"));
					}

					// First time initialization that adds the Favorites folder to the structure.
					if (_favoriteStructure.SelectSingleNode("/favoriteManager/favorites") == null)
					{
						XmlElement favorite = _favoriteStructure.CreateElement("favorites");
						favorite.SetAttribute("type", "folder");
						favorite.SetAttribute("name", "Favorites");
						_favoriteStructure.DocumentElement.AppendChild(favorite);
					}
				}
				finally
				{
					tr.Close();
					file.Close();
				}

				// This runs after the reader and stream are closed, so the file is not held open
				// while it is rewritten with any added "favorites" folder.
				Save();
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(string.Format("An error has occurred initializing the favorite structue. Error: {0}.",
						ex.Message), ex);
				}
			}
		}

		private string BuildPath()
		{
			Garvito.FTP.Client.Properties.Settings appSettings = new Garvito.FTP.Client.Properties.Settings();

			try
			{
				_directory = appSettings.FavoritesDirectory;

				// The directory and file name are joined with no separator, so FavoritesDirectory
				// must end with one for the file to land inside it.
				return _directory + @"FavoriteStructure.xml";
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(string.Format("An error has occurred building the path used to interact with the favorites manager file on disk. Error: {0}.",
																		ex.Message), ex);
				}
			}

			return null;
		}

		private void CreateDirectory()
		{
			// The path is static and built only once, so every instance in the process shares the
			// same file.
			if (_path == null)
			{
				_path = BuildPath();
			}

			// Next, we check to see if the directory exists or not.
			if (!Directory.Exists(_directory))
			{
				Directory.CreateDirectory(_directory);
			}
		}
		#endregion

		#region Fields
		private XmlDocument _favoriteStructure;
		private static string _path;
		private static string _directory;

		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		#endregion
	}
}
