/*
 * Handles local file system work for the Infragistics tree and list views. It lists folders held
 * in node tags, deletes or renames the file or folder a tag holds, and asks the Windows shell for
 * drive kinds, file type names and icons. Type names and per-extension bitmaps share one
 * dictionary keyed by upper-case extension, which GetFileType fills and BitmapFromFileExtension
 * reads. Rename and delete first pass the tag through VerifyFileSystemObject. Rename then rewrites
 * the item key and re-reads the tag from the parent folder.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinListView;

namespace Garvito.FTP.IO
{
	public class FileSystemSupport
	{
		/// <summary>
		/// Inserts the current user name into a fixed desktop path template; the result is not
		/// checked for existence.
		/// </summary>
		public string DesktopPath
		{
			get
			{ 
				return String.Format(desktopLocationTemplate, System.Environment.UserName);
			}
		}

		/// <summary>
		/// Created on first access with room for 256 entries. OnDispose unboxes every entry to
		/// IntPtr and hands it to DestroyIcon, so only icon handles may be stored here.
		/// </summary>
		public ArrayList IconHandles
		{
			get
			{
				if(_iconHandles == null)
				{
					_iconHandles = new ArrayList(256);
				}
				return _iconHandles;
			}
		}

		/// <summary>
		/// A zero handle is skipped; any other handle is destroyed and must not be used afterwards.
		/// </summary>
		public void CleanupIcon(IntPtr iconPtr)
		{
			if(iconPtr != IntPtr.Zero)
			{
				FileSystemSupport.DestroyIcon(iconPtr);
			}
		}

		/// <summary>
		/// Reads the DirectoryInfo from the node's tag. A non-directory tag, a folder that no
		/// longer exists or any exception all yield an empty array, so callers cannot tell an empty
		/// folder from a failure.
		/// </summary>
		public DirectoryInfo[] GetDirectories(UltraTreeNode node)
		{
			try
			{
				DirectoryInfo directory = (node as Infragistics.Shared.SubObjectBase).Tag as DirectoryInfo;
					if(directory == null || !directory.Exists)
					{
						return new DirectoryInfo[] { };
					}
					return directory.GetDirectories();
			}
			catch
			{
				/// This method is called during the PreExpand methods of several FileSystemController implementations.
				/// Exceptional cases such as denied access in UltraTree's otherwise well-suited collection of methods 
				/// for UI behavior, prevent a message box from popping and introducing itself to the client why a 
				/// particular should not or cannot proceed.  This is good.                     
				return new DirectoryInfo[] { };
			}
		}

		/// <summary>
		/// Same rules as GetDirectories, but lists only the files directly inside the tagged
		/// folder.
		/// </summary>
		public FileInfo[] GetFiles(UltraTreeNode node)
		{
			try
			{
				DirectoryInfo directory = (node as Infragistics.Shared.SubObjectBase).Tag as DirectoryInfo;
					if(directory == null || !directory.Exists)
					{
						return new FileInfo[] { };
					}
					return directory.GetFiles();
			}
			catch
			{
				/// This method is called during the PreExpand methods of several FileSystemController implementations.
				/// Exceptional cases such as denied access in UltraTree's otherwise well-suited collection of methods 
				/// for UI behavior, prevent a message box from popping and introducing itself to the client why a 
				/// particular should not or cannot proceed.  This is good.   
				return new FileInfo[] { };
			}
		}

		/// <summary>
		/// Hands a file or URL to the system's program for it. Mono's shell execute finds xdg-open
		/// but never runs it, so on Unix the target is handed to xdg-open itself.
		/// </summary>
		public static void Open(string target)
		{
			// A forward slash as the separator is taken to mean Unix. Backslashes in the target
			// become slashes, and the target is quoted so that a path with spaces stays one
			// argument.
			if (Path.DirectorySeparatorChar == '/')
			{
				System.Diagnostics.Process.Start("xdg-open", "\"" + target.Replace('\\', '/') + "\"");
			}
			else
			{
				System.Diagnostics.Process.Start(target);
			}
		}

		public static string[] GetLogicalDrives()
		{
			return Directory.GetLogicalDrives();
		}

		/// <summary>
		/// Copies the path to unmanaged ANSI memory for the Win32 call and frees it before mapping
		/// the code. Any code outside the four handled ones, DRIVE_UNKNOWN included, becomes
		/// Unknown.
		/// </summary>
		public static IO.DriveType GetDriveType(string path)
		{
			IntPtr pointer = Marshal.StringToCoTaskMemAnsi(path);

			int typeCode = FileSystemSupport.GetDriveType(pointer);

			Marshal.FreeCoTaskMem(pointer);

			switch(typeCode)
			{
				case DRIVE_REMOVABLE:
				{
					return IO.DriveType.Removable;
				}
				case DRIVE_FIXED:
				{
					return IO.DriveType.Fixed;
				}
				case DRIVE_REMOTE:
				{
					return IO.DriveType.Remote;
				}
				case DRIVE_CDROM:
				{
					return IO.DriveType.CDRom;
				}
				default:
				{
					return IO.DriveType.Unknown;
				}
			}
		}

		public static string GetDisplayString(IO.DriveType driveType)
		{
			switch(driveType)
			{
				case IO.DriveType.CDRom:
				{
					return "Compact Disc";
				}
				case IO.DriveType.Fixed:
				{
					return "Local Disc";
				}
				case IO.DriveType.Remote:
				{
					return "Network Drive";
				}
				case IO.DriveType.Removable:
				{
					return "Removable Drive";
				}
				case IO.DriveType.Unknown:
				{
					return "Unknown";
				}
				default:
				{
					return "Unknown";
				}
			}
		}

		/// <summary>
		/// Builds letters in the fixed order A, C, H, R, each followed by a space. For example,
		/// Archive plus ReadOnly gives "A R " with a trailing space, and no matching flags give an
		/// empty string; other flags such as System are ignored.
		/// </summary>
		public static string GetDisplayString(System.IO.FileAttributes fileAttributes)
		{
			string attributes = string.Empty;

			if(FileAttributes.Archive == (FileAttributes.Archive & fileAttributes))
			{
				attributes += "A ";
			}
			if(FileAttributes.Compressed == (FileAttributes.Compressed & fileAttributes))
			{
				attributes += "C ";
			}
			if(FileAttributes.Hidden == (FileAttributes.Hidden & fileAttributes))
			{
				attributes += "H ";
			}
			if(FileAttributes.ReadOnly == (FileAttributes.ReadOnly & fileAttributes))
			{
				attributes += "R ";
			}

			return attributes;
		}

		/// <summary>
		/// This method determines the type of file i.e. Application, Folder, Zipd Folder, Quicktiime Clip
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public string GetFileType(string fileName)
		{
			string itemName = string.Empty;

			// The upper-cased extension is the cache key, so "a.txt" and "B.TXT" share one entry,
			// and all names without an extension share a single entry.
			string extension = Path.GetExtension(fileName).ToUpper();
			
			/// Cached data avail?
			if(_fileData.ContainsKey(extension))
			{
				itemName = _fileData[extension].FileInformation.szTypeName;
			}
			/// Nope, go see Windows.
			else
			{
				SHFILEINFO info = new SHFILEINFO();

				// On a miss the shell is asked for the type name only. The stored FileData also
				// keeps this first file name, from which later icon lookups derive the extension.
				SHGetFileInfo(fileName, 0, ref info, (uint)Marshal.SizeOf(info), SHGFI_TYPENAME);

				itemName = info.szTypeName;

				/// Cache retreived data.
				_fileData.Add(extension, new FileData(fileName, info));
			}
			
			return itemName;
		}				

		public static Icon IconFromFile(string fileName, IconSize iconSize, out IntPtr handle)
		{
			return IconFromFile(fileName, iconSize, 0, out handle);
		}
		private static Icon IconFromFile(string fileName, IconSize iconSize, int index, out IntPtr handle)
		{
			handle = IntPtr.Zero;
			try
			{
				StringBuilder filename = new StringBuilder(fileName);
				
				// Index -1 with no output arrays returns how many icons the file holds, so an
				// index past the end, or a file with none, returns null before any extraction.
				int numIcons = FileSystemSupport.ExtractIconEx(filename, -1, null, null, 0);
				if(index >= numIcons)
				{
					return null;
				}
				IntPtr[] hDummy = new IntPtr[1]{IntPtr.Zero};
				IntPtr[] hIconEx = new IntPtr[1]{IntPtr.Zero};
				// Only one of the two output arrays is passed, so only the icon of the requested
				// size is extracted.
				if(iconSize == IconSize.Small)
				{
					FileSystemSupport.ExtractIconEx(filename, index, null, hIconEx, 1);
					hDummy[0] = hIconEx[0];
				}
				else
				{
					FileSystemSupport.ExtractIconEx(filename, index, hIconEx, null, 1);
					hDummy[0] = hIconEx[0];
				}
				// Icon.FromHandle does not take ownership, so the caller must destroy this raw
				// handle, for example with CleanupIcon, once the icon is no longer used.
				handle = hIconEx[0];
				return Icon.FromHandle(hDummy[0]);
			}
			catch
			{
				handle = IntPtr.Zero;
				return null;
			}

		}

		/// <summary>
		/// Ensures the extension has a cache entry by calling GetFileType, then asks that entry for
		/// the bitmap of the requested size.
		/// </summary>
		public Bitmap BitmapFromFileExtension(string fileName, IconSize size)
		{
			string fileType = Path.GetExtension(fileName).ToUpper();

			if(_fileData.ContainsKey(fileType) == false)
			{
				this.GetFileType(fileName);
			}

			/// Cache the result.
			FileData data = _fileData[fileType];

			Bitmap icon = data.GetBitmap(size);

			// FileData is a struct, so the bitmap that GetBitmap caches inside the local copy
			// would be lost without this write-back. With it, the next call for this extension and
			// size returns the stored bitmap.
			_fileData[fileType] = data;

			return icon;

		}

		public static Icon IconFromFileExtension(string fileExtension, IconSize iconSize, out IntPtr handle)
		{
			handle = IntPtr.Zero;

			try
			{				
				// Adds the leading dot when it is missing, so "txt" and ".txt" ask for the same
				// icon.
				if(!fileExtension.StartsWith("."))
				{
					fileExtension = "." + fileExtension;
				}
				
				SHFILEINFO fileInfo = new SHFILEINFO();

				/// Get icon by extension.			
				SHGetFileInfo(fileExtension, (uint)0, ref fileInfo, (uint)Marshal.SizeOf(fileInfo), SHGFI_ICON | SHGFI_USEFILEATTRIBUTES | (uint)iconSize);
				
				// With SHGFI_USEFILEATTRIBUTES the shell answers from the extension alone, so no
				// such file needs to exist. The IconSize value is added straight into the flags,
				// and the caller owns the returned handle.
				handle = fileInfo.hIcon;

				return Icon.FromHandle(fileInfo.hIcon);				
			}
			catch
			{
				handle = IntPtr.Zero;
				return null;
			}
		}

		/// <summary>
		/// Deletes a folder recursively with all its contents, or deletes a single file, then
		/// reports success by checking that the path is gone. Exceptions are rethrown to the
		/// caller, whereas rename turns them into false.
		/// </summary>
		public bool DeleteFileSystemObject(UltraListViewItem item)
		{
			if(VerifyFileSystemObject((item as Infragistics.Shared.SubObjectBase).Tag) == false)
			{
				return false;
			}
		
			try
			{
				DirectoryInfo directory = (item as Infragistics.Shared.SubObjectBase).Tag as DirectoryInfo;
				FileInfo file = (item as Infragistics.Shared.SubObjectBase).Tag as FileInfo;

				if(directory != null)
				{
					Directory.Delete(directory.FullName, true);	
					
					return !Directory.Exists(directory.FullName);
				}
				else if(file != null)
				{					
					File.Delete(file.FullName);
					
					return !File.Exists(file.FullName);
				}

								
				return false;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Tree-node twin of the list-item overload, with the same checks and exception behaviour.
		/// </summary>
		public bool DeleteFileSystemObject(UltraTreeNode item)
		{
			if(VerifyFileSystemObject((item as Infragistics.Shared.SubObjectBase).Tag) == false)
			{
				return false;
			}
		
			try
			{
				DirectoryInfo directory = (item as Infragistics.Shared.SubObjectBase).Tag as DirectoryInfo;
				FileInfo file = (item as Infragistics.Shared.SubObjectBase).Tag as FileInfo;

				if(directory != null)
				{
					Directory.Delete(directory.FullName, true);						

					return !Directory.Exists(directory.FullName);
				}
				else if(file != null)
				{					
					File.Delete(file.FullName);
					
					return !File.Exists(file.FullName);
				}

								
				return false;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Builds the new path beside the old one in the same parent, moves the object, stores the
		/// new path as the key and refreshes the tag. Any exception returns false, for example an
		/// existing target, or a drive root such as D:\ whose missing parent fails the path build.
		/// </summary>
		public bool RenameFileSystemObject(UltraListViewItem item, string newName)
		{
			if(VerifyFileSystemObject((item as Infragistics.Shared.SubObjectBase).Tag) == false)
			{
				return false;
			}
		
			try
			{
				DirectoryInfo directory = (item as Infragistics.Shared.SubObjectBase).Tag as DirectoryInfo;
				FileInfo file = (item as Infragistics.Shared.SubObjectBase).Tag as FileInfo;

				string serverSidePath = string.Empty;
				
				if(directory != null)
				{		
					serverSidePath = Path.Combine(directory.Parent.FullName, newName);

					Directory.Move(directory.FullName, serverSidePath);	

					// The key must be set before the refresh, because the refresh finds the new
					// object by matching this key.
					item.Key = serverSidePath;

					RefreshFileSystemObject(item);
				}
				else if(file != null)
				{							
					serverSidePath = Path.Combine(file.DirectoryName, newName);

					Directory.Move(file.FullName, serverSidePath);	

					item.Key = serverSidePath;

					RefreshFileSystemObject(item);
				}												
							
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Tree-node twin of the list-item overload; here too the key is updated before the tag is
		/// refreshed.
		/// </summary>
		public bool RenameFileSystemObject(UltraTreeNode item, string newName)
		{
			if(VerifyFileSystemObject((item as Infragistics.Shared.SubObjectBase).Tag) == false)
			{
				return false;
			}
		
			try
			{
				DirectoryInfo directory = (item as Infragistics.Shared.SubObjectBase).Tag as DirectoryInfo;
				FileInfo file = (item as Infragistics.Shared.SubObjectBase).Tag as FileInfo;

				string serverSidePath = string.Empty;
				
				if(directory != null)
				{		
					serverSidePath = Path.Combine(directory.Parent.FullName, newName);

					Directory.Move(directory.FullName, serverSidePath);	

					item.Key = serverSidePath;

					RefreshFileSystemObject(item);
				}
				else if(file != null)
				{							
					serverSidePath = Path.Combine(file.DirectoryName, newName);

					Directory.Move(file.FullName, serverSidePath);
					
					item.Key = serverSidePath;

					RefreshFileSystemObject(item);
				}												
							
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Checks that the object is a file or directory that may be deleted or renamed.
		/// The root of drive C: and anything under C:\Windows are refused.
		/// </summary>
		/// <param name="fileSystemObject"></param>
		/// <returns></returns>
		private bool VerifyFileSystemObject(object fileSystemObject)
		{
			DirectoryInfo directory = fileSystemObject as DirectoryInfo;
			FileInfo file = fileSystemObject as FileInfo;

			if(directory == null && file == null)
			{
				return false;
			}

			// Lets not delete the C:\ directory. Just in case
			if(directory != null)
			{
				// Paths are lower-cased, so case is ignored. The drive root must match exactly,
				// while the Windows text may appear anywhere, so C:\WINDOWS\Temp and
				// C:\Windows.old\x are both refused but D:\data is allowed.
				if(directory.FullName.ToLower() == "c:\\" || 
					directory.FullName.ToLower().IndexOf("c:\\windows") >= 0)// Lets not delete any directories under C:\Windows. Just in case.
				{
					return false;
				}
			}
			else if(file.FullName.ToLower().IndexOf("c:\\windows") >= 0)// Nor any file under C:\Windows.
			{
				return false;
			}
			
			return true;
		}		

		/// <summary>
		/// After a rename the tag still describes the old path. The old parent is listed again, and
		/// the entry whose full name equals the item key becomes the new tag; if nothing matches,
		/// the old tag stays.
		/// </summary>
		private void RefreshFileSystemObject(UltraListViewItem item)
		{
			DirectoryInfo directory = (item as Infragistics.Shared.SubObjectBase).Tag as DirectoryInfo;
			FileInfo file = (item as Infragistics.Shared.SubObjectBase).Tag as FileInfo;

			if(directory == null && file == null)
			{
				return;
			}

			DirectoryInfo parentDirectory = directory != null ? directory.Parent : file.Directory;

			if(directory != null)
			{				
				DirectoryInfo[] directories = parentDirectory.GetDirectories();

				for(int i = 0; i < directories.Length; i++)
				{
					if(directories[i].FullName == item.Key)
					{
						(item as Infragistics.Shared.SubObjectBase).Tag = directories[i];
						return;
					}
				}
			}
			else if(file != null)
			{
				FileInfo[] files = parentDirectory.GetFiles();
			
				for(int i = 0; i < files.Length; i++)
				{
					if(files[i].FullName == item.Key)
					{
						(item as Infragistics.Shared.SubObjectBase).Tag = files[i];
						return;
					}
				}
			}
		}

		/// <summary>
		/// Tree-node twin of the list-item refresh, matching on the node key.
		/// </summary>
		private void RefreshFileSystemObject(UltraTreeNode item)
		{
			DirectoryInfo directory = (item as Infragistics.Shared.SubObjectBase).Tag as DirectoryInfo;
			FileInfo file = (item as Infragistics.Shared.SubObjectBase).Tag as FileInfo;

			if(directory == null && file == null)
			{
				return;
			}

			DirectoryInfo parentDirectory = directory != null ? directory.Parent : file.Directory;

			if(directory != null)
			{				
				DirectoryInfo[] directories = parentDirectory.GetDirectories();

				for(int i = 0; i < directories.Length; i++)
				{
					if(directories[i].FullName == item.Key)
					{
						(item as Infragistics.Shared.SubObjectBase).Tag = directories[i];
						return;
					}
				}
			}
			else if(file != null)
			{
				FileInfo[] files = parentDirectory.GetFiles();
			
				for(int i = 0; i < files.Length; i++)
				{
					if(files[i].FullName == item.Key)
					{
						(item as Infragistics.Shared.SubObjectBase).Tag = files[i];
						return;
					}
				}
			}
		}

		/// <summary>
		/// Reads the list through the property, so an unused list is created empty and nothing is
		/// destroyed.
		/// </summary>
		public void OnDispose()
		{		
			ArrayList handles = this.IconHandles;
			
			for(int i = 0; i < handles.Count; i++)
			{
				IntPtr handle = (IntPtr)handles[i];

				DestroyIcon(handle);
			}
		}

		/// <summary>
		/// Cache entry per extension, holding the shell info with the type name, the first file
		/// name seen and lazily built small and large bitmaps. Being a struct, it is copied on
		/// every read from the dictionary.
		/// </summary>
		struct FileData
		{
			private SHFILEINFO _fileInfo;
			private string _fileName;
			
			private Bitmap _smallBitmap;
			private Bitmap _largeBitmap;
			
			public FileData(string fileName, SHFILEINFO fileInfo)			
			{
				_fileName = fileName;
				_fileInfo = fileInfo;
				_smallBitmap = null;
				_largeBitmap = null;
			}
			
			public SHFILEINFO FileInformation
			{
				get
				{
					return _fileInfo;
				}
				set
				{
					_fileInfo = value;
				}
			}

			/// <summary>
			/// Any size other than Large is served as the small bitmap.
			/// </summary>
			public Bitmap GetBitmap(IconSize size)
			{
				if(size == IconSize.Large)
				{
					return this.GetLargeBitmap();
				}
				return this.GetSmallBitmap();
			}

			public Bitmap GetSmallBitmap()
			{
				if(_smallBitmap != null)
				{
					return _smallBitmap;
				}

				IntPtr handle = IntPtr.Zero;

				// The extension comes from the stored first file name; a name with no extension is
				// looked up as a bare dot.
				string fileType = Path.GetExtension(_fileName);
				
				try
				{								
					if(!fileType.StartsWith("."))
					{
						fileType = "." + fileType;
					}

					SHFILEINFO fileInfo = new SHFILEINFO();

					/// Get small icon by extension.			
					FileSystemSupport.SHGetFileInfo(fileType, (uint)0, ref fileInfo, (uint)Marshal.SizeOf(fileInfo), SHGFI_ICON | SHGFI_USEFILEATTRIBUTES | 0x1);
				
					// The request differs from GetLargeBitmap only by the added 0x1 flag. The
					// bitmap is kept in this copy's field, so it survives only if the caller
					// stores the struct back.
					_smallBitmap = DrawUtility.IconToBitmap(Icon.FromHandle(fileInfo.hIcon));
								
					return _smallBitmap;								
				}
				catch
				{
					handle = IntPtr.Zero;
					return null;
				}
				finally
				{	
					handle = IntPtr.Zero;
				}
				
			}

			/// <summary>
			/// Large counterpart of GetSmallBitmap, with the same extension handling, caching and
			/// null on failure.
			/// </summary>
			public Bitmap GetLargeBitmap()
			{
				if(_largeBitmap != null)
				{
					return _largeBitmap;
				}

				IntPtr handle = IntPtr.Zero;

				string fileType = Path.GetExtension(_fileName);
				
				try
				{								
					if(!fileType.StartsWith("."))
					{
						fileType = "." + fileType;
					}

					SHFILEINFO fileInfo = new SHFILEINFO();

					/// Get large icon by extension.			
					FileSystemSupport.SHGetFileInfo(fileType, (uint)0, ref fileInfo, (uint)Marshal.SizeOf(fileInfo), SHGFI_ICON | SHGFI_USEFILEATTRIBUTES);
				
					_largeBitmap = DrawUtility.IconToBitmap(Icon.FromHandle(fileInfo.hIcon));
								
					return _largeBitmap;								
				}
				catch
				{
					handle = IntPtr.Zero;
					return null;
				}
				finally
				{		
					handle = IntPtr.Zero;
				}
			}
		}

		#region internals
	
		/// <summary>
		/// Codes returned by the Win32 GetDriveType, which the managed overload maps to the
		/// IO.DriveType enum.
		/// </summary>
		private const int DRIVE_UNKNOWN				= 0;
		private const int DRIVE_REMOVABLE			= 2;
		private const int DRIVE_FIXED				= 3;
		private const int DRIVE_REMOTE				= 4;
		private const int DRIVE_CDROM				= 5;
		
		private const uint SHGFI_ICON				= 0x100;     // get icon
		private const uint SHGFI_TYPENAME			= 0x0400;
		private const uint SHGFI_USEFILEATTRIBUTES	= 0x0010;

		/// <summary>
		/// Takes a pointer to an ANSI string, which is why the managed overload marshals the path
		/// by hand.
		/// </summary>
		[DllImport("kernel32")]
		private static extern int GetDriveType(IntPtr lpString);
		
		[DllImport("shell32.dll")]
		private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

		[DllImport("Shell32", CharSet = CharSet.Auto)]
		private static extern int ExtractIconEx(StringBuilder lpszFile, int nIconIndex, IntPtr[] phIconLarge, IntPtr[] phIconSmall, int nIcons );

		[DllImport("user32.dll")]
		private static extern bool DestroyIcon( IntPtr hIcon );
		private ArrayList _iconHandles;
		/// <summary>
		/// Entries are added only by GetFileType and rewritten by BitmapFromFileExtension.
		/// </summary>
		private Dictionary<string, FileData> _fileData = new Dictionary<string, FileData>();
		
		private static readonly string desktopLocationTemplate = @"C:\Documents and Settings\{0}\Desktop";

		#endregion internals
	}
}
