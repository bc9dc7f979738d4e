using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Connects a network drive through the Windows "Map Network Drive" dialog, so that the
    /// memory card folder dialogs can list it among the logical drives.
    /// </summary>
    public class NetworkDrive
    {
        private const int RESOURCETYPE_DISK = 1;

        [DllImport("mpr.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int WNetConnectionDialog(IntPtr hwnd, int dwType);

        /// <summary>
        /// Shows the connect dialog over the owner; returns the Windows result code (0 when a drive
        /// was connected, -1 when the user cancelled).
        /// </summary>
        public int ShowConnectDialog(IWin32Window owner)
        {
            return WNetConnectionDialog(owner == null ? IntPtr.Zero : owner.Handle, RESOURCETYPE_DISK);
        }
    }
}
