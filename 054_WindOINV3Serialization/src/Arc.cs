namespace WindOINV3.Serialization
{
    /// <summary>
    /// 弧
    /// WindO/I-NV4_システム方式#2.4.4.6.3
    /// </summary> 
    public struct Arc
    {
        /// <summary> 弧 </summary>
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
        /// <summary> 横方向短軸 </summary> 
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
        /// Type 0x02 marks an arc within shape code 0x06. Ellipse uses 0x01 and Pie uses 0x03.
        /// </summary>
        public Arc(bool dummy)
        {
            byType = 0x02;
            byDummy1 = 0x00;
            nDummy2 = 0x00;
            // Centre and axes default to 1. The start and end points default to 0.
            nCenterPointX = 0x0001;
            nCenterPointY = 0x0001;
            nMajorAxis = 0x0001;
            nMinorAxis = 0x0001;
            nPoint1X = 0x0000;
            nPoint1Y = 0x0000;
            nPoint2X = 0x0000;
            nPoint2Y = 0x0000;
        }

        static public uint GetSize()
        {
            // 1 + 1 + 2 bytes, plus 8 shorts (16 bytes), gives 20. This is the same size as
            // Ellipse and Pie.
            return 20;
        }


    }
}
