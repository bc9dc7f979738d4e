/*
 * Holds string codes for number display: ampersand-prefixed codes for decimal, hexadecimal and
 * character display, short labels for those same three kinds, and letter codes for 16- and 32-bit
 * signed and unsigned integers, BCD and 32-bit float.
 */
using System;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// This class contains constants that are used to Find the Display type
    /// </summary>
    public class DisplayType
    {
        public const string DECIMAL = "&D";
        public const string HEXADECIMAL = "&H";
        public const string CHARACTER = "&C";
    }

    public class DisplayTypeShortCut
    {
        public const string DISPLAYTYPE_DEC = "Dec";
        public const string DISPLAYTYPE_HEX = "Hex";
        public const string DISPLAYTYPE_CHAR = "Char";
    }

    public class DataTypeShortCut
    {
        public const string UBIN16 = "W";
        public const string BIN16 = "I";
        public const string UBIN32 = "D";
        public const string BIN32 = "L";
        public const string BCD4 = "B";
        /// <summary>
        /// This is the only two-letter data type code here.
        /// </summary>
        public const string BCD8 = "EB";
        public const string FLOAT32 = "F";
    }
}
