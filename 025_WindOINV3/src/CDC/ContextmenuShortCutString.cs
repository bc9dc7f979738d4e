/*
 * Holds shortcut label strings, each a plus-joined key combination written as text; as plain
 * constants they bind no key by themselves.
 */
namespace WindOINV3.CDC
{
    public static class ContextmenuShortCutString
    {
        //ShortCut
        public const string CTRL_V = "Ctrl+V";
        public const string CTRL_X = "Ctrl+X";
        public const string CTRL_C = "Ctrl+C";
        public const string CTRL_D = "Ctrl+D";
        public const string CTRL_G = "Ctrl+G";
        public const string SHIFT_CTRL_G = "Shift+Ctrl+G";
        public const string ALT_ENTER = "Alt+Enter";
    }
}
