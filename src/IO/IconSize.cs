namespace Garvito.FTP.IO
{
	/// <summary>
	/// Shell icon size; the value is the SHGFI flag added to the SHGetFileInfo flags
	/// (SHGFI_SMALLICON = 1, SHGFI_LARGEICON = 0).
	/// </summary>
	public enum IconSize
	{
		Large = 0,
		Small = 1
	}

	/// <summary>
	/// Kind of a logical drive, from the GetDriveType return codes.
	/// </summary>
	public enum DriveType
	{
		Unknown = 0,
		NoRootDirectory = 1,
		Removable = 2,
		Fixed = 3,
		Remote = 4,
		CDRom = 5
	}
}
