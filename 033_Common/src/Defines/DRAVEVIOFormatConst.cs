/*
 * Collects constants for the DRAVEVIO format: type names in mixed and upper case, XML node and
 * attribute names, bit limits, and parallel index and code tables.
 */
using System;

namespace Common.Defines
{
    public static class DRAVEVIOFormatConst
    {
        public const int PCMAKERCODE = 30;
        public const int SERIES_MACHINECODE = 1;
        public const int ETHERNET_MACHINECODE1 = 2;

        public const string DRAVEVIO_TOTALFLOW_WORD = "Word";
        public const string DRAVEVIO_TOTALFLOW_BYTE = "Byte";
        public const string DRAVEVIO_TOTALFLOW_DWORD = "DWord";
        public const string DRAVEVIO_TOTALFLOW_DOUBLE = "Double";
        public const string DRAVEVIO_TOTALFLOW_STRING = "String";
        public const string DRAVEVIO_TOTAFLOW_BIT_SPLIT = "/";
        public const string XML_APPLICATION_NODE = "APPLICATION";
        public const string XML_APPLICATION_ATTRIBUTE_NAME = "NAME";
        public const string XML_APPLICATION_ATTRIBUTE_ID = "ID";
        public const string XML_APPLICATION_TAGINFO = "TagInfo";
        /// <summary>
        /// UInt16.MaxValue, which is 65535, the same value as TAGNAME_MAX_ID in
        /// ABMicro800ControllerTagConst.
        /// </summary>
        public const int MAX_ID = (System.UInt16.MaxValue);
        public const int OFF_SET = 16;
        public const string DRAVEVIO_TOTALFLOW_BYTE_UPPER = "BYTE";
        public const string DRAVEVIO_TOTALFLOW_DWORD_UPPER = "DWORD";
        public const string DRAVEVIO_TOTALFLOW_DOUBLE_UPPER = "DOUBLE";
        public const string DRAVEVIO_TOTALFLOW_STRING_UPPER = "STRING";
        public const string DRAVEVIO_TOTALFLOW_WORD_UPPER = "WORD";
        public const char DRAVEVIO_DOT_MARK = '.';
        /// <summary>
        /// 7, 15 and 31 are one less than 8, 16 and 32, matching the MAX_BIT values in ABDataTypes.
        /// </summary>
        public const int MAX_BYTE = 7;
        public const int MAX_WORD = 15;
        public const int MAX_DWORD = 31;
        public const int DEFAULT_VALUE = 0;
        /// <summary>
        /// The indexes run Byte, Word, DWord, Double, String from 0 to 4. The SIF codes follow the
        /// same order, each being 144 plus the index.
        /// </summary>
        public const int BYTE_INDEX = 0;
        public const int WORD_INDEX = 1;
        public const int DWORD_INDEX = 2;
        public const int DOUBLE_INDEX = 3;
        public const int STRING_INDEX = 4;
        public const int SIF_BYTE = 144;
        public const int SIF_WORD = 145;
        public const int SIF_DWORD = 146;
        public const int SIF_DOUBLE = 147;
        public const int SIF_STRING = 148;
        /// <summary>
        /// The same character as DRAVEVIO_TOTAFLOW_BIT_SPLIT, as a char rather than a string.
        /// </summary>
        public const char FORWARD_SLASH = '/';
        public const int ADDRESS_WIDTH = 350;
    }
}
