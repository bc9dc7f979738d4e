using System;
using System.Text ;
using System.Runtime.InteropServices;
using System.Security.Principal ;



namespace WindLDR.Globals.APIS
{
	// APIs are implemented as static class 	
	public class API
	{
		#region Manageable Thread Wrappers

		#region Kernel32
		/// <summary>
		/// The counter value is meaningful only in combination with QueryPerformanceFrequency.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceCounter")]
		public static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

		[DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceFrequency")]
		public static extern bool QueryPerformanceFrequency(out long lpFrequency);
		#endregion

		#region shell 32
		/// <summary>
		/// The returned PIDL is passed to SHGetPathFromIDList, and the caller owns it.
		/// </summary>
		[DllImport("shell32.dll", EntryPoint = "SHGetSpecialFolderLocation" ,CharSet=CharSet.Auto)]
		public static extern uint SHGetSpecialFolderLocation(System.IntPtr hWnd, int nFolder, out System.IntPtr Pidl);

		/// <summary>
		/// The StringBuilder needs enough capacity for a full path before the call.
		/// </summary>
		[DllImport("shell32.dll", EntryPoint = "SHGetPathFromIDList")]
		public static extern int SHGetPathFromIDList(System.IntPtr pidl, System.Text.StringBuilder pszPath);
		#endregion

        #region Kernel32
        
        /// <summary>
        /// The handle and the mask are declared as int, so they only fit 32-bit values.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetThreadAffinityMask", SetLastError = true)]
        public static extern int SetThreadAffinityMask(int hThread, int dwThreadAffinityMask);

        #endregion

        #region Kernel32
        /// <summary>
        /// Writes a key to an INI file; a null key or value deletes the entry or the section, as
        /// the Windows API defines.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32",CharSet=CharSet.Unicode)]
        public static extern long WritePrivateProfileString(string strSection, string strKeys, string myVal, string theFile);
        #endregion
		#endregion
		/*------------------------------------------------------------------*
		|							Constructor								|
		*-------------------------------------------------------------------*/
		public API() 
		{
		}		
	}
}
