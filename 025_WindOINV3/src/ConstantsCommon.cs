using System.Collections.Generic;
using WindOINV3.CDC;

/// <summary>
/// Transfer names and port for panels running the Linux-based OS. Every "{0}" entry is a
/// string.Format template, not a literal file name.
/// </summary>
public class LinuxFTPInformation
{
    public const int LINUX_FTP_PORT = 2539;
    public const string LINUX_ZNV_FILE = "project.znv";
    /// <summary>
    /// Template for a per-transfer name, e.g. string.Format(LINUX_ZNV_TEMP_FILE, "abc") gives
    /// "abc.znv". The fixed name for the same file is LINUX_ZNV_FILE.
    /// </summary>
    public const string LINUX_ZNV_TEMP_FILE = "{0}.znv";
    public const string LINUX_ZNV_MD5_FILE = "project.znv.md5";
    public const string LINUX_MD5_TEMP_FILE = "{0}.md5";

    /// <summary>
    /// Relative prefix with no leading slash, so it resolves against the FTP login directory.
    /// </summary>
    public const string LINUX_ZNV_PATH_HEADER = "tmp/";

    /// <summary>
    /// Same root as LINUX_USB_ROOT_PATH plus one sub-path, e.g. {0} = "HGDATA01" gives
    /// "exmem/A/HGDATA01". Change both together.
    /// </summary>
    public const string LINUX_USB_HGDATA_PATH_HEADER = "exmem/A/{0}";
    public const string LINUX_USB_ROOT_PATH = "exmem/A";

    /// <summary>
    /// The OS image is sent as a .tar.xz, while its package and checksum use the .znx names below.
    /// </summary>
    public const string LINUX_OS_FILE = "os_update.tar.xz";
    public const string LINUX_ZNX_FILE = "os_update.znx";
    public const string LINUX_ZNX_TEMP_FILE = "{0}.znx";
    public const string LINUX_ZNX_MD5_FILE = "os_update.znx.md5";
}

public class ZNVConstants
{
    /// <summary>
    /// ZNV first version
    /// </summary>
    public const short ZNV_FIRST_VERSION = 1;
    /// <summary>
    /// ZNV support os DHCP version
    /// </summary>
    public const short ZNV_OS_SUPPORT_VERSION = 2;

    /// <summary>
    /// ZNV type
    /// </summary>
    public const string ZNV_TYPE = "ZNV";

    /// <summary>
    /// ZNX type
    /// </summary>
    public const string ZNX_TYPE = "ZNX";

    /// <summary>
    /// ZNX OS
    /// </summary>
    public const short ZNX_OS = 1;

    /// <summary>
    /// ZNX ZNV
    /// </summary>
    public const short ZNX_ZNV = 2;

    // Product ID
    public const short HG2J_PRODUCT = 0;
    /// <summary>
    /// Each FT product ID is the matching HG ID plus 16 (0 to 16, 1 to 17). Keep the pairs aligned
    /// if IDs are added.
    /// </summary>
    public const short FT2J_PRODUCT = 16;
    public const short HG1J_PRODUCT = 1;
    public const short FT1J_PRODUCT = 17;
    // File extension
    public const string ZNV_EXTENSION = ".znv";
    /// <summary>
    /// Both extensions include the leading dot, so they compare directly with Path.GetExtension
    /// results.
    /// </summary>
    public const string ZNX_EXTENSION = ".znx";
    /// <summary>
    /// Version of ZNV files when we do not remove the first 4096 bytes after the header
    /// </summary>
    public const short ZNV_ENCRYPT_C2F_MINOR_VERSION = 2;

    /// <summary>
    /// Version of ZNV files when  remove the first 4096 bytes after the header
    /// </summary>
    public const short ZNV_ENCRYPT_REMOVE_C2F_MINOR_VERSION = 3;
}

public class SNTPConstant
{
    /// <summary>
    /// Default time zone in time zone list.
    /// </summary>
    public const int SNTP_DEFAULT_TIMEZONE_ID = 45;

    /// <summary>
    /// Default cycle of SNTP
    /// </summary>
    public const SNTPCycle SNTP_DEFAULT_CYCLE = SNTPCycle.Every30Days;
}

/// <summary>
/// Class contain constants about Part Library
/// </summary>
public class PartLibraryConstants
{
    /// <summary>
    /// These are mutable static fields, not consts. SAMPLE_LIBRARY_LIST copies their values once,
    /// at type initialisation, so reassigning one later does not update the list.
    /// </summary>
    public static string SAMPLE_LIBRARY_SELECTOR_SWITCH = "Selector Switch";
    public static string SAMPLE_LIBRARY_SLIDER_SWITCH = "Slider Switch";
    public static string SAMPLE_LIBRARY_QRCODE_DISPLAY = "QR Code Display";

    public static string TEMPLATE_DEFAULT_LIBRARY_NAME = "Library";
    public static string TEMPLATE_DEFAULT_NAME = "Part";
    public static string PART_LIB_STANDARD = "Standard";
    public static string PART_LIB_CUSTOM = "Custom";
    public static string PART_LIB_SAMPLE = "Sample";
    public static string PART_LIB_SAMPLE_SELECTOR_SWITCH = "Selector Switch Library";
    public static string PART_LIB_SAMPLE_SLIDER_SWITCH = "Slider Switch Library";
    public static string PART_LIB_SAMPLE_QRCODE_DISPLAY = "QR Code Display Library";
    public const string LIBRARY_NAME = "Library";

    public const string SAMPLE_LIBRARY_NAME = "Sample";
    /// <summary>
    /// Sample switcher, we have many samples, so we separate them from each other by switch number.
    /// </summary>
    public const int SAMPLE_LIBRARY_SELECTOR_SWITCH_NO = 0;
    /// <summary>
    /// Sample numbers match the order in SAMPLE_LIBRARY_LIST (0 selector, 1 slider, 2 QR), so they
    /// can serve as indexes into it.
    /// </summary>
    public const int SAMPLE_LIBRARY_SLIDER_SWITCH_NO = 1;
    public const int SAMPLE_LIBRARY_QRCODE_DISPLAY_NO = 2;
    public const string FILENAME_PARTLIB_OBJNAME = "Library.pli";
    /// <summary>
    /// Matches each run of non-digits, e.g. replacing matches with "" turns "Library12" into "12".
    /// </summary>
    public const string NUMERIC_REGEX = "[^0-9]+";
    /// <summary>
    /// Inside the brackets every comma is also a literal, so ',' counts as a forbidden character.
    /// The C# escapes give the regex a single backslash.
    /// </summary>
    public const string LIB_NAME_REGEX = "[.,\\\\,/,:,*,?,\",<,>,|,']";
    /// <summary>
    /// LIBRARY_NAME followed by "1".
    /// </summary>
    public static string PART_LIB_DFAULT_NAME = "Library1";
    /// <summary>
    /// File-dialog filter in the "description|pattern" form.
    /// </summary>
    public static string PART_LIB_EXPORT_IMPORT_FILE_EXT = "Part Library File(*.plf)|*.plf";
    public static List<string> SAMPLE_LIBRARY_LIST = new List<string>() { SAMPLE_LIBRARY_SELECTOR_SWITCH, SAMPLE_LIBRARY_SLIDER_SWITCH, SAMPLE_LIBRARY_QRCODE_DISPLAY };
    /** Maximum zoom magnification */
    public const int PART_LIB_MAX_ZOOM = 400;
    /** Resource Name*/
    public const string PART_LIB_RESOURCE = "WINDLDR.Properties.Resources";
    /** Panel width in resident mode */
    public const int PART_LIB_PANEL_WIDTH = 2048;
    /** Panel height in resident mode */
    public const int PART_LIB_PANEL_HEIGHT = 1536;
    /** Part object name text height */
    public const int PART_OBJECT_NAME_TEXT_HEIGHT = 16;
    /** ICON SIZE */
    public const int ICON_SIZE = 16;
    /** Maximum number of part library objects */
    public const int MAX_OBJ_NUMBER = 128;

    public const int MAX_TEXTID_NUMBER = 32000;
    public const int MAX_LIBRARY_NUMBER = 64;
    public const string DEFAULT_LIB_IN_INI_SECTION = "PartLibrary";
    public const string DEFAULT_LIB_IN_INI_KEY = "ShowPartLibraryName";
    public const int MAX_LENGTH_LIBNAME = 60;
    public const int MAX_LENGTH_OBJNAME = 30;
    public const int RIGHTCLICK_ADD_OFFSET = 20;
    public const string LIB_VERSION_CC = "00";
    /// <summary>
    /// Version text starts at character offset 8 and 4 characters are compared, i.e. offsets 8 to
    /// 11.
    /// </summary>
    public const int LIB_O2F_VERSIONSTART_POINT = 8;
    public const int LIB_O2F_VER_COMPARE_LENGTH = 4;
}

public class FontTypeSampleText
{
    /// <summary>
    /// Default.
    /// </summary>
    public const string SAMPLE_TEXT_DEFAULT = "12345";
    /// <summary>
    /// Western.
    /// </summary>
    public const string SAMPLE_TEXT_WESTERN = "AaBbYyZz";
    /// <summary>
    /// Japanese.
    /// </summary>
    public const string SAMPLE_TEXT_JAPANESE = "Aaあぁアァ亜宇";
    /// <summary>
    /// Simplified Chinese.
    /// </summary>
    public const string SAMPLE_TEXT_SIMPLIFIED_CHINESE = "AaBb啊阿";
    /// <summary>
    /// Traditional Chinese.
    /// </summary>
    public const string SAMPLE_TEXT_TRADITIONAL_CHINESE = "AaBb啊阿";
    /// <summary>
    /// Hangul.
    /// </summary>
    public const string SAMPLE_TEXT_HANGUL = "가나다AaBbYyZz";
    /// <summary>
    /// Central European.
    /// </summary>
    public const string SAMPLE_TEXT_CENTER_EUROPEAN = "AaBbÁáÔô";
    /// <summary>
    /// Baltic.
    /// </summary>
    public const string SAMPLE_TEXT_BALTIC = "AaBbYyZz";
    /// <summary>
    /// Cyrillic.
    /// </summary>
    public const string SAMPLE_TEXT_CYRILLIC = "AaBbБбФф";
    /// <summary>
    /// Greek.
    /// </summary>
    public const string SAMPLE_TEXT_GREEK = "AaBbΑαΒβ";
    /// <summary>
    /// Turkish.
    /// </summary>
    public const string SAMPLE_TEXT_TURKISH = "AaBbĞğŞş";
    /// <summary>
    /// Hebrew.
    /// </summary>
    public const string SAMPLE_TEXT_HEBREW = "AaBbנטשת";
    /// <summary>
    /// Vietnamese.
    /// </summary>
    public const string SAMPLE_TEXT_VIETNAMESE = "AaBbƠơƯư";
}

/// <summary>
/// Constant class to define replace dialog setting size
/// </summary>
public class ReplaceDialogSettingSize
{
    // Dummy Data Preview panel size
    public const int SAMPLE_PANEL_SIZE_WIDTH = 244;
    /// <summary>
    /// Preview panel width and height in pixels.
    /// </summary>
    public const int SAMPLE_PANEL_SIZE_HEIGHT = 107;
    // For Visible (off) 'Apply Unused Data' or 'Apply Unreference Data'
    public const int MAIN_PANEL_SIZE_HEIGHT_DIFF = 75;
    // When Visible (off) 'Apply Unused Data' or 'Apply Unreference Data'
    public const int TAB_PANEL_SIZE_HEIGHT_DIFF = 12;
    // VScroll width = 17 + Table right edge = 3
    public const int VSCROLL_SIZE_WEIDH_DIFF = 20;
    // Inner panel size = Parent panel size +2
    public const int INNER_PANEL_SIZE_DIFF = 2;
    //Default device tab
    public const int TAB_DEVICE_PANEL_DEFAULT_HEIGHT = 631;
    //Default font replace tab
    public const int TAB_FONT_PANEL_DEFAULT_HEIGHT = 750;
}

/// <summary>
/// Constant for OpenNet, MicroSmart, SmartAXIS
/// </summary>
public class OITypeConversion
{
    /// <summary>
    /// The combined-family driver names differ from the SmartAXIS-only ones below just by their
    /// prefix. Matching is by exact string, so a typo splits a driver in two.
    /// </summary>
    public const string DRIVER_TALVINIA_OPENNET = "OpenNet,MICROSmart,SmartAXIS Pro/Lite(RS232C/485)";
    public const string DRIVER_TALVINIA_OPENNET_ETHERNET = "OpenNet,MICROSmart,SmartAXIS Pro/Lite(Ethernet)";

    public const string DRIVER_TALVINIA_SMART = "SmartAXIS Pro/Lite(RS232C/485)";
    public const string DRIVER_TALVINIA_SMART_ETHERNET = "SmartAXIS Pro/Lite(Ethernet)";
    /// <summary>
    /// Second per minute
    /// </summary>
    public const int SECONDS_ONE_MINUTE = 60;
    /// <summary>
    /// Max sec.
    /// </summary>
    public const int TIMEOUT_MAX_SEC_HGXG = 300;
    /// <summary>
    /// Max min.
    /// </summary>
    public const int TIMEOUT_MAX_MIN_HGXG = 5;
    /// <summary>
    /// Memory Card folder name
    /// </summary>
    public const string MEMORY_CARD_FOLDER = "HGDATA01";

    /// <summary>
    /// Templates, e.g. {0} = 1 gives "LOGO1" (batch) and "LOGA1" (realtime).
    /// </summary>
    public const string DATALOG_BATCH_NAME = "LOGO{0}";
    public const string DATALOG_REALTIME_NAME = "LOGA{0}";

    public const string OPERATION_BATCH_NAME = "OPLOGO";
    public const string OPERATION_REALTIME_NAME = "OPLOGA";
    public const string ALARM_BATCH_NAME = "ALMHTO";
    public const string ALARM_REALTIME_NAME = "ALMHTA";
    /// <summary>
    /// The two zeros are fixed text: {0} = 1 gives "RCP001", but {0} = 10 gives "RCP0010".
    /// </summary>
    public const string RECIPE_NAME = "RCP00{0}";
    public const string PICTURE_NAME = "Picture{0}";

    /// <summary>
    /// Stored as text rather than numbers so they compare against name strings.
    /// </summary>
    public const string EXTERNAL_DEVICE_COMMUNICATION_ID0 = "0";
    public const string EXTERNAL_DEVICE_COMMUNICATION_4 = "4";
    /// <summary>
    /// Regular expression of invalid external device name.
    /// Invalid string is "0" to "31".
    /// </summary>
    public const string INVALID_EXTERNAL_DEVICE_NAME = "^([0-9]|([12][0-9])|(3[01]))$";

    /// <summary>
    /// Temp file name for export project file
    /// </summary>
    public const string TEMP_TAG_FILE = "temp.tag";
    public const string FC6A_COM = "MICROSmart(FC6A)(RS232C/485)";
}

/// <summary>
/// Authentication for Font Dictionaty
/// </summary>
public class FONTAuthenticationConstant
{
    public const string AUTHENTICATION_CATEGORY = "FONT";
    public const string AUTHENTICATION_OF_KANJIDICTIONARY = "AuthenticationOfKanjiDictionary";
    public const string LICENSE_KEY = "5521";

}

/// <summary>
/// Class contains MinorVersion.
/// </summary>
public class MinorVersion
{
    /// <summary>
    /// Kept as text. Ordinal comparison of such strings is not numeric ("3.0.10" sorts before
    /// "3.0.2").
    /// </summary>
    public const string VERSION_V030001 = "3.0.1";
}

/// <summary>
/// Class contains header sizes of encrypted files
/// </summary>
public class EncryptConstant
{
    /// <summary>
    /// Header size for encrypt file has MQT header
    /// </summary>
    public const int MQT_HEADER_SIZE = 2;

    /// <summary>
    /// Header size for encrypt file has T2F header
    /// </summary>
    public const int T2F_HEADER_SIZE = 296;
}

/// <summary>
/// Error-correction labels shown to the user. The percentages are the share of damaged codewords
/// each QR level can recover.
/// </summary>
public class QRCodeConstant
{
    //Correction Level
    public const string CORRECTION_LEVEL_L = "L (7%)";

    /// <summary>
    /// The label text must stay unique, since the level is picked by matching this display string.
    /// </summary>
    public const string CORRECTION_LEVEL_M = "M (15%)";

    public const string CORRECTION_LEVEL_Q = "Q (25%)";

    public const string CORRECTION_LEVEL_H = "H (30%)";

    //default message
    public const string DEFAULT_MESSAGE = "https://www.vendor.example/";

    /// <summary>
    /// Minimum dot length of QR code
    /// </summary>
    public const int DOT_PER_MODULE = 2;

    /// <summary>
    /// Default Margin
    /// </summary>
    public const int DEFAULT_MARGIN = 8;

    /// <summary>
    /// to scan the login screen
    /// </summary>
    public const string DEVICE_FLAG = "\\@";

    /// <summary>
    /// The sum of the width and margin of the shortest edge QR code of the client module (42 Module)
    /// </summary>
    public const int SHORTESTEDGE = 42;

    /// <summary>
    /// Maximum length of message string on HTML operator
    /// </summary>
    public const int MAX_LENGTH_MESSAGE = 512;

    /// <summary>
    /// Logo ratio of QR code
    /// </summary>
    public const double LOGO_PERCENT = 0.08;

    /// <summary>
    /// The length of the margin in the preview image
    /// </summary>
    public const int PREVIEW_MARGIN = 15;

    /// <summary>
    /// Append "a" to trim the QR code because single alphabet is not recognized.
    /// </summary>
    public const char QR_SINGLE_ALF = 'a';

    /// <summary>
    /// Default edge length
    /// </summary>
    public const int DEFAULTEDGE = 58;

    /// <summary>
    /// define BIGGESTHEIGHT size
    /// </summary>
    public const int BIGGESTHEIGHT_FOR_NVOPTION = 480;
}
