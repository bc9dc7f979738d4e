/*
 * Holds one overlay-screen entry: a checkbox number, a screen number, an X/Y coordinate pair and a
 * checked flag, each kept in a plain field behind a pass-through property. The parameterless
 * constructor zeroes every field and leaves the entry unchecked. The copy constructor copies each
 * field from another instance, and Clone builds its copy through that constructor. All five fields
 * are value types, so a copy shares no state with its source.
 */
using System;

namespace WindOINV3.Data.DataObjects.Screen
{
    [Serializable]
    public class OverlayScreens : ICloneable
    {
        private int nOverlayScreenChkBoxNo;
        public int OverlayScreenChkBoxNo
        {
            get
            {
                return nOverlayScreenChkBoxNo;
            }
            set
            {
                nOverlayScreenChkBoxNo = value;
            }
        }

        private int nScreenNo;
        public int ScreenNo
        {
            get
            {
                return nScreenNo;
            }
            set
            {
                nScreenNo = value;
            }
        }

        private int nCoordinateX;
        public int CoordinateX
        {
            get
            {
                return nCoordinateX;
            }
            set
            {
                nCoordinateX = value;
            }
        }

        private int nCoordinateY;
        public int CoordinateY
        {
            get
            {
                return nCoordinateY;
            }
            set
            {
                nCoordinateY = value;
            }
        }

        private bool isChecked;
        public bool IsChecked
        {
            get
            {
                return isChecked;
            }
            set
            {
                isChecked = value;
            }
        }

        public OverlayScreens()
        {
            this.nOverlayScreenChkBoxNo = 0;
            this.nScreenNo = 0;
            this.nCoordinateX = 0;
            this.nCoordinateY = 0;
            this.isChecked = false;
        }

        /// <summary>
        /// A null source is tolerated: the new object keeps the C# defaults of 0 and false, which
        /// match what the parameterless constructor sets.
        /// </summary>
        public OverlayScreens(OverlayScreens OverlayScreens)
        {
            if (OverlayScreens != null)
            {
                this.nOverlayScreenChkBoxNo = OverlayScreens.nOverlayScreenChkBoxNo;
                this.nScreenNo = OverlayScreens.nScreenNo;
                this.nCoordinateX = OverlayScreens.nCoordinateX;
                this.nCoordinateY = OverlayScreens.nCoordinateY;
                this.isChecked = OverlayScreens.isChecked;
            }
        }

        // creates deep copy of this class object
        public object Clone()
        {
            // The copy comes back typed as object, so callers must cast it to OverlayScreens.
            return new OverlayScreens(this);
        }
    }
}
