namespace Garvito.FTP
{
	/// <summary>
	/// Connection settings that can be read back from their file (global settings or a favorite).
	/// </summary>
	public interface IConnectionSettings
	{
		IConnectionSettings LoadFromFile();
	}
}
