// The images of the BACnet, MQTT and EtherNet/IP settings dialogs. The image files are not part of
// the source, so each is a blank 16 x 16 placeholder.
using System.Drawing;

namespace GartaVan.Properties
{
    internal class Resources
    {
        internal static Bitmap Delete16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap Information16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap ValidationError16
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
