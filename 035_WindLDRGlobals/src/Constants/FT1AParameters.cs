namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// WindLDR general constants
    /// </summary>
    public class FT1AParameters
    {
        /// <summary>
        /// FT1A function area max size in byte
        /// </summary>
        public const int FunctionAreaSettingMaxSizeInByte = 320;

        /// <summary>
        /// FT1A timer setting table max size in byte for X12
        /// </summary>
        public const int TimerSettingTableMaxSizeInByteForX12 = 200;

        /// <summary>
        /// FT1A timer setting table max size in byte for Expansion
        /// </summary>
        public const int TimerSettingTableMaxSizeInByteForOther = 400;

        /// <summary>
        /// FT1A counter setting table max size in byte for X12
        /// </summary>
        public const int CounterSettingTableMaxSizeInByteForX12 = 200;

        /// <summary>
        /// FT1A counter setting table max size in byte for Expansion
        /// </summary>
        public const int CounterSettingTableMaxSizeInByteForOther = 400;

        /// <summary>
        /// FT1A label address table max size in byte
        /// </summary>
        public const int LabelAddressTableMaxSizeInByte = 512;

        /// <summary>
        /// FT1A ladder program max size in byte for X12
        /// </summary>
        public const int LadderProgramMaxSizeInByteForX12 = 12000;

        /// <summary>
        /// FT1A ladder program max size in byte for Expansion
        /// </summary>
        public const int LadderProgramMaxSizeInByteForOther = 47400;

        /// <summary>
        /// FT1A header area size
        /// </summary>
        public const int HeaderAreaSize = 48;

        /// <summary>
        /// Code File Max Size In Byte X12
        /// </summary>
        public const int CodeFileMaxSizeInByteForX12 = 13280;

        /// <summary>
        /// Code File Max Size In Byte Other
        /// </summary>
        public const int CodeFileMaxSizeInByteForOther = 49080;

        /// <summary>
        /// FT1A Header Area size in FBD LDR
        /// </summary>
        public const int HeaderAreaSizeFBD = 48;

        /// <summary>
        /// FT1A Function Area Setting In Max Size In Byte.
        /// </summary>
        public const int FunctionAreaSettingMaxSizeInByteFBD = 320;

        /// <summary>
        /// FT1A Timer Setting Table Max Size In Byte for Other models FBD.
        /// </summary>
        public const int TimerSettingTableMaxSizeInByteForOtherFBD = 400;

        /// <summary>
        /// FT1A Counter Setting Table Max Size In Byte for Other models FBD.
        /// </summary>
        public const int CounterSettingTableMaxSizeInByteForOtherFBD = 400;

        /// <summary>
        /// FT1A Analog Input Settings Max Size In Byte FBD.
        /// </summary>
        public const int AnalogInputSettingsMaxSizeInByteFBD = 128;

        /// <summary>
        /// FT1A FB Address Table Max Size In Byte FBD.
        /// </summary>
        public const int FBAddressTableMaxSizeInByteFBD = 2800;

        /// <summary>
        /// FT1A FB Execution Table Max Size In Byte FBD.
        /// </summary>
        public const int FBExecutionTableMaxSizeInByteFBD = 2800;

        /// <summary>
        /// FT1A Output FBs Max Size In Byte FBD.
        /// </summary>
        public const int OutputFBsMaxSizeInByteFBD = 144;

        /// <summary>
        /// FT1A Internal relay FBs Max Size In Byte FBD.
        /// </summary>
        public const int InternalrelayFBsMaxSizeInByteFBD = 2048;

        /// <summary>
        /// FT1A FB Data Table Max Size In Byte FBD.
        /// </summary>
        public const int FBDataTableMaxSizeInByteFBD = 38000;

        /// <summary>
        /// FT1A Timer Setting Table Max Size In Byte for FT1A X12 models FBD.
        /// </summary>
        public const int TimerSettingTableMaxSizeInByteForX12FBD = 200;

        /// <summary>
        /// FT1A Counter Setting Table Max Size In Byte for FT1A X12 models FBD.
        /// </summary>
        public const int CounterSettingTableMaxSizeInByteForX12FBD = 200;

        /// <summary>
        /// FT1A Analog Input Settings Max Size In Byte for FT1A X12 models FBD.
        /// </summary>
        public const int AnalogInputSettingsMaxSizeInByteForX12FBD = 8;

        /// <summary>
        /// FT1A FB Address Table Max Size In Byte for FT1A X12 models FBD.
        /// </summary>
        public const int FBAddressTableMaxSizeInByteForX12FBD = 800;

        /// <summary>
        /// FT1A FB Execution Table Max Size In Byte for FT1A X12 models FBD.
        /// </summary>
        public const int FBExecutionTableMaxSizeInByteForX12FBD = 800;

        /// <summary>
        /// FT1A Output FBs Max Size In Byte for FT1A X12 models FBD.
        /// </summary>
        public const int OutputFBsMaxSizeInByteForX12FBD = 8;

        /// <summary>
        /// FT1A Internal relay FBs Max Size In Byte for FT1A X12 models FBD.
        /// </summary>
        public const int InternalrelayFBsMaxSizeInByteForX12FBD = 512;

        /// <summary>
        /// FT1A FB Data Table Max Size In Byte for FT1A X12 models FBD.
        /// </summary>
        public const int FBDataTableMaxSizeInByteForX12FBD = 10000;

        /// <summary>
        /// FT1A Code File Max Size in Byte for X12 models
        /// </summary>
        public const int CodeFileMaxSizeInByteForX12FBD = 12896;

        /// <summary>
        /// FT1A Code File Max Size In Byte for Other models
        /// </summary>
        public const int CodeFileMaxSizeInByteForOtherFBD = 47088;

        /* Code Area Addresses Description */
        /// <summary>
        /// Address File Header Area CRC
        /// </summary>
        public const int CodeAddressHeaderCRC = 0;
        /// <summary>
        /// Code Address PLC Type
        /// </summary>
        public const int CodeAddressPLCTypeCode = 4;
        /// <summary>
        /// Code address program type code
        /// </summary>
        public const int CodeAddressProgramTypeCode = 6;
        /// <summary>
        /// Code Address FAS CRC
        /// </summary>
        public const int CodeAddressFASCRC = 8;
        /// <summary>
        /// Code Address Program CRC
        /// </summary>
        public const int CodeAddressProgramCRC = 12;
        /// <summary>
        /// Code Address Program Size
        /// </summary>
        public const int CodeAddressProgramSize = 16;
        /// <summary>
        /// Code Address MB master request size
        /// </summary>
        public const int CodeAddressModbusMasterRequestSize = 24;
        /// <summary>
        /// Code Address Remote Host Table Size
        /// </summary>
        public const int CodeAddressRemoteHostTableSize = 26;
        /// <summary>
        /// Code Address Circuit Table size
        /// </summary>
        public const int CodeAddressCircuitTableSize = 28;
        /// <summary>
        /// Code address Text Table Size
        /// </summary>
        public const int CodeAddressTextTableSize = 30;
        /// <summary>
        /// Code Address Script Table Size
        /// </summary>
        public const int CodeAddressScriptTableSize = 32;
        /// <summary>
        /// Code Address comment Data Size
        /// </summary>
        public const int CodeAddressCommentDataSize = 34;
        /// <summary>
        /// Code Address firmware version
        /// </summary>
        public const int CodeAddressFWVersion = 5;

        /* Firmware Versions Description */
        /// <summary>
        /// System Version 1.00
        /// </summary>
        public const int SystemVersion100Code = 0x01;
        /// <summary>
        /// System Version 1.10
        /// </summary>
        public const int SystemVersion110Code = 0x02;
        /// <summary>
        /// System Version 2.00
        /// </summary>
        public const int SystemVersion200Code = 0x03;
        /// <summary>
        /// System Version 2.02
        /// </summary>
        public const int SystemVersion202Code = 0x04;
        /// <summary>
        /// System Version 2.03
        /// </summary>
        public const int SystemVersion203Code = 0x05;
        /// <summary>
        /// System Version 2.10
        /// </summary>
        public const int SystemVersion210Code = 0x06;
        /// <summary>
        /// System Version 4.00
        /// </summary>
        public const int SystemVersion400Code = 0x07;
        /// <summary>
        /// System Version 4.01
        /// </summary>
        public const int SystemVersion401Code = 0x08;

        /// <summary>
        /// Data register max allocation setting in dialog for X12
        /// </summary>
        public const int DataRegisterMaxAllocationForX12 = 400;

        /// <summary>
        /// Data register max allocation setting in dialog for Other
        /// </summary>
        public const int DataRegisterMaxAllocationForOther = 1000;

        /// <summary>
        /// Starting address of reserved area in code file
        /// </summary>
        public const int CodeAddressReserveAreaStart = CodeAddressCommentDataSize;

        /// <summary>
        /// Setting value for Stop input configuration unused
        /// </summary>
        public const byte StopInputUnused = 0xFF;

        /// <summary>
        /// Setting value for Reset input configuration unused
        /// </summary>
        public const byte ResetInputUnused = 0xFF;

        /// <summary>
        /// Setting value for run stop and backup functions Error Run
        /// </summary>
        public const byte RunStopBackupErrorRun = 0x00;

        /// <summary>
        /// Setting value for run stop and backup functions Error Stop
        /// </summary>
        public const byte RunStopBackupErrorStop = 0x01;

        /// <summary>
        /// Setting value for run stop and backup functions power up keep
        /// </summary>
        public const byte RunStopPowerUpKeep = 0x00;

        /// <summary>
        /// Setting value for run stop and backup functions power up run
        /// </summary>
        public const byte RunStopPowerUpRun = 0x01;

        /// <summary>
        /// Setting value for run stop and backup functions power up stop
        /// </summary>
        public const byte RunStopPowerUpStop = 0x02;

        /// <summary>
        /// Setting value for Memory Backup Clear All
        /// </summary>
        public const int MemoryBackupClearAll = 0xFFFF;

        /// <summary>
        /// Setting value for Memory Backup Keep All
        /// </summary>
        public const int MemoryBackupKeepAll = 0x0000;

        /// <summary>
        /// Analog Only selection in Analog selection Digital Filter No Input mode.
        /// </summary>
        public const byte AnalogTouchOnlySelection = 64;

        /// <summary>
        /// Analog Selection in Analog selection box
        /// </summary>
        public const byte AnalogSelection = 0;

        /// <summary>
        /// Bit 7 of Type Selection 0=> Analog Mode-1=> Digital Mode
        /// </summary>
        public const byte DigitalSelection = 128;

        /// <summary>
        /// Parameter for analog input filter default value
        /// </summary>
        public const byte AnalogInputFilterDefault = 10;

        /// <summary>
        /// Parameter for digital input filter default value
        /// </summary>
        public const byte DigitalInputFilterDefault = 3;

        /// <summary>
        /// Parameter for digital on thraesdhold default value
        /// </summary>
        public const byte DigitalOnThreasholdDefault = 100;

        /// <summary>
        /// Parameter for digital off threshold default value
        /// </summary>
        public const byte DigitalOffThreasholdDefault = 50;

        /// <summary>
        /// Parameter for input filter default value
        /// </summary>
        public const byte InputFilterDefault = 3;

        /// <summary>
        /// Parameter for special input subsection selection
        /// </summary>
        public const byte SpecialInputNormal = 0x01;

        /// <summary>
        /// Parameter for special input subsection selection
        /// </summary>
        public const byte SpecialInputHSCDual = 0x02;

        /// <summary>
        /// Parameter for special input subsection selection
        /// </summary>
        public const byte SpecialInputHSCSingle = 0x03;

        /// <summary>
        /// Parameter for special input subsection selection
        /// </summary>
        public const byte SpecialInputInterrupt = 0x04;

        /// <summary>
        /// Parameter for special input subsection selection
        /// </summary>
        public const byte SpecialInputCatch = 0x05;

        /// <summary>
        /// Parameter for special input subsection selection
        /// </summary>
        public const byte SpecialInputFrequency = 0x06;

        /// <summary>
        /// Parameter for special input subsection selection
        /// </summary>
        public const byte SpecialInputReset = 0x07;

        /// <summary>
        /// Parameter for falling edge (inverted) enable
        /// </summary>
        public const byte FallingEdgeEnable = 0x10;

        /// <summary>
        /// Parameter for falling edge (inverted) disable
        /// </summary>
        public const byte FallingEdgeDisable = 0x00;

        /// <summary>
        /// Parameter for rising edge enable
        /// </summary>
        public const byte RisingEdgeEnable = 0x20;

        /// <summary>
        /// Parameter for rising edge disable
        /// </summary>
        public const byte RisingEdgeDisable = 0x00;

        /// <summary>
        /// Parameter for high speed counter 
        /// </summary>
        public const byte HSCSingleCNT = 0x00;

        /// <summary>
        /// Parameter for high speed counter 
        /// </summary>
        public const byte HSCSingleCUD = 0x01;

        /// <summary>
        /// HSC Dual two edge counting
        /// </summary>
        public const byte HSCDualTwoEdge = 0x01;

        /// <summary>
        /// HSC Dual four edge counting
        /// </summary>
        public const byte HSCDualFourEdge = 0x02;

        /// <summary>
        /// HSC comparison action output
        /// </summary>
        public const byte HSCComparisonActionOutput = 0x00;

        /// <summary>
        /// HSC comparison action user program
        /// </summary>
        public const byte HSCComparisonActionUserProg = 0x04;

        /// <summary>
        /// HSC comparison action none
        /// </summary>
        public const byte HSCComparisonActionNone = 0x08;

        /// <summary>
        /// HSC number of comparison parameter
        /// </summary>
        public const byte HSCNumOfComparisonDefault = 0x10;

        /// <summary>
        /// HSC Use HSC reset input enable
        /// </summary>
        public const byte HSCUseHSCResetInputEnable = 0x80;

        /// <summary>
        /// HSC Use HSC reset input disable
        /// </summary>
        public const byte HSCUseHSCResetInputDisable = 0x00;

        /// <summary>
        /// HSC Overflow comparison disable
        /// </summary>
        public const byte HSCOverFlowDisable = 0x00;

        /// <summary>
        /// HSC Overflow comparison  enable
        /// </summary>
        public const byte HSCOverFlowEnable = 0x01;

        /// <summary>
        /// HSC Underflow compariosn disable
        /// </summary>
        public const byte HSCUnderFlowDisable = 0x00;

        /// <summary>
        /// HSC Underflow compariosn enable
        /// </summary>
        public const byte HSCUnderFlowEnable = 0x02;

        /// <summary>
        /// HSC comparison 1 keep
        /// </summary>
        public const byte HSCComparison1Keep = 0x00;

        /// <summary>
        /// HSC comparison 1 clear
        /// </summary>
        public const byte HSCComparison1Clear = 0x04;

        /// <summary>
        /// HSC comparison 2 keep
        /// </summary>
        public const byte HSCComparison2Keep = 0x00;

        /// <summary>
        /// HSC comparison 2 clear
        /// </summary>
        public const byte HSCComparison2Clear = 0x08;

        /// <summary>
        /// HSC comparison 3 keep
        /// </summary>
        public const byte HSCComparison3Keep = 0x00;

        /// <summary>
        /// HSC comparison 3 clear
        /// </summary>
        public const byte HSCComparison3Clear = 0x10;

        /// <summary>
        /// HSC comparison 4 keep
        /// </summary>
        public const byte HSCComparison4Keep = 0x00;

        /// <summary>
        /// HSC comparison 4 clear
        /// </summary>
        public const byte HSCComparison4Clear = 0x20;

        /// <summary>
        /// HSC comparison 5 keep
        /// </summary>
        public const byte HSCComparison5Keep = 0x00;

        /// <summary>
        /// HSC comparison 5 clear
        /// </summary>
        public const byte HSCComparison5Clear = 0x40;

        /// <summary>
        /// HSC comparison 6 keep
        /// </summary>
        public const byte HSCComparison6Keep = 0x00;

        /// <summary>
        /// HSC comparison 6 clear
        /// </summary>
        public const byte HSCComparison6Clear = 0x80;

        /// <summary>
        /// HSC Output label number default value
        /// </summary>
        public const byte HSCOutputlabelNumberDefault = 0;

        /// <summary>
        /// HSC Start data Register Intial Val value
        /// </summary>
        public const byte HSCStartDataRegisterInitialVal = 0;

        /// <summary>
        /// Parameter for Memory Cartridge Download
        /// </summary>
        public const byte MemoryCartridgeDownloadEnable = 0x80;

        /// <summary>
        /// Parameter for Memory Cartridge Download
        /// </summary>
        public const byte MemoryCartridgeDownloadDisable = 0x00;

        /// <summary>
        /// Parameter for User Program File Protection
        /// </summary>
        public const byte UserProgramUnprotected = 0x00;

        /// <summary>
        /// Parameter for User Program File Protection
        /// </summary>
        public const byte UserProgramWriteProtect = 0x01;

        /// <summary>
        /// Parameter for User Program File Protection
        /// </summary>
        public const byte UserProgramReadProtect = 0x02;

        /// <summary>
        /// Parameter for User Program File Protection
        /// </summary>
        public const byte UserProgramReadWrite = 0x03;

        /// <summary>
        /// Parameter for User Program File Protection
        /// </summary>
        public const byte UserProgramReadProhibit = 0x06;

        /// <summary>
        /// Parameter for User Program File Protection
        /// </summary>
        public const byte UserProgramReadProhibitWriteProtect = 0x07;

        /// <summary>
        /// Parameter for Communciation Mode
        /// </summary>
        public const byte CommModeMaintenance = 0x00;

        /// <summary>
        /// Parameter for Communciation Mode
        /// </summary>
        public const byte CommModeUser = 0x10;

        /// <summary>
        /// Parameter for Communciation Mode
        /// </summary>
        public const byte CommModeModbusRTUslave = 0x40;

        /// <summary>
        /// Parameter for Communciation Mode
        /// </summary>
        public const byte CommModeModbusRTUmaster = 0x60;

        /// <summary>
        /// Parameter for Modbus RTU master station number
        /// </summary>
        public const byte CommSlaveNumberUseDataRegister = 0x80;

        /// <summary>
        /// Parameter for Modbus RTU master station number
        /// </summary>
        public const byte CommSlaveNumberUseConstant = 0x00;

        /// <summary>
        /// Parameter for duration of communication in maintenance mode.
        /// </summary>
        public const byte CommunicationParamMaintenanceDefault = 0xFF;

        /// <summary>
        /// Parameter for communication timeout
        /// </summary>
        public const byte CommunicationTimeoutDefault = 50;

        /// <summary>
        /// Parameter for communication setting , format, default.
        /// </summary>
        public const byte CommunicationFormatDefault = 0x17;

        /// <summary>
        /// Parameter for communication setting , format, default for modbus rtu.
        /// </summary>
        public const byte CommunicationFormatModbusRTUDefault = 0x37;

        /// <summary>
        /// Parameter for communication setting , mode, default.
        /// </summary>
        public const byte CommunicationModeDefault = 0x00;

        /// <summary>
        /// Parameter for communication mode setting, Endianness
        /// </summary>
        public const byte BigEndian = 0x00;

        /// <summary>
        /// Parameter for communication mode setting, Endianness
        /// </summary>
        public const byte LittleEndian = 0x10;

        /// <summary>
        /// Parameter for Watch dog timer (WDT) value
        /// </summary>
        public const byte WatchDogTimerPresetDefault = 0x04;

        /// <summary>
        /// DHCP enable IP
        /// </summary>
        public const byte NetworkDhcpIPEnable = 0x01;

        /// <summary>
        /// DHCP disable IP
        /// </summary>
        public const byte NetworkDhcpIPDisable = 0x00;

        /// <summary>
        /// DHCP enable DNS
        /// </summary>
        public const byte NetworkDhcpDNSEnable = 0x01;

        /// <summary>
        /// DHCP disable DNS
        /// </summary>
        public const byte NetworkDhcpDNSDisable = 0x00;

        /// <summary>
        /// Default byte for IpAddress
        /// </summary>
        public const byte NetWorkIPAddressOctet1Default = 0xC0;

        /// <summary>
        /// Default byte for IpAddress
        /// </summary>
        public const byte NetWorkIPAddressOctet2Default = 0xA8;

        /// <summary>
        /// Default byte for IpAddress
        /// </summary>
        public const byte NetWorkIPAddressOctet3Default = 0x01;

        /// <summary>
        /// Default byte for IpAddress
        /// </summary>
        public const byte NetWorkIPAddressOctet4Default = 0x05;

        /// <summary>
        /// Default byte for SubsetMask
        /// </summary>
        public const byte NetWorkSubnetOctet1Default = 0xFF;

        /// <summary>
        /// Default byte for SubnetMask
        /// </summary>
        public const byte NetWorkSubnetOctet2Default = 0xFF;

        /// <summary>
        /// Default byte for SubnetMask
        /// </summary>
        public const byte NetWorkSubnetOctet3Default = 0xFF;

        /// <summary>
        /// Default byte for SubnetMask
        /// </summary>
        public const byte NetWorkSubnetOctet4Default = 0x00;

        /// <summary>
        /// Protocol maintenence mode
        /// </summary>
        public const byte ProtocolMaintenance = 0;

        /// <summary>
        /// Protocol user server mode
        /// </summary>
        public const byte ProtocolUserSever = 1;

        /// <summary>
        /// Protocol user client mode
        /// </summary>
        public const byte ProtocolUserClient = 2;

        /// <summary>
        /// Protocol modbus client mode
        /// </summary>
        public const byte ProtocolModbusClient = 8;

        /// <summary>
        /// Protocol modbus server mode
        /// </summary>
        public const byte ProtocolModbusServer = 9;

        /// <summary>
        /// Unused
        /// </summary>
        public const byte ProtocolUnused = 15;

        /// <summary>
        /// Remote I/O master mode
        /// </summary>
        public const byte ProtocolRemoteIOMaster = 16;

        /// <summary>
        /// Remote I/O slave mode
        /// </summary>
        public const byte ProtocolRemoteIOSlave = 17;

        /// <summary>
        /// Setting to Use TCP Protocol
        /// </summary>
        public const int OptionsTCP = 0x00;

        /// <summary>
        /// Setting to Use UDP Protocol
        /// </summary>
        public const int OptionsUDP = 0x8000;

        /// <summary>
        /// Setting to NOT Use Common Dataregisters
        /// </summary>
        public const int OptionsCommonDRUnused = 0x00;

        /// <summary>
        /// Setting to Use Common Dataregisters
        /// </summary>
        public const int OptionsCommonDRUsed = 0x4000;

        /// <summary>
        /// Setting to NOT Allow Access
        /// </summary>
        public const int OptionsAccessCtrlNotAccess = 0x00;

        /// <summary>
        /// Setting to Allow Access From Specified IP Address
        /// </summary>
        public const int OptionsAccessCtrlIPAddress = 0x2000;

        /// <summary>
        /// Setting for user client mode connection disable
        /// </summary>
        public const int OptionsAutoConnectionDisable = 0x00;

        /// <summary>
        /// Setting for user client mode connection enable
        /// </summary>
        public const int OptionsAutoConnectionEnable = 0x02;

        /// <summary>
        /// Setting for separating character semicolon
        /// </summary>
        public const byte SeparatingCharacterSemicolon = 0x00;

        /// <summary>
        /// Setting for separating character comma
        /// </summary>
        public const byte SeparatingCharacterComma = 0x02;

        /// <summary>
        /// Setting for decimal character comma
        /// </summary>
        public const byte DecimalSymbolComma = 0x00;

        /// <summary>
        /// Setting for decimal character period
        /// </summary>
        public const byte DecimalSymbolPeriod = 0x01;

        /// <summary>
        /// Data Register for communication port 2
        /// </summary>
        public const string DataRegisterForPort2 = "D8027";

        /// <summary>
        /// Data Register for communication port 3
        /// </summary>
        public const string DataRegisterForPort3 = "D8028";

        /// <summary>
        /// Data Register for OBMELIO address
        /// </summary>
        public const int DataRegisterForObmelioAddress = 8078;

        /// <summary>
        /// Data Register for IP address
        /// </summary>
        public const int DataRegisterForIPAddress = 8084;

        /// <summary>
        /// Data Register for Subnet Mask
        /// </summary>
        public const int DataRegisterForSubnetMask = 8088;

        /// <summary>
        /// Data Register for Default Gateway (not controllable from WindLDR)
        /// </summary>
        public const int DataRegisterForDefaultGW = 8092;

        /// <summary>
        /// Data Register for User Client Connection Mode
        /// </summary>
        public const int DataRegisterForConnectionMode = 8107;

        /// <summary>
        /// Data Register for IP address of connection 1
        /// </summary>
        public const int DataRegisterForIPAddressOfConnection1 = 8110;

        /// <summary>
        /// Data Register for IP address of connection 2
        /// </summary>
        public const int DataRegisterForIPAddressOfConnection2 = 8114;

        /// <summary>
        /// Data Register for IP address of connection 3
        /// </summary>
        public const int DataRegisterForIPAddressOfConnection3 = 8118;

        /// <summary>
        /// PLC type code for FC6A-PJ2A
        /// </summary>
        public const int FC6A_PJ2A = 0x00;

        /// <summary>
        /// PLC type code for FC6A-PK2AV
        /// </summary>
        public const int FC6A_PK2AV = 0x01;

        /// <summary>
        /// PLC type code for FC6A-PK2AW
        /// </summary>
        public const int FC6A_PK2AW = 0x02;

        /// <summary>
        /// PLC type code for FC6A-PJ2CP
        /// </summary>
        public const int FC6A_PJ2CP = 0x03;

        /// <summary>
        /// Value used to indicate non configuration for Analog or HSC
        /// </summary>
        public const int NotusedDefault = 0xFF;

        /// <summary>
        /// 0x120 is 288, so this index falls inside the 320-byte function area
        /// (FunctionAreaSettingMaxSizeInByte), leaving 32 bytes after it. If the function area size
        /// is ever reduced below 289 bytes, this index would point past the end of the area.
        /// </summary>
        public const int AnalogCartridgeByteIndex = 0x120;

        /// <summary>
        /// D8304.0 Each input data type
        /// </summary>
        public const int Integer = 0x00;

        /// <summary>
        /// D8304.0 Each input data type
        /// </summary>
        public const int Word = 0x40;

        /// <summary>
        /// D8304.4 Selection of data range
        /// </summary>
        public const int BinaryData = 0x00;

        /// <summary>
        /// D8304.4 Selection of data range
        /// </summary>
        public const int OptionRange = 0x10;

        /// <summary>
        /// D8304.5 Temperature Unit (TC/RTD with option range)
        /// </summary>
        public const int Celsius = 0x20;

        /// <summary>
        /// D8304.5 Temperature Unit (TC/RTD with option range)
        /// </summary>
        public const int Fahrenheit = 0x30;

        /// <summary>
        /// D8304.0~3 Input data type
        /// </summary>
        public const int Voltage0_10V = 0x00;

        /// <summary>
        /// D8304.0~3 Input data type
        /// </summary>
        public const int Current0_20mA = 0x01;

        /// <summary>
        /// D8304.0~3 Input data type
        /// </summary>
        public const int Current4_20mA = 0x02;

        /// <summary>
        /// D8304.0~3 Input data type
        /// </summary>
        public const int Kthermocouple = 0x03;

        /// <summary>
        /// D8304.0~3 Input data type
        /// </summary>
        public const int Jthermocouple = 0x04;

        /// <summary>
        /// D8304.0~3 Input data type
        /// </summary>
        public const int Rthermocouple = 0x05;

        /// <summary>
        /// D8304.0~3 Input data type
        /// </summary>
        public const int Sthermocouple = 0x06;

        /// <summary>
        /// D8304.0~3 Input data type
        /// </summary>
        public const int Bthermocouple = 0x07;

        /// <summary>
        /// D8304.0~3 Input data type
        /// </summary>
        public const int Ethermocouple = 0x08;

        /// <summary>
        /// D8304.0~3 Input data type
        /// </summary>
        public const int Tthermocouple = 0x09;

        /// <summary>
        /// D8304.0~3 Input data type
        /// </summary>
        public const int Nthermocouple = 0x0A;

        /// <summary>
        /// D8304.0~3 Input data type
        /// </summary>
        public const int Cthermocouple = 0x0B;

        /// <summary>
        /// D8304.0~3 Input data type
        /// </summary>
        public const int Pt100RTD = 0x0C;

        /// <summary>
        /// D8304.0~3 Input data type
        /// </summary>
        public const int Pt1000RTD = 0x0D;

        /// <summary>
        /// D8304.0~3 Input data type
        /// </summary>
        public const int Ni100RTD = 0x0E;

        /// <summary>
        /// D8304.0~3 Input data type
        /// </summary>
        public const int Ni1000RTD = 0x0F;

        /// <summary>
        /// Number of filters for each FT1A
        /// </summary>
        public const int NumberOfFilters = 8;

        /// <summary>
        /// Two bytes are required to set filter on/off threshold value
        /// </summary>
        public const int SizeOfFilterSettingInBinaryCodes = 2;

        /// <summary>
        /// Size of filter unit to calculate filter area
        /// </summary>
        public const int UnitOfJumpSize = 4;

        /// <summary>
        /// Number of analog output setting for touch
        /// </summary>
        public const int NumberOfAnalogOutputSettingTouchOnly = 1;

        /// <summary>
        /// FT1A Communication Mode Parameters
        /// </summary>
        public enum CommunicationMode
        {
            /// <summary>
            /// Members are numbered from 1, so Unused = 1, MaintenanceServer = 2 and so on up to
            /// RemoteIOSlave = 8. These values differ from the Protocol* byte constants above:
            /// ProtocolMaintenance is 0, ProtocolUnused is 15 and ProtocolRemoteIOSlave is 17.
            /// Converting between the two therefore needs an explicit mapping, not a cast.
            /// Inserting or reordering members shifts every later value.
            /// </summary>
            Unused = 1, MaintenanceServer, UserServer, UserClient, ModbusServer, ModbusClient, RemoteIOMaster, RemoteIOSlave
        }

        /// <summary>
        /// Mask for general error code
        /// </summary>
        public struct GeneralErrorCodeMask
        {
            /// <summary>
            /// D0: Power failure
            /// </summary>
            public const int PowerFailure = 0x0001;

            /// <summary>
            /// D1: Watchdog timer error
            /// </summary>
            public const int WatchdogTimerError = 0x0002;

            /// <summary>
            /// D3: User program CRC error
            /// </summary>
            public const int UserProgramCRCError = 0x0008;

            /// <summary>
            /// D4: TIM/CNT value change error
            /// </summary>
            public const int TIMCNTValueChangeError = 0x0010;

            /// <summary>
            /// D6: Hold data error
            /// </summary>
            public const int KeepDataError = 0x0040;

            /// <summary>
            /// D7: User program syntax error
            /// </summary>
            public const int UserPrgramSyntaxError = 0x0080;

            /// <summary>
            /// D8: User program download error
            /// </summary>
            public const int UserProgramDownloadError = 0x0100;

            /// <summary>
            /// D9: System error
            /// </summary>
            public const int SystemError = 0x0200;

            /// <summary>
            /// D10: Clock error
            /// </summary>
            public const int ClockError = 0x0400;

            /// <summary>
            /// D12: Memory cartridge transfer error
            /// </summary>
            public const int MemoryCartridgeTransferError = 0x1000;

            /// <summary>
            /// D13: User program execution error
            /// </summary>
            public const int UserProgramExecutionError = 0x2000;

            /// <summary>
            /// D14: SD memory transfer / access error
            /// </summary>
            public const int SDAccessError = 0x4000;
        }
    }
}
