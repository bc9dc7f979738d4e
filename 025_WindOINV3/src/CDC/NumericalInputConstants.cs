/*
 * Keypad style identifiers for standard, popup and current-screen input, each written as a
 * WNV_..._50 key string.
 */
namespace WindOINV3.CDC
{
    public static class NumericalInputConstants
    {
        public const string KpdStandard = "WNV_CHAR_INPUT_STANDARD_50";
        public const string KpdPopup = "WNV_CHAR_INPUT_POPUP_50";
        public const string KpdCurrentScreen = "WNV_CHAR_INPUT_CURRENT_SCREEN_50";
    }
}
