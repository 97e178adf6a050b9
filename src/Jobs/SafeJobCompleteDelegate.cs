namespace Garvito.FTP.Jobs
{
	/// <summary>
	/// Marshals the end of a job run to the RunJob window's thread.
	/// </summary>
	public delegate void SafeJobCompleteDelegate();
}
