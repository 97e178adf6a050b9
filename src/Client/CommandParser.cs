/*
 * Splits an argument array into a command name and the arguments that follow it.
 */
using System.Reflection;
using System.Collections;
using log4net;

namespace Garvito.FTP.Client
{
	public class CommandParser
	{
        static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private string _command;
		private ArrayList _options = new ArrayList();

		public CommandParser(string[] options)
		{
			// With fewer than two entries Command stays null; ["app", "/get", "a.txt"] gives
			// command "get" and options ["a.txt"].
			if( options.Length > 1 )
			{
				_command = options[1].Substring(1);
				for ( int i = 2; i < options.Length; i++ )
				{
					_options.Add(options[i]);
				}
			}
		}

		public string Command{ get{ return _command; } }
		public ArrayList Options{ get{ return _options; } }
	}
}
