/*
 * Holds language-text keys for the zoom context menu and tooltip, with separate keys for the
 * status bar and the ribbon, plus one integer constant.
 */
namespace WindOINV3.Common.Enums
{
    public static class ZoomContants
    {
        public const string ZOOM_CONTEXT_MENU = "WNV_STATUSBAR_CONTEXT_MENU_ZOOM_50"; // STD-2077
        public const string ZOOM_TOOLTIP = "WNV_STATUSBAR_ZOOM_TOOLTIP_50"; // STD-2078

        public const string RIBBON_ZOOM_CONTEXT_MENU = "WNV_RIBBON_ZOOM_50"; // STD-2077
        public const string RIBBON_ZOOM_TOOLTIP = "WNV_RIBBON_ZOOM_TOOLTIP_50"; // STD-2078

        public const int ZOOM_DIGIT_NUMBER = 3;
    }
}
