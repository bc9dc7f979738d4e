/*
 * Four-short line segment, with start and end points behind plain pass-through properties and
 * GetSize returning the 8 bytes those shorts occupy.
 */
using WindOINV3.Data;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// 線分
    /// WindO/I-NV4_システム方式#2.4.4.6.1
    /// </summary> 
    public struct Line
    {
        /// <summary>始点X</summary> 
        private short nPoint1X;
        /// <summary>始点y</summary> 
        private short nPoint1Y;
        /// <summary>終点X</summary>
        private short nPoint2X;
        /// <summary>終点Y</summary>
        private short nPoint2Y;

        #region プロパティ

        /// <summary>
        /// Each accessor reads or writes its backing field with no check, so any short is accepted,
        /// negative values included.
        /// </summary>
        public short Point1X
        {
            get
            {
                return nPoint1X;
            }
            set
            {
                nPoint1X = value;
            }
        }
        /// <summary> 始点y </summary> 
        public short Point1Y
        {
            get
            {
                return nPoint1Y;
            }
            set
            {
                nPoint1Y = value;
            }
        }
        /// <summary> 終点X </summary>
        public short Point2X
        {
            get
            {
                return nPoint2X;
            }
            set
            {
                nPoint2X = value;
            }
        }
        /// <summary> 終点Y </summary>
        public short Point2Y
        {
            get
            {
                return nPoint2Y;
            }
            set
            {
                nPoint2Y = value;
            }
        }

        /// <summary>
        /// The bool is ignored; this zeros all four points, matching default(Line), so callers get
        /// the same state either way.
        /// </summary>
        public Line(bool dummy)
        {
            nPoint1X = 0x0000;
            nPoint1Y = 0x0000;
            nPoint2X = 0x0000;
            nPoint2Y = 0x0000;
        }

        #endregion

        /// <summary>
        /// A constant rather than a computed size, so a new or resized field needs this number
        /// changed by hand.
        /// </summary>
        static public uint GetSize()
        {
            return 8;
        }
    }
}
