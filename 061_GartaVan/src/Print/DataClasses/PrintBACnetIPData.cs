/*
 * Holds the BACnet/IP settings that get printed, plus a small value-or-device record used for the
 * BBMD address and host name. Several settings (device ID, port, COV release interval, BBMD port)
 * come as a Type number, a literal value and a device string. The class stores all three whatever
 * the Type is, so changing Type keeps the other two entries. The constructor gives every setting a
 * default. Clone builds a fresh object through that constructor, overwrites each setting and
 * clones the two nested records, so the copy can be edited without touching the source.
 */
using System;
using GartaVan.NV4Device;
using GartaVan.BACNet;

namespace GartaVan.Print.DataClasses
{
    /// <summary>
    /// Every property is a plain pass-through to its field with no range checks, so a port above
    /// 65535 or a lifetime of zero is stored as given.
    /// </summary>
    public class PrintBACnetIPBaseData : DataTableBase
    {
        private uint deviceIDType;
        private uint deviceIDValue;
        private String deviceIDDataRegister;
        private uint portNoType;
        private uint portNoValue; //値の場合ポート番号
        private String portNoDataRegister;//ポート番号デバイス
        private uint unsubscribedCOVFreqType;//他デバイスの未解除COV通知の解除を行うかどうか(0:しない、1:する)
        private uint unsubscribedCOVFreq;//値の場合(秒)
        private String unsubscribedCOVFreqDevice;//(秒)
        private bool useBACnetFunctionStartFlag ; //BACnet函数起動フラグを使用するかどうか(true:使用する、false:使用しない)
        private bool usePassword;//パスワードを使用するかどうか
        private String password;//パスワード
        private bool enableforeigndevice;//外部デバイスとして登録を行うか（0:行わない、1:行う）
        private uint bbmdPortNoType;//BBMD側のポート番号を使用するかどうか(0:しない、1:する)
        private uint bbmdPortNoValue;//値の場合ポート番号
        private String bbmdPortNoDevice;
        private uint lifetimeForFD;//FD登録時の登録寿命時間(秒)
        private String regTriggerDevice;//外部デバイスとして登録を行うトリガデバイス
        /// <summary>
        /// Created here and again in the constructor; Clone calls Clone on this record and the host
        /// name record, so both must be non-null when a copy is made.
        /// </summary>
        private PrintFixedValueDeviceData bbmdIPAddressData = new PrintFixedValueDeviceData();//BBMDのIPアドレス（ポイントアドレス）
        private PrintFixedValueDeviceData bbmdHostNameData = new PrintFixedValueDeviceData();//ホスト名 (ホスト名機能拡張が必要)
        /// <summary>
        /// Set to ip_address_type by the constructor; both BBMD records are stored and cloned
        /// whichever value this holds.
        /// </summary>
        private EnumFixedValueDeviceDataTypes bbmdSettingType;

        public PrintBACnetIPBaseData()
        {

            DeviceIDType = 0;
            // Defaults are device ID 4194302, COV interval 60 seconds and foreign-device lifetime
            // 360 seconds. Each Type is 0 and each device string is empty.
            DeviceIDValue = 4194302;
            DeviceIDDataRegister = "";
            PortNoType = 0;
            // 47808 is the UDP port the BACnet/IP standard assigns; it is also the default for the
            // BBMD port below.
            PortNoValue = 47808;
            PortNoDataRegister = "";
            UnsubscribedCOVFreqType = 0;
            UnsubscribedCOVFreq = 60;
            UnsubscribedCOVFreqDevice = "";
            UseBACnetFunctionStartFlag = false;
            // UsePassword and Password are independent fields, so a non-empty Password with
            // UsePassword false is kept as is.
            UsePassword = false;
            Password = "";
            EnableForeignDevice = false;
            BBMDPortNoType = 0;
            BBMDPortNoValue = 47808;
            BBMDPortNoDevice = "";
            LifetimeForFD = 360;
            RegTriggerDevice = "";

            BBMDSettingType = EnumFixedValueDeviceDataTypes.ip_address_type;
            BBMDIPAddressData = new PrintFixedValueDeviceData();
            BBMDHostNameData = new PrintFixedValueDeviceData();
            BBMDIPAddressData.Type = 0;
            BBMDIPAddressData.FixedValue = "0.0.0.0";
            BBMDIPAddressData.Device = "";
            BBMDHostNameData.Type = 0;
            BBMDHostNameData.FixedValue = "";
            BBMDHostNameData.Device = "";
        }

        /// <summary>
        /// Copies each setting in declaration order. Strings are shared references, but because
        /// strings are immutable, a later assignment on either object does not reach the other.
        /// </summary>
        public PrintBACnetIPBaseData Clone()
        {
            // Building through the constructor runs all the defaults first; the assignments below
            // then overwrite every one of them.
            PrintBACnetIPBaseData rt = new PrintBACnetIPBaseData();
            rt.DeviceIDType = DeviceIDType;
            rt.DeviceIDValue = DeviceIDValue;
            rt.DeviceIDDataRegister = DeviceIDDataRegister;
            rt.PortNoType = PortNoType;
            rt.PortNoValue = PortNoValue;
            rt.PortNoDataRegister = PortNoDataRegister;
            rt.UnsubscribedCOVFreqType = UnsubscribedCOVFreqType;
            rt.UnsubscribedCOVFreq = UnsubscribedCOVFreq;
            rt.UnsubscribedCOVFreqDevice = UnsubscribedCOVFreqDevice;
            rt.UseBACnetFunctionStartFlag = UseBACnetFunctionStartFlag;
            rt.UsePassword = UsePassword;
            rt.Password = Password;
            rt.EnableForeignDevice = EnableForeignDevice;
            rt.BBMDPortNoType = BBMDPortNoType;
            rt.BBMDPortNoValue = BBMDPortNoValue;
            rt.BBMDPortNoDevice = BBMDPortNoDevice;
            rt.LifetimeForFD = LifetimeForFD;
            rt.RegTriggerDevice = RegTriggerDevice;
            rt.BBMDSettingType = BBMDSettingType;
            // Cloning the nested records keeps later edits to rt's BBMD address or host name out
            // of this object. A null record here throws NullReferenceException.
            rt.BBMDIPAddressData = BBMDIPAddressData.Clone();
            rt.BBMDHostNameData = BBMDHostNameData.Clone();

            return rt;
        }

        public uint DeviceIDType
        {
            get => deviceIDType;
            set => deviceIDType = value;
        }

        public uint DeviceIDValue
        {
            get => deviceIDValue;
            set => deviceIDValue = value;
        }

        public String DeviceIDDataRegister
        {
            get => deviceIDDataRegister;
            set => deviceIDDataRegister = value;
        }

        public uint PortNoType
        {
            get => portNoType;
            set => portNoType = value;
        }

        public uint PortNoValue
        {
            get => portNoValue;
            set => portNoValue = value;
        }

        public String PortNoDataRegister
        {
            get => portNoDataRegister;
            set => portNoDataRegister = value;
        }

        public uint UnsubscribedCOVFreqType
        {
            get => unsubscribedCOVFreqType;
            set => unsubscribedCOVFreqType = value;
        }

        public uint UnsubscribedCOVFreq
        {
            get => unsubscribedCOVFreq;
            set => unsubscribedCOVFreq = value;
        }

        public String UnsubscribedCOVFreqDevice
        {
            get => unsubscribedCOVFreqDevice;
            set => unsubscribedCOVFreqDevice = value;
        }

        public bool UseBACnetFunctionStartFlag
        {
            get => useBACnetFunctionStartFlag;
            set => useBACnetFunctionStartFlag = value;
        }

        public bool UsePassword
        {
            get => usePassword;
            set => usePassword = value;
        }

        public String Password
        {
            get => password;
            set => password = value;
        }

        public bool EnableForeignDevice
        {
            get => enableforeigndevice;
            set => enableforeigndevice = value;
        }

        public uint BBMDPortNoType
        {
            get => bbmdPortNoType;
            set => bbmdPortNoType = value;
        }

        public uint BBMDPortNoValue
        {
            get => bbmdPortNoValue;
            set => bbmdPortNoValue = value;
        }

        public String BBMDPortNoDevice
        {
            get => bbmdPortNoDevice;
            set => bbmdPortNoDevice = value;
        }

        public uint LifetimeForFD
        {
            get => lifetimeForFD;
            set => lifetimeForFD = value;
        }

        public String RegTriggerDevice
        {
            get => regTriggerDevice;
            set => regTriggerDevice = value;
        }

        public PrintFixedValueDeviceData BBMDIPAddressData
        {
            get => bbmdIPAddressData;
            set => bbmdIPAddressData = value;
        }
        public PrintFixedValueDeviceData BBMDHostNameData
        {
            get => bbmdHostNameData;
            set => bbmdHostNameData = value;
        }

        public EnumFixedValueDeviceDataTypes BBMDSettingType
        {
            get => bbmdSettingType;
            set => bbmdSettingType = value;
        }
    }

    /// <summary>
    /// Holds one value-or-device entry: an int Type, a FixedValue text and a Device string. The
    /// code stores the text without parsing the 0x or quoted forms that the field comments
    /// describe.
    /// </summary>
    public class PrintFixedValueDeviceData : DataTableBase
    {
        private int type;//_fixedValueDeviceDataTypeの値が入る（0は数値、1は文字列）
        private String fixedValue;//頭に0xをつけると16進数と認識。"で囲むと文字列と認識。
        private String device;//どれかに値が入ったらほかは空白。fixedValueが赤くなったらデバイスに変更がなされたことを示す。

        public PrintFixedValueDeviceData()
        {

            Type = 0; //Number or String
            FixedValue = "";
            Device = "";
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. That still gives an independent object, because
        /// every field declared in this class is an int or an immutable string.
        /// </summary>
        public PrintFixedValueDeviceData Clone()
        {
            return (PrintFixedValueDeviceData)this.MemberwiseClone();
        }

        public int Type
        {
            get => type;
            set => type = value;
        }

        public String FixedValue
        {
            get => fixedValue;
            set => fixedValue = value;
        }

        public String Device
        {
            get => device;
            set => device = value;
        }

    }
}
