// The images of the monitor dialogs. The image files are not part of the source, so each is a
// blank placeholder of a button image's size.
using System.Drawing;

namespace WindOINV4.MonitorManager.Properties
{
    internal class Resources
    {
        /// <summary>
        /// Host monitor: an external device that is connected.
        /// </summary>
        internal static Bitmap ConnectExternalDevice
        {
            get
            {
                return new Bitmap(16, 16);
            }
        }

        /// <summary>
        /// Host monitor: an external device that is not connected.
        /// </summary>
        internal static Bitmap DisconnectExternalDevice
        {
            get
            {
                return new Bitmap(16, 16);
            }
        }

        /// <summary>
        /// Screen monitor: the toggle buttons of the device address and value columns.
        /// </summary>
        internal static Bitmap ToggleButton
        {
            get
            {
                return new Bitmap(16, 16);
            }
        }
    }
}
