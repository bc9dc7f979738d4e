/*
 * Holds string keys for grid settings, where each value is exactly its constant's name, such as GC
 * = "GC".
 */
namespace WindOINV3.Common.Enums
{
    using System.Resources;

    /// <summary>
    /// Constants for Grid Setting
    /// </summary>
    public static class GridSettingConstants
    {
        public const string GRID = "GRID";
        public const string GC = "GC";
        public const string GS = "GS";
        public const string GRID_STYLE = "GRID_STYLE";
        public const string GRID_TYPE = "GRID_TYPE";
        public const string HORZ_INTERVAL = "HORZ_INTERVAL";
        public const string VERT_INTERVAL = "VERT_INTERVAL";
        public const string SNAP_TO_GRID = "SNAP_TO_GRID";
    }
}
