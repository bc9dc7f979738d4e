namespace WINDLDR
{
    using System.Windows.Forms;

    /// <summary>
    /// Keeps the keyboard from this program's windows while it runs for a simulator or the
    /// subroutine editor of another program: key messages are dropped before they reach a window.
    /// </summary>
    public static class DisableKeyborad
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_CHAR = 0x0102;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_SYSKEYUP = 0x0105;
        private const int WM_SYSCHAR = 0x0106;

        private static KeyFilter filter;

        public static void Run()
        {
            if (filter == null)
            {
                filter = new KeyFilter();
                Application.AddMessageFilter(filter);
            }
        }

        public static void Stop()
        {
            if (filter != null)
            {
                Application.RemoveMessageFilter(filter);
                filter = null;
            }
        }

        private class KeyFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                switch (m.Msg)
                {
                    case WM_KEYDOWN:
                    case WM_KEYUP:
                    case WM_CHAR:
                    case WM_SYSKEYDOWN:
                    case WM_SYSKEYUP:
                    case WM_SYSCHAR:
                        return true;
                    default:
                        return false;
                }
            }
        }
    }
}
