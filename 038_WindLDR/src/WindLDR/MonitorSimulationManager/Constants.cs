namespace WindLDR.MonitorSimulationManager
{
    /// <summary>
    /// Bit counts and the decimal base used when monitor values are split and shifted.
    /// </summary>
    public static class Constants
    {
        public const int TOTAL_BITS_IN_BYTE = 8;
        public const int TOTAL_BITS_IN_WORD = 16;
        public const int TOTAL_BITS_IN_DOUBLE_WORD = 32;
        public const int TEN = 10;
    }
}
