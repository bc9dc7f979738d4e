using System;
namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// VersionUpConstants class.
    /// </summary>
    public static class VersionUpConstants
    {
        /// <summary>
        /// Open project wnv2 confirm message key
        /// </summary>
        public const string OPEN_WNV2_PROJECT_CONFIRM_MESSAGE = "WNV_OPEN_WNV2_PROJECT_CONFIRM_MESSAGE_50";
        
        /// <summary>
        /// Minor parts in the limits below are whole numbers (4.132 also appears), so 4.80 means
        /// minor 80. NV2 spans 4.80 to 5.19 and NV3 spans 5.00 to 5.84, so the two overlap from
        /// 5.00 to 5.19.
        /// </summary>
        public const string OPEN_WNV3_PROJECT_CONFIRM_MESSAGE = "WNV_OPEN_WNV3_PROJECT_CONFIRM_MESSAGE";

        /// <summary>
        /// Invalid wnv2 project file message key
        /// </summary>
        public const string INVALID_WNV2_PROJECT_FILE = "WNV_INVALID_WNV2_PROJECT_FILE_50";

        /// <summary>
        /// Slave No Over Limitation
        /// </summary>
        public const string SLAVE_NO_OVER_LIMITATION = "WNV_SLAVE_NO_OVER_LIMITATION";

        /// <summary>
        /// NV2 Project Version is 4.80
        /// </summary>
        public const string NV2_PROJECT_VERSION_480 = "4.80";

        /// <summary>
        /// Max 5.19 (NV2 Project Version <= 5.19)
        /// </summary>
        public const Decimal NV2_PROJECT_VERSION_5_MINOR_MAX = 19;

        /// <summary>
        /// Min 4.80 (NV2 Project Version >= 4.80)
        /// </summary>
        public const Decimal NV2_PROJECT_VERSION_4_MINOR_MIN = 80;

        /// <summary>
        /// 4 (NV2 Project Version Major is 4)
        /// </summary>
        public const Decimal NV2_PROJECT_VERSION_MAJOR_4 = 4;

        /// <summary>
        /// 5 (NV2 Project Version Major is 5)
        /// </summary>
        public const Decimal NV2_PROJECT_VERSION_MAJOR_5 = 5;

        /// <summary>
        /// Max 5.84 (NV3 Project Version <= 5.84)
        /// </summary>
        public const Decimal NV3_PROJECT_VERSION_5_MINOR_MAX = 84;

        /// <summary>
        /// Min 5.00 (NV3 Project Version >= 5.00)
        /// </summary>
        public const Decimal NV3_PROJECT_VERSION_5_MINOR_MIN = 0;

        /// <summary>
        /// 5 (NV3 Project Version Major is 5)
        /// </summary>
        public const Decimal NV3_PROJECT_VERSION_MAJOR_5 = 5;

        /// <summary>
        /// 4 (NV2 Project Version Major is 4)
        /// </summary>
        public const Decimal NV2_PROJECT_VERSION_MAJOR_FOR_NV3 = 4;

        /// <summary>
        /// 132 (NV2 Project Version Minor is 132)
        /// </summary>
        public const Decimal NV2_PROJECT_VERSION_4_MINOR_FOR_NV3 = 132;

        /// <summary>
        /// Version Up completed message
        /// </summary>
        public const string VERSION_UP_COMPLETED = "WNV_CONVERT_PROJECT_COMPLETED_50";

        /// <summary>
        /// Version Up failed message
        /// </summary>
        public const string VERSION_UP_FAILED = "WNV_CONVERT_PROJECT_FAILED_50";

        /// <summary>
        /// Version Up converting project message
        /// </summary>
        public const string VERSION_UP_CONVERTING_PROJECT_MESSAGE = "WNV_CONVERT_PROJECT_MESSAGE_50";

        /// <summary>
        /// Version Up Close button
        /// </summary>
        public const string VERSION_UP_CLOSE = "WNV_TXT_MGR_CLOSE_50";

        /// <summary>
        /// Persent sysmbol
        /// </summary>
        public const string PERSENT = "%";

        /// <summary>
        /// Extention Sysmbol
        /// </summary>
        public const string EXTENSION_SEPERATIOR = ".";

        // The file count without screen of project version 4.84
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_484 = 7;

        /// <summary>
        /// version 1.1.0
        /// </summary>        
        public const string VERSION_V110 = "1.1.0";
        /// <summary>
        /// version 1.2.0
        /// </summary>
        public const string VERSION_V120 = "1.2.0";
        /// <summary>
        /// version 1.3.0
        /// </summary>
        public const string VERSION_V130 = "1.3.0";
        /// <summary>
        /// version 1.4.0
        /// </summary>
        public const string VERSION_V140 = "1.4.0";
        /// <summary>
        /// version 1.5.0
        /// </summary>
        public const string VERSION_V150 = "1.5.0";
        /// <summary>
        /// version 1.6.0
        /// </summary>
        public const string VERSION_V160 = "1.6.0";

        /// <summary>
        /// version 1.7.0
        /// </summary>
        public const string VERSION_V170 = "1.7.0";

        /// <summary>
        /// version 1.8.0
        /// </summary>
        public const string VERSION_V180 = "1.8.0";

        /// <summary>
        /// version 1.9.0
        /// </summary>
        public const string VERSION_V190 = "1.9.0";

        /// <summary>
        /// version 1.10.0
        /// </summary>
        public const string VERSION_V0110 = "1.10.0";

        /// <summary>
        /// version 1.11.0
        /// </summary>
        public const string VERSION_V0111 = "1.11.0";

        /// <summary>
        /// version 1.12.0
        /// </summary>
        public const string VERSION_V0112 = "1.12.0";

        /// <summary>
        /// version 1.13.0
        /// </summary>
        public const string VERSION_V0113 = "1.13.0";

        /// <summary>
        /// version 1.14.0
        /// </summary>
        public const string VERSION_V0114 = "1.14.0";

        /// <summary>
        /// version 1.15.0
        /// </summary>
        public const string VERSION_V0115 = "1.15.0";

        /// <summary>
        /// version 1.16.0
        /// </summary>
        public const string VERSION_V0116 = "1.16.0";

        /// <summary>
        /// version 2.0.0
        /// </summary>
        public const string VERSION_V0200 = "2.0.0";

        /// <summary>
        /// version 2.1.0
        /// </summary>
        public const string VERSION_V0201 = "2.1.0";

        /// <summary>
        /// version 2.2.0
        /// </summary>
        public const string VERSION_V0202 = "2.2.0";

        /// <summary>
        /// version 2.3.0
        /// </summary>
        public const string VERSION_V0203 = "2.3.0";

        /// <summary>
        /// version 3.0.0
        /// </summary>
        public const string VERSION_V0300 = "3.0.0";

        /// <summary>
        /// version 3.1.0
        /// </summary>
        public const string VERSION_V0301 = "3.1.0";

        /// <summary>
        /// version 3.2.0
        /// </summary>
        public const string VERSION_V0302 = "3.2.0";

        /// <summary>
        /// version 3.3.0
        /// </summary>
        public const string VERSION_V0303 = "3.3.0";

        /// <summary>
        /// version 3.4.0
        /// </summary>
        public const string VERSION_V0304 = "3.4.0";


        // The file count without screen of project version 1.1.0
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V110 = 2;

        // The file count without screen of project version 1.2.0
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V120 = 2;

        // The file count without screen of project version 1.3.0
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V130 = 2;

        // The file count without screen of project version 1.4.0
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V140 = 3;

        // The file count without screen of project version 1.5.0
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V150 = 2;

        // The file count without screen of project version 1.6.0
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V160 = 0;

        /// <summary>
        /// The file count without screen of project version 1.7.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V170 = 4;

        /// <summary>
        /// The file count without screen of project version 1.8.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V180 = 2;

        /// <summary>
        /// The file count without screen of project version 1.9.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V190 = 2;

        /// <summary>
        /// The file count without screen of project version 1.10.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0110 = 2;

        /// <summary>
        /// The file count without screen of project version 1.11.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0111 = 4;

        /// <summary>
        /// The file count without screen of project version 1.12.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0112 = 6;

        /// <summary>
        /// The file count without screen of project version 1.13.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0113 = 2;

        /// <summary>
        /// The file count without screen of project version 1.14.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0114 = 3;

        /// <summary>
        /// The file count without screen of project version 1.15.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0115 = 3;

        /// <summary>
        /// The file count without screen of project version 1.16.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0116 = 0;

        /// <summary>
        /// The file count without screen of project version 2.0.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0200 = 0;

        /// <summary>
        /// The file count without screen of project version 2.1.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0201 = 3;

        /// <summary>
        /// The file count without screen of project version 2.2.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0202 = 4;

        /// <summary>
        /// The file count without screen of project version 2.3.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0203 = 2;

        /// <summary>
        /// The file count without screen of project version 3.0.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0300 = 1;

        /// <summary>
        /// The file count without screen of project version 3.1.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0301 = 1;

        /// <summary>
        /// The file count without screen of project version 3.2.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0302 = 2;

        /// <summary>
        /// The file count without screen of project version 3.3.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0303 = 1;

        /// <summary>
        /// The file count without screen of project version 3.4.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0304 = 1;



        /// <summary>
        /// The file count without screen of project version 3.0.0
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0300_ONLY_FOR_NV3 = 5;

        #region PLBW

        /// <summary>
        /// The file count without screen of project V0.2.1 NV2
        /// </summary>
        public const int PARTLIBRARY_VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0201 = 0;

        /// <summary>
        /// The file count without screen of project V0.2.2 NV2
        /// </summary>
        public const int PARTLIBRARY_VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0202 = 0;

        /// <summary>
        /// The file count without screen of project V0.2.3 NV2
        /// </summary>
        public const int PARTLIBRARY_VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0203 = 0;

        /// <summary>
        /// The file count without screen of project V0.3.0 NV2
        /// </summary>
        public const int PARTLIBRARY_VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0300 = 0;

        /// <summary>
        /// The file count without screen of project V0.3.1 NV2
        /// </summary>
        public const int PARTLIBRARY_VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0301 = 0;

        /// <summary>
        /// The file count without screen of project V0.3.2 NV2
        /// </summary>
        public const int PARTLIBRARY_VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0302 = 1;

        /// <summary>
        /// The file count without screen of project V0.3.3 NV2
        /// </summary>
        public const int PARTLIBRARY_VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0303 = 0;

        /// <summary>
        /// The file count without screen of project V0.3.4 NV2
        /// </summary>
        public const int PARTLIBRARY_VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_V0304 = 0;

        #endregion

        /// <summary>
        ///  The version up folder with string is WNV4~
        /// </summary>
        public const string VERSION_UP_FOLDER_STR = "WNV4~";

        /// <summary>
        ///  The version folder with child string is WNV3
        /// </summary>
        public const string VERSION_UP_FOLDER_CHILD_STR = "WNV3";

        /// <summary>
        ///  The time format in the folder name
        /// </summary>
        public const string VERSION_UP_FOLDER_TIME_FORMAT = "yyyyMMddHHmmssffff";

        /// <summary>
        /// 5.78 file count without screen
        /// </summary>
        public const int VERSION_UP_FILE_COUNT_EXCLUDE_SCREEN_578 = 3;

        public const string VERSION_INVALID_FILE = "WNV_VERSION_INVALID_FILE_50";
    }
}
