using System;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// This class contains constants that are used to identify different communication controllers
    /// </summary>
    public class CommunicationConstants
    {
        //Constants of SF.
        public const byte DLE = 0x10;
        /// <summary>
        /// STX, ETX, EOT, NAK, ACK, ENQ and CR hold their standard ASCII control-code values, so
        /// frames built with them match what a plain ASCII line monitor shows.
        /// </summary>
        public const byte STX = 0x02;
        public const byte ETX = 0x03;
        public const byte EOT = 0x04;
        public const byte RSV = 0x00;
        public const byte PFV = 0x01;
        public const byte NAK = 0x15;
        public const byte ACK = 0x06;
        public const byte ENQ = 0x05;
        public const byte CR = 0x0D;
        /// <summary>
        /// ORDER_H and ORDER_L are the same character, so a frame that sends both carries 'F'
        /// twice; they differ only in name.
        /// </summary>
        public const byte ORDER_H = (byte)'F';
        public const byte ORDER_L = (byte)'F';
        /// <summary>
        /// FRM_NET, FRM_DEV and DST_NET are all zero and only SRC_NET is one, so code that needs to
        /// tell source from destination should not compare these values.
        /// </summary>
        public const byte FRM_NET = 0x00;
        public const byte FRM_DEV = 0x00;
        public const byte SRC_NET = 0x01;
        public const byte DST_NET = 0x00;
        /// <summary>
        /// Size in bytes of the packet header; with a zero footer, a payload of n bytes takes n +
        /// 18 bytes on the wire.
        /// </summary>
        public const int NV3PACKET_HEADER = 18;
        public const int NV3PACKET_FOOTER = 0;

        //Command TimeOut time Constants
        public const int MONITOR_TIME_CMD_AA = 10000;
        public const int MONITOR_TIME_CMD_AG = 10000;
        public const int MONITOR_TIME_CMD_AI = 2000;
        /// <summary>
        /// The BA and FD commands each have two timeouts chosen by target family, and the HGxG
        /// value is twice the HGxJ value.
        /// </summary>
        public const int MONITOR_TIME_CMD_BA_HGxG = 360000;
        public const int MONITOR_TIME_CMD_BA_HGxJ = 180000;
        public const int MONITOR_TIME_CMD_EG = 180000;
        public const int MONITOR_TIME_CMD_EH = 30000;
        public const int MONITOR_TIME_CMD_FA1 = 120000;
        public const int MONITOR_TIME_CMD_FA2 = 60000;
        public const int MONITOR_TIME_CMD_FC = 10000;
        public const int MONITOR_TIME_CMD_FD_HGxG = 360000;
        public const int MONITOR_TIME_CMD_FD_HGxJ = 180000;
        public const int MONITOR_TIME_CMD_FE = 30000;

        public const int MONITOR_TIME_CMD_AB = 4000;
        public const int MONITOR_TIME_CMD_AD = 2000;
        public const int MONITOR_TIME_CMD_GA = 60000;
        public const int MONITOR_TIME_CMD_GG = 180000;
        public const int MONITOR_TIME_CMD_GH = 30000;
        public const int MONITOR_TIME_CMD_FI = 180000;
        public const int MONITOR_TIME_CMD_GK = 60000;
        public const int MONITOR_TIME_CMD_GL = 30000;
        public const int MONITOR_TIME_CMD_GP = 30000;
        public const int MONITOR_TIME_CMD_GM = 30000;
        public const int MONITOR_TIME_CMD_GO = 30000;
        public const int MONITOR_TIME_CMD_AO = 2000;
        public const int MONITOR_TIME_CMD_GB = 60000;
        public const int MONITOR_TIME_CMD_GE = 30000;
        public const int MONITOR_TIME_CMD_EE = 30000;
        public const int MONITOR_TIME_CMD_CN = 30000;  // Set Timer
        public const int MONITOR_TIME_CMD_CL = 30000;  // Set Timer
        public const int MONITOR_TIME_COMMON = 2000;
        public const int MONITOR_TIME_CMD_LB = 40000;
        /// <summary>
        /// 1800000 ms is 30 minutes, used for the OS transfer, against 60000 ms (1 minute) for a
        /// project transfer.
        /// </summary>
        public const int MONITOR_TIME_CMD_LC_OS = 1800000;
        public const int MONITOR_TIME_CMD_LC_PROJECT = 60000;
        /// <summary>
        /// FT2J project transfers get three times the normal project timeout, 180000 ms against
        /// 60000 ms.
        /// </summary>
        public const int MONITOR_TIME_CMD_LC_PROJECT_FT2J = 180000;

        // (ExpMod) Target update when expansion module is connected
        public const int MONITOR_TIME_CMD_LD = 20000;
        public const int MONITOR_TIME_CMD_LE = 1800000;
        /// <summary>
        /// Time in milliseconds allowed for the OS restart, 17 seconds, which is longer than the
        /// 5-second LF and LG timeouts below.
        /// </summary>
        public const int LINUX_OS_RESTART_TIME = 17000;
        public const int MONITOR_TIME_CMD_LF = 5000;  //HG OS 5G At MICO1.10 release has reduced the time for OS restart to 5 second.
        public const int MONITOR_TIME_CMD_LG = 5000;

        //Command interval time Constants
        public const int RECONNECT_INTERVAL_ETHERNET = 5000;
        public const int RECONNECT_INTERVAL_USB = 2000;

        //Command Wait before reconnect time Constants
        public const int INITIAL_WAIT_RECONNECT = 4000;

        //Command TimeOut Retry reconnect
        public const int TIMEOUT_RECOONECT = 10000;
        /// <summary>
        /// This constant is spelled correctly, while the one above is spelled TIMEOUT_RECOONECT;
        /// use those spellings as they stand.
        /// </summary>
        public const int TIMEOUT_RECONNECT_OS = 30000;   

        //Common Constants
        public const int HG_COMMON_BLOCK_TRANSFER_SIZE_1024 = 1024;
        public const int HG_COMMON_BLOCK_TRANSFER_SIZE_2048 = 2048;
        /// <summary>
        /// Number of retries for ordinary commands; a value of zero, as in NO_RETRY, means a single
        /// attempt.
        /// </summary>
        public const int RETRY_COMMON = 3;
        /// <summary>
        /// A zero monitor time, wait or retry count marks that step as unused; callers should test
        /// for zero and not treat it as an instant timeout.
        /// </summary>
        public const int NO_MONITOR_TIME = 0;
        public const int NO_WAIT = 0;
        public const int NO_RETRY = 0;

        //Common OS version Constants
        public const int START_OF_PRJ_VER_INFO = 20;
        public const int END_OF_PRJ_VER_INFO = 28;

        //Constants
        public const int STX_TYPE_DCE_FRAME_BYTECOUNT = 3;
        /// <summary>
        /// Byte counts for the parts of an STX-type frame; error frames carry a 3-byte footer and
        /// valid frames a 4-byte one, so the footer length depends on the frame type.
        /// </summary>
        public const int STX_TYPE_FRAME_HEADER_BYTECOUNT = 5;
        public const int STX_TYPE_ERROR_FRAME_FOOTER_BYTECOUNT = 3;
        public const int STX_TYPE_VALID_FRAME_FOOTER_BYTECOUNT = 4;
        /// <summary>
        /// Font bit positions are numbered 0 to 17 and then 19 to 23; bit 18 has no name.
        /// </summary>
        public const int FONT_BIT_TAIWANESE = 0;
        public const int FONT_BIT_KOREAN = 1;
        public const int FONT_BIT_CHINESE = 2;
        public const int FONT_BIT_JAPANESE_STANDARD_2 = 3;
        public const int FONT_BIT_JAPANESE_STANDARD_1 = 4;
        public const int FONT_BIT_EUROPE_16_32 = 5;
        public const int FONT_BIT_EUROPE_24_48 = 6;
        public const int FONT_BIT_EUROPE_32_64 = 7;
        public const int FONT_BIT_CENTRAL_EUROPE_8_8 = 8;
        public const int FONT_BIT_CENTRAL_EUROPE_8_16 = 9;
        public const int FONT_BIT_BALTIC_8_8 = 10;
        public const int FONT_BIT_BALTIC_8_16 = 11;
        public const int FONT_BIT_CYRILLIC_8_8 = 12;
        public const int FONT_BIT_CYRILLIC_8_16 = 13;
        public const int FONT_BIT_DEFAULT_JAPANESE = 14;
        public const int FONT_BIT_STROKE = 15;
        public const int FONT_BIT_OUTLINE = 16;
        public const int FONT_BIT_7_SEGMENT = 17;
        public const int FONT_BIT_19_DIC_B01 = 19;
        public const int FONT_BIT_20_DIC_T01 = 20;
        public const int FONT_BIT_21_DIC_F01 = 21;
        public const int FONT_BIT_22_DIC_R01 = 22;
        public const int FONT_BIT_23_DIC_C01 = 23;
        /// <summary>
        /// Size of the font dictionary in bytes, about 1.4 MB.
        /// </summary>
        public const int FONT_DICTIONARY_SIZE = 1468006;


        // Flag for changing mode of the CommunicationManager between SYSTEM,RUNNING and DEBUG mode
        //Running Mode
        public const int RUNNING_MODE = 1;
        //Not supported in NV2, NV3
        public const int SYSTEM_MODE = 2;
        //Not supported in NV2, NV3
        public const int DEBUG_MODE = 3;
        //Not supported in NV2, NV3
        public const int SIMULATION_MODE = 4;
        //For Protocol Monitor
        public const int PROTOCOL_MONITOR_MODE = 5;
        //Data Transmission(Used for CF Card Utility Tool)
        public const int DATA_TRANSMISSION_MODE = 6;
        //System Transmission(Used for CF Card Utility Tool)
        public const int SYSTEM_TRANSMISSION_MODE = 7;

        //File Constants
        public const int _MAX_PATH = 260;
        public const int _MAX_DRIVE = 3;
        public const int _MAX_DIR = 256;
        public const int _MAX_FNAME = 256;
        public const int _MAX_EXT = 256;

        // Flag for data number
        // 1.Data type flag
        public const int LOGGING_DATA = 0x02;
        public const int ALARM_LOG_DATA = 0x03;
        public const int OPERATION_LOG_DATA = 0x04;
        public const int LK_LKR_DATA = 0x05;
        public const int SELECTABLE_INITIALIZATION = 0x06;
        /// <summary>
        /// ALL_DATA is 0xFF and ALL_DATA_EXCEPT_LK_LKR is 0xFE; both sit outside the 0x02 to 0x06
        /// range of the single data types.
        /// </summary>
        public const int ALL_DATA = 0xff;
        public const int ALL_DATA_EXCEPT_LK_LKR = 0xFE;

        // Number of all data for data number
        public const int ALL_DATA_RANGE = 0xFFFF;

        // 2.Data number
        public const int USER_DATA_FOR_DATA_NUMBER = 0x0000;
        public const int LOGGING_DATA_FOR_DATA_NUMBER = 0x0001;
        public const int ALARM_LOG_DATA_FOR_DATA_NUMBER = 0x0002;
        public const int OPERATION_LOG_DATA_FOR_DATA_NUMBER = 0X0003;
        public const int LK_LKR_DATA_FOR_DATA_NUMBER = 0x0004;

        //Constants for Compact Flash
        public const byte CF_FORMAT_DATA = 0xFE;

        public const byte CF_INITIALIZE_ALARMLOG_DATA = 0x01;
        public const byte CF_INITIALIZE_LOGGING_DATA = 0x02;
        public const byte CF_INITIALIZE_RECIPE_DATA = 0x03;
        public const byte CF_INITIALIZE_SCREEN_HARDCOPY_DATA = 0x04;
        public const byte CF_INITIALIZE_PROJECT_DATA = 0x05;
        public const byte CF_INITIALIZE_PICTURE_DATA = 0x06;
        public const byte CF_INITIALIZE_OPERATION_LOG_DATA = 0x08;
        public const byte CF_INITIALIZE_SOUND_DATA = 0x09;
        public const byte CF_INITIALIZE_MPEG_DATA = 0x0B;
        public const byte CF_INITIALIZE_RECORD_DATA = 0x0C;

        /// <summary>
        /// 0x80 is the top bit of a byte and acts as a flag; it does not take the next value in the
        /// sequence.
        /// </summary>
        public const byte CF_INITIALIZE_ANY_DATA = 0x80;	// This flag bit for initialize data 127
        public const byte CF_DOWNLOAD_PROJECT_DATA = 0xFF;

        public const byte CF_INITIALIZE_PLC_LADDER_DATA = 0X0A;  //For HG VR Series
        
        //Flag for DownLoadRunTime       
        public const bool F_DOWNLOAD_RUNTIME = true;       
        public const bool F_ABORT_DOWNLOAD_RUNTIME = false;

        //Flag for Define internal data area
        // Indicates firmware version discrepancy
        public const int F_OI_LINK_COMMUNICATION_ERROR_OCCURED = 0x66;  //102;
        public const int F_AI_COMMAND_SKIPPED = 0x67;                  //103;

        //Flag for Compulsory Administrator Login
        public const int ADMIN_USERPASSWORD_INDEX = 0;
        public const int OPERATOR_USERPASSWORD_INDEX = 1;
        public const int READER_USERPASSWORD_INDEX = 2;
        public const int ADMIN_COMPULSORY = 0;
        public const int OPERATOR_COMPULSORY = 1;
        public const int READER_COMPULSORY = 2;

        //Constant for Port
        public const int RS232PORT = 1;
        public const int USBPORT = 2;
        public const int SOCKETPORT = 3;
        /// <summary>
        /// Ports are numbered from 1, so a value of zero names no port.
        /// </summary>
        public const int DIGISOCKETPORT = 4;    // Port definition for future use
        public const int SIMULATORPORT = 5;

        public const int INVALID_FILE = 0;
        public const int NORMAL_FILE = 1;
        public const int COMPRESS_FILE = 2;

        //Transmit and Receive flag for Controllers
        public const bool TRANSMIT = true;
        public const bool RECEIVE = false;

        //Option for FileTransferFrm
        public const int DOWNLOAD_OPTION_MODIFIED_FILES = 2;
        public const int DOWNLOAD_OPTION_ALL = 3;
        public const int UPLOAD_OPTION_PRJFILES = 4;
        public const int UPLOAD_OPTION_ALL = 5;
        public const int UPLOAD_OPTION_LOGGING_DATA = 6;
        public const int UPLOAD_OPTION_ALARM_LOG_DATA = 7;
        public const int UPLOAD_OPTION_ALL_LOG_DATA = 8;
        public const int UPLOAD_OPTION_PROJECT_DATA = 9;
        public const int UPLOAD_OPTION_PROJECT_DATA_WITH_FONT = 10;
        public const int UPLOAD_OPTION_PROJECT_DATA_WITH_RUNTIME = 11;
        public const int UPLOAD_OPTION_PROJECT_DATA_WITH_FONT_AND_RUNTIME = 12;
        public const int INITIALIZE_OPTION_ALL_DATA = 13;
        public const int INITIALIZE_OPTION_ALARM_DATA = 14;
        public const int INITIALIZE_OPTION_LOGGING_DATA = 15;
        public const int INITIALIZE_OPTION_ALL_LOG_DATA = 16;
        public const int CF_CARD_OPTION_DOWLNOAD_PROJECT_DATA = 17;
        public const int CF_CARD_OPTION_DOWLNOAD_RECIPE_DATA = 18;
        public const int CF_CARD_OPTION_DOWLNOAD_RECIPE_DATA_WHILE_RUNNING = 19;
        public const int CF_CARD_OPTION_UPLOAD = 20;
        public const int CF_CARD_OPTION_INITIALIZE = 21;
        public const int CF_CARD_OPTION_FORMAT = 22;
        public const int TARGETINFORMATION_OPTION = 23;
        public const int UPLOAD_PICTURE_FILES = 24;
        public const int UPLOAD_TEXT_FILES = 25;
        //Option for DeviceMonitor
        public const int READ_DEVICE_DATA = 26;
        public const int WRITE_DEVICE_DATA = 27;
        public const int UPLOAD_OPTION_OPERATION_LOG_DATA = 28;
        public const int INITIALIZE_OPTION_OPERATION_LOG_DATA = 29;
        public const int INITIALIZE_OPTION_LK_LKR_ADDRESS = 30;
        public const int CF_CARD_OPTION_DOWLNOAD_DATA_WHILE_RUNNING = 31;
        public const int MONITOR = 32;
        //Flag for waiting time of NV2 Change Mode
        public const int TIMEOUT_CHANGE_MODE = 200000;   //200 seconds  (OI-Link Monitor Timer Updates)

        //Wait time before reconnection for command AA.
        public const int COMMAND_AA_WAIT_TIME = 10000;

        // 60000 ms  1 minutes //300000 ms  5 minutes (OI-Link Monitor Timer Updates)
        // (Enhancement for OS Change) - After the OS Data tranfer and before OS Downloading we reduce the wait time to 1 miuntes to shutdown the target before power off.
        public const int ETHERNET_WAIT_TIME_UNIT = 60000;

        //WaveFile Header Contents
        public const int WAVFILEPCMFORMAT = 1;//WAVE_FORMAT_PCM
        /// <summary>
        /// 524288 bytes is 512 multiplied by 1024, which is 512 KB.
        /// </summary>
        public const int WAVEFILESIZE = 524288;//512 * 1024;
        public const int SAMPLINGRATE1 = 8;//8kHz
        /// <summary>
        /// The second sampling rate is given in kHz as a double, 44.1, while the first is the
        /// integer 8; callers must convert each one to Hz on its own.
        /// </summary>
        public const double SAMPLINGRATE2 = 44.10;//44.1kHz
        public const int QUANTIZATIONRATE = 16;//16Bit
        public const int SOUNDSOURCEMONAURAL = 1;//Monaural
        public const int SOUNDSOURCESTEREO = 2;//Stereo
        //Memory of Data Sfx
        public const int MAXSOUNDFILBYTES = 120;

        public const int CLOSE_HANDLE_MONITOR_TIME = 3000;
        //CNV3C.SleepForSeconds
        public const int SLEEP_AA = 1000;
        public const int SLEEP_AH = 1000;
        public const int SLEEP_AC = 1000;
        public const int SLEEP_FC = 1000;
        public const int SLEEP_AL = 3000;
        public const int SLEEP_AK = 3000;
        // For fast connection.
        public const int SLEEP_AJ = 100;
        public const int SLEEP_EF = 100;
        public const int SLEEP_FF = 1000;
        public const int SLEEP_GE = 1000;
        public const int SLEEP_CANCEL_PROGRESS = 10000;

        /// <summary>
        /// The baud rates are plain bits-per-second values, so CBR_9600 is 9600.
        /// </summary>
        public const int CBR_110 = 110;
        public const int CBR_300 = 300;
        public const int CBR_600 = 600;
        public const int CBR_1200 = 1200;
        public const int CBR_2400 = 2400;
        public const int CBR_4800 = 4800;
        public const int CBR_9600 = 9600;
        public const int CBR_14400 = 14400;
        public const int CBR_19200 = 19200;
        public const int CBR_38400 = 38400;
        public const int CBR_56000 = 56000;
        public const int CBR_57600 = 57600;
        public const int CBR_115200 = 115200;
        public const int CBR_128000 = 128000;
        public const int CBR_256000 = 256000;
        /// <summary>
        /// Parity and stop-bit codes start at zero; ONESTOPBIT is 0 and ONE5STOPBITS means 1.5 stop
        /// bits.
        /// </summary>
        public const int NOPARITY = 0;
        public const int ODDPARITY = 1;
        public const int EVENPARITY = 2;
        public const int MARKPARITY = 3;
        public const int SPACEPARITY = 4;
        public const int ONESTOPBIT = 0;
        public const int ONE5STOPBITS = 1;
        public const int TWOSTOPBITS = 2;
        /// <summary>
        /// TCP port used for the Ethernet link.
        /// </summary>
        public const int ETHERNET_PORT_NUMBER = 2537;
        public const int MAX_ETHERNET_DEVICES = 64;
        public const int OI_LINK_TYPE_SETTING = 0x0001;
        public const int OI_LINK_SPEED_SETTING = 0x0002;
        public const int OI_LINK_IP_ADDRESS_SETTING = 0x0003;
        public const int OI_LINK_SUBNET_MASK_SETTING = 0x0004;
        public const int OI_LINK_DEFAULT_GATEWAY_SETTING = 0x0005;
        public const int OI_LINK_PORT_NUMBER_SETTING = 0x0006;

        /// <summary>
        /// Dialog result codes; the jump from 2 to 6 leaves 3, 4 and 5 without names.
        /// </summary>
        public const int IDOK = 1;
        public const int IDCANCEL = 2;
        public const int IDYES = 6;
        public const int IDNO = 7;
        public const int IDYESTOALL = 8;

        public const char CHAR_ZERO = '\0';

        // Defines for Error Code of target  
        // Do not modify  
        public const int EXPANSION_MODULE_PARAMETER_ERROR = 0x0002; // Expansion Module Parameter Error	
        public const int DEVICE_INVALID_ERROR = 0x0005;     // Device Setting Invalid Error
        public const int EXPANSION_MODULE_UPLOAD_ERROR = 0x0C;      // Expansion Module Upload Error
        public const int NOT_FOUND_ERROR = 0x11;    // Not Found Error

        //Command Send
        public const string COMMAND_GO = "GO";          //Get CF card inserted state Data    
        public const string COMMAND_GL = "GL";          //Get Available Media Information  
        public const string COMMAND_GK = "GK";          //Set Media for Saving During Operation  
        public const string COMMAND_GM = "GM";          //Upload CF card File
        public const string COMMAND_GP = "GP";          //Write CF card
        public const string COMMAND_GB = "GB";          //Initialize CF card
        public const string COMMAND_AO = "AO";          //Compulsory Administrator Login

        //Flag for Byte count and Hexadecimal
        public const string BYTES_X2 = "{0:X2}";
        public const string BYTES_X3 = "{0:X3}";
        public const string BYTES_X4 = "{0:X4}";
        public const string BYTES_X8 = "{0:X8}";
        public const string BYTES_X16 = "{0:X16}";
        public const string BYTES_X24 = "{0:X24}";
        /// <summary>
        /// This is a printf-style pattern, not a .NET format string, so string.Format leaves it
        /// unchanged.
        /// </summary>
        public const string HEXADECIMAL_NUMBER = "%X";

        //Flag for the max external device count
        public const int MAX_EXTERNAL_DEVICE_COUNT = 256;

        /* Port Name*/
        public const string PORT_NAME_ETHERNET = "Ethernet";
        public const string PORT_NAME_ETHERNET_VIA_WEB_SERVER_UNIT = "EthernetViaWebServerUnit";
        public const string PORT_NAME_USB = "USB";

        // If the user doesn't select the OI Link communication distinguishing bright 
        ///spot, then it should communicate based on ICS.ini file.
        public const string DEFAULT_COMMUNICATE_WITH = "0";

        //fix.Rev02. Unify the expression with TCE_NV3DBMediator.Utility.OIType
        /* OI Types */
        public const string OI_TYPE_HG3G4G = "HG4G/3G";
        public const string OI_TYPE_HG3G4G_MULTIMEDIA = "HG4G/3G(Multimedia)";
        public const string OI_TYPE_HG3G4G_MULTIMEDIA_INI_PATH = "HG3GM";
        public const string OI_TYPE_HG3G4G_INI_PATH = "HG3G";
        public const string OI_TYPE_HG2G5F = "HG2G-5F";
        public const string OI_TYPE_FT1A = "FT1A";
        public const string OI_TYPE_HG2G5T = "HG2G-5T";
        public const string OI_TYPE_HG1G = "HG1G";
        public const string OI_TYPE_HG1G_RZ = "HG1G-RZ";
        public const string OI_TYPE_HG5G4G3GV = "HG5G/4G/3G-V";  // OI_TYPE based on Northbound target types. HG20G/5G/4G Protocol Change/
        public const string OI_TYPE_HG5G4G3GV_PATH = "HG5G4G3G-V";
        public const string OI_TYPE_HG2GV = "HG2G-V";
        //Add new targets HG1P and HG1P RZ
        public const string OI_TYPE_HG1P = "HG1P";
        public const string OI_TYPE_HG1P_RZ = "HG1P-RZ";
        public const string OI_TYPE_HG2J_7U = "HG2J-7U"; // Till MICO 1.7 Release Version
        public const string OI_TYPE_FT2J_7U = "FT2J-7U"; // Supported from MICO 1.8 Release Version
        public const string OI_TYPE_HG1J_4F = "HG1J-4F"; // Supported from MICO 1.10 Release Version
        public const string OI_TYPE_FT1J_4F = "FT1J-4F"; // Supported from MICO 1.10 Release Version

        /* Endian mode */  //fix.Rev02
        public const string ENDIAN_LOWER = "0";
        public const string ENDIAN_UPPER = "1";
        public const string ENDIAN_MICROSMART = "2";

        //End - Port changes
        /* Interface Name*/
        public const string CONF_INTERFACE_NAME_SERIAL1 = "SERIAL1";
        public const string CONF_INTERFACE_NAME_SERIAL2 = "SERIAL2";
        public const string CONF_INTERFACE_NAME_SERIAL3 = "SERIAL3";
        public const string CONF_INTERFACE_NAME_Ethernet = "Ethernet";
        public const string CONF_INTERFACE_NAME_Protocol1 = "Protocol1";
        public const string CONF_INTERFACE_NAME_Protocol2 = "Protocol2";
        public const string CONF_INTERFACE_NAME_Protocol3 = "Protocol3";
        public const string CONF_INTERFACE_NAME_Protocol4 = "Protocol4";
        public const string CONF_INTERFACE_NAME_Protocol5 = "Protocol5";
        public const string CONF_INTERFACE_NAME_Protocol6 = "Protocol6";
        public const string CONF_INTERFACE_NAME_Protocol7 = "Protocol7";
        public const string CONF_INTERFACE_NAME_USB2 = "USB2";
        public const string CONF_INTERFACE_NAME_USB1 = "USB1";

        //EO   cyclic Test 3.4.2.1.2.2.1 [28]
        /* Operations */
        public const string DOWNLOAD = "DOWNLOAD";
        public const string UPLOAD = "UPLOAD";
        public const string TARGETINFO = "TARGETINFO";
        public const string INITIALIZE = "INITIALIZE";
        public const string FORMAT = "FORMAT";
        public const string CFINITIALIZE = "CFINITIALIZE";
        public const string CFDOWNLOAD = "CFDOWNLOAD";
        public const string CFUPLOAD = "CFUPLOAD";

        /* Port Names*/
        public const string ETHERNET = "Ethernet";      
        public const string USB = "USB";    
        public const string SIMULATOR = "SIMULATOR";   

        // Expansion module string
        public const string EXPANSION_MODULE = "EXPANSION MODULE";  //(ExpMod) Target update when expansion module is connected.

        // Runtime file name for ZNV Series(V7.F and Q7.F)
        public const string ZNV_RUNTIME_FILE_NAME = "HG2F.BIN";
        // Screen ID for ZNV series and B Series(V7.F, Q7.F and B7.F)
        public const int SCREEN_ID_V2F = 0x0014;
        public const int SCREEN_ID_Q2F = 0x0016;
        public const int SCREEN_ID_B2F = 0x001D;

        /* HG Printer*/
        // A default screen number.
        public const string DEFAULT_SCREEN_NUMBER = "0001";


        // ID for printer macro file.(DOC XX30)
        //(V6 FT V7 this value is not used. thie value is used v7.3f)
        public const string COD_FILE_ID = "30";

        /// <summary>
        /// TYPE_FILE and TYPE_FOLDER hold the character codes of '0' and '1', which are 48 and 49,
        /// not the numbers 0 and 1.
        /// </summary>
        public const int TYPE_FILE = '0';
        public const int TYPE_FOLDER = '1';
        /* V8 Interchange with Vsion90 to V forever*/
        public const string MODBUS_TCP_SERVER = "Modbus TCP Server";
		public const string MODBUS_RTU_MASTER = "Modbus RTU Master";
        public const string COMMAND_SH = "SH";
        public const byte BCC = 0x00;
        public const byte DUMMY = 0x00;
        public const int PERCENT_FULL = 100;
		
        public const int AO_COMMAND_USER_NAME_RESERVED = 16;
        public const int AO_COMMAND_PASSWORD_LENGTH = 16;

        /* This value is using to judge the call of HG-VR interface or HGxJ interface.*/
        public const double NV2_SYSTEM_VERSION = 4.35;

        public const int HGXG_RUNTIME_DIGIT_BBCC = 4;
        public const int VERSION_DIGIT = 2;
        /// <summary>
        /// With two-digit version parts, major*10000 + minor*100 + revision gives a single integer
        /// to compare; for example version 1.10.3 becomes 11003.
        /// </summary>
        public const int COMPARE_VERSION_CONVERT1 = 10000;
        public const int COMPARE_VERSION_CONVERT2 = 100;

        public const string USE_WIFI_CONNECTION = "1";
    }
}
