/*
 * Defines string constants that name dialog-state entries and a few other preference entries,
 * followed by default value strings for some of them. Every member is a public const string, so
 * there is no shared state and no call order, and callers pass these texts wherever a preference
 * key or fallback value is needed. The string value identifies an entry, not the field name, and
 * several values differ from their identifiers. C# copies const values into each compiled caller,
 * so changing one means rebuilding every assembly that uses it.
 */
namespace WindOINV3.Common.Enums
{
    public static class PreferenceSettingConstants
    {
        public const string PREFERENCES = "PREFERENCES";
        public const string SOUNDSETTINGSDIALOGSTATE = "SOUNDSETTINGSDIALOGSTATE";
        public const string DATALOGDIALOGSTATE = "DATALOGDIALOGSTATE";
        public const string PICTUREMANAGERDIALOGSTATE = "PICTUREMANAGERDIALOGSTATE";
        public const string SNSACCOUNTMANAGERSTATE = "SNSACCOUNTMANAGERSTATE";
        public const string SNSSETTINGSDIALOGSTATE = "SNSSETTINGSDIALOGSTATE";
        public const string EMAILSETTINGSDIALOGSTATE = "EMAILSETTINGSDIALOGSTATE";
        public const string DATACOPYDIALOGSTATE = "DATACOPYDIALOGSTATE";
        // Start : WNV4 Text Manger UI
        public const string TEXTMANAGERDIALOGSTATE = "TEXTMANAGERDIALOGSTATE";
        /// <summary>
        /// This key and the next are not dialog states but single Text Manager table settings.
        /// Their defaults come further down: one colour string and thirty-two numbered widths.
        /// </summary>
        public const string TEXTMANAGERBGCOLOROFTABLE = "TEXTMANAGERBGCOLOROFTABLE";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH = "TEXTMANAGERCOLUMNHEADERWIDTH";
        // End : WNV4 Text Manger UI
        public const string SECURITY_GROUP_SETTINGS_DIALOG_STATE = "SECURITY_GROUP_SETTINGS_DIALOG_STATE";
        /// <summary>
        /// The value drops the underscores that its identifier and the neighbouring security-group
        /// keys keep. Code looking up this entry must use the constant rather than rebuild the text
        /// from the field name.
        /// </summary>
        public const string SCRIPT_DEBUGGER_DIALOG_STATE = "SCRIPTDEBUGGERDIALOGSTATE";
        public const string NEW_SECURITY_GROUP_DIALOG_STATE = "NEW_SECURITY_GROUP_DIALOG_STATE";
        public const string ALARMLOGDIALOGSTATE = "ALARMLOGDIALOGSTATE";
        // Start : WNV4 recipe AddMonitor dialog
        public const string RECIPEDIALOGSTATE = "RECIPEDIALOGSTATE";
        // End : WNV4 recipe AddMonitor dialog
        // CV-3000 Monitory
        public const string SCREENMONITORDIALOGSTATE = "SCREENMONITORDIALOGSTATE";
        public const string CUSTOMERMONITORDIALOGSTATE = "CUSTOMERMONITORDIALOGSTATE";
        public const string BATCHMONITORDIALOGSTATE = "BATCHMONITORDIALOGSTATE";
        public const string HOSTMONITORDIALOGSTATE = "HOSTMONITORDIALOGSTATE";
        // CV-3000 Monitory
        public const string PROTOCOLMANAGERDIALOGSTATE = "PROTOCOLMANAGERDIALOGSTATE";
        public const string COMMANDSETTINGSDIALOGSTATE = "COMMANDSETTINGSDIALOGSTATE";
        // IP ADDRESS SEARCH
        public const string IPADDRESSSEARCHDIALOGSTATE = "SEARCHMICRO/IDIALOGSTATE";
        /// <summary>
        /// This is the only key in this class named for list widths rather than a dialog state or a
        /// Text Manager setting, and no default value for it is defined here.
        /// </summary>
        public const string OBJECT_LIST_WIDTHS = "OBJECT_LIST_WIDTHS";

        //RSCADA-318
        public const string DATALOGDIALOGSTATE_DEFAULT_VALUE = "370,145,0,0";
        /// <summary>
        /// Default for PICTUREMANAGERDIALOGSTATE. Like the Data Log default above, it is four
        /// comma-separated integers held as text, so a consumer must split and parse it. Only the
        /// Data Log, Picture Manager and Text Manager dialog states get defaults in this class.
        /// </summary>
        public const string PICTUREMANAGERDIALOGSTATE_DEFAULT_VALUE = "367,117,0,0";

        // Start : WNV4 Text Manger UI Default Values
        public const string TEXTMANAGERDIALOGSTATE_DEFAULT_VALUE = "0,0,0,0";
        /// <summary>
        /// Default for TEXTMANAGERBGCOLOROFTABLE, held as eight hexadecimal digits in a string
        /// rather than as a colour value, so whatever reads it must convert the text itself.
        /// </summary>
        public const string TEXTMANAGERBGCOLOROFTABLE_DEFAULT_VALUE = "FF808080";
        //Column name header widths
        public const string TEXTMANAGERCOLUMNHEADERWIDTH1_DEFAULT_VALUE = "100";
        /// <summary>
        /// The column-width defaults are numbered 1 to 32, and each is the string "100", while only
        /// one width key exists above. Nothing here ties the count of 32 to any collection, so
        /// adding or removing a column means editing this list by hand.
        /// </summary>
        public const string TEXTMANAGERCOLUMNHEADERWIDTH2_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH3_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH4_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH5_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH6_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH7_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH8_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH9_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH10_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH11_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH12_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH13_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH14_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH15_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH16_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH17_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH18_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH19_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH20_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH21_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH22_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH23_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH24_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH25_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH26_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH27_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH28_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH29_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH30_DEFAULT_VALUE = "100";
        public const string TEXTMANAGERCOLUMNHEADERWIDTH31_DEFAULT_VALUE = "100";
        /// <summary>
        /// This is the last of the 32 width defaults, and no wider column index has a default
        /// constant in this class.
        /// </summary>
        public const string TEXTMANAGERCOLUMNHEADERWIDTH32_DEFAULT_VALUE = "100";

        // End : WNV4 Text Manger UI Default Values
        //WNV4 Email Address dialog
        public const string EMAIL_ADDRESS_DIALOG_STATE = "EMAILADDRESSDIALOGSTATE"; //WNV-2577

        // WNV4-UI - Start: Email Address Book
        public const string EMAIL_ADDRESS_BOOK_DIALOG_STATE = "EMAILADDRESSBOOKDIALOGSTATE";
        // WNV4-UI - End: Email Address Book
        //  [CD#6-3176][CD#6-3395] Start ConProsys server port
        public const string CONPROSYS_SERVER_PORT = "CONPROSYS_SERVER_PORT";
        //  [CD#6-3176][CD#6-3395] End ConProsys server port
        //  [CD#6-3173][CD#6-3395] Start WindO/I Project Data Server port
        public const string WINDOINV4_SERVER_PORT = "WINDOINV4_SERVER_PORT";
        //  [CD#6-3173][CD#6-3395] End WindO/I Project Data Server port
    }
}
