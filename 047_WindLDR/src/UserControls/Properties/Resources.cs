// The images of the user controls. The image files are not part of the source, so each is a blank
// placeholder of the size its form shows.
using System.Drawing;

namespace UserControls.Properties
{
    internal class Resources
    {
        /// <summary>
        /// Background of the NV4 splash screen (500 x 294).
        /// </summary>
        internal static Bitmap SplashNV4
        {
            get
            {
                return new Bitmap(500, 294);
            }
        }
    }
}
