namespace WindOINV3.CDC
{
    /// <summary>
    /// FTP Server Constants.
    /// </summary>
    public static class FTPServerConstants
    {
        /// <summary>
        /// Holds a name, not an address. The default address value is DefaultIPAddress.
        /// </summary>
        public const string IPADDRESS = "IPAddress";

        /// <summary>
        /// Host name format.
        /// </summary>
        public const string FORMAT_OF_HOST_NAME = @"^(([a-zA-Z0-9]|[a-zA-Z0-9][a-zA-Z0-9\-]*[a-zA-Z0-9])\.)*([A-Za-z0-9]|[A-Za-z0-9][A-Za-z0-9\-]*[A-Za-z0-9])$";

        /// <summary>
        /// Acceptable String list for host name.
        /// </summary>
        public const string ACCEPT_STRING_OF_HOST_NAME = "[0-9]|[--.]|[A-Z]|[a-z]";

        /// <summary>
        /// Default bit for file transfer (255).
        /// </summary>
        public const int DEFAULT_BIT_FOR_FTP_TRANSFER = 0x00FF;

        /// <summary>
        /// Default setting or SD Memory card.
        /// </summary>
        public const int DEFAULT_EXTERNAL_MEMORY_SDCARD = 0x00;

        /// <summary>
        /// Default setting for USB Memory.
        /// </summary>
        public const int DEFAULT_EXTERNAL_MEMORY_USB = 0x01;

        /// <summary>
        /// Default setting for minutes for FTP server.
        /// </summary>
        public const int DEFAULT_MINUTES_FOR_FTP_SERVER = 15;

        /// <summary>
        /// Default setting for port no.
        /// </summary>
        public const int DEFAULT_PORT_NO_FOR_FTP_SERVER = 21;

        /// <summary>
        /// Paths here use forward slashes, not the Windows backslash.
        /// </summary>
        public const string SLASH = "/";

        /// <summary>
        /// Any text containing DOUBLE_SLASH also contains SLASH, so check for the double form
        /// first.
        /// </summary>
        public const string DOUBLE_SLASH = "//";

        /// <summary>
        /// The prefix has a slash on both sides, so a name appends directly: "/A/" plus "data.csv"
        /// gives "/A/data.csv".
        /// </summary>
        public const string DRIVEA = "/A/";

        /// <summary>
        /// Same three-character form as DRIVEA.
        /// </summary>
        public const string DRIVEB = "/B/";

        /// <summary>
        /// A space before the slash. SPACE_AFTER_SLASH below has the reverse order.
        /// </summary>
        public const string SPACE_BEFORE_SLASH = " /";

        public const string SPACE_AFTER_SLASH = "/ ";

        /// <summary>
        /// Defines max file path size.
        /// </summary>
        public const int MAXLEGTH = 247;

        /// <summary>
        /// Define 15 server max count and start index at zero.
        /// </summary>
        public const int COUNT = 16;

        /// <summary>
        /// Define server no.
        /// </summary>
        public const string DefaultServerName = "FTPServer{0}";

        /// <summary>
        /// Define default ip address.
        /// </summary>
        public const string DefaultIPAddress = "0.0.0.0";

        /// <summary>
        /// Default IpAddress Format.
        /// </summary>
        public const string DefaultIPAddress_Format = "{0}.{1}.{2}.{3}";

        /// <summary>
        /// Null char.
        /// </summary>
        public const char CHAR_ZERO = '\0';

        /// <summary>
        /// Address format.
        /// </summary>
        public const string ADDRESS_FORMAT = "({0})";

        /// <summary>
        /// Address range format.
        /// </summary>
        public const string ADDRESS_RANGE_FORMAT = "({0} - {1})";

        /// <summary>
        /// Char ' '.
        /// </summary>
        public const string SPACE = " ";

        /// <summary>
        /// Address range interval.
        /// </summary>
        public const int ADDRESS_RANGE_INTERVAL = 21;

        /// <summary>
        /// Address interval.
        /// </summary>
        public const int ADDRESS_INTERVAL = 1;

        /// <summary>
        /// Max address count.
        /// </summary>
        public const int MAX_ADDRESS_COUNT = 67;


        }
}
