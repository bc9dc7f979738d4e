namespace WindOINV3.CDC
{
    /// <summary>
    /// The OS storage a Linux-series panel runs from, as its system information reports it
    /// (SystemInfoCDC.CurrentOS: 1 the first, RootfsA).
    /// </summary>
    public static class OSStorageType
    {
        public const int RootfsA = 1;
    }
}
