/*
 * Holds only compile-time literals: small numbers, a settings file and section name, font,
 * character set and style names, the field counts, columns and ranges of a text import line,
 * message placeholders, and resource keys for the text manager's messages. Nothing here runs.
 * Because every member is const, its value is copied into each assembly that references it at
 * build time, so after a change every such assembly must be rebuilt before it sees the new value.
 */
namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Constants of the dialog event handlers (the text manager's import and export, the data log
    /// settings, the key button). Message keys are read through XMLResourceManager.GetMLString;
    /// refNVTagLabel* and refTagRow are the placeholders those messages carry.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Each name spells its own value, and ONE_ONE_SIX spells the digits of 116. Editing a
        /// value makes its name false, so a different number needs a new constant.
        /// </summary>
        public const int ZERO = 0;
        public const int ONE = 1;
        public const int TWO = 2;
        public const int THREE = 3;
        public const int SIX = 6;
        public const int EIGHT = 8;
        public const int TEN = 10;
        public const int ONE_ONE_SIX = 116;

        /// <summary>KeyButtonCDC.KeyCode while no key is chosen.</summary>
        public const int DEFAULT_KEY = -1;

        /// <summary>
        /// The file name and the section name are plain strings, so a reader and a writer of the
        /// same setting must use these exact spellings to meet.
        /// </summary>
        public const string SettingFile = "NV4PREFERENCES.INI";
        public const string UserSettings = "USERSETTINGS";

        /// <summary>Text IDs run from 1 to 32000, text groups from 1 to 32.</summary>
        public const int MaxTextGroupRowCount = 32000;
        public const int MaxTextGroupCount = 32;
        /// <summary>Byte limit of one text in the text manager.</summary>
        public const uint MaxGridIndividualTextSize = 3750;
        /// <summary>Height of a one-line row of the text manager grid.</summary>
        public const int FontGridTextMaxHeightLessOne = 23;
        public const string IDLabel = "ID";

        /// <summary>
        /// These five font names are distinct strings. A lookup that compares against them with
        /// ordinary string equality is case-sensitive.
        /// </summary>
        public const string FontNameWindows = "Windows";
        public const string FontNameEuropean = "European";
        public const string FontNameChinese = "Chinese";
        public const string FontNameTaiwanese = "Taiwanese";
        public const string FontNameKorean = "Korean";

        /// <summary>Names written by Helper.GetCharactersetString.</summary>
        public const string CharSetAnsi = "ANSI";
        /// <summary>
        /// Spellings such as Shift-JIS and Big5-Chinese keep their hyphens and case. Any text
        /// compared with them must match exactly.
        /// </summary>
        public const string CharSetShiftJis = "Shift-JIS";
        public const string CharSetHangul = "Hangul";
        public const string CharSetGB2312 = "GB2312";
        public const string CharSetBig5Chinese = "Big5-Chinese";
        public const string CharSetGreek = "Greek";
        public const string CharSetTurkish = "Turkish";
        public const string CharSetHebrew = "Hebrew";
        public const string CharSetArabic = "Arabic";
        public const string CharSetBaltic = "Baltic";
        public const string CharSetRussian = "Russian";
        public const string CharSetThai = "Thai";
        public const string CharSetEasteurope = "Easteurope";
        public const string CharSetVietnamese = "Vietnamese";

        /// <summary>Style names read by Helper.GetFontWeightAndItalic.</summary>
        public const string FontStyleRegular = "Regular";
        public const string FontStyleBold = "Bold";
        public const string FontStyleItalic = "Italic";
        /// <summary>
        /// This is the only style name here with a space in it.
        /// </summary>
        public const string FontStyleBoldItalic = "Bold Italic";

        /// <summary>
        /// Fields of an import line: ID, font, text and colour; a Windows font adds face name,
        /// character set, size and style, then character pitch and line spacing. A group header
        /// line holds two fields.
        /// </summary>
        public const int ImportHeadTextGroupParam = 2;
        /// <summary>
        /// With four basic fields and four Windows font fields, a Windows line holds 4 + 4 = 8
        /// fields. Character pitch and line spacing bring it to 8 + 2 = 10.
        /// </summary>
        public const int ImportHeadBasicTextParam = 4;
        public const int ImportWinFontTextParam = 8;
        public const int ImportMaxWinFontTextParam = 10;

        /// <summary>Column numbers (from 1) shown in import error messages.</summary>
        public const int ImportColIndexIndexOfColorWindowFontType = 4;
        /// <summary>
        /// These columns count from 1 in the import field order: colour is column 4, face name 5,
        /// character set 6, size 7, style 8. In a zero-based array of split fields, column n sits
        /// at index n - 1, so style is at index 7.
        /// </summary>
        public const int ImportColIndexIndexOfFaceNameWindowsFontType = 5;
        public const int ImportColIndexIndexOfCharSetWindowsFontType = 6;
        public const int ImportColIndexIndexOfSizeWindowsFontType = 7;
        public const int ImportColIndexIndexOfStyleWindowsFontType = 8;

        /// <summary>
        /// The font size bounds are double while the pitch and spacing bounds are int, so a
        /// fractional size such as 10.5 compares directly against 8 and 72.
        /// </summary>
        public const double ImportFontSizeMin = 8;
        public const double ImportFontSizeMax = 72;
        public const int ImportCharacterPitchMin = 0;
        public const int ImportCharacterPitchMax = 100;
        public const int ImportSpaceBetweenLinesMin = 0;
        public const int ImportSpaceBetweenLinesMax = 100;

        public const string DoubleQuotes = "\"";
        /// <summary>
        /// This is DoubleQuotes written twice: length 2 against length 1.
        /// </summary>
        public const string DoubleDoubleQuotes = "\"\"";

        /// <summary>
        /// Each token includes its braces, so a message text must contain the token spelled exactly
        /// as written here, braces included, to match it.
        /// </summary>
        public const string refNVTagLabelLinenumber = "{Line number}";
        public const string refNVTagLabelCoulmnNumber = "{Column number}";
        public const string refNVTagLabelContentOfErr = "{Content of error}";
        public const string refTagRow = "{Row}";
        /// <summary>
        /// This marker uses the percent form, not the brace form of the tokens above.
        /// </summary>
        public const string ReplaceStrForRuntimeValue = "%s";

        /// <summary>
        /// Each key is passed to XMLResourceManager.GetMLString exactly as written. A key that
        /// differs by one character names a different resource.
        /// </summary>
        public const string TxtMgrTextManagerLabel = "WNV_TXT_MGR_TEXT_MANAGER_50";
        public const string TxtMgrGroupLabel = "WNV_TXT_MGR_GROUP_50";
        public const string TxtMgrFindDlgTitle = "WNV_TXT_MGR_FIND_DLG_TITLE_50";
        public const string TxtMgrReplaceDlgTitle = "WNV_TXT_MGR_REPLACE_DLG_TITLE_50";
        public const string TxtMgrReplaceLabel = "WNV_TXT_MGR_REPLACE_50";
        public const string TxtMgrDeleteUnusedTextLabel = "WNV_TXT_MGR_DEL_UNUSED_TEXT_CTRL_D_50";
        /// <summary>
        /// TXT_MGR_IMPORT_50 and TxtMgrImportLabel hold the same key string, so editing only one of
        /// them would make the two disagree.
        /// </summary>
        public const string TXT_MGR_IMPORT_50 = "WNV_TXT_MGR_IMPORT_50";
        public const string TxtMgrImportLabel = "WNV_TXT_MGR_IMPORT_50";
        public const string TxtMgrExportLabel = "WNV_TXT_MGR_EXPORT_50";
        public const string TxtMgrCopyLabel = "WNV_TXT_MGR_COPY_50";
        public const string TxtMgrPasteLabel = "WNV_TXT_MGR_PASTE_50";
        public const string TxtMgrFindLabel = "WNV_TXT_MGR_FIND_50";
        public const string TxtMgrDeleteLabel = "WNV_TXT_MGR_DELETE_50";
        public const string TxtMgrDeleteMsgLabel = "WNV_TXT_MGR_DELETE_MSG_50";
        public const string TxtMgrErrMsgDeleteLabel = "WNV_TXT_MGR_ERR_MSG_DELETE_50";
        public const string TxtMgrGroupErrMsgDeleteLabel = "WNV_TXT_MGR_GROUP_ERR_MSG_DELETE_50";
        public const string TxtMgrErrMsgImportFileLabel = "WNV_TXT_MGR_ERR_MSG_IMPORT_FILE_50";
        public const string TxtMgrFileExistMessage = "WNV_TXT_MGR_FILE_EXIST_50";
        public const string TxtMgrImportOpenTitle = "WNV_TXT_MGR_IMPORT_OPEN_TITLE_50";
        public const string TxtMgrInvalidRecordMessage = "WNV_TXT_MGR_INVALID_RECORD_50";
        public const string TxtMgrContextMenuCopyLabel = "WNV_TXT_MGR_CONTEXT_MENU_COPY_50";
        public const string TxtMgrContextMenuPasteLabel = "WNV_TXT_MGR_CONTEXT_MENU_PASTE_50";
        public const string TxtMgrMarkAsDefaultGroup = "WNV_TXT_MGR_MARK_AS_DEFAULT_GROUP_50";
        public const string TxtMgrTextGroupSettings = "WNV_TXT_MGR_TEXT_GROUP_SETTINGS_50";
        public const string CannotCopyTextManagerMessage = "WNV_TXT_MGR_CANNOT_COPY_50";
        public const string SwitchTextGroupDeviceErrorMessage = "WNV_TXT_MGR_SWITCH_TEXT_GROUP_DEVICE_ERROR_50";
        public const string DeviceIsInvalid = "WNV_TXT_MGR_DEVICE_IS_INVALID_50";
        /// <summary>
        /// Unlike its neighbours, this key has no WNV_TXT_MGR_ prefix, and the constant's name is
        /// identical to the key.
        /// </summary>
        public const string REUSE_SCREEN_SCREEN_NAME_TEXT_MANAGER_ERROR_50 = "REUSE_SCREEN_SCREEN_NAME_TEXT_MANAGER_ERROR_50";

        /// <summary>
        /// These keys are for the import error messages, one for each kind of field that can be
        /// rejected, from format and group number through to font style.
        /// </summary>
        public const string ImportFormatErrorMessage = "WNV_TXT_MGR_IMPORT_FORMAT_ERROR_50";
        public const string ImportInvalidFormatErrorMessage = "WNV_TXT_MGR_IMPORT_INVALID_FORMAT_ERROR_50";
        public const string ImportGroupNumberErrorMessage = "WNV_TXT_MGR_IMPORT_GROUP_NUMBER_ERROR_50";
        public const string ImportTextIDErrorMessage = "WNV_TXT_MGR_IMPORT_TEXT_ID_ERROR_50";
        public const string ImportFontNameErrorMessage = "WNV_TXT_MGR_IMPORT_FONT_NAME_ERROR_50";
        public const string ImportTextColorErrorMessage = "WNV_TXT_MGR_IMPORT_TEXT_COLOR_ERROR_50";
        public const string ImportFaceNameErrorMessage = "WNV_TXT_MGR_IMPORT_FACE_NAME_ERROR_50";
        public const string ImportCharSetErrorMessage = "WNV_TXT_MGR_IMPORT_CHARSET_ERROR_50";
        public const string ImportFontSizeErrorMessage = "WNV_TXT_MGR_IMPORT_FONT_SIZE_ERROR_50";
        public const string ImportFontStyleErrorMessage = "WNV_TXT_MGR_IMPORT_FONT_STYLE_ERROR_50";
    }
}
