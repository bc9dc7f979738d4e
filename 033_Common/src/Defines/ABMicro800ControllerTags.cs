/*
 * Holds constants for controller tags: tag name and dimension syntax with their regular
 * expressions and limits, XML node and attribute names for a TagInfo document, column and cell
 * layouts for CSV and Excel tag files, I/O tag name format strings and system tag names.
 * ABMicro800DataTypes beside it names the data types, and DEFAULT_DATATYPE and
 * MAX_STRING_SIZE_DATA_TYPE are built from it.
 */
using System;

namespace Common.Defines
{
    public static class ABMicro800ControllerTagConst
    {
        public const string CONTROLLER_FORDISPLAY = "Controller";
        public const string MEMBER_CUSTOM = "CUSTOM";
        /// <summary>
        /// These wrap a string size, as in the "STRING(252)" of MAX_STRING_SIZE_DATA_TYPE.
        /// </summary>
        public const string STRING_SIZE_START_TOKEN = "(";
        public const string STRING_SIZE_END_TOKEN = ")";
        public const string DIM_START_TOKEN = "[";
        public const string DIM_MIDDLE_TOKEN = ",";
        public const char DIM_MIDDLE_TOKEN_CHAR = ',';
        public const string DIM_END_TOKEN = "]";
        /// <summary>
        /// The end token followed by the start token, which is the text between two adjacent
        /// groups, as in "[2][3]".
        /// </summary>
        public const string DIM_END_START_TOKEN = "][";
        public const string TAG_SEPERATOR = ".";
        public const char UNDERSCORE = '_';
        /// <summary>
        /// Every SYSTEM_TAG name below begins with this.
        /// </summary>
        public const string DUPLICATE_UNDERSCORE = "__";
        /// <summary>
        /// Accepts exactly one letter: "A" matches, but "_" and "1" do not.
        /// </summary>
        public const string TAGNAME_VALID_REGEX_ONE = "^[a-zA-Z]$";
        /// <summary>
        /// Needs at least two characters, with a letter or '_' first and a letter or digit last.
        /// "A1" and "_x" match; "A_", "1A" and "A" do not, so one-letter names need
        /// TAGNAME_VALID_REGEX_ONE.
        /// </summary>
        public const string TAGNAME_VALID_REGEX = "^[a-zA-Z_][a-z0-9A-Z_]*[a-z0-9A-Z]$";
        /// <summary>
        /// One allowed character in a group, with no anchors, so a match anywhere in a longer
        /// string succeeds.
        /// </summary>
        public const string TAGNAME_VALID_INPUT_CHARACTERS = "([a-z0-9A-Z_])";
        /// <summary>
        /// One to three non-negative integers, comma-separated, inside brackets. "[4]" and
        /// "[2,3,4]" match; "[1,2,3,4]", "[ 2]" and "[]" do not.
        /// </summary>
        public const string TAGNAME_VALID_DIMENSIONS_REX = @"^\[([0-9]+,){0,2}[0-9]+\]$";
        public const int MAX_TAGNAME_LENGTH = 40;
        public const int ONE_DIMENSION = 1;
        public const int TWO_DIMENSION = 2;
        public const int THREE_DIMENSION = 3;
        public const int CONTROLLER_TAGNAME_MAX_LENGTH = 256;
        /// <summary>
        /// Dimension bounds 0 to 65535, the UInt16 range; TAGNAME_MAX_ID has the same top value.
        /// </summary>
        public const int TAGNAME_DIMENSION_MIN = 0;
        public const int TAGNAME_DIMENSION_MAX = 65535;
        public const int TAGNAME_MAX_ID = 65535;

        /// <summary>
        /// An XML declaration and an empty TagInfo root; the FROM_ROOT paths below start at that
        /// root.
        /// </summary>
        public const string DEFAULT_XMLDOC = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n" +
                                             "<TagInfo>\n" +
                                             "</TagInfo>";

        public const string NODE_SCOPES_FROM_ROOT = "/TagInfo/Scopes";
        public const string NODE_CONTROLLER_FROM_ROOT = "/TagInfo/Controller";
        public const string NODE_SCOPES = "Scopes";
        public const string NODE_DATATYPES = "DataTypes";
        public const string NODE_ATTRIBUTE = "Attribute";
        public const string NODE_ISSYSTEMTAG = "IsSystemTag";
        public const string NODE_CONTROLLER = "Controller";
        public const string ATTRIBUTE_ID = "ID";
        public const string ATTRIBUTE_NAME = "Name";
        public const string ATTRIBUTE_SERIES = "Series";
        public const string ATTRIBUTE_DI = "DI";
        public const string ATTRIBUTE_DO = "DO";
        public const string ATTRIBUTE_AI = "AI";
        public const string ATTRIBUTE_AO = "AO";
        public const string ATTRIBUTE_ST = "ST";
        public const string ATTRIBUTE_CO = "CO";

        public const string NODE_PLUGIN_MODULE = "PluginModule";
        public const string NODE_EXPANSION_MODULE = "ExpansionModule";

        public const string NODE_SCOPE = "Scope";
        public const string NODE_DATATYPE = "DataType";
        public const string ATTRIBUTE_TAG = "Tag";
        public const string NODE_SUB_DATATYPE = "SubDataType";
        public const string NODE_DEVICE = "Device";

        /// <summary>
        /// Negative, so it lies outside 0 to TAGNAME_MAX_ID.
        /// </summary>
        public const int UNREGISTERED_ID = -1;

        /// <summary>
        /// Numbering starts at 1, so default(ExpansionSettingsColumn), which is 0, names no member.
        /// </summary>
        public enum ExpansionSettingsColumn
        {
            CONTROLLER = 1,
            PLUGINMODULE = 2,
            EXPANSIONMODULE = 3,
            COLUMN_DEVICE_NAME = 4,
            COLUMN_EXPANSION_MODULES = 5,
            COLUMN_PLUGIN_MODULES = 6,
        }

        /// <summary>
        /// DRAVEVIOFormatConst defines the same names with other values (PCMAKERCODE 30 there, 17 here),
        /// so qualify them with the class name.
        /// </summary>
        public const int PCMAKERCODE = 17;
        public const int MACHINECODE = 7;
        public const string COLUMN_TAGNAME = "TagName";
        public const string COLUMN_DATATYPE = "DataType";
        public const string COLUMN_USED = "Used";
        public const string COLUMN_ATTRIBUTE = "Attribute";
        /// <summary>
        /// Taken from ABMicro800DataTypes, so it reads "DINT" and changes with that constant.
        /// </summary>
        public const string DEFAULT_DATATYPE = ABMicro800DataTypes.ATOMIC_TYPE_DINT;

        public const long MAX_DISPLAY_TOTAL_ROW_COUNT = 100000;

        public const int DATATYPE_16_BIT = 16;
        public const int DATATYPE_32_BIT = 32;
        public const string DDIMENSION_SPLIT = "..";

        /// <summary>
        /// Two spellings of read/write: this one with a slash, ATTRIBUTE_READ_WRITE_IN_TAG_FILE
        /// without.
        /// </summary>
        public const string ATTRIBUTE_READ = "Read";
        public const string ATTRIBUTE_READ_WRITE = "Read/Write";
        public const string ATTRIBUTE_READ_WRITE_IN_TAG_FILE = "ReadWrite";

        public const string CSV_TAG_FILE_EXTENSION = ".CSV";
        public const string EXCEL_TAG_FILE_EXTENSION = ".XLSX";

        /// <summary>
        /// Composite format strings. {0:D2} pads to at least two digits, so string.Format with 3
        /// gives "_IO_EM_DI_03" and with 123 gives "_IO_EM_DI_123".
        /// </summary>
        public const string CONTROLLER_DIGITAL_INPUT_TAG_NAME = "_IO_EM_DI_{0:D2}";
        public const string CONTROLLER_DIGITAL_OUTPUT_TAG_NAME = "_IO_EM_DO_{0:D2}";
        public const string CONTROLLER_ANALOG_INPUT_TAG_NAME = "_IO_EM_AI_{0:D2}";
        public const string CONTROLLER_ANALOG_OUTPUT_TAG_NAME = "_IO_EM_AO_{0:D2}";

        /// <summary>
        /// {0} is inserted as is and {1} is padded: 2 and 5 give "_IO_P2_DI_05".
        /// </summary>
        public const string PLUGIN_MODULE_DIGITAL_INPUT_TAG_NAME = "_IO_P{0}_DI_{1:D2}";
        public const string PLUGIN_MODULE_DIGITAL_OUTPUT_TAG_NAME = "_IO_P{0}_DO_{1:D2}";
        public const string PLUGIN_MODULE_ANALOG_INPUT_TAG_NAME = "_IO_P{0}_AI_{1:D2}";
        public const string PLUGIN_MODULE_ANALOG_OUTPUT_TAG_NAME = "_IO_P{0}_AO_{1:D2}";

        public const string EXPANSION_MODULE_DIGITAL_INPUT_TAG_NAME = "_IO_X{0}_DI_{1:D2}";
        public const string EXPANSION_MODULE_DIGITAL_OUTPUT_TAG_NAME = "_IO_X{0}_DO_{1:D2}";
        public const string EXPANSION_MODULE_ANALOG_INPUT_TAG_NAME = "_IO_X{0}_AI_{1:D2}";
        public const string EXPANSION_MODULE_ANALOG_OUTPUT_TAG_NAME = "_IO_X{0}_AO_{1:D2}";
        /// <summary>
        /// CO and ST use the same letters as ATTRIBUTE_CO and ATTRIBUTE_ST.
        /// </summary>
        public const string EXPANSION_MODULE_CONTROL_TAG_NAME = "_IO_X{0}_CO_{1:D2}";
        public const string EXPANSION_MODULE_STATUS_TAG_NAME = "_IO_X{0}_ST_{1:D2}";

        public const string MODULE_TYPE_DIGITAL = "Digital";
        public const string MODULE_TYPE_ANALOG = "Analog";
        public const int MAX_STRING_SIZE = 252;
        /// <summary>
        /// Reads "STRING(252)". The 252 is written as text, so change it along with
        /// MAX_STRING_SIZE.
        /// </summary>
        public const string MAX_STRING_SIZE_DATA_TYPE = ABMicro800DataTypes.ATOMIC_TYPE_STRING + STRING_SIZE_START_TOKEN + "252" + STRING_SIZE_END_TOKEN;

        /// <summary>
        /// Matches each comma followed by an even number of double quotes up to the end of the
        /// line, that is, each comma outside a quoted field. Splitting a,"b,c",d gives a, "b,c" and
        /// d, with the quotes kept.
        /// </summary>
        public const string REGEX_FOR_SEPARATE_CSV_LINE = ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)";
        /// <summary>
        /// Cell references built from a row number: "A{0}" with 7 gives "A7". The columns used are
        /// A to D and G.
        /// </summary>
        public const string EXCEL_CELL_COLUMN_FOR_TAG_NAME = "A{0}";
        public const string EXCEL_CELL_COLUMN_FOR_DATA_TYPE = "B{0}";
        public const string EXCEL_CELL_COLUMN_FOR_DIMENSION = "C{0}";
        public const string EXCEL_CELL_COLUMN_FOR_STRING_SIZE = "D{0}";
        public const string EXCEL_CELL_COLUMN_FOR_ATTRIBUTE = "G{0}";

        public const string MICRO800_CONTROLLERS_INFO_FILE_NAME = @"\ConfigurationData\Micro800CtonrollerTags\Micro800Controller.xml";
        public const string NODE_CONTROLLERS_ROOT = "Controllers";
        public const string NODE_PLUGIN_MODULES_ROOT = "PluginModules";
        public const string NODE_EXPANSION_MODULES_ROOT = "ExpansionModules";
        public const string ATTRIBUTE_PLUGIN = "Plugin";
        public const string ATTRIBUTE_EXPANSION = "Expansion";
        public const string ATTRIBUTE_TYPE = "Type";
        public const string SEPERATOR_FOR_MODULES = ", ";
        /// <summary>
        /// Every I/O tag name format above begins with this prefix.
        /// </summary>
        public const string INVALID_START_LETTER = "_IO";
        /// <summary>
        /// The placeholder texts include their angle brackets and inner spaces.
        /// </summary>
        public const string PLUGIN_MODULE_EMPTY = "< Empty >";
        public const string EXPANSION_MODULE_AVAILABLE = "< Available >";

        /// <summary>
        /// Header names are wrapped in parentheses.
        /// </summary>
        public const string TAG_FILE_HEADER_NAME = "(Name)";
        public const string TAG_FILE_HEADER_DATA_TYPE = "(DataType)";
        public const string TAG_FILE_HEADER_DIMENSION = "(Dimension)";
        public const string TAG_FILE_HEADER_STRING_SIZE = "(StringSize)";
        public const string TAG_FILE_HEADER_ATTRIBUTE = "(Attribute)";
        public const string SYSTEM_TAG_SYSVA_ABORT_CYCLE = "__SYSVA_ABORT_CYCLE";
        public const string SYSTEM_TAG_SYSVA_CCEXEC = "__SYSVA_CCEXEC";
        public const string SYSTEM_TAG_SYSVA_CYCLECNT = "__SYSVA_CYCLECNT";
        public const string SYSTEM_TAG_SYSVA_CYCLEDATE = "__SYSVA_CYCLEDATE";
        public const string SYSTEM_TAG_SYSVA_FIRST_SCAN = "__SYSVA_FIRST_SCAN";
        public const string SYSTEM_TAG_SYSVA_KVBCERR = "__SYSVA_KVBCERR";
        public const string SYSTEM_TAG_SYSVA_KVBPERR = "__SYSVA_KVBPERR";
        public const string SYSTEM_TAG_SYSVA_MAJ_ERR_HALT = "__SYSVA_MAJ_ERR_HALT";
        public const string SYSTEM_TAG_SYSVA_POWERUP_BIT = "__SYSVA_POWERUP_BIT";
        public const string SYSTEM_TAG_SYSVA_PROJ_INCOMPLETE = "__SYSVA_PROJ_INCOMPLETE";
        public const string SYSTEM_TAG_SYSVA_REMOTE = "__SYSVA_REMOTE";
        public const string SYSTEM_TAG_SYSVA_RESMODE = "__SYSVA_RESMODE";
        public const string SYSTEM_TAG_SYSVA_RESNAME = "__SYSVA_RESNAME";
        public const string SYSTEM_TAG_SYSVA_SCANCNT = "__SYSVA_SCANCNT";
        public const string SYSTEM_TAG_SYSVA_SUSPEND_ID = "__SYSVA_SUSPEND_ID";
        public const string SYSTEM_TAG_SYSVA_TCYCURRENT = "__SYSVA_TCYCURRENT";
        public const string SYSTEM_TAG_SYSVA_TCYCYCTIME = "__SYSVA_TCYCYCTIME";
        public const string SYSTEM_TAG_SYSVA_TCYMAXIMUM = "__SYSVA_TCYMAXIMUM";
        public const string SYSTEM_TAG_SYSVA_TCYOVERFLOW = "__SYSVA_TCYOVERFLOW";
        public const string SYSTEM_TAG_SYSVA_TCYWDG = "__SYSVA_TCYWDG";
        public const string SYSTEM_TAG_SYSVA_USER_DATA_LOST = "__SYSVA_USER_DATA_LOST";
    }

    /// <summary>
    /// Repeats the names and values of BOOL through REAL from ABDataTypes. It adds unsigned,
    /// bit-string, STRING, TIME and DATE names, and keeps the ATOMIC_NOT_SUPPORTED names apart from
    /// the supported ones.
    /// </summary>
    public static class ABMicro800DataTypes
    {
        public const string ATOMIC_TYPE_BOOL = "BOOL";

        public const string ATOMIC_TYPE_SINT = "SINT";
        public const int ATOMIC_TYPE_SINT_MAX_BIT = 7;

        public const string ATOMIC_TYPE_INT = "INT";
        public const int ATOMIC_TYPE_INT_MAX_BIT = 15;

        public const string ATOMIC_TYPE_DINT = "DINT";
        public const int ATOMIC_TYPE_DINT_MAX_BIT = 31;

        public const string ATOMIC_TYPE_REAL = "REAL";

        public const string ATOMIC_TYPE_USINT = "USINT";
        public const int ATOMIC_TYPE_USINT_MAX_BIT = 7;

        public const string ATOMIC_TYPE_UINT = "UINT";
        public const int ATOMIC_TYPE_UINT_MAX_BIT = 15;

        public const string ATOMIC_TYPE_UDINT = "UDINT";

        public const string ATOMIC_TYPE_BYTE = "BYTE";

        public const string ATOMIC_TYPE_WORD = "WORD";

        public const string ATOMIC_TYPE_DWORD = "DWORD";

        /// <summary>
        /// Belongs with ATOMIC_TYPE_UDINT; 31 is one less than 32, as with DINT.
        /// </summary>
        public const int ATOMIC_TYPE_UDINT_MAX_BIT = 31;

        /// <summary>
        /// The same text as ABDataTypes.PDT_TYPE_STRING.
        /// </summary>
        public const string ATOMIC_TYPE_STRING = "STRING";
        public const int ATOMIC_TYPE_STRING_MAX_BIT = 15;

        public const char MEMBER_KEY_VALUE_TOKEN = ':';

        public const string ATOMIC_NOT_SUPPORTED_TYPE_LINT = "LINT";
        public const string ATOMIC_NOT_SUPPORTED_TYPE_ULINT = "ULINT";
        public const string ATOMIC_NOT_SUPPORTED_TYPE_LREAL = "LREAL"; 
        public const string ATOMIC_TYPE_TIME = "TIME";
        public const string ATOMIC_TYPE_DATE = "DATE";
    }
}
