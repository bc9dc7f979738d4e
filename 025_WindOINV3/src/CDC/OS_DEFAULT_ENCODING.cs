namespace WindOINV3.CDC
{
    /// <summary>
    /// Each Windows code page pairs with a _VALUE from 1 to 8 equal to the matching EncodeOfTextLst
    /// member. For example, 932 pairs with 1 (Japanese) and 950 with 4 (TraditionalChinese).
    /// EncodeOfTextLst's Utf8, 0, has no pair here, and OTHERS, 255, falls outside both ranges. The
    /// largest code page, 1257, fits in short.
    /// </summary>
    public static class OS_DEFAULT_ENCODING
    {
        /// <summary>
        /// The value of SHIFT_JIS.
        /// </summary>
        public const short SHIFT_JIS = 932;

        /// <summary>
        /// The value of SHIFT_JIS.
        /// </summary>
        public const short SHIFT_JIS_VALUE = 1;

        /// <summary>
        /// The value of WINDOWS_1252.
        /// </summary>
        public const short WINDOWS_1252 = 1252;

        /// <summary>
        /// The value of WINDOWS_1252_VALUE.
        /// </summary>
        public const short WINDOWS_1252_VALUE = 2;

        /// <summary>
        /// The value of OF GB2312.
        /// </summary>
        public const short GB2312 = 936;

        /// <summary>
        /// The value of GB2312_VALUE.
        /// </summary>
        public const short GB2312_VALUE = 3;

        /// <summary>
        /// The value of BIG5.
        /// </summary>
        public const short BIG5 = 950;

        /// <summary>
        /// The value of BIG5_VALUE.
        /// </summary>
        public const short BIG5_VALUE = 4;

        /// <summary>
        /// The value of KS_C_5601_1987.
        /// </summary>
        public const short KS_C_5601_1987 = 949;

        /// <summary>
        /// The value of KS_C_5601_1987_VALUE.
        /// </summary>
        public const short KS_C_5601_1987_VALUE = 5;

        /// <summary>
        /// The value of WINDOWS_1250.
        /// </summary>
        public const short WINDOWS_1250 = 1250;

        /// <summary>
        /// The value of WINDOWS_1250_VALUE.
        /// </summary>
        public const short WINDOWS_1250_VALUE = 6;

        /// <summary>
        /// The value of WINDOWS_1257.
        /// </summary>
        public const short WINDOWS_1257 = 1257;

        /// <summary>
        /// The value of WINDOWS_1257_VALUE.
        /// </summary>
        public const short WINDOWS_1257_VALUE = 7;

        /// <summary>
        /// The value of WINDOWS_1251.
        /// </summary>
        public const short WINDOWS_1251 = 1251;

        /// <summary>
        /// The value of WINDOWS_1251_VALUE.
        /// </summary>
        public const short WINDOWS_1251_VALUE = 8;

        /// <summary>
        /// The value of OTHERS.
        /// </summary>
        public const short OTHERS = unchecked((short)255);
    }
}
