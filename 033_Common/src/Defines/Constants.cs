namespace Common.Defines
{
    /// <summary>
    /// Class CONST, Application Constants used throughout the tool
    /// </summary>
    public class CONST
    {
        /// <summary>
        /// This is the name of the operator-panel device tag file.
        /// </summary>
        public const string HMI_DEVICE_TAG_FILE = "HG";
        public const string CONTROL_DEVICE_TAG_FILE = "External Device0";
        public const string TARGET_CONTROL_DEVICE = "FT2J_WNV_CONTROL_DEVICE_50";
        public const string TARGET_FT2J_DISPLAY_FUNCTION = "FT2J_WNV_DISPLAY_FUNCTION_50";
        public const string TARGET_CONTROL_DEVICE_STATION_NUMBER = "0";
        /// <summary>
        /// Bit numbers for increment run from 0 to 15, which is the 16 bits of one word.
        /// </summary>
        public const int MAX_BIT_NUMBER_FOR_INCREMENT = 15;
        public const int MIN_BIT_NUMBER_FOR_INCREMENT = 0;
        public const string F1 = "F1"; 
        public const string F2 = "F2";
        public const string F3 = "F3";
        public const string SYSTEM_STRING = "System.String";
        /// <summary>
        /// A verbatim string in which "" stands for one quote, so the value is a single
        /// double-quote character.
        /// </summary>
        public const string DOUBLE_QUOTATION = @"""";

        /// <summary>
        /// These are static fields rather than const, so they can be changed at run time and each
        /// change is seen by every user of the class.
        /// </summary>
        public static int RowsPerTable = 10000;
        public static int MAX_SIZE_OF_COMMENTBOX = 255;

        //Schema.ini constants
        /// <summary>
        /// public const string SCHEMA_INI = @"\schema.ini",
        /// Constant which holds the schema file path
        /// </summary>
        public const string SCHEMA_INI = @"\schema.ini";

        /// <summary>
        /// public const string COLNAMEHEADER = "ColNameHeader=",
        /// Constant which holds the setting for colNameHeader
        /// </summary>
        public const string COLNAMEHEADER = "ColNameHeader=";

        /// <summary>
        /// public const string FORMAT = "Format=",
        /// Constant which holds the setting for Format
        /// </summary>
        public const string FORMAT = "Format=";

        /// <summary>
        /// public const string MAXSCANROWS = "MaxScanRows=2500",
        /// Constant which holds the setting for MaxScanRows
        /// </summary>
        public const string MAXSCANROWS = "MaxScanRows=2500";

        /// <summary>
        /// public const string CHARACTERSET = "CharacterSet=OEM",
        /// Constant which holds the setting for CharacterSet
        /// </summary>
        public const string CHARACTERSET = "CharacterSet=OEM";

        public const string UTF_16LE = "utf-16le";

        public const char CHAR_QUOTE = '"';

        //Data types 
        public const string BWORD = "BWord";
        public const string DWORD = "DWord";

        //DataGridView Column names        
        public const int GRID_IMAGE_INDEX = 0;
        public const int GRID_BIT_COL_INDEX = 1;
        public const int GRID_DEVICES_INDEX = 2;
        public const int GRID_ALLOC_INDEX = 3;
        public const int GRID_TAG_INDEX = 4;
        public const int GRID_COMMENT_INDEX = 5;
        public const int GRID_USED_INDEX = 6;
        public const int GRID_ALLOWSORT_INDEX = 7;
        public const int GRID_ALLOC_INDEX_FOR_REPLACE = 8;
        public const int GRID_USED_COLOR = 9;
        public const int GRID_DUPLICATE_ALLOCATION_NO_0 = 10;
        public const int GRID_DEVICE_ADDRESS_NO_0 = 11;
        public const int GRID_ALLEN_BRADLEY_ADDRESS = 12;
        

        //Context Menu constants
        public const int CONTEXTMENU_DELETESEPERATOR_INDEX = 5;
        
        //DataTable Column names  
        public const int TABLE_BIT_COL_INDEX = 0;
        public const int TABLE_DEVICES_INDEX = 1;
        public const int TABLE_ALLOC_INDEX = 2;
        public const int TABLE_TAG_INDEX = 3;
        public const int TABLE_COMMENT_INDEX = 4;
        public const int TABLE_USED_INDEX = 5;
        public const int TABLE_ALLOWSORT_INDEX = 6;
        public const int TABLE_ALLOC_INDEX_FOR_REPLACE = 7;
        public const int TABLE_USED_COLOR = 8;
        public const int TABLE_DUPLICATE_ALLOCATION_NO_0 = 9;
        public const int TABLE_DEVICEADDRESS_NO = 10;
        public const int TABLE_ALLEN_BRADLEY_ADDRESS = 11;

        
        public const string DEVICETABLE = "DeviceTable";
        public const string WNVCROSSREFTABLE = "WNV_CROSSREFERENCE";
        public const string LDRCROSSREFTABLE = "LDR_CROSSREFERENCE";
        
        //Constants
        public const string WORD = "Word";
        public const string READONLY = "R";
        public const string KEY ="Key";
        public const string VALUE ="Value";
        public const string DESCRIPTION = "Description";
        public const string TAB_DELIMITER = "\t";
        public const string COMMA_DELIMITER = ",";
        public const string SEMICOL_DELIMITER = ";";
        public const string EQUAL_DELIMITER = "=";
        public const string SPACE_DELIMITER = " ";
        public const char SPACE_DELIMITER_CHAR = ' ';


        /// <summary>
        /// Composite format with two slots. For example, "D" and "Data Register" give "D (Data
        /// Register)".
        /// </summary>
        public const string DEVICE_DISPLAY_TEXT_FORMAT = "{0} ({1})";
        public const string UNALLOCATED_TAG_NAME = "UNALLOCATED_TAG_NAME";

        //Configuration Constants
        public static string TAG = "Tag";
        public static string COMMENT = "Com";
        public static string PORTNO = "PortNo";
        public static string BIT = "Bit";        
        public static string DEVICEADDRESS = "DeviceAddress";
        public static string DEVICEID= "DeviceID";
        public static string USED = "USED"; 
        public static string NAME = "Name";
        public static string DEVICES = "/Devices";
        public static string SIF = ".sif";
        public static string EIF = ".eif";
        public static string TAGRANGEXML = "TagRange.xml";
        public static string CROSSREFERENCE = "CrossReference";
        public static string TYPE = "Type";
        public static string HOST = "Host";
        public const string INVALID_OUT_OF_OPERAND_RANGE = "INVALID_OUT_OF_OPERAND_RANGE";
        
        //Internal Data Registers
        public const string EXTRA_DATA_REGISTER = "D (Extra Data Register)";

        //TCE Grid Settings Constants
        public const string TCEGRIDDETTINGS = "TCEGRIDDETTINGS";
        public const string ADDRESSCCOLWIDTH = "ADDRESSCOLWIDTH";
        public const string COMMENTCOLWIDTH = "COMMENTCOLWIDTH";
        public const string TAGCOLWIDTH = "TAGCOLWIDTH";
        public const string USEDCOLWIDTH = "USEDCOLWIDTH";
        public const string SHOWTAGNAME = "SHOWTAGNAME";
        public const string SHOWCOMMENT = "SHOWCOMMENT";
        public const string TCEONTOP = "TCEONTOP";

        // TCE.ini - Configuration file for TCE Tool
        public const string TCE_INI = "TCE.ini";

        // TCEPREFERENCE.ini - Configuration file for WindO/I-NV cross reference information
        public const string TCE_REFERENCE_INI = "TCEPREFERENCE.ini";

        //Device generation settings constants
        public const string DEVICEGENERATIONSETTINGS = "DEVICEGENERATIONSETTINGS";
        public const string INTERVAL = "INTERVAL";

        // TreeSettings
        public const string TCETREESETTINGS = "TCETREESETTINGS";
        public const string SHOWABDATATYPE = "SHOWABDATATYPE";
        public const string ABTAGWIDTH = "ABTAGWIDTH";
        public const string ABDATATYPEWIDTH = "ABDATATYPEWIDTH";
        public const string ABCOMMENTWIDTH = "ABCOMMENTWIDTH";
        public const string ABUSEDWIDTH = "ABUSEDWIDTH";
        public const string ABATTRIBUTEWIDTH = "ABATTRIBUTEWIDTH";
        public const string HEADERHEIGHT = "HEADERHEIGHT";
        public const string HEADEREDITORHEIGHT = "HEADEREDITORHEIGHT";
        public const string INTERVALCOMBOAUTOHIDE = "INTERVALCOMBOAUTOHIDE";

        // CRW Grid Settings Constants
        public const string CRWGRIDDETTINGS = "CRWGRIDDETTINGS";
        public const string PROGRAMNAMEWIDTH = "PROGRAMNAMEWIDTH";
        public const string RUNGWIDTH = "RUNGWIDTH";
        public const string LINEWIDTH = "LINEWIDTH";
        public const string SYMBOLWIDTH = "SYMBOLWIDTH";
        public const string TAGNAMEWIDTH = "TAGNAMEWIDTH";
        public const string DATATYPEWIDTH = "DATATYPEWIDTH";
        public const string REPEATWIDTH = "REPEATWIDTH";
        public const string COMMENTWIDTH = "COMMENTWIDTH";
        public const string SHOWPROGRAMNAMECOLUMN = "SHOWPROGRAMNAMECOLUMN";
        public const string SHOWRUNGCOULMN = "SHOWRUNGCOULMN";
        public const string SHOWLINECOULMN = "SHOWLINECOULMN";
        public const string SHOWSYMBOLCOULMN = "SHOWSYMBOLCOULMN";
        public const string SHOWTAGNAMECOULMN = "SHOWTAGNAMECOULMN";
        public const string SHOWDATATYPECOULMN = "SHOWDATATYPECOULMN";
        public const string SHOWREPEATCOULMN = "SHOWREPEATCOULMN";
        public const string SHOWCOMMENTCOULMN = "SHOWCOMMENTCOULMN";
        public const string CRWHEADERHEIGHT = "CRWHEADERHEIGHT";

        //TCE Report Settings
        public const string FBDPROGRAMNAMEWIDTH = "FBDPROGRAMNAMEWIDTH";
        public const string FBDBlOCKTYPEWIDTH = "FBDBlOCKTYPEWIDTH";
        public const string FBDDEVICEADDRESSWIDTH = "FBDDEVICEADDRESSWIDTH";
        public const string FBDDATATYPEWIDTH = "FBDDATATYPEWIDTH";
        public const string FBDPARAMETERWIDTH = "FBDPARAMETERWIDTH";
        public const string SHOWFBDPROGRAMNAMECOLUMN = "SHOWFBDPROGRAMNAMECOLUMN";
        public const string SHOWFBDDEVICEADDRESSCOLUMN = "SHOWFBDDEVICEADDRESSCOLUMN";
        public const string SHOWFBDBlOCKTYPECOLUMN = "SHOWFBDBlOCKTYPECOLUMN";
        public const string SHOWFBDDATATYPECOLUMN = "SHOWFBDDATATYPECOLUMN";
        public const string SHOWFBDPARAMETERCOLUMN = "SHOWFBDPARAMETERCOLUMN";

        // KN Grid Settings Constants
        public const string SCREENTYPEWIDTH = "SCREENTYPEWIDTH";
        public const string SCREENNOWIDTH = "SCREENNOWIDTH";
        public const string PARTNAMEWIDTH = "PARTNAMEWIDTH";
        public const string SHOWSCREENTYPECOULMN= "SHOWSCREENTYPECOULMN";
        public const string SHOWSCREENNOCOULMN = "SHOWSCREENNOCOULMN";
        public const string SHOWPARTNAMECOULMN = "SHOWPARTNAMECOULMN";
        
        //Tag range constants
        public const string TAG_COULMN_NAME = "TAG_NAME_0";
        public const string COMMENT_COULMN_NAME = "COMMENT_0";

        //Mutex constants
        public const string TCEMUTEX = "TCE";

        //Allen Bradley Specific
        public const string ALLENBRADLEY = "ALLENBRADLEY";

        //Naming Pattern Format
        public const string IDECPLC = "IDECPLC";

        //Duplicate Allocation Detection
        public const string DEVICEDISPLAY = "DEVICEDISPLAY";

        //OpenNet X TagName file Header
        public const string DISPLAYTYPE = "DISPLAYTYPE";

        //Device Type Filtering
        public const string SINTSTRING = "SINT(STRING)";
        public const string STRINGFAMILY = "StringFamily";
        public const string FamilyType = "FamilyType";
        public const string UserDefinedDataType = "Y";

        //Device Address Column
        public const string DEVICEADDRESS_NO = "DEVICEADDRESS_NO";
        public const string ALLEN_BRADLEY_ADDRESS = "AllenBradleyAddress";

        //Special Internal Device used in FT1A and FC5A
        public const string LKR_DEVICE_STRING = "LKR";
        public const string LK_DEVICE_STRING = "LK";

        //1:N Host
        public const string HOST_1_N_SEPARATOR = ":";
        /// <summary>
        /// Splitting a host value on the ":" separator is expected to give 2 parts. For example,
        /// "1:5" gives "1" and "5".
        /// </summary>
        public const int HOST_1_N_SPLIT_NUMBER = 2; 
        public const string SIF_SECTION_PDDEVICE = "PDDEVICE";
        public const string SIF_SECTION_PLCDEVICE = "PLCDEVICE";
        
        // Value Wrap
        public const string OPENBRACKET = "[";
        public const string CLOSEBRACKET = "]";
        public const string FULLSTOPSYMBOL = ".";

        public const string CROSS_REF_WINDOW = "CrossRefWnd";

        public const string BIT_DOT_SEPERATOR = ".";
        public const string BIT_DASH_SEPERATOR = "-";

        // Invalid Tag Names Regular Expression
        public const string INVALID_TAG_CHARACTER = @"[\s$,#/+*:-]";//Ex: testTag1  or test/ / Tag1 or test$Tag1 etc..
        /// <summary>
        /// This matches one letter followed only by digits, such as A001, which the name marks as
        /// invalid for a tag.
        /// </summary>
        public const string INVALID_TAG_WindLDR_Type = @"^[a-zA-Z]\d+$";//Starting with A Ex: A001 A101 like this etc..
        public const string INVALID_NUMERIC_HEADER = @"^[0-9]";//Tag Starting with integer Ex: 123Input

        /// <summary>
        /// This is the base for hex values. For example, "1F" is 1 * 16 + 15, which is 31.
        /// </summary>
        public const int HEX_GRADUAL = 16;

        public const string SYMBOL_ADDRESS_SEPERATOR = " ";

        public const int BIT_MAX = 15;

        //Control Line Feend Character
        public const string CONTROL_CHARACTER_REGEX = @"[\x00-\x1f]";
        /// <summary>
        /// This leaves out 0x0A (LF) and 0x0D (CR), so line breaks inside text are not treated as
        /// control characters.
        /// </summary>
        public const string CONTROL_CHARACTER_REGEX_EXCEPT_CR_LF = @"[\x00-\x09\x0b-\x0c\x0e-\x1f]"; // Except \r and \n
        public const string LINEFEED_LF = "\n";
        public const string LINEFEED_CR_LF = "\r\n";
        /// <summary>
        /// This is a character class, so it matches a single CR, LF or '|'. It does not match the
        /// two-character CR LF pair.
        /// </summary>
        public const string REGEX_LINEFEED_CR_LF = "[\r|\n]";

        // Double Quote
        public const char QUOTE = '\"';
        /// <summary>
        /// This is two quote characters, the escaped form of one quote inside a quoted field.
        /// </summary>
        public const string DOUBLE_QUOTE = "\"\"";

        // Config.xml
        public const string CONFIG_COLUMN_ID = "ID";
        public const string CONFIG_COLUMN_FILE_NAME = "FileName";
        public const string CONFIG_FILE = "Config.xml";
        public const string FT1A_TOUCH_ANALOG = "FT1ATouchAnalog";
        /// <summary>
        /// Format slot {0} is the base folder and {1} is the file name. For example, "C:\App" and
        /// "Config.xml" give "C:\App\TCE.Config\Cfg\Config.xml".
        /// </summary>
        public const string CONFIG_FILE_PATH_FORMAT = @"{0}\TCE.Config\Cfg\{1}";

        public const string REGEX_KEY_START = @"^";
        public const string REGEX_KEY_END = @"$";
        /// <summary>
        /// Only upper-case hex digits match, so lower-case a to f is rejected unless the regex is
        /// run case-insensitively.
        /// </summary>
        public const string REGEX_HEX = @"[A-F0-9]";
        public const string REGEX_DEC = @"\d";
        public const string REGEX_PLUS = @"+";
        /// <summary>
        /// This matches either '-' or '.', the two bit separators defined above.
        /// </summary>
        public const string REGEX_BIT_SEPERATOR = @"[-\.]";
        public const string REGEX_BIT_DOT_SEPERATOR = @"\.";

        public const char SPACE_CHAR = ' ';

        public const string EXTERNAL_DEVICE = "WNV_HOST_50";

        public const string MICRO_DEVICE = "MICRO/I";

        public const char CHAR_DOT = '.';

        public const string FF_String = "255";
        public const string Bit_String = "BIT";

        public const string INTERNAL_PLC_DEVICE_W = @"W";
        public const string NUMBER_MATCH_EXPRESSION = @"\d+";
        public const string INTERNAL_PLC_DEVICE_D = @"D";
        public const string INTERNAL_PLC_DEVICE_P = @"P";

        /// <summary>
        /// Slot {0} is followed by " 0:0". For example, "X" gives "X 0:0".
        /// </summary>
        public const string ID0_DEVICE_TAG_FILE = @"{0} 0:0";
    }

    //TCE Touch Editor Logic Diagarm Content Identification to enable Logic Diagram option in TCE and WinLDR (HMI, PLC Specification ,Licence)
    public class PLCTYPECONSTANTS
    {
        public const string FT1A = "FT1A";
        public const string FC4A = "FC4A";
        public const string FC5A = "FC5A";
        public const string OPENNET = "OpenNet";
    }

    ///<summary>
    ///Class NVCROSSSECTION: 
    /// This class contains the constant headers that will be used for exporting or importing the cross-reference datatable.
    ///</summary>
    public class NVCROSSSECTION
    {
        public static string SCREENTYPE = "ScreenType";
        public static string SCREENNO = "ScreenNo";
        public static string OBJECTNO = "ObjectNo";
        public static string PARTNAME = "PartName";
        public static string SETTINGNAME = "SettingName";
    }

    ///<summary>
    ///Class LDRCROSSSECTION: 
    /// This class contains the constant headers that will be used for exporting or importing the cross-reference datatable.
    ///</summary>
    public class LDRCROSSSECTION
    {
        public static string PROGRAMID = "PROGRAM_ID";
        public static string PROGRAM = "Program";
        public static string RUNG = "Rung";
        public static string LINE = "Line";
        public static string POS = "Pos";
        public static string SYMBOL = "Symbol";
        public static string OPERAND = "Operand";
        public static string DATATYPE = "Data Type";
        public static string REPEAT = "Repeat";
        public static string COMMENTED = "Commented";
        public static string ONUM = "Onum";
        public static string REPLACE = "Replace";
        public static string POINT = "Point";
        public static string BLOCKTYPE = "blockType";
        public static string PARAMETERNAME = "parameterName";
        public static string FBDPROGRANNAME = "fbdPrgramName";
        public static string FBDDATATYPE = "fbdDataType";
    }

    public class GridIconsState
    {
        public const int NO_BIT = 0;
        public const int BIT = 1;
        public const int COLLAPSE = 2;
        public const int EXPAND = 3;
        public const int INVISIBLE = 4;
    }

    /// <summary>
    /// UsedColorCode: This constant file contains color codes for in use DeviceAddresses in WNV and LDR
    /// </summary>
    public class UsedColorCode
    {
        /// <summary>
        /// These act as bit flags: NV is 1, LDR is 2, and used in both is 1 | 2, which is 3.
        /// </summary>
        public const int NOT_IN_USE = 0;
        public const int USED_IN_LDR = 2;
        public const int USED_IN_NV = 1;
        public const int USED_IN_BOTH = 3;
    }

    /// <summary>
    /// OriginatorConst: This class contains consumers name constant.
    /// </summary>
    public class OriginatorConst
    {
        public const string TCE = "TCE";
        public const string WNV = "WNV";
        public const string WLR = "WLR";
        public const string WCF = "WCF";
    }

    /// <summary>
    /// TCEDeviceTypeFilter: This class contains string for device type filter used in TagRange usercontrol.
    /// </summary>
    public class TCEDeviceTypeFilter
    {
        /// <summary>
        /// ALL : String for filter option WindO/I-NV device access rights
        /// </summary>
        public const string ALL = "ALL";

        /// <summary>
        /// WORD_R : Filter device address display with access rights as 'Word' and 'Read'
        /// </summary>
        public const string WORD_R = "WORD_R";

        /// <summary>
        /// WORD_RW : Filter device address display with access rights as 'Word' and 'Read/Write'
        /// </summary>
        public const string WORD_RW = "WORD_RW";

        /// <summary>
        /// WORD_R_RW : Filter device address display with access rights as 'Word' and 'Read' or 'Word' and 'Read/Write'
        /// </summary>
        public const string WORD_R_RW = "WORD_R_RW";

        /// <summary>
        /// BIT_R : Filter device address display with access rights as 'Bit' and 'Read'
        /// </summary>
        public const string BIT_R = "BIT_R";

        /// <summary>
        /// BIT_RW: Filter device address display with access rights as 'Bit' and 'Read/Write'
        /// </summary>
        public const string BIT_RW = "BIT_RW";

        /// <summary>
        /// BIT_R_RW: Filter device address display with access rights as 'Bit' and 'Read' or 'Bit' and 'Read/Write'
        /// </summary>
        public const string BIT_R_RW = "BIT_R_RW";

        /// <summary>
        /// LKR: Filter device address display with access rights as Local Data Register 
        /// </summary>
        public const string LKR = "LKR";

        /// <summary>
        /// BIT_WORD_RW: Filter device address display with access rights as 'Bit' or 'Word' and 'Read/Write'
        /// </summary>
        public const string BIT_WORD_RW = "BIT_WORD_RW";
    }

    /// <summary>
    /// Class AllenBradleyFormatConst
    /// </summary>
    public class AllenBradleyFormatConst
    {
        /// <summary>
        /// EMPTY_DIGIT_PAD
        /// </summary>
        public const char EMPTY_DIGIT_PAD = '0';

        /// <summary>
        /// DEVICE_TYPE_SECTION: DEVICE TYPE
        /// </summary>
        public const string DEVICE_TYPE_SECTION = "DEVICE TYPE";

        /// <summary>
        /// DEVICE_TYPE_SECTION_ITEMS-Items
        /// </summary>
        public const string DEVICE_TYPE_SECTION_ITEMS = "Items";

        /// <summary>
        /// DEVICE_DISPLAY_SECTION: DEVICE DISPLAY
        /// </summary>
        public const string DEVICE_DISPLAY_SECTION = "DEVICE DISPLAY";

        /// <summary>
        /// DEVICE_DISPLAY_START_TOKEN-[
        /// </summary>
        public const string DEVICE_DISPLAY_START_TOKEN = "[";

        /// <summary>
        /// DEVICE_DISPLAY_MIDDLE_TOKEN-,
        /// </summary>
        public const string DEVICE_DISPLAY_MIDDLE_TOKEN = ",";

        /// <summary>
        /// DEVICE_DISPLAY_END_TOKEN-]
        /// </summary>
        public const string DEVICE_DISPLAY_END_TOKEN = "]";

        /// <summary>
        /// INVALID_ALLOCATION_NO_0-INVALID_ALLOCATION_NO_0
        /// </summary>
        public const string INVALID_ALLOCATION_NO = "INVALID_ALLOCATION_NO_0";

        /// <summary>
        /// TAG_COMMENT_EDITOR_TITLE-Tag & Comment Editor
        /// </summary>
        public const string TAG_COMMENT_EDITOR_TITLE = "TAG_COMMENT_EDITOR_0";
    }

    /// <summary>
    /// Class VelledexFormatConst
    /// </summary>
    public class VelledexFormatConst
    {
        /// <summary>
        /// public constant - ROCProtocolName - ROC Protocol
        /// </summary>
        public const string ROC_PROTOCOL_NAME = "ROC Protocol";

        /// <summary>
        /// public constant - PCMAKERCODE - 27
        /// </summary>
        public const int PCMAKERCODE = 27;

        /// <summary>
        /// public constant - MACHINECODE - 0
        /// </summary>
        public const int MACHINECODE = 0;
    }

    /// <summary>
    /// Class StaticVariables
    /// </summary>
    public static class StaticVariables
    {
        /// <summary>
        /// CURRENT_BIT_SEPERATOR - Default one '.'
        /// </summary>
        public static string CURRENT_BIT_SEPERATOR = @".";

        /// <summary>
        /// TCE_REFERENCE_CONFIG_PATH - WindO/I-NV cross reference configuration file path
        /// </summary>
        public static string TCE_REFERENCE_CONFIG_PATH = string.Empty;
    }

}
