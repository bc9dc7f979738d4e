namespace WindOINV3.CDC
{
    public static partial class Helper
    {
        /// <summary>
        /// Bit positions within a byte of a part's data range (054 part serializers).
        /// </summary>
        public enum ByteBits
        {
            Bit_0 = 0,
            Bit_1 = 1,
            Bit_2 = 2,
            Bit_3 = 3,
            Bit_4 = 4,
            Bit_5 = 5,
            Bit_6 = 6,
            Bit_7 = 7
        }
    }
}
