using WindOINV3.Common.Enums;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// Index of a communication driver in the project's list of drivers.
    /// </summary>
    public enum eCommDriverIndex
    {
        HostCommunication3 = 2
    }

    /// <summary>
    /// Part codes of the word commands, the same codes as the part link data.
    /// </summary>
    public enum WORDPARTID
    {
        PIDWW = SerializationConstants.WRITE_COMMAND_PARTID_DS,
        PIDWMC = SerializationConstants.MOVE_COMMAND_PARTID_DS,
        PIDWAC = SerializationConstants.ARITHMETIC_COMMAND_PARTID_DS,
        PIDWLC = SerializationConstants.LOGI_COMMAND_PARTID_DS
    }

    /// <summary>
    /// Data type code kept in the low nibble of a word write command's action byte: the bits
    /// that the writer sets for each type of data.
    /// </summary>
    public enum WORDDATATRANSFER
    {
        DOUBLEWORDINHEX = 1,
        HEXADECIMAL = 2,
        BCD = 3,
        REAL = 9,
        LONG = 10,
        LBCD = 11,
        FLOAT = 13
    }

    /// <summary>
    /// Operator codes of the arithmetic (1 to 5) and logical (1 to 3) word commands.
    /// </summary>
    public enum WORDARITHLOGICALOPERATOR
    {
        ADD = 1,
        SUBTRACT = 2,
        MULTIPLY = 3,
        DIVIDE = 4,
        MODULO = 5,
        OR = 1,
        AND = 2,
        XOR = 3
    }

    /// <summary>
    /// Bit positions in the action mode byte of the bit commands.
    /// </summary>
    public enum SETBITPOS
    {
        LD_RET_OP_EXEC = 0,
        IL_RET_OP_EXEC = 1,
        OPERAND_DEVICE = 2,
        SINGLE_OR_CONVERSION = 4,
        SYSTEM_DIGIT = 6,
        BIT_OR_WORD_OR_IL_OR_PROT = 7
    }

    /// <summary>
    /// Bit positions in the date format byte of the trend graph.
    /// </summary>
    public enum eDateFormat
    {
        YearAnnual = 0,
        Month = 1,
        DayOfWeek = 2,
        DayOfMonth = 3,
        MonthOfYear = 4
    }

    /// <summary>
    /// Parameter type byte of a data setting: a variable device (with its third device) or a bit
    /// device.
    /// </summary>
    public enum eParameterType
    {
        VAR_DEVICE = 3,
        BIT_DEVICE = 4
    }

    /// <summary>
    /// Device kinds asked for when a stored device is turned back into its address text.
    /// </summary>
    public enum eCompTypeNumerics
    {
        BIT_RW,
        BIT_R_RW,
        WORD_RW,
        WORD_R_RW
    }

    /// <summary>
    /// Bit positions in the mode byte of the open screen action: use the reference device for the
    /// screen, and for its X position.
    /// </summary>
    public enum OpenScreenActionDataModeFlag
    {
        USE_REFERENCE_DEVICE = 0,
        USE_REFERENCE_DEVICE_X = 1
    }

    /// <summary>
    /// Bit position in the action/view mode byte of a button that marks an action part.
    /// </summary>
    public enum ActionOrViewMode
    {
        IsAction = 2
    }

    /// <summary>
    /// Bit positions in a trend graph pen's style byte: colour, line type and line thickness.
    /// </summary>
    public enum PenDataBitSetter
    {
        filterOn_LINECOLOR = 0,
        filterOn_LINETYPE = 1,
        filterOn_LINETHICKNESS = 2
    }

    /// <summary>
    /// Bit positions in a trend graph Y axis's device flag: the minimum and the maximum taken from
    /// a device.
    /// </summary>
    public enum YAxisDevice
    {
        BIT_FOR_MINIMUM_DEVICE = 0,
        BIT_FOR_MAXIMUM_DEVICE = 1
    }

    /// <summary>
    /// The bits of a trend graph Y axis's data type byte that the float type sets together.
    /// </summary>
    public enum YAxisDataType
    {
        FLOAT_POWER_VALUE = 0,
        BLOCK_DATA = 2,
        CONTINUOUS_DATA = 3
    }

    /// <summary>
    /// Grid line codes of the trend graph: dotted 2 and solid 6, as the writer stores them.
    /// </summary>
    public enum GridTypeValue
    {
        SMALL_DASH = 1,
        DOTTED = 2,
        DOT_DASH = 3,
        DOUBLE_DOT_DASH = 4,
        LONG_DASH = 5,
        SOLID = 6
    }

    /// <summary>
    /// Writing direction byte of a text shape.
    /// </summary>
    public enum eDirection
    {
        Vertical = 1
    }

    /// <summary>
    /// Mode byte of the close screen action: 1 takes the screen from the reference device.
    /// </summary>
    public enum eCloseScreenActionDataMode
    {
        CORRESPOND_SEQUENTIALLY = 0,
        USE_REFERENCE_DEVICE = 1
    }

    /// <summary>
    /// Conversion code of a BCC data setting: 0 pads with zeros, 2 drops the leading zeros.
    /// </summary>
    public enum eBCCDataSettingConversionType_ES
    {
        zerosPrefix = 0,
        PurgeLeadingZeros = 2
    }

    /// <summary>
    /// Bit positions passed to BitOperations.
    /// </summary>
    public static class BitNumber
    {
        public const int Bit6 = 6;
    }

    /// <summary>
    /// Trigger type and link type codes of a bit write command's first link entry: trigger type 5
    /// links with type 17, any other with 16.
    /// </summary>
    public static class SerializerCDC
    {
        public enum eTriggerType
        {
            IL = 5
        }

        public enum LinkType
        {
            CONDITON_OUTPUT_LINK = 16,
            CONDITON_OUTPUT_LINK_IL = 17
        }
    }

    /// <summary>
    /// Link type of a part's two link entries: 16 (0x10) for the first, 48 (0x30) for the second.
    /// </summary>
    public enum eLinkType
    {
        eLINK_TYPE_BUTTON = 16,
        eLINK_TYPE_GOTOSCREENBUTTON = 48
    }

    /// <summary>
    /// Link type of a part's two link entries: 16 (0x10) for the first, 48 (0x30) for the second.
    /// </summary>
    public enum eLinkDataType
    {
        PARTS_LINK = 16,
        PART_FUNCTION = 16,
        ACTION_LINK = 48,
        PART_CATEGORY = 48
    }

    /// <summary>
    /// Link type of a part's two link entries: 16 (0x10) for the first, 48 (0x30) for the second.
    /// </summary>
    public enum ePartsLinkData
    {
        DISPLAY_START = 16,
        PICTUREPARTSHEADER = 48
    }

    /// <summary>
    /// Link type of the message switching display's first link entry.
    /// </summary>
    public enum PART_LINK_DATA_PART_TYPE
    {
        MESSAGESWITCHINGDISPLAY = 16
    }

    /// <summary>
    /// Link type of the message switching display's second link entry.
    /// </summary>
    public enum PART_LINK_DATA_APPEARANCE_TYPE
    {
        MESSAGESWITCHINGDISPLAY = 48
    }

    /// <summary>
    /// Part IDs of the message switching display's link entries: 2 (display) for the first, its
    /// own part ID 28 for the second.
    /// </summary>
    public enum PART_ID_DATA_STRUCT
    {
        PART_ID_DATA_MESSAGESWITCHINGDISPLAY = 2,
        PART_ID_DATA_MESSAGESWITCHINGDISPLAY_APPEARANCE = 28
    }

    /// <summary>
    /// Link type and part ID of a first link entry that points at a trigger condition.
    /// </summary>
    public enum PARTOBJ_LINK
    {
        TRIGGER = 0x10
    }

    public enum PARTOBJ_ID
    {
        TRIGGER_CHECK_ID = 0x02
    }

    /// <summary>
    /// Part ID of a button's first link entry (the reader's button type, 7).
    /// </summary>
    public enum PARTID
    {
        WIDBUTTON = 7
    }

    /// <summary>
    /// Link type and first-entry part ID of the multi-function button's link entries.
    /// </summary>
    public static class LinkData
    {
        public enum ELDT
        {
            ELDT_POINTER_DISPLAY_LIST = 16,
            ELDT_POINTER_EXT_DATA = 48
        }

        public enum EXTR
        {
            EXTR_MULTIFUNCTION_BUTTON = 7
        }
    }

    /// <summary>
    /// Part IDs written into part headers: key button 51, pilot lamp 12, numerical input 19.
    /// </summary>
    public static class PD_ByteArrayData
    {
        public const byte KEYBUTTON = 51;
    }

    public static class eGroupType
    {
        public const byte PILOT_LAMP = 12;
    }

    public enum EXT_PART_DATA_TYPE
    {
        NUMERICAL_INPUT = 19
    }

    /// <summary>
    /// Library kind byte of a picture display's picture data.
    /// </summary>
    public enum eLibraryKind
    {
        DEFAULT = 0
    }

    /// <summary>
    /// Recording output byte of the multimedia settings (0 none, 1 TFT, 2 panel).
    /// </summary>
    public enum eMultimediaOutput
    {
        OUT_NONE = 0
    }

    /// <summary>
    /// Image and sound quality bytes of the multimedia settings (0 low, 1 middle, 2 high).
    /// </summary>
    public enum eQuation
    {
        Q_HIGH = 2
    }

    /// <summary>
    /// Frame rate byte of the multimedia settings (0 every 2 frames, 1 every frame).
    /// </summary>
    public enum eFrame
    {
        FRAME_EACH = 1
    }

    /// <summary>
    /// Section names of the project INI file (Project.dat).
    /// </summary>
    public enum ProfileType
    {
        PRJ
    }

    /// <summary>
    /// Part IDs of the go-to-screen button and the picture display headers and link entries (the
    /// part codes of SerializationConstants; the second link entry of a part names its header's ID).
    /// </summary>
    public enum ePartID : byte
    {
        ePART_PDBUTTON = SerializationConstants.PARTS_LINK_DATA_BUTTON,
        ePART_GOTOSCREEN_CHANGESCREEN = SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND,
        ePART_GOTOSCREEN_OPENSCREEN = SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND,
        ePART_GOTOSCREEN_CLOSESCREEN = SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND,
        PICTURE_DISPLAY = SerializationConstants.PARTS_LINK_DATA_PICTURE_DISPLAY,
        PICTURERANGE1_3 = SerializationConstants.PARTS_LINK_DATA_PICTURE_DISPLAY
    }

    /// <summary>
    /// Font index of a text shape (TextSO): the fixed dot sizes set font size code 1 or 2; 8 is the
    /// Windows font and 9 the variable (stroke) font, as Helper.GetFontIndexByFontNameForOptions
    /// numbers them for a text.
    /// </summary>
    public enum eFontIndex
    {
        Index0511 = 0,
        Index0612 = 1,
        Index0714 = 2,
        Index0816 = 3,
        Index1023 = 4,
        Index2747 = 5,
        Index4895 = 6,
        IndexHigh = 7,
        IndexWindowsFont = 8,
        IndexVariable = 9
    }

    /// <summary>
    /// Font size byte of a numerical input's character block and a message switching display.
    /// </summary>
    public enum eFontSize
    {
        FontSize_13x13 = 0,
        FontSize_15x23 = 1,
        fsMedium = 2
    }

    /// <summary>
    /// Bitmap font type of a message switching display (JIS16 stores a font width, not magnifications).
    /// </summary>
    public enum eBitmapFont
    {
        bmJIS16 = 0,
        bmANK24 = 1
    }

    /// <summary>
    /// Font index of a message (library) entry: 8 is the Windows font, as Helper numbers it for a
    /// message display.
    /// </summary>
    public enum DrawFontTypes
    {
        WINFONT_UNICODE = 8
    }

    /// <summary>
    /// Font style byte (0 is normal).
    /// </summary>
    public enum eFontStyle
    {
        eNone = 0
    }

    /// <summary>
    /// Text alignment byte of a non-numerical input.
    /// </summary>
    public enum eTextAlignForNonNumericalInput
    {
        eLeft = 0
    }

    /// <summary>
    /// Calendar font types that store a font width instead of magnifications: the stroke (0x22)
    /// and 7-segment (0x42) fonts.
    /// </summary>
    public enum eFontInfo
    {
        FONTINFO_LARGE_TT = 0x22,
        FONTINFO_MEDIUM_TT = 0x42
    }

    /// <summary>
    /// Calendar font size index (file size byte 1 = small, 2 = middle).
    /// </summary>
    public enum eTextSize
    {
        small = 0,
        middle = 1
    }

    /// <summary>
    /// Data type byte of a data log header label: 0x80 is the string (ASCII) code GetDataType
    /// writes; a bit type, which GetDataType has no case for, stays 0.
    /// </summary>
    public enum eDispDataType
    {
        Bit = 0x00,
        String = 0x80
    }

    /// <summary>
    /// Trigger type byte of a data display's calculation block (DataDisplaySO): the block holds
    /// the byte code size in its value pair, so the type is none of the device trigger types
    /// (0, 1, 4, 5, 64) and not 255, after which nothing is written.
    /// </summary>
    public enum eDeviceOpType
    {
        DOT_ELEMENT = 8
    }

    /// <summary>
    /// Option byte of a data display's calculation block (a constant value pair).
    /// </summary>
    public enum eDeviceValueType
    {
        DVT_CONSTANT = 0
    }
}
