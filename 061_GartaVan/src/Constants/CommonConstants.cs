/*
 * Collects shared values: MQTT and EtherNet/IP file versions, EtherNet/IP labels, numeric range
 * limits, EDS file names, separators and a character pattern. The two file names are static
 * readonly and read at run time; every other member is a const compiled into callers.
 */
namespace GartaVan.Constants
{
    public class CommonConstants
    {
        // MQTT
        public const ushort MQTT_FILE_VERSION_NEWEST_NV = 5;
        public const ushort MQTT_FILE_VERSION_NEWEST_WindLDR = 4;
        public const uint MQTT_FILE_VERSION_ENCRYPTED = 4;

        // General
        public const int MAX_DEVICEADD_SIZE = 8;

        // EtherNet/IP
        public const uint EtherNetIP_FILE_VERSION_NEWEST = 3;

        public const string EtherNetIP_TYPE_IN = "IN (T->O)";
        public const string EtherNetIP_TYPE_OUT = "OUT (O->T)";
        public const string EtherNetIP_PROPNAME_RPI = "RPI:";
        public const string EtherNetIP_PROPNAME_INSTANCE = "Configuration Instance:";
        public const string EtherNetIP_REAL_TIME_FORMAT = "Real Time Format:";

        // Control Attribute
        public const int UnitOfJumpSize = 4;

        // IO Image
        public const int MainProgramID = -1;

        // Range Limitatio                         
        public const int wordMin = 0;               // (0, 65535)
        /// <summary>
        /// Each Min/Max pair spans one data width: word is the ushort range, integer the short
        /// range, double the uint range, and long the Int32 range. The double pair is held in long
        /// because 4294967295 exceeds int.
        /// </summary>
        public const int wordMax = 65535;
        public const int integerMin = -32768;       // (-32768, 32767)
        public const int integerMax = 32767;
        public const long doubleMin =  0;           //(0, 4294967295)
        public const long doubleMax = 4294967295;
        public const long longMin = -2147483648;    // (-2147483648, 2147483647)
        public const long longMax = 2147483647;
        /// <summary>
        /// The two float intervals cover negative and positive normal magnitudes, so 0 lies in
        /// neither interval.
        /// </summary>
        public const double floatMin1 = -3.402823E+38; // (-3.402823E+38, -1.175495E-38)
        public const double floatMax1 = -1.175495E-38;
        public const double floatMin2 = 1.175495E-38;  // (1.175495E-38, 3.402823E+38)
        public const double floatMax2 = 3.402823E+38;

        public static readonly string EDSAppInfoFilename = "EDSAppInfo.xml";
        public static readonly string EDSDelInfoFilename = "EDSDelInfo.xml";

        // 分隔字串
        public const string Comma = ",";
        public const string Space = " ";
        public const string Slash = "/";

        // 特殊字串
        public const string InvalidCharactersForSP = "[#/+]";     // 不列入 EQ, HMI, SD Card 要判別的特殊字元
    }
}
