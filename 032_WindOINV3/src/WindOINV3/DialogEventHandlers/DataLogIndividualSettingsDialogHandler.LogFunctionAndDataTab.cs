using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.TriggerConditionManager;
using WindOINV4.MonitorManager;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    public partial class DataLogIndividualSettingsDialogHandler
    {
        /// <summary>
        /// This method is 'btnReportDevice2_Click'. this method calls when user click on 'btnReportDevice2' button.
        /// </summary>
        /// <param name="sender">returns the focus of the object</param>
        /// <param name="e">Contains the event data.</param>
        public void btnReportDevice2_Click(object sender, EventArgs e)
        {
            try
            {
                // The space-used report device must be a read/write bit, not a read-only one.
                NV3HelperFunctions.ShowTCEDialogForAll(dataLogIndividualSettingDlg.txtBoxReportDevice2, eTriggerBit.BIT_RW.ToString());
            }
            catch (Exception ex)
            {
                // Handle Exceptions                
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception)); 
            }
        }

        /// <summary>
        /// This method is 'btnReportDevice1_Click'. this method calls when user click on 'btnReportDevice1' button.
        /// </summary>
        /// <param name="sender">returns the focus of the object</param>
        /// <param name="e">Contains the event data.</param>
        public void btnReportDevice1_Click(object sender, EventArgs e)
        {
            try
            {
                // The stored-count report device must also be a read/write bit.
                NV3HelperFunctions.ShowTCEDialogForAll(dataLogIndividualSettingDlg.txtBoxReportDevice1, eTriggerBit.BIT_RW.ToString());
            }
            catch (Exception ex)
            {
                // Handle Exceptions                
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception)); 
            }
        }

        /// <summary>
        /// This method is 'chkBoxReportWhenSpaceUsed_Click'. this method calls when user click on 'chkBoxReportWhenSpaceUsed' button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void chkBoxReportWhenSpaceUsed_Click(object sender, EventArgs e)
        {
            // These handlers assume the sender is a CheckBoxX; any other sender makes chk null.
            CheckBoxX chk = (sender as CheckBoxX);
            bool enable = chk.Checked;
            EnableDisableReportWhenSpaceUsed(enable);
        }

        /// <summary>
        /// This method is 'chkBoxReportWhenNoOFData_Click'. this method calls when user click on 'chkBoxReportWhenNoOFData' button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void chkBoxReportWhenNoOFData_Click(object sender, EventArgs e)
        {
            CheckBoxX chk = (sender as CheckBoxX);
            bool enable = chk.Checked;
            EnableDisableReportWhenNoOfStored(enable);
        }

        public void chkBoxMonitorSpaceUsed_Click(object sender, EventArgs e)
        {
            CheckBoxX chk = (sender as CheckBoxX);
            bool enable = chk.Checked;
            EnableDisableMonitorSpaceUsed(enable);
        }
        public void chkBoxMonitorNoOfStoredData_Click(object sender, EventArgs e)
        {
            CheckBoxX chk = (sender as CheckBoxX);
            bool enable = chk.Checked;
            EnableDisableMonitorNumberOfUsedData(enable);
        }
        /// <summary>
        /// This method is 'chkBoxClearLogData_CheckedChanged'. this method calls when user click on chkBoxClearLogData checkbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxClearLogData_CheckedChanged(object sender, EventArgs e)
        {
            CheckBoxX chk = (sender as CheckBoxX);
            EnableDisableClearLogData(chk.Checked);
        }

        /// <summary>
        /// This method is 'btnClearLogData_Click'. this method calls when user click on 'btnClearLogData' button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearLogData_Click(object sender, EventArgs e)
        {
            try
            {
                // The clear-log device accepts read-only or read/write bits, unlike the report
                // devices.
                NV3HelperFunctions.ShowTCEDialogForAll(dataLogIndividualSettingDlg.txtClearLogData, eTriggerBit.BIT_R_RW.ToString());
            }
            catch (Exception ex)
            {
                // Handle Exceptions                
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception)); 
            }
        }

        /// <summary>
        /// This method is 'chkBoxReadingStatus_CheckedChanged'. this method calls when user click on 'chkBoxReadingStatus_CheckedChanged' checkbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxReadingStatus_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableReadingStatus();
            }
            catch (Exception ex)
            {
                // Handle Exceptions                
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception)); 
            }
        }

        /// <summary>
        /// This method is 'btnDevice_Click'. this method calls when user click on 'btnDevice' button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDevice_Click(object sender, EventArgs e)
        {
            try
            {

                // Word sampling uses a word device picker; any other method uses a bit device
                // picker with read or read/write access.
                if (dataLogIndividualSettingDlg.radioEventWord.Checked)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(dataLogIndividualSettingDlg.txtBoxDevice, eTriggerBit.WORD_R_RW.ToString());
                }
                else
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(dataLogIndividualSettingDlg.txtBoxDevice, eTriggerBit.BIT_R_RW.ToString());
                }


            }
            catch (Exception ex)
            {
                // Handle Exceptions                
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception)); 
            }
        }

        /// <summary>
        /// Event is trigger when user check or uncheck 'radioFixedPeriod' checkbox.
        /// </summary>
        /// <param name="sender">Object which triggers the event</param>
        /// <param name="e">Event arguments</param>
        private void radioFixedPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the radio being cleared and the one being set. Acting
            // only on the checked radio applies the layout once.
            if (dataLogIndividualSettingDlg.radioFixedPeriod.Checked)
            {
                EnableDisableSamplingMethod(eSamplingMethod.E_FIXED_PERIOD);
            }
        }

        /// <summary>
        /// Event is trigger when user check or uncheck 'radioEventBit' checkbox.
        /// </summary>
        /// <param name="sender">Object which triggers the event</param>
        /// <param name="e">Event arguments</param>
        private void radioEventBit_CheckedChanged(object sender, EventArgs e)
        {
            if (dataLogIndividualSettingDlg.radioEventBit.Checked)
            {
                EnableDisableSamplingMethod(eSamplingMethod.E_EVENT_BIT);
            }
        }

        /// <summary>
        /// Event is trigger when user check or uncheck 'radioEventWord' checkbox.
        /// </summary>
        /// <param name="sender">Object which triggers the event</param>
        /// <param name="e">Event arguments</param>
        private void radioEventWord_CheckedChanged(object sender, EventArgs e)
        {
            if (dataLogIndividualSettingDlg.radioEventWord.Checked)
            {
                EnableDisableSamplingMethod(eSamplingMethod.E_EVENT_WORD);
            }
        }

        /// <summary>
        /// This method is 'EnableDisableSamplingMethod' this method
        /// calls when user select any radio button from SamplingMethod
        /// </summary>
        /// <param name="_SamplingMethod">eSamplingMethod is a enum for SamplingMethod</param>
        private void EnableDisableSamplingMethod(eSamplingMethod _SamplingMethod)
        {
            switch (_SamplingMethod)
            {
                case eSamplingMethod.E_FIXED_PERIOD:
                    {
                        dataLogIndividualSettingDlg.lblTime.Enabled = true;
                        dataLogIndividualSettingDlg.lblSec.Enabled = true;
                        dataLogIndividualSettingDlg.intInputTimeSec.Enabled = true;

                        dataLogIndividualSettingDlg.ldlDevice.Enabled = false;
                        // Fixed period needs no trigger device, so it is cleared and the period
                        // defaults to 1 second.
                        dataLogIndividualSettingDlg.txtBoxDevice.Text = string.Empty;
                        dataLogIndividualSettingDlg.txtBoxDevice.Enabled = false;
                        dataLogIndividualSettingDlg.btnDevice.Enabled = false;
                        dataLogIndividualSettingDlg.intInputTimeSec.Value = 1;

                        dataLogIndividualSettingDlg.cbDataSizeTwo.Visible = false;
                        dataLogIndividualSettingDlg.lblDataSizeTwo.Visible = false;
                    }
                    break;
                case eSamplingMethod.E_EVENT_BIT:
                    {
                        dataLogIndividualSettingDlg.lblTime.Enabled = false;
                        dataLogIndividualSettingDlg.lblSec.Enabled = false;
                        dataLogIndividualSettingDlg.intInputTimeSec.Enabled = false;
                        // Event sampling has no period, so the time input is blanked rather than
                        // left holding a value.
                        dataLogIndividualSettingDlg.intInputTimeSec.IsEmpty = true;

                        dataLogIndividualSettingDlg.ldlDevice.Enabled = true;
                        dataLogIndividualSettingDlg.txtBoxDevice.Enabled = true;
                        dataLogIndividualSettingDlg.txtBoxDevice.Text = string.Empty;
                        dataLogIndividualSettingDlg.btnDevice.Enabled = true;

                        dataLogIndividualSettingDlg.cbDataSizeTwo.Visible = false;
                        dataLogIndividualSettingDlg.lblDataSizeTwo.Visible = false;
                    }
                    break;
                case eSamplingMethod.E_EVENT_WORD:
                    {
                        dataLogIndividualSettingDlg.lblTime.Enabled = false;
                        dataLogIndividualSettingDlg.lblSec.Enabled = false;
                        dataLogIndividualSettingDlg.intInputTimeSec.Enabled = false;
                        dataLogIndividualSettingDlg.intInputTimeSec.IsEmpty = true;
                         
                        dataLogIndividualSettingDlg.ldlDevice.Enabled = true;
                        dataLogIndividualSettingDlg.txtBoxDevice.Enabled = true;
                        dataLogIndividualSettingDlg.txtBoxDevice.Text = string.Empty;
                        dataLogIndividualSettingDlg.btnDevice.Enabled = true;

                        dataLogIndividualSettingDlg.lblDataSizeTwo.Visible = true;
                        dataLogIndividualSettingDlg.cbDataSizeTwo.Visible = true;
                        // Word sampling shows the data-size choice and resets it to the first
                        // entry each time it is selected.
                        dataLogIndividualSettingDlg.cbDataSizeTwo.SelectedIndex = 0;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// This method is 'EnableDisableMonitorNumberOfUsedData' this method
        /// calls when user click on Enable/Disable button.
        /// Enable and disables the controls on basis of given enable Boolean.
        /// </summary>
        /// <param name="enable">This Boolean tells to Enable or Disable the Controls.</param>
        public void EnableDisableMonitorNumberOfUsedData(bool enable)
        {
            if (!enable)
            {
                dataLogIndividualSettingDlg.txtBoxMonitorNoOfStoredData.Text = string.Empty;
                // Setting Checked from code is not relied on to raise the Click handler. The
                // report sub-controls are therefore disabled and cleared by the direct call that
                // follows.
                dataLogIndividualSettingDlg.chkBoxReportWhenNoOFData.Checked = enable;
                EnableDisableReportWhenNoOfStored(enable);
            }
            // When enabling, the report check box only becomes available. Its checked state and
            // threshold controls are left as they were.
            dataLogIndividualSettingDlg.txtBoxMonitorNoOfStoredData.Enabled = enable;
            dataLogIndividualSettingDlg.btnMonitorNoOfStoredData.Enabled = enable;
            dataLogIndividualSettingDlg.chkBoxReportWhenNoOFData.Enabled = enable;
        }

        public void EnableDisableMonitorSpaceUsed(bool enable)
        {
            if (!enable)
            {
                dataLogIndividualSettingDlg.txtBoxMonitorSpaceUsed.Text = string.Empty;
                // Same rule as the stored-data monitor: turning monitoring off also unchecks and
                // clears its report settings.
                dataLogIndividualSettingDlg.chkBoxReportWhenSpaceUsed.Checked = enable;
                EnableDisableReportWhenSpaceUsed(enable);
            }
            dataLogIndividualSettingDlg.txtBoxMonitorSpaceUsed.Enabled = enable;
            dataLogIndividualSettingDlg.btnMonitorSpaceUsed.Enabled = enable;
            dataLogIndividualSettingDlg.chkBoxReportWhenSpaceUsed.Enabled = enable;
        }
        /// <summary>
        /// This method is 'EnableDisableReportWhenNoOfStored' this method
        /// calls when user click on Enable/Disable button.
        /// Enable and disables the controls on basis of given enable Boolean.
        /// </summary>
        /// <param name="enable">This Boolean tells to Enable or Disable the Controls.</param>
        private void EnableDisableReportWhenNoOfStored(bool enable)
        {
            dataLogIndividualSettingDlg.lblThreshold1.Enabled = enable;
            dataLogIndividualSettingDlg.intInputThreshold1.Enabled = enable;
            dataLogIndividualSettingDlg.lblReportDevice1.Enabled = enable;
            dataLogIndividualSettingDlg.txtBoxReportDevice1.Enabled = enable;
            dataLogIndividualSettingDlg.btnReportDevice1.Enabled = enable;
            // Disabling blanks the threshold and the report device. Enabling resets the threshold
            // to 1, so any earlier value is replaced each time the box is checked.
            if (!enable)
            {
                dataLogIndividualSettingDlg.txtBoxReportDevice1.Text = string.Empty;                
                dataLogIndividualSettingDlg.intInputThreshold1.IsEmpty = true; 
            }
            else
            {
                dataLogIndividualSettingDlg.intInputThreshold1.Value = 1;
            }           
        }

        /// <summary>
        /// This method is 'EnableDisableReportWhenSpaceUsed' this method
        /// calls when user click on Enable/Disable button.
        /// Enable and disables the controls on basis of given enable Boolean.
        /// </summary>
        /// <param name="enable">This Boolean tells to Enable or Disable the Controls.</param>
        private void EnableDisableReportWhenSpaceUsed(bool enable)
        {
            dataLogIndividualSettingDlg.lblThreshold2.Enabled = enable;
            dataLogIndividualSettingDlg.intInputThreshold2.Enabled = enable;
            dataLogIndividualSettingDlg.lblReportDevice2.Enabled = enable;
            dataLogIndividualSettingDlg.txtBoxReportDevice2.Enabled = enable;
            dataLogIndividualSettingDlg.btnReportDevice2.Enabled = enable;
            // The threshold is set to 90 before the branch. On disable it is then blanked through
            // IsEmpty; on enable it stays at 90.
            dataLogIndividualSettingDlg.intInputThreshold2.Value = 90;
            if (!enable)
            {
                dataLogIndividualSettingDlg.txtBoxReportDevice2.Text = string.Empty;                
                dataLogIndividualSettingDlg.intInputThreshold2.IsEmpty = true;
                
            }
            else
            {
                dataLogIndividualSettingDlg.intInputThreshold2.Value = 90;
            }
        }

        /// <summary>
        /// This method is 'EnableDisableClearLogData' this method
        /// calls when user click on Enable/Disable button.
        /// Enable and disables the controls on basis of given enable Boolean.
        /// </summary>
        /// <param name="enable">This Boolean tells to Enable or Disable the Controls.</param>
        private void EnableDisableClearLogData(bool enable)
        {
            dataLogIndividualSettingDlg.txtClearLogData.Enabled = enable;
            dataLogIndividualSettingDlg.btnClearLogData.Enabled = enable;
            if (!enable)
            {
                dataLogIndividualSettingDlg.txtClearLogData.Text = string.Empty;
            }
        }

        /// <summary>
        /// This method is 'EnableDisableReadingStatus'. this method calls when 'chkBoxReadingStatus' checkbox change event is triggered.
        /// </summary>
        private void EnableDisableReadingStatus()
        {
            // Both conditions are needed. If the check box is disabled, for example while logging
            // is off, the device input is greyed out and emptied even if the box is still checked.
            if (dataLogIndividualSettingDlg.chkBoxReadingStatus.Enabled &&
                dataLogIndividualSettingDlg.chkBoxReadingStatus.Checked)
            {
                dataLogIndividualSettingDlg.txtReadingStatus.Enabled = true;
                dataLogIndividualSettingDlg.btnReadingStatus.Enabled = true;
            }
            else
            {
                dataLogIndividualSettingDlg.txtReadingStatus.Enabled = false;
                dataLogIndividualSettingDlg.btnReadingStatus.Enabled = false;
                dataLogIndividualSettingDlg.txtReadingStatus.Text = string.Empty;
            }
        }

        /// <summary>
        /// This method is 'radioLogFunctionEnable_Click'. this method calls when 'radioLogFunctionEnable' radio  change event is triggered.
        /// </summary>
        private void radioLogFunctionEnable_Click(object sender, EventArgs e)
        {
            if (dataLogIndividualSettingDlg.radioEnable.Checked)
            {
                // The log controls are switched before the grid buttons, because
                // EnableDisableButtons reads radioEnable to decide their state.
                EnableDisableLogFunction(true);
                EnableDisableButtons();
                InitFileName();
            }
        }

        /// <summary>
        /// This method is 'radioLogFunctionDisable_Click'. this method calls when 'radioLogFunctionDisable' radio  click event is triggered.
        /// </summary>
        private void radioLogFunctionDisable_Click(object sender, EventArgs e)
        {
            if (dataLogIndividualSettingDlg.radioDisable.Checked)
            {
                EnableDisableLogFunction(false);
                EnableDisableButtons(); //refresh 
            }
        }

        /// <summary>
        /// This method is 'EnableDisableLogFunction' this method
        /// calls when radio button Enable / Disable has been changed.
        /// Enable and disables the controls on basis of given enable Boolean.
        /// </summary>
        /// <param name="enable">This Boolean tells to Enable or Disable the Controls.</param>
        private void EnableDisableLogFunction(bool enable)
        {
            //Setting Tab.
            dataLogIndividualSettingDlg.lblChannelName.Enabled = enable;
            dataLogIndividualSettingDlg.txtChannelName.Enabled = enable;

            dataLogIndividualSettingDlg.grpPanelSamplingMethod.Enabled = enable;
            dataLogIndividualSettingDlg.radioFixedPeriod.Enabled = enable;
            dataLogIndividualSettingDlg.radioEventBit.Enabled = enable;
            dataLogIndividualSettingDlg.radioEventWord.Enabled = enable;


            dataLogIndividualSettingDlg.chkBoxCopyDataLogData.Enabled = enable;
           
            if (!enable)
            {
                // On disable, the channel name box goes back to the value stored in
                // channelDataCDC, dropping any unsaved edit.
                dataLogIndividualSettingDlg.txtChannelName.Text = channelDataCDC.ChannelName;

                dataLogIndividualSettingDlg.lblDataSizeTwo.Visible = enable;
                dataLogIndividualSettingDlg.cbDataSizeTwo.Visible = enable;

                dataLogIndividualSettingDlg.chkBoxMonitorNoOfStoredData.Enabled = enable;
                dataLogIndividualSettingDlg.txtBoxMonitorNoOfStoredData.Enabled = enable;
                dataLogIndividualSettingDlg.btnMonitorNoOfStoredData.Enabled = enable;
                dataLogIndividualSettingDlg.chkBoxReportWhenNoOFData.Enabled = enable;
                dataLogIndividualSettingDlg.lblThreshold1.Enabled = enable;
                dataLogIndividualSettingDlg.intInputThreshold1.Enabled = enable;
                dataLogIndividualSettingDlg.lblReportDevice1.Enabled = enable;
                dataLogIndividualSettingDlg.txtBoxReportDevice1.Enabled = enable;
                dataLogIndividualSettingDlg.btnReportDevice1.Enabled = enable;

                dataLogIndividualSettingDlg.chkBoxMonitorSpaceUsed.Enabled = enable;
                dataLogIndividualSettingDlg.txtBoxMonitorSpaceUsed.Enabled = enable;
                dataLogIndividualSettingDlg.btnMonitorSpaceUsed.Enabled = enable;
                dataLogIndividualSettingDlg.chkBoxReportWhenSpaceUsed.Enabled = enable;
                dataLogIndividualSettingDlg.lblThreshold2.Enabled = enable;
                dataLogIndividualSettingDlg.intInputThreshold2.Enabled = enable;
                dataLogIndividualSettingDlg.lblReportDevice2.Enabled = enable;
                dataLogIndividualSettingDlg.txtBoxReportDevice2.Enabled = enable;
                dataLogIndividualSettingDlg.btnReportDevice2.Enabled = enable;
                dataLogIndividualSettingDlg.chkBoxBatch.Enabled = enable;
                // Batch and real-time are forced unchecked on disable, not just greyed out, so
                // re-enabling starts with both off.
                dataLogIndividualSettingDlg.chkBoxBatch.Checked = false;
                dataLogIndividualSettingDlg.chkBoxRealTime.Enabled = enable;
                dataLogIndividualSettingDlg.chkBoxRealTime.Checked = false;
                
                
                EnableDisableControls();
                // Unchecking a sampling radio does nothing in its handler, because the handlers
                // only act when Checked is true. The time input and device text are therefore
                // cleared directly here.
                dataLogIndividualSettingDlg.radioFixedPeriod.Checked = enable;
                dataLogIndividualSettingDlg.intInputTimeSec.IsEmpty = true;                
                dataLogIndividualSettingDlg.radioEventBit.Checked = enable;
                dataLogIndividualSettingDlg.radioEventWord.Checked = enable;
                dataLogIndividualSettingDlg.txtBoxDevice.Text = string.Empty;

                dataLogIndividualSettingDlg.chkBoxMonitorNoOfStoredData.Checked = enable;
                dataLogIndividualSettingDlg.txtBoxMonitorNoOfStoredData.Text = string.Empty;
                dataLogIndividualSettingDlg.chkBoxReportWhenNoOFData.Checked = enable;
                dataLogIndividualSettingDlg.txtBoxReportDevice1.Text = string.Empty;

                dataLogIndividualSettingDlg.chkBoxMonitorSpaceUsed.Checked = enable;
                dataLogIndividualSettingDlg.txtBoxMonitorSpaceUsed.Text = string.Empty;
                dataLogIndividualSettingDlg.chkBoxReportWhenSpaceUsed.Checked = enable;
                dataLogIndividualSettingDlg.txtBoxReportDevice2.Text = string.Empty;

                dataLogIndividualSettingDlg.chkBoxCopyDataLogData.Checked = false;
                // The options-tab controls are switched off together with the copy check box they
                // depend on.
                EnableDisableControlsOnOptionsTab(false);

                dataLogIndividualSettingDlg.chkBoxClearLogData.Enabled = enable;
                dataLogIndividualSettingDlg.chkBoxClearLogData.Checked = enable;

                dataLogIndividualSettingDlg.chkBoxReadingStatus.Enabled = enable;
                dataLogIndividualSettingDlg.chkBoxReadingStatus.Checked = enable;                
                
            }
            else
            {
                dataLogIndividualSettingDlg.chkBoxMonitorNoOfStoredData.Enabled = enable;
                dataLogIndividualSettingDlg.chkBoxMonitorSpaceUsed.Enabled = enable;

                // Enabling leaves the monitor, batch, real-time, clear and reading-status check
                // boxes at their current checked state. Only their availability changes here.
                dataLogIndividualSettingDlg.chkBoxBatch.Enabled = enable;
                dataLogIndividualSettingDlg.chkBoxRealTime.Enabled = enable;                
                // If no sampling method is selected, the three radios are checked in the order
                // word, bit, fixed period. Each one fires its CheckedChanged handler, and the last
                // call is EnableDisableSamplingMethod(FIXED_PERIOD). So the dialog always ends in
                // the fixed-period layout with a one-second period.
                if ((!dataLogIndividualSettingDlg.radioFixedPeriod.Checked) && (!dataLogIndividualSettingDlg.radioEventBit.Checked) && (!dataLogIndividualSettingDlg.radioEventWord.Checked))
                {                    
                    dataLogIndividualSettingDlg.radioEventWord.Checked = enable;
                    dataLogIndividualSettingDlg.radioEventBit.Checked = enable;
                    dataLogIndividualSettingDlg.radioFixedPeriod.Checked = enable;
                    dataLogIndividualSettingDlg.intInputTimeSec.Value = 1;
                }
                
                dataLogIndividualSettingDlg.chkBoxClearLogData.Enabled = enable;
                dataLogIndividualSettingDlg.chkBoxReadingStatus.Enabled = enable;
                
            }
            // This runs after both branches so the clear-data and reading-status controls follow
            // their check boxes. On disable those boxes were just unchecked, so their device texts
            // are emptied.
            EnableDisableClearLogData(dataLogIndividualSettingDlg.chkBoxClearLogData.Checked);            
            EnableDisableReadingStatus();
            // The data tab is switched last, after the settings tab is consistent. It also
            // refreshes the grid buttons through EnableDisableButtons.
            EnableDisableDataTab(enable);
        }

        /// <summary>
        /// This method is 'EnableDisableDataTab'. this method calls when channel log 'Enable' radio button is checked/unchecked
        /// </summary>
        /// <param name="enable"></param>
        private void EnableDisableDataTab(bool enable)
        {
            //Data Tab.
            dataLogIndividualSettingDlg.chkWebpage.Enabled = enable;
            dataLogIndividualSettingDlg.chkBoxUseTextManager.Enabled = enable;
            dataLogIndividualSettingDlg.chkHeader.Enabled = enable;
            dataLogIndividualSettingDlg.chkLable.Enabled = enable;
            dataLogIndividualSettingDlg.chkSamplingTime.Enabled = enable;
            dataLogIndividualSettingDlg.lblOutputItems.Enabled = enable;
            dataLogIndividualSettingDlg.lblOutputItemsLine.Enabled = enable;
            dataLogIndividualSettingDlg.lblDataSettings.Enabled = enable;
            dataLogIndividualSettingDlg.lblDataSettingsLine.Enabled = enable;
            dataLogIndividualSettingDlg.labelX15.Enabled = enable;            
            if (enable)
            {
                // The text-manager controls are enabled only when label and sampling time are both
                // checked, or when webpage is checked. For example, label on with sampling time
                // off and webpage off leaves them disabled.
                bool state = (dataLogIndividualSettingDlg.chkLable.Checked && dataLogIndividualSettingDlg.chkSamplingTime.Checked)
                    || dataLogIndividualSettingDlg.chkWebpage.Checked;

                if (state)
                {                    
                    EnableDisableControlsWithTextManager(true);
                }
                else
                {
                    EnableDisableControlsWithTextManager(false); 
                }
            }
            else
            {
                EnableDisableControlsWithTextManager(false);
            }

            dataLogIndividualSettingDlg.btnAdd.Enabled = enable;
            EnableDisableButtons();
        }

        /// <summary>
        /// This method is 'EnableDisableButtons'. this method calls when data channel log 'Enable' radio button is checked/unchecked
        /// </summary>
        private void EnableDisableButtons()
        {
            if (dataLogIndividualSettingDlg.radioEnable.Checked)
            {
                int counts = dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows.Count;
                dataLogIndividualSettingDlg.dataSettingsDataGridView.Enabled = true;
                // With zero rows there is nothing to edit or move. This guard also keeps
                // Rows[counts - 1] from being read with an index of -1.
                if (0 == counts)
                {
                    dataLogIndividualSettingDlg.btnEdit.Enabled = false;
                    dataLogIndividualSettingDlg.btnUp.Enabled = false;
                    dataLogIndividualSettingDlg.btnDown.Enabled = false;
                    dataLogIndividualSettingDlg.btnDelete.Enabled = false;
                }
                else
                {
                    dataLogIndividualSettingDlg.btnEdit.Enabled = true;                    
                    // Up is disabled when the first row is selected, and Down when the last row is
                    // selected. With 3 rows, Down checks Rows[2].
                    dataLogIndividualSettingDlg.btnUp.Enabled = (!(dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[0].Selected));
                    dataLogIndividualSettingDlg.btnDown.Enabled = (!(dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[counts - 1].Selected));
                    dataLogIndividualSettingDlg.btnDelete.Enabled = true;
                }

            }
            else
            {
                // Add is disabled here as well, so a disabled channel cannot gain items from the
                // grid buttons.
                dataLogIndividualSettingDlg.dataSettingsDataGridView.Enabled = false;
                dataLogIndividualSettingDlg.btnAdd.Enabled = false;
                dataLogIndividualSettingDlg.btnEdit.Enabled = false;
                dataLogIndividualSettingDlg.btnUp.Enabled = false;
                dataLogIndividualSettingDlg.btnDown.Enabled = false;
                dataLogIndividualSettingDlg.btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// This method is 'dataSettingsDataGridView_CellClick' to handle cell
        /// click of the data settings grid
        /// </summary>
        /// <param name="sender">Reference of event initiator i.e. From which
        /// event call occured</param>
        /// <param name="e">Reference of event argument</param>
        private void dataSettingsDataGridView_CellClick(object sender, EventArgs e)
        {
            try
            {
                EnableDisableButtons();
            }
            catch (Exception ex)
            {
                // Handle Exceptions                
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception)); 
            }
        }

        /// <summary>
        /// This method is 'dataSettingsDataGridView_SelectedIndexChanged' to handle cell
        /// click (Index Changed) of the data settings grid
        /// </summary>
        /// <param name="sender">Reference of event initiator i.e. From which
        /// event call occured</param>
        /// <param name="e">Reference of event argument</param>
        private void dataSettingsDataGridView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The buttons are refreshed only while a row is selected. A selection change that
                // leaves nothing selected keeps the previous button state.
                if (dataLogIndividualSettingDlg.dataSettingsDataGridView.SelectedRows.Count > 0)
                {                    
                    EnableDisableButtons();
                }
            }
            catch (Exception ex)
            {
                // Handle Exceptions                
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception)); 
            }
        }

        /// <summary>
        /// This method is 'dataSettingsDataGridView_CellDoubleClick' to handle cell
        /// click (Double Click) of the data settings grid
        /// </summary>
        /// <param name="sender">Reference of event initiator i.e. From which
        /// event call occured</param>
        /// <param name="e">Reference of event argument</param>
        private void dataSettingsDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                int nColumnIndex = dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell.ColumnIndex;
                int nRowIndex = dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell.RowIndex;

                // Header cells report -1 for the row or column, so double clicks on headers are
                // ignored.
                if ((e.ColumnIndex > -1) && (e.RowIndex > -1))
                {
                    if ((null != dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell))
                    {
                        switch (nColumnIndex)
                        {
                            case (int)eSettingGridColumnName.No:
                            case (int)eSettingGridColumnName.Device:
                            case (int)eSettingGridColumnName.Condition:
                            case (int)eSettingGridColumnName.When:
                            case (int)eSettingGridColumnName.Items:
                                // Double clicking a non-text column opens the editor for the
                                // selected rows, not just the clicked cell.
                                OnEdit(DataLogIndividualSettingDlg.dataSettingsDataGridView.SelectedRows);
                                break;
                            case (int)eSettingGridColumnName.TextID:
                                {
                                    // The text ID cell can be edited only while the text manager
                                    // is in use.
                                    if (dataLogIndividualSettingDlg.chkBoxUseTextManager.Checked)
                                    {
                                        SetTextIdToCell(nRowIndex, nColumnIndex);                                        
                                    }
                                }
                                break;
                            case (int)eSettingGridColumnName.Text:
                                OpenTextManager(nRowIndex, nColumnIndex);
                                // After the text manager closes, every row's text is refreshed,
                                // not only the edited one, because the chosen text may be shared
                                // by several IDs.
                                RefreshTextOfSettings(dataLogIndividualSettingDlg.dataSettingsDataGridView);

                                // The read-only title is recomputed from intInputTextID so it
                                // reflects any change made in the text manager.
                                dataLogIndividualSettingDlg.txtBoxTitleReadonly.Text = Helper.SetValueForTextWhenUseTextManager(WNVManager.Default.MessageBrowserCDC,
                                    dataLogIndividualSettingDlg.intInputTextID.Value);
                                break;
                            case (int)eSettingGridColumnName.Label:
                                SetTextToCell(nRowIndex, nColumnIndex);                                                                                                                                                                                                   
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Handle Exceptions                
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception)); 
            }
        }

        /// <summary>
        /// This method is 'OpenTextManager'. this method calls when the text cell of the data settings grid is double clicked
        /// </summary>
        /// <param name="rowNum"></param>
        /// <param name="colNum"></param>
        private void OpenTextManager(int rowNum, int colNum)
        {
            // Grid column 1 holds the text ID, column 2 the resolved text and column 3 the label.
            // The grid row index is also the index into AdvancedChannelSettingArray, and both must
            // be updated together.
            int lastTextID = Convert.ToInt32(dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[rowNum].Cells[1].Value);
            TextBrowserDialogHandler browserDialogHandler = new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC, lastTextID);
            // The grid cell and the channel data change only when the text manager returns OK.
            // Cancel leaves both untouched.
            if (DialogResult.OK == browserDialogHandler.TextManagerDlg.DialogResult)
            {
                int selectedTextId = WNVManager.Default.MessageBrowserCDC.SelectedTextID;
                dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[rowNum].Cells[1].Value = selectedTextId.ToString();
                
                // The int ID is stored as ulong in the channel data.
                channelDataCDC.AdvancedChannelSettingArray[rowNum].TextID = (ulong)selectedTextId;                    
            }
        }

        /// <summary>
        /// This method is 'RefreshTextOfSettings'. this method refreshes the text column of the grid
        /// from the text ID column of each row.
        /// </summary>
        /// <param name="dgvSetting">Grid whose rows are refreshed</param>
        private void RefreshTextOfSettings(DataGridView dgvSetting)
        {
            int textId = 0;
            string text = string.Empty;
            if (null != dgvSetting)
            {
                for (int rowIndex = 0; rowIndex < dgvSetting.RowCount; rowIndex++)
                {
                    // Rows whose ID cell does not parse as an integer keep their current text.
                    if (int.TryParse(dgvSetting.Rows[rowIndex].Cells[1].Value.ToString(), out textId))
                    {
                        text = Helper.SetValueForTextWhenUseTextManager(WNVManager.Default.MessageBrowserCDC, textId);
                        dgvSetting.Rows[rowIndex].Cells[2].Value = text;
                    }
                }
            }
        }

        /// <summary>
        /// This method is 'UpdateTextId'. this method calls when TextID numeric input text is changed.
        /// 
        /// </summary>
        private void UpdateTextId()
        {
            int updatedValue = dataLogIndividualSettingDlg.nudTextId.Value;
            string updatedText = string.Empty;
            // The edit applies to the row of the current cell, which must line up with the same
            // index in AdvancedChannelSettingArray.
            int rowIndex = dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell.RowIndex;

            updatedText = Helper.SetValueForTextWhenUseTextManager(WNVManager.Default.MessageBrowserCDC, updatedValue);

            dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[rowIndex].Cells[1].Value = updatedValue;
            dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[rowIndex].Cells[2].Value = updatedText;

            // The grid and the channel data get the same ID and text so they do not drift apart.
            // The input box is then hidden to end the in-place edit.
            channelDataCDC.AdvancedChannelSettingArray[rowIndex].TextID = (ulong)updatedValue;
            channelDataCDC.AdvancedChannelSettingArray[rowIndex].Text = updatedText;
            dataLogIndividualSettingDlg.nudTextId.Visible = false;
        }

        /// <summary>
        /// This method is 'UpdateText'. this method calls when label text is changed.
        /// 
        /// </summary>
        private void UpdateText()
        {            
            string updatedText = dataLogIndividualSettingDlg.txtText.Text;
            int rowIndex = dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell.RowIndex;

            dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[rowIndex].Cells[3].Value = updatedText;

            // The label is written to both the grid cell and the channel data before the inline
            // text box is hidden.
            channelDataCDC.AdvancedChannelSettingArray[rowIndex].Label = updatedText;
            dataLogIndividualSettingDlg.txtText.Visible = false;
        }
    }
}
