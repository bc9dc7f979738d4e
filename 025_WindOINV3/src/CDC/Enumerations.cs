/*
 * Declares int-backed enumerations in WindOINV3.CDC that name paper, pattern, port, protocol,
 * screen, storage, text, trigger and view settings; the file has no methods, no shared state and
 * no required call order. Many of these enums put an invalid sentinel at -1 or 0 and give their
 * first members explicit values. The names after those get values C# assigns by counting up from
 * the previous member in source order. Several enums declare aliases that reuse an earlier
 * member's value, and some leave gaps or skip zero. Because implicit values depend on position,
 * inserting, removing or reordering a member changes the number of every later implicit member.
 */
using System;
namespace WindOINV3.CDC
{
 /// <summary>
 /// Only the first three members have explicit values. HORIZONTAL follows E_HORIZONTA and so takes
 /// 2, then Horizon 3, Side 4, Top 5 and VERTICALWRITING_LEFT 6, which makes HORIZONTAL a separate
 /// value from E_HORIZONTA rather than an alias.
 /// </summary>
 public enum ePaperDirection : int
 {
 E_INVALID_DIRECTION = -1,
 E_VERTICAL = 0,
 E_HORIZONTA = 1,
 HORIZONTAL,
 Horizon,
 Side,
 Top,
 VERTICALWRITING_LEFT
 }
 #region ePaperForm
 /// <summary>
 /// A4LANDSCAPE continues after E_ROLL_112 = 3 and takes 4, up to Landscape = 10. A4_SIZE is
 /// therefore 5 and never equals E_A4 = 1, so a comparison against one of them does not match the
 /// other.
 /// </summary>
 public enum ePaperForm : int
 {
 E_INVALID_FORM = -1,
 E_LETTER = 0,
 E_A4 = 1,
 E_ROLL_60 = 2,
 E_ROLL_112 = 3,
 A4LANDSCAPE,
 A4_SIZE,
 A5_SIZE,
 A5_SIZE_LS,
 ALL_PAGE,
 Book,
 Landscape
 }
 #endregion
 #region eParityBit
 /// <summary>
 /// None of the implicit members equals E_NONE_PARITY = 0: COMMIF_NONE_PARITY is 3, NO_PARITY 4,
 /// Null 5 and parityBit_non 6. Code that means "no parity" has to test each of these values
 /// separately.
 /// </summary>
 public enum eParityBit : int
 {
 E_INVALID_PARITY_BIT = -1,
 E_NONE_PARITY = 0,
 E_ODD_PARITY = 1,
 E_EVEN_PARITY = 2,
 COMMIF_NONE_PARITY,
 NO_PARITY,
 Null,
 parityBit_non
 };
 #endregion
 #region ePartListLibType
 /// <summary>
 /// Two numbered blocks: after the -1 sentinel, E_LIB_LINE through E_LIB_PICTURE count up
 /// implicitly from 0 to 14. The second block is explicit and runs from 501 to 530.
 /// </summary>
 public enum ePartListLibType : int
 {
 E_INVALID_LIB_ENTITY = -1,
 E_LIB_LINE,
 E_LIB_POLYLINE,
 E_LIB_POLYGON,
 E_LIB_TRIANGLE,
 E_LIB_SQUARE,
 E_LIB_PENTAGON,
 E_LIB_PAINT,
 E_LIB_HEXAGON,
 E_LIB_OCTAGON,
 E_LIB_RECTANGLE,
 E_LIB_ELLIPSE,
 E_LIB_ARC,
 E_LIB_PIE,
 E_LIB_TEXT,
 E_LIB_PICTURE,
 /// <summary>
 /// The jump to 501 leaves 15 to 500 unnamed, so a test such as value &gt;= 501 separates the two
 /// blocks. A member added after E_LIB_PICTURE would take 15 without moving any value in this
 /// block.
 /// </summary>
 E_LIB_BITBUTTON = 501,
 E_LIB_WORDBUTTON = 502,
 E_LIB_GOTOSCREENBUTTON = 503,
 E_LIB_KEYBUTTON = 504,
 E_LIB_SELECTORSWITCH = 505,
 E_LIB_POTENTIOMETER = 506,
 E_LIB_NUMERICINPUT = 507,
 E_LIB_CHARACTERINPUT = 508,
 E_LIB_PILOTLAMP = 509,
 E_LIB_PICTUREDISPLAY = 510,
 E_LIB_MESSAGEDISPLAY = 511,
 E_LIB_MESSAGESWITCHINGDISPLAY = 512,
 E_LIB_ALARMLISTDISPLAY = 513,
 E_LIB_ALARMLOGDISPLAY = 514,
 E_LIB_NUMERICALDISPLAY = 515,
 E_LIB_BARGRAPH = 516,
 E_LIB_TRENDCHART = 517,
 E_LIB_PIECHART = 518,
 E_LIB_METER = 519,
 E_LIB_CALENDAR = 520,
 E_LIB_BITWRITECOMMAND = 521,
 E_LIB_WORDWRITECOMMAND = 522,
 E_LIB_GOTOSCREENCOMMAND = 523,
 E_LIB_TIMER = 524,
 E_LIB_KEYPAD = 525,
 E_LIB_PRINTBUTTON = 526,
 E_LIB_PRINTCOMMAND = 527,
 E_LIB_SCRIPTCOMMAND = 528,
 E_LIB_MULTISTATE_LAMP = 529,
 E_LIB_OTHERS = 530
 }
 #endregion
 #region ePattern
 /// <summary>
 /// Explicit values end at E_MIDDLE_TO_TOP_AND_BOTTOM = 43. The unnumbered names after it count on
 /// from 44 in source order up to mVerticalIntenseHatch = 209, while 1, 5, 6 and 14 to 29 have no
 /// name.
 /// </summary>
 public enum ePattern : int
 {
 E_INVALID_PATTERN = -1,
 E_NONE = 0,
 E_FORE100 = 2,
 E_FORE25 = 3,
 E_FORE50 = 4,
 E_BACK100 = 7,
 E_HORIZONTAL_LINES = 8,
 E_VERTICAL_LINES = 9,
 E_SLANT_UP = 10,
 E_SLANT_DOWN = 11,
 E_CROSS_HATCH = 12,
 E_TINT = 13,
 /// <summary>
 /// These explicit values form an unbroken run from 30 to 43, so the whole block can be tested as a
 /// single range.
 /// </summary>
 E_TOP_LEFT_TO_BOTTOM_RIGHT = 30,
 E_TOP_TO_BOTTOM = 31,
 E_TOP_RIGHT_TO_BOTTOM_LEFT = 32,
 E_RIGHT_TO_LEFT = 33,
 E_BOTTOM_RIGHT_TO_TOP_LEFT = 34,
 E_BOTTOM_TO_TOP = 35,
 E_BOTTOM_LEFT_TO_TOP_RIGHT = 36,
 E_LEFT_TO_RIGHT = 37,
 E_CENTER_TO_SIDE = 38,
 E_SIDE_TO_CENTER = 39,
 E_LEFT_AND_RIGHT_TO_MIDDLE = 40,
 E_MIDDLE_TO_LEFT_AND_RIGHT = 41,
 E_TOP_AND_BOTTOM_TO_MIDDLE = 42,
 E_MIDDLE_TO_TOP_AND_BOTTOM = 43,
 /// <summary>
 /// BD_MODEL2 is the first implicit member and takes 44. Inserting or reordering any name from here
 /// to the end shifts the value of every later member.
 /// </summary>
 BD_MODEL2,
 BD_MODEL4,
 BD_MODEL5,
 BLACK,
 BrickDiagPattern,
 BrickHozPatten,
 BrickVertPattern,
 COL,
 COL90,
 CONTROL,
 CONTROL_HIGHLIGHT,
 CONTROL_VERTEX,
 CrossPattern,
 DIAGONAL130,
 DIAGONAL135,
 DIAGONAL40,
 DIAGONAL45,
 DIAGONAL_LATTICE,
 DIAGONAL_LATTICE45,
 DiagPattern,
 DotCrossPattern,
 DotDiagPattern,
 DotRevDiagPattern,
 EDITING,
 EDITING_HIGHLIGHT,
 EDITING_INDICATOR,
 EDITING_INDICATOR_FRAME,
 EDITING_VERTEX,
 Gradation_Horizontal,
 Gradation_Horizontal_From_LeftEdge_To_InnerFromUpperRight,
 Gradation_Horizontal_From_LowerEdge_To_InnerFromUpperLeft,
 Gradation_Horizontal_From_LowerLeftCorner_To_UpperRightCorner,
 Gradation_Horizontal_From_RightEdge_To_InnerFromUpperLeft,
 Gradation_Horizontal_From_UpperEdge_To_InnerFromLowerLeft,
 Gradation_Horizontal_From_UpperLeftCorner_To_LowerRightCorner,
 Gradation_Horizontal_Inner_LowerRightToUpperLeft,
 Gradation_Horizontal_Inner_UpperRightToLowerLeft,
 Gradation_Horizontal_Light,
 Gradation_Horizontal_LowerLeftToUpperRight,
 Gradation_Horizontal_UpperLeftToLowerRight,
 Gradation_Vertical,
 Gradation_Vertical_Light,
 Highlight,
 LATTICE,
 LATTICE90,
 /// <summary>
 /// Numbering follows source order, not the digit in the name. Line0 is 89, Line1 90, Line10 91 and
 /// Line13 94, and only then come Line2 = 95 through Line9 = 102.
 /// </summary>
 Line0,
 Line1,
 Line10,
 Line11,
 Line12,
 Line13,
 Line2,
 Line3,
 Line4,
 Line5,
 Line6,
 Line7,
 Line8,
 Line9,
 Mesh,
 NOT_ASSIGNED,
 NotAllowed,
 PATTERN_UNKNOWN,
 PAT_ARC,
 PAT_BACKSLASH,
 PAT_BORDER1,
 PAT_BORDER12,
 PAT_BORDER2,
 PAT_BORDER3,
 PAT_B_PEAT,
 PAT_CHECKER,
 PAT_COLUMN_EVEN,
 PAT_DASH,
 PAT_DKBLUE,
 PAT_DOT,
 PAT_DOTGLASH,
 PAT_EVEN_CHECKER,
 PAT_FILL_PIPE1,
 PAT_FILL_PIPE2,
 PAT_FILL_PIPE3,
 PAT_FORBIDDEN,
 PAT_G_DOT,
 PAT_G_PEAT,
 PAT_HORIZONTAL,
 PAT_HORIZONTAL_3,
 PAT_HORIZONTAL_5,
 PAT_LATTICE,
 PAT_LATTICE3,
 PAT_LATTICEMESH,
 PAT_ODD_CHECKER,
 PAT_OFF,
 PAT_OPELATOR,
 PAT_RADIATION_BACK,
 PAT_RADIATION_FORWARD,
 PAT_RASTER,
 PAT_RASTER_3,
 PAT_ROOF,
 PAT_ROW_EVEN,
 PAT_SLANT_DOT,
 PAT_SLASH,
 PAT_S_BRACE_DOT,
 PAT_S_CHECKER,
 PAT_UL_LR,
 PAT_UL_LR_LEFT,
 PAT_UL_LR_RIGHT,
 PAT_UR_LL,
 PAT_VERTICAL,
 PAT_VERTICAL_3,
 PAT_VERTICAL_5,
 PAT_VERTICAL_B1,
 PAT_VERTICAL_C1,
 PAT_WHITE,
 PAT_Z_BRACE_DOT,
 ROW00H,
 RevDiagPattern,
 RightSlantLinePattern,
 SELECTED,
 SELECTED_HIGHLIGHT,
 SELECTED_VERTEX,
 SELECTING_INDICATOR,
 SELECTING_INDICATOR_FRAME,
 SU_NONE,
 SU_SELECTALISTITEM,
 TRANSPARENT,
 WaveHozPattern,
 WaveVertPattern,
 ZigzagHozPattern,
 ZigzagVertPattern,
 ePattern_BackwardDiagonal,
 ePattern_Border,
 /// <summary>
 /// The gradation names run from 174 for ePattern_Gradation_10P to 187 for ePattern_Gradation_75P,
 /// one step for each 5 in the name. For example, 50P is 174 + 8 = 182.
 /// </summary>
 ePattern_Gradation_10P,
 ePattern_Gradation_15P,
 ePattern_Gradation_20P,
 ePattern_Gradation_25P,
 ePattern_Gradation_30P,
 ePattern_Gradation_35P,
 ePattern_Gradation_40P,
 ePattern_Gradation_45P,
 ePattern_Gradation_50P,
 ePattern_Gradation_55P,
 ePattern_Gradation_60P,
 ePattern_Gradation_65P,
 ePattern_Gradation_70P,
 ePattern_Gradation_75P,
 mBackwardIntenseHatch,
 mBrickPattern,
 mDiagonalHatch,
 mDiagonalHatchIntense,
 mDiamondPattern,
 mDotsHatch,
 mDottedIntenseHatch,
 mForwardDiagonalHatch,
 mForwardIntenseHatch,
 mGasPipePat,
 mHorizontalDominantDiagonalCrossHatch,
 mHorizontalHatch,
 mHorizontalIntenseHatch,
 mSmallDotsHatch,
 mSmallDottedIntenseHatch,
 mSquaresHatch,
 mSquaresIntenseHatch,
 mStandardHorizontalLinePat,
 mVerticalDominantDiagonalCrossHatch,
 mVerticalHatch,
 mVerticalHorizontalDomDiagonalCrossHatch,
 mVerticalIntenseHatch
 }
 #endregion
 #region ePictureFileType
 /// <summary>
 /// Here the invalid member is 0 rather than -1, so default(ePictureFileType) is
 /// E_INVALID_FILETYPE. The other names count up from E_BMP = 1 to UnAvailable = 18, with E_JPG 4
 /// and E_JPEG 5 as distinct values and NONE at 16.
 /// </summary>
 [Serializable]
 public enum ePictureFileType : int
 {
 E_INVALID_FILETYPE = 0,
 E_BMP,
 E_WMF,
 E_DXF,
 E_JPG,
 E_JPEG,
 E_ICO,
 E_PNG,
 E_EMF,
 E_MONO_COLOR,
 E_16_COLOR,
 E_256_COLOR,
 E_24_BIT_COLOR,
 E_NMF,
 E_SBP,
 DEFAULT,
 NONE,
 TRUETYPE,
 UnAvailable
 };
 #endregion
 #region ePieChartType
 /// <summary>
 /// The three E_ chart types are 0 to 2 after the -1 sentinel, and Circle through Vertical continue
 /// at 3 to 8. Horizontal (5) and E_HORIZONTAL_BAR_FOR_PIE (0) are therefore separate values, as
 /// are Vertical (8) and E_VERTICAL_BAR_FOR_PIE (1).
 /// </summary>
 public enum ePieChartType : int
 {
 E_INVALID_PIECHART_TYPE = -1,
 E_HORIZONTAL_BAR_FOR_PIE,
 E_VERTICAL_BAR_FOR_PIE,
 E_REGULAR_PIE,
 Circle,
 Doughnut,
 Horizontal,
 Pie,
 Semicircle,
 Vertical,
 }
 #endregion
 #region ePort
 /// <summary>
 /// COM0 takes 4, following E_PORT_INTERNAL_COMMUNICATION_FT2J = 3, so COM1 is 5, COM2 6, COM2_232
 /// 7 and COM3 8. Casting a port index such as 1 gives E_RS485_422_2WIRE, not COM1, and Null (10)
 /// is not the -1 sentinel.
 /// </summary>
 public enum ePort : int
 {
 E_INVALID_PORT = -1,
 E_RS232C,
 E_RS485_422_2WIRE,
 E_RS485_422_4WIRE,
 E_PORT_INTERNAL_COMMUNICATION_FT2J,
 COM0,
 COM1,
 COM2,
 COM2_232,
 COM3,
 NotUse,
 Null,
 Optional,
 PORT_422,
 PORT_RS1,
 PORT_RS2,
 Port_Disable,
 RS485_422,
 Rear,
 SERIAL_NONE,
 Top,
 port_Serial3Port
 }
 #endregion
 #region ePortNoGradual
 /// <summary>
 /// No underlying type is written, so it defaults to int. The explicit values 8, 10 and 16 equal
 /// the number bases in their names, and the names after them continue at 17
 /// (NumUpDown_MessgeBrowser_NumberPortPart) to 20 (X).
 /// </summary>
 public enum ePortNoGradual
 {
 E_GRADUAL_INVALID = 0,
 E_GRADUAL_OCTAL = 8,
 E_GRADUAL_DECIMAL = 10,
 E_GRADUAL_HEXADECIMAL = 16,
 NumUpDown_MessgeBrowser_NumberPortPart,
 O,
 TEXT,
 X
 };
 #endregion
 #region ePrintColor
 /// <summary>
 /// BLACK continues at 2 and MONO at 3, so neither equals E_MONOCROME_PRINTING = 0.
 /// </summary>
 public enum ePrintColor
 {
 E_MONOCROME_PRINTING = 0,
 E_COLOR_PRINTING = 1,
 BLACK,
 MONO
 };
 #endregion
 #region ePrinterCode
 /// <summary>
 /// The seven E_ codes are 0 to 6 after the -1 sentinel, and the names after them run from 7 to 13.
 /// NONE is 8, so it is neither the sentinel nor zero.
 /// </summary>
 public enum ePrinterCode
 {
 E_INVALID_PRINTER_CODE = -1,
 E_ESP_P,
 E_PC_PR,
 E_PCL,
 E_ESC_POS,
 E_ESC_P8,
 E_ESC_P_RASTER,
 E_PICT_BRIDGE,
 DOT_ATOMIC_PRINTER,
 NONE,
 OKI_LPR1340,
 OKI_LPR1430,
 ORPAC_GP4001_FH4002_PP4002,
 POWERSALES_TOKIA,
 THERMAL_PAPER
 };
 #endregion
 #region eProductVersion
 public enum eProductVersion : int
 {
 INVALID_PRODUCT_VERSION = -1,
 E_SHELLPA = 0,
 E_ASTRA_HG = 1,
 };
 #endregion
 #region eProgrammingType
 public enum eProgrammingType
 {
 E_INVALID_PROGRAMMING = -1,
 E_LADDER,
 E_FBD
 };
 #endregion
 #region eProjectDestination
 public enum eProjectDestination
 {
 E_INVALID_PROJECT_DESTINATION=-1,
 E_SELECTED_FOLDER = 0,
 E_BACKUP_FOLDER = 1
 }
 #endregion
 #region eProjectSettingActivePage
 /// <summary>
 /// Values are explicit and consecutive from 0 to 8 with no sentinel. Each int from 0 to 8 maps to
 /// exactly one page member, and any other int maps to none.
 /// </summary>
 public enum eProjectSettingActivePage
 {
 E_SYSTEM_PAGE = 0,
 E_COMM_INTERFACE_PAGE = 1,
 E_HOSTIF_PAGE = 2,
 E_PRINTER_PAGE = 3,
 E_CFCARD_PAGE = 4,
 E_PROJDETAILS_PAGE = 5,
 E_CONTENTS_PAGE = 6,
 E_HOSTPORT_PAGE = 7,
 E_OILINK_PAGE = 8
 }
 #endregion
 #region eProtocolName
 /// <summary>
 /// MODBUS_MASTER follows E_MODBUS_RTU = 1 and takes 2, then MODBUS_SERVER 3, Modbus 4,
 /// ModbusRTUMaster 5 and None 6. None is therefore not the -1 sentinel.
 /// </summary>
 public enum eProtocolName : int
 {
 E_INVALID_PROTOCOL = -1,
 E_MICROSMART = 0,
 E_MODBUS_RTU = 1,
 MODBUS_MASTER,
 MODBUS_SERVER,
 Modbus,
 ModbusRTUMaster,
 None
 };
 #endregion
 #region eProtocolType
 /// <summary>
 /// E_NV2 starts at 2 and the rest count on to eWindOIProtocol = 11, leaving 0 and 1 unnamed. A
 /// field left at its default of 0 matches no member, and Enum.IsDefined returns false for it.
 /// </summary>
 public enum eProtocolType : int
 {
 E_PROTO_NONE = -1,
 E_NV2 = 2,
 E_NV3,
 D4NK,
 EthernetPlus,
 HG,
 HGxGProtocol,
 HOSTLINK,
 USB,
 WCF_NAMEDPIPE,
 eWindOIProtocol
 };
 #endregion
 #region eRMShapeType
 /// <summary>
 /// Numbering starts at 1, so the default 0 has no name. Circle is 5, Polygon 6, Rectangle 7 and
 /// ePolyLine 8, each distinct from the E_RM shapes 1 to 4.
 /// </summary>
 public enum eRMShapeType : int
 {
 E_RMBox = 1,
 E_RMEllipse,
 E_RMPolyline,
 E_RMLine,
 Circle,
 Polygon,
 Rectangle,
 ePolyLine
 }
 #endregion
 #region eReadWriteProperty
 /// <summary>
 /// E_RWP_READWRITE = 3 equals E_RWP_READ | E_RWP_WRITE (1 | 2), so a bit test such as (value &amp;
 /// E_RWP_WRITE) != 0 holds for both WRITE and READWRITE. None follows as 4 and shares no bit with
 /// either. READ_ONLY is 5, so (value &amp; E_RWP_READ) != 0 also holds for it.
 /// </summary>
 public enum eReadWriteProperty : int
 {
 E_INVALID_RWP = 0,
 E_RWP_READ = 1,
 E_RWP_WRITE = 2,
 E_RWP_READWRITE = 3,
 None,
 READ_ONLY
 };
 #endregion
 #region eRecordingMethod
 /// <summary>
 /// The values are explicit and consecutive. E_VIDEO_AND_SOUND_RECORDING = 3 happens to equal
 /// E_VIDEO_RECORDING | E_SOUND_RECORDING (1 | 2).
 /// </summary>
 public enum eRecordingMethod : int
 {
 E_INVALID_RECORDING_METHOD = -1,
 E_NORMAL_RECORDING = 0,
 E_VIDEO_RECORDING = 1,
 E_SOUND_RECORDING = 2,
 E_VIDEO_AND_SOUND_RECORDING = 3
 }
 #endregion
 #region eRecordingType
 public enum eRecordingType : int
 {
 E_INVALID_RECORDING_TYPE = -1,
 E_RECORDING_VIDEO_CAMERA_AND_MECROPHONE = 0,
 E_RECORDING_VIDEO_CAMERA = 1
 }
 #endregion
 #region eRectangleWalls
 /// <summary>
 /// The walls run 1 to 4 in the order top, right, bottom, left, with 0 as invalid. (value % 4) + 1
 /// steps to the next wall in that order; for example, E_LEFT 4 gives 1, which is E_TOP.
 /// </summary>
 public enum eRectangleWalls : int
 {
 E_INVALID = 0,
 E_TOP = 1,
 E_RIGHT = 2,
 E_BOTTOM = 3,
 E_LEFT = 4
 }
 #endregion
 #region eRefScreenType
 /// <summary>
 /// AMC follows E_REF_POPUPSCREEN and takes 3, then CORDINATE 4, FULL 5 and Method 6. None, POPUP
 /// and SCREEN are aliases of 0, 2 and 1. Script restarts at 10, so SpecifyCoordinate is 11, VOID
 /// 12 and WINDOW 13, leaving 7 to 9 unnamed.
 /// </summary>
 public enum eRefScreenType : int
 {
 E_REF_INVALID = -1,
 E_REF_NOT_USE = 0,
 E_REF_BASESCREN = 1,
 E_REF_POPUPSCREEN = 2,
 AMC,
 CORDINATE,
 FULL,
 Method,
 /// <summary>
 /// Because None, POPUP and SCREEN share values with earlier members, converting such a value back
 /// to a name with ToString may return either name of the pair.
 /// </summary>
 None = E_REF_NOT_USE,
 POPUP = E_REF_POPUPSCREEN,
 SCREEN = E_REF_BASESCREN,
 Script = 10,
 SpecifyCoordinate,
 VOID,
 WINDOW
 };
 #endregion
 #region eReplaceType
 public enum eReplaceType
 {
 E_INVALID_REPLACE_TYPE = -1,
 E_REPLACE_DEVICE = 0,
 E_REPLACE_RELATIVE_VALUE = 1,
 E_REPLACE_COMMENT = 2,
 E_REPLACE_PORT_NO = 3
 };
 #endregion
 #region eReportService
 public enum eReportService
 {
 E_INVALID_REPORT_SERVICE = -1,
 E_PRINTER = 0,
 E_RTF = 1
 };
 #endregion
 #region eResizePartObjectMode
 public enum eResizePartObjectMode : int
 {
 E_PARTOBJECT_RESIZE_MODE_NONE = -1,
 E_PARTOBJECT_RESIZE_MODE_DRAG = 0,
 E_PARTOBJECT_RESIZE_MODE_SETPROPERTY = 1
 };
 #endregion
 #region eResolution
 public enum eResolution : int
 {
 E_INVALID_RESOLUTION = -1,
 E_FULL_D1 = 0,
 E_VGA = 1,
 E_QVGA = 2,
 E_QCIF = 3
 }
 #endregion
 #region eReturnValue
 /// <summary>
 /// Success and failure use opposite signs: F_SUCCESS is 1, F_FAILURE is -1, and the error codes
 /// step down from F_BASE_ERROR_CODE = -100 to F_ERROR_IN_STRING = -104. IDNOTAVAILABLE is 2 and
 /// NV_SUCCESS follows as 3, so a "value &gt; 0" test groups IDNOTAVAILABLE with both successes.
 /// Zero has no name.
 /// </summary>
 public enum eReturnValue : int
 {
 F_SUCCESS = 1,
 F_FAILURE = -1,
 F_BASE_ERROR_CODE = -100,
 F_NO_FURTHER_PROCESSING = -101,
 F_ERROR_IN_ADDRESS_FIELD = -102,
 F_ERROR_IN_BIT_FIELD = -103,
 F_ERROR_IN_STRING = -104,
 IDNOTAVAILABLE = 2,
 NV_SUCCESS
 };
 #endregion
 #region eRoundRectType
 public enum eRoundRectType : int
 {
 E_ROUNDRECT_INVALID = -1,
 E_ROUNDRECT_NONE,
 E_ROUNDRECT_CURVE,
 E_ROUNDRECT_STRAIGHT
 };
 #endregion
 #region eSamplingMethod
 /// <summary>
 /// E_FIXED_PERIOD through E_WRITE_SOME_DEVICE are explicit from 0 to 8. EventByBitDevice continues
 /// at 9 and the list ends at logTriggerDevice = 19, so EventByBitDevice (9) is a different value
 /// from E_EVENT_BIT (1).
 /// </summary>
 public enum eSamplingMethod : int
 {
 E_INVALID_SAMPLING_METHOD = -1,
 E_FIXED_PERIOD = 0,
 E_EVENT_BIT = 1,
 E_EVENT_WORD = 2,
 E_EVENT_POWER_ON = 3,
 E_EVENT_CHANGE_MODE = 4,
 E_EVENT_CHANGE_SCREEN = 5,
 E_PUSH_SOME_SWITCHES = 6,
 E_CHANGE_USER = 7,
 E_WRITE_SOME_DEVICE = 8,
 EventByBitDevice,
 EventByWordDevice,
 Least,
 Most,
 Peakholding,
 SAMPLING_DATA_ARRAY,
 SAMPLING_INDIVIDUAL_DEVICE,
 SAMPLING_TIMING_DEVICE,
 ValueOfDevice,
 logTriggerCondition,
 logTriggerDevice
 }
 #endregion
 #region eScaleType
 /// <summary>
 /// There is no sentinel, so the default value 0 is Outward. ALT is 2, LINEAR 3, LOGARITHMIC 4 and
 /// NORMAL 5.
 /// </summary>
 public enum eScaleType
 {
 Outward = 0,
 Inward = 1,
 ALT,
 LINEAR,
 LOGARITHMIC,
 NORMAL
 };
 #endregion
 #region eScreenActivity
 /// <summary>
 /// E_NEW_SCREEN follows the explicit 0 and takes 1, running up to E_NEW_BASESCREEN_FROM_PARTS = 5.
 /// Design is 6 and MonitorSimulation 7.
 /// </summary>
 public enum eScreenActivity : int
 {
 E_NO_ACTIVITY = -1,
 E_MODIFY_EXISTING_SCREEN = 0,
 E_NEW_SCREEN,
 E_IMPORTED_SCREEN,
 E_NEW_SCREEN_FROM_PARTS,
 E_NEW_POPUPSCREEN_FROM_PARTS,
 E_NEW_BASESCREEN_FROM_PARTS,
 Design,
 MonitorSimulation
 }
 #endregion
 #region eScreenCommand
 /// <summary>
 /// Only the sentinel and the first member are explicit. The eighteen E_ commands run from 0 to 17,
 /// OPEN_USER_ACCOUNT_SETTINGS_SCREEN is 18, and the rest count on in source order to
 /// UserLevelScreenTransitionPreviousScreen = 75.
 /// </summary>
 public enum eScreenCommand : int
 {
 E_INVALID_SCREEN_COMMAND = -1,
 E_BACK_TO_PREVIOUS_SCREEN = 0,
 E_SWITCH_BASE_SCREEN,
 E_OPEN_POPUP_SCREEN,
 E_CLOSE_POPUP_SCREEN,
 E_OPEN_DEVICE_MONITOR_SCREEN,
 E_CLOSE_DEVICE_MONITOR_SCREEN,
 E_OPEN_LADDER_MONITOR_SCREEN,
 E_CLOSE_LADDER_MONITOR_SCREEN,
 E_OPEN_PASSWORD_SCREEN,
 E_CLOSE_PASSWORD_SCREEN,
 E_OPEN_ADJUST_CONTRAST_SCREEN,
 E_CLOSE_ADJUST_CONTRAST_SCREEN,
 E_OPEN_FILE_SCREEN_FOR_MOVIE_FILES,
 E_CLOSE_FILE_SCREEN_FOR_MOVIE_FILES,
 E_SYSTEM_MENU_SCREEN,
 E_RESET_CURRENT_SCREEN,
 E_OPEN_MOVIE_FILE_BROWSER_SCREEN,
 E_CLOSE_MOVIE_FILE_BROWSER_SCREEN,
 OPEN_USER_ACCOUNT_SETTINGS_SCREEN,
 AnnunciatorWindow,
 BackScreenCommand,
 BlockInSpecifiedScreenDirectAccess,
 BlockInSpecifiedScreenRelativeAccess,
 CallScreenStack,
 CancelWindow,
 CancelWindowOfFrontWindow,
 ChangeDisplayScreenModeBackScreen,
 ChangeDisplayScreenModeDirectAccess,
 ChangeDisplayScreenModePreviousScreen,
 ChangePhotoFrameScreen,
 CloseAnnunciatorWindow,
 CloseDInputKeyboard,
 CloseKeyboardIndicator,
 CloseMessageIndicator,
 CloseScreenNo,
 CloseTouchSwitch,
 DIRECT,
 DInputKeyboard,
 DScreenNoSpecifyByWord,
 DirectScreenNoSpecified,
 DisplaySelectedStackScreen,
 KeyboardIndicator,
 MScreenNoSpecifyByWord,
 MessageIndicator,
 OVERLAY,
 PausePhotoFrameSlideShow,
 PopUpScreenNo,
 PreviousScreen,
 ReservedLanguageSetting,
 SCREEN_COMMAND_CLOSE_INDIRECTION,
 SCREEN_COMMAND_CLOSE_KEYPAD_SCREEN,
 SCREEN_COMMAND_CLOSE_NUMERIC_KEYPAD_SCREEN,
 SCREEN_COMMAND_CLOSE_PREVIOUS,
 SCREEN_COMMAND_CLOSE_PRINT_SCREEN,
 SCREEN_COMMAND_NAVIGATE_DESIGNATED,
 SCREEN_COMMAND_NAVIGATE_DESIGNATED_NO_CHANGE,
 SCREEN_COMMAND_NAVIGATE_DESIGNATED_SCREEN_GROUP,
 SCREEN_COMMAND_NAVIGATE_PREVIOUS_SCREEN,
 SCREEN_COMMAND_OPEN_INDIRECTION,
 SCREEN_COMMAND_OPEN_KEYPAD_SCREEN,
 SCREEN_COMMAND_OPEN_NUMERIC_KEYPAD_SCREEN,
 SCREEN_COMMAND_OPEN_PREVIOUS,
 SCREEN_COMMAND_OPEN_PRINT_SCREEN,
 SCR_PLAYMOVIE,
 SCR_ROTATEPICTURE,
 SECURITY,
 ScreenCalender,
 ScreenCommandReservationDirectAccess,
 ScreenNo,
 SimilarScreenDirectAccess,
 SimilarScreenRelativeAccess,
 SuffixScreen,
 TouchSwitch,
 UserLevelScreenTransitionBackScreen,
 UserLevelScreenTransitionDirectAccess,
 UserLevelScreenTransitionPreviousScreen,
 }
 #endregion
 #region eScreenDialogType
 /// <summary>
 /// Only five distinct values exist, 0 to 4, and every later name is an alias. For example, Open,
 /// OpenScreen, Setup and AllScreensFromProject are all 0, so a switch that lists two of them as
 /// case labels fails to compile as a duplicate case.
 /// </summary>
 public enum eScreenDialogType
 {
 E_OPENSCREENS = 0,
 E_CLOSESCREENS = 1,
 E_SAVESCREENS = 2,
 E_DUPLICATESCREENS = 3,
 E_DELETESCREENS = 4,
 AllScreensFromProject = E_OPENSCREENS,
 Close = E_CLOSESCREENS,
 CloseScreen = E_CLOSESCREENS,
 Delete = E_DELETESCREENS,
 DeleteScreen = E_DELETESCREENS,
 Duplicate = E_DUPLICATESCREENS,
 DuplicateScreen = E_DUPLICATESCREENS,
 Open = E_OPENSCREENS,
 OpenScreen = E_OPENSCREENS,
 Save = E_SAVESCREENS,
 Setup = E_OPENSCREENS
 };
 #endregion
 #region eScreenEffects
 /// <summary>
 /// Dot continues at 3, Shade at 4 and Transparent at 5. Transparent is therefore a different value
 /// from E_TRANSPARANT = 2.
 /// </summary>
 public enum eScreenEffects : int
 {
 E_INVALID_SCREEN_EFFECT = -1,
 E_NONE = 0,
 E_SUPERIMPOSE = 1,
 E_TRANSPARANT = 2,
 Dot,
 Shade,
 Transparent
 }
 #endregion
 #region eScreenNoForm
 /// <summary>
 /// Dec follows E_BIN and takes 2, and Hex takes 3.
 /// </summary>
 public enum eScreenNoForm : int
 {
 E_INVALID_SCREENNOFORM = -1,
 E_BCD = 0,
 E_BIN = 1,
 Dec,
 Hex
 };
 #endregion
 #region eScreenOrder
 public enum eScreenOrder : int
 {
 E_INVALID_ORDER = -1,
 E_PREVIOUS_SCREEN = 0,
 E_NEXT_SCREEN = 1,
 E_FIRST_SCREEN = 2,
 E_LAST_SCREEN = 3
 }
 #endregion
 #region eScreenRange
 public enum eScreenRange
 {
 E_INVALID_RANGE = -1,
 E_ALL = 0,
 E_CURRENTSCREEN = 1,
 E_SELECTEDSCREEN = 2
 };
 #endregion
 #region eScreenStatus
 /// <summary>
 /// E_BOTH is 2, not E_OFF | E_ON (which is 1), so it must be matched by equality rather than by a
 /// bit test.
 /// </summary>
 public enum eScreenStatus : int
 {
 E_INVALID_STATUS = -1,
 E_OFF = 0,
 E_ON = 1,
 E_BOTH = 2
 };
 #endregion
 #region eScreenType
 /// <summary>
 /// The E_ members count from 0 to 16, so E_ALL_SCREEN is 6 and E_SOUNDMANAGER_VOLUME is 16.
 /// BASE_SCREENS continues at 17, up to RHMI240_320 = 24.
 /// </summary>
 public enum eScreenType : int
 {
 E_INVALID_SCREEN = -1,
 E_BASE_SCREEN,
 E_POPUP_SCREEN,
 E_LIBRARY_SCREEN,
 E_HELP_SCREEN,
 E_ALARM_SCREEN,
 E_CONFIRMATION_SCREEN,
 E_ALL_SCREEN,
 E_CURRENT_SCREEN,
 E_STRUCTUREDIAGRAM_SCREEN,
 E_CURRENT_PREVIOUS_SCREEN,
 E_DEVICE_MONITOR_SCREEN,
 E_PASSWORD_SCREEN,
 E_ADJUST_CONTRAST_SCREEN,
 E_HG_SYSTEM_MENU_SCREEN,
 E_SOUNDMANAGER_SCREEN,
 E_SOUNDMANAGER_MUTE,
 E_SOUNDMANAGER_VOLUME,
 BASE_SCREENS,
 BasicScreen,
 CONTROL_SCREENS,
 DisplayTextScreen,
 GROUP,
 GroupScreen,
 POPUP_SCREENS,
 RHMI240_320
 };

 #endregion
 #region eScreenUpdateHints
 public enum eScreenUpdateHints
 {
 E_NOACTION = -1,
 E_REFRESH = 0,
 E_SELECTENTITY = 1
 };
 #endregion
 #region eScriptLocation
 public enum eScriptLocation : int
 {
 E_SCRIPTS_SCREEN = 0,
 E_SCRIPT_ENTITY = 1
 };
 #endregion
 #region eScriptType
 public enum eScriptType : int
 {
 E_INVALID_SCRIPT = -1,
 E_EVENT_SCRIPT = 0,
 E_TIMER_SCRIPT = 1,
 E_ALL_SCRIPTS = 2,
 };
 #endregion
 #region eScrollSpeed
 /// <summary>
 /// Zero is the invalid value and the speeds are 1 to 3. ssMedium continues at 4, so it does not
 /// equal E_MIDDLE_SCROLL = 2.
 /// </summary>
 public enum eScrollSpeed : int
 {
 E_INVALID_SCROLL_SPEED = 0,
 E_FAST_SCROLL = 1,
 E_MIDDLE_SCROLL = 2,
 E_SLOW_SCROLL = 3,
 ssMedium
 }
 #endregion
 #region eSelectableProtocol
 /// <summary>
 /// The named protocols split into bit values and plain counters; see the notes at the two blocks
 /// below.
 /// </summary>
 public enum eSelectableProtocol : int
 {
 E_PROTOCOL_INVALID = -1,
 E_PROTOCOL_NA = 0,
 /// <summary>
 /// Each E_PROTOCOL_ member from here to E_PROTOCOL_USB_SPEAKER is a single bit, from 1 up to
 /// 16384. Bits 7 and 12 (128 and 4096) are not assigned to any member.
 /// </summary>
 E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1 = 1 << 0,
 E_PROTOCOL_OI_LINK_MASTER = 1 << 1,
 E_PROTOCOL_OI_LINK_SLAVE = 1 << 2,
 E_PROTOCOL_PRINTER = 1 << 3,
 E_PROTOCOL_USER_COMMUNICATION_1 = 1 << 4,
 E_PROTOCOL_USER_COMMUNICATION_2 = 1 << 5,
 E_PROTOCOL_USER_COMMUNICATION_3 = 1 << 6,
 E_PROTOCOL_EXTEND_HOST_COMMUNICATION = 1 << 8,
 E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2 = 1 << 9,
 E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3 = 1 << 10,
 E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4 = 1 << 11,
 E_PROTOCOL_WIRELESS_LAN = 1 << 13,
 E_PROTOCOL_USB_SPEAKER = 1 << 14,
 /// <summary>
 /// The first implicit member continues from E_PROTOCOL_USB_SPEAKER = 16384 and takes 16385, and
 /// the list runs to RTUTCP = 16558. Every one of these values has bit 14 set, so (value &amp;
 /// E_PROTOCOL_USB_SPEAKER) != 0 holds for each. For example, ABControlLogixTCP equals
 /// E_PROTOCOL_USB_SPEAKER | E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1.
 /// </summary>
 ABControlLogixTCP,
 AB_LOGIX_Remote_Master,
 AUTO_READ_WRITE,
 AdvancedRS232,
 BINARY,
 BT_NFC_PCLINK,
 BUILTIN_2,
 Bacnet_IP,
 Bacnet_MSTP,
 BarcodeReader,
 CAMERACOM_1,
 CDC1,
 CDC2,
 CDC3,
 CDC4,
 CDP,
 CIMONPLC3,
 CIP_1,
 CIP_2,
 COM1,
 COM2,
 COM3,
 COM4,
 COM5,
 CPLink,
 CPU,
 C_SP_ETHERNET_PROT,
 CommandDirect,
 Computer_Link,
 Connect,
 DEFAULT_0,
 Default,
 EIP,
 EIPS,
 Ethernet,
 ETHERNET_IP,
 ExternalCommunication,
 FLNet,
 FLNetIMI,
 FLNetSLCompO,
 FREE_DATA_COM,
 FT_NORMAL,
 Fast_MultiLink_MemLink,
 Fast_MultiLink_Network,
 HOSTCOM_0,
 Host,
 Host1,
 Host2,
 Host3,
 Host4,
 HostProtocol1,
 HostProtocol2,
 HostProtocol3,
 HostProtocol4,
 Host_NET_Link_Conditional,
 Host_NET_Link_On_Request,
 IEEE802_11wifi,
 IGARLinkedWithLDR,
 IGARLinkedWithLDRN4,
 InterfaceExtension,
 InternalConnect,
 LSLGBUCier,
 LSLGBUCierRetry,
 MASTER_LINK,
 MCProtocol_SubHost,
 MELSEC_COMM,
 MICRO800,
 MMCP_CLIENT_READ,
 MMCP_CLIENT_READ_WRITE,
 MODBUS,
 Modbus_ASCII,
 Modbus_RTU,
 MODBUS_SERVER_SERIAL_COM1_COM2,
 MODBUS_SERVER_SERIAL_COM3,
 MODBUS_SERVER_WEB_API,
 MQTT,
 MemoryLink,
 MewTowerProtocol,
 MitsubishiFXSeries,
 ModbusTCP_Master,
 ModbusTCP_Slave,
 MonitorDisplay,
 MonitorDriverService,
 NakonMaster,
 Netlink,
 OILink,
 OILinkN4,
 OILinkN5,
 OMRON_FINS_COMM,
 PASS_THROUGH,
 PC10_COMPATIBLE,
 PC3,
 PCLINK,
 PC_Host_Link,
 PLC_LINK,
 PROTOCOL_ALLEN_BRADLEY,
 PROTOCOL_ASCII_SLAVE,
 PROTOCOL_COMPATIBILITY_MODE,
 PROTOCOL_ISM,
 PROTOCOL_MODBUS_MASTER,
 PROTOCOL_RTU_MODBUS_MASTER,
 PROTOCOL_RTU_MODBUS_SLAVE,
 PROTOCOL_SBUS,
 PROTOCOL_SLAVE,
 PROTOCOL_WW_HORNER_OWEN,
 ProgramTool,
 ProgrammingCommService,
 Protocol1,
 Protocol2,
 Protocol3,
 ProtocolSetting1,
 ProtocolSetting2,
 ProtocolSetting3,
 ProtocolSetting4,
 ProtocolSettingCSV,
 ProtocolSettingIC,
 ProtocolSettingTAG,
 ProtocolSettingUSB2,
 ProtocolSettingWifi,
 Q1312JYslave,
 RC,
 RKP,
 RRi5B,
 RS422_SCADA,
 RS485MitsubishiFXSeries,
 RS485_SCADA,
 RSLinx_Classic_11_55_OA_Linux,
 Rex2Slave,
 SELECTABLE_PROTOCOL_SUBHOST_COMMUNICATION,
 SELECTABLE_PROTOCOL_USB_WIFI,
 SLAVE_LINK,
 SUB_HOST_COMMUNICATION,
 SerialProxy,
 SimulatorDriverService,
 Slave,
 SmartWindConnect,
 Std_HostLink,
 SubHost,
 SubHostComm,
 UD_TCE_485,
 USB0,
 USBWifi,
 USB_2,
 USB_3,
 USB_4,
 UniversalSerialRS485,
 User_Define,
 WIFI,
 WIFIDATAEXCHAGEPROTOCOL,
 WIFI_13,
 WIFI_ACCESSPOINT,
 WIFI_CLIENT,
 WIFI_STATION,
 WifiSetting,
 WindOLinkMaster,
 WindOLinkMasterBACnet,
 Wireless,
 XGFLNet,
 eHostLinkFP2_3,
 eHostLinkNoConversion,
 eHostLinkSyscacFA,
 eHostLinkSyscacFA3,
 eModbusRTUSlaveB3000,
 eOmronHostLink,
 SIEMENS,
 PLCTCP,
 LSIS,
 MITSUBISHI,
 OMRON,
 DLMS,
 NF2000,
 AB_ETHERNET,
 AB_DF1,
 RTUTCP
 }
 #endregion
 #region eSettingMethod
 /// <summary>
 /// DIRECT continues at 2 and INDIRECT at 3, after the explicit serial and random methods.
 /// </summary>
 public enum eSettingMethod
 {
 E_INVALID_SETTING_METHOD = -1,
 E_SERIAL_SETTING_METHOD = 0,
 E_RANDOM_SETTING_METHOD = 1,
 DIRECT,
 INDIRECT
 };
 #endregion
 #region eSettingType
 public enum eSettingType
 {
 E_INVALID_SETTINGTYPE = -1,
 E_DEVICE_SETTING = 0,
 E_TEXT_SETTING = 1,
 E_VIEW_SETTING = 2
 };
 #endregion
 #region eShadow
 public enum eShadow : int
 {
 E_NO_SHADOW = 0,
 E_OFF_SHADOW,
 E_ON_SHADOW
 }
 #endregion
 #region eShortCutKeyScope
 /// <summary>
 /// All members are implicit from 0 to 7 in source order, so the default value is LDREditWindow.
 /// </summary>
 public enum eShortCutKeyScope
 {
 LDREditWindow,
 WNVEditWindow,
 WNVScreenList,
 WNVProjectList,
 ProjectWindow,
 ScreenDesign,
 ScreenListView,
 WLR
 };
 #endregion
 #region eShowDeviceRangeType
 /// <summary>
 /// Explicit and consecutive from -1 to 11, so a value maps to a range type only within that span.
 /// </summary>
 public enum eShowDeviceRangeType : int
 {
 E_SHOW_DEVICE_RANGE_TYPE_NONE = -1,
 E_SHOW_DEVICE_RANGE_TYPE_ALL = 0,
 E_SHOW_DEVICE_RANGE_TYPE_CURRENT_SCREEN = 1,
 E_SHOW_DEVICE_RANGE_TYPE_SELECTED_SCREEN = 2,
 E_SHOW_DEVICE_RANGE_TYPE_PROJECT_SETTINGS = 3,
 E_SHOW_DEVICE_RANGE_TYPE_ALARM_LOG_SETTINGS = 4,
 E_SHOW_DEVICE_RANGE_TYPE_LOGGING_SETTINGS = 5,
 E_SHOW_DEVICE_RANGE_TYPE_RECIPE_SETTINGS = 6,
 E_SHOW_DEVICE_RANGE_TYPE_TEXT_GROUP_SETTINGS = 7,
 E_SHOW_DEVICE_RANGE_TYPE_SCRIPT_BROWSER = 8,
 E_SHOW_DEVICE_RANGE_TYPE_USER_COMMUNICATION = 9,
 E_SHOW_DEVICE_RANGE_TYPE_OPERATION_LOG_SETTINGS = 10,
 E_SHOW_DEVICE_RANGE_TYPE_PREVENTIVE_MAINTENANCE_SETTINGS = 11
 }
 #endregion
 #region eShowMessageMode
 /// <summary>
 /// SHOW_AFTER_ALL_DOWNLOAD follows E_MODE_NORMAL and takes 2, through eSMM_Data = 6.
 /// </summary>
 public enum eShowMessageMode : int
 {
 E_MODE_INVALID = -1,
 E_MODE_SILENT = 0,
 E_MODE_NORMAL = 1,
 SHOW_AFTER_ALL_DOWNLOAD,
 SHOW_HEADER_ONLY,
 WITHPROGRESS,
 eGENERAL_MODE,
 eSMM_Data
 } ;
 #endregion
 #region eShowPropertyPage
 public enum eShowPropertyPage
 {
 E_NONE_PAGE = 0,
 E_GENERAL_PAGE = 1,
 E_VIEW_PAGE = 2,
 E_REGISTRATION_TEXT_PAGE = 3,
 E_FORMAT_PAGE = 4,
 E_DATA_OVER_PAGE = 5,
 E_PEN_LOG_PAGE = 6,
 E_SCALE_PAGE = 7,
 E_STATE_PAGE = 8,
 E_TRIGGER_CONDITION_PAGE = 9,
 E_OPTIONS_PAGE = 10,
 E_COMMENT_PAGE = 11,
 E_MESSAGE_PAGE = 12
 }
 #endregion
 #region eSortOrder
 /// <summary>
 /// Numbering jumps from the -1 sentinel to 1, leaving 0 unnamed. CONAPPTIME continues at 6 and the
 /// list ends at RECOVERYTIME = 17.
 /// </summary>
 public enum eSortOrder
 {
 E_INVALID_SORT_ORDER = -1,
 E_SORT_ASCENDING = 1,
 E_SORT_DESCENDING = 2,
 E_OLD = 3,
 E_NEW = 4,
 E_NEWLEVEL = 5,
 CONAPPTIME,
 CONFIRMATIONTIME,
 DESCENDING_BUILDORDER,
 DESCENDING_RECOVERYORDER,
 DESC_CONFIRMATION,
 DESC_OCCURRENCE,
 DESC_RECOVERY,
 FirstLast,
 LevelRegion,
 LevelTime,
 OCCURENCETIME,
 RECOVERYTIME
 };
 #endregion
 #region eSourceData
 /// <summary>
 /// NONE follows DEVICE (1) and is therefore 2, not -1 or 0. NUMBER and VALUE are aliases of 0, and
 /// DEVICE is an alias of 1.
 /// </summary>
 public enum eSourceData : int
 {
 E_INVALID_SOURCEDATA = -1,
 E_SOURCEDATAVALUE = 0,
 E_SOURCEDATADEVICE = 1,
 DEVICE = E_SOURCEDATADEVICE,
 NONE,
 NUMBER = E_SOURCEDATAVALUE,
 VALUE = E_SOURCEDATAVALUE
 };
 #endregion
 #region eSpecifyTarget
 public enum eSpecifyTarget : int
 {
 SDMEMORYCARD = 0,
 USBFLASHDRIVE = 1
 }
 #endregion
 #region eStopBit
 /// <summary>
 /// E_1_BIT and E_2_BIT equal the counts 1 and 2, but because the names after them follow from
 /// there (Null = 3), One is 4 and Two is 8. Zero has no name.
 /// </summary>
 public enum eStopBit : int
 {
 E_INVALID_STOP_BIT = -1,
 E_1_BIT = 1,
 E_2_BIT = 2,
 Null,
 One,
 STOP_1_SB,
 STOP_2_SB,
 STOP_NONE,
 Two
 }
 #endregion
 #region eStorageByte
 /// <summary>
 /// Leftbyte continues at 2 and Rightbyte at 3, so neither equals the E_ byte values 0 and 1.
 /// </summary>
 public enum eStorageByte : int
 {
 E_STORE_BYTE_INVALID = -1,
 E_STORE_UPPER_BYTE = 0,
 E_STORE_LOWER_BYTE,
 Leftbyte,
 Rightbyte
 }
 #endregion
 #region eStorageMethod
 /// <summary>
 /// Continue is 2, ON_PLC 3 and System 4.
 /// </summary>
 public enum eStorageMethod
 {
 E_INVALID_STORAGEMETHOD = -1,
 E_STORAGE_FIXED = 0,
 E_STORAGE_ROTATE = 1,
 Continue,
 ON_PLC,
 System
 };
 #endregion
 #region eStorageMethodOfNumericData
 /// <summary>
 /// Automatic continues at 3 and the list ends at WORD_LOWER_8BIT_UPPER_8BIT = 19. Big (7) and
 /// BigEndian (8) are distinct values, as are Upper (16) and UpperByte (17).
 /// </summary>
 public enum eStorageMethodOfNumericData : int
 {
 E_STORAGE_METHOD_OF_NUMERIC_DATA_INVALID = -1,
 E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_LOWER_WORD = 0,
 E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_UPPER_WORD = 1,
 E_STORAGE_METHOD_OF_NUMERIC_DATA_FORM_UPPER_WORD_EXCLUDES = 2,
 Automatic,
 BCD,
 BEByteSwap,
 BYTE_ORDER_REVERS,
 Big,
 BigEndian,
 LowHigh,
 NULL,
 Native,
 NotConsider,
 SignedBinaryBackward,
 SignedBinaryForward,
 SmallEndian,
 Upper,
 UpperByte,
 Varying,
 WORD_LOWER_8BIT_UPPER_8BIT
 };
 #endregion
 #region eStorageMethodOfNumericDataForWindLDR
 /// <summary>
 /// The two explicit values are shifted left by four, giving 0 and 16 with the low four bits clear.
 /// DEVICE, LH and NONE continue at 17, 18 and 19.
 /// </summary>
 public enum eStorageMethodOfNumericDataForWindLDR : int
 {
 E_STORAGE_METHOD_OF_NUMERIC_DATA_BIG_ENDIAN = (0 << 4),
 E_STORAGE_METHOD_OF_NUMERIC_DATA_LITTLE_ENDIAN = (1 << 4),
 DEVICE,
 LH,
 NONE
 };
 #endregion
 #region eStorageMethodOfStringData
 /// <summary>
 /// ASCII continues at 2, up to Upper = 6.
 /// </summary>
 public enum eStorageMethodOfStringData
 {
 E_STORAGE_METHOD_OF_STRING_DATA_FROM_UPPER_BYTE = 0,
 E_STORAGE_METHOD_OF_STRING_DATA_FROM_LOWER_BYTE = 1,
 ASCII,
 Fraction,
 Normal,
 Shift_JIS_1Byte,
 Upper
 };
 #endregion
 #region eStoreStatus
 public enum eStoreStatus : int
 {
 E_INVALID_STORESTATUS = -1,
 E_NO_STORE = 0,
 E_STORE = 1,
 Backup,
 /// <summary>
 /// Backup is 2 and Primary 3.
 /// </summary>
 Primary
 };
 #endregion
 #region eSwitchType
 /// <summary>
 /// The seven notch types run from 0 to 6. BI_STABLE continues at 7 and the list ends at
 /// SWTYPE_MP_STANDBY_3POS = 25, so Left (9) and LeftSwitch (10) are distinct values.
 /// </summary>
 public enum eSwitchType : int
 {
 E_INVALID_SWITCHTYPE = -1,
 E_2NOTCH_NO_RETURN = 0,
 E_2NOTCH_R_RETURN,
 E_2NOTCH_L_RETURN,
 E_3NOTCH_NO_RETURN,
 E_3NOTCH_R_RETURN,
 E_3NOTCH_L_RETURN,
 E_3NOTCH_BOTH_RETURN,
 BI_STABLE,
 Both,
 Left,
 LeftSwitch,
 MONO_STABLE,
 Momentary,
 Momentary_3State,
 Multiple,
 ROCKER,
 Right,
 RightSwitch,
 SELECTOR_3_A,
 SELECTOR_3_B,
 SELECTOR_3_O,
 SELECTOR_4WAY_SWITCH,
 SELECTOR_LEFT,
 SELECTOR_RIGHT,
 SLIDER,
 SWTYPE_MP_STANDBY_3POS
 }
 #endregion
 #region eSwitchingMethod
 /// <summary>
 /// The four E_ methods are 0 to 3. BY_FIXED_INTERVAL continues at 4 and Word ends the list at 21,
 /// so INDIRECT (10) and E_VALUE (1) differ.
 /// </summary>
 public enum eSwitchingMethod
 {
 E_INVALID_SWITCHING_METHOD = -1,
 E_BIT = 0,
 E_VALUE = 1,
 E_FIXED_PERIOD_SWITCHING_METHOD = 2,
 E_TEXTID = 3,
 BY_FIXED_INTERVAL,
 CONSECUTIVE,
 DESIGNATED_DEVICE,
 ExternalSwitching,
 Forbid,
 GeneralManual,
 INDIRECT,
 Index,
 InternalSwitching,
 MemoryAutomatic,
 Mode,
 OnBit,
 Slide,
 StartupOnly,
 StreamlineMethod,
 TagValueSetting,
 Timer,
 Word
 };
 #endregion
 #region eSystemLanguageAndDateFormat
 /// <summary>
 /// DD_MM_YYYY continues at 2 and System ends at 7. English (3) and Japanese (5) do not equal E_USA
 /// 0 or E_JAPAN 1.
 /// </summary>
 public enum eSystemLanguageAndDateFormat : int
 {
 E_INVALID_FORMAT = -1,
 E_USA = 0,
 E_JAPAN = 1,
 DD_MM_YYYY,
 English,
 Eng_MM_DD_YY,
 Japanese,
 MM_DD_YYYY,
 System
 }
 #endregion
 #region eTemplateType
 public enum eTemplateType : int
 {
 E_TEMPLATE_BARCODE_VERIFIER_STANDARD = 0,
 E_TEMPLATE_BARCODE_VERIFIER_PLC = 1,
 E_TEMPLATE_BARCODE_VERIFIER_1F = 2
 };
 #endregion
 #region eTextAlign
 /// <summary>
 /// E_ALIGN_LEFT through E_ALIGN_LEFT_RIGHT are explicit from 0 to 9. BOTTOM_OF_CENTER continues at
 /// 10, up to L_BLINK = 24.
 /// </summary>
 public enum eTextAlign : int
 {
 E_INVALID_ALIGNMENT = -1,
 E_ALIGN_LEFT = 0,
 E_ALIGN_CENTER = 1,
 E_ALIGN_RIGHT = 2,
 E_ALIGN_TOP = 3,
 E_ALIGN_BOTTOM = 4,
 E_ALIGN_CENTER_LEFT = 5,
 E_ALIGN_RIGHT_LEFT = 6,
 E_ALIGN_CENTER_RIGHT = 7,
 E_ALIGN_CENTER_TOP = 8,
 E_ALIGN_LEFT_RIGHT = 9,
 BOTTOM_OF_CENTER,
 BottomRight,
 CENTER_MIDDLE,
 C_Bottom,
 C_Right,
 CenterCenter,
 Center_Character_Spaced,
 Character_Spaced,
 DoNotCare,
 END,
 H_BLINK,
 LEFT_BOTTOM,
 LEFT_MIDDLE,
 LEFT_WRITING_LIMIT,
 L_BLINK,
 /// <summary>
 /// MIDDLE is an alias of E_ALIGN_CENTER (1). It does not advance the count, because the next
 /// member is given an explicit value.
 /// </summary>
 MIDDLE = E_ALIGN_CENTER,
 /// <summary>
 /// MiddleCenter = L_BLINK + 2 = 26, leaving 25 unnamed. The names after it count on from 27 to
 /// mVertGroupTop = 54.
 /// </summary>
 MiddleCenter = L_BLINK + 2,
 NOT_USED,
 None,
 OriginalPtAlignment,
 OriginalPtVerticalAlignment,
 RIGHT_MIDDLE,
 RIGHT_WRITING_LIMIT,
 R_BLINK,
 RightLower,
 RightTop,
 START,
 ScreenLeftEdge,
 TOP_WRITING_LIMIT,
 TextDown,
 TextMiddle,
 TextUp,
 TopRight,
 UPPER_OF_CENTER,
 VERTICAL,
 V_BLINK,
 alignMiddle,
 eNoAlignment,
 eTextAlignCenterBottom,
 eTextAlignRightCenter,
 mHorzGroupCenter,
 mHorzGroupLeft,
 mHorzGroupRight,
 mVertGroupBottom,
 mVertGroupTop,
 };
 #endregion
 #region eTextAnimation
 public enum eTextAnimation : int
 {
 E_INVALID_ANIMATION = -1,
 E_TA_NORMAL = 0,
 E_TA_BLINK = 1,
 TextAnimation,
 TextNoAnimation
 };
 #endregion
 #region eTextStyle
 /// <summary>
 /// Zero has no name, and neither do 9, 14 and 16. DoubleHeight is an alias of 2, and Normal and
 /// OUTLINE are aliases of 1. BlinkText to DefaultValue run 6 to 8, EMBOSS to MessageText 10 to 13,
 /// None is 15, and OiSmallText 17 begins a run that ends at eTextMode_Replace = 23.
 /// </summary>
 public enum eTextStyle : int
 {
 E_INVALID_STYLE = -1,
 E_TS_REGULAR = 1,
 E_TS_BOLD = 2,
 E_TS_SHADOW = 3,
 E_TS_ITALIC = 4,
 E_TS_BOLDITALIC = 5,
 BlinkText,
 Default,
 DefaultValue,
 DoubleHeight = E_TS_BOLD,
 EMBOSS = 10,
 FTCOM,
 Fine,
 MessageText,
 Normal = E_TS_REGULAR,
 None = 15,
 OUTLINE = E_TS_REGULAR,
 OiSmallText = 17,
 OutLineText,
 Outline2Edge,
 TEXT_STYLE_NORMAL,
 TEXT_STYLE_REVERSE,
 eNoStyle,
 eTextMode_Replace,
 };
 #endregion
 #region eThreshold
 /// <summary>
 /// Only -1, 0, 1, 3, 7 and 10 are distinct values here. Every other name is an alias of 0 or of 1;
 /// for example, Internal and Fixedvalue are 0, and Tag and External are 1.
 /// </summary>
 public enum eThreshold : int
 {
 E_INVALID_THRESHOLD = -1,
 E_THRESHOLD_VALUE = 0,
 E_THRESHOLD_DEVICE = 1,
 DeviceValue = E_THRESHOLD_DEVICE,
 ERROR = 3,
 External = E_THRESHOLD_DEVICE,
 Fixedvalue = E_THRESHOLD_VALUE,
 Internal = E_THRESHOLD_VALUE,
 None = 7,
 THRESHOLD_CONSTANT = E_THRESHOLD_VALUE,
 Tag = E_THRESHOLD_DEVICE,
 eAll_Threshold_Resync = 10
 };
 #endregion
 #region eTime
 /// <summary>
 /// CLOCK_SETUP_FORMAT continues at 4 and the list ends at eTime_24_COLON_MIN = 15. None (6) and
 /// TIME_NONE (8) are distinct, and neither equals E_TIME_NOT_DISPLAYED = 2.
 /// </summary>
 public enum eTime : int
 {
 E_INVALID_TIME = -1,
 E_TIME_HH_MM = 0,
 E_TIME_HH_MM_SS = 1,
 E_TIME_NOT_DISPLAYED = 2,
 E_TIME_MM_SS = 3,
 CLOCK_SETUP_FORMAT,
 NoUse,
 None,
 TIME_END,
 TIME_NONE,
 TIME_TIME_AM_H_M_S,
 TWELVE_HOUR,
 TWENTYFOUR_HOUR,
 X100,
 eTime_12_COLON_MIN,
 eTime_12_COLON_MIN_COLON_SEC,
 eTime_24_COLON_MIN
 }
 #endregion
 #region eTimerPresetValueMode
 /// <summary>
 /// Only two values exist. CONSTANT and Decimal are 0, while Device, FixationOrReference,
 /// Hexadecimal and INDIRECT are all 1.
 /// </summary>
 public enum eTimerPresetValueMode : int
 {
 E_FIXED_VALUE = 0,
 E_REFERENCE_DEVICE = 1,
 CONSTANT = E_FIXED_VALUE,
 Decimal = E_FIXED_VALUE,
 Device = E_REFERENCE_DEVICE,
 FixationOrReference = E_REFERENCE_DEVICE,
 Hexadecimal = E_REFERENCE_DEVICE,
 INDIRECT = E_REFERENCE_DEVICE
 }
 #endregion
 #region eTimerPresetValueUnit
 /// <summary>
 /// Only two values exist: Sec and s are 0, and Msec and ms are aliases of E_100_MILI_SECOND = 1.
 /// </summary>
 public enum eTimerPresetValueUnit : int
 {
 E_SECONDS = 0,
 E_100_MILI_SECOND = 1,
 Msec = E_100_MILI_SECOND,
 Sec = E_SECONDS,
 ms = E_100_MILI_SECOND,
 s = E_SECONDS
 }
 #endregion
 #region eTokenType
 public enum eTokenType : int
 {
 E_INVALID_TOKEN_TYPE = 0,
 E_DEVICE_OR_VAL = 1,
 E_BINARY_OPERATOR = 2,
 E_PARENTHESES = 3,
 }
 #endregion
 #region eTransperancyPercent
 /// <summary>
 /// Each E_PERCENT_ member is its percent / 10 - 1; for example, E_PERCENT_50 is 4. P10 continues
 /// at 9 up to P90 = 17, so P50 is 13 and does not equal E_PERCENT_50.
 /// </summary>
 public enum eTransperancyPercent
 {
 E_INVALID_PERCENT = -1,
 E_PERCENT_10 = 0,
 E_PERCENT_20 = 1,
 E_PERCENT_30 = 2,
 E_PERCENT_40 = 3,
 E_PERCENT_50 = 4,
 E_PERCENT_60 = 5,
 E_PERCENT_70 = 6,
 E_PERCENT_80 = 7,
 E_PERCENT_90 = 8,
 P10,
 P20,
 P30,
 P40,
 P50,
 P60,
 P70,
 P80,
 P90
 }
 #endregion
 #region eTreeItemType
 /// <summary>
 /// Explicit and consecutive from 0 to 22 with no sentinel, so the default value is
 /// E_ITEM_PROJECT_ROOT.
 /// </summary>
 public enum eTreeItemType : int
 {
 E_ITEM_PROJECT_ROOT = 0,
 E_ITEM_BASE_SCREEN_ROOT = 1,
 E_ITEM_POPUP_SCREEN_ROOT = 2,
 E_ITEM_BASE_SCREEN = 3,
 E_ITEM_POPUP_SCREEN = 4,
 E_ITEM_PROJECT_SETTING = 5,
 E_ITEM_ALARM_LOG_SETTING = 6,
 E_ITEM_LOGGING_SETTING = 7,
 E_ITEM_OPERATION_LOG_SETTING = 8,
 E_ITEM_ALLOCATE_BACKUP_AREA = 9,
 E_ITEM_PREVENTIVE_MAINTENENCE_SETTINGS = 10,
 E_ITEM_RECIPE_SETTING = 11,
 E_ITEM_PROJECT_SCRIPT = 12,
 E_ITEM_TEXTGROUP_SETTING = 13,
 E_ITEM_PICTURE_BROWSER = 14,
 E_ITEM_SOUND_MANAGER = 15,
 E_ITEM_DEVICE_BROWSER = 16,
 E_ITEM_TEXT_BROWSER = 17,
 E_ITEM_SCRIPT_BROWSER = 18,
 E_ITEM_USER_PASSWORD = 19,
 E_ITEM_SECURITY_GROUP_SETTINGS = 20,
 E_TAG_EDITOR = 21,
 E_MOVIE_AND_VIDEO_SETTINGS = 22
 }
 #endregion
 #region eTriggerCondition
 public enum eTriggerCondition : int
 {
 E_INVALID_TRIGGER_CONDITION = -1,
 E_NORMALLY_OPENED = 0,
 E_NORMALLY_CLOSED = 1
 }
 #endregion
 #region eTriggerConditionForOperationLogData
 /// <summary>
 /// Only the values 0 and 1 exist. DEVICE_IS_OFF, Raise and TriggerAlways are 0, and DEVICE_IS_ON,
 /// Device and Input are 1.
 /// </summary>
 public enum eTriggerConditionForOperationLogData : int
 {
 E_INVALID_TRIGGER_CONDITION_FOR_OP_LOG = -1,
 E_ALWAYS_FOR_OP_LOG = 0,
 E_DEVICE_FOR_OP_LOG = 1,
 DEVICE_IS_OFF = E_ALWAYS_FOR_OP_LOG,
 DEVICE_IS_ON = E_DEVICE_FOR_OP_LOG,
 Device = E_DEVICE_FOR_OP_LOG,
 Input = E_DEVICE_FOR_OP_LOG,
 Raise = E_ALWAYS_FOR_OP_LOG,
 TriggerAlways = E_ALWAYS_FOR_OP_LOG
 }
 #endregion
 #region eTriggerOperandType
 /// <summary>
 /// DEVICE_REGISTER continues at 3, DeviceMemory at 4 and TOT_DEVICE at 5.
 /// </summary>
 public enum eTriggerOperandType : int
 {
 E_INVALID_OPERAND = -1,
 E_OPERAND_VALUE = 0,
 E_OPERAND_DEVICE = 1,
 E_OPERAND_TIMER_PERIOD = 2,
 DEVICE_REGISTER,
 DeviceMemory,
 TOT_DEVICE,
 }
 #endregion
 #region eTriggerType
 /// <summary>
 /// Values from -1 to 7 and from 64 to 67 are explicit, so 8 to 63 are unnamed. After that,
 /// numbering mixes aliases with implicit counting, as noted below.
 /// </summary>
 public enum eTriggerType : int
 {
 E_INVALID_TRIGGER_TYPE = -1,
 E_ALWAYS_ON = 0,
 E_WHILE_ON = 1,
 E_WHILE_OFF = 2,
 E_SATISFY_THE_CONDITION = 3,
 E_RISING_EDGE = 4,
 E_FALLING_EDGE = 5,
 E_WHILE_SATISFYING_THE_CONDITION = 6,
 E_TIMER_CONDITION = 7,
 E_INHERITANCE_CONTACT = 64,
 E_ALWAYS_VISIBLE = 65,
 E_VISIBLE_CONDITION = 66,
 E_EMPTY = 67,
 Always = E_ALWAYS_ON,
 /// <summary>
 /// ALWAYS_DISABLE = E_EMPTY + 2 = 69, leaving 68 unnamed. Activation continues at 70, up to
 /// ControlDevice = 87.
 /// </summary>
 ALWAYS_DISABLE = E_EMPTY + 2,
 Activation,
 Bit,
 BitOFF_Bit,
 BitOFF_RT,
 BitON_Bit,
 BitON_RT,
 BitON_SInt,
 BitON_UInt,
 Bit_Disable,
 Bit_Enable,
 Both,
 COMPARISON,
 Condition,
 CONDITIONAL_EXPRESSION,
 Compare,
 ConditionEqualToConstant,
 Constant,
 ControlDevice,
 /// <summary>
 /// DELAY is an alias of 7. DEVICE_TYPE = ControlDevice + 2 = 89, which leaves 88 unnamed, and
 /// Device continues at 90.
 /// </summary>
 DELAY = E_TIMER_CONDITION,
 DEVICE_TYPE = ControlDevice + 2,
 Device,
 DeviceBit,
 DeviceValue,
 EXPERT_EXC,
 EXPERT_SM,
 EXPRESSION,
 FIXED_PERIOD,
 KeypadRepeat,
 LATCH,
 Ladder,
 MIX_DEVICE_TYPE,
 Momentary,
 MONITOREDVALUECHANGED,
 Maintained,
 MessageOperation,
 MomentaryNC,
 MultipleSwitchStateCheck,
 /// <summary>
 /// NONE is 107, NOT_USED 108 and NoCondition 109; none of them is the -1 sentinel or E_EMPTY.
 /// </summary>
 NONE,
 NOT_USED,
 NoCondition,
 Notdefine,
 OFF_NZ,
 OFF_Z,
 OIValue,
 OIValueChange,
 ONANDOFF,
 ON_NZ,
 ON_Z,
 OnInputChange,
 Period,
 PressToEnter,
 PushButton,
 REMAINING_AGINGTEST_DURATION,
 ReadFromPLCAtInterval,
 ReadFromPLCAtIntervalIfChanged,
 ReadFromPLCOnScreenChange,
 SATISFY_ON_TO_OFF,
 SelfTrigger,
 SwitchCheck,
 TEST_BW,
 TEST_EQ,
 TEST_ON,
 TEST_RE,
 TRIGGER_BIT,
 TRIGGER_TYPE_EXTERNAL,
 TT_COMMAND,
 TT_CONDITION,
 TT_DEVICE,
 TT_HMI,
 TYPE_NONE,
 /// <summary>
 /// Timer is another alias of 7. Trigger_Ignore = TYPE_NONE + 2 = 141, which leaves 140 unnamed,
 /// and the list ends at eWhileCondition = 151.
 /// </summary>
 Timer = E_TIMER_CONDITION,
 Trigger_Ignore = TYPE_NONE + 2,
 Trigger_None,
 VOLTAGE_OUT_OF_RANGE,
 Valid,
 Word,
 eNoTrigger,
 eUntilCondition,
 eUntilOffCondition,
 eUntilSatisfyingCondition,
 eVisibleSatisfted,
 eWhileCondition,
 }
 #endregion
 #region eUndoRedoAction
 /// <summary>
 /// Numbering starts at 1 and ends at E_UR_CHANGE_SCREEN_VIDEO_PROP_EX = 19, so a default 0 names
 /// no action.
 /// </summary>
 public enum eUndoRedoAction : int
 {
 E_UR_ADD_SCREEN_ENTITY = 1,
 E_UR_DEL_SCREEN_ENTITY,
 E_UR_GROUP_SCREEN_ENTITY,
 E_UR_UNGROUP_SCREEN_ENTITY,
 E_UR_CHANGE_SCREEN_ENTITY_PROP,
 E_UR_SEQUENCE_SCREEN_ENTITY,
 E_UR_RESIZE_SCREEN_ENTITY,
 E_UR_REPOSITION_SCREEN_ENTITY,
 E_UR_ROTATE_SCREEN_ENTITY,
 E_UR_FLIP_SCREEN_ENTITY,
 E_UR_ALIGN_SCREEN_ENTITY,
 E_UR_MAKE_SAME_SCREEN_ENTITY,
 E_UR_SPACE_EVENLY_SCREEN_ENTITY,
 E_UR_RESHAPE_SCREEN_ENTITY,
 E_UR_CHANGE_SCREEN_KEYPAD_PROP_EX,
 E_UR_CHANGE_SCREEN_ALARMLOG_ALARMLIST_PROP_EX,
 E_UR_CHANGE_PART_TYPE,
 E_UR_CHANGE_GROUP_NAME,
 E_UR_CHANGE_SCREEN_VIDEO_PROP_EX
 }
 #endregion
 #region eUserAction
 /// <summary>
 /// Explicit and consecutive from 0 to 17, so the default value is E_IDLE.
 /// </summary>
 public enum eUserAction
 {
 E_IDLE = 0,
 E_CREATE_ENTITY = 1,
 E_ENTER_CONTINUOUS_CREATE = 2,
 E_CONTINUOUS_CREATE = 3,
 E_REPOSITION_ENTITY = 4,
 E_RESIZE_ENTITY = 5,
 E_ON_RESIZE_HANDLE = 6,
 E_RESHAPE_ENTITY = 7,
 E_SHOW_ENTITY_PROPERTIES = 8,
 E_SHOW_SCREEN_PROPERTIES = 9,
 E_SELECT_ENTITY = 10,
 E_CREATE_RESIZE_ENTITY = 11,
 E_CREATE_RESHAPE_ENTITY = 12,
 E_CREATE_START_RESIZE_ENTITY = 13,
 E_RESHAPE_MOVE_ENTITY = 14,
 E_RESHAPE_RESIZE_ENTITY = 15,
 E_RESHAPE_ON_RESIZE_HANDLE = 16,
 E_DUPLICATE_ENTITY = 17
 }
 #endregion
 #region eUserOperationMode
 public enum eUserOperationMode : int
 {
 E_INVALID_OPMODE = -1,
 E_PLACEMENTFIRST = 0,
 E_SETTINGSFIRST = 1
 };
 #endregion
 #region eVariableType
 /// <summary>
 /// DIRECT_ADDRESS continues at 2, INDIRECT_DEVICE at 3, NONE at 4 and
 /// SOURCE_DEVICE_VARIABLERECIPES at 5. NONE is therefore not E_VARIABLE_TYPE_NULL = 0.
 /// </summary>
 public enum eVariableType : int
 {
 E_VARIABLE_TYPE_INVALID = -1,
 E_VARIABLE_TYPE_NULL = 0,
 E_VARIABLE_TYPE_DEVICE = 1,
 DIRECT_ADDRESS,
 INDIRECT_DEVICE,
 NONE,
 SOURCE_DEVICE_VARIABLERECIPES
 }
 #endregion
 #region eVideoMagnification
 /// <summary>
 /// The values do not follow the size of the magnification: E_MAGNI_0_25 is 3 and E_MAGNI_0_5 is 4,
 /// above E_MAGNI_4 = 2. A comparison such as value &lt; E_MAGNI_2 does not select the smaller
 /// zooms.
 /// </summary>
 public enum eVideoMagnification
 {
 E_INVALID_MAGNI = -1,
 E_MAGNI_1 = 0,
 E_MAGNI_2 = 1,
 E_MAGNI_4 = 2,
 E_MAGNI_0_25 = 3,
 E_MAGNI_0_5 = 4
 }
 #endregion
 #region eViewMode
 /// <summary>
 /// BORDER_ZERO_WIDTH continues at 3 and the list ends at enIndirectOperation = 23. None (14) and
 /// Undefined (21) are not the -1 sentinel.
 /// </summary>
 public enum eViewMode : int
 {
 E_INVALID_VIEW_MODE = -1,
 E_BUTTON = 0,
 E_NOIMAGE = 1,
 E_DEVICE = 2,
 BORDER_ZERO_WIDTH,
 DASH,
 Design_Mode,
 INVISIBLE,
 Manual,
 Max,
 Monitor,
 NORMAL,
 NORMALMODE,
 NavigateScreen,
 None,
 OFF,
 ON,
 PART_ON,
 SELECT_MODE,
 SPECIFYDEVICE,
 UNKNOWN_VIEWMODE,
 Undefined,
 VIEW_MODE_NORMAL,
 ViewNormal,
 enIndirectOperation
 };
 #endregion
 #region eViewType
 /// <summary>
 /// HORIZONTAL continues at 2 and VERTICAL at 3.
 /// </summary>
 public enum eViewType : int
 {
 E_INVALID_VIEW_TYPE = -1,
 E_ONE_LINE = 0,
 E_LIST = 1,
 HORIZONTAL,
 VERTICAL
 }
 #endregion
 #region eVolumeType
 /// <summary>
 /// The explicit values jump from -1 to 6 and 7, so 0 to 5 are unnamed. ANALOG_POTENTIOMETER
 /// continues at 8, CCW at 9, CW at 10 and LIMIT_SELECTOR at 11.
 /// </summary>
 public enum eVolumeType : int
 {
 E_VT_INVALID = -1,
 E_VT_HORIZONTAL = 6,
 E_VT_VERTICAL = 7,
 ANALOG_POTENTIOMETER,
 CCW,
 CW,
 LIMIT_SELECTOR
 }
 #endregion
}
