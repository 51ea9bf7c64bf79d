using System;
using System.Runtime.InteropServices;


namespace	BRINENOR.Common.Utility
{


	/// <summary>
	/// This class encapsulates calls to unmanaged Win32 and sdnative.dll functions.
	/// </summary>
	public sealed class NativeMethods
	{
		[ DllImport( "shell32", CallingConvention=CallingConvention.Winapi, EntryPoint="ShellExecute" )]
		public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);
		[DllImport("kernel32.dll", EntryPoint = "OpenEvent")]
		public static extern IntPtr OpenEvent(uint dwDesiredAccess, bool bInheritHandle, string lpName);
		[DllImport("kernel32.dll", EntryPoint = "PulseEvent")]
		public static extern IntPtr PulseEvent(IntPtr hEvent);
		[DllImport("kernel32.dll", EntryPoint = "SetEvent")]
		public static extern IntPtr SetEvent(IntPtr hEvent);
		[DllImport("kernel32.dll", EntryPoint = "ResetEvent")]
		public static extern IntPtr ResetEvent(IntPtr hEvent);
		[DllImport("kernel32.dll", EntryPoint = "CreateMutex")]
		public static extern IntPtr CreateMutex(IntPtr lpMutexAttributes, bool bInitialOwner, string lpName);
		[DllImport("kernel32.dll", EntryPoint = "WaitForSingleObject")]
		public static extern uint WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds);
		[DllImport("kernel32.dll", EntryPoint = "OpenMutex")]
		public static extern IntPtr OpenMutex(uint dwDesiredAccess, bool bInheritHandle, string lpName);
		[DllImport("kernel32.dll", EntryPoint = "ReleaseMutex")]
		public static extern bool ReleaseMutex(IntPtr hMutex);
		[DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
		public static extern bool CloseHandle(IntPtr hObject);
		[DllImport("sdnative.dll", EntryPoint = "GetIconHandle")]
		public static extern IntPtr GetIconHandle(string szExtension);
		[DllImport("sdnative.dll", EntryPoint = "GetIconFileType")]
		private static extern string GetIconFileType(string szExtension);
		[DllImport("sdnative.dll", EntryPoint = "GetIconIndex")]
		public static extern int GetIconIndex(string szExtension);
		[DllImport("sdnative.dll", EntryPoint = "SetSystemImageListToListView")]
		public static extern bool SetSystemImageListToListView(IntPtr hListView);
		[DllImport("sdnative.dll", EntryPoint = "AVInitialize")]
		public static extern bool AVInitialize(string szPath);
		[DllImport("sdnative.dll", EntryPoint = "AVRelease")]
		public static extern bool AVRelease();
		[DllImport("sdnative.dll", EntryPoint = "AVCheckFile")]
		public static extern string AVCheckFile(string szFile, out int result);
		[DllImport("sdnative.dll", EntryPoint = "GetOSVersion")]
		public static extern string GetOSVersion();
		[DllImport("sdnative.dll", EntryPoint = "AVUpdate")]
		public static extern bool AVUpdate(string szUpdatePath);
		[DllImport("sdnative.dll", EntryPoint = "HideTVHScroll")]
		public static extern void HideTVHScroll(IntPtr hTV);
		[DllImport("sdnative.dll", EntryPoint = "SetTVImageList")]
		public static extern void SetTVImageList(IntPtr hTV, IntPtr hImageList);
		[DllImport("sdnative.dll", EntryPoint = "DoubleBufferListView")]
		public static extern void DoubleBufferListView(IntPtr hListView);
		[DllImport("kernel32")]
		public static extern int GetDiskFreeSpaceEx(string lpDirectoryName, out ulong lpFreeBytesAvailable, out ulong lpTotalNumberOfBytes, out ulong lpTotalNumberOfFreeBytes);
		[DllImport("user32")]
		public static extern bool FlashWindow(IntPtr hwnd, bool bInvert);

		public static uint EVENT_MODIFY_STATE = 2;
		[DllImport("winmm.dll", SetLastError = true)]
		public static extern bool PlaySound( byte[] pszSound, IntPtr hMod, SoundFlags sf );
		[DllImport("winmm.dll", SetLastError = true)]
		public static extern bool PlaySound(string pszSound, IntPtr hMod, SoundFlags sf);
		// No creation
		private NativeMethods()
		{
		}

		public static ulong GetFreeDiskSpace(string lpDirectoryName)
		{
			
			ulong bytesfreeUser = 0;
			try
			{
				ulong total, totalFree;
				GetDiskFreeSpaceEx(lpDirectoryName, out bytesfreeUser, out total, out totalFree);
			}
			catch
			{
			}
			return bytesfreeUser;
		}

		/// <summary>
		/// Retrieves the file type given a file extension.
		/// </summary>
		/// <param name="extension">A file extension</param>
		/// <returns></returns>
		public static string GetFileType(string extension)
		{
			string iconType = null;

			try
			{
				iconType = GetIconFileType(extension);
				if (iconType == null)
				{
					iconType = string.Intern("file");
				}
			}
			catch(Exception)
			{
				iconType = string.Intern("none");
			}

			return iconType;
		}

		/// <summary>
		/// Returns operating system version
		/// </summary>
		/// <returns></returns>
		public static string GetOsVersion()
		{
			string osver = System.Environment.OSVersion.Version.ToString();
			try 
			{	
				osver = GetOSVersion();
			}
			catch
			{
			}
			return osver;
		}

		/// <summary>
		/// Returns the position of the specified extension in the system imagelist
		/// </summary>
		/// <param name="extension">An extension (type)</param>
		/// <returns></returns>
		public static int GetIconIndexOrDefault(string extension)
		{
			
			try 
			{
				return GetIconIndex(extension);
			}
			catch
			{
			}
			return -1;
		}
		
		#region Declaration Section
		[FlagsAttribute]
		public enum SoundFlags : int
		{
			None           = 0x0000,  /* play synchronously (default) */
			Async          = 0x0001,  /* play asynchronously */
			NoDefault      = 0x0002,  /* silence (!default) if sound not found */
			Memory         = 0x0004,  /* pszSound points to a memory file */
			Loop           = 0x0008,  /* loop the sound until next sndPlaySound */
			NoStop         = 0x0010,  /* don't stop any currently playing sound */
			NoWait     =   0x00002000, /* don't wait if the driver is busy */
			Alias      =   0x00010000, /* name is a registry alias */
			AliasId   =   0x00110000, /* alias is a predefined ID */
			FileName   =   0x00020000, /* name is file name */
			Resource   =   0x00040004  /* name is resource name or atom */
		}
		#endregion
	}

}
