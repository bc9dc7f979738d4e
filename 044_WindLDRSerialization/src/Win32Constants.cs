namespace WindLDR.Serialization
{
    /// <summary>
    /// Win32 error codes that LadderSerialiser compares with Marshal.GetLastWin32Error.
    /// </summary>
    public static class Win32Constants
    {
        public const int ERROR_DISK_FULL = 112;
    }
}
