namespace WindOINV3.Common.Enums
{
    // STD-2078 - Start Properties in the Preview section in the status bar
    public static class PreviewConstants
    {
        /// <summary>
        /// Both values are language-text keys, not the text that is displayed.
        /// </summary>
        public const string PREVIEW_CONTEXT_MENU = "WNV_STATUSBAR_CONTEXT_MENU_PREVIEW_50";
        public const string PREVIEW_TOOLTIP = "WNV_STATUSBAR_PREVIEW_TOOLTIP_50";
    }
    // STD-2078 - End Properties in the Preview section in the status bar
}
