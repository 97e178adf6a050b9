namespace Garvito.FTP.IO
{
	/// <summary>
	/// The user's answer in the FileExistsPrompt.
	/// </summary>
	public enum FileExistsOptions
	{
		Overwrite,
		Skip
	}
}
