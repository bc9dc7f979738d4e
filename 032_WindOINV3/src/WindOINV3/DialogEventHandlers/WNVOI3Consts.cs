namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Numeric constants the data log settings handler names (data numbers are one-based; ten data
    /// settings make one row of the web page's list).
    /// </summary>
    public static class WNVOI3Consts
    {
        public const int ZERO = 0;
        public const int ONE = 1;
        public const int TEN = 10;
    }
}
