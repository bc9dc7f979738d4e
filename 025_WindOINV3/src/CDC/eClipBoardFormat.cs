/*
 * Formats -1 to 2, with STANDARD_PARTS at 2.
 */
namespace WindOINV3.CDC
{
    public enum eClipBoardFormat
    {
        E_INVALID_CLIPBOARD_FORMAT = -1,
        E_CLIPBOARD_TAB_TO_SCREEN,
        E_CLIPBOARD_SCREEN_TO_SCREEN,
        STANDARD_PARTS
    }
}
