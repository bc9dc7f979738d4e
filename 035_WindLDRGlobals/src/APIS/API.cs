/*
 * Declares Win32 entry points for a high-resolution tick counter, a shell special-folder lookup,
 * thread processor pinning and writing INI-file entries. The profile writer is the only member
 * with a body. On Win32NT it forwards to the native call. On any other platform it loads the whole
 * file into a list of lines, edits the target section in memory and rewrites the file. The two
 * shell calls work as a pair: the item list from the first is the input of the second.
 */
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
		/// Fills the count in ticks. Dividing the difference of two counts by the frequency gives
		/// seconds, e.g. 5,000,000 ticks at 10,000,000 per second is 0.5 s.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceCounter")]
		public static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

		[DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceFrequency")]
		public static extern bool QueryPerformanceFrequency(out long lpFrequency);
		#endregion

		#region shell 32
		/// <summary>
		/// Folder id for the nFolder argument below: the shell's CSIDL for the per-user roaming
		/// application-data folder.
		/// </summary>
		public const int CSIDL_APPDATA = 0x1A;

		/// <summary>
		/// Returns an HRESULT, 0 on success. The item list written to Pidl is allocated by the
		/// shell; the caller frees it with CoTaskMemFree after passing it to SHGetPathFromIDList.
		/// </summary>
		[DllImport("shell32.dll", EntryPoint = "SHGetSpecialFolderLocation" ,CharSet=CharSet.Auto)]
		public static extern uint SHGetSpecialFolderLocation(System.IntPtr hWnd, int nFolder, out System.IntPtr Pidl);

		/// <summary>
		/// Writes the file-system path into pszPath, which needs room for at least 260 characters
		/// (MAX_PATH); returns nonzero on success.
		/// </summary>
		[DllImport("shell32.dll", EntryPoint = "SHGetPathFromIDList")]
		public static extern int SHGetPathFromIDList(System.IntPtr pidl, System.Text.StringBuilder pszPath);
		#endregion

        #region Kernel32
        
        /// <summary>
        /// Returns the thread's previous mask, or 0 on failure; SetLastError lets
        /// Marshal.GetLastWin32Error report why.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetThreadAffinityMask", SetLastError = true)]
        public static extern int SetThreadAffinityMask(int hThread, int dwThreadAffinityMask);

        #endregion

        #region Kernel32
        [System.Runtime.InteropServices.DllImport("kernel32",CharSet=CharSet.Unicode, EntryPoint = "WritePrivateProfileString")]
        private static extern long NativeWritePrivateProfileString(string strSection, string strKeys, string myVal, string theFile);

        /// <summary>
        /// Where kernel32 is missing (Mono outside Windows) the file is updated here as the Windows
        /// API does it: the key is replaced in its section or added at the section's end, a
        /// missing section is added at the end of the file, and the file keeps its encoding (a new
        /// file takes the default one).
        /// </summary>
        public static long WritePrivateProfileString(string strSection, string strKeys, string myVal, string theFile)
        {
            // Only Win32NT takes the native call; every other platform id takes the managed path
            // below.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                return NativeWritePrivateProfileString(strSection, strKeys, myVal, theFile);

            // Encoding.Default applies to a new file and to an existing one without a byte-order
            // mark; a mark, when present, overrides it.
            Encoding encoding = Encoding.Default;
            System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
            if (System.IO.File.Exists(theFile))
            {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(theFile, Encoding.Default, true))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                        lines.Add(line);
                    // Read after the loop because the reader settles on the detected encoding only
                    // once it has read from the file.
                    encoding = reader.CurrentEncoding;
                }
            }
            int sectionStart = lines.FindIndex(l => l.Trim().Equals("[" + strSection + "]", StringComparison.OrdinalIgnoreCase));
            if (sectionStart < 0)
            {
                // Deleting a key or section that does not exist returns without touching the file.
                if (strKeys == null || myVal == null)
                    return 1;
                lines.Add("[" + strSection + "]");
                sectionStart = lines.Count - 1;
            }
            // The section body runs to the next line beginning with '[' after leading spaces, or
            // to the end of the file.
            int sectionEnd = lines.FindIndex(sectionStart + 1, l => l.TrimStart().StartsWith("["));
            if (sectionEnd < 0)
                sectionEnd = lines.Count;
            if (strKeys == null)
            {
                // A null key removes the header and every body line.
                lines.RemoveRange(sectionStart, sectionEnd - sectionStart);
            }
            else
            {
                // Searches only the body lines. A line matches when its text before the first '=',
                // trimmed, equals strKeys, ignoring case.
                int keyLine = lines.FindIndex(sectionStart + 1, sectionEnd - sectionStart - 1,
                    l => l.Contains("=") && l.Substring(0, l.IndexOf('=')).Trim().Equals(strKeys, StringComparison.OrdinalIgnoreCase));
                if (keyLine >= 0)
                    lines.RemoveAt(keyLine);
                // A null value leaves the key deleted; otherwise the new line takes the old line's
                // place.
                if (myVal != null)
                {
                    int insertAt = keyLine;
                    if (insertAt < 0)
                    {
                        // A new key goes after the section's last non-blank line. With [A], x=1,
                        // blank, [B] the end is 3; the blank at 2 moves the insert to 2, giving
                        // [A], x=1, y=2, blank, [B].
                        insertAt = sectionEnd;
                        while (insertAt > sectionStart + 1 && lines[insertAt - 1].Trim().Length == 0)
                            insertAt--;
                    }
                    lines.Insert(insertAt, strKeys + "=" + myVal);
                }
            }
            // Every call that reaches here rewrites the file, in the encoding found above.
            System.IO.File.WriteAllLines(theFile, lines.ToArray(), encoding);
            return 1;
        }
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
