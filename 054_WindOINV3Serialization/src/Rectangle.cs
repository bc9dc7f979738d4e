/*
 * Twelve-byte rectangle record in the Shapes sub-namespace: a round-rectangle type byte, a padding
 * byte, a rounding radius and two corner points. Each field is public and is also wrapped by a
 * property named without the prefix, so either path changes the same data. GetSize returns the
 * constant 12, which is 2 bytes plus 5 shorts. A file that also imports System.Drawing must
 * qualify the name to avoid an ambiguous Rectangle.
 */
namespace WindOINV3.Serialization.Shapes
{
    /// <summary>
    /// 矩形
    /// WindO/I-NV4_システム方式#2.4.4.6.4
    /// </summary> 
    public struct Rectangle
    {
        /// <summary>丸め矩形種別</summary> 
        public byte nbyRoundRectType;
        /// <summary>Dummy</summary> 
        public byte nDummy;
        /// <summary>丸め半径</summary> 
        public short nRoundRectRadius;
        /// <summary>矩形左下x座標</summary> 
        public short nPoint1X;
        /// <summary>矩形左下y座標</summary> 
        public short nPoint1Y;
        /// <summary>矩形優勢右上x座標</summary>
        public short nPoint2X;
        /// <summary>矩形優勢右上y座標</summary>
        public short nPoint2Y;

        #region プロパティ
        /// <summary> 丸め矩形種別 </summary> 
        public byte RoundRectType
        {
            get
            {
                return nbyRoundRectType;
            }
            set
            {
                nbyRoundRectType = value;
            }
        }
        /// <summary> Dummy </summary> 
        public byte Dummy
        {
            get
            {
                return nDummy;
            }
            set
            {
                nDummy = value;
            }
        }
        /// <summary> 丸め半径 </summary> 
        public short RoundRectRadius
        {
            get
            {
                return nRoundRectRadius;
            }
            // There is no range check, so a negative radius, or corners given in either order, are
            // stored exactly as passed.
            set
            {
                nRoundRectRadius = value;
            }
        }
        /// <summary> 矩形左下x座標 </summary> 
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
        /// <summary> 矩形左下y座標 </summary> 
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
        /// <summary> 矩形優勢右上x座標 </summary>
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
        /// <summary> 矩形優勢右上y座標 </summary>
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
        #endregion

        /// <summary>
        /// The bool is ignored; the constructor zeros every field, leaving a type 0, radius 0
        /// rectangle identical to default(Rectangle).
        /// </summary>
        public Rectangle(bool dummy)
        {
            nbyRoundRectType = 0x00;
            nDummy = 0x00;
            nRoundRectRadius = 0x0000;
            nPoint1X = 0x0000;
            nPoint1Y = 0x0000;
            nPoint2X = 0x0000;
            nPoint2Y = 0x0000;
        }

        /// <summary>
        /// A hand-kept constant; adding or widening a field must update it along with the
        /// serialized layout.
        /// </summary>
        static public uint GetSize()
        {
            return 12;
        }
    }
}
