using System;
using System.Data;
using System.Globalization;
using System.Linq;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;

/// <summary>
/// Names, ports, command bytes and sizes shared between the editor and the screen simulator.
/// </summary>
public class SimulatorConstants
{
    /// <summary>
    /// Shared "not set" marker; every valid index or ID here is zero or positive.
    /// </summary>
    public const int INVALID = -1;

    public const string SIMULATOR_PROCESS_EXE = @"WindOINV4.Simulator.exe";
    public const string SIMULATOR_PROCESS_NAME = @"WindOINV4.Simulator";

    public const string SIMULATOR_FW_PROCESS_EXE = @"WindOINV4.SimulatorFWBoot.exe";
    public const string SIMULATOR_FW_PROCESS_NAME = @"WindOINV4.SimulatorFWBoot";

    public const string SIMULATOR_WINDLDR_PROCESS_NAME = @"WindLDR";

    /// <summary>
    /// OpenFileDialog filter, in description|pattern pairs.
    /// </summary>
    public const string SIMULATOR_PICTURE_FILTER = @"PNG|*.png|BMP|*.bmp|JPG|*.jpg";

    public const string SIMULATOR_COMMAND_ARGUMENTS_SPLITER = @" ";

    public const int HG4G3G = 52;
    public const int HG4G3GM = 54;
    public const int HG2G5T = 56;
    public const int HG1G = 57;
    public const int FT1A = 64;

    /// <summary>
    /// Base address of the WCF named pipe on the local machine.
    /// </summary>
    public const string WCF_PIPE_SERVER_PREFIX = "net.pipe://localhost/simulator";
    public const string WCF_PIPE_SERVER_WINDLDR_PREFIX = "net.pipe://localhost/simulatorToWindLDR";

    public const string DATA_SPLITER = "|";

    /// <summary>
    /// Loopback only, so the mouse and monitor ports are not reachable from other hosts.
    /// </summary>
    public const string TCP_COMMUNICATION_SIMULATOR_ADDRESS = "127.0.0.1";
    public const int TCP_COMMUNICATION_MOUSE_PORT = 8011;
    public const int TCP_COMMUNICATION_SIMULATOR_MONITOR_PORT = 8012;

    /// <summary>
    /// Four bytes: the two command letters followed by two zero bytes.
    /// </summary>
    public static readonly Byte[] SEND_SAVE_DEVICE_VALUE_COMMAND_DATA = new Byte[] { (Byte)'S', (Byte)'d', 0x00, 0x00 };
    /// <summary>
    /// Machine-wide hive first, then the per-user hive.
    /// </summary>
    public static readonly string[] WINDLDR_REGISTRY_KEY = new string[] { @"HKEY_LOCAL_MACHINE\Software\talvinia\WindLDRV7", @"HKEY_CURRENT_USER\Software\talvinia\WindLDRV7" };

    public const string SIMULATOR_DIR = "SIMULATOR";
    public const string SIMULATOR_DRIVER_DIR = "DRIVER";
    public const string DEVICE_VALUE_DIR = "DEVICEVALUE";
    public const string SIMULATOR_PROJECTDATA_DIR = "PROJECTDATA";

    public const string UNDERLINE = "_";
    public const string DRIVER_FILENAME_G2F = "DRIVER{0}.G2F";
    /// <summary>
    /// Windows file searches ignore case, so this also finds files named DRIVER{0}.G2F.
    /// </summary>
    public const string DRIVER_FILE_FILTER = "driver*";

    public const string NAMED_PIPE_SERVER_DRAWING = "SimulatorDrawing";

    /// <summary>
    /// ASCII STX opens a command frame and CR closes it (0x0D, below).
    /// </summary>
    public const Byte SEND_COMMAND_START_CHAR = 0x02;
    public const Byte SEND_COMMAND_END_CHAR = 0x0D;
    public const Byte SEND_MOUSE_INFO_COMMAND_NO = (byte)'1';
    public const Byte SEND_SAVE_DEVICE_VALUE_COMMAND_NO = (byte)'2';
    /// <summary>
    /// Same byte value as SEND_SAVE_DEVICE_VALUE_COMMAND_NO.
    /// </summary>
    public const Byte SEND_MEMBRANE_KEY_COMMAND_NO = (byte)'2';

    /// <summary>
    /// Max wait time for one task.
    /// </summary>
    public const int MAX_TASK_WAIT = 5000;

    // Picture size not correct(CallManualControlPicture)
    public const string SIMULATOR_PICTURE_SIZE_ERROR = @"Picture size is not correct.";
    public const string SIMULATOR_PICTURE_SIZE_ERROR_TITLE = @"Simulator screen picture error";

    public const int SIMULATOR_CLICK_CHECK_INTERVAL = 3;

    public const string SIMULATOR_DEFAULT_CAPTURE_NAME = "Capture{0}";
    /// <summary>
    /// Windows XP reports OS major version 5.
    /// </summary>
    public const int SIMULATOR_XP_VERSION_MAJOR = 5;

    public const int SIMULATOR_DEVICE_SAVED = 1;

    /// <summary>
    /// Zoom as a percentage; the factor forms SCREEN_ZOOM_100/200 below hold the same values
    /// divided by 100.
    /// </summary>
    public const int SCREEN_ZOOM_100_RATIO = 100;
    public const int SCREEN_ZOOM_200_RATIO = 200;
    public const int SCREEN_ZOOM_100 = 1;
    public const int SCREEN_ZOOM_200 = 2;
    public const int SCREEN_HEIGHT_MARGIN = 20;
    public const string MEMBRANE_BUTTON_PREFIX = "btnF";
    /// <summary>
    /// Windows message IDs WM_LBUTTONDOWN and WM_LBUTTONUP.
    /// </summary>
    public const int WM_LEFT_BUTTONDOWN = 0X0201;
    public const int WM_LEFT_BUTTONUP = 0X0202;

    public const int MEMBRANE_KEY_DEFAULT_WIDTH = 80;
    public const int MEMBRANE_KEY_DEFAULT_HEIGHT = 45;

    /// <summary>
    /// Membrane Key switch type
    /// </summary>
    public const string MEMBRANE_KEY_SWITCH_SETTINGS = "MEMBRANE_SWITCH_SETTINGS";
    /// <summary>
    /// 0 and 1 are the stored values for the momentary and alternate switch type.
    /// </summary>
    public const int MEMBRANE_MOMENTARY_CHECK = 0;
    public const int MEMBRANE_ALTERNATE_CHECK = 1;
    /// <summary>
    /// Appended marker for the alternate switch type; momentary keys carry none.
    /// </summary>
    public const string MEMBRANE_ALTERNATE_FLAG = "*";

    /// <summary>
    /// String.Format with MEMBRANE_BUTTON_PREFIX gives "btnFF1", because the prefix already ends in
    /// 'F'.
    /// </summary>
    public const string MEMBRANE_F1 = "{0}F1";
    public const string MEMBRANE_F2 = "{0}F2";
    public const string MEMBRANE_F3 = "{0}F3";
    public const string MEMBRANE_F4 = "{0}F4";
    public const string MEMBRANE_F5 = "{0}F5";
    public const string MEMBRANE_F6 = "{0}F6";
    public const string MEMBRANE_F7 = "{0}F7";
    public const string MEMBRANE_F8 = "{0}F8";
    public const string MEMBRANE_F9 = "{0}F9";
    public const string MEMBRANE_F10 = "{0}F10";
    public const string MEMBRANE_F11 = "{0}F11";
    public const string MEMBRANE_F12 = "{0}F12";
    public const string MEMBRANE_KEY_FONT_NAME = "Tahoma";
    public const float MEMBRANE_KEY_FONT_SIZE = 12f;
    public const float MEMBRANE_KEY_FONT_SIZE2 = 24f;
}
/// <summary>
/// Limits, screen numbers, authority masks and grid layout for the security settings.
/// </summary>
public class SecuritySettings
{
    public const string HG4G3G_FOLDER_NAME = "HG4G3G";
    public const string HG2G_5T_FOLDER_NAME = "HG2G-5T";
    public const string HG2J_7U_FOLDER_NAME = "HG2J-7U";
    public const string HG1J_4F_FOLDER_NAME = "HG1J-4F";
    public const string HG2G_5F_FOLDER_NAME = "HG2G-5F";
    public const string HG1G_FOLDER_NAME = "HG1G";
    public const string HG5G4G3GV_FOLDER_NAME = "HG5G4G3GV";
    public const string HG5G4G3G2GV_FOLDER_NAME = "HG5G4G3G2GV";
    /// <summary>
    /// Upper bound on how many device addresses one add operation may create.
    /// </summary>
    public const int MAX_DEVICE_ADDRESS_ADD_COUNT = 151;
    public const string SECURITY_SETTINGS_FOLDER_NAME = "ConfigurationData\\SecuritySettings";
    /// <summary>
    /// Matches the four GroupType codes 1 to 4.
    /// </summary>
    public const int DEFAULT_GROUP_COUNT = 4;
    public const string DEFAULT_SECURITY_TOP_DEVICE_ADDRESS = "LDR 0000";

    /// <summary>
    /// Common Screens
    /// </summary>
    public const int SECURITY_SETTING_SCREEN_NUMBER = 3001;
    public const int ALPHABETICAL_KEYPAD_UPPER_CASE = 3016;
    public const int ALPHABETICAL_KEYPAD_LOW_CASE = 3017;
    public const int NUMBER_SIGN_KEYPAD = 3018;
    public const int SIGN_KEYPAD = 3019;
    public const int OPERATION_RESULT_SCREEN = 3021;
    public const int OPERATION_CONFIRM_SCREEN = 3022;
    public const int GROUP_DETAIL_SCREEN1 = 3023;
    public const int GROUP_DETAIL_SCREEN2 = 3024;
    public const int GROUP_DETAIL_SCREEN3 = 3025;
    /// <summary>
    /// Customized keypad screens run from 3026 to 3033, eight numbers in all, of which three exist
    /// by default.
    /// </summary>
    public const int CUSTOMIZE_PASSWORD_KEYPAD_MIN = 3026;
    public const int CUSTOMIZE_PASSWORD_DEFAULT_KEYPAD_COUNT = 3;
    public const int CUSTOMIZE_PASSWORD_KEYPAD_MAX= 3033;
    public const string CUSTOMIZE_PASSWORD_INPUT_SCREEN_KEYPAD_FOLDER = @"ConfigurationData\PasswordInputScreensKeypad";

    public const int HMI_PASSWORD_KEYPAD_UPPER_CASE = 3034;
    public const int HMI_PASSWORD_KEYPAD_LOWER_CASE = 3035;
    public const int HMI_PASSWORD_KEYPAD_SIGN = 3036;

    public const string HORIZENTAL_FOLDER = "Horizontal";
    public const string VERTICAL_FOLDER = "Vertical";
    public const string USER_LENGTH_WARNING_SECTION = "SECURITY";
    public const int USER_LENGTH_NO_WARNING = 1;
    public const string USER_LENGTH_WARNING_KEY = "UserLengthWarning";

    /// <summary>
    /// 65535 lies far outside the 1..MAX_SECURITY_GROUP_COUNT range, so it can mark "no specific
    /// group" without clashing with a real group ID.
    /// </summary>
    public const UInt16 DEFAULT_SECURITY_GROUP = UInt16.MaxValue;
    public const int USER_NAME_LENGHT = 16;
    public const int PASSWORD_LENGHT = 16;
    /// <summary>
    /// Limits for users and groups. User names and passwords are at most 16 characters each.
    /// </summary>
    public const int MAX_USER_COUNT = 15;
    public const int MAX_SECURITY_GROUP_COUNT = 15;
    public const int USER_CHANGEABLE_AUTHORITY_COUNT = 3;
    public const int AUTHORITY_DETAIL_TOTAL_COUNT = 17;
    /// <summary>
    /// Bit or row position inside the 17-entry authority list; both values must stay below
    /// AUTHORITY_DETAIL_TOTAL_COUNT.
    /// </summary>
    public const int COPY_FILE_TO_USB1 = 12; //Can not change because the index will affect when read indexer
    public const int COPY_FILE_TO_USB2 = 13; //Can not change because the index will affect when read indexer

    #region authority
    /// <summary>
    /// One bit per authority detail: 0x01FFFF sets the low 17 bits, matching
    /// AUTHORITY_DETAIL_TOTAL_COUNT = 17. Adding a detail beyond 17 needs a wider mask here.
    /// </summary>
    public const int ADMINISTRATOR_AUTHORITY = 0x01FFFF;
    /// <summary>
    /// Subset of ADMINISTRATOR_AUTHORITY. READER_AUTHORITY's bits 0x8000, 0x1000 and 0x20 are all
    /// contained in this mask.
    /// </summary>
    public const int OPERATOR_AUTHORITY = 0x01D7A0;
    public const int READER_AUTHORITY = 0x009020;
    /// <summary>
    /// No bits set, so every authority detail starts out prohibited.
    /// </summary>
    public const int USER_AUTHORITY = 0x000000;
    #endregion

    /// <summary>
    /// Compared as a double, so 4.54 is treated as less than 4.6.
    /// </summary>
    public const double IMPLEMENTED_AO_COMMAND_SYSTEM_VERSION_NUMBER = 4.54;

    /// <summary>
    /// AO Command will be implemented in NV version at or greater to 1.8.0
    /// </summary>
    public const string IMPLEMENTED_AO_COMMAND_NV_VERSION_NUMBER = "1.8.0";

    /// <summary>
    /// Expression-bodied property: the resource string is fetched on every read, so it follows the
    /// current UI language.
    /// </summary>
    public static string Permitted => XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_PERMITTED_50");
    public static string Prohibited => XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_PROHIBITED_50");

    public const string COLUMN_GROUP_ID = "GroupID";
    public const int GROUP_ID_COLUMN_WIDTH = 50;
    public const string COLUMN_GROUP_NAME = "GroupName";
    public const int GROUP_NAME_COLUMN_WIDTH = 120;

    public const string SECURITY_OPERATION = "WNV_SECURITY_OPERATOR_{0}_50";
    public const string SECURITY_OPERATION_HGXJ = "WNV_SECURITY_OPERATOR_{0}_HGXJ_50";
    public const string OPERATOR_COLUMN_NO = "No";
    public const int OPERATOR_COLUMN_NO_WIDTH = 50;
    public const string OPERATOR_COLUMN_OPERATION = "Operation";
    public const int OPERATOR_COLUMN_OPERATION_WIDTH = 400;
    public const string OPERATOR_COLUMN_PERMITTED = "Permitted";
    public const int OPERATOR_COLUMN_PERMITTED_WIDTH = 70;

    public const int AUTHORITY_DETAIL_NO_COLUMN = 0;
    public const int AUTHORITY_DETAIL_NO_COLUMN_WIDTH = 30;
    public const int AUTHORITY_DETAIL_OPERATION_COLUMN = 1;
    public const int AUTHORITY_DETAIL_OPERATION_COLUMN_WIDTH = 30;
    public const int AUTHORITY_DETAIL_PERMITTED_COLUMN = 2;
    public const int AUTHORITY_DETAIL_PERMITTED_COLUMN_WIDTH = 30;

    public const int COMMON_SECURITY_GROUP_ID_COLUMN = 0;
    public const int COMMON_SECURITY_GROUP_ID_COLUMN_WIDTH = 50;
    public const int COMMON_SECURITY_GROUP_NAME_COLUMN = 1;
    public const int COMMON_SECURITY_GROUP_NAME_COLUMN_WIDTH = 303;
    public const int COMMON_SECURITY_GROUP_DISPLAY_COLUMN = 2;
    public const int COMMON_SECURITY_GROUP_DISPLAY_COLUMN_WIDTH = 60;
    public const int COMMON_SECURITY_GROUP_INPUT_COLUMN = 3;
    /// <summary>
    /// Regex that splits on runs of non-digits. "LDR 0000" gives "" and "0000", because text before
    /// the first digit leaves an empty leading element.
    /// </summary>
    public const string NUMBER_SPLITER = @"\D+";
    public const int COMMON_SECURITY_GROUP_INPUT_COLUMN_WIDTH = 60;
}
/// <summary>
/// Bit flags for work items.
/// </summary>
public class WorkItem
{
    /// <summary>
    /// -1 has every bit set, so test for INVALID before masking; otherwise it matches every flag.
    /// </summary>
    public const int INVALID = -1;
    /// <summary>
    /// Flags are distinct powers of two so several work items can be OR-ed into one int. Adding a
    /// new item needs the next free bit, 0x20000.
    /// </summary>
    public const int OPENNING_PROJECTS = 0x01;

    /// <summary>
    /// Download project data to MICRO/I with "Project file only" without UP and USB.
    /// </summary>
    public const int DOWNLOAD_PROJECT_DATA = 0x02;

    /// <summary>
    /// Upload project data from MICRO/I with "Project file only" without USB.
    /// </summary>
    public const int UPLOAD_PROJECT_DATA = 0x04;

    /// <summary>
    /// Delete all data from MICRO/I.
    /// </summary>
    public const int DELETE_ALL_DATA = 0x08;

    /// <summary>
    /// Download files to external memory device - Folder in drive which is checked on "Select File dialog" 
    /// or SD or USB memory. Only one dialog is supported at an instant.
    /// </summary>
    public const int DOWNLOAD_FILES_TO_EXTERNAL_MEMORY_DEVICE = 0x10;

    /// <summary>
    /// Upload files from external memory device - Folder in drive which is checked on "Select File dialog" 
    /// or SD or USB memory. Only one dialog is supported at an instant.
    /// </summary>
    public const int UPLOAD_FILES_FROM_EXTERNAL_MEMORY_DEVICE = 0x20;

    public const int DOWNLOAD_FILES_TO_EXTERNAL_MEMORY_DEVICE_WHILE_RUNNING = 0x40;

    /// <summary>
    /// Download PCL programs from the external memory file. SD or USB memory.
    /// </summary>
    public const int DOWNLOAD_PCL_PROGRAMS_FROM_EXTERNAL_MEMORY_DEVICE = 0x80;

    /// <summary>
    /// Download PCL programs from the device to SD or USB memory.
    /// </summary>
    public const int UPLOADING_PCL_PROGRAMS_FROM_EXTERNAL_MEMORY_DEVICE = 0x100;

    /// <summary>
    /// Simulate delete button in files manager screen.
    /// </summary>
    public const int DELETE_FILES_IN_EXTERNAL_MEMORY_DEVICE = 0x200;

    /// <summary>
    /// Simulate format button in files manager screen.
    /// </summary>
    public const int FORMAT_EXTERNAL_MEMORY_DEVICE = 0x400;

    /// <summary>
    /// Simulate copy to SD button in files manager screen.
    /// </summary>
    public const int COPY_FILES_TO_SD_MEMORY_CARD = 0x800;

    /// <summary>
    /// Simulate copy to USB button in files manager screen.
    /// </summary>
    public const int COPY_FILES_TO_USB_FLASH_DRIVE = 0x1000;

    /// <summary>
    /// Simulate switching to the system mode
    /// </summary>
    public const int SWITCHING_TO_THE_SYSTEM_MODE = 0x2000;

    /// <summary>
    /// Simulate clicking the Microi3 screen to display the device monitor
    /// </summary>
    public const int USING_DEVICE_MONITOR = 0x4000;

    /// <summary>
    /// Remote access to MICRO/I from web browser, MICRO/I send REMOTE ACCESS command (also called FCOM) to Simulator, 
    /// then Simulator response a screen capture back. 
    /// </summary>
    public const int REMOTELY_MONITORING_MICROI_FROM_WEB_BROWSER = 0x8000;

    /// <summary>
    /// Remote access to MICRO/I from web browser, MICRO/I send REMOTE ACCESS command (also called FCOM) to Simulator, 
    /// Simulator update output device of Simulator and response a screen capture back. 
    /// </summary>
    public const int REMOTELY_OPERATING_MICROI_FROM_WEB_BROWSER = 0x10000;
}
public class GroupType
{
    /// <summary>
    /// Plain codes, not bit flags: READER (3) equals ADMINISTRATOR | OPERATOR, so compare these
    /// with equality, never by masking.
    /// </summary>
    public const int ADMINISTRATOR = 0x01;
    public const int OPERATOR = 0x02;
    public const int READER = 0x03;
    public const int USER_DEFINED = 0x04;
}
public class UserOperation
{
    public const int OPEN_PROJECT = 0x00;

    /// <summary>
    /// Download project data from WindO/I-NV
    /// </summary>
    public const int DOWNLOAD_PROJECT = 0x01;

    /// <summary>
    /// Upload project data to WindO/I-NV
    /// </summary>
    public const int UPLOAD_PROJECT = 0x02;
}
/// <summary>
/// Common settings
/// </summary>
public class CommonSettings
{
    // Char zero
    public const char CHAR_ZERO = '\0';

    /// <summary>
    /// This constants is used as Current mode for project data
    /// Currently = Online
    /// </summary>
    public const Char CHAR_ASTERISK = '*';

    public const char COMMA = ',';

    /// <summary>
    /// Default value for device value.
    /// </summary>
    public const Byte INVAILD_DATA = 0x00;

    /// <summary>
    /// This constants is used as mode for project data
    /// Current Mode = Offline
    /// Current Mode = Connecting
    /// </summary>
    public const string NONE = "None";

    /// <summary>
    /// Const fields are compile-time values, so ADDRESS_RANGE_FORMAT and SPACE are usable here even
    /// though they are declared further down. Result: "(  -  )", with each placeholder replaced by
    /// one space.
    /// </summary>
    public static string DEFAULT_DEVICE_ADDRESS_RANGE = String.Format(ADDRESS_RANGE_FORMAT, SPACE, SPACE);

    /// <summary>
    /// Resolved once, when CommonSettings is first touched, so a later UI language change does not
    /// update this text. Permitted and Prohibited in SecuritySettings re-read the resource on every
    /// access instead.
    /// </summary>
    public static string DEFAULT_DEVICE_ADDRESS_OUT_OF_RANGE = String.Format(ADDRESS_RANGE_FORMAT,
                                                        XMLResourceManager.Default.GetMLString(@"WNV_COMMON_OUT_OF_RANGE_50"), XMLResourceManager.Default.GetMLString(@"WNV_COMMON_OUT_OF_RANGE_50"));

    /// <summary>
    /// This constants is used as base screen type.
    /// </summary>
    public const string BASE_SCREEN = @"bs";

    /// <summary>
    /// This constants is used as popup screen type.
    /// </summary>
    public const string POPUP_SCREEN = @"sa";

    public const string FILE_EXTENSION = @".o2f";

    public const int INVALID = -1;

    public const string SPACE = @" ";

    /// <summary>
    /// A one-character string holding '\0', not an empty string.
    /// </summary>
    public const string CHAR_0 = "\0";
    public const char CHAR_9_SYMBOL = '9';
    
    public const string ADDRESS_FORMAT = @"({0})";

    public const string ADDRESS_RANGE_FORMAT = @"({0} - {1})";

    public const int VERTICAL_DISTANCE = 6;

    public const char EQUAL = '=';

    /// <summary>
    /// This constants is used as bit dot seperator
    /// </summary>
    public const char BIT_DOT_SEPERATOR = '.';

    /// <summary>
    /// This constants is used as bit dash seperator
    /// </summary>
    public const char BIT_DASH_SEPERATOR = '-';
    /// <summary>
    /// Captures a run of digits in group 1, e.g. "0012" from "LDR 0012".
    /// </summary>
    public const string MATCH_NUMBER = @"(\d+)";

    public const int FORMAT_DIGIT_LIMIT = 10;

    public const int DEFAULT_DURATING_MINUTES = 5;
    public const char CHAR_0_SYMBOL = '0';
    public const char SPLIT_CHAR_BACK_SLASH = '\\';
    public const Int32 FIXED_FRAME_WIDTH = 7;
    public const Int32 FIXED_BOUND_WIDTH = 6;

    // Microi screen frame fixed height
    public const Int32 FIXED_BOUND_HEIGHT = 1;

    public const int FILE_SIZE_COMPLEMENT = 8;

    public const string NUMBER_REX = @"[0-9]";
    /// <summary>
    /// Environment variable name; DEFAULT_PUBLIC_PATH is the fixed path matching its usual value.
    /// </summary>
    public const string ENVIROMENT_PUBLIC_KEY = @"Public";
    public const string DEFAULT_PUBLIC_PATH = @"C:\Users\Public";
}

/// <summary>
/// Tab page indexes, so they must follow the order of the tabs.
/// </summary>
public class ReplaceTabIndex
{
    public const int DEVICE_TAB = 0;
    public const int FONT_TAB = 1;
}

/// <summary>
/// Remove C2F constants.
/// </summary>
public class RemoveC2fConstants
{
    /// <summary>
    /// ZNV description version.
    /// </summary>
    public const double KEEP_C2F_ZNV_VERSION_NUMBER = 1.000;
    /// <summary>
    /// Version numbers are doubles and are compared numerically, so 1.001 &gt; 1.000. Text such as
    /// "1.010" would parse to 1.01.
    /// </summary>
    public const double REMOVE_C2F_ZNV_VERSION_NUMBER = 1.001;
    /// <summary>
    /// D format specifiers require integer arguments: (1, 2) gives "00001.002". Passing a double
    /// throws FormatException.
    /// </summary>
    public const string ZNV_VERSION_FORMAT = @"{0:D5}.{1:D3}";


    /// <summary>
    /// Format <Version>1.002.002<Version>. 
    /// 1.002 mean remove C2F version 
    /// 002 mean linux version
    /// </summary>
    public const int ZNV_LINUX_VERSION = 2;

    /// <summary>
    /// Format<Version> 1.002<Version>.
    /// removed C2F encrypt + saved with CRLF, LF, CR data format.
    /// </summary>
    public const double KEEP_C2F_ENCRYPT_ZNV_VERSION_NUMBER = 1.002;

    /// <summary>
    /// Format<Version> 1.003<Version>
    /// removed C2F encrypt
    /// </summary>
    public const double REMOVE_C2F_ENCRYPT_ZNV_VERSION_NUMBER = 1.003;
}
/// <summary>
/// File names, pipe addresses, device prefixes and error codes for talking to WindLDR.
/// </summary>
public class WindLDRConstants
{
    public const string WINDLDR_EXECUTE_FOLDER = "WINDLDR";
    public const string WINDLDR_EXECUTE_FILE = "WINDLDR.exe";
    public const string WCF_PIPE_SERVER_PREFIX_NV_TO_WINDLDR = "net.pipe://localhost/NVToWindLDR";
    public const string WCF_PIPE_SERVER_PREFIX_WINDLDR_TO_NV = "net.pipe://localhost/WindLDRToNV";
    /// <summary>
    /// The window handle number follows the colon directly, e.g. "/NV4HWND:1234".
    /// </summary>
    public const string WINDLDR_NV4_HANDLE = "/NV4HWND:";
    public const string WINDLDR_NV4SIMU_HANDLE = "/NV4SIMUHWND:";
    /// <summary>
    /// Arguments are space-separated, so any path containing spaces has to be quoted by the caller.
    /// </summary>
    public const string WINDLDR_COMMAND_ARGUMENTS_SPLITER = @" ";
    public const string WINDLDR_PJW_FILE = @"project.pjw";
    public const string WINDLDR_COD_FILE = @"project.cod";
    public const string WINDLDR_COD_FILE_TMP = @"project.cod.tmp";
    public const string WINDLDR_COD_EXTENSION = @"cod";
    public const string WINDLDR_CMT_FILE = @"project.cmt";
    public const string WINDLDR_BACNET_FILE = @"project.bac";
    public const string WINDLDR_CMT_EXTENSION = @"cmt";
    /// <summary>
    /// A quoted empty string, so an empty path still survives as one argument when the command line
    /// is split on spaces.
    /// </summary>
    public const string EMPTY_PATH = "\"\"";

    /// <summary>
    /// Values are explicit, so reordering members does not change their numbers.
    /// </summary>
    public enum WLRAction
    {
        open = 0,
        bacnet = 1,
        expansionModule = 2,
        download = 3,
        upload = 4,
        save = 5,
        changeType = 6,
        showTop = 7,
        changeTypeFromFT1AToFT1J = 8,
        // Names the editor's callers use; the same number as the member above where they mean the same action.
        Normal = open,
        NormalOpenProject = open,
        ACTION_OPEN = open,
        BACnet = bacnet,
        BACnetAction = bacnet,
        ExpansionModule = expansionModule,
        Upload = upload,
        UploadProject = upload,
        ChangeOIType = changeType,
        ChangeOITypeFromFT1AToFT1J = changeTypeFromFT1AToFT1J,
        ReplaceNV3 = 9,
        ACTION_CONVERT_LDR_DATA_FROM_NV3 = ReplaceNV3,
        NoAction = 10,
        EditNewWLR = 11
    }

    public enum WLRStartFileMode
    {
        pjw = 0,
        cod = 1,
        // Names the editor's callers use. The mode is kept in WNVManager.WLRFileMode and read
        // nowhere, so each starts the editor on the project file.
        MODE_OPEN = pjw,
        Normal = pjw,
        Existing = pjw,
        New = pjw,
        use_default_file = pjw
    }

    public const string DEVICE_I = @"#I";
    public const string DEVICE_Q = @"#Q";
    public const string DEVICE_M = @"#M";
    public const string DEVICE_D = @"#D";
    public const string INTERNAL_PLC_DEVICE_I = @"I";
    public const string INTERNAL_PLC_DEVICE_Q = @"Q";
    public const string INTERNAL_PLC_DEVICE_M = @"M";
    public const string INTERNAL_PLC_DEVICE_D = @"D";
    public const string INTERNAL_PLC_DEVICE_P = @"P";
    public const string INTERNAL_PLC_DEVICE_W = @"W";
    public const string DEVICE_LEX = @"LEX";
    public const string DEVICE_LEY = @"LEY";
    /// <summary>
    /// The trailing space is part of the pattern, so "LEX 0" matches and "LEXA" does not.
    /// </summary>
    public const string REGEX_LEX = @"^LEX ";
    public const string REGEX_LEY = @"^LEY ";
    public const string DEVICE_FLAG = "#";
    public const char PAD_ZERO = '0';
    /// <summary>
    /// Matches '#', one device letter, then a whitespace, digit or non-word character, anchored at
    /// the start.
    /// </summary>
    public const string SYMBOL_SEARCH_PATTERN = @"^#[I|Q|D|M]{1}?[\s\d\W]";
    public const int COMMUNICATION_DEVICE_LENGTH = 4;
    public const int COMMUNICATION_SUB_DEVICE_LENGTH = 2;

    public const string DOC_MICRO_OI = @"MICRO/I";
    public const int DEFAULT_DEVICE_DIGIT = 4;

    /// <summary>
    /// This constant is used in order to communicate with WindLDR.
    /// </summary>
    public enum CommunicationErrorType
    {
        /// <summary>
        /// Only the first member is numbered; inserting a member in the middle shifts every later
        /// value by one.
        /// </summary>
        newProject = 0,
        open,
        bacnetOrExpansionModule,
        save,
        changeType,
        initialWCF,
        showWindLDR,
        getWindLDRSaveState,
        wcfWaitTimeout,
        windLDRStartTimeout,
        updateWindLDREndian,
        // Names the editor's callers use; the same number as the member above where they mean the same step.
        SaveProject = save,
        ShowWindLDR = showWindLDR,
        IsWindLDRNeedSave = getWindLDRSaveState,
        ChangeOIType = changeType,
        PipeTimeOut = wcfWaitTimeout,
        StartUpTimeOut = windLDRStartTimeout,
        ChangeWindLDREndian = updateWindLDREndian,
        No = 11,
        NO_ERROR = No,
        NoMessageBox = No,
        DefaultResetCummunication = No,
        COMM_MM = No,
        CloseWindLDR = 12,
        ShowFT2JProject,
        IsFT2JProjectNeedSave,
        PipeTimeOut2,
        StartProjectFailed,
        WriteProject,
        WindLDRConnectError,
        DeviceIsOutOfService,
        ModemFault,
    }

    /// <summary>
    /// Results of a call to WindLDR that the editor sets itself when the call cannot be made.
    /// </summary>
    public enum WindLDRReturn
    {
        WLR_WNV_CONTROL_FUNCTION_WINDLDR_NOT_EXIST = -20,
        WLR_WNV_FT2SERIES_CONTROL_FUNCTION_MODULE_NOT_READY = -21,
        WLR_WNV_FT2SERIES_CONTROL_FUNCTION_MODULE_START_FAILED = -22
    }

    public enum WLRCommunicationError
    {
        StartUpTimeOut = WINDLDR_TIMEOUT_ERROR_CODE,
        CommunicationError = WCF_TIMEOUT_ERROR_CODE
    }

    /// <summary>
    /// The answers of WindLDR's IsWindLDRDataChanged (NV4IFReturnValue).
    /// </summary>
    public enum IsWindLDRNeedSave
    {
        NoNeedSave = WindLDR.Globals.Constants.NV4IFReturnValue.WindLDRDataNoChanged,
        NeedSave = WindLDR.Globals.Constants.NV4IFReturnValue.WindLDRDataChanged
    }

    /// <summary>
    /// Unknown error code.
    /// </summary>
    public const int UNKNOWN_ERROR_CODE = -99;

    /// <summary>
    /// Wind loader timeout error code.
    /// </summary>
    public const int WINDLDR_TIMEOUT_ERROR_CODE = -98;

    /// <summary>
    /// WCF timeout error code.
    /// </summary>
    public const int WCF_TIMEOUT_ERROR_CODE = -97;

    /// <summary>
    /// Download warning code.
    /// </summary>
    public const int WINDLDR_DOWNLOAD_WARNING = 1;

    /// <summary>
    /// 180000 ms is three minutes.
    /// </summary>
    public const int MAX_WAITING_TIME = 180000;

    public const int DEVICE_OFFSET_I_Q = 30;

    public const int WINDLDR_PARAMETER_ERROR = -1;

    public const int EXPANSION_MODULE_ERROR = -2;

    public const int LADDER_CONVERSION_ERROR = -3;

    /// <summary>
    /// 5000 ms is five seconds.
    /// </summary>
    public const int WCF_WAIT_TIMEOUT = 5000;

    /// <summary>
    /// 120000 ms is two minutes.
    /// </summary>
    public const int WINDLDR_START_TIMEOUT = 120000;

    public const int WINDLDR_OK = 0;

    /// <summary>
    /// 180000 ms is three minutes, the same as MAX_WAITING_TIME.
    /// </summary>
    public const int DOWNLOAD_WAIT_WINDLDR_TIMEOUT = 180000;

    public const int COD_HEADERSIZE_FTXJ_HGXG_V = 48;
}

public class ScriptManagerColumnWidth
{
    public const int SCRIPT_ID_COLUMN_WIDTH = 85;
    public const int SCRIPT_ERROR_COLUMN_WIDTH = 62;
    public const int SCRIPT_NAME_COLUMN_WIDTH = 160;
    public const int SCRIPT_DEBUGGER_COLUMN_WIDTH = 95;
    public const int SCRIPT_USED_COLUMN_WIDTH = 70;
}
public class ScriptListColumnWidth
{
    public const int SCRIPT_ID_COLUMN_WIDTH = 67;
    public const int SCRIPT_NAME_COLUMN_WIDTH = 106;
    /// <summary>
    /// 17 px wider than SCRIPT_NAME_COLUMN_WIDTH, taking the space a vertical scrollbar would use.
    /// </summary>
    public const int SCRIPT_NAME_COLUMN_WIDTH_NO_SCROLLBAR = 123;
    public const int SCRIPT_DEBUG_COLUMN_WIDTH = 64;
}
public class InfoWindowTarget
{
    /// <summary>
    /// Plain public fields with no validation; any caller may change them.
    /// </summary>
    public string ScreenType;
    public int ScreenNumber;
    public string ComponentType;
    public int ComponentID;
}
public class VideoDisplayConstant
{
    public const int WARNING_WIDTH = 368;
    /// <summary>
    /// NTSC frames are 240 lines high and PAL frames 288, at the same width.
    /// </summary>
    public const int WARNING_NTSC_HEIGHT = 240;
    public const int WARNING_PAL_HEIGHT = 288;
    public const int VIDEO_DISPLAY_IMAGE_COMPENSATION = 50;
}
public class DataTypeForDatalog
{
    /// <summary>
    /// Datalog type codes are not contiguous (1, 2, 3, 9, 10, 11, 13, 18, 26, 66, 128), so look
    /// them up by value, not by range.
    /// </summary>
    public const int DATATYPE_DEC_UBIN16_W = 2;
    public const int DATATYPE_DEC_BIN16_I = 3;
    public const int DATATYPE_DEC_UBIN32_D = 10;
    public const int DATATYPE_DEC_BIN32_L = 11;
    public const int DATATYPE_DEC_BCD4_B = 1;
    public const int DATATYPE_DEC_BCD8_EB = 9;
    public const int DATATYPE_DEC_FLOAT32_F = 13;
    public const int DATATYPE_DEC_STRING = 128;
    public const int DATATYPE_DEC_BIT = 66;
    public const int DATATYPE_HEX_UBIN16_W = 18;
    public const int DATATYPE_HEX_UBIN32_D = 26;
}

public class TimeStampType
{
    /// <summary>
    /// YY
    /// </summary>
    public const Int32 YY = 1;
    /// <summary>
    /// Byte counts do not grow by a fixed step: they run 3, 5, 7, 10, 12, 14.
    /// </summary>
    public const Int32 YY_BYTE_COUNT = 3;
    /// <summary>
    /// YYMM
    /// </summary>
    public const Int32 YYMM = 2;
    public const Int32 YYMM_BYTE_COUNT = 5;
    /// <summary>
    /// YYMMDD
    /// </summary>
    public const Int32 YYMMDD = 3;
    public const Int32 YYMMDD_BYTE_COUNT = 7;
    /// <summary>
    /// YYMMDDHH
    /// </summary>
    public const Int32 YYMMDDHH = 4;
    public const Int32 YYMMDDHH_BYTE_COUNT = 10;
    /// <summary>
    /// YYMMDDHHMM
    /// </summary>
    public const Int32 YYMMDDHHMM = 5;
    public const Int32 YYMMDDHHMM_BYTE_COUNT = 12;
    /// <summary>
    /// YYMMDDHHMMSS
    /// </summary>
    public const Int32 YYMMDDHHMMSS = 6;
    public const Int32 YYMMDDHHMMSS_BYTE_COUNT = 14;
}

/// <summary>
/// Constants for expansion module
/// </summary>
public class ExpansionModuleDownloadConstants
{
    #region Constant

    /// <summary>
    /// Constant string for Selection column
    /// </summary>
    public const string COLUMN_SELECTION = "Selection";

    /// <summary>
    /// Constant string for MouldeName column
    /// </summary>
    public const string COLUMN_MODULE_NAME = "ModuleName";

    /// <summary>
    /// Constant string for SlotNumber column
    /// </summary>
    public const string COLUMN_SLOT = "SlotNumber";

    /// <summary>
    /// Constant string for TargetModule column
    /// </summary>
    public const string COLUMN_MODULE_TYPE = "TargetModule";

    /// <summary>
    /// Constant string for current version column
    /// </summary>
    public const string COLUMN_CURRENT_VERSION = "CurrentVersion";

    /// <summary>
    /// Constant string for update version column
    /// </summary>
    public const string COLUMN_UPDATE_VERSION = "UpdateVersion";

    /// <summary>
    /// 最大スロット数
    /// </summary>
    public const Int32 MAX_SLOT_COUNT = 4;

    /// <summary>
    /// Check box coluimn index
    /// </summary>
    public const Int32 COLUMN_SELECTION_INDEX = 0;

    /// <summary>
    /// Update version column index
    /// </summary>
    public const Int32 COLUMN_VERSION_INDEX = 4;

    /// <summary>
    /// Width of Check Column
    /// </summary>
    public const Int32 COLUMN_CHECK_WIDTH = 30;

    /// <summary>
    /// Width of module name Column
    /// </summary>
    public const Int32 COLUMN_MODULE_NAME_WIDTH = 180;

    /// <summary>
    /// Width of slot Column
    /// </summary>
    public const Int32 COLUMN_SLOT_WIDTH = 80;

    /// <summary>
    /// Width of device type Column
    /// </summary>
    public const Int32 COLUMN_MODULE_TYPE_WIDTH = 170;

    /// <summary>
    /// Width of version Column
    /// </summary>
    public const Int32 COLUMN_VERSION_WITH = 105;

    /// <summary>
    /// Length of PLC version
    /// </summary>
    public const Int32 PLC_VERSION_LENGTH = 3;

    /// <summary>
    /// PLC code is EMPTY
    /// </summary>
    public const byte EMPTY_PLC_CODE = 0x00;

    /// <summary>
    /// PLC code is INVALID
    /// </summary>
    public const byte INVALID_PLC_CODE = 0xFF;

    /// <summary>
    /// All slot is EMPTY or NOT_UPDATE
    /// </summary>
    public const byte ALL_SLOT_EMPTY_NOT_UPDATE = 0x0F;

    /// <summary>
    /// Slot number 1
    /// </summary>
    public const string SLOT_NUM1 = "1";

    /// <summary>
    /// Slot number 2
    /// </summary>
    public const string SLOT_NUM2 = "2";

    /// <summary>
    /// Slot number 3
    /// </summary>
    public const string SLOT_NUM3 = "3";

    /// <summary>
    /// Slot number 4
    /// </summary>
    public const string SLOT_NUM4 = "4";

    /// <summary>
    /// Define the version of microi
    /// </summary>
    public const string MICRO_EXPANSION_MODULE_VERSION = "4.69";

    /// <summary>
    /// Disable download and upload of expans modules when NV version is less than "4.69".
    /// </summary>
    public const string OLD_DIGTIAL_VERSION_UNABLE_DOWNLOAD = "0";

    /// <summary>
    /// Slot number index
    /// </summary>
    public const Int32 SLOT_NUMBER_INDEX = 0;

    /// <summary>
    /// PLC code index
    /// </summary>
    public const Int32 PLC_CODE_INDEX = 2;

    /// <summary>
    /// PLC sub-code index
    /// </summary>
    public const Int32 PLC_SUB_CODE_INDEX = 4;

    /// <summary>
    /// PLC version index
    /// </summary>
    public const Int32 PLC_VERSION_INDEX = 6;

    #endregion

    #region Contructor

    /// <summary>
    /// Default constructor
    /// </summary>
    public ExpansionModuleDownloadConstants()
    {
    }
    #endregion

    #region Variable

    /// <summary>
    /// Check box column
    /// </summary>
    public static readonly System.Drawing.Rectangle CHECKBOX_DISPLAY = new System.Drawing.Rectangle(10, 5, 13, 13);

    #endregion
}

/// <summary>
/// Calendar Component Constants.
/// </summary>
#region CalendarConst
public class CalendarConst
{
    public const byte BYTESPACE = 0x20;

    /// <summary>
    /// identify
    /// </summary>
    public const byte IDENTIFIER = 0x10;

    /// <summary>
    /// hh - identify
    /// </summary>
    public const string IDENTIFIED_ONEHOUR = "h0";

    /// <summary>
    /// hh - identify
    /// </summary>
    public const string IDENTIFIED_TWOHOUR = "h1";

    /// <summary>
    /// hh - identify
    /// </summary>
    public const string IDENTIFIED_THREEHOUR = "h2";

    /// <summary>
    /// hh - identify
    /// </summary>
    public const string IDENTIFIED_FOURHOUR = "h3";

    /// <summary>
    /// mm - identify
    /// </summary>
    public const string IDENTIFIED_MINUTE = "m0";

    /// <summary>
    /// ss - identify
    /// </summary>
    public const string IDENTIFIED_SENCOND = "s0";

    /// <summary>
    /// tt - identify
    /// </summary>
    public const string IDENTIFIED_TT = "t0";

    /// <summary>
    /// Static fields initialize in textual order, so this must stay above the full-width fields
    /// that read it; moved below them, they would see null.
    /// </summary>
    public static string SPACE_STRING = System.Text.Encoding.ASCII.GetString(new Byte[] { BYTESPACE });

    /// <summary>
    /// Full-width counterpart of the ASCII space, for display text where half-width and full-width
    /// forms must line up.
    /// </summary>
    public static string SPACE_FULL_STRING = Helper.ConvertToFullChar(SPACE_STRING).ToString();

    /// <summary>
    /// FirstOrDefault yields '\0' if the conversion returns an empty string, so callers get the
    /// null char rather than an exception.
    /// </summary>
    public static char SPACE_FULL_CHAR = Helper.ConvertToFullChar(SPACE_STRING).ToCharArray().FirstOrDefault();

    /// <summary>
    /// 0x20 is the ASCII space, so this decodes to ' ' regardless of the current culture because
    /// the ASCII encoding is fixed.
    /// </summary>
    public static char SPACE_CHAR = System.Text.Encoding.ASCII.GetChars(new byte[] { BYTESPACE }).FirstOrDefault();

    public static string IDENTIFIER_STRING = System.Text.Encoding.ASCII.GetString(new Byte[] { IDENTIFIER });

    /// <summary>
    /// 0x10 is an ASCII control character, so it cannot collide with printable calendar text it is
    /// mixed into.
    /// </summary>
    public static char IDENTIFIER_CHAR = System.Text.Encoding.ASCII.GetChars(new byte[] { IDENTIFIER }).FirstOrDefault();

    /// <summary>
    /// Calendar data index
    /// </summary>
    public const Int32 CALENDAR_ELAPSED_TIME_INDEX = 6;

    public const string YEAR_BLOCK_DISPLAY_FORMAT_Y0 = "Y0";
    public const string YEAR_BLOCK_DISPLAY_FORMAT_Y1 = "Y1";
    public const string MONTH_BLOCK_DISPLAY_FORMAT_M0 = "M0";
    public const string MONTH_BLOCK_DISPLAY_FORMAT_M1 = "M1";
    public const string MONTH_BLOCK_DISPLAY_FORMAT_M2 = "M2";
    public const string MONTH_BLOCK_DISPLAY_FORMAT_M3 = "M3";
    public const string DAY_BLOCK_DISPLAY_FORMAT_D0 = "D0";
    public const string WEEK_BLOCK_DISPLAY_FORMAT_W1 = "W1";
    public const string WEEK_BLOCK_DISPLAY_FORMAT_W0 = "W0";
    public const string WEEK_BLOCK_DISPLAY_FORMAT_W2 = "W2";
    public const string WEEK_BLOCK_DISPLAY_FORMAT_W3 = "W3";
    public const string WEEK_BLOCK_DISPLAY_FORMAT_W4 = "W4";
    /// <summary>
    /// Half-width separators between date blocks and between time parts.
    /// </summary>
    public const string BLOCK_SYMBOL = "/";
    public const string TIME_SYMBOL = ":";

    public const string ELAPSED_DAY_D0 = "d0";
    public const string ELAPSED_DAY_EX = "11";
    public const string ELAPSED_HOUR_EX_1 = "2";
    public const string ELAPSED_HOUR_EX_2 = "22";
    public const string ELAPSED_HOUR_EX_3 = "222";
    public const string ELAPSED_HOUR_EX_4 = "2222";
    public const string ELAPSED_MM_EX = "33";
    public const string ELAPSED_SS_EX = "44";
    public const char PAD_ZERO = '0';

    /// <summary>
    /// Read table maximum count
    /// </summary>
    public const Int32 READ_TABLE_COUNT = 2;

    public const string AMSepartor = "AM";
    public const string PMSepartor = "PM";

    // NV display content Improvements
    public const string BLOCK_SYMBOL_SBC = "／";
    public const string TIME_SYMBOL_SBC = "：";
}
#endregion
public class DefaultDeviceDefines
{
    public const string LDR0000 = "LDR 0000";
    public const string LDR0001 = "LDR 0001";
    public const string LDR0002 = "LDR 0002";
    public const string LDR0003 = "LDR 0003";
    public const string LM0000 = "LM 0000";
    public const string LM0001 = "LM 0001";
}
public class DefaultColorDefines
{
    // Black
    public const string COLOR_000 = "#000000";

    // White
    public const string COLOR_255 = "#FFFFFF";

    // 常に白　※使用状態により表示結果は異なる
    public const string COLOR_012 = "#CCCCCC";

    // 常に赤　※使用状態により表示結果は異なる
    public const string COLOR_020 = "#FF0000";

    public const string COLOR_006 = "#666666";

    public const string COLOR_010 = "#AAAAAA";

    public const string COLOR_004 = "#444444";

    public const string COLOR_002 = "#222222";

    public const string COLOR_008 = "#888888";

    public const string COLOR_005 = "#555555";

    public const string COLOR_011 = "#BBBBBB";

    // Blue
    public const string COLOR_085 = "#3399FF";

    // Orange
    public const string COLOR_232 = "#FF9966";

    // Light green
    public const string COLOR_149 = "#99FF33";

    // Yellow
    public const string COLOR_220 = "#FFFF66";

    // Red
    public const string COLOR_175 = "#CC0000";

    // Green
    public const string COLOR_127 = "#66CC00";

    // Green
    public const string COLOR_042 = "#003300";

    // Green
    public const string COLOR_207 = "#CCFF99";

    // Green
    public const string COLOR_024 = "#00FF00";

    // Gray标准色
    public const string COLOR_014 = "#EEEEEE";

    public const string COLOR_219 = "#FFFF99";

    public const string COLOR_022 = "#FFFF00";

    // Orange
    public const string COLOR_214 = "#FFCC99";

    // Blue
    public const string COLOR_205 = "#CCFFFF";

    // "Water"标
    // 準色
    public const string COLOR_026 = "#00FFFF";

    // Blue
    public const string COLOR_025 = "#008888";
}
public class DefaultTextDefines
{
    public const string DISPLAY_TALVINIA_MESSAGE = "TALVINIA";
}
public class DefaultPictureDefines
{
    /// <summary>
    /// Default の色付き静止画IDECハデルロゴの相対パス
    /// </summary>
    public const string COLOR_PICTURE_INI_FILE_PATH_PICTURE_DISPLAY = @"Common\Picture Ini\Color\Data\PictureDisplay\TALVINIALogo\TALVINIA_COLOR.jpg";

    /// <summary>
    /// Default の単色静止画IDECハデルロゴの相対パス
    /// </summary>
    public const string MONO_PICTURE_INI_FILE_PATH_PICTURE_DISPLAY = @"Common\Picture Ini\Mono\Data\PictureDisplay\TALVINIALogo\TALVINIA_MONO.jpg";

}
