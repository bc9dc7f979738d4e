/*
 * Byte, int and other codes that give names to numbers: draw object kinds, part IDs, line, fill
 * and magnification codes, screen command targets, operator and key codes, and a few sizes, colors
 * and group names. Nothing runs here, and as consts the values are copied into any code compiled
 * against them. Several numbers recur under more than one name and type, such as part IDs 50 to
 * 57, 70 and 71 repeated as byte and int, so changing one means changing its twins. Sizes work
 * together if text is padded: 5 bytes plus NULL_CHAR_BYTE is 6, which rounded up to a multiple of
 * BYTE_ALIGNMENT (4) is 8.
 */
namespace WindOINV3.Common.Enums
{
    public class SerializationConstants
    {
        /// <summary>
        /// Draw object kinds run 2 to 7 with no gaps; no code 0 or 1 is defined here.
        /// </summary>
        public const int LINE = 2;
        public const int POLYLINE_POLYGON = 3;
        public const int RECTANGLE = 4;
        public const int EPOLYGON = 5;
        public const int ELLIPSE_ARC_PIE = 6;
        public const int PAINT = 7;
        
        /// <summary>
        /// Holds 17, the same value as PARTS_LINK_DATA_CALENDAR, and 17 is 0x10
        /// (PARTS_DATA_LINK_TYPE1) with bit 0x01 set. Two case labels using these constants in one
        /// switch would not compile, because they are the same value.
        /// </summary>
        public const byte PARTS_DATA_LINK_TYPE1_FALLING_EDGE = 17;
        /// <summary>
        /// Part IDs used in link data. The list is not in numeric order, and codes 50 to 57, 70 and
        /// 71 appear again below as WRITE_COMMAND_PARTID_DS, CHANGE_SCREEN_COMMAND_DS and similar
        /// names.
        /// </summary>
        public const byte PARTS_LINK_DATA_CONTACT = 2;
        public const byte PARTS_LINK_DATA_BUTTON = 7;
        public const byte PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND = 50;
        public const byte PARTS_LINK_DATA_WRITE_COMMAND = 51;
        public const byte PARTS_LINK_DATA_MOVE_COMMAND = 52;
        public const byte PARTS_LINK_DATA_SCRIPT = 54;
        public const byte PARTS_LINK_DATA_ARITHMETIC_CAL_COMMAND = 56;
        public const byte PARTS_LINK_DATA_LOGIC_CAL_COMMAND = 57;
        public const byte PARTS_LINK_DATA_OPEN_SCREEN_COMMAND = 70;
        public const byte PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND = 71;
        public const byte PARTS_LINK_DATA_PRINT = 72;
        public const byte PARTS_LINK_DATA_TIMER = 58;
        public const byte PARTS_LINK_DATA_MESSAGE_DISPLAY = 30;
        public const byte PARTS_LINK_DATA_MESSAGESWITCHINGDISPLAY = 28;
        public const byte PARTS_LINK_DATA_NUMERICAL_INPUT = 19;
        public const byte PARTS_LINK_DATA_METER = 21;
        public const byte PARTS_LINK_DATA_PIE_CHART = 20;
        public const byte PARTS_LINK_DATA_BAR_GRAPH = 14;
        public const byte PARTS_LINK_DATA_DATA_LOG_DISPLAY = 34;
        public const byte PARTS_LINK_DATA_QR_CODE_DISPLAY = 35;
        public const byte PARTS_LINK_DATA_SELECTOR_SWITCH = 25;
        public const byte PARTS_LINK_DATA_PICTURE_DISPLAY = 16;
        /// <summary>
        /// 110 and 111 are repeated as int by PARTS_LINK_DATA_PARTS_MULTIFUNCTION_BUTTON_DATA and
        /// PARTS_LINK_DATA_PARTS_MULTIFUNCTION_COMMAND_DATA.
        /// </summary>
        public const byte PARTS_LINK_DATA_MULTI_BUTTON = 110;
        public const byte PARTS_LINK_DATA_MULTI_COMMAND = 111;
        /// <summary>
        /// A byte count, not a part ID, though it sits among the part IDs.
        /// </summary>
        public const byte MULTI_BUTTON_MULTI_COMMAND_DUMMY_DATA_SIZE = 16;
        public const byte PARTS_LINK_DATA_CALENDAR = 17;
        public const byte PARTS_LINK_DATA_PILOT_LAMP = 12;
        public const byte PARTS_LINK_DATA_CHARACTER_INPUT = 27;
        public const byte PARTS_LINK_DATA_MULTI_STATE_LAMP = 32;
        public const byte PARTS_LINK_DATA_NUMERICAL_DISPLAY = 18;
        public const byte PARTS_LINK_DATA_POTENTIOMETER = 23;

        /// <summary>
        /// This enumeration specifies the Line Type
        /// </summary>
        public const byte LINE_TYPE_INVALID_DS = 0;
        /// <summary>
        /// Line styles 1 to 6 follow the invalid code 0 with no gaps.
        /// </summary>
        public const byte LINE_TYPE_SOLID_DS = 1;
        public const byte LINE_TYPE_DOTTED_DS = 2;
        public const byte LINE_TYPE_DASHED_DS = 3;
        public const byte LINE_TYPE_LONGDASHED_DS = 4;
        public const byte LINE_TYPE_LONGDASHDOT_DS = 5;
        public const byte LINE_TYPE_LONGDASHDOTDOT_DS = 6;

        /// <summary>
        /// This enumeration specifies the line size. 
        /// </summary>
        public const byte LINE_SIZE_INVALID_DS = 0;
        /// <summary>
        /// Sizes jump from 3 to 5: no 4-dot code exists, so a value of 4 matches none of these.
        /// </summary>
        public const byte LINE_SIZE_1DOT_DS = 1;
        public const byte LINE_SIZE_2DOT_DS = 2;
        public const byte LINE_SIZE_3DOT_DS = 3;
        public const byte LINE_SIZE_5DOT_DS = 5;
        
        /// <summary>
        /// Fill pattern codes skip 1, 5, 6 and 14 to 29. The codes from 30 to 43 run with no gaps,
        /// and each has a short alternative name in its trailing comment.
        /// </summary>
        public const byte PATTERN_NONE_DS = 0;
        public const byte PATTERN_FORE100_DS = 2;
        public const byte PATTERN_FORE25_DS = 3;
        public const byte PATTERN_FORE50_DS = 4;
        public const byte PATTERN_BACK100_DS = 7;
        
        public const byte PATTERN_HORIZONTAL_LINES_DS = 8;
        public const byte PATTERN_VERTICAL_LINES_DS = 9;
        public const byte PATTERN_SLANT_UP_DS = 10;
        public const byte PATTERN_SLANT_DOWN_DS = 11;
        public const byte PATTERN_CROSS_HATCH_DS = 12;
        public const byte PATTERN_TINT_DS = 13;
        public const byte PATTERN_TOP_LEFT_TO_BOTTOM_RIGHT = 30; // Shd
        public const byte PATTERN_TOP_TO_BOTTOM = 31; // Vert
        public const byte PATTERN_TOP_RIGHT_TO_BOTTOM_LEFT = 32; // Diag
        public const byte PATTERN_RIGHT_TO_LEFT = 33; // Hor
        public const byte PATTERN_BOTTOM_RIGHT_TO_TOP_LEFT = 34; // DownDiag
        public const byte PATTERN_BOTTOM_TO_TOP = 35; // Up
        public const byte PATTERN_BOTTOM_LEFT_TO_TOP_RIGHT = 36; // UpDiagl
        public const byte PATTERN_LEFT_TO_RIGHT = 37; // Clock
        public const byte PATTERN_CENTER_TO_SIDE = 38; // FromBrdr
        public const byte PATTERN_SIDE_TO_CENTER = 39; // ToBrdr
        public const byte PATTERN_LEFT_AND_RIGHT_TO_MIDDLE = 40; // ToHor
        public const byte PATTERN_MIDDLE_TO_LEFT_AND_RIGHT = 41; // FromHor
        public const byte PATTERN_TOP_AND_BOTTOM_TO_MIDDLE = 42; // ToVert
        public const byte PATTERN_MIDDLE_TO_TOP_AND_BOTTOM = 43; // FromVert

        /// <summary>
        /// Code 0 is the half-size case named 0_5. From 1 to 8 the code equals the multiplier in
        /// the name, so MAGNIFICATION_3_DS is 3 for times three.
        /// </summary>
        public const byte MAGNIFICATION_0_5_DS = 0;
        public const byte MAGNIFICATION_1_DS = 1;
        public const byte MAGNIFICATION_2_DS = 2;
        public const byte MAGNIFICATION_3_DS = 3;
        public const byte MAGNIFICATION_4_DS = 4;
        public const byte MAGNIFICATION_5_DS = 5;
        public const byte MAGNIFICATION_6_DS = 6;
        public const byte MAGNIFICATION_7_DS = 7;
        public const byte MAGNIFICATION_8_DS = 8;
        
        public const byte BLINK_UNCHECKED_DS = 0;
        public const byte BLINK_CHECKED_DS = 1;
        public const short CURRENT_MODE_BASIC_DS = 0;
        public const short CURRENT_MODE_ADVANCED_DS = 1;

        /// <summary>
        /// Define the Byte code for Write Command Part.
        /// </summary> 
        public const byte WRITE_COMMAND_PARTID_DS = 51;
        /// <summary>
        /// Same numbers as PARTS_LINK_DATA_MOVE_COMMAND, PARTS_LINK_DATA_ARITHMETIC_CAL_COMMAND and
        /// PARTS_LINK_DATA_LOGIC_CAL_COMMAND, and WRITE_COMMAND_PARTID_DS above matches
        /// PARTS_LINK_DATA_WRITE_COMMAND.
        /// </summary>
        public const byte MOVE_COMMAND_PARTID_DS = 52;
        public const byte ARITHMETIC_COMMAND_PARTID_DS = 56;
        public const byte LOGI_COMMAND_PARTID_DS = 57;

        /// <summary>
        /// This enumeration specifies the Move Command data size of the data to be moved.
        /// </summary> 
        public const byte BIN16_MOVE_COMMAND_DS = 1;
        public const byte BIN32_MOVE_COMMAND_DS = 2;
        
        /// <summary>
        /// This enumeration specifies the Write Command data size of the data to be moved.
        /// </summary> 
        public const byte WRITE_COMMAND_DS = 0;
        public const byte KEY_BUTTON_DS = 1;

        /// <summary>
        /// The enumeration specifies the data length for Write Command:BIN 16Bit/BCD 4digit.
        /// </summary>
        public const byte BIN16ORBCD4_DS = 1;
        public const byte BIN32ORBCD8_DS = 2;

        /// <summary>
        /// This enumeration specifies the data value type.
        /// </summary> 
        public const byte VALUE_DS = 0;
        public const byte DEVICE_DS = 1;

        /// <summary>
        /// To align the bytes at 4 bytes.
        /// </summary>
        public const int BYTE_ALIGNMENT = 4;

        /// <summary>
        /// Byte to be added at the end of a character to terminate it.
        /// </summary>
        public const int NULL_CHAR_BYTE = 1;

        /// <summary>
        /// script data ds
        /// </summary>
        public const byte BYPADSCRIPTTABLE = byte.MaxValue;
        /// <summary>
        /// Screen command part IDs repeated as int; they equal the byte PARTS_LINK_DATA_ constants
        /// 50, 70 and 71.
        /// </summary>
        public const int CHANGE_SCREEN_COMMAND_DS = 50;
        public const int OPEN_SCREEN_COMMAND_DS = 70;
        public const int CLOSE_SCREEN_COMMAND_DS = 71;
        /// <summary>
        /// Special screen targets at the top of the 16-bit range: 65535 is ushort.MaxValue, and
        /// 65534 and 65533 are the two values below it. They sit far above ordinary screen numbers
        /// such as the 3000 and 3015 maxima in AlarmListDisplayConstants.
        /// </summary>
        public const int SYSTEM_MENU_SCREEN_DS = 65535;
        public const int BACK_PREVIOUS_SCREEN_DS = 65534;
        public const int RESET_CURRENT_SCREEN_DS = 65533;
        /// <summary>
        /// Consecutive codes 7000 to 7003 for built-in screens, with 8000 set apart for the ladder
        /// monitor.
        /// </summary>
        public const int DEVICE_MONITOR_SCREEN_DS = 7000;
        public const int ADJUST_CONTRAST_SCREEN_DS = 7001;
        public const int PASSWORD_SCREEN_DS = 7002;
        public const int MOVIE_FILE_BROWSER_DS = 7003;
        /// <summary>
        /// Declared ushort, unlike its int neighbours. 3001 lies just above BaseScreenMax (3000)
        /// and within PopupScreenMax (3015).
        /// </summary>
        public const ushort OPEN_USER_ACCOUNT_SETTINGS_SCREEN_DS = 3001;
        public const int LADDER_MONITER_SCREEN_DS = 8000;

        /// <summary>
        /// This enumeration specifies the device mode/value mode
        /// </summary>  
        public const bool DEVICE_MODE = true;
        public const bool VALUE_MODE = false;
        /// <summary>
        /// Byte forms of the two bool modes above: true maps to 1 and false to 0, the same numbers
        /// DEVICE_DS and VALUE_DS use.
        /// </summary>
        public const byte DEVICE_MODE_BYTE = 1;
        public const byte VALUE_MODE_BYTE = 0;

        /// <summary>
        /// 32 is the ASCII space. The padding and terminating bytes are both 0, so a zero byte
        /// alone does not show which of the two it is.
        /// </summary>
        public const byte SPACE_CHAR = 32;
        public const byte PADDING_BYTE = 0;
        public const byte TERMINATING_BYTE = 0;
        public const int UNCHECKED_DS = 0;
        public const int CHECKED_DS = 1;

        //Text Details
        public const byte TEXTSTYLE_REGULAR_DS = 0;
        /// <summary>
        /// Text styles run 0 to 2. The animation codes skip 2, with normal at 1 and blink at 3.
        /// </summary>
        public const byte TEXTSTYLE_BOLD_DS = 1;
        public const byte TEXTSTYLE_SHADOW_DS = 2;
        public const byte ANIMATION_NORMAL_DS = 1;
        public const byte ANIMATION_BLINK_DS = 3;

        //declare Value
        public const byte USE_TEXT_AREA_CHECKED_DS = 0x01;
        public const byte USE_TEXT_AREA_UNCHECKED_DS = 0x00;

        //Max Number of Layers - WIND/G does not uses Layers Feature;
        //Hence choosing maximum value as per WIND/G Software
        public const int MAX_LAYERS = 20;

        //These values are binded to render the appropriate picture or library type or pictureType to refer
        public const byte IMAGE_TYPE_VECTORLIBRARY_DS = 0X01;
        /// <summary>
        /// Image kinds 0x01 and 0x03; no 0x02 is named here.
        /// </summary>
        public const byte IMAGE_TYPE_BITMAPLIBRARY_DS = 0X03;
        
        public const byte PARTS_DATA_LINK_TYPE1 = 0x10;
        /// <summary>
        /// 0x10 is 16 and 0x30 is 48; the two differ only in bit 0x20.
        /// </summary>
        public const byte PARTS_DATA_LINK_TYPE2 = 0x30;

        //device mode
        public const bool READ_DEVICE = true;
        public const bool WRITE_DEVICE = false;

        ////device number format
        public const byte HEX = 1;
        public const byte DECIMAL = 0;

        //Data type for displayValue
        public const int DATA_TYPE1 = 0x01;
        public const int DATA_TYPE2 = 0x02;

        /// <summary>
        /// Arithmetic operators run 1 to 5 and logic operators 1 to 3, so the two sets share 1 to 3
        /// and OR_DS equals ADD_DS. An operator code alone cannot tell OR from ADD; the command
        /// kind must be known as well.
        /// </summary>
        public const byte ADD_DS = 0x01;
        public const byte SUB_DS = 0x02;
        public const byte MULTI_DS = 0x03;
        public const byte DIV_DS = 0x04;
        public const byte MOD_DS = 0x05;
        public const byte OR_DS = 0x01;
        public const byte AND_DS = 0x02;
        public const byte XOR_DS = 0x03;

        //Nv2 Manager
        public const int DOWNLOAD_NV2_PROJECT = 0xFFC0;
        public const int UPLOAD_NV2_PROJECT = 0xFFC1;
        public const int DOWNLOAD_LDR_DATA = 0xFFC2;
        public const int UPLOAD_LDR_DATA = 0xFFC3;
        public const int COPY_DATA = 0xFFC4;

        //MMI KeySpecial
        public const int ALT_KEY = 65417;
        public const int PAGE_UP_KEY = 65522;
        public const int PAGE_DWN_KEY = 65523;

        public const int FCS_UP_KEY = 65458;
        public const int FCS_DWN_KEY = 65459;

        public const int REC_KEY = 65050; //65050 033 Record 
        public const int REC_KEY_CHANNEL2 = 65051;
        public const int DATA_LOG_DISPLAY_UP = 65504;
        public const int DATA_LOG_DISPLAY_DWON = 65505;

        public const int FIXEDLAYERDATASIZE = 24;
        public const int FIXEDDATASIZE = 10;

        /// <summary>
        /// Int copies of PARTS_LINK_DATA_MULTI_BUTTON (110) and PARTS_LINK_DATA_MULTI_COMMAND
        /// (111). The value 100 below is not among the part IDs above.
        /// </summary>
        public const int PARTS_LINK_DATA_PARTS_MULTIFUNCTION_BUTTON_DATA = 110;
        public const int PARTS_LINK_DATA_PARTS_MULTIFUNCTION_COMMAND_DATA = 111;
        public const int PARTS_LINK_DATA_GROUP_COMP_ID = 100;

        #region "Constants to validate Line Height in List View"
        /// <summary>
        /// Bounds 8 and 160; the lower one equals minHeightDots in AlarmListDisplayConstants.
        /// </summary>
        public const int MIN_LINE_HEIGHT_LIST = 8;
        public const int MAX_LINE_HEIGHT_LIST = 160;
        /// <summary>
        /// Sort modes 0 to 2 and block display modes 0 and 1 sit in this region, although they are
        /// not line heights.
        /// </summary>
        public const int SORT_TYPE_OLD_DS = 0;  // Old Sorting
        public const int SORT_TYPE_NEW_DS = 1;  // New Sorting
        public const int SORT_TYPE_NEW_LEVEL_DS = 2; // New Sorting - Level Wise

        public const int DISPLAY_ALL_BLOCKS_DS = 0;
        public const int DISPLAY_SETTINGS_BLOCKS_DS = 1;
        #endregion

        /// <summary>
        /// More part IDs. 29 is also AlarmListDisplayConstants.PartID, and 26, 31, 33 and 29 are
        /// values not used by the part IDs listed above.
        /// </summary>
        public const byte PARTS_LINK_DATA_LINECHART = 26;
        public const byte PARTS_LINK_DATA_ALARM_LOG_DISPLAY  = 31;
        public const byte PARTS_LINK_DATA_VIDEO_DISPLAY = 33;
        public const byte PARTS_LINK_DATA_ALARM_LIST_DISPLAY = 29;

        public const int WNV_REVISION_NO = 10;

        //Parts Library color constants         
        //new v2 parts: [PARTS_LIBRARY_DATA_HEADER +( SCRIPT <<8)] 
        public const uint PARTS_LIBRARY_DATA_HEADER = 33619968;//0x0200FE00,

        public const uint CONVERTEDTRANSPARENTCOLOR = 63551;// 0x0000A0FF
        public const uint CONVERTEDTR_ARGB_TRANSPARENT_COLOR = 16712959;// 0x00FF00A0
        /// <summary>
        /// Same character as DataLogSettingsConstants.CHAR_ZERO, (char)0x00.
        /// </summary>
        public const char DEFAULT_EMPTY_BYTE_CHAR = '\0';
        public const string D2F_COMPRESS_TEMP_FOLDER = "SubFolder";
        public const int WINDOWS_FONT_TYPE = 16;
        /// <summary>
        /// The two group names differ in plural, Part Objects against Draw Object, so a text match
        /// needs the exact spelling.
        /// </summary>
        public const string Part_Object_Group = "Part Objects Group";
        public const string Draw_Object_Group = "Draw Object Group";
        /// <summary>
        /// Group IDs 4, 1 and 3; no ID 2 is named here.
        /// </summary>
        public const int Group_Draw_Objects_ID = 4;
        public const int Group_Draw_Picture_ID = 1;
        public const int Group_Draw_Text_ID = 3;
        public const int NONE_PLATE_COLOR = 248;
        
    }
}
