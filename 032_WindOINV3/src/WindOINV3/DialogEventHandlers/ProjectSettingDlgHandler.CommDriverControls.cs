/*
 * Keeps the project-settings dialog's controls and its in-memory settings objects in step.
 * Web-server check boxes write flags onto objLocalEthernetInterface and rebuild the default-page
 * combo. The external-communication handlers write each edited value into the entry of
 * tempCommunicationDriverCDCList at the list view's selected index. Selecting a driver runs
 * OnExternalCommunicationListSelectedIndexChanged, which loads that entry back into the controls
 * through UpdateCommunicationDriverControls and EnablePassThroughCheckbox, detaching some
 * value-changed handlers so the load does not write old control text back into the entry.
 * OnChangeStatusDevice is the shared last step that recomputes the status-device range label and
 * the occupied-station count after a status-device or station-count change.
 */
#region Name Spaces
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.ProjectSetting;
using WindOINV3.ProjectDB;
using WindOINV4.TagManager;
using TCE.ICore.Data;

#endregion

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler: WindOINV3.Common.CommonInterface.IDialogDestroy
    {
        #region Private Functions

        #region Specify Target
		
        /// <summary>
        /// To Enable/Disable Specify Target Parameters
        /// </summary>
        private void EnableDisableForSpecifyTarget()
        {
            // Both branches reset the target combo to its first entry, so toggling the box always
            // starts from index 0; the combo must hold at least one item for this assignment to
            // succeed.
            if (projectSettingDialog.chkSpecifyTarget.Checked)
            {
                projectSettingDialog.comSpecifyTarget.Enabled = true;
                projectSettingDialog.comSpecifyTarget.SelectedIndex = 0; 
                projectSettingDialog.lblLocation.Enabled = true;
                projectSettingDialog.txtLocation.Enabled = true;
            }
            else
            {
                projectSettingDialog.comSpecifyTarget.Enabled = false;
                projectSettingDialog.comSpecifyTarget.SelectedIndex = 0;
          
                // Unchecking also discards any typed location, and re-checking does not bring it
                // back.
                projectSettingDialog.lblLocation.Enabled = false;
                projectSettingDialog.txtLocation.Enabled = false;
                projectSettingDialog.txtLocation.Text = string.Empty;
            }
        }

        #endregion

        #region Web Server
		
        /// <summary>
        /// CheckedChanged event handler for chkUseCustomWebPage checkbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkUseCustomWebPage_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is cast directly, so this handler has to be wired to a CheckBoxX; the
            // cast sits before the try block.
            DevComponents.DotNetBar.Controls.CheckBoxX chkUseCustomWebPage = (DevComponents.DotNetBar.Controls.CheckBoxX)sender;
            try
            {
                if (chkUseCustomWebPage.Checked)
                {
                    objLocalEthernetInterface.CustomWebServerFunctionCommunication = eCheckState.E_CHECKED;
                }
                else
                {
                    objLocalEthernetInterface.CustomWebServerFunctionCommunication = eCheckState.E_UNCHECKED;
                }

                // Both refreshes run after the flag is stored, so the default-page list adds or
                // drops the custom pages according to the current check state.
                EnableDisableCommonSettings();
                GetDefaultShowingPageList();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,ex.StackTrace,WindLDR.Globals.Enums.ErrorType.Exception),null);
            }
        }

        /// <summary>
        /// CheckedChanged event handler for chkUseSystemWebPage checkbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkUseSystemWebPage_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Unchecking the system page forbids web-server communication and forces the
                // access mode to disabled both in objLocalEthernetInterface and in the radio
                // buttons, so no remote mode stays selected while the radios are disabled.
                if (!this.projectSettingDialog.chkUseSystemWebPage.Checked)
                {                   
                    objLocalEthernetInterface.ForbidWebServerFunctionCommunication = eCheckState.E_CHECKED;
                    objLocalEthernetInterface.Disable = true;
                    objLocalEthernetInterface.RemoteControlAndMonitor = false;
                    objLocalEthernetInterface.RemoteMonitorOnly = false;
                        
                    this.projectSettingDialog.rbDisable.Checked = true;
                    // The go-back options are reset too: go-back unchecked, timeout back to 1, and
                    // the device address cleared.
                    this.projectSettingDialog.chkGoBackToHomepage.Checked = false;
                    this.projectSettingDialog.numMinutes.Value = 1;
                    this.projectSettingDialog.txtDeviceAddress.Clear();

                    EnableDisableWebServer(false);
                    // ControlItemsForShowGotoScreen(false) is called only on this path; the
                    // checked path leaves those controls as they are.
                    ControlItemsForShowGotoScreen(false);
                }
                else
                {                    
                    // Re-checking lifts the forbid flag and re-enables the mode radios; the
                    // Disable choice made on unchecking stays selected until the user picks
                    // another mode.
                    objLocalEthernetInterface.ForbidWebServerFunctionCommunication = eCheckState.E_UNCHECKED;
                    EnableDisableWebServer(true);
                }
                // Runs on both paths so the default-page combo matches the new system-page state.
                GetDefaultShowingPageList();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// to get default showing page list
        /// </summary>
        private void GetDefaultShowingPageList()
        {
            // Display and value members are set before the data source is assigned at the end of
            // the method, so both bind to the same member.
            this.projectSettingDialog.cmbDefaultShowingPage.DisplayMember = COMBOBOX_MEMBER_VALUE;
            this.projectSettingDialog.cmbDefaultShowingPage.ValueMember = COMBOBOX_MEMBER_VALUE;
            // A new list replaces webPageCDCList on every call, so entries never pile up across
            // calls. Example: system page on, Remote Monitor Only selected, custom pages b.htm and
            // a.htm give Home, Monitor, a.htm, b.htm.
            webPageCDCList = new List<WebPageCDC>();
            if (this.projectSettingDialog.chkUseSystemWebPage.Checked)
            {
                WebPageCDC systemWebPageCDC = new WebPageCDC();
                // The system entries are WebPageCDC objects with only FileName set, taken from a
                // localized string.
                systemWebPageCDC.FileName = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_WEBSERVER_DEFAULT_SHOWING_PAGE_HOME_50");
                webPageCDCList.Add(systemWebPageCDC);
                
                // Monitor is offered for either remote mode and Control only for remote control
                // and monitor, so with Disable selected only Home remains.
                if (!this.projectSettingDialog.rbDisable.Checked)
                {
                    systemWebPageCDC = new WebPageCDC();
                    systemWebPageCDC.FileName = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_WEBSERVER_DEFAULT_SHOWING_PAGE_MONITOR_50");
                    webPageCDCList.Add(systemWebPageCDC);
                }
                
                if (this.projectSettingDialog.rbRemoteControlAndMonitor.Checked)
                {
                    systemWebPageCDC = new WebPageCDC();
                    systemWebPageCDC.FileName = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_WEBSERVER_DEFAULT_SHOWING_PAGE_CONTROL_50");
                    webPageCDCList.Add(systemWebPageCDC);
                }
            }
            if (this.projectSettingDialog.chkUseCustomWebPage.Checked)
            {
                // Custom pages from the project are appended after any system pages, sorted by
                // file name; OrderBy builds a new sequence and leaves the project list's order
                // unchanged.
                webPageCDCList.AddRange(WNVManager.Default.projectCDC.WebPageCDCList.OrderBy(item => item.FileName).ToList());
            }
            // Assigning the freshly built list as DataSource rebinds the combo to this call's
            // entries.
            this.projectSettingDialog.cmbDefaultShowingPage.DataSource = webPageCDCList;
        }
        #endregion

        #region Logical Operations on Data
		
        /// <summary>
        /// Electing whether or not to perform logical operation on data when Last Save.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkHandleLogicOptions_CheckedChanged(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.Controls.CheckBoxX chkHandleLogicOptions = (DevComponents.DotNetBar.Controls.CheckBoxX)sender;

            try
            {
                // The stored flag is the opposite of the check box: checking it stores E_UNCHECKED
                // in HandleLogicalOperationsAtLastSave, and unchecking stores E_CHECKED.
                if (chkHandleLogicOptions.Checked)
                {
                    projectSettingCDC.HandleLogicalOperationsAtLastSave = eCheckState.E_UNCHECKED;                    
                }
                else
                {
                    projectSettingCDC.HandleLogicalOperationsAtLastSave = eCheckState.E_CHECKED;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        #endregion

        #region External Communication Interface

        #region Device Specify Batch Monitor

        /// <summary>
        /// Assigns batch monitor device to a variable.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBatchMonitorDevice_TextChanged(object sender, EventArgs e)
        {
            // Reads the first selected item without checking the selection count, so it relies on
            // a driver being selected whenever the batch-monitor text changes.
            SetMonitorAllDevice(this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index);
        }

        /// <summary>
        /// Converts the displayed address text into the stored device-address form and writes it to
        /// MonitorAllDevice of the driver at index; index must be valid for
        /// tempCommunicationDriverCDCList.
        /// </summary>
        private void SetMonitorAllDevice(int index)
        {
            this.tempCommunicationDriverCDCList[index].MonitorAllDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.projectSettingDialog.txtBatchMonitorDevice.Text);
        }
        #endregion
        #region  Transmission and Retry

        #region Auto Retry Event Handling

        /// <summary>
        /// Sets IsRetryAutomatically property CommunicationDriverCDC on running Retry check box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAutoRetry_CheckedChanged(object sender, EventArgs e)
        {
            // Like the other transmission handlers, this does nothing when no driver is selected,
            // so a change made then is not stored in any entry.
            if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
            {
                // The check box is stored as E_CHECKED or E_UNCHECKED on the selected driver;
                // chkDisplayErrorMsg below follows the same rule for ShowCommunicationErrorCheck.
                this.tempCommunicationDriverCDCList[this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].RetryAutomaticallyCheck = this.projectSettingDialog.chkAutoRetry.Checked == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }
        }

        /// <summary>
        /// Sets IsDisplayErrorMessage property CommunicationDriverCDC on running  Display Error message check box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkDisplayErrorMsg_CheckedChanged(object sender, EventArgs e)
        {
            if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
            {
                this.tempCommunicationDriverCDCList[this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].ShowCommunicationErrorCheck = this.projectSettingDialog.chkDisplayErrorMsg.Checked == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }
        }

        /// <summary>
        /// Sets RetryCycles property of CommunicationDriverCDC on running Cycle upon change in numeric value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ipRetryCycles_ValueChanged(object sender, EventArgs e)
        {
            if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
            {
                // The numeric value is cast to short, the type RetryCount is stored as here.
                this.tempCommunicationDriverCDCList[this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].RetryCount = (short)projectSettingDialog.ipRetryCycles.Value;
            }
        }

        /// <summary>
        /// Sets RetryCycles property of CommunicationDriverCDC on running Cycle upon change in Combobox value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbRetryCycles_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
            {
                // This combo is the retry control shown for the controller case in
                // UpdateCommunicationDriverControls; its selected item is converted to an integer.
                int retryCount = Convert.ToInt32(this.projectSettingDialog.cbRetryCycles.SelectedItem);
                // A selection of 256 is stored as 255 and every other value as chosen, so 64 stays
                // 64; RetryCount never exceeds 255 from this combo.
                retryCount = retryCount == 256 ? 255 : retryCount;
                this.tempCommunicationDriverCDCList[this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].RetryCount = (short)retryCount;
            }
        }

        /// <summary>
        /// Set StorageMethodOfNumericData to CommunicationDriverCDC on changing order of 32bit data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ip32bit_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
            {
                // The combo's text is mapped through CDC.Helper.GetStorageMethodOfNumericData;
                // this handler is detached while UpdateCommunicationDriverControls fills the
                // combo, so loading a driver does not run it.
                this.tempCommunicationDriverCDCList[this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].StorageMethodOfNumericData = CDC.Helper.GetStorageMethodOfNumericData(this.projectSettingDialog.ip32bit.SelectedItem.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Sets TimeOut property of CommunicationDriverCDC on running TimeOut value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ipTimeOut_ValueChanged(object sender, EventArgs e)
        {
            if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
            {
                // TimeOut here and TransmissionWait below are written the same way: the selected
                // driver's field takes the control value cast to short.
                this.tempCommunicationDriverCDCList[this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].TimeOut = (short)projectSettingDialog.ipTimeOut.Value;
            }
        }

        /// <summary>
        /// Sets TransmissionWait property of CommunicationDriverCDC on running TransmissionWait value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ipTransmissionWait_ValueChanged(object sender, EventArgs e)
        {
            if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
            {
                this.tempCommunicationDriverCDCList[this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].TransmissionWait = (short)projectSettingDialog.ipTransmissionWait.Value;
            }
        }
        #endregion

        #region External Device List

        /// <summary>
        /// isExtDevListClicked is set while the refresh below runs and is cleared at the end of
        /// OnExternalCommunicationListSelectedIndexChanged; an exception from the refresh is logged
        /// instead of reaching the dialog.
        /// </summary>
        private void lstExternalCommunication_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                isExtDevListClicked = true;
                this.OnExternalCommunicationListSelectedIndexChanged();                
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Loads a driver entry into the controls. selectedExtDeviceComm keeps the last selected
        /// index; when the dialog was opened from the status bar that kept index is used even if
        /// the list has no selection, otherwise nothing loads without a selection.
        /// </summary>
        private void OnExternalCommunicationListSelectedIndexChanged()
        {
            if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
            {

                selectedExtDeviceComm = projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index;
            }

            if (isDlgCalledFromStatusBar)
            {
                // SetManufacturer runs before UpdateCommunicationDriverControls, which ends in
                // OnChangeStatusDevice reading cmbManufacturer's selected text, so that read
                // follows SetManufacturer.
                SetManufacturer(selectedExtDeviceComm);
                UpdateCommunicationDriverControls(selectedExtDeviceComm);
                EnablePassThroughCheckbox(selectedExtDeviceComm);
            }
            else if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
            {
                SetManufacturer(this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index);
                UpdateCommunicationDriverControls(this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index);
                EnablePassThroughCheckbox(this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index);
            }
            isExtDevListClicked = false;
        }

        /// <summary>
        /// Update Communication Driver Controls on the basis of external comunication list item index.
        /// </summary>
        /// <param name="index"></param>
        private void UpdateCommunicationDriverControls(int index)
        {
            // Transmission wait and timeout are copied straight from the driver entry into the
            // numeric controls.
            projectSettingDialog.ipTransmissionWait.Value = tempCommunicationDriverCDCList[index].TransmissionWait;
            projectSettingDialog.ipTimeOut.Value = tempCommunicationDriverCDCList[index].TimeOut;
            // A local ProgramFile is filled with the maker and machine codes looked up for the
            // driver's protocol so that IsABMicro800ControllerTag can choose which retry control
            // to show.
            ProgramFile programFile = new ProgramFile();
            var driver = tempCommunicationDriverCDCList[index];
            programFile.PCMakerCode = ConfigurationDataBase.Default.OItypeData.QueryIntDriverPCMakerCode(driver.Protocol);
            programFile.MachineCode = ConfigurationDataBase.Default.OItypeData.QueryIntDriverMachineCode(driver.Protocol);

            //the values are the exponent to the power of 2.
            if (programFile.IsABMicro800ControllerTag())
            {
                // For that controller the retry count is picked from the combo; the stored count
                // is passed through CDC.Helper.Upward2Exponent, and InitCbRetryCycles refills the
                // combo before its text is set.
                projectSettingDialog.cbRetryCycles.Visible = true;
                projectSettingDialog.ipRetryCycles.Visible = false;

                int retryCount = tempCommunicationDriverCDCList[index].RetryCount;
                retryCount = CDC.Helper.Upward2Exponent(retryCount);

                this.InitCbRetryCycles();
                projectSettingDialog.cbRetryCycles.Text = retryCount.ToString();
            }
            else
            {
                // Other protocols use the numeric input, loaded directly with the stored count.
                projectSettingDialog.cbRetryCycles.Visible = false;
                projectSettingDialog.ipRetryCycles.Visible = true;
                projectSettingDialog.ipRetryCycles.Value = tempCommunicationDriverCDCList[index].RetryCount;
            }

            // The handler is removed while the combo is filled and re-added afterwards, so setting
            // the combo during a load does not write a storage method back into the driver.
            this.projectSettingDialog.ip32bit.SelectedValueChanged -= new EventHandler(ip32bit_SelectedValueChanged);
            this.SetStorageMethod32bitComboBox(this.tempCommunicationDriverCDCList[index].Protocol, this.tempCommunicationDriverCDCList[index].StorageMethodOfNumericData);
            this.projectSettingDialog.ip32bit.SelectedValueChanged += new EventHandler(ip32bit_SelectedValueChanged);

            #region Driver Specific Parameters
            //For Parameter1
            if (IsOctalForParameter[0])
            {
                // Octal parameters are shown by writing the value in base 8 and reading those
                // digits as a decimal number: a stored 8 becomes "10" and shows as 10, and 255
                // shows as 377. This branch does not clamp to the control's range.
                projectSettingDialog.ndParameter1.Value = Convert.ToInt32(Convert.ToString(tempCommunicationDriverCDCList[index].Parameter1, 8));
            }
            else if (tempCommunicationDriverCDCList[index].Parameter1 < projectSettingDialog.ndParameter1.Minimum)
            {
                // Non-octal values outside the control's range are shown as its Minimum or
                // Maximum; only a value inside the range is shown as stored.
                projectSettingDialog.ndParameter1.Value = projectSettingDialog.ndParameter1.Minimum;
            }
            else if (tempCommunicationDriverCDCList[index].Parameter1 > projectSettingDialog.ndParameter1.Maximum)
            {
                projectSettingDialog.ndParameter1.Value = projectSettingDialog.ndParameter1.Maximum;
            }
            else
            {
                projectSettingDialog.ndParameter1.Value = tempCommunicationDriverCDCList[index].Parameter1;
            }

            //For Parameter2
            if (IsOctalForParameter[1])
            {
                // Parameter2 follows the same octal-or-clamp rule as Parameter1, using
                // IsOctalForParameter[1].
                projectSettingDialog.ndParameter2.Value = Convert.ToInt32(Convert.ToString(tempCommunicationDriverCDCList[index].Parameter2, 8));
            }
            else if (tempCommunicationDriverCDCList[index].Parameter2 < projectSettingDialog.ndParameter2.Minimum)
            {
                projectSettingDialog.ndParameter2.Value = projectSettingDialog.ndParameter2.Minimum;
            }
            else if (tempCommunicationDriverCDCList[index].Parameter2 > projectSettingDialog.ndParameter2.Maximum)
            {
                projectSettingDialog.ndParameter2.Value = projectSettingDialog.ndParameter2.Maximum;
            }
            else
            {
                projectSettingDialog.ndParameter2.Value = tempCommunicationDriverCDCList[index].Parameter2;
            }

            //For Parameter3
            if (IsOctalForParameter[2])
            {
                // Parameter3 uses the same rule with IsOctalForParameter[2].
                projectSettingDialog.ndParameter3.Value = Convert.ToInt32(Convert.ToString(tempCommunicationDriverCDCList[index].Parameter3, 8));
            }
            else if (tempCommunicationDriverCDCList[index].Parameter3 < projectSettingDialog.ndParameter3.Minimum)
            {
                projectSettingDialog.ndParameter3.Value = projectSettingDialog.ndParameter3.Minimum;
            }
            else if (tempCommunicationDriverCDCList[index].Parameter3 > projectSettingDialog.ndParameter3.Maximum)
            {
                projectSettingDialog.ndParameter3.Value = projectSettingDialog.ndParameter3.Maximum;
            }
            else
            {
                projectSettingDialog.ndParameter3.Value = tempCommunicationDriverCDCList[index].Parameter3;
            }

            //For Parameter4
            if (tempCommunicationDriverCDCList[index].Parameter4 == eCheckState.E_CHECKED)
            {
                // Parameter4 is a check state rather than a number, so it maps straight onto
                // chkParameter4: checked exactly when it is E_CHECKED.
                projectSettingDialog.chkParameter4.Checked = true;
            }
            else
            {
                projectSettingDialog.chkParameter4.Checked = false;
            }
            #endregion

            // Sets only the enabled and checked state of chkEnablePassThrough, before the check
            // boxes below are loaded.
            this.UpadatePassThroughMaskState();

            // Each of these check boxes is checked exactly when its flag is E_CHECKED; any other
            // state leaves it unchecked.
            projectSettingDialog.chkMonitoringError.Checked = tempCommunicationDriverCDCList[index].MonitorEachStationCheck == eCheckState.E_CHECKED ? true : false;//Monitor each station
            projectSettingDialog.chkIgnoreCommunication.Checked = tempCommunicationDriverCDCList[index].ContinueCommunicationCheck == eCheckState.E_CHECKED ? true : false; //Ignore communication error/continue communication
            projectSettingDialog.chkDisplayErrorMsg.Checked = tempCommunicationDriverCDCList[index].ShowCommunicationErrorCheck == eCheckState.E_CHECKED ? true : false;//Display Error Message
            projectSettingDialog.chkAutoRetry.Checked = tempCommunicationDriverCDCList[index].RetryAutomaticallyCheck == eCheckState.E_CHECKED ? true : false;//Retry automatically

            projectSettingDialog.chkMonitorConnectionStatus.Checked = tempCommunicationDriverCDCList[index].MonitorConnectStatusCheck == eCheckState.E_CHECKED ? true : false;

            // The connection-status address is shown only while that monitoring is on; otherwise
            // the text box is emptied.
            if (tempCommunicationDriverCDCList[index].MonitorConnectStatusCheck == eCheckState.E_CHECKED)
            {
                projectSettingDialog.txtMonitorConnectionStatus.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(tempCommunicationDriverCDCList[index].MonitorConnectStatusDevice, true);
            }
            else
            {
                projectSettingDialog.txtMonitorConnectionStatus.Text = "";
            }

            // Setting this text raises TextChanged, so where txtBatchMonitorDevice_TextChanged is
            // wired it converts the text back and stores it in MonitorAllDevice of the selected
            // entry.
            projectSettingDialog.txtBatchMonitorDevice.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(tempCommunicationDriverCDCList[index].MonitorAllDevice, true);//Monitor all update
            // Both station-count handlers are detached while the count is loaded; they read
            // txtStatusDevice, which still holds the previously shown address until it is set
            // below, and would copy it into this driver's TopDevice.
            this.projectSettingDialog.ipNoMonitoredStation.ValueChanged -= new EventHandler(ipNoMonitoredStation_ValueChanged);
            projectSettingDialog.ipNoMonitoredStation.TextChanged -= new EventHandler(ipNoMonitoredStation_TextChanged);
            // A 1:1 connection always shows one monitored station, whatever OccupiedDevices holds;
            // other connection types show OccupiedDevices.
            projectSettingDialog.ipNoMonitoredStation.Value = (tempCommunicationDriverCDCList[index].HostIFDriverCommunicationType == eDriverConnectionType.E_1_1_COMMUNICATION)
                ? 1
                : tempCommunicationDriverCDCList[index].OccupiedDevices;
            projectSettingDialog.ipNoMonitoredStation.TextChanged += new EventHandler(ipNoMonitoredStation_TextChanged);
            this.projectSettingDialog.ipNoMonitoredStation.ValueChanged += new EventHandler(ipNoMonitoredStation_ValueChanged);
            // The status device is loaded after the station count, so OnChangeStatusDevice below
            // works from this driver's TopDevice and the count just set.
            projectSettingDialog.txtStatusDevice.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(tempCommunicationDriverCDCList[index].TopDevice, true);

            // The status-bar path uses the kept index because the list may have no selection; the
            // other path reads the selection again and needs one.
            if (!isDlgCalledFromStatusBar)
                OnChangeStatusDevice(this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index);
            else
                OnChangeStatusDevice(selectedExtDeviceComm);
        }

        /// <summary>
        /// Enable and Disable Enable Pass Through Checkbox
        /// </summary>
        /// <param name="index"></param>
        private void EnablePassThroughCheckbox(int index)
        {
            // Besides Checked and UnChecked, any other PassThroughCheckBoxState hides the box and
            // clears its check.
            if (tempCommunicationDriverCDCList[index].EnablePassThroughCheck == PassThroughCheckBoxState.Checked)
            {
                projectSettingDialog.chkEnablePassThrough.Visible = true;
                this.projectSettingDialog.chkEnablePassThrough.Checked = true;
            }
            else if(tempCommunicationDriverCDCList[index].EnablePassThroughCheck == PassThroughCheckBoxState.UnChecked)
            {
                projectSettingDialog.chkEnablePassThrough.Visible = true;
                this.projectSettingDialog.chkEnablePassThrough.Checked = false ;
            }
            else
            {
                projectSettingDialog.chkEnablePassThrough.Visible = false;
                this.projectSettingDialog.chkEnablePassThrough.Checked = false;
            }
        }

        /// <summary>
        /// Update the PassThrough Mask State en Enabling/Disabling
        /// </summary>
        private void UpadatePassThroughMaskState()
        {
            // Only the first external-communication entry can lose pass-through: when the second
            // row of lstInterfaceCofigList has "O/I Link Slave" in its second column, the box is
            // disabled and unchecked. Both lists must hold those rows for the indexers to succeed.
            if (this.projectSettingDialog.lstExternalCommunication.Items[0].Selected)
            {
                if ("O/I Link Slave".Equals(projectSettingDialog.lstInterfaceCofigList.Items[1].SubItems[1].Text))
                {
                    projectSettingDialog.chkEnablePassThrough.Enabled = false;
                    this.projectSettingDialog.chkEnablePassThrough.Checked = false;
                }
                else
                {
                    projectSettingDialog.chkEnablePassThrough.Enabled = true;
                }
            }
            else
            {
                projectSettingDialog.chkEnablePassThrough.Enabled = true;
            }
        }

        /// <summary>
        /// A station-count box left empty is set back to its minimum when focus leaves it, so the
        /// control does not keep blank text.
        /// </summary>
        private void ipNoMonitoredStation_Leave(object sender, EventArgs e)
        {
            if(projectSettingDialog.ipNoMonitoredStation.Text.Length == 0)
            {
                this.projectSettingDialog.ipNoMonitoredStation.Value = this.projectSettingDialog.ipNoMonitoredStation.MinValue; 
            }
        }
        /// <summary>
        /// Changes Occupied device(No of Monitored Stations) on Changing ipNoMonitoredStation text.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ipNoMonitoredStation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {
                    // The status-device text is re-read into TopDevice before OnChangeStatusDevice
                    // runs, so the range label and occupied count follow the new station count.
                    this.tempCommunicationDriverCDCList[this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].TopDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.projectSettingDialog.txtStatusDevice.Text);
                    OnChangeStatusDevice(this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Changes Occupied device(No of Monitored Stations) on Changing ipNoMonitoredStation value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ipNoMonitoredStation_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {
                    // Performs the same update as ipNoMonitoredStation_TextChanged, for value
                    // changes of the same control.
                    this.tempCommunicationDriverCDCList[this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].TopDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.projectSettingDialog.txtStatusDevice.Text );
                    OnChangeStatusDevice(this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// To set status device address in CDC after text. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtStatusDevice_TextChanged(object sender, EventArgs e)
        {

            try
            {
                if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {

                    // Stores the typed address in its converted form, then recomputes the range
                    // and occupied count from it.
                    this.tempCommunicationDriverCDCList[this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].TopDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.projectSettingDialog.txtStatusDevice.Text);

                    OnChangeStatusDevice(this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To set status device range from Trigger device Address.
        /// update Occupied Device value.
        /// </summary>
        /// <param name="index"></param>
        private void OnChangeStatusDevice(int index)
        {
            // TopDevice is rendered to display text and placed in a temporary TextBox because the
            // validator takes a TextBox rather than a string.
            string invalidMsg = string.Empty;
            TextBox txtDevice = new TextBox();
            txtDevice.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(this.tempCommunicationDriverCDCList[index].TopDevice, true);
            //validates the Selected Device Name For Invalid Case
            if (NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(txtDevice, "WORD_RW", ref invalidMsg, true))
            {
                // When the validator returns true for the WORD_RW check, the range label is shown
                // and filled below; otherwise it is hidden and keeps its old text.
                projectSettingDialog.lblRangeError.Visible = true;
                List<string> triggeredDeviceAddresses = new List<string>();

                // The station count comes from the control, not from the driver entry, so the
                // control must be set before this runs.
                int noMonitoredStation = projectSettingDialog.ipNoMonitoredStation.Value;

                // GetTriggerDeviceAddress gets the start address and the station count; the
                // branches below read its entries at noMonitoredStation - 2 and noMonitoredStation
                // - 1.
                triggeredDeviceAddresses = NV3HelperFunctions.GetTriggerDeviceAddress(NV3HelperFunctions.GetDeviceAddressForCDCValues(txtDevice.Text), noMonitoredStation);

                if (noMonitoredStation == 1)
                {
                    // With one station there is no end address, so only "- " is shown.
                    projectSettingDialog.lblRangeError.Text = "- ";
                }
                else if (triggeredDeviceAddresses[noMonitoredStation - 2].Equals(triggeredDeviceAddresses[noMonitoredStation - 1]))
                {
                    // When the last two addresses are equal, the localized range message replaces
                    // the end address. Example: for 3 stations entries 1 and 2 are compared; if
                    // they differ, entry 2 is shown after "- ".
                    projectSettingDialog.lblRangeError.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_HOSTIF_DRIVER_RANGE_50");
                }
                else
                {
                    string endDevice = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues((triggeredDeviceAddresses[noMonitoredStation - 1]), true);
                    projectSettingDialog.lblRangeError.Text = "- " + endDevice;
                }        
            }
            else
            {
                projectSettingDialog.lblRangeError.Visible = false;
            }

            // OccupiedDevices is copied from the control only when the driver's Protocol differs
            // from the manufacturer combo's selected text; when they match, the stored count stays
            // as it was. The combo must have a selection.
            if (this.tempCommunicationDriverCDCList[index].Protocol != this.projectSettingDialog.cmbManufacturer.SelectedItem.ToString())
            {
                this.tempCommunicationDriverCDCList[index].OccupiedDevices = (short)projectSettingDialog.ipNoMonitoredStation.Value;
            }

        }

        #endregion

        #region Font Settings
		
        /// <summary>
        /// subscribe
        /// </summary>
        private void SubscribeFontSettingsEvents()
        {
            //Japanese Large Font (First line)
            fontSettingsTabPage.cbJapaneseLargeFontFirst.CheckedChanged += new EventHandler(FontSettings_CheckBoxChanged);             
			//Japanese Large Font (Second line)
            fontSettingsTabPage.cbJapaneseLargeFontSecond.CheckedChanged += new EventHandler(FontSettings_CheckBoxChanged);             
            //Chinese Font
            fontSettingsTabPage.cbChineseFont.CheckedChanged += new EventHandler(FontSettings_CheckBoxChanged);             
			//Taiwanese Font
            fontSettingsTabPage.cbTaiwaneseFont.CheckedChanged += new EventHandler(FontSettings_CheckBoxChanged);             
            //Korean Font
            fontSettingsTabPage.cbKoreanFont.CheckedChanged += new EventHandler(FontSettings_CheckBoxChanged);             
            //European Font (Half-sized, large)
            fontSettingsTabPage.cbEuropeanLargeFont.CheckedChanged += new EventHandler(FontSettings_CheckBoxChanged);             
            //Central Europe and Eastern Europe Font (Latin 2)
            fontSettingsTabPage.cbCentralEuropeanFont.CheckedChanged += new EventHandler(FontSettings_CheckBoxChanged);             
            //Baltic Font (Latin 7)
            fontSettingsTabPage.cbBalticFont.CheckedChanged += new EventHandler(FontSettings_CheckBoxChanged);             
            //Cyrilic Font
            fontSettingsTabPage.cbCyrillicFont.CheckedChanged += new EventHandler(FontSettings_CheckBoxChanged);
            //Dictionary data
            fontSettingsTabPage.chkDictionaryData.CheckedChanged += new EventHandler(FontSettings_CheckBoxChanged);
        }
        #endregion
		
        /// <summary>
        ///Enable/Disable Web Server Communication
        /// </summary>
        /// <param name="bValue"></param>
        private void EnableDisableWebServer(bool bValue)
        {
            // The three access-mode radios are switched together, then EnableDisableCommonSettings
            // updates the settings that depend on them.
            projectSettingDialog.rbRemoteControlAndMonitor.Enabled = bValue;
            projectSettingDialog.rbRemoteMonitorOnly.Enabled = bValue;
            projectSettingDialog.rbDisable.Enabled = bValue;
            EnableDisableCommonSettings();
        }

        #endregion

        #endregion
    }
}
