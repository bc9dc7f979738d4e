namespace WindOINV3.CDC
{
    /// <summary>
    /// Each value is WNV_SCREEN_DIAGRAM_, then the constant name, then _50. For example,
    /// TOOLBAR_ALL gives WNV_SCREEN_DIAGRAM_TOOLBAR_ALL_50. Only SCREEN_DIAGRAM_TITLE differs,
    /// giving WNV_SCREEN_DIAGRAM_TITLE_50 without repeating the prefix. The summary above each
    /// constant shows the wording it stands for. In that wording, a letter after &amp; is the
    /// Windows Forms access key, as S in Open Screens(&amp;S). The context menu entries use S, P,
    /// H, D, T and V, so a new entry in that menu needs a letter not yet taken.
    /// </summary>
    public static class ScreenDiagramStringConstants
    {
        /// <summary>
        /// Screen Diagram
        /// </summary>
        public const string SCREEN_DIAGRAM_TITLE = "WNV_SCREEN_DIAGRAM_TITLE_50";

        /// <summary>
        /// All 
        /// </summary>
        public const string TOOLBAR_ALL = "WNV_SCREEN_DIAGRAM_TOOLBAR_ALL_50";

        /// <summary>
        /// Previous Screens:
        /// </summary>
        public const string TOOLBAR_PREVIOUS_SCREENS = "WNV_SCREEN_DIAGRAM_TOOLBAR_PREVIOUS_SCREENS_50";

        /// <summary>
        /// Next Screens:
        /// </summary>
        public const string TOOLBAR_NEXT_SCREENS = "WNV_SCREEN_DIAGRAM_TOOLBAR_NEXT_SCREENS_50";

        /// <summary>
        /// Popup Screens:
        /// </summary>
        public const string TOOLBAR_POPUP_SCREENS = "WNV_SCREEN_DIAGRAM_TOOLBAR_POPUP_SCREENS_50";

        /// <summary>
        /// Overlapping Screens:
        /// </summary>
        public const string TOOLBAR_OVERLAPPING_SCREENS = "WNV_SCREEN_DIAGRAM_TOOLBAR_OVERLAPPING_SCREENS_50";

        /// <summary>
        /// Screen  
        /// </summary>
        public const string TOOLBAR_TITILE = "WNV_SCREEN_DIAGRAM_TOOLBAR_TITILE_50";
       
        /// <summary>
        /// Open Screens(&S)...
        /// </summary>
        public const string CONTEXT_MENU_OPEN_SCREENS = "WNV_SCREEN_DIAGRAM_CONTEXT_MENU_OPEN_SCREENS_50";

         /// <summary>
        /// Properties(&P)
        /// </summary>
        public const string CONTEXT_MENU_PROPERTIES = "WNV_SCREEN_DIAGRAM_CONTEXT_MENU_PROPERTIES_50";

         /// <summary>
        /// Change Security Group Settings(&H)...
        /// </summary>
        public const string CONTEXT_MENU_CHANGE_SECURITY_GROUP = "WNV_SCREEN_DIAGRAM_CONTEXT_MENU_CHANGE_SECURITY_GROUP_50";

         /// <summary>
        /// Change Device Settings(&D)...
        /// </summary>
        public const string CONTEXT_MENU_CHANGE_DEVICE_SETTINGS = "WNV_SCREEN_DIAGRAM_CONTEXT_MENU_CHANGE_DEVICE_SETTINGS_50";

         /// <summary>
        /// Change Text Settings(&T)...
        /// </summary>;
        public const string CONTEXT_MENU_CHANGE_TEXT_SETTINGS = "WNV_SCREEN_DIAGRAM_CONTEXT_MENU_CHANGE_TEXT_SETTINGS_50";

         /// <summary>
        /// Change View Settings(&V)...
        /// </summary>
        public const string CONTEXT_MENU_CHANGE_VIEW_SETTINGS = "WNV_SCREEN_DIAGRAM_CONTEXT_MENU_CHANGE_VIEW_SETTINGS_50";

        /// <summary>
        /// Export
        /// </summary>
        public const string CONTEXT_MENU_SUBITEM_EXPORT = "WNV_SCREEN_DIAGRAM_CONTEXT_MENU_SUBITEM_EXPORT_50";

        /// <summary>
        /// Import
        /// </summary>
        public const string CONTEXT_MENU_SUBITEM_IMPORT = "WNV_SCREEN_DIAGRAM_CONTEXT_MENU_SUBITEM_IMPORT_50";

        /// <summary>
        /// Back to previous screen
        /// </summary>
        public const string TITLE_BACK_TO_PREVIOUS_SCREEN = "WNV_SCREEN_DIAGRAM_TITLE_BACK_TO_PREVIOUS_SCREEN_50";

        /// <summary>
        /// Open device monitor screen
        /// </summary>
        public const string TITLE_OPEN_DEVICE_MONITOR_SCREEN = "WNV_SCREEN_DIAGRAM_TITLE_OPEN_DEVICE_MONITOR_SCREEN_50";

        /// <summary>
        /// Open password screen
        /// </summary>
        public const string TITLE_OPEN_PASSWORD_SCREEN = "WNV_SCREEN_DIAGRAM_TITLE_OPEN_PASSWORD_SCREEN_50";

        /// <summary>
        /// Open adjust contrast screen
        /// </summary>
        public const string TITLE_OPEN_ADJUST_CONTRAST_SCREEN = "WNV_SCREEN_DIAGRAM_TITLE_OPEN_ADJUST_CONTRAST_SCREEN_50";

        /// <summary>
        /// Switch to system menu screen
        /// </summary>
        public const string TITLE_SWITCH_TO_SYSTEM_MENU_SCREEN = "WNV_SCREEN_DIAGRAM_TITLE_SWITCH_TO_SYSTEM_MENU_SCREEN_50";

        /// <summary>
        /// Define title for messagebox.
        /// </summary>
        public const string MESSAGE_BOX_TITLE = "WNV_SCREEN_DIAGRAM_MESSAGE_BOX_TITLE_50";

        /// <summary>
        /// Define content for messagebox.
        /// </summary>
        public const string MESSAGE_BOX_CONTENT = "WNV_SCREEN_DIAGRAM_MESSAGE_BOX_CONTENT_50";

        /// <summary>
        /// The message for numerical keypad.
        /// </summary>
        public const string NUMERICAL_KEYPAD = "WNV_SCREEN_DIAGRAM_NUMERICAL_KEYPAD_50";

        /// <summary>
        /// The message for character keypad.
        /// </summary>
        public const string CHARACTER_KEYPAD = "WNV_SCREEN_DIAGRAM_CHARACTER_KEYPAD_50";
    }
}
