using System.Collections.Generic;
using WindOINV3.Common;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Holds one base screen number together with the overlay and popup screen numbers monitored
    /// with it.
    /// </summary>
    public class MonitorScreenCDC
    {
        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public MonitorScreenCDC()
        {
            // The default constructor starts both lists empty.
            screenNumber = 0;
            overLayScreenNumberList = new List<uint>();
            popupScreenNumberList = new List<uint>();
        }

        /// <summary>
        /// overlaoaded constructor
        /// </summary>
        /// <param name="screenInfo">IScreen Interface object</param>
        public MonitorScreenCDC(IScreen screenInfo)
        {
            // This overload leaves both lists null, so they must be assigned before anything is
            // added. If Number is a signed integer, a negative value wraps in an unchecked
            // context; for example, -1 becomes 4294967295.
            ScreenNumber = (uint)screenInfo.Number;
        }
        #endregion

        #region Properties

        private uint screenNumber;
        private List<uint> overLayScreenNumberList;
        private List<uint> popupScreenNumberList;

        /// <summary>
        /// Get and Set properties for Screen Number
        /// </summary>
        public uint ScreenNumber
        {
            get
            {
                return this.screenNumber;
            }
            set
            {
                this.screenNumber = value;
            }
        }

        /// <summary>
        /// Get and Set properties for Overlay Screen Number list
        /// </summary>
        public List<uint> OverLayScreenNumberList
        {
            get
            {
                return this.overLayScreenNumberList;
            }
            set
            {
                this.overLayScreenNumberList = value;
            }
        }

        /// <summary>
        /// Get and Set properties for Popup Screen Number list
        /// </summary>
        public List<uint> PopupScreenNumberList
        {
            get
            {
                return this.popupScreenNumberList;
            }
            set
            {
                this.popupScreenNumberList = value;
            }
        }

        #endregion
    }
}
