/*
 * Edits the operation log settings of the project in a modal dialog, working on cloned data so
 * that nothing reaches the project until OK succeeds. The constructor clones the operation log
 * data and its text settings, and Init builds the dialog through the factory, wires the events,
 * loads the controls from the clone and then blocks in ShowDialog. While the dialog is open,
 * CheckedChanged handlers keep dependent controls enabled or cleared, and many button and leave
 * events are passed on to the base class. On OK, the code runs the device, target-event, file-name
 * and threshold checks in that order. It then adjusts the text-ID use counts by comparing the
 * edited text settings with the old ones, writes every control back into the clone and assigns the
 * clone to the project. Cancel only closes the dialog, so the clones are discarded.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.PictureManager;
using WindOINV4.TagManager;
using WindOINV4.WNVHelp;

namespace WindOINV3.DialogEventHandlers
{
/// <summary>
/// The dialog handler for operation log settings, derived from the shared data log dialog handler;
/// the whole dialog lifetime runs inside the constructor because Init ends in ShowDialog.
/// </summary>
public class OperationLogDlgHandler : DataLogIndividualSettingsDialogHandler
{
/// <summary>
/// This is the same instance as the inherited DataLogIndividualSettingDlg, held under the concrete
/// type so the operation-log-specific controls can be reached without casting.
/// </summary>
public OperationLogSettingDialog operationLogSettingDialog;
/// <summary>
/// The clone of the caller's data that the dialog edits; on OK it is handed to the project as the
/// new operation log data.
/// </summary>
public OperationLogDataCDC operationLogDataCDC;
/// <summary>
/// The text settings being edited (data labels and event names); the old values stay in
/// operationLogDataCDC.TextSettingCDC until OK, so the two can be compared when the text-ID use
/// counts are adjusted.
/// </summary>
private TextSettingCDC textSettingCDC_localCopy;
private ISymbolTable symbolTable;
/// <summary>
/// Creating the handler also shows the dialog modally, so the constructor returns only after the
/// user has closed it with OK or Cancel.
/// </summary>
public OperationLogDlgHandler(OperationLogDataCDC objOperationLogDataCDC)
{
// The handler edits the objects returned by Clone instead of the caller's instance, so a cancelled
// dialog leaves the caller's data as it was.
if (objOperationLogDataCDC != null)
{
operationLogDataCDC = (OperationLogDataCDC)objOperationLogDataCDC.Clone();
textSettingCDC_localCopy = (TextSettingCDC)objOperationLogDataCDC.TextSettingCDC.Clone();
}
// Init relies on both clones having been made here, because loading reads operationLogDataCDC and
// the text defaults write to textSettingCDC_localCopy.
Init();
}
/// <summary>
/// Builds and fills the dialog, then shows it. The order matters: the events are subscribed before
/// the load, so each checkbox that the load changes runs its handler and updates the controls that
/// depend on it, as a user click would.
/// </summary>
private void Init()
{
symbolTable = WNVManager.Default.NV3SymbolTable;
DialogFactory.Default.DialogType = WNVOI3Dialogs.OperationLogSettingDialog;
// The factory is stateful: DialogType must be set before CreateDialog, and the result is cast to
// the concrete dialog type.
DataLogIndividualSettingDlg = (OperationLogSettingDialog)DialogFactory.Default.CreateDialog();
operationLogSettingDialog = (OperationLogSettingDialog)DataLogIndividualSettingDlg;
// Subscribing before the load lets chkEnableOpLogSetting_CheckedChanged and the trigger radio
// handlers run when the load changes those controls.
SubscribeEvents();
// This runs before LoadOperationLogSettings assigns SelectedIndex on the two time-stamp combo
// boxes.
InitTimeStampCombo();
EnableDisableMonitorNumberOfUsedData(false);
EnableDisableMonitorSpaceUsed(false);
// The first call fills the default file names and extension labels before the stored data is
// loaded; the load calls it again at its end in case the stored names are empty.
ChangeFileNameValue();
// The enable checkbox is loaded first. If its state changes, its handler sets every target event
// to checked and the trigger to always, and the later lines of the load then overwrite those with
// the stored values.
LoadOperationLogSettings();
// Runs after the load so that the enabled states reflect the loaded checkbox values.
EnableDisableControls();
// The tab and button tags are assigned before MultiLanguage.UpdateStrings receives the dialog
// further down.
operationLogSettingDialog.tbItemGeneral.Tag = @"TXT=WNV_GENERAL_50";
operationLogSettingDialog.tbItemMemoryCardOutput.Tag = @"TXT=WNV_ALARM_LOG_MEMORY_CARD_OUTPUT_TAB_50";
operationLogSettingDialog.btnCancel.Tag = @"TXT=WNV_CANCEL_50";
// This must run after the load and before ShowDialog; when OperationLogFlag is false it replaces
// the local text settings with localized defaults.
SetDefaultTextSettingByLanguage();
SetDeviceImeModeFromAutoChangeIME();
// Updates the strings of the whole dialog after every tag above has been set.
MultiLanguage.Default.UpdateStrings(operationLogSettingDialog);
// Always opens on the first tab, whatever tab the load or a validation left selected.
operationLogSettingDialog.m_tabControlDataLogSetting.SelectedTabIndex = 0;
// These controls come from the shared dialog layout and have no part in the operation log, so they
// are hidden here.
operationLogSettingDialog.flowLayoutPanelClearLogData.Visible = false;
operationLogSettingDialog.btnReadingStatus.Visible = false;
operationLogSettingDialog.txtReadingStatus.Visible = false;
operationLogSettingDialog.chkBoxReadingStatus.Visible = false;
operationLogSettingDialog.chkLineChartData.Visible = false;
operationLogSettingDialog.lblLineChartFileName.Visible = false;
// The maximum values are set after the load has written the stored threshold values;
// intInputThreshold1 also gets a minimum of 1 inside the load.
operationLogSettingDialog.intInputThreshold2.MaxValue = 100;
operationLogSettingDialog.intInputThreshold1.MaxValue = 65535;
// This blocks until the dialog closes; btnOK_Click and btnCancel_Click both end by calling Close.
operationLogSettingDialog.ShowDialog();
}

/// <summary>
/// Gives the device-address text boxes the IME mode that WNVManager derives from its auto-change
/// IME setting. The two file-name boxes go through Helper.SetFileTextBoxIMELength with a length of
/// 116 instead of receiving the mode.
/// </summary>
private void SetDeviceImeModeFromAutoChangeIME()
{
// One value is read and applied to every device text box, so all of them behave alike.
var imeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
operationLogSettingDialog.txtBoxMonitorNoOfStoredData.ImeMode = imeMode;
operationLogSettingDialog.txtBoxReportDevice1.ImeMode = imeMode;
operationLogSettingDialog.txtBoxMonitorSpaceUsed.ImeMode = imeMode;
operationLogSettingDialog.txtBoxReportDevice2.ImeMode = imeMode;
operationLogSettingDialog.txtClearLogData.ImeMode = imeMode;
operationLogSettingDialog.txtTriggerDevice.ImeMode = imeMode;

// Each file-name box is passed to the helper together with the length value; neither box is given
// imeMode.
Helper.SetFileTextBoxIMELength(operationLogSettingDialog.txtBatchFileName, 116);
operationLogSettingDialog.txtBoxTriggerDevice.ImeMode = imeMode;
operationLogSettingDialog.txtSpecifyFileNameByValueOfDeviceBatch.ImeMode = imeMode;
operationLogSettingDialog.txtBoxFileNameDevice.ImeMode = imeMode;

Helper.SetFileTextBoxIMELength(operationLogSettingDialog.txtRealTimeFileName, 116);
operationLogSettingDialog.txtSpecifyFileNameByValueOfDeviceRealTime.ImeMode = imeMode;
operationLogSettingDialog.txtBoxRealTimeFileNameDevice.ImeMode = imeMode;
operationLogSettingDialog.txtRealTimeOutput.ImeMode = imeMode;
}

/// <summary>
/// Copies the cloned data into the controls. Each device text box is filled only when its checkbox
/// is checked, and a threshold that is not in use is shown empty rather than as a stored number.
/// </summary>
private void LoadOperationLogSettings()
{
operationLogSettingDialog.txtBoxReportDevice1.ImeMode = ImeMode.Disable;

// The enable flag is loaded first because its CheckedChanged handler resets the target events and
// the trigger radios, which are loaded further down.
this.SetCheck(operationLogSettingDialog.chkEnableOpLogSetting, operationLogDataCDC.EnableOperationLogSettings == eCheckState.E_CHECKED);
this.SetCheck(operationLogSettingDialog.chkBoxMonitorNoOfStoredData, operationLogDataCDC.MonitorLoggingData == eCheckState.E_CHECKED);
// Checking the box above runs its CheckedChanged handler, so the dependent controls are updated
// before the device name is filled in.
if (operationLogSettingDialog.chkBoxMonitorNoOfStoredData.Checked)
{
NV3HelperFunctions.UpdateTextBoxValues(operationLogSettingDialog.txtBoxMonitorNoOfStoredData, operationLogDataCDC.MonitorLoggingDeviceName);
}

this.SetCheck(operationLogSettingDialog.chkBoxReportWhenNoOFData, operationLogDataCDC.SpecifiedValueCheck == eCheckState.E_CHECKED);

if (operationLogSettingDialog.chkBoxReportWhenNoOFData.Checked)
{
NV3HelperFunctions.UpdateTextBoxValues(operationLogSettingDialog.txtBoxReportDevice1, operationLogDataCDC.SpecifiedValueDeviceName);
// The threshold is loaded only when its report checkbox is checked; otherwise IsEmpty leaves the
// input blank.
operationLogSettingDialog.intInputThreshold1.Value = operationLogDataCDC.SpecifiedValueNo;
}
else
{
// A blank input shows that no threshold applies; SetOperationLogSettings still reads Value from it
// when saving.
operationLogSettingDialog.intInputThreshold1.IsEmpty = true;
}
this.SetCheck(operationLogSettingDialog.chkBoxMonitorSpaceUsed, operationLogDataCDC.UsedCapacityCheck == eCheckState.E_CHECKED);
if (operationLogSettingDialog.chkBoxMonitorSpaceUsed.Checked)
{
NV3HelperFunctions.UpdateTextBoxValues(operationLogSettingDialog.txtBoxMonitorSpaceUsed, operationLogDataCDC.UsedCapacityDeviceName);
}
this.SetCheck(operationLogSettingDialog.chkBoxReportWhenSpaceUsed, operationLogDataCDC.ThresholdLimitCheck == eCheckState.E_CHECKED);
if (operationLogSettingDialog.chkBoxReportWhenSpaceUsed.Checked)
{
NV3HelperFunctions.UpdateTextBoxValues(operationLogSettingDialog.txtBoxReportDevice2, operationLogDataCDC.ThreshHoldLimitDeviceName);
operationLogSettingDialog.intInputThreshold2.Value = operationLogDataCDC.ThresholdLimitNo;
}
else
{
operationLogSettingDialog.intInputThreshold2.IsEmpty = true;
}
this.SetCheck(operationLogSettingDialog.chkClearLogData, operationLogDataCDC.EraseOperationLogData == eCheckState.E_CHECKED);
if (operationLogSettingDialog.chkClearLogData.Checked)
{
NV3HelperFunctions.UpdateTextBoxValues(operationLogSettingDialog.txtClearLogData, operationLogDataCDC.EraseOperationLogDataDeviceName);
}
// The minimum is set after the stored value has been assigned above, so the stored value is not
// clamped by this line.
operationLogSettingDialog.intInputThreshold1.MinValue = 1;
this.SetCheck(operationLogSettingDialog.chkPowerOn, operationLogDataCDC.PowerOn == eCheckState.E_CHECKED);
this.SetCheck(operationLogSettingDialog.chkSwitchtoBaseScr, operationLogDataCDC.SwitchBaseScreens == eCheckState.E_CHECKED);
this.SetCheck(operationLogSettingDialog.chkChangeUsers, operationLogDataCDC.ChangeUsers == eCheckState.E_CHECKED);
this.SetCheck(operationLogSettingDialog.chkOpModes, operationLogDataCDC.ChangeOperatingMode == eCheckState.E_CHECKED);
this.SetCheck(operationLogSettingDialog.chkPressButtons, operationLogDataCDC.PressButtons == eCheckState.E_CHECKED);
this.SetCheck(operationLogSettingDialog.chkWriteDatatoDevice, operationLogDataCDC.WriteToAnyDevice == eCheckState.E_CHECKED);
// A cast of -1 marks a trigger condition that is not set; in that case the radios keep whatever
// the enable checkbox handler gave them, which is trigger always when that handler ran.
if (operationLogDataCDC.TriggerCondition != (eTriggerConditionForOperationLogData)(-1))
{
this.SetCheck(operationLogSettingDialog.rdoTriggerAlways, operationLogDataCDC.TriggerCondition == eTriggerConditionForOperationLogData.TriggerAlways);
this.SetCheck(operationLogSettingDialog.rdoTriggerDevice, operationLogDataCDC.TriggerCondition == eTriggerConditionForOperationLogData.Device);
if (operationLogSettingDialog.rdoTriggerDevice.Checked)
{
NV3HelperFunctions.UpdateTextBoxValues(operationLogSettingDialog.txtTriggerDevice, operationLogDataCDC.TriggerConditionDeviceName);
}
// The trigger device box and its button are enabled only for the device trigger, matching what
// rdoTriggerDevice_CheckedChanged does when the user changes the radio.
this.EnableControl(operationLogSettingDialog.txtTriggerDevice, operationLogDataCDC.TriggerCondition == eTriggerConditionForOperationLogData.Device);
this.EnableControl(operationLogSettingDialog.btnTriggerConditionDevice, operationLogDataCDC.TriggerCondition == eTriggerConditionForOperationLogData.Device);
}
// The stored-data count shown here comes from the project settings, not from the clone, and
// btnOK_Click later compares threshold 1 against this text.
this.operationLogSettingDialog.txtNoOfStoredDevice.Text = Convert.ToString(WNVManager.Default.projectSettingCDC.OperationLog);
operationLogSettingDialog.txtBatchFileName.Text = operationLogDataCDC.BatchFileName;
operationLogSettingDialog.txtRealTimeFileName.Text = operationLogDataCDC.RealTimeFileName;
//Adding support for Batch
if (operationLogDataCDC.Batch == eCheckState.E_CHECKED)
{
// The Batch checkbox is set before its sub-settings, so CheckBox_CheckedChanged has already
// enabled the file-name controls when the rest are filled.
operationLogSettingDialog.chkBoxBatch.Checked = true;
NV3HelperFunctions.UpdateTextBoxValues(operationLogSettingDialog.txtBoxTriggerDevice, operationLogDataCDC.CFBatchTriggerDevice);
if (operationLogDataCDC.CheckSpecifyFileNamebyValueOfDeviceBatch == eCheckState.E_CHECKED)
{
operationLogSettingDialog.chkSpecifyFileNameByValueOfDeviceBatch.Checked = true;
NV3HelperFunctions.UpdateTextBoxValues(operationLogSettingDialog.txtSpecifyFileNameByValueOfDeviceBatch, operationLogDataCDC.SpecifyFileNamebyValueOfDeviceBatch);
}
else
{
operationLogSettingDialog.chkSpecifyFileNameByValueOfDeviceBatch.Checked = false;
}

// When the maximum is not checked, the input is reset to 0 instead of keeping a stored number.
if (operationLogDataCDC.CheckMaximumOfFileNumberBatch == eCheckState.E_CHECKED)
{
operationLogSettingDialog.chkMaximumOfFileNumberBatch.Checked = true;
operationLogSettingDialog.intInputCheckMaximumOfFileNumberBatch.Value = operationLogDataCDC.MaximumOfFileNumberBatch;
}
else
{
operationLogSettingDialog.chkMaximumOfFileNumberBatch.Checked = false;
operationLogSettingDialog.intInputCheckMaximumOfFileNumberBatch.Value = 0;
}

if (operationLogDataCDC.CheckAddFileToDeviceBatch == eCheckState.E_CHECKED)
{
operationLogSettingDialog.chkBoxAddDeviceData.Checked = true;
NV3HelperFunctions.UpdateTextBoxValues(operationLogSettingDialog.txtBoxFileNameDevice, operationLogDataCDC.AddFileToDeviceBatch);
}

// The time stamp is stored as a value that GetTimeStampIndex turns into a combo index;
// SetOperationLogSettings goes the other way through Helper.GetTimeStamp.
operationLogSettingDialog.cmbAddTimeStampBatch.SelectedIndex = this.GetTimeStampIndex(operationLogDataCDC.TimestampBatch);
}
else
{
operationLogSettingDialog.chkBoxBatch.Checked = false;
}

// The real-time block mirrors the batch block, with the extra real-time output device; when
// RealTime is unchecked its sub-settings are not loaded at all.
if (operationLogDataCDC.RealTime == eCheckState.E_CHECKED)
{
operationLogSettingDialog.chkBoxRealTime.Checked = true;

if (operationLogDataCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime == eCheckState.E_CHECKED)
{
operationLogSettingDialog.chkSpecifyFileNameByValueOfDeviceRealTime.Checked = true;
NV3HelperFunctions.UpdateTextBoxValues(operationLogSettingDialog.txtSpecifyFileNameByValueOfDeviceRealTime, operationLogDataCDC.SpecifyFileNamebyValueOfDeviceRealTime);
}
else
{
operationLogSettingDialog.chkSpecifyFileNameByValueOfDeviceRealTime.Checked = false;
}

if (operationLogDataCDC.CheckMaximumOfFileNumberRealTime == eCheckState.E_CHECKED)
{
operationLogSettingDialog.chkMaximumOfFileNumberRealTime.Checked = true;
operationLogSettingDialog.intInputCheckMaximumOfFileNumberRealTime.Value = operationLogDataCDC.MaximumOfFileNumberRealTime;
}
else
{
operationLogSettingDialog.chkMaximumOfFileNumberRealTime.Checked = false;
operationLogSettingDialog.intInputCheckMaximumOfFileNumberRealTime.Value = 0;
}

if (operationLogDataCDC.CheckAddFileToDeviceRT == eCheckState.E_CHECKED)
{
operationLogSettingDialog.chkBoxRealTimeAddDeviceData.Checked = true;
NV3HelperFunctions.UpdateTextBoxValues(operationLogSettingDialog.txtBoxRealTimeFileNameDevice, operationLogDataCDC.AddFileToDeviceRT);
}

if (operationLogDataCDC.CheckRealTimeOutput == eCheckState.E_CHECKED)
{
operationLogSettingDialog.chkRealTimeOutput.Checked = true;
NV3HelperFunctions.UpdateTextBoxValues(operationLogSettingDialog.txtRealTimeOutput, operationLogDataCDC.RealTimeOutputDevice);
}
else
{
operationLogSettingDialog.chkRealTimeOutput.Checked = false;
}

operationLogSettingDialog.cmbAddTimeStampRealTime.SelectedIndex = this.GetTimeStampIndex(operationLogDataCDC.TimeStampRealTime);
}
else
{
operationLogSettingDialog.chkBoxRealTime.Checked = false;
}
// Called again because the file names loaded above may be empty, and the add-device-data
// checkboxes now decide the extension labels.
ChangeFileNameValue();
}
/// <summary>
/// Connects the dialog controls to this handler. The four Batch and RealTime related checkboxes
/// share one handler, and the threshold inputs share the leave handler that the maximum file number
/// inputs use.
/// </summary>
private void SubscribeEvents()
{
operationLogSettingDialog.chkBoxMonitorNoOfStoredData.CheckedChanged += new EventHandler(chkBoxMonitorNoOfStoredData_CheckedChanged);
operationLogSettingDialog.chkBoxReportWhenNoOFData.CheckedChanged += new EventHandler(chkBoxReportWhenNoOFData_CheckedChanged);
operationLogSettingDialog.chkBoxMonitorSpaceUsed.CheckedChanged += new EventHandler(chkBoxMonitorSpaceUsed_CheckedChanged);
operationLogSettingDialog.chkBoxReportWhenSpaceUsed.CheckedChanged += new EventHandler(chkBoxReportWhenSpaceUsed_CheckedChanged);
operationLogSettingDialog.chkEnableOpLogSetting.CheckedChanged += new EventHandler(chkEnableOpLogSetting_CheckedChanged);
operationLogSettingDialog.rdoTriggerAlways.CheckedChanged += new EventHandler(rdoTriggerAlways_CheckedChanged);
operationLogSettingDialog.btnOK.Click += new EventHandler(btnOK_Click);
operationLogSettingDialog.chkClearLogData.CheckedChanged += new EventHandler(chkClearLogData_CheckedChanged);
operationLogSettingDialog.rdoTriggerDevice.CheckedChanged += new EventHandler(rdoTriggerDevice_CheckedChanged);
operationLogSettingDialog.btnMonitorNoOfStoredData.Click += new EventHandler(btnMonitorNoOfStoredData_Click);
operationLogSettingDialog.btnReportDevice1.Click += new EventHandler(btnReportDevice1_Click);
operationLogSettingDialog.btnMonitorSpaceUsed.Click += new EventHandler(btnMonitorSpaceUsed_Click);
operationLogSettingDialog.btnReportDevice2.Click += new EventHandler(btnReportDevice2_Click);
operationLogSettingDialog.btnClearLogData.Click += new EventHandler(btnClearLogData_Click);
operationLogSettingDialog.btnTriggerConditionDevice.Click += new EventHandler(btnTriggerConditionDevice_Click);
operationLogSettingDialog.btnEditDataLabels.Click += new EventHandler(btnEditDataLabels_Click);
operationLogSettingDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
//Adding support for Batch
operationLogSettingDialog.chkBoxBatch.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
// The add-device-data checkboxes also change the file extension label, which
// CheckBox_CheckedChanged refreshes through ChangeFileNameValue.
operationLogSettingDialog.chkBoxRealTime.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
operationLogSettingDialog.chkBoxAddDeviceData.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
operationLogSettingDialog.chkBoxRealTimeAddDeviceData.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
operationLogSettingDialog.btnTriggerDevice.Click += new EventHandler(btnTriggerDevice_Click);
operationLogSettingDialog.btnFileNameDevice.Click += new EventHandler(btnFileNameDevice_Click);
operationLogSettingDialog.btnRealTimeFileNameDevice.Click += new EventHandler(btnRealTimeFileNameDevice_Click);
operationLogSettingDialog.btnNoOfStoredData.Click += new EventHandler(btnNoOfStoredData_Click);

// The file-name formatting on every keystroke is attached only for the Linux series of operator
// interface types.
if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
{
operationLogSettingDialog.txtBatchFileName.TextChanged += new EventHandler(FileTextBox_TextChanged);
operationLogSettingDialog.txtRealTimeFileName.TextChanged += new EventHandler(FileTextBox_TextChanged);
}
else
{
// Removing a handler that was never added does nothing in .NET, so this branch only makes sure the
// formatter is not attached.
operationLogSettingDialog.txtBatchFileName.TextChanged -= new EventHandler(FileTextBox_TextChanged);
operationLogSettingDialog.txtRealTimeFileName.TextChanged -= new EventHandler(FileTextBox_TextChanged);
}

operationLogSettingDialog.chkSpecifyFileNameByValueOfDeviceBatch.CheckedChanged += new EventHandler(chkSpecifyFileNameByValueOfDevice_CheckedChanged);
operationLogSettingDialog.chkSpecifyFileNameByValueOfDeviceRealTime.CheckedChanged += new EventHandler(chkSpecifyFileNameByValueOfDevice_CheckedChanged);
operationLogSettingDialog.chkMaximumOfFileNumberBatch.CheckedChanged += new EventHandler(chkMaximumOfFileNumberBatch_CheckedChanged);
operationLogSettingDialog.chkMaximumOfFileNumberRealTime.CheckedChanged += new EventHandler(chkMaximumOfFileNumberRealTime_CheckedChanged);
operationLogSettingDialog.chkRealTimeOutput.CheckedChanged += new EventHandler(chkRealTimeOutput_CheckedChanged);
operationLogSettingDialog.btnSpecifyFileNameByValueOfDeviceBatch.Click += new EventHandler(btnSpecifyFileNameByValueOfDevice_Click);
operationLogSettingDialog.btnSpecifyFileNameByValueOfDeviceRealTime.Click += new EventHandler(btnSpecifyFileNameByValueOfDevice_Click);
operationLogSettingDialog.btnRealTimeOutput.Click += new EventHandler(btnRealTimeOutput_Click);
// Both inputs pass their Leave event to the base implementation through the private wrapper below.
operationLogSettingDialog.intInputCheckMaximumOfFileNumberBatch.Leave += new EventHandler(intInputCheckMaximumOfFileNumber_Leave);
operationLogSettingDialog.intInputCheckMaximumOfFileNumberRealTime.Leave += new EventHandler(intInputCheckMaximumOfFileNumber_Leave);

// The two threshold inputs reuse the same base leave logic as the maximum file number inputs.
operationLogSettingDialog.intInputThreshold2.Leave += new EventHandler(intInputCheckMaximumOfFileNumber_Leave);
operationLogSettingDialog.intInputThreshold1.Leave += new EventHandler(intInputCheckMaximumOfFileNumber_Leave);
}

/// <summary>
/// This wrapper and the other one-line handlers below call the base class implementation
/// explicitly, so the event subscriptions above bind to the base behaviour.
/// </summary>
private void intInputCheckMaximumOfFileNumber_Leave(object sender, EventArgs e)
{
base.intInputCheckMaximumOfFileNumber_Leave(sender, e);
}

private void btnRealTimeOutput_Click(object sender, EventArgs e)
{
base.btnRealTimeOutput_Click(sender, e);
}

/// <summary>
/// Both the batch and the real-time specify-file-name buttons arrive here, and the base handler can
/// tell them apart by sender.
/// </summary>
private void btnSpecifyFileNameByValueOfDevice_Click(object sender, EventArgs e)
{
base.btnSpecifyFileNameByValueOfDevice_Click(sender, e);
}

private void chkRealTimeOutput_CheckedChanged(object sender, EventArgs e)
{
base.chkRealTimeOutput_CheckedChanged(sender, e);
}

private void chkMaximumOfFileNumberRealTime_CheckedChanged(object sender, EventArgs e)
{
base.chkMaximumOfFileNumberRealTime_CheckedChanged(sender, e);
}

private void chkMaximumOfFileNumberBatch_CheckedChanged(object sender, EventArgs e)
{
base.chkMaximumOfFileNumberBatch_CheckedChanged(sender, e);
}

private void chkSpecifyFileNameByValueOfDevice_CheckedChanged(object sender, EventArgs e)
{
base.chkSpecifyFileNameByValueOfDevice_CheckedChanged(sender, e);
}
/// <summary>
/// Opens the data storage area dialog and, if it ends with OK, shows the new operation log count
/// from the project settings and writes it into the clone at once.
/// </summary>
private void btnNoOfStoredData_Click(object sender, EventArgs e)
{
// DialogResult is read straight after construction, so this relies on the constructor having shown
// the storage area dialog and waited until it closed.
DataStorageAreaManagementDlgHandler dataStorageAreaDlgHandler = new DataStorageAreaManagementDlgHandler(WNVManager.Default.projectCDC, true);
if (dataStorageAreaDlgHandler.m_dataStorageAreaManagementDlg.DialogResult == DialogResult.OK)
{
operationLogSettingDialog.txtNoOfStoredDevice.Text = Convert.ToString(WNVManager.Default.projectSettingCDC.OperationLog);
// The count is written into the clone immediately; SetOperationLogSettings writes it again on OK
// from the text box, so both paths hold the same number.
operationLogDataCDC.NumberOfStoredDataForOperationLog = Convert.ToUInt64(WNVManager.Default.projectSettingCDC.OperationLog);
}
}

private void btnRealTimeFileNameDevice_Click(object sender, EventArgs e)
{
base.btnRealTimeFileNameDevice_Click(sender, e);
}

private void btnTriggerDevice_Click(object sender, EventArgs e)
{
base.btnTriggerDevice_Click(sender, e);
}

private void btnFileNameDevice_Click(object sender, EventArgs e)
{
base.btnFileNameDevice_Click(sender, e);
}

//Adding support for Batch
private void CheckBox_CheckedChanged(object sender, EventArgs e)
{
// The base method recomputes the general enabled states first; the lines below then set the
// file-name label, box and extension to follow the Batch and RealTime checkboxes.
EnableDisableControls();
// Because SetOperationLogSettings uses the text box's Enabled state to decide between the typed
// name and the default, these lines also choose what gets saved.
operationLogSettingDialog.lblBatchFileName.Enabled = operationLogSettingDialog.chkBoxBatch.Checked;
operationLogSettingDialog.txtBatchFileName.Enabled = operationLogSettingDialog.chkBoxBatch.Checked;
operationLogSettingDialog.lblCSVFileExtensionBatch.Enabled = operationLogSettingDialog.chkBoxBatch.Checked;
operationLogSettingDialog.lblRealTimeFilename.Enabled = operationLogSettingDialog.chkBoxRealTime.Checked;
operationLogSettingDialog.txtRealTimeFileName.Enabled = operationLogSettingDialog.chkBoxRealTime.Checked;
operationLogSettingDialog.lblCSVFileExtensionRealTime.Enabled = operationLogSettingDialog.chkBoxRealTime.Checked;
// Refreshes the extension labels, since this handler also runs for the two add-device-data
// checkboxes.
ChangeFileNameValue();
}

/// <summary>
/// Fills empty file names with OPLOGO for batch and OPLOGA for real time, and shows ###.CSV as the
/// extension when device data is added to the name, or .CSV when it is not.
/// </summary>
private void ChangeFileNameValue()
{
// Only an empty or null name is replaced, so a name the user typed is never overwritten here.
if (string.IsNullOrEmpty(operationLogSettingDialog.txtBatchFileName.Text))
{
operationLogSettingDialog.txtBatchFileName.Text = "OPLOGO";
}
if (string.IsNullOrEmpty(operationLogSettingDialog.txtRealTimeFileName.Text))
{
operationLogSettingDialog.txtRealTimeFileName.Text = "OPLOGA";
}

// Example: with chkBoxAddDeviceData checked and the name OPLOGO, the dialog shows OPLOGO followed
// by ###.CSV.
if (operationLogSettingDialog.chkBoxAddDeviceData.Checked)
{
operationLogSettingDialog.lblCSVFileExtensionBatch.Text = "###.CSV";
}
else
{
operationLogSettingDialog.lblCSVFileExtensionBatch.Text = ".CSV";
}
if (operationLogSettingDialog.chkBoxRealTimeAddDeviceData.Checked)
{
operationLogSettingDialog.lblCSVFileExtensionRealTime.Text = "###.CSV";
}
else
{
operationLogSettingDialog.lblCSVFileExtensionRealTime.Text = ".CSV";
}
}
// PRQA S 3251 L1
private void FileTextBox_TextChanged(object sender, EventArgs e)
{
// Applies the Linux file-name formatting to whichever file-name box raised the event.
try
{
(sender as TextBox).TextChanged -= FileTextBox_TextChanged;
// The handler is detached while the helper runs, so any change it makes to Text does not raise
// this handler again inside itself.
Helper.FormatLinuxFileName(sender as TextBox, "[\"-$]|[&-*]|[/]|[:-<]|[>-?]|[\\x5C]|[`]|[|]|[~]");
(sender as TextBox).TextChanged += FileTextBox_TextChanged;
}
catch (Exception Ex)
{
// Exceptions are logged to the error log and not rethrown, so typing in the box never ends with an
// unhandled error.
ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(Ex.Message, Ex.StackTrace, ErrorType.Exception));
}
}
// PRQA S 3251 L1
private void chkBoxMonitorNoOfStoredData_CheckedChanged(object sender, EventArgs e)
{
// The CheckedChanged event is passed on to the base class's Click logic, so a change of state made
// in code, as during the load, updates the dependent controls too.
chkBoxMonitorNoOfStoredData_Click(sender, e);
}

private void chkClearLogData_CheckedChanged(object sender, EventArgs e)
{
// Unchecking clears the device name as well, so on OK an empty address is stored for the clear-log
// device.
if (operationLogSettingDialog.chkClearLogData.Checked)
{
EnableControl(operationLogSettingDialog.txtClearLogData, true);
EnableControl(operationLogSettingDialog.btnClearLogData, true);
}
else
{
EnableControl(operationLogSettingDialog.txtClearLogData, false);
EnableControl(operationLogSettingDialog.btnClearLogData, false);
operationLogSettingDialog.txtClearLogData.Text = string.Empty;
}
}

private void chkBoxReportWhenNoOFData_CheckedChanged(object sender, EventArgs e)
{
// As with the other monitor and report checkboxes, the work is done by the base Click handler.
chkBoxReportWhenNoOFData_Click(sender, e);
}
// PRQA S 3251 L1
private void chkBoxMonitorSpaceUsed_CheckedChanged(object sender, EventArgs e)
{
chkBoxMonitorSpaceUsed_Click(sender, e);
}
// PRQA S 3251 L1
private void chkBoxReportWhenSpaceUsed_CheckedChanged(object sender, EventArgs e)
{
chkBoxReportWhenSpaceUsed_Click(sender, e);
}
// PRQA S 3251 L1

private void chkEnableOpLogSetting_CheckedChanged(object sender, EventArgs e)
{
// Checking enable makes all six target events enabled and checked, resets the trigger to always
// and enables the monitor and file output checkboxes. Unchecking disables and unchecks all of
// these and clears the clear-log device. Each SetCheck can raise the handler of the control it
// changes.
if (operationLogSettingDialog.chkEnableOpLogSetting.Checked)
{
EnableControl(operationLogSettingDialog.grpTargetEvents, true);
EnableControl(operationLogSettingDialog.grpTriggerCondition,true);
EnableControl(operationLogSettingDialog.btnEditDataLabels,true);
EnableControl(operationLogSettingDialog.chkPowerOn,true);
EnableControl(operationLogSettingDialog.chkSwitchtoBaseScr,true);
EnableControl(operationLogSettingDialog.chkChangeUsers,true);
EnableControl(operationLogSettingDialog.chkPressButtons,true);
EnableControl(operationLogSettingDialog.chkOpModes,true);
EnableControl(operationLogSettingDialog.chkWriteDatatoDevice,true);
// A fresh enable starts with every event selected, so ValidateTargetEvents passes unless the user
// unchecks all six.
SetCheck(operationLogSettingDialog.chkPowerOn,true);
SetCheck(operationLogSettingDialog.chkSwitchtoBaseScr,true);
SetCheck(operationLogSettingDialog.chkChangeUsers,true);
SetCheck(operationLogSettingDialog.chkPressButtons,true);
SetCheck(operationLogSettingDialog.chkOpModes,true);
SetCheck(operationLogSettingDialog.chkWriteDatatoDevice,true);
EnableControl(operationLogSettingDialog.chkClearLogData,true);
// Setting the always radio raises rdoTriggerAlways_CheckedChanged, which disables and clears the
// trigger device box.
SetCheck(operationLogSettingDialog.rdoTriggerAlways,true);
SetCheck(operationLogSettingDialog.rdoTriggerDevice,false);
EnableControl(operationLogSettingDialog.rdoTriggerAlways,true);
EnableControl(operationLogSettingDialog.rdoTriggerDevice,true);
EnableControl(operationLogSettingDialog.txtTriggerDevice,false);
EnableControl(operationLogSettingDialog.btnTriggerConditionDevice,false);

// Only the two monitor checkboxes are enabled here; the report checkboxes and device boxes below
// them are left to the base monitor handlers.
EnableControl(operationLogSettingDialog.chkBoxMonitorNoOfStoredData, true);
EnableControl(operationLogSettingDialog.chkBoxMonitorSpaceUsed, true);
//Adding support for Batch
EnableControl(operationLogSettingDialog.chkBoxBatch, true);
EnableControl(operationLogSettingDialog.chkBoxRealTime, true);
}
else
{
EnableControl(operationLogSettingDialog.grpTargetEvents, false);
EnableControl(operationLogSettingDialog.grpTriggerCondition,false);
EnableControl(operationLogSettingDialog.btnEditDataLabels,false);
EnableControl(operationLogSettingDialog.chkPowerOn,false);
EnableControl(operationLogSettingDialog.chkSwitchtoBaseScr,false);
EnableControl(operationLogSettingDialog.chkChangeUsers,false);
EnableControl(operationLogSettingDialog.chkPressButtons,false);
EnableControl(operationLogSettingDialog.chkOpModes,false);
EnableControl(operationLogSettingDialog.chkWriteDatatoDevice,false);
SetCheck(operationLogSettingDialog.chkPowerOn,false);
SetCheck(operationLogSettingDialog.chkSwitchtoBaseScr,false);
SetCheck(operationLogSettingDialog.chkChangeUsers,false);
SetCheck(operationLogSettingDialog.chkPressButtons,false);
SetCheck(operationLogSettingDialog.chkOpModes,false);
SetCheck(operationLogSettingDialog.chkWriteDatatoDevice,false);
// Unchecking the clear-log checkbox raises its handler, which also disables its box and button;
// the calls after it repeat that explicitly.
SetCheck(operationLogSettingDialog.chkClearLogData,false);
EnableControl(operationLogSettingDialog.chkClearLogData,false);
EnableControl(operationLogSettingDialog.txtClearLogData,false);
EnableControl(operationLogSettingDialog.btnClearLogData,false);
EnableControl(operationLogSettingDialog.rdoTriggerAlways,false);
EnableControl(operationLogSettingDialog.rdoTriggerDevice,false);
// Even with logging off, the trigger is left as always, so SetOperationLogSettings then stores
// TriggerAlways.
SetCheck(operationLogSettingDialog.rdoTriggerAlways,true);
SetCheck(operationLogSettingDialog.rdoTriggerDevice,false);

// Unchecking the monitors raises their base handlers before the related report controls are
// disabled below.
SetCheck(operationLogSettingDialog.chkBoxMonitorNoOfStoredData,false);
SetCheck(operationLogSettingDialog.chkBoxMonitorSpaceUsed,false);
EnableControl(operationLogSettingDialog.chkBoxMonitorNoOfStoredData, false);
EnableControl(operationLogSettingDialog.chkBoxMonitorSpaceUsed, false);
EnableControl(operationLogSettingDialog.chkBoxReportWhenNoOFData,false);
EnableControl(operationLogSettingDialog.chkBoxReportWhenSpaceUsed,false);
EnableControl(operationLogSettingDialog.txtBoxMonitorNoOfStoredData,false);
EnableControl(operationLogSettingDialog.btnMonitorNoOfStoredData,false);
EnableControl(operationLogSettingDialog.txtBoxMonitorSpaceUsed,false);
EnableControl(operationLogSettingDialog.btnMonitorSpaceUsed,false);
// The clear-log device text is emptied so that a disabled setting does not keep an old address in
// the saved data.
operationLogSettingDialog.txtClearLogData.Text = string.Empty;
//Adding support for Batch
EnableControl(operationLogSettingDialog.chkBoxBatch, false);
EnableControl(operationLogSettingDialog.chkBoxRealTime, false);
// Unchecking Batch and RealTime raises CheckBox_CheckedChanged, which disables the file-name
// boxes, so SetOperationLogSettings saves the default names.
SetCheck(operationLogSettingDialog.chkBoxBatch, false);
SetCheck(operationLogSettingDialog.chkBoxRealTime, false);
}
}

/// <summary>
/// Sets Enabled through a type check for the five control types used in this dialog; an object of
/// any other type is left unchanged without an error.
/// </summary>
private void EnableControl(Object sender, bool isEnabled)
{
// The checks are separate ifs, not else-ifs, so an object that matches more than one type is set
// by each matching branch with the same value.
if (sender is CheckBoxX )
{
((CheckBoxX)sender).Enabled = isEnabled;
}
if (sender is GroupBox)
{
((GroupBox)sender).Enabled = isEnabled;
}
if (sender is ButtonX)
{
((ButtonX)sender).Enabled = isEnabled;
}
if (sender is RadioButton)
{
((RadioButton)sender).Enabled = isEnabled;
}
if (sender is TextBoxX)
{
((TextBoxX)sender).Enabled = isEnabled;
}
}

/// <summary>
/// Like EnableControl, but sets Checked and only handles CheckBoxX and RadioButton; setting the
/// value raises CheckedChanged when the state changes.
/// </summary>
private void SetCheck(Object sender, bool isChecked)
{
if (sender is CheckBoxX)
{
((CheckBoxX)sender).Checked = isChecked;
}
if (sender is RadioButton)
{
((RadioButton)sender).Checked = isChecked;
}
}

private void rdoTriggerAlways_CheckedChanged(object sender, EventArgs e)
{
// Switching to always also clears the trigger device address, so it is stored empty on OK.
if (operationLogSettingDialog.rdoTriggerAlways.Checked)
{
EnableControl(operationLogSettingDialog.btnTriggerConditionDevice,false);
EnableControl(operationLogSettingDialog.txtTriggerDevice,false);
operationLogSettingDialog.txtTriggerDevice.Text = string.Empty;
}
else
{
EnableControl(operationLogSettingDialog.btnTriggerConditionDevice,true);
EnableControl(operationLogSettingDialog.txtTriggerDevice,true);
}
}

/// <summary>
/// When the user changes the radios, both handlers run, one for the radio that was checked and one
/// for the radio that was unchecked; this one only enables or disables and leaves the text in
/// place.
/// </summary>
private void rdoTriggerDevice_CheckedChanged(object sender, EventArgs e)
{
if (operationLogSettingDialog.rdoTriggerDevice.Checked)
{
EnableControl(operationLogSettingDialog.btnTriggerConditionDevice,true);
EnableControl(operationLogSettingDialog.txtTriggerDevice,true);
}
else
{
EnableControl(operationLogSettingDialog.btnTriggerConditionDevice,false);
EnableControl(operationLogSettingDialog.txtTriggerDevice,false);
}
}

private void btnMonitorNoOfStoredData_Click(object sender, EventArgs e)
{
base.btnMonitorNoOfStoredData_Click(sender, e);
}

private void btnReportDevice1_Click(object sender, EventArgs e)
{
base.btnReportDevice1_Click(sender, e);
}

private void btnMonitorSpaceUsed_Click(object sender, EventArgs e)
{
base.btnMonitorSpaceUsed_Click(sender, e);
}

private void btnReportDevice2_Click(object sender, EventArgs e)
{
base.btnReportDevice2_Click(sender, e);
}
/// <summary>
/// Opens the device selection dialog for the clear-log box; the BIT_R_RW filter is the same one
/// that ValidateData uses for this box, so a device picked here passes that filter.
/// </summary>
public void btnClearLogData_Click(object sender, EventArgs e)
{
try
{
// Errors from the selection dialog are logged and not rethrown, as in the other handlers.
NV3HelperFunctions.ShowTCEDialogForAll(operationLogSettingDialog.txtClearLogData, "BIT_R_RW");
}
catch (Exception Ex)
{
ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(Ex.Message, Ex.StackTrace, ErrorType.Exception));
}
}
public void btnTriggerConditionDevice_Click(object sender, EventArgs e)
{
try
{
// Uses the internal-only dialog with BIT_RW, matching ValidateData's trigger check, which keeps
// ValidateDevice's default isInternalOnly of true.
NV3HelperFunctions.ShowTCEDialogForInternal(operationLogSettingDialog.txtTriggerDevice, "BIT_RW");
}
catch (Exception Ex)
{
ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(Ex.Message, Ex.StackTrace, ErrorType.Exception));
}
}

/// <summary>
/// Closes without writing anything back; only the clones are discarded, though
/// btnNoOfStoredData_Click may already have changed the project settings.
/// </summary>
public void btnCancel_Click(object sender, EventArgs e)
{
operationLogSettingDialog.Close();
}

public void btnEditDataLabels_Click (object sender , EventArgs e)
{
// The text-setting dialog edits the local copy, which is written into the clone only when OK
// succeeds.
new OpLogTextSettingHandler(textSettingCDC_localCopy, this.operationLogSettingDialog);
}

/// <summary>
/// Saves the dialog. The checks run in a fixed order and each failure returns with the dialog still
/// open: device addresses, target events, file names, then the threshold against the stored count,
/// where Cancel returns and OK goes on. The text-ID counts are then adjusted, and the new text
/// settings replace the old only after that.
/// </summary>
void btnOK_Click(object sender, EventArgs e)
{
// ValidateData has already shown a message and focused the wrong box, so this only returns.
if (!ValidateData())
{
return;
}
// With logging enabled, at least one target event must be checked.
if (!ValidateTargetEvents())
{
return;
}

int count = 0;
string strErrmsg = string.Empty;
string strCaption = string.Empty;
string regexDevice = string.Empty;
// The rule for file names depends on the type of operator interface: Linux names may not contain
// two periods in a row, and other types may not contain any of the characters listed in the
// message.
if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
{
strErrmsg = XMLResourceManager.Default.GetMLString("WNV_LINUX_INVALID_TWO_PERIODS_50");
strCaption = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
// Matches any two periods in a row anywhere in the name.
regexDevice = @"([.]){2}";
}
else
{
strErrmsg = XMLResourceManager.Default.GetMLString("WNV_SPECIALCHAR_ERROR_50") + Environment.NewLine + "\\ / : ; * ? \" < > |" + Environment.NewLine + XMLResourceManager.Default.GetMLString("WNV_SPECIALCHAR_ERROR1_50");
strCaption = XMLResourceManager.Default.GetMLString("WNV_OPLOG_SETTINGS_50");
// Matches one or more of the listed characters; for example A:B matches on the colon and is
// rejected.
regexDevice = @"[/:;*?\\""<>|]+";
}
if (operationLogSettingDialog.chkBoxBatch.Checked)
{
string batchFilename = operationLogSettingDialog.txtBatchFileName.Text;
if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
{
// On Linux the extension is added before the check, so a name ending in a period, such as LOG.,
// becomes LOG..CSV and is rejected.
batchFilename = operationLogSettingDialog.txtBatchFileName.Text + ".CSV";
}

// A match means the name breaks the rule, despite the variable's name; the memory card tab is then
// shown and the box focused.
bool isBatchFilenameValid = System.Text.RegularExpressions.Regex.IsMatch(batchFilename, regexDevice);
if (isBatchFilenameValid)
{
count = count + 1;
operationLogSettingDialog.m_tabControlDataLogSetting.SelectedTab = operationLogSettingDialog.tbItemMemoryCardOutput;
MessageBox.Show(strErrmsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
operationLogSettingDialog.txtBatchFileName.Focus();
return;
}
}
if (operationLogSettingDialog.chkBoxRealTime.Checked)
{
string realTimeFilename = operationLogSettingDialog.txtRealTimeFileName.Text;

if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
{
// The real-time name goes through the same rule, with the same added extension on Linux.
realTimeFilename = operationLogSettingDialog.txtRealTimeFileName.Text + ".CSV";
}

bool isRealTimeFilenameValid = System.Text.RegularExpressions.Regex.IsMatch(realTimeFilename, regexDevice);
if (isRealTimeFilenameValid)
{
count = count + 1;
operationLogSettingDialog.m_tabControlDataLogSetting.SelectedTab = operationLogSettingDialog.tbItemMemoryCardOutput;
MessageBox.Show(strErrmsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
operationLogSettingDialog.txtRealTimeFileName.Focus();
return;
}
}

if (count == 2)
{
operationLogSettingDialog.txtBatchFileName.Focus();
}

// Example: a threshold of 600 with 500 stored entries shows the warning; OK accepts the value and
// Cancel returns to the threshold input.
if (operationLogSettingDialog.intInputThreshold1.Value > Convert.ToInt32(operationLogSettingDialog.txtNoOfStoredDevice.Text))
{
operationLogSettingDialog.m_tabControlDataLogSetting.SelectedTab = operationLogSettingDialog.tbItemGeneral;
if (MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_THRESOLD_ERROR1_50") + Environment.NewLine
+ XMLResourceManager.Default.GetMLString("WNV_THRESOLD_ERROR2_50"),
XMLResourceManager.Default.GetMLString("WNV_OPLOG_SETTINGS_50"), MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
{
operationLogSettingDialog.intInputThreshold1.Focus();
return;
}
}
// Must run before the text settings are replaced below, because it compares the edited local copy
// with the old operationLogDataCDC.TextSettingCDC and also reads the old
// EnableOperationLogSettings.
UpdateTextIdUsedDictionaryOperationLog();

// Fills empty names of checked events with defaults in the local copy before the copy is stored.
SetTargetEventItems();
// From here on the clone holds the edited text settings.
operationLogDataCDC.TextSettingCDC = textSettingCDC_localCopy;
// Writes every control into the clone, hands it to the project and closes the dialog.
SetOperationLogSettings();
// The modified flag is set on WNVManager's operationLogDataCDC reference after the dialog has
// closed.
WNVManager.Default.operationLogDataCDC.IsModified = true;
}

/// <summary>
/// For each checked target event whose name is empty, and only when the text browser is not used
/// for event names, writes the localized default name into the local copy.
/// </summary>
private void SetTargetEventItems()
{
if (IsNeedSetDefaultValue(operationLogSettingDialog.chkPowerOn.Checked, textSettingCDC_localCopy.TextPowerOn))
{
textSettingCDC_localCopy.TextPowerOn = XMLResourceManager.Default.GetMLString("WNV_EVENTPOWERON_50");
}
if (IsNeedSetDefaultValue(operationLogSettingDialog.chkSwitchtoBaseScr.Checked, textSettingCDC_localCopy.SwitchBaseScreen))
{
textSettingCDC_localCopy.SwitchBaseScreen = XMLResourceManager.Default.GetMLString("WNV_EVENTSWITCHBASESCR_50");
}
if (IsNeedSetDefaultValue(operationLogSettingDialog.chkChangeUsers.Checked, textSettingCDC_localCopy.ChangeUsers))
{
textSettingCDC_localCopy.ChangeUsers = XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEUER_50");
}
if (IsNeedSetDefaultValue(operationLogSettingDialog.chkOpModes.Checked, textSettingCDC_localCopy.ChangeOperationMode))
{
textSettingCDC_localCopy.ChangeOperationMode = XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEOPMODES_50");
}
if (IsNeedSetDefaultValue(operationLogSettingDialog.chkPressButtons.Checked, textSettingCDC_localCopy.PressButtons))
{
textSettingCDC_localCopy.PressButtons = XMLResourceManager.Default.GetMLString("WNV_EVENTPRESSBUTTONS_50");
}
if (IsNeedSetDefaultValue(operationLogSettingDialog.chkWriteDatatoDevice.Checked, textSettingCDC_localCopy.WriteToAnyDevice))
{
textSettingCDC_localCopy.WriteToAnyDevice = XMLResourceManager.Default.GetMLString("WNV_EVENTWRITETODEVICE_50");
}
}

/// <summary>
/// True only when all three hold. Example: chkPowerOn checked, TextPowerOn empty and
/// UseTextBrowserForEventName unchecked gives true; if any one differs, the name stays as it is.
/// </summary>
private bool IsNeedSetDefaultValue(bool isModeChecked, string value)
{
return isModeChecked && String.IsNullOrEmpty(value) &&
textSettingCDC_localCopy.UseTextBrowserForEventName == eCheckState.E_UNCHECKED;
}

/// <summary>
/// Copies every control into the clone and registers the devices in use. Each device address is
/// always stored from its text box, but CheckAndAddNewSymbolForDisplayDevice is called only when
/// the matching checkbox or radio is checked. The clone is then given to the project and the dialog
/// is closed.
/// </summary>
private void SetOperationLogSettings()
{
if (operationLogSettingDialog.chkEnableOpLogSetting.Checked)
{
operationLogDataCDC.EnableOperationLogSettings = eCheckState.E_CHECKED;
}
else
{
operationLogDataCDC.EnableOperationLogSettings = eCheckState.E_UNCHECKED;
}

// EraseOperationLogData is written here and written again with the clear-log device further down,
// from the same checkbox.
if (operationLogSettingDialog.chkClearLogData.Checked)
{
operationLogDataCDC.EraseOperationLogData = eCheckState.E_CHECKED;
}
else
{
operationLogDataCDC.EraseOperationLogData = eCheckState.E_UNCHECKED;
}

// If neither trigger radio is checked, TriggerCondition keeps the value it already had.
if (operationLogSettingDialog.rdoTriggerAlways.Checked)
{
operationLogDataCDC.TriggerCondition = eTriggerConditionForOperationLogData.TriggerAlways;
}

// The trigger address is stored whichever radio is checked; the always handler has already emptied
// the box when always is chosen.
operationLogDataCDC.TriggerConditionDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(operationLogSettingDialog.txtTriggerDevice.Text, null);

if (operationLogSettingDialog.rdoTriggerDevice.Checked)
{
operationLogDataCDC.TriggerCondition = eTriggerConditionForOperationLogData.Device;
WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(operationLogSettingDialog.txtTriggerDevice.Text);
}

if (operationLogSettingDialog.chkPowerOn.Checked)
{
operationLogDataCDC.PowerOn = eCheckState.E_CHECKED;
}
else
{
operationLogDataCDC.PowerOn = eCheckState.E_UNCHECKED;
}

if (operationLogSettingDialog.chkSwitchtoBaseScr.Checked)
{
operationLogDataCDC.SwitchBaseScreens = eCheckState.E_CHECKED;
}
else
{
operationLogDataCDC.SwitchBaseScreens = eCheckState.E_UNCHECKED;
}

if (operationLogSettingDialog.chkChangeUsers.Checked)
{
operationLogDataCDC.ChangeUsers = eCheckState.E_CHECKED;
}
else
{
operationLogDataCDC.ChangeUsers = eCheckState.E_UNCHECKED;
}

if (operationLogSettingDialog.chkOpModes.Checked)
{
operationLogDataCDC.ChangeOperatingMode = eCheckState.E_CHECKED;
}
else
{
operationLogDataCDC.ChangeOperatingMode = eCheckState.E_UNCHECKED;
}

if (operationLogSettingDialog.chkPressButtons.Checked)
{
operationLogDataCDC.PressButtons = eCheckState.E_CHECKED;
}
else
{
operationLogDataCDC.PressButtons = eCheckState.E_UNCHECKED;
}

if (operationLogSettingDialog.chkWriteDatatoDevice.Checked)
{
operationLogDataCDC.WriteToAnyDevice = eCheckState.E_CHECKED;
}
else
{
operationLogDataCDC.WriteToAnyDevice = eCheckState.E_UNCHECKED;
}

// The address is converted for storage from the text box even when monitoring is off, so a typed
// but unused address is still saved.
operationLogDataCDC.MonitorLoggingDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(operationLogSettingDialog.txtBoxMonitorNoOfStoredData.Text, null);

if (operationLogSettingDialog.chkBoxMonitorNoOfStoredData.Checked)
{
operationLogDataCDC.MonitorLoggingData = eCheckState.E_CHECKED;
WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(operationLogSettingDialog.txtBoxMonitorNoOfStoredData.Text);

}
else
{
operationLogDataCDC.MonitorLoggingData = eCheckState.E_UNCHECKED;
}

operationLogDataCDC.SpecifiedValueDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(operationLogSettingDialog.txtBoxReportDevice1.Text, null);

if (operationLogSettingDialog.chkBoxReportWhenNoOFData.Checked)
{
operationLogDataCDC.SpecifiedValueCheck = eCheckState.E_CHECKED;
WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(operationLogSettingDialog.txtBoxReportDevice1.Text);
}
else
{
operationLogDataCDC.SpecifiedValueCheck = eCheckState.E_UNCHECKED;
}

// The two thresholds are stored from the inputs whatever the state of their report checkboxes.
operationLogDataCDC.SpecifiedValueNo = operationLogSettingDialog.intInputThreshold1.Value;
operationLogDataCDC.ThresholdLimitNo = operationLogSettingDialog.intInputThreshold2.Value;
operationLogDataCDC.UsedCapacityDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(operationLogSettingDialog.txtBoxMonitorSpaceUsed.Text, null);

if (operationLogSettingDialog.chkBoxMonitorSpaceUsed.Checked)
{
operationLogDataCDC.UsedCapacityCheck = eCheckState.E_CHECKED;
WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(operationLogSettingDialog.txtBoxMonitorSpaceUsed.Text);

}
else
{
operationLogDataCDC.UsedCapacityCheck = eCheckState.E_UNCHECKED;
}

operationLogDataCDC.ThreshHoldLimitDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(operationLogSettingDialog.txtBoxReportDevice2.Text, null);

if (operationLogSettingDialog.chkBoxReportWhenSpaceUsed.Checked)
{
operationLogDataCDC.ThresholdLimitCheck = eCheckState.E_CHECKED;
WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(operationLogSettingDialog.txtBoxReportDevice2.Text);
}
else
{
operationLogDataCDC.ThresholdLimitCheck = eCheckState.E_UNCHECKED;
}

operationLogDataCDC.EraseOperationLogDataDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(operationLogSettingDialog.txtClearLogData.Text, null);

if (operationLogSettingDialog.chkClearLogData.Checked)
{
operationLogDataCDC.EraseOperationLogData = eCheckState.E_CHECKED;
WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(operationLogSettingDialog.txtClearLogData.Text);
}
else
{
operationLogDataCDC.EraseOperationLogData = eCheckState.E_UNCHECKED;
}

// Reads the count shown in the dialog, which the load and the storage area button both take from
// the project settings.
operationLogDataCDC.NumberOfStoredDataForOperationLog = Convert.ToUInt64(operationLogSettingDialog.txtNoOfStoredDevice.Text);
//Adding support for Batch
operationLogDataCDC.CFBatchTriggerDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(operationLogSettingDialog.txtBoxTriggerDevice.Text, null);

if (operationLogSettingDialog.chkBoxBatch.Checked)
{
operationLogDataCDC.Batch = eCheckState.E_CHECKED;

WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(operationLogSettingDialog.txtBoxTriggerDevice.Text);
}
else
{
operationLogDataCDC.Batch = eCheckState.E_UNCHECKED;
}

// Enabled follows chkBoxBatch through CheckBox_CheckedChanged; when the box is disabled, the
// default OPLOGO is saved instead of the typed text.
if (operationLogSettingDialog.txtBatchFileName.Enabled)
{
operationLogDataCDC.BatchFileName = operationLogSettingDialog.txtBatchFileName.Text;
}
else
{
operationLogDataCDC.BatchFileName = "OPLOGO";
}

operationLogDataCDC.SpecifyFileNamebyValueOfDeviceBatch = NV3HelperFunctions.GetDeviceAddressForCDCValues(operationLogSettingDialog.txtSpecifyFileNameByValueOfDeviceBatch.Text, null);
if (operationLogSettingDialog.chkSpecifyFileNameByValueOfDeviceBatch.Checked)
{
operationLogDataCDC.CheckSpecifyFileNamebyValueOfDeviceBatch = eCheckState.E_CHECKED;
WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(operationLogSettingDialog.txtSpecifyFileNameByValueOfDeviceBatch.Text);
}
else
{
operationLogDataCDC.CheckSpecifyFileNamebyValueOfDeviceBatch = eCheckState.E_UNCHECKED;
}

// The cast converts by underlying integer value, so the WinForms CheckState number is stored as an
// eCheckState.
operationLogDataCDC.CheckMaximumOfFileNumberBatch = (eCheckState)operationLogSettingDialog.chkMaximumOfFileNumberBatch.CheckState;
operationLogDataCDC.MaximumOfFileNumberBatch = operationLogSettingDialog.intInputCheckMaximumOfFileNumberBatch.Value;

operationLogDataCDC.AddFileToDeviceBatch = NV3HelperFunctions.GetDeviceAddressForCDCValues(operationLogSettingDialog.txtBoxFileNameDevice.Text, null);

if (operationLogSettingDialog.chkBoxAddDeviceData.Checked)
{
operationLogDataCDC.CheckAddFileToDeviceBatch = eCheckState.E_CHECKED;
WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(operationLogSettingDialog.txtBoxFileNameDevice.Text);
}
else
{
operationLogDataCDC.CheckAddFileToDeviceBatch = eCheckState.E_UNCHECKED;
}

// Turns the selected combo index back into the stored time-stamp value.
operationLogDataCDC.TimestampBatch = Helper.GetTimeStamp(operationLogSettingDialog.cmbAddTimeStampBatch.SelectedIndex);

if (operationLogSettingDialog.chkBoxRealTime.Checked)
{
operationLogDataCDC.RealTime = eCheckState.E_CHECKED;
}
else
{
operationLogDataCDC.RealTime = eCheckState.E_UNCHECKED;
}

// The real-time name follows the same rule, with OPLOGA as its default.
if (operationLogSettingDialog.txtRealTimeFileName.Enabled)
{
operationLogDataCDC.RealTimeFileName = operationLogSettingDialog.txtRealTimeFileName.Text;
}
else
{
operationLogDataCDC.RealTimeFileName = "OPLOGA";
}

operationLogDataCDC.SpecifyFileNamebyValueOfDeviceRealTime = NV3HelperFunctions.GetDeviceAddressForCDCValues(operationLogSettingDialog.txtSpecifyFileNameByValueOfDeviceRealTime.Text, null);
if (operationLogSettingDialog.chkSpecifyFileNameByValueOfDeviceRealTime.Checked)
{
operationLogDataCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime = eCheckState.E_CHECKED;
WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(operationLogSettingDialog.txtSpecifyFileNameByValueOfDeviceRealTime .Text);
}
else
{
operationLogDataCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime = eCheckState.E_UNCHECKED;
}

operationLogDataCDC.CheckMaximumOfFileNumberRealTime = (eCheckState)operationLogSettingDialog.chkMaximumOfFileNumberRealTime.CheckState;
operationLogDataCDC.MaximumOfFileNumberRealTime = operationLogSettingDialog.intInputCheckMaximumOfFileNumberRealTime.Value;


operationLogDataCDC.RealTimeOutputDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(operationLogSettingDialog.txtRealTimeOutput.Text, null);

if (operationLogSettingDialog.chkRealTimeOutput.Checked)
{
operationLogDataCDC.CheckRealTimeOutput = eCheckState.E_CHECKED;
WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(operationLogSettingDialog.txtRealTimeOutput.Text);
}
else
{
operationLogDataCDC.CheckRealTimeOutput = eCheckState.E_UNCHECKED;
}

operationLogDataCDC.AddFileToDeviceRT = NV3HelperFunctions.GetDeviceAddressForCDCValues(operationLogSettingDialog.txtBoxRealTimeFileNameDevice.Text, null);

if (operationLogSettingDialog.chkBoxRealTimeAddDeviceData.Checked)
{
operationLogDataCDC.CheckAddFileToDeviceRT = eCheckState.E_CHECKED;
WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(operationLogSettingDialog.txtBoxRealTimeFileNameDevice.Text);
}
else
{
operationLogDataCDC.CheckAddFileToDeviceRT = eCheckState.E_UNCHECKED;
}
// Last value written before the handoff; every field of the clone is set by this point.
operationLogDataCDC.TimeStampRealTime = Helper.GetTimeStamp(operationLogSettingDialog.cmbAddTimeStampRealTime.SelectedIndex);

// From here the project holds the edited clone, and the device holders are refreshed from the
// project's new reference.
WNVManager.Default.projectCDC.OperationLogDataCDC = operationLogDataCDC;
WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.projectCDC.OperationLogDataCDC);
// Closing ends ShowDialog in Init, and btnOK_Click then sets the modified flag.
operationLogSettingDialog.Close();
}

/// <summary>
/// Checks the device addresses of the enabled features in a fixed order. Because the checks form an
/// else-if chain, only the first invalid address is reported and focused, and the rest are not
/// checked until the next OK.
/// </summary>
private bool ValidateData()
{
bool result = true;

//Device Control Condition
if (operationLogSettingDialog.rdoTriggerDevice.Checked &&
!ValidateDevice(operationLogSettingDialog.txtTriggerDevice, 0, "BIT_RW"))
{
result = false;
}

//Monitor for setting number of stored data for operation logs in the device
else if (operationLogSettingDialog.chkEnableOpLogSetting.Checked && operationLogSettingDialog.chkBoxMonitorNoOfStoredData.Checked && !ValidateDevice(operationLogSettingDialog.txtBoxMonitorNoOfStoredData, 0, "WORD_RW",false))
{
result = false;
}

//Report an error when the value monitored by the device has reached the specified value
else if (operationLogSettingDialog.chkBoxReportWhenNoOFData.Checked && !ValidateDevice(operationLogSettingDialog.txtBoxReportDevice1, 0, "BIT_RW",false))
{
result = false;
}
//Monitor an area used for operation logging of the device
else if (operationLogSettingDialog.chkBoxMonitorSpaceUsed.Checked && !ValidateDevice(operationLogSettingDialog.txtBoxMonitorSpaceUsed, 0, "WORD_RW",false))
{
result = false;
}
//Report an error when the value monitored by the device has reached the threshold limit
else if (operationLogSettingDialog.chkBoxReportWhenSpaceUsed.Checked && !ValidateDevice(operationLogSettingDialog.txtBoxReportDevice2, 0, "BIT_RW",false))
{
result = false;
}
//Device Clear operation LOG data and Number of stored data

else if (operationLogSettingDialog.chkClearLogData.Checked && !ValidateDevice(operationLogSettingDialog.txtClearLogData, 0, "BIT_R_RW",false))
{
result = false;
}

//Adding support for Batch
//FileName Control - Device
else if (operationLogSettingDialog.chkBoxBatch.Checked && !ValidateMemoryCardControls(operationLogSettingDialog.txtBoxTriggerDevice, "BIT_R_RW", false))
{
result = false;
}
//Add device data to file name
else if (operationLogSettingDialog.chkBoxAddDeviceData.Checked && !ValidateMemoryCardControls(operationLogSettingDialog.txtBoxFileNameDevice, "WORD_R_RW", false))
{
result = false;
}
//Add device data to file name
else if (operationLogSettingDialog.chkBoxRealTimeAddDeviceData.Checked && !ValidateMemoryCardControls(operationLogSettingDialog.txtBoxRealTimeFileNameDevice, "WORD_R_RW", false))
{
result = false;
}

else if (operationLogSettingDialog.chkSpecifyFileNameByValueOfDeviceBatch.Checked && !ValidateDevice(operationLogSettingDialog.txtSpecifyFileNameByValueOfDeviceBatch, 1, "WORD_R_RW"))
{
// The specify-file-name and real-time output checks use the validator that selects tab 1, while
// the earlier ones select tab 0; the memory card checks use the base class's
// ValidateMemoryCardControls.
result = false;
}
else if (operationLogSettingDialog.chkSpecifyFileNameByValueOfDeviceRealTime.Checked && !ValidateDevice(operationLogSettingDialog.txtSpecifyFileNameByValueOfDeviceRealTime, 1, "WORD_R_RW"))
{
result = false;
}
else if (operationLogSettingDialog.chkRealTimeOutput.Checked && !ValidateDevice(operationLogSettingDialog.txtRealTimeOutput, 1, "BIT_R_RW"))
{
result = false;
}

return result;
}
private bool ValidateTargetEvents()
{
bool result = true;
// The error shows only when logging is enabled and all six target events are unchecked.
if (operationLogSettingDialog.chkEnableOpLogSetting.Checked && !operationLogSettingDialog.chkPowerOn.Checked &&
!operationLogSettingDialog.chkSwitchtoBaseScr.Checked && !operationLogSettingDialog.chkChangeUsers.Checked &&
!operationLogSettingDialog.chkOpModes.Checked && !operationLogSettingDialog.chkPressButtons.Checked &&
!operationLogSettingDialog.chkWriteDatatoDevice.Checked)
{
operationLogSettingDialog.m_tabControlDataLogSetting.SelectedTab = operationLogSettingDialog.tbItemGeneral;
MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_TARGETEVENT_ERROR_50"), XMLResourceManager.Default.GetMLString("WNV_OPLOG_SETTINGS_50")
, MessageBoxButtons.OK, MessageBoxIcon.Error);
result = false;
}
return result;
}
// PRQA S 2981 L1
private bool ValidateDevice(TextBox txtBox, int selectedTabIndex, string filter,bool isInternalOnly = true)
{
// Valid when the helper accepts the text for the filter; otherwise it selects the given tab,
// focuses the box and shows the error text that the helper returned through ref.
bool result = false;
string errorMessage = string.Empty;
// isInternalOnly defaults to true, and only the trigger device check and the last three checks in
// ValidateData use that default.
if (NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(txtBox, filter, ref errorMessage, isInternalOnly))
{
result = true;
}
else
{
operationLogSettingDialog.m_tabControlDataLogSetting.SelectedTabIndex = selectedTabIndex;
txtBox.Focus();
MessageBox.Show(errorMessage, operationLogSettingDialog.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
}
return result;
}
// PRQA S 2981 L1
/// <summary>
/// Decrements text id count from textidUsedcountDictionary of newly selected titles which are replaced by default values or no longer used.
/// </summary>
private void DecrementUsedCountForPreviousTextIDInTitles()
{
// Reads the old settings: the seven title IDs are counted only if the stored settings used the
// text browser for titles, so nothing is decremented otherwise. Each call passes 0 as the new ID
// with the old ID and Decrement.
if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle == eCheckState.E_CHECKED)
{
//clearing Sampling Title related registration of ID and Usecount of text
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, operationLogDataCDC.TextSettingCDC.TextIDSamplingTime, UsedIDCntFlg.Decrement);
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, operationLogDataCDC.TextSettingCDC.TextIDUser, UsedIDCntFlg.Decrement);
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, operationLogDataCDC.TextSettingCDC.TextIDScreenNo, UsedIDCntFlg.Decrement);
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, operationLogDataCDC.TextSettingCDC.TextIDEventName, UsedIDCntFlg.Decrement);
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, operationLogDataCDC.TextSettingCDC.TextIDPartname, UsedIDCntFlg.Decrement);
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, operationLogDataCDC.TextSettingCDC.TextIDDevice, UsedIDCntFlg.Decrement);
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, operationLogDataCDC.TextSettingCDC.TextIDChangedTo, UsedIDCntFlg.Decrement);
}
}

/// <summary>
/// Decrements text id count from textidUsedcountDictionary of newly selected events which are replaced by default values or no longer used.
/// </summary>
private void DecrementUsedCountForPreviousTextIDInEvents()
{
// Same pattern for the six event name IDs, guarded by the old UseTextBrowserForEventName.
if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName == eCheckState.E_CHECKED)
{
//clearing Event Title related registration of ID and Usecount of text
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, operationLogDataCDC.TextSettingCDC.TextIDPowerON, UsedIDCntFlg.Decrement);
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, operationLogDataCDC.TextSettingCDC.TextIDSwitchBaseScreen, UsedIDCntFlg.Decrement);
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, operationLogDataCDC.TextSettingCDC.TextIDChangeUsers, UsedIDCntFlg.Decrement);
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, operationLogDataCDC.TextSettingCDC.TextIDChangeOperationMode, UsedIDCntFlg.Decrement);
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, operationLogDataCDC.TextSettingCDC.TextIDPressButtons, UsedIDCntFlg.Decrement);
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, operationLogDataCDC.TextSettingCDC.TextIDWriteToAnyDevice, UsedIDCntFlg.Decrement);
}
}

/// <summary>
/// Keeps the text-ID use counts in step with the edit. While enabled, each title or event ID that
/// changed is passed as the pair (new, old). If the browser was switched off for a group, that
/// group's old IDs are decremented, and switching logging off decrements both groups.
/// </summary>
private void UpdateTextIdUsedDictionaryOperationLog()
{
// The first value is never used; every branch below sets the flag before its call.
UsedIDCntFlg usedIDCntFlg = UsedIDCntFlg.UnRegistered;
// This reads the dialog state, while EnableOperationLogSettings in the clone still holds the old
// state until SetOperationLogSettings runs.
if (operationLogSettingDialog.chkEnableOpLogSetting.Checked)
{
// Titles are compared only when the edited settings use the text browser for titles.
if (textSettingCDC_localCopy.UseTextBrowserForTitle == eCheckState.E_CHECKED)
{
// An unchanged ID produces no call, so its count stays as it is.
if (textSettingCDC_localCopy.TextIDSamplingTime != operationLogDataCDC.TextSettingCDC.TextIDSamplingTime)
{
usedIDCntFlg = UsedIDCntFlg.UnRegistered;
// Register is chosen when the old ID was 0 or the old settings did not use the browser, meaning
// nothing was counted before. Example: old TextIDUser 5 with the browser on and new 8 gives (8, 5,
// UnRegistered); old 0 gives (8, 0, Register).
if (operationLogDataCDC.TextSettingCDC.TextIDSamplingTime == 0 ||
operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle == eCheckState.E_UNCHECKED)
{
usedIDCntFlg = UsedIDCntFlg.Register;
}
// The arguments are the new ID, then the old ID, then the flag, in the same order as for every
// other ID below.
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(textSettingCDC_localCopy.TextIDSamplingTime,
operationLogDataCDC.TextSettingCDC.TextIDSamplingTime,
usedIDCntFlg);
}

if (textSettingCDC_localCopy.TextIDUser != operationLogDataCDC.TextSettingCDC.TextIDUser)
{
usedIDCntFlg = UsedIDCntFlg.UnRegistered;
if (operationLogDataCDC.TextSettingCDC.TextIDUser == 0 ||
operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle == eCheckState.E_UNCHECKED)
{
usedIDCntFlg = UsedIDCntFlg.Register;
}
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(textSettingCDC_localCopy.TextIDUser,
operationLogDataCDC.TextSettingCDC.TextIDUser,
usedIDCntFlg);
}

if (textSettingCDC_localCopy.TextIDScreenNo != operationLogDataCDC.TextSettingCDC.TextIDScreenNo)
{
usedIDCntFlg = UsedIDCntFlg.UnRegistered;
if (operationLogDataCDC.TextSettingCDC.TextIDScreenNo == 0 ||
operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle == eCheckState.E_UNCHECKED)
{
usedIDCntFlg = UsedIDCntFlg.Register;
}
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(textSettingCDC_localCopy.TextIDScreenNo,
operationLogDataCDC.TextSettingCDC.TextIDScreenNo,
usedIDCntFlg);
}

if (textSettingCDC_localCopy.TextIDEventName != operationLogDataCDC.TextSettingCDC.TextIDEventName)
{
usedIDCntFlg = UsedIDCntFlg.UnRegistered;
if (operationLogDataCDC.TextSettingCDC.TextIDEventName == 0 ||
operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle == eCheckState.E_UNCHECKED)
{
usedIDCntFlg = UsedIDCntFlg.Register;
}
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(textSettingCDC_localCopy.TextIDEventName,
operationLogDataCDC.TextSettingCDC.TextIDEventName,
usedIDCntFlg);
}

if (textSettingCDC_localCopy.TextIDPartname != operationLogDataCDC.TextSettingCDC.TextIDPartname)
{
usedIDCntFlg = UsedIDCntFlg.UnRegistered;
if (operationLogDataCDC.TextSettingCDC.TextIDPartname == 0 ||
operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle == eCheckState.E_UNCHECKED)
{
usedIDCntFlg = UsedIDCntFlg.Register;
}
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(textSettingCDC_localCopy.TextIDPartname,
operationLogDataCDC.TextSettingCDC.TextIDPartname,
usedIDCntFlg);
}

if (textSettingCDC_localCopy.TextIDDevice != operationLogDataCDC.TextSettingCDC.TextIDDevice)
{
usedIDCntFlg = UsedIDCntFlg.UnRegistered;
if (operationLogDataCDC.TextSettingCDC.TextIDDevice == 0 ||
operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle == eCheckState.E_UNCHECKED)
{
usedIDCntFlg = UsedIDCntFlg.Register;
}
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(textSettingCDC_localCopy.TextIDDevice,
operationLogDataCDC.TextSettingCDC.TextIDDevice,
usedIDCntFlg);
}

if (textSettingCDC_localCopy.TextIDChangedTo != operationLogDataCDC.TextSettingCDC.TextIDChangedTo)
{
usedIDCntFlg = UsedIDCntFlg.UnRegistered;
if (operationLogDataCDC.TextSettingCDC.TextIDChangedTo == 0 ||
operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle == eCheckState.E_UNCHECKED)
{
usedIDCntFlg = UsedIDCntFlg.Register;
}
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(textSettingCDC_localCopy.TextIDChangedTo,
operationLogDataCDC.TextSettingCDC.TextIDChangedTo,
usedIDCntFlg);
}
}
else if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForTitle == eCheckState.E_CHECKED &&
textSettingCDC_localCopy.UseTextBrowserForTitle == eCheckState.E_UNCHECKED)
{
// The browser for titles was on before and is off now, so the old title IDs are released.
DecrementUsedCountForPreviousTextIDInTitles();
}

// The event names follow the same rules as the titles, using the event-name browser flag and the
// six event IDs.
if (textSettingCDC_localCopy.UseTextBrowserForEventName == eCheckState.E_CHECKED)
{
if (textSettingCDC_localCopy.TextIDPowerON != operationLogDataCDC.TextSettingCDC.TextIDPowerON)
{
usedIDCntFlg = UsedIDCntFlg.UnRegistered;
if (operationLogDataCDC.TextSettingCDC.TextIDPowerON == 0 ||
operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName == eCheckState.E_UNCHECKED)
{
usedIDCntFlg = UsedIDCntFlg.Register;
}
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(textSettingCDC_localCopy.TextIDPowerON,
operationLogDataCDC.TextSettingCDC.TextIDPowerON,
usedIDCntFlg);
}

if (textSettingCDC_localCopy.TextIDSwitchBaseScreen != operationLogDataCDC.TextSettingCDC.TextIDSwitchBaseScreen)
{
usedIDCntFlg = UsedIDCntFlg.UnRegistered;
if (operationLogDataCDC.TextSettingCDC.TextIDSwitchBaseScreen == 0 ||
operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName == eCheckState.E_UNCHECKED)
{
usedIDCntFlg = UsedIDCntFlg.Register;
}
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(textSettingCDC_localCopy.TextIDSwitchBaseScreen,
operationLogDataCDC.TextSettingCDC.TextIDSwitchBaseScreen,
usedIDCntFlg);
}

if (textSettingCDC_localCopy.TextIDChangeUsers != operationLogDataCDC.TextSettingCDC.TextIDChangeUsers)
{
usedIDCntFlg = UsedIDCntFlg.UnRegistered;
if (operationLogDataCDC.TextSettingCDC.TextIDChangeUsers == 0 ||
operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName == eCheckState.E_UNCHECKED)
{
usedIDCntFlg = UsedIDCntFlg.Register;
}
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(textSettingCDC_localCopy.TextIDChangeUsers,
operationLogDataCDC.TextSettingCDC.TextIDChangeUsers,
usedIDCntFlg);
}

if (textSettingCDC_localCopy.TextIDChangeOperationMode != operationLogDataCDC.TextSettingCDC.TextIDChangeOperationMode)
{
usedIDCntFlg = UsedIDCntFlg.UnRegistered;
if (operationLogDataCDC.TextSettingCDC.TextIDChangeOperationMode == 0 ||
operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName == eCheckState.E_UNCHECKED)
{
usedIDCntFlg = UsedIDCntFlg.Register;
}
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(textSettingCDC_localCopy.TextIDChangeOperationMode,
operationLogDataCDC.TextSettingCDC.TextIDChangeOperationMode,
usedIDCntFlg);
}

if (textSettingCDC_localCopy.TextIDPressButtons != operationLogDataCDC.TextSettingCDC.TextIDPressButtons)
{
usedIDCntFlg = UsedIDCntFlg.UnRegistered;
if (operationLogDataCDC.TextSettingCDC.TextIDPressButtons == 0 ||
operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName == eCheckState.E_UNCHECKED)
{
usedIDCntFlg = UsedIDCntFlg.Register;
}
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(textSettingCDC_localCopy.TextIDPressButtons,
operationLogDataCDC.TextSettingCDC.TextIDPressButtons,
usedIDCntFlg);
}

if (textSettingCDC_localCopy.TextIDWriteToAnyDevice != operationLogDataCDC.TextSettingCDC.TextIDWriteToAnyDevice)
{
usedIDCntFlg = UsedIDCntFlg.UnRegistered;
if (operationLogDataCDC.TextSettingCDC.TextIDWriteToAnyDevice == 0 ||
operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName == eCheckState.E_UNCHECKED)
{
usedIDCntFlg = UsedIDCntFlg.Register;
}
WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(textSettingCDC_localCopy.TextIDWriteToAnyDevice,
operationLogDataCDC.TextSettingCDC.TextIDWriteToAnyDevice,
usedIDCntFlg);
}
}
else if (operationLogDataCDC.TextSettingCDC.UseTextBrowserForEventName == eCheckState.E_CHECKED &&
textSettingCDC_localCopy.UseTextBrowserForEventName == eCheckState.E_UNCHECKED)
{
// The browser for event names was on before and is off now, so the old event IDs are released.
DecrementUsedCountForPreviousTextIDInEvents();
}
}
else if (!operationLogSettingDialog.chkEnableOpLogSetting.Checked && operationLogDataCDC.EnableOperationLogSettings == eCheckState.E_CHECKED)
{
// Logging was on before and is off now; each decrement method still checks its own old browser
// flag before releasing anything.
DecrementUsedCountForPreviousTextIDInTitles();
DecrementUsedCountForPreviousTextIDInEvents();
}
}

/// <summary>
/// Replaces all seven titles and six event names in the local text settings with localized strings;
/// Init calls it after the load and before the dialog is shown.
/// </summary>
private void SetDefaultTextSettingByLanguage()
{
// Only when WNVManager's OperationLogFlag is false; otherwise the local copy keeps the texts it
// received from Clone.
if (!WNVManager.Default.OperationLogFlag)
{
textSettingCDC_localCopy.SamplingTime = XMLResourceManager.Default.GetMLString("WNV_SAMPLINGTIME_50");
textSettingCDC_localCopy.User = XMLResourceManager.Default.GetMLString("WNV_USERNAME_50");
textSettingCDC_localCopy.ScreenNo = XMLResourceManager.Default.GetMLString("WNV_OPLOGSCREEN_NO_50");
textSettingCDC_localCopy.EventName = XMLResourceManager.Default.GetMLString("WNV_EVENTNAME_50");
textSettingCDC_localCopy.PartName = XMLResourceManager.Default.GetMLString("WNV_PARTNAME_50");
textSettingCDC_localCopy.Device = XMLResourceManager.Default.GetMLString("WNV_OPLOGDEVICE_50");
textSettingCDC_localCopy.ChangedTo = XMLResourceManager.Default.GetMLString("WNV_CHANGED_50");

textSettingCDC_localCopy.TextPowerOn = XMLResourceManager.Default.GetMLString("WNV_EVENTPOWERON_50");
textSettingCDC_localCopy.SwitchBaseScreen = XMLResourceManager.Default.GetMLString("WNV_EVENTSWITCHBASESCR_50");
textSettingCDC_localCopy.ChangeUsers = XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEUER_50");
textSettingCDC_localCopy.ChangeOperationMode = XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEOPMODES_50");
textSettingCDC_localCopy.PressButtons = XMLResourceManager.Default.GetMLString("WNV_EVENTPRESSBUTTONS_50");
textSettingCDC_localCopy.WriteToAnyDevice = XMLResourceManager.Default.GetMLString("WNV_EVENTWRITETODEVICE_50");
}
}

}
}
