namespace WindOINV3.CDC
{
    ///<Summary >
    /// Enum define type of font
    ///</Summary>
    public enum EnumFontName
    {
        //!< <summary> exit the enumeration </summary>
        Exit_ENUM = 0,

        //!< <summary> Did not find any font in selected character set </summary>
        FOUND_NO_FONT = 0x01,

        //!< <summary> Found true type font in selected character set </summary>
        FOUND_TRUETYPE_FONT = 0x05,

        //!< <summary> Found other fonts </summary>
        FOUND_OTHER_FONT = 0x0a
    }
}
