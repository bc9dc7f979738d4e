namespace WindOINV3.CDC
{
    /// <summary>
    /// Small variants add Small to the normal name, as in BaseScreen and BaseScreenSmall.
    /// Overlapping screens run from 1_1 to 1_5 in the order of the comments beside them.
    /// </summary>
    public static class ScreenDiagramImages
    {
        /// <summary>
        /// Base screen
        /// </summary>
        public const string SCREEN_BASE_NORMAL = "BaseScreen";

        /// <summary>
        /// Base screen small
        /// </summary>
        public const string SCREEN_BASE_SMALL = "BaseScreenSmall";

        /// <summary>
        /// Popup screen
        /// </summary>
        public const string SCREEN_POPUP_NORMAL = "PopupScreen";

        /// <summary>
        /// Popup screen small
        /// </summary>
        public const string SCREEN_POPUP_SMALL = "PopupScreenSmall";

        // Popup Window
        public const string SCREEN_OVERLAP_1_1 = "OverlappingScreen_1_1";

        // Back to previous screen window
        public const string SCREEN_OVERLAP_1_2 = "OverlappingScreen_1_2";

        // Open device monitor window
        public const string SCREEN_OVERLAP_1_3 = "OverlappingScreen_1_3";

        // Password window
        public const string SCREEN_OVERLAP_1_4 = "OverlappingScreen_1_4";

        // Adjust contrast window
        public const string SCREEN_OVERLAP_1_5 = "OverlappingScreen_1_5";
    }
}
