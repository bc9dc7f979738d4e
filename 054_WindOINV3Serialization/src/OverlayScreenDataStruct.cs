/*
 * Overlay-screen link record of four shorts, all zeroed by the constructor; GetSize returns their
 * 8 bytes.
 */
namespace WindOINV3.Serialization
{
    public class OverlayScreenDataStruct
    {
        /// <summary>ベース画面番号</summary>
        public short nBaseScreenNo;
        /// <summary>Dummy</summary>
        public short nDummy;
        /// <summary>座標X</summary>
        public short nCoordinateX;
        /// <summary>座標Y</summary>
        public short nCoordinateY;

        /// <summary>
        /// Unlike the struct records, this is a class, so assigning an instance shares it rather
        /// than copying the fields.
        /// </summary>
        public OverlayScreenDataStruct()
        {
            nBaseScreenNo = 0;
            nDummy = 0;
            nCoordinateX = 0;
            nCoordinateY = 0;
        }
        static public uint GetSize()
        {
            return 8;
        }
    }
}
