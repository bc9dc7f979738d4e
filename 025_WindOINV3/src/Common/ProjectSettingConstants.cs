/*
 * Settings constants for a project. ProjectSettingConstants holds Ethernet and serial defaults,
 * driver key numbers, serial key names, limits and layout sizes for user communication grids and
 * lists, and the UpdateMode enum. MQTTConstants holds a single row limit. USBFlashDriveConstants
 * holds screen labels, then section names in capitals, each followed by its lower-case key names.
 * None of these types has behaviour, and other code reads the values by type name.
 */
using System;
using System.Collections.Generic;

namespace WindOINV3.Common
{
    public class ProjectSettingConstants
    {
        #region Ethernet Information.
        /// <summary>
        /// Network Port Number MIN
        /// </summary>
        public const int PORT_NO_MINIMUM = 0;
        /// <summary>
        /// IP Address[Max 3 Digit]
        /// </summary>
        public const string IP_ADDRESS_DEFAULT_VALUE = "0";
        #endregion

        #region External Device
        /// <summary>
        /// Number of Rows
        /// </summary>
        public const int NUMBER_OF_ROWS = 64;
        /// <summary>
        /// A composite format string: string.Format(TO_DEVICE_FORMAT, 5) yields - 5.
        /// </summary>
        public const string TO_DEVICE_FORMAT = "- {0}";
        /// <summary>
        /// The value repeats the identifier, STATION_NO.
        /// </summary>
        public const string STATION_NO = "STATION_NO";
        #endregion
        #region Drivers Key Constants
        /// <summary>
        /// S7 200(PPI) 
        /// </summary>
        public const int DRIVERS_KEY_S7_200_PPI = 23;
        /// <summary>
        /// S7 MPI
        /// </summary>
        public const int DRIVERS_KEY_S7_MPI = 56;
        /// <summary>
        /// Modbus RTU Slave
        /// </summary>
        public const int DRIVERS_KEY_MODBUS_RTU_SLAVE = 72;
        /// <summary>
        /// Modbus RTU Master
        /// </summary>
        public const int DRIVERS_KEY_MODBUS_RTU_MASTER = 28;
        /// <summary>
        /// Modbus TCP Slave
        /// </summary>
        public const int DRIVERS_KEY_MODBUS_TCP_SERVER = 42;
        /// <summary>
        /// MP920 RTU
        /// </summary>
        public const int DRIVERS_KEY_MP920_RTU = 30;
        /// <summary>
        /// Ether Net IP
        /// </summary>
        public const int DRIVERS_KEY_ETHERNET_IP = 49;
        /// <summary>
        /// Driver keys are unordered numbers with gaps, from 2 to 86, so each key must be matched
        /// by value; the two native tag variants of EtherNet/IP are keys separate from 49.
        /// </summary>
        public const int DRIVERS_KEY_ETHERNET_IP_LOGIX_NATIVE_TAG = 61;
        public const int DRIVERS_KEY_ETHERNET_IP_MICRO800_NATIVE_TAG = 86;
        /// <summary>
        /// DM Link 1:1
        /// </summary>
        public const int DRIVERS_KEY_DM_LINK_1_1 = 2;
        /// <summary>
        /// DM Link 1:N
        /// </summary>
        public const int DRIVERS_KEY_DM_LINK_1_N = 3;
        /// <summary>
        /// DM Link Ethernet UDP
        /// </summary>
        public const int DRIVERS_KEY_DM_LINK_ETHERNET_UDP = 74;
        /// <summary>
        /// Text for a device slot that is not in use; comparing against it only matches text with
        /// the same spacing and case.
        /// </summary>
        public const string EXTERNAL_DEVICE_NOT_USE = "Not Use";


        #endregion

        #region Speaker Settings
        /// <summary>
        /// A string, not a number, even though it holds 1.
        /// </summary>
        public const string DEFAULT_SOUND_ID = "1";
        #endregion
        #region Serial Settings
        /// <summary>
        /// These are chars: (int)PORT_1 is 49, not 1, while PORT_1 - '0' gives 1.
        /// </summary>
        public const char PORT_0 = '0';
        public const char PORT_1 = '1';
        public const char PORT_2 = '2';
        /// <summary>
        /// INVALID_STR is INVALID in text form, for comparison with values kept as strings.
        /// </summary>
        public const int INVALID = -1; // -1 is the default value for castor for port,Parity ,stop, bit rate and baud rate,
        public const string INVALID_STR = "-1";
        #endregion
        #region Constants for Serial Info(INI key and Section) and Ethernet info
        /// <summary>
        /// Section name under which the serial keys below are grouped.
        /// </summary>
        public const string SERIAL_INFO = "SERIALINFO";
        #endregion

        #region Constants for Serial Info(INI key and Section)
        /// <summary>
        /// Key names are upper case; PARITY takes one of the three values NONE, ODD or EVEN below.
        /// </summary>
        public const string BIT = "BIT";
        public const int BIT_RATE_7 = 7;
        public const int BIT_RATE_8 = 8;
        public const string BAUD_RATE = "BAUDRATE";
        public const string STOP = "STOP";
        public const string PARITY = "PARITY";
        public const string ER_CONTROL = "ER_CONTROL";
        public const string PARITYBIT_NONE = "NONE";
        public const string PARITYBIT_ODD = "ODD";
        public const string PARITYBIT_EVEN = "EVEN";
        public const string PORT = "PORT";
        
        #endregion
        #region Relaed to a json file
        /// <summary>
        /// The default of 10 lies between the minimum of 1 and the maximum of 100.
        /// </summary>
        public const int EXPANSION_MODULE_EXECUTION_INTERVAL_MAXIMUM = 100;
        public const int EXPANSION_MODULE_EXECUTION_INTERVAL_MINIMUM = 1;
        public const int EXPANSION_MODULE_EXECUTION_INTERVAL_DEFAULT = 10;
        public const int EXPANSION_MODULE_EXECUTION_INTERVAL_DEFAULT_FOR_HG2G5T = 0;

        public const int EXPANSION_SETTINGS_LIST_WIDTH_ADDED = 10;
        public const int EXPANSION_SETTINGS_LIST_HEIGHT = 60;
        /*
         * If the maximum number of slave nodes is reduced, the current flow will malfunction.
         */
        public const int ADDRESS_RANGE_FOR_SLAVE_NO = 31;
        //MILTI_GANG_COMMUNICATION
        public const string USER_COMMUNICATION_COLUMN_NO = "NO";
        /// <summary>
        /// Each column has a name constant and an index constant; PROTOCOL to INCHING_INTERVAL run
        /// from 1 to 4 in declaration order, and NO has only a name. Moving or renaming a column
        /// means keeping both constants in step.
        /// </summary>
        public const string USER_COMMUNICATION_COLUMN_PROTOCOL = "PROTOCOL_NAME";
        public const int USER_COMMUNICATION_COLUMN_PROTOCOL_INDEX = 1;
        public const string USER_COMMUNICATION_COLUMN_RECEIVING_TIMEOUT = "RECEIVING_TIMEOUT";
        public const int USER_COMMUNICATION_COLUMN_RECEIVING_TIMEOUT_INDEX = 2;
        public const string USER_COMMUNICATION_COLUMN_INCHING = "INCHING";
        public const int USER_COMMUNICATION_COLUMN_INCHING_INDEX = 3;
        public const string USER_COMMUNICATION_COLUMN_INCHING_INTERVAL = "INCHING_INTERVAL";
        public const int USER_COMMUNICATION_COLUMN_INCHING_INTERVAL_INDEX = 4;

        /// <summary>
        /// Defaults for the inching interval, 10, and the receiving timeout, 20; no unit is given.
        /// </summary>
        public const int USER_COMMUNICATION_INCHING_INTERVAL_DEFAULT = 10;
        public const int USER_COMMUNICATION_RECEIVING_TIME_OUT_DEFAULT = 20;

        /// <summary>
        /// Grid widths: NO at 40, protocol at 220, receiving at 140 and inching at 130 add up to
        /// 530, and the title row height is 36.
        /// </summary>
        public const int USER_COMMUNICATION_GRID_TITLE_HEIGHT = 36;
        public const int USER_COMMUNICATION_GRID_NO_WIDTH = 40;
        public const int USER_COMMUNICATION_GRID_PROTOCOL_WIDTH = 220;
        public const int USER_COMMUNICATION_GRID_RECEIVING_WIDTH = 140;
        public const int USER_COMMUNICATION_GRID_INCHING_WIDTH = 130;

        /// <summary>
        /// List view widths; the _2 variants are narrower alternatives, 110 against 128 and 90
        /// against 100.
        /// </summary>
        public const int USER_COMMUNICATION_LISTVIEW_NO_WIDTH = 50;
        public const int USER_COMMUNICATION_LISTVIEW_TYPE_WIDTH = 60;
        public const int USER_COMMUNICATION_LISTVIEW_TRIGGER_TYPE_WIDTH = 80;
        public const int USER_COMMUNICATION_LISTVIEW_TRIGGER_CONDITION_WIDTH = 160;
        public const int USER_COMMUNICATION_LISTVIEW_COMPLETE_WIDTH = 128;
        public const int USER_COMMUNICATION_LISTVIEW_COMPLETE_WIDTH_2 = 110;
        public const int USER_COMMUNICATION_LISTVIEW_SiZE_WIDTH = 100;
        public const int USER_COMMUNICATION_LISTVIEW_SiZE_WIDTH_2 = 90;
        public const int USER_COMMUNICATION_LISTVIEW_DATA_WIDTH = 718;
        /// <summary>
        /// Width kept for a list view scroll bar.
        /// </summary>
        public const int LIST_VIEW_SCROLL_WIDTH = 18;
        public const string USER_COMMUNICATION_NA = "NA";
        public const string USER_COMMAND_BUTTON = "UserCommand";
        public const int EXPANSION_SETTINGS_LIST_PLUGIN_MODULE_INDEX = 3;

        public const int EXPANSION_SETTINGS_LIST_MODULE_WIDTH = 255;
        /// <summary>
        /// A regular expression, not literal text. In the verbatim string, the backslash pair and
        /// the doubled quote give a character class of / : ; , * ? \ " &lt; &gt; |, and + matches a
        /// run of them. Regex.IsMatch on a:b with this pattern is true, and Regex.Replace of a::b
        /// with an underscore gives a_b.
        /// </summary>
        public const string PROTOCOL_NAME_INVALID_CHARACTERS = @"[/:;,*?\\""<>|]+";

        public const int USER_COMMUNICATION_MAX_DATA_COUNT = 1500;//Data List count
        public const int USER_COMMUNICATION_MAX_COMMAND_COUNT = 255;//Comnadn List Count
        public const int COMMAND_LIST_SIZE_COLUMN = 7;
        public const string USER_COMMAND_ZERO = "0";
        public const int WIFI_PASSWORD_MINIMUM_SIZE = 8;
        /// <summary>
        /// Copy and DUPLICATE share the value 2, Edit and MODIFY share 1, and the values 5 and 7
        /// have no name. Because values are shared, a switch cannot use both names of a pair, and
        /// ToString on 2 may return either name. Enum.IsDefined returns false for 5 or 7, though a
        /// cast to the enum still compiles.
        /// </summary>
        public enum UpdateMode
        {
            Add = 0, Edit, Copy, Delete, Insert,
            DUPLICATE = Copy,
            INSERTNOUPDATE = 6,
            MODIFY = Edit,
            eUserProtocol = 8
        }
        #endregion


    }
    public class MQTTConstants
    {
        public const int MQTT_MAX_EXTERNAL_DEVICE = 512;       //The number of setting rows
    }
    /// <summary>
    /// The label texts here contain spaces and mixed case, unlike the key names further down, so
    /// the two kinds are not interchangeable.
    /// </summary>
    public class USBFlashDriveConstants
    {
        public const string SDCardConfiguration = "SD Card Configuration";
        public const string GenerateFolder = "Generate folder";
        public const string SDCardGenerateINIFile = "SD Card Generate INI file";

        public const string Action = "Action";
        public const string Enable_1_timeupload = "Enable 1-time upload";
        public const string Autostart = "Auto start";
        public const string Keepoutput = "Keep output";
        public const string ClearDeviceValues = "Clear device values";
        public const string ClearError = "Clear Error";

        public const string PLCProgram = "PLC Program";
        public const string UseSerialNumberAsFilename = "Use serial number as filename";

        public const string Webpage = "Web page";

        /*
		 * Common Settings[Start]
		 */
        public const string COMMON_SETTING = "COMMON_SETTING";
        /// <summary>
        /// The only key in the COMMON_SETTING section above.
        /// </summary>
        public const string loading_direction = "loading_direction";
        /*
		 * Common Settings[End]
		 */

        /*
		 * Program Download[Start]
		 */
        public const string PROGRAM_DOWNLOAD = "PROGRAM_DOWNLOAD";
        /// <summary>
        /// The constant named auto_upload holds the text onetime_upload, so the key in the file
        /// differs from the identifier.
        /// </summary>
        public const string src_file = "src_file";
        public const string auto_upload = "onetime_upload";
        public const string auto_start = "auto_start";
        public const string keep_output = "keep_output";
        public const string clear_data = "clear_data";
        public const string clear_error = "clear_error";
        /*
		 * Program Download[End]
		 */
        /*
		 * program upload[Start]
		 */
        public const string PROGRAM_UPLOAD = "PROGRAM_UPLOAD";
        /// <summary>
        /// Keys of the PROGRAM_UPLOAD section: the destination file and the file name option.
        /// </summary>
        public const string dst_file = "dst_file";
        public const string filename_option = "filename_option";
        /*
		 * program upload[End]
		 */

        /*
		 * Mqtt Basic[Start]
		 */
        public const string MQTT_BROKER = "MQTT_BROKER";
        /// <summary>
        /// Keys of the MQTT_BROKER section.
        /// </summary>
        public const string broker_type = "broker_type";
        public const string hostname = "hostname";
        public const string port_number = "port_number";
        /*
		 * Mqtt Basic[End]
		 */
        /*
		 * Mqtt Azure[Start]
		 */
        public const string MQTT_AZURE = "MQTT_AZURE";
        /// <summary>
        /// Keys of the MQTT_AZURE section; four of them share the dps_ prefix.
        /// </summary>
        public const string connection_string = "connection_string";
        public const string dps_endpoint = "dps_endpoint";
        public const string dps_port_number = "dps_port_number";
        public const string dps_id_scope = "dps_id_scope";
        public const string dps_enrollment_group_symmetric_key = "dps_enrollment_group_symmetric_key";
        /*
		 * Mqtt Azure[End]
		 */
        /*
		 * Mqtt Keep Alive[Start]
		 */
        public const string MQTT_KEEP_ALIVE = "MQTT_KEEP_ALIVE";
        public const string keep_alive = "keep_alive";
        /*
		 * Mqtt Keep Alive[End]
		 */
        /*
		 * Mqtt Client ID[Start]
		 */
        public const string MQTT_CLIENT_ID = "MQTT_CLIENT_ID";
        /// <summary>
        /// client_id_type takes one of the three values obmelio, string or dr.
        /// </summary>
        public const string client_id = "client_id";
        public const string client_id_type = "client_id_type";
        public const string client_id_type_obmelio = "obmelio";
        public const string client_id_type_string = "string";
        public const string client_id_type_dr = "dr";
        public const string client_id_dr = "client_id_dr";
        /*
		 * Mqtt Client ID[End]
		 */
        /*
		 * Mqtt Auth[Start]
		 */
        public const string MQTT_AUTH = "MQTT_AUTH";
        /// <summary>
        /// These are key names; password holds the word password, not a secret.
        /// </summary>
        public const string authentication = "authentication";
        public const string accountname = "accountname";
        public const string password = "password";
        /*
		 * Mqtt Auth[End]
		 */
        /*
		 * Mqtt TLS[Start]
		 */
        public const string MQTT_TLS = "MQTT_TLS";
        public const string use_secure_connection = "use_secure_connection";
        public const string root_certificate = "root_certificate";
        public const string client_certificate = "client_certificate";
        public const string client_private_key = "client_private_key";
        /*
		 * Mqtt TLS[End]
		 */

        /*
		 * Delete_Files [Start]
		 */
        public const string MQTT_DELETE_FILES = "MQTT_DELETE_FILES";
        public const string delete_files = "delete_files";
        public const string format_version = "format_version";
        /// <summary>
        /// File names, not keys: three .der files and one .ini file.
        /// </summary>
        public const string mqtt_root_certificate_der = "mqtt_root_certificate.der";
        public const string mqtt_client_certificate_der = "mqtt_client_certificate.der";
        public const string mqtt_private_key_der = "mqtt_private_key.der";
        public const string mqtt_basic_settings_ini = "mqtt_basic_settings.ini";
        /// <summary>
        /// One backslash and one double quote character; folder + PATH_SEPARATOR +
        /// mqtt_private_key_der gives folder\mqtt_private_key.der.
        /// </summary>
        public const string PATH_SEPARATOR = "\\";
        public const string QUATE_SEPARATOR = "\"";
        /*
		 * Delete_Files [End]
		 */
        /*
		 * MQTTSPARKPLUGB [Start]
		 */
        public const string MQTT_SPARKPLUGB = "MQTT_SPARKPLUGB";
        /// <summary>
        /// group_id and edge_node_id each come with _type and _dr companion keys, following the
        /// same pattern as client_id.
        /// </summary>
        public const string use_primary_host = "use_primary_host";
        public const string primary_host_name = "primary_host_name";
        public const string group_id = "group_id";
        public const string group_id_type = "group_id_type";
        public const string group_id_dr = "group_id_dr";
        public const string edge_node_id = "edge_node_id";
        public const string edge_node_id_type = "edge_node_id_type";
        public const string edge_node_id_dr = "edge_node_id_dr";

        /*
		 * MQTTSPARKPLUGB [End]
		 */
    }
}
