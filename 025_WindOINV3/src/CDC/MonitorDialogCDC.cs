using System;
using System.Windows.Forms;

namespace WindOINV3.CDC
{
    /// <summary>
    /// What a monitor dialog shows (the comment, hexadecimal and binary columns) and the window
    /// state it opens in; kept per dialog by the monitor manager and saved in the profile.
    /// </summary>
    [Serializable]
    public class MonitorDialogCDC
    {
        public bool CommentVisible { get; set; }
        public bool HexadecimalVisible { get; set; }
        public bool BinaryVisible { get; set; }
        public FormWindowState ScreenMonitorDialogState { get; set; }

        public MonitorDialogCDC()
        {
            CommentVisible = true;
            HexadecimalVisible = true;
            BinaryVisible = true;
            ScreenMonitorDialogState = FormWindowState.Normal;
        }
    }
}
