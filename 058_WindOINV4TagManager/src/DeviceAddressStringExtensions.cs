using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace WindOINV4.TagManager
{
    /// <summary>
    /// The dialogs call the tag helpers on the text or the text box itself: the typed device
    /// address or tag name turned into the stored form, the tag dialog opened for a box, a box
    /// filled from a stored address and a box's device checked.
    /// </summary>
    public static class DeviceAddressStringExtensions
    {
        public static string GetDeviceAddressForCDCValues(this string displayDeviceAddress)
        {
            return NV3HelperFunctions.GetDeviceAddressForCDCValues(displayDeviceAddress);
        }

        public static void ShowTCEDialogForAll(this TextBox textBox, string deviceFilter)
        {
            NV3HelperFunctions.ShowTCEDialogForAll(textBox, deviceFilter);
        }

        public static void UpdateTextBoxValues(this TextBoxX textBox, string deviceAddress)
        {
            NV3HelperFunctions.UpdateTextBoxValues(textBox, deviceAddress);
        }

        public static bool ValidateSelectedDeviceNameForInvalidCase(this TextBox textBox, string deviceTypefilter, ref string errorString, bool isCDCStoreDevice)
        {
            return NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(textBox.Text, deviceTypefilter, ref errorString, isCDCStoreDevice);
        }
    }
}
