namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Constants for INIConfig
    /// </summary>
    public static class INIConfigConstants
    {
        /// <summary>
        /// multi_not_supported
        /// </summary>
        public const int MULTI_DROP_NOT_SUPPORTED = 0;

        /// <summary>
        /// multi_supported
        /// </summary>
        public const int MULTI_DROP_SUPPORTED = 2;

        /// <summary>
        /// protocol_use_hostif
        /// </summary>
        public const int PROTOCOL_NOT_USE_HOSTIF_CODE = 1;

        /// <summary>
        /// user_manufacturer_code
        /// </summary>
        public const int PROTOCOL_NOT_USE_MANUFACTURER_CODE = 29;

        /// <summary>
        /// user_machine_code
        /// </summary>
        public const int PROTOCOL_NOT_USE_MACHINE_CODE = 1;
    }
}
