namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// HG Setting Ini セクション、キーの値を格納するクラス
    /// </summary>
    public static class NV4INISettingConstants
    {
        #region MANUAL Section

        /// <summary>
        /// MANUALセクション
        /// </summary>
        public const string MANUAL_SECTION = "MANUAL";

        /// <summary>
        /// KEYの値
        /// </summary>
        public const string REGISTRY_KEY = "KEY";

        /// <summary>
        /// UsersManual_NAMEの値
        /// </summary>
        public const string USERSMANUAL_NAME = "UsersManual_NAME";

        /// <summary>
        /// ExDeviceSetupManual_Nameの値
        /// </summary>
        public const string EXDEVICESETUPMANUAL_NAME = "ExDeviceSetupManual_Name";

        /// <summary>
        /// CharacterTable_NAMEの値
        /// </summary>
        public const string CHARACTER_NAME = "CharacterTable_NAME";
        #endregion

        #region TCE_FILE_PATH Section

        /// <summary>
        /// TCE_FILE_PATHセクション
        /// </summary>
        public const string TCE_FILE_PATH_SECTION = "TCE_FILE_PATH";

        /// <summary>
        /// HgSpecDeviceFileの値
        /// </summary>
        public const string HGSPECDEVICEFILE = "HGSpecDeviceFile";

        /// <summary>
        ///  ControlDeviceFileの値
        /// </summary>
        public const string CONTROLDEVICEFILE = "ControlDeviceFile";

        #endregion

        #region FONT_NAME_MAPPING Section

        /// <summary>
        /// FONT_NAME_MAPPINGセクション
        /// </summary>
        public const string FONT_NAME_MAPPING_SECTION = "FONT_NAME_MAPPING";

        /// <summary>
        /// MiscFontの値
        /// </summary>
        public const string MISCFONT = "MiscFont";

        #endregion
        #region CCODE Section

        /// <summary>
        /// CCODEセクション
        /// </summary>
        public const string CCODE_SECTION = "CCODE";
 		
        /// <summary>
        /// CCodeの値
        /// </summary>
        public const string CCODE = "CCode";

        /// <summary>
        /// OSCodeの値
        /// </summary>
        public const string OSCODE = "OSCode";
        #endregion

        #region OITYPES SECTION

        /// <summary>
        /// OITYPESセクション
        /// </summary>
        public const string OITYPES_SECTION = "OITYPES";

        /// <summary>
        /// INVISIBLE_OITYPESの値
        /// </summary>
        public const string INVISIBLE_OITYPES = "INVISIBLE_OITYPES";

        /// <summary>
        /// OITYPESの値
        /// </summary>
        public const string OITYPES_ITEMS = "ITEMS";

        /// <summary>
        /// INI_DESCRIPTORの値
        /// </summary>
        public const string INI_DESCRIPTOR = "INI_DESCRIPTOR";

        /// <summary>
        /// HG2G_5T_INI_PATHの値
        /// </summary>
        public const string HG2G_5T_INI_PATH = "HG2G-5T_INI_PATH";

        /// <summary>
        /// NVFT1A_INI_PATHの値
        /// </summary>
        public const string NVFT1A_INI_PATH = "NVFT1A_INI_PATH";

        /// <summary>
        /// HG3G_INI_PATHの値
        /// </summary>
        public const string HG3G_INI_PATH = "HG3G_INI_PATH";

        /// <summary>
        /// HG3GM_INI_PATHの値
        /// </summary>
        public const string HG3GM_INI_PATH = "HG3GM_INI_PATH";

        /// <summary>
        /// HG2G_5F_INI_PATHの値
        /// </summary>
        public const string HG2G_5F_INI_PATH = "HG2G-5F_INI_PATH";

        /// <summary>
        /// HG1G_INI_PATHの値
        /// </summary>
        public const string HG1G_INI_PATH = "HG1G_INI_PATH";

        /// <summary>
        /// HG5G4G3G_V_INI_PATHの値
        /// </summary>
        public const string HG5G4G3GV_INI_PATH = "HG5G4G3G-V_INI_PATH";

        /// <summary>
        /// HG2G_V_INI_PATHの値
        /// </summary>
        public const string HG2GV_INI_PATH = "HG2G-V_INI_PATH";

        /// <summary>
        /// HG1P_INI_PATHの値
        /// </summary>
        public const string HG1P_INI_PATH = "HG1P_INI_PATH";

        /// <summary>
        /// HG2J_7U_INI_PATHの値
        /// </summary>
        public const string HG2J_7U_INI_PATH = "HG2J-7U_INI_PATH";

        /// <summary>
        /// HG1G_RZ_INI_PATHの値
        /// </summary>
        public const string HG1G_RZ_INI_PATH = "HG1G-RZ_INI_PATH";

        /// <summary>
        /// HG1P_RZ_INI_PATHの値
        /// </summary>
        public const string HG1P_RZ_INI_PATH = "HG1P-RZ_INI_PATH";

        /// <summary>
        /// FT2J_7U_INI_PATHの値
        /// </summary>
        public const string FT2J_7U_INI_PATH = "FT2J-7U_INI_PATH";

        /// <summary>
        /// HG1J_4F_INI_PATHの値
        /// </summary>
        public const string HG1J_4F_INI_PATH = "HG1J-4F_INI_PATH";

        /// <summary>
        /// FT1J_4F_INI_PATHの値
        /// </summary>
        public const string FT1J_4F_INI_PATH = "FT1J-4F_INI_PATH";

        /// <summary>
        /// USER_COMMUNICATIONの値
        /// </summary>
        public const string USER_COMMUNICATION = "USER_COMMUNICATION";

        /// <summary>
        /// DirNameの値
        /// </summary>
        public const string DIRNAME = "DirName";

        /// <summary>
        /// EditButtonの値
        /// </summary>
        public const string EDITBUTTON = "EditButton";

        #endregion OITYPES SECTION

        #region VERSION_NUMBER SECTION

        /// <summary>
        /// VERSION_NUMBER section
        /// </summary>
        public const string VERSION_NUMBER = "VERSION_NUMBER";

        /// <summary>
        /// Version Number from NV4INInterfaceConfig
        /// </summary>
        public const string VERSION = "Version";
        #endregion VERSION_NUMBER SECTION

        #region Symbol Factory ini File

        /// <summary>
        /// 描画システムパス
        /// </summary>
        public const string SYMBOL_FACTORY = "SYMBOL_FACTORY";

        /// <summary>
        /// Pathの値
        /// </summary>
        public const string PATH = "Path";

        #endregion Symbol Factory ini File
        #region LANGUAGE Section

        /// <summary>
        /// LANGUAGEセクション
        /// </summary>
        public const string LANGUAGE_SECTION = "LANGUAGE";

        /// <summary>
        /// Languageの値
        /// </summary>
        public const string LANGUAGE = "Language";
        #endregion LANGUAGE Section

        #region HELP Section
        /// <summary>
        /// Helpファイルを格納するセクションの値
        /// </summary>
        public const string HELP_SECTION = "HELP";

        /// <summary>
        /// HELPGENERALの値
        /// </summary>
        public const string HELPGENERAL = "HELPGENERAL";

        #endregion HELP Section

        #region GENERAL Section

        /// <summary>
        /// GENERALセクション
        /// </summary>
        public const string GENERAL_SECTION = "GENERAL";

        /// <summary>
        /// NOTICEの値
        /// </summary>
        public const string NOTICE = "NOTICE";
        #endregion GENERAL Section

        #region PICTURE_LIB Section

        /// <summary>
        /// PICTURE_LIBセクション
        /// </summary>
        public const string PICTURE_LIB_SECTION = "PICTURE_LIB";

        /// <summary>
        /// DirNameの値
        /// </summary>
        public const string PICTURE_LIB_DIRNAME = "DirName";
        #endregion PICTURE_LIB Section

        #region PRINT Section

        /// <summary>
        /// Printセクション
        /// </summary>
        public const string PRINT_SECTION = "PRINT";

        #endregion PRINT Section

        /// <summary>
        /// SeparatorPositionの値
        /// </summary>
        public const string SEPARATOR_POSITION = "SeparatorPosition";

        /// <summary>
        /// DeviceBrowserSettingsの値
        /// </summary>
        public const string DEVICE_BROWSER_SETTINGS = "DeviceBrowserSettings";

        /// <summary>
        /// HGSpecDeviceFileの値
        /// </summary>
        public const string HG_SPEC_DEVICE_FILE = "HGSpecDeviceFile";

        #region DEBUGGER Section

        /// <summary>
        /// DEBUGGERセクション
        /// </summary>
        public const string DEBUGGER = "DEBUGGER";

        /// <summary>
        /// DBG_REG_DEVICE_FILE_EXTの値
        /// </summary>
        public const string DBG_REG_DEVICE_FILE_EXT = "DBG_REG_DEVICE_FILE_EXT";

        /// <summary>
        /// SAVE_REG_DEVICESの値
        /// </summary>
        public const string SAVE_REG_DEVICES = "SAVE_REG_DEVICES";

        /// <summary>
        /// DISPLAY_LATEST_DEVICESの値
        /// </summary>
        public const string DISPLAY_LATEST_DEVICES = "DISPLAY_LATEST_DEVICES";

        #endregion DEBUGGER Section

        #region User information Section

        /// <summary>
        /// USER_INFORMATIONセクション
        /// </summary>
        public const string USER_INFORMATION = "USER_INFORMATION";

        /// <summary>
        /// Nameの値
        /// </summary>
        public const string NAME = "Name";
        #endregion User information Section

        #region ZIPFILEEXTENSIONSECTION
        /// <summary>
        /// ZIPFILEEXTENSIONトセクション
        /// </summary>
        public const string ZIPFILEEXTENSION = "ZIPFILEEXTENSION";

        /// <summary>
        /// HG1Fの値
        /// </summary>
        public const string HG1F = "HG1F";

        /// <summary>
        /// HG2Fの値
        /// </summary>
        public const string HG2F = "HG2F";

        /// <summary>
        /// HG2Sの値
        /// </summary>
        public const string HG2S = "HG2S";

        /// <summary>
        /// HG3Fの値
        /// </summary>
        public const string HG3F = "HG3F";

        /// <summary>
        /// HG4Fの値
        /// </summary>
        public const string HG4F = "HG4F";

        /// <summary>
        /// HG2Gの値
        /// </summary>
        public const string HG2G = "HG2G";

        /// <summary>
        /// HG3Gの値
        /// </summary>
        public const string HG3G = "HG3G";

        #endregion ZIPFILEEXTENSIONSECTION

        #region CONFIRMATION_MESSAGE_STATUS
        /// <summary>
        /// 確認メッセージのセクション
        /// </summary>
        public const string CONFIRMATION_MESSAGE_STATUS = "CONFIRMATION_MESSAGE_STATUS";

        /// <summary>
        /// プロジェクトのアップコンバートの値
        /// </summary>
        public const string CONVERT_PROJECT = "CONVERT_PROJECT";
        #endregion CONFIRMATION_MESSAGE_STATUS

        #region WAITING_TIME

        /// <summary>
        /// WAITING_TIMEの値
        /// </summary>
        public const string WAITING_TIME = "WAITING_TIME";

        #endregion WAITING_TIME

        #region DOWNLOADERZIPFILEEXTENSIONSECTION

        /// <summary>
        /// DOWNLOADERZIPFILEEXTENSIONトセクション
        /// </summary>
        public const string DOWNLOADERZIPFILEEXTENSION = "DOWNLOADERZIPFILEEXTENSION";

        #endregion DOWNLOADERZIPFILEEXTENSIONSECTION

        /// <summary>
        /// Updateセクション
        /// </summary>
        public const string UPDATE_CHECK = "UPDATE_CHECK";

        /// <summary>
        /// 引数
        /// </summary>
        public const string ARGS = "ARGS";
    }
}
