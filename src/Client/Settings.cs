/*
 * Settings form that loads a GlobalSettings object once, shows its values in tab-page editors, and
 * writes them back and saves only after OK passes a license-based connection-limit check and
 * ValidateInput. A three-node tree on the left picks the matching tab by node index. The proxy
 * option set and the logon-credentials check box enable, disable and clear the proxy host, port,
 * user and password fields. KeyPreview routes Return and Escape to the OK and Cancel buttons. A
 * grid lists the keys of the "asciiFileSettings" configuration section.
 */
#region Using

using System;
using System.Configuration;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;

using log4net; 

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDataSource;

#endregion

namespace Garvito.FTP.Client
{
	/// <summary>
	/// Summary description for Settings.
	/// </summary>
	public partial class Settings : System.Windows.Forms.Form
	{
		#region	Private Members & Constants
		
		/// <summary>
		/// Read by IniatilizeUI to fill the editors and written field by field in SaveSettings
		/// before Save is called; because the constructor uses an as cast, it is null when Load
		/// returns some other type, and the reads in IniatilizeUI would then throw.
		/// </summary>
		private GlobalSettings _settings;
		/// <summary>
		/// Designer component container, released in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion Private Members

		#region Protected Controls

		/// <summary>
		/// Its first three tabs are selected by the index of the active node in _treeSettings, so
		/// tab order must match the node order built in FillSettingsTree.
		/// </summary>
		protected Infragistics.Win.UltraWinTabControl.UltraTabControl _tabControl;
		protected Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage _settingsSharedPage;
		protected Infragistics.Win.UltraWinTabControl.UltraTabPageControl _settingsPage2;
		protected Infragistics.Win.Misc.UltraButton _btnOk;
		protected Infragistics.Win.Misc.UltraButton _btnCancel;
		protected Infragistics.Win.UltraWinTree.UltraTree _treeSettings;
		protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
		protected Infragistics.Win.UltraWinTabControl.UltraTabPageControl _settingsPage3;
		protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
		protected Infragistics.Win.UltraWinTabControl.UltraTabPageControl _settingsPage4;
		protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
		protected Infragistics.Win.UltraWinTabControl.UltraTabPageControl _settingsPage5;
		protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox6;
		protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox7;
		protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox8;
		protected Infragistics.Win.Misc.UltraButton _btnFolderBrowse;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel11;
		protected Infragistics.Win.UltraWinEditors.UltraTextEditor _textLocalDir;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel12;
		protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox9;
		protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox10;
		protected Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
		protected Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel2;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel1;
		protected Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor4;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel5;
		protected Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor3;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel4;
		protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox11;
		protected Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor8; 
		protected Infragistics.Win.Misc.UltraLabel ultraLabel6;
		protected Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor7;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel7;
		protected Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo2;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel8;
		protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox12;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel20;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel13;
		protected Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor9;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel14;
		protected Infragistics.Win.Misc.UltraButton ultraButton2;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel15;
		protected Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor10;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel16;
		/// <summary>
		/// Compared with the license connection restriction in _btnOk_Click before anything is
		/// saved.
		/// </summary>
		protected Infragistics.Win.UltraWinEditors.UltraNumericEditor _numConnLimit;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel19;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel18;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel17;
		protected Infragistics.Win.UltraWinGrid.UltraCombo _cboCharacterSet;
		protected Infragistics.Win.UltraWinGrid.UltraCombo _cboConnType;
		protected Infragistics.Win.UltraWinGrid.UltraCombo _cboProtocol;
		protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox13;
		protected Infragistics.Win.UltraWinGrid.UltraCombo _cboTransferType;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel22;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel21;
		protected Infragistics.Win.UltraWinGrid.UltraCombo _cboFileExists;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel24;
		protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox14;
		protected Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor11;
		protected Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel29;
		protected Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo7;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel23;
		protected Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor3;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel25;
		protected Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo9;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel26;
		protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		protected Infragistics.Win.UltraWinTabControl.UltraTabPageControl _settingsPage1;
		protected Infragistics.Win.UltraWinDataSource.UltraDataSource _dataProtocol;
		protected Infragistics.Win.UltraWinDataSource.UltraDataSource _dataLoginType;
		protected Infragistics.Win.UltraWinDataSource.UltraDataSource _dataCharacterSet;
		protected Infragistics.Win.UltraWinDataSource.UltraDataSource _dataConnectionType;
		protected Infragistics.Win.UltraWinDataSource.UltraDataSource _dataTransferType;
		protected Infragistics.Win.UltraWinDataSource.UltraDataSource _dataFileExists;
		protected Infragistics.Win.UltraWinEditors.UltraNumericEditor _numTransferRetries;
		private System.Windows.Forms.FolderBrowserDialog _folderBrowse;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox15;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource _dataAsciiFileTypes;
		private Infragistics.Win.UltraWinGrid.UltraGrid _gridASCIIFileTypes;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel3;
		/// <summary>
		/// Its value is compared as a string with "DIRECT", "SOCKS4", "SOCKS4A", "SOCKS5" and
		/// "HTTP" in the handlers and in ValidateInput.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraOptionSet _optProxySettings;
		protected Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox16;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _txtProxyHost;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _txtProxyPassword;
		private Infragistics.Win.Misc.UltraLabel ultraLabel30;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _txtProxyUser;
		private Infragistics.Win.Misc.UltraLabel ultraLabel28;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _txtProxyPort;
		private Infragistics.Win.Misc.UltraLabel ultraLabel27;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _chkUseLogonCredentials;

		#endregion Protected Controls

		#region Constructor
		public Settings()
		{
			// Must run first: the settings load and IniatilizeUI both write into controls that are
			// created here.
			InitializeComponent();
			_settings = GlobalSettings.Load() as GlobalSettings;
			IniatilizeUI();
		}

		#endregion Constructor
		
		#region Private Members

		/// <summary>
		/// Initializes the UI
		/// </summary>
		private void IniatilizeUI()
		{
			// Lets Settings_KeyDown see Return and Escape before the focused editor handles them.
			KeyPreview = true;
			// Built before the values are filled; it also selects the first node, which is the
			// Directories entry.
			FillSettingsTree();

			// Fill the settings 
			_textLocalDir.Value		 = _settings.LocalDirectory;
			// Combos are filled through Value here, but SaveSettings reads their Text back.
			_cboCharacterSet.Value   = _settings.CharacterSet;
			_cboProtocol.Value		 = _settings.Protocol;
			_cboConnType.Value		 = _settings.ConnectionType;
			_numConnLimit.Value		 = _settings.ConnectionLimit;
			_cboFileExists.Value	 = _settings.FileExists;
			_cboTransferType.Value	 = _settings.TransferType;
			_numTransferRetries.Value = _settings.TransferRetries;

			// A null ProxyType leaves the option set at whatever value the designer gave it.
			if(_settings.ProxyType != null)
			{
				_optProxySettings.Value = _settings.ProxyType;
			}
			

			_txtProxyHost.Text = _settings.ProxyHost;
			// A stored port of 0 shows as the text "0".
			_txtProxyPort.Text = _settings.ProxyPort.ToString();
			_txtProxyUser.Text = _settings.ProxyUserName;
			_txtProxyPassword.Text = _settings.ProxyPassword;
			

			_chkUseLogonCredentials.Checked = _settings.UseProxyLogonCredentials;

			// Fill the ascii filetype list.
			this.FillAsciiFileTypes();
		}

		/// <summary>
		/// Populate the grid with ascii settings
		/// </summary>
		private void FillAsciiFileTypes()
		{
			// Reused for each row added in the loop below.
			UltraDataRow r;
			//Get the listing of file extensions for Ascii transfer files
			NameValueCollection k = (NameValueCollection)ConfigurationSettings.GetConfig("asciiFileSettings");
			
			//Loop through items saved in the config file
			for (int i=0; i<k.Count; i++)
			{
				// Each call appends a new row; the method runs once from the constructor, so the
				// grid is not filled twice.
				r = _dataAsciiFileTypes.Rows.Add();
				// Only the keys of the section are shown; their values are ignored, and the data
				// source must define a "File Types" column.
				r["File Types"] = k.Keys[i];
			}
		}

		/// <summary>
		/// Fills the contents of the tree with items.
		/// </summary>
		private void FillSettingsTree()
		{
            // Key and text are the same; the add order gives Directories index 0, Connection 1 and
            // Transfer 2, which _treeSettings_Click maps to tabs 0, 1 and 2.
            Infragistics.Win.UltraWinTree.UltraTreeNode node0 = _treeSettings.Nodes.Add("Directories", "Directories");
			node0.Override.NodeAppearance.Image = Properties.Resources.folder_16;

			Infragistics.Win.UltraWinTree.UltraTreeNode node1 = _treeSettings.Nodes.Add("Connection", "Connection");
			node1.Override.NodeAppearance.Image = Properties.Resources.connect_16;

			Infragistics.Win.UltraWinTree.UltraTreeNode node2 = _treeSettings.Nodes.Add("Transfer", "Transfer");
			node2.Override.NodeAppearance.Image = Properties.Resources.arrow_bi_16;

			// Marking the node both selected and active keeps the highlight in step with the first
			// tab shown.
			node0.Selected = true;
			_treeSettings.ActiveNode  = node0;			
		}

		/// <summary>
		/// Saves the settings
		/// </summary>
		private void SaveSettings()
		{
			// Runs only after ValidateInput succeeded, so the proxy port text is numeric at this
			// point.
			_settings.LocalDirectory    = _textLocalDir.Text;
			_settings.CharacterSet		= _cboCharacterSet.Text;
			_settings.Protocol			= _cboProtocol.Text;
			_settings.ConnectionType	= _cboConnType.Text;
			// The numeric editor's Value is an object, so this cast requires it to hold an int.
			_settings.ConnectionLimit   = (int)_numConnLimit.Value;
			_settings.FileExists		= _cboFileExists.Text;
			_settings.TransferType		= _cboTransferType.Text;
			_settings.TransferRetries	= (int)_numTransferRetries.Value;
			_settings.ProxyType			= _optProxySettings.Value.ToString();
			_settings.ProxyHost			= _txtProxyHost.Text;
			// ValidateInput has already set the text to "0" when the host is empty, so DIRECT mode
			// (host and port cleared) saves port 0 instead of failing here.
			_settings.ProxyPort			= int.Parse(_txtProxyPort.Text);
			_settings.ProxyUserName		= _txtProxyUser.Text;
			_settings.ProxyPassword		= _txtProxyPassword.Text;
			_settings.UseProxyLogonCredentials = _chkUseLogonCredentials.Checked;
			// Writes every field assigned above; an exception here reaches the catch in
			// _btnOk_Click and the form stays open.
			_settings.Save();
		}

		/// <summary>
		/// Runs all checks in sequence and shows one message box per failure instead of stopping at
		/// the first; it returns true only if none failed, and it may rewrite the port text as a
		/// side effect.
		/// </summary>
		private bool ValidateInput()
		{
			bool isValid = true;

			// Validate port format
			try
			{
				// Example: host "proxy" with port "80a" makes int.Parse throw, the catch shows the
				// port message and the result becomes false; an empty host instead sets the port
				// to "0".
				if(!_txtProxyHost.Text.Length.Equals(0))
				{
					// Parsed only to test the format; the number itself is not used.
					int port	= int.Parse(_txtProxyPort.Text);
				}
				else
				{
					_txtProxyPort.Text = "0";
				}
			}
			catch
			{
				MessageBox.Show("The port for proxy connections must be a valid numeric value.", 
							    "Errors Encountered",
								MessageBoxButtons.OK,
								MessageBoxIcon.Exclamation);

				isValid = false;
			}

			// Validate the proxy settings
			switch(_optProxySettings.Value.ToString())
			{
				// Because an empty host already forced the port to "0", an empty host is the usual
				// way this check fails.
				case "SOCKS4":
				case "SOCKS4A":
					if(_txtProxyHost.Text.Length.Equals(0) || _txtProxyPort.Text.Length.Equals(0))
					{
						MessageBox.Show("When selecting a SOCKS4 OR SOCKS4A proxy, a host and port must be entered.", 
							"Errors Encountered", 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Exclamation);

						isValid = false;					
					}

					break;
 
				// Needs the same host and port as SOCKS4 and, when credentials are used, a user
				// and password as well.
				case "SOCKS5":

					if(_txtProxyHost.Text.Length.Equals(0) || _txtProxyPort.Text.Length.Equals(0))
					{
						MessageBox.Show("When selecting a SOCKS4 OR SOCKS4A proxy, a host and port must be entered.", 
							"Errors Encountered", 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Exclamation);

						isValid = false;					
					}

					// If the port and host are valid, and the use credentials has been selected, make sure
					// the user and password has been filled.
					if(isValid && _chkUseLogonCredentials.Checked)
					{
						// Because isValid also carries an earlier port-format failure, this check
						// is skipped whenever any check above has failed.
						if(_txtProxyUser.Text.Length.Equals(0) || _txtProxyPassword.Text.Length.Equals(0))
						{
							MessageBox.Show("When selecting a SOCKS5 proxy and checking the use user name and password option, a user name and password must be entered.", 
								"Errors Encountered", 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Exclamation);

							isValid = false;					
						}
					}

					break;

				// DIRECT and HTTP get no checks beyond the port format test above.
				default:
					break;  
			}

			return isValid;
		}

		#endregion Private Members


		#region Event Handlers

		/// <summary>
		/// Starts the dialog at the current local directory so that directory is preselected.
		/// </summary>
		private void _btnFolderBrowse_Click(object sender, System.EventArgs e)
		{
			_folderBrowse.Description = "Select Folder";
			_folderBrowse.SelectedPath = _textLocalDir.Text;
			
			// The dialog result is ignored; the path check below decides whether the text changes.
			_folderBrowse.ShowDialog();

			// After Cancel the dialog keeps the preset path, so the text is rewritten with its own
			// value; an empty path never replaces it.
			if(_folderBrowse.SelectedPath != string.Empty)
			{
				_textLocalDir.Text = _folderBrowse.SelectedPath;
			}				
		}

		private void _treeSettings_Click(object sender, System.EventArgs e)
		{
			// Indices 0 to 2 follow the node order from FillSettingsTree; any other index leaves
			// the current tab in place.
			switch(_treeSettings.ActiveNode.Index)
			{
				case 0:
					_tabControl.SelectedTab = _tabControl.Tabs[0];
					break;
				case 1:
					_tabControl.SelectedTab = _tabControl.Tabs[1];
					break;
				case 2:
					_tabControl.SelectedTab = _tabControl.Tabs[2];
					break;
				default:
					break;
			}
		}

		private void _btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Applies only when unlicensed, and then to a limit above the restriction or a
				// limit of zero. Example: with a restriction of 2, a value of 5 or 0 shows the
				// message, resets the editor to 2 and saves nothing.
				if (Convert.ToInt32(_numConnLimit.Value) > Convert.ToInt32(LicenseChecker.Restrictions.Connections) && !LicenseChecker.isLicensed ||
					(Convert.ToInt32(_numConnLimit.Value) == 0 && !LicenseChecker.isLicensed)) 
				{
					LicenseChecker.ShowMessage("The number of concurrent connections has been limited to  1 - " + 
						Convert.ToInt32(LicenseChecker.Restrictions.Connections).ToString() + ".");

					_numConnLimit.Value = Convert.ToInt32(LicenseChecker.Restrictions.Connections);
					// Returns without validating or saving so the form stays open with the
					// adjusted value visible.
					return;
				}

				// Save the settings
				if(ValidateInput())
				{
					// Saving comes before closing, so a failing Save leaves the form open and goes
					// to the catch below.
					SaveSettings();
					Close();
				}
			}
			catch (Exception ex)
			{
				// The error is logged only when error logging is enabled; the message box is shown
				// either way.
				if(_log.IsErrorEnabled)
				{
					_log.Error(string.Format("An error has occurred in _btnOk_Click of Settings. Error: {0}.", ex.Message), ex);
				}

				MessageBox.Show(string.Format("An error has occurred. Error: {0}.", ex.Message),
					"Error Encountered",
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk);
			}
		}

		private void _btnCancel_Click(object sender, System.EventArgs e)
		{
			// Closes without saving, so the loaded settings object keeps its prior values.
			Close();
		}

		private void Settings_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				// PerformClick raises the button's Click, so Return takes the same license,
				// validation and save path as a mouse click.
				_btnOk.PerformClick();
				return;
			}

			if(e.KeyCode == Keys.Escape)
			{
				_btnCancel.PerformClick();
			}
		}

		private void optProxySettings_ValueChanged(object sender, System.EventArgs e)
		{

			// Keeps the editors in line with the proxy type: fields a type does not use are
			// disabled and emptied, so SaveSettings stores empty strings for them.
			switch (_optProxySettings.Value.ToString())
			{
				case "DIRECT":
					_txtProxyHost.Enabled = false;
					_txtProxyHost.Text = string.Empty;
					_txtProxyPort.Enabled = false;
					_txtProxyPort.Text = string.Empty;
					_txtProxyUser.Enabled = false;
					_txtProxyUser.Text = string.Empty;
					_txtProxyPassword.Enabled = false;
					_txtProxyPassword.Text = string.Empty;
					_chkUseLogonCredentials.Enabled = false;
					_chkUseLogonCredentials.Checked = false;
					break;

				case "SOCKS4":
				case "SOCKS4A":
					_txtProxyHost.Enabled = true;
					_txtProxyPort.Enabled = true;
					_txtProxyUser.Enabled = false;
					_txtProxyUser.Text = string.Empty;
					_txtProxyPassword.Enabled = false;
					_txtProxyPassword.Text = string.Empty;
					_chkUseLogonCredentials.Enabled = false;
					_chkUseLogonCredentials.Checked = false;
					break;

				// User and password are not touched here; their state follows
				// _chkUseLogonCredentials through its CheckedChanged handler.
				case "SOCKS5":
				case "HTTP":
					_txtProxyHost.Enabled = true;
					_txtProxyPort.Enabled = true;
					_chkUseLogonCredentials.Enabled = true;
					break;
			}
		}

		private void _chkUseLogonCredentials_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking empties the user and password, so turning credentials off and on again
			// does not bring back the old values.
			if (_chkUseLogonCredentials.Checked)
			{
				_txtProxyUser.Enabled = true;
				_txtProxyPassword.Enabled = true;
			}
			else
			{
				_txtProxyUser.Enabled = false;
				_txtProxyUser.Text = string.Empty;
				_txtProxyPassword.Enabled = false;
				_txtProxyPassword.Text = string.Empty;
			}
		}
		
		#endregion Event Handlers

		#region Disposal

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true for an explicit Dispose call, which is the only case where the
			// component container is released; the base class is called in every case.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
	
		#endregion Disposal
	} // end of Settings class  
} // end of Garvito.FTP.Client
