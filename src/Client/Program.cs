/*
 * Chooses a run mode from the command line and returns the exit code. The code is 0 unless
 * something failed, 2 when a saved job could not be loaded, and 1 after any caught exception. 'J'
 * runs a saved job by name, 'U' and 'D' run an unsaved one-off transfer, and anything else opens
 * the main window.
 */
using System;
using System.Windows.Forms;
using log4net;
using Garvito.FTP.Client.Properties;
using Garvito.FTP.Jobs;
namespace Garvito.FTP.Client
{
	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread] 
		static int Main()
		{
			Properties.Settings s = new Properties.Settings();
			int exitCode = 0; //assume success
			try
			{
				CommandParser parser = new CommandParser(Environment.GetCommandLineArgs());
				switch (parser.Command)
				{
					case "J":
						string path = null;
						try
						{
							if (parser.Options.Count > 0)
							{
								// The job file sits in '.ftpclient' under the parent of the
								// Personal folder, followed by the JobDirectory setting, then the
								// first option plus '.xml'. For example, option 'nightly' ends in
								// JobDirectory + 'nightly.xml'. With no options nothing runs and
								// the exit code stays 0.
								path = System.IO.Path.GetDirectoryName( Environment.GetFolderPath(Environment.SpecialFolder.Personal) ) + @"\.ftpclient" + s.JobDirectory + parser.Options[0] + ".xml";
								Job job = Job.Load(path);
								if (job == null)
								{
									exitCode = 2; //couldn't find job
								} 
								else
								{
									job.Run();
								}
							}
						}
						catch (Exception e)
						{
							if (_log.IsErrorEnabled)
							{
								_log.Error(string.Format("An error occurred executing the application with the 'J' switch. Job path: ({0}). Error: {1}.", path, e.Message), e);
							}
							exitCode = 1; //problem
						}
						break;
						
					case "U":
					case "D":
						try
						{
							// Options are read by position: host, user name, password, the item to
							// transfer, then the receive location. Any other count runs nothing
							// and leaves the exit code at 0.
							if (parser.Options.Count == 5) //new settings, new job...
							{
								Job job = new Job();
								FavoriteSettings f = new FavoriteSettings();
								f.Host = parser.Options[0].ToString();
								f.UserName = parser.Options[1].ToString();
								f.Password = parser.Options[2].ToString();
								
								if (parser.Command == "U")
									job.TransferDirection = EnterpriseDT.Net.Ftp.TransferDirection.UPLOAD;
								else
									job.TransferDirection = EnterpriseDT.Net.Ftp.TransferDirection.DOWNLOAD;

								job.TransferItems.Add(parser.Options[3].ToString(), "");
								job.ReceiveLocations.Add(parser.Options[4].ToString(), "");
								//don't save the job, just run it...
								job.Run(f);
							}
						}
						catch (Exception e)
						{
							if (_log.IsErrorEnabled)
							{
								_log.Error(string.Format("An error occurred attempting to start the application with the 'D' switch (Download, parser.Options.Count=5). Error: {0}.", e.Message), e);
							}
							exitCode = 1; //problem
						}
						break;
					
					default:
						//no command line params, use main window...
						Application.EnableVisualStyles();
						// This must run before the first window is created.
						Application.SetCompatibleTextRenderingDefault(false);
						Application.Run(new MainForm());
						break;
				}

	
			}
			catch (Exception e)
			{
				// Catches failures outside the per-mode handlers, such as parsing the arguments or
				// running the main window.
				if (_log.IsErrorEnabled)
				{
					_log.Error(e.Message, e);
				}
				exitCode = 1; //problem
			}

			return exitCode;
		}
		private readonly static ILog _log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

	}
}
