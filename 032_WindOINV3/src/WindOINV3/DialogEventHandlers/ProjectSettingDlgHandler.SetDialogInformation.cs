/*
 * Copies the project-setting dialog's controls into projectSettingCDC and checks the host
 * interface communication driver rows before the settings are accepted. SetDialogInformation turns
 * each check box, radio button, combo box and numeric input into the matching CDC enum or number,
 * and registers a device symbol through WNVManager before it stores any device address. SetFlag
 * runs its checks in a fixed order: empty numeric inputs, connect-status devices, batch monitor
 * and top devices, protocol-group combinations and pass-through count, then the serial interface
 * against the manufacturer. The first failure sets isHostDriverValid to false, shows the host IF
 * driver tab, selects the offending row through SetFocusToListView, focuses the control involved
 * and returns. The group counters, isHostDriverValid and tempCommunicationDriverCDCList are fields
 * shared with the rest of the class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindOINV3.DialogManager;
using WindOINV3.DeviceCommunication;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Drawing;
using WindOINV3.FontManager;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.CDC;
using WindOINV3.Common.MultiOIType;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.ConfigurationManager;
using WindOINV3.ProjectDB;
using WindOINV4.TagManager;
using WindOINV4.CommonDialog;
using WindOINV3.Data;
using WindOINV4.WNVHelp;
using WindOINV4.NV4Converter;
using WindOINV4.WebPageEditor;
using WindOINV3.Global;
using WindOINV4.MonitorManager;


namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        /// <summary>
        /// Sets the dialog information. 
        /// </summary>
        private void SetDialogInformation()
        {
            // Numeric inputs are narrowed to short by an explicit cast. No range check happens
            // here, so the input controls' own limits must keep the values inside the short range.
            projectSettingCDC.DefaultScreen = (short)projectSettingDialog.ipDefaultScreen.Value;
            projectSettingCDC.AutoBackLightOffTime = (short)projectSettingDialog.ipTime.Value;
            projectSettingCDC.HalveBackLightTime = (short)projectSettingDialog.ipTime2.Value;

            // The two radio checks are independent. If neither is checked, ScreenNoForm keeps its
            // earlier value. If both were checked, BIN would win because its check runs second.
            if (projectSettingDialog.rdoBCD.Checked)
            {
                projectSettingCDC.ScreenNoForm = eScreenNoForm.E_BCD;
            }

            if (projectSettingDialog.rdoBIN.Checked)
            {
                projectSettingCDC.ScreenNoForm = eScreenNoForm.E_BIN;
            }

            projectSettingCDC.StartTime = (short)projectSettingDialog.ipStartTime.Value;

            // Each check box maps to eCheckState: checked gives E_CHECKED and unchecked gives
            // E_UNCHECKED. The same pattern repeats for the flags below.
            if (projectSettingDialog.chkAutoOFF.Checked)
            {
                projectSettingCDC.AutoBackLightOff = eCheckState.E_CHECKED;
            }
            else
            {
                projectSettingCDC.AutoBackLightOff = eCheckState.E_UNCHECKED;
            }

            if (projectSettingDialog.chkLightOnScrChange.Checked)
            {
                projectSettingCDC.LightOnWithScreenChanging = eCheckState.E_CHECKED;
            }
            else
            {
                projectSettingCDC.LightOnWithScreenChanging = eCheckState.E_UNCHECKED;
            }

            if (projectSettingDialog.chkTouchSound.Checked)
            {
                projectSettingCDC.TouchSound = eCheckState.E_CHECKED;
            }
            else
            {
                projectSettingCDC.TouchSound = eCheckState.E_UNCHECKED;
            }

            // Sound type and sound ID are written only when the current OI type supports sound
            // files. Otherwise the CDC keeps whatever values it already had.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                if (projectSettingDialog.rdbBeepSound.Checked)
                {
                    // The beep radio selects the internal melody. Any other state, including
                    // neither radio checked, selects the sound file.
                    projectSettingCDC.SoundType = SoundType.Internal_Melody;
                }
                else
                {
                    projectSettingCDC.SoundType = SoundType.SoundFile;
                }
                projectSettingCDC.SoundID = (short)projectSettingDialog.ipSoundID.Value; 
            }

            // When the touch sound is controlled by a device, the typed address is registered as a
            // symbol first and then stored in CDC address form. The same order is used for every
            // device text box in this method.
            if (projectSettingDialog.chkControlByDevice.Checked)
            {
                projectSettingCDC.TouchSoundControlByDevice = eCheckState.E_CHECKED;
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(projectSettingDialog.txtControlByDevice.Text);
                projectSettingCDC.TouchSoundControlDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(projectSettingDialog.txtControlByDevice.Text);
            }
            else
            {
                projectSettingCDC.TouchSoundControlByDevice = eCheckState.E_UNCHECKED;
                // Unchecked clears the stored name through the lowercase member, not the property
                // the checked branch uses.
                projectSettingCDC.touchSoundControlDeviceName = string.Empty;
            }

            if (projectSettingDialog.chkTouchSoundForMech.Checked)
            {
                projectSettingCDC.TouchSoundForMechSwitchofHG2S = eCheckState.E_CHECKED;
            }
            else
            {
                projectSettingCDC.TouchSoundForMechSwitchofHG2S = eCheckState.E_UNCHECKED;
            }

            if (projectSettingDialog.chkEnableMaintence.Checked)
            {
                projectSettingCDC.EnableMaintenance = eCheckState.E_CHECKED;
            }
            else
            {
                projectSettingCDC.EnableMaintenance = eCheckState.E_UNCHECKED;
            }

            if (projectSettingDialog.chkLargeFont.Checked)
            {
                projectSettingCDC.UseLargeFont = eCheckState.E_CHECKED;
            }
            else
            {
                projectSettingCDC.UseLargeFont = eCheckState.E_UNCHECKED;
            }

            if (projectSettingDialog.chkEnable2PtPush.Checked)
            {
                projectSettingCDC.EnableTwoPtPush = eCheckState.E_CHECKED;
            }
            else
            {
                projectSettingCDC.EnableTwoPtPush = eCheckState.E_UNCHECKED;
            }

            if (projectSettingDialog.chkBatteryLow.Checked)
            {
                projectSettingCDC.BatteryWarning = eCheckState.E_CHECKED;
            }
            else
            {
                projectSettingCDC.BatteryWarning = eCheckState.E_UNCHECKED;
            }

            // Index 0 selects English. Every other index, including -1 when nothing is selected,
            // selects Japanese.
            if (projectSettingDialog.cboLanguage.SelectedIndex == 0)
            {
                projectSettingCDC.SystemLanguageAndDateFormat = eSystemLanguageAndDateFormat.English;
            }
            else
            {
                projectSettingCDC.SystemLanguageAndDateFormat = eSystemLanguageAndDateFormat.Japanese;
            }

            if (projectSettingDialog.chkStartFrmZero.Checked)
            {
                projectSettingCDC.StartZeroEntryMode = eCheckState.E_CHECKED;
            }
            else
            {
                projectSettingCDC.StartZeroEntryMode = eCheckState.E_UNCHECKED;
            }

            // Index 0 means storage from the upper byte. Any other index means the lower byte.
            if (projectSettingDialog.cboStorageForString.SelectedIndex == 0)
            {
                projectSettingCDC.StorageMethodOfStringData = eStorageMethodOfStringData.E_STORAGE_METHOD_OF_STRING_DATA_FROM_UPPER_BYTE;
            }
            else
            {
                projectSettingCDC.StorageMethodOfStringData = eStorageMethodOfStringData.E_STORAGE_METHOD_OF_STRING_DATA_FROM_LOWER_BYTE;
            }

            // The numeric storage method is matched by its localized display text, not by index.
            // If the combo text matches none of the three resource strings,
            // StorageMethodOfNumericData is left unchanged.
            if (projectSettingDialog.cboStorageForNumber.Text == XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERWORD_50"))
            {
                projectSettingCDC.StorageMethodOfNumericData = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_UPPER_WORD;
            }
            else if (projectSettingDialog.cboStorageForNumber.Text == XMLResourceManager.Default.GetMLString("WNV_FROM_LOWERWORD_50"))
            {
                projectSettingCDC.StorageMethodOfNumericData = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_LOWER_WORD;
            }
            else if (projectSettingDialog.cboStorageForNumber.Text == XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERWORD_EXCLUDES_50"))
            {
                projectSettingCDC.StorageMethodOfNumericData = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FORM_UPPER_WORD_EXCLUDES;
            }

            // Glove mode is written only for OI types that report glove-mode support, so
            // unsupported types keep their stored value.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsEnableGloveModeSupport())
            {
                if (projectSettingDialog.chkEnableGloveMode.Checked)
                {
                    projectSettingCDC.EnableGloveMode = eCheckState.E_CHECKED;
                }
                else
                {
                    projectSettingCDC.EnableGloveMode = eCheckState.E_UNCHECKED;
                }
            }

            // The system-area device follows the touch-sound device pattern: register the symbol,
            // convert and store when checked, clear the lowercase member when unchecked.
            if (projectSettingDialog.chkUseSystemArea.Checked)
            {
                projectSettingCDC.UseSystemArea = eCheckState.E_CHECKED;
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(projectSettingDialog.txtUseSysAreaDevice.Text);
                projectSettingCDC.SystemAreaDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(projectSettingDialog.txtUseSysAreaDevice.Text);
            }
            else
            {
                projectSettingCDC.UseSystemArea = eCheckState.E_UNCHECKED;
                projectSettingCDC.systemAreaDevice = string.Empty;
            }

            if (projectSettingDialog.chkUseSysArea3_4.Checked)
            {
                projectSettingCDC.UseSystemArea3_4 = eCheckState.E_CHECKED;
            }
            else
            {
                projectSettingCDC.UseSystemArea3_4 = eCheckState.E_UNCHECKED;
            }

            if (projectSettingDialog.chkClearKeypadBit.Checked)
            {
                projectSettingCDC.ClearKpdBitInSysAreaAutomatically = eCheckState.E_CHECKED;
            }
            else
            {
                projectSettingCDC.ClearKpdBitInSysAreaAutomatically = eCheckState.E_UNCHECKED;
            }

            // rdo1_0 selects sixzerosec. Every other radio state falls to twozerosec.
            if (projectSettingDialog.rdo1_0.Checked)
            {
                projectSettingCDC.BlinkingCycle = eBlinkingCycle.sixzerosec;
            }
            else
            {
                projectSettingCDC.BlinkingCycle = eBlinkingCycle.twozerosec;
            }

            // This device branch clears WatchDevice through the property when unchecked, unlike
            // the other device branches that clear a lowercase member.
            if (projectSettingDialog.chkWriteValueFixPeriod.Checked)
            {
                projectSettingCDC.WriteValueFixPeriod = eCheckState.E_CHECKED;
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(projectSettingDialog.txtFixPeriodDevice.Text); 
                projectSettingCDC.WatchDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(projectSettingDialog.txtFixPeriodDevice.Text);
            }
            else
            {
                projectSettingCDC.WriteValueFixPeriod = eCheckState.E_UNCHECKED;
                projectSettingCDC.WatchDevice = string.Empty;
            }

            // The fixed-period time is stored even when fixed-period writing is off. It is cast to
            // ushort, not short like the other times.
            projectSettingCDC.WriteValueFixPeriodTime = (ushort)projectSettingDialog.ipTime3.Value;

            if (projectSettingDialog.chkUseDeviceCache.Checked)
            {
                projectSettingCDC.UseDeviceCache = eCheckState.E_CHECKED;
            }
            else
            {
                projectSettingCDC.UseDeviceCache = eCheckState.E_UNCHECKED;
            }
            if (projectSettingDialog.chkStartPartSync.Checked)
            {
                projectSettingCDC.StartPartWithSynchromous = eCheckState.E_CHECKED;
            }
            else
            {
                projectSettingCDC.StartPartWithSynchromous = eCheckState.E_UNCHECKED;
            }

            // Same check-box-to-eCheckState mapping as above, written as a conditional expression.
            projectSettingCDC.EnableScriptErrorCheck = projectSettingDialog.chkShowScriptError.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            if (projectSettingDialog.chkDisableSwitch.Checked)
            {
                projectSettingCDC.DisableDevice = eCheckState.E_CHECKED;
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(projectSettingDialog.txtDisableDevice.Text);
                projectSettingCDC.DisableDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(projectSettingDialog.txtDisableDevice.Text);
            }
            else
            {
                projectSettingCDC.DisableDevice = eCheckState.E_UNCHECKED;
                projectSettingCDC.disableDeviceName = string.Empty;
            }
            // The execution period is copied without a cast, and only for OI types where this
            // function is enabled.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsExecPeriodOfCtrlFuncEnable())
            {
                projectSettingCDC.ExecutionPeriod = projectSettingDialog.ipExecPeriodCntrlFn.Value;
            }
        }

        /// <summary>
        /// The helper receives the screen size, the bitmap size and a flag that is true only for
        /// the RIGHT_WIN installation type. The X and Y it returns are kept in logoPicturePosX and
        /// logoPicturePosY.
        /// </summary>
        private void CalculateStartLogoPosition(Size screenSize, Bitmap bmpSrc)
        {
            Tuple<int, int> startLogoPositionXY = Helper.CalculateLogoPositionXY(screenSize, bmpSrc.Size, projectSettingCDC.InstallationType == eInstallationType.RIGHT_WIN);
            logoPicturePosX = startLogoPositionXY.Item1;
            logoPicturePosY = startLogoPositionXY.Item2;
        }
        
        /// <summary>
        /// Sets the flag.
        /// </summary>
        public void SetFlag()
        {
            // The basic inputs are checked in order: transmission wait, timeout, retry cycles,
            // then the three parameters. Only the first empty one is reported and focused.
            if (projectSettingDialog.ipTransmissionWait.Text == string.Empty)
            {
                isHostDriverValid = false;              
                projectSettingDialog.ipTransmissionWait.Focus();
                return;
            }
            if (projectSettingDialog.ipTimeOut.Text == string.Empty)
            {
                isHostDriverValid = false;
                // isTimeOut is cleared only when the timeout field is the one that is empty.
                isTimeOut = false; 
                projectSettingDialog.ipTimeOut.Focus();
                return;
            }
            if (projectSettingDialog.ipRetryCycles.Text == string.Empty)
            {
                isHostDriverValid = false;
                projectSettingDialog.ipRetryCycles.Focus();
                return;
            }
            if (projectSettingDialog.ndParameter1.Text == string.Empty)
            {
                // isHexaDecimal is cleared only when the empty parameter uses radix 16. parameters
                // must hold at least three entries for these indexes.
                if (parameters[0].Radix == 16)
                    isHexaDecimal = false;
                isHostDriverValid = false;
                projectSettingDialog.ndParameter1.Focus();
                return;
            }
            if (projectSettingDialog.ndParameter2.Text == string.Empty)
            {
                if (parameters[1].Radix == 16)
                    isHexaDecimal = false;
                isHostDriverValid = false;
                projectSettingDialog.ndParameter2.Focus();
                return;
            }
            if (projectSettingDialog.ndParameter3.Text == string.Empty)
            {
                if (parameters[2].Radix == 16)
                    isHexaDecimal = false;
                isHostDriverValid = false;
                projectSettingDialog.ndParameter3.Focus();
                return;
            }

            // First pass over the driver rows. Every row with connect-status monitoring must name
            // a WORD_RW device with room for 10 + 4 × max connections words. For example, 8
            // connections need 42 words.
            for (int i = 0; i < tempCommunicationDriverCDCList.Count; i++)
            {
                if (tempCommunicationDriverCDCList[i].MonitorConnectStatusCheck == eCheckState.E_CHECKED)
                {
                    string connectStatusDevice = string.Empty;
                    int maximumConnection = tempCommunicationDriverCDCList[i].NumberOfMaxConnections;
                    connectStatusDevice = tempCommunicationDriverCDCList[i].MonitorConnectStatusDevice;
                    // Any earlier value of isHostDriverValid is overwritten. A failure returns at
                    // once, and on success the final line of SetFlag replaces this result anyway.
                    isHostDriverValid = WNVManager.Default.CheckDeviceEmptyOrInvalidOrOutofRange(connectStatusDevice, "WORD_RW", (10 + ((maximumConnection) * 4)), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), errMessageEmptyDevice, errMessageInvlidDevice, errMessageOutOfRange, true, true);
                    if (!isHostDriverValid)
                    {
                        projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFDriver;
                        this.SetFocusToListView(i);
                        projectSettingDialog.txtMonitorConnectionStatus.Focus();
                        return;
                    }
                }
            }
            // These counters are fields that persist between calls, so they are reset before the
            // second pass reads them.
            group1Used = group2Used = group3Used = 0;
            passTroughChecked = 0;
            maxExternalCommunication = 0;
            indexofrowForCondition = 0;
            indexofCondition = 0;
            for (int i = 0; i < tempCommunicationDriverCDCList.Count; i++)
            {
                // Device checks apply only to rows with continuous communication whose protocol
                // differs from the OI type's default manufacturer.
                if ((eCheckState.E_CHECKED == tempCommunicationDriverCDCList[i].ContinueCommunicationCheck) && (tempCommunicationDriverCDCList[i].Protocol != ConfigurationDataBase.Default.OItypeData.QueryDefaultManufacturer()))
                {
                    // A throwaway TextBox carries the converted display address and borrows the
                    // batch monitor box's Name, so the validator can be passed a TextBox in place
                    // of that dialog control.
                    TextBox tempMonitorAllDevice = new TextBox();
                    tempMonitorAllDevice.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(tempCommunicationDriverCDCList[i].MonitorAllDevice, true);
                    tempMonitorAllDevice.Name = projectSettingDialog.txtBatchMonitorDevice.Name;
                    if (!this.ValidateHostDeviceForProjectSetting(tempMonitorAllDevice, 2, "WORD_RW"))
                    {
                        projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFDriver;
                        isHostDriverValid = false;
                        this.SetFocusToListView(i);
                        projectSettingDialog.txtBatchMonitorDevice.Focus();
                        return;
                    }
                    // Once validation passes, the address is written back to the row in CDC form,
                    // taken from the validated text.
                    tempCommunicationDriverCDCList[i].MonitorAllDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(tempMonitorAllDevice.Text);

                    if (tempCommunicationDriverCDCList[i].MonitorEachStationCheck == eCheckState.E_CHECKED)
                    {
                        // The same temporary box is reused for the top device, now under the
                        // status device box's Name.
                        tempMonitorAllDevice.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(tempCommunicationDriverCDCList[i].TopDevice, true);
                        tempMonitorAllDevice.Name = projectSettingDialog.txtStatusDevice.Name;
                        if (!this.ValidateHostDeviceForProjectSetting(tempMonitorAllDevice, 2, "WORD_RW"))
                        {
                            projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFDriver;
                            isHostDriverValid = false;
                            this.SetFocusToListView(i);
                            projectSettingDialog.txtStatusDevice.Focus();
                            return;
                        }
                        List<string> MonitorTriggerdeviceAddressList = new List<string>();
                        int numberOfOccupiedDevices = tempCommunicationDriverCDCList[i].OccupiedDevices;
                        // The trigger address list has one entry per occupied device, starting at
                        // the top device. When the last two entries are equal, the range is
                        // treated as out of bounds. For example, with 3 occupied devices, entries
                        // 1 and 2 are compared.
                        MonitorTriggerdeviceAddressList = NV3HelperFunctions.GetTriggerDeviceAddress(NV3HelperFunctions.GetDeviceAddressForCDCValues(tempMonitorAllDevice.Text), numberOfOccupiedDevices, 0);
                        if (numberOfOccupiedDevices > 1)
                        {
                            if (MonitorTriggerdeviceAddressList[numberOfOccupiedDevices - 2].Equals(MonitorTriggerdeviceAddressList[numberOfOccupiedDevices - 1]))
                            {
                                // OK accepts the top device despite the warning. Cancel marks the
                                // driver invalid and returns focus to the status device box.
                                if (DialogResult.OK == MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_COMMUNICATION_DRIVER_OUT_OF_RANGE_50"), projectSettingDialog.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                                {
                                    tempCommunicationDriverCDCList[i].TopDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(tempMonitorAllDevice.Text);
                                }
                                else
                                {
                                    projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFDriver;
                                    isHostDriverValid = false;
                                    this.SetFocusToListView(i);
                                    projectSettingDialog.txtStatusDevice.Focus(); ;
                                    return;
                                }
                            }
                            else
                            {
                                tempCommunicationDriverCDCList[i].TopDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(tempMonitorAllDevice.Text);
                            }
                        }
                        else
                        {
                            // With one occupied device or none there is no range to check, so the
                            // top device is stored directly.
                            tempCommunicationDriverCDCList[i].TopDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(tempMonitorAllDevice.Text);
                        }
                    }
                }
                // A group count above 1 means a second row of that group was seen. The row index
                // is recorded and the count is reset to 1, so each later row from the same group
                // records its index again.
                this.IsProtocolFromGroup1Selected(i);
                if (group1Used > 1)
                {
                    indexofrowForCondition = i;
                    group1Used = 1;
                }
                this.IsProtocolFromGroup2Selected(i);
                if (group2Used > 1)
                {
                    indexofrowForCondition = i;
                    group2Used = 1;
                }
                this.IsProtocolFromGroup3Selected(i);
                if (group3Used > 1)
                {
                    indexofrowForCondition = i;
                    group3Used = 1;
                }
                // Pass-through rows are counted, and indexofCondition keeps the last checked row
                // for the error message.
                if (tempCommunicationDriverCDCList[i].EnablePassThroughCheck == PassThroughCheckBoxState.Checked)
                {
                    passTroughChecked++;
                    indexofCondition = i;
                }
                // maxExternalCommunication ends as the highest row index whose manufacturer
                // differs from the default.
                if (GetManufacturerFromProtocol(i) != ConfigurationDataBase.Default.OItypeData.QueryDefaultManufacturer())
                {
                    maxExternalCommunication = i;
                }
            }
            // The combination error points at the last conflicting row recorded, then focuses the
            // protocol combo box.
            if (indexofrowForCondition > 0)
            {
                this.ShowCommunicationDriverError(XMLResourceManager.Default.GetMLString("WNV_COMMUNICATION_DRIVER_COMBINATION_ERROR_50"), indexofrowForCondition);
                projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFDriver;
                projectSettingDialog.comboProtocol.Focus();
                return;
            }
            // Only one row may enable pass-through. With two or more, the error points at the last
            // such row.
            if (passTroughChecked > 1)
            {
                this.ShowCommunicationDriverError(XMLResourceManager.Default.GetMLString("WNV_COMMUNICATION_DRIVER_PASSTHROUGH_ERROR_50"), indexofCondition);
                projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFDriver;
                projectSettingDialog.chkEnablePassThrough.Focus();
                return;
            }
            // The final result comes from the interface and manufacturer check once every earlier
            // check has passed.
            isHostDriverValid = ErrorCheckForInvalidInterfaceAndManufacture();
        }

        /// <summary>
        /// Returns false when COM1 uses OI link master or slave and COM2 or COM3 also uses either
        /// of them. For example, COM1 master with COM3 slave gives false. COM2 and COM3 alone never
        /// cause false, because excOIFlag depends only on COM1.
        /// </summary>
        private bool ErrorCheckForOILinkMasterSlaveSelectedTogether()
        {
            bool errorFlag = true;
            bool excOIFlag = false;

            if ((eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER == this.objLocalInterfaceCOM1.Protocol) || (eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE == this.objLocalInterfaceCOM1.Protocol))
            {
                excOIFlag = true;
            }

            if (excOIFlag)
            {
                if ((eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER == this.objLocalInterfaceCOM2.Protocol) || (eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE == this.objLocalInterfaceCOM2.Protocol))
                {
                    errorFlag = false;
                }
            }

            if (excOIFlag)
            {
                if ((eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER == this.objLocalInterfaceCOM3.Protocol) || (eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE == this.objLocalInterfaceCOM3.Protocol))
                {
                    errorFlag = false;
                }
            }

            return errorFlag;
        }

        /// <summary>
        /// The check runs only when the first driver row's protocol has interface type 0, so
        /// tempCommunicationDriverCDCList must not be empty. In that case the first COM port, tried
        /// in the order 1, 2, 3, that uses OI link master or slave is named in the error, and the
        /// result is false.
        /// </summary>
        private bool ErrorCheckForInvalidInterfaceAndManufacture()
        {
            bool resultFlag = true;
            byte portType = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(tempCommunicationDriverCDCList[0].Protocol);
            if (portType == 0)
            {
                string errMessage = string.Empty;
                if ((eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER == this.objLocalInterfaceCOM1.Protocol) || (eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE == this.objLocalInterfaceCOM1.Protocol))
                {
                    errMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_COMMUNICATION_DRIVER_INVALID_INTERFACE_AND_MANUFACTURE_ERROR_50"), CurrentOITypeHelper.Instance.CurrentOIType.GetSerial1Name());
                    resultFlag = false;
                }
                else if ((eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER == this.objLocalInterfaceCOM2.Protocol) || (eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE == this.objLocalInterfaceCOM2.Protocol))
                {
                    errMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_COMMUNICATION_DRIVER_INVALID_INTERFACE_AND_MANUFACTURE_ERROR_50"), CurrentOITypeHelper.Instance.CurrentOIType.GetSerial2Name());
                    resultFlag = false;
                }
                else if ((eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER == this.objLocalInterfaceCOM3.Protocol) || (eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE == this.objLocalInterfaceCOM3.Protocol))
                {
                    errMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_COMMUNICATION_DRIVER_INVALID_INTERFACE_AND_MANUFACTURE_ERROR_50"), CurrentOITypeHelper.Instance.CurrentOIType.GetSerial3Name());
                    resultFlag = false;
                }
                // On failure the error names row 0 and the manufacturer combo box gets focus.
                if (!resultFlag)
                {
                    this.ShowCommunicationDriverError(errMessage, 0);
                    projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFDriver;
                    projectSettingDialog.cmbManufacturer.Focus();
                }
            }
            return resultFlag;
        }

        /// <summary>
        /// Shows the warning, marks the host driver invalid and selects the given row. Callers
        /// select the tab again after this, which has no further effect.
        /// </summary>
        private void ShowCommunicationDriverError(string errMessage, int indexOfCondition)
        {
            projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFDriver;
            MessageBox.Show(errMessage, XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            isHostDriverValid = false;
            this.SetFocusToListView(indexOfCondition);
        }


        /// <summary>
        /// The index must fall inside the list's Items. The selection-changed handler is called
        /// directly after selecting the row, and the row is marked focused last.
        /// </summary>
        private void SetFocusToListView(int index)
        {
            projectSettingDialog.lstExternalCommunication.Focus();
            projectSettingDialog.lstExternalCommunication.Items[index].Selected = true;
            this.OnExternalCommunicationListSelectedIndexChanged();
            projectSettingDialog.lstExternalCommunication.Items[index].Focused = true;
        }
    }
}
