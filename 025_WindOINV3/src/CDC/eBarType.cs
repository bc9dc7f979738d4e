/*
 * Bar kinds 0 to 4, from E_OBJECT_LIST to E_TOOL_BOX.
 */
namespace WindOINV3.CDC
{
    public enum eBarType
    {
        E_OBJECT_LIST = 0,
        E_PART_LIST,
        E_PROJECT_WINDOW,
        E_SCREEN_LIST,
        E_TOOL_BOX
    }
}
