/*
 * Enumerations shared by the function-block diagram editor: operating modes and time units for
 * block properties, selection kinds, grid and resize-handle styles, block type codes and
 * text-object comparison modes. Several enums mix implicit and explicit values and define aliases,
 * so members can share a number. Where that happens, Enum.ToString and Enum.GetName may return
 * either name for the value. Inserting a member can also shift implicit values onto numbers
 * already taken.
 */
using System;

namespace FBD.CommonEnumerations
{
   
    /// <summary>
    /// it is used in Property Window for Supression Type combo box.
    /// </summary>
    public enum OperationMode1 { _Quantity = 1, _Time/*2*/, _Continuous = 0,
        /// <summary>
        /// _Time takes 2 by following _Quantity = 1, so IntervalMode and _Time are the same value.
        /// </summary>
        IntervalMode = 2,
        ONOFFMode = 3, };
    /// <summary>
    /// Operation mode enum for dialog run mode as input _Input=0 and as Time _Time=1
    /// </summary>
    public enum OperationModeEnum { _Input, _Time/*1*/,
        /// <summary>
        /// Values are 0, 1 and 2 in declaration order.
        /// </summary>
        RetriggerableTiming, };
    public enum OperationModeEnumForRPULS { _OnePulse, _Continuous/*1*/ };

    /// <summary>
    /// The first four members here and in TimeUnitEnum have the same order, so casting between them
    /// keeps the meaning for 0 to 3. TimeUnitEnum's _1min (4) has no counterpart here.
    /// </summary>
    public enum TimeUnit1 { _1sec, _100msec/*1*/, _10msec/*2*/, _1msec/*3*/ };
    /// <summary>
    /// Time Unit enum for Supression time _100sec=0,_100ms=1,_10ms=2,_1ms=3
    /// It is used in Property Grid to which SetTiming function is Called.
    /// </summary>
    public enum TimeUnitEnum { _1sec, _100ms/*1*/, _10ms/*2*/, _1ms/*3*/, _1min/*4*/ };

    // an enum which could be given to Entity selection Function to mention different types of selection event.
    public enum EnumEntitySelectionCriteria
    {
        /// <summary>
        /// -1 lies outside the selection kinds, so it can stand for an unset criterion.
        /// </summary>
        Undefined = -1,
        SelectEntity = 0,
        SelectMultipleEntity = 1,
        SelectCircuit = 2,
        SelectAll = 3,
        SelectForPropertyUpdation = 4,
        CrossReferenceSelection = 5,
        JumpToFunctionBlock = 6,
        /// <summary>
        /// Aliases: Complete and SpecificFunctionBlock equal JumpToFunctionBlock (6), and
        /// FunctionBlock equals SelectForPropertyUpdation (4). A switch may list only one name per
        /// value.
        /// </summary>
        Complete = JumpToFunctionBlock,
        FunctionBlock = SelectForPropertyUpdation,
        SpecificFunctionBlock = JumpToFunctionBlock,
        /// <summary>
        /// 7 to 9 are unused.
        /// </summary>
        TextObject = 10,

    }
    public enum GridStyle { Plane = 0, Dot, Line }
    /// <summary>
    /// enum for rectangle side circles 
    /// </summary>
    public enum SizableRectThumbs { UpMiddle = 0, LeftMiddle, LeftBottom, LeftUp, RightUp, RightMiddle, RightBottom, BottomMiddle,None };

    [Serializable]
    public enum FBType 
    {
        /// <summary>
        /// LINE through TRUTHTABLE take the implicit values 3 to 13 after OUTPUT = 2, and NOT is
        /// set to 14. A member inserted before TRUTHTABLE would push it to 14 and clash with NOT.
        /// </summary>
        PLUG=100,SOCKET=101,NONE=0,INPUT=1,OUTPUT=2,LINE,AND,NAND,OR,NOR,XOR,XNOR,CUD,SOTU,SOTD,TRUTHTABLE,DLOG=1302,DTrace=1303,NOT=14,DTIM=17,ALT=60,
        ANALOGINPUT=15, STTG=16,MSG=1307,SPULS=61,HSC=80,RPULS=62,RSFF=22,SFR=30,TIMOU=25,TIMOD=26,CNT=64,TIMU=27,TIMD=28,TIMCU=29,RAMP=1243,
        ZRN=1244,SCRPT=1301,RCMP=90,CMP=91,ARAMP =1306, PULS = 1241,PWM=1242,HOURMETER=24,YEARTIMER=1304,WEEKTIMER=1305,
        /// <summary>
        /// SFRT (1011), SPIR (1012) and InternalRelay (1013) form a separate block in the 1000s.
        /// </summary>
        SPIR=1012,SFRT=1011,InternalRelay=1013,  // same is handled in Intialise_CurrentBox Function of FBEntity Class
        // Block types the FBD code names but this FBD does not create.
        MovBlock=2001, TimerUpBlock=2002, TimerDwnBlock=2003, CounterUpBlock=2004, CounterDwnBlock=2005, CmpBlock=2006,
        Dif=2007, DYNAMIC_AND=2008, DYNAMIC_OR=2009, Decoder=2010, OperandBlock=2011, OperandBlockBit=2012,
        FastOperandBlock=2013, BLK_BOXBOTTOM=2014, BLK_BOXLEFT=2015, BLK_BOXRIGHT=2016, BLK_BOXTOP=2017,
        BLK_CROSS_WIRE=2018, BLK_DOWN_WIRE=2019, BLK_UP_WIRE=2020, BLK_WIREUPWARDS=2021, BLK_WIREDOWNWARDS=2022,
        Scop=2023, Dopes=2024, Loard=2025, Lxorrd=2026, Landrd=2027, Hlt=2028, Lnor=2029, Lnand=2030, Lxor=2031,
        Lxnor=2032, Land=2033, Leq=2034, Lgt=2035, Lge=2036, Llt=2037, Lle=2038, Lne=2039, Usr401=2040, Usr404=2041,
        Brml=2042, Brml3=2043, ISFUNCTION=2044, ISSET=2045, ISLATCH=2046, ISRESET=2047, ISOUTPUT=2048, ISINPUT=2049,
        ISPID=2050, HOST=2051, ISSTOPWATCH=2052, ISIMPORTLOG=2053, ISIMPORTARCHIVE=2054, GENERIC_COMPARE=2055,
        SCRIPT_START=2056, EMAIL=2057, EMAIL_CUSTOM=2058, GENERIC_ACTION=2059, OUTPUTCFB=2060, OUTPUTCTFB=2061,
        OUTPUTCTSTATUSFB=2062, OUTPUTCTAIFB=2063, OUTPUTTFB=2064, OUTPUTFB=2065, SpecialFunctions=2066,
        FBC_SpecialFunctions=2067, WordShift=2068, DataConvert=2069, TypeConvert=2070, DataSplit=2071, TimerFBC=2072,
        FBD_SHIFTRIGHT=2073, FBD_SHIFTLEFT=2074, FBD_SHIFTROTATERIGHT=2075, FBD_SHIFTROTATELEFT=2076, FBD_BITSHIFT=2077,
        FBD_TOGGLE_CONTACT=2078, FBD_DOWNTIMER=2079, FBD_OFFDELAY=2080, FBD_ONDELAY=2081, FBD_UPTIMER=2082,
        FBD_TIMER_DATATYPE=2083, FBD_TIMER_USERADD=2084, FBD_COUNTER_USERADD=2085, FBD_COUNTER=2086,
        FBD_IP_ADDRESS_CONSTANT=2087, FBD_CONSTANT=2088, FBD_IP_ADDRESS_CONSTANT_EXT=2089, EthernetSend=2090,
        Repeat=2091, OnDelayTimer=2092, WatchdogTimer=2093, HighSpeedCounterComparison=2094, CalendarTimer=2095,
        RevisedTask=2096, StopWatch=2097, DataSearchCompare=2098, DataGeneration=2099, MailSend=2100,
        OffDelayTimer=2101, ModbusRead=2102, ModbusWrite=2103, NetworkRead=2104, NetworkWrite=2105, EmailSend=2106,
        /// <summary>
        /// 2109 is skipped. The numbering resumes at 2110 and, apart from 2132 and 2146, runs on to
        /// 2152.
        /// </summary>
        Timer=2107, Counter=2108, FBTypeRetentiveParallelCounter=2110,
        UpDownCounterWithDataRegister=2111,
        OneShot_Timer = 2112,
        OneShot_Down_Timer = 2113,
        PLUG_BLOCK = 2114,
        SOCKET_BLOCK = 2115,
        Accumulative_Timer = 2116,
        BIT = 2117,
        BOOLEAN = 2118,
        BmmFunctionBlock = 2119,
        BoolFunctionBlock = 2120,
        COMMENT_CIRCUIT_BLOCK = 2121,
        COMMENT_FB = 2122,
        CommentRect = 2123,
        DIGITAL_INPUT = 2124,
        Down_Counter = 2125,
        Down_Timer = 2126,
        ExtendedConstContact = 2127,
        FBNull = 2128,
        FBPlug = 2129,
        FBPlugSocket = 2130,
        FREQUENCYMEASURE = 2131,
        /// <summary>
        /// Alias of SOCKET (101), not a new code; 2132 is unused.
        /// </summary>
        FinishBlock = SOCKET,
        InputDevice = 2133,
        InputRegister = 2134,
        InputRegisterDecimal = 2135,
        InputRelayDecimal = 2136,
        OUT = 2137,
        OUTN = 2138,
        OnOffFunctionBlock = 2139,
        OutputDevice = 2140,
        QUICKLINK_BLOCK = 2141,
        ResetInstruction = 2142,
        Retentive_Timer = 2143,
        RisingPulse = 2144,
        SetInstruction = 2145,
        /// <summary>
        /// Alias of PLUG (100), not a new code; 2146 is unused.
        /// </summary>
        StartBlock = PLUG,
        Up_Counter = 2147,
        Up_Down_Counter = 2148,
        Up_Timer = 2149,
        UseScript = 2150,
        VARIABLE_DATA = 2151,
        tagMenmonic = 2152,
    }               
    
    /// <summary>
    /// All 0, Location 1, Text 2.
    /// </summary>
    public enum TextObjectCompareCondition { All = 0,Location,Text }
};
