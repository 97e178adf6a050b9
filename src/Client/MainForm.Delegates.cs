/*
 * Declares MainForm's class-wide logger and the private delegate types that the form's handlers
 * pass to Invoke, so work raised off the window's thread can run on it.
 */
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using log4net;
using EnterpriseDT.Net.Ftp;
using Garvito.FTP.IO;
using Garvito.FTP.Jobs;
using System.Security.Principal;

namespace Garvito.FTP.Client
{
    public partial class MainForm : Form
    {
        #region Private Static Fields

        /// <summary>
        /// One logger is shared by all MainForm instances, and it is named for the declaring type.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Private Delegates

        private delegate void SafeAddConnection(SecureFTPConnection connection);

        private delegate void SafeDisplayErrorMessageDelegate(string message);

        private delegate void SafeRemoveServerPane(object sender, PaneButtonEventArgs e);

        private delegate void SafeShowFileOverwriteDelegate(FileExistsPrompt dialog);
        #endregion

    }
}
