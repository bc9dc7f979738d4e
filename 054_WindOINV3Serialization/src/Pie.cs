using WindOINV3.Data;


namespace WindOINV3.Serialization
{
    /// <summary>
    /// 扇
    /// WindO/I-NV4_システム方式#2.4.4.6.5
    /// </summary> 
    public struct Pie
    {
        /// <summary> 扇 </summary>
        public byte byType;
        /// <summary> Dummy </summary> 
        public byte byDummy1;
        /// <summary> Dummy </summary> 
        public short nDummy2;
        /// <summary> 中心点x座標 </summary> 
        public short nCenterPointX;
        /// <summary> 中心点y座標 </summary> 
        public short nCenterPointY;
        /// <summary> 横方向長軸 </summary> 
        public short nMajorAxis;
        /// <summary> 縦方向短軸 </summary> 
        public short nMinorAxis;
        /// <summary> 始点x座標 </summary> 
        public short nPoint1X;
        /// <summary> 始点y座標 </summary> 
        public short nPoint1Y;
        /// <summary> 終点x座標 </summary> 
        public short nPoint2X;
        /// <summary> 終点y座標 </summary> 
        public short nPoint2Y;

        /// <summary>
        /// Type 0x03 marks a pie within shape code 0x06, which it shares with Ellipse (0x01) and
        /// Arc (0x02).
        /// </summary>
        public Pie(bool dummy)
        {
            byType = 0x03;
            byDummy1 = 0x00;
            nDummy2 = 0x00;
            // Centre and axes default to 1. The start and end points default to 0, the same as
            // Arc.
            nCenterPointX = 0x0001;
            nCenterPointY = 0x0001;
            nMajorAxis = 0x0001;
            nMinorAxis = 0x0001;
            nPoint1X = 0x0000;
            nPoint1Y = 0x0000;
            nPoint2X = 0x0000;
            nPoint2Y = 0x0000;
        }

        /// <summary>
        /// The same 20-byte layout as Arc. Only byType differs.
        /// </summary>
        static public uint GetSize()
        {
            return 20;
        }
    }
}
