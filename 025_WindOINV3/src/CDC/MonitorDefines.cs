namespace WindOINV3.CDC
{
    /// <summary>
    /// Constant names and their text differ in places. CUSTOM_MONITOR is "CUSTOMER_MONITOR",
    /// EXTERNAL_DEVICE_MONITOR is "HOST_MONITOR" and MONITOR_ENABLE is "DEBUGGER". Search by the
    /// text when tracing where a value is read.
    /// </summary>
    public static class MonitorDefines
    {

        //!< <summary>define SCREEN MONITOR name</summary>
        public const string SCREEN_MONITOR = "SCREEN_MONITOR";

        //!< <summary>define CUSTOM monitor name</summary>
        public const string CUSTOM_MONITOR = "CUSTOMER_MONITOR";

        //!< <summary>define BATCH monitor name</summary>
        public const string BATCH_MONITOR = "BATCH_MONITOR";

        //!< <summary>define SCRIPT monitor name</summary>
        public const string SCRIPT_DEBUG_MONITOR = "SCRIPT_DEBUG_MONITOR";

        //!< <summary>define HOST monitor name</summary>
        public const string EXTERNAL_DEVICE_MONITOR = "HOST_MONITOR";

        //!< <summary>define hexadecimal check value</summary>
        public const string MONITOR_HEXADECIMAL_VISIBLE = "HEXADECIMAL_VISIBLE";

        //!< <summary>define binary check value</summary>
        public const string MONITOR_BINARY_VISIBLE = "BINARY_VISIBLE";

        //!< <summary>define Comment check value</summary>
        public const string MONITOR_COMMENT_VISIBLE = "COMMENT_VISIBLE";

        //!< <summary>define monitor enable check value</summary>
        public const string MONITOR_ENABLE = "DEBUGGER";

        //!< <summary>define screen monitor enable check value</summary>
        public const string SCREEN_ENABLE = "SCREEN_ENABLE";

        //!< <summary>define OBjectlist monitor enable check value</summary>
        public const string OBJECT_LIST_ENABLE = "OBJECT_LIST_ENABLE";

        //!< <summary>define custom monitor enable check value</summary>
        public const string CUSTOM_ENABLE = "CUSTOM_ENABLE";

        //!< <summary>define batch monitor enable check value</summary>
        public const string BATCH_ENABLE = "BATCH_ENABLE";

        //!< <summary>define hosts monitor enable check value</summary>
        public const string HOSTS_ENABLE = "HOSTS_ENABLE";

        //!< <summary>define debugger value</summary>
        public const string DEBUGGER_ENABLE = "1";
        /// <summary>
        /// The flag values are the strings "1" and "0", not numbers, so compare them as text.
        /// </summary>
        public const string DEBUGGER_DISABLE = "0";
        /// <summary>
        /// Unlike the two flags above, this constant and the next hold their own names as text.
        /// </summary>
        public const string DEBUGGER_DO_NOT_SHOW_ERROR_FOR_ABTAG = "DO_NOT_SHOW_ERROR_FOR_ABTAG";
        public const string DEBUGGER_DO_NOT_SHOW_ERROR_FOR_ABMICRO800TAG = "DO_NOT_SHOW_ERROR_FOR_ABMICRO800TAG";
    }
}
