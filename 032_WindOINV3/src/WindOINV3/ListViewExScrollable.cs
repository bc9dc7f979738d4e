using System;
using System.Runtime.InteropServices;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3
{
    /// <summary>
    /// List view of the part library that can hand out and restore its vertical scroll position,
    /// so the list stays where it was while its images are refreshed.
    /// </summary>
    public class ListViewExScrollable : ListViewEx
    {
        private const int SB_VERT = 1;
        private const int LVM_SCROLL = 0x1014;

        [DllImport("user32.dll")]
        private static extern int GetScrollPos(IntPtr hWnd, int nBar);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Current vertical scroll position.
        /// </summary>
        public int GetScrollPosition()
        {
            return GetScrollPos(this.Handle, SB_VERT);
        }

        /// <summary>
        /// Scrolls the list vertically to a position GetScrollPosition gave.
        /// </summary>
        public void SetScrollPosition(int position)
        {
            SendMessage(this.Handle, LVM_SCROLL, IntPtr.Zero, (IntPtr)(position - GetScrollPosition()));
        }
    }
}
