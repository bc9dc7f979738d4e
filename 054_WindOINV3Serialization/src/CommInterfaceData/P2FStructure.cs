/*
 * Declares the value-type records that serializer classes in this namespace hold for communication
 * settings. The interface records cover Protocol/1-2-3 sockets, USB, serial, the interface index
 * table, Ethernet and Wi-Fi. The protocol records cover host, sub-host, O/I link and printer, and
 * there are also IP address, address-info and extension records. Each struct has a constructor
 * taking a bool that fills in defaults; the bool's value is used, if at all, only as the argument
 * to nested DEVICE_STRUCT constructors. Each also has a copy constructor built on MemberwiseClone.
 * Owners such as OILinkProtocolDataSO keep one of these records, read and write its fields in a
 * fixed order, and size it with Marshal.SizeOf.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using WindLDR.Globals;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using System.Linq;

namespace WindOINV3.Serialization.CommInterfaceData
{
    /// <summary>
    /// Has no members of its own besides the nested structs, which callers name as
    /// P2FStructure.Name.
    /// </summary>
    public class P2FStructure
    {
        #region Interface
        // Interface structure for Protocol/123
        public struct INTERFACE_DATA_STRUCT_PROTOCOL123
        {
            // For Protocol/1 communication
            public Byte operationMode;
            /// <summary>
            /// Array fields get their lengths only in the bool constructor; a default value of this
            /// struct leaves them null.
            /// </summary>
            public Byte[] dummyArr;

            // Server part address
            public UInt32 IPAddress;
            /// <summary>
            /// Three UInt32 slots, the same size as dummy5 and dummy6 below.
            /// </summary>
            public UInt32[] dummy2;
            public UInt16 port;
            public Int16 dummy3;
            /// <summary>
            /// Built from the same bool argument this struct's constructor received.
            /// </summary>
            public DEVICE_STRUCT deviceStruct;

            // Client part address
            public UInt16 localPort;
            public Int16 dummy4;
            public UInt32 acceptableIP;
            public UInt32[] dummy5;
            public UInt32[] dummy6;

            /// <summary>
            /// Sets every number to 0 and allocates every array zero-filled, so no array field is
            /// null afterwards.
            /// </summary>
            public INTERFACE_DATA_STRUCT_PROTOCOL123(bool dummy)
            {
                this.operationMode = 0;
                this.dummyArr = new Byte[(int)eProtocol123InfoLength.P2F_SOCKET123_MAX_DUMMY];
                this.IPAddress = 0;
                this.dummy2 = new uint[3];
                this.port = 0;		// If unspecified 12000
                this.dummy3 = 0;
                this.deviceStruct = new DEVICE_STRUCT(dummy);

                this.localPort = 0;	// If unspecified 12000
                this.dummy4 = 0;
                this.acceptableIP = 0;		// If unspecified 0x00000000
                this.dummy5 = new uint[3];
                this.dummy6 = new uint[3];
            }

            /// <summary>
            /// MemberwiseClone makes a shallow copy: the clone's dummyArr, dummy2, dummy5 and
            /// dummy6 are the same array objects as the source's, so changing an element through
            /// one is visible through the other; every copy constructor in this class behaves the
            /// same way.
            /// </summary>
            public INTERFACE_DATA_STRUCT_PROTOCOL123(INTERFACE_DATA_STRUCT_PROTOCOL123 interfaceDataStruct)
            {
                var source = interfaceDataStruct;
                this = (INTERFACE_DATA_STRUCT_PROTOCOL123)source.MemberwiseClone();
            }
        }

        // Interface structure for USB
        public struct INTERFACE_DATA_STRUCT_USB
        {
            /// <summary>
            /// The USB record is only this padding array, sized by
            /// eUSBInfoLength.P2F_SOCKETUSB_MAX_DUMMY; ParallelInterfaceSO reuses it as its own
            /// record.
            /// </summary>
            public Byte[] dummyArr;

            public INTERFACE_DATA_STRUCT_USB(bool dummy)
            {
                this.dummyArr = new Byte[(int)eUSBInfoLength.P2F_SOCKETUSB_MAX_DUMMY];
            }

            public INTERFACE_DATA_STRUCT_USB(INTERFACE_DATA_STRUCT_USB interfaceRangeStruct)
            {
                var source = interfaceRangeStruct;
                this = (INTERFACE_DATA_STRUCT_USB)source.MemberwiseClone();
            }
        }

        // Interface structure for Serial
        public struct INTERFACE_DATA_STRUCT_SERIAL
        {
            /// <summary>
            /// Each serial setting is held in one byte; the constructor starts all of them at 0
            /// except bitRate, which starts at 1.
            /// </summary>
            public byte baudRate;
            public byte bitRate;
            public byte stopBit;
            public byte parityBit;
            public byte flowControl;
            public byte port;
            public byte[] dummyArr;

            public INTERFACE_DATA_STRUCT_SERIAL(bool dummy)
            {
                this.baudRate = 0;
                this.bitRate = 1;
                this.stopBit = 0;
                this.parityBit = 0;
                this.flowControl = 0;
                this.port = 0;
                // Two trailing padding bytes, both 0.
                this.dummyArr = new byte[2] { 0, 0 };
            }

            public INTERFACE_DATA_STRUCT_SERIAL(INTERFACE_DATA_STRUCT_SERIAL interfaceRangeStruct)
            {
                var source = interfaceRangeStruct;
                this = (INTERFACE_DATA_STRUCT_SERIAL)source.MemberwiseClone();
            }
        }

        // Interface index table data structure
        // X2 have interface setting, Protocol for HMI
        public struct INTERFACE_INDEX_TABLE_DATA_STRUCT
        {
            public short interfaceNo;  // -1:No    0:Serial    1:Ethernet 
            public short protocol1;
            public byte protocol2;
            public Byte[] dummyArr;
            public uint interfaceSettingDataPtr;
            public uint protocolSettingDataPtr;

            /// <summary>
            /// Starts as an entry with no interface and no setting data, with three zero padding
            /// bytes after protocol2.
            /// </summary>
            public INTERFACE_INDEX_TABLE_DATA_STRUCT(bool dummy)
            {
                this.interfaceNo = -1;
                this.protocol1 = 0;
                this.protocol2 = 0;
                this.dummyArr = new byte[3];
                this.interfaceSettingDataPtr = 0;	// Initial value: None
                this.protocolSettingDataPtr = 0;		// Initial value: None
            }

            public INTERFACE_INDEX_TABLE_DATA_STRUCT(INTERFACE_INDEX_TABLE_DATA_STRUCT interfaceRangeStruct)
            {
                var source = interfaceRangeStruct;
                this = (INTERFACE_INDEX_TABLE_DATA_STRUCT)source.MemberwiseClone();
            }
        }

        // Interface structure for Ethernet
        public struct INTERFACE_DATA_STRUCT_ETHERNET
        {
            /// <summary>
            /// Starts at 1 in the constructor.
            /// </summary>
            public int theNoOfNIC;
            /// <summary>
            /// Marshal.SizeOf counts this array as 32 bytes from SizeConst, independent of the
            /// eEthernetInfoLength.HOST_NAME length the constructor allocates.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] hostNameArr;
            public int primaryDNSServerAddress;			// Service priority 1 address
            public int secondaryDNSServerAddress;		// Service priority 2 address
            public int theAddressToHost;			        // Set IP的 address to Save , Serench
            public byte referenceOrder;
            public byte dummy;
            public byte[] dummyArr;		// ref : tagDefault = 0x7fff, tagExtension = 0xffff 
            public byte forbidWebServerFunction;		// label:WindO/I-NV2 Web 服務功能 0:do not forbid 1:forbid
            public byte allowMaintainanceEthernet;	// label:維護乙太網 0:do not allow 1:allow
            public byte allowRemoteControlFunction;	// label:Remote control函數功能 0:do not allow 1:allow
            public byte allowOnlySpecifiedIP;		// label:允許只指定 IP 位址 0:Do not allow 1：allow
            public int portNoOfRemoteControl;						// 連接埠號碼
            public int IPAddressForRemoteControl_PC1;				// PC1 IP 位址
            public int IPAddressForRemoteControl_PC2;				// PC2 IP 位址
            public int IPAddressForRemoteControl_PC3;				// PC3 IP 位址
            public int IPAddressForRemoteControl_PC4;				// PC4 IP 位址
            public int IPAddressForRemoteControl_PC5;				// PC5 IP 位址
            public short connectionTimeout;						// 連線逾時
            public short processingInterval;			// 處理間隔
            public byte allowLogging;				// bit0 : Operation memory資料 , bit1:User log , bit2 : PLC Log (read only)
            public byte allowMemory;					// bit0 : Device記憶體資料 , bit1:現場編輯資訊
            public byte allowHMIDeviceMonitor;			// bit0 : HMI device monitor , bit1:檔案 transmission
            public byte allowHostDeviceMonitor;		// bit0 : PLC device monitor , bit1:Operation monitor 
            public byte remoteFunctionOptions;			// 遠端功能選項	0:none	1:Radius	2:TACACS+
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] dummyArray3;
            public DEVICE_STRUCT parameterOfTerminatingRemoteFunction;	// dummy
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] dummyArray2;
            public byte[] dummyExtensionArr;

            // 乙太網Ethernet common data
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] ID;	// NIC identifier (ex. eth0, wlan0)
            public int dataLinkLayerInformation;	// 資料link layer information 0: Auto 1: 10Mbps HALF 2: 10Mbps FULL 3: 100Mbps HALF 4: 100Mbps FULL 5: 1000Mbps FULL
            public UInt32 IPAddress;		// ip address
            public UInt32 subnetMask;	// netmask
            public UInt32 defaultGateway;	// DefaultGateway
            public byte DHCP;		// 0:Disabled 1:Enabled
            public byte ConnectSpeed;
            public UInt16 MaintenancePortNumber;

            public Int32 forExtensionNIC;
            public UInt32 PreferredDNSServer;
            public UInt32 AlternateDNSServer;
            public byte IsUseLineGateway;
            public Byte[] Dummy2;

            public INTERFACE_DATA_STRUCT_ETHERNET(bool dummy)
            {
                this.theNoOfNIC = 1;			// NIC number
                this.hostNameArr = new byte[(int)eEthernetInfoLength.HOST_NAME];	// Host name
                for (int i = 0; i < this.hostNameArr.Length; i++)
                {
                    // Convert.ToByte('\0') is 0, so hostNameArr, dummyArray3 and dummyArray2 all
                    // end up zero-filled.
                    this.hostNameArr[i] = Convert.ToByte('\0');
                }

                this.primaryDNSServerAddress = 0;	// Primary DNS server
                this.secondaryDNSServerAddress = 0;	// Secondary NDS server
                this.theAddressToHost = 0;		// To host name resolution when DNS cannot be searched Host name table
                this.referenceOrder = 0;
                this.dummy = 0;// dummy
                this.dummyArr = new byte[(int)eEthernetInfoLength.DUMMY];
                // These byte fields take the numeric value of an enum member, so renumbering those
                // enums changes the stored defaults; forbidWebServerFunction and
                // allowMaintainanceEthernet both take their values from
                // eAllowRemoteControlFunction.
                this.forbidWebServerFunction = (byte)eAllowRemoteControlFunction.OFF;		// label:Web server function 0:do not forbid 1:forbid
                this.allowMaintainanceEthernet = (byte)eAllowRemoteControlFunction.ON;	// label:Maintenance ethernet 0:do not allow 1:allow
                this.allowRemoteControlFunction = (byte)eAllowRemoteControlFunction.OFF;	// label:Remote control function functionality 0:do not allow 1:allow
                this.allowOnlySpecifiedIP = (byte)eAllowOnlySpecifiedIP.ON;		// label:Only ip address designated t 0:Do not allow 1：allow
                this.portNoOfRemoteControl = 0;						// port number
                this.IPAddressForRemoteControl_PC1 = 0;				// PC1 IP address
                this.IPAddressForRemoteControl_PC2 = 0;				// PC2 IP address
                this.IPAddressForRemoteControl_PC3 = 0;				// PC3 IP address
                this.IPAddressForRemoteControl_PC4 = 0;				// PC4 IP address
                this.IPAddressForRemoteControl_PC5 = 0;				// PC5 IP address
                this.connectionTimeout = 0;					// Waiting time connection
                this.processingInterval = 0;			// Processing interval
                // The four permission bytes are bit sets whose defaults come from enum members
                // named bit by bit (OFF_ON_ON, OFF_ON); the stored byte is the member's numeric
                // value.
                this.allowLogging = (byte)eAllowOperateDataLogging.OFF_ON_ON;				// bit0 : Operation memory data , bit1:User log , bit2 : PLC Log (read only)
                this.allowMemory = (byte)eAllowDeviceDataEditowLogging.OFF_ON;					// bit0 : Device memory data , bit1:Spot editing information
                this.allowHMIDeviceMonitor = (byte)eAllowFileTransceiver.OFF_ON;			// bit0 : HMI device monitor , bit1:File transfer
                this.allowHostDeviceMonitor = (byte)eAllowDeviceMoniteor.OFF_ON;		        // bit0 : PLC device monitor , bit1:Operation monitor 
                this.remoteFunctionOptions = (byte)eRemoteFunctionOption.None;
                this.dummyArray3 = new byte[3];
                for (int i = 0; i < this.dummyArray3.Length; i++)
                {
                    this.dummyArray3[i] = Convert.ToByte('\0');
                }
                // Built with a literal true rather than the constructor's argument, unlike the
                // other DEVICE_STRUCT fields in this class, and its Bit is then cleared whatever
                // the DEVICE_STRUCT constructor set.
                this.parameterOfTerminatingRemoteFunction = new DEVICE_STRUCT(true);
                this.parameterOfTerminatingRemoteFunction.Bit = 0;
                this.dummyArray2 = new Byte[18];
                for (int i = 0; i < this.dummyArray2.Length; i++)
                {
                    this.dummyArray2[i] = Convert.ToByte('\0');
                }
                this.dummyExtensionArr = new Byte[2];

                // The loop reads tagGetID[i] for every byte of ID, so eEthernetInfoLength.ID must
                // not exceed the 4 characters of the literal or indexing throws
                // IndexOutOfRangeException; each character becomes its byte value through
                // Convert.ToByte.
                this.ID = new byte[(int)eEthernetInfoLength.ID];		// NIC identifier (ex. eth0, wlan0)
                string tagGetID = "eth0";			// NIC identifier is fixed to "eth0"
                for (int i = 0; i < this.ID.Length; i++)
                {
                    this.ID[i] = Convert.ToByte(tagGetID[i]);
                }
                this.dataLinkLayerInformation = (int)eDataLinkLayerInformation.Auto;	// Data link layer information 0: Auto 1: 10Mbps HALF 2: 10Mbps FULL 3: 100Mbps HALF 4: 100Mbps FULL 5: 1000Mbps FULL
                this.IPAddress = 0;		// ip address
                this.subnetMask = 0;	// netmask
                this.defaultGateway = 0;	// DefaultGateway
                this.DHCP = (byte)eDHCPStatus.Disabled;		// 0:Disabled 1:Enabled
                this.ConnectSpeed = 0;
                // The Wi-Fi record starts its MaintenancePortNumber at the same hexadecimal value.
                this.MaintenancePortNumber = 0x061F;
                this.forExtensionNIC = 0;
                this.PreferredDNSServer = 0;
                this.AlternateDNSServer = 0;
                this.IsUseLineGateway = (byte)DefaultValueInfo.eIsUseLineGateway.Yes;
                // Three trailing padding bytes.
                this.Dummy2 = new Byte[3];
            }

            /// <summary>
            /// Shallow copy as above: hostNameArr, ID, Dummy2 and the other arrays are shared with
            /// the source.
            /// </summary>
            public INTERFACE_DATA_STRUCT_ETHERNET(INTERFACE_DATA_STRUCT_ETHERNET interfaceDataStruct)
            {
                var source = interfaceDataStruct;
                this = (INTERFACE_DATA_STRUCT_ETHERNET)source.MemberwiseClone();
            }
        }
        #endregion

        #region Protocol
        // Protocol structure for host
        public struct PROTOCOL_DATA_STRUCT_SUBHOST
        {
            public int hostCommType;
            public byte manufacture;
            public byte protocol2;
            public byte option;
            public byte dummy;

            /// <summary>
            /// Every field starts at 0; the byte field dummy and the bool parameter dummy share a
            /// name, and this.dummy selects the field.
            /// </summary>
            public PROTOCOL_DATA_STRUCT_SUBHOST(bool dummy)
            {
                this.hostCommType = 0;
                this.manufacture = 0;
                this.protocol2 = 0;
                this.option = 0;
                this.dummy = 0;
            }

            public PROTOCOL_DATA_STRUCT_SUBHOST(PROTOCOL_DATA_STRUCT_SUBHOST protocolDataStruct)
            {
                var source = protocolDataStruct;
                this = (PROTOCOL_DATA_STRUCT_SUBHOST)source.MemberwiseClone();
            }
        }
        /// <summary>
        /// Host protocol record whose defaults mostly come from enums, each turned into its numeric
        /// value by a cast, so these defaults follow the enum definitions; retryCount, timeOut,
        /// transmitWait and the four parameter bytes take literal values instead.
        /// </summary>
        public struct PROTOCOL_DATA_STRUCT_HOST
        {
            public byte externalDeviceCommNo;
            public byte protocol1;
            public byte manufacturer;
            public byte protocol2;

            public byte usePathThrough;
            public byte retryCount;
            public byte timeOut;
            public byte transmitWait;
            public byte parameter1;
            public byte parameter2;
            public byte parameter3;
            public byte parameter4;

            public byte mode1N;  // 1:N communication fla 
            /// <summary>
            /// Fifteen padding bytes, cleared explicitly in the constructor.
            /// </summary>
            public byte[] dummy1;
            public DEVICE_STRUCT errorInfoDevice1N;  // 1:N communication使用 each station的error count儲存外部 device address 資訊 
            public DEVICE_STRUCT stationErrorInfoDevice1N; //dummy 
            public Int16 maxDev1N; // 1:N communication使用 slave的 maximum 

            /// <summary>
            /// Six padding bytes.
            /// </summary>
            public byte[] dummy2;
            public byte endian;//0:BIGENDIAN 1:BIGENDIAN 
            public byte hostKind;//Common:0, Panasonic FP_SERIES4(Ethernet):1, OMRONCP(Ethernet):2  
            public byte deviceStatement;//Protocol 1.29的 fla 

            public byte dummy;
            public byte useConnectionInfo;
            public byte dummy5;
            public ushort numberofMaxConnction;
            public DEVICE_STRUCT topDeviceofConnecInfo;

            public PROTOCOL_DATA_STRUCT_HOST(bool dummy)
            {
                this.externalDeviceCommNo = (byte)(eOfflineDevicesCommNo.EXTERNAL_DEVICE_1);
                this.protocol1 = (byte)(eProtocol1.YASKAWA_SHUTTLE);
                this.manufacturer = (byte)(eManufacture.YASKAWA);
                this.protocol2 = (byte)(eProtocol2.HOST);

                this.usePathThrough = (byte)(eUsePassThrough.USE); // 2byte(0x0001) : Last station can be pass 
                this.retryCount = 3;
                this.timeOut = 5;
                this.transmitWait = 0x00;
                this.parameter1 = 0x00;
                this.parameter2 = 0x00;
                this.parameter3 = 0xFF;
                this.parameter4 = 0x7F;

                this.mode1N = (byte)(eMode1N.USE); // 1 Use 
                this.dummy1 = new byte[15];
                for (int i = 0; i < this.dummy1.Length; i++)
                {
                    this.dummy1[i] = 0x00;
                }
                // Both 1:N device records, and topDeviceofConnecInfo below, receive the
                // constructor's bool argument.
                this.errorInfoDevice1N = new DEVICE_STRUCT(dummy);
                this.stationErrorInfoDevice1N = new DEVICE_STRUCT(dummy);
                this.maxDev1N = (short)(eMax1N.DEVICE);  // 16;(master1개, slave5개)  
                this.dummy2 = new byte[6];
                this.endian = (byte)(eEndian.BIG);
                this.hostKind = (byte)(eHostKind.COMMON);
                this.deviceStatement = (byte)(eDeviceStatement.MELSEC_Q_L);   // HOST_DATA_MELSEC_QnA

                this.dummy = 0x00; // bit3 0:Use TMInputData,TMOutputDataType 1:No Use
                this.useConnectionInfo = (byte)(eUseConnectionInfo.CONNECTION);
                this.dummy5 = 0;
                this.numberofMaxConnction = (ushort)(eMaxNumberofConnection.COUNT_1);
                this.topDeviceofConnecInfo = new DEVICE_STRUCT(dummy);
            }

            /// <summary>
            /// Shallow copy: dummy1 and dummy2 are shared with the source.
            /// </summary>
            public PROTOCOL_DATA_STRUCT_HOST(PROTOCOL_DATA_STRUCT_HOST protocolDataStruct)
            {
                var source = protocolDataStruct;
                this = (PROTOCOL_DATA_STRUCT_HOST)source.MemberwiseClone();
            }
        }
        #endregion

        #region State
        /// <summary>
        /// Holds the IPType, IPNumber and IPSize codes plus an optional device address for slave
        /// numbering; its defaults come from eIPType, eIPNumber, eIPSize and
        /// eSpecifySlaveNoByDeviceAddress.
        /// </summary>
        public struct IP_ADDRESSINFO_STRUCT
        {
            public Int16 IPType; // 1:In the IP address  2:Out to the IP address 
            public Int16 IPNumber;
            public Int16 IPSize;
            public byte dummy;
            public byte specifySlaveNoByDeviceAddress;
            public DEVICE_STRUCT topDeviceAddressSlaveNo;

            /// <summary>
            /// SizeConst 16 matches the 16 bytes the constructor allocates and zeroes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Dummy1;

            public IP_ADDRESSINFO_STRUCT(bool dummy)
            {
                this.IPType = (Int16)(eIPType.InTheIPAddress);
                this.IPNumber = (Int16)(eIPNumber.Count);
                this.IPSize = (Int16)(eIPSize.WordSize);
                this.dummy = 0;
                this.specifySlaveNoByDeviceAddress = (byte)eSpecifySlaveNoByDeviceAddress.Off;
                this.topDeviceAddressSlaveNo = new DEVICE_STRUCT(dummy);
                this.Dummy1 = new byte[16];
                for (int i = 0; i < this.Dummy1.Length; i++)
                {
                    this.Dummy1[i] = Convert.ToByte('\0');
                }
            }

            public IP_ADDRESSINFO_STRUCT(IP_ADDRESSINFO_STRUCT ipAddressInfoStruct)
            {
                var source = ipAddressInfoStruct;
                this = (IP_ADDRESSINFO_STRUCT)source.MemberwiseClone();
            }
        }
        /// <summary>
        /// The byte counts in the field comments give 4 + 2 + 1 + 1 = 8 fixed bytes, followed by 8
        /// + 20 + 12 = 40 array bytes from SizeConst, 48 bytes in all.
        /// </summary>
        public struct IP_ADDRESS_STRUCT
        {
            public UInt32 IPAddress; // 4 Byte   
            public UInt16 port; // 2 Byte  
            public byte deviceNo; // 1 Byte   
            public byte externalCommDeviceNo; // 1 Byte   

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] extension; // Can be Extension for multi-protocol/InputTag classification   
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] deviceName; // Device name    
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] etherParaString; // The reserve area, Second and subsequent   

            public IP_ADDRESS_STRUCT(bool dummy)
            {
                this.IPAddress = 0;
                this.port = 0;
                this.deviceNo = 0;
                this.externalCommDeviceNo = 0;
                // Allocated lengths come from eIPAddressInfoLength, while the marshaled sizes come
                // from the SizeConst values above; the two are set separately, so changing one
                // does not change the other.
                this.extension = new byte[(int)eIPAddressInfoLength.EXTENSION];
                this.deviceName = new byte[(int)eIPAddressInfoLength.DEVICE_NAME];
                this.etherParaString = new byte[(int)eIPAddressInfoLength.ETHER_PARA_STRING];
                for (int i = 0; i < this.deviceName.Length; i++)
                {
                    this.deviceName[i] = Convert.ToByte('\0');
                }
                for (int i = 0; i < this.etherParaString.Length; i++)
                {
                    this.etherParaString[i] = 0;
                }
            }

            public IP_ADDRESS_STRUCT(IP_ADDRESS_STRUCT ipAddressStruct)
            {
                var source = ipAddressStruct;
                this = (IP_ADDRESS_STRUCT)source.MemberwiseClone();
            }
        }
        /// <summary>
        /// Eight 4-byte fields, 32 bytes in all, each 0 after the bool constructor.
        /// </summary>
        public struct EXTENSION_DATA_STRUCT
        {
            public int timeOut;
            public int portNo;
            public int processingInterval;
            public UInt32 clientAddress1;
            public UInt32 clientAddress2;
            public UInt32 clientAddress3;
            public UInt32 clientAddress4;
            public int dummy;

            public EXTENSION_DATA_STRUCT(bool dummy)
            {
                this.timeOut = 0;
                this.portNo = 0;
                this.processingInterval = 0;
                this.clientAddress1 = 0;
                this.clientAddress2 = 0;
                this.clientAddress3 = 0;
                this.clientAddress4 = 0;
                this.dummy = 0;
            }

            /// <summary>
            /// With no array fields here, the MemberwiseClone copy shares nothing with the source.
            /// </summary>
            public EXTENSION_DATA_STRUCT(EXTENSION_DATA_STRUCT ipAddressStruct)
            {
                var source = ipAddressStruct;
                this = (EXTENSION_DATA_STRUCT)source.MemberwiseClone();
            }
        }
        #endregion

        #region OILink
        /// <summary>
        /// Four-byte record used by OILinkProtocolDataSO: a type code (0 for OILINK, N for
        /// E_SlaveN), a byte that is only read and written back, and a mask whose bits 1 to 15
        /// select slaves 1 to 15.
        /// </summary>
        public struct PROTOCOL_DATA_STRUCT_OILINK
        {
            public Byte OILinkType;
            public Byte dummy;
            public UInt16 slaveSetting;

            public PROTOCOL_DATA_STRUCT_OILINK(bool dummy)
            {
                this.OILinkType = 0;
                this.dummy = 0;
                this.slaveSetting = 0;
            }

            /// <summary>
            /// No arrays, so the clone is a fully independent copy.
            /// </summary>
            public PROTOCOL_DATA_STRUCT_OILINK(PROTOCOL_DATA_STRUCT_OILINK protocolDataStruct)
            {
                var source = protocolDataStruct;
                this = (PROTOCOL_DATA_STRUCT_OILINK)source.MemberwiseClone();
            }
        }
        #endregion

        #region Printer
        /// <summary>
        /// Four code bytes, then four bytes each set to ePrinterPaper.MINIMUM, then 24 zero bytes.
        /// </summary>
        public struct PROTOCOL_DATA_STRUCT_PRINTER
        {
            public byte printerCode;
            public byte printColor;
            public byte reverseColor;
            public byte form;
            public byte[] dummyArr;
            public byte[] dummyArr1;

            public PROTOCOL_DATA_STRUCT_PRINTER(bool dummy)
            {
                this.printerCode = 0;
                this.printColor = 0;
                this.reverseColor = 0;
                this.form = 0;
                this.dummyArr = new byte[4] { (byte)(ePrinterPaper.MINIMUM), (byte)(ePrinterPaper.MINIMUM), (byte)(ePrinterPaper.MINIMUM), (byte)(ePrinterPaper.MINIMUM) };
                this.dummyArr1 = new Byte[24];
                for (int i = 0; i < this.dummyArr1.Length; i++)
                {
                    this.dummyArr1[i] = 0;
                }
            }

            public PROTOCOL_DATA_STRUCT_PRINTER(PROTOCOL_DATA_STRUCT_PRINTER protocolDataStruct)
            {
                var source = protocolDataStruct;
                this = (PROTOCOL_DATA_STRUCT_PRINTER)source.MemberwiseClone();
            }
        }
        #endregion

        #region Wifi
        /// <summary>
        /// After the SSID, authentication method, country code and password, the fields from ID
        /// through AlternateDNSServer follow the same sequence as in the Ethernet record.
        /// </summary>
        public struct INTERFACE_DATA_STRUCT_WIFI
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] SSID;
            public byte CertificateMethod;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] CountryCode;
            public byte Dummy1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] WifiPassword;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] ID;
            public int DataLinkLayerInformation;
            public UInt32 IPAddress;
            public UInt32 SubNetMask;
            public UInt32 DefaultGateway;
            public byte DHCP;
            public byte ConnectSpeed;
            public UInt16 MaintenancePortNumber;
            public int ForExtensionNIC;
            public UInt32 PreferredDNSServer;
            public UInt32 AlternateDNSServer;
            public int Dummy2;

            public INTERFACE_DATA_STRUCT_WIFI(bool dummy)
            {
                // SSID length is taken from eEthernetInfoLength.HOST_NAME, the same enum as the
                // Ethernet host name, while SizeConst fixes its marshaled size at 32; the password
                // is sized from eWifiPassworkInfoLength.HOST_NAME against SizeConst 64.
                this.SSID = new byte[(int)eEthernetInfoLength.HOST_NAME];
                for (int i = 0; i < this.SSID.Length; i++)
                {
                    this.SSID[i] = Convert.ToByte('\0');
                }
                this.CertificateMethod = (byte)eWifiAuthenMethodInfo.WPA_PSK;
                this.CountryCode = new byte[2];
                // Two character bytes with no terminator, filling the array exactly.
                this.CountryCode[0] = Convert.ToByte('U');
                this.CountryCode[1] = Convert.ToByte('S');
                this.Dummy1 = (byte)0;
                this.WifiPassword = new byte[(int)eWifiPassworkInfoLength.HOST_NAME];
                for (int i = 0; i < this.WifiPassword.Length; i++)
                {
                    this.WifiPassword[i] = Convert.ToByte('\0');
                }
                // Same rule as the Ethernet ID: eEthernetInfoLength.ID must not exceed the length
                // of the literal.
                this.ID = new byte[(int)eEthernetInfoLength.ID];		// NIC identifier (ex. eth0, wlan0)
                string tagGetID = "eth0";			// NIC identifier is fixed to "eth0"
                for (int i = 0; i < this.ID.Length; i++)
                {
                    this.ID[i] = Convert.ToByte(tagGetID[i]);
                }
                this.DataLinkLayerInformation = (int)eDataLinkLayerInformation.Auto;	// Data link layer information 0: Auto 1: 10Mbps HALF 2: 10Mbps FULL 3: 100Mbps HALF 4: 100Mbps FULL 5: 1000Mbps FULL
                // Unlike the Ethernet record, which starts every address at 0, the Wi-Fi record
                // starts with a fixed IP address and subnet mask, each passed as dotted text to
                // CDC.Helper.FormatAddressToNetworkbyte and cast to uint.
                this.IPAddress = (uint)WindOINV3.CDC.Helper.FormatAddressToNetworkbyte("192.168.0.150");        // ip address
                this.SubNetMask = (uint)WindOINV3.CDC.Helper.FormatAddressToNetworkbyte("255.255.255.0");         // Suknet Mask
                this.DefaultGateway = 0;	// DefaultGateway
                this.DHCP = (byte)eDHCPStatus.Disabled;		// 0:Disabled 1:Enabled
                this.ConnectSpeed = 0;
                this.MaintenancePortNumber = 0x061F;
                this.ForExtensionNIC = 0;
                this.PreferredDNSServer = 0;			// Service priority 1 address
                this.AlternateDNSServer = 0;		// Service priority 2 address
                this.Dummy2 = 0;

            }

            /// <summary>
            /// Shallow copy: SSID, CountryCode, WifiPassword and ID are shared with the source.
            /// </summary>
            public INTERFACE_DATA_STRUCT_WIFI(INTERFACE_DATA_STRUCT_WIFI interfaceDataStruct)
            {
                var source = interfaceDataStruct;
                this = (INTERFACE_DATA_STRUCT_WIFI)source.MemberwiseClone();
            }
        }
        #endregion
    }
}
