/*
 * Holds EtherNetIP settings in a form meant for printing. A base record holds two numbers, and
 * target records each own a list of connections. Each connection owns separate IN and OUT device
 * lists, and each connection point owns one device list of the shared device entry type. Each
 * class's Clone constructs a new object, so all defaults run first, and then copies selected
 * fields over it. Lists are rebuilt by cloning each element, so a copy can change without altering
 * the source. Most display text fields are left out of the copy and come back at their defaults.
 * No setter checks ranges or nulls.
 */
using System;
using System.Collections.Generic;
using GartaVan.NV4Device;
using GartaVan.EIP.DataClasses;
using WLRNV4CommonLibraries.EDS;

namespace GartaVan.Print.DataClasses
{
    /// <summary>
    /// AutoConnect starts at 0 and RefleshUpperLimit at 252. Both are stored as given, with no
    /// limit applied.
    /// </summary>
    public class PrintEtherNetIPDataBase : DataTableBase
    {
        private int autoconnect;
        private int refleshupperlimit;


        public PrintEtherNetIPDataBase()
        {
            autoconnect = 0;
            refleshupperlimit = 252;
        }
        /// <summary>
        /// Assigns rt's private fields directly instead of the properties; the result is the same
        /// because the properties are plain pass-throughs.
        /// </summary>
        public PrintEtherNetIPDataBase Clone()
        {
            PrintEtherNetIPDataBase rt = new PrintEtherNetIPDataBase();
            rt.autoconnect = autoconnect;
            rt.refleshupperlimit = refleshupperlimit;
            return rt;
        }

        public int AutoConnect
        {
            get => autoconnect;
            set => autoconnect = value;
        }

        public int RefleshUpperLimit
        {
            get => refleshupperlimit;
            set => refleshupperlimit = value;
        }
    }

    /// <summary>
    /// Connection point record with a tag name, instance number, type and its own device list.
    /// Unlike the base and connection classes, it does not derive from DataTableBase.
    /// </summary>
    public class PrintEtherNetIPConnectionPoint
    {
        //コネクションポイントラベル
        private String connectionPointLabel;
        //CIP TAG チェックボックス
        private String cIPTagCheckbox;
        //チェックボックスが有効であることを示す
        private bool tagnameuse;
        //タグネーム
        private String tagname;
        //インスタンス番号
        private int instancenumber;
        //type
        private int type;
        /// <summary>
        /// Text form of type; nothing in this class keeps the two in step, so setting one leaves
        /// the other unchanged.
        /// </summary>
        private string typeString;
        //デバイスリスト
        private List<PrintEtherNetIPDevice> devicelist;
        //デバイスリストのサイズ
        private int devicesizemax;

        /// <summary>
        /// The list always exists after construction, so callers can Add to it without a null check
        /// unless DeviceList is later set to null. DeviceSizeMax 720 is only stored; nothing here
        /// limits how many devices the list may hold.
        /// </summary>
        public PrintEtherNetIPConnectionPoint()
        {
            connectionPointLabel = String.Empty;
            cIPTagCheckbox = String.Empty;
            tagnameuse = false;
            tagname = String.Empty;
            instancenumber = 100;
            type = 0;
            typeString = String.Empty;
            devicelist = new List<PrintEtherNetIPDevice>();
            devicesizemax = 720;

        }
        /// <summary>
        /// Copies tag use, tag name, instance number, type, the device list and DeviceSizeMax.
        /// ConnectionPointLabel, CIPTagCheckbox and TypeString are not copied and stay empty in rt.
        /// </summary>
        public PrintEtherNetIPConnectionPoint Clone()
        {
            PrintEtherNetIPConnectionPoint rt = new PrintEtherNetIPConnectionPoint();
            rt.tagnameuse = tagnameuse;
            rt.tagname = tagname;
            rt.instancenumber = instancenumber;
            rt.type = type;

            // Each device is cloned into rt's own list, so editing a device in the copy does not
            // change the source, and a null entry would throw here. For example, a source with 3
            // devices gives rt 3 new device objects with the same Device and Size.
            for (int i = 0; i < devicelist.Count; i++)
            {
                rt.devicelist.Add(devicelist[i].Clone());
            }

            rt.devicesizemax = devicesizemax;
            return rt;
        }

        //コネクションポイントラベル
        public String ConnectionPointLabel
        {
            get => connectionPointLabel;
            set => connectionPointLabel = value;
        }
        //CIP TAG チェックボックス
        public String CIPTagCheckbox
        {
            get => cIPTagCheckbox;
            set => cIPTagCheckbox = value;
        }
        //チェックボックスが有効であることを示す
        public bool TagNameUse
        {
            get => tagnameuse;
            set => tagnameuse = value;
        }
        //タグネーム
        public String TagName
        {
            get => tagname;
            set => tagname = value;
        }
        //インスタンス番号
        public int InstanceNumber
        {
            get => instancenumber;
            set => instancenumber = value;
        }
        //type
        public int Type
        {
            get => type;
            set => type = value;
        }
        public String TypeString
        {
            get => typeString;
            set => typeString = value;
        }
        //デバイスリスト
        public List<PrintEtherNetIPDevice> DeviceList
        {
            get => devicelist;
            set => devicelist = value;
        }
        //デバイスリストのサイズ
        public int DeviceSizeMax
        {
            get => devicesizemax;
            set => devicesizemax = value;
        }
    }

    /// <summary>
    /// Target record holding node name, address, compatibility check, electronic key parts and the
    /// list of connections. Like the connection point, it does not derive from DataTableBase.
    /// </summary>
    public class PrintEtherNetIPScan
    {
        //ターゲットラベル
        private String targetLabel;
        //Use this targetチェックボックス
        private String usethistargetCheckbox;
        //Use this　target
        private int usetarget;
        //ターゲットID
        private byte targetID;
        //ノード名称
        private String nodename;
        //IPアドレス
        private String ip_address;
        //判定方法
        private EtherNetIP_CompatibilityCheck compatiblecheck;
        /// <summary>
        /// Display text kept beside compatiblecheck; nothing here derives it from the enum value,
        /// and Clone does not copy it.
        /// </summary>
        private string compatibilityCheckValue;//判定方法の表示内容
        //エレクトロニック・キー　ベンダID
        private ushort eleckeyVendorID;
        //デバイスタイプ
        private ushort eleckeyDeviceType;
        //プロダクトコード
        private ushort eleckeyProductCode;
        //メジャー・リビジョン
        private byte eleckeyMajorRevision;
        //マイナー・リビジョン
        private byte eleckeyMinorRevision;
        //リビジョン
        private String revision;
        //コネクションポイントリスト
        private List<PrintEtherNetIPConnection> con_list;
        /// <summary>
        /// File name text; it starts empty and Clone copies it.
        /// </summary>
        private String EDSfilename;


        public PrintEtherNetIPScan()
        {
            targetLabel = String.Empty;
            usethistargetCheckbox = String.Empty;
            usetarget = 1;
            targetID = 0;
            nodename = String.Empty;
            ip_address = "0.0.0.0";
            compatiblecheck = EtherNetIP_CompatibilityCheck.CHECK_DISABLE;
            compatibilityCheckValue = String.Empty;
            eleckeyVendorID = 1;
            eleckeyDeviceType = 1;
            eleckeyProductCode = 1;
            eleckeyMajorRevision = 1;
            eleckeyMinorRevision = 1;
            revision = String.Empty;
            con_list = new List<PrintEtherNetIPConnection>();
            EDSfilename = String.Empty;
        }
        /// <summary>
        /// Copies the use flag, target ID, node name, address, compatibility check, all five
        /// electronic key parts, the connection list and the EDS file name. TargetLabel,
        /// UsethistargetCheckbox, CompatibilityCheckValue and Revision keep their empty defaults in
        /// rt.
        /// </summary>
        public PrintEtherNetIPScan Clone()
        {
            PrintEtherNetIPScan rt = new PrintEtherNetIPScan();
            rt.usetarget = usetarget;
            rt.targetID = targetID;
            rt.nodename = nodename;
            rt.ip_address = ip_address;
            rt.compatiblecheck = compatiblecheck;
            rt.eleckeyVendorID = eleckeyVendorID;
            rt.eleckeyDeviceType = eleckeyDeviceType;
            rt.eleckeyProductCode = eleckeyProductCode;
            rt.eleckeyMajorRevision = eleckeyMajorRevision;
            rt.eleckeyMinorRevision = eleckeyMinorRevision;

            // Each connection goes through PrintEtherNetIPConnection.Clone, which in turn clones
            // its IN and OUT device lists. As a result, the copy shares no connection or device
            // object with the source.
            for (int i = 0; i < con_list.Count; i++)
            {
                rt.con_list.Add(con_list[i].Clone());
            }

            rt.EDSfilename = EDSfilename;
            return rt;
        }

        public String TargetLabel
        {
            get => targetLabel;
            set => targetLabel = value;
        }
        public String UsethistargetCheckbox
        {
            get => usethistargetCheckbox;
            set => usethistargetCheckbox = value;
        }
        public int UseTarget
        {
            get => usetarget;
            set => usetarget = value;
        }
        public byte TargetID
        {
            get => targetID;
            set => targetID = value;
        }
        public String NodeName
        {
            get => nodename;
            set => nodename = value;
        }
        public String IpAddress
        {
            get => ip_address;
            set => ip_address = value;
        }
        public EtherNetIP_CompatibilityCheck CompatibleCheck
        {
            get => compatiblecheck;
            set => compatiblecheck = value;
        }
        public String CompatibilityCheckValue
        {
            get => compatibilityCheckValue;
            set => compatibilityCheckValue = value;
        }
        public ushort EleckeyVendorID
        {
            get => eleckeyVendorID;
            set => eleckeyVendorID = value;
        }
        public ushort EleckeyDeviceType
        {
            get => eleckeyDeviceType;
            set => eleckeyDeviceType = value;
        }
        public ushort EleckeyProductCode
        {
            get => eleckeyProductCode;
            set => eleckeyProductCode = value;
        }
        public byte EleckeyMajorRevision
        {
            get => eleckeyMajorRevision;
            set => eleckeyMajorRevision = value;
        }
        public byte EleckeyMinorRevision
        {
            get => eleckeyMinorRevision;
            set => eleckeyMinorRevision = value;
        }
        public String Revision
        {
            get => revision;
            set => revision = value;
        }
        public List<PrintEtherNetIPConnection> ConList
        {
            get => con_list;
            set => con_list = value;
        }
        public String EDSFileName
        {
            get => EDSfilename;
            set => EDSfilename = value;
        }
    }

    /// <summary>
    /// Connection record: shared settings, display text fields, and two mirrored halves for IN and
    /// OUT. Each half has an RPI, connection type, point value and text, device list, real-time
    /// format, data size and size limits.
    /// </summary>
    public class PrintEtherNetIPConnection : DataTableBase
    {
        //コネクション番号ラベル
        private String connectionNumberLabel;
        //コネクション名
        private EtherNetIP_NameType name;
        //コネクション名とPathの表示ラベル
        private String connectionName;
        //コネクションタイムアウトの表示内容
        private String timeoutValue;
        //送信トリガの表示ラベル
        private String triggerOfSend;
        //指定コンフィグレーション・インスタンスの表示ラベル
        private String configurationInstance;
        //パラメータの表示ラベル
        private String parameter;
        //コネクションタイプ（IN）の表示内容
        private String connectiontypeIN;
        //コネクションポイント（IN）の表示内容
        private String connectionPointIN;
        //コネクションタイプ（OUT）の表示内容
        private String connectiontypeOUT;
        //コネクションポイント（OUT）の表示内容
        private String connectionPointOUT;
        //コネクションタイムアウト
        private int timeout;
        //送信トリガ
        private int trigger;
        //指定コンフィグレーション・インスタンスを使用するかどうか
        private bool useConfigration;
        //エレクトロキー・フォーマットtypeが４の場合使用（Connection Instanse ID）
        private int configInstanceID;
        //エレクトロキー・フォーマットtypeが４の場合使用（configration_data_arr）
        private List<Byte> configDataArr;
        //エレクトロキー・フォーマットtypeが４の場合使用（Input Assembly）
        private string controlRegister;

        //COS間隔
        private int cosinhibittime;

        //IN
        //RPI
        private int rpiIN;
        //コネクションタイプ
        private int contypeIN;
        //コネクションポイント
        private String conpointstrIN;
        //コネクションポイント値
        private int conpointvalIN;
        //デバイスリスト
        private List<PrintEtherNetIPDevice> devicelistIN;
        //リアルタイム転送形式
        private EtherNetIP_RealTimeFormat realTimeFormatIN;
        /// <summary>
        /// Display text kept beside realTimeFormatIN; unlike most display strings in this class,
        /// Clone copies it.
        /// </summary>
        private String realTimeFormatINValue;


        //OUT
        //RPI
        private int rpiOUT;
        //コネクションタイプ
        private int contypeOUT;
        //コネクションポイント値
        private int conpointvalOUT;
        //コネクションポイント
        private String conpointstrOUT;
        //IN、OUTのデータサイズ
        private int dataSizeIN;
        /// <summary>
        /// dataSizeIN starts at 0 and dataSizeOUT at 2. Nothing here recomputes either value when a
        /// device list changes.
        /// </summary>
        private int dataSizeOUT;
        //デバイスリスト
        private List<PrintEtherNetIPDevice> devicelistOUT;
        //リアルタイム転送形式
        private EtherNetIP_RealTimeFormat realTimeFormatOUT;
        private String realTimeFormatOUTValue;

        // Producer/Consumer 登録時 name 区別値
        private ushort connectNameIndex;
        /// <summary>
        /// Size limits per direction, seeded from EDSConstants in the constructor. They are only
        /// stored; nothing here keeps a device list or data size within them.
        /// </summary>
        private int devicesizemaxIN;
        private int devicesizemaxOUT;
        private int devicesizeminIN;
        private int devicesizeminOUT;
        private int devicesizedefIN;
        private int devicesizedefOUT;
        private string edsConnectionKey = string.Empty;
        /// <summary>
        /// Defaults: name ExclusiveOwnerID, timeout 2, trigger 0, configuration instance in use
        /// with ID 1 and no configuration bytes, and RPI 50 in both directions. Point values are
        /// 100 for IN and 101 for OUT, and the real-time format is modeless for IN and 32-bit
        /// header for OUT.
        /// </summary>
        public PrintEtherNetIPConnection()
        {
            connectionNumberLabel = String.Empty;
            name = EtherNetIP_NameType.ExclusiveOwnerID;
            connectionName = String.Empty;
            timeoutValue = String.Empty;
            triggerOfSend = String.Empty;
            configurationInstance = String.Empty;
            parameter = String.Empty;
            connectiontypeIN = String.Empty;
            connectionPointIN = String.Empty;
            connectiontypeOUT = String.Empty;
            // connectionPointOUT is not assigned in this constructor, so it stays null while the
            // other display strings start empty.
            timeout = 2;
            trigger = 0;
            useConfigration = true;
            configInstanceID = 1;
            configDataArr = new List<byte>();
            controlRegister = String.Empty;

            cosinhibittime = 0;
            //IN
            rpiIN = 50;
            contypeIN = 0;
            conpointstrIN = String.Empty;
            conpointvalIN = 100;
            devicelistIN = new List<PrintEtherNetIPDevice>();
            realTimeFormatIN = EtherNetIP_RealTimeFormat.RealTimeFormatModeless;
            realTimeFormatINValue = String.Empty;

            //OUT
            rpiOUT = 50;
            contypeOUT = 0;
            conpointstrOUT = String.Empty;
            conpointvalOUT = 101;
            dataSizeIN = 0;
            dataSizeOUT = 2;
            devicelistOUT = new List<PrintEtherNetIPDevice>();
            realTimeFormatOUT = EtherNetIP_RealTimeFormat.RealTimeFormat32bitHeader;
            realTimeFormatOUTValue = String.Empty;

            connectNameIndex = 0;
            edsConnectionKey = String.Empty;
            // Maximum and default sizes start equal in both directions. The IN minimum comes from
            // DATASIZEMIN_TOEXCLUSIVEOWNER and the OUT minimum from DATASIZEMIN.
            devicesizemaxOUT = (int)EDSConstants.DATASIZEMAX;
            devicesizemaxIN = (int)EDSConstants.DATASIZEMAX;
            devicesizeminOUT = (int)EDSConstants.DATASIZEMIN;
            devicesizeminIN = (int)(EDSConstants.DATASIZEMIN_TOEXCLUSIVEOWNER);
            devicesizedefOUT = (int)EDSConstants.DATASIZEMAX;
            devicesizedefIN = (int)EDSConstants.DATASIZEMAX;
        }
        /// <summary>
        /// Copies the stored settings of both directions, the connection name index, the EDS key,
        /// all six size limits and both data sizes. The ten display fields from
        /// ConnectionNumberLabel through ConnectionPointOUT are not copied. In rt they keep their
        /// constructor defaults: empty, and null for ConnectionPointOUT.
        /// </summary>
        public PrintEtherNetIPConnection Clone()
        {
            PrintEtherNetIPConnection rt = new PrintEtherNetIPConnection();
            rt.name = name;
            rt.timeout = timeout;
            rt.trigger = trigger;

            rt.useConfigration = useConfigration;
            rt.configInstanceID = configInstanceID;
            //参照渡しにならないように中身を複製
            rt.configDataArr = new List<byte>();
            // Bytes are values, so copying them one by one gives rt a list that later adds,
            // removes or element edits on either side do not affect. An empty source gives an
            // empty list; a null configDataArr throws here.
            for (int i = 0; i < configDataArr.Count; i++)
            {
                rt.configDataArr.Add(configDataArr[i]);
            }
            rt.controlRegister = controlRegister;

            rt.cosinhibittime = cosinhibittime;
            //IN
            rt.rpiIN = rpiIN;
            rt.contypeIN = contypeIN;
            rt.conpointvalIN = conpointvalIN;
            rt.conpointstrIN = conpointstrIN;

            // Devices are cloned into the lists the constructor created for rt, so each direction
            // keeps its own count and order. For example, 2 IN devices and 0 OUT devices in the
            // source give rt 2 and 0.
            for (int i = 0; i < devicelistIN.Count; i++)
            {
                rt.devicelistIN.Add(devicelistIN[i].Clone());
            }

            rt.realTimeFormatIN = realTimeFormatIN;
            rt.realTimeFormatINValue = realTimeFormatINValue;

            //OUT
            rt.rpiOUT = rpiOUT;
            rt.contypeOUT = contypeOUT;
            rt.conpointvalOUT = conpointvalOUT;
            rt.conpointstrOUT = conpointstrOUT;

            for (int i = 0; i < devicelistOUT.Count; i++)
            {
                rt.devicelistOUT.Add(devicelistOUT[i].Clone());
            }

            rt.realTimeFormatOUT = realTimeFormatOUT;
            rt.realTimeFormatOUTValue = realTimeFormatOUTValue;
            rt.connectNameIndex = connectNameIndex;

            rt.edsConnectionKey = edsConnectionKey;

            // All six limits are copied, so a limit changed after construction survives the copy
            // instead of falling back to its EDSConstants default.
            rt.devicesizemaxIN = devicesizemaxIN;
            rt.devicesizemaxOUT = devicesizemaxOUT;
            rt.devicesizeminIN = devicesizeminIN;
            rt.devicesizeminOUT = devicesizeminOUT;
            rt.devicesizedefIN = devicesizedefIN;
            rt.devicesizedefOUT = devicesizedefOUT;

            // Data sizes are copied as stored, not recomputed from the cloned device lists.
            rt.dataSizeIN = dataSizeIN;
            rt.dataSizeOUT = dataSizeOUT;

            return rt;
        }

        //コネクション番号ラベル
        public String ConnectionNumberLabel
        {
            get => connectionNumberLabel;
            set => connectionNumberLabel = value;
        }
        //コネクション名
        public EtherNetIP_NameType Name
        {
            get => name;
            set => name = value;
        }
        //コネクション名とPathの表示ラベル
        public String ConnectionName
        {
            get => connectionName;
            set => connectionName = value;
        }
        //コネクションタイムアウトの表示内容
        public String TimeoutValue
        {
            get => timeoutValue;
            set => timeoutValue = value;
        }
        //送信トリガの表示ラベル
        public String TriggerOfSend
        {
            get => triggerOfSend;
            set => triggerOfSend = value;
        }
        //指定コンフィグレーション・インスタンスの表示ラベル
        public String ConfigurationInstance
        {
            get => configurationInstance;
            set => configurationInstance = value;
        }
        //パラメータの表示ラベル
        public String Parameter
        {
            get => parameter;
            set => parameter = value;
        }
        //コネクションタイプ（IN）の表示内容
        public String ConnectiontypeIN
        {
            get => connectiontypeIN;
            set => connectiontypeIN = value;
        }
        //コネクションタイプ（OUT）の表示内容
        public String ConnectiontypeOUT
        {
            get => connectiontypeOUT;
            set => connectiontypeOUT = value;
        }
        //コネクションポイント（IN）の表示内容
        public String ConnectionPointIN
        {
            get => connectionPointIN;
            set => connectionPointIN = value;
        }
        //コネクションポイント（OUT）の表示内容
        public String ConnectionPointOUT
        {
            get => connectionPointOUT;
            set => connectionPointOUT = value;
        }
        //コネクションタイムアウト
        public int Timeout
        {
            get => timeout;
            set => timeout = value;
        }
        //送信トリガ
        public int Trigger
        {
            get => trigger;
            set => trigger = value;
        }
        //指定コンフィグレーション・インスタンスを使用するかどうか
        public bool UseConfigration
        {
            get => useConfigration;
            set => useConfigration = value;
        }
        //エレクトロキー・フォーマットtypeが４の場合使用（Connection Instanse ID）
        public int ConfigInstanceID
        {
            get => configInstanceID;
            set => configInstanceID = value;
        }
        //エレクトロキー・フォーマットtypeが４の場合使用（configration_data_arr）
        public List<Byte> ConfigDataArr
        {
            get => configDataArr;
            set => configDataArr = value;
        }
        //エレクトロキー・フォーマットtypeが４の場合使用（Input Assembly）
        public String ControlRegister
        {
            get => controlRegister;
            set => controlRegister = value;
        }
        public int COSInhibitTime
        {
            get => cosinhibittime;
            set => cosinhibittime = value;
        }
        //IN
        public int RpiIN
        {
            get => rpiIN;
            set => rpiIN = value;
        }
        public int ConTypeIN
        {
            get => contypeIN;
            set => contypeIN = value;
        }
        public String ConPointStrIN
        {
            get => conpointstrIN;
            set => conpointstrIN = value;
        }
        public int ConPointValIN
        {
            get => conpointvalIN;
            set => conpointvalIN = value;
        }
        /// <summary>
        /// The setter stores the caller's list by reference, so later changes to that list show up
        /// here. Clone, by contrast, copies it element by element.
        /// </summary>
        public List<PrintEtherNetIPDevice> DeviceListIN
        {
            get => devicelistIN;
            set => devicelistIN = value;
        }
        public EtherNetIP_RealTimeFormat RealTimeFormatIN
        {
            get => realTimeFormatIN;
            set => realTimeFormatIN = value;
        }
        public String RealTimeFormatINValue
        {
            get => realTimeFormatINValue;
            set => realTimeFormatINValue = value;
        }
        //OUT
        public int RpiOUT
        {
            get => rpiOUT;
            set => rpiOUT = value;
        }
        public int ConTypeOUT
        {
            get => contypeOUT;
            set => contypeOUT = value;
        }
        public int ConPointValOUT
        {
            get => conpointvalOUT;
            set => conpointvalOUT = value;
        }
        public String ConPointStrOUT
        {
            get => conpointstrOUT;
            set => conpointstrOUT = value;
        }
        public List<PrintEtherNetIPDevice> DeviceListOUT
        {
            get => devicelistOUT;
            set => devicelistOUT = value;
        }
        public EtherNetIP_RealTimeFormat RealTimeFormatOUT
        {
            get => realTimeFormatOUT;
            set => realTimeFormatOUT = value;
        }
        public String RealTimeFormatOUTValue
        {
            get => realTimeFormatOUTValue;
            set => realTimeFormatOUTValue = value;
        }
        public int DataSizeIN
        {
            get => dataSizeIN;
            set => dataSizeIN = value;
        }
        public int DataSizeOUT
        {
            get => dataSizeOUT;
            set => dataSizeOUT = value;
        }
        public ushort ConnectNameIndex
        {
            get => connectNameIndex;
            set => connectNameIndex = value;
        }
        public String EDSConnectionKey
        {
            get => edsConnectionKey;
            set => edsConnectionKey = value;
        }
        /// <summary>
        /// Expression-bodied pass-throughs over the six size limits; nothing checks that a minimum
        /// is at most its default or a default at most its maximum.
        /// </summary>
        public int DeviceSizeMaxIN { get => devicesizemaxIN; set => devicesizemaxIN = value; }
        public int DeviceSizeMaxOUT { get => devicesizemaxOUT; set => devicesizemaxOUT = value; }
        public int DeviceSizeMinIN { get => devicesizeminIN; set => devicesizeminIN = value; }
        public int DeviceSizeMinOUT { get => devicesizeminOUT; set => devicesizeminOUT = value; }
        public int DeviceSizeDefOUT { get => devicesizedefOUT; set => devicesizedefOUT = value; }
        public int DeviceSizeDefIN { get => devicesizedefIN; set => devicesizedefIN = value; }

    }

    /// <summary>
    /// Device entry used by connection points and by both directions of a connection: a device
    /// string and a size, plus two text fields.
    /// </summary>
    public class PrintEtherNetIPDevice : DataTableBase
    {
        private String device;
        private int size;
        private String deviceAndSizeLabel;

        private String deviceAndSize;

        public PrintEtherNetIPDevice()
        {
            device = String.Empty;
            size = 0;
            deviceAndSizeLabel = String.Empty;
            deviceAndSize = String.Empty;
        }

        /// <summary>
        /// Copies only Device and Size; DeviceAndSizeLabel and DeviceAndSize stay empty in rt.
        /// </summary>
        public PrintEtherNetIPDevice Clone()
        {
            PrintEtherNetIPDevice rt = new PrintEtherNetIPDevice();
            rt.device = device;
            rt.size = size;
            return rt;
        }
        public String Device
        {
            get => device;
            set => device = value;
        }

        public int Size
        {
            get => size;
            set => size = value;
        }

        public String DeviceAndSizeLabel
        {
            get => deviceAndSizeLabel;
            set => deviceAndSizeLabel = value;
        }
        public String DeviceAndSize
        {
            get => deviceAndSize;
            set => deviceAndSize = value;
        }
    }
}
