namespace WindOINV3.CDC
{
    /// <summary>
    /// Device type filters that Helper.CheckAndRemoveDeviceAddress takes.
    /// </summary>
    public static class eDeviceGroup
    {
        public const string BIT_R_RW = "BIT_R_RW";
        public const string WORD_RW = "WORD_RW";
        public const string WORD_R_RW = "WORD_R_RW";
    }
}
