namespace WindOINV3.CDC
{
    /// <summary>
    /// Numbers the screen editor gives a text's font when it fits a text into its area.
    /// </summary>
    public static class WindowsDesignDefinition
    {
        /// <summary>
        /// Font index of a text (the language numbering of EnumLanguageID; 8 is the Windows font).
        /// </summary>
        public static class eTextCDC
        {
            public enum FontIndex
            {
                Ascii = EnumLanguageID.English,
                Japanese = EnumLanguageID.Japanese,
                TC = EnumLanguageID.TaiwanChinese,
                Windows = 8
            }
        }

        /// <summary>
        /// Font size index of a part label (1: the 8x16 dot bitmap form, as DrawPartObject reads it).
        /// </summary>
        public enum eFontSizeLevel
        {
            Form_8dot_16dot_Bitmap = 1
        }
    }
}
