namespace Common.Defines
{
    /// <summary>
    /// Filter mode in tag name edit window.
    /// </summary>
    public enum FilterMode
    {
        /// <summary>
        /// All tags are displayed.
        /// </summary>
        ALL,

        /// <summary>
        /// Only used tags are displayed.
        /// </summary>
        UsedOnly,

        /// <summary>
        /// Only not used tags are displayed.
        /// </summary>
        NotUsedOnly
    }
}
