namespace WindLDR.DataClasses
{
    /// <summary>
    /// Terminal and index numbers of the rung elements.
    /// </summary>
    public static class NumberConstants
    {
        /// <summary>
        /// The first terminal of a rung element, whose start position is its cell.
        /// </summary>
        public const int TERMINAL_1 = 0;

        public const int INVALID_INDEX = -1;

        public const int INVALID_ID = -1;
    }
}
