/*
 * Screen type display names and numeric codes; base screens use code 0 and popups use code 1.
 */
namespace WindOINV3.CDC
{
    public static class ScreenType
    {
        public const string INVALID_SCREEN = "Invalid Screen";
        public const string BASE_SCREEN = "Base Screen";
        public const string POPUP_SCREEN = "Popup Screen";
        public const string ALL_SCREEN = "All";

        public const int BASE_SCREEN_TYPE_CODE = 0x0000;
        public const int POPUP_SCREEN_TYPE_CODE = 0x0001;
    }

    /// <summary>
    /// SearchByType
    /// </summary>
    public enum ScreenTypeComBx
    {
        /// <summary>
        /// Here BaseScreen is 1 and PopupScreen is 2, one more than the type codes above, because
        /// All takes 0.
        /// </summary>
        All,
        BaseScreen,
        PopupScreen
    }
}
