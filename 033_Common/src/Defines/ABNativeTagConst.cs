/*
 * Shared compile-time constants for reading tag definitions from L5K text and keeping them in an
 * XML document. The L5K part gives section keywords in opening and END_ pairs, the punctuation for
 * properties, dimensions and statement ends, and the regex patterns and length limits for tag
 * names. The XML part gives a starting document with an empty TagInfo root and the node and
 * attribute names used under it. Being const, the values are copied into callers at build time, so
 * dependents must be rebuilt after a change.
 */
namespace Common.Defines
{
    public static class ABNativeTagConst
    {
        #region constant

        //
        // L5K
        //
        public const string DATATYPE_SECTION = "DATATYPE";
        public const string KEY_AB_TAG = "AB_TAG";
        public const string END_DATATYPE_SECTION = "END_DATATYPE";
        public const string CONTROLLER_SECTION = "CONTROLLER";
        public const string END_CONTROLLER_SECTION = "END_CONTROLLER";
        public const string CONTROLLER_FORDISPLAY = "Controller";
        public const string PROGRAM_SECTION = "PROGRAM";
        public const string END_PROGRAM_SECTION = "END_PROGRAM";
        public const string TAG_SECTION = "TAG";
        public const string END_TAG_SECTION = "END_TAG";
        /// <summary>
        /// Each opening keyword has an END_ partner; the parameter and local-tag markers are the
        /// bare words PARAMETERS and LOCAL_TAGS.
        /// </summary>
        public const string ADD_ON_INSTRUCTION_SECTION = "ADD_ON_INSTRUCTION_DEFINITION";
        public const string END_ADD_ON_INSTRUCTION_SECTION = "END_ADD_ON_INSTRUCTION_DEFINITION";
        public const string ADD_ON_INSTRUCTION_PARAMETERS_SECTION = "PARAMETERS";
        public const string END_ADD_ON_INSTRUCTION_PARAMETERS_SECTION = "END_PARAMETERS";
        public const string ADD_ON_INSTRUCTION_LOCAL_TAGS_SECTION = "LOCAL_TAGS";
        public const string END_ADD_ON_INSTRUCTION_LOCAL_TAGS_SECTION = "END_LOCAL_TAGS";

        public const string ALIAS_TAG_FLAG = "OF";
        public const string BOOL = "BOOL";
        public const string BIT = "BIT";
        public const string MEMBER_CUSTOM = "CUSTOM";
        public const string PROPERTY_START_TOKEN = "(";
        public const string PROPERTY_HIDDEN = "Hidden := 1";
        public const string PROPERTY_END_TOKEN = ")";
        public const string DIM_START_TOKEN = "[";
        public const string DIM_MIDDLE_TOKEN = ",";
        /// <summary>
        /// Char form of DIM_MIDDLE_TOKEN for splitting a dimension list, e.g. "2,3,4" splits into
        /// three parts.
        /// </summary>
        public const char DIM_MIDDLE_TOKEN_CHAR = ',';
        public const string DIM_END_TOKEN = "]";
        public const string DIM_ZERO = "0";
        public const string DEFINE_END_TOKEN = ";";
        public const string TAG_SEPERATOR = ".";
        public const string TAG_INFO_VALUE_SEPERATOR = ": ";
        public const char UNDERSCORE = '_';
        public const string DUPLICATE_UNDERSCORE = "__";
        /// <summary>
        /// Matches one ASCII letter, needed because TAGNAME_VALID_REGEX requires at least two
        /// characters, so "A" fails there.
        /// </summary>
        public const string TAGNAME_VALID_REGEX_ONE = @"^[a-zA-Z]$";
        /// <summary>
        /// Also admits dots, commas, colons and brackets inside and a closing ']':
        /// "Program:Main.Arr[1,2]" matches, "Tag." does not.
        /// </summary>
        public const string TAGNAME_VALID_REGEX_MDT = @"^[a-zA-Z_][a-z0-9A-Z_.,:\[\]]*[a-z0-9A-Z\]]$";
        /// <summary>
        /// Matches digit runs split by commas, such as "12" or "1,2,3"; a trailing comma fails,
        /// while "1,,2" still matches.
        /// </summary>
        public const string TAGNAME_VALID_ARRAY_STING_REGEX = @"^([0-9]*,)*[0-9]+$";
        /// <summary>
        /// Start must be a letter or underscore and end a letter or digit, so "_a1" matches while
        /// "a_" and "1a" fail.
        /// </summary>
        public const string TAGNAME_VALID_REGEX = @"^[a-zA-Z_][a-z0-9A-Z_]*[a-z0-9A-Z]$";
        /// <summary>
        /// Matches a single permitted character, for testing input one character at a time; the
        /// module variant adds . , : [ ].
        /// </summary>
        public const string TAGNAME_VALID_INPUT_CHARACTERS = @"([a-z0-9A-Z_])";  //regex
        public const string TAGNAME_VALID_INPUT_CHARACTERS_MODULE = @"([a-z0-9A-Z_.,:\[\]])";  //regex
        /// <summary>
        /// Accepts one to three bracketed numbers: "[5]" and "[2,3,4]" match, "[]" and "[1,2,3,4]"
        /// fail.
        /// </summary>
        public const string TAGNAME_VALID_DIMENSIONS_REX = @"^\[([0-9]+,){0,2}[0-9]+\]$";
        public const int MAX_TAGNAME_LENGTH = 40;
        public const int ONE_DIMENSION = 1;
        public const int TWO_DIMENSION = 2;
        public const int THREE_DIMENSION = 3;
        public const int CONTROLLER_TAGNAME_MAX_LENGTH = 256;
        public const int PROGRAM_TAGNAME_MAX_LENGTH = 248;
        public const int TAGNAME_DIMENSION_MIN = 0;
        public const int TAGNAME_DIMENSION_MAX = 65536;
        public const int TAGNAME_MAX_ID = 65535;
        public const string PROGRAM_TAGNAME_PREFIX = "Program:";

        //
        // XML
        //
        public const string DEFAULT_XMLDOC = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n<TagInfo>\n</TagInfo>";
        /// <summary>
        /// XPath to the Scopes element directly under the TagInfo root that DEFAULT_XMLDOC creates
        /// empty.
        /// </summary>
        public const string NODE_SCOPES_FROM_ROOT = "/TagInfo/Scopes";
        public const string NODE_SCOPES = "Scopes";
        public const string NODE_DATATYPES = "DataTypes";
        public const string NODE_ADDON_INFO = "AddOnInformation";
        public const string NODE_ADDON_PARAMETERS = "Parameters";
        public const string NODE_ADDON_LOCALTAGS = "LocalTags";
        public const string NODE_SCOPE = "Scope";
        public const string NODE_DATATYPE = "DataType";
        public const string ATTRIBUTE_TAG = "Tag";
        public const string ATTRIBUTE_MDT = "IsMDT";
        public const string NODE_SUB_DATATYPE = "SubDataType";
        public const string NODE_DEVICE = "Device";
        public const string NODE_ADD_ON = "AddOn";
        public const string NODE_PARAMETER = "Parameter";
        public const string NODE_LOCALTAG = "LocalTag";
        public const string ATTRIBUTE_NAME = "Name";

        public const int UNREGISTERED_ID = -1;
        public const int PCMAKERCODE = 17;
        public const int MACHINECODE = 6;
        public const string COLUMN_TAGNAME = "TagName";
        public const string COLUMN_DATATYPE = "DataType";
        public const string COLUMN_USED = "Used";
        public const string DEFAULT_DATATYPE = "DINT";

        /// <summary>
        /// The KEY_ERROR_ROW_COUNT_OVER_RANGE message text repeats 1,000,000, so change both
        /// together.
        /// </summary>
        public const long MAX_DISPLAY_TOTAL_ROW_COUNT = 1000000;
        //word
        public const int DATATYPE_16_BIT = 16;
        //dword
        public const int DATATYPE_32_BIT = 32;

        public const int ADD_ON_SPLIT_NUMBER = 3;
        public const int ADD_ON_SPLIT_PARAMETER = 2;

        public const string L5K_TAG_FILE_EXTENSION = ".L5K";

        #endregion constant
    }
}
