/*
 * Holds a picture reference for a display element: a flag saying whether a picture is set, a
 * ushort ID, width and height, and two dynamic coordinates. The constructor clears the flag and
 * zeros every number. The class has no copy constructor or Clone, so assigning an instance to
 * another owner shares the same object.
 */
namespace WindOINV3.CDC
{
    public class PictureInfoCDC
    {
        #region Class Variables
        /// <summary>
        /// Not tied to pictureId by this class: setting an ID does not set the flag, and clearing
        /// the flag does not reset the ID or sizes.
        /// </summary>
        bool isPictureSet;
        ushort pictureId;
        int pictureWidth;
        int pictureHeight;
        int dynamicX;
        int dynamicY;
        #endregion

        #region Properties

        public bool IsPictureSet 
        {
            get
            {
                return isPictureSet;
            }
            set
            {
                isPictureSet = value;
            }
        }

        public ushort PictureId 
        {
            get
            {
                return pictureId;
            }
            set
            {
                pictureId = value;
            }
        }

        public int PictureWidth 
        {
            get
            {
                return pictureWidth;
            }
            set
            {
                pictureWidth = value;
            }
        }
        public int PictureHeight 
        {
            get
            {
                return pictureHeight;
            }
            set
            {
                pictureHeight = value;
            }
        }
        public int DynamicX 
        {
            get
            {
                return dynamicX;
            }
            set
            {
                dynamicX = value;
            }
        }

        public int DynamicY 
        {
            get
            {
                return dynamicY;
            }
            set
            {
                dynamicY = value;
            }
        }

        #endregion

        #region Constructors

        public PictureInfoCDC()
        {
            // All values start at zero with no picture set; width and height are plain ints and
            // are not range-checked here.
            isPictureSet = false;
            pictureId = 0;
            pictureWidth = 0;
            pictureHeight = 0;
            dynamicX = 0;
            dynamicY = 0;
        }
        #endregion
    }
}
