/*
 * Grid row heights: a default of 23, taller rows for the text manager and message switching grids,
 * and a step of 16.
 */
namespace WindOINV3.Common
{
    public class GridViewConstant
    {
        public const int GRIDVIEW_DEFAULT_HEIGHT = 23;
        public const int GRIDVIEW_TWICE_HEIGHT_TEXTMANAGER = 32;
        public const int GRIDVIEW_TWICE_HEIGHT_MESSAGESWITCHING = 37;
        public const int GRIDVIEW_INCREASEMENT_HEIGHT_MESSAGESWITCHING = 16;
    }
}
