using System;
using System.Runtime.InteropServices;

namespace Garvito.FTP.IO
{
	/// <summary>
	/// The Win32 SHFILEINFO structure filled by SHGetFileInfo (ANSI, as the import sets no
	/// CharSet).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct SHFILEINFO
	{
		public IntPtr hIcon;
		public int iIcon;
		public uint dwAttributes;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string szDisplayName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string szTypeName;
	}
}
