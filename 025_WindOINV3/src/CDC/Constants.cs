namespace WindOINV3.CDC
{
    /// <summary>
    /// State of the active application
    /// </summary>
    public enum ApplicationState
    {
        /// <summary>
        /// WinOINV3App is active window
        /// </summary>
        WinOINV3windowSelected,

        /// <summary>
        /// WindLDR(for DT1) is active window
        /// </summary>
        WindLDRWindowSelected,

        /// <summary>
        /// WinOINV3 app state
        /// </summary>
        WindOINV3App,

        /// <summary>
        /// WidLDR(DT1) state
        /// </summary>
        WindLDRFT1AApp,

        /// <summary>
        /// WidLDR state
        /// </summary>
        WidLDRApp,
        /// <summary>
        /// Last member; its value is one more than WidLDRApp because no values are explicit.
        /// </summary>
        WNV3Close,
        CloseProject,
        Closing,
        Design,
        InitiatingWindLDR,
        LogoDisplaying,
        MainForm,
        NONE,
        NoneComponentSelected,
        ProjSettingDialogOpen,
        Screen,
        WLR,
        RibbonResizeAndFileMenu
    }

    /// <summary>
    /// Angle of Ring4
    /// </summary>
    public static class Angle
    {
        /// <summary>
        /// Listed out of numeric order; callers use the names, so the order does not matter.
        /// </summary>
        public const int ANGLE_0 = 0;
        public const int ANGLE_90 = 90;
        public const int ANGLE_180 = 180;
        public const int ANGLE_270 = 270;
        public const int ANGLE_360 = 360;
        public const int ANGLE_140 = 140;
        public const int ANGLE_185 = 185;
    }

    /// <summary>
    /// Numbers named by the serializers of the communication data (driver index, sizes).
    /// </summary>
    public static class Constants
    {
        public const int NUM_0 = 0;
        public const int NUM_01 = 1;
        public const int NUM_03 = 3;
        public const int NUM_4 = 4;
    }

    /// <summary>
    /// Bit positions of the host communication mode byte (mode1N).
    /// </summary>
    public static class CommonConstants
    {
        public const int CONT_COMM = 0;
        public const int SHOW_COMM = 1;
        public const int RETRY_COMM = 2;
        public const int MONITOR_STN_EBL = 3;
    }
}
