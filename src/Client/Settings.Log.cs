/*
 * Gives the Settings form one logger shared by all its instances, named after the declaring type
 * found through reflection when the class initializes.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using log4net;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

namespace Garvito.FTP.Client
{
    /// <summary>
    /// Handles user settings
    /// </summary>
    public partial class Settings : System.Windows.Forms.Form
    {
        private static readonly ILog _log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
