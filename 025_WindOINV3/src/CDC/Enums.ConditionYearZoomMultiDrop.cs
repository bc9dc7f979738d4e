/*
 * Declares four integer enums used as setting values. Any member without an explicit value takes
 * the previous member's value plus one. Adding a member at the end keeps the existing numbers, but
 * inserting one in the middle shifts every member after it.
 */
namespace WindOINV3.CDC
{
    public enum eWhileNotSatisfyingCondition
    {
        E_NOT_DISPLAY_DATA = 0,     //条件を満たさない時はデータを表示しない
        E_NOT_UPGRADE_DATA = 1,    //条件を満たさない時はデータを更新しない
        E_NOT_SHOW_PART_IMAGE = 2,    //条件を満たさない時はパーツ画像を表示しない
        /// <summary>
        /// Continues from E_NOT_SHOW_PART_IMAGE = 2, so Clear is 3, DISPLAY_BLANK is 4, and so on
        /// up to ERROR_SIGN, which is 15.
        /// </summary>
        Clear,
        DISPLAY_BLANK,
        DISPLAY_PREVIOUS_DATA,
        DISPLAY_ZERO,
        Hide,
        HoldCurrentStatus,
        NotUpdatePartObject,
        OUTPUT_OFF,
        Transparent,
        WNSC_CLEAR,
        NORMAL,
        BLANK_OUT,
        ERROR_SIGN
    }

    public enum eYear
    {
        /// <summary>
        /// The only negative member; YYYY ends at 8.
        /// </summary>
        E_INVALID_YEAR = -1,
        E_DOUBLEFIGURES = 0,
        E_FOURFIGURES = 1,
        SPECIFIED_FORMAT,
        WINDOWS_FORMAT,
        YEAR_NONE,
        YEAR_YEAR__YY,
        YEAR_YEAR__YYYY,
        YY,
        YYYY
    }

    public enum eZoomFactor
    {
        E_ZOOM_100 = 0,
        E_ZOOM_125,
        E_ZOOM_150,
        E_ZOOM_175,
        E_ZOOM_200,
        E_ZOOM_250,
        E_ZOOM_300,
        E_ZOOM_350,
        E_ZOOM_400,
        /// <summary>
        /// Follows E_ZOOM_400 = 8, so zf50 is 9.
        /// </summary>
        zf50
    }

    //db Link
    public enum e_MultiDrop
    {
        E_POINT_TO_POINT = 0,		//!< Point to point
        E_MULTIDROP,				//!< For Mixed mode and Dedicated mode
        E_OILINK,                   //!< For OiLINK
        /// <summary>
        /// The explicit 3 equals the value it would get anyway after E_OILINK = 2.
        /// </summary>
        E_LOCAL_CF = 3,   //Local CF to CF
        /// <summary>
        /// Counting on from 4, e_SingleDrop ends at 19.
        /// </summary>
        DISABLE,
        DUALDROP_CFCARD,
        ETHERNET_SETTING_FILE_FOR_BROADCAST,
        FD,
        FT1ARS485,
        MULTIDROP_CHANNEL_0,
        MULTIDROP_CHANNEL_1,
        MULTI_VARIABLE,
        MemoryLinkCabel,
        MultiDropWithAll,
        NO,
        NOT_USED,
        SINGLE,
        SINGLEDROP,
        eNoMultiDrop,
        e_SingleDrop
    }
}
