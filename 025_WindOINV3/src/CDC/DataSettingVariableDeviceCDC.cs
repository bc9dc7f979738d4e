/*
 * Holds the settings of one variable-device data setting: three device address strings plus a
 * conversion type, digit and repeat counts, two check flags, a storage byte choice and a variable
 * type. The default constructor fixes the setting type and the starting values, while the copy
 * constructor and Clone duplicate every field after the base constructor has copied the inherited
 * part. GetCrossReferenceInformation appends the three addresses to a list supplied by the caller.
 * ValidateDeviceAddress hands each stored address by reference to
 * Helper.CheckAndRemoveDeviceAddress together with an access category string, so the helper can
 * rewrite the stored values in place.
 */
using System.Collections.Generic;
using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
	public class DataSettingVariableDeviceCDC : DataSettingBaseCDC
	{
		private eDataSettingConversionType m_eDataSettingConversionType;
		private short m_sDigits;
		private eCheckState m_eCheckVariable;
		private short m_sRepeat;
		private ulong m_ulDestinationDevice;

		private string m_strDestinationDevice;
		private string m_strUseRefrenceDevice;
		private string m_strVariableDevice;

		private eCheckState m_eCheckUseReferenceDevice;
		private eStorageByte m_eStorageByte;
		private eVariableType m_eVariableType;


		[WNVDeviceAttribute("Support Device")]
		public string strVariableDevice { get { return m_strVariableDevice; } set { m_strVariableDevice = value; } }
		[WNVDeviceAttribute("Support Device")]
		public string strDestinationDevice { get { return m_strDestinationDevice; } set { m_strDestinationDevice = value; } }
		[WNVDeviceAttribute("Support Device")]
		public string strUseRefrenceDevice { get { return m_strUseRefrenceDevice; } set { m_strUseRefrenceDevice = value; } }

		public eDataSettingConversionType DataSettingConversionType { get { return m_eDataSettingConversionType; } set { m_eDataSettingConversionType = value; } }
		public short Digits { get { return m_sDigits; } set { m_sDigits = value; } }
		public eCheckState CheckVariable { get { return m_eCheckVariable; } set { m_eCheckVariable = value; } }
		public short Repeat { get { return m_sRepeat; } set { m_sRepeat = value; } }
		public ulong DestinationDevice { get { return m_ulDestinationDevice; } set { m_ulDestinationDevice = value; } }
		public eCheckState CheckUseReferenceDevice { get { return m_eCheckUseReferenceDevice; } set { m_eCheckUseReferenceDevice = value; } }
		public eStorageByte StorageByte { get { return m_eStorageByte; } set { m_eStorageByte = value; } }
		public eVariableType VariableType { get { return m_eVariableType; } set { m_eVariableType = value; } }

		/// <summary>
		/// The address strings start as "" rather than null, so GetCrossReferenceInformation on a
		/// fresh object adds three empty strings. DataSettingType is assigned only here; the copy
		/// constructor takes it from the base copy.
		/// </summary>
		public DataSettingVariableDeviceCDC()
		{
			m_strVariableDevice = "";
			m_strDestinationDevice = "";
			m_strUseRefrenceDevice = "";
			DataSettingType = eDataSettingType.E_DATA_SETTING_TYPE_VARIABLE_DEVICE;
			m_eDataSettingConversionType = eDataSettingConversionType.E_CONVERSION_BIN_TO_ASCII;
			m_sDigits = 1;
			m_eCheckVariable = eCheckState.E_UNCHECKED;
			m_sRepeat = 1;
			m_ulDestinationDevice = 0;
			m_eCheckUseReferenceDevice = eCheckState.E_UNCHECKED;
			m_eStorageByte = eStorageByte.E_STORE_UPPER_BYTE;
			m_eVariableType = eVariableType.E_VARIABLE_TYPE_NULL;
		}

		/// <summary>
		/// A null source still runs the base constructor and then returns early, leaving every
		/// field at its language default: null strings and zero numbers and enums. This differs
		/// from the defaults set by the parameterless constructor.
		/// </summary>
		public DataSettingVariableDeviceCDC(DataSettingVariableDeviceCDC dataSettingVariableDeviceCDC)
			: base(dataSettingVariableDeviceCDC)
		{
			if (dataSettingVariableDeviceCDC == null)
				return;

			m_strVariableDevice = dataSettingVariableDeviceCDC.m_strVariableDevice;
			m_strUseRefrenceDevice = dataSettingVariableDeviceCDC.m_strUseRefrenceDevice;
			m_strDestinationDevice = dataSettingVariableDeviceCDC.m_strDestinationDevice;
			m_eDataSettingConversionType = dataSettingVariableDeviceCDC.m_eDataSettingConversionType;
			m_sDigits = dataSettingVariableDeviceCDC.m_sDigits;
			m_eCheckVariable = dataSettingVariableDeviceCDC.m_eCheckVariable;
			m_sRepeat = dataSettingVariableDeviceCDC.m_sRepeat;
			m_ulDestinationDevice = dataSettingVariableDeviceCDC.m_ulDestinationDevice;
			m_eCheckUseReferenceDevice = dataSettingVariableDeviceCDC.m_eCheckUseReferenceDevice;
			m_eStorageByte = dataSettingVariableDeviceCDC.m_eStorageByte;
			m_eVariableType = dataSettingVariableDeviceCDC.m_eVariableType;
		}

		/// <summary>
		/// The copy has the same runtime type, and every field is copied by value; the strings are
		/// immutable, so the copy shares nothing that can change.
		/// </summary>
		public override object Clone()
		{
			return new DataSettingVariableDeviceCDC(this);
		}

		/// <summary>
		/// The list passed in must not be null. It is changed and returned as the same instance,
		/// with the entries added in the order destination, variable, reference. Empty addresses
		/// are added as well.
		/// </summary>
		public override List<string> GetCrossReferenceInformation(List<string> deviceAddressList)
		{
			deviceAddressList.Add(strDestinationDevice);
			deviceAddressList.Add(strVariableDevice);
			deviceAddressList.Add(strUseRefrenceDevice);

			return deviceAddressList;
		}

		public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo, eCommandType commandType)
		{
            // The destination address is checked against "WORD_RW" for RXD commands and against
            // "WORD_R_RW" for every other command type. The variable and reference addresses
            // always use "WORD_R_RW".
            Helper.CheckAndRemoveDeviceAddress(ref m_strDestinationDevice, commandType == eCommandType.E_COMMAND_TYPE_RXD ? "WORD_RW" : "WORD_R_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref m_strVariableDevice, "WORD_R_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref m_strUseRefrenceDevice, "WORD_R_RW", validateInfo, true);
		}
	}
}
