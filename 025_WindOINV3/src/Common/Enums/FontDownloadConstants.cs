/*
 * Fixed values for preparing font downloads. They include size limits, a management table size of
 * 256, a multiplier of 65536 (2 to the 16th) and a default font data size of 245760 (3.75 ×
 * 65536). The temporary file name pattern has a {0} that string.Format fills, so 3 yields
 * TemporaryFontDownloadFile3.bin. Fonts are named three ways: by a bit number 0 to 17, by a key
 * string for the stored path and, for four fonts, by a fixed relative .bin path. These are linked
 * by matching names, not by position, and the five dictionary keys match FONT_DICTIONARY_LENGTH.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WindOINV3.Common.Enums
{
    public class FontDownloadConstants
    {
        /// <summary>
        /// Text of a message to be displayed while downloading.
        /// </summary>
        public const string STR_WINWNV3 = "WindO/I NV4";

        /// <summary>
        /// total size of each file with fixed size.
        /// </summary>
        public const long NUMBER_OF_DEFAULT_DOWNLOAD_MAX_SIZE = 408292;

        /// <summary>
        /// Maximun number of font type that can be downloaded.
        /// </summary>
        public const int NUMBER_OF_OPTIONAL_FONTS_THAT_CAN_BE_DOWNLOADED = 18;

        /// <summary>
        /// Management table size.
        /// </summary>
        public const int MANAGEMENT_TABLE_SIZE = 256;

        /// <summary>
        /// Constants are used for calculate size of file.
        /// </summary>
        public const int BYTE_MULTIPLE = 65536;

        /// <summary>
        /// Default font data size
        /// </summary>
        public const uint DEFAULT_FONT_DATA_SIZE_FOR_DOWNLOAD = 245760;

        /// <summary>
        /// Length of font dictionary.
        /// </summary>
        public const int FONT_DICTIONARY_LENGTH = 5;

        /// <summary>
        /// Path of font file temporary.
        /// </summary>
        public const string BIN_TEMPORARY_FONT_DOWNLOAD_FILE = "TemporaryFontDownloadFile{0}.bin";

        /// <summary>
        /// Eighteen values, 0 to 17 with no gaps, the same count as
        /// NUMBER_OF_OPTIONAL_FONTS_THAT_CAN_BE_DOWNLOADED. Used as bit positions, the highest
        /// gives mask 1 &lt;&lt; 17 = 131072, so all of them fit in an int.
        /// </summary>
        public const int FONT_BIT_TAIWANESE = 0;
        public const int FONT_BIT_KOREAN = 1;
        public const int FONT_BIT_CHINESE = 2;
        public const int FONT_BIT_JAPANESE_STANDARD_2 = 3;
        public const int FONT_BIT_JAPANESE_STANDARD_1 = 4;
        public const int FONT_BIT_EUROPE_16_32 = 5;
        public const int FONT_BIT_EUROPE_24_48 = 6;
        public const int FONT_BIT_EUROPE_32_64 = 7;
        public const int FONT_BIT_CENTRAL_EUROPE_8_8 = 8;
        public const int FONT_BIT_CENTRAL_EUROPE_8_16 = 9;
        public const int FONT_BIT_BALTIC_8_8 = 10;
        public const int FONT_BIT_BALTIC_8_16 = 11;
        public const int FONT_BIT_CYRILLIC_8_8 = 12;
        public const int FONT_BIT_CYRILLIC_8_16 = 13;
        public const int FONT_BIT_DEFAULT_JAPANESE = 14;
        public const int FONT_BIT_STROKE = 15;
        public const int FONT_BIT_OUTLINE = 16;
        public const int FONT_BIT_7_SEGMENT = 17;

        #region Runtime Font PDB Keys

        /// <summary>
        /// Eighteen keys, one per bit number above, but the last three run 7-segment, outline,
        /// stroke, while the bit numbers run stroke 15, outline 16, 7-segment 17. Those three keys
        /// also use a FONT_DEFAULT_ prefix, and the 7-segment key contains a hyphen, so match keys
        /// to fonts by name.
        /// </summary>
        public const string PDB_RUNTIME_FONT_TAIWANESE_PATH_KEY = "FONT_TAIWANESE_PATH";
        public const string PDB_RUNTIME_FONT_KOREAN_PATH_KEY = "FONT_KOREAN_PATH";
        public const string PDB_RUNTIME_FONT_CHINESE_PATH_KEY = "FONT_CHINESE_PATH";
        public const string PDB_RUNTIME_FONT_JAPANESE_2_PATH_KEY = "FONT_JAPANESE_2_PATH";
        public const string PDB_RUNTIME_FONT_JAPANESE_1_PATH_KEY = "FONT_JAPANESE_1_PATH";
        public const string PDB_RUNTIME_FONT_EUROPEAN_16_32_PATH_KEY = "FONT_EUROPEAN_16_32_PATH";
        public const string PDB_RUNTIME_FONT_EUROPEAN_24_48_PATH_KEY = "FONT_EUROPEAN_24_48_PATH";
        public const string PDB_RUNTIME_FONT_EUROPEAN_32_64_PATH_KEY = "FONT_EUROPEAN_32_64_PATH";
        public const string PDB_RUNTIME_FONT_CENTRAL_EUROPEAN_8_8_PATH_KEY = "FONT_CENTRAL_EUROPEAN_8_8_PATH";
        public const string PDB_RUNTIME_FONT_CENTRAL_EUROPEAN_8_16_PATH_KEY = "FONT_CENTRAL_EUROPEAN_8_16_PATH";
        public const string PDB_RUNTIME_FONT_BALTIC_8_8_PATH_KEY = "FONT_BALTIC_8_8_PATH";
        public const string PDB_RUNTIME_FONT_BALTIC_8_16_PATH_KEY = "FONT_BALTIC_8_16_PATH";
        public const string PDB_RUNTIME_FONT_CYRILLIC_8_8_PATH_KEY = "FONT_CYRILLIC_8_8_PATH";
        public const string PDB_RUNTIME_FONT_CYRILLIC_8_16_PATH_KEY = "FONT_CYRILLIC_8_16_PATH";
        public const string PDB_RUNTIME_FONT_DEFAULT_JAPANESE_PATH_KEY = "FONT_DEFAULT_JAPANESE_PATH";
        public const string PDB_RUNTIME_FONT_7_SEGMENT_PATH_KEY = "FONT_DEFAULT_7-SEGMENT_PATH";
        public const string PDB_RUNTIME_FONT_OUTLINE_PATH_KEY = "FONT_DEFAULT_OUTLINE_PATH";
        public const string PDB_RUNTIME_FONT_STROKE_PATH_KEY = "FONT_DEFAULT_STROKE_PATH";

        #endregion

        #region Runtime Font .Bin File paths

        /// <summary>
        /// Relative paths, each backslash single because the strings are verbatim. They are given
        /// for four of the eighteen fonts: default Japanese, stroke, outline and 7-segment.
        /// </summary>
        public const string BIN_BIT_DEFAULT_JAPANESE_PATH = @"COMMON\RUNTIMESYS\Japanese.bin";
        public const string BIN_BIT_STROKE_PATH = @"COMMON\RUNTIMESYS\STROKE_EUROPEAN.BIN";
        public const string BIN_BIT_OUTLINE_PATH = @"COMMON\RUNTIMESYS\OUTLINE_EUROPEAN.BIN";
        public const string BIN_BIT_7_SEGMENT_PATH = @"COMMON\RUNTIMESYS\7-SEGMENT_EUROPEAN.BIN";

        #endregion

        #region Font Dictionary PDB Keys

        /// <summary>
        /// Five keys, matching FONT_DICTIONARY_LENGTH.
        /// </summary>
        public const string PDB_RUNTIME_FONT_DICTIONARY_B01_PATH_KEY = "FONT_DICTIONARY_DIC_B01_PATH";
        public const string PDB_RUNTIME_FONT_DICTIONARY_T01_PATH_KEY = "FONT_DICTIONARY_DIC_T01_PATH";
        public const string PDB_RUNTIME_FONT_DICTIONARY_F01_PATH_KEY = "FONT_DICTIONARY_DIC_F01_PATH";
        public const string PDB_RUNTIME_FONT_DICTIONARY_R01_PATH_KEY = "FONT_DICTIONARY_DIC_R01_PATH";
        public const string PDB_RUNTIME_FONT_DICTIONARY_C01_PATH_KEY = "FONT_DICTIONARY_DIC_C01_PATH";

        #endregion

        #region Constant variables for reading required font file paths

        /// <summary>
        /// FONT_PATH_SLASH is a regular literal holding one backslash, while FONT_PATH_DOUBLE_SLASH
        /// is verbatim and holds two; adding or removing the @ changes their lengths.
        /// </summary>
        public const string FONT_SECTION = "RUNTIME";
        public const string FONT_PATH_COMMON = "COMMON";
        public const string FONT_PATH_SLASH = "\\";
        public const string FONT_PATH_DOUBLE_SLASH = @"\\";

        #endregion

    }
}
