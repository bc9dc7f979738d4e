/*
 * Constant values for script syntax markers, size limits, instruction-table column names, debug
 * pipe and file names, and XML templates for debug settings. The templates hold {0} placeholders
 * for string.Format and insert values as-is, so text containing < or & must be escaped first.
 * Because these are const, each value is copied into every assembly that uses it when that
 * assembly is built, so a change needs those assemblies rebuilt.
 */
using System;

using WindLDR.ScriptManager.Enums;

namespace WindLDR.ScriptManager.ScriptClasses
{
    public class ScriptConstants
    {
        /// <summary>
        /// A line comment runs from COMMENTOUT_MARK to END_MARk. COMMENT_SYMBOL below holds the
        /// same text as a separate constant, so changing one leaves the other unchanged.
        /// </summary>
        public const String COMMENTOUT_MARK = "//";
        public const String END_MARk = "\n";

        /// <summary>
        /// Each keyword is padded by one space on both sides, including the first and the last.
        /// Searching for " asw " therefore finds only that whole word and never the start of "
        /// asword ".
        /// </summary>
        public const String ScriptKeywords = " if else while break return switch case default asword asw asinteger asi " +
                                              "asdoubleword asd aslong asl asbcd4 asb4 asbcd8 asb8 asfloat asf ";

        public const char ScriptDeviceStartIdentifier = '[';
        public const char ScriptDeviceEndIdentifier = ']';

        public const int DefaultScriptNo = 1;
        /// <summary>
        /// These equal the defaults that ScriptFormatOptions sets with its own literals, 20 and
        /// 100. The two are not linked, so a change here does not reach that class.
        /// </summary>
        public const int MaxNoOfLinesInScript = 20;
        public const int MaxNoOfCharsPerLine = 100;
        public const int MaxNoOfWLRScripts = 255;
        public const int MaxNoOfWNVScripts = 32000;

        public const string ScriptInstructionFunctionCol = "Function";
        public const string ScriptInstructionKeyCol = "Key";
        public const string ScriptInstructionCategoryCol = "Category";
        public const string ScriptInstructionDescriptionCol = "Description";
        public const string ScriptInstructionFormatCol = "Format";
        public const string ScriptInstructionDataTypeCol = "DataType";
        public const string ScriptInstructionReturnValueCol = "ReturnValue";
        public const string ScriptInstructionCodeCol = "Code";
        public const string ScriptInstructionMinNoOfParamatersCol = "MinNoOfParamaters";
        public const string ScriptInstructionMaxNoOfParamatersCol = "MaxNoOfParamaters";

        public const string Error_OK = "OK";
        public const string Error_NG = "NG";

        public const string Script_Not_Used = "not used";

        #region ScriptDebug

        /// <summary>
        /// Script Debug Start
        /// </summary>
        public const string SCRIPT_FOLDER = "DEBUGGER\\SCRIPT";//script debug folder

        public const string SCRIPT_DEBUG_ENABLE = "1";//script debug enable flag

        /// <summary>
        /// Script Modified Flag((Attribute Value)
        /// </summary>
        public const string IS_MODIFIED_FLAG = "1";//script is modified flag

        /// <summary>
        /// Script Debug Receive
        /// </summary>
        public const int RECEIVE_BUFFER_SIZE = 10;//Receive buffer size

        public const int RECEIVE_DEBUG_TYPE = 0;//Receive debug type

        public const int RECEIVE_SCRIPT_ID = 1;//Receive script id

        public const int RECEIVE_SPILT_POSITION = 5;//Receive spilt position 

        public const byte SCRIPT_DEBUG_SPILT_SYMBOL = 124;//Script debug spilt symbol 

        public const int RECEIVE_STOP = 6;//Stop receive 

        public const int RECEIVE_START_BYTE = 1;//start line

        /// <summary>
        /// Script Debug Name
        /// </summary>
        public const string SEND_DEBUGGER_PIPE_NAME = "SendDebuggerPipe";//pipe name to send debugger packet

        public const string RECEIVE_DEBUGGER_PIPE_NAME = "ReceiveDebuggerPipe";//pipe name to receive debugger packet

        /// <summary>
        /// Filled with string.Format, so script number 7 gives the file name Script7.BP.
        /// </summary>
        public const string SCRIPT_FILE_NAME = "Script{0}.BP";

        /// <summary>
        /// Script debug xml format
        /// </summary>
        public const string DEBUG_ROOT_XML = "<DebugSettings>{0}</DebugSettings>";

        public const string DEBUG_ENABLE_ELEMENT = "DebugEnable";

        /// <summary>
        /// Each *_ELEMENT name matches the tag written by its *_XML template. For example,
        /// string.Format(DEBUG_ENABLE_XML, SCRIPT_DEBUG_ENABLE) gives
        /// &lt;DebugEnable&gt;1&lt;/DebugEnable&gt;, which a reader finds by DEBUG_ENABLE_ELEMENT.
        /// </summary>
        public const string DEBUG_ENABLE_XML = "<DebugEnable>{0}</DebugEnable>";


        public const string DEBUG_START_POINT_ELEMENT = "DebugStartPoint";

        public const string DEBUG_START_POINT_XML = "<DebugStartPoint>{0}</DebugStartPoint>";


        public const string BREAK_POINT_ELEMENT = "BreakPoint";

        public const string LINE_NUMBER_ELEMENT = "LineNumber";


        public const string START_ELEMENT = "Start";

        /// <summary>
        /// Nests Start inside BreakPoint, so formatting with 3 gives
        /// &lt;BreakPoint&gt;&lt;Start&gt;3&lt;/Start&gt;&lt;/BreakPoint&gt;. A reader needs both
        /// BREAK_POINT_ELEMENT and START_ELEMENT to reach the value.
        /// </summary>
        public const string BREAK_POINT_XML = "<BreakPoint><Start>{0}</Start></BreakPoint>";



        /// <summary>
        /// Script Debug Count
        /// </summary>
        public const int MAX_BREAK_POINT_COUNT = 20;//max break point count

        public const int MAX_DEBUG_ENABLE_COUNT = 16;//max enable debug count

        public const int SCRIPT_DEBUG_BYTE_COUNT = 129;

        public const int SCRIPT_ID_LENGTH = 5;

        #endregion

        public const char CHANGE_LINE_SYMBOL = '\n';//Change line symbol
        public const char TAB_SYMBOL = '\t';//Tab symbol
        public const char SPACE_SYMBOL = ' ';//Space symbol
        public const string COMMENT_SYMBOL = "//";//Comment symbol
        public const char FORWARD_SLASH_SYMBOL = '/';//Forward slash '/' symbol
        public const char BREAK_POINT_SYMBOL = '\a';//Break point symbol
        /// <summary>
        /// Each data-type keyword has a long and a short form, such as asword and asw. All fourteen
        /// also appear in ScriptKeywords, a separate string, so adding a type means editing both.
        /// </summary>
        public const string AS_W = "asw";
        public const string AS_WORD = "asword";
        public const string AS_I = "asi";
        public const string AS_INTEGER = "asinteger";
        public const string AS_D = "asd";
        public const string AS_DOUBLE_WORD = "asdoubleword";
        public const string AS_L = "asl";
        public const string AS_LONG = "aslong";
        public const string AS_B4 = "asb4";
        public const string AS_BCD4B = "asbcd4";
        public const string AS_B8 = "asb8";
        public const string AS_BCD8EB = "asbcd8";
        public const string AS_F = "asf";
        public const string AS_FLOAT32F = "asfloat";
        /// <summary>
        /// The doubled brace is string.Format's escape for a literal brace, so formatting with AS_W
        /// gives "asw {".
        /// </summary>
        public const string DATA_TYPE_SPECIFICATION = "{0} {{";
        public const string LEFT_CURLY_BRACKET = "{";
    }
}
