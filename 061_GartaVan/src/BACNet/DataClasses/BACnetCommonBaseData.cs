/*
 * Holds the BACnet/IP communication settings, plus a small value-or-device holder class used for
 * the BBMD address and host name. The constructor gives every setting a default. Only the protocol
 * revision does not come from a literal: it is read from the BACNetManager singleton, so every
 * construction needs that singleton, including the one inside Clone. Most numeric settings form a
 * group of a Type number, a value, and a device or data-register string. Each such string property
 * carries a WNVDevice attribute. Clone copies every setting onto a fresh instance and gives it
 * separate copies of the two nested holders.
 */
using System;
using GartaVan.NV4Device;

#nullable disable

namespace GartaVan.BACNet.DataClasses
{
	/// <summary>
	/// BACNet通信定義共通部ベースデータクラス
	/// </summary>
	public class BACnetIPBaseData : DataTableBase
	{
		/// <summary>
		/// The protocol revision is the only setting whose default does not come from a literal in
		/// this class.
		/// </summary>
		private uint protocolRevision;
		/// <summary>
		/// Device-ID group: a Type number, a fixed value and a data-register string. This class
		/// only stores and copies the Type; it never checks which of the other two members is in
		/// force, so a caller may leave both filled.
		/// </summary>
		private uint deviceIDType;
		private uint deviceIDValue;
		private string deviceIDDataRegister;
		/// <summary>
		/// Port-number group, laid out the same way as the device-ID group; its value defaults to
		/// 47808.
		/// </summary>
		private uint portNoType;
		private uint portNoValue;
		private string portNoDataRegister;
		/// <summary>
		/// Network-number group, with the same layout; its value defaults to 0.
		/// </summary>
		private uint networkNumberType;
		private uint networkNumberValue;
		private string networkNumberDataRegister;
		/// <summary>
		/// Unsubscribed COV frequency group. Its names drop the "Value" suffix used by the other
		/// groups: UnsubscribedCOVFreq holds the number (default 60) and UnsubscribedCOVFreqDevice
		/// holds the device string.
		/// </summary>
		private uint unsubscribedCOVFreqType;
		private uint unsubscribedCOVFreq;
		private string unsubscribedCOVFreqDevice;

		/// <summary>
		/// On/off switches, all false after construction. Password is kept as a plain string
		/// whether or not UsePassword is set, and Clone copies it like any other member.
		/// </summary>
		private bool useBACnetFunctionStartFlag;
		private bool enableTimeSync;
		private bool usePassword;
		private string password;

		/// <summary>
		/// Foreign-device settings. They are the enable switch, the BBMD port group (default
		/// 47808), the lifetime group (default 360), a trigger device string, and a choice between
		/// the IP-address and host-name holders.
		/// </summary>
		private bool enableforeigndevice;
		private uint bbmdPortNoType;
		private uint bbmdPortNoValue;
		private string bbmdPortNoDevice;
		private uint lifetimeType;
		private uint lifetimeForFD;
		private string lifetimeDevice;
		private string regTriggerDevice;
		/// <summary>
		/// Starts as ip_address_type. Both holders are kept and cloned whatever this is set to, so
		/// changing the type does not clear the other holder's contents.
		/// </summary>
		private EnumFixedValueDeviceDataTypes bbmdSettingType;
		private FixedValueDeviceData bbmdIPAddressData;
		private FixedValueDeviceData bbmdHostNameData;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BACnetIPBaseData()
		{
			// Read again on every construction. Inside Clone, this value is then overwritten by
			// the source's ProtocolRevision, so a clone keeps the source's revision and not the
			// current manager default.
			ProtocolRevision = (uint)BACNetManager.Instance.GetDefaultBACnetProtocolRevision();
			DeviceIDType = 0;
			DeviceIDValue = 4194302;
			DeviceIDDataRegister = "";
			PortNoType = 0;
			PortNoValue = 47808;
			PortNoDataRegister = "";
			NetworkNumberType = 0;
			NetworkNumberValue = 0;
			NetworkNumberDataRegister = "";
			UnsubscribedCOVFreqType = 0;
			UnsubscribedCOVFreq = 60;
			UnsubscribedCOVFreqDevice = "";
			UseBACnetFunctionStartFlag = false;
			EnableTimeSync = false;
			UsePassword = false;
			Password = "";
			EnableForeignDevice = false;
			BBMDPortNoType = 0;
			BBMDPortNoValue = 47808;
			BBMDPortNoDevice = "";
			LifetimeType = 0;
			LifetimeForFD = 360;
			LifetimeDevice = "";
			RegTriggerDevice = "";
			// Both nested holders are created non-null here. Clone relies on that, because it
			// calls Clone on each of them.
			BBMDSettingType = EnumFixedValueDeviceDataTypes.ip_address_type;
			BBMDIPAddressData = new FixedValueDeviceData()
			{
				Type = 0,
				FixedValue = "0.0.0.0",
				Device = "",
			};
			BBMDHostNameData = new FixedValueDeviceData()
			{
				FixedValue = "",
				Device = "",
			};
		}

		/// <summary>
		/// クローンメソッド
		/// </summary>
		/// <returns></returns>
		public BACnetIPBaseData Clone()
		{
			// The object initializer runs after the parameterless constructor. The new object's
			// defaults, including its freshly made holders, are therefore replaced one by one with
			// the source's values. Strings are shared, which .NET string immutability makes
			// harmless. The holders are copied through FixedValueDeviceData.Clone, so the result
			// owns separate instances. If either holder has been set to null, the Clone call on it
			// throws NullReferenceException. A property missing from this list keeps its
			// constructor default in the copy.
			return new BACnetIPBaseData()
			{
				ProtocolRevision = this.ProtocolRevision,
				DeviceIDType = this.DeviceIDType,
				DeviceIDValue = this.DeviceIDValue,
				DeviceIDDataRegister = this.DeviceIDDataRegister,
				PortNoType = this.PortNoType,
				PortNoValue = this.PortNoValue,
				PortNoDataRegister = this.PortNoDataRegister,
				NetworkNumberType = this.NetworkNumberType,
				NetworkNumberValue = this.NetworkNumberValue,
				NetworkNumberDataRegister = this.NetworkNumberDataRegister,
				UnsubscribedCOVFreqType = this.UnsubscribedCOVFreqType,
				UnsubscribedCOVFreq = this.UnsubscribedCOVFreq,
				UnsubscribedCOVFreqDevice = this.UnsubscribedCOVFreqDevice,
				UseBACnetFunctionStartFlag = this.UseBACnetFunctionStartFlag,
				EnableTimeSync = this.EnableTimeSync,
				UsePassword = this.UsePassword,
				Password = this.Password,
				EnableForeignDevice = this.EnableForeignDevice,
				BBMDPortNoType = this.BBMDPortNoType,
				BBMDPortNoValue = this.BBMDPortNoValue,
				BBMDPortNoDevice = this.BBMDPortNoDevice,
				LifetimeType = this.LifetimeType,
				LifetimeForFD = this.LifetimeForFD,
				LifetimeDevice = this.LifetimeDevice,
				RegTriggerDevice = this.RegTriggerDevice,
				BBMDSettingType = this.BBMDSettingType,
				BBMDIPAddressData = this.BBMDIPAddressData.Clone(),
				BBMDHostNameData = this.BBMDHostNameData.Clone(),
			};
		}

		/// <summary>
		/// ProtocolRevisionプロパティ
		/// </summary>
		public uint ProtocolRevision
		{
			get { return protocolRevision; }
			set { protocolRevision = value; }
		}

		/// <summary>
		/// DeviceIDTypeプロパティ
		/// </summary>
		public uint DeviceIDType
		{
			get { return deviceIDType; }
			set { deviceIDType = value; }
		}

		/// <summary>
		/// DeviceIDValueプロパティ
		/// </summary>
		public uint DeviceIDValue
		{
			get { return deviceIDValue; }
			set { deviceIDValue = value; }
		}

		/// <summary>
		/// DeviceIDDataRegisterプロパティ
		/// </summary>
		[WNVDevice("Support Device", "WORD_RW")]
		public string DeviceIDDataRegister
		{
			// This and the other device and data-register strings are tagged "Support Device" with
			// "WORD_RW". The accessors do no checking, so an empty or malformed register string is
			// stored as given.
			get { return deviceIDDataRegister; }
			set { deviceIDDataRegister = value; }
		}

		/// <summary>
		/// PortNoTypeプロパティ
		/// </summary>
		public uint PortNoType
		{
			get { return portNoType; }
			set { portNoType = value; }
		}

		/// <summary>
		/// PortNoValueプロパティ
		/// </summary>
		public uint PortNoValue
		{
			get { return portNoValue; }
			set { portNoValue = value; }
		}

		/// <summary>
		/// PortNoDataRegisterプロパティ
		/// </summary>
		[WNVDevice("Support Device", "WORD_RW")]
		public string PortNoDataRegister
		{
			get { return portNoDataRegister; }
			set { portNoDataRegister = value; }
		}

		/// <summary>
		/// NetworkNumberTypeプロパティ
		/// </summary>
		public uint NetworkNumberType
		{
			get { return networkNumberType; }
			set { networkNumberType = value; }
		}

		/// <summary>
		/// NetworkNumberValueプロパティ
		/// </summary>
		public uint NetworkNumberValue
		{
			get { return networkNumberValue; }
			set { networkNumberValue = value; }
		}

		/// <summary>
		/// NetworkNumberDataRegisterプロパティ
		/// </summary>
		[WNVDevice("Support Device", "WORD_RW")]
		public string NetworkNumberDataRegister
		{
			get { return networkNumberDataRegister; }
			set { networkNumberDataRegister = value; }
		}

		/// <summary>
		/// UnsubscribedCOVFreqTypeプロパティ
		/// </summary>
		public uint UnsubscribedCOVFreqType
		{
			get { return unsubscribedCOVFreqType; }
			set { unsubscribedCOVFreqType = value; }
		}

		/// <summary>
		/// UnsubscribedCOVFreqプロパティ
		/// </summary>
		public uint UnsubscribedCOVFreq
		{
			get { return unsubscribedCOVFreq; }
			set { unsubscribedCOVFreq = value; }
		}

		/// <summary>
		/// UnsubscribedCOVFreqDeviceプロパティ
		/// </summary>
		[WNVDevice("Support Device", "WORD_RW")]
		public string UnsubscribedCOVFreqDevice
		{
			get { return unsubscribedCOVFreqDevice; }
			set { unsubscribedCOVFreqDevice = value; }
		}

		/// <summary>
		/// UseBACnetFunctionStartFlagプロパティ
		/// </summary>
		public bool UseBACnetFunctionStartFlag
		{
			get { return useBACnetFunctionStartFlag; }
			set { useBACnetFunctionStartFlag = value; }
		}

		/// <summary>
		/// EnableTimeSyncプロパティ
		/// </summary>
		public bool EnableTimeSync
		{
			get { return enableTimeSync; }
			set { enableTimeSync = value; }
		}

		/// <summary>
		/// UsePasswordプロパティ
		/// </summary>
		public bool UsePassword
		{
			get { return usePassword; }
			set { usePassword = value; }
		}

		/// <summary>
		/// Passwordプロパティ
		/// </summary>
		public string Password
		{
			get { return password; }
			set { password = value; }
		}

		/// <summary>
		/// EnableForeignDeviceプロパティ
		/// </summary>
		public bool EnableForeignDevice
		{
			get { return enableforeigndevice; }
			set { enableforeigndevice = value; }
		}

		/// <summary>
		/// BBMDPortNoTypeプロパティ
		/// </summary>
		public uint BBMDPortNoType
		{
			get { return bbmdPortNoType; }
			set { bbmdPortNoType = value; }
		}

		/// <summary>
		/// BBMDPortNoValueプロパティ
		/// </summary>
		public uint BBMDPortNoValue
		{
			get { return bbmdPortNoValue; }
			set { bbmdPortNoValue = value; }
		}

		/// <summary>
		/// BBMDPortNoDeviceプロパティ
		/// </summary>
		[WNVDevice("Support Device", "WORD_RW")]
		public string BBMDPortNoDevice
		{
			get { return bbmdPortNoDevice; }
			set { bbmdPortNoDevice = value; }
		}

		/// <summary>
		/// LifetimeTypeプロパティ
		/// </summary>
		public uint LifetimeType
		{
			get { return lifetimeType; }
			set { lifetimeType = value; }
		}

		/// <summary>
		/// LifetimeForFDプロパティ
		/// </summary>
		public uint LifetimeForFD
		{
			get { return lifetimeForFD; }
			set { lifetimeForFD = value; }
		}

		/// <summary>
		/// LifetimeDeviceプロパティ
		/// </summary>
		[WNVDevice("Support Device", "WORD_RW")]
		public string LifetimeDevice
		{
			get { return lifetimeDevice; }
			set { lifetimeDevice = value; }
		}

		/// <summary>
		/// RegTriggerDeviceプロパティ
		/// </summary>
		[WNVDevice("Support Device", "BIT_RW")]
		public string RegTriggerDevice
		{
			// RegTriggerDevice is the only string setting here tagged "BIT_RW" instead of
			// "WORD_RW".
			get { return regTriggerDevice; }
			set { regTriggerDevice = value; }
		}

		/// <summary>
		/// BBMDIPAddressDataプロパティ
		/// </summary>
		[WNVDevice("Support Value or Device for BACNET", "WORD_RW")]
		public FixedValueDeviceData BBMDIPAddressData
		{
			// This holder is tagged "Support Value or Device for BACNET" rather than "Support
			// Device", and its value-or-device choice sits inside the FixedValueDeviceData.
			// BBMDHostNameData below carries no WNVDevice attribute.
			get { return bbmdIPAddressData; }
			set { bbmdIPAddressData = value; }
		}

		/// <summary>
		/// BBMDHostNameDataプロパティ
		/// </summary>
		public FixedValueDeviceData BBMDHostNameData
		{
			get { return bbmdHostNameData; }
			set { bbmdHostNameData = value; }
		}

		/// <summary>
		/// BBMDSettingTypeプロパティ
		/// </summary>
		public EnumFixedValueDeviceDataTypes BBMDSettingType
		{
			get { return bbmdSettingType; }
			set { bbmdSettingType = value; }
		}
	}

	/// <summary>
	/// Pairs a Type number with a fixed value string and a device string. All three start at 0 or
	/// empty, and the setters accept any value, including null.
	/// </summary>
	public class FixedValueDeviceData : DataTableBase
	{
		private int type;
		private string fixedValue;
		private string device;

		public FixedValueDeviceData()
		{
			Type = 0;
			FixedValue = "";
			Device = "";
		}

		public FixedValueDeviceData Clone()
		{
			// MemberwiseClone makes a shallow copy. The fields declared here are one int and two
			// immutable strings, so through them the copy shares no mutable state with the source.
			return (FixedValueDeviceData)this.MemberwiseClone();
		}

		/// <summary>
		/// Typeプロパティ
		/// </summary>
		public int Type
		{
			get { return type; }
			set { type = value; }
		}

		/// <summary>
		/// FixedValueプロパティ
		/// </summary>
		public string FixedValue
		{
			get { return fixedValue; }
			set { fixedValue = value; }
		}

		/// <summary>
		/// Deviceプロパティ
		/// </summary>
		public string Device
		{
			get { return device; }
			set { device = value; }
		}
	}
}
