/*
 * Converts, in place, every device-address field held by the dialog's BACnet/IP settings from one
 * allocation-number form to another: one method converts toward WindLDR and the other toward NV4.
 * Both methods do nothing unless the manager's machine type passes IsHGxG_VType. Each one goes
 * through the same fields in the same order: the base data, then the device object identifier when
 * DeviceIDType is nonzero, then every item in the nine object-type lists. The two methods touch
 * the same set of fields, so a field added to one and not the other would be converted in only one
 * direction. Nothing records whether the data is already converted, so the caller decides how many
 * times each method runs.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using GartaVan.BACNet.DataClasses;
using GartaVan.Functions;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GartaVan.BACNet.Dialog;

public partial class BACnetIPSettingDialog : Form
{
	/// <summary>
	/// Overwrites each address field with its WindLDR-form value, using the manager's converter
	/// with true as the second argument on every call, and returns nothing.
	/// </summary>
	private void ConvertDeviceAddressToWindLDR()
	{
		// For other machine types every field keeps the form it already has, and
		// ConvertDeviceAddressToNV4 is skipped under the same test, so both directions stay
		// consistent.
		if (!CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
		{
			return;
		}
		// Captures the converter as a delegate once, so the many calls below use the short local
		// name instead of reaching through the singleton each time.
		var toWindLDR = BACNetManager.Instance.ConvertAllocationNumberToWindLDR;
		// Base settings come first: the device ID and port registers, the unsubscribed-COV
		// frequency device, the BBMD address and port devices, and the register trigger device.
		bacnetIPBaseData.DeviceIDDataRegister = toWindLDR(bacnetIPBaseData.DeviceIDDataRegister, true);
		bacnetIPBaseData.PortNoDataRegister = toWindLDR(bacnetIPBaseData.PortNoDataRegister, true);
		bacnetIPBaseData.UnsubscribedCOVFreqDevice = toWindLDR(bacnetIPBaseData.UnsubscribedCOVFreqDevice, true);
		// Reaches through BBMDIPAddressData, so that object must already exist; a null here would
		// throw before any object list is converted.
		bacnetIPBaseData.BBMDIPAddressData.Device = toWindLDR(bacnetIPBaseData.BBMDIPAddressData.Device, true);
		bacnetIPBaseData.BBMDPortNoDevice = toWindLDR(bacnetIPBaseData.BBMDPortNoDevice, true);
		bacnetIPBaseData.RegTriggerDevice = toWindLDR(bacnetIPBaseData.RegTriggerDevice, true);
		// When DeviceIDType is 0, Object_Identifier is left as stored and is not treated as an
		// address; the NV4 method applies the same test, so the field is handled the same way in
		// both directions.
		if (bacnetIPBaseData.DeviceIDType != 0)
		{
			bacnetIPDeviceData.Object_Identifier = toWindLDR(bacnetIPDeviceData.Object_Identifier, true);
		}
		// The input and output object types each carry five address fields: present value, status
		// flags, reliability, out-of-service and unsubscribed COV.
		foreach (BACnetIPAnalogInputData item in bacnetIPAnalogInputDataList)
		{
			item.Present_Value_Device = toWindLDR(item.Present_Value_Device, true);
			item.Status_Flags_Device = toWindLDR(item.Status_Flags_Device, true);
			item.Reliability_Device = toWindLDR(item.Reliability_Device, true);
			item.Out_Of_Service_Device = toWindLDR(item.Out_Of_Service_Device, true);
			item.Unsubscribed_COV_Device = toWindLDR(item.Unsubscribed_COV_Device, true);
		}
		foreach (BACnetIPAnalogOutputData item in bacnetIPAnalogOutputDataList)
		{
			item.Present_Value_Device = toWindLDR(item.Present_Value_Device, true);
			item.Status_Flags_Device = toWindLDR(item.Status_Flags_Device, true);
			item.Reliability_Device = toWindLDR(item.Reliability_Device, true);
			item.Out_Of_Service_Device = toWindLDR(item.Out_Of_Service_Device, true);
			item.Unsubscribed_COV_Device = toWindLDR(item.Unsubscribed_COV_Device, true);
		}
		// The value object types (analog, binary and multi-state value) have one more address
		// field, Present_Value_TopDevice, so they convert six fields per item instead of five.
		foreach (BACnetIPAnalogValueData item in bacnetIPAnalogValueDataList)
		{
			item.Present_Value_Device = toWindLDR(item.Present_Value_Device, true);
			item.Present_Value_TopDevice = toWindLDR(item.Present_Value_TopDevice, true);
			item.Status_Flags_Device = toWindLDR(item.Status_Flags_Device, true);
			item.Reliability_Device = toWindLDR(item.Reliability_Device, true);
			item.Out_Of_Service_Device = toWindLDR(item.Out_Of_Service_Device, true);
			item.Unsubscribed_COV_Device = toWindLDR(item.Unsubscribed_COV_Device, true);
		}
		// Binary inputs use the same five-field pattern as analog inputs. An empty list simply
		// skips the loop.
		foreach (BACnetIPBinaryInputData item in bacnetIPBinaryInputDataList)
		{
			item.Present_Value_Device = toWindLDR(item.Present_Value_Device, true);
			item.Status_Flags_Device = toWindLDR(item.Status_Flags_Device, true);
			item.Reliability_Device = toWindLDR(item.Reliability_Device, true);
			item.Out_Of_Service_Device = toWindLDR(item.Out_Of_Service_Device, true);
			item.Unsubscribed_COV_Device = toWindLDR(item.Unsubscribed_COV_Device, true);
		}
		foreach (BACnetIPBinaryOutputData item in bacnetIPBinaryOutputDataList)
		{
			item.Present_Value_Device = toWindLDR(item.Present_Value_Device, true);
			item.Status_Flags_Device = toWindLDR(item.Status_Flags_Device, true);
			item.Reliability_Device = toWindLDR(item.Reliability_Device, true);
			item.Out_Of_Service_Device = toWindLDR(item.Out_Of_Service_Device, true);
			item.Unsubscribed_COV_Device = toWindLDR(item.Unsubscribed_COV_Device, true);
		}
		// Binary value, like analog value, also converts Present_Value_TopDevice.
		foreach (BACnetIPBinaryValueData item in bacnetIPBinaryValueDataList)
		{
			item.Present_Value_Device = toWindLDR(item.Present_Value_Device, true);
			item.Present_Value_TopDevice = toWindLDR(item.Present_Value_TopDevice, true);
			item.Status_Flags_Device = toWindLDR(item.Status_Flags_Device, true);
			item.Reliability_Device = toWindLDR(item.Reliability_Device, true);
			item.Out_Of_Service_Device = toWindLDR(item.Out_Of_Service_Device, true);
			item.Unsubscribed_COV_Device = toWindLDR(item.Unsubscribed_COV_Device, true);
		}
		// The multi-state lists repeat the analog and binary pattern: inputs and outputs convert
		// five fields each.
		foreach (BACnetIPMultiStateInputData item in bacnetIPMultiStateInputDataList)
		{
			item.Present_Value_Device = toWindLDR(item.Present_Value_Device, true);
			item.Status_Flags_Device = toWindLDR(item.Status_Flags_Device, true);
			item.Reliability_Device = toWindLDR(item.Reliability_Device, true);
			item.Out_Of_Service_Device = toWindLDR(item.Out_Of_Service_Device, true);
			item.Unsubscribed_COV_Device = toWindLDR(item.Unsubscribed_COV_Device, true);
		}
		foreach (BACnetIPMultiStateOutputData item in bacnetIPMultiStateOutputDataList)
		{
			item.Present_Value_Device = toWindLDR(item.Present_Value_Device, true);
			item.Status_Flags_Device = toWindLDR(item.Status_Flags_Device, true);
			item.Reliability_Device = toWindLDR(item.Reliability_Device, true);
			item.Out_Of_Service_Device = toWindLDR(item.Out_Of_Service_Device, true);
			item.Unsubscribed_COV_Device = toWindLDR(item.Unsubscribed_COV_Device, true);
		}
		// Multi-state value is the last list and also includes Present_Value_TopDevice, which
		// makes three value types with six fields each.
		foreach (BACnetIPMultiStateValueData item in bacnetIPMultiStateValueDataList)
		{
			item.Present_Value_Device = toWindLDR(item.Present_Value_Device, true);
			item.Present_Value_TopDevice = toWindLDR(item.Present_Value_TopDevice, true);
			item.Status_Flags_Device = toWindLDR(item.Status_Flags_Device, true);
			item.Reliability_Device = toWindLDR(item.Reliability_Device, true);
			item.Out_Of_Service_Device = toWindLDR(item.Out_Of_Service_Device, true);
			item.Unsubscribed_COV_Device = toWindLDR(item.Unsubscribed_COV_Device, true);
		}
	}

	/// <summary>
	/// Converts the same fields as ConvertDeviceAddressToWindLDR, in the same order, but with the
	/// manager's NV4 converter.
	/// </summary>
	private void ConvertDeviceAddressToNV4()
	{
		// Uses the same machine-type guard as the WindLDR direction, so on other models the stored
		// addresses are never rewritten either way.
		if (!CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
		{
			return;
		}
		// The NV4 converter takes only the value, unlike the WindLDR call, which also passes true.
		var toNV4 = BACNetManager.Instance.ConvertAllocationNumberToNV4;
		// Converts the same six base-data fields as the WindLDR method, again reaching through
		// BBMDIPAddressData for its Device.
		bacnetIPBaseData.DeviceIDDataRegister = toNV4(bacnetIPBaseData.DeviceIDDataRegister);
		bacnetIPBaseData.PortNoDataRegister = toNV4(bacnetIPBaseData.PortNoDataRegister);
		bacnetIPBaseData.UnsubscribedCOVFreqDevice = toNV4(bacnetIPBaseData.UnsubscribedCOVFreqDevice);
		bacnetIPBaseData.BBMDIPAddressData.Device = toNV4(bacnetIPBaseData.BBMDIPAddressData.Device);
		bacnetIPBaseData.BBMDPortNoDevice = toNV4(bacnetIPBaseData.BBMDPortNoDevice);
		bacnetIPBaseData.RegTriggerDevice = toNV4(bacnetIPBaseData.RegTriggerDevice);
		// Same DeviceIDType test as the WindLDR method; a nonzero type converts the identifier,
		// and zero leaves it unchanged.
		if (bacnetIPBaseData.DeviceIDType != 0)
		{
			bacnetIPDeviceData.Object_Identifier = toNV4(bacnetIPDeviceData.Object_Identifier);
		}
		// The object lists follow in the same order as in the WindLDR method, with five fields per
		// input or output item.
		foreach (BACnetIPAnalogInputData item in bacnetIPAnalogInputDataList)
		{
			item.Present_Value_Device = toNV4(item.Present_Value_Device);
			item.Status_Flags_Device = toNV4(item.Status_Flags_Device);
			item.Reliability_Device = toNV4(item.Reliability_Device);
			item.Out_Of_Service_Device = toNV4(item.Out_Of_Service_Device);
			item.Unsubscribed_COV_Device = toNV4(item.Unsubscribed_COV_Device);
		}
		foreach (BACnetIPAnalogOutputData item in bacnetIPAnalogOutputDataList)
		{
			item.Present_Value_Device = toNV4(item.Present_Value_Device);
			item.Status_Flags_Device = toNV4(item.Status_Flags_Device);
			item.Reliability_Device = toNV4(item.Reliability_Device);
			item.Out_Of_Service_Device = toNV4(item.Out_Of_Service_Device);
			item.Unsubscribed_COV_Device = toNV4(item.Unsubscribed_COV_Device);
		}
		// Analog value again adds Present_Value_TopDevice to the five common fields.
		foreach (BACnetIPAnalogValueData item in bacnetIPAnalogValueDataList)
		{
			item.Present_Value_Device = toNV4(item.Present_Value_Device);
			item.Present_Value_TopDevice = toNV4(item.Present_Value_TopDevice);
			item.Status_Flags_Device = toNV4(item.Status_Flags_Device);
			item.Reliability_Device = toNV4(item.Reliability_Device);
			item.Out_Of_Service_Device = toNV4(item.Out_Of_Service_Device);
			item.Unsubscribed_COV_Device = toNV4(item.Unsubscribed_COV_Device);
		}
		foreach (BACnetIPBinaryInputData item in bacnetIPBinaryInputDataList)
		{
			item.Present_Value_Device = toNV4(item.Present_Value_Device);
			item.Status_Flags_Device = toNV4(item.Status_Flags_Device);
			item.Reliability_Device = toNV4(item.Reliability_Device);
			item.Out_Of_Service_Device = toNV4(item.Out_Of_Service_Device);
			item.Unsubscribed_COV_Device = toNV4(item.Unsubscribed_COV_Device);
		}
		foreach (BACnetIPBinaryOutputData item in bacnetIPBinaryOutputDataList)
		{
			item.Present_Value_Device = toNV4(item.Present_Value_Device);
			item.Status_Flags_Device = toNV4(item.Status_Flags_Device);
			item.Reliability_Device = toNV4(item.Reliability_Device);
			item.Out_Of_Service_Device = toNV4(item.Out_Of_Service_Device);
			item.Unsubscribed_COV_Device = toNV4(item.Unsubscribed_COV_Device);
		}
		// Binary value converts six fields, matching the WindLDR loop field for field.
		foreach (BACnetIPBinaryValueData item in bacnetIPBinaryValueDataList)
		{
			item.Present_Value_Device = toNV4(item.Present_Value_Device);
			item.Present_Value_TopDevice = toNV4(item.Present_Value_TopDevice);
			item.Status_Flags_Device = toNV4(item.Status_Flags_Device);
			item.Reliability_Device = toNV4(item.Reliability_Device);
			item.Out_Of_Service_Device = toNV4(item.Out_Of_Service_Device);
			item.Unsubscribed_COV_Device = toNV4(item.Unsubscribed_COV_Device);
		}
		foreach (BACnetIPMultiStateInputData item in bacnetIPMultiStateInputDataList)
		{
			item.Present_Value_Device = toNV4(item.Present_Value_Device);
			item.Status_Flags_Device = toNV4(item.Status_Flags_Device);
			item.Reliability_Device = toNV4(item.Reliability_Device);
			item.Out_Of_Service_Device = toNV4(item.Out_Of_Service_Device);
			item.Unsubscribed_COV_Device = toNV4(item.Unsubscribed_COV_Device);
		}
		foreach (BACnetIPMultiStateOutputData item in bacnetIPMultiStateOutputDataList)
		{
			item.Present_Value_Device = toNV4(item.Present_Value_Device);
			item.Status_Flags_Device = toNV4(item.Status_Flags_Device);
			item.Reliability_Device = toNV4(item.Reliability_Device);
			item.Out_Of_Service_Device = toNV4(item.Out_Of_Service_Device);
			item.Unsubscribed_COV_Device = toNV4(item.Unsubscribed_COV_Device);
		}
		// The final multi-state value loop converts six fields, including Present_Value_TopDevice,
		// and then the method returns with all lists rewritten.
		foreach (BACnetIPMultiStateValueData item in bacnetIPMultiStateValueDataList)
		{
			item.Present_Value_Device = toNV4(item.Present_Value_Device);
			item.Present_Value_TopDevice = toNV4(item.Present_Value_TopDevice);
			item.Status_Flags_Device = toNV4(item.Status_Flags_Device);
			item.Reliability_Device = toNV4(item.Reliability_Device);
			item.Out_Of_Service_Device = toNV4(item.Out_Of_Service_Device);
			item.Unsubscribed_COV_Device = toNV4(item.Unsubscribed_COV_Device);
		}
	}
}
