using System;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Constants for the project.
    /// </summary>
    public static class ProjectConstants
    {
        #region String Constants
        /// <summary>
        /// The key to get the language text to display an invalid file extension at the time of opening a project file
        /// </summary>
        public const string INVALID_FILE_EXTENSION = "INVALID_FILE_EXTENSION_0";
        /// <summary>
        /// The default value for the key to get the language text to display an invalid file extension at the time of opening a project file
        /// To be used in the event the language text is not formatted correctly
        /// </summary>
        public const string INVALID_FILE_EXTENSION_DEFAULT = "Invalid File Extension";
        /// <summary>
        /// Constant for the key to get the Language string for invalid file error
        /// </summary>
        public const string INVALID_FILE = "WNV_INVALIDFILE_50";
        /// <summary>
        /// Constant for the key to get the Language string for invalid project file error
        /// </summary>
        public const string INVALID_PROJECT_FILE = "WNV_INVALIDPRJFILE_50";
        /// <summary>
        /// Constant for the key to set the title of the Error Message Dialog that pops up when invalid data is detected while opening a file
        /// </summary>
        public const string OPEN_ERROR_MESSAGE_TITLE = "WNV_RIBBON_OPEN_50";
        /// <summary>
        /// This is a language-text key, separate from OPEN_ERROR_MESSAGE_TITLE, so the two dialogs
        /// can carry different titles.
        /// </summary>
        public const string OPEN_PROJECT_ERROR_MESSAGE_TITLE = "WNV_OPEN_PROJECT_ERROR_TITLE_50"; // WNV-2284

        #endregion

        #region Numeric Constants
        /// <summary>
        /// Maximum number of bytes to be allowed for the project file name.  The file path under windows may not exceed 259 bytes.
        /// Because the file name length is not fixed, the upper limit of the file name to byte count will determined
        /// and set here.  The limit is set as such that the host "Program File (x86)/..path.../settings.ini" file
        /// isn't too long and will fail when calling "new XmlSerializer(typeof(AEM_Project))"
        /// </summary>
        public const int PROJECT_NAME_MAX_BYTE_LENGTH = 50;
        /// <summary>
        /// displays the number if bytes
        /// </summary>
        public const string STRING_BYTES = " bytes";
        /// <summary>
        /// Constant for invalid project file name characters
        /// </summary>
        public const string FILE_NAME_INVALID_CHARACTERS = @"[/:;*?\\\""<>|]+";
        /// <summary>
        /// Constant for invalid project file name error message
        /// </summary>
        public const string FILE_NAME_INVALID_CHARACTERS_ERROR_MESSAGE = "\\ / : ; * ? \" < > |";
        public const string REGEX_OLD_VERSION_100_TO_103 = "^1\\.0\\.[0-3](\\.[0-9]+){0,1}$";
        #endregion

        // Start: FNV2 0.1.8 Enhancements - Backlight Management
        public const int AUTO_BACK_LIGHT_OFF_TIME_DEFAULT = 10; // default value for auto back light off time
        public const int HALVE_BACK_LIGHT_TIME_DEFAULT = 3; // default value for half back light time
        // End: FNV2 0.1.8 Enhancements - Backlight Management

        #region WNV-2967 :: 
        public const string LINUX_INVALID_FILE_WITHOUT_SLASH = @"[""-$]|[&-*]|[:-<]|[>-?]|[\x5C]|[`]|[|]|[~]";
        /// <summary>
        /// This is the same character list as the version without the slash, plus '/'. The ranges
        /// cover " # $, &amp; ' ( ) *, : ; &lt;, and &gt; ?, and \x5C is the backslash. '%' and '='
        /// fall between the ranges, so they are not matched.
        /// </summary>
        public const string LINUX_INVALID_FILE_SLASH = @"[""-$]|[&-*]|[/]|[:-<]|[>-?]|[\x5C]|[`]|[|]|[~]";
        /// <summary>
        /// Matches any run of two periods, so "a..b" and "..." are caught while a single period
        /// passes.
        /// </summary>
        public const string LINUX_TWO_CONSECUTIVE_PERIODS = @"([.]){2}";
        /// <summary>
        /// [:-;] covers ':' and ';', and [&gt;-?] covers '&gt;' and '?'. Unlike the Linux patterns,
        /// '/' and the backslash are not in this list.
        /// </summary>
        public const string FTP_CLIENT_INVALID_CHARACTERS = @"[""]|[*]|[:-;]|[<]|[>-?]|[|]";

        // Start WNV-3007 : HMI error occurs when address 2001 or later is set for storage location of external memory card
        // Added external memory card characters per wv-04191_om_x002_en_05-36-utilities
        public const string EXTERNAL_MEMORY_CARD_CHARACTERS = @"[ ]|[""]|[']|[*]|[.]|[/]|[:]|[<]|[>]|[?]|[\x5C]|[|]";
        // End WNV-3007 : HMI error occurs when address 2001 or later is set for storage location of external memory card

        // Start WNV-3021 : WNV-3021 - WNV4 checks invalid characters when specifying FTP location
        public const string FTP_LOCATION_INVALID_CHARACTERS = @"[:]|[*]|[?]|[<]|[>]|[|]";
        // End WNV-3021 : WNV-3021 - WNV4 checks invalid characters when specifying FTP location

        // Start : [PRO-697] Invalid memory folder names allowed when pressing memory save button on Data log setting dialog
        // Added space, period and forward slash to the list of invalid characters per WV-04191_OM_X002_EN_Revision 29 document.
        public const string LINUX_INVALID_MEMORY_FOLDER_SLASH = @"[ ]|[""-$]|[&-*]|[/]|[.]|[:-<]|[>-?]|[\x5C]|[`]|[|]|[~]";
        // End : [PRO-697] Invalid memory folder names allowed when pressing memory save button on Data log setting dialog

        #endregion

        public const string RECIPE_FILENAME_INVALID_CHARACTERS = @"[/,*;:\\\""<>|]+";


        //RSCADA-7421
        public const short RETRY_CYCLES_MAX_VALUE = 256;
    }
}
