namespace WindOINV3.DialogEventHandlers
{
    using DialogManager.UserControls.ProjectSetting;
    using DialogManager;

    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using TagManager;

    using WindLDR.Globals.Enums;
    using WindLDR.Globals.ResourceManagement;

    using WindOINV3.Common.CDC;
    using WindOINV3.Data;
    using WindOINV3.Global;
    using WindOINV3.GlobalLibrary;
    using WindOINV3.ProjectDB;
    using WindOINV4.NV4Converter;
    using WindOINV4.TagManager;

    using GartaVan.MQTT.Dialog;
    using GartaVan.MQTT.Interface;

    /// <summary>
    /// Project setting dialog event handler class.
    /// </summary>
    public partial class ProjectSettingDlgHandler : Common.CommonInterface.IDialogDestroy
    {
        /// <summary>
        /// Set the Expanded mode of User Commands.
        /// </summary>
        /// <param name="expanded">Integer number of expanded.</param>
        /// <param name="isFormLoaded">Boolean type of flag identified Form is loaded.</param>
        private void SetCommandDataListExpand(int expanded, bool isFormLoaded)
        {
            if (expanded == 1)
            {
                // Expanding the command list takes over the user-data panel's height plus a
                // 6-pixel gap, and then hides that panel. The collapse branch below undoes exactly
                // this amount, so the two branches must stay symmetrical.
                this.projectSettingDialog.panelUserCommand.Height = this.projectSettingDialog.panelUserCommand.Height + this.projectSettingDialog.panelUserData.Height + 6;
                this.projectSettingDialog.btnExpendUserCommand.Text = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_SHRINK_COMMAND_LIST_50");
                this.projectSettingDialog.panelUserData.Visible = false;
            }
            else if (isFormLoaded == false)
            {
                // Collapsing runs only after the form has loaded. At load, the layout is assumed
                // to already be in the collapsed state, so subtracting again would shrink the
                // panel twice.
                this.projectSettingDialog.panelUserCommand.Height = this.projectSettingDialog.panelUserCommand.Height - (this.projectSettingDialog.panelUserData.Height + 6);
                this.projectSettingDialog.btnExpendUserCommand.Text = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_EXPAND_COMMAND_LIST_50");
                this.projectSettingDialog.panelUserData.Visible = true;
            }

            if (isFormLoaded == false)
            {
                // The expand state is saved to the preferences file only on a user action, never
                // during form load. This keeps loading from rewriting the stored value.
                ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "ExpandCommandList", expanded);
            }
        }

        /// <summary>
        /// eAutomation Tweeter : NV4-3644
        /// Limit the character to certain range of Acsii value 32 - 126.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            int charLimit = 0;
            int selectionStart = 0;
            string strAccept = string.Empty;
            string strCutText = string.Empty;

            TextBox tb = sender as TextBox;

            // Sender name and Wi-Fi SSID and password fields accept spaces. E-mail address,
            // password and account fields do not. Host-name fields use their own set.
            if (tb == this.emailTabTabPage.txtSenderName ||
                tb == this.projectSettingDialog.wifiControlForUSBA.txtWifiSSID ||
                tb == this.projectSettingDialog.wifiControlForUSBA.txtWifiPassword ||
                tb == this.projectSettingDialog.wifiControlForUSBB.txtWifiSSID ||
                tb == this.projectSettingDialog.wifiControlForUSBB.txtWifiPassword)
            {
                strAccept = ACCEPT_STRING_WITHSPACE;
            }
            else if (tb == this.emailTabTabPage.txtSenderEmailAddress ||
                tb == this.emailTabTabPage.txtPassword ||
                tb == this.emailTabTabPage.txtAccountName)
            {
                strAccept = ACCEPT_STRING_WITHOUTSPACE;
            }
            else if (tb == this.emailTabTabPage.txtHostName ||
                tb == this.sntpTab.txtHostName)
            {
                strAccept = ACCEPT_STRING_OF_HOST_NAME;
            }

            // Each character is checked against the accept set chosen above. For a text box not
            // listed, strAccept stays empty, and the outcome then depends only on
            // IsInvalidCharacter.
            for (int i = 0; i < tb.TextLength; i++)
            {
                if (GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.IsInvalidCharacter(tb.Text[i], strAccept) == false)
                {
                    strCutText += tb.Text[i].ToString();
                }
            }

            if (strCutText != tb.Text)
            {
                // charLimit is the number of characters that were removed. The caret moves back by
                // that amount so it stays next to the text the user was typing. For example, with
                // "ab#c", the caret at 3 and '#' rejected, the caret ends at 2 in "abc".
                charLimit = tb.Text.Length - strCutText.Length;
                selectionStart = tb.SelectionStart - charLimit;

                // Assigning Text raises TextChanged again. On that pass the filtered text equals
                // tb.Text, so the comparison above stops any further recursion.
                tb.Text = strCutText;
                // The caret is clamped at zero. Its position can go negative when rejected
                // characters sit after the caret, for example in pasted text.
                tb.SelectionStart = selectionStart < 0 ? 0 : selectionStart;
            }
        }

        /// <summary>
        /// This method is used to subscribe monitor connection status events.
        /// </summary>
        private void SubscribeMonitorConnecStatusEvents()
        {
            this.projectSettingDialog.chkMonitorConnectionStatus.CheckedChanged += new EventHandler(this.ChkMonitorConnectionStatus_CheckedChanged);
            this.projectSettingDialog.txtMonitorConnectionStatus.TextChanged += new EventHandler(this.TxtMonitorConnectionStatus_TextChanged);
            this.projectSettingDialog.btnMonitorConnectionStatus.Click += new EventHandler(this.BtnMonitorConnectionStatus_Click);
        }

        /// <summary>
        /// This method is used to subscribe specify slave no by device events.
        /// </summary>
        private void SubscribeSpcifySlaveNoByDeviceEvents()
        {
            this.projectSettingDialog.checkboxSpcifySlaveNoByDevice.CheckedChanged += new EventHandler(this.checkboxSpcifySlaveNoByDevice_CheckedChanged);
            this.projectSettingDialog.textboxSpcifySlaveNoByDevice.TextChanged += new EventHandler(this.textboxSpcifySlaveNoByDevice_TextChanged);
            this.projectSettingDialog.buttonSpcifySlaveNoByDevice.Click += new EventHandler(this.buttonSpcifySlaveNoByDevice_Click);
        }

        /// <summary>
        /// This event is invoked when checked changed event occurred for use cyclic script check box.
        /// </summary>
        /// <param name="sender">Form control than enables check box.</param>
        /// <param name="e">argument inside the method call.</param>
        private void ChkUseCyclicScript_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.projectSettingDialog.chkUseCyclicScript.Checked)
                {
                    // Unchecking resets the inputs to the same defaults that
                    // SetExpansionModuleInfor stores when the option is off.
                    this.projectSettingDialog.ipScriptID.Value = 1;
                    this.projectSettingDialog.ipExecutionInterval.Value = 10;
                }

                this.SetEnableOrDisable();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// This event is invoked when integer input event tab or focus rchanged for script ID.
        /// </summary>
        /// <param name="sender">Form control than enables text box.</param>
        /// <param name="e">argument inside the method call.</param>
        private void IpScriptID_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (WNVManager.Default.ScriptListWNV.Keys.Contains(this.projectSettingDialog.ipScriptID.Value))
                {
                    WindLDR.ScriptManager.Interfaces.IScript script = WNVManager.Default.ScriptListWNV[this.projectSettingDialog.ipScriptID.Value];
                    this.projectSettingDialog.txtScriptName.Text = script.ScriptName;
                }
                else
                {
                    this.projectSettingDialog.txtScriptName.Text = string.Empty;
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// Just to check whether the script is registered or not.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void IntegerInputScriptID_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(this.projectSettingDialog.ipScriptID.Text))
                {
                    // An emptied input is reset to script 1 when it loses focus, so the value is
                    // never left blank.
                    this.projectSettingDialog.ipScriptID.Value = 1;
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// This event is invoked when button clicked event raised for script ID.
        /// </summary>
        /// <param name="sender">Form control than enables button.</param>
        /// <param name="e">argument inside the method call.</param>
        private void BtnScriptID_Click(object sender, EventArgs e)
        {
            try
            {
                int scriptID = -1;
                scriptID = WNVManager.Default.ProjectWindowTreeManager.ShowScriptManagerDialog(this.projectSettingDialog.ipScriptID.Value, true, false);

                // -1 from the script manager means no script was chosen, and the current selection
                // is then kept. Otherwise the ID is looked up directly without a Contains check,
                // so a returned ID that is missing from ScriptListWNV throws and is only logged.
                if (scriptID != -1)
                {
                    this.projectSettingDialog.ipScriptID.Value = scriptID;
                    WindLDR.ScriptManager.Interfaces.IScript script =
                        WNVManager.Default.ScriptListWNV[this.projectSettingDialog.ipScriptID.Value];
                    this.projectSettingDialog.txtScriptName.Text = script.ScriptName;
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// This event is invoked when button clicked event raised for interface configuration option.
        /// </summary>
        /// <param name="sender">Form control than enables button.</param>
        /// <param name="e">argument inside the method call.</param>
        private void btnWLRExpansionModule_Click(object sender, EventArgs e)
        {
            try
            {
                this.ShowWindLDRDialog(WindLDRConstants.WLRAction.expansionModule);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// Description of ShowWindLDRDialog.
        /// </summary>
        /// <param name="action">WindLDR Action.</param>
        private void ShowWindLDRDialog(WindLDRConstants.WLRAction action)
        {
            // The dialog handle and the project flag are set before starting the task, which reads
            // them. Here the project is treated as existing rather than new.
            WNVManager.Default.ProjectSettingDialogHandle = this.projectSettingDialog.Handle;
            WNVManager.Default.IsNewWindLDRProject = false;
            WNVManager.Default.InitialWindLDRStarting(WindLDRConstants.WLRStartFileMode.Normal, action, WindLDRConstants.CommunicationErrorType.NoMessageBox);
            WNVManager.Default.StartWindLDRTask();
        }

        /// <summary>
        /// Used to set script details of used script to use cyclic script.
        /// </summary>
        private void GetAndSetScriptDetail()
        {
            if (WNVManager.Default.ScriptListWNV.Keys.Contains(this.projectSettingDialog.ipScriptID.Value))
            {
                WindLDR.ScriptManager.Interfaces.IScript script = WNVManager.Default.ScriptListWNV[this.projectSettingDialog.ipScriptID.Value];
                this.projectSettingDialog.txtScriptName.Text = script.ScriptName;
            }
        }

        /// <summary>
        /// Used to get the values from Expansion Module.
        /// </summary>
        /// <returns>if the script ID is valid, return true otherwise return false.</returns>
        private bool SetExpansionModuleInfor()
        {
            if (this.projectSettingDialog.chkUseCyclicScript.Checked)
            {
                if (this.ValidateScriptID())
                {
                    // Use Cyclic Script is enable.
                    this.projectSettingCDC.OptionSettings = 0x01;
                    // -1 means the project had no valid cyclic script before. In that case every
                    // script is reset to the plain used status, rather than only the previous one.
                    int oldSelectedScriptID = -1;

                    // to unset previous selected script's status
                    if (WNVManager.Default.ScriptListWNV.Keys.Contains(this.projectSettingCDC.ScriptID))
                    {
                        oldSelectedScriptID = this.projectSettingCDC.ScriptID;
                    }

                    this.projectSettingCDC.ScriptID = this.projectSettingDialog.ipScriptID.Value;
                    this.projectSettingCDC.ExecutionPeriod = this.projectSettingDialog.ipExecutionInterval.Value;

                    // set/unset scripts status
                    if (oldSelectedScriptID == -1)
                    {
                        // No boot script has ever been selected.
                        // In this case, make sure all scripts' status are unused, since there might be scripts have been selected as boot scripts.
                        foreach (int scriptID in WNVManager.Default.ScriptListWNV.Keys)
                        {
                            WNVManager.Default.ScriptListWNV[scriptID].IsUsed =
                                XMLResourceManager.Default.GetMLString("WNV_SCRIPT_USED_STATUS_50");
                        }
                    }
                    else
                    {
                        WNVManager.Default.ScriptListWNV[oldSelectedScriptID].IsUsed =
                            XMLResourceManager.Default.GetMLString("WNV_SCRIPT_USED_STATUS_50");
                    }

                    // The newly selected script is marked last, so this marking wins even when it
                    // is the same script that was just reset above.
                    WNVManager.Default.ScriptListWNV[this.projectSettingDialog.ipScriptID.Value].IsUsed =
                        XMLResourceManager.Default.GetMLString("WNV_CYCLIC_SCRIPT_USED_50");

                    // True means the settings were stored. False means the script ID does not
                    // exist: the dialog has already switched to the expansion tab and shown an
                    // error, and the caller should not proceed.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Use cyclic Script is disable.
                this.projectSettingCDC.OptionSettings = 0x00;
                // When cyclic scripts are off, the stored values return to the same defaults
                // (script 1, period 10) that the unchecked check box puts into the inputs.
                this.projectSettingCDC.ScriptID = 1;
                this.projectSettingCDC.ExecutionPeriod = 10;

                return true;
            }
        }

        /// <summary>
        /// To validate the script ID while run the project from expansion module with script option.
        /// </summary>
        /// <returns>validation status.</returns>
        private bool ValidateScriptID()
        {
            if (!WNVManager.Default.ScriptListWNV.Keys.Contains(this.projectSettingDialog.ipScriptID.Value))
            {
                this.projectSettingDialog.tabScreenProperties.SelectedTab = this.projectSettingDialog.tabExpansionModule;
                this.projectSettingDialog.ipScriptID.Focus();
                MessageBox.Show(
                    string.Format(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_NOT_EXIST_ERRORMSG_50"), this.projectSettingDialog.ipScriptID.Value),
                    XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false; // Script id is incorrect, so project can't be created
            }

            return true;
        }

        /// <summary>
        /// Description of btnDeviceAddress_Click.
        /// </summary>
        /// <param name="sender">Parameter.</param>
        /// <param name="e">Parameter.</param>
        public void btnDeviceAddress_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForInternal(this.projectSettingDialog.txtDeviceAddress, "WORD_R_RW");
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }      

        /// <summary>
        ///  Show MQTT Setting Window.
        /// </summary>
        /// <param name="sender">Parameter.</param>
        /// <param name="e">Parameter.</param>
        public void btnMQTTSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // The MQTT table is cloned so that edits made in a dialog the user cancels never
                // reach projectSettingCDC. Both values are written back only on OK.
                IMQTTTable tableValue = projectSettingCDC.MQTTTableLocal.Clone();

                Func<bool> LsFunc = new Func<bool>(IsOILinkUsed);

                // The extra argument is an object array holding the OI-link check delegate and the
                // currently selected SNTP time zone item. The MQTT dialog receives it as an
                // untyped object.
                MQTTDialog dlg = new MQTTDialog(tableValue, projectSettingCDC.EnableMQTT, (object)new object[] { 
                    LsFunc,
                    this.sntpTab.cboTimeZone.SelectedItem});

                if (dlg.ShowDialog(this.openNetworkTab) == DialogResult.OK)
                {
                    projectSettingCDC.EnableMQTT = dlg.IsEnableMQTT();
                    projectSettingCDC.MQTTTableLocal = dlg.GetMQTTTable();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Description of chkGoBackToHomepage_CheckedChanged.
        /// </summary>
        /// <param name="sender">Parameter.</param>
        /// <param name="e">Parameter.</param>
        private void chkGoBackToHomepage_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.ControlItemsForGoBackToHomepage();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// Description of ControlItemsForGoBackToHomepage.
        /// </summary>
        private void ControlItemsForGoBackToHomepage()
        {
            this.projectSettingDialog.grpValueDevice.Enabled = this.projectSettingDialog.chkGoBackToHomepage.Checked;
            // Unchecking resets the timer to 1 minute and clears the device address, matching the
            // defaults used elsewhere in this dialog.
            if (!this.projectSettingDialog.chkGoBackToHomepage.Checked)
            {
                this.projectSettingDialog.numMinutes.Value = 1;
                this.projectSettingDialog.txtDeviceAddress.Clear();
            }
        }

        /// <summary>
        /// Description of rbValue_CheckedChanged.
        /// </summary>
        /// <param name="sender">Parameter.</param>
        /// <param name="e">Parameter.</param>
        private void rbValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.ControlItemsByValueOrDevice((int)TimerMode.Value);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// Description of rbDeviceAddress_CheckedChanged.
        /// </summary>
        /// <param name="sender">Parameter.</param>
        /// <param name="e">Parameter.</param>
        private void rbDeviceAddress_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.ControlItemsByValueOrDevice((int)TimerMode.DeviceAddress);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// Description of ControlItemsByValueOrDevice.
        /// </summary>
        /// <param name="mode">Parameter.</param>
        private void ControlItemsByValueOrDevice(int mode)
        {
            if (mode == (int)TimerMode.Value)
            {
                this.projectSettingDialog.numMinutes.Visible = true;
                this.projectSettingDialog.lblMinutes.Visible = true;
                this.projectSettingDialog.txtDeviceAddress.Visible = false;
                this.projectSettingDialog.btnDeviceAddress.Visible = false;
                // Each mode clears the value of the input it hides, so only one of minutes or
                // device address holds data at a time.
                this.projectSettingDialog.txtDeviceAddress.Clear();
            }
            else
            {
                this.projectSettingDialog.numMinutes.Visible = false;
                this.projectSettingDialog.lblMinutes.Visible = false;
                this.projectSettingDialog.txtDeviceAddress.Visible = true;
                this.projectSettingDialog.btnDeviceAddress.Visible = true;
                this.projectSettingDialog.numMinutes.Value = 1;
            }
        }

        private void selectTagFileBtn_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Multiselect = false;
                // The row index comes from the last double-click on the network list. The enum
                // value is 1-based against tempCommunicationDriverCDCList, hence the -1 on the
                // next line.
                WindOINV3.CDC.eExternalDeviceCommunication eExternalDevice = this.GetCmbBxExternalDeviceComm(this.projectSettingDialog.dgvNetworkList.Rows[this.selectedRowOnDoubleClick].Cells["ExternalDeviceCommunication"].Value.ToString());

                string protocol = this.tempCommunicationDriverCDCList[(int)eExternalDevice - 1].Protocol;
                byte pcMakerCode = ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(protocol);
                byte machineCode = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(protocol);
                // Only these two driver code pairs get a file filter. For any other driver the
                // dialog opens without a filter.
                if (pcMakerCode == 0x11 && machineCode == 0x06)
                {
                    dialog.Filter = XMLResourceManager.Default.GetMLString("WNV_L5K_FILES_50");
                }
                else if (pcMakerCode == 0x11 && machineCode == 0x07)
                {
                    dialog.Filter = XMLResourceManager.Default.GetMLString("WNV_CSV_XLSX_FILES_50");
                }

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    tagFileGroup.tagFileNameTxtBx.Text = Path.GetFileName(dialog.FileName);

                    WindOINV3.CDC.ParameterInfo tempInfo = this.projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[this.selectedRowOnDoubleClick];

                    // The previous copy is deleted only when the stored value contains a directory
                    // separator, meaning a full path rather than a bare file name.
                    if (!string.IsNullOrEmpty(tempInfo.ABTagFilePath) && tempInfo.ABTagFilePath.Contains(Path.DirectorySeparatorChar))
                    {
                        File.Delete(tempInfo.ABTagFilePath);
                    }

                    // The row index is used as a prefix on the copied file name, so different rows
                    // that pick files with the same name do not overwrite each other in the
                    // temporary folder.
                    string filePathToCopy = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + this.selectedRowOnDoubleClick.ToString() + tagFileGroup.tagFileNameTxtBx.Text;
                    File.Copy(dialog.FileName, filePathToCopy, true);
                    // Attributes are reset to Normal so that a read-only source does not leave a
                    // read-only copy, which the delete above would later have to remove.
                    File.SetAttributes(filePathToCopy, FileAttributes.Normal);

                    tempInfo.ABTagFilePath = filePathToCopy;
                    tempInfo.ABTagFileName = tagFileGroup.tagFileNameTxtBx.Text;
                    
                    // The parameter info is written back into the array after editing, because
                    // tempInfo may be a copy.
                    this.projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[this.selectedRowOnDoubleClick] = tempInfo;                    
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        private void OpenSelectControllerDialog()
        {
            try
            {
                ABMicro800SelectControllerDlgHandler objController =
                            new ABMicro800SelectControllerDlgHandler(this.newSelectedMicro800ControllerInfoList[this.selectedRowOnDoubleClick]);

                // The selection is stored and the expansion settings are refreshed only when the
                // controller dialog closed with OK.
                if (objController.ABMicro800SelectControllerDlg.DialogResult == DialogResult.OK)
                {
                    this.newSelectedMicro800ControllerInfoList[this.selectedRowOnDoubleClick] = objController.SelectedControllerInfo;
                    this.UpdateExpansionSettings(this.selectedRowOnDoubleClick);
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// On clicking configure button,whole property sheet will be shows up for further setting.
        /// </summary>
        /// <param name="sender">Form control than enables button.</param>
        /// <param name="e">argument inside the method call.</param>
        private void configureButton_Click(object sender, EventArgs e)
        {
            try
            {
                DRAVEVIOConfigureApplicationDlgHandler objconifguretDlg = new DRAVEVIOConfigureApplicationDlgHandler(this.projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[this.selectedRowOnDoubleClick]);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// this Leave (lost focus) event is called when TargetChangeIPPort is entered by user.
        /// </summary>
        /// <param name="sender">Form control than enables text box.</param>
        /// <param name="e">argument inside the method call.</param>
        private void txtTargetChangeIPPort_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.projectSettingDialog.txtTargetChangeIPPort.Text))
            {
                string returnVal = string.Empty;
                // The text is replaced only when validation succeeds and returns a normalized
                // address. Invalid input is left as typed.
                if (NV3HelperFunctions.ValidateDeviceAddressInTCE(this.projectSettingDialog.txtTargetChangeIPPort.Text, "WORD_RW", out returnVal))
                {
                    this.projectSettingDialog.txtTargetChangeIPPort.Text = returnVal;
                }
            }
        }

        /// <summary>
        /// Event Handler for event when user scrolls down or scrolls upwards
        /// </summary>
        /// <param name="sender"> sender object</param>
        /// <param name="e"> argument inside the method call</param>
        private void dgvNetworkList_Scroll(object sender, ScrollEventArgs e)
        {
            // The editing control is hidden during a scroll, and the current cell's value is
            // pushed into it so its text stays in step with the grid. A null cell value leaves
            // the text empty.
            this.control.Visible = false;
            this.control.Text = Convert.ToString(this.projectSettingDialog.dgvNetworkList.CurrentCell.Value);
        }

        /// <summary>
        /// Event Handler for Radio Button Remote Control Checked change event
        /// </summary>
        /// <param name="sender"> sender object</param>
        /// <param name="e"> argument inside the method call</param>
        private void rbRemoteControl_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.objLocalEthernetInterface.RemoteControlAndMonitor = this.projectSettingDialog.rbRemoteControlAndMonitor.Checked;

                // The show-Goto-screen and return-to-homepage options are enabled for both remote
                // modes and disabled and reset in the Disable handler. The page list is rebuilt
                // after each change.
                this.ControlItemsForShowGotoScreen(true);
                this.ControlItemsForRemoteControlAndMonitoring(true);
                this.GetDefaultShowingPageList();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// Event Handler for Radio Button Remote Monitor only checked change event
        /// </summary>
        /// <param name="sender"> sender object</param>
        /// <param name="e"> argument inside the method call</param>
        private void rbEnableRemoteMonitor_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.objLocalEthernetInterface.RemoteMonitorOnly = this.projectSettingDialog.rbRemoteMonitorOnly.Checked;

                this.ControlItemsForShowGotoScreen(true);
                this.ControlItemsForRemoteControlAndMonitoring(true);
                this.GetDefaultShowingPageList();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// Event Handler for Radio Button Disable checked change event
        /// </summary>
        /// <param name="sender"> sender object </param>
        /// <param name="e"> argument inside the method call</param>
        private void rbDisable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.objLocalEthernetInterface.Disable = this.projectSettingDialog.rbDisable.Checked;

                this.ControlItemsForShowGotoScreen(false);
                this.ControlItemsForRemoteControlAndMonitoring(false);
                this.GetDefaultShowingPageList();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// this method is used to set enable diable remote control and monitoring options.
        /// </summary>
        /// <param name="isEnable">To enable or disable control.</param>
        private void ControlItemsForRemoteControlAndMonitoring(bool isEnable)
        {
            this.projectSettingDialog.chkGoBackToHomepage.Enabled = isEnable;
            this.projectSettingDialog.grpValueDevice.Enabled = isEnable;
            if (!isEnable)
            {
                // When disabling, the options are reset to their defaults (unchecked, 1 minute, no
                // address), so turning them back on starts clean.
                this.projectSettingDialog.chkGoBackToHomepage.Checked = false;
                this.projectSettingDialog.numMinutes.Value = 1;
                this.projectSettingDialog.txtDeviceAddress.Clear();
            }

            // This runs after the Enabled assignment above, so the group's Enabled state ends up
            // following the homepage check box, which may override isEnable.
            this.ControlItemsForGoBackToHomepage();
        }

        /// <summary>
        /// this method is used to set enable diable show Goto Screen tool options.
        /// </summary>
        /// <param name="isEnable">To enable or disable control.</param>
        private void ControlItemsForShowGotoScreen(bool isEnable)
        {
            this.projectSettingDialog.chkShowGotoScreenTool.Enabled = isEnable;
            if (!isEnable)
            {
                this.projectSettingDialog.chkShowGotoScreenTool.Checked = false;
            }
        }
        
        /// <summary>
        /// method to enable or disable ftp service setting options.
        /// </summary>
        /// <param name="isEnable">To enable or disable control.</param>
        private void EnableDisableFtpServerControls(bool isEnable)
        {
            this.projectSettingDialog.lblPortNoFtpServer.Enabled = isEnable;
            this.projectSettingDialog.numPortNoForFtpServer.Enabled = isEnable;
            this.projectSettingDialog.lblInactivityTimeout.Enabled = isEnable;
            this.projectSettingDialog.rbValueFtpServer.Enabled = isEnable;
            this.projectSettingDialog.rbDeviceAddressFtpServer.Enabled = isEnable;
            this.projectSettingDialog.chkSpecifyTarget.Enabled = isEnable;
            // The target controls follow the Specify Target check box, not isEnable. When
            // disabling, that box is unchecked below, but these Enabled states are set before that
            // happens.
            this.projectSettingDialog.comSpecifyTarget.Enabled = this.projectSettingDialog.chkSpecifyTarget.Checked == true ? true : false;
            this.projectSettingDialog.lblLocation.Enabled = this.projectSettingDialog.chkSpecifyTarget.Checked == true ? true : false;
            this.projectSettingDialog.txtLocation.Enabled = this.projectSettingDialog.chkSpecifyTarget.Checked == true ? true : false;
            if (!isEnable)
            {
                // Disabling restores the FTP defaults: port 21, no target, empty location, value
                // mode, and a 15-minute timeout.
                this.projectSettingDialog.numPortNoForFtpServer.Value = 21;
                this.projectSettingDialog.chkSpecifyTarget.Checked = false;
                this.projectSettingDialog.comSpecifyTarget.SelectedIndex = 0;
                this.projectSettingDialog.txtLocation.Text = string.Empty;
                this.projectSettingDialog.rbValueFtpServer.Checked = true;
                this.projectSettingDialog.numMinutesFtpServer.Value = 15;
            }

            // This is called last so that the value/device controls reflect the radio state set
            // just above.
            this.EnableDisableByValueOrDeviceForFtpServer(this.projectSettingDialog.rbValueFtpServer.Checked);
        }

        /// <summary>
        /// this method is used to set enable disable options for value or device address in ftp server service setting.
        /// </summary>
        /// <param name="isValueSelected">Returns whether value must me selected.</param>
        private void EnableDisableByValueOrDeviceForFtpServer(bool isValueSelected)
        {
            if (isValueSelected)
            {
                this.projectSettingDialog.txtDeviceAddressFtpServer.Clear();
                this.projectSettingDialog.txtDeviceAddressFtpServer.Enabled = false;
                this.projectSettingDialog.btnDeviceAddressFtpServer.Enabled = false;
                // In value mode, the minutes input is enabled only while the FTP function itself
                // is enabled.
                this.projectSettingDialog.lblMinutesFtpServer.Enabled = this.projectSettingDialog.chkenableFunction.Checked ? true : false;
                this.projectSettingDialog.numMinutesFtpServer.Enabled = this.projectSettingDialog.chkenableFunction.Checked ? true : false;
            }
            else
            {
                this.projectSettingDialog.numMinutesFtpServer.Enabled = false;
                // Device mode resets the minutes to the 15-minute default, because that value no
                // longer applies.
                this.projectSettingDialog.numMinutesFtpServer.Value = 15;
                this.projectSettingDialog.lblMinutesFtpServer.Enabled = false;
                this.projectSettingDialog.txtDeviceAddressFtpServer.Enabled = true;
                this.projectSettingDialog.btnDeviceAddressFtpServer.Enabled = true;
            }
        }

        /// <summary>
        /// Event Handler for checked changed event for chkEnableFunction CheckBox in FTP Server Services.
        /// </summary>
        /// <param name="sender">Send of object.</param>
        /// <param name="e">Arguments of event.</param>
        private void chkenableFunction_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.EnableDisableFtpServerControls(this.projectSettingDialog.chkenableFunction.Checked);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// Event Handler for checked changed event for RadioButton Value in FTP Server Services.
        /// </summary>
        /// <param name="sender">Send of object.</param>
        /// <param name="e">Arguments of event.</param>
        private void rbValueFtpServer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.EnableDisableByValueOrDeviceForFtpServer(true);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// Event Handler for checked changed event for RadioButton DeviceAddress in FTP Server Services.
        /// </summary>
        /// <param name="sender">Send of object.</param>
        /// <param name="e">Arguments of event.</param>
        private void rbDeviceAddressFtpServer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.EnableDisableByValueOrDeviceForFtpServer(false);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// Event Handler for checked changed event for CheckBox Specify Target in FTP Server Services.
        /// </summary>
        /// <param name="sender">Send of object.</param>
        /// <param name="e">Arguments of event.</param>
        private void chkSpecifyTarget_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.EnableDisableForSpecifyTarget();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// Description of btnDeviceAddressFtpServer_Click.
        /// </summary>
        /// <param name="sender">Parameter.</param>
        /// <param name="e">Parameter.</param>
        public void btnDeviceAddressFtpServer_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForInternal(this.projectSettingDialog.txtDeviceAddressFtpServer, "WORD_R_RW");
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// this method is used to regulate the location given in ftp server service.
        /// </summary>
        /// <param name="location">this is the location.</param>
        private void RegulateLocationForFtpServer(ref string location)
        {
            // Backslashes become forward slashes before trimming, so a location typed as
            // "\dir\sub\" is trimmed as "/dir/sub/" and ends up as "dir/sub".
            while (location.Contains('\\'))
            {
                location = location.Replace('\\', '/');
            }

            // Leading slashes and spaces are stripped one character at a time until neither
            // remains. An empty or all-blank location ends as an empty string without error, since
            // StartsWith on an empty string returns false.
            while (location.StartsWith("/") || location.StartsWith(" "))
            {
                location = location.Remove(0, 1);
            }

            // Trailing slashes and spaces are removed in the same way, so "dir/sub/ " becomes
            // "dir/sub".
            while (location.EndsWith("/") || location.EndsWith(" "))
            {
                location = location.Remove(location.Length - 1, 1);
            }

            // Spaces next to a separator are dropped. Each replace removes one space per match,
            // and the loop repeats until none is left, so "a  /b" becomes "a/b" after two passes.
            while (location.Contains(" /"))
            {
                location = location.Replace(" /", "/");
            }

            while (location.Contains("/ "))
            {
                location = location.Replace("/ ", "/");
            }

            // Repeated separators are collapsed last, because the earlier space removal can create
            // new "//" pairs. For example, "a/ /b" becomes "a//b", which then becomes "a/b".
            while (location.Contains("//"))
            {
                location = location.Replace("//", "/");
            }
        }
    }
}
