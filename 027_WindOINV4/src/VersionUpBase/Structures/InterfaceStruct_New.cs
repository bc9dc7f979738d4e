/*
 * Records for communication interfaces: protocol settings over IP, USB, serial line and three
 * Ethernet layouts. There is also an index entry that pairs an interface number and protocol codes
 * with two 32-bit pointers to setting data. Every struct has a bool constructor that fills
 * defaults, and only that constructor allocates the array fields, so default(T) leaves those
 * arrays null and every number zero. INTERFACE_DATA_STRUCT_ETHERNET_FROM_V150 and
 * INTERFACE_DATA_STRUCT_ETHERNET_FROM_V0202 keep the leading fields of
 * INTERFACE_DATA_STRUCT_ETHERNET in the same order and sizes, splitting spare bytes into named
 * fields and appending fields at the end.
 */
#region Using
using System;
using WindLDR.Globals;
using System.Runtime.InteropServices;
#endregion

namespace WindOINV4.VersionUpBase.Structures
{
    public struct INTERFACE_DATA_STRUCT_PROTOCOL123
    {

        //No problem : OT to A series Download format and CSV
        public byte OperationMode;
        /// <summary>
        /// The constructor sizes this to 3 bytes, so together with OperationMode it fills the 4
        /// bytes ahead of IPAddress.
        /// </summary>
        public byte[] DummyArr;
        public uint IPAddress;
        /// <summary>
        /// Three spare 32-bit words after IPAddress, allocated only by the constructor.
        /// </summary>
        public uint[] Dummy2;
        //This property is used for csv now - Use WinLDR.Globals.DEVICE_STRUCT
        public UInt16 Port;
        public Int16 Dummy3;
        public DEVICE_STRUCT DeviceStruct; // It dose not used in OT
        public UInt16 LocalPort;
        public Int16 Dummy4;
        //Hostname is not saved    
        public uint AcceptableIP; //IPアドレス限定機能に使用する
        /// <summary>
        /// Dummy5 and Dummy6 each get 3 uints from the constructor, giving 24 spare bytes after
        /// AcceptableIP.
        /// </summary>
        public uint[] Dummy5;
        public uint[] Dummy6;

        /// <summary>
        /// Zeroes every number and allocates DummyArr (3 bytes) and Dummy2, Dummy5 and Dummy6 (3
        /// uints each). DeviceStruct is built through DEVICE_STRUCT's bool constructor with this
        /// constructor's argument passed on.
        /// </summary>
        public INTERFACE_DATA_STRUCT_PROTOCOL123(bool dummy)
        {
            this.OperationMode = 0;
            this.DummyArr = new byte[3];
            this.IPAddress = 0;
            this.Dummy2 = new uint[3];
            this.Port = 0;
            this.Dummy3 = 0;
            this.DeviceStruct = new DEVICE_STRUCT(dummy);
            this.LocalPort = 0;
            this.Dummy4 = 0;
            this.AcceptableIP = 0;
            this.Dummy5 = new uint[3];
            this.Dummy6 = new uint[3];
        }
    }

    public struct INTERFACE_DATA_STRUCT_USB
    {
        public byte[] dummyArr;

        /// <summary>
        /// The whole USB record is 4 spare bytes, allocated here.
        /// </summary>
        public INTERFACE_DATA_STRUCT_USB(bool dummy)
        {
            this.dummyArr = new byte[4];
        }
    }

    public struct INTERFACE_DATA_STRUCT_SERIAL
    {
        public byte BaudRate;
        public byte BitRate;
        public byte StopBit;
        public byte ParityBit;
        public byte FlowControl;
        public byte Port;
        public byte[] DummyArr;

        /// <summary>
        /// Six setting bytes plus a 2-byte spare array make 8 bytes. BitRate is the only field with
        /// a non-zero default (0x1).
        /// </summary>
        public INTERFACE_DATA_STRUCT_SERIAL(bool dummy)
        {
            this.BaudRate = 0;
            this.BitRate = 0x1;
            this.StopBit = 0;
            this.ParityBit = 0;
            this.FlowControl = 0;
            this.Port = 0;
            this.DummyArr = new byte[2];
        }
    }

    public struct INTERFACE_INDEX_TABLE_DATA_STRUCT
    {
        public short InterfaceNo;
        public short Protocol1;
        public byte Protocol2;
        public byte[] DummyArr;
        public uint InterfaceSettingDataPtr;
        public uint ProtocolSettingDataPtr;

        /// <summary>
        /// InterfaceNo starts at -1 rather than 0, so an entry built here differs from
        /// default(INTERFACE_INDEX_TABLE_DATA_STRUCT). Counting sizes in order gives 2 + 2 + 1 + 3
        /// = 8 bytes before the two pointers, which then sit at bytes 8 and 12 of a 16-byte entry.
        /// </summary>
        public INTERFACE_INDEX_TABLE_DATA_STRUCT(bool dummy)
        {
            this.InterfaceNo = -1;
            this.Protocol1 = 0;
            this.Protocol2 = 0;
            this.DummyArr = new byte[3];
            this.InterfaceSettingDataPtr = 0;
            this.ProtocolSettingDataPtr = 0;
        }

        /// <summary>
        /// Shallow copy through MemberwiseClone, so DummyArr is shared with the source entry.
        /// </summary>
        public INTERFACE_INDEX_TABLE_DATA_STRUCT(INTERFACE_INDEX_TABLE_DATA_STRUCT interfaceRangeStruct)
        {
            this = (INTERFACE_INDEX_TABLE_DATA_STRUCT)interfaceRangeStruct.MemberwiseClone();
        }
    }

    public struct INTERFACE_DATA_STRUCT_ETHERNET
    {
        //32 for NIC name
        public int NoOfNIC;
        /// <summary>
        /// Marked as 32 bytes for by-value marshalling, and the constructor zero-fills all 32.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] HostNameArr;
        public int PrimaryDNSServerAddress;
        public int SecondaryDNSServerAddress;
        public int AddressToHost;
        public byte ReferenceOrder;
        //void* Start
        public byte Dummy;
        /// <summary>
        /// Sized to 2 bytes by the constructor. With ReferenceOrder and Dummy it makes the run of
        /// single bytes after the three 32-bit addresses 4 bytes long.
        /// </summary>
        public byte[] DummyArr;
        //Unsupported functions
        public byte ForbidWebServerFunction;
        public byte AllowMaintainanceEthernet;
        public byte AllowRemoteControlFunction;
        public byte AllowOnlySpecifiedIP; //IPアドレス限定機能
        public int PortNoOfRemoteControl;
        public int IPAddressForRemoteControl_PC1;
        public int IPAddressForRemoteControl_PC2;
        public int IPAddressForRemoteControl_PC3;
        public int IPAddressForRemoteControl_PC4;
        public int IPAddressForRemoteControl_PC5;
        public Int16 ConnectionTimeout;
        public Int16 ProcessingInterval;
        public byte AllowLogging;
        public byte AllowMemory;
        public byte AllowHMIDeviceMonitor;
        public byte AllowHostDeviceMonitor;
        public byte RemoteFunctionOptions;
        /// <summary>
        /// These 3 spare bytes bring the five one-byte permission and option fields before them to
        /// 8 bytes, so ParameterOfTerminatingRemoteFunction follows a run of 4 + 8 bytes after the
        /// last remote-control address.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] DummyArray3;
        public DEVICE_STRUCT ParameterOfTerminatingRemoteFunction;
        //void* End

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public byte[] DummyArray2;

        /// <summary>
        /// Allocated as 2 bytes by the constructor and, unlike ID beside it, given no fixed
        /// marshalling size.
        /// </summary>
        public byte[] DummyExtensionArr;
        /// <summary>
        /// Four bytes, exactly the length of the name the constructor writes into it, so no
        /// terminating zero fits.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ID;
        public int DataLinkLayerInformation;
        public uint IPAddress;
        public uint SubnetMask;
        public uint DefaultGateway;
        //void* Start
        public byte DHCP;
        /// <summary>
        /// Sized to 3 bytes by the constructor, completing the 4 bytes that start with DHCP.
        /// </summary>
        public byte[] DummyArr1;
        //void* End
        public int ForExtensionNIC;

        /// <summary>
        /// Defaults are one NIC, an all-zero 32-byte host name, remote-control port 80,
        /// ProcessingInterval 5, AllowLogging 7, AllowMemory 1, AllowHMIDeviceMonitor 2 and
        /// AllowHostDeviceMonitor 1. Addresses, DHCP and the other flags are zero, and the bool
        /// argument is not read.
        /// </summary>
        public INTERFACE_DATA_STRUCT_ETHERNET(bool dummy)
        {
            this.NoOfNIC = 1;
            //32 for NIC name
            this.HostNameArr = new byte[32];
            for (int i = 0; i < this.HostNameArr.Length; i++)
                this.HostNameArr[i] = System.Convert.ToByte('\0');
            this.PrimaryDNSServerAddress = 0;
            this.SecondaryDNSServerAddress = 0;
            this.AddressToHost = 0;
            this.ReferenceOrder = 0;
            this.Dummy = 0;
            this.DummyArr = new byte[2];
            this.ForbidWebServerFunction = 0;
            this.AllowMaintainanceEthernet = 0;
            this.AllowRemoteControlFunction = 0;
            this.AllowOnlySpecifiedIP = 0; //IPアドレス限定機能を可変

            this.PortNoOfRemoteControl = 80; //リモート制御機能
            this.IPAddressForRemoteControl_PC1 = 0;
            this.IPAddressForRemoteControl_PC2 = 0;
            this.IPAddressForRemoteControl_PC3 = 0;
            this.IPAddressForRemoteControl_PC4 = 0;
            this.IPAddressForRemoteControl_PC5 = 0;
            this.ConnectionTimeout = 0;
            this.ProcessingInterval = 5;
            this.AllowLogging = 7;
            this.AllowMemory = 1;
            this.AllowHMIDeviceMonitor = 2;
            this.AllowHostDeviceMonitor = 1;
            this.RemoteFunctionOptions = 0;
            this.DummyArray3 = new byte[3];
            for (int i = 0; i < this.DummyArray3.Length; i++)
                this.DummyArray3[i] = System.Convert.ToByte('\0');
            // Passes the literal true, whatever the caller gave this constructor, unlike
            // DeviceStruct in INTERFACE_DATA_STRUCT_PROTOCOL123, which passes the parameter on.
            this.ParameterOfTerminatingRemoteFunction = new DEVICE_STRUCT(true);

            this.DummyArray2 = new byte[18];
            for (int i = 0; i < this.DummyArray2.Length; i++)
                this.DummyArray2[i] = System.Convert.ToByte('\0');
            this.DummyExtensionArr = new byte[2];
            this.ID = new byte[4];
            // Each character of "eth0" goes through Convert.ToByte, which gives its character
            // code. The loop runs to ID.Length, so the string needs at least 4 characters or the
            // indexing throws.
            string s = "eth0";
            for (int i = 0; i < this.ID.Length; i++)
                this.ID[i] = System.Convert.ToByte(s[i]);
            this.DataLinkLayerInformation = 0;

            // Ethernet setting
            this.IPAddress = 0;   // IPアドレス
            this.SubnetMask = 0;   // サブネットマスク: ネットワークアドレスを記述
            this.DefaultGateway = 0;   // デフォルトゲートウェイ : アドレス情報を記述

            //void* Start
            // IP始点アドレスはユーザが指定する
            this.DHCP = 0;
            this.DummyArr1 = new byte[3];
            this.ForExtensionNIC = 0;
            //void* End
        }
    }

    /// <summary>
    /// Same fields in the same order as INTERFACE_DATA_STRUCT_ETHERNET up to DHCP. After DHCP, the
    /// 3 spare bytes become Dummy1 plus the 16-bit MaintenancePortNumber, filling the same 4 bytes.
    /// Three 32-bit fields are then appended after ForExtensionNIC.
    /// </summary>
    public struct INTERFACE_DATA_STRUCT_ETHERNET_FROM_V150
    {
        //32 for NIC name
        public int NoOfNIC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] HostNameArr;
        public int PrimaryDNSServerAddress;
        public int SecondaryDNSServerAddress;
        public int AddressToHost;
        public byte ReferenceOrder;
        //void* Start
        public byte Dummy;
        public byte[] DummyArr;
        //Unsupported functions
        public byte ForbidWebServerFunction;	// Webサーバー機能を許可するか/禁止するか
        public byte AllowMaintainanceEthernet;    // WindEDITER保守Ethernetを許可するか/禁止するか
        public byte AllowRemoteControlFunction; //リモート制御機能
        public byte AllowOnlySpecifiedIP;     //IPアドレス限定機能
        public int PortNoOfRemoteControl;    //ポート番号
        public int IPAddressForRemoteControl_PC1; //操作機器1
        public int IPAddressForRemoteControl_PC2; //操作機器2
        public int IPAddressForRemoteControl_PC3; //操作機器3
        public int IPAddressForRemoteControl_PC4; //操作機器4
        public int IPAddressForRemoteControl_PC5; //操作機器5
        public Int16 ConnectionTimeout;   //コネクションタイムアウト
        public Int16 ProcessingInterval;  //処理インターバル
        public byte AllowLogging;             //ロギング操作
        public byte AllowMemory;              //メモリ操作
        public byte AllowHMIDeviceMonitor;      //HMIデバイスモニタ操作
        public byte AllowHostDeviceMonitor;     //ホスト接続機器デバイスモニタ操作
        public byte RemoteFunctionOptions;    //リモートファンクションオプション
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] DummyArray3;
        public DEVICE_STRUCT ParameterOfTerminatingRemoteFunction; //リモートファンクションを終了するためのデバイス
        //void* End

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public byte[] DummyArray2;

        public byte[] DummyExtensionArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ID;
        public int DataLinkLayerInformation;
        public uint IPAddress;
        public uint SubnetMask;
        public uint DefaultGateway;
        //void* Start
        public byte DHCP;
        public byte Dummy1;
        public ushort MaintenancePortNumber;   //WindEDITER通信ポート番号
        //void* End
        public int ForExtensionNIC;         //拡張ネットワークIFの情報
        /// <summary>
        /// PreferredDNSServer, AlternateDNSServer and the spare Dummy2 add 12 bytes after
        /// ForExtensionNIC, all defaulting to 0.
        /// </summary>
        public uint PreferredDNSServer;		//好ましいDNSサーバー
        public uint AlternateDNSServer;		//代替DNSサーバー
        public uint Dummy2;

        /// <summary>
        /// Starts from the same defaults as INTERFACE_DATA_STRUCT_ETHERNET. Of the added fields,
        /// only MaintenancePortNumber is non-zero.
        /// </summary>
        public INTERFACE_DATA_STRUCT_ETHERNET_FROM_V150(bool dummy)
        {
            this.NoOfNIC = 1;
            //32 for NIC name
            this.HostNameArr = new byte[32];
            for (int i = 0; i < this.HostNameArr.Length; i++)
                this.HostNameArr[i] = System.Convert.ToByte('\0');
            this.PrimaryDNSServerAddress = 0; //プライマリDNSサーバー
            this.SecondaryDNSServerAddress = 0; //セカンダリDNSサーバー
            this.AddressToHost = 0; //ＨＯＳＴへのアドレス
            this.ReferenceOrder = 0; //参照順
            this.Dummy = 0;
            this.DummyArr = new byte[2];
            this.ForbidWebServerFunction = 0;
            this.AllowMaintainanceEthernet = 0;
            this.AllowRemoteControlFunction = 0;
            this.AllowOnlySpecifiedIP = 0; //IPアドレス限定機能を可変

            this.PortNoOfRemoteControl = 80; //リモート制御機能
            this.IPAddressForRemoteControl_PC1 = 0;
            this.IPAddressForRemoteControl_PC2 = 0;
            this.IPAddressForRemoteControl_PC3 = 0;
            this.IPAddressForRemoteControl_PC4 = 0;
            this.IPAddressForRemoteControl_PC5 = 0;
            this.ConnectionTimeout = 0;
            this.ProcessingInterval = 5;
            this.AllowLogging = 7;
            this.AllowMemory = 1;
            this.AllowHMIDeviceMonitor = 2;
            this.AllowHostDeviceMonitor = 1;
            this.RemoteFunctionOptions = 0;
            this.DummyArray3 = new byte[3];
            for (int i = 0; i < this.DummyArray3.Length; i++)
                this.DummyArray3[i] = System.Convert.ToByte('\0');
            this.ParameterOfTerminatingRemoteFunction = new DEVICE_STRUCT(true);

            this.DummyArray2 = new byte[18];
            for (int i = 0; i < this.DummyArray2.Length; i++)
                this.DummyArray2[i] = System.Convert.ToByte('\0');
            this.DummyExtensionArr = new byte[2];
            this.ID = new byte[4];
            string s = "eth0";
            for (int i = 0; i < this.ID.Length; i++)
                this.ID[i] = System.Convert.ToByte(s[i]);
            this.DataLinkLayerInformation = 0;

            // Ethernet setting
            this.IPAddress = 0;   // IPアドレス
            this.SubnetMask = 0;   // サブネットマスク: ネットワークアドレスを記述
            this.DefaultGateway = 0;   // デフォルトゲートウェイ : アドレス情報を記述

            //void* Start
            // IP始点アドレスはユーザが指定する
            this.DHCP = 0;
            this.Dummy1 = 0;
            // 0x09E9 is 9 × 256 + 14 × 16 + 9 = 2304 + 224 + 9 = 2537.
            this.MaintenancePortNumber = 0x09E9; //2537;
            //void* End
            this.ForExtensionNIC = 0; //増設NICを示す
            this.PreferredDNSServer = 0;
            this.AlternateDNSServer = 0;
            this.Dummy2 = 0;
        }
    }

    /// <summary>
    /// Matches INTERFACE_DATA_STRUCT_ETHERNET_FROM_V150 except at the end, where the trailing spare
    /// 32-bit word becomes IsUseWireDefaultGateway plus a 3-byte spare array, keeping the same 4
    /// bytes.
    /// </summary>
    public struct INTERFACE_DATA_STRUCT_ETHERNET_FROM_V0202
    {
        //32 for NIC name
        public int NoOfNIC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] HostNameArr;
        public int PrimaryDNSServerAddress;
        public int SecondaryDNSServerAddress;
        public int AddressToHost;
        public byte ReferenceOrder;
        public byte Dummy;
        public byte[] DummyArr;
        public byte ForbidWebServerFunction;	// Webサーバー機能を許可するか/禁止するか
        public byte AllowMaintainanceEthernet;    // WindEDITER保守Ethernetを許可するか/禁止するか
        public byte AllowRemoteControlFunction; //リモート制御機能
        public byte AllowOnlySpecifiedIP;     //IPアドレス限定機能
        public int PortNoOfRemoteControl;    //ポート番号
        public int IPAddressForRemoteControl_PC1; //操作機器1
        public int IPAddressForRemoteControl_PC2; //操作機器2
        public int IPAddressForRemoteControl_PC3; //操作機器3
        public int IPAddressForRemoteControl_PC4; //操作機器4
        public int IPAddressForRemoteControl_PC5; //操作機器5
        public Int16 ConnectionTimeout;   //コネクションタイムアウト
        public Int16 ProcessingInterval;  //処理インターバル
        public byte AllowLogging;             //ロギング操作
        public byte AllowMemory;              //メモリ操作
        public byte AllowHMIDeviceMonitor;      //HMIデバイスモニタ操作
        public byte AllowHostDeviceMonitor;     //ホスト接続機器デバイスモニタ操作
        public byte RemoteFunctionOptions;    //リモートファンクションオプション
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] DummyArray3;
        public DEVICE_STRUCT ParameterOfTerminatingRemoteFunction; //リモートファンクションを終了するためのデバイス

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public byte[] DummyArray2;

        public byte[] DummyExtensionArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ID;
        public int DataLinkLayerInformation;
        public uint IPAddress;
        public uint SubnetMask;
        public uint DefaultGateway;
        public byte DHCP;
        public byte Dummy1;
        public ushort MaintenancePortNumber;   //WindEDITER通信ポート番号
        public int ForExtensionNIC;         //拡張ネットワークIFの情報
        public uint PreferredDNSServer;		//好ましいDNSサーバー
        public uint AlternateDNSServer;		//代替DNSサーバー
        public byte IsUseWireDefaultGateway;
        public byte[] Dummy2;

        /// <summary>
        /// Same defaults as INTERFACE_DATA_STRUCT_ETHERNET_FROM_V150, plus IsUseWireDefaultGateway
        /// set to 1 and Dummy2 allocated as 3 bytes.
        /// </summary>
        public INTERFACE_DATA_STRUCT_ETHERNET_FROM_V0202(bool dummy)
        {
            this.NoOfNIC = 1;
            //32 for NIC name
            this.HostNameArr = new byte[32];
            for (int i = 0; i < this.HostNameArr.Length; i++)
                this.HostNameArr[i] = System.Convert.ToByte('\0');
            this.PrimaryDNSServerAddress = 0; //プライマリDNSサーバー
            this.SecondaryDNSServerAddress = 0; //セカンダリDNSサーバー
            this.AddressToHost = 0; //ＨＯＳＴへのアドレス
            this.ReferenceOrder = 0; //参照順
            this.Dummy = 0;
            this.DummyArr = new byte[2];
            this.ForbidWebServerFunction = 0;
            this.AllowMaintainanceEthernet = 0;
            this.AllowRemoteControlFunction = 0;
            this.AllowOnlySpecifiedIP = 0; //IPアドレス限定機能を可変

            this.PortNoOfRemoteControl = 80; //リモート制御機能
            this.IPAddressForRemoteControl_PC1 = 0;
            this.IPAddressForRemoteControl_PC2 = 0;
            this.IPAddressForRemoteControl_PC3 = 0;
            this.IPAddressForRemoteControl_PC4 = 0;
            this.IPAddressForRemoteControl_PC5 = 0;
            this.ConnectionTimeout = 0;
            this.ProcessingInterval = 5;
            this.AllowLogging = 7;
            this.AllowMemory = 1;
            this.AllowHMIDeviceMonitor = 2;
            this.AllowHostDeviceMonitor = 1;
            this.RemoteFunctionOptions = 0;
            this.DummyArray3 = new byte[3];
            for (int i = 0; i < this.DummyArray3.Length; i++)
                this.DummyArray3[i] = System.Convert.ToByte('\0');
            this.ParameterOfTerminatingRemoteFunction = new DEVICE_STRUCT(true);

            this.DummyArray2 = new byte[18];
            for (int i = 0; i < this.DummyArray2.Length; i++)
                this.DummyArray2[i] = System.Convert.ToByte('\0');
            this.DummyExtensionArr = new byte[2];
            this.ID = new byte[4];
            string s = "eth0";
            for (int i = 0; i < this.ID.Length; i++)
                this.ID[i] = System.Convert.ToByte(s[i]);
            this.DataLinkLayerInformation = 0;

            // Ethernet setting
            this.IPAddress = 0;   // IPアドレス
            this.SubnetMask = 0;   // サブネットマスク: ネットワークアドレスを記述
            this.DefaultGateway = 0;   // デフォルトゲートウェイ : アドレス情報を記述

            this.DHCP = 0;
            this.Dummy1 = 0;
            this.MaintenancePortNumber = 0x09E9; //2537; //endWindEDITER通信ポート番号
            this.ForExtensionNIC = 0; //増設NICを示す
            this.PreferredDNSServer = 0;	//好ましいDNSサーバー
            this.AlternateDNSServer = 0;	//代替DNSサーバー
            this.IsUseWireDefaultGateway = 1;
            this.Dummy2 = new byte[3];
        }
    }
}
