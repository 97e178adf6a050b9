/*
 * Exception raised with a message only, carrying no inner exception.
 */
using System;

namespace Garvito.FTP.Client
{
	public class GnuPGException : Exception
	{
		public GnuPGException(string message) : base (message)
		{

		}
	}
}
