/*
 * Runs gpg.exe from the configured folder as a child process, either to encrypt a file for a
 * recipient or to decrypt a file with a passphrase. Each operation starts the process with all
 * three standard streams redirected and writes to its input. Two background threads then drain
 * standard output and standard error. Those readers store what they read in _output and
 * _errorMessage, which the timeout path also writes. A nonzero exit code is turned into a
 * GnuPGException carrying the captured error text.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Text.RegularExpressions;
using System.IO;

namespace Garvito.FTP.Client
{
	public class PGPWrapper 
	{
		private string _gnuPGPath;
		private string _passphrase;
		private string _recipient;
		private string _output;
		private string _errorMessage;
		/// <summary>
		/// The current gpg process; the reader threads reach its streams through this field, so it
		/// must be assigned before they start.
		/// </summary>
		private Process _process;
		private string _localPath;

		public PGPWrapper ()
		{
		}

		public PGPWrapper (string gnuPGPath)
		{
			this._gnuPGPath = gnuPGPath;
		}

		public string GnuPGPath
		{
			get
			{
				return _gnuPGPath;
			}
			set
			{
				_gnuPGPath = value;
			}
		}

		public string Passphrase
		{
			get
			{
				return _passphrase;
			}
			set
			{
				_passphrase = value;
			}
		}

		public string Recipient
		{
			get
			{
				return _recipient;
			}
			set
			{
				_recipient = value;
			}
		}

		public string LocalPath
		{
			get
			{
				return _localPath;
			}
			set
			{
				_localPath = value;
			}
		}

		public void EncryptFile()
		{
			if ( _localPath != string.Empty )
			{
				EncryptFile(_localPath);
			}
		}

		public void EncryptFile(string fileName)
		{
			string command = this._gnuPGPath + @"\gpg.exe";
			// --command-fd 0 makes gpg read prompt answers from standard input, and --status-fd 1
			// sends status lines to standard output; quoting keeps names with spaces as single
			// arguments.
			string arguments = @"--no-tty --command-fd 0 --status-fd 1 --yes --recipient " + QuoteArgument(_recipient) + @" --encrypt " + QuoteArgument(fileName);

			ProcessStartInfo processStartInfo = new ProcessStartInfo(command, arguments);
			processStartInfo.CreateNoWindow = true;
			processStartInfo.UseShellExecute = false;
			processStartInfo.RedirectStandardInput = true;
			processStartInfo.RedirectStandardOutput = true;
			processStartInfo.RedirectStandardError = true;

			_process = Process.Start(processStartInfo);
			

			// The line answers a prompt gpg may raise on the command fd, and closing input gives
			// gpg end-of-file for any later prompt.
			_process.StandardInput.WriteLine("yes");
			_process.StandardInput.Flush();
			_process.StandardInput.Close();

			// Both pipes are read at once, because reading one to its end first could stall if gpg
			// fills the other pipe's buffer.
			ThreadStart outputTracker = new ThreadStart(StandardOutputReader);
			Thread outputThread = new Thread(outputTracker);
			outputThread.Start();

			ThreadStart errorTracker = new ThreadStart(StandardErrorReader);
			Thread errorThread = new Thread(errorTracker);
			errorThread.Start();

			// Waits up to 1,000,000 ms; after a normal exit each reader gets up to 5 seconds to
			// finish.
			if ( _process.WaitForExit(1000000) )
			{
				if (!outputThread.Join(5000))
				{
					outputThread.Abort();
				}
				if (!errorThread.Join(5000))
				{
					errorThread.Abort();
				}
			}
			else
			{
				_output = string.Empty;
				_errorMessage = "Timed out after 10 seconds";

				_process.Kill();

				if (outputThread.IsAlive)
				{
					outputThread.Abort();
				}
				if (errorThread.IsAlive)
				{
					errorThread.Abort();
				}
			}

			// A nonzero code becomes a GnuPGException carrying the captured standard error text,
			// or a message with just the code when that text is empty.
			int exitCode = _process.ExitCode; 
			if (exitCode != 0)
			{
				if (_errorMessage == string.Empty)
				{
					_errorMessage = "GnuPG: [" + exitCode.ToString() + "]: Unknown error";
				}
				throw new GnuPGException(_errorMessage);
			}
		}

		public string DecryptFile(string fileName)
		{

			string command = this._gnuPGPath + @"\gpg.exe";

			string localFile = string.Empty;
			// Strips a .gpg or .pgp extension, so report.csv.gpg gives report.csv, while data.bin
			// gives data.bin.decrypted; the check is case-sensitive, so .GPG takes the second
			// branch.
			if (Path.GetExtension(fileName) == ".gpg" || Path.GetExtension(fileName) == ".pgp")
			{
				localFile = fileName.Substring(0,fileName.LastIndexOf("."));
			}
			else
			{
				localFile = fileName + ".decrypted";
			}
			if( File.Exists(localFile) )
			{
				File.Delete(localFile);
			}
			// --batch with loopback pinentry and --passphrase-fd 0 makes gpg read the passphrase
			// from the first input line instead of prompting.
			string arguments = " --batch --pinentry-mode loopback --passphrase-fd 0 --yes -o " + QuoteArgument(localFile) + " --decrypt " + QuoteArgument(fileName);

			ProcessStartInfo processStartInfo = new ProcessStartInfo(command, arguments);
			processStartInfo.CreateNoWindow = true;
			processStartInfo.UseShellExecute = false;
			processStartInfo.RedirectStandardInput = true;
			processStartInfo.RedirectStandardOutput = true;
			processStartInfo.RedirectStandardError = true;

			_process = Process.Start(processStartInfo);
			if ( _passphrase != null )
			{
				_process.StandardInput.WriteLine(_passphrase);
				_process.StandardInput.Flush();
				_process.StandardInput.Close();
			}
			ThreadStart outputTracker = new ThreadStart(StandardOutputReader);
			Thread outputThread = new Thread(outputTracker);
			outputThread.Start();
			ThreadStart errorTracker = new ThreadStart(StandardErrorReader);
			Thread errorThread = new Thread(errorTracker);
			errorThread.Start();

			if ( _process.WaitForExit(1000000) )
			{
				if (!outputThread.Join(5000))
				{
					outputThread.Abort();
				}
				if (!errorThread.Join(5000))
				{
					errorThread.Abort();
				}
			}
			else
			{
				_output = string.Empty;
				_errorMessage = "Timed out after 10 seconds";

				_process.Kill();

				if (outputThread.IsAlive)
				{
					outputThread.Abort();
				}
				if (errorThread.IsAlive)
				{
					errorThread.Abort();
				}
			}

			int exitCode = _process.ExitCode; 
			if (exitCode != 0)
			{
				if (_errorMessage == string.Empty)
				{
					_errorMessage = "GnuPG: [" + exitCode.ToString() + "]: Unknown error";
				}
				throw new GnuPGException(_errorMessage);
			}
			return localFile;
		}

		private static string QuoteArgument(string value)
		{
			if (value == null)
			{
				return "\"\"";
			}
			// Doubles backslashes before a quote and escapes the quote, then doubles trailing
			// backslashes because the closing quote follows; a"b becomes "a\"b" and C:\dir\
			// becomes "C:\dir\\".
			string escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
			escaped = Regex.Replace(escaped, @"(\\+)$", "$1$1");
			return "\"" + escaped + "\"";
		}

		private void StandardOutputReader()
		{
			string output = _process.StandardOutput.ReadToEnd();

			// The lock guards the shared field, which the timeout path also writes.
			lock (this)
			{
				this._output = output;
			}
		}

		private void StandardErrorReader()
		{
			string errorMessage = _process.StandardError.ReadToEnd();

			lock (this)
			{
				this._errorMessage = errorMessage;
			}
		}
	}
}
