/*
 * Fixed 20-byte ellipse record: a type byte and a padding byte and short, then the centre point,
 * the two axes and four trailing zero shorts. The bool constructor fills the defaults, and GetSize
 * returns the constant 20 that these eleven fields add up to, so any field change must update that
 * number by hand.
 */
namespace WindOINV3.Serialization
{
    /// <summary>
    /// 楕円
    /// WindO/I-NV4_システム方式#2.4.4.6.2
    /// </summary> 
    public struct Ellipse
    {
        /// <summary>楕円</summary>
        public byte byType;
        /// <summary>Dummy</summary> 
        public byte byDummy1;
        /// <summary>Dummy</summary> 
        public short nDummy2;
        /// <summary>中心点x座標</summary> 
        public short nCenterPointX;
        /// <summary>中心点y座標</summary> 
        public short nCenterPointY;
        /// <summary>横・縦方向長軸</summary> 
        public short nMajorAxis;
        /// <summary>横・縦方向短軸</summary> 
        public short nMinorAxis;
        /// <summary>Dummy</summary> 
        public short nDummy3;
        /// <summary>Dummy</summary> 
        public short nDummy4;
        /// <summary>Dummy</summary> 
        public short nDummy5;
        /// <summary>Dummy</summary> 
        public short nDummy6;

        /// <summary>
        /// The argument is ignored; a struct's parameterless new leaves every field zero, so this
        /// overload is the way to get type 0x01 with unit centre and axes.
        /// </summary>
        public Ellipse(bool dummy)
        {
            byType = 0x01;
            byDummy1 = 0x00;
            nDummy2 = 0x00;
            nCenterPointX = 0x0001;
            nCenterPointY = 0x0001;
            nMajorAxis = 0x0001;
            nMinorAxis = 0x0001;
            nDummy3 = 0x00;
            nDummy4 = 0x00;
            nDummy5 = 0x00;
            nDummy6 = 0x00;
        }
        static public uint GetSize()
        {
            return 20;
        }
    }
}
