namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Paint-Memory定数
    /// </summary>
    public static class PaintMemoryConstants
    {
        /// <summary>
        /// Paint-Memory
        /// </summary>
        public const string PAINT_MEMORY = "MEMORY";

        /// <summary>
        /// 描画用メモリのセクション名
        /// </summary>
        public const string PAINT_PICTURE_MEMORY = "PAINT_PICTURE_MEMORY";

        /// <summary>
        /// Kilobyte Number(1024)
        /// </summary>
        public const long KILOBYTE_NUMBER_1024 = 1024;
    }
}
