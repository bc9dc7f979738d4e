/*
 * Gathers the INI section names, keys, delimiters and fixed codes as compile-time constants in one
 * stateless class, so readers of those files can spell them from a single place; nothing here
 * needs construction or a call order. Because const values are copied into the assemblies that use
 * them at build time, changing a value here reaches another assembly only after that assembly is
 * rebuilt.
 */
namespace WindOINV3.ProjectDB
{
    /// <summary>
    /// Section names, keys and fixed values that OItypeData reads from the panel type's reference,
    /// driver and device table INI files. A key is spelt as its name.
    /// </summary>
    public class Constants
    {
        #region Delimiters
        /// <summary>
        /// Separates the fields of list values, such as the three labels of INVALID_COLOUR and the
        /// positions of an Ethernet parameter value counted by eEtherParam.
        /// </summary>
        public const char DELIMITER_CHARACTER = ',';
        public const char DOT_DELIMITER_CHARACTER = '.';
        public const char SPACE_CHARACTER = ' ';
        /// <summary>
        /// Unlike the char delimiters around it, the tab is held as a one-character string.
        /// </summary>
        public const string TABESCSTRING = "\t";
        /// <summary>
        /// A .NET custom numeric format that pads to at least two digits: 7 formats as "07", 12 as
        /// "12" and 123 still as "123".
        /// </summary>
        public const string NUMFORMAT = "00";
        #endregion

        #region Reference and profile file
        public const string GENERAL = "GENERAL";
        public const string REFERENCEFILE = "REFERENCEFILE";
        public const string COLORFILE = "COLORFILE";
        public const string MODELS = "MODELS";
        public const string MODEL = "MODEL";
        public const string ITEMS = "ITEMS";
        public const string COUNT = "COUNT";
        public const string MANUFACTURERS = "MANUFACTURERS";
        public const string DRIVERS = "DRIVERS";
        public const string CODE = "CODE";
        public const string PDCODE = "PDCODE";
        public const string COLOR = "COLOR";
        public const string COLORKEY = "";
        public const string INTERFACE = "INTERFACE";
        public const string INVALIDOITYPE = "Invalid OI type";
        #endregion

        #region Colours
        public const string WIND_OI_NV4OPTION = "WIND_OI_NV4OPTION";
        /// <summary>
        /// These two repeat the first two labels of INVALID_COLOUR, so renaming a label means
        /// editing both places.
        /// </summary>
        public const string COLOUR_NONE = "NONE";
        public const string COLOUR_TMC = "TMC";
        /// <summary>
        /// The none, text manager and transparent labels, in that order.
        /// </summary>
        public const string INVALID_COLOUR = "NONE,TMC,TRANSPARENT";
        #endregion

        #region Communication interfaces
        public const string SERIAL1 = "SERIAL1";
        public const string SERIAL2 = "SERIAL2";
        public const string SERIAL3 = "SERIAL3";
        public const string ETHERNET = "ETHERNET";
        public const string USB1 = "USB1";
        public const string USB2 = "USB2";
        /// <summary>
        /// Names and key text differ: ProtocolPcLink1 holds "PROTOCOL1", and so on up to
        /// ProtocolPcLink7 with "PROTOCOL7".
        /// </summary>
        public const string ProtocolPcLink1 = "PROTOCOL1";
        public const string ProtocolPcLink2 = "PROTOCOL2";
        public const string ProtocolPcLink3 = "PROTOCOL3";
        public const string ProtocolPcLink4 = "PROTOCOL4";
        public const string ProtocolPcLink5 = "PROTOCOL5";
        public const string ProtocolPcLink6 = "PROTOCOL6";
        public const string ProtocolPcLink7 = "PROTOCOL7";
        #endregion

        #region Driver keys
        public const string NAME = "NAME";
        public const string NOTICE = "NOTICE";
        public const string IFMODE = "IFMODE";
        public const string ENDIAN = "ENDIAN";
        public const string DEVDISPFORMAT = "DEVDISPFORMAT";
        public const string MULTIDROP = "MULTIDROP";
        public const string MACHINECODE = "MACHINECODE";
        public const string HOSTIFCODE = "HOSTIFCODE";
        public const string DRVHOSTIFCODE = "DRVHOSTIFCODE";
        public const string DRVHOSTIFCODEN = "DRVHOSTIFCODEN";
        public const string PCMAKERCODE = "PCMAKERCODE";
        public const string SYSTEMPROGRAM = "SYSTEMPROGRAM";
        public const string WNV_NOT_USE_PROTOCOL_50 = "WNV_NOT_USE_PROTOCOL_50";
        public const byte OMRON_PCMAKER_CODE = 3;
        /// <summary>
        /// All three are byte 0, so a read code equal to 0 matches each of them, and by value alone
        /// they cannot be told apart.
        /// </summary>
        public const byte NOUSEPRTOCOL_PCMAKERCODE = 0;
        public const byte NOUSEPRTOCOL_HOSTIF = 0;
        public const byte NOUSEPRTOCOL_MACHINE = 0;
        #endregion

        #region Device table: serial information
        public const string CLASSNAMESERIALINFO = "SERIALINFO";
        public const string PORT = "PORT";
        public const string SERIAL_BIT = "SERIAL_BIT";
        public const string SERIAL_BAURATE = "SERIAL_BAURATE";
        public const string SERIAL_STOP = "SERIAL_STOP";
        public const string SERIAL_PARITY = "SERIAL_PARITY";
        public const string SERIAL_ER_CONTROL = "SERIAL_ER_CONTROL";
        /// <summary>
        /// PARITY_NONE and COLOUR_NONE hold the same text "NONE", so a bare string comparison
        /// cannot tell a parity from a colour.
        /// </summary>
        public const string PARITY_NONE = "NONE";
        public const string PARITY_ODD = "ODD";
        public const string PARITY_EVEN = "EVEN";
        #endregion

        #region Device table: Ethernet parameters
        /// <summary>
        /// The section holds DEFAULT_IP, DEFAULT_PORT and the numbered parameter keys.
        /// </summary>
        public const string Ether = "ETHER NETWORK";
        public const string Ether_PARAMETER = "PARAMETER";
        public const string DEFAULT_IP = "DEFAULT_IP";
        public const string DEFAULT_PORT = "DEFAULT_PORT";
        /// <summary>
        /// A string, not a bool: a flag compared as text against it matches only when it is exactly
        /// "1", so "true" or " 1" do not.
        /// </summary>
        public const string TRUE = "1";
        /// <summary>
        /// Spelt without an I; with COMBO, CHECKBOX and TEXTBOX these name control kinds that
        /// eEtherParam tells apart, where spin and combo boxes read fields 3 to 6 as RADIX to MAX
        /// and a text box as TEXTFORMAT to MAXLENGTH.
        /// </summary>
        public const string SpinBox = "SPNBOX";
        public const string COMBO = "COMBO";
        public const string CheckBox = "CHECKBOX";
        public const string TEXTBOX = "TEXTBOX";
        public const string TAGFILE = "TAGFILE";
        public const string LABEL = "LABEL";
        public const string DATA = "DATA";
        public const string SELECT = "SELECT";
        public const string NONSELECT = "NONSELECT";
        public const string ON = "ON";
        public const string OFF = "OFF";
        public const string NUMERICALONLY = "NUMERICALONLY";
        public const string ASCII = "ASCII";
        public const string NORMAL = "NORMAL";
        public const string NUMERICALPHABET = "NUMERICALPHABET";
        #endregion

        #region IP address browser file
        public const string IPADDRESSES = "IPADDRESSES";
        /// <summary>
        /// The key text contains spaces though the constant name has none, so the file must spell
        /// it with those spaces.
        /// </summary>
        public const string MAINTENANCEIPADDRESS = "MAINTENANCE IP ADDRESS";
        #endregion

        #region TCE configuration
        public const string UNIT = "UNIT";
        #endregion
    }
}
