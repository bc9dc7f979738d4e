namespace WindOINV4.VersionUpBase.Structures
{
    using System;

    /// <summary>
    /// オーバーレイ画面設定する時にのみデータを記憶するクラス。
    /// </summary>
    public class OverlayScreenDataStruct
    {
        public Int16 BaseScreenNo;
        public Int16 Dummy;
        public Int16 CoordinateX;
        public Int16 CoordinateY;

        /// <summary>
        /// All fields start at zero, so an unset overlay record writes as eight zero bytes.
        /// </summary>
        public OverlayScreenDataStruct()
        {
            this.BaseScreenNo = 0;
            this.Dummy = 0;
            this.CoordinateX = 0;
            this.CoordinateY = 0;
        }

        /// <summary>
        /// Gets the size of a record in the OverlayScreenDataStruct 
        /// </summary>
        /// <returns>size of a record</returns>
        public static uint GetSize()
        {
            // Four Int16 fields of two bytes each give the eight-byte record.
            return 8;
        }
    }
}
