/*
 * Holds user-scoped application settings that persist between runs, each exposed as a typed
 * property that reads or writes the base indexer under its own name and casts the stored object
 * back. One synchronized instance is shared through Default, and Save first touches every property
 * value so the provider writes them all. Settings with no stored entry fall back to the string in
 * their DefaultSettingValue attribute, converted to the property type.
 */
namespace Garvito.FTP.Client.Properties
{
	using System.CodeDom.Compiler;

	using System.Diagnostics;


	using System.Windows.Forms;

	using System.ComponentModel;

	using System.Configuration;

	using Infragistics.Win.UltraWinListView;



	[
	GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")
	]
	internal sealed class Settings : ApplicationSettingsBase
	{
		// Fields
		private static Settings defaultInstance = (Settings) SettingsBase.Synchronized(new Settings());

		// Methods
		public Settings()
		{
		}

		private void SettingChangingEventHandler(object sender, SettingChangingEventArgs e)
		{
		}

		private void SettingsSavingEventHandler(object sender, CancelEventArgs e)
		{
		}

		// Mono's provider writes a setting not read or set in this instance as empty (FavoritesDirectory,
		// HistoryItemsFilePath... then read back as ""), so each value is set to itself before saving.
		public override void Save()
		{
			// Reading PropertyValue loads the stored or default value, and writing it back marks
			// the entry as changed, so every setting reaches the provider with a real value.
			foreach (SettingsPropertyValue value in PropertyValues)
				value.PropertyValue = value.PropertyValue;
			// Runs only after the loop, so the provider sees every entry already flagged as
			// changed.
			base.Save();
		}

		// Properties
		public static Settings Default
		{
			get
			{
				// Every call returns the same wrapped instance; SettingsBase.Synchronized makes
				// property access on it lock across threads, unlike instances built with new
				// Settings().
				return defaultInstance;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("1")]
		public int MajorVersion
		{
			get
			{
				// The indexer returns object, so a stored value of another type makes this cast
				// throw InvalidCastException; the same holds for every property below.
				return (int) this["MajorVersion"];
			}
			set
			{
				this["MajorVersion"] = value;
			}
		}

        /// <summary>
        /// A relative default, so as a file path it resolves against the process's current
        /// directory, not the executable's folder.
        /// </summary>
        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(".\\history\\History.xml")]
        public string HistoryItemsFilePath
        {
            get
            {
                return (string)this["HistoryItemsFilePath"];
            }
            set
            {
                this["HistoryItemsFilePath"] = value;
            }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
        public string LicenseKey
        {
            get
            {
                return (string)this["LicenseKey"];
            }
            set
            {
                this["LicenseKey"] = value;
            }
        }

		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
		public string CompanyName
		{
			get
			{
				return (string) this["CompanyName"];
			}
			set
			{
				this["CompanyName"] = value;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(".\\logs\\")]
		public string LogFileDir
		{
			get
			{
				return (string) this["LogFileDir"];
			}
			set
			{
				this["LogFileDir"] = value;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("TransferLog.txt")]
		public string LogFileName
		{
			get
			{
				return (string) this["LogFileName"];
			}
			set
			{
				this["LogFileName"] = value;
			}
		}

		/// <summary>
		/// The leading backslash lets QuickJobs append this straight after its ".ftpclient" folder
		/// name, giving "...\.ftpclient\jobs\"; without it the two names would run together.
		/// </summary>
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(@"\jobs\")]
		public string JobDirectory
		{
			get
			{
				return (string) this["JobDirectory"];
			}
			set
			{
				this["JobDirectory"] = value;
			}
		}


        /// <summary>
        /// This and the other bool and enum settings have no DefaultSettingValue, unlike every
        /// string and int setting here.
        /// </summary>
        [UserScopedSetting, DebuggerNonUserCode]
        public bool LocalViewShowGroups
        {
            get
            {
                return (bool)this["LocalViewShowGroups"];
            }
            set
            {
                this["LocalViewShowGroups"] = value;
            }
        }

		/// <summary>
		/// Same enum type as RemoteView, written here with its full namespace.
		/// </summary>
		[UserScopedSetting, DebuggerNonUserCode]
		public Infragistics.Win.UltraWinListView.UltraListViewStyle LocalView
		{
			get
			{
				return (Infragistics.Win.UltraWinListView.UltraListViewStyle) this["LocalView"];
			}
			set
			{
				this["LocalView"] = value;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
		public string LocalGroupCol
		{
			get
			{
				return (string) this["LocalGroupCol"];
			}
			set
			{
				this["LocalGroupCol"] = value;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode]
		public Sorting LocalGroupSorting
		{
			get
			{
				return (Sorting) this["LocalGroupSorting"];
			}
			set
			{
				this["LocalGroupSorting"] = value;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode]
		public UltraListViewStyle RemoteView
		{
			get
			{
				return (UltraListViewStyle) this["RemoteView"];
			}
			set
			{
				this["RemoteView"] = value;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode]
		public bool RemoteViewShowGroups
		{
			get
			{
				return (bool) this["RemoteViewShowGroups"];
			}
			set
			{
				this["RemoteViewShowGroups"] = value;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
		public string RemoteGroupCol
		{
			get
			{
				return (string) this["RemoteGroupCol"];
			}
			set
			{
				this["RemoteGroupCol"] = value;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode]
		public Sorting RemoteGroupSorting
		{
			get
			{
				return (Sorting) this["RemoteGroupSorting"];
			}
			set
			{
				this["RemoteGroupSorting"] = value;
			}
		}

		/// <summary>
		/// Dot-relative like HistoryItemsFilePath, whereas JobDirectory and DropBatchDirectory
		/// start with a bare backslash.
		/// </summary>
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(@".\favorites\")]
		public string FavoritesDirectory
		{
			get
			{
				return (string) this["FavoritesDirectory"];
			}
			set
			{
				this["FavoritesDirectory"] = value;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(@"\dropBatches\")]
		public string DropBatchDirectory
		{
			get
			{
				return (string) this["DropBatchDirectory"];
			}
			set
			{
				this["DropBatchDirectory"] = value;
			}
		}

		/// <summary>
		/// The defaults 726 high by 1024 wide at 50,50 are stored as strings and converted to int
		/// when nothing has been saved.
		/// </summary>
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("726")]
		public int MyHeight
		{
			get
			{
				return (int) this["MyHeight"];
			}
			set
			{
				this["MyHeight"] = value;
			}
		}

		[DefaultSettingValue("1024"), UserScopedSetting, DebuggerNonUserCode]
		public int MyWidth
		{
			get
			{
				return (int) this["MyWidth"];
			}
			set
			{
				this["MyWidth"] = value;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode]
		public System.Windows.Forms.FormWindowState MyState
		{
			get
			{
				return (System.Windows.Forms.FormWindowState) this["MyState"];
			}
			set
			{
				this["MyState"] = value;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("50")]
		public int MyLocX
		{
			get
			{
				return (int) this["MyLocX"];
			}
			set
			{
				this["MyLocX"] = value;
			}
		}

		[DefaultSettingValue("50"), UserScopedSetting, DebuggerNonUserCode]
		public int MyLocY
		{
			get
			{
				return (int) this["MyLocY"];
			}
			set
			{
				this["MyLocY"] = value;
			}
		}
	}
}
