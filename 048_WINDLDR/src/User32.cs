using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WINDLDR
{
    /// <summary>
    /// Window calls of the main program: focus to one of its own windows, and another program's
    /// window to the front.
    /// </summary>
    public static class User32
    {
        /// <summary>
        /// Gives the keyboard focus to the window (a control of this program).
        /// </summary>
        public static void SetFocus(IntPtr hWnd)
        {
            Control control = Control.FromHandle(hWnd);
            if (control != null)
            {
                control.Focus();
            }
        }

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(int hWnd);
    }
}
