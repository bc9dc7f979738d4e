namespace PropertySheetManager
{
    /// <summary>
    /// Cursor IDs of the instructions that the property sheets name and that CursorTypes does not
    /// list (the ones it lists are read from CursorTypes). No cursor ID of the ladder editor is
    /// written for them anywhere, so their values are assumed, numbered from 5001.
    /// </summary>
    public enum EnumCursorType
    {
        YIComment = 5001,
        YOComment = 5002,
        BRACKET_TO_STEP5_RUNG_Temp = 5003,
        YICoil = 5004,
        YOCoil = 5005,
        ROUTE = 5006,
        FAIS = 5007,
        NO_OPERAND_HIGHSPEED_COMPARISON_RESULT_MONITORING = 5008,
        NO_OPERAND_HIGHSPEED_COMPARISON_MATCH_DISCREPANCY__MONITORING = 5009,
        NO_OPERAND_HIGHSPEED_COMPARISON_BETWEEN_MATCA_RESULT_MONITOR = 5010,
        NO_OPER_INTERVAL_TIMER_START = 5011,
        NO_OPER_INTERVAL_TIMER_STOP = 5012,
        PID_OUT = 5013,
        PID_CLEAR = 5014,
        FPR = 5015,
        TPR = 5016,
        PID_MANAMAUTO = 5017,
        HiSpeedWhenAlarmCoil = 5018,
        PID_TLLINIT = 5019,
        PID_TLLEXECUTE = 5020,
        PID_DATAEXCHANGE = 5021,
        PID_SELECTALARMOUTPUTALARM = 5022,
        PID_SELECTALARMOUTPUTNORMAL = 5023,
        PID_SELECTDATACHANGEALARM = 5024,
        PID_OPERATION_STOP = 5025,
        PID_OPERATION_START = 5026,
        PID_RESET_HOLD = 5027,
        PID_HOLD = 5028,
        PID_RESET = 5029,
        PID_RETURN = 5030,
        PID_HOME_POSITION_RETURN = 5031,
        LD = 5032,
        LDI = 5033,
        AND = 5034,
        ANI = 5035,
        OR = 5036,
        ORI = 5037,
        PT = 5038,
        MC = 5039,
        DF = 5040,
        BC = 5041,
        CJ = 5042,
        PLS = 5043,
        CALL = 5044,
        EMOV = 5045,
        SRCH = 5046,
        FOR = 5047,
        NEXT = 5048,
        CCD = 5049,
        RISE = 5050,
        FALL = 5051,
        CJP = 5052,
        XCH = 5053,
        CHK = 5054,
        REN = 5055,
        ERC = 5056,
        LRC = 5057,
        MEF = 5058,
        MEP = 5059,
        DFALL = 5060,
        EDT = 5061,
        HCMP = 5062,
        M_OP = 5063,
        SFT = 5064,
        XCSS = 5065,
        XCSN = 5066,
        XCST = 5067,
        ALLEQ = 5068,
        NALL_EQ = 5069,
        LSFLD = 5070,
        LSFLT = 5071,
        ANDN = 5072,
        ORN = 5073,
        NANDN = 5074,
        NORN = 5075,
        NANDL = 5076,
        NORL = 5077,
        PMML = 5078,
        MAX_MIN = 5079,
        BCD = 5080,
        INV = 5081,
        LIMIT = 5082,
        BAND = 5083,
        BOR = 5084,
        SHR = 5085,
        SHL = 5086,
        DSW = 5087,
        EXT = 5088,
        WTOB = 5089,
        BTOW = 5090,
        UNI = 5091,
        DIS = 5092,
        WTOL = 5093,
        LTOB = 5094,
        LTOW = 5095,
        WSUM = 5096,
        BSUM = 5097,
        LSUM = 5098,
        EQV = 5099,
        MTTIM_A = 5100,
        MAIL = 5101,
        ERMR = 5102,
        ERMW = 5103,
        CMND = 5104,
        PMW = 5105,
        PMR = 5106,
        SEC = 5107,
        JPCMV = 5108,
        HiSpeedFrequencyMeasurement = 5109,
        HiSpeedWhenComperision = 5110,
        XYF_S = 5111,
        CBRSWC = 5112,
        CBRSET = 5113,
        CBSCH = 5114,
        CBWSWC = 5115,
        CBWSET = 5116,
        CBWCH = 5117,
        SSEEK = 5118,
        TBL = 5119,
        WDT = 5120,
        EIO = 5121,
        DUTY = 5122,
        DTML_5 = 5123,
        UDCNT1 = 5124,
    }

    /// <summary>
    /// Cursor IDs of the instructions the operand sheets tell apart by their operand layout, for
    /// those CursorTypes does not list; assumed values, numbered from 5201.
    /// </summary>
    public enum InstructionCommand
    {
        ThreeInputTableRead = 5201,
        ThreeInputTableWrite = 5202,
        BCDToBIN = 5203,
        BINToBCD = 5204,
        BinarySearch = 5205,
        Modulo = 5206,
        Time = 5207,
        AND = 5208,
        OR = 5209,
        NAND = 5210,
        NOR = 5211,
        XOR = 5212,
        SignBIN = 5213,
        SHL = 5214,
        SHR = 5215,
        ROL = 5216,
        ROR = 5217,
        EQ_2 = 5218,
        Output = 5219,
        Counter2 = 5220,
        Timer2 = 5221,
    }

    /// <summary>
    /// Cursor IDs of the special instructions that the special instruction sheet names and that
    /// CursorTypes does not list; assumed values, numbered from 5301.
    /// </summary>
    public enum EnumInstructionName
    {
        CAN1RW = 5301,
        ENCO8 = 5302,
        ENCO16 = 5303,
        ENCO32 = 5304,
        PLUSE = 5305,
        PTOsp = 5306,
        MovR = 5307,
    }

    /// <summary>
    /// Cursor IDs of the NSET variants; assumed values.
    /// </summary>
    public enum EnumFasInstructions
    {
        D_NSET = 5401,
        BLK_NSET = 5402,
    }

    /// <summary>
    /// Cursor IDs of the timer instructions whose sheet reads the timing settings; assumed values.
    /// </summary>
    public enum EnumPropertyInstructions
    {
        WeeklyTiming = 5501,
        DateTiming = 5502,
    }

    /// <summary>
    /// Cursor IDs of the data transfer instructions of the XYFS sheet; assumed values.
    /// </summary>
    public enum CommandConstants
    {
        XFER = 5601,
        XFERBLOCK = 5602,
    }

    /// <summary>
    /// Cursor IDs of the logging and CWRD/CWWT instructions; assumed values.
    /// </summary>
    public static class ComponentConstants
    {
        public enum INST_CONSTANT
        {
            INSTRUCTION_TYPE_0_DFLG_ON = 5701,
            INSTRUCTION_TYPE_0_DFLG_OFF = 5702,
            INSTRUCTION_TYPE_14_CWRD_CWWT = 5703,
        }
    }

    /// <summary>
    /// The main controller's commands that a property sheet asks for through its
    /// DelUpdateSpecialInstructionRung delegate (MainController.ExcuteFileMenuCommand): 2024 edits
    /// the selected special instruction in its dialog, 10012 opens the script manager and hands back
    /// the number picked.
    /// </summary>
    public enum CursorType
    {
        SPECIAL_INSTRUCTION_PIECE = 2024,
        SPECIAL_INSTRUCTION_ETC_PIECE = 10012,
    }

    /// <summary>
    /// The dialog tab that command 2024 opens the special instruction's dialog on.
    /// </summary>
    public enum SpecialInstructionPiece
    {
        TAP_PLUS_1 = 1,
        TAP_PLUS_2 = 2,
    }

    /// <summary>
    /// Property IDs, resource IDs and default captions of the XYFS sheet's rows, in the form the
    /// other sheets write them inline ("TagName_" + index, "DataType", GetMLString("S1_0", "S1")).
    /// </summary>
    public static class LDRConstants
    {
        public const string TAG_NAME = "TagName";
        public const string DEVICE_ADDRESS = "DeviceAddress";
        public const string COMMENT = "Comment";
        public const string DATA_TYPE = "DataType";
        public const string TYPE = "Type";
        public const string NUM_OF_SOURCE = "NumOfSource";
        public const string POINT = "Point";
        public const string UNDERSCORE = "_";
        public const string BLANK_SPACE = " ";
        public const string TAG_NAME_0 = "TAG_NAME_0";
        public const string TAG_NAME_STR = "Tag Name";
        public const string ADDRESS_0 = "ADDRESS_0";
        public const string ADDRESS_STR = "Address";
        public const string COMMENT_0 = "COMMENT_0";
        public const string COMMENT_STR = "Comment";
        public const string TYPE_0 = "TYPE_0";
        public const string TYPE_STR = "Type";
        public const string DATA_TYPE_STR = "Data Type";
        public const string NUM_POINTS = "Num Of Points";
    }

    /// <summary>
    /// The tag validator's result for an address that is valid (ValidateAllocationNumberByPLCRange
    /// returns 0 then).
    /// </summary>
    public enum EnumTagValidationError
    {
        SUCCESS = 0,
    }

    /// <summary>
    /// Error codes HelperFunctions.ShowError shows: 1 is an invalid operand.
    /// </summary>
    public enum EnumAddOperataionResult
    {
        INVALID_ALLOCATION_NUMBER = 1,
    }

    /// <summary>
    /// Error codes HelperFunctions.ShowError shows: 3 is an operand out of range.
    /// </summary>
    public enum AddressErrorCode
    {
        OUT_OF_RANGE = 3,
    }

    /// <summary>
    /// Error codes HelperFunctions.ShowError shows, passed as they are: 22 is a folder name with
    /// characters that are not allowed.
    /// </summary>
    public static class EnumErrorCollection
    {
        public const int Invalid_Folder_Tagname = 22;
    }

    /// <summary>
    /// The special instruction sheet passes this as its operand count to the base sheet before it
    /// sets the count from the instruction; assumed 4, the most rows that sheet maps (CAN1RW).
    /// </summary>
    public static class MLResourceIDs
    {
        public const int ResourceSpecialInstructionsPropertySheet = 4;
    }
}
