/*
 * Collects what the tag editor uses to build and read tag files: the XML head and closing text,
 * node and attribute names, default node values, file patterns, maker and machine codes, and
 * separator characters.
 */
namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Definition of Tag Editor.
    /// </summary>
    public static class TagEditorConstantsBase
    {
        /* Tag file */
        public const string TAG_FILE_HEAD_DECLARATION = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n" + "<TagInfo>\n";

        /// <summary>
        /// Appending this to TAG_FILE_HEAD_DECLARATION closes the root, so anything written between
        /// the two becomes the TagInfo content.
        /// </summary>
        public const string TAG_FILE_TAG_INFO_END_NODE = "</TagInfo>";

        public const string TAG_FILE_DEVICE_NODE = "Device";
        public const string TAG_FILE_DEVICE_NODE_ATTRIBUTE_TAG = "Tag";
        public const string TAG_FILE_DEVICE_NODE_ATTRIBUTE_NAME = "Name";

        public const string TAG_FILE_CROSS_REFERENCE_NODE = "CrossReference";
        /// <summary>
        /// There are two comment node names: the longer one is marked NV2 and the shorter one is
        /// not.
        /// </summary>
        public const string TAG_FILE_COMMENT_NODE_NV2 = "Comment";
        public const string TAG_FILE_COMMENT_NODE = "Com";
        public const string TAG_FILE_KEY_NODE = "Key";
        public const string TAG_FILE_CHANGE_TAG_NODE = "ChangedTag";
        public const string TAG_FILE_DEVICE_ID_NODE = "DeviceID";
        public const string TAG_FILE_DEVICE_ADDRESS_NODE = "DeviceAddress";
        public const string TAG_FILE_PORT_NO_NODE = "PortNo";
        public const string TAG_FILE_BIT_NODE = "Bit";

        /// <summary>
        /// All four defaults are the text "0", kept as strings for use as node text.
        /// </summary>
        public const string TAG_FILE_DEFAULT_PORT_NO = "0";
        public const string TAG_FILE_DEFAULT_DEVICE_BIT = "0";
        public const string TAG_FILE_DEFAULT_CHANGE_TAG = "0";
        public const string TAG_FILE_DEFAULT_DEVICE_ADDRESS = "0";

        public const string HOST_1N_SEPERATOR = ":";

        /// <summary>
        /// This pattern also requires ".host" at the start of the name, while HOST_TAG_FILE_REX_NV4
        /// below matches any name ending in .tag.
        /// </summary>
        public const string HOST_TAG_FILE_REX = ".host*.tag";

        /// <summary>
        /// Host interface numbers count the serial ports from 0, so serial 3 is 2 here. In
        /// HGDefinesBase, INTERFACE_SERIAL_3 is 14 instead.
        /// </summary>
        public const int HOSTIF_INTERFACE_SERIAL1 = 0;
        public const int HOSTIF_INTERFACE_SERIAL2 = 1;
        public const int HOSTIF_INTERFACE_SERIAL3 = 2;

        // MITSUBISHI
        public const int PCMAKERCODE_MITSUBISHI = 2;
        /// <summary>
        /// Each machine code is meaningful only with the maker code declared just above it.
        /// </summary>
        public const int MACHINECODE_MITSUBISHI_QNA_LINK = 8;
        public const int MACHINECODE_MITSUBISHI_QNA_ETHERNET = 12;
        public const string MITSUBISHI_QNA_LINK_PROTOCOL_STRING = "MELSEC-Q/QnA(LINK)";
        public const string MITSUBISHI_QNA_ETHERNET_PROTOCOL_STRING = "MELSEC-Q/QnA(Ethernet)";

        // VELLEDEX
        public const int PCMAKERCODE_VELLEDEX = 27;
        public const int MACHINECODE_VELLEDEX_ROC_PROTOCOL = 0;

        // ALLEN-BRADLEY
        public const int PCMAKERCODE_ALLEN_BRADLEY = 17;
        public const int MACHINECODE_ALLEN_BRADLEY_LOGIX_NATIVE_TAG = 6;

        public const char FORWARD_SLASH = '/';
        public const char LEFT_SQUARE_BRACKET = '[';
        public const char RIGHT_SQUARE_BRACKET = ']';

        public const char SYMBOL_ADDRESS_SEPERATOR = ' ';

        // FOR NV4
        public const string HOST_TAG_FILE_REX_NV4 = "*.tag";

        /// <summary>
        /// Joins the project path and the config file name with a backslash, so Proj and a.cfg give
        /// Proj\a.cfg.
        /// </summary>
        public const string CONFIG_FORMAT_PATH = "{0}\\{1}";     // 0 - Project Path; 1 - Cfg file Name.
        public const string CONTROL_DEVICE_FLAG = "#";
        public const string TAG_FILE_TAGINFO_NODE = "TagInfo";
        /// <summary>
        /// These are relative XPath expressions that select the DeviceAddress or the Key child of
        /// the current node.
        /// </summary>
        public const string TAG_FILE_XPATH_DEVICE_ADDRESS = "./" + TAG_FILE_DEVICE_ADDRESS_NODE;
        public const string TAG_FILE_XPATH_KEY = "./" + TAG_FILE_KEY_NODE;
    }
}
