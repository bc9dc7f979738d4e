/*
 * Copies the device addresses entered in the individual data log settings dialog onto the channel
 * data object, one text box per property. Each text box's Text passes through a shared helper
 * before assignment, so the object holds the helper's result rather than the raw entry. The method
 * only writes to the object and returns nothing, so it should run once the text boxes hold their
 * final values. Being protected virtual, a derived handler can replace or extend the whole copy.
 */
using WindOINV3.CDC;
using Data;
using Data.Core;
using WindOINV4.TagManager;
using WindOINV3.DialogManager;
using System.Windows.Forms;

namespace WindOINV3.DialogEventHandlers
{
    public partial class DataLogIndividualSettingsDialogHandler
    {
        /// <summary>
        /// Each property is fed by exactly one text box, and the pairing comes only from these
        /// assignments, not from matching names, so renaming a control or property means checking
        /// its pair here.
        /// </summary>
        protected virtual void SetDeviceAddressValuesFromTextBoxToCDC()
        {
            // Set Channel Data Settings
            channelDataCDC.DeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxDevice.Text);
            channelDataCDC.MonitorSpaceUsedDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxMonitorSpaceUsed.Text);
            // The numbered report boxes map by position: box 1 feeds the stored-data-count report
            // device, and box 2, three lines down, feeds the space-used report device.
            channelDataCDC.ReportWhenNumberOfStoredDataDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxReportDevice1.Text);
            //Set Monitor No of Stored Data (UsedPts)(Start Number-End Number)device
            channelDataCDC.MonitorNoOfStoredDataDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxMonitorNoOfStoredData.Text);
            channelDataCDC.ReportWhenSpaceUsedDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxReportDevice2.Text);
            channelDataCDC.ClearLogDataDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtClearLogData.Text);
            //Set Device Data Settings  
            channelDataCDC.BatchTriggerDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxTriggerDevice.Text);
            channelDataCDC.SpecifyFileNamebyValueOfDeviceBatch = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceBatch.Text);
            // The real-time file name device reads txtBoxRealTimeFileNameDevice, while the batch
            // file name device two lines down reads the unprefixed txtBoxFileNameDevice.
            channelDataCDC.FileNameDevicerealTime = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxRealTimeFileNameDevice.Text);
            channelDataCDC.SpecifyFileNamebyValueOfDeviceRealTime = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtSpecifyFileNameByValueOfDeviceRealTime.Text);
            channelDataCDC.FileNameDeviceBatch = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxFileNameDevice.Text);
            channelDataCDC.RealTimeOutputDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtRealTimeOutput.Text);
            channelDataCDC.DestinationDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxDestinationDevice.Text);
            channelDataCDC.SpecifyValueByDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxSpecifyByValue.Text);
            channelDataCDC.NumberOfDataDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxDevice_NumberOfData.Text);
            channelDataCDC.TargetDataStartNoDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxStartNo.Text);
            channelDataCDC.TargetDataEndNoDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxEndNo.Text);
            channelDataCDC.TriggerConditionDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataLogIndividualSettingDlg.txtBoxDevice_TriggerCondition.Text);
            // Only this property goes through the other helper, which also receives the literal
            // "WORD_RW"; switching it to the common helper would drop that extra argument.
            channelDataCDC.ReadingStatusDeviceName = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(dataLogIndividualSettingDlg.txtReadingStatus.Text, "WORD_RW");
        }
    }
}
