/*
 * Collects fixed font data: a one-byte type code and a language name key for each bitmap system
 * font, type codes for the matching outline fonts, size and line-spacing limits, and the outline
 * font file names. FontInformationStruct pairs a name key with a type code, so a caller can build
 * one entry from a NAME_KEY constant and its TYPE constant.
 */
using System.Drawing;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// It contains the constant values for Font related informations.
    /// It is not the design data. It will not be stored in CDC object.
    /// </summary>
    public static class FontInformationConstants
    {
        #region System Font constants
        public const string FONT_WESTERN_NAME_KEY = "WNV_European_50";
        public const string FONT_STANDARD_NAME_KEY = "WNV_CHAR_INPUT_STANDARD_50";
        /// <summary>
        /// The language system fonts use the consecutive codes 1 to 8, from Japanese 1 through
        /// Cyrillic 8. The single-bitmap fonts below take 0x10, 0x22 and 0x42 (16, 34 and 66),
        /// outside that block.
        /// </summary>
        public const byte FONT_EUROPEAN_TYPE = 2;

        public const string FONT_JAPANESE_NAME_KEY = "WNV_Japanese_50";
        public const byte FONT_JAPANESE_TYPE = 1;

        public const string FONT_CHINESE_NAME_KEY = "WNV_Chinese_50";
        public const byte FONT_CHINESE_TYPE = 3;

        public const string FONT_TAIWANESE_NAME_KEY = "WNV_Taiwanese_50";
        public const byte FONT_TAIWANESE_TYPE = 4;

        public const string FONT_KOREAN_NAME_KEY = "WNV_Korean_50";
        public const byte FONT_KOREAN_TYPE = 5;

        public const string FONT_CENTRAL_EUROPEAN_NAME_KEY = "WNV_Central European_50";
        public const byte FONT_CENTRAL_EUROPEAN_TYPE = 6;

        public const string FONT_BALTIC_NAME_KEY = "WNV_Baltic_50";
        public const byte FONT_BALTIC_TYPE = 7;

        public const string FONT_CYRILLIC_NAME_KEY = "WNV_Cyrillic_50";
        public const byte FONT_CYRILLIC_TYPE = 8;

        //Have just one bitmap
        //It originated as the CUSTOM1/CUSTOM2/JIS2004 font provided in WindV
        public const string FONT_WINDOWS_NAME_KEY = "WNV_Windows_50";
        public const byte FONT_WINDOWS_TYPE = 0x10;

        //have just one bitmap
        public const string FONT_STROKE_NAME_KEY = "WNV_Stroke_50";
        public const byte FONT_STROKE_TYPE = 0x22;

        public const string FONT_7SEGMENT_NAME_KEY = "WNV_FONT_7_SEGMENT_50";
        public const byte FONT_7SEGMENT_TYPE = 0x42;

        public const int SYSTEMFONT_SIZE_MAX = 128;
        #endregion

        #region Outline Font constants

        /// <summary>
        /// Each language outline code is its system code plus 48: European 2 + 48 = 50, Japanese 1
        /// + 48 = 49 and Cyrillic 8 + 48 = 56.
        /// </summary>
        public const byte OUTLINEFONT_EUROPEAN_TYPE = 50;
        public const byte OUTLINEFONT_JAPANESE_TYPE = 49;
        public const byte OUTLINEFONT_CHINESE_TYPE = 51;
        public const byte OUTLINEFONT_TAIWANESE_TYPE = 52;
        public const byte OUTLINEFONT_KOREAN_TYPE = 53;
        public const byte OUTLINEFONT_CENTRAL_EUROPEAN_TYPE = 54;
        public const byte OUTLINEFONT_BALTIC_TYPE = 55;
        public const byte OUTLINEFONT_CYRILLIC_TYPE = 56;
        /// <summary>
        /// Outline sizes run from OUTLINEFONT_SIZE_MIN, which is 8, up to 512, with a lower cap of
        /// 150 in the scroll case. The default 0x0010 is 16, which lies inside that range.
        /// </summary>
        public const int OUTLINEFONT_SIZE_MAX = 512;
        public const int OUTLINEFONT_SIZE_MAX_SCROLL = 150;
        public const int OUTLINEFONT_SIZE_MIN = 8;

        public const int OUTLINEFONT_SIZE_DEFAULT = 0x0010;
        public const int OUTLINEFONT_CHART_LABEL_HEIGHT = 24;
        public const char OUTLINEFONT_DBC_CHAR = 'A';
        public const int POPUP_TITLE_SIZE = 20;
        public const string OUTLINEFONT_REGULAR = "NotoSansCJK-Regular.ttc";
        public const string OUTLINEFONT_MPLUS = "mplus-1m-regular.ttf";

        public const string OUTLINEFONT_SEVENSEG = "DSEG7ClassicMini-BoldItalic-TS.ttf";
        /// <summary>
        /// At 72 dots per inch, one typographic point equals one dot.
        /// </summary>
        public const int OUTLINEFONT_DPI = 72;

        /// <summary>
        /// Maximum acsii code value
        /// </summary>
        public const int MAXIMUM_ASCIICODE = 127;

        /// <summary>
        /// popup screen title height 
        /// </summary>
        public const int POPUP_SCREEN_TITLE_H = 30;

        /// <summary>
        /// 73 stands apart from the 49 to 56 outline block and from the 0x42 system seven-segment
        /// code.
        /// </summary>
        public const byte OUTLINEFONT_SEVENSEG_TYPE = 73;

        /// <summary>
        /// Japanese backslash character.
        /// </summary>
        public const char OUTLINEFONT_JAP_BACKSLASH = '¥';
        #endregion

        #region DataDot

        public const int MAX_LINE_SPACING_VALUE = 127;
        public const int MIN_LINE_SPACING_VALUE = -127;

        /// <summary>
        /// -128 lies just below the -127 to 127 spacing range, so it cannot collide with a real
        /// spacing value, and it is the lowest value a signed byte holds.
        /// </summary>
        public const int INVALID_LINE_SPACING_VALUE = -128;
        #endregion

        /// <summary>
        /// This is the struct that defines a font.
        /// </summary>
        public struct FontInformationStruct
        {
            //Name of the multi language file
            public string MultiLanguageNameKey;

            //Font type index
            public byte FontType;

            /// <summary>
            /// fontIndex is stored as FontType, and the name key is kept as given, without a check.
            /// </summary>
            public FontInformationStruct(string multiLanguageNameKey, byte fontIndex)
            {
                MultiLanguageNameKey = multiLanguageNameKey;
                this.FontType = fontIndex;
            }
        }
    }
}
