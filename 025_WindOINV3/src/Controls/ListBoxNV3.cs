using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using System;
using System.ComponentModel.Design;
using System.Drawing.Printing;

namespace WindOINV3.Controls
{
    /// <summary>
    /// ListBox that raises Scroll for both scroll bars. The event fires before base.WndProc runs,
    /// so handlers see the position from before the scroll.
    /// </summary>
    public class ListBoxNV3 : ListBox
    {
        // Horizontal Scroll Event
        private const int WM_HSCROLL = 0x114;

        // Vertical Scroll Event
        private const int WM_VSCROLL = 0x115;

        /// <summary>
        /// Handle scroll event.
        /// </summary>
        public event EventHandler Scroll;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ListBoxNV3()
        {
        }

        /// <summary>
        /// Handler of onscroll event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnScroll(object sender, EventArgs e)
        {
            // With no subscribers nothing is raised. Only WM_HSCROLL and WM_VSCROLL trigger this,
            // so wheel and keyboard scrolling raise it only if they produce those messages.
            if (Scroll != null)
                Scroll(this, e);
        }
        /// <summary>
		/// Handle windows messages and raise the scroll event.
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
        {
            // If this is Horizontal or Vertical Scroll
            if (m.Msg == WM_HSCROLL || m.Msg == WM_VSCROLL)
                OnScroll(this, new EventArgs());

            // Pass windows message to base
            base.WndProc(ref m);
        }
    }
}
