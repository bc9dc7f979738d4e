namespace WindOINV3.CDC
{
    ///<summary>
    /// Used to determine whether the LOGFONT has any TrueType font or not
    /// as logFontType value.
    ///</summary>
    public enum LogFontType
    {
        /// <summary>
        /// These are the GDI RASTER_FONTTYPE and TRUETYPE_FONTTYPE values, 1 and 4.
        /// </summary>
        ENUM_RASTER_FONT = 1,

        ENUM_TRUETYPE_FONT = 4
    }
}
