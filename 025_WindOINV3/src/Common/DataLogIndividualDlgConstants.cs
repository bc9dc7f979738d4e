/*
 * Fixed strings and minimums for a data log dialog: sample output characters, the digits 0, 1 and
 * A to F, separator symbols, and a file name with its extension.
 */
namespace WindOINV3.Common
{
    public class DataLogIndividualDlgConstants
    {
        public const int WNV_NUMBEROFDATA_MIN_VALUE = 1;
        public const int WNV_CHANNELNO_MIN_VALUE = 1;
        public const string OUTPUTSAMPLE_ZERO = "0";
        public const string OUTPUTSAMPLE_ONE = "1";
        //Hexadecimal Values
        public const string OUTPUTSAMPLE_HEX_A = "A";
        public const string OUTPUTSAMPLE_HEX_B = "B";
        public const string OUTPUTSAMPLE_HEX_C = "C";
        public const string OUTPUTSAMPLE_HEX_D = "D";
        public const string OUTPUTSAMPLE_HEX_E = "E";
        public const string OUTPUTSAMPLE_HEX_F = "F";

        public const string OUTPUTSAMPLE_STRING = "Text";
        public const string OUTPUTSAMPLE_MINUS_SIGN = "-";

        public const string STRING_PERIOD_SYMBOL = ".";
        public const string STRING_BACKSLASH_SYMBOL = "/";
        public const string STRING_COLON_SYMBOL = ":";
        public const string STRING_COMMA_SYMBOL = ",";
        public const string STRING_SEMICOLON_SYMBOL = ";";

        /// <summary>
        /// LINECHART_FILENAME + LINECHART_SURFFIX gives LOGA.BIN, and the base name matches the
        /// data log real time output name in ExportCSVFileLimitation.
        /// </summary>
        public const string LINECHART_FILENAME = "LOGA";
        public const string LINECHART_SURFFIX = ".BIN";
    }
}
