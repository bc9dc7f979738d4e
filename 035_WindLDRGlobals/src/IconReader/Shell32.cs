/*
 * Declares the Windows SHGetFileInfo function with the flag and attribute constants and the
 * SHFILEINFO structure it fills, all Unicode to match the wide form of the call.
 */
using System;
using System.Runtime.InteropServices;

namespace WindLDR.Globals.IconReader
{
    /// <summary>
    /// The shell function IconReader reads file and folder icons with.
    /// </summary>
    public class Shell32
    {
        public const int MAX_PATH = 256;

        public const uint SHGFI_ICON = 0x000000100;
        public const uint SHGFI_LINKOVERLAY = 0x000008000;
        public const uint SHGFI_LARGEICON = 0x000000000;
        public const uint SHGFI_SMALLICON = 0x000000001;
        public const uint SHGFI_OPENICON = 0x000000002;
        public const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;

        public const uint FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
        public const uint FILE_ATTRIBUTE_NORMAL = 0x00000080;

        /// <summary>
        /// Sequential layout keeps the native field order; the two strings are fixed inline buffers
        /// of MAX_PATH and 80 characters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        /// <summary>
        /// When SHGFI_ICON is set, the icon handle returned in hIcon belongs to the caller and must
        /// be released with DestroyIcon.
        /// </summary>
        [DllImport("Shell32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);
    }
}
