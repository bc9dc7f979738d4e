using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WindOINV3.CDC
{
    #region Communication Center
    /// <summary>
    /// Enum to support each Serial Communication Types (Fixed  - Serial 1 or 2 Serial 3)
    /// </summary>
    public enum eCommunicationInterfaceType
    {
        /// <summary>
        /// Values from 0 to 15 are explicit, so members can be moved without any value changing.
        /// </summary>
        E_COMM_INTERFACE_INVALID = -1,

        E_COMM_INTERFACE_OI_LINK = 0,

        E_COMM_INTERFACE_SERIAL_1 = 1,

        E_COMM_INTERFACE_SERIAL_2 = 2,

        E_COMM_INTERFACE_SERIAL_3 = 3,

        E_COMM_INTERFACE_USB = 4,

        E_COMM_INTERFACE_ETHERNET = 5,

        E_COMM_INTERFACE_PARALLEL = 6,

        E_COMM_INTERFACE_USB1 = 7,

        E_COMM_INTERFACE_ETHERNET_PROTOCOL1 = 8,

        E_COMM_INTERFACE_ETHERNET_PROTOCOL2 = 9,

        E_COMM_INTERFACE_ETHERNET_PROTOCOL3 = 10,

        E_COMM_INTERFACE_ETHERNET_PROTOCOL4 = 11,

        E_COMM_INTERFACE_ETHERNET_PROTOCOL5 = 12,

        E_COMM_INTERFACE_ETHERNET_PROTOCOL6 = 13,

        E_COMM_INTERFACE_ETHERNET_PROTOCOL7 = 14,

        E_COMM_INTERFACE_WIFI = 15,
        BarcodeHost1,
        BarcodeHost2,
        BarcodeHost3,
        CDP,
        COM4,
        CommonInterface,
        DVI,
        DisConnection,
        EthernetPrimary,
        EthernetSecondary,
        Ethernet_CH1,
        Ethernet_CH2,
        Ethernet_EX,
        FT_E_THERNET_PROGRAM_PORT,
        HDMI,
        Master_OILink,
        NotUsed,
        OILink1,
        OILink2,
        OILink3,
        OtherEthernetHost1,
        OtherSerialHost1,
        OtherSerialHost2,
        OtherSerialHost3,
        Printer,
        Serial0,
        Serial4,
        SerialPrint,
        USB2,
        USBHost1,
        USBHost2,
        USB_A,
        USB_B,
        USB_Type_A,
        USB_Type_B,
        USER_DEFINE_CI_EXT_ETHERNET_TCP_P1,
        USER_DEFINE_CI_EXT_ETHERNET_TCP_P2,
        USER_DEFINE_CI_EXT_ETHERNET_TCP_P3,
        USER_DEFINE_CI_INTERNAL_ETH,
        USER_DEFINE_CI_MEMORYLINK,
        USER_DEFINE_CI_MODBUS_MASTER,
        USER_DEFINE_CI_MODBUS_SLAVE,
        VGA,
        LocalRS232,
        LocalRS485,
        Local422,
        LocalUSB,
        LocalEthernet,
        BuiltInHostStationRS485,
        BuiltInOILinkRS485,
    };
    #endregion

    #region Others
    /// <summary>
    /// Enum to support each Connection Speed
    /// </summary>
    public enum eConnectSpeed
    {
        /// <summary>
        /// Each Description string is a key, "cboItem." plus a name, not the text shown. The shown
        /// text is looked up from this key.
        /// </summary>
        [Description("cboItem.E_10_MBPS")]
        E_10_MBPS = 0,
        [Description("cboItem.E_10_100MBPS")]
        E_10_100MBPS,
        AUTO,
        CHANGED,
        DEFAULT,
        Defaults,
        FastAutoNegotion,
        HALF_DUPLEX_10,
        NA,
        eSpeed10,
        eSpeed100
    }
    /// <summary>
    /// Enum to support Control Types
    /// </summary>
    public enum eControlType
    {
        E_INVALID_CONTROL = -1,

        E_SPINCONTROL = 0,

        E_CHECKBOX = 1,

        E_COMBOBOX = 2,

        E_TAGFILE = 3,

        E_TEXTBOX = 4,

        E_LABEL = 5,
        Combo,
        NumericUpDown,
        SpinBox
    }

    /// <summary>
    /// The values differ from the members of the same name in eCoordinateConverisonType, so convert
    /// by name or by a mapping table, not by a cast.
    /// </summary>
    public enum eConversionOption
    {
        E_INVALID_CONVERSION = -1,
        E_NO_CONVERSION = 0,
        E_ZOOMING_CONVERSION,
        NO_CONVERTION,
        ZOOM_CONVERTION,
        Zoom
    }

    /// <summary>
    /// E_NO_CONVERSION and E_ZOOMING_CONVERSION also appear in eConversionOption, with the values 0
    /// and 1. Here they are 1 and 3, so a plain int cast between the two enums gives the wrong
    /// member.
    /// </summary>
    public enum eCoordinateConverisonType
    {
        /// <summary>
        /// Unlike most enums in this file, the invalid value here is 0, which is also the default
        /// of an uninitialised field.
        /// </summary>
        E_INVALID_COORD_CONVERSION = 0,

        E_NO_CONVERSION = 1,

        E_CENTERING_CONVERSION = 2,

        E_ZOOMING_CONVERSION,
        SVGAToWideXGA,
        VGAToXGAOrXGTOrWV,
        XGAToWVOrXGT
    }
    /// <summary>
    /// Copy settings to data values/device
    /// </summary>
    public enum eCopyDataValue
    {
        E_INVALID_COPY_VALUE = -1,

        E_COPY_DATA_VALUE = 0,

        E_COPY_DATA_DEVICE,
        CONSTANT,
        UseDevice,
        VARIABLE
    }

    /// <summary>
    /// Copy range settings to data values/device 
    /// </summary>
    public enum eCopyRangeValue
    {
        E_COPY_INVALID_RANGE = -1,

        E_COPY_RANGE_VALUE = 0,

        E_COPY_RANGE_SPECIFY_VALUE_DEVICE,
        Device,
        DeviceValue,
        RANGE_SETTING_CONSTANT,
        RANGE_SETTING_VARIABAL,
        UseDevice
    }
    /// <summary>
    /// Copy start point settings
    /// </summary>
    public enum eCopyStartingPoint
    {
        E_INVALID_COPY_SETTING = -1,

        E_LATEST_POINT = 0,

        E_OLDEST_POINT = 1,

        E_SPECIFY_VALUE_DEVICE = 2,
        DEVICE,
        Newest,
        NewestData,
        NextPoint,
        OldestData,
        PointToBeAllocatedAfterCurrentTime,
        PointToBeAllocatedEvery10Minute,
        SpecifyByValue,
        SpecifyByValueOfDevice,
        UseDevice
    }
    /// <summary>
    /// Copy trigger condition settings
    /// </summary>
    public enum eCopyTriggerCondition
    {
        E_INVALID_TRIGGER_CONDN = -1,

        E_TRIGER_ALWAYS = 0,

        E_TRIGER_DEVICE = 1,
        Copy,
        DeviceStateChanged,
        TRIGGER_ON__REISNG_EDGE,
        UseDevice
    }

    /// <summary>
    /// Values run from 0 to 5. E_IVALID_COUNTRY_CODE is -1.
    /// </summary>
    public enum eCountryCode
    {
        E_IVALID_COUNTRY_CODE = -1,

        //Enum to support All languages
        E_ENGLISH = 0,

        //Enum to support only Japanese language.
        E_JAPANESE = 1,

        //Enum to support Western European
        E_EUROPE = 2,

        E_CHINESE = 3,

        E_TAIWANESE = 4,

        E_KOREAN = 5,
        CHINA,
        COUNTRY_CODE_JAPAN,
        US,
        United_States_Of_America
    }

    public enum eCrossReference
    {
        E_CROSS_REFERENCE_DEVICE_ADDRESS_ONLY,
        E_CROSS_REFERENCE_SCREEN_NO,
        E_CROSS_REFERENCE_PART_NAME,

    };

    public enum eCurrentMode
    {
        E_MODE_NOT_SET = -1,
        E_BASIC_MODE = 0,
        E_ADVANCED_MODE = 1,
        ADJUST_MODE,
        ALL,
        CURRENT_MODE_NORMAL,
        CURRENT_TIME,
        DEFAULT,
        DEVICE_MODE,
        DRAW,
        DialogMode,
        EX_CREATE,
        Edit,
        Extended,
        FIXED,
        INFORMATION_DISPLAY,
        LIBRARY_MODE,
        LadderMode,
        MAX,
        Min,
        ModeAlwaysShow = E_ADVANCED_MODE,
        ModeOnlyShow = E_BASIC_MODE,
        Monitor = Min + 3,
        None,
        NV4AND,
        NoMode,
        OBJECT_PLACEMENT,
        OFF,
        OFF_LINE,
        ONLY_VARIABLEMESSAGE,
        ON_LINE,
        Operate,
        PICTURE,
        PendingModify,
        QnA,
        Reference,
        RunMode,
        Runtime = E_ADVANCED_MODE,
        SAMEASSET = RunMode + 2,
        SU_RUN_MODE,
        TIME_OF_CLOCK,
        TouchTest,
        Trigger,
        V40Mode = E_ADVANCED_MODE,
        V51Mode = E_BASIC_MODE,
        WindowOpen = Trigger + 3,
        Word
    }

    public enum eCursor
    {
        E_INVALID_CURSOR = -1,

        E_CURSOR_DRAG_DROP = 0,

        E_CURSOR_ELLIPSE,

        E_CURSOR_HAND,

        E_CURSOR_HAND_HOLD,

        E_CURSOR_NO_DRAG_DROP,

        E_CURSOR_PICTURE,

        E_CURSOR_POLY_RESIZE,

        E_CURSOR_PENCIL,

        E_CURSOR_RESHAPE,

        E_CURSOR_TEXT,
    }

    /// <summary>
    /// Enum to support DHCP Server Settings
    /// </summary>
    public enum eDHCPSetting
    {
        E_INVALID_DHCP_SETTING = -1,

        E_AUTO = 0,

        E_STATIC = 1,
        DL205DoesHaveDHCPServer,
        UNCHECKED,
        UseDNSForWebPageBrowsingOnly,
    }

    public enum eDataSettingCalculationType
    {
        E_INVALID_CALCULATION = -1,

        E_CALCULATION_XOR = 0,

        E_CALCULATION_ADD = 1,

        E_CALCULATION_ADD_TWO_COMPLEMENT = 2,

        E_CALCULATION_MODBUS_ASCII_LCR = 3,

        E_CALCULATION_MODBUS_ASCII_CRC = 4,
        @fixed,
        Subtraction,
        addition,
        sumCheck
    }

    public enum eDataSettingConversionType
    {
        E_INVALID_CONVERSION = -1,

        E_CONVERSION_NONE = 0,

        E_CONVERSION_BIN_TO_ASCII = 1,

        E_CONVERSION_BIN_TO_BCD = 2,

        E_CONVERSION_ASCII_TO_BIN = 3,

        E_CONVERSION_ASCII_TO_BCD = 4,
        ASCIItoUBIN16,
        BCD = E_CONVERSION_NONE,
        BCDDecimal = E_CONVERSION_NONE,
        Decimal = E_CONVERSION_BIN_TO_BCD,
        HEX = E_CONVERSION_BIN_TO_ASCII,
        HEX16toBIN16 = 10,
        HEXDecimal = E_CONVERSION_BIN_TO_ASCII,
        UBIN16toASCII = 12,
        UBIN16toASCII_PADZERO,
        decimal_withNoPaddingZeroes,
        decimal_withPaddingZeroes
    }

    /// <summary>
    /// No member is 0, but default(eDataSettingType) is 0. An uninitialised field of this type
    /// holds a value with no name, and it is not E_DATA_SETTING_TYPE_INVALID.
    /// </summary>
    public enum eDataSettingType
    {
        E_DATA_SETTING_TYPE_INVALID = -1,

        E_DATA_SETTING_TYPE_CONST_CHAR = 1,

        E_DATA_SETTING_TYPE_CONST_HEX = 2,

        E_DATA_SETTING_TYPE_VARIABLE_DEVICE = 3,

        E_DATA_SETTING_TYPE_SUB_CMD_CHAR = 4,

        E_DATA_SETTING_TYPE_SUB_CMD_HEX = 5,

        E_DATA_SETTING_TYPE_BCC = 6,

        E_DATA_SETTING_TYPE_SKIP = 7,
        ConstData,
        INVARIABLE_LENGTH,
        TEXT_STRING,
    }

    /// <summary>
    /// The values 2 and 10 are neither bit nor byte counts, so a cast to int gives 2 or 10, not 16
    /// or 32. For 0 or 1 by size, use eDataSizeForDevice.
    /// </summary>
    public enum eDataSize
    {
        DataSize16 = 2,
        DataSize32 = 10,
        Double,
        SIXTYFOUR_BIT,
        Size_10Byte,
        Size_2Byte
    };

    /// <summary>
    /// Enum to support Data Size 
    /// </summary>
    public enum eDataSizeForDevice
    {
        /// <summary>
        /// Enum to support 16 Bit data values
        /// </summary>
        E_16_BIT = 0,

        /// <summary>
        /// Enum to support  32 Bit data values
        /// </summary>
        E_32_BIT = 1,
    }

    /// <summary>
    /// Enum to support Data Type
    /// </summary>
    /// 
    public enum eDataType
    {
        /// <summary>
        /// Values 0 to 20 are explicit and unique up to E_STRING_CYRILLIC.
        /// </summary>
        E_INVALID_DATATYPE = -1,

        // bin16+
        E_DT_BIN16_PLUS = 0,

        // bin16
        E_DT_BIN16_PLUSMINUS = 1,

        // bcd4
        E_DT_BCD4 = 2,

        // bin32+
        E_DT_BIN32_PLUS = 3,

        // bin32
        E_DT_BIN32_PLUSMINUS = 4,

        // bcd8
        E_DT_BCD8 = 5,

        E_DT_FLOAT32 = 6,

        E_DT_STRING = 7,

        E_DT_BCD4_PLUS = 8,

        E_DT_BCD8_PLUS = 9,

        E_DT_BCD4_PLUSMINUS = 10,

        E_DT_BCD8_PLUSMINUS = 11,

        E_DT_BIT = 12,


        //Start: For alphanumeric datatype, current the text displays is based on the font.
        // However for port out we need to display it on different hosts based on text encoding.
        //    +---------------------------+------------------------+------------------------------+
        //    +      USING 16 bit         |     USING 8 bit        |      USING 8 bit             +
        //    +---------------------------+------------------------+------------------------------+
        //    +      Unicode (UTF 16)     |   Extended ASCII       |         Extended ASCII       +
        //    +                           |   WesternEurope(1252)  |         (Code Page)         +
        //    +---------------------------+------------------------+------------------------------+
        //    +      Use 1 data                1 characters                1 characters           +
        //    +      where 1 byte = 2            data                        data                 +
        //    +        This is current                                                            +
        //    +              format                                                               +
        //    +---------------------------+------------------------+------------------------------+
        E_STRING_EUROPEAN = 13,

        E_STRING_JAPANESE = 14,

        E_STRING_CHINESE = 15,

        E_STRING_TAIWANESE = 16,

        E_STRING_KOREAN = 17,

        E_STRING_CENTRAL_EUROPEAN = 18,

        E_STRING_BALTIC = 19,

        E_STRING_CYRILLIC = 20,
        //End: For alphanumeric datatype,

        E_DT_WORD = 0,
        /// <summary>
        /// E_DT_WORD and E_DT_INTEGER reuse the values 0 and 1, so they equal E_DT_BIN16_PLUS and
        /// E_DT_BIN16_PLUSMINUS. A switch cannot list both names of one pair as cases.
        /// Enum.ToString and Enum.GetName on 0 or 1 may return either name, so code that stores or
        /// compares names should not depend on which one comes back.
        /// </summary>
        E_DT_INTEGER,
        ADBinary = 21,
        ASCII,
        ASCII_F,
        ASCII_LOWER,
        ASCII_UPPER,
        All,
        Alphabet,
        AsciiString,
        BCD16,
        BCD16D,
        BCD32,
        BCD32D,
        BCDFloat,
        BCD_BD,
        BIN,
        BIN8,
        BIT_R_RW,
        BOOL,
        BYTE,
        BYTES_2,
        BYTE_1,
        CONSECUTIVE_WORDS,
        Char,
        Constant,
        ConstantAndOperator,
        ConstantAndReference,
        DATATYPE_EMPTY,
        DATATYPE_NONE,
        DATATYPE_OUTER,
        DATATYPE_WH_BIN,
        DBIT,
        DECIMAL_2DGIT_INT_BCD,
        DECIMAL_3DGIT_INT_BCD_SIGNED,
        DECIMAL_4DGIT_INT_BCD,
        DECIMAL_8DGIT_INT_BCD,
        DECIMAL_8DGIT_INT_BCD_SIGNED,
        DOUBLE,
        DoubleWord,
        DT_BCD,
        DT_DINT,
        DT_F,
        DT_LONG,
        DT_REAL,
        DWORD,
        DWORD_NEGATIVE,
        DWordBin,
        Date,
        DateAsString,
        Dba,
        EBCDIC,
        ELFlag,
        ELLong,
        ELSInteger,
        ELSWord,
        ELWord,
        EXPFLOAT_STD_ABR,
        EXPFLOAT_STD_FULL,
        EXP_REAL,
        Expression,
        FLOAT_INVERTED,
        FLOAT_REAL,
        FLOAT_STANDARD,
        FloatNumeric,
        FloatingData,
        HEX,
        HEX16,
        HEX2,
        HEXADECIMAL_ASCII,
        HEXADECIMAL_INTEGER,
        Hexadecimal,
        INT,
        INT16,
        INT16HEXA,
        INT32,
        INT32HEXA,
        INT_16BIT_SIGNED,
        INT_16BIT_UNSIGNED,
        INT_32BIT_SIGNED,
        INT_32BIT_UNSIGNED,
        INT_BCD,
        Int16_W,
        Int32_DW,
        Int64,
        Int64_EDW,
        IntegerAsString,
        LBCD,
        LBIT,
        LINT,
        Long,
        LONG_BCD,
        LONG_WORD,
        LWORD,
        LongAsString,
        eLongLong,
        LongLongAsString,
        NONE,
        Notdefine,
        Oda,
        Operator,
        Others,
        POINTER,
        REAL_BCD,
        Real,
        RandomBIN,
        RandomFloat,
        RandomLong,
        SByte,
        SCIENTIFIC,
        SHORT,
        SIGNED_BIN,
        SIGNED_LONG,
        SINGLE_WORD,
        SINT16,
        SignInteger,
        SignLong,
        SignedFloat,
        SignedInt,
        SingleFlag,
        StringNoSpace,
        Time,
        TimeData,
        TimeFor8BitMPU,
        TimeNoSpace,
        UINT,
        UINT16,
        UINT32,
        UINT_BCD,
        UInt16_I,
        UInt64,
        UInt64_EDW,
        ULINT,
        UN18_BCD4_s,
        UN20_V_BCD4_s,
        UNDEFINED,
        UNSIGNED_INTEGER,
        UNSIGNED_LONG,
        UNSIGNED_SHORT,
        UNSINGNED_BIN,
        UTCTime,
        UWORD,
        UnSigned32BitInt,
        UnsignedInt,
        WORD_RW,
        WORD_R_RW,
        WordBin,
        eFloat,
        eNI_BCD,
        eNI_BINARY,
        eNI_COMPLEMENT_BINARY,
        eNI_COMPLEMENT_FLOAT,
        eNI_NON_COMPLEMENT_BINARY,
        eNI_NON_COMPLEMENT_FLOAT,
        eNI_OCTAL,
        eScript,
        eT_REAL32,
        s_WORD
    }

    public enum eDateType
    {
        E_INVALID_DATETYPE = -1,

        /// <summary>
        /// Enum to support Year-Month-Day
        /// </summary>
        E_YYMMDD = 0,

        /// <summary>
        /// Enum to support Month-Day-Year 
        /// </summary>
        E_MMDDYY = 1,

        /// <summary>
        /// Enum to support Day-Month-Year
        /// </summary>
        E_DDMMYY = 2,

        /// <summary>
        /// Enum to support Month-Day
        /// </summary>
        E_MMDD = 3,

        /// <summary>
        /// Enum to support Day-Month
        /// </summary>
        E_DDMM = 4,

        /// <summary>
        /// Enum to support Year disable ie year will not be displayed
        /// </summary>
        E_NOT_DISPLAYED = 5,
        DATE_END,
        DATE_TYPE_NONE,
        DATE_TYPE_YEAR__MM_DD,
        DATE_TYPE_YEAR__M_D,
        DATE_TYPE_YEAR__M_DAY,
        DATE_TYPE_YYYY__MM_DD,
        DATE_TYPE_YYYY__M_D,
        DATE_TYPE_YYYY__M_DAY,
        DD,
        DDMMYYYY,
        DateMonthDateYear,
        Forward,
        MMDDYYYY,
        MONTH,
        MonthDateYear,
        NoUse,
        None,
        TYPE_5,
        UnDefined,
        WWW,
        WWWDD,
        WWWMONTH,
        YMDE,
        YYYYMMDD,
        YYYYMMDD_Slash,
        YearMonthDate,
        eYY,
        eYYYY
    }

    /// <summary>
    /// The values 0 (Sunday) to 6 (Saturday) follow the same numbering as System.DayOfWeek.
    /// </summary>
    public enum eDayType
    {
        E_DAY_TYPE_INVALID = -1,
        E_DAY_TYPE_SUN = 0,
        E_DAY_TYPE_MON = 1,
        E_DAY_TYPE_TUES = 2,
        E_DAY_TYPE_WED = 3,
        E_DAY_TYPE_THUR = 4,
        E_DAY_TYPE_FRI = 5,
        E_DAY_TYPE_SAT = 6
    }

    public enum eDebuggerCommOption
    {
        E_INVALID_DEBUGGER_COMMOPTION_TYPE = -1,

        E_DISABLED_STATIONNO = 0,

        E_SIMULATION_MODE = 1,

        E_STOP_DEBUGGING = 2,
    }

    /// <summary>
    /// Enum to support diffrent address types
    /// </summary>
    public enum eDeviceAddressFormat
    {
        /// <summary>
        /// Enum to support Invalid Enum 
        /// </summary>
        E_INVALID_ADDRESS_FORM = -1,

        /// <summary>
        /// Enum to support Like BWR16000
        /// </summary>
        E_WINDOINV2_FORM = 0,

        /// <summary>
        /// Enum to support Like 400B#16000
        /// </summary>
        E_PLC_FORM,

        /// <summary>
        /// Enum to support Like AB_TAG
        /// </summary>
        E_ABTAG_FORM,
        ALLEN_BRADLEY,
        General,
        Invalid,
        NONE,
        NUMERIC,
        RACK_SLOT,
        Symbol,
        WordStatement1_1
    }

    /// <summary>
    /// The values follow grid column order from 0, so a change in order here must match the column
    /// layout.
    /// </summary>
    public enum eDeviceBrowserColumns
    {
        E_DEVICE_COLUMN = 0,

        E_BITWORD_COLUMN,

        E_COMMENT_COLUMN,

        E_PARTS_COLUMN,

        E_SCREEN_COLUMN
    }

    /// <summary>
    /// Enum to support Filters for Device Addresses
    /// </summary>
    public enum eDeviceFilter
    {
        /// <summary>
        /// Enum to support for all devices
        /// </summary>
        E_ALL_DEVICES = 0,

        /// <summary>
        /// Enum to support for all devices which support read word
        /// </summary>
        E_READ_WORD_DEVICES,

        /// <summary>
        /// Enum to support for all devices which support read - write word
        /// </summary>
        E_READWRITE_WORD_DEVICES,

        /// <summary>
        /// Enum to support for all devices which support read Bit
        /// </summary>
        E_READ_BIT_DEVICES,

        /// <summary>
        /// Enum to support for all devices which support read - write Bit
        /// </summary>
        E_READWRITE_BIT_DEVICES,

        // Get all bit supported devices (Both read and read/write)
        E_ALL_BIT_DEVICES,

        // Get all word support devices (Both read and read/write)
        E_ALL_WORD_DEVICES,

        // Get internal word devices
        E_INTERNALWORD_DEVICES,

        //Get only devices which are both read/write word type and host access enabled. This will be used while color change of device for virtual keypad
        E_READWRITE_HOSTWORD_DEVICES,

        // Get only devices which are both read/write word and internal word type
        E_READWRITE_INTERNALWORD_DEVICES,

        E_READWRITE_INTERNAL_BIT_WORDWITHBIT_DEVICES,

        // Get only devices which are Link type device
        E_LKR_DEVICES
    }

    public enum eDeviceFormat
    {
        E_DEVICEFORMAT_INVALID = -1,
        E_DEVICEFORMAT_BIT = 0,
        E_DEVICEFORMAT_TIMER_COUNTER_BIT,
        E_DEVICEFORMAT_WORD,
        E_DEVICEFORMAT_DWORD
    }

    /// <summary>
    /// No member is 0. Valid values start at E_BINARY 1, and an uninitialised field holds an
    /// unnamed 0.
    /// </summary>
    public enum eDeviceGradual
    {
        E_INVALID_GRADUAL = -1,
        E_BINARY = 1,
        E_OCTONARY = 2,
        E_DECIMAL = 3,
        E_HEXADECIMAL = 4,
        E_32 = 5,
        E_i8 = 6,
        E_O16 = 7,
        E_w2 = 8,
        E_E8192 = 9,
        E_hB96 = 10,
        E_hW8 = 11,
        E_fB16 = 12,
        E_yB64 = 13,
        E_y1024 = 14,
        E_sR9 = 15,
        E_sFR8 = 16,
        E_a8 = 17,
        E_aB = 18,
        E_aW = 19,
        E_aDW = 20,
        E_y4096 = 21,
        E_y8192 = 22,
        E_sDBW = 23,
        E_sDBWE = 24
    }

    /// <summary>
    /// Enum to support columns in Data settings - Device grid
    /// </summary>
    public enum eDeviceSettingGridColumns
    {
        /// <summary>
        /// The values follow the grid column positions from 0.
        /// </summary>
        E_NUMBER = 0,

        E_STATUS,

        E_SOURCE,

        E_TRIGGER,

        E_RANGE
    }

    /// <summary>
    /// Enum to support Device Types (Bit/ Word)
    /// </summary>
    public enum eDeviceType
    {
        /// <summary>
        /// Enum to support Default DeviceType
        /// </summary>
        E_INVALID_DEVICETYPE = -1,
        /// <summary>
        /// Enum to support Bit device 
        /// </summary>
        E_DEVICETYPE_BIT = 0,
        /// <summary>
        /// Enum to support Word device 
        /// </summary>
        E_DEVICETYPE_WORD,
        /// <summary>
        /// Enum to support Bit Word device 
        /// </summary>
        E_DEVICETYPE_BWORD,
        /// <summary>
        /// Enum to support DWord device 
        /// </summary>
        E_DEVICETYPE_DWORD,
        /// <summary>
        /// Enum to support count of DeviceTypes 
        /// </summary>
        E_DEVICETYPES,
        AlarmScreen,
        DataCollect,
        DeviceAddress,
        INTERNAL,
        OINAddress
    }

    /// <summary>
    /// Each of the three display choices is numbered from 0 upward, after an invalid value of -1.
    /// </summary>
    public enum eDisplay
    {
        E_INVALID_DISPLAY = -1,

        E_OPERATING_TIME = 0,

        E_OPERATION_COUNT,

        E_OPERATING_TIME_PLUS_COUNT,
        Left,
        OPERATING_TIME_AND_COUNT,
        OperationTime,
        TimeOnly,
        TimeandCounter
    }

    public enum eDisplayMethod
    {
        E_INVALID_DISPLAY_METHOD = -1,

        E_DIRECT = 0,

        E_INDIRECT = 1,
        BLANK_IF_ZERO,
        LEADING_ZERO,
        USED_INTERNAL_BUFFER,
        USED_REFERENCE_DEVICE
    }

    public enum eDisplayMode
    {
        E_INVALID_DISPLAY_MODE = -1,

        E_OVERWRITE = 0,

        E_TRANSPARENT = 1
    }

    public enum eDisplayScreenOrder
    {
        E_INVALID_DISPLAY_ORDER = -1,

        E_AS_BASE_SCREEN = 0,

        E_DISPLAY_OVER_OVERLAY_1 = 1,

        E_DISPLAY_OVER_OVERLAY_2 = 2,

        E_DISPLAY_OVER_OVERLAY_3 = 3,

        E_DISPLAY_OVER_OVERLAY_4 = 4,

        E_DISPLAY_OVER_OVERLAY_5 = 5,
    }

    public enum eDrawMode
    {
        /// <summary>
        /// Enum to support InvalidMode
        /// </summary>
        E_DRAW_MODE_NONE = -1,

        /// <summary>
        /// Enum to support projectView drawing
        /// </summary>
        E_DRAW_MODE_COMMON_VIEW_PAGE = 0,

        /// <summary>
        /// Enum to support screen drawing
        /// </summary>
        E_DRAW_MODE_SCREEN = 1
    };

    public enum eDisplayType
    {
        E_INVALID_DISPLAY_TYPE = -1,

        /// <summary>
        /// Enum to support Decimal display
        /// </summary>
        E_DECIMAL_DISPLAY = 0,

        /// <summary>
        /// Enum to support Hex display
        /// </summary>
        E_HEX_DISPLAY = 1,
        Hexadecimal,
        NORMAL,
        TIMER
    }

    /// <summary>
    /// Enum to support Driver Connection Types
    /// </summary>
    public enum eDriverConnectionType
    {
        /// <summary>
        /// Enum to support 1:1 Driver
        /// </summary>
        E_1_1_COMMUNICATION = 0,

        /// <summary>
        /// Enum to support 1:N Driver
        /// </summary>
        E_1_N_COMMUNICATION,
        CC_LINK,
        OneToManyCommunication,
        SERIAL,
        SerialDriver,
        _1Vs1,
        _1VsN
    }

    /// <summary>
    /// Valid modes start at 1, and -1 marks invalid. No member is 0.
    /// </summary>
    public enum eDriverIFModes
    {
        /// <summary>
        /// Enum to support InvalidEnum
        /// </summary>
        E_INVALID_DRIVER_IFMODE = -1,

        /// <summary>
        /// Enum to support Standalone
        /// </summary>
        E_STANDALONE = 1,

        /// <summary>
        /// Enum to support Pagemode
        /// </summary>
        E_PAGEMODE = 2,

        /// <summary>
        /// Enum to support MToM
        /// </summary>
        E_MTOM = 3,

        /// <summary>
        /// Enum to support DMScan Mode
        /// </summary>
        E_DMSCAN = 4,

        /// <summary>
        /// Enum to support MToM Bidirectional mode
        /// </summary>
        E_MTOMBIDIRECTIONAL = 5,

        E_DMLINK = 6,

        E_CPU = 7,

        E_LINK = 8,

        E_MICRO3DATALINK = 9,

        E_ISNET = 10,

        E_INTERBUS = 11,

        E_DEVICENET = 12,

        E_LONWORKS = 13,

        E_CCLINK = 14,
        /// <summary>
        /// Japanese Serial Network 
        /// </summary>
        E_JPCN1 = 15,

        /// <summary>
        /// No member has the value 16. E_JPCN1 is 15 and E_MULTILINKCPU is 17.
        /// </summary>
        E_MULTILINKCPU = 17,

        E_MULTILINKLINK = 18,

        E_ALMIGHTY = 19,

    }



    /// <summary>
    /// Enum to support member controls in the Spincontrols of editToolBar
    /// </summary>
    public enum eEditToolBarSpinBoxCtrlType
    {
        /// <summary>
        /// Enum to support display in increments
        /// </summary>
        E_EDITTOOLBAR_INCADDR_SPINBOX = 1,

        /// <summary>
        /// Enum to support EditToolbar->X Coordinates
        /// </summary>
        E_EDITTOOLBAR_X_COORD_SPINBOX = 2,

        /// <summary>
        /// Enum to support EditToolbar->Y Coordinates
        /// </summary>
        E_EDITTOOLBAR_Y_COORD_SPINBOX = 3,

        /// <summary>
        /// Enum to support EditToolbar->W Coordinates
        /// </summary>
        E_EDITTOOLBAR_W_COORD_SPINBOX = 4,

        /// <summary>
        /// Enum to support EditToolbar->H Coordinates
        /// </summary>
        E_EDITTOOLBAR_H_COORD_SPINBOX = 5
    }

    public enum eEnableStatus
    {
        E_INVALID_ENABLESTATUS = -1,

        E_ENABLE = 0,

        E_DISABLE = 1,

        E_PARTIALLY_DISABLE = 2,
        Check,
        Disabled = E_DISABLE,
        ENABLE_FUNCTION_ON = 5,
        Enable1,
        Enable2,
        Enabled = E_ENABLE,
        Forbid = 9,
        None,
        OFF,
        ON,
        TRUE = E_ENABLE
    }

    /// <summary>
    /// Enum to support Entity status
    /// </summary>
    public enum eEntityStatus
    {
        /// <summary>
        /// Enum to support Invalid Entity.
        /// </summary>
        E_INVALID_ENTITYSTATUS = -1,

        /// <summary>
        /// Enum to support newly created entity.
        /// </summary>
        E_NEW_ENTITY = 0,

        /// <summary>
        /// Enum to support modified entity.
        /// </summary>
        E_MODIFIED_ENTITY,

        /// <summary>
        /// Enum to support saved entity.
        /// </summary>
        E_SAVED_ENTITY

    };

    /// <summary>
    /// Enum to support Entity types
    /// </summary>
    [Serializable]
    public enum eEntityType
    {

        E_INVALID_ENTITY = -1,

        /// <summary>
        /// Enum to support line 
        /// </summary>
        E_LINE,

        /// <summary>
        /// Enum to support polyline 
        /// </summary>
        E_POLYLINE,

        /// <summary>
        /// Enum to support polygon
        /// </summary>
        E_POLYGON,

        /// <summary>
        /// Enum to support triangle
        /// </summary>
        E_TRIANGLE,

        /// <summary>
        /// Enum to support square
        /// </summary>
        E_SQUARE,

        /// <summary>
        /// Enum to support pentagon
        /// </summary>
        E_PENTAGON,

        /// <summary>
        /// Enum to support paint
        /// </summary>
        E_PAINT,

        /// <summary>
        /// Enum to support hexagon
        /// </summary>
        E_HEXAGON,

        /// <summary>
        /// Enum to support octagon
        /// </summary>
        E_OCTAGON,

        /// <summary>
        /// Enum to rectangle 
        /// </summary>
        E_RECTANGLE,

        /// <summary>
        /// Enum to ellipse 
        /// </summary>
        E_ELLIPSE,

        /// <summary>
        /// Enum to arc 
        /// </summary>
        E_ARC,

        /// <summary>
        /// Enum to pie 
        /// </summary>
        E_PIE,

        /// <summary>
        /// Enum to text
        /// </summary>
        E_TEXT,

        /// <summary>
        /// Enum to picture 
        /// </summary>
        E_PICTURE,

        /// <summary>
        /// Enum to group 
        /// </summary>
        E_GROUP,

        /// <summary>
        /// Shape and group members take implicit values from E_LINE 0 up to
        /// E_HETEROGENEOUS_GROUP_END 20, for example E_GROUP 15 and E_POPUPSCREEN_FRAME 16. Adding
        /// a member above 501 renumbers everything after it up to E_BITBUTTON.
        /// </summary>
        E_POPUPSCREEN_FRAME,

        /// <summary>
        /// The start and end markers come in pairs and sit next to each other, so each end value is
        /// its start value plus one: 17 and 18, then 19 and 20.
        /// </summary>
        E_GROUP_START,
        E_GROUP_END,

        E_HETEROGENEOUS_GROUP_START,
        E_HETEROGENEOUS_GROUP_END,

        //Exporting Value starts with 5XX **For Parts
        E_BITBUTTON = 501,

        E_WORDBUTTON,

        E_GOTOSCREENBUTTON,

        E_KEYBUTTON,

        E_SELECTORSWITCH,

        E_POTENTIOMETER,

        E_NUMERICINPUT,

        E_CHARACTERINPUT,

        E_PILOTLAMP,

        E_PICTUREDISPLAY,

        E_MESSAGEDISPLAY,

        E_MESSAGESWITCHINGDISPLAY,

        E_ALARMLISTDISPLAY,

        E_ALARMLOGDISPLAY,

        E_NUMERICALDISPLAY,

        E_BARCHART,

        E_LINECHART,

        E_PIECHART,

        E_METER,

        E_CALENDAR,

        E_BITWRITECOMMAND,

        E_WORDWRITECOMMAND,

        E_GOTOSCREENCOMMAND,

        E_TIMER,

        E_KEYPAD,

        E_PRINTBUTTON,

        E_NUMERICALINPUTKEYPAD,

        E_CHARACTERINPUTKEYPAD,

        E_LISTDISPLAY,

        E_PRINTCOMMAND,

        E_SCRIPTCOMMAND,

        E_INDIRECT_NUMDISPLAY_NUMINPUT_CHARINPUT,

        E_TOUCHSWITCH,

        E_MULTISTATE_LAMP,

        E_MULTIFUNCTION_BUTTON,

        E_MULTIFUNCTION_COMMAND,

        E_KEYCOMMAND,

        E_SCRIPTBUTTON,

        E_DATALOGDISPLAY,

        /// <summary>
        /// Parts run from 501 upward without a break: E_BITBUTTON 501 through E_DATALOGDISPLAY 539.
        /// The count restarts here at 543, so no member holds 540 to 542, and E_QRCODEDISPLAY gets
        /// 544. Insert new parts only after the last member, or give them an explicit number. An
        /// insert in the middle shifts every later implicit value, and the enum is marked
        /// Serializable.
        /// </summary>
        E_VIDEODISPLAY = 543,
        
        E_QRCODEDISPLAY,
        ALARMBLINK_ELEM,
        ALARMHISTORY_ELEM,
        ALARMPOPUP_ELEM,
        ALARM_ACK,
        ALARM_ACK_ALL,
        ALARM_DISPLAY,
        ALARM_LAMP_STATIC_CIRCLE,
        ALARM_LAMP_STATIC_RECTANGLE,
        ALARM_LOG_RESET,
        ALARM_LOG_SEARCH,
        ALARM_RESET,
        AMBER_14_SEG_OUTLINE_FONT,
        AMBER_16_SEG,
        AMBER_7_SEG,
        AMBER_7_SEG_OUTLINE_FONT,
        ANDGate,
        ANIMATION_MULTISTATE,
        AUTO_CHANGE_LIB,
        AlarmLog_Command_Type,
        AlarmLog_Command_Type2,
        AlarmSummaryComponent,
        BARCHART_DISPLAY,
        BCD,
        BINARY_BAR_METER,
        BITCOMMAND = E_BITWRITECOMMAND,
        BITWRITE_COMP = BINARY_BAR_METER + 2,
        BIT_COMPARE_3,
        BIT_EDIT_BOX,
        BOX,
        BTNKeyButton,
        BUTTON,
        BUZZER,
        BitLamp,
        BitSwitch,
        Bit_Command_Type1,
        Bit_Command_Type2,
        Blank,
        ButtonsAndArrows,
        CALENDAR_COMP,
        CDC_CHARACTER,
        CDC_PART_OBJ_LABEL_STRING_56OF,
        CDC_PART_OBJ_LABEL_STRING_67XF,
        CDH,
        CDM,
        CDR,
        CFN_ELEM,
        CFP_ELEM,
        CF_Export_Command_Type,
        CF_Transfer_Command_Type,
        CF_Transfer_Command_Type2,
        CHARACTER_SWITCH,
        CHAR_INPUT,
        CIRCLE,
        CIRCLE_FIX,
        COMMENT_INPUT,
        COUNTER,
        CSV_Cable_Knockout,
        CSV_OFF_Cable,
        CSV_OFF_ComponentPart,
        CSV_OFF_HarnessAssemble,
        CSV_OFF_RACAssembly,
        CSV_OFF_ResultCSVEntity,
        CSV_Snippet,
        CURRENTALARM_ELEM,
        CUSTOM_MESSAGE,
        ClockDisplay,
        ComplexImage,
        ConversionValue,
        CumulativeTimer,
        CustomButton,
        DATEDISPLAY_ELEM,
        DEVICEBIT,
        DEVICELABEL,
        DEVICELABEL_ADDRESS,
        DEVICEREGISTER,
        DEVICETIMER,
        DEVICEWORD,
        DIFF_TIMER,
        DIPLAMP_LIB,
        DISPLAYSCREENBUTTON,
        DataDisplay_BarChart,
        DataDisplay_LineChart,
        DataDisplay_Multi_State_LineChart,
        DataDisplay_PictureDisplay,
        DataDisplay_ScatterChart,
        DataDisplay_TrendChart,
        DateData,
        DateDisplay,
        DateTimeDisplay,
        DateTimeRTC,
        DecimalData,
        DecimalPoint,
        DefaultValue,
        DoubleSelectDevice,
        EDITABLE_NUMBER,
        EDT_M_OBJ_CHARACTER_DISPLAY,
        EDT_M_OBJ_CHARACTER_INPUT,
        EDT_M_OBJ_MESSAGE_DISPLAY_WITH_MESSAGE,
        EDT_M_OBJ_NUMERIC_DISPLAY = E_NUMERICALDISPLAY,
        EDT_M_OBJ_NUMERIC_INPUT = E_NUMERICINPUT,
        EE_BAR_CHART_PART = EDT_M_OBJ_MESSAGE_DISPLAY_WITH_MESSAGE + 3,
        EE_LINEGRAPH_PART,
        EE_SCATTER_CHART_PART,
        ELECTRONIC_DIAL,
        ELLIPSE_OBJ,
        ENERGYSAVING,
        ENTITY_ANNUNCIATOR,
        ENTITY_BUTTON_MAX,
        ENTITY_BUTTON_MIN,
        ENTITY_CUSTOM_COMPONENT,
        ENTITY_EXTENDED_SWITCH,
        ENTITY_GRAPH_2,
        ENTITY_HEX_DISP,
        ENTITY_HISTORIC_TREND_GRAPH,
        ENTITY_INDICATOR,
        ENTITY_INTG_IN_P,
        ENTITY_ITEMLIST,
        ENTITY_METER_BASE,
        ENTITY_NONTOUCH_NUMERICAL_INPUT,
        ENTITY_NUMERIC_1,
        ENTITY_NV3_DOT_BAR,
        ENTITY_NV3_DOT_GRAPH,
        ENTITY_NV3_DOT_PIE,
        ENTITY_NV3_HORIZONTAL_BAR_GRAPH,
        ENTITY_NV3_INDICATOR = E_SELECTORSWITCH,
        ENTITY_NV3_MULTI_STATE_LAMP = ENTITY_NV3_HORIZONTAL_BAR_GRAPH + 2,
        ENTITY_NV3_RATIO_GAUGE_METER,
        ENTITY_NV3_TACHOMETER_GAUGE_METER,
        ENTITY_NV3_THERMO_METER = E_POTENTIOMETER,
        ENTITY_NV3_VERTS_BAR_GRAPH = ENTITY_NV3_HORIZONTAL_BAR_GRAPH + 6,
        ENTITY_NV4_CONFIRM_OFFFF_GROUPING,
        ENTITY_NV4_START_RATIO_RATE_CONTROL,
        ENTITY_PARTS,
        ENTITY_PARTSOBJ_CENTERLINE,
        ENTITY_PARTSOBJ_CENTERVERTICALLY,
        ENTITY_PARTSOBJ_PDBUTTON,
        ENTITY_PARTSOBJ_PDKEYBUTTON,
        ENTITY_PARTSOBJ_PDMENUBUTTON,
        ENTITY_PARTSOBJ_PDMULTIFUNCTIONBUTTON,
        ENTITY_PD_BUTTON,
        ENTITY_SPECIALINPUT,
        ENTITY_SWITCH,
        ENTITY_TYPE_ALTERNATE_SW_PART,
        ENTITY_TYPE_MOMENT_SW_PART,
        ENTITY_TYPE_NUMERICAL_DISPLAY_PART,
        ENTITY_TYPE_NUMERICAL_INPUT_PART,
        ENTITY_XY_SCATTER_GRAPH,
        ENTY_FT_BARCHART,
        ENT_2PB,
        ENUM,
        ET_BUTTONWITHPARTSTATE,
        ET_CIRCLE,
        ET_CONTROL_COMPONENT_OUTLINE,
        ET_LARGE_RELATIVE,
        ET_LINE_MATRIX,
        ET_LINE_MATRIX_OUTLINE,
        ET_POTENTIO_METER_OUTLINE,
        ET_PUSH_BUTTON_OUTLINE,
        ET_ROUNDED_RECTANGLE,
        ET_SCROLLING_MESSAGE,
        ET_SHAPE_MATRIX,
        ET_SHAPE_MATRIX_OUTLINE,
        ET_TABLE_ENTRY,
        ET_VECTOR0,
        EditableMessageSwitchingDisplay,
        EditableMessagingDisplay,
        EntityAlarmLogNV4,
        EntityBlinkingLampNV4,
        EntityCalendarScheduleClockNV4,
        EntityFlashingLampNV4,
        EntityGroupNV4,
        EntityMacroNV4,
        EntityMessageDisplayNV4,
        EntityMessageLogNV4,
        EntityNumericalDisplayNV4,
        EntityPictureDisplayNV4,
        EntityRecipeDataDisplayNV4,
        EntityRibbonLampNV4,
        EntityScriptFunctionBlockNV4,
        EntityScriptFunctionNV4,
        EntityScriptNV4,
        FAN,
        FILE_OPERATION_ELEM,
        FILLBARLIGHT,
        FLANGEDRAW,
        FullScreenPrint,
        GAUGE,
        GENERIC_METER,
        GLOBALENTITYTYPE,
        GOTOSCR_COMP,
        GP01TimeRTC,
        GRAPH,
        GRAPHIC_PICTURE,
        GRAPHIC_RECORDER,
        GROUND_LINE,
        GROUPBOX,
        GT,
        GotoScreen_Command_Type1,
        GotoScreen_Command_Type2,
        GraphView,
        GroupIconSwitch,
        HMIDEVICE_ELEM,
        HORIZONTAL_FILL_METER,
        HORIZONTAL_FILL_METER_DIGITAL,
        HORIZONTAL_METER_DIGITAL,
        HRZ_LEFT_BAR_METER,
        HRZ_LEFT_FLANGE_BAR_METER,
        HRZ_RIGHT_BAR_METER,
        HRZ_RIGHT_FLANGE_BAR_METER,
        IMAGELIGHT,
        IMAGE_ICON_DISPLAY,
        INERTIAL_TIMER,
        INPUT,
        IO_MULTISTATELAMP,
        Image,
        ImgButton,
        IncrementalSwitch,
        IntegerDispDataDisp,
        IntegerInp,
        KeyMF,
        KeypadDataIPAbs = E_NUMERICINPUT,
        LAMP = IntegerDispDataDisp + 4,
        LAMP_BLOCK,
        LAMP_BULB_RECTANGLE,
        LAMP_STATIC_CIRCLE,
        LAMP_STATIC_ELLIPSE,
        LAMP_STATIC_RECTANGLE,
        LAMP_STATIC_RECTANGLE_ROUND,
        LAMP_STATIC_TRIANGLE,
        LATCHED_TIMER,
        LDH,
        LDM,
        LECTOR_IMPULSIONAL,
        LECTOR_MULTISTAGE,
        LECTOR_UNSIGNED_INT,
        LEDBUTTONKEY,
        LED_7_SEG,
        LED_7_SEG_1MV,
        LED_FIXED_SIZE_10_SEG,
        LED_FIXED_SIZE_7_SEG,
        LED_TITLE_7_SEG_WITH_DB,
        LINECHART_DISPLAY,
        LINE_OBJ,
        LabelParts,
        LampMF,
        LineChartSetupObject,
        LogClearCommand_Type,
        LogicalOR,
        MACRO_MODULE,
        MAILSENDHISTORY_ELEM,
        MAILSENDTRIGGER_ELEM,
        MAINTAINED_SWITCH,
        MEASURING_POINTER,
        MESSAGE_COMP,
        MESSAGE_LIST,
        MOMENT_CHANGE_LIB,
        MSG_SWITCHING_DISP,
        MULTISTATE_LIB,
        MULTITOUCHMOVE,
        MULTI_FUNCTION_BUTTON_WRITE_DATA,
        MULTI_FUNCTION_SWITCH,
        MULTI_FUNC_BTN,
        MULTI_LINE_LABEL,
        ManualSwitch,
        MatrixSwitch,
        Message,
        MessageDataDisp,
        MessageDataDisplay,
        MessageDisp,
        MessageInp,
        MessageText,
        MomentaryLatchBitCategory,
        MultiCommand = E_MULTIFUNCTION_COMMAND,
        MultiFunctionPushButton = MomentaryLatchBitCategory + 2,
        MultiFunctionTouchSwitch,
        MultiLamp,
        MultiStateSwitch,
        MultifuncSwitch,
        N0LIGHT,
        NA,
        NEUTRALBOX,
        NEUTRALPLATE,
        NONASSIGNMENTTOUCHSWITCHNG,
        NONE = E_INVALID_ENTITY,
        NONRETENTIVE_TIMER = NONASSIGNMENTTOUCHSWITCHNG + 2,
        NUMBER_PAD,
        NUMDISP,
        NUMERICALDATA_DISPLAY,
        NUMERIC_ENTRY,
        NUMERIC_INPUT_DISPLAY,
        NUMINPUT,
        NVALARMLAMP,
        NVALARMSUMMARYDISPLAYSYMBOL,
        NVBARCHART,
        NVCOMPONENTGROUP,
        NVLINECHART,
        NVMULTIFUNCTIONBUTTON,
        NVMULTIFUNCTIONCOMMAND,
        NVNUMERICALINPUT,
        NVNUMERICDISPLAY,
        NVSELECTORSWITCH,
        NVSTATICGRAPHICS,
        NVSTATUSDISPLAY,
        NandGate,
        NarrowBitButton,
        NorGate,
        OBJECT_TEXT,
        OI3_OBJTYPE_DRAWING_TEXT,
        OPERATIONLOG_ELEM,
        ORGate,
        PARTLABEL_CHARDISP,
        PARTLABEL_CMTMSG,
        PARTLABEL_EASYTOUCH,
        PARTLABEL_MSGDISP,
        PARTLABEL_MSGMINPUT,
        PARTLABEL_NUMDISP,
        PARTLABEL_NUMMINPUT = E_NUMERICINPUT,
        PARTSWITCH = PARTLABEL_NUMDISP + 2,
        PART_ID_LED,
        PART_ID_MULTI_LED,
        PART_ID_MULTI_STATE_LED,
        PART_NUM_DATA_DISPLAY,
        PASSRECODING,
        PASSWORD_BUTTON,
        PD,
        PDBUTTONSO,
        PILOT_LAMP_OR_BUTTON_DISPLAY,
        PLCTimeRTC,
        POLYGON_OBJ,
        PRESDETERMINATIONMODE,
        PT_CHARACTER_INPUT,
        PT_DATE_TIME,
        PT_NUMERIC_INPUT,
        PT_TEXT_MESSAGE,
        PT_VARI_TEXT_MESSAGE,
        ePart,
        PartsCommon,
        Parts_Library,
        Print_Command_Type,
        Print_Command_Type2,
        PushButton,
        QRCODE_COMP,
        QRCode,
        RECTANGLE_COMP,
        RECTANGLE_FIXED,
        RECTANGLE_OBJ,
        RETENTIVE_TIMER,
        RectButton,
        Reports,
        RoundButton,
        SCREEN_BUTTON_SCRIPT_COMMAND,
        SCR_ENT_CHRINPUT,
        SEG7_CHANGE_LIB,
        SEGMENT_DISPLAY,
        SELECTORLAMPLIGHT,
        SINGLE_STATE_LAMP,
        STATICTOUCHDRAGMOVE,
        STRUCTURE,
        ST_STANDARD_LIB,
        SWITCH_COIL,
        SWITCH_FLAG,
        SWITCH_SPECIAL,
        SWITCH_SYSTEM,
        ScaledData,
        ScreenNavigatorButton,
        Script,
        ScriptNarrow,
        Script_Command_Type1,
        Script_Command_Type2,
        SelectorSwitch3State,
        SelectorSwitch4State,
        SelectorSwitchCircle,
        SelectorSwitchPB,
        SelectorSwitchST,
        SerialTransferService,
        Shape_Document,
        Shape_Language,
        Shape_Macro,
        Shape_Par,
        Shape_Sql,
        SwitchButton,
        TARGET_WINDOW_OPEN,
        TEXTMANAGER_ELEM,
        TextDisplay,
        TEXT_OBJ,
        TMRH_OF,
        TMRH_RTC,
        TMRM_OF,
        TMRM_RTC,
        TOUCHFOCUS,
        TOUCHMOVE,
        TREND_GRAPH,
        TREND_METER,
        TREND_RECORDER,
        TextBox,
        TextInput,
        TimeDisplay,
        TimerBlock,
        UDCNT,
        UNIT_DECORATION,
        UNKNOWN,
        UNSIGNED_INT_INPUT,
        USERDSP_LIB,
        USERLIGHT,
        USERLIGHTBIT,
        USER_PICTURE,
        VALUE_16BIT,
        VALUE_CHANGE_LIB,
        VERTICAL_BOTTOM_BAR_METER,
        VERTICAL_BOTTOM_FLANGE_BAR_METER,
        VERTICAL_FILL_METER,
        VERTICAL_TOP_BAR_METER,
        VERTICAL_TOP_FLANGE_BAR_METER,
        VIDEOCAMERADISPLAY,
        VariableDisp,
        VariableMessage,
        VariableMessageSelect,
        VideoDisplayInput,
        VideoDisplay_Command_Type,
        VideoDisplay_Command_Type2,
        WINDOINSCRIPTCOMMAND,
        WNVOBJECT_PART_OBJECT_BAR_CHART,
        WNVPhysicalButton,
        WNV_EDIT_PARTS_KEYBUTTON,
        WORD,
        WORDCOMMAND = E_WORDWRITECOMMAND,
        WORDSET_BUTTON = WORD + 2,
        WORDWRITE_COMP,
        WORD_MULTI_FUCTION,
        WindowPrint,
        WindowsFont,
        WordLamp,
        Word_Command_Type1,
        Word_Command_Type2,
        XNorGate,
        XY_RECORDER,
        XorGate,
        characterDataDisplay,
        characterDataInput,
        dataDisplay,
        dataInput,
        eCLASSIC_LAMP,
        eET_PartsNote,
        eEntityType_ALARMHISTORYONLY,
        eEntityType_GotoScreenButton = E_GOTOSCREENBUTTON,
        eEntityType_PROCESSALARMHISTORYONLY = eEntityType_ALARMHISTORYONLY + 2,
        eEntityType_TEXTPUSHBUTTON,
        eLED_LAMP,
        eLED_LAMP_TRI,
        eNUMERICAL,
        ePartEntityTypeObjectCalendar,
        ePartEntityTypeObjectNumDisplaywRegistration,
        ePartEntityTypeObjectNumericalInput,
        ePartEntityTypeObjectPlayList,
        ePartEntityTypeObjectPv7ComplexPlayList,
        ePartEntityTypeObjectPv7SimplePlayList,
        ePartEntityTypeObjectUserDefine,
        e_EntityType_AUTOSELECT,
        e_ImportWindowWithBorder,
        e_MultiStatePicture,
        e_ToggleButton,
        e_tButton2CDC,
        e_tButtonCDC,
        e_tIcon2CDC,
        e_tIcon3CDC,
        e_tIcon4CDC,
        e_tIcon5CDC,
        e_tIconCDC,
        e_tIndicator2CDC,
        e_tIndicator3CDC,
        e_tIndicator4CDC,
        e_tIndicatorCDC,
        e_tKeyButton2CDC,
        e_tKeyButtonCDC,
        e_tKnob2CDC,
        e_tLampCDC,
        e_tLockCDC,
        e_tMessage2CDC,
        e_tMessage3CDC,
        e_tMessageCDC,
        e_tMsgCDC,
        e_tMultistateCDC,
        e_tPoint4CDC,
        e_tPointCDC,
        e_tPointProtectedCDC,
        e_tSwitchCDC,
        enGOTOScreenButtonForSystemMenu,
        etCTRD,
        etCTRD_24_VW2,
        etCTRD_G,
        etCTRD_VW2,
        etCTRD_VW2F,
        etCTRD_VW2P,
        etCTRD_VW2SO,
        mUndefined,
        multiauthority,
        nENTITY_PARTSOBJ_PDPASSWORD,
        tabDataDisplay,
        ET_SPAREPART,
        ET_POBIT,
        ET_PO,
        ET_INTERMEDIATE_PBS,
        WINDOWS_CONTACT_FLANGE_OBJECT,
        WINDOWS_BUTTON_OBJECT,
        WINDOWS_LABEL_OBJECT,
        messagedisplay
    }

    /// <summary>
    /// Marked Serializable with implicit values from DISABLED 0 to EXTERNAL_DEVICE_COMMUNICATION_4
    /// 4. Reordering the members changes the values that are stored.
    /// </summary>
    [Serializable]
    public enum eExternalDeviceCommunication
    {
        [Description("cboItem.DISABLED")]
        DISABLED = 0,
        [Description("cboItem.EXTERNAL_DEVICE_COMMUNICATION_1")]
        EXTERNAL_DEVICE_COMMUNICATION_1,
        [Description("cboItem.EXTERNAL_DEVICE_COMMUNICATION_2")]
        EXTERNAL_DEVICE_COMMUNICATION_2,
        [Description("cboItem.EXTERNAL_DEVICE_COMMUNICATION_3")]
        EXTERNAL_DEVICE_COMMUNICATION_3,
        [Description("cboItem.EXTERNAL_DEVICE_COMMUNICATION_4")]
        EXTERNAL_DEVICE_COMMUNICATION_4,
        COM1 = EXTERNAL_DEVICE_COMMUNICATION_1,
        COM2 = EXTERNAL_DEVICE_COMMUNICATION_2,
        COM3 = EXTERNAL_DEVICE_COMMUNICATION_3,
        COM4 = EXTERNAL_DEVICE_COMMUNICATION_4,
        EXT_COM1 = EXTERNAL_DEVICE_COMMUNICATION_1,
        EXT_COM2 = EXTERNAL_DEVICE_COMMUNICATION_2,
        EXT_COM3 = EXTERNAL_DEVICE_COMMUNICATION_3,
        EXT_USB = EXTERNAL_DEVICE_COMMUNICATION_4,
        COMMUNICATION,
        D1,
        ETHERNET,
        EX_DEFAULT,
        EmbeddedModuleDirectConnection,
        EtherCAT,
        EthernetRS232,
        ExternalCOM3,
        HostCom1,
        HostCom2,
        HostCom3,
        HostCom4,
        RS232,
        RS422485_2W,
        RS485_Serial,
        SERIAL_RS232,
        SERIAL_RS422,
        SERIAL_RS485,
        UserDefinedProtocol4,
        YHQ_Dimmer
    }
    /// <summary>
    /// Enum for Error Position.
    /// </summary>
    public enum eErrorSign
    {
        /// <summary>
        /// No invalid member is defined. E_QUESTION is 0, the default of an uninitialised field.
        /// </summary>
        E_QUESTION = 0,

        E_SPACE = 1,

        E_SHARP = 2,

        E_PERCENT = 3,

        E_DOLLAR = 4,

        E_MINUS = 5,

        E_AT = 6,

        E_ASTERICK = 7,

        E_EXPLANATION = 8,

        E_PLUS = 9,
        Aspernand,
        Asterik,
        Asterisk,
        EXPLANATION_MARK,
        Exclamation,
        ExclamatoryMark,
        Pound,
        Spcae
    }

    /// <summary>
    /// Enum to support diffrent Extension Data 
    /// </summary>
    public enum eExtensionDataType
    {
        E_INVALID_TYPE = -1,

        /// <summary>
        /// Enum to support IpAddress 
        ///</summary>
        E_IPV4ADDRESS = 0,

        /// <summary>
        ///  Enum to support Int16
        ///</summary>
        E_INT16,

        /// <summary>
        ///  Enum to support Int32
        ///</summary>
        E_INT32,

        /// <summary>
        ///  Enum to support Uint16
        ///</summary>
        E_UINT16,

        /// <summary>
        ///  Enum to support Uint32
        ///</summary>
        E_UINT32,

        /// <summary>
        ///  Enum to support Bool
        ///</summary>
        E_BOOL,

        /// <summary>
        ///  Enum to support Char
        ///</summary>
        E_CHAR,
        BOOLCDC,
        BOOLEAN,
        CHARCDC,
        EXTENSION_DATA_TYPE_IP_ADDRESS,
        INT16CDC,
        INT32CDC,
        IP4Address,
        IPV4AddressCDC,
        IntLong,
        IntShort,
        NULL,
        Text,
        UINT16CDC,
        UINT32CDC,
        UIntLong,
        UIntShort
    }

    public enum eExternalOutput
    {
        E_INVALID_EXTERNAL_OUTPUT = -1,

        E_CLEAR = 0,

        E_KEEP
    }

    /// <summary>
    /// Members start at 1, so an uninitialised field holds 0, which has no name.
    /// </summary>
    public enum eFileTypeSeparator
    {
        E_CSV_FILE_SEPARATOR_COMMA = 1,

        E_CSV_FILE_SEPARATOR_SEMICOLON,

        E_TEXT_FILE_SEPARATOR_COMMA,

        E_TEXT_FILE_SEPARATOR_SEMICOLON,

        E_UNICODE_TEXT_FILE_SEPERATOR_TAB,
    }

    public enum eFloatingSymbol
    {
        E_INVALID_SYMBOL = -1,

        E_PERIOD_SYMBOL = 0,

        E_COLON_SYMBOL,

        E_SEMICOLON_SYMBOL,

        E_COMMA_SYMBOL,

        E_BACKSLASH_SYMBOL,
        BackSlash,
        DOT,
        SLASH,
        SemiColon,
        eDASH
    }

    /// <summary>
    /// Enum to support Flow contro Options
    /// </summary>
    public enum eFlowControl
    {
        E_INVALID_FLOWCONTROL = -1,
        E_FLOW_CONTROL_NONE = 0,
        E_ER,
        E_XON_XOFF,
        NoControl,
        Null,
        RSER,
        RS_CS,
        RTS,
        flowRTS_OFF
    }

    /// <summary>
    /// The invalid member also carries a Description key, so a list built from these keys shows it
    /// unless it is filtered out.
    /// </summary>
    public enum eFocusOrder
    {
        [Description("cboItem.E_INVALID_FOCUS_MOVE")]
        E_INVALID_FOCUS_MOVE = -1,
        [Description("cboItem.E_VERTICAL_FOCUS_MOVE")]
        E_VERTICAL_FOCUS_MOVE = 0,
        [Description("cboItem.E_HORIZONTAL_FOCUS_MOVE")]
        E_HORIZONTAL_FOCUS_MOVE = 1,
        [Description("cboItem.E_CUSTOM_FOCUS_MOVE")]
        E_CUSTOM_FOCUS_MOVE = 2,
        CONTINUOUS,
        HorizontalOrder,
        VerticalOrder
    }

    /// <summary>
    /// Members take implicit values from 0 to 22 in source order, from E_FONT_FILE_TAIWANESE 0 to
    /// E_FONT_FILE_DICTIONARY_C01 22. Inserting or reordering changes every value after the change.
    /// </summary>
    public enum eFontBitValues
    {
        /// <summary>
        /// Like the others, each value here is a position, not a bit mask.
        /// </summary>
        E_FONT_FILE_TAIWANESE = 0,

        E_FONT_FILE_KOREAN,

        E_FONT_FILE_CHINESE,

        E_FONT_FILE_JAPANESE_2,

        E_FONT_FILE_JAPANESE_1,

        /// <summary>
        /// Enum to support Font file of 16 x 16 for Extended Latin Characters
        /// </summary>
        E_FONT_FILE_EUROPEAN_16_32,

        /// <summary>
        /// Enum to support Font file of 24 x 48 for Extended Latin Characters 
        /// </summary>
        E_FONT_FILE_EUROPEAN_24_48,

        E_FONT_FILE_EUROPEAN_32_64,

        E_FONT_FILE_CENTRAL_EUROPEAN_8_8,

        E_FONT_FILE_CENTRAL_EUROPEAN_8_16,

        E_FONT_FILE_BALTIC_8_8,

        E_FONT_FILE_BALTIC_8_16,

        E_FONT_FILE_CYRILLIC_8_8,

        E_FONT_FILE_CYRILLIC_8_16,

        E_FONT_FILE_JAPANESE_DEFAULT,

        E_FONT_FILE_STROKE,

        E_FONT_FILE_OUTLINE,

        E_FONT_FILE_7_SEGMENT,

        E_FONT_FILE_DICTIONARY_B01,

        E_FONT_FONT_DICTIONARY_T01,

        E_FONT_FILE_DICTIONARY_F01,

        E_FONT_FILE_DICTIONARY_R01,

        E_FONT_FILE_DICTIONARY_C01,
        FONT_DICTI_DATA_128M_BIT,
        FONT_DICTI_DATA_16G_BIT,
        FONT_DICTI_DATA_16M_BIT,
        FONT_DICTI_DATA_256M_BIT,
        FONT_DICTI_DATA_64M_BIT,
    }
    /// <summary>
    /// These numbers do not line up with the dictionary members of eFontBitValues. There
    /// E_FONT_FILE_DICTIONARY_B01 is 18 and E_FONT_FILE_DICTIONARY_C01 is 22, while here DIC_B01 is
    /// 19 and DIC_C01 is 23. A cast between the two enums moves a value by one.
    /// </summary>
    public enum eFontDictionaryBitValues
    {
        DIC_B01 = 19,
        DIC_T01 = 20,
        DIC_F01 = 21,
        DIC_R01 = 22,
        DIC_C01 = 23,
        FONT_DICTI_DATA_16G_BIT,
        FONT_DICTI_DATA_256M_BIT,
        FONT_DICT_B01,
        FONT_DICT_C01,
        FONT_DICT_F01,
        FONT_DICT_R01,
        FONT_DICT_T01
    };

    public enum eFontListType
    {
        E_GENERALFONTS = 0,
        E_SEGMENTDISPLAYSUPPORTED,
        E_MESSAGELIBFONTS
    }


    /// <summary>
    /// The member names are frame counts, but the values are list positions 0 to 3. E_30 is 0 and
    /// E_5 is 3, so a cast to int does not give the rate.
    /// </summary>
    public enum eFrameRate
    {
        [Description("cboItem.E_INVALID_FRAME_RATE")]
        E_INVALID_FRAME_RATE = -1,

        [Description("cboItem.E_30")]
        E_30 = 0,

        [Description("cboItem.E_15")]
        E_15 = 1,

        [Description("cboItem.E_10")]
        E_10 = 2,

        [Description("cboItem.E_5")]
        E_5 = 3
    }

    /// <summary>
    /// Enum to support Graph Type
    /// </summary>
    public enum eGraphType
    {
        /// <summary>
        /// Enum to Invalid GraphType
        /// </summary>
        E_INVALID_GRAPH_TYPE = -1,

        /// <summary>
        /// Enum to support HorizantalBarGraph 
        /// </summary>
        E_HORIZONTAL_BAR = 0,
        /// <summary>
        /// Enum to support VerticalBarGraph
        /// </summary>
        E_VERTICAL_BAR,
        /// <summary>
        /// Enum to support HorizantalPeakGraph
        /// </summary>
        E_HORIZONTAL_PEAK,
        /// <summary>
        /// Enum to support VerticalPeakGraph
        /// </summary>
        E_VERTICAL_PEAK,
        HEIGHT,
        HORIZONTAL_GRAPH_TYPE_NORMAL,
        HORIZONTAL_GRAPH_TYPE_STACKED,
        HorizontalSegmentedBar,
        LabelShapedChart_H,
        LabelShapedChart_V,
        LeftToRight,
        LeftToRight_50PercentAdvanced,
        LineChartWithPointsHorizontal,
        LineChartWithPointsVertical,
        QUANTITY,
        RETENTION,
        SCALE_X,
        SCALE_X_WITH_MARKS,
        SCALE_Y,
        SCALE_Y_WITH_MARKS,
        UpToDown,
        UpToDown_50PercentAdvanced,
        VERTICAL_GRAPH_TYPE_NORMAL,
        VERTICAL_GRAPH_TYPE_STACKED,
        VerticalSegmentedBar,
        WIDTH
    }

    /// <summary>
    /// E_GRID_SCALE is 1 and E_GRID_DATA_OVER 2. No member is 0.
    /// </summary>
    public enum eGridStyle
    {
        E_INVALID_GRID_STYLE = -1,

        E_GRID_SCALE = 1,

        E_GRID_DATA_OVER,
        CrossHair,
        DECO,
        DOT,
        DOTTED,
        Data,
        Full_Grid,
        Horizontal,
        LINE,
        PARALLEL,
        STRAIGHT_LINE,
        eGridStyle_SCROLLRANGE,
        eUnKnown
    }

    /// <summary>
    /// Members start at 1. A value of 0 has no name.
    /// </summary>
    public enum eHelpFileType
    {
        E_PDF_HELP = 1,

        E_CHARACTER_TABLE,

        E_INSTRUCTION_MANUAL,

        E_HOSTIF_MANUAL,

        E_HARDCOVER_MANUAL,

        E_CHECK_UPDATES,
        CHARATERTABLE,
        HARDWAREMANUAL
    }

    public enum eHook
    {
        E_INVALID_HOOK = -1,

        E_HOOK_DIALOG = 0,

        E_HOOK_LIBRARY = 1,

        E_HOOK_IMPORTED_SCREEN = 2,

        E_HOOK_REPLACE_DEVICE = 3,

        E_HOOK_KEYPAD_SCREEN = 4,

        E_HOOK_OVERWRITE_SCRREEN_DURING_IMPORT = 5,

        E_HOOK_CHANGEHOSTIF_11TO1N = 6,

        E_HOOK_UPDATE_BROWSER = 7,

        E_HOOK_NEW_PROJECT = 8,

        E_HOOK_DRAG_DROP = 9,

        E_HOOK_NMF_FILE = 10,

        E_HOOK_PART_LIB_LIBRARY = 11
    }

    /// <summary>
    /// Enum to support Image selection for Parts
    /// </summary>
    /// 
    public enum eImage
    {
        /// <summary>
        /// Enum to support Invalid Command
        /// </summary>
        E_INVALID_IMAGE = -1,
        /// <summary>
        /// Enum to Select BitOnImage
        /// </summary>
        E_ON_IMAGE = 0,
        /// <summary>
        /// Enum to Select BitOFfImage
        /// </summary>
        E_OFF_IMAGE,
        /// <summary>
        /// Enum to Select BitSelectImage
        /// </summary>
        E_SELECTED_IMAGE,
        /// <summary>
        /// Enum to Select BitDefaultImage
        /// </summary>
        E_DEFAULT_IMAGE,
        AlarmList,
        ESettings,
        Image_0,
        OffOnUncommanded,
        R,
        Standard,
        Unknown,
        Y,
        imOff,
        imOn
    }

    public enum eImageType
    {
        E_INVALID_IMAGE_TYPE = -1,

        E_STANDARD_IMAGE = 0,

        E_PICTURE_IMAGE = 1,

        E_NO_IMAGE = 2,
        Animation,
        BINARIZED_IMAGE,
        BITMAP_IMAGE,
        BIT_IMAGE,
        BLANK,
        BMP,
        BackgroundImage,
        Bitmap,
        BitPatternDisplay,
        Both,
        CDC_LARGE,
        CDC_SMALL,
        CHANGE_COLOR,
        COMPLEX_IMAGE,
        COMPOSITE_IMAGE,
        CharacterImage,
        Color,
        ColorChange,
        ColorPicture,
        Comment,
        Complex,
        Custom,
        Device,
        DrawingObject,
        ENTITY,
        EXIST,
        EX_TIP_IMAGE,
        Eternal,
        ExternalLibrary,
        FILLED_IMAGE,
        FLANGE_IMAGE,
        Fixed,
        Flange = E_STANDARD_IMAGE,
        HYBRID = Fixed + 2,
        IL,
        IMAGETYPE_COLOR,
        IMAGETYPE_COMPATIBLE,
        IMAGETYPE_MONO,
        IMAGETYPE_NORMAL,
        IMAGETYPE_REVERSE,
        IMAGETYPE_TRANSPARENT,
        IMAGE_OFF,
        IMAGE_ONOFF_FORMING,
        IMAGE_TYPE_FOR_COLORINFO,
        ImageInvisibleLine,
        ImageWithFlange,
        Invisible,
        Irregular,
        KEYPAD,
        LAMP,
        LCD_Closed,
        LCD_Neutral,
        LINE_IMAGE,
        LIST,
        Label,
        LineChart,
        MC,
        MESSAGE_DATA_DISPLAY,
        MODE_0BIT,
        MODE_1BIT,
        MacroImage,
        MixedImage,
        NA,
        NONE_FOR_PROP_WINDOW,
        NORMAL_IMAGE,
        NOTEXIST,
        NOT_ASSIGNED,
        NativeLibrary,
        NonDeviceImage,
        NotApplicable,
        Notdisplayed,
        OFF = E_STANDARD_IMAGE,
        ON = Notdisplayed + 2,
        ONE_IMAGE,
        ONLYBITMAP,
        OnOff,
        OTHERS,
        OTHER_DEVICE_DEFINED,
        OUTPUT,
        OnePicture,
        Ordinary,
        PL,
        Personal,
        Pilotlamp,
        RECTANGLE,
        REPRESENTATION,
        ReverseColorImage,
        SELECTABLE_GROUP,
        SU_GENERIC_LABEL,
        SYMBOLIMAGE,
        Static,
        Symbol,
        TCE,
        TEXT,
        TextImage,
        TRANSPARENT_IMAGE,
        ThreeState,
        Typical,
        Typical3_Flash,
        Typical_Blink,
        UNKNOWN,
        UNKNOWN_IMAGE_TYPE,
        USER_DRAWN_IMAGE,
        UserCreated = E_STANDARD_IMAGE,
        UserDefine = USER_DRAWN_IMAGE + 2,
        WINDOWS_FONT_ON_OFF_IMAGE,
        WMD,
        WNV_ARRAY = E_PICTURE_IMAGE,
        WNV_ONOFF = E_STANDARD_IMAGE,
        WindowsImage = WMD + 3,
        Word,
        appliPart,
        eImageByNumber,
        eUndefinedKind,
        eUserLibraryByNumber,
        enImage = E_PICTURE_IMAGE,
        enOnlyText = E_NO_IMAGE,
        enOutline = E_STANDARD_IMAGE,
        itOFFIMAGE = eUserLibraryByNumber + 4,
        itONIMAGE,
        itONIMAGEMASK,
        kImageTypeGroupImageMode,
        userGroup,
        LIBRARY,
    }

    /// <summary>
    /// Enum to support Import File Type
    /// </summary>
    public enum eImportFileType
    {
        /// <summary>
        /// Enum to support InvalidFile
        /// </summary>
        E_INVALID_FILE = 0,

        /// <summary>
        /// Enum to support ProjectFile
        /// </summary>
        E_PROJECT_FILE,

        /// <summary>
        /// Enum to support LibFile
        /// </summary>
        E_LIB_FILE,

        /// <summary>
        /// Enum to support UsrFile
        /// </summary>
        E_USR_FILE,

        /// <summary>
        /// Enum to support NMFFile
        /// </summary>
        E_NMF_FILE
    }

    public enum eImportMode
    {
        E_IMPORT_INVALID = -1,

        E_IMPORT_NORMAL = 0,

        E_IMPORT_SILENT = 1,

        E_IMPORT_CANCEL = 2
    }

    public enum eInstallationType
    {
        E_INVALID_INSTALLATION = -1,

        /// <summary>
        /// Enum to support Horizoantl installaion
        /// </summary>
        E_HORIZONTAL_INSTALLATION = 0,

        /// <summary>
        /// Enum to support Vertical installation
        /// </summary>
        E_VERTICAL_INSTALLATION = 1,

        /// <summary>
        /// Enum to support Rotate by 180 installation
        /// </summary>
        E_ROTATE_BY_180_INSTALLATION = 2,

        /// <summary>
        /// Enum to support Rotate By 270 installation
        /// </summary>
        E_ROTATE_BY_270_INSTALLATION = 3,
        Entry,
        HORIZONTAL_180,
        Key,
        KeyWideVGA,
        RIGHT_WIN,
        Reverse,
        Touch,
        VERTICAL_270,
        VERTICAL_90,
        VerticalLeft,
        VerticalRight
    }
    #endregion
    #region InputSignal
    public enum eInputSignal
    {
        /// <summary>
        /// Enum to support Invalid input signal
        /// </summary>
        E_INVALID_INPUT_SIGNAL = -1,

        /// <summary>
        /// Enum to support NTSC input signal
        /// </summary>
        E_NTSC = 0,

        /// <summary>
        /// Enum to support PAL input signal
        /// </summary>
        E_PAL
    }
    /// <summary>
    /// The values are implicit, from SERIAL1_RS232C 0 to Ethernet 2.
    /// </summary>
    public enum eInterfaceType
    {
        [Description("cboItem.SERIAL1_RS232C")]
        SERIAL1_RS232C,

        [Description("cboItem.SERIAL1_RS422_485")]
        SERIAL1_RS422_485,

        [Description("cboItem.Ethernet")]
        Ethernet,
        COMMUNICATION,
        ENET,
        RS232,
        TRANSPARENT,
        USERPROGRAM
    }
    public enum eKPDDisplayMode
    {
        E_INVALID_DISPLAY_MODE = -1,

        /// <summary>
        /// Enum to support to have numerical input to display in keypad.
        /// </summary>
        E_USE_NUMERICAL_INPUT = 0,

        /// <summary>
        /// Enum to support display if keypad part is set
        /// </summary>
        E_DISPLAY_FOR_KEYPAD,

        /// <summary>
        /// Enum to support dispaly max data ovr range
        /// </summary>
        E_DISPLAY_MAX_DATAOVR_RANGE,

        /// <summary>
        /// Enum to support display min data ovr range
        /// </summary>
        E_DISPLAY_MIN_DATAOVR_RANGE,
        ASTERICKS,
        BIT,
        DataInput,
        DataInput_ChangeScreen,
        DataOutput,
        DataOutput_ChangeScreen,
        Keypad,
        NODISPLAY,
        NONE,
        Normal,
        OTHER,
        TenKey
    }

    public enum eKeyPadLocationType
    {
        [Description("cboItem.E_INVALID_LOCATION")]
        E_INVALID_LOCATION = -1,

        [Description("cboItem.E_KPD_POPUP_SCREEN")]
        E_KPD_POPUP_SCREEN = 0,

        [Description("cboItem.E_KPD_CURRENT_SCREEN")]
        E_KPD_CURRENT_SCREEN = 1,

        [Description("cboItem.E_KPD_STANDARD")]
        E_KPD_STANDARD = 2,

        /// <summary>
        /// No member has the value 3. E_KPD_STANDARD_HIRAGANA is 4, so a loop over 0 to the last
        /// value meets an unnamed 3.
        /// </summary>
        [Description("cboItem.E_KPD_STANDARD_HIRAGANA")]
        E_KPD_STANDARD_HIRAGANA = 4,
        AccrossScreen,
        FREE,
        HIRAGANA_KEYBOARD,
        HRK_KEYPAD_FORMAT_LOCATION_NONE,
        INPUTTOCURRENTSCREEN,
        KEY_PAD_POPUP_SCREEN,
        POPUP,
        STD_HALFWIDTH,
        STD_HIRAGANA,
        Screen,
        eStandardDesign
    }

    public enum eLineChartType
    {
        E_INVALID_TREND_TYPE = -1,

        /// <summary>
        /// Enum to support Normal LineChart
        /// </summary>
        E_NORMAL = 0,

        /// <summary>
        /// Enum for PenRecorder Line Chart
        /// </summary>
        E_PEN_RECORDER = 1,

        /// <summary>
        /// Enum to support Device Display LineChart
        /// </summary>
        E_DEVICE_DISPLAY = 2,
        BAR,
        BarChart,
        DATA_RECORDER,
        DOT_CHART,
        Direct_Drive,
        EACH_DATA_POINT,
        FIXEDDATE,
        GroupingChart,
        HISTORAL,
        Histogram,
        LINE,
        LOG,
        LineChart,
        LogScale,
        NormalTrend,
        OSC,
        PERIODIC,
        PICKUP,
        REALTIME,
        Revolution,
        Roll,
        SamplingReflectPosition,
        TREND_GRAPH,
        XY,
        XYPLOT
    }

    public enum eLineHeight
    {
        E_INVALID_LINE_HEIGHT = -1,

        E_SET_WITH_NO_OF_LINE = 0,

        E_SET_WITH_DOTS = 1,
        Auto,
        AdjustAutomatically,
        LINEHEIGHT_AUTO,
        LINEHEIGHT_FIX,
        MANUAL,
        Manually,
        Off,
        On,
    }

    /// <summary>
    /// Enum to support Line size
    /// </summary>
    public enum eLineSize
    {
        /// <summary>
        /// Enum to support Default line size
        /// </summary>
        E_INVALID_LINE_SIZE = -1,

        /// <summary>
        /// Enum to support 1 dot line Size
        /// </summary>
        E_1DOT = 1,

        /// <summary>
        /// Enum to support 2  dot line Size
        /// </summary>
        E_2DOT = 2,

        /// <summary>
        /// Enum to support 3 dot line Size
        /// </summary>
        E_3DOT = 3,

        /// <summary>
        /// Enum to support 5 dot line size
        /// </summary>
        E_5DOT = 5,
        NormalLine,
    }

    /// <summary>
    /// Enum to support Line style
    /// </summary>
    /// 
    [Serializable]
    public enum eLineStyle
    {
        /// <summary>
        /// Enum to support DefaultLineStyle
        /// </summary>
        E_INVALID_LINE_STYLE = -1,

        /// <summary>
        /// Enum to Solid line Style
        /// </summary>
        E_SOLID = 0,

        /// <summary>
        /// Enum to support dotted line style - .....
        /// </summary>
        E_DOTTED,

        /// <summary>
        /// Enum to support  dashed line style - - - - 
        /// </summary>
        E_DASHED,

        /// <summary>
        /// Enum to support long dashed line style _ _ _ _
        /// </summary>
        E_LONGDASHED,

        /// <summary>
        /// Enum to support long dash dot line style _._._._
        /// </summary>
        E_LONGDASHDOT,

        /// <summary>
        /// Enum to support long dash dot dot style  _.._.._
        /// </summary>
        E_LONGDASHDOTDOT,

       

        /// <summary>
        /// E_PENSTYLE_COUNT is 6, the number of real styles from E_SOLID 0 to E_LONGDASHDOTDOT 5.
        /// It must stay last for that count to hold.
        /// </summary>
        E_PENSTYLE_COUNT,
        DASH_2DOT,
        DASH_4DOT,
        DashDotDotDot,
        Dash_Dotted,
        Double_Dash_Dotted,
        Invisible,
        Line,
        LineDot,
        Line_Dot_L,
        Line_Dot_M,
        Line_Dot_S,
        NO_LINE,
        SIMPLE = E_SOLID,
        ShortDash = NO_LINE + 2,
        Stippled,
        VerticalCrossHatch,
    }

    /// <summary>
    /// The NumericValue numbers 0, 1 and 2 match the implicit values of the members. Keep them
    /// equal if a member is added or moved, since a value read from either source must give the
    /// same location.
    /// </summary>
    public enum eLocation
    {
        [Description("cboItem.E_SD_CARD")]
        [NumericValue(0)]
        E_SD_CARD,

        [Description("cboItem.E_USB")]
        [NumericValue(1)]
        E_USB,

        [Description("cboItem.E_FTP")]
        [NumericValue(2)]
        E_FTP
    }

    public enum eLockState
    {
        E_INVALID_LOCKSTATE = -1,

        E_LOCK = 0,

        E_UNLOCK
    }

    /// <summary>
    /// E_MAGNIFICATION_0_5 is 0, so that value is not the scale. From E_MAGNIFICATION_1 to
    /// E_MAGNIFICATION_8, each value equals its scale.
    /// </summary>
    public enum eMagnification
    {
        /// <summary>
        /// Enum to Invalid Magnification
        /// </summary>
        E_INVALID_MAGNIFICATION = -1,

        /// <summary>
        /// Enum to support Magnification 0.5 scale
        /// </summary>
        E_MAGNIFICATION_0_5 = 0,

        /// <summary>
        /// Enum to support Magnification 1 scale
        /// </summary>
        E_MAGNIFICATION_1,

        /// <summary>
        /// Enum to support Magnification 2 scale
        /// </summary>
        E_MAGNIFICATION_2,

        /// <summary>
        /// Enum to support Magnification 3 scale
        /// </summary>
        E_MAGNIFICATION_3,

        /// <summary>
        /// Enum to support Magnification 4 scale
        /// </summary>
        E_MAGNIFICATION_4,

        /// <summary>
        /// Enum to support Magnification 5 scale
        /// </summary>
        E_MAGNIFICATION_5,

        /// <summary>
        /// Enum to support Magnification 6 scale
        /// </summary>
        E_MAGNIFICATION_6,

        E_MAGNIFICATION_7,

        E_MAGNIFICATION_8,
        DefaultValue,
        HIDE_INVISIBLE,
        Id8,
        MAGNIFICATION_UNDEFINED,
        MAG_INVISIBLE,
        M_0,
        Minus,
        None,
        Normal,
        ON,
        Standard,
        X1,
        X1Y1,
        X2Y1,
        X3Y1,
        X4Y1,
        X5Y1,
        X6Y1,
        X7Y1,
        X8Y1,
        X8Y8,
        _0,
        em100,
        mFifthTime,
        mQuarterTime,
        mThirdTime,
        offset = E_MAGNIFICATION_0_5
    };
    /// <summary>
    /// Enum to support diffrent Message Settings
    /// </summary>
    /// 
    public enum eMessageSetting
    {
        /// <summary>
        /// Enum to support Invalid Enum 
        ///</summary>
        E_INVALID_MESSAGE_SETTING = -1,

        /// <summary>
        /// Enum to support Use Alarm Log
        ///</summary>
        E_USE_ALARM_LOG = 0,

        /// <summary>
        ///  Enum to support New Message List
        ///</summary>
        E_NEW_MESSAGE_LIST,
        IndividualBlock,
        MESSAGE,
        MESSAGE_SETTINGS,
        MT_MESSAGE_TABLE,
        OFF,
        ON,
        Sequential,
        TextBrowser,
        TextGroup,
        TextManager,
        Use,
        _USE_ALARM_MESSAGE_LIST
    }

    /// <summary>
    /// Enum to support Type of Meter
    /// </summary>
    public enum eMeterType
    {
        /// <summary>
        /// Enum to support Invlaid Enum
        /// </summary>
        E_INVALID_METER_TYPE = -1,

        /// <summary>
        /// Enum to support 90 Degree Meter
        /// </summary>
        E_90_DEGREE = 0,

        /// <summary>
        /// Enum to support 180 deegree meter
        /// </summary>
        E_180_DEGREE = 1,

        /// <summary>
        /// Enum to support 270 degree meter
        /// </summary>
        E_270_DEGREE = 2,
        Circular,
        Degree180,
        Degree270,
        Degree90,
        Linear,
        METER180,
        METER270,
        METER90,
        Vertical
    }

    public enum eMinMaxMode
    {
        E_INVALID_MINMAX = -1,

        E_VALUE_MINMAX = 0,

        E_DEVICE_MINMAX,
        Constant = E_VALUE_MINMAX,
        DEVICE_ADDRESS = 3,
        DEVICE_SET = E_DEVICE_MINMAX,
        DIRECT_ADDRESS = 5,
        DIRECT_INPUT,
        DIRECT_SET = E_VALUE_MINMAX,
        DataValue = 8,
        EXTRD_DEVICE,
        Fixed,
        HIGH_SPEED_COUNTER_LIMIT_RANGE,
        LiteralValue,
        With_Value
    }

    /// <summary>
    /// Enum to support data communication Mode
    /// </summary>
    public enum eMode
    {
        /// <summary>
        /// Enum to support invalid Mode
        /// </summary>
        E_INVALID_MODE = -1,

        /// <summary>
        /// Enum to support Mode 1 
        /// </summary>
        E_MODE1 = 0,

        /// <summary>
        /// Enum to support Mode 2
        /// </summary>
        E_MODE2 = 1
    }
    /// <summary>
    /// Enum to support diffrent HGType Models
    /// </summary>
    public enum eModel
    {
        //Enum to support Invalid  HGType Model
        E_INVALID_MODEL = -1,

        /// <summary>
        /// Enum to support Monocrome Model HGType
        /// </summary>
        E_MONO = 0,

        /// <summary>
        /// Enum to support Color Model HGType
        /// </summary>
        E_COLOR,
        ALL,
        BASE_MODEL,
        CBM,
        COLOR_LCD,
        Global,
        LCDDisplayUnitNX,
        MONO_LCD,
        MonoLCDDisplayUnitNX,
        NONE,
        NV3_MODEL,
        NV4,
        RP2,
        Standard,
        X2020
    }

    /// <summary>
    /// E_MONTH_123 is 0 and E_MONTH_JANFEBMAR is 1, and both carry Description keys.
    /// </summary>
    public enum eMonth
    {
        [Description("cboItem.E_INVALID_MONTH")]
        E_INVALID_MONTH = -1,

        //for Format 123
        [Description("cboItem.E_MONTH_123")]
        E_MONTH_123 = 0,

        //for Format MonthJanFebMar
        [Description("cboItem.E_MONTH_JANFEBMAR")]
        E_MONTH_JANFEBMAR = 1,
        M,
        MM,
        MONTH_MONTH__MM,
        MONTH_MON__MMM,
        MONTH_NONE,
        SPECIFIED_FORMAT,
        WINDOWS_FORMAT
    }

    /// <summary>
    /// Enum to support NoNC status - use for Part liink table
    /// </summary>
    public enum eNoNcStatus
    {
        E_INVALID_NONCSTATUS = -1,

        E_NO_STATE = 0,

        E_NC_STATE

    }
    /// <summary>
    /// Enum to Normal Toolbar combo controls
    /// </summary>
    public enum eNormalToolBarComboBoxCtrlType
    {
        /// <summary>
        /// Enum to support To set new zoom level to the screen.
        /// </summary>
        E_NORMALTOOLBAR_ZOOM_COMBO = 1,

        /// <summary>
        /// Enum to support user defined coordinates system
        /// </summary>
        E_NORMALTOOLBAR_USER_COMBO = 2
    }

    /// <summary>
    /// Enum to support Notation Mode for time setting during data dispaly
    /// </summary>
    public enum eNotationMode
    {
        /// <summary>
        /// Enum for Invalid Enum 
        /// </summary>
        E_INVALID_NOTATIONMODE = -1,

        E_DOTDELIMITED = 0,

        E_HYPHENDELIMITED = 1,
        DOT_NOTATION,
        HYPHEN_NOTATION,
        xxDotxx
    }

    /// <summary>
    /// Enum to support OIL status
    /// </summary>
    public enum eOILinkState
    {
        /// <summary>
        /// Enum to support Invalid OIL status
        /// </summary>
        E_INVALID_OILINKSTATE = -1,

        /// <summary>
        /// Enum to support not use OIL
        /// </summary>
        E_NOT_USE = 0,

        /// <summary>
        /// Enum to support Use OIL
        /// </summary>
        E_USE,
        Enabled,
        LinkStateNone
    }
    /// <summary>
    /// Enum to support Link Device types
    /// </summary>
    public enum eOILinkType
    {
        /// <summary>
        /// Enum to support Invalid Link Device type
        /// </summary>
        E_INVALID_OILINK_TYPE = -1,

        /// <summary>
        /// Each slave member's value equals its slave number, and E_MASTER is 0.
        /// </summary>
        E_MASTER = 0,

        E_Slave1 = 1,

        E_Slave2 = 2,

        E_Slave3 = 3,

        E_Slave4 = 4,

        E_Slave5 = 5,

        E_Slave6 = 6,

        E_Slave7 = 7,

        E_Slave8 = 8,

        E_Slave9 = 9,

        E_Slave10 = 10,

        E_Slave11 = 11,

        E_Slave12 = 12,

        E_Slave13 = 13,

        E_Slave14 = 14,

        E_Slave15 = 15,
        IGAR12LinkedWithLDR,
        NONE,
        NoLink,
        Not_Selected,
        OILINK,
        Slave
    }

    /// <summary>
    /// Enum for HGType
    /// </summary>
    public enum eOIType
    {
        /// <summary>
        /// Enum for Invalid HGType
        /// </summary>
        E_INVALID_HG = -1,
        /// <summary>
        /// Enum for Anonymous HGType
        /// </summary>
        E_ANONYMOUS = 999,
        /// <summary>
        /// Enum to support HGType1B
        /// </summary>
        E_HG1B = 3,

        /// <summary>
        /// Enum to support HGType2A
        /// </summary>
        E_HG2A = 2,

        /// <summary>
        /// Enum to support HGType2C
        /// </summary>
        E_HG2C = 6,

        /// <summary>
        /// Enum to support HGType2F
        /// </summary>
        E_HG2F = 13,

        /// <summary>
        /// Enum to support HGType2FC
        /// </summary>
        E_HG2FC = 14,

        /// <summary>
        /// Enum to support HGType2S
        /// </summary>
        E_HG2S = 15,

        /// <summary>
        /// Enum to support HGtype2SC
        /// </summary>
        E_HG2SC = 16,

        /// <summary>
        /// Enum to support HGType2VGA
        /// </summary>
        E_HG2FVGA = 17,

        E_HG3F = 19,

        /// <summary>
        /// Enum to support HGType4F
        /// </summary>
        E_HG4F = 21,

        /// <summary>
        /// Enum to support HGType1F
        /// </summary>
        E_HG1F = 23,

        /// <summary>
        /// Enum to support HGType2G
        /// </summary>
        E_HG2G = 36,

        /// <summary>
        /// Enum to support HGType2G-T
        /// </summary>
        E_HG2GTFT = 38,

        /// <summary>
        /// Enum to support HGType2G-E
        /// </summary>
        E_HG2GET = 40,

        /// <summary>
        /// Enum to support HGType2G-TE
        /// </summary>
        E_HG2GTFTET = 42,

        /// <summary>
        /// Enum to support HGType2G-5F
        /// </summary>
        E_HG2G_5F = 48,

        /// <summary>
        /// Enum to support HGType3G
        /// </summary>
        E_HG3G = 52,

        /// <summary>
        /// Enum to support HGType3G-M
        /// </summary>
        E_HG3GM = 54,

        /// <summary>
        /// Indirectly working as HG4G_4T
        /// </summary>
        E_HG2G_5T = 56,

        /// <summary>
        /// Enum to support HGType1A
        /// </summary>
        E_FT1A = 64,
        
        /// <summary>
        /// Members are listed out of numeric order, and each carries an explicit number. Moving a
        /// line changes no value. A new model needs its own explicit number that no other member
        /// uses, and E_ANONYMOUS already holds 999.
        /// </summary>
        E_HG1G = 57,
        
        E_HG5G4G3GV = 60,
        
        E_HG2GV = 61,

        E_HG1P = 58,

        /// <summary>
        /// The models from here down are numbered from 128 and 144, well above the rest, which stop
        /// at 64 with E_FT1A.
        /// </summary>
        E_HG2J_7U = 128,
        E_HG1J_4F  = 129,

        E_HG1G_RZ = 62,
        E_HG1P_RZ = 63,

        E_FT2J_7U = 144,
        E_FT1J_4F = 145,
        BC_SMBC101_A2 = 1000,
        BC_SMBC101_A2W,
        BLF_4_3_INCH_MONOCHROME,
        BLF_4_INCH_MONOCHROME,
        BLF_7_INCH_COLOR,
        BLF_BOP_300_COLOR,
        BLF_BOP_300_MONO,
        BLF_BOP_400_COLOR,
        BLF_BOP_400_MONO,
        BLF_BOP_600_COLOR,
        BLF_BOP_600_MONO,
        BLF_BOP_800_COLOR,
        BLF_BOP_800_MONO,
        COLOR_15_INCH_TOUCH,
        CP_330H_A,
        CP_330H_B,
        CP_330H_C,
        CP_430H_A,
        CP_430H_B,
        CP_430H_C,
        CustomBitmap,
        G3,
        GLC100MR_LR_T_SERIES_ES3,
        GLC100TR_SERIES,
        GP377R_TC4,
        GP_20L_A,
        GP_20W_A,
        GP_20W_B,
        GP_455H_A,
        GP_455H_B,
        GP_flex_182H_A,
        GP_flex_303H_A,
        HG3C_3CH_2PCH,
        HMIWOPSeries,
        Insight,
        LT_10CC_A,
        LightDS,
        Machine_Edit,
        Machine_Edit_Touch_Ope,
        Multifunction_3rd_Terminal_NT31,
        NP4H,
        NR_L,
        NS_R,
        NS_S,
        NS_S3,
        NT20S,
        NT_B_3_4,
        NU_C,
        NU_D,
        NU_L,
        NV,
        NV4_Default,
        NV_B,
        NV_D,
        NxSeries_700,
        OI4SeriesType,
        OIT_2010T1,
        OIT_3010T1,
        OIT_3211T1,
        OIT_5010T1,
        OIT_5160T1,
        OIT_5210T1,
        OIT_5211T1,
        OIT_5610T1,
        OIT_F156_02,
        OIT_F156_02_EX,
        OIT_F160,
        OIT_F160_02_EX,
        OIT_GLK24_02,
        OIT_GP4301T_CE,
        OIT_R5210T1,
        OIT_R5211T1,
        OIT_ST06H,
        OI_GLC300TR_SERIES,
        OI_HG1G_T_SERIES,
        OI_HG1J_9F_SERIES,
        OI_HG2J_B_SERIES,
        OI_HG_5G_SERIES,
        TOP_F10,
        TOP_F20,
        Tabletop_HMI_NW,
        UNDEFINED,
        WAGO750843SMBC1XXX,
        WINDOI_UNKNOWN,
        WP_203H_A,
        WP_203H_B,
        WP_503H_B,
        WV,
        WideVGA,
        Win500,
        WinGP10,
        WinGP6,
        WinLT40,
        WinLT43_44,
        WinPro10,
        WinPro7,
        XGA,
        XGT,
        eT_TOUCH_150DOT,
        GP477R,
        GP573R,
        CP1E_NT = 214,
        CP1E_NTT = 215,
        FF = 0xFF,
        HE_V4 = 211,
        HG1P_gV4 = 206,
        HG1P_iV4 = 200,
        HG2G_VN_V4 = 208,
        HG2G_V_V4 = 202,
        HG2S_gV4 = 207,
        HG2S_iV4 = 201,
        HG3G_V4 = 203,
        HG3G_VN_V4 = 209,
        HG3G_V_V4 = 204,
        HG4G_V4 = 205,
        HG4G_VN_V4 = 210,
        cHG3G_V4 = 212,
        cHG4G_V4 = 213,
    }


    public enum eOperationMode
    {
        /// <summary>
        /// Enum to support Invalid Enum for OperationMode
        /// </summary>
        E_INVALID_OPERATION_MODE = -1,

        /// <summary>
        /// Enum to support OnMode
        /// </summary>
        E_ON_MODE = 0,

        /// <summary>
        /// Enum to support OffMode
        /// </summary>
        E_OFF_MODE,

        /// <summary>
        /// Enum to support BlinkMode
        /// </summary>
        E_BLINK_MODE,
        BIT_STATE_OPERATION,
        Flash = E_BLINK_MODE,
        MOMENTARY = 5,
        MONTOperationOpaque,
        MONTOperationTransparent,
        NoFlash = E_OFF_MODE,
        Test = 9,
        Undetermined
    }
    /// <summary>
    /// E_INVALID_OPERATION_TYPE is 0 and has no Description, so a list built from Description keys
    /// leaves it out. E_TCP_Client is 1, E_TCP_Server 2 and E_UDP 3.
    /// </summary>
    public enum eOperationModeType
    {
        /// <summary>
        /// Enum to support invalid operation type.
        /// </summary>
        E_INVALID_OPERATION_TYPE = 0,

        /// <summary>
        /// Enum to support TCP client operation mode
        /// </summary>
        [Description("cboItem.E_TCP_Client")]
        E_TCP_Client,

        /// <summary>
        /// Enum to support TCP server operation mode.
        /// </summary>
        [Description("cboItem.E_TCP_Server")]
        E_TCP_Server,

        /// <summary>
        /// Enum to support UDP operation mode.
        /// </summary>
        [Description("cboItem.E_UDP")]
        E_UDP,
        AutomaticConnection,
        MasterUDP,
        OperationModeType_IPAddress,
        SlaveUDP,
        Undefined
    }
    /// <summary>
    /// Enum to support OperatorTypes
    /// </summary>
    public enum eOperator
    {
        /// <summary>
        /// Enum to support Invalid operators 
        /// </summary>
        E_INVALID_Operator = -1,

        /// <summary>
        /// Enum to support Equals ==
        /// </summary>
        E_EQUALS = 0,

        /// <summary>
        /// Enum to support &gt;
        /// </summary>
        E_GREATER_THAN,

        /// <summary>
        /// Enum to support &gt;=
        /// </summary>
        E_GREATER_THAN_OR_EQUALS,

        /// <summary>
        /// Enum to support &lt;=
        /// </summary>
        E_LESS_THAN_OR_EQUALS,

        /// <summary>
        /// Enum to support &lt;
        /// </summary>
        E_LESS_THAN,

        /// <summary>
        /// Enum to support !=
        /// </summary>
        E_NOT_EQUALS,

        /// <summary>
        /// Enum to support +
        /// </summary>
        E_PLUS,

        /// <summary>
        /// Enum to support -
        /// </summary>
        E_MINUS,

        /// <summary>
        /// Enum to support *
        /// </summary>
        E_MULTIPLY,

        /// <summary>
        /// Enum to support /
        /// </summary>
        E_DIVIDE,

        /// <summary>
        /// Enum to support %
        /// </summary>
        E_PERCENT,

        /// <summary>
        /// Enum to support &amp;
        /// </summary>
        E_BIT_AND,

        /// <summary>
        /// Enum to support |
        /// </summary>
        E_BIT_OR,

        /// <summary>
        /// Enum to support ^
        /// </summary>
        E_BIT_XOR,

        /// <summary>
        /// Enum to support &lt;&lt;
        /// </summary>
        E_LEFT_SHIFT,

        /// <summary>
        /// Enum to support &gt;&gt;
        /// </summary>
        E_RIGHT_SHIFT,

        /// <summary>
        /// Enum to support Nothing
        /// </summary>
        E_NOTHING,

        /// <summary>
        /// Enum to support @
        /// </summary>
        E_ATTHERATE,

        /// <summary>
        /// Enum to support and operator
        /// </summary>
        E_AND,

        /// <summary>
        /// Enum to support or operator
        /// </summary>
        E_OR,

        /// <summary>
        /// Enum to support not operator.
        /// </summary>
        E_NOT,

        /// <summary>
        /// Enum to support logical not.
        /// </summary>
        E_LOGICAL_NOT,
    }
    /// <summary>
    /// Enum to support Data order
    /// </summary>
    public enum eOrderData
    {
        /// <summary>
        /// Enum to support invalid enum for data order
        /// </summary>
        E_ORDER_INVALID_DATA = -1,

        /// <summary>
        /// Enum to support New data display for Line chart
        /// </summary>
        E_ORDER_NEW_DATA = 0,

        /// <summary>
        /// Enum to support Old data display for Line charts
        /// </summary>
        E_ORDER_OLD_DATA,
        NewestToOldest,
        OldestToNewest,
        RANGE_TOP_OLD_LATEST,
        RANGE_TOP_STORE_LATEST
    }
    #endregion



}
