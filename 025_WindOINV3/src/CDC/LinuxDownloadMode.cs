namespace WindOINV3.CDC
{
    /// <summary>
    /// LINUX Download Mode.
    /// </summary>
    public enum LinuxDownloadMode : short
    {
        /// <summary>
        /// The short base type makes this enum two bytes in size.
        /// </summary>
        Normal = 0,
        Kernel = 1,
        ALL_CLEAR_DOWNLOAD,
        CF,
        OS
    }
}
