namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// The key value is the same text as the member name, including "WNV3".
    /// </summary>
    public static class StatusBarSettingConstants
    {
        /// <summary>
        /// WNV4 status bar layout
        /// </summary>
        public const string WNV3_STATUSBAR_DEFAULT_STATE = "WNV3_STATUSBAR_DEFAULT_STATE";
    }
}
