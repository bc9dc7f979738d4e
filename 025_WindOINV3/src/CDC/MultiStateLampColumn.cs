/*
 * Column indexes 0 to 10 for a multi-state lamp table, in display order.
 */
namespace WindOINV3.CDC
{
    /// <summary>
    /// Multi State Lamp Column.
    /// </summary>
    public enum MultiStateLampColumn
    {
        MULTISTATELAMP_STATE = 0,
        MULTISTATELAMP_IMAGE,
        MULTISTATELAMP_TEXT,
        MULTISTATELAMP_FG_COLOR,
        MULTISTATELAMP_BG_COLOR,
        MULTISTATELAMP_PATTERN,
        MULTISTATELAMP_TEXT_COLOR,
        MULTISTATELAMP_FLASH,
        MULTISTATELAMP_WINDOWS_FONT,
        MULTISTATELAMP_SPACE_BETWEEN_LINES,
        MULTISTATELAMP_CHARACTER_PITCH,
        /// <summary>
        /// Its value is 11, which equals the number of columns before it, so it can serve as a
        /// count or loop bound.
        /// </summary>
        MULTISTATELAMP_MAX_VALUE
    }
}
