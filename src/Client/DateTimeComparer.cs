using System;
using System.Collections.Generic;

namespace Garvito.FTP.Client
{
	/// <summary>
	/// Orders times oldest first, or newest first when asked, as the history tree lists them.
	/// </summary>
	public class DateTimeComparer : IComparer<DateTime>
	{
		private bool _newestFirst;

		public DateTimeComparer(bool newestFirst)
		{
			_newestFirst = newestFirst;
		}

		public int Compare(DateTime x, DateTime y)
		{
			return _newestFirst ? y.CompareTo(x) : x.CompareTo(y);
		}
	}
}
