namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Bit positions of the option and setting bytes of the logging settings.
    /// </summary>
    public static class DeviceBit
    {
        public const int Bit0 = 0;
        public const int Bit1 = 1;
        public const int Bit2 = 2;
        public const int Bit6 = 6;
    }
}
