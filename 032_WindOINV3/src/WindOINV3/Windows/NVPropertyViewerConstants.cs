namespace WindOINV3.Windows
{
    /// <summary>
    /// Numbers the object list compares row indexes, counts and scroll positions with.
    /// </summary>
    public static class NVPropertyViewerConstants
    {
        public const int INT_ZERO = 0;
        public const int INT_ONE = 1;
        public const int INT_NEG_ONE = -1;
        public const int NEGATIVE_ONE = -1;
    }
}
