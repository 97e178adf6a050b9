/*
 * Tests the Settings dialog by setting its private editors through reflection and calling its OK
 * handler. The checks cover what lands in GlobalSettings.xml, the limits handed to a main window,
 * and the dialogs raised. xUnit makes a new instance for every test and disposes it afterwards, so
 * Dispose deletes the settings file after each test. Each test also deletes it first, so every
 * test starts with no saved file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Garvito.FTP.Client;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Garvito.FTP.Tests
{
	/// <summary>G1: the Settings dialog, through its own handlers.</summary>
	public class SettingsDialogTests : IDisposable
	{
		// The saved settings (a proxy among them) would reach the connections of later tests.
		public void Dispose()
		{
			File.Delete(_file);
		}

		/// <summary>
		/// Lives in the settings subfolder of the application's startup folder, the same file
		/// SettingsTests checks.
		/// </summary>
		static readonly string _file = Path.Combine(Application.StartupPath, "settings", "GlobalSettings.xml");

		static T Field<T>(object o, string name)
		{
			// Throws InvalidCastException when the field holds a type other than T.
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		static void Call(object o, string name, params object[] args)
		{
			o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
		}

		/// <summary>
		/// Passes the dialog as its own sender, as a click on OK would.
		/// </summary>
		static void Ok(Settings s) { Call(s, "_btnOk_Click", s, EventArgs.Empty); }

		[Fact]
		public void OkFromTheRibbonSavesEveryFieldAndSetsTheLimits()
		{
			string dir = TestServers.NewFolder("settings-local");
			File.Delete(_file);
			Ui.TakeDialogs();
			// The ribbon's Settings tool opens the dialog; this handler fills in every field and
			// presses OK when it appears.
			Ui.OnDialog = form =>
			{
				Settings s = form as Settings;
				if (s == null)
					return false;
				Field<UltraTextEditor>(s, "_textLocalDir").Text = dir;
				Field<UltraCombo>(s, "_cboProtocol").Value = "SFTP";
				Field<UltraCombo>(s, "_cboConnType").Value = "Active";
				Field<UltraCombo>(s, "_cboCharacterSet").Value = "UTF-8";
				Field<UltraCombo>(s, "_cboTransferType").Value = "Binary";
				Field<UltraCombo>(s, "_cboFileExists").Value = "Skip";
				// 2 stays inside the unlicensed connection range, so OK accepts it.
				Field<UltraNumericEditor>(s, "_numConnLimit").Value = 2;
				Field<UltraNumericEditor>(s, "_numTransferRetries").Value = 3;
				Field<UltraOptionSet>(s, "_optProxySettings").Value = "SOCKS5";
				Field<UltraTextEditor>(s, "_txtProxyHost").Text = "proxy.test";
				Field<UltraTextEditor>(s, "_txtProxyPort").Text = "1080";
				Field<UltraCheckEditor>(s, "_chkUseLogonCredentials").Checked = true;
				Field<UltraTextEditor>(s, "_txtProxyUser").Text = "puser";
				Field<UltraTextEditor>(s, "_txtProxyPassword").Text = "ppass";
				Ok(s);
				return true;
			};
			int[] limits = null;
			try
			{
				limits = Ui.Run(() =>
				{
					// A new main window separate from the QueueTests fixture, so its queue and
					// connection manager pick up the new limit.
					MainForm main = new MainForm();
					main.Show();
					try
					{
						UltraToolbarsManager bar = Field<UltraToolbarsManager>(main, "_officeBar");
						Call(main, "_officeBar_ToolClick", bar, new ToolClickEventArgs(bar.Tools["Settings"]));
						// Both limits are read after the dialog has closed and must each equal the
						// 2 entered.
						return new int[] { Field<TransferQueue>(main, "_transferQueue").MaxConnections,
							Field<GlobalConnectionManager>(main, "_connectionManager").MaxTransferObjectConnections };
					}
					finally
					{
						// Closed in finally even when the tool click throws.
						main.Close();
					}
				});
			}
			finally
			{
				Ui.OnDialog = null;
			}
			// Any captured dialog whose title is not Settings would be an error or a notification.
			Assert.Empty(Ui.TakeDialogs().FindAll(d => !d.StartsWith("Settings")));
			Assert.Equal(new int[] { 2, 2 }, limits);

			// Loads the file back from disk, so every field is checked as saved rather than as
			// held in memory.
			GlobalSettings saved = (GlobalSettings)GlobalSettings.Load();
			Assert.Equal(dir, saved.LocalDirectory);
			Assert.Equal(new object[] { "SFTP", "Active", "UTF-8", "Binary", "Skip", 2, 3 },
				new object[] { saved.Protocol, saved.ConnectionType, saved.CharacterSet, saved.TransferType, saved.FileExists, saved.ConnectionLimit, saved.TransferRetries });
			Assert.Equal(new object[] { "SOCKS5", "proxy.test", 1080, true, "puser", "ppass" },
				new object[] { saved.ProxyType, saved.ProxyHost, saved.ProxyPort, saved.UseProxyLogonCredentials, saved.ProxyUserName, saved.ProxyPassword });
		}

		[Fact]
		public void UnlicensedLimitIsResetWithTheNotificationAndNothingSaved()
		{
			File.Delete(_file);
			Ui.TakeDialogs();
			object limit = Ui.Run(() =>
			{
				using (Settings s = new Settings())
				{
					// 5 exceeds the unlicensed limit; OK must put the editor back to
					// Restrictions.Connections, show the notification and write no file.
					Field<UltraNumericEditor>(s, "_numConnLimit").Value = 5;
					Ok(s);
					return Field<UltraNumericEditor>(s, "_numConnLimit").Value;
				}
			});
			Assert.Equal((int)LicenseChecker.Restrictions.Connections, limit);
			Assert.Contains(Ui.TakeDialogs(), d => d.Contains("limited to  1 - 2."));
			Assert.False(File.Exists(_file));
		}

		/// <summary>
		/// Each row leaves one proxy requirement unmet: no host and port, a non-numeric port, or
		/// credentials asked for with no user name.
		/// </summary>
		[Theory]
		[InlineData("SOCKS4", "", "", false, "", "a host and port must be entered")]
		[InlineData("SOCKS5", "proxy.test", "80x", false, "", "must be a valid numeric value")]
		[InlineData("SOCKS5", "proxy.test", "1080", true, "", "a user name and password must be entered")]
		public void ProxyPageRefusesIncompleteInput(string type, string host, string port, bool credentials, string user, string message)
		{
			File.Delete(_file);
			Ui.TakeDialogs();
			Ui.Run(() =>
			{
				using (Settings s = new Settings())
				{
					// Chosen through the option set, so the page's own handler enables the fields.
					Field<UltraOptionSet>(s, "_optProxySettings").Value = type;
					Field<UltraTextEditor>(s, "_txtProxyHost").Text = host;
					Field<UltraTextEditor>(s, "_txtProxyPort").Text = port;
					Field<UltraCheckEditor>(s, "_chkUseLogonCredentials").Checked = credentials;
					// The user field is enabled only when credentials are ticked, which shows the
					// page's own handlers ran.
					Assert.Equal(credentials, Field<UltraTextEditor>(s, "_txtProxyUser").Enabled);
					Field<UltraTextEditor>(s, "_txtProxyUser").Text = user;
					Ok(s);
				}
			});
			Assert.Contains(Ui.TakeDialogs(), d => d.StartsWith("Errors Encountered") && d.Contains(message));
			Assert.False(File.Exists(_file));
		}
	}
}
