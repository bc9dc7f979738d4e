/*
 * Holds constants for tag files and device settings: XML element and attribute names, the fixed
 * opening and closing text of a tag file, and address separators. It also holds file-name and
 * node-name format strings, device symbols and resource keys for titles and functions. The format
 * strings carry numbered placeholders that are filled with string.Format.
 */
namespace WindOINV3.Common.Enums
{
    public class TCEConstants
    {
        /// <summary>
        /// Exterality id of device
        /// </summary>
        public const int EXTERAL_DEVICE_ID_1 = 1;
        public const int EXTERAL_DEVICE_ID_0 = 0;
        /// <summary>
        /// Target Control device station number
        /// </summary>
        public const string TARGET_CONTROL_DEVICE_STATION_NUMBER = "0";

        /// <summary>
        /// Target tag name Control device station number
        /// </summary>
        public const string TARGET_TAG_NAME_CONTROL_DEVICE_STATION_NUMBER = "0/0";

        /// <summary>
        ///  Target control function
        /// </summary>
        public const string TARGET_CONTROL_FUNCTION = "WNV_CONTROL_FUNCTION_50";

        /// <summary>
        ///  Target display function
        /// </summary>
        public const string TARGET_DISPLAY_FUNCTION = "WNV_DISPLAY_FUNCTION_50";

        /// <summary>
        ///  Target control device
        /// </summary>
        public const string TARGET_CONTROL_DEVICE = "FT2J_WNV_CONTROL_DEVICE_50";

        /// <summary>
        ///  Target FT2J display function
        /// </summary>
        public const string TARGET_FT2J_DISPLAY_FUNCTION = "FT2J_WNV_DISPLAY_FUNCTION_50";

        public const string TITLE_TAG_EDITOR = "WNV_TAG_EDITOR_50";

        /// <summary>
        /// Separators for address text, each a one-character string.
        /// </summary>
        public const string HOST_1N_SEPERATOR = ":";
        public const string BIT_DOT_SEPERATOR = ".";
        public const string BIT_DASH_SEPERATOR = "-";

        public const string SYMBOL_ADDRESS_SPACE_SEPERATOR = " ";
        /// <summary>
        /// Opening text of a tag file: an XML declaration, a newline and an open &lt;TagInfo&gt;
        /// element. TAG_FILE_TAG_INFO_END_NODE must be written last to close that element, or the
        /// file is not well-formed XML.
        /// </summary>
        public const string TAG_FILE_HEAD_DECLARATION = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n<TagInfo>\n";
        public const string TAG_FILE_TAG_INFO_END_NODE = "</TagInfo>";
        public const string TAG_FILE_DEVICE_NODE = "Device";
        public const string TAG_FILE_DEVICE_NODE_ATTRIBUTE_NAME = "Name";
        public const string TAG_FILE_DEVICE_NODE_ATTRIBUTE_TAG = "Tag";
        public const string TAG_FILE_DEVICE_NODE_ATTRIBUTE_COMMENT = "Com";
        public const string TAG_FILE_DEVICE_NODE_ATTRIBUTE_COMMENT_NV2 = "Comment"; // $Com -> Comment

        public const string TAG_FILE_KEY_NODE = "Key";

        public const string TAG_FILE_DEVICE_ID_NODE = "DeviceID";
        public const string TAG_FILE_DEVICE_ADDRESS_NODE = "DeviceAddress";
        public const string TAG_FILE_PORT_NO_NODE = "PortNo";
        public const string TAG_FILE_BIT_NODE = "Bit";

        /// <summary>
        /// Regex class that matches any non-digit. Replacing its matches with an empty string keeps
        /// only the digits, e.g. "LM100" becomes "100".
        /// </summary>
        public const string REGEX_GET_INT_ADDRESS = "[^0-9]";

        public const string TAG_FILE_INTERNAL_SIGN = "HG";
        public const string TAG_FILE_INTERNAL_SPECIFIC_SIGN = ".HG";
        /// <summary>
        /// Puts a dot after the first part and joins the other two directly, e.g. "A", "HG" and "1"
        /// give "A.HG1".
        /// </summary>
        public const string TAG_XRF_FILE_NAME_FORMAT = "{0}.{1}{2}";

        /// <summary>
        /// Search pattern with a wildcard: formatted with a prefix P, it matches every .tag file
        /// whose name starts with P.
        /// </summary>
        public const string TAG_FILE_NAME_FORMAT = "{0}*.tag";
        /// <summary>
        /// The internal form takes one value and the external form takes two, e.g. 1 and 2 give
        /// NV4-1-2.
        /// </summary>
        public const string SIF_NODE_NAME_FORMAT_INTERNAL = "NV4-{0}";
        public const string SIF_NODE_NAME_FORMAT_EXTERNAL = "NV4-{0}-{1}";
        public const string SIF_CONFIG_FILE = "Config.xml";
        public const string SIF_UNIT_NODE = "Unit";
        public const string SIF_UNIT_NODE_ATTRIBUTE_ID = "ID";
        public const string SIF_FILE_NAME_NODE = "FileName";
        /// <summary>
        /// Builds an attribute test with the value in single quotes, e.g. ID and 3 give ID='3'.
        /// </summary>
        public const string SIF_NODE_ATTRIBUTE_FORMAT = "{0}='{1}'";
        public const string EXTERNAL_DEVICE = "WNV_HOST_50";
        public const string EXTERNAL_DEVICE_EN = "External Device";
        public const string EXTERNAL_DEVICE_EN_0 = "External Device0";
        public const string LKR_DEVICE_SYMBOL = "LKR";
        public const string LK_DEVICE_SYMBOL = "LK";
        public const string LM_DEVICE_SYMBOL = "LM";
        public const string LBM_DEVICE_SYMBOL = "LBM";
        public const string LDR_DEVICE_SYMBOL = "LDR";
        public const string LBR_DEVICE_SYMBOL = "LBR";
        public const string LTD_DEVICE_SYMBOL = "LTD";

        public const int VERSION_NUMBER = 99;
        public const int VERSION_D = 9999;
        public const string BACKUP_FILE_SUFFIX = "_backup";
    }
}
