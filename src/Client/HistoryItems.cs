using System;
using System.Collections.Generic;

namespace Garvito.FTP.Client
{
	/// <summary>
	/// The connection history, keyed by the host (or favorite name) each item shows in the
	/// history tree.
	/// </summary>
	public class HistoryItems : Dictionary<string, HistoryItem>
	{
	}
}
