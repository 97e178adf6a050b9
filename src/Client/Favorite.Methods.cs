/*
 * Runs a Windows Forms dialog that edits one saved connection bookmark, held in a FavoriteSettings
 * object, that sits under an XML folder node. The constructor stores the settings and node, then
 * InitializeUI builds the navigation tree and copies every setting into its control. A click on a
 * tree node picks the matching tab, and the PGP tab is gated by CanUsePGPKeys. OK runs
 * ValidateData, then SaveSettings, which writes the controls back, builds the file name from the
 * node path and saves. Result reports OK only after a save that did not throw.
 */
using System;
using System.Reflection;
using System.Collections.Specialized;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using log4net;
using System.Configuration;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Garvito.FTP.Client.Properties;

namespace Garvito.FTP.Client
{
	public partial class Favorite : Form
	{
		/// <summary>
		/// The logger is named after the declaring type, which is found through reflection on the
		/// current method.
		/// </summary>
		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Starts as Cancel, so closing the form any way other than a successful OK leaves Result
		/// at Cancel.
		/// </summary>
		private DialogResult _result = DialogResult.Cancel;

		public Favorite(FavoriteSettings settings, XmlNode node)
		{
			// The controls must exist before InitializeUI fills them, and _settings and _node must
			// be set first because InitializeUI and later saves read them.
			InitializeComponent();
			_settings = settings;
			_node = node;
			InitializeUI();
		}

		public DialogResult Result
		{
			get { return _result; }
		}

		public bool CanUsePGPKeys
		{
			// Write-only, and read only when the PGP node is clicked, so it must be set before the
			// dialog is shown.
			set { _canUsePGPKeys = value; }
		}

		private void InitializeUI()
		{
			// Lets the form see Enter and Escape before the focused control does, which
			// Favorite_KeyDown relies on.
			this.KeyPreview = true;

			FillTree();

			_txtName.Value = _settings.Name;
			_txtDescription.Value = _settings.Description;
			_txtHost.Value = _settings.Host;
			_numPort.Value = _settings.Port;
            // A settings object with no login type gets "Username & Password" as its default.
            if (_settings.LoginType != null)
                _cboLoginType.Value = _settings.LoginType;
            else
                _cboLoginType.Value = "Username & Password";
			// The user name and password are assigned after the login type, so any values written
			// by _cboLoginType_ValueChanged when the type is set are replaced by the stored ones.
			_txtUserName.Value = _settings.UserName;
			_txtPassword.Value = _settings.Password;
			_chkPGP.Checked = _settings.UsePGP;
			_txtPGPPassphrase.Value = _settings.PGPPassphrase;
			_txtPgpUserId.Value = _settings.PGPUserName;
			_textLocalDir.Value = _settings.LocalDirectory;
			_textRemoteDir.Value = _settings.RemoteDirectory;
			_cboCharacterSet.Value = _settings.CharacterSet;
			_cboProtocol.Value = _settings.Protocol;
			_cboConnType.Value = _settings.ConnectionType;
			_numConnLimit.Value = _settings.ConnectionLimit;
			_cboFileExists.Value = _settings.FileExists;
			_cboTransferType.Value = _settings.TransferType;
			_numTransferRetries.Value = _settings.TransferRetries;
			// ToUpper wins if both flags are set, and when neither is set the auto-casing controls
			// keep their designer state.
			if (_settings.ToUpper)
			{
				_chkAutoCasing.Checked = true;
				_optToUpper.Checked = true;
			}
			else if (_settings.ToLower)
			{
				_chkAutoCasing.Checked = true;
				// Set after the check box, so it replaces the upper-case default that
				// _chkAutoCasing_CheckedChanged applies when auto-casing is checked.
				_optToLower.Checked = true;
			}
			FillAsciiFileTypes();
		}

		private void FillAsciiFileTypes()
		{
			// Reads the "asciiFileSettings" configuration section as a name/value collection and
			// adds one grid row per key, in collection order. The values are not used.
			NameValueCollection asciiFileTypes = (NameValueCollection)ConfigurationSettings.GetConfig("asciiFileSettings");
			for (int i = 0; i < asciiFileTypes.Count; i++)
			{
				UltraDataRow row = _dataAsciiFileTypes.Rows.Add();
				row["File Types"] = asciiFileTypes.Keys[i];
			}
		}

		private void SaveSettings()
		{
			if (_settings.Name != null)
			{
				if (_settings.Name.Length != 0)
				{
					if (_settings.Name != _txtName.Text) _settings.Delete();
				}
			}
			_settings.Name = _txtName.Text;
			_settings.Description = _txtDescription.Text;
			_settings.Host = _txtHost.Text;
			// The numeric editors return object values, which are cast to int here.
			_settings.Port = (int)_numPort.Value;
			_settings.LoginType = _cboLoginType.Text;
			_settings.UserName = _txtUserName.Text;
			_settings.Password = _txtPassword.Text;
			_settings.UsePGP = _chkPGP.Checked;
			_settings.PGPPassphrase = _txtPGPPassphrase.Text;
			_settings.PGPUserName = _txtPgpUserId.Text;
			_settings.LocalDirectory = _textLocalDir.Text;
			_settings.RemoteDirectory = _textRemoteDir.Text;
			_settings.CharacterSet = _cboCharacterSet.Text;
			_settings.Protocol = _cboProtocol.Text;
			_settings.ConnectionType = _cboConnType.Text;
			_settings.ConnectionLimit = (int)_numConnLimit.Value;
			_settings.FileExists = _cboFileExists.Text;
			_settings.TransferType = _cboTransferType.Text;
			_settings.TransferRetries = (int)_numTransferRetries.Value;
			// Runs after Name is assigned, since it uses the new name. Each node's name (a folder's
			// own name) from the top of the tree down to _node is joined by dots, then the bookmark
			// name and ".xml" follow. For example, with no folder node and the name "Work", the
			// result is ".Work.xml".
			_settings.FileOnDiskName = BuildFileOnDiskName(_node) + "." + _settings.Name + ".xml";
			// Both flags are false when auto-casing is unchecked, because unchecking it clears
			// both options.
			_settings.ToUpper = _optToUpper.Checked;
			_settings.ToLower = _optToLower.Checked;
			_settings.Save();
		}

		private void FillTree()
		{
			// The six nodes are added in tab order, and _treeSettings_Click maps node Index 0 to 5
			// straight to tab 0 to 5, so the two orders must match.
			UltraTreeNode generalNode = _treeSettings.Nodes.Add("General", "General");
			generalNode.Override.NodeAppearance.Image = Resources.gear_16;
			UltraTreeNode directoriesNode = _treeSettings.Nodes.Add("Directories", "Directories");
			directoriesNode.Override.NodeAppearance.Image = Resources.folder_16;
			UltraTreeNode connectionNode = _treeSettings.Nodes.Add("Connection", "Connection");
			connectionNode.Override.NodeAppearance.Image = Resources.connect_16;
			UltraTreeNode transferNode = _treeSettings.Nodes.Add("Transfer", "Transfer");
			transferNode.Override.NodeAppearance.Image = Resources.arrow_bi_16;
			UltraTreeNode pgpNode = _treeSettings.Nodes.Add("PGP", "PGP");
			pgpNode.Override.NodeAppearance.Image = Resources.lock_16;
			UltraTreeNode autoCasingNode = _treeSettings.Nodes.Add("Auto-Casing", "Auto-Casing");
			autoCasingNode.Override.NodeAppearance.Image = Resources.auto_casing_16;
			generalNode.Selected = true;
		}

		/// <summary>
		/// Recursive: each call first builds the prefix for the parent node, then appends a dot and
		/// this node's "name" attribute, or the element name if there is none. The topmost node,
		/// which has no parent, contributes its Name as it is. When _node is null the whole prefix
		/// is empty. On any exception the error is logged and null is returned.
		/// </summary>
		private string BuildFileOnDiskName(XmlNode node)
		{
			string filename = null;

			try
			{
				if (_node == null)
					return string.Empty;

				if(node.ParentNode != null)
					filename += BuildFileOnDiskName(node.ParentNode) + "." + (node.Attributes["name"] != null ? node.Attributes["name"].Value : node.Name);
				else
					filename = node.Name;
			}
			catch(Exception ex)
			{
				if (_log.IsErrorEnabled) _log.Error(string.Format("An error has occurred while creating the name the favorite will use as it's name when saving to disk. Error: {0}.", ex.Message), ex);
				return null;
			}
			return filename;
		}

		/// <summary>
		/// Checks run in a fixed order: name, duplicate name in the folder, host, then user name.
		/// The first failure shows a warning and returns false, so only one message appears at a
		/// time.
		/// </summary>
		private bool ValidateData()
		{
			if(_txtName.Text.Length == 0)
			{
				MessageBox.Show("You must enter a name before continuing.", "Missing Required Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			// The name is checked only when it has changed other than in letter case, so an existing
			// bookmark saved under its own name does not match itself. The comparison ignores case,
			// so "Work" and "WORK" are treated as duplicates.
			if(_node != null && string.Compare(_txtName.Text, _settings.Name, true) != 0)
			{
				// Matches every child element of the folder, which are its bookmarks and any
				// subfolders, by the upper-cased "name" attribute.
				foreach(XmlNode xmlNode in _node.SelectNodes("*"))
				{
					if(xmlNode.Attributes["name"].Value.ToUpper() == _txtName.Text.ToUpper())
					{
						MessageBox.Show("The favorite name you have selected already exists in the '" + _node.Attributes["name"].Value + "' folder. Please enter another name.", "Favorite Exists", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
				}
			}
			if(_txtHost.Text.Length == 0)
			{
				MessageBox.Show("You must enter a host before continuing.", "Missing Required Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			if(_txtUserName.Text.Length == 0)
			{
				MessageBox.Show("You must enter a user name before continuing.", "Missing Required Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Displays a common error like how nothing is selected to remove
		/// or a common error display for the session.
		/// </summary>
		/// <param name="message">Error message.</param>
		private void DisplayErrorMessage(string message)
		{
			// When called from a thread other than the form's own, the message is shown through
			// Invoke on the UI thread, and the method returns after that call.
			if (this.InvokeRequired)
			{
				this.Invoke(new SafeDisplayErrorMessageDelegate(SafeDisplayErrorMessage), new object[] { message });
				return;
			}
			MessageBox.Show(message, "Error Encountered", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private delegate void SafeDisplayErrorMessageDelegate(string message);
		private void SafeDisplayErrorMessage(string message)
		{
			MessageBox.Show(message, "Error Encountered", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private void _btnFolderBrowse_Click(object sender, EventArgs e)
		{
			try
			{
				// ShowDialog's result is not checked. A cancelled dialog leaves SelectedPath at
				// the value set here, so the text box gets its own text back.
				_folderBrowse.Description = "Select Folder";
				_folderBrowse.SelectedPath = _textLocalDir.Text;
				_folderBrowse.ShowDialog();
				if (_folderBrowse.SelectedPath != string.Empty)
				{
					_textLocalDir.Text = _folderBrowse.SelectedPath;
				}
			}
			catch(Exception ex)
			{
				if (_log.IsErrorEnabled) _log.Error(string.Format("An error has occurred processing click for the folder browse button. Error: {0}.", ex.Message), ex);
			}
		}

		private void _btnCancel_Click(object sender, System.EventArgs e)
		{
			_result = DialogResult.Cancel;
			this.Close();
		}

		private void _treeSettings_Click(object sender, System.EventArgs e)
		{
			try
			{
				// ActiveNode is null if no node is active, and the resulting exception is caught
				// and logged below.
				switch (_treeSettings.ActiveNode.Index)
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
					case 3:
						_tabControl.SelectedTab = _tabControl.Tabs[3];
						break;
					case 4:
						// Without PGP permission the selection goes back to the node recorded in
						// _selectedIndex, so the tab shown does not change. The message always
						// names one key.
						if (!_canUsePGPKeys)
						{
							LicenseChecker.ShowMessage(string.Format("You are restricted to {0} PGP key(s) for all favorites", 1));
							_treeSettings.Nodes[_selectedIndex].Selected = true;
							_treeSettings.ActiveNode = _treeSettings.Nodes[_selectedIndex];
						}
						else
						{
							_tabControl.SelectedTab = _tabControl.Tabs[4];
						}
						break;
					case 5:
						_tabControl.SelectedTab = _tabControl.Tabs[5];
						break;
				}
				// Records the node now selected for the next refused PGP click. After a refusal
				// this is the restored node, so _selectedIndex keeps its earlier value.
				_selectedIndex = _treeSettings.SelectedNodes[0].Index;
			}
			catch(Exception ex)
			{
				if (_log.IsErrorEnabled) _log.Error(string.Format("An error has occurred while processing a click event of the navigation tree. Error: {0}.", ex.Message), ex);
			}
		}

		private void _btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				// SaveSettings runs only after validation passes. If it throws, _result stays
				// Cancel, the form stays open and the error is both logged and shown.
				if (ValidateData())
				{
					SaveSettings();
					_result = DialogResult.OK;
					Close();
				}
			}
			catch(Exception ex)
			{
				string message = string.Format("An error has occurred processing click of OK button to save favorites settings. Error: {0}.", ex.Message);
				if (_log.IsErrorEnabled) _log.Error(message, ex);
				DisplayErrorMessage(message);
			}
		}

		private void _chkPGP_CheckedChanged(object sender, System.EventArgs e)
		{
			bool enable = false;
			if(_chkPGP.Checked) enable = true;

			// Both PGP fields follow the check box, so they can be edited only while PGP is
			// checked.
			_txtPgpUserId.Enabled = enable;
			_txtPGPPassphrase.Enabled = enable;
		}

		private void _chkAutoCasing_CheckedChanged(object sender, System.EventArgs e)
		{
			if(_chkAutoCasing.Checked)
			{
				_optToUpper.Enabled = true;
				_optToLower.Enabled = true;
				// Checking auto-casing defaults to upper case, and unchecking clears both options
				// so neither flag is saved.
				_optToUpper.Checked = true;
			}
			else
			{
				_optToUpper.Enabled = false;
				_optToLower.Enabled = false;
				_optToUpper.Checked = false;
				_optToLower.Checked = false;
			}
		}

		private void _cboLoginType_ValueChanged(object sender, System.EventArgs e)
		{
			if(_cboLoginType.Value != null)
			{
				// "Anonymous" fills in fixed credentials and locks both fields. Any other type
				// clears and unlocks them. A null value changes nothing.
				if (_cboLoginType.Value.ToString() == "Anonymous")
				{
					_txtUserName.Text = "anonymous";
					_txtUserName.Enabled = false;
					_txtPassword.Text = "ftp client";
					_txtPassword.Enabled = false;
				}
				else
				{
					_txtUserName.Text = string.Empty;
					_txtUserName.Enabled = true;
					_txtPassword.Text = string.Empty;
					_txtPassword.Enabled = true;
				}
			}
		}

		private void Favorite_KeyDown(object sender, KeyEventArgs e)
		{
			// PerformClick runs the same handlers as the buttons, so Enter validates and saves,
			// and Escape cancels.
			if (e.KeyCode == Keys.Return)
				this._btnOk.PerformClick();
			else if(e.KeyCode == Keys.Escape)
				this._btnCancel.PerformClick();
		}
	}
}
