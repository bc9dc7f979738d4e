/*
 * Handles the sound panel, the communication-error monitoring controls and the validation of
 * communication-driver allocation for the project settings dialog. Init and enable methods read
 * the current OI type, the project settings CDC and the checkbox states, then lay out, enable or
 * reset the controls to match. The validation methods compare the temporary driver list (slots 0
 * to 3) with the protocols chosen on the local COM, USB and Ethernet interfaces and in the 32-row
 * network grid. On a failure they switch to the tab concerned, show an error box and return false,
 * or clear isHostDriverValid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.CommonInterface;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using MultiOIType = WindOINV3.Common.MultiOIType;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        #region Control Event Handler

        /// <summary>
        /// When the current OI type has no sound-file support, the panel is hidden and the method
        /// returns before SetLocationForSoundControls, so the controls below keep their designer
        /// positions. EnableDisableSoundControls runs last because it reads rdbSoundFile.Checked.
        /// If touch sound is unchecked, it also forces the beep radio on, overriding a stored
        /// sound-file choice.
        /// </summary>
        private void InitSoundControls()
        {
            if (!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                projectSettingDialog.pnlSound.Visible = false;
                return;
            }

            SetLocationForSoundControls();

            if (projectSettingCDC.SoundType == SoundType.BeepSound)
                projectSettingDialog.rdbBeepSound.Checked = true;

            else
                projectSettingDialog.rdbSoundFile.Checked = true;

            // SoundID is cast to int for the numeric input; the enable step below may later reset
            // its text to "1".
            projectSettingDialog.ipSoundID.Value = (int)projectSettingCDC.SoundID;

            EnableDisableSoundControls();
        }

        private void SetLocationForSoundControls()
        {
            // Places the panel one pixel below chkTouchSound; for example, a checkbox at Y=100
            // with height 17 puts the panel at Y=118.
            projectSettingDialog.pnlSound.Location = new System.Drawing.Point(projectSettingDialog.pnlSound.Location.X, (projectSettingDialog.chkTouchSound.Location.Y + projectSettingDialog.chkTouchSound.Height + 1));
            
            // Calculate the height by which the controls have to be moved
            int height = projectSettingDialog.pnlSound.Height + 1;

            // Each following control moves down by the panel height plus one; for example, a
            // 60-pixel panel moves every control 61 pixels. The shift is added to each control's
            // current Y, so it adds up on every call.
            projectSettingDialog.chkControlByDevice.Location = new System.Drawing.Point(projectSettingDialog.chkControlByDevice.Location.X, (projectSettingDialog.chkControlByDevice.Location.Y + height));
            projectSettingDialog.txtControlByDevice.Location = new System.Drawing.Point(projectSettingDialog.txtControlByDevice.Location.X, (projectSettingDialog.txtControlByDevice.Location.Y + height));
            projectSettingDialog.btnDevice1.Location = new System.Drawing.Point(projectSettingDialog.btnDevice1.Location.X, (projectSettingDialog.btnDevice1.Location.Y + height));
            projectSettingDialog.chkEnableMaintence.Location = new System.Drawing.Point(projectSettingDialog.chkEnableMaintence.Location.X, (projectSettingDialog.chkEnableMaintence.Location.Y + height));
            projectSettingDialog.chkLargeFont.Location = new System.Drawing.Point(projectSettingDialog.chkLargeFont.Location.X, (projectSettingDialog.chkLargeFont.Location.Y + height));
            projectSettingDialog.chkEnable2PtPush.Location = new System.Drawing.Point(projectSettingDialog.chkEnable2PtPush.Location.X, (projectSettingDialog.chkEnable2PtPush.Location.Y + height));
            projectSettingDialog.chkBatteryLow.Location = new System.Drawing.Point(projectSettingDialog.chkBatteryLow.Location.X, (projectSettingDialog.chkBatteryLow.Location.Y + height));
            projectSettingDialog.chkShowScriptError.Location = new System.Drawing.Point(projectSettingDialog.chkShowScriptError.Location.X, (projectSettingDialog.chkShowScriptError.Location.Y + height));
            projectSettingDialog.lblLanguage.Location = new System.Drawing.Point(projectSettingDialog.lblLanguage.Location.X, (projectSettingDialog.lblLanguage.Location.Y + height));
            projectSettingDialog.cboLanguage.Location = new System.Drawing.Point(projectSettingDialog.cboLanguage.Location.X, (projectSettingDialog.cboLanguage.Location.Y + height));
        }

        /// <summary>
        /// Uses the same guard as InitSoundControls, so nothing is changed while the sound panel is
        /// hidden.
        /// </summary>
        private void EnableDisableSoundControls()
        {
            if (!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
                return;

            if (projectSettingDialog.chkTouchSound.Checked)
            {
                projectSettingDialog.rdbBeepSound.Enabled = true;
                projectSettingDialog.rdbSoundFile.Enabled = true;
            }
            else
            {
                projectSettingDialog.rdbBeepSound.Enabled = false;
                projectSettingDialog.rdbSoundFile.Enabled = false;
                // Forcing beep here makes the sound-file test below false, so an unchecked touch
                // sound always also disables the sound ID controls.
                projectSettingDialog.rdbBeepSound.Checked = true;
            }

            if (projectSettingDialog.rdbSoundFile.Checked)
            {
                projectSettingDialog.lblSoundID.Enabled = true;
                projectSettingDialog.ipSoundID.Enabled = true;
                projectSettingDialog.btnSoundID.Enabled = true;
            }
            else
            {
                projectSettingDialog.lblSoundID.Enabled = false;
                projectSettingDialog.ipSoundID.Enabled = false;
                projectSettingDialog.btnSoundID.Enabled = false;
                // Resets the ID through Text rather than Value, so a disabled sound ID always
                // shows 1.
                projectSettingDialog.ipSoundID.Text = "1";
            }
        }

        private void ShowHideTabForHG2GOIType()
        {
            projectSettingDialog.grpCompatibiltyWithPrevious.Visible = (WindOINV3.CDC.WindOINV4OptionsCDC.Instance.IsPreviousVersionFnsCompatible);
            projectSettingDialog.grpCompatibilityWithHG1B.Visible = WindOINV3.CDC.WindOINV4OptionsCDC.Instance.IsHG1BCompatible;
            // The compatibility tab is shown when at least one of its two groups is visible, and
            // hidden only when both options are off.
            projectSettingDialog.tabCompatibilty.Visible = WindOINV3.CDC.WindOINV4OptionsCDC.Instance.IsPreviousVersionFnsCompatible || WindOINV3.CDC.WindOINV4OptionsCDC.Instance.IsHG1BCompatible;
        }

        /// <summary>
        /// Enables or disables the 1:N error-check controls as a group. Disabling also restores
        /// their default states: error message and auto retry checked, monitoring error unchecked,
        /// batch monitor device cleared.
        /// </summary>
        private void EnableDisable1NErrorCheckControls(bool enable)
        {
            projectSettingDialog.chkDisplayErrorMsg.Enabled = enable;
            projectSettingDialog.chkAutoRetry.Enabled = enable;
            projectSettingDialog.lblBatchMonitoring.Enabled = enable;
            projectSettingDialog.txtBatchMonitorDevice.Enabled = enable;
            projectSettingDialog.btnBatchMonitorDevice.Enabled = enable;
            projectSettingDialog.chkMonitoringError.Enabled = enable;

            if (!enable)
            {
                projectSettingDialog.chkDisplayErrorMsg.Checked = true;
                projectSettingDialog.chkAutoRetry.Checked = true;
                projectSettingDialog.chkMonitoringError.Checked = false;
                projectSettingDialog.txtBatchMonitorDevice.Text = string.Empty;
            }

            // Cascades with the checkbox state after any reset above, so disabling here always
            // disables the monitoring controls too.
            EnableDisableMonitoringCommunicationErrorControls(projectSettingDialog.chkMonitoringError.Checked);
        }

        /// <summary>
        /// Disabling also resets the station count from the driver selected in
        /// lstExternalCommunication. The item's index is used directly into
        /// tempCommunicationDriverCDCList, so the list order must match the driver list.
        /// </summary>
        private void EnableDisableMonitoringCommunicationErrorControls(bool enable)
        {
            projectSettingDialog.lblNoMonitoredStations.Enabled = enable;
            projectSettingDialog.ipNoMonitoredStation.Enabled = enable;
            projectSettingDialog.lblStatusDevice.Enabled = enable;
            projectSettingDialog.txtStatusDevice.Enabled = enable;
            projectSettingDialog.btnStatusDevice.Enabled = enable;

            if (!enable)
            {
                if (projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {
                    // For a 1:N driver the count is the whole slave range, for example MinSlaveNo
                    // 1 and MaxSlaveNo 8 give 8. Other connection types get 1, and with nothing
                    // selected the value is left as it is.
                    if (tempCommunicationDriverCDCList[projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].HostIFDriverCommunicationType == eDriverConnectionType.E_1_N_COMMUNICATION)
                        projectSettingDialog.ipNoMonitoredStation.Value = (tempCommunicationDriverCDCList[projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].MaxSlaveNo - tempCommunicationDriverCDCList[projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].MinSlaveNo) + 1;
                    else
                        projectSettingDialog.ipNoMonitoredStation.Value = 1;
                }

                projectSettingDialog.txtStatusDevice.Text = string.Empty;
                // The range error text is cleared along with the status device, so no stale
                // message stays next to disabled controls.
                projectSettingDialog.lblRangeError.Text = string.Empty;
            }
        }

        /// <summary>
        /// Returns false when ValidateExtDevNameForAllList fails, after switching to the host IF
        /// network tab and showing the invalid-address error. The false is set inside the OK test,
        /// so it depends on the box returning OK.
        /// </summary>
        private bool CheckExtDevNameForAllList()
        {
            bool validation = true;

            if (!ValidateExtDevNameForAllList())
            {
                projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFNetwork;
                if (MessageBox.Show(errMessageInvalidAddress, dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                {
                    validation = false;
                }
            }
            return validation;
        }

        /// <summary>
        /// Works like CheckExtDevNameForAllList but for slave numbers, and also clears the network
        /// grid selection when the error box returns OK.
        /// </summary>
        private bool CheckSlaveNoForAllList()
        {
            bool validation = true;

            if (!ValidateSlaveNoForAllList())
            {
                projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFNetwork;

                if (MessageBox.Show(errMessageInvalidSlaveNo, dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                {
                    projectSettingDialog.dgvNetworkList.ClearSelection();
                    validation = false;
                }
            }
            return validation;
        }

        /// <summary>
        /// Gives no return value: each failure sets isHostDriverValid to false, switches to the
        /// host IF network tab, shows an error and focuses the slave-number device textbox. The
        /// method never sets isHostDriverValid to true, so the caller must set it before calling.
        /// </summary>
        private void CheckSlaveNoDevice()
        {
            if (tempSpecifySlaveNobyDeviceCheck == eCheckState.E_CHECKED)
            {
                // Filled by ValidateDeviceAddress through its out parameter and then passed to
                // GetAddressRange for the range check.
                global::Data.Core.Document document = null;
                string fullAddress = tempSpecifySlaveNobyDeviceAddress;

                // An empty address is rejected before address validation runs, with its own
                // empty-device message.
                if (string.IsNullOrEmpty(fullAddress))
                {
                    isHostDriverValid = false;
                    projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFNetwork;
                    MessageBox.Show(errMessageEmptyDevice, errMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ((System.Windows.Forms.Control)projectSettingDialog.textboxSpcifySlaveNoByDevice).Focus();
                    return;
                }

                // The address must pass validation as a "WORD_R_RW" device type, otherwise the
                // invalid-device error is shown.
                if (!WindOINV4.TagManager.NV3HelperFunctions.ValidateDeviceAddress(fullAddress, "WORD_R_RW", out document, true, true))
                {
                    isHostDriverValid = false;
                    projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFNetwork;
                    MessageBox.Show(errMessageInvlidDevice, errMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ((System.Windows.Forms.Control)projectSettingDialog.textboxSpcifySlaveNoByDevice).Focus();
                    return;
                }
                else
                {
                    // The range check runs only while isHostDriverValid is still true, so an
                    // earlier failure recorded by the caller skips it.
                    if (isHostDriverValid)
                    {
                        // For a host device, the range of 32 addresses starting at the given one
                        // must come back complete; fewer than 32 entries means the range runs past
                        // the end of the device area.
                        if (WindOINV4.TagManager.NV3HelperFunctions.CheckForHostDevice(fullAddress) && TCE.TCEManager.Instance.GetAddressRange(document, fullAddress, 32).Count < 32)
                        {
                            isHostDriverValid = false;
                            projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFNetwork;
                            MessageBox.Show(errMessageOutOfRange, errMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ((System.Windows.Forms.Control)projectSettingDialog.textboxSpcifySlaveNoByDevice).Focus();
                            return;
                        }
                    }
                }
            }
            else
            {
                // When the option is unchecked the stored address is cleared, so an old address is
                // not kept with the setting off.
                tempSpecifySlaveNobyDeviceAddress = string.Empty;
            }
        }

        /// <summary>
        /// Scans the driver slots in order and returns the external-device-communication protocol
        /// of the first slot that has a driver set but is not used by any local interface. Returns
        /// E_PROTOCOL_NA when no such slot is found.
        /// </summary>
        private eSelectableProtocol ValidateAllCommunicationDriversForAllocate()
        {
            string notUseProtocol = ConfigurationDataBase.Default.OItypeData.GetNotUseProtocol();
            eSelectableProtocol errorCommunicationDriver = eSelectableProtocol.E_PROTOCOL_NA;
            eSelectableProtocol newCommunicationDriver = eSelectableProtocol.E_PROTOCOL_NA;
            
            for (int index = 0; index < tempCommunicationDriverCDCList.Count; index++)
            {
                // Slots whose protocol equals the OI type's not-use string have no driver and are
                // not checked.
                if (tempCommunicationDriverCDCList[index].Protocol != notUseProtocol)
                {
                    // Reset on each pass so a slot index above 3, which matches no case below,
                    // stays E_PROTOCOL_NA instead of keeping the previous slot's value.
                    newCommunicationDriver = eSelectableProtocol.E_PROTOCOL_NA;
                    
                    switch (index)
                    {
                        case 0:
                            newCommunicationDriver = eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1;
                            break;
                        case 1:
                            newCommunicationDriver = eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2;
                            break;
                        case 2:
                            newCommunicationDriver = eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3;
                            break;
                        case 3:
                            newCommunicationDriver = eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4;
                            break;
                    }

                    // Slot 1 is exempt from the check when any of COM1 to COM3 is set to
                    // pass-through.
                    if (newCommunicationDriver == eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1 && (objLocalInterfaceCOM1.Protocol == eSelectableProtocol.PASS_THROUGH || objLocalInterfaceCOM2.Protocol == eSelectableProtocol.PASS_THROUGH || objLocalInterfaceCOM3.Protocol == eSelectableProtocol.PASS_THROUGH))
                        continue;
                   
                    // When the OI type has a control device enabled, slot 4 is exempt from the
                    // check.
                    if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() == true)
                    {
                        if (newCommunicationDriver == eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4)
                        {
                            continue;
                        }
                    }

                    // Checks COM1 to COM3, USB, USB1 and Ethernet entries 0 to 6, so
                    // objLocalEthernetProtocolInterface must hold at least seven entries.
                    if (objLocalInterfaceCOM1.Protocol != newCommunicationDriver && objLocalInterfaceCOM2.Protocol != newCommunicationDriver && objLocalInterfaceCOM3.Protocol != newCommunicationDriver && objLocalInterfaceUSB.Protocol != newCommunicationDriver && objLocalInterfaceUSB1.Protocol != newCommunicationDriver
                        && objLocalEthernetProtocolInterface[0].Protocol != newCommunicationDriver && objLocalEthernetProtocolInterface[1].Protocol != newCommunicationDriver
                        && objLocalEthernetProtocolInterface[2].Protocol != newCommunicationDriver && objLocalEthernetProtocolInterface[3].Protocol != newCommunicationDriver && objLocalEthernetProtocolInterface[4].Protocol != newCommunicationDriver
                        && objLocalEthernetProtocolInterface[5].Protocol != newCommunicationDriver && objLocalEthernetProtocolInterface[6].Protocol != newCommunicationDriver)
                    {
                        errorCommunicationDriver = newCommunicationDriver;
                        break;
                    }
                }
            }

            return errorCommunicationDriver;
        }

        /// <summary>
        /// Maps EXT_COM1, EXT_COM2, EXT_COM3 and EXT_USB to driver slots 0 to 3. Any other value,
        /// such as DISABLED, leaves the index at -1 and returns false. A slot counts as allocated
        /// when its protocol differs from the not-use string.
        /// </summary>
        private bool IsAllocatedCommunicationDriver(eExternalDeviceCommunication externalDeviceCommunication)
        {
            bool isAllocated = false;
            int cddIndex = -1;
            string notUseProtocol = ConfigurationDataBase.Default.OItypeData.GetNotUseProtocol();

            switch (externalDeviceCommunication)
            {
                case eExternalDeviceCommunication.EXT_COM1:
                    cddIndex = 0;
                    break;
                case eExternalDeviceCommunication.EXT_COM2:
                    cddIndex = 1;
                    break;
                case eExternalDeviceCommunication.EXT_COM3:
                    cddIndex = 2;
                    break;
                case eExternalDeviceCommunication.EXT_USB:
                    cddIndex = 3;
                    break;
            }

            if (cddIndex >= 0)
            {
                if (tempCommunicationDriverCDCList[cddIndex].Protocol != notUseProtocol)
                    isAllocated = true;
            }
            return isAllocated;
        }

        /// <summary>
        /// Same test keyed by protocol: external device communication 1 to 4 map to slots 0 to 3,
        /// and any other protocol returns false.
        /// </summary>
        private bool IsAllocatedCommunicationDriver(eSelectableProtocol selectableProtocol)
        {
            bool isAllocated = false;
            int cddIndex = -1;
            string notUseProtocol = ConfigurationDataBase.Default.OItypeData.GetNotUseProtocol();

            switch (selectableProtocol)
            {
                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1:
                    cddIndex = 0;
                    break;
                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2:
                    cddIndex = 1;
                    break;
                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3:
                    cddIndex = 2;
                    break;
                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4:
                    cddIndex = 3;
                    break;
            }

            if (cddIndex >= 0)
            {
                if (tempCommunicationDriverCDCList[cddIndex].Protocol != notUseProtocol)
                    isAllocated = true;
            }
            return isAllocated;
        }

        private bool IsExternalDeviceCommunication(Interface localInterface)
        {
            bool isExternalDeviceComm = false;

            // True only for the four external-device-communication protocols, which are the ones
            // that need a driver slot.
            if (localInterface.Protocol == eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1 || localInterface.Protocol == eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2 || localInterface.Protocol == eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3 || localInterface.Protocol == eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4)
                isExternalDeviceComm = true;

            return isExternalDeviceComm;
        }

        /// <summary>
        /// Fails only when the interface uses an external-device-communication protocol whose slot
        /// has no driver. The ref string receives that protocol's display name on failure and is
        /// left unchanged on success.
        /// </summary>
        private bool CheckProtocol(Interface localInterface, ref string externalDeviceCommunication)
        {
            bool validation = true;

            if (IsExternalDeviceCommunication(localInterface) == true && IsAllocatedCommunicationDriver(localInterface.Protocol) == false)
            {
                validation = false;
                externalDeviceCommunication = Helper.GetProtocolString(localInterface.Protocol);
            }
            return validation;
        }

        private bool ValidateCommunicationDriverInterface(ref string externalDeviceCommunication)
        {
            bool validation = true;

            // The || chain stops at the first failing interface, so the ref string names the first
            // failure in the order COM1, COM2, COM3, then Ethernet 0 to 6.
            if (!CheckProtocol(objLocalInterfaceCOM1, ref externalDeviceCommunication) || !CheckProtocol(objLocalInterfaceCOM2, ref externalDeviceCommunication) || !CheckProtocol(objLocalInterfaceCOM3, ref externalDeviceCommunication) || !CheckProtocol(objLocalEthernetProtocolInterface[0], ref externalDeviceCommunication) || !CheckProtocol(objLocalEthernetProtocolInterface[1], ref externalDeviceCommunication) || !CheckProtocol(objLocalEthernetProtocolInterface[2], ref externalDeviceCommunication) || !CheckProtocol(objLocalEthernetProtocolInterface[3], ref externalDeviceCommunication) || !CheckProtocol(objLocalEthernetProtocolInterface[4], ref externalDeviceCommunication) || !CheckProtocol(objLocalEthernetProtocolInterface[5], ref externalDeviceCommunication) || !CheckProtocol(objLocalEthernetProtocolInterface[6], ref externalDeviceCommunication))
                validation = false;

            return validation;
        }

        
        /// <summary>
        /// Walks a fixed 32 rows of dgvNetworkList, so the grid must have at least 32 rows. A null
        /// ExternalDeviceCommunication cell value would throw on ToString.
        /// </summary>
        private bool ValidateCommunicationDriverNetwork(ref string externalDeviceCommunication)
        {
            bool validation = true;

            for (int index = 0; index < 32; index++)
            {
                eExternalDeviceCommunication tempExternalDeviceCommunication = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[index].Cells["ExternalDeviceCommunication"].Value.ToString());
                      
                // Rows set to DISABLED need no driver. Any other selection must point to an
                // allocated slot, and the first row that does not stops the loop and supplies the
                // name for the message.
                if (tempExternalDeviceCommunication != eExternalDeviceCommunication.DISABLED)
                {
                    if (IsAllocatedCommunicationDriver(tempExternalDeviceCommunication) == false)
                    {
                        validation = false;
                        externalDeviceCommunication = Helper.GetStringForExternalDeviceCommunication(tempExternalDeviceCommunication);
                        break;
                    }
                }
            }
            return validation;
        }

        /// <summary>
        /// Runs the interface check first and the network check only if the interface check passes,
        /// so at most one error box appears. Both failures use the same message with the
        /// unallocated name in its format placeholder. They differ only in the tab selected and the
        /// control focused.
        /// </summary>
        private bool ValidateCommunicationDriverInterfaceOrNetwork()
        {
            bool validation = true;
            string externalDeviceCommunication = string.Empty;

            if (!ValidateCommunicationDriverInterface(ref externalDeviceCommunication))
            {
                projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabCommInterface;
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_COMMUNICATION_DRIVER_NOTALLOCATED_ERROR_MESSAGE"), externalDeviceCommunication),
                  XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                projectSettingDialog.lstInterfaceCofigList.Focus();
                validation = false;
            }
            else if (!ValidateCommunicationDriverNetwork(ref externalDeviceCommunication))
            {
                projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFNetwork;
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_COMMUNICATION_DRIVER_NOTALLOCATED_ERROR_MESSAGE"), externalDeviceCommunication),
                  XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                projectSettingDialog.dgvNetworkList.Focus();
                validation = false;
            }
            return validation;
        }
        #endregion
    }
}
