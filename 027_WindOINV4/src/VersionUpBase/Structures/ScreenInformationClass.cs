using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Serialization;

namespace WindOINV4.VersionUpBase.Structures
{
    /// <summary>
    /// IP address structure v01.13
    /// </summary>
    public struct IP_ADDRESS_STRUCTV0113
    {
        /// <summary>
        /// IP Address
        /// </summary>
        public uint IPAddress;
        
        /// <summary>
        /// Port
        /// </summary>
        public ushort Port;
        
        /// <summary>
        /// Device No.
        /// </summary>
        public byte DeviceNo;
        
        /// <summary>
        /// External communication device No.
        /// </summary>
        public byte ExternalCommDeviceNo;
        
        /// <summary>
        /// Extension
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Extension;
        
        /// <summary>
        /// Fixed 20-byte name field; the default constructor fills it with NUL bytes, so an unset
        /// name reads back as empty.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] DeviceName;
        
        /// <summary>
        /// Fixed 12-byte field with no source in WindLDR.Globals.IP_ADDRESS_STRUCT, so both
        /// constructors leave it all zero.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] EtherParaString;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="dummy">For empty structure</param>
        public IP_ADDRESS_STRUCTV0113(bool dummy)
        {
            // Marshalling needs every array at its declared SizeConst length, so each one is
            // allocated here at exactly that size.
            IPAddress = 0;
            Port = 0;
            DeviceNo = 0;
            ExternalCommDeviceNo = 0;
            Extension = new byte[8];
            DeviceName = new byte[20];
            EtherParaString = new byte[12];
            for (int intXVal = 0; intXVal < DeviceName.Length; intXVal++)
            {
                DeviceName[intXVal] = Convert.ToByte('\0');
            }
            for (int intXVal = 0; intXVal < EtherParaString.Length; intXVal++)
            {
                EtherParaString[intXVal] = 0;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ipAddressStruct">IP address structure</param>
        public IP_ADDRESS_STRUCTV0113(IP_ADDRESS_STRUCT ipAddressStruct)
        {
            IPAddress = ipAddressStruct.IPAddress;
            Port = ipAddressStruct.port;
            DeviceNo = ipAddressStruct.deviceNo;
            ExternalCommDeviceNo = ipAddressStruct.externalCommDeviceNo;
            Extension = new byte[8];
            DeviceName = new byte[20];
            EtherParaString = new byte[12];
            // CopyTo throws if the source array is longer than the 8 or 20 bytes allocated here; a
            // shorter source leaves the trailing bytes zero.
            ipAddressStruct.extension.CopyTo(Extension, 0);
            ipAddressStruct.deviceName.CopyTo(DeviceName, 0);
            // The source structure has no counterpart for this field, so it is zero-filled to give
            // a known value.
            for (int intXVal = 0; intXVal < EtherParaString.Length; intXVal++)
            {
                EtherParaString[intXVal] = 0;
            }
        }
        
        /// <summary>
        /// Copy constructor; the copy shares the source's array instances, so a write into
        /// Extension, DeviceName or EtherParaString shows through both.
        /// </summary>
        public IP_ADDRESS_STRUCTV0113(IP_ADDRESS_STRUCTV0113 ipAddressStructV0113)
        {
            // MemberwiseClone is shallow: value fields are copied, but array references are not
            // duplicated.
            this =  (IP_ADDRESS_STRUCTV0113)ipAddressStructV0113.MemberwiseClone();
        }
    }

    /// <summary>
    /// Structure for Extension Data
    /// </summary>
    public struct EXTENSION_DATA_STRUCT
    {
        /// <summary>
        /// Eight 4-byte fields, 32 bytes in all, with no padding because every member is 4 bytes
        /// wide.
        /// </summary>
        public int timeOut;   
        public int portNo;
        public int processingInterval;
        public uint clientAddress1;                 
        public uint clientAddress2;
        public uint clientAddress3;
        public uint clientAddress4;
        public int dummy;
        
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="dummy">For empty structure</param>
        public EXTENSION_DATA_STRUCT(bool dummy)
        {
            timeOut = 0;
            portNo = 0;
            processingInterval = 0;
            clientAddress1 = 0;
            clientAddress2 = 0;
            clientAddress3 = 0;
            clientAddress4 = 0;
            this.dummy = 0;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ipAddressStruct">IP address structure</param>
        public EXTENSION_DATA_STRUCT(EXTENSION_DATA_STRUCT ipAddressStruct)
        {
            // Shallow clone; this struct holds only value fields, so the copy is fully
            // independent.
            this = (EXTENSION_DATA_STRUCT)ipAddressStruct.MemberwiseClone();
        }
    }

    /// <summary>
    /// Structre for V01.13
    /// </summary>
    public struct PROTOCOL_DATA_STRUCT_OILINK
    {
        /// <summary>
        /// OILINK type
        /// </summary>
        public byte OILinkType;
        
        /// <summary>
        /// 1 byte
        /// </summary>
        public byte Dummy;
        
        /// <summary>
        /// Slave setting
        /// </summary>
        public ushort SlaveSetting;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="dummy">For empty structure</param>
        public PROTOCOL_DATA_STRUCT_OILINK(bool dummy)
        {
            OILinkType = 0;
            Dummy = 0;
            SlaveSetting = 0;
        }
    }

    /// <summary>
    /// Structure for v01.13
    /// </summary>
    public struct PROTOCOL_DATA_STRUCT_PRINTER
    {
        /// <summary>
        /// Printer code
        /// </summary>
        public byte PrinterCode;
        
        /// <summary>
        /// Printer color
        /// </summary>
        public byte PrintColor;
        
        /// <summary>
        /// Reverse color
        /// </summary>
        public byte ReverseColor;
        
        /// <summary>
        /// Form
        /// </summary>
        public byte Form;
        
        /// <summary>
        /// 4 byte
        /// </summary>
        public byte[] DummyArr;
        
        /// <summary>
        /// 24 byte
        /// </summary>
        public byte[] DummyArr1;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="dummy">For empty structure</param>
        public PROTOCOL_DATA_STRUCT_PRINTER(bool dummy)
        {
            // DummyArr and DummyArr1 carry no MarshalAs size, so only the lengths allocated here
            // (4 and 24) fix their size.
            PrinterCode = 0;
            PrintColor = 0;
            ReverseColor = 0;
            Form = 0;
            DummyArr = new byte[4];
            DummyArr1 = new byte[24];
            for (int intXVal = 0; intXVal < DummyArr1.Length; intXVal++)
            {
                DummyArr1[intXVal] = 0;
            }
        }
    }

    /// <summary>
    /// Structure for v01.10
    /// </summary>
    public struct INTERFACE_DATA_STRUCT_WIFI
    {
        /// <summary>
        /// Fixed byte fields; each array must keep its SizeConst length or marshalling the struct
        /// fails.
        /// </summary>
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
        
        public uint IPAddress;
        
        public uint SubNetMask;
        
        public uint DefaultGateway;

        public byte DHCP;
        
        public byte ConnectSpeed;

        public ushort MaintenancePortNumber;        // v2.144.01

        public int ForExtensionNIC;

        public uint PreferredDNSServer;

        public uint AlternateDNSServer;

        public int Dummy2;

        public INTERFACE_DATA_STRUCT_WIFI(bool dummy)
        {
            SSID = new byte[32];
            for (var intCounter = 0; intCounter < SSID.Length; intCounter++)
            {
                SSID[intCounter] = Convert.ToByte('\0');
            }

            CertificateMethod = 0x00;
            CountryCode = new byte[2];
            // Country code defaults to the two ASCII bytes 'U','S', stored without a terminator.
            CountryCode[0] = Convert.ToByte('U');
            CountryCode[1] = Convert.ToByte('S');

            Dummy1 = 0x00;
            WifiPassword = new byte[64];
            for (var intCounter = 0; intCounter < WifiPassword.Length; intCounter++)
            {
                WifiPassword[intCounter] = Convert.ToByte('\0');
            }

            ID = new byte[4];
            // Four characters fill the 4-byte ID exactly; a longer string would be cut off and a
            // shorter one would throw on indexing.
            string s = "eth0";
            for (var intCounter = 0; intCounter < ID.Length; intCounter++)
            {
                ID[intCounter] = Convert.ToByte(s[intCounter]);
            }

            DataLinkLayerInformation = 0;
            // The helper returns the address in network byte order, and the cast stores it as a
            // raw uint.
            IPAddress = (uint)Helper.FormatAddressToNetworkbyte("192.168.0.150");
            SubNetMask = (uint)Helper.FormatAddressToNetworkbyte("255.255.255.0");
            DefaultGateway = 0;
            DHCP = 0x00;
            ConnectSpeed = 0x00;
            // The maintenance port default applies only to fresh structures; converted data
            // overwrites it.
            MaintenancePortNumber = 2537;        // v2.144.01
            ForExtensionNIC = 0;
            PreferredDNSServer = 0x00;
            AlternateDNSServer = 0x00;
            Dummy2 = 0;
        }

        /// <summary>
        /// Shallow clone, so the copy shares SSID, CountryCode, WifiPassword and ID with the
        /// source.
        /// </summary>
        public INTERFACE_DATA_STRUCT_WIFI(INTERFACE_DATA_STRUCT_WIFI interfaceDataStruct)
        {
            this = (INTERFACE_DATA_STRUCT_WIFI)interfaceDataStruct.MemberwiseClone();
        }
    }
    /// <summary>
    /// Contains size of range and its pointer that stores FTP server function .
    /// </summary>
    public struct Q2F_HEADERRANGE_STRUCT
    {
        /// <summary>
        /// Pointer for FTP server Function
        /// </summary>
        public uint FTPServerFunctionRangePointer;
        /// <summary>
        /// 28 reserved bytes pad the header to 32 bytes: a 4-byte pointer plus 28.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
        public byte[] dummyArray1;

        public Q2F_HEADERRANGE_STRUCT(bool dummy)
        {
            FTPServerFunctionRangePointer = 0;
            dummyArray1 = new byte[28];
            for (var intCounter = 0; intCounter < dummyArray1.Length; intCounter++)
            {
                dummyArray1[intCounter] = Convert.ToByte('\0');
            }
        }
    }

    /// <summary>
    /// Contains FTP server function parameters
    /// </summary>
    public struct Q2F_FTPSERVERFUNCTIONRANGE_STRUCT
    {
        /// <summary>
        /// Number of Bytes of FTP Function.
        /// </summary>
        public uint BytenumberofFTPServerfunction;
        /// <summary>
        /// Enable or disable function setting
        /// </summary>
        public byte enableFunction;
        /// <summary>
        /// Option settings for FTP
        /// </summary>
        public byte Option;
        /// <summary>
        /// Settings for FTP port number used for FTP transfer.
        /// </summary>
        public ushort PortNumber;
        /// <summary>
        /// Timeout setting time
        /// </summary>
        public DEVICE_STRUCT TimeOut;
        /// <summary>
        /// Size of Location
        /// </summary>
        public ushort SizeofLocation;
        /// <summary>
        /// 2 padding bytes after the 2-byte SizeofLocation keep the following data 4-byte aligned.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] dummyArray2;
        /// <summary>
        /// FTP Server Function save destination folder.
        /// </summary>
        public string Location;
        /// <summary>
        /// Location is a managed string with no MarshalAs size, so the caller has to write it by
        /// hand, using SizeofLocation as its length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] dummyArray3;

        public Q2F_FTPSERVERFUNCTIONRANGE_STRUCT(bool dummy)
        {
            BytenumberofFTPServerfunction = 0;
            enableFunction = 0x00;
            //----Option related settings(Initial Value : 0)------
            Option = 0x00;
            PortNumber = 21;   // connects port number 21
            TimeOut = new DEVICE_STRUCT(true);
            // Length 4 describes the stored location, not the empty Location string set below.
            SizeofLocation = 4;
            dummyArray2 = new byte[2];
            for (var intCounter = 0; intCounter < dummyArray2.Length; intCounter++)
            {
                dummyArray2[intCounter] = Convert.ToByte('\0');
            }
            Location = String.Empty;
            dummyArray3 = new byte[16];
            for (var intCounter = 0; intCounter < dummyArray3.Length; intCounter++)
            {
                dummyArray3[intCounter] = Convert.ToByte('\0');
            }
        }
    }
    
    /// <summary>
    /// Contains definition for INDEXTABLERANGE_SCRIPT
    /// </summary>
    public struct INDEXTABLERANGE_SCRIPT_STRUCT
    {
        /// <summary>
        /// A short can hold far more than 256 values, so any script-count limit has to be enforced
        /// by the caller.
        /// </summary>
        public short ScriptID;      //2 byte ,  maximum 256 Script
        public short Dummy;         //2 byte, (0)   for 4 byte alignment
        public uint ScriptDataPtr;  //4 byte, OFFSET pointer of SCRIPT definition

        public INDEXTABLERANGE_SCRIPT_STRUCT(bool test)
        {
            ScriptID = 0;
            Dummy = 0;
            ScriptDataPtr = 0;
        }
    }

    /// <summary>
    /// Contains defintion for TRIGGERDATA_SCRIPT
    /// </summary>
    public struct TRIGGERDATA_SCRIPT
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public int[] ValueArray;
        public byte TriggerType;
        public byte Dummy;
        /// <summary>
        /// For Switch(not used in v3.03).
        /// </summary>
        public short DataType;

        public TRIGGERDATA_SCRIPT(bool test)
        {
            ValueArray = new int[2];
            for (var intCounter = 0; intCounter < ValueArray.Length; intCounter++)
            {
                ValueArray[intCounter] = 0;
            }
            // The default trigger type here is 0x02, while TRIGGERDATA defaults to 0x03.
            TriggerType = 0x02;
            Dummy = 0;
            DataType = 0;
        }
    }

    /// <summary>
    /// Contains structure defintion for VERSION_NO. 
    /// </summary>
    public struct VERSION_NO_STRUCT
    {
        /// <summary>
        /// Field order must follow the file's byte layout, not the significance of the version
        /// parts.
        /// </summary>
        public byte MinorVersionNo1;
        public byte MinorVersionNo2;
        public byte MajorVersionNo;
        public byte VersionNo3;

        public VERSION_NO_STRUCT(bool test)
        {
            MinorVersionNo1 = 0x00;
            MinorVersionNo2 = 0x00;
            MajorVersionNo = 0x00;
            VersionNo3 = 0x00;
        }
    }

    /// <summary>
    /// Contains structure of PROJECTCONFIGURERANGE.This structure is used to store Project Data Size, object Count, Version Information ,etc.
    /// </summary>
    public struct PROJECTCONFIGURERANGE_STRUCT
    {
        /// <summary>
        /// Size of the project Data.
        /// </summary>
        public short ProjectDataSize;  //2 byte
        public short Dummy1;	       //2 byte (0)
        
        /// <summary>
        /// Four bytes inline, so VersionNo follows the two shorts at offset 4.
        /// </summary>
        public VERSION_NO_STRUCT VersionNo;    //4bytetotal

        /// <summary>
        /// User Data Size.
        /// </summary>
        public uint UserDataSize; // UserDataSize, 4 byte
        public VERSION_FOR_NV4 VersionForNV4;  //4 byte, VERSION_FOR_NV4

        public byte OIType; // OI type, 1 byte, (0x0D) for v01.15
        public byte Model;	//HG Model,1 byte
        public byte Protocol1;   //IP address byte
        public byte Manufacturer;	//Manufacturer, 1 byte
        public byte Protocol2;   //IP address byte
        /// <summary>
        /// Communication type for host and W-ADE interface driver
        /// </summary>
        public byte HostIFDriverCommunicationType;//1 byte
        public byte ScreenDirection;    //1 byte
        public byte Dummy3;		       //1 byte for align, dummy ALIGN_1B

        public PROJECTCONFIGURERANGE_STRUCT(bool test)
        {
            ProjectDataSize = 0;
            Dummy1 = 0;
            // A parameterless new gives an all-zero version, the same result as its bool
            // constructor.
            VersionNo = new VERSION_NO_STRUCT();

            UserDataSize = 0x00000000;
            VersionForNV4 = new VERSION_FOR_NV4();

            // 0x0D marks the OI type that matches this layout.
            OIType = 0x0D;
            Model = 0x00;
            Protocol1 = 0x00;
            Manufacturer = 0x00;
            Protocol2 = 0x00;
            HostIFDriverCommunicationType = 0x00;
            ScreenDirection = 0x00;
            Dummy3 = 0x00;		
        }
    }
    
    /// <summary>
    /// Contains System Range structure information. 
    /// </summary>
    public struct SYSTEMRANGE_STRUCT
    {
        public short AutoBackLightOffTime;
        public short StartTime;
        public short Reserve;
        
        public byte ScreenNoForm;

        /// <summary>
        /// Font Height
        /// </summary>
        public byte Use32DotsFont;
        public short DefaultScreen;

        /// <summary>
        /// Touch sound options
        /// </summary>
        public byte TouchSound;
        public byte LightONWithScreenChanging;//V3.207

        /// <summary>
        /// Device for Touch Sound Control
        /// </summary>
        public DEVICE_STRUCT TouchSoundControlDevice;
        public byte BlinkingCycle;
        
        public byte OSCountryCode;//V3.205
        
        public byte SysLangDateFormat;//V3.205
        
        /// <summary>
        /// Avoid Wrong Operation With Touch. 
        /// </summary> 
        public byte AvoidWrongOperationWithTouch;//V3.206
        public byte Enable2PtPush;
        public byte BatteryMessage;
        public short HalveBackLightTime;//V3.310
        /// <summary>
        /// Watch time in minutes.
        /// </summary>
        public int WatchTime;
        /// <summary>
        /// Watch clock device address.
        /// </summary>
        public DEVICE_STRUCT WatchDevice;
        
        public SYSTEMRANGE_STRUCT(bool test)
        {
            AutoBackLightOffTime = 0;
            StartTime = 0;
            Reserve = 0;

            // ScreenNoForm, Use32DotsFont, DefaultScreen and TouchSound default to 1, unlike the
            // zero defaults around them.
            ScreenNoForm = 0x01;
            Use32DotsFont = 0x01;
            DefaultScreen = 1;

            TouchSound = 0x01;
            LightONWithScreenChanging = 0x00;
            TouchSoundControlDevice = new DEVICE_STRUCT(true);
            BlinkingCycle = 0x00; //V3.206
            OSCountryCode = 0x00;//V3.205
            SysLangDateFormat = 0x01;//V3.205
            AvoidWrongOperationWithTouch = 0x00;//V3.206
            Enable2PtPush = 0x00;
            BatteryMessage = 0x00;
            HalveBackLightTime = 0x00;//V3.310
            WatchTime = 0;
            WatchDevice = new DEVICE_STRUCT(true);
        }
    }

    /// <summary>
    /// Contains structure of TRIGGERDATA,screen saver change trigger parameters. </summary>
    public struct TRIGGERDATA
    {
        public TRIGGER_DEVICE_VALUE TriggerDeviceOrValue;
        public byte TriggerType;
        public byte ByOption;
        /// <summary>
        /// For Switch(not used in v3.03).
        /// </summary>
        public short DataType;

        public TRIGGERDATA(bool test)
        {
            // The argument is ignored; the constructor always builds a zeroed device and a
            // two-element value array.
            TriggerDeviceOrValue = new TRIGGER_DEVICE_VALUE(false);
            TriggerType = 0x03;
            ByOption = 0;
            DataType = 0;
        }
    }

    /// <summary>
    /// Contains definition for TRIGGER_DEVICE_VALUE which is used for TRIGGERDATA
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct TRIGGER_DEVICE_VALUE
    {
        /// <summary>
        /// Device address for switching trigger
        /// </summary>
        [FieldOffset(0)]
        public DEVICE_STRUCT DeviceStruct;      //5 byte

        /// <summary>
        /// Released value and Pushed value pressing trigger. 
        /// In case of bit trigger setting, the value 1 with pressed status and 0 with released status.
        /// </summary>
        [FieldOffset(8)]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public int[] ValueArray;

        /// <summary>
        /// With explicit layout of size 8, ValueArray at offset 8 lies past the declared size;
        /// callers reading this layout must respect that offset.
        /// </summary>
        public TRIGGER_DEVICE_VALUE(bool test)
        {
            DeviceStruct = new DEVICE_STRUCT();
            ValueArray = new int[2];
            for (var intCounter = 0; intCounter < ValueArray.Length; intCounter++)
            {
                ValueArray[intCounter] = 0;
            }
        }
    }

    /// <summary>
    /// Contains structure for Serial Port Comm. settings
    /// </summary>
    public struct SERIALPORT_CONFGRANGE_STRUCT
    {
        //New user screen area 
        public short PictureData;
        public short Reserve;

        /// <summary>
        /// Setting for when setting is new user screen
        /// </summary>
        public byte KindofTouchsound;

        public byte Dummy1;

        public short SoundID;

        /// <summary>
        /// Show Script Error.
        /// </summary>
        public byte ShowScriptError;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] DummyArr;

        public SERIALPORT_CONFGRANGE_STRUCT(bool test)
        {
            PictureData = 0;
            Reserve = 0;
            KindofTouchsound = 0;
            Dummy1 = 0;

            SoundID = 0;
            ShowScriptError = 0;
            DummyArr = new byte[3];
            for (var intCounter = 0; intCounter < DummyArr.Length; intCounter++)
            {
                DummyArr[intCounter] = 0;
            }
        }
    }
    /// <summary>
    /// Same as the older layout, but two of its three trailing dummy bytes become UseLogoPicture
    /// and EnableGloveMode, so the total size is unchanged.
    /// </summary>
    public struct SERIALPORT_CONFGRANGE_STRUCT_FROM_V0303
    {
        public short PictureData;
        public short Reserve;


        /// <summary> New user screen area.</summary>
        public byte KindofTouchsound;
        public byte Dummy1;

        public short SoundID;


        /// <summary> Script dialog box error setting.</summary>
        public byte ShowScriptError;

        /// <summary> New logo</summary>
        public byte UseLogoPicture;
        public byte EnableGloveMode;

        /// <summary>
        /// One byte of padding is left to keep the old struct size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] DummyArr;

        public SERIALPORT_CONFGRANGE_STRUCT_FROM_V0303(bool test)
        {
            PictureData = 0;
            Reserve = 0;
            KindofTouchsound = 0;
            Dummy1 = 0;

            SoundID = 0;
            ShowScriptError = 0;
            UseLogoPicture = 0;
            EnableGloveMode = 0;
            DummyArr = new byte[1];
            for (var intCounter = 0; intCounter < DummyArr.Length; intCounter++)
            {
                DummyArr[intCounter] = 0;
            }
        }
    }
}
