/*
 * Wraps the Job given at construction in event arguments, whose read-only Job property hands it
 * back unchanged, null included.
 */
using System;
using System.Net.Mail;
using System.Xml.Serialization;

using EnterpriseDT.Net.Ftp;
using Infragistics.Win.UltraWinGrid;
using log4net;
using Garvito.FTP.Client.Properties;

namespace Garvito.FTP.Jobs
{
	public class JobSelectedEventArgs : EventArgs
	{
		private Job _job = null;
		public JobSelectedEventArgs(Job job) : base()
		{
			_job = job;
		}

		public Job Job
		{
			get
			{
				return _job;
			}
		}
	}
}
