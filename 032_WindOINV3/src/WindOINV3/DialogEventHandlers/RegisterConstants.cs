namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Screen number ranges the key button handler names. With the customize password input
    /// screen in use, a popup screen number may go up to that screen's number (3026, the first
    /// customized password keypad screen; see SecuritySettings.CUSTOMIZE_PASSWORD_KEYPAD_MIN).
    /// </summary>
    public static class RegisterConstants
    {
        public static class VirtualScreenRange
        {
            public const int WNV_MAX_USE_CUSTOMIZE_PASSWORD_INPUT_SCREEN = SecuritySettings.CUSTOMIZE_PASSWORD_KEYPAD_MIN;
        }
    }
}
