/*
 * Holds the settings for an EtherNet/IP setup as plain data objects. There is one object of global
 * settings, and a list of scan targets, each with its connections. Each connection has separate
 * input and output sides, and each side carries a list of device/size entries. Each class's Clone
 * starts from a freshly constructed instance, which supplies the defaults. It then overwrites
 * every field declared in that class and rebuilds nested lists element by element, so editing a
 * copy's lists or devices leaves the source untouched. The only shared state is the set of
 * compile-time constants and the two static default data sizes.
 */
using System;
using System.Collections.Generic;
using GartaVan.NV4Device;

namespace GartaVan.EIP.DataClasses
{
    /// <summary>
    /// Fixed limits and labels used as defaults or bounds by the classes below; none of these
    /// members change at run time.
    /// </summary>
    public class EtherNetIPDataCONST
    {
        /// <summary>
        /// Fixed connection-type display strings; the spelling in the constant names is kept as it
        /// stands.
        /// </summary>
        public const string CONNAME_EXECLUSIVE_ID = "Exclusive Owner (ID)";
        public const string CONNAME_EXECLUSIVE_TAG = "Exclusive Owner (CIP Tag)";
        public const string CONNAME_INPUT_TAG = "Input Only (CIP Tag)";
        public const string CONNAME_INPUT_ID = "Input Only (ID)";
        public const string CONNAME_LISTEN_ID = "Listen Only (ID)";
        /// <summary>
        /// Decimal 2888; this is a separate value from the per-connection-point DeviceSizeMax
        /// default of 0x02d0 set further down.
        /// </summary>
        public const int DEVISE_ADDRESS_SIZE_MAX_ALL = 0x0b48;
        /// <summary>
        /// INSTANCE_ID_MIN is decimal 100 and INSTANCE_ID_MAX is decimal 1279. The minimum also
        /// seeds a new connection point's instance number. The connection defaults for
        /// ConPointValIN and ConPointValOUT (100 and 101) sit at this minimum and one above it.
        /// </summary>
        public const int INSTANCE_ID_MIN = 0x0064;
        public const int INSTANCE_ID_MAX = 0x04ff;
        public const int CONNECTION_POINT_LEN_MAX = 63;
        /// <summary>
        /// Every new EtherNetIPScan starts with this address until a caller assigns a real one.
        /// </summary>
        public const string TARGET_DEFAULT_IPADDRESS = "0.0.0.0";
        public const int CONTROL_REGISTER_SIZE = 0x0005;
    }
    /// <summary>
    /// Global EtherNet/IP settings with two integer values. Clone copies only these two fields and
    /// builds the result through the constructor, so any state held by DataTableBase comes from
    /// that constructor rather than from the source object.
    /// </summary>
    public class EtherNetIPDataBase:DataTableBase
    {
        private int autoconnect;
        private int refleshupperlimit;

        public EtherNetIPDataBase()
        {
            autoconnect = 1;
            // 0xFC is decimal 252; the constructor writes it and Clone carries it over unchanged.
            refleshupperlimit = 0xFC;
        }

        public EtherNetIPDataBase Clone()
        {
            EtherNetIPDataBase database = new EtherNetIPDataBase();
            database.autoconnect = this.autoconnect;
            database.refleshupperlimit = this.refleshupperlimit;
            return database;
        }
        public int AutoConnect
        {
            get{return autoconnect;}
            set { autoconnect = value; }
        }

        public int RefleshUpperLimit
        {
            get { return refleshupperlimit; }
            set { refleshupperlimit = value; }
        }
    }
    /// <summary>
    /// A connection point with an optional tag name, an instance number, a type code and its own
    /// device list.
    /// </summary>
    public class EtherNetIPConnectionPoint
    {
        private bool tagnameuse;
        private string tagname;
        private int instancenumber;
        private int type;
        private List<EtherNetIPDevice> devicelist;
        private int devicesizemax;

        public EtherNetIPConnectionPoint()
        {
            tagnameuse = false;
            tagname = string.Empty;
            instancenumber = EtherNetIPDataCONST.INSTANCE_ID_MIN;
            type = 0;
            devicelist = new List<EtherNetIPDevice>();
            // 0x02d0 is decimal 720. It is stored per instance so callers can change it, and Clone
            // copies it like the other fields.
            devicesizemax = 0x02d0;
        }

        /// <summary>
        /// Builds the copy field by field. Each device is cloned individually, so the copy's list
        /// holds new EtherNetIPDevice objects rather than references to the source's.
        /// </summary>
        public EtherNetIPConnectionPoint Clone()
        {
            EtherNetIPConnectionPoint connpoint = new EtherNetIPConnectionPoint();
            connpoint.tagnameuse = this.tagnameuse;
            connpoint.tagname = this.tagname;
            connpoint.instancenumber = this.instancenumber;
            connpoint.type = this.type;
            for (int i = 0; i < this.devicelist.Count; i++)
            {
                connpoint.devicelist.Add(this.devicelist[i].Clone());
            }
            connpoint.devicesizemax = this.devicesizemax;
            return connpoint;
        }

        public bool TagNameUse
        {
            get { return tagnameuse; }
            set { tagnameuse = value; }
        }
        public string TagName
        {
            get { return tagname; }
            set { tagname = value; }
        }
        public int InstanceNumber
        {
            get { return instancenumber; }
            set { instancenumber = value; }
        }
        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// The setter stores the caller's list reference as is. Anyone who keeps the list passed in
        /// shares it with this object, so use Clone when an independent list is needed.
        /// </summary>
        public List<EtherNetIPDevice> DeviceList
        {
            get { return devicelist; }
            set { devicelist = value; }
        }
        public int DeviceSizeMax
        {
            get { return devicesizemax; }
            set { devicesizemax = value; }
        }
    }

    /// <summary>
    /// One scan target, holding an identity (ID, node name, IP address) and the compatibility-check
    /// mode. It also carries the Eleckey identification values, an EDS file name and the list of
    /// connections opened to that target.
    /// </summary>
    public class EtherNetIPScan
    {
        private int usetarget;
        private byte targetID;
        private string nodename;
        private string ip_address;
        private EtherNetIP_CompatibilityCheck compatiblecheck;
        private UInt16 eleckeyVendorID;
        private UInt16 eleckeyDeviceType;
        private UInt16 eleckeyProductCode;
        private byte eleckeyMajorRevision;
        private byte eleckeyMinorRevision;
        private string EDSfilename;

        private List<EtherNetIPConnection> con_list;

        public EtherNetIPScan()
        {
            // Held as an int rather than a bool; 1 is the default the existing note equates with
            // true.
            usetarget = 0x01;//true;
            targetID = 0;
            nodename = string.Empty;
            ip_address = EtherNetIPDataCONST.TARGET_DEFAULT_IPADDRESS;
            compatiblecheck = EtherNetIP_CompatibilityCheck.CHECK_DISABLE;
            // All five Eleckey identification values start at 1, in UInt16 or byte form, until a
            // caller assigns the target's actual values.
            eleckeyVendorID = 1;
            eleckeyDeviceType = 1;
            eleckeyProductCode = 1;
            eleckeyMajorRevision = 1;
            eleckeyMinorRevision = 1;
            con_list = new List<EtherNetIPConnection>();
            EDSfilename = string.Empty;
        }

        /// <summary>
        /// Copies the scalar fields and string references directly; strings are immutable in .NET,
        /// so sharing them between source and copy has no side effect. Connections are handled
        /// separately below.
        /// </summary>
        public EtherNetIPScan Clone()
        {
            EtherNetIPScan scan = new EtherNetIPScan();

            scan.usetarget = this.usetarget;
            scan.targetID = this.targetID;
            scan.nodename = this.nodename;
            scan.ip_address = this.ip_address;
            scan.compatiblecheck = this.compatiblecheck;
            scan.eleckeyVendorID = this.eleckeyVendorID;
            scan.eleckeyDeviceType =  this.eleckeyDeviceType;
            scan.eleckeyProductCode =  this.eleckeyProductCode;
            scan.eleckeyMajorRevision =  this.eleckeyMajorRevision;
            scan.eleckeyMinorRevision = this.eleckeyMinorRevision;
            // Each connection goes through EtherNetIPConnection.Clone, which in turn clones its
            // input and output device lists. The whole tree under this scan is therefore
            // duplicated, and an empty source list simply yields an empty copy.
            for (int i = 0; i < this.con_list.Count; i++)
            {
                scan.con_list.Add(this.con_list[i].Clone());
            }
            scan.EDSfilename = this.EDSfilename;
            return scan;
        }
        public int UseTarget
        {
            get { return usetarget; }
            set { usetarget = value; }
        }
        public byte TargetID
        {
            get { return targetID; }
            set { targetID = value; }
        }
        public string NodeName
        {
            get { return nodename; }
            set { nodename = value; }
        }
        public string IpAddress
        {
            get { return ip_address; }
            set { ip_address = value; }
        }
        public EtherNetIP_CompatibilityCheck CompatibleCheck
        {
            get { return compatiblecheck; }
            set { compatiblecheck = value; }
        }
        public UInt16 EleckeyVendorID
        {
            get { return eleckeyVendorID; }
            set { eleckeyVendorID = value; }
        }
        public UInt16 EleckeyDeviceType
        {
            get { return eleckeyDeviceType; }
            set { eleckeyDeviceType = value; }
        }
        public UInt16 EleckeyProductCode
        {
            get { return eleckeyProductCode; }
            set { eleckeyProductCode = value; }
        }
        public byte EleckeyMajorRevision
        {
            get { return eleckeyMajorRevision; }
            set { eleckeyMajorRevision = value; }
        }
        public byte EleckeyMinorRevision
        {
            get { return eleckeyMinorRevision; }
            set { eleckeyMinorRevision = value; }
        }
        /// <summary>
        /// Like the other list properties, the setter replaces the reference without copying, so
        /// the assigned list becomes shared with whoever passed it.
        /// </summary>
        public List<EtherNetIPConnection> ConList
        {
            get { return con_list; }
            set { con_list = value; }
        }
        public string EDSFileName
        {
            get { return EDSfilename; }
            set { EDSfilename = value; }
        }

    }

    /// <summary>
    /// One connection to a target with paired input (IN) and output (OUT) settings: RPI, connection
    /// type, connection point as string and number, device list, real-time format, and minimum,
    /// maximum and default device sizes. It also holds timeout, trigger, configuration data and a
    /// control-register device string.
    /// </summary>
    public class EtherNetIPConnection : DataTableBase
    {
        private EtherNetIP_NameType name;
        private int timeout;
        private int cosinhibittime;
        private int trigger;
        private bool useConfigration;
		private int configInstanceID;
        private List<byte> configDataArr;
        private string controlRegister;
        private int rpiIN;
        private int contypeIN;
        private string conpointstrIN;
        private int conpointvalIN;
        private List<EtherNetIPDevice> devicelistIN;
        private EtherNetIP_RealTimeFormat realTimeFormatIN;
        private int rpiOUT;
        private int contypeOUT;
        private int conpointvalOUT;
        private string conpointstrOUT;
        private List<EtherNetIPDevice> devicelistOUT;
        private EtherNetIP_RealTimeFormat realTimeFormatOUT;
        private UInt16 connectNameIndex;
        private string edsConnectionKey = string.Empty;
        /// <summary>
        /// Static readonly defaults feed the auto-property initialisers below. Each new connection
        /// therefore starts with an input data size of 0 and an output data size of 2.
        /// </summary>
        public readonly static int DefaultDataSizeIN = 0;
        public readonly static int DefaultDataSizeOUT = 2;
        #region ControlData サイズ
        /// <summary>
        /// Unlike the other settings these are auto-properties with no backing field, and Clone
        /// copies them explicitly at the end.
        /// </summary>
        public int DataSizeIN { get; set; } = DefaultDataSizeIN;
        public int DataSizeOUT { get; set; } = DefaultDataSizeOUT;

        #endregion

        private int devicesizemaxIN;
        private int devicesizemaxOUT;
        private int devicesizeminIN;
        private int devicesizeminOUT;
        private int devicesizedefIN;
        private int devicesizedefOUT;


        public EtherNetIPConnection()
        {
            name = EtherNetIP_NameType.ExclusiveOwnerID;
            timeout = 2;
            trigger = 0;
            useConfigration = true;
            configInstanceID = 1;
            configDataArr = new List<byte>();

            controlRegister = string.Empty;
            cosinhibittime = 0;

            // The two sides start mostly alike, with RPI 50 and connection type 0. They differ in
            // connection point (100 for input, 101 for output) and real-time format (modeless for
            // input, 32-bit header for output).
            rpiIN = 50;
            contypeIN = 0;
            conpointstrIN = string.Empty;
            conpointvalIN = 100;
            devicelistIN = new List<EtherNetIPDevice>();
            realTimeFormatIN = EtherNetIP_RealTimeFormat.RealTimeFormatModeless;

            rpiOUT = 50;
            contypeOUT = 0;
            conpointstrOUT = string.Empty;
            conpointvalOUT = 101;
            devicelistOUT = new List<EtherNetIPDevice>();
            realTimeFormatOUT = EtherNetIP_RealTimeFormat.RealTimeFormat32bitHeader;
            connectNameIndex = 0;
            edsConnectionKey = string.Empty;
            //デバイス最大サイズはEDSの定義サイズ最大値にする
            devicesizemaxOUT = (int)(WLRNV4CommonLibraries.EDS.EDSConstants.DATASIZEMAX);
            devicesizemaxIN = (int)(WLRNV4CommonLibraries.EDS.EDSConstants.DATASIZEMAX);
            //　デバイス最小サイズはEDSの定義最小値にする
            devicesizeminOUT = (int)(WLRNV4CommonLibraries.EDS.EDSConstants.DATASIZEMIN);
            // The input minimum comes from a different EDS constant than the output minimum, so
            // the two minimum sizes can differ even though both maximums and both defaults share
            // DATASIZEMAX.
            devicesizeminIN = (int)(WLRNV4CommonLibraries.EDS.EDSConstants.DATASIZEMIN_TOEXCLUSIVEOWNER);
            // デフォルトのデバイスのサイズの設定
            devicesizedefOUT = (int)(WLRNV4CommonLibraries.EDS.EDSConstants.DATASIZEMAX);
            devicesizedefIN = (int)(WLRNV4CommonLibraries.EDS.EDSConstants.DATASIZEMAX);
        }



        /// <summary>
        /// Copies every field declared in this class. The configuration bytes and both device lists
        /// are rebuilt into fresh lists so the copy can be edited independently.
        /// </summary>
        public EtherNetIPConnection Clone()
        {
            EtherNetIPConnection conn = new EtherNetIPConnection();
            conn.name = this.name;
            conn.timeout = this.timeout;
            conn.trigger = this.trigger;
            conn.useConfigration = this.useConfigration;
            conn.configInstanceID = this.configInstanceID;
            // Overwrites the empty list the constructor made. Bytes are value types, so adding
            // them one by one yields a fully independent buffer; for example, a source of three
            // bytes gives a new three-byte list.
            conn.configDataArr = new List<byte>();
            for (int i = 0; i < this.configDataArr.Count; i++)
            {
                conn.configDataArr.Add(this.configDataArr[i]);
            }
            conn.controlRegister = this.controlRegister;
            conn.cosinhibittime = this.cosinhibittime;
            conn.rpiIN = this.rpiIN;
            conn.contypeIN = this.contypeIN;
            conn.conpointvalIN = this.conpointvalIN;
            conn.conpointstrIN = this.conpointstrIN;
            // Each device is cloned instead of added by reference; the same pattern repeats for
            // the output list below.
            for (int i = 0; i < this.devicelistIN.Count; i++)
            {
                conn.devicelistIN.Add(this.devicelistIN[i].Clone());
            }
            conn.realTimeFormatIN = this.realTimeFormatIN;
            conn.rpiOUT = this.rpiOUT;
            conn.contypeOUT = this.contypeOUT;
            conn.conpointvalOUT = this.conpointvalOUT;
            conn.conpointstrOUT = this.conpointstrOUT;
            for (int i = 0; i < this.devicelistOUT.Count; i++)
            {
                conn.devicelistOUT.Add(this.devicelistOUT[i].Clone());
            }
            conn.realTimeFormatOUT = this.realTimeFormatOUT;
            conn.connectNameIndex  = this.connectNameIndex;
            conn.edsConnectionKey = this.edsConnectionKey;
            conn.devicesizemaxIN = this.devicesizemaxIN;
            conn.devicesizemaxOUT = this.devicesizemaxOUT;
            conn.devicesizeminIN = this.devicesizeminIN;
            conn.devicesizeminOUT = this.devicesizeminOUT;
            conn.devicesizedefIN = this.devicesizedefIN;
            conn.devicesizedefOUT = this.devicesizedefOUT;
            // These are read from the source through its auto-properties; without these two lines
            // the copy would fall back to the static defaults of 0 and 2.
            conn.DataSizeIN = DataSizeIN;
            conn.DataSizeOUT = DataSizeOUT;
            return conn;
        }

        public EtherNetIP_NameType Name
        {
            get { return name; }
            set { name = value; }
        }

        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        public int Trigger
        {
            get { return trigger; }
            set { trigger = value; }
        }

        public bool UseConfigration
        {
            get { return useConfigration; }
            set { useConfigration = value; }
        }
        public int ConfigInstanceID
        {
            get { return configInstanceID; }
            set { configInstanceID = value; }
        }

        /// <summary>
        /// The setter stores the given list reference; only Clone produces a separate buffer.
        /// </summary>
        public List<byte> ConfigDataArr
        {
            get { return configDataArr; }
            set { configDataArr = value; }
        }
        /// <summary>
        /// Carries the same WNVDevice attribute arguments as EtherNetIPDevice.Device, so the
        /// control register is a device string marked the same way as device entries.
        /// </summary>
        [GartaVan.NV4Device.WNVDevice("Support Device", "WORD_RW")]
        public string ControlRegister
        {
            get { return controlRegister; }
            set { controlRegister = value; }
        }

        public int COSInhibitTime
        {
            get { return cosinhibittime; }
            set { cosinhibittime = value; }
        }

        public int RpiIN
        {
            get { return rpiIN; }
            set { rpiIN = value; }
        }

        public int ConTypeIN
        {
            get { return contypeIN; }
            set { contypeIN = value; }
        }

        public string ConPointStrIN
        {
            get { return conpointstrIN; }
            set { conpointstrIN = value; }
        }

        public int ConPointValIN
        {
            get { return conpointvalIN; }
            set { conpointvalIN = value; }
        }


        /// <summary>
        /// The getter hands out the live list, so adding or removing items through it changes this
        /// connection directly.
        /// </summary>
        public List<EtherNetIPDevice> DeviceListIN
        {
            get { return devicelistIN; }
            set { devicelistIN = value; }
        }

        public EtherNetIP_RealTimeFormat RealTimeFormatIN
        {
            get { return realTimeFormatIN; }
            set { realTimeFormatIN = value; }
        }

        public int RpiOUT
        {
            get { return rpiOUT; }
            set { rpiOUT = value; }
        }

        public int ConTypeOUT
        {
            get { return contypeOUT; }
            set { contypeOUT = value; }
        }

        public int ConPointValOUT
        {
            get { return conpointvalOUT; }
            set { conpointvalOUT = value; }
        }

        public string ConPointStrOUT
        {
            get { return conpointstrOUT; }
            set { conpointstrOUT = value; }
        }

        public List<EtherNetIPDevice> DeviceListOUT
        {
            get { return devicelistOUT; }
            set { devicelistOUT = value; }
        }



        public EtherNetIP_RealTimeFormat RealTimeFormatOUT
        {
            get { return realTimeFormatOUT; }
            set { realTimeFormatOUT = value; }
        }
        public UInt16 ConnectNameIndex
        {
            get { return connectNameIndex; }
            set { connectNameIndex = value; }
        }

        public string EDSConnectionKey
        {
            get { return edsConnectionKey; }
            set { edsConnectionKey = value; }
        }

        public int DeviceSizeMaxIN
        {
            get { return devicesizemaxIN; }
            set { devicesizemaxIN = value; }
        }

        public int DeviceSizeMaxOUT
        {
            get { return devicesizemaxOUT; }
            set { devicesizemaxOUT = value; }
        }

        public int DeviceSizeMinIN
        {
            get { return devicesizeminIN; }
            set { devicesizeminIN = value; }
        }
        public int DeviceSizeMinOUT
        {
            get { return devicesizeminOUT; }
            set { devicesizeminOUT = value; }
        }


        public int DeviceSizeDefOUT
        {
            get { return devicesizedefOUT; }
            set { devicesizedefOUT = value; }
        }

        public int DeviceSizeDefIN
        {
            get { return devicesizedefIN; }
            set { devicesizedefIN = value; }
        }
    }
    /// <summary>
    /// A single device reference with a size, starting as an empty string and zero. These are the
    /// elements of every device list in the classes above.
    /// </summary>
    public class EtherNetIPDevice : DataTableBase
    {
        private string device;
        private int size;

        public EtherNetIPDevice()
        {
            device = string.Empty;
            size = 0;
        }

        /// <summary>
        /// Both fields are copied directly: the string is immutable and the size is a value type,
        /// so the new instance shares nothing mutable with the source.
        /// </summary>
        public EtherNetIPDevice Clone()
        {
            EtherNetIPDevice dev = new EtherNetIPDevice();
            dev.device = this.device;
            dev.size   = this.size  ;
            return dev;
        }

        /// <summary>
        /// Same attribute arguments as ControlRegister above, marking this string as a device entry
        /// in the same way.
        /// </summary>
        [WNVDevice("Support Device","WORD_RW")]
        public string Device
        {
            get { return device; }
            set { device = value; }
        }

        public int Size
        {
            get { return size; }
            set { size = value; }
        }
    }
}
