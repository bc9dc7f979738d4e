namespace TCE.ICore.Data
{
    /// <summary>
    /// Values returned by IDeviceProperty.GetGradual().
    /// </summary>
    public static class GradualStatus
    {
        /// <summary>
        /// Addresses are written in hexadecimal.
        /// </summary>
        public const int Gradual16 = 16;

        /// <summary>
        /// Addresses are written with decimal digits (each digit may be limited further by the
        /// gradual's pattern).
        /// </summary>
        public const int Gradual10 = 10;
    }
}
