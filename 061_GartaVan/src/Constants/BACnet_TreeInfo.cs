/*
 * Describes the two levels of a tree view. arrayTreeBase has two rows, each pairing a tag name
 * with a text key. arrayTreeObj has eleven rows, each giving a tag name, a display name, a
 * lowercase hyphenated name and a short label, so arrayTreeObj[2, 2] is "analog-input".
 */
namespace GartaVan.Constants
{
    public class BACnet_TreeInfo
    {
        // TreeView 一階
        public static string[,] arrayTreeBase =
        {
            { "BASE",       "BACNET_BACNET_IP_SETTING_0" },    // strTagName, strName(_lang) 暫時使用 ParentName 內的名稱
            { "OBJLIST",    "BACNET_OBJECT_LIST_0" }
        };

        // TreeView 二階
        public static string[,] arrayTreeObj =
        {
            { "DEVICE",         "Device Object",            "device",           "Device" },
            { "NETWORKPORT",    "Network Port Object",      "network-port",     "Network Port" },
            { "ANALOGINPUT",    "Analog Input Object",      "analog-input",     "Analog Input" },
            { "ANALOGOUTPUT",   "Analog Output Object",     "analog-output",    "Analog Output" },
            { "ANALOGVALUE",    "Analog Value Object",      "analog-value",     "Analog Value" },   
            { "BINARYINPUT",    "Binary Input Object",      "binary-input",     "Binary Input" },
            { "BINARYOUTPUT",   "Binary Output Object",     "binary-output",    "Binary Output" },
            { "BINARYVALUE",    "Binary Value Object",      "binary-value",     "Binary Value" },
            { "MULTISTATEINPUT", "Multi-state Input Object", "multi-state-input", "Multi-state Input"}, 
            { "MULTISTATEOUTPUT", "Multi-state Output Object", "multi-state-output", "Multi-state Output"},
            { "MULTISTATEVALUE", "Multi-state Value Object", "multi-state-value", "Multi-state Value"} 
        };

        /// <summary>
        /// Instances pair an object type with a data type, while the static arrays are shared by
        /// every instance and every caller.
        /// </summary>
        public BACnet_ObjType objectType { get; set; }
        public BACnet_DataType datType { get; set; }
    }
}
