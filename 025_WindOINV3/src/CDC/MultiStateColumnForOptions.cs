namespace WindOINV3.CDC
{
    /// <summary>
    /// Multi State Lamp Options State
    /// </summary>
    public enum MultiStateColumnForOptions
    {
        /// <summary>
        /// The column order 0 to 5 differs from MultiStateLampColumn, which adds text columns.
        /// </summary>
        StateColumn = 0x00,
        ImageColumn,
        FgcolorColumn,
        BgcolorColumn,
        PatternColumn,
        FlashColumn,
    }
}
