using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using log4net;

namespace Garvito.FTP.Client
{
	/// <summary>
	/// Keeps the connection history in an XML file: a HistoryItems root holding one HistoryItem
	/// element per entry.
	/// </summary>
	public class HistorySerializer
	{
		static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(HistoryItem[]), new XmlRootAttribute("HistoryItems"));

		/// <summary>
		/// Reads the history file. A missing or unreadable file gives an empty collection. Each
		/// item is keyed by its Host, which is also the key it was stored under.
		/// </summary>
		public static HistoryItems ReadFromFileToHistCollection(string path)
		{
			HistoryItems items = new HistoryItems();

			try
			{
				if (File.Exists(path))
				{
					HistoryItem[] list;
					using (StreamReader reader = new StreamReader(path))
					{
						list = _serializer.Deserialize(reader) as HistoryItem[];
					}

					if (list != null)
					{
						foreach (HistoryItem item in list)
						{
							items[item.Host ?? string.Empty] = item;
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(string.Format("An error occurred reading the history file {0}. Error: {1}.", path, ex.Message), ex);
				}
			}

			return items;
		}

		/// <summary>
		/// Writes every history item to the file, creating its folder when needed.
		/// </summary>
		public static void WriteHistXMLToFile(HistoryItems items, string path)
		{
			try
			{
				string directory = Path.GetDirectoryName(path);
				if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
				{
					Directory.CreateDirectory(directory);
				}

				HistoryItem[] list = new HistoryItem[items.Count];
				items.Values.CopyTo(list, 0);

				using (StreamWriter writer = new StreamWriter(path, false, System.Text.Encoding.UTF8))
				{
					_serializer.Serialize(writer, list);
				}
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error(string.Format("An error occurred writing the history file {0}. Error: {1}.", path, ex.Message), ex);
				}
			}
		}
	}
}
