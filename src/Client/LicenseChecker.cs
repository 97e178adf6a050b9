using System;
using System.Reflection;
using log4net;

namespace Garvito.FTP.Client
{
	/// <summary>
	/// Licence state and the limits of an unlicensed copy. No key scheme exists in this program,
	/// so every key is refused and the copy stays unlicensed.
	/// </summary>
	public class LicenseChecker
	{
		static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Limits of an unlicensed copy, read through Convert.ToInt32: open server tabs,
		/// concurrent connections and saved favorites.
		/// </summary>
		public enum Restrictions
		{
			ServerTabs = 2,
			Connections = 2,
			Favorites = 10
		}

		/// <summary>
		/// Whether this copy is licensed. Nothing sets it, as no key is ever accepted.
		/// </summary>
		public static bool isLicensed = false;

		/// <summary>
		/// Checks a licence key for a registered name. No key is valid, so this always returns
		/// false.
		/// </summary>
		public static bool Licensed(string key, string name)
		{
			if (_log.IsInfoEnabled)
			{
				_log.Info(string.Format("License key entered for \"{0}\" was refused.", name));
			}

			return false;
		}

		/// <summary>
		/// Tells the user that a feature is limited in this copy, in the licence notification
		/// dialog.
		/// </summary>
		public static void ShowMessage(string message)
		{
			using (LicenseNotification notification = new LicenseNotification(message))
			{
				notification.ShowDialog();
			}
		}
	}
}
