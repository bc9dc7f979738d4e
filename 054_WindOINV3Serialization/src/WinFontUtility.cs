/*
 * Declares the Win32 GetWindowDC and GetDeviceCaps calls, with LOGPIXELSY, the GetDeviceCaps index
 * for vertical logical pixels per inch.
 */
using System.Runtime.InteropServices;

namespace WindOINV3.Serialization
{
    public static class WinFontUtility
    {
        public const int LOGPIXELSY = 90;
        public const int DEVICE_PIXEL_WIDTH = 72;

        [DllImport("user32", EntryPoint = "GetWindowDC")]
        public static extern System.IntPtr GetWindowDC(System.IntPtr hwnd);

        [DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
        public static extern int GetDeviceCaps(System.IntPtr hdc, int Index);
    }
}
