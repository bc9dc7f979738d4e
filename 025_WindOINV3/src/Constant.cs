using System;

/// <summary>
/// Class containing constant declaration for Chart control operations
/// </summary>
public class ChartConstants
{
    /// <summary>
    /// Number of Maximum Channels
    /// </summary>
    public const int MAX_CHANNELS = 10;

    /// <summary>
    /// The value will be used to calculate the center of peak
    /// </summary>
    public const int PEAK_WIDTH_IN_PIXELS = 5;

    /// <summary>
    /// The clearance required between channels
    /// </summary>
    public const int MIN_DIST_BETWN_CHANNELS = 10;

    /// <summary>
    /// The top and bottom clearance required for in for the chart region
    /// </summary>
    public const int TOP_BOTTOM_CLEARANCE = 10;

    /// <summary>
    /// The side clearance required for x-axis and y-axis label
    /// </summary>
    public const int SIDE_CLEARANCE = 10;

    /// <summary>
    /// The no of tick to be drawn along y-axis
    /// </summary>
    public const long HEIGHT_TICK_NO = 8;

    /// <summary>
    /// The no of tick to be drawn along x-axis
    /// </summary>
    public const long WIDTH_TICK_NO = 8;

    /// <summary>
    /// The length of major tick
    /// </summary>
    public const long LENGTH_MAJOR_TICK = 10;

    /// <summary>
    /// The length of minor tick
    /// </summary>
    public const long LENGTH_MINOR_TICK = 5;

    /// <summary>
    /// The max height of characters
    /// </summary>
    public const long HEIGHT_OF_CHAR = 16;

    /// <summary>
    /// The max width of characters
    /// </summary>
    public const long WIDTH_OF_CHAR = 8;

    /// <summary>
    /// offset to draw the lable for the tick
    /// </summary>
    public const long OFFSET_FOR_TICK = 20;

    /// <summary>
    /// offset to draw the label for x-axis
    /// </summary>
    public const int OFFSET_FOR_LABEL = 18;

    /// <summary>
    /// offset to draw the label for y-axis
    /// </summary>
    public const int OFFSET_FOR_YLABEL = 16;

    /// <summary>
    /// size of the array of Pen styles
    /// </summary>
    public const long PEN_STYLE_ARR_SIZE = 7;

    /// <summary>
    /// To overcome the problem of Line Region going beyond
    /// </summary>
    public const int OFFSET_FOR_LINEREGION = 2;

    /// <summary>
    /// Default Value for Origin
    /// </summary>
    public static readonly decimal DEFAULT_ORIGIN = 0;

    /// <summary>
    /// Default Value for Minimum Value
    /// </summary>
    public static readonly decimal DEFAULT_MIN_VALUE = 0;
    /// <summary>
    /// Default Value for Maximum Value
    /// </summary>
    public static readonly decimal DEFAULT_MAX_VALUE = 100;
    /// <summary>
    /// These are the text forms of DEFAULT_MIN_VALUE (0) and DEFAULT_MAX_VALUE (100). Change both
    /// forms together so the two defaults stay the same.
    /// </summary>
    public const string MIN_FLOAT32_DEFAULT_VALUE = "0";
    public const string MAX_FLOAT32_DEFAULT_VALUE = "100";
    /// <summary>
    /// This limit counts bytes, not characters. A label made only of multibyte characters holds
    /// fewer characters than this number.
    /// </summary>
    public const int LABEL_MAX_TEXT_BYTE_LENGTH = 40;

    public const int LINE_CHART_LABEL_SPACE = 4;

    public const string ColNameNo = "No";
    public const string ColNameDevice = "Device";
    public const string ColNamePattern = "Pattern";
    /// <summary>
    /// A channel label is this prefix followed by the channel number, for example "Ch1". There are
    /// at most MAX_CHANNELS of them.
    /// </summary>
    public const string ChannelPrefix = "Ch";

    public const int MinDataBlock = 0;
    /// <summary>
    /// Column names for compare config
    /// </summary>
    public const string ColNameFgNormalColor = "FgNormalColor";
    public const string ColNameFgOverColor = "FgOverColor";
    public const string ColNameBgNormalColor = "BgNormalColor";
    public const string ColNameBgOverColor = "BgOverColor";
    public const string ColNameFgColor = "FgColor";
    public const string ColNameBgColor = "BgColor";
}

public class TriggerFixedPeriod
{
    public const int MAX_VALUE = 3600000;
    public const int MIN_VALUE = 0;
}
public class MainFormConstants
    {
    /// <summary>
    /// DuplicateScreenConstant repeats this same value of 255 as a separate constant. Changing one
    /// does not change the other.
    /// </summary>
    public const int MAX_NUMRICAL_OR_CHARCTER_INPUT_COUNT = 255;

    //Font
    public const string REGEDIT_KEY_FONT = @"Software\Microsoft\Windows NT\CurrentVersion\Font Management";
    /// <summary>
    /// This is a value name read under REGEDIT_KEY_FONT, not a subkey.
    /// </summary>
    public const string INACTIVE_FONTS = "Inactive Fonts";

    public const string ARIAL = "Arial";

    }
//Internal Management Components
/// <summary>
/// Class containing ImageList constants
/// </summary>
public class ImageConstants
{
    /// <summary>
    /// Max Number for the ImageList
    /// </summary>
    public const int IMAGELIST_MAXSIZE = 256;
}

/// <summary>
/// Class containing other option constants
/// </summary>
public class WinOIOptionConstants
{
    /// <summary>
    /// Version of NV4
    /// </summary>
    public const string NV4Version = "7.3";

    /// <summary>
    /// Constants for State Number in System information Dialog
    /// </summary>
    public const string Textbox_State_Number = "tbStateNumber";
    /// <summary>
    /// Constants for Button State Number in System information Dialog
    /// </summary>
    public const string Button_State_Number = "buttonStateNumber";
    /// <summary>
    /// Constants for Screen Number in System information Dialog
    /// </summary>
    public const string TEXTBOX_SCREEN_NUMBER = "textBoxScreenNo";
    /// <summary>
    /// Constants for Button Screen Number in System information Dialog
    /// </summary>
    public const string BUTTON_SCREEN_NUMBER = "buttonScreenNo";
    public const string BUTTON_COMM_SETUP = "btnCommunicationSettings";
    public const string BUTTON_TARGET_INFO = "btnTargetInformation";
    public const string BUTTON_UPLOAD_EXTERNALMEMORY = "btnWNV3UploadMemoryCard";
    public const string BUTTON_UPLOAD_PROJECT_DATA = "btnWNV3UploadProject";
    public const string BUTTON_UPLOAD = "btnWNV3Upload";
    public const string BUTTON_DOWNLOAD_EXPANSION_MODULE = "btnDownloadExpansionModule";
    public const string BUTTON_DOWNLOAD_EXTERNAL_RUNNING = "btnDownloadMemoryCardRunning";
    public const string BUTTON_DOWNLOAD_EXTERNAL = "btnDownloadMemoryCard";
    public const string BUTTON_DOWNLOAD_PROJECT_DATA = "btnProjectData";
    public const string BUTTON_DOWNLOAD = "btnDownload";
    public const string BUTTON_FLIP_HORI = "buttonFlipHorizontal";
    public const string BUTTON_FLIP_VERT = "buttonFlipVertical";
    public const string BUTTON_ROTATE_LEFT = "buttonRotateLeft";
    public const string BUTTON_ROTATE_RIGHT = "buttonRotateRight";
    public const string BUTTON_VERT_SPACING = "buttonVerticalSpacing";
    public const string BUTTON_HORI_SPACING = "buttonHorizontalSpacing";
    public const string BUTTON_ALIGN_BUTTOM = "buttonAlignBottom";
    public const string BUTTON_ALIGN_MIDDLE = "buttonAlignMiddle";
    public const string BUTTON_ALIGN_TOP = "buttonAlignTop";
    public const string BUTTON_ALIGN_RIGHT = "buttonAlignRight";
    public const string BUTTON_ALIGN_CENTER = "buttonAlignCenter";
    public const string BUTTON_ALIGN_LEFT = "buttonLeft";
    public const string BUTTON_UNGROUP = "buttonUnGroup";
    public const string BUTTON_GROUP = "buttonGroup";
    public const string BUTTON_SEND_TO_BACK = "buttonSendToBack";
    public const string BUTTON_BRING_TO_FRONT = "buttonBringToFront";
    public const string BUTTON_SOUND = "btnSound";
    public const string BUTTON_HELP_MAIN = "btnWNVHelpMain";
    public const string BUTTON_HELP = "btnWNVHelp";
    public const string BUTTON_SPECIAL_RELAY = "btnWNVHMISpecialRelay";
    public const string BUTTON_SPECIAL_DATA_REGISTER = "btnWNVHMISpecialDataRegister";
    public const string BUTTON_SYSTEM_AREA = "btnWNVSystemArea";
    public const string BUTTON_USB_DRIVER = "btnUSBDriver";
    public const string BUTTON_README = "btnReadme";
    public const string BUTTON_REVISION_HISTORY = "btnRevisionHistory";
    public const string BUTTON_VERSION_INFO = "btnVersionInfo";
    public const string BUTTON_SOFTWARE_REGISTRATION = "btnSoftwareRegistration";
    public const string BUTTON_DOWNLOAD_CENTER = "btnDownloadCenter";
    public const string BUTTON_CONTACT_US = "btnContactQA";
    public const string BUTTON_UPDATE_SETTINGS = "btnUpdateSettings";
    public const string BUTTON_CHECK_UPDATES = "btnCheckUpdates";
    public const string BUTTON_ABOUT_NV4 = "btnAboutWindLDR";

    /// <summary>
    /// The leading space is part of the value. Comparisons and lookups must use the constant itself
    /// and not the literal "All".
    /// </summary>
    public const string OVERLAY_SCREEN_ALL = " All";
    public const string OVERLAY_SCREEN_1 = "1";
    public const string OVERLAY_SCREEN_2 = "2";
    public const string OVERLAY_SCREEN_3 = "3";
    public const string OVERLAY_SCREEN_4 = "4";
    public const string OVERLAY_SCREEN_5 = "5";
    /// <summary>
    /// The value begins with a backslash, so it must be appended to a base folder by concatenation.
    /// Path.Combine treats a second argument that starts with "\" as rooted and drops the base
    /// folder.
    /// </summary>
    public const string BACPUP_DEFAULT_PATH = "\\WindOI-NV4\\backup";
    public const string Files_Number_100 = "100";
    public const string Files_Number_500 = "500";
    public const string Files_Number_1000 = "1000";

}

public class WorkSpaceConstants
{    
    public const string WNV_WORKSPACE_NAME_50 = "WNV_WORKSPACE_NAME_50";
    public const string WNV_WORKSPACE_TYPE_50 = "WNV_WORKSPACE_TYPE_50";
    public const string WNV_WORKSPACE_DEVICE_50 = "WNV_WORKSPACE_DEVICE_50";
    public const string WNV_WORKSPACE_TRIGGERTYPE_50 = "WNV_WORKSPACE_TRIGGERTYPE_50";
    public const string WNV_WORKSPACE_TRIGGERCONDITION_50 = "WNV_WORKSPACE_TRIGGERCONDITION_50";
    public const string WNV_WORKSPACE_TRIGGERTYPEVISIBLE_50 = "WNV_WORKSPACE_TRIGGERTYPEVISIBLE_50";
    public const string WNV_WORKSPACE_TRIGGERCONDITIONVISIBLE_50 = "WNV_WORKSPACE_TRIGGERCONDITIONVISIBLE_50";
    public const string WNV_WORKSPACE_TEXTID_50 = "WNV_WORKSPACE_TEXTID_50";
    public const string WNV_WORKSPACE_TEXT_50 = "WNV_WORKSPACE_TEXT_50";
    public const string WNV_WORKSPACE_DISPLAY_50 = "WNV_WORKSPACE_DISPLAY_50";
    public const string WNV_WORKSPACE_INPUT_50 = "WNV_WORKSPACE_INPUT_50";
    public const string WNV_WORKSPACE_PLACEONTHETOPLAYER_50 = "WNV_WORKSPACE_PLACEONTHETOPLAYER_50";
}

/// <summary>
/// Class containing Reuse Screen Constant
/// </summary>
public class ReuseScreenConstant
{
    /// <summary>
    /// The value has a backslash at both ends, so a base path without a trailing separator plus a
    /// file name can be joined to it directly with no extra separators.
    /// </summary>
    public const string tempFolderPath = "\\TempFolder\\";
    public const string tempdir = "temp";
    public const string tempWNV3Dir = "WNV3";
}
/// <summary>
/// Class containing duplicate screen constant
/// </summary>
public class DuplicateScreenConstant
{
    public const int MAX_ALARMLOG_OR_ALARMLIST_COUNT = 1;
    public const int MAX_ALWAYS_ENTRY_MODE_COUNT = 1;
    /// <summary>
    /// This has the same value as MainFormConstants.MAX_NUMRICAL_OR_CHARCTER_INPUT_COUNT but is
    /// declared on its own.
    /// </summary>
    public const int MAX_NUMRICAL_OR_CHARCTER_INPUT_COUNT = 255;
    public const int MAX_REFERENCE_DEVICE_FOR_BASESCREEN_COUNT = 480;
    /// <summary>
    /// VM maximum value
    /// </summary>
    public const int MAX_REFERENCE_DEVICE_FOR_POPUPSCREEN_COUNT = 80;
}

//Start Operation Log WNV2-739
public class OperationLogConstant
{
    public const int THRESHOLD2_MAXSIZE = 100;
    public const int MAX_TEXT_LENGTH = 40;
}
//End Operation Log WNV2-739

public class ScreenCharConstants
{
    /// <summary>
    /// Key parts are joined with an underscore, so "A" and "B" give "A_B". A part that itself holds
    /// '_' makes a split back into parts ambiguous.
    /// </summary>
    public const string KEY_SEPERATOR = "_";
}

public class ComponentTypeNames
{
    public ComponentTypeNames()
    {

    }

    /// <summary>
    /// The array has 50 entries, all upper case. It is a public static field that is not readonly,
    /// so any code can replace the array or change its elements.
    /// </summary>
    public static string[] CompNameArr = new string[] {"BITBUTTON", "WORDBUTTON", "GOTOSCREENBUTTON", 
    "PRINTBUTTON", "KEYBUTTON", "MULTIBUTTON", "KEYPAD", "POTENTIOMETER", "SELECTORSWITCH", "PILOTLAMP", 
    "MULTISTATELAMP", "NUMERICALINPUT", "CHARACTERINPUT", "PICTUREDISPLAY", "MESSAGEDISPLAY", 
    "MESSAGESWITCHINGDISPLAY", "ALARMLOGDISPLAY", "ALARMLISTDISPLAY", "NUMERICALDISPLAY", "CALENDAR", 
    "VIDEODISPLAY", "DATALOGDISPLAY", "BARCHART", "LINECHART", "PIECHART", "METER", "BITCOMMAND", 
    "WORDCOMMAND", "GOTOSCREENCOMMAND", "PRINTCOMMAND", "SCRIPTCOMMAND", "MULTICOMMAND", "TIMER", 
    "PICTURECOMPONENT", "TEXTCOMPONENT", "GROUP", "RECTANGLE", "CIRCLE", "ARC", "DIAMOND", 
    "HEXAGON", "LINE", "OCTAGON", "PENTAGON", "PIE", "POLYGON", "POLYLINE", "TRIANGLE", "FILL", "QRCODEDISPLAY" };

    // Single names of CompNameArr that the editor compares a component's type with.
    public const string GOTOSCREENBUTTON = "GOTOSCREENBUTTON";
    public const string KEYBUTTON = "KEYBUTTON";
    public const string MULTIBUTTON = "MULTIBUTTON";
    public const string POTENTIOMETER = "POTENTIOMETER";
    public const string SELECTORSWITCH = "SELECTORSWITCH";
    public const string CHARACTERINPUT = "CHARACTERINPUT";
    public const string VIDEODISPLAY = "VIDEODISPLAY";
    public const string GOTOSCREENCOMMAND = "GOTOSCREENCOMMAND";
    public const string MULTICOMMAND = "MULTICOMMAND";
    public const string GROUP = "GROUP";
    public const string DIAMOND = "DIAMOND";
    public const string HEXAGON = "HEXAGON";
    public const string OCTAGON = "OCTAGON";
    public const string PENTAGON = "PENTAGON";
    public const string POLYGON = "POLYGON";
    public const string POLYLINE = "POLYLINE";
    public const string TRIANGLE = "TRIANGLE";
    public const string QRCODEDISPLAY = "QRCODEDISPLAY";
}

/// <summary>
/// Class containing ConvertConstant
/// </summary>
public class ConvertConstant
{
    /// <summary>
    /// The placeholder takes the name of the modified item, so "Screen1" gives "Screen1 is
    /// modified. Do you want to save it?".
    /// </summary>
    public const string CON_ERROR_MESSAGE = "{0} is modified. Do you want to save it?";
    //To search device address whether it is multibyte or single byte using Reguler expression.
    public const string DEVICE_MATCHS_TEXT_LING = @".*[^.]";
    /// <summary>
    /// The first alternative takes the leading run of characters up to the first '/', and the
    /// second takes a "//" together with the rest of the line, provided the line does not end in
    /// '.'. Inside the brackets the repeated '/' adds nothing, so the class excludes only '/'.
    /// </summary>
    public const string DEVICE_MATCHS_TEXT_COMMENT = @"(^[^\/\/]*)|(\/\/.*[^.]$)";
    public const string CON_MESSAGE_TITLE = "WindO/I-NV4";
    public const string WNV_DEVICE_IS_INVALID = "WNV_DEVICE_IS_INVALID_50";
    public const string LEFT_BRACKETS = "[";
    public const string RIGHT_BRACKETS = "]";
    public const string ONE_SPACE = " ";
    public const string ROC_PROTOCOL_CODE = "64";
    public const string CODE = "CODE";
    /// <summary>
    /// This matches each run of one or more digits, so "D0123" yields "0123" with the leading zero
    /// kept.
    /// </summary>
    public const string NUMBER_MATCH_EXPRESSION = @"\d+";
    public const string ALLOCATION_NUMBER_DEVICE_TYPE = "AllocationNumberType";

    /// <summary>
    /// This is a struct, so reading it from a list or array gives a copy. Changing fields on that
    /// copy leaves the stored element unchanged until the copy is written back.
    /// </summary>
    public struct ConvertDeviceStruct
    {
        public bool isNeedtoChange;
        public string newDeviceAddress;
        public string oldDeviceAddress;
    }
}

/// <summary>
/// Constants for Monitor Tep Dlg and Clipb
/// </summary>
public class MonitorConstants
{
    //////////////////////////////////////offline monitor/////////////////////////////////
    public const int DEVICELISTNAME_BYTES = 40;
    public const int DISPLAYEDSCREEN_SIZE = 20;

    /// <summary>
    /// These values are zero-based column positions and must run 0 to 6 in the same order as the
    /// grid's columns. Inserting a column means renumbering every column after it.
    /// </summary>
    public const int ColumnDeviceAddress = 0;
    public const int ColumnComment = 1;
    public const int ColumnDataType = 2;
    public const int ColumnWord = 3;
    public const int ColumnValue = 4;
    public const int ColumnHexadecimal = 5;
    public const int ColumnBinary = 6;
    //////////////////////////////////////////////////////////////////////////////////////////

    //////////////////////////////////Monitor////////////////////////////////////////////

    public const string ColNameDeviceAddress = "DisplayDeviceAddress";
    public const string ColNameDeviceAddressForList = "DeviceAddress";
    public const string EXT_CSV = ".csv";
    public const string EXTENSION_CSV = "csv";

    public const string MonitorFolderName = @"RegMonitor";
    public const string ERROR_SEPERATOR = " ";
    /// <summary>
    /// The value is placed first and the second argument goes in parentheses, so "12" and "X" give
    /// "12(X)". MAX_LENGTH caps the formatted text at 80 characters.
    /// </summary>
    public const string SCRIPT_MONITOR_VALUE_FORMAT = "{0}({1})";
    public const int SCRIPT_MONITOR_VALUE_MAX_LENGTH = 80;

    public const int VELLEDEX_PCMAKERCODE = 27;
    public const int VELLEDEX_MACHINECODE = 0;

    /// <summary>
    /// -1 is used as a "no value" marker, so valid values must never be negative.
    /// </summary>
    public const int INVALID_VALUE = -1;
    public const string BATCH_MONITOR_DIALOG_NAME = "BatchMonitorDialog";

    public const int MAX_MONITOR_DEVICE_NUMBER = 64;
    public const string WORD_DEFAULT = "1";
    /// <summary>
    /// These are bit widths. WORD_16_LENGTH and WORD_32_LENGTH below give the same sizes counted in
    /// 16-bit words.
    /// </summary>
    public const int DOUBLE_DEVICE_32 = 32;
    public const int ONE_DEVICE_16 = 16;

    public const int WARNING_MESSAGE_NOT_SHOW = 1;

    /// <summary>
    /// A 32-bit value takes 2 consecutive 16-bit words, and a 16-bit value takes 1.
    /// </summary>
    public const int WORD_16_LENGTH = 1;
    public const int WORD_32_LENGTH = 2;

    /// <summary>
    /// The pattern is anchored only at the start, so it tests the prefix of a device address and
    /// says nothing about the characters that follow it.
    /// </summary>
    public const string LOWER_FIXED_DEVICE_SYMBOL = "^#W[I|Q|M]{1}";
}

public class WordDeviceIDs
{
    public const string DATA_REGISTER = "90";
    public const string TIMER_CURRENT = "8A";
    public const string COUNTER_CURRENT = "8B";
    public const string TIMER_PRESET = "8C";
    public const string COUNTER_PRESET = "8D";
    public const string INPUT_WORD = "81";
    public const string OUTPUT_WORD = "82";
    public const string INTERNAL_RELAY = "83";
    public const string LINK_REGISTER = "91";
    public const string SHIFT_REGISTER = "92";
}

public class BitDeviceIDs
{
    //Timer Contact = 0AH
    public const string TIMER_CONTACT = "0A";
    //Counter Contact = 0CH
    public const string COUNTER_CONTACT = "0C";
}

public class PLCMakers
{
    public const string TALVINIA = "TALVINIA";
}

public class ProjectRecoveryDialogConstants
{
    public const string SPACE = " ";
    public const string TILDE = "~";
    public const string UNDERLINE = "_";
    /// <summary>
    /// "*" matches every name in a file search. RECOVERY is appended to a project name to name its
    /// recovery copy.
    /// </summary>
    public const string SEARCH_CONDITION_BY_EXTENSION = ".*";
    public const string SEARCH_CONDITION_BY_FILE = "*";
    public const string RECOVERY = "_RECOVERY";
    public const string MESSAGE_DIRECTORY_NOT_FOUND = "Directory not found.";
    public const string MESSAGE_SAVE_BACKUP_PROJECT = "Save Backup Project: ";
}

/// <summary>
/// Class containing the constant value
/// </summary>
public class MeasuringChar
{
    /// <summary>
    /// The single character "i" is measured to get a line height for the font.
    /// </summary>
    public const string HEIGHT_CHAR = "i";
    //Average line pitch to create single byte string. Use 'd'.
    public const string SPACE_REPLACE_CHAR = "d";
    //Font width
    public const int HALF_FONT_WIDTH = 8;
    public const int FULL_FONT_WIDTH = 16;
    //Font height
    public const int FONT_NORMAL_HEIGHT = 16;
    /// <summary>
    /// This is the full-width ideographic space U+3000, not an ASCII space. It is swapped for
    /// FULL_WIDTH_SPACE_REPLACE_CHAR before measuring, just as a half-width space is swapped for
    /// SPACE_REPLACE_CHAR.
    /// </summary>
    public const char FULL_WIDTH_BLANK_SPACE = '　';
    /// <summary>
    /// This is the full-width 'Ｄ', so its measured width matches a full-width character
    /// (FULL_FONT_WIDTH) and not a half-width one.
    /// </summary>
    public const string FULL_WIDTH_SPACE_REPLACE_CHAR = "Ｄ";
}

/// <summary>
/// Constant Value for Drawing the ActBox
/// </summary>
public class DrawingActBoxThickness
{
    /// <summary>
    /// added to compensate for the difference in width of Actbox between
    /// WindO/I-NV and L-DVR
    /// </summary>
    public const int COMPENSATION_THICKNESS = 1;
}

/// <summary>
/// Constants class to split text line #43_CHARACTER_INPUT_VM
/// </summary>
public class MessageDisplayHelper
{
    /// <summary>
    /// As a verbatim string this holds two characters, a backslash and '@'. Used as a regular
    /// expression, it matches a single literal '@'.
    /// </summary>
    public const string DEVICE_FLAG = @"\@";
}

public class FontSizeIndexConstant
{
    /// <summary>
    /// The index values 0 and 1 select an 8x16 or 16x16 cell. These sizes match HALF_FONT_WIDTH and
    /// FULL_FONT_WIDTH in MeasuringChar.
    /// </summary>
    public const int FONTSIZE_INDEX_8X16 = 0;
    public const int FONTSIZE_INDEX_16X16 = 1;
}

/// <summary>
/// Class containing common drawing font info
/// </summary>
public class DrawingTextFontInfo
{
    public const string WINDOWS_INI_KEY = "1";
    public const string STROKE_INI_KEY = "2";
    public const string SEVEN_SEGMENT_INI_KEY = "3";
}
/// <summary>
/// Class containing the application type
/// </summary>
public class AppType
{
    /// <summary>
    /// These three values are mutually exclusive application states.
    /// </summary>
    public const int Product = 0;
    public const int Trial = 1;
    public const int NotLaunch = 2;
}
/// <summary>
/// Class containing the key information
/// </summary>
public class KeyCheckInfo
{
    /// <summary>
    /// The value starts with a backslash, like the backup path, so it is concatenated onto a folder
    /// and not passed to Path.Combine.
    /// </summary>
    public const string Path = @"\KeyCheck\KeyCheck.exe";
    public const string Parameter = "4";
}
/// <summary>
/// Constants for the text Area creating
/// </summary>
public class UseTextArea
{
    public const int INITIALIZE_TEXT_AREA_WIDTH = 61;
    public const int INITIALIZE_TEXT_AREA_HEIGHT = 21;
}

/// <summary>
/// Consts class for save e-mail setting
/// </summary>
public class EmailServerFunctionConstants
{
    /// <summary>
    /// This is the NUL character, not the digit '0'.
    /// </summary>
    public const char CHAR_ZERO = '\0';
    public const string ADDRESS_FORMAT = "({0})";
    /// <summary>
    /// A start of 100 and an end of 120 format as "(100 - 120)". The spaces around the dash are
    /// part of the text.
    /// </summary>
    public const string ADDRESS_RANGE_FORMAT = "({0} - {1})";
    public const string SMTP_SERVER_ADDRESS_FORMAT = "{0}.{1}.{2}.{3}";
    /// <summary>
    /// 25, 465 and 587 are the standard SMTP ports for plain relay, implicit TLS and message
    /// submission.
    /// </summary>
    public const int DEFAULT_SMTP_SERVER_PORT = 25;
    public const int DEFAULT_USE_SECURE_CONNECTION = 465;
    public const int DEFAULT_MAIL_SUBMISSION_PORT = 587;
    public const string DEFAULT_SMTP_SERVER_ADDRESS = "0.0.0.0";
    public const int ADDRESS_RANGE_INTERVAL = 21;
    public const int ADDRESS_INTERVAL = 1;
    public const int MAX_ADDRESS_COUNT = 108;
    public const string SPACE = " ";
    public const string TOP_DEVICE_ADDRESS = "TOP_DEVICE_ADDRESS";
    public const string COPY_AS_THE_DEFAULT_VALUE = "COPY_AS_THE_DEFAULT_VALUE";
    public const string SMTP_SERVER = "SMTP_SERVER";
    public const string HOST_NAME = "HOST_NAME";
    public const string SENDER_EMAIL_ADDRESS = "SENDER_EMAIL_ADDRESS";
    public const string SENDER_NAME = "SENDER_NAME";
    public const string ACCOUNT_NAME = "ACCOUNT_NAME";
    public const string PASSWORD = "PASSWORD";
}

/// <summary>
/// Constants class for setting the FTP file transfer destination
/// </summary>
public class FTPTransferSettingConstants
{
    public const string SOURCE_KEY = "SOURCE";
    public const string ALARM_SUB_KEY = "ALARMLOG";
    public const string LOGGING_SUB_KEY = "DATALOG";
    public const string OPERATION_SUB_KEY = "OPERATIONLOG";
    public const string SCREENCAPTURE_SUB_KEY = "CAPTURE";
    public const string RECIPE_SUB_KEY = "RECIPE";
    public const string IMAGE_SUB_KEY = "PICTURE";
    public const string SOUND_SUB_KEY = "SOUND";
    public const string PROJECTFILES_SUB_KEY = "NVDATA";
    public const string PLC_SUB_KEY = "LDRDATA";
    public const string MOVIE_SUB_KEY = "MOVIE";
    public const string RECORDED_MOVIE_SUB_KEY = "RECORD";

    /// <summary>
    /// A device name "X" formats as "- X", with a dash and a space before it.
    /// </summary>
    public const string TO_DEVICE_FORMAT = "- {0}";

    //Maximum number of row count will be placed on Ip address input page
    public const int FTP_FILE_TRANSFER_SETTING_MAX_ROWCOUNT = 16;

    public const string SLASH_FLAG = "/";
    public const string BACK_SLASH_FLAG = "\\";
    public const string SPACE = " ";
    public const int DEVICE_RANGE_SPAN = 123;
    public const int MAX_DEVICE_COUNT = 240;

    /// <summary>
    /// The drive letter decides the storage type: "A:\\" for the SD card and "B:\\" for USB.
    /// </summary>
    public const string LOCATION_PREFIX_SDCARD = "A:\\";
    public const string LOCATION_PREFIX_USB = "B:\\";
    /// <summary>
    /// IPv4 text splits on this character into four parts.
    /// </summary>
    public const char FTP_SERVER_SPLITER = '.';

    public const string ZNV_TAG_KEY = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_PROJECT_50";

    public const string ZNX_TAG_KEY = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_PROJECT_ZNX";

}

/// <summary>
/// Constants class for Line feed
/// </summary>
public class LineFeedStringConstants
{
    public const string TXT_LINEFEED_R = "\r";
    public const string TXT_LINEFEED_N = "\n";
    /// <summary>
    /// Check for "\r\n" before the single "\r" or "\n", or each Windows line break is counted
    /// twice.
    /// </summary>
    public const string TXT_LINEFEED_RN = "\r\n";
}

/// <summary>
/// Class containing constant declaration for Web Page editor
/// </summary>
public class DefaultShowingPage
{
    public const string INTERNAL_MEMORY_HOME_NAME = "top.html";
    /// <summary>
    /// The page values run 1 to 4, each paired with its file name above. 4 has no fixed file name
    /// because the page comes from external memory.
    /// </summary>
    public const int INTERNAL_MEMORY_HOME_VALUE = 1;

    public const string INTERNAL_MEMORY_MONITOR_NAME = "remote_monitor.html";
    public const int INTERNAL_MEMORY_MONITOR_VALUE = 2;

    public const string INTERNAL_MEMORY_CONTROL_NAME = "remote_control.html";
    public const int INTERNAL_MEMORY_CONTROL_VALUE = 3;

    public const int EXTERNAL_MEMORY_PAGE_FILE_VALUE = 4;
}

/// <summary>
/// Class containing constant declaration for Web Page editor
/// </summary>
public class WebPageEditorConstants
{
    public const string WEB_PAGE_FOLDER_NAME = "WEBPAGE";
    public const string HTTP_IO_SERVER_EXE_NAME = "HttpIOServer.exe";
    public const string HTTP_IO_SERVER_FOLDER_NAME = "HttpIOServer";
    public const string WEB_PAGE_VIEWER_FOLDER_NAME = "viewer";
    public const string WEB_PAGE_SETTING_FOLDER_NAME = "setting";

    public const string IMAGE_FOLDER_OF_WEBPAGE_EDITOR = "image";
    public const string VIDEO_FOLDER_OF_WEBPAGE_EDITOR = "video";
    public const string LAMP_FOLDER_OF_WEBPAGE_EDITOR = "lamp";
    public const string SWITCH_FOLDER_OF_WEBPAGE_EDITOR = "switch";
    public const string SYSTEM_IMAGES_FOLDER_OF_WEBPAGE_EDITOR = "images";
    public const string WEBPAGE_EDITOR_HELP = "help";

    /// <summary>
    /// 65535 is the largest TCP port number, so the range runs from 50000 to 65535 inclusive.
    /// </summary>
    public const int MAX_PORT_NUMBER = 65535;
    public const int MIN_PORT_NUMBER = 50000;

    /// <summary>
    /// The group captures everything after the first dot that follows the prefix, so
    /// "images.logo.png" yields "logo.png".
    /// </summary>
    public const string WEB_PAGE_IMAGES_FOLDER_IN_EDITOR = @"^images\.(.+)";
    /// <summary>
    /// The dot between "setting" and "image" is not escaped, so it matches any single character
    /// there. Only the dot before the capture group must be a literal dot.
    /// </summary>
    public const string WEB_PAGE_SETTING_IMAGE_FOLDER_IN_EDITOR = @"^setting.image\.(.+)";
    public const string WEB_PAGE_SETTING_LAMP_FOLDER_IN_EDITOR = @"^setting.lamp\.(.+)";
    public const string WEB_PAGE_SETTING_SWITCH_FOLDER_IN_EDITOR = @"^setting.switch\.(.+)";
    public const string WEB_PAGE_SETTING_VIDEO_FOLDER_IN_EDITOR = @"^setting.video\.(.+)";
    public const string LANG_JP_TXT = @"lang_jp.txt";
    public const string LANG_ZH_TXT = @"lang_zh.txt";

    public const string WEB_INFO_INI_SECTION_VERSION = @"VERSION_NUMBER";
    public const string WEB_INFO_INI_KEY_VERSION = @"Version";
    public const string WEB_INFO_INI = @"WebInfo.ini";
    public const string UPLOADED_WEB_INFO_INI = @"UPLOADED_WebInfo.ini";

    public const string NEW_PAGE = "new.page";
    /// <summary>
    /// The limit applies to the file name alone.
    /// </summary>
    public const int MAX_FILE_NAME_LENGTH = 115;
    /// <summary>
    /// The default of 80 falls outside MIN_PORT_NUMBER to MAX_PORT_NUMBER, so a range check against
    /// those bounds rejects it.
    /// </summary>
    public const int DEFAULT_PORT_NUMBER = 80;
    public const string PAGE = ".PAGE";
}
/// <summary>
/// Defines the values for storage types.
/// </summary>
public class StorageType
{
    /// <summary>
    /// These are drive-type codes, 2 for a CF or SD card and 3 for USB.
    /// </summary>
    public const int CF_SD_CARD_DRIVER = 2;
    public const int USB_CARD_DRIVER = 3;
}

public class ProtocolForConprosysConstant
{
    public const char COMMAND_L = 'L';
}

/// <summary>
/// Constants for assigned port number
/// </summary>
public class AssignedPortNumber
{
    /// <summary>
    /// Initializecontrol index to selected tab
    /// </summary>
    public int TabIndex;
    /// <summary>
    /// Port number
    /// </summary>
    public int PortNumber;
    public System.Windows.Forms.Control Control;
    /// <summary>
    /// This enum marks which interface claimed a port. Other is the constructor's default.
    /// </summary>
    public enum PortOwner
    {
        Ethernet,
        Wifi,
        Other,
        LocalEthernet,
        MonitorSetting,
    }
    public PortOwner portOwner;
    /// <summary>
    /// -1 means no index was given. The constructor sets this field from its parameter, whose
    /// default is also -1.
    /// </summary>
    public int Index = -1;//Support case ALWAYS ENTRY PLC

    /// <summary>
    /// Control is not set here and stays null until a caller assigns it.
    /// </summary>
    public AssignedPortNumber(int tabIndex, int portNumber, int index = -1, PortOwner owner = PortOwner.Other)
    {
        this.TabIndex = tabIndex;
        this.PortNumber = portNumber;
        this.Index = index;
        portOwner = owner;
    }
}

/// <summary>
/// Class containing names of tab arrays in SM-setting
/// </summary>
public class TabPageIndex
{
    /// <summary>
    /// These are zero-based tab positions. They must follow the order of the tab pages in the SM
    /// setting dialog.
    /// </summary>
    public const int COMMON_INTER_FACE_TAB = 0;
    public const int COMMON_DRIVER_TAB = 1;
    public const int COMMON_NET_WROK_TAB = 2;
    public const int WEB_SERVER_TAB = 3;
    public const int FTP_SERVER_TAB = 4;
}

/// <summary>
/// Class containing names of column in DevicesSettingDlg
/// </summary>
public class ListViewColumn
{
    /// <summary>
    /// These are zero-based column positions in the device list view and must match the order in
    /// which the columns are added.
    /// </summary>
    public const int TARGET_IP_ADDRESS = 0;
    public const int TARGET_PORT_NUMBER = 1;
    public const int IP_ADDRESS = 2;
    public const int SUBNET_MASK = 3;
    public const int DEFAULT_GATEWAY = 4;
    public const int PORT_NUMBER = 5;
}

public class LogSettingConstant
{
    public const int THRESHOLD_MAXSIZE = 65535;
}

#region NETWORK ADAPTER CONSTANTS
public class NetworkAdapterConstants
{
    public const string IP_ADDRESS_SEPARATOR = ".";

    #region WLRNV4 - NET CONFIG and NETWORK ADAPTER - JUL - 16 - 2012
    /// <summary>
    /// These strings must match the WMI class and property names exactly, because they are used as
    /// lookup keys on management objects.
    /// </summary>
    public const string MANAGEMENT_CLASS = "Win32_NetworkAdapterConfiguration";
    public const string MANAGEMENTOBJECT_CAPTION = "Caption";
    public const string MANAGEMENTOBJECT_IPENABLED = "IPEnabled";
    public const string MANAGEMENTOBJECT_DESCRIPTION = "Description";
    public const string MANAGEMENTOBJECT_PCI = "PCI";
    public const string MANAGEMENTOBJECT_WIRELESS = "Wireless";
    public const string MANAGEMENTOBJECT_MACADDRESS = "OBMELIOAddress";
    /// <summary>
    /// In this WMI class, IPAddress and IPSubnet are string arrays, so one adapter can report
    /// several addresses.
    /// </summary>
    public const string MANAGEMENTOBJECT_IPADDRESS = "IPAddress";
    public const string MANAGEMENTOBJECT_IPSUBNET = "IPSubnet";
    #endregion
}
#endregion
