/*
 * Holds a regex that matches the attribute text of the self-closing dockContainerSearch item in
 * layout text, leaving out "<item " and "/>".
 */
namespace WindOINV3.Common.Enums
{
    public static class SearchConstants
    {
        #region Regex
        public const string SEARCH_WINDOW_ITEM_IN_LAYOUT = @"(?<=<item )((?!>).)*name=\""dockContainerSearch\""((?!>).)*(?=/>)";
        #endregion
    }
}
