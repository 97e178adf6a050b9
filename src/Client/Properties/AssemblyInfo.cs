using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Garvito.FTP.Client")]
[assembly: AssemblyProduct("Garvito.FTP.Client")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: ComVisible(false)]
// log4net reads its configuration from the file beside the exe; Job.Run reads it again for its own log.
[assembly: log4net.Config.XmlConfigurator(ConfigFile = "Garvito.FTP.Client.log4net", Watch = true)]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Garvito.FTP.Tests")]
