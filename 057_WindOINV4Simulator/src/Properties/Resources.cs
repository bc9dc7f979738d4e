// The images and icons of the simulator window. The image files are not part of the source, so each is a
// blank placeholder of a button image's size.
using System.Drawing;

namespace WindOINV4.Simulator.Properties
{
    internal class Resources
    {
        /// <summary>
        /// Icon of the capture button.
        /// </summary>
        internal static Icon btnCapture_Icon
        {
            get
            {
                return Icon.FromHandle(new Bitmap(16, 16).GetHicon());
            }
        }

        /// <summary>
        /// Icon of the first screen button.
        /// </summary>
        internal static Icon btnFirst_Icon
        {
            get
            {
                return Icon.FromHandle(new Bitmap(16, 16).GetHicon());
            }
        }

        /// <summary>
        /// Icon of the previous screen button.
        /// </summary>
        internal static Icon btnPrevious_Icon
        {
            get
            {
                return Icon.FromHandle(new Bitmap(16, 16).GetHicon());
            }
        }

        /// <summary>
        /// Icon of the next screen button.
        /// </summary>
        internal static Icon btnNext_Icon
        {
            get
            {
                return Icon.FromHandle(new Bitmap(16, 16).GetHicon());
            }
        }

        /// <summary>
        /// Icon of the last screen button.
        /// </summary>
        internal static Icon btnLast_Icon
        {
            get
            {
                return Icon.FromHandle(new Bitmap(16, 16).GetHicon());
            }
        }

        /// <summary>
        /// Icon of the reload button.
        /// </summary>
        internal static Icon btnReload_Icon
        {
            get
            {
                return Icon.FromHandle(new Bitmap(16, 16).GetHicon());
            }
        }

        /// <summary>
        /// Icon of the button that starts the ladder program side.
        /// </summary>
        internal static Icon Computer_run
        {
            get
            {
                return Icon.FromHandle(new Bitmap(16, 16).GetHicon());
            }
        }

        /// <summary>
        /// Icon of the simulator window.
        /// </summary>
        internal static Icon Simulator
        {
            get
            {
                return Icon.FromHandle(new Bitmap(16, 16).GetHicon());
            }
        }

        /// <summary>
        /// Image of the screen monitor button.
        /// </summary>
        internal static Bitmap btnScreens_Image
        {
            get
            {
                return new Bitmap(16, 16);
            }
        }

        /// <summary>
        /// Image of the custom monitor button.
        /// </summary>
        internal static Bitmap btnCustom_Image
        {
            get
            {
                return new Bitmap(16, 16);
            }
        }

        /// <summary>
        /// Image of the batch monitor button.
        /// </summary>
        internal static Bitmap btnBatch_Image
        {
            get
            {
                return new Bitmap(16, 16);
            }
        }

        /// <summary>
        /// Image of the back button.
        /// </summary>
        internal static Bitmap btnBack_Image
        {
            get
            {
                return new Bitmap(16, 16);
            }
        }

        /// <summary>
        /// Image of the forward button.
        /// </summary>
        internal static Bitmap btnForward_Image
        {
            get
            {
                return new Bitmap(16, 16);
            }
        }

        /// <summary>
        /// Image of the script debugger button.
        /// </summary>
        internal static Bitmap ScriptDebugger16
        {
            get
            {
                return new Bitmap(16, 16);
            }
        }

        /// <summary>
        /// Image of the settings button.
        /// </summary>
        internal static Bitmap Setting_16
        {
            get
            {
                return new Bitmap(16, 16);
            }
        }
    }
}
