namespace WindLDR.ScriptManager.ScriptCompiler
{
    /// <summary>
    /// Token codes the expression parser (Factor and Level0 to Level10) switches on. They are the
    /// codes CLexAnalyzer returns: number and word tokens, keyword codes, the codes of the
    /// two-character operators, and plain characters for the one-character operators.
    /// </summary>
    public enum ePatternTypes
    {
        DECNUMBER = DefineConstants.TT_INTEGER,
        REALNUMBER = DefineConstants.TT_REAL,
        DEVICE = DefineConstants.TT_WORD,
        BINNUMBER = DefineConstants.TT_HEX,
        HXNUMBER = DefineConstants.TT_HEX,
        STRING = DefineConstants.TT_STRING,

        BIN2BCD = DefineConstants.TT_KW_BIN2BCD,
        BCD2BIN = DefineConstants.TT_KW_BCD2BIN,
        MIN = DefineConstants.TT_KW_MIN,
        MAX = DefineConstants.TT_KW_MAX,
        FLOAT2BIN = DefineConstants.TT_KW_FLOAT2BIN,
        BIN2FLOAT = DefineConstants.TT_KW_BIN2FLOAT,
        OFFSETDEV = DefineConstants.TT_KW_OFFSETDEV,
        SIN = DefineConstants.TT_KW_SIN,
        COS = DefineConstants.TT_KW_COS,
        TAN = DefineConstants.TT_KW_TAN,
        ROOT = DefineConstants.TT_KW_ROOT,
        EXP = DefineConstants.TT_KW_EXP,
        LOGE = DefineConstants.TT_KW_LOGE,
        LOG10 = DefineConstants.TT_KW_LOG10,
        POW = DefineConstants.TT_KW_POW,
        ACOS = DefineConstants.TT_KW_ACOS,
        ASIN = DefineConstants.TT_KW_ASIN,
        ATAN = DefineConstants.TT_KW_ATAN,
        RAD = DefineConstants.TT_KW_RAD,
        DEG = DefineConstants.TT_KW_DEG,
        MEMCMP = DefineConstants.TT_KW_MEMCMP,
        DEC2ASCII = DefineConstants.TT_KW_DEC2ASCII,
        ASCII2DEC = DefineConstants.TT_KW_ASCII2DEC,
        STRLEN = DefineConstants.TT_KW_STRLEN,
        STRSTR = DefineConstants.TT_KW_STRSTR,
        // The lexer has no keyword for these six; their codes follow the last keyword (-90).
        SUBSTR_BIT = -91,
        SUBSTR_BYTE = -92,
        SUBSTR_BYTEREVERSE = -93,
        STROFFSET_BIT = -94,
        STROFFSET_BYTE = -95,
        STROFFSET_BYTEREVERSE = -96,

        LOGICAL_NOT = DefineConstants.TT_NOT,
        GE = DefineConstants.TT_GTE,
        GT = DefineConstants.TT_GT,
        LE = DefineConstants.TT_LTE,
        LT = DefineConstants.TT_LT,
        EQ = DefineConstants.TT_EE,
        NE = DefineConstants.TT_NE,
        LOGICAL_AND = DefineConstants.TT_LA,
        LOGICAL_OR = DefineConstants.TT_LO,
        LEFTSHIFT = DefineConstants.TT_LS,
        RIGHTSHIFT = DefineConstants.TT_RS,
        // No token of the lexer stands for it.
        LOGICAL_XOR = -97,

        NOT = '~',
        ADD = '+',
        MINUS = '-',
        MUL = '*',
        DIV = '/',
        MOD = '%',
        BIT_AND = '&',
        BIT_OR = '|',
        BIT_XOR = '^',
        LEFT_PARAN = '(',
        RIGHT_PARAN = ')',
        SEMICOLON = ';'
    }

    /// <summary>
    /// Token codes of the statement parser (CLexAnalyzer codes).
    /// </summary>
    public static class LEX
    {
        public const int tkIDENTIFIER = DefineConstants.TT_WORD;
        public const int tkASSIGNMENT = DefineConstants.TT_IS;
        public const int tkOFFSETDEV = DefineConstants.TT_KW_OFFSETDEV;
        public const int tkLOGICAL_AND = DefineConstants.TT_LA;
        public const int tkLOGICAL_OR = DefineConstants.TT_LO;
        // The data type designations word, double word and long ("asword", "asdoubleword",
        // "aslong").
        public const int tkLDW = DefineConstants.TT_KW_ASUBIN16W;
        public const int tkLDDW = DefineConstants.TT_KW_ASUBIN32D;
        public const int tkLDLW = DefineConstants.TT_KW_ASBIN32L;
    }

    /// <summary>
    /// Virtual machine instructions of the string and drawing functions; each value indexes
    /// CVirtualMachine's instruction tables.
    /// </summary>
    public enum ECODE
    {
        // Operands pushed as values, and string devices read for the string functions.
        I_OPES = DefineConstants.INSTR_LOD,
        I_RDEV = DefineConstants.INSTR_LODS,
        I_LINE = DefineConstants.INSTR_LINE,
        I_BIF = DefineConstants.INSTR_ASCII2DEC,
        I_STRCUT = DefineConstants.INSTR_STRCUT,
        I_SLEN = DefineConstants.INSTR_STRLEN,
        I_STRCAT = DefineConstants.INSTR_STRCAT,
        I_SSTR = DefineConstants.INSTR_STRSTR
    }

    /// <summary>
    /// Virtual machine instructions of the expression parser.
    /// </summary>
    public enum eInstrOpCode
    {
        // A constant is pushed with LOD.
        NULL = DefineConstants.INSTR_LOD,
        // The bit inversion "~".
        according_to_datatype = DefineConstants.INSTR_NOT,
        LEFTSHIFT = DefineConstants.INSTR_SHALP,
        RIGHTSHIFT = DefineConstants.INSTR_SHARP,
        BITAND = DefineConstants.INSTR_ANDP,
        BITOR = DefineConstants.INSTR_ORP,
        BITXOR = DefineConstants.INSTR_XORP,
        ARITHMETIC_ADD = DefineConstants.INSTR_ADDP,
        ARITHMETIC_SUB = DefineConstants.INSTR_SUBP,
        ARITHMETIC_MUL = DefineConstants.INSTR_MULP,
        ARITHMETIC_DIV = DefineConstants.INSTR_DIVP,
        ARITHMETIC_MOD = DefineConstants.INSTR_MODP,
        // Non-zero when the operands differ; "==" is this followed by LOGICAL_NOT.
        COMPARE_NE = DefineConstants.INSTR_XORP,
        COMPARE_BELOW = DefineConstants.INSTR_UGEQ,
        COMPARE_SIGN_BELOW = DefineConstants.INSTR_SGEQ,
        COMPARE_ABOVE = DefineConstants.INSTR_UGRT,
        COMPARE_SIGN_ABOVE = DefineConstants.INSTR_SGRT,
        // "!": compare with zero.
        LOGICAL_NOT = DefineConstants.INSTR_CMP_PEZ
    }

    /// <summary>
    /// Virtual machine instructions of the logical operators and of the symbol operands.
    /// </summary>
    public enum ASC_CODES
    {
        CODEPUSHDATA = DefineConstants.INSTR_LOD,
        CODEPOP = DefineConstants.INSTR_STR,
        // Emitted twice it turns a value into 0 or 1.
        CODELOGIC = DefineConstants.INSTR_CMP_PEZ,
        // Join two such values for "&&" and for "||".
        CODEPUSHC_1 = DefineConstants.INSTR_ANDP,
        CODEPUSHC_2 = DefineConstants.INSTR_ORP
    }

    /// <summary>
    /// Virtual machine instructions of the memory functions.
    /// </summary>
    public enum eMcode
    {
        e_mcPushConstant = DefineConstants.INSTR_LOD,
        e_mcMemoryCopy = DefineConstants.INSTR_MEMCPY
    }

    /// <summary>
    /// Virtual machine instructions that push and pop a word device.
    /// </summary>
    public enum edef_Instruction
    {
        Instr_PUSH = DefineConstants.INSTR_LOD,
        Instr_POP = DefineConstants.INSTR_STR
    }

    /// <summary>
    /// The instructions CCode sorts by stack effect and operand. Each is a virtual machine
    /// instruction (an index of CVirtualMachine's tables): those that push, pop or leave the
    /// stack alone, with or without a device operand, and the jumps that carry a label.
    /// </summary>
    public enum ByteCodes
    {
        // Push, with a device or constant operand.
        CONSTANT = DefineConstants.INSTR_LOD,
        MOVE_TO_ACCUMULATOR = DefineConstants.INSTR_LODI,
        EXTRA2_CONSTRUCT = DefineConstants.INSTR_LODS,
        CONSTANT_BOOL = DefineConstants.INSTR_LODSI,
        // Pop, with a device operand.
        STORE = DefineConstants.INSTR_STR,
        MOVE_FROM_ACCUMULATOR = DefineConstants.INSTR_STRI,
        ADD_PLACE_HOLDER_FOR_STORE = DefineConstants.INSTR_STRS,
        ADD_PLACE_HOLDER_FOR_BCD_STORE = DefineConstants.INSTR_STRSI,
        // Stack unchanged, with a device operand.
        AND_OR_XOR = DefineConstants.INSTR_REV,
        FORCE_ON = DefineConstants.INSTR_SET,
        WRITE_BIT_TO_STACK = DefineConstants.INSTR_RST,
        COUNTER_INITIAL_VALUE = DefineConstants.INSTR_OFFSET,
        COUNTER_INCREMENT = DefineConstants.INSTR_CNT,
        READ_BIT_FROM_STACK = DefineConstants.INSTR_BITS2BITS,
        // Two operands in, one out.
        AND = DefineConstants.INSTR_ANDP,
        OR = DefineConstants.INSTR_ORP,
        NOT_EQUAL = DefineConstants.INSTR_XORP,
        ADD = DefineConstants.INSTR_ADDP,
        SUB = DefineConstants.INSTR_SUBP,
        MULTIPLY = DefineConstants.INSTR_MULP,
        DIVIDE = DefineConstants.INSTR_DIVP,
        JMP_NAND = DefineConstants.INSTR_MODP,
        EQUAL = DefineConstants.INSTR_CMP_PEQ,
        LESSER_THAN = DefineConstants.INSTR_UGEQ,
        LESSER_THAN_EQUAL_TO = DefineConstants.INSTR_SGEQ,
        GREATER_THAN = DefineConstants.INSTR_UGRT,
        GREATER_THAN_EQUAL_TO = DefineConstants.INSTR_SGRT,
        EXTRA1_CONSTRUCT = DefineConstants.INSTR_SHALP,
        JMP_BOOL_GROUPING = DefineConstants.INSTR_SHARP,
        NOT = DefineConstants.INSTR_NOT,
        RET_BOOL = DefineConstants.INSTR_ROTLP,
        RET = DefineConstants.INSTR_END,
        // The jumps that take the condition off the stack.
        JMP_COMPARE_NOT_EQUAL = DefineConstants.INSTR_BF,
        JMP_COMPARE_EQUAL = DefineConstants.INSTR_BT,
        // The jump, and the label it goes to: the label's own entry fixes its position.
        JMP_NE = DefineConstants.INSTR_JMP,
        JMP = DefineConstants.INSTR_LABEL,
        // No instruction of the machine stands for these; their codes follow the last one (68).
        JMP_C = 69,
        NOP = 70,
        SET_STACK_POINTER = 71,
        DI = 72,
        EI = 73,
        INTERRUPT = 74
    }

    /// <summary>
    /// Error kinds of the statement compiler. The value is the message form ThrowError gives it
    /// (DefineConstants.SET_*): "{0} expected", the plain "ERROR: {0}", and so on.
    /// </summary>
    public static class CError
    {
        public const int CERR_SYNTAX_ERROR = DefineConstants.SET_EXPECTED;
        public const int CERR_INV_VARIABLE = DefineConstants.SET_GENERAL;
        public const int CERR_INVALID_ARGUMENT = DefineConstants.SET_ERROR;
        public const int CERR_INVALID_NUMBER_OF_PARAMETER = DefineConstants.SET_ERROR;
    }

    /// <summary>
    /// Error kinds of the assignment and symbol checks (message forms as CError).
    /// </summary>
    public static class CMP_ERRORS
    {
        public const int INVALID_IDENTIFIER = DefineConstants.SET_GENERAL;
        public const int INVALID_VARIABLE = DefineConstants.SET_GENERAL;
        public const int TYPE_EXPECTED = DefineConstants.SET_EXPECTED;
        public const int INVALID_DEVICE = DefineConstants.SET_ERROR;
        public const int INVALID_ASSIGNMENT = DefineConstants.SET_ERROR;
        public const int UNDECLARED_VARIABLE = DefineConstants.SET_ERROR;
        public const int STACK_SIZE_OVERFLOW = DefineConstants.SET_ERROR;
    }

    /// <summary>
    /// Error kinds of the built-in functions (message forms as CError).
    /// </summary>
    public enum E_COMPILERERROR
    {
        ERROR_SYNTAX = DefineConstants.SET_EXPECTED,
        ERROR_INVALID_DEVICE = DefineConstants.SET_ERROR
    }

    /// <summary>
    /// Warning kinds of the built-in functions.
    /// </summary>
    public enum E_WARNING
    {
        WARNING_INVALID_DEVICE = DefineConstants.SET_WARNING,
        WARNING_FUNCTION_PARAMS = DefineConstants.SET_WARNING
    }

    /// <summary>
    /// Error kinds of the expression parser (message forms as CError).
    /// </summary>
    public enum ERROR_IDS
    {
        ERR_INVALID_SYNTAX = DefineConstants.SET_GENERAL,
        ERR_TOKEN_EXPECTED = DefineConstants.SET_EXPECTED,
        ERR_TYPE_MISMATCH = DefineConstants.SET_ERROR,
        ERR_INVALID_INSTRUCTION = DefineConstants.SET_ERROR,
        ERR_SIGNED_PERATION = DefineConstants.SET_ERROR
    }

    /// <summary>
    /// Error kinds of the memory functions (message forms as CError).
    /// </summary>
    public enum eErrorId
    {
        e_errCanNotRecognize = DefineConstants.SET_ERROR,
        e_errWordFuncMismatch = DefineConstants.SET_ERROR,
        e_errUndeclaredIdentifier = DefineConstants.SET_ERROR
    }

    /// <summary>
    /// Result of the device checks: 1 valid, 0 not.
    /// </summary>
    public enum eIsValid
    {
        eInValid = 0,
        eValid = 1
    }

    public enum eNumericValues
    {
        ZERO = 0,
        ONE = 1
    }

    /// <summary>
    /// ExprInfo.m_nAtribLValue: an assignable device, a value, or an offset device that the
    /// offset function has already pushed (3, which the callers test for).
    /// </summary>
    public static class EXPR_ATRIB_LVALUE
    {
        public const int LVALUE = 1;
        public const int RVALUE = 2;
        public const int OFFDEV = 3;
    }

    /// <summary>
    /// Further ExprInfo.m_nAtribLValue marks.
    /// </summary>
    public enum ATTRIB_ENUM
    {
        // Set by the offset function after it has pushed its devices, as OFFDEV.
        ATT_FUNC_WD_WW = EXPR_ATRIB_LVALUE.OFFDEV
    }

    public enum AttributeType
    {
        // The destination device of a function is written: an assignable device.
        eWriteAttr = EXPR_ATRIB_LVALUE.LVALUE
    }

    public enum eAttribLValue
    {
        eMemoryCopyFunctionType = 4
    }

    /// <summary>
    /// ExprInfo.m_nAtribTip kinds besides the stack entry types (DefineConstants.ET_*, 1 to 4).
    /// </summary>
    public static class EXPR_ATRIB_TIP
    {
        public const int BIT = 5;
        public const int WORD = 6;
        public const int LGC_EXPR = 7;
        public const int MOD_EXPR = 8;
        public const int RTC_EXPR = 9;
        public const int LIN_TIMER_WORD = 10;
        public const int LIN_COUNTER_WORD = 11;
    }

    /// <summary>
    /// Symbol classes of the expression parser (Symbol.m_nClass).
    /// </summary>
    public static class CPR_CLASS
    {
        public const int CPR_CONST = 2;
        public const int CPR_ICONST = 3;
        public const int CPR_UCONST = 7;
        public const int CPR_VAR = 8;
        public const int CPR_LCONST = 10;
        // A device operand: the class RetreaveSymbol gives bracketed, '@' and TRUEFLAG names.
        public const int CPR_VELLEDEX_DEVICE = DefineConstants.CT_CONST;
    }

    /// <summary>
    /// Symbol classes of the memory functions (Symbol.m_nClass).
    /// </summary>
    public enum eClass
    {
        eLabel = 1,
        eInt = 2,
        eSwitch = 3,
        eNumber = 4,
        eTempVariable = 5
    }

    /// <summary>
    /// The instruction for a string device given through an offset: load string, indirect.
    /// </summary>
    public static class eDataInstructionType
    {
        public const int SINT = DefineConstants.INSTR_LODSI;
    }

    /// <summary>
    /// Instruction for the offset device of a data type designation; no code is emitted for it
    /// there (the OFFSET form).
    /// </summary>
    public static class ERROR_STRING
    {
        public const int BIT = 0;
    }

    /// <summary>
    /// Device filters handed to the device check by name (ToString).
    /// </summary>
    public enum eFILTER_TYPE
    {
        ALL,
        WORD_R_RW,
        WORD_RW
    }

    public enum eFilterType
    {
        WORD_R,
        WORD_RW,
        BIT_R_RW
    }

    /// <summary>
    /// Digit range of a temporary device number ("@1").
    /// </summary>
    public enum eASCIICheck
    {
        e_DIGIT_BEGIN = '0',
        e_DIGIT_END = '9'
    }

    /// <summary>
    /// Range of temporary device numbers: the panel's and the micro controller's.
    /// </summary>
    public enum eDevIntMax
    {
        e_WNVDevIntMax = DefineConstants.WNV_TEMPORARY_DEVICE_RANGE - 1,
        e_M800DevIntMax = DefineConstants.WLR_TEMPORARY_DEVICE_RANGE - 1
    }

    public enum eDevIntMin
    {
        e_DevIntMin = 0
    }

    /// <summary>
    /// Keyword codes whose text length GetKeyWordLength gives (the instruction numbers of the
    /// functions).
    /// </summary>
    public enum E_KEYWORD
    {
        KEYWORD_MEMCPY = DefineConstants.INSTR_MEMCPY,
        KEYWORD_DEC2ASCII = DefineConstants.INSTR_DEC2ASCII
    }

    /// <summary>
    /// Byte length of the last step of a built-in function call (its instruction: two opcode
    /// bytes, the type byte and a zero byte) for the script debugger.
    /// </summary>
    public static class ScriptSupport
    {
        public const int TD_BLOCK = 2;
        public const int Run_Only = TD_BLOCK + 2;
    }

    public enum RDV_Config_Validations
    {
        LINE_WIDTH_ONE = 1,
        LINE_WIDTH_TWO = 2,
        LINE_WIDTH_THREE = 3,
        LINE_WIDTH_FIVE = 5
    }
}
