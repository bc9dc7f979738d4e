// The images of the data file manager. The image files are not part of the source, so each is
// a blank placeholder of a tree or button image's size.
using System.Drawing;

namespace PLCDataFileManager.Properties
{
    internal class Resources
    {
        internal static Bitmap FolderClosed
        {
            get
            {
                return new Bitmap(16, 16);
            }
        }

        internal static Bitmap FolderOpen
        {
            get
            {
                return new Bitmap(16, 16);
            }
        }

        internal static Bitmap Document
        {
            get
            {
                return new Bitmap(16, 16);
            }
        }

        internal static Bitmap Configuration_16
        {
            get
            {
                return new Bitmap(16, 16);
            }
        }

        internal static Bitmap Refresh_16
        {
            get
            {
                return new Bitmap(16, 16);
            }
        }

        internal static Bitmap Upload16
        {
            get
            {
                return new Bitmap(16, 16);
            }
        }
    }
}
