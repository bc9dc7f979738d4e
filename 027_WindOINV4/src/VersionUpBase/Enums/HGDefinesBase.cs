namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Definitions of common part of HG2G
    /// </summary>
    public static class HGDefinesBase
    {
        /// <summary>
        /// Interface count limits differ by model, so the limit must be chosen per target.
        /// </summary>
        public const int MAX_SELECTABLE_INTERFACE_NV2_484 = 10;
        public const int MAX_SELECTABLE_INTERFACE_HG2G_5T = 14;       //Max 14 I/Fs can be selectable

        public const int MAX_IP_ADDRESSES_FOR_HOST_IF_NETWORK = 32;
        public const int MAX_IP_ADDRESSES_FOR_HOST_IF_NETWORK_NV2_484 = 16;

        public const int MULTI_DROP_SUPPORTED = 2;

        /// <summary>
        /// Protocol1 values are single-bit flags, so several can be combined with bitwise OR; for
        /// example USER_1 plus USER_2 gives 48.
        /// </summary>
        public const int PROTOCOL1_NA = 0;
        public const int PROTOCOL1_HOST_COM1 = 1;       /* Host Communication protocol 1: Host communication*/
        public const int PROTOCOL1_OI_LINK_MASTER = 2;  /* Host Communication protocol 2: 1:N communication and OI-LINK Monitor*/
        public const int PROTOCOL1_OI_LINK_SLAVE = 4;   /* Host Communication protocol 3: 1:N communication and OI-LINK Slave*/
        public const int PROTOCOL1_PRINTER = 8;         /* Host Communication protocol 4: PLC Logging output and Barcode*/
        public const int PROTOCOL1_USER_1 = 16;         /* Host Communication protocol 5: User Communication 1*/
        public const int PROTOCOL1_USER_2 = 32;         /* Host Communication protocol 6: User Communication 2*/
        public const int PROTOCOL1_USER_3 = 64;         /* Host Communication protocol 7: User Communication 3*/
        /// <summary>
        /// The value 128 is skipped, so these flags are not a continuous bit sequence.
        /// </summary>
        public const int PROTOCOL1_EXTEND_HOST = 256;   /* Host Communication protocol 8: Extend Host Communication*/
        public const int PROTOCOL1_HOST_COM2 = 512;     /* Host Communication protocol 9: Host communication (External Device Communication 2) */
        public const int PROTOCOL1_HOST_COM3 = 1024;    /* Host Communication protocol 10:Host communication (External Device Communication 3) */
        public const int PROTOCOL1_HOST_COM4 = 2048;    /* Host Communication protocol 11:Host communication (External Device Communication 4) */

        /// <summary>
        /// Protocol2 values are plain codes, not bit flags, unlike the Protocol1 set.
        /// </summary>
        public const int PROTOCOL2_MAINTENANCE = 0;      /* Protocol 1 is maintenance protocol*/
        public const int PROTOCOL2_NA = 1;               /* Protocol 1 is NA protocol*/

        /* Public Constants - Communication I/F Setting Data */
        public const int INTERFACE_SERIAL_1 = 0;
        /// <summary>
        /// Interface numbers are not in name order: SERIAL_3 is 14, after the Ethernet protocol
        /// entries.
        /// </summary>
        public const int INTERFACE_SERIAL_2 = 1;
        public const int INTERFACE_SERIAL_3 = 14;
        public const int INTERFACE_OI_LINK = 2;
        public const int INTERFACE_ETHERNET = 3;
        public const int INTERFACE_PARALLEL = 4;
        public const int INTERFACE_USB = 5;
        public const int INTERFACE_USB1 = 6;
        public const int INTERFACE_ETHERNET_PROTOCOL1 = 7;
        public const int INTERFACE_ETHERNET_PROTOCOL2 = 8;
        public const int INTERFACE_ETHERNET_PROTOCOL3 = 9;
        public const int INTERFACE_ETHERNET_PROTOCOL4 = 10;
        public const int INTERFACE_ETHERNET_PROTOCOL5 = 11;
        public const int INTERFACE_ETHERNET_PROTOCOL6 = 12;
        public const int INTERFACE_ETHERNET_PROTOCOL7 = 13;

        /* Signal Direction */
        public const int PORT_RS485_422_2WIRE_DS = 1;
        public const int PORT_RS485_422_4WIRE_DS = 2;

        //I/F setting : Protocol selection
        public const int HOST_COMM_PROTOCOL1_INDEX = 1;
        public const int HOST_COMM_PROTOCOL2_INDEX = 2;
        public const int HOST_COMM_PROTOCOL3_INDEX = 3;
        public const int HOST_COMM_PROTOCOL4_INDEX = 4;
        public const int OI_LINK_PROTOCOL_INDEX = 5;
        public const int PRINTER_PROTOCOL_INDEX = 6;
        public const int EXTEND_HOST_COMM_PROTOCOL_INDEX = 7;
        public const int USER_PROTOCOL1_INDEX = 8;
        public const int USER_PROTOCOL2_INDEX = 9;

        public const char LEFT_SQUARE_BRACKET = '[';
        public const char RIGHT_SQUARE_BRACKET = ']';

        public const string OPENBRACKET = "[";
        public const string SEMICOL_DELIMITER = ";";
        public const string COMMA_DELIMITER = ",";
        /// <summary>
        /// Full-width comma, kept next to the ASCII comma so both forms can be handled.
        /// </summary>
        public const string COMMA_DELIMITER_DBC = "，";
        public const string EQUAL_DELIMITER = "=";

        public const string SIF_SECTION_PDDEVICE = "PDDEVICE";
        public const string SIF_SECTION_PLCDEVICE = "PLCDEVICE";
        /// <summary>
        /// Wraps a section name in brackets, so "PDDEVICE" becomes "[PDDEVICE]".
        /// </summary>
        public const string SIF_SECTION_FORMAT = "[{0}]";

        public const string NV4_VERSION = "1.0.0.0";

        public const int READ_TABLE_TERMINATOR_SIZE = 4;

        public const int DEFAULT_COMMAND_WIDTH_AND_HEIGHT = 20;

        public const int DEFAULTPARTTHICKNESS = 1;

        /// <summary>
        /// Matches runs of spaces in a tag name.
        /// </summary>
        public const string TAGNAME_NEED_REMOVE_CHARACTERS_REGEX = "[ ]+";

        /// <summary>
        /// Matches "]" and "[" with optional spaces between, so "a[1] [2]" can become "a[1,2]" with
        /// TAGNAME_REPLACE_CHARACTERS.
        /// </summary>
        public const string TAGNAME_NEED_REPLACE_CHARACTERS_REGEX = "\\][ ]*\\[";

        public const string TAGNAME_REPLACE_CHARACTERS = ",";

        /// <summary>
        /// Index 2 here is a list position, distinct from the interface number INTERFACE_SERIAL_3
        /// which is 14.
        /// </summary>
        public const int INDEX_INTERFACE_SERIAL_3 = 2;
    }
}
