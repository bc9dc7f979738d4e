namespace WindLDR.ScriptManager.Enums
{
    public enum eDataType
    {
        /// <summary>
        /// Minus one marks an invalid type; the other values run from zero up to fifteen with no
        /// gaps.
        /// </summary>
        E_DT_INVALID_DATATYPE = -1,
        E_DT_BIN16_PLUS = 0,
        E_DT_BIN16_PLUSMINUS = 1,
        E_DT_BIN32_PLUS = 2,
        E_DT_BIN32_PLUSMINUS = 3,
        E_DT_BCD4 = 4,
        E_DT_BCD8 = 5,
        E_DT_FLOAT32 = 6,
        E_DT_BCD4_PLUS = 7,
        E_DT_BCD8_PLUS = 8,
        E_DT_BCD4_PLUSMINUS = 9,
        E_DT_BCD8_PLUSMINUS = 10,
        E_DT_WORD = 11,
        E_DT_INTEGER = 12,
        E_DT_DOUBLE = 13,
        E_DT_LONG = 14,
        E_DT_FLOAT = 15,
        // The script code writer (CCode) maps WORD, INTEGER, DOUBLE, LONG and FLOAT onto the
        // machine types 0 to 3 and 6 and indexes its seven-entry type-byte table with them; BOOL
        // and DMD share the 16- and 32-bit places 4 and 5 with BCD4 and BCD8.
        DT_BOOL = E_DT_BCD4,
        DT_DMD = E_DT_BCD8,
        // The types below get no place of their own in the tables; values follow on from 16.
        DT_BCD = 16,
        DT_TME = 17,
        UINT = 18,
        BOOL = 19,
        CHAR = 20,
        DATE = 21,
        eUNSIGNED_HEX_INT_1Bytes = 22,
        eUNSIGNED_HEX_INT_1Words = 23,
        eUNSIGNED_BIN_FLOAT_4Bytes = 24,
        eSIGNED_INT_1Bytes = 25,
        eSIGNED_INT_1Words = 26,
        // The 64-bit types a tag of the object list can take (unsigned ULINT, signed LINT).
        BIT64 = 27,
        INT64 = 28
    }

    /// <summary>
    /// Minus one marks an invalid address format; the valid formats are zero to two.
    /// </summary>
    public enum eDeviceAddressFormat
    {
        E_INVALID_ADDRESS_FORMAT = -1,
        E_WINDOINV_FORMAT = 0,
        E_PLC_FORMAT = 1,
        E_ABTAG_FORMAT = 2
    }

    /// <summary>
    /// The device filters run from zero up to twelve with no gaps and no invalid member.
    /// </summary>
    public enum eDeviceFilter
    {
        E_ALL_DEVICES = 0,
        E_READ_WORD_DEVICES = 1,
        E_READWRITE_WORD_DEVICES = 2,
        E_READ_BIT_DEVICES = 3,
        E_READWRITE_BIT_DEVICES = 4,
        E_READWRITE_DEVICES = 5,
        E_ALL_BIT_DEVICES = 6,
        E_ALL_WORD_DEVICES = 7,
        E_INTERNALWORD_DEVICES = 8,
        E_READWRITE_HOSTWORD_DEVICES = 9,
        E_READWRITE_INTERNALWORD_DEVICES = 10,
        E_READWRITE_INTERNAL_BIT_WORDWITHBIT_DEVICES = 11,
        E_LKR_DEVICES = 12,
        // Filters of the script compiler, following on from 13.
        NONE = 13,
        ALL = 14,
        All = ALL,
        VALID_DEVICE = 16,
        MODULE = 17,
        NON_MODULE = 18,
        XNY = 19,
        XNYRD = 20,
        WORD = 21,
        WORD_ALL = 22,
        WORD_RW = 23,
        WORD_DEVICE = 24,
        WORD_DWORD_LWORD = 25,
        WORD_OPERAND_ONLY = 26,
        WordConstAndVariable = 27,
        BIT_READ = 28,
        Bit_R = 29,
        Bit_RW = 30,
        Int_R = 31,
        Int_RW = 32,
        Bit_R_Int_R = 33,
        Bit_W_Int_W = 34,
        Bit_RW_Int_RW = 35,
        Any_R = 36,
        Any_W = 37,
        Any_RW = 38,
        BOOL_ALL = 39,
        BOOL_RW = 40,
        BOOL_WORD_ALL = 41,
        BOOL_WORD_RW = 42,
        ASSIGN_BIT = 43,
        ASSIGN_WORD = 44,
        ASSIGN_BIT_WORD = 45,
        CONDITION_ON_BIT = 46,
        CONDITION_OFF_BIT = 47,
        CONDITION_ON_WORD = 48,
        FILTER_DEVICE_WD = 49,
        FILTER_DEVICE_WW_FOR_OFFSET = 50,
        FILTER_UDEVICE_WRITE = 51
    }

    /// <summary>
    /// Word follows bit at one, then BWORD two and DWORD three; the last member, four, gives the
    /// count of valid types.
    /// </summary>
    public enum eDeviceType
    {
        E_INVALID_DEVICETYPE = -1,
        E_DEVICETYPE_BIT = 0,
        E_DEVICETYPE_WORD,
        E_DEVICETYPE_BWORD,
        E_DEVICETYPE_DWORD,
        E_DEVICETYPES,
        // Kinds of device the script compiler tells apart besides bit and word.
        INDIRECT_DEVICE = 5,
        DEVICE_PN = 6
    }

    /// <summary>
    /// Counting begins at one, so zero is not a defined message type.
    /// </summary>
    public enum eErrorMsgType
    {
        eMsgCompilatationStarted = 1,
        eMsgSyntaxErr,
        eMsgLinkErr,
        eMsgCompiled,
        Error,
        Debug
    }

    /// <summary>
    /// Minus one marks an invalid host type; the valid members follow on from zero.
    /// </summary>
    public enum eHostType
    {
        E_INVALID_HOSTTYPE = -1,
        E_HG_HOST_HOSTTYPE = 0,
        E_HG_INTERNAL_HOSTTYPE,
        E_HG_TAG_HOSTTYPE
    }


    /// <summary>
    /// The values are not in order and have gaps, and the anonymous member is set apart at 999, so
    /// the numbers must not be read as a range or used as an index.
    /// </summary>
    public enum eOIType
    {
        E_INVALID_HG = -1,
        E_ANONYMOUS = 999,
        E_HG1B = 3,
        E_HG2A = 2,
        E_HG2C = 6,
        E_HG2F = 13,
        E_HG2FC = 14,
        E_HG2S = 15,
        E_HG2SC = 16,
        E_HG2FVGA = 17,
        E_HG3F = 19,
        E_HG4F = 21,
        E_HG1F = 23,
        E_HG2G = 36,
        E_HG2GTFT = 38,
        E_HG2GET = 40,
        E_HG2GTFTET = 42,
        E_HG2GVGA = 48,
        E_HG3G08 = 52,
        E_HG3GMM = 54,
        E_FT1A = 55,
    }
    /// <summary>
    /// Indicates which instruction to use to write/read offsetted device
    /// </summary>
    public enum eOffSetDevInstr
    {
        /// <summary>
        /// Use LODI instruction to write/read offsetted device
        /// </summary>
        eUseLODI = 0x0,
        /// <summary>
        /// Use STRI instruction to write/read offsetted device
        /// </summary>
        eUseSTRI = 0x1,
        // The other forms of the offset function: no code of its own (NULL, NORMAL, OFFSET,
        // FROM_EXPRESSION, FOR_FUNCTION) or its devices emitted (OFFSETDEV).
        NULL = 0x2,
        NORMAL = 0x3,
        OFFSET = 0x4,
        OFFSETDEV = 0x5,
        FROM_EXPRESSION = 0x6,
        FOR_FUNCTION = 0x7
    }

    /// <summary>
    /// Members are separate bit values (None is 0), so several can be combined in one value.
    /// </summary>
    public enum ScriptLauncher
    {
        None = 0x0,
        WLR = 0x1,
        WNV = 0x2,
        SimulatorFunction = 0x4,
        SimulatorSoftware = 0x8,
        EngineeringSoftware = 0x10,
        MonitorCustom = 0x20,
        CONVERTER = 0x40,
        CDWIN = 0x80,
        TCE = 0x100,
        ACTION = 0x200,
        DataCodeSender = 0x400,
        XGScript = 0x800,
        FOPEN = 0x1000,
        SCRIPT_FUNCTION = 0x2000,
        Micro800 = 0x4000
    }
    /// <summary>
    /// Specifies the type of replacement to be done
    /// </summary>
    public enum ReplaceType
    {
        /// <summary>
        /// finding
        /// </summary>
        Find = 0x0,
        /// <summary>
        /// replacing
        /// </summary>
        Replace = 0x1,
        /// <summary>
        /// replacing all
        /// </summary>
        ReplaceAll = 0x2,
        /// <summary>
        /// cancel replacing
        /// </summary>
        Cancel = 0x3
    }
}
