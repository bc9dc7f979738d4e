/*
 * Holds the shared compile-time constants for the editor: file names and extensions, folder names,
 * INI section and key names, serial and network settings such as baud rates, parity and interface
 * indices, protocol bit flags, size limits and identifier strings. All members are public
 * constants on one class, so there is no state, no instance to build and no call order; callers
 * read them as HGDefines.NAME. Several groups hold the same idea in two forms, such as a number
 * and its text, a bit flag and a list index, or a dotted and a bare extension. A change to one
 * member of such a group has to be copied to the others by hand. C# copies const values into every
 * assembly that uses them at compile time, so an edited value only takes effect in code rebuilt
 * against this file.
 */
using System;
using System.Drawing;

namespace WindOINV3.CDC
{
    /// <summary>
    /// A plain, non-static class with only const members. An instance would carry nothing, since
    /// constants are reached through the type name. Many values repeat under different names: ','
    /// appears as four constants, '\0' as two and the double quote as two. Equality checks between
    /// such members therefore hold even though the names differ.
    /// </summary>
    public class HGDefines
    {
        /// <summary>
        /// Holds the same number as SETTINGS_VALUE_OR_FIXED_PERIOD further down (both 200), but
        /// they are separate constants, so changing one leaves the other at 200.
        /// </summary>
        public const int ALWAYS_ON_FIXVALUE_VERSION_UP = 200;
        public const string CONTROL_DEVICE_DRIVER = "FT";
        /// <summary>
        /// Text form of PROTOCOL1_HOST_COM4 (2048) followed by a comma. The string is written out
        /// literally rather than built from that flag, so it does not follow a change to the flag.
        /// </summary>
        public const string E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4 = "2048,";
        public const string USER_NAME_STR_SHARP = "#";
        /// <summary>
        /// Unit steps of opposite sign: adding ADDED_VALUE to 4 gives 5, and adding REDUCED_VALUE
        /// to 4 gives 3.
        /// </summary>
        public const int ADDED_VALUE = 1;
        public const int REDUCED_VALUE = -1;
        /// <summary>
        /// Same value as UNCHECKED_DS (0).
        /// </summary>
        public const int CHECKOFF = 0;
        public const int HASH_LENGTH = 32;
        public const string HASH_FILE_NAME = "HASHFILE";
        /// <summary>
        /// These four bytes are the ASCII codes for '.', ':', ';' and ',' in that order. Because
        /// they are typed byte, they compare directly with raw byte data without converting to char
        /// first.
        /// </summary>
        public const byte D_PERIOD_SYMBOL = 0x2e;
        public const byte D_COLON_SYMBOL = 0x3a;
        public const byte D_SEMICOLON_SYMBOL = 0x3b;
        public const byte D_COMMA_SYMBOL = 0x2c;
        public const byte D_BACKSLASH_SYMBOL = 0x2f;
        public const Byte DATA_TYPE_STRING = 0x80;
        public const Byte DATA_TYPE_BIT = 0x42;
        public const string ZERO = "0";
        /// <summary>
        /// Dotted forms of the five names listed in PICTURE_EXTENSIONS. Path.GetExtension returns
        /// the extension with its leading dot, so its result matches these and not the bare list
        /// entries.
        /// </summary>
        public const string PICTURE_EXTENSIONS_BMP = ".bmp";
        public const string PICTURE_EXTENSIONS_JPG = ".jpg";
        public const string PICTURE_EXTENSIONS_JPEG = ".jpeg";
        public const string PICTURE_EXTENSIONS_JPE = ".jpe";
        public const string PICTURE_EXTENSIONS_JFIF = ".jfif";
        /// <summary>
        /// Bare extensions with no dot, for example "wav" against the dotted ".wav" a few lines
        /// below. The two forms are not interchangeable in a string comparison.
        /// </summary>
        public const string SOUND_EXTENSIONS = "wav";
        public const string ANY_DATA_EXTENSION = "lst";
        public const string MPEG_DATA_EXTENSION = "mp4";
        public const string AVI_DATA_EXTENSION = "avi";
        /// <summary>
        /// Dotted twins of the four bare extensions above. Both sets are written out separately, so
        /// they have to be edited together to stay in step.
        /// </summary>
        public const string SOUND_FILE_NAME_EXTENSIONS = ".wav";
        public const string ANY_DATA_FILE_NAME_EXTENSION = ".lst";
        public const string MPEG_DATA_FILE_NAME_EXTENSION = ".mp4";
        public const string AVI_DATA_FILE_NAME_EXTENSION = ".avi";
        public const string COD_FILE_NAME_EXTENSION = ".cod";
        public const string CMT_FILE_NAME_EXTENSION = ".cmt";
        /// <summary>
        /// Plain folder names with no separator, unlike NVDATA_FOLDER_NAME and its neighbours,
        /// which begin with a backslash.
        /// </summary>
        public const string SOUND_TEMPORARY_FOLDER = "SLib";
        public const string MOVIE_FILE_LIST_TEMPORARY_FOLDER = "MLib";
        public const string MOVIE_FILES_TEMPORARY_FOLDER = "MOVIE";
        public const string MOVIE_RECORD_TEMPORARY_FOLDER = "Record";
        public const string PICTURE_TEMPORARY_FOLDER = "Lib";
        /// <summary>
        /// The verbatim string holds one backslash character. FOLDER_NAME writes the same character
        /// with the escape form instead.
        /// </summary>
        public const string BACKSLASH = @"\";
        /// <summary>
        /// Same NUL character as EOS.
        /// </summary>
        public const char DEFAULT_EMPTY_BYTE_CHAR = '\0';
        public const string FILE_SEPARATORCHAR = "*";
        public const string TEMP_WNV3 = "WNV3";
        /// <summary>
        /// The wildcard pattern that, passed as a search pattern to Directory.GetFiles, matches
        /// every file name.
        /// </summary>
        public const string ALL_FILES = "*.*";
        public const string IP = "IP";
        /// <summary>
        /// Ends with a space, so appending a message gives, for example, "Failed: timeout" with no
        /// extra spacing.
        /// </summary>
        public const string ERROR_FAIL = "Failed: ";
        #region Download Drivers/Runtime/Font
        /// <summary>
        /// Base names with no extension. The font download target uses DESTINATION_FILE_NAME, which
        /// already includes ".BIN".
        /// </summary>
        public const string DRIVER_FILE_NAME = "DRIVER";
        public const string RUNTIME_FILE_NAME = "SYSTEM";
        public const string FONT_FILE_NAME = "FONT";
        public const string DESTINATION_FILE_NAME = "EXFONT.BIN";
        public const string UPLOAD_FILE_DISPLAY = "...";
        #endregion
        public const string CON_MESSAGE_TITLE = "WindO/I-NV4";
        public const char CONNECT_LINE = '-';
        public const char EOS = '\0';
        /// <summary>
        /// Carriage return plus line feed, the Windows line ending, two characters long.
        /// </summary>
        public const string LINE_RETURN = "\r\n";
        /// <summary>
        /// Holds a single space rather than a line break, the same value as SPACE.
        /// </summary>
        public const string TEXT_LINERETURN = " ";
        /// <summary>
        /// Written in the SendKeys brace notation for the Delete key.
        /// </summary>
        public const string TEXT_DELETE = "{DELETE}";
        public const char CHAR_COMMA = ',';
        public const char CHAR_SEMICOL = ';';
        public const char CHAR_TAB = '\t';
        public const char CHAR_ZERO = '0';
        /// <summary>
        /// Starts with a comma and a space so it can follow another message part. For example,
        /// "Line: 3" + ERROR_COLUMN + "7" reads "Line: 3, Column: 7".
        /// </summary>
        public const string ERROR_COLUMN = ", Column: ";
        /// <summary>
        /// A single double-quote character, the same value as DOUBLE_QUOTATION.
        /// </summary>
        public const string sSeperator = "\"";
        /// <summary>
        /// Dotted extensions, in the same style as SOUND_FILE_NAME_EXTENSIONS.
        /// </summary>
        public const string USERCOMM_PROTOCOL_EXTENSION = ".usr";
        public const string EIP_FILE_EXTENSION = ".eip";
        public const string BACNET_FILE_EXTENSION = ".bac";
        public const string OPEN_NETWORK_DOWNLOAD_FOLDER = "OpenNetWorkDL"; // Do not translate
        public const string OPEN_NETWORK_DOWNLOAD_FOLDER_SIMULATOR = "OpenNetWorkSL"; // Do not translate
        public const string USERCOMM_FOLDER = "UserComm"; // Do not translate
        #region Project Status Constant
        /// <summary>
        /// Upper bounds for overlay screens and slaves. MAX_SLAVE (15) matches the fifteen
        /// OILINK_TYPE_SLAVE and OILINK_RANGE_SLAVE entries below.
        /// </summary>
        public const int MAX_OERLAYSCREENS = 5;
        public const int MAX_SLAVE = 15;
        /// <summary>
        /// Per-model counts for the interface list. The INTERFACE_ indices defined further down run
        /// from 0 to 15, so 16, the largest of these counts, equals the number of all of them.
        /// </summary>
        public const int MAX_SELECTABLE_INTERFACE_HG2G_5T = 14;
        public const int MAX_SELECTABLE_INTERFACE_HG5G_V = 15;
        public const int MAX_SELECTABLE_INTERFACE_FT1A = 10;
        public const int MAX_SELECTABLE_INTERFACE_HGxJ = 16;
        #endregion
        #region Baud rate
        //Baud Rate
        public const int CBR_110 = 110;
        /// <summary>
        /// Real line speeds in bits per second. The BAUDRATE_*_DS codes below are a separate
        /// numbering, so a value from one set cannot be used where the other is expected.
        /// </summary>
        public const int CBR_300 = 300;
        public const int CBR_600 = 600;
        public const int CBR_1200 = 1200;
        public const int CBR_2400 = 2400;
        public const int CBR_4800 = 4800;
        public const int CBR_9600 = 9600;
        public const int CBR_14400 = 14400;
        public const int CBR_19200 = 19200;
        public const int CBR_38400 = 38400;
        public const int CBR_56000 = 56000;
        public const int CBR_57600 = 57600;
        public const int CBR_115200 = 115200;
        public const int CBR_128000 = 128000;
        public const int CBR_256000 = 256000;
        //Baudrate for NV4 device (HG2G-5T)
        public const int CBR_187500 = 187500;
        /// <summary>
        /// Together with CBR_187500 just above, these are rates outside the classic list, and
        /// 375000 is exactly twice 187500.
        /// </summary>
        public const int CBR_375000 = 375000;
        /// <summary>
        /// Ordinal codes 1 to 10 rather than rates. For example, BAUDRATE_9600_DS is 4, so turning
        /// a code into a CBR_ rate needs a lookup, not arithmetic. The code 0 is not assigned a
        /// name.
        /// </summary>
        public const int BAUDRATE_1200_DS = 1;
        public const int BAUDRATE_2400_DS = 2;
        public const int BAUDRATE_4800_DS = 3;
        public const int BAUDRATE_9600_DS = 4;
        public const int BAUDRATE_19200_DS = 5;
        public const int BAUDRATE_38400_DS = 6;
        public const int BAUDRATE_57600_DS = 7;
        public const int BAUDRATE_11500_DS = 8;
        public const int BAUDRATE_187500_DS = 9;
        public const int BAUDRATE_375000_DS = 10;
        #endregion
        /// <summary>
        /// Zero-based selection codes for data bits, stop bits, parity, flow control and port type.
        /// Two stop bits is code 1 here but 2 in TWOSTOPBITS, and odd parity is 1 in both sets, so
        /// the two schemes match only by chance and must not be mixed.
        /// </summary>
        public const int BITRATE_7_DS = 0;
        public const int BITRATE_8_DS = 1;
        public const int STOPBIT_1_DS = 0;
        public const int STOPBIT_2_DS = 1;
        public const int PARITYBIT_NONE_DS = 0;
        public const int PARITYBIT_ODD_DS = 1;
        public const int PARITYBIT_EVEN_DS = 2;
        public const int FLOW_CONTROL_NONE_DS = 0;
        public const int FLOW_CONTROL_ER_DS = 1;
        public const int FLOW_CONTROL_XONXOFF_DS = 2;
        public const int PORT_RS232C_DS = 0;
        public const int PORT_RS485_422_2WIRE_DS = 1;
        public const int PORT_RS485_422_4WIRE_DS = 2;
        /// <summary>
        /// Continues the PORT_ codes at 3, after the three serial port types at 0 to 2.
        /// </summary>
        public const int PORT_INTERNAL_COMMUNICATION_FT2J = 3;

        // OneStopBit value
        public const int ONESTOPBITS = 1;
        // TwoStopBits value
        public const int TWOSTOPBITS = 2;
        // Parity redundancy (NONE)         
        public const int NOPARITY = 0;
        // Parity redundancy (ODD)         
        public const int ODDPARITY = 1;
        // Parity redundancy (EVEN)         
        public const int EVENPARITY = 2;
        // Parity redundancy (MARK)         
        public const int MARKPARITY = 3;
        // Parity redundancy (SPACE)         
        public const int SPACEPARITY = 4;

        /// <summary>
        /// Zero and one, the same numbers Convert.ToInt32 gives for false and true.
        /// </summary>
        public const int UNCHECKED_DS = 0;
        public const int CHECKED_DS = 1;
        /// <summary>
        /// Indices 0 to 15 are each used exactly once, but not in name order. INTERFACE_SERIAL_3 is
        /// 14, after the seven Ethernet protocols at 7 to 13, and INTERFACE_WIFI is 15.
        /// </summary>
        public const int INTERFACE_SERIAL_1 = 0;
        public const int INTERFACE_SERIAL_2 = 1;
        public const int INTERFACE_SERIAL_3 = 14;
        public const int INTERFACE_OI_LINK = 2;
        public const int INTERFACE_ETHERNET = 3;
        public const int INTERFACE_PARALLEL = 4;
        public const int INTERFACE_USB = 5;
        public const int INTERFACE_USB1 = 6;
        public const int INTERFACE_ETHERNET_PROTOCOL1 = 7;
        public const int INTERFACE_ETHERNET_PROTOCOL2 = 8;
        public const int INTERFACE_ETHERNET_PROTOCOL3 = 9;
        public const int INTERFACE_ETHERNET_PROTOCOL4 = 10;
        public const int INTERFACE_ETHERNET_PROTOCOL5 = 11;
        public const int INTERFACE_ETHERNET_PROTOCOL6 = 12;
        public const int INTERFACE_ETHERNET_PROTOCOL7 = 13;
        public const int INTERFACE_WIFI = 15;
        #region Protocol drop down box index
        //Protocol drop down box index
        public const int PROTOCOL1_NA = 0;
        /// <summary>
        /// PROTOCOL1_ values are single-bit flags (1, 2, 4 and so on up to 16384), so several can
        /// be combined with | and tested with &amp;. For example, HOST_COM1 | PRINTER is 9, and 9
        /// &amp; PROTOCOL1_PRINTER is non-zero. PROTOCOL1_NA is 0, so it can only be tested by
        /// equality, never with &amp;. The bits 128 and 4096 have no name here.
        /// </summary>
        public const int PROTOCOL1_HOST_COM1 = 1;
        public const int PROTOCOL1_OI_LINK_MASTER = 2;
        public const int PROTOCOL1_OI_LINK_SLAVE = 4;
        public const int PROTOCOL1_PRINTER = 8;
        public const int PROTOCOL1_USER_1 = 16;
        public const int PROTOCOL1_USER_2 = 32;
        public const int PROTOCOL1_USER_3 = 64;
        public const int PROTOCOL1_EXTEND_HOST = 256;
        public const int PROTOCOL1_HOST_COM2 = 512;
        public const int PROTOCOL1_HOST_COM3 = 1024;
        public const int PROTOCOL1_HOST_COM4 = 2048;
        public const int PROTOCOL1_USB_WIFI = 8192;
        public const int PROTOCOL1_USB_SPEAKER = 16384;
        /// <summary>
        /// Unlike the PROTOCOL1_ flags, these are plain indices. "Not available" is 1 here, while
        /// PROTOCOL1_NA is 0, so one NA check cannot serve both lists.
        /// </summary>
        public const int PROTOCOL2_MAINTENANCE = 0;
        public const int PROTOCOL2_NA = 1;
        /// <summary>
        /// Sequential indices starting at 1, a different scheme from the PROTOCOL1_ flags. Host
        /// COM2 is index 2 here but flag 512 there, so the two never convert by a simple rule.
        /// </summary>
        public const int HOST_COMM_PROTOCOL1_INDEX = 1;
        public const int HOST_COMM_PROTOCOL2_INDEX = 2;
        public const int HOST_COMM_PROTOCOL3_INDEX = 3;
        public const int HOST_COMM_PROTOCOL4_INDEX = 4;
        public const int OI_LINK_PROTOCOL_INDEX = 5;
        public const int PRINTER_PROTOCOL_INDEX = 6;
        public const int EXTEND_HOST_COMM_PROTOCOL_INDEX = 7;
        public const int USER_PROTOCOL1_INDEX = 8;
        public const int USER_PROTOCOL2_INDEX = 9;


        //Oi-Link range drop down box index
        public const int OILINK_RANGE_SLAVE1_DS = 0x0002;
        /// <summary>
        /// In the OILINK_RANGE_ group, slave n takes bit n, that is 1 &lt;&lt; n. Slave 1 is 0x0002
        /// and slave 15 is 0x8000, so bit 0 stays free and all fifteen fit in the low 16 bits.
        /// Slaves 1, 2 and 3 together give 0x000E.
        /// </summary>
        public const int OILINK_RANGE_SLAVE2_DS = 0x0004;
        public const int OILINK_RANGE_SLAVE3_DS = 0x0008;
        public const int OILINK_RANGE_SLAVE4_DS = 0x0010;
        public const int OILINK_RANGE_SLAVE5_DS = 0x0020;
        public const int OILINK_RANGE_SLAVE6_DS = 0x0040;
        public const int OILINK_RANGE_SLAVE7_DS = 0x0080;
        public const int OILINK_RANGE_SLAVE8_DS = 0x0100;
        public const int OILINK_RANGE_SLAVE9_DS = 0x0200;
        public const int OILINK_RANGE_SLAVE10_DS = 0x0400;
        public const int OILINK_RANGE_SLAVE11_DS = 0x0800;
        public const int OILINK_RANGE_SLAVE12_DS = 0x1000;
        public const int OILINK_RANGE_SLAVE13_DS = 0x2000;
        public const int OILINK_RANGE_SLAVE14_DS = 0x4000;
        public const int OILINK_RANGE_SLAVE15_DS = 0x8000;

        //O/I Link Type drop down box index     
        public const int OILINK_TYPE_MASTER_DS = 0; //Maseter type
        public const int OILINK_TYPE_SLAVE1_DS = 0x0001; //Slave ID 1 
        public const int OILINK_TYPE_SLAVE2_DS = 0x0002; //Slave ID 2
        public const int OILINK_TYPE_SLAVE3_DS = 0x0003; //Slave ID 3
        public const int OILINK_TYPE_SLAVE4_DS = 0x0004; //Slave ID 4
        public const int OILINK_TYPE_SLAVE5_DS = 0x0005; //Slave ID 5
        public const int OILINK_TYPE_SLAVE6_DS = 0x0006; //Slave ID 6
        public const int OILINK_TYPE_SLAVE7_DS = 0x0007; //Slave ID 7
        public const int OILINK_TYPE_SLAVE8_DS = 0x0008; //Slave ID 8
        public const int OILINK_TYPE_SLAVE9_DS = 0x0009; //Slave ID 9
        public const int OILINK_TYPE_SLAVE10_DS = 0x000a; //Slave ID 10
        public const int OILINK_TYPE_SLAVE11_DS = 0x000b; //Slave ID 11
        public const int OILINK_TYPE_SLAVE12_DS = 0x000c; //Slave ID 12
        public const int OILINK_TYPE_SLAVE13_DS = 0x000d; //Slave ID 13
        public const int OILINK_TYPE_SLAVE14_DS = 0x000e; //Slave ID 14
        public const int OILINK_TYPE_SLAVE15_DS = 0x000f; //Slave ID 15      


        //Printer protocol code drop down box index
        public const int PRINTERCODE_ESP_P = 0;
        /// <summary>
        /// Printer codes run from 0 to 6 as list positions. MONOCROME_PRINTING and COLOR_PRINTING
        /// below restart at 0, and so do the paper choices LETTER to ROLL_112, so each group keeps
        /// its own zero.
        /// </summary>
        public const int PRINTERCODE_PC_PR = 1;
        public const int PRINTERCODE_PCL = 2;
        public const int PRINTERCODE_ESC_POS = 3;
        public const int PRINTERCODE_ESC_P8 = 4;
        public const int PRINTERCODE_ESC_P_RASTER = 5;
        public const int PRINTERCODE_PICT_BRIDGE = 6;
        public const int MONOCROME_PRINTING = 0;
        public const int COLOR_PRINTING = 1;
        public const int LETTER = 0;
        public const int A4 = 1;
        public const int ROLL_60 = 2;
        public const int ROLL_112 = 3;
        public const int EXTENSION_MAX_SIZE = 32;
        #endregion

        //Operate the PLC user program WPL35BT-IP upload/download dialog
        public const int DOWNLOAD_PLC_PROGRAM_KEY_CODE = 0xffc2;
        public const int UPLOAD_PLC_PROGRAM_KEY_CODE = 0xffc3;
        // Target-Plc Transfer Setting Dialog-State
        public const int MAIN_INI_COMPONENT = 0x0001;
        public const int OI_SPECIFIC_INI_COMPONENT = 0x0002;
        public const int L5K_FILES_COUNT = 0x0010;

        #region Authentication Type
        /// <summary>
        /// Numbering starts at 1, so 0 is not one of the three authentication types.
        /// </summary>
        public const int AUTHENTICATION_NOT_REQUIRED = 1;
        public const int PROXY_SERVER_AUTHENTICATION_REQUIRED = 2;
        public const int WEB_SERVER_UNIT_AUTHENTICATION_REQUIRED = 3;
        #endregion
        #region port number
        /// <summary>
        /// 2101, like DEFAULT_PORT_NUMBER (2537), lies inside MIN_PORT_NO to MAX_PORT_NO.
        /// </summary>
        public const int DEF_WEB_SERVER_UNIT_PORT_NUMBER = 2101;
        /// <summary>
        /// Equals the number of digits in MAX_PORT_NO (65535).
        /// </summary>
        public const int PORT_NO_LIMIT = 5;
        public const int MIN_PORT_NO = 0;
        /// <summary>
        /// 0 to 65535 is the full range of a 16-bit unsigned TCP or UDP port, with ushort.MaxValue
        /// at the top.
        /// </summary>
        public const int MAX_PORT_NO = 65535;
        #endregion
        #region Starting Logo
        /// <summary>
        /// Names for the start-up logo folder and its files. The bitmap and the PPM image share the
        /// base name "logo" and differ only in extension.
        /// </summary>
        public const string START_LOGO_FLODER = "Logo";
        public const string START_LOGO_INI = "logo.ini";
        public const string START_LOGO_BMP = "logo.bmp";
        public const string START_LOGO_PPM = "logo.ppm";
        public const string START_LOGO_LEFT = "IMG_LEFT";
        public const string START_LOGO_TOP = "IMG_TOP";
        public const string START_LOGO_FILENAME = "#LOGO_FILE_NAME";
        #endregion
        #region Search Device
        /// <summary>
        /// Sixty-four, the same as IPADDRESS_SEARCH_MAX_LENGTH and MAX_READ_DEVICECOUNT, though
        /// none of them is defined from the others.
        /// </summary>
        public const int DEVICE_STRUCT_LIST = 64;
        // Details for unique IP addresses      
        public const int MAX_IP_ADDRESSES_FOR_HOST_IF_NETWORK = 32;
        #endregion
        #region Preferences Constant
        public const string NV4_INI = "NV4.INI";
        public const string NV4PREFERENCES_INI = "NV4PREFERENCES.INI";
        public const string SAMPLE = "Sample";

        /// <summary>
        /// Using this file to save value for DownloadDuringTransfer.
        /// </summary>
        public const string SIMULATORPREFERENCES_INI = "SIMULATORPREFERENCES.INI";
        public const string NV4PREFERENCES_PUBLIC_INI = "NV4PREFERENCES_PUBLIC.INI";
        public const string BACNET_INI = "BACNET.INI";
        /// <summary>
        /// A relative path with no drive and no leading separator, so it has to be joined under a
        /// base folder. Path.Combine inserts the separator between the two parts.
        /// </summary>
        public const string NV4PREFERENCES_PUBLIC_INI_PATH = @"TALVINIA\Automation Organizer V2\WindOI-NV4";
        /// <summary>
        /// COMMA_STR and COMMA hold "," as a string. COMMA_CHAR and CHAR_COMMA hold ',' as a char,
        /// the form String.Split takes as a separator.
        /// </summary>
        public const string COMMA_STR = ",";
        public const char COMMA_CHAR = ',';
        /// <summary>
        /// Splits a key from its value in INI-style lines. For example, "Port
        /// Name=COM1".Split(EQUAL_SIGN_CHAR) gives "Port Name" and "COM1".
        /// </summary>
        public const char EQUAL_SIGN_CHAR = '=';
        public const string PASS_THROUGH_SECTION = "PASSTHROUGH";
        public const string PASS_THROUGH_FUNCTION = "pass_through_function";
        /// <summary>
        /// The section name is all upper case, and PORT_NAME_KEY contains a space, which a lookup
        /// has to keep exactly.
        /// </summary>
        public const string PORT_NAME_SECTION = "COMMUNICATIONSETTINGS";
        public const string PORT_NAME_KEY = "Port Name";
        #endregion
        #region ProjectInformation
        /// <summary>
        /// Picture extensions as comma delimited string
        /// </summary>
        public const string PICTURE_EXTENSIONS = "bmp,jpg,jpeg,jpe,jfif";

        /// <summary>
        /// Upper case and without a dot, unlike RECIPE_FILE_NAME_EXTENSION (".CSV"). Matching a
        /// file ending in ".csv" against either form needs a comparison that ignores case.
        /// </summary>
        public const string RECIPE_EXTENSION = "CSV";
        #endregion

        /// <summary>
        /// The project file extensions. Includes long names for HG3G and below and also for future generations
        /// </summary>
        public const string PROJECT_FILE_EXTENSIONS = "z2g,z3g,zft";

        /// <summary>
        /// A bare extension, in the same dotless style as PROJECT_FILE_EXTENSIONS. Splitting that
        /// list on COMMA_CHAR gives three entries: z2g, z3g and zft.
        /// </summary>
        public const string PLC_USER_PROGRAM_FILE_EXTENSION = "zld";
        #region Recipe File
        /// <summary>
        /// A .NET custom numeric format: '0' places are always written and '#' places only when
        /// needed. So 5 formats as "0005", 12.5 as "0012.5", and 12345 as "12345" with no cut.
        /// Joined with RECIPE_FILE_NAME_PREFIX and RECIPE_FILE_NAME_EXTENSION, recipe 5 would read
        /// "RCP0005.CSV".
        /// </summary>
        public const string RECIPE_FILE_NAME_NO_FORMAT = "0000.##";
        public const string RECIPE_FILE_NAME_PREFIX = "RCP";
        public const string RECIPE_FILE_NAME_EXTENSION = ".CSV";
        public const string RECIPE_TEMPORARY_FOLDER_NAME = "RECIPE";
        #endregion

        #region IP Address
        public const string NVFT1A_INI = "NVFT1A.INI";
        public const string EXHOSTE_INI = "ExHostE.INI";
        public const string IPADDRESS_INI = "IP_Address.ini";
        public const string NVCOLOR_INI = "NVCOLOR.INI";

        public const int MAXIPADDRESS = 256; // Maximum number of IP addreses        
        #endregion
        #region Project data
        /// <summary>
        /// Section and key names for Project.dat. Several contain spaces, such as "DOWNLOAD TO" and
        /// "SET IP ADDRESS", and have to be written exactly when reading or writing.
        /// </summary>
        public const string PROJECT_DAT_PRJ = "PRJ";
        public const string PROJECT_PN = "PN";
        public const string PROJECT_DAT = "Project.dat";
        public const string PROJECT_DAT_COUNT = "COUNT";
        public const string PROJECT_DAT_DOWNLOADTO = "DOWNLOAD TO";
        public const string PROJECT_DAT_SETIPADDRESS = "SET IP ADDRESS";
        public const string PROJECT_DAT_SUBNETMASK = "SUBNETMASK";
        public const string PROJECT_DATDEFAULTGATEWAY = "DEFAULT GATEWAY";
        public const string PRINTSETTING_TAG = "PrintSettings.xml";
        public const string PROJECT_CHANGE_THE_NETWORK_SETTINGS = "CHANGE THE NETWORK SETTINGS";
        public const string PROJECT_DAT_IPADDRESS = "IPADDRESSES";
        public const string PROJECTDAT_PROJECT_CREATETIME_KEY = "CT";
        public const string PROJECTDAT_PROJECT_ACCESSTIME_KEY = "AT";
        #endregion
        #region IPAddress.ini
        /// <summary>
        /// Key names for IP_Address.ini. IPADDRESS_INI_PORTNO is "PortNumber" with no space, while
        /// OLD_PORT_NUMBER_SINGLE_UNIT below is "Port Number", so the two spellings name different
        /// keys.
        /// </summary>
        public const string IPADDRESS_INI_IPADDRESS = "IP Address";
        public const string IPADDRESS_INI_SUBNETMASK = "Subnet Mask";
        public const string IPADDRESS_INI_DEFAULTGATEWAY = "Default Gateway";
        public const string IPADDRESS_INI_PORTNO = "PortNumber";
        public const string IPADDRESS_INI_COMMENT = "Comment";
        /// <summary>
        /// The IPv4 unspecified address. IPAddress.Parse on it gives the same value as
        /// IPAddress.Any.
        /// </summary>
        public const string IPADDRESS_INI_DEFAULTADRESS = "0.0.0.0";
        public const int DEFAULT_PORT_NUMBER = 2537;
        #endregion

        /// <summary>
        /// 52945 lies in the dynamic port range 49152 to 65535, as does IPADDRESS_LOCAL_PORT_NUMBER
        /// (65530).
        /// </summary>
        public const int IPADDRESS_SEARCH_PORT_NUMBER = 52945;
        public const int IPADDRESS_SEARCH_MAX_LENGTH = 64;
        public const int TIMER_INTERVAL = 10;
        public const int IPADDRESS_SEARCH_COMPLETE = 1;        
        public const int IPADDRESS_LOCAL_PORT_NUMBER = 65530;//0xFFFA;
        /// <summary>
        /// Identifier strings ending in "_50". Code that uses them works with the string, not the
        /// constant name, so renaming a constant changes nothing, while editing a string changes
        /// every place that compares with it.
        /// </summary>
        public const string VIDEO_DISPLAY_MOVIE_LIST_ID = "WNV_VIDEO_DISPLAY_MOVIE_LIST_ID_50";
        public const string VIDEO_DISPLAY_MOVIE_LIST_FILE_PATH = "WNV_VIDEO_DISPLAY_MOVIE_LIST_FILE_PATH_50";

        /// <summary>
        /// IPADDRESS_MGR_PORT_NUMBER holds the very same string as TARGETIP_PORT_NUMBER, so a
        /// string comparison cannot tell the two apart.
        /// </summary>
        public const string IPADDRESS_MGR_IPADDRESS = "WNV_IPADDRESSMGR_COLIPADDRESSS_50";
        public const string IPADDRESS_MGR_SUBNETMASK = "WNV_IPADDRESSMGR_COLSUBNETMASK_50";
        public const string IPADDRESS_MGR_DEFAULTGATEWAY = "WNV_IPADDRESSMGR_COLDEFAULTGATEWAY_50";
        public const string IPADDRESS_MGR_PORT_NUMBER = "WNV_TARGETIP_PORT_NUMBER_50";
        public const string IPADDRESS_MGR_COMMENT = "WNV_IPADDRESSMGR_COCOMMENT_50";
        public const string TARGETIP_DOWNLOADTO = "WNV_DOWNLOADTO_50";
        public const string TARGETIP_TARGET_PORT_NUMBER = "WNV_TARGETIP_TARGET_PORT_NUMBER_50";
        public const string TARGETIP_IPADDRESS = "WNV_IPADDRESS_50";
        public const string TARGETIP_SUBNETMASK = "WNV_TARGETIP_SUBNETMASK_50";
        public const string TARGETIP_DEFAULTGATEWAY = "WNV_TARGETIP_DEFAULTGATEWAY_50";
        public const string TARGETIP_PORT_NUMBER = "WNV_TARGETIP_PORT_NUMBER_50";
        public const string COMMON = "Common";
        public const string RUNTIMESYS = "RuntimeSys";
        public const string TARGET_IP_ADDRESS = "TARGET IP ADDRESS";
        public const string ADDRESS_SINGLE_UNIT = "ADDRESS";
        public const string OLD_PORT_NUMBER_SINGLE_UNIT = "Port Number";
        #region Project Details Dialog
        //Project Details Dialog
        public const string PROJECT_DETAILS_FONTEUROPEAN = "WNV_PROJECT_DETAILS_FONTEUROPEAN_50";
        public const string PROJECT_DETAILS_FONTCYRILLIC = "WNV_PROJECT_DETAILS_FONTCYRILLIC_50";
        #endregion

        #region ScreenPrperty Dialog
        /// <summary>
        /// The dialog string has no "_50" suffix, while the three tab strings do. The security
        /// tab's value also leaves out "SCREENPRPERTY", so the values do not all follow the
        /// constant names.
        /// </summary>
        public const string SCREENPRPERTY_DIALOG = "WNV_SCREENPRPERTY_DIALOG";
        public const string SCREENPRPERTY_GENERAL_TAB = "WNV_SCREENPRPERTY_GENERAL_TAB_50";
        public const string SCREENPRPERTY_OPTIONS_TAB = "WNV_SCREENPRPERTY_OPTIONS_TAB_50";
        public const string SCREENPRPERTY_SECURITY_TAB = "WNV_SECURITY_TAB_50";
        #endregion
        #region Font

        /// <summary>
        /// Eight font identifiers, one per character set. PROJECT_DETAILS_FONTEUROPEAN and
        /// PROJECT_DETAILS_FONTCYRILLIC above are separate strings, not aliases of these.
        /// </summary>
        public const string FONTEUROPEAN = "WNV_FONTEUROPEAN_50";
        public const string FONTJAPANESE = "WNV_FONTJAPANESE_50";
        public const string FONTCHINESE = "WNV_FONTCHINESE_50";
        public const string FONTTAIWANESE = "WNV_FONTTAIWANESE_50";
        public const string FONTKOREAN = "WNV_FONTKOREAN_50";
        public const string FONTCENTRALEUROPEAN = "WNV_FONTCENTRALEUROPEAN_50";
        public const string FONTBALTIC = "WNV_FONTBALTIC_50";
        public const string FONTCYRILLIC = "WNV_FONTCYRILLIC_50";
        #endregion

        /// <summary>
        /// Four blink choices and, below, two flash choices. The 1_0 and 0_5 names occur in both
        /// sets as distinct strings.
        /// </summary>
        public const string BLINK_NONE = "WNV_BLINK_NONE_50";
        public const string BLINK_1_0 = "WNV_BLINK_1_0_50";
        public const string BLINK_0_5 = "WNV_BLINK_0_5_50";
        public const string BLINK_BACKLIGHT_OFF = "WNV_BLINK_BACKLIGHT_OFF_50";

        public const string FLASH_1_0 = "WNV_FLASH_1_0_50";
        public const string FLASH_0_5 = "WNV_FLASH_0_5_50";

        /// <summary>
        /// DISPALY_ORDER_NONE's string reads "AS_BASE_SCREEN" rather than "ORDER_NONE". The five
        /// numbered orders match MAX_OERLAYSCREENS (5).
        /// </summary>
        public const string DISPALY_ORDER_NONE = "WNV_DISPALY_AS_BASE_SCREEN_50";
        public const string DISPALY_ORDER_1 = "WNV_DISPALY_ORDER_1_50";
        public const string DISPALY_ORDER_2 = "WNV_DISPALY_ORDER_2_50";
        public const string DISPALY_ORDER_3 = "WNV_DISPALY_ORDER_3_50";
        public const string DISPALY_ORDER_4 = "WNV_DISPALY_ORDER_4_50";
        public const string DISPALY_ORDER_5 = "WNV_DISPALY_ORDER_5_50";
        public const string SECURITY_GROUP = "WNV_SECURITY_GROUP_NONE_50";
        public const int MAX_MSG_GROUP = 16;
        #region Picture Manager Constant
        public const string PICTUREMANAGER_INI = "PICTUREMANAGER.INI";

        /// <summary>
        /// Dotted and lower case. BMP_FILE_EXT and JPG_FILE_EXT repeat PICTURE_EXTENSIONS_BMP and
        /// PICTURE_EXTENSIONS_JPG, while ".png" appears only here and is not in PICTURE_EXTENSIONS.
        /// </summary>
        public const string NMF_FILE_EXT = @".nmf";
        public const string BMP_FILE_EXT = @".bmp";
        public const string JPG_FILE_EXT = @".jpg";
        public const string JPEG_FILE_EXT = ".jpeg";
        public const string PNG_FILE_EXT = ".png";
        public const string LIC = "LIC";
        public const string LIC_VALUE = "e1d5ef";
        public const string CONFIG_PATH = "ConfigPath";
        public const string DAT_FILE_PATH = "DatFilePath";
        public const string SPACE = " ";
        public const string DOUBLE_QUOTATION = "\"";
        #endregion
        public const string SBP_FILE_EXT = @".sbp";
        public const string MODBUS_TCPSERVER = "Modbus/TCP Server";  // do not translate
        public const string OI_LINK_SLAVE = "O/I Link Slave"; // do not translate
        /// <summary>
        /// Byte codes 0, 1 and 2 for none, master and slave. Master is 1 here but 0 in
        /// OILINK_TYPE_MASTER_DS, so the two sets cannot be swapped.
        /// </summary>
        public const byte OILINK_PROTOCOL_NA = 0x00;
        public const byte OILINK_PROTOCOL_MASTER = 0x01;
        public const byte OILINK_PROTOCOL_SLAVE = 0x02;
        public const string WNV_DEVICE_EMPTY_50 = "WNV_DEVICE_EMPTY_50";
        /// <summary>
        /// Byte codes, some with string twins: INTERFACE_NOHOST_STR is "0" and
        /// INTERFACE_HOST_FORETHERNET_STR is "2", the text of the byte beside each. If a byte value
        /// changes, its twin has to change by hand. Serial (1) and other PLC (3) have no string
        /// twin.
        /// </summary>
        public const byte INTERFACE_NOHOST = 0;
        public const string INTERFACE_NOHOST_STR = "0";
        public const byte INTERFACE_HOST_FORSERIAL = 1;
        public const byte INTERFACE_HOST_FORETHERNET = 2;
        public const string INTERFACE_HOST_FORETHERNET_STR = "2";
        public const byte INTERFACE_HOST_FOROTHERPLC = 3;
        /// <summary>
        /// Only 0 and 2 are named here; 1 has no connection-type constant.
        /// </summary>
        public const int CONNECTIONTYPE_MULTIDROP_DISABLE = 0;
        public const int CONNECTIONTYPE_MULTIDROP_ENABLE = 2;
        /// <summary>
        /// 0xFF, that is 255, the largest value a byte can hold.
        /// </summary>
        public const byte DEVICE_NOT_USED = 0xFF;
        /// <summary>
        /// Typed long, unlike the int IDs around it. Comparing it with an int widens the int, so an
        /// int 9 compares equal to it.
        /// </summary>
        public const long USER_COMMUNICATION_SETTINGS_ID = 9;
        public const string PROJECT_NAME = "Project Name"; // Do not translate
        public const string FILE_TYPE = "File Type"; // Do not translate
        public const string OPERATION_LOG_DATA = "Operation Log Data"; // Do not translate
        #region Script Commands
        /// <summary>
        /// Script IDs run from 1 to 32000 inclusive, which stays inside the 16-bit signed range (up
        /// to 32767).
        /// </summary>
        public const int MIN_SCRIPT_ID = 1;
        public const int MAX_SCRIPT_ID = 32000;
        /// <summary>
        /// Taken together, these mean a 5-byte string plus NULL_CHAR_BYTE is 6 bytes. Rounding up
        /// to the next multiple of BYTE_ALIGNMENT (4) gives 8, so two PADDING_BYTE values follow. A
        /// 7-byte string plus its terminator is already 8 and needs no padding.
        /// </summary>
        public const int BYTE_ALIGNMENT = 4;
        public const int NULL_CHAR_BYTE = 1;
        public const Byte TERMINATING_BYTE = 0x00;
        public const Byte PADDING_BYTE = 0x00;
        /// <summary>
        /// Read and write limits are both 64 devices.
        /// </summary>
        public const int MAX_READ_DEVICECOUNT = 64;
        public const int MAX_WRITE_DEVICECOUNT = 64;
        #endregion
        // Default Part Name
        public const string BIT_BUTTON = "WNV_BIT_BUTTON_DEFAULT_PART_NAME_50";
        /// <summary>
        /// Default part names come in two styles. Most are "_50" identifier strings, but
        /// MULTI_STATE_LAMP, MULTI_FUNCTION_BUTTON and MULTI_FUNCTION_COMMAND are short plain
        /// words.
        /// </summary>
        public const string WORD_BUTTON = "WNV_WORD_BUTTON_DEFAULT_PART_NAME_50";
        public const string PRINT_BUTTON = "WNV_PRINT_BUTTON_DEFAULT_PART_NAME_50";
        public const string KEY_BUTTON = "WNV_KEY_BUTTON_DEFAULT_PART_NAME_50";
        public const string MULTI_STATE_LAMP = "MultiLamp";
        public const string WORD_WRITE_COMMAND = "WNV_WORD_WRITE_COMMAND_DEFAULT_PART_NAME_50";
        public const string GOTOSCREEN_BUTTON = "WNV_GOTOSCREEN_BUTTON_DEFAULT_PART_NAME_50";
        public const string GOTOSCREEN_COMMAND = "WNV_GOTOSCREEN_COMMAND_DEFAULT_PART_NAME_50";
        public const string SCRIPT_COMMAND = "WNV_SCRIPT_COMMAND_DEFAULT_PART_NAME_50";
        public const string PICTURE_DISPLAY = "WNV_PICTURE_DISPLAY_DEFAULT_PART_NAME_50";
        public const string PILOT_LAMP = "WNV_PILOT_LAMP_DEFAULT_PART_NAME_50";
        public const string PRINT_COMMAND = "WNV_PRINT_COMMAND_DEFAULT_PART_NAME_50";
        public const string MULTI_FUNCTION_BUTTON = "MultiButton";
        public const string MULTI_FUNCTION_COMMAND = "MultiCommand";
        public const string METER = "WNV_METER_DEFAULT_PART_NAME_50";

        public const int PARTNAME_MAXLENGTH = 20;
        public const int SAMPLING_DATE_MAXLENGTH = 40;
        public const int REGISTRATION_TEXT_LABEL_MAXLENGTH = 3750;
        public const int DEVICE_CONDITION_MAXLENGTH = 1500;
        public const int DEVICE_COMMENT_MAXLENGTH = 80;

        // Default Part Name
        public const string TIMER = "WNV_TIMER_DEFAULT_PART_NAME_50";


        /// <summary>
        /// Read table terminator size
        /// </summary>
        public const int READ_TABLE_TERMINATOR_SIZE = 0x04;


        #region Data Display device types
        /// <summary>
        /// Short type words such as "Word" and "Bit". KEYPAD's string has no "_50" suffix, while
        /// CALENDAR's does.
        /// </summary>
        public const string WORD_DEVICE = "Word";
        public const string BIT_DEVICE = "Bit";
        public const string MESSAGEDISPLAY_DATADISPLAY = "MessageDisplay";
        public const string LINE_CHART = "LineChart";


        public const string MESSAGESWITCHINGDISPLAY_DATADISPLAY = "MessageSwitch";
        public const string KEYPAD = "WNV_KEYPAD_DEFAULT_PART_NAME";
        public const string NUMERICALDISPLAY_DATADISPLAY = "NumDisplay";
        public const string BARCHART = "BarChart";
        public const string CALENDAR = "WNV_CALENDAR_DEFAULT_PART_NAME_50";
        #endregion
        /// <summary>
        /// Maximum length of Message Display and Message Switching messages
        /// </summary>
        public const int MESSAGETEXT_MAXLENGTH = 610;
        public const int DEFAULTPARTTHICKNESS = 1;
        /// <summary>
        /// Fill mark length of history screen.
        /// </summary>
        public const int FILLMARKLENGTH = 3;
        /// <summary>
        /// No of sides of rectangle
        /// </summary>
        public const int RECTANGLESIDES = 4;
        /// <summary>
        /// Column space for Alarm Log, Data Log and Operation Log Display part
        /// </summary>
        public const int ALARMLOGDIS_COLUMNSPACE = 3;

        /// <summary>
        /// Int16.MaxValue is 32767, so coordinates run from DEFAULTMINIMUMXY (0) to 32767, a range
        /// that fits a 16-bit signed field.
        /// </summary>
        public const int DEFAULTMAXIMUMXY = Int16.MaxValue;
        public const float DEFAULTDRAWTHICKNESS = 0.5f;

        public const string CHARACTERINPUT = "ChrInput";
        public const string NUMERICAL_INPUT = "NumInput";
        public const string ALARM_LOG_DISPLAY = "AlarmLogDisplay";
        public const string DATA_LOG_DISPLAY = "DataLogDisplay";
        public const string KEY_COMMAND = "KeyCommand";
        public const string SCRIPT_BUTTON = "ScriptButton";
        /// <summary>
        /// A default part is 40, twice the minimum of 20. DEFAULT_COMMAND_WIDTH_AND_HEIGHT equals
        /// MINIMUMPARTSIZE, so a new command already sits at the minimum size.
        /// </summary>
        public const int MINIMUMPARTSIZE = 20;
        public const int DEFAULT_COMMAND_WIDTH_AND_HEIGHT = 20;
        public const int DEFAULTPARTSIZE = 40;
        public const int DEFAULTMINIMUMXY = 0;
        /// <summary>
        /// Minimum space between bar chart for both Bar Mode and Continuous Mode
        /// </summary>
        public const int MIN_SPACE_BETWEEN_BARS = 0;
        /// <summary>
        /// Maximum space between bar chart for Bar Mode
        /// </summary>
        public const int MAX_SPACE_BETWEEN_BARS = 100;

        #region For Object List
        /// <summary>
        /// Values spelled as handler and method names, such as "btnAuto_Click". Any code that
        /// matches them by text depends on their exact spelling and case.
        /// </summary>
        public const string AUTOBUTTON_CLICK = "btnAuto_Click";
        public const string EDITBUTTON_CLICK = "btnEdit_Click";
        public const string ALARM_LOG = "AlarmLog";
        public const string DATA_LOG = "DataLog";
        public const string OPERATION_LOG = "OperationLog";
        public const string POPUP_SCREEN = "PopupScreen";
        public const string PART_OBJECT = "PartObject";
        public const string OBJECTLIST_DOUBLECLICK = "ObjectListGridView_CellMouseDoubleClick";
        public const string SEARCHWINDOW_DOUBLECLICK = "SearchResultGrid_CellMouseDoubleClick";
        public const string DATALOG_DOUBLECLICK = "dataSettingsDataGridView_CellDoubleClick";
        public const string OBJECTLIST_MONITOR_DEVICE_LIST = "GetMonitorDeviceDataList";
        public const string OBJECTLIST_VALIDATE_TRIGGER_CONDITION = "ValidateTriggerConditionOnOKClickForObjectList";
        public const string LISTVIEW_DOULBLECLICK = "listViewSettings_DoubleClick";
        public const string TEXTID_BUTTONCLICK = "btnTextID_Click";
        #endregion

        /// <summary>
        /// Copy and Paste Part from another Screen
        /// </summary>
        public const int SCREEN_CALMAXSIZE = 1;
        /// <summary>
        /// Clipboard format.
        /// </summary>
        public const string CLIPBOARD_FORMAT = "FORMAT";
        /// <summary>
        /// Position to center by default
        /// </summary>
        public const int COORDINATE_INTERVAL = 20;
        /// <summary>
        /// Title position
        /// </summary>
        public const int POPUPSCREEN_TITLE_POSITION_X = 5;
        public const int POPUPSCREEN_TITLE_POSITION_Y = 2;
        /// <summary>
        /// Maximum Size for Windows Standard Font in the device.
        /// </summary>
        public const int WINDOWS_FONT_HEIGHT_MAGNIFY = 0xFF;
        public const int WINDOWS_FONT_WIDTH_MAGNIFY = 0xFF;

        public const int MAX_MAGNIFICATION_SIZE_FOR_STANDARD_FONT = 0x08;
        /// <summary>
        ///Maximum length of project name  
        /// </summary>
        #region Project constant
        public const int MAX_PROJECT_NAME = 50;
        /// <summary>
        /// Maximum length of user name
        /// </summary>
        public const int MAX_USER_NAME_OR_COMMENT = 40;
        #endregion

        #region FT1A
        /// <summary>
        /// Device type IDs typed short. They compare with int values after widening, so 48 ==
        /// DEVICE_TYPE_ID_MONOCHROME_FT1A holds.
        /// </summary>
        public const short DEVICE_TYPE_ID_MONOCHROME_FT1A = 48;
        public const short DEVICE_TYPE_ID_MONOCHROME_HG2G_5T = 20;
        /// <summary>
        /// 0x100 is 256, one more than a byte can hold, while the parameter and slave limits below
        /// are 0xFF (255). The default and minimum values are all 0.
        /// </summary>
        public const int MAX_NO_OF_OCCURED_DEVICES = 0x100;
        public const int DEFAULT_NO_OF_OCCURED_DEVICES = 0x00;
        public const int MAX_VALUE_OF_PARAMETER123 = 0xff;
        public const int MIN_VALUE_OF_PARAMETER123 = 0x00;
        public const int DEFAULT_MAX_NO_OF_SLAVE_NO = 0xff;
        public const int MIN_NO_OF_SLAVE_NO = 0x00;
        public const string MULTI_DROP_SECTION = "MULTIDROP";
        public const string RADIX_KEY = "RADIX";
        public const string MIN_KEY = "MIN";
        public const string MAX_KEY = "MAX";
        public const string COMMA = ",";
        public const char COLON = ':';
        public const string EQUAL = "=";
        /// <summary>
        /// These bases suit Convert.ToInt32(string, int), which accepts only 2, 8, 10 and 16.
        /// Convert.ToInt32("FF", RADIX_HEX) gives 255, and Convert.ToInt32("17", RADIX_OCTAL) gives
        /// 15.
        /// </summary>
        public const int RADIX_OCTAL = 8;
        public const int RADIX_DECIMAL = 10;
        public const int RADIX_HEX = 16;
        /// <summary>
        /// The standard hexadecimal format specifier, which writes upper-case digits:
        /// 255.ToString("X") gives "FF", and 10 gives "A" with no padding.
        /// </summary>
        public const string RADIX_HEX_FORMAT = "X";
        // PLC_DRIVER_PARAMETER

        #endregion
        public const string PLC_DRIVER_PARAMETER_SECTION = "PLC_DRIVER_PARAMETER";
        /// <summary>
        /// Four numbered keys in one section. The values are the strings "1" and "0", not booleans,
        /// so reading them takes a string comparison or a parse.
        /// </summary>
        public const string PLC_DRIVER_PARAMETER1_KEY = "plc_driver_parameter1";
        public const string PLC_DRIVER_PARAMETER2_KEY = "plc_driver_parameter2";
        public const string PLC_DRIVER_PARAMETER3_KEY = "plc_driver_parameter3";
        public const string PLC_DRIVER_PARAMETER4_KEY = "plc_driver_parameter4";
        public const string PLC_DRIVER_PARAMETER_VALUE_1 = "1";
        public const string PLC_DRIVER_PARAMETER_VALUE_0 = "0";
        public const string INTERFACE_SERVER = "SERVER";
        public const string ALARM_LIST_DISPLAY = "AlarmListDisplay";
        public const string SELECTOR_SWITCH = "SelectorSwitch";
        public const string VIDEO_DISPLAY = "VideoDisplay";
        /// <summary>
        /// Video display numbering starts at 1, and the movie list holds at most 8 rows.
        /// </summary>
        public const int VIDEO_DISPLAY_DEFAULTID = 1;
        public const int VIDEO_DISPLAY_MOVIE_LIST_MAX_ROW_COUNT = 8;
        public const int DEFAULT_ENTITY_ID = 1;
        public const string POTENTIOMETER = "Potentiometer";
        /// <summary>
        /// Each of these folder names begins with a backslash, so it can be appended straight onto
        /// a path that has no trailing separator. Passed to Path.Combine, though, a leading
        /// backslash makes the second part count as rooted, and the first path is dropped.
        /// </summary>
        public const string NVDATA_FOLDER_NAME = @"\NVDATA";
        /// <summary>
        /// A normal string with an escaped backslash, giving the same "\USRDAT" form as the
        /// verbatim strings around it.
        /// </summary>
        public const string FOLDER_NAME = "\\USRDAT";
        public const string RECIPE_FOLDER_NAME = @"\RECIPE";
        public const string PICTURE_FOLDER_NAME = @"\PICTURE";
        public const string SOUND_FOLDER_NAME = @"\SOUND";
        public const string MOVIE_FOLDER_NAME = @"\MOVIE";
        public const string PROJECT_FILE_NAME = "PROJECT";
        /// <summary>
        /// Dotted extensions. ".ZNV" and ".ZNX" are upper case while the rest are lower case, which
        /// matters only where comparisons are case-sensitive.
        /// </summary>
        public const string SCREEN_EXTENSION = ".o2f";
        public const string MESSAGE_FILE_EXTENSION = ".m2f";
        public const string RECIPE_DATA_FILE_EXTENSION = ".f2f";
        public const string PICTURE_EXTENSION_J2F = ".j2f";
        public const string PICTURE_EXTENSION_K2F = ".k2f";
        public const string DRIVER_FILE_EXTENSION = ".g2f";
        public const string FONT_FILE_EXTENSION = ".bin";
        public const string ZNV_FILE_EXTENSION = ".ZNV";
        public const string PROJECT_SETTING_EXTENSION_P2F = ".p2f";
        public const string PROJECT_DATA_EXTENSION_T2F = ".t2f";
        public const string NETWORK_SETTING_EXTENSION_Q2F = ".q2f";
        public const string MQTT_SETTING_EXTENSION_MQT = ".mqt";
        public const string ZNX_FILE_EXTENSION = ".ZNX";
        /// <summary>
        /// Byte offsets written in hex: 0x04 is 4 and 0x8C is 140.
        /// </summary>
        public const int PROJECT_VERSION_INFO_OFFSET = 0x04;
        public const int PROJECT_DETAILS_OFFSET_HGxG = 0x8C;
        public const float MIN_SHADOW_WIDTH_HEIGHT = 1f;
        public const int MAX_BASESCREEN = 3000;
        public const int DEFAULTSPEEDVALUE = 3;
        public const string ALARMFUNCTIONENABLE = "Enable";
        public const float DEFAULTRATIO = 0.0f;
        public const string SECTION_OPEN_PROJECTS = "OPENPROJECTS";
        public const string SECTION_OPEN_PROJECTS_USER = "PROJECTUSERS";
        public const string SECTION_RECOVERY_PROJECTS = "RECOVERYPROJECTS";
        public const string FILE_OPEN_PROJECTS = "OpenProjectsList.txt";
        /// <summary>
        /// The debug name is the release name plus ".vshost", so a check by process name has to
        /// look for both strings.
        /// </summary>
        public const string APPLICATION_PROCESS_NAME = "WINDOI-NV4";
        public const string APPLICATION_PROCESS_NAME_DEBUG = "WINDOI-NV4.vshost";

        /// <summary>
        /// 0xC is 12.
        /// </summary>
        public const int MAX_CHAR_FOR_COMMUNICATION_DRIVER = 0xC;

        /// <summary>
        /// Includes the parentheses, so "Name " + READ_ONLY gives "Name (Read Only)".
        /// </summary>
        public const string READ_ONLY = "(Read Only)";
        public const string WNV_VERSION_INVALID_FILE_50 = "WNV_VERSION_INVALID_FILE_50";
        public const string WNV_VERSION_INVALID_NMF = "WNV_VERSION_INVALID_NMF";
        public const string WNV_VERSION_INVALID_NMF_NAME = "WNV_VERSION_INVALID_NMF_NAME";
        public const int SETTINGS_BIT = 16;
        public const int SETTINGS_VALUE_OR_FIXED_PERIOD = 200;
        public const ushort NO_IMAGE_SETTING = 0;
        /// <summary>
        /// The codes "0" and "1" are held as text, not numbers, so they compare only with strings.
        /// </summary>
        public const string MICROITYPE = @"0";
        public const string EXTERNAL_MEMORY_DEVICE = @"1";
        #region RibbonOption
        /// <summary>
        /// Ribbon panel, bar and button names. Code that uses them works with the string, so each
        /// value has to match the exact name it refers to.
        /// </summary>
        public const string RIBBON_HOME = "ribbonPanelWNVHome";
        public const string RIBBON_CONFIGURATION = "ribbonPanelWNVConfiguration";
        public const string RIBBON_VIEW = "ribbonPanelWNVView";
        public const string RIBBON_FORMAT = "ribbonPanelWNVFormat";
        public const string RIBBON_VIEW_VIEWSCREENS = "ribbonBarViewScreens";
        public const string RIBBON_VIEW_SHOWHIDE = "ribbonBarShowHide";
        public const string RIBBON_VIEW_WORKSPACE = "ribbonBarWorkSpace";
        public const string RIBBON_VIEW_ZOOM = "ribbonBarZoom";
        public const string RIBBON_VIEW_WINDOW = "ribbonBarWindow";
        public const string RIBBON_ONLINE_MONITOR = "ribbonBarMonitor";
        public const string RIBBON_ONLINE_MONITOR_STARTMONITOR = "buttonStartMonitor";
        public const string RIBBON_HOME_PROJECT = "ribBarProjects";
        public const string RIBBON_HOME_PROJECT_CONTAINER = "itemContainer13";
        public const string RIBBON_HOME_PROJECT_CONTAINER_TAG_INFO = "btnTargetInformation";
        public const string RIBBON_ONLINE = "ribbonPanelWNVOnline";
        public const string RIBBON_ONLINE_MICROITAB = "ribbonBarTouchScreen";
        public const string RIBBON_ONLINE_MICROITAB_TAG_INFO = "btnOnlineTarget";
        public const string RIBBON_ONLINE_MICROITAB_CLEAR = "btnOnlineClear";
        public const string RIBBON_ONLINE_TRANSFER_PRO_DATA = "btnOnlineProjectData";
        public const string RIBBON_HOME_PROJECT_DATA = "btnProjectData"; /* Project Data button */
        public const string RIBBON_HOME_PROJECT_COMPARE = "buttonCompare";
        public const string RIBBON_HOME_CLIPBOARD = "ribBarWNVClipboard";
        public const string RIBBON_HOME_SCREEN = "ribBarWNVScreen";
        public const string RIBBON_HOME_DRAWING = "ribBarWNVDrawing";
        public const string RIBBON_HOME_PARTS = "ribBarParts";
        public const string RIBBON_HOME_EDITING = "ribBarEditing";
        public const string RIBBON_HOME_DOWNLOAD = "btnDownload"; /* Download button */
        public const string RIBBON_HOME_EXTERNAL_DEVICE = "btnDownloadMemoryCard";
        public const string RIBBON_HOME_EXTERNAL_DEVICE_WHILE_RUNNING = "btnDownloadMemoryCardRunning";
        public const string RIBBON_ONLINE_DONWLOAD_EXTERNAL_DEVICE = "btnOnlineDownloadMemoryCard";
        public const string RIBBON_ONLINE_DOWNLOAD_EXTERNAL_DEVICE_WHILE_RUNNING = "btnOnlineDownloadMemoryCardRunning";
        public const string RIBBON_HOME_UPLOAD_PROJECT_DATA = "btnWNV3UploadProject";
        public const string RIBBON_HOME_UPLOAD = "btnWNV3Upload";
        public const string RIBBON_ONLINE_UPLOAD = "btnOnlineUpload";
        public const string RIBBON_ONLINE_UPLOAD_PROJECT_DATA = "btnWNV3OnlineUpload";
        /*WNV3 Online upload external device */
        public const string RIBBON_ONLINE_UPLOAD_EXTRENAL_DEVICE = "btnWNV3OnlineUploadMemoryCard";
        /* WNV3 Upload memory card */
        public const string RIBBON_HOME_UPLOAD_EXTERNAL_DEVICE = "btnWNV3UploadMemoryCard";
        public const string RIBBON_ONLINE_TRANSFER = "ribbonBarTransfer";
        #endregion

        public const int OBJ_LIST_COLUMN_HEADER_HEIGHT = 0x02;
        public const string H_SCROLL_BAR = "horizScrollBar";
        public const string SCREEN_WIDTH = "Width";
        public const string SCREEN_HEIGHT = "Height";
        public const string SCREEN_MINWIDTH = "MinWidth";
        public const string SCREEN_MINHEIGHT = "MinHeight";
        public const string LayoutFileNameNV4 = "LayoutWNV4.xml";
        /// <summary>
        /// A prefix placed before a name: "qt_" + "ribbonBarZoom" gives "qt_ribbonBarZoom".
        /// </summary>
        public const string QATPrefix_RibbonBar = "qt_";
        public const string QR_CODE_DISPLAY = "QRCodeDisplay";
    }
}
