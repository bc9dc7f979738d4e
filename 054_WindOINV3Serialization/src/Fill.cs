/*
 * Four-byte fill start point made of two shorts behind plain PointX and PointY accessors; GetSize
 * returns 4 to match.
 */
namespace WindOINV3.Serialization
{
    /// <summary>
    /// 塗りつぶし
    /// WindO/I-NV4_システム方式#2.4.4.6.6
    /// </summary> 
    public struct Fill
    {
        /// <summary>塗りつぶし開始点x座標</summary> 
        private short nPointX;
        /// <summary>塗りつぶし開始点y座標</summary> 
        private short nPointY;

        #region プロパティ
        /// <summary>塗りつぶし開始点x座標</summary>
        public short PointX
        {
            get
            {
                return nPointX;
            }
            set
            {
                nPointX = value;
            }
        }
        /// <summary>塗りつぶし開始点y座標</summary>
        public short PointY
        {
            get
            {
                return nPointY;
            }
            set
            {
                nPointY = value;
            }
        }
        #endregion

        /// <summary>
        /// The ignored bool only gives the struct an explicit constructor; it zeros both
        /// coordinates, which is the same result as default(Fill).
        /// </summary>
        public Fill(bool dummy)
        {
            nPointX = 0x0000;
            nPointY = 0x0000;
        }
        /// <summary>
        /// A constant rather than a computed size, so it must be edited if a field is added or
        /// widened.
        /// </summary>
        static public uint GetSize()
        {
            return 4;
        }

    }
}
