/*
 * Drives the host interface driver parameter controls and the protocol combo of the project
 * settings dialog. SetParameterInfo rebuilds the label and numeric-control lists and shows or
 * hides each of up to four parameters. It sets range and radix through SetParameterValue and
 * RadixDataD, then reapplies the enable mask. Octal parameters are edited as octal digits in the
 * control and stored as their binary value in the selected entry of
 * tempCommunicationDriverCDCList; RadixDataD, ValueChange and the three change handlers share
 * IsOctalForParameter for this. UpdateProtocolCombo refills the protocol list for one interface
 * row from its selectable protocols and status flags, selects the configured protocol, then
 * refreshes the dependent serial and Ethernet controls.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.DialogManager;
using WindOINV3.CDC;
using WindOINV3.GlobalLibrary;
using WindOINV3.ProjectDB;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.CDC;
using DevComponents.DotNetBar;
using System.Collections.Generic;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Controls;
using WindOINV4.WCFNetNamedPipeService;
using WindOINV3.Serialization484;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        #region Host Driver Handlers
        /// <summary>
        /// Driver Handler for Host IF Channel 1 Value Change
        /// </summary>
        public void ndParameter1_ValueChanged(object sender, EventArgs e)
        {
            // The handler is detached while ValueChange may rewrite the control's Value, because
            // that assignment would otherwise raise ValueChanged again and re-enter this method.
            projectSettingDialog.ndParameter1.ValueChanged -= ndParameter1_ValueChanged;
            ValueChange(projectSettingDialog.ndParameter1, 0);
            projectSettingDialog.ndParameter1.ValueChanged += ndParameter1_ValueChanged;
            // An octal parameter's control shows octal digits as if they were a decimal number, so
            // its text is reparsed in base 8 before it is stored: a display of 17 is stored as 15.
            // The display must contain only digits 0–7, or Convert.ToInt32 throws FormatException.
            if (IsOctalForParameter[0])
            {
                // Nothing is stored when no external communication row is selected. The index of
                // the first selected row picks the driver entry to update.
                if (projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {
                    tempCommunicationDriverCDCList[projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].Parameter1 = (short)Convert.ToInt32(Convert.ToString(projectSettingDialog.ndParameter1.Value, CultureInfo.InvariantCulture), 8);
                }
            }
            else
            {
                if (projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {
                    // Decimal and hexadecimal parameters store the control's value unchanged. The
                    // cast from decimal to short throws OverflowException for values outside
                    // -32768..32767.
                    tempCommunicationDriverCDCList[projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].Parameter1 = (short)projectSettingDialog.ndParameter1.Value;
                }
            }

        }

        /// <summary>
        /// Driver Handler for Host IF Channel 2 Value Change
        /// </summary>
        public void ndParameter2_ValueChanged(object sender, EventArgs e)
        {
            // Same sequence as parameter 1, using slot 1 of IsOctalForParameter and writing
            // Parameter2.
            projectSettingDialog.ndParameter2.ValueChanged -= ndParameter2_ValueChanged;
            ValueChange(projectSettingDialog.ndParameter2, 1);
            projectSettingDialog.ndParameter2.ValueChanged += ndParameter2_ValueChanged;
            if (IsOctalForParameter[1])
            {
                if (projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {
                    tempCommunicationDriverCDCList[projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].Parameter2 = (short)Convert.ToInt32(Convert.ToString(projectSettingDialog.ndParameter2.Value, CultureInfo.InvariantCulture), 8);
                }
            }
            else
            {
                if (projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {
                    tempCommunicationDriverCDCList[projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].Parameter2 = (short)projectSettingDialog.ndParameter2.Value;
                }
            }
        }

        /// <summary>
        /// Driver Handler for Host IF Channel 3 Value Change
        /// </summary>
        public void ndParameter3_ValueChanged(object sender, EventArgs e)
        {
            // Same sequence for parameter 3, using slot 2 and writing Parameter3.
            projectSettingDialog.ndParameter3.ValueChanged -= ndParameter3_ValueChanged;
            ValueChange(projectSettingDialog.ndParameter3, 2);
            projectSettingDialog.ndParameter3.ValueChanged += ndParameter3_ValueChanged;
            if (IsOctalForParameter[2])
            {
                if (projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {
                    tempCommunicationDriverCDCList[projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].Parameter3 = (short)Convert.ToInt32(Convert.ToString(projectSettingDialog.ndParameter3.Value, CultureInfo.InvariantCulture), 8);
                }
            }
            else
            {
                if (projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {
                    tempCommunicationDriverCDCList[projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].Parameter3 = (short)projectSettingDialog.ndParameter3.Value;
                }
            }
        }

        /// <summary>
        /// ValueChange to Octal
        /// </summary>
        private void ValueChange(WindOINV3.Global.WNVNumericUpDownControl control, Int32 index)
        {
            // Only controls that RadixDataD flagged as octal are rewritten. index is the
            // zero-based slot, one less than the index RadixDataD receives.
            if (!IsOctalForParameter[index])
                return;
            // The decimal value is truncated to int and passed with 3 to GetOctalNumber, and the
            // result replaces the control value. Callers detach their ValueChanged handler first
            // because this assignment can raise the event.
            int a = (int)control.Value;
            control.Value = WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.GetOctalNumber(a, 3);
        }

        /// <summary>
        /// Set Parameter Information to controls
        /// </summary>
        public void SetParameterInfo(List<WNVManager.ParameterInfo> parameters)
        {
            // The lists are rebuilt on each call so that positions 0–3 line up with parameters.
            // Position 3 has a label but no numeric control, because the fourth parameter is the
            // chkParameter4 checkbox, so parameters must hold at most four entries.
            InitControlLists();
            for (int i = 0; i < parameters.Count(); i++)
            {
                // Present parameters are shown and configured. Absent ones hide their label and
                // their input, and the checkbox stands in for the input at position 3.
                if (parameters[i].Ispresent)
                {
                    SetParameterValue(i, parameters);
                }
                else
                {
                    HostIFDriverLblList[i].Visible = false;
                    if (i != 3)
                    {
                        HostIFDriverNumUpList[i].Visible = false;
                    }
                    else
                    {
                        projectSettingDialog.chkParameter4.Visible = false;
                    }
                }
                // selectedExtDeviceComm must already index the current driver entry. In one-to-one
                // communication, a parameter whose StationNo is "STATION_NO" is hidden even when
                // present. At position 3 the bound check skips the numeric list, so only the label
                // is hidden there.
                if (tempCommunicationDriverCDCList[selectedExtDeviceComm].HostIFDriverCommunicationType == eDriverConnectionType.E_1_1_COMMUNICATION)
                {
                    if (parameters[i].StationNo == "STATION_NO")
                    {
                        HostIFDriverLblList[i].Visible = false;
                        if (i < HostIFDriverNumUpList.Count)
                        {
                            HostIFDriverNumUpList[i].Visible = false;
                        }
                    }
                }
            }

            // Visibility is set first and the enable mask last, so the mask applies to whichever
            // controls are now shown.
            RefreshParameterMaskCondition();
        }

        /// <summary>
        /// Updates controls in the expansion settings panel based on the
        /// selected protocol
        /// </summary>
        private void RefreshExpansionSettingsMaskCondition()
        {
            projectSettingDialog.lstViewExpansionSettings.Enabled = true;
            bool isModBus = false;
            bool isPCLink = false;
            // The loop checks every row of the interface list, including the last one.
            for (int i = 0; i < projectSettingDialog.lstInterfaceCofigList.Items.Count; i++)
            {
                // Column 1 of each interface row holds the protocol's display text, so each call
                // recomputes the state only from the rows currently in the list.
                string commType = projectSettingDialog.lstInterfaceCofigList.Items[i].SubItems[1].Text;
                // Rows are matched by display string, so this depends on Helper.GetProtocolString
                // returning the same text that filled column 1. String.CompareTo is
                // culture-sensitive and case-sensitive.
                if (Helper.GetProtocolString(eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1).CompareTo(commType) == 0)
                {
                    isPCLink = true;
                }
                else if (Helper.GetProtocolString(eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE).CompareTo(commType) == 0)
                {
                    isModBus = true;
                }
                // The scan stops early once both protocols have been seen, since neither flag is
                // ever cleared inside the loop.
                if (isModBus && isPCLink)
                {
                    break;
                }
            }
            // Expansion settings are disabled only when external device communication 1 and OI-Link
            // slave are both configured on the scanned rows.
            projectSettingDialog.lstViewExpansionSettings.Enabled = !(isModBus && isPCLink);
        }

        /// <summary>
        /// Enables or disables the parameter tab controls based on the host and serial the
        /// host interface communication configured type
        /// </summary>
        private void RefreshParameterMaskCondition()
        {
            // Only driver entry 0 depends on the COM ports. If any COM port uses OI-Link slave, all four
            // parameters are disabled. Every other entry always keeps them enabled.
            if (selectedExtDeviceComm == 0)
            {
                // The mask reads the Protocol of the three local COM interface objects, not the
                // rows of lstInterfaceCofigList.
                if (objLocalInterfaceCOM1.Protocol == eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE || objLocalInterfaceCOM2.Protocol == eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE
                    || objLocalInterfaceCOM3.Protocol == eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE)
                {
                    // Labels, numeric inputs and the parameter 4 checkbox are switched together,
                    // so all four parameters follow the same rule.
                    projectSettingDialog.lblParameter1.Enabled = false;
                    projectSettingDialog.lblParameter2.Enabled = false;
                    projectSettingDialog.lblParameter3.Enabled = false;
                    projectSettingDialog.lblParameter4.Enabled = false;
                    projectSettingDialog.ndParameter1.Enabled = false;
                    projectSettingDialog.ndParameter2.Enabled = false;
                    projectSettingDialog.ndParameter3.Enabled = false;
                    projectSettingDialog.chkParameter4.Enabled = false;
                }
                else
                {
                    projectSettingDialog.lblParameter1.Enabled = true;
                    projectSettingDialog.lblParameter2.Enabled = true;
                    projectSettingDialog.lblParameter3.Enabled = true;
                    projectSettingDialog.lblParameter4.Enabled = true;
                    projectSettingDialog.ndParameter1.Enabled = true;
                    projectSettingDialog.ndParameter2.Enabled = true;
                    projectSettingDialog.ndParameter3.Enabled = true;
                    projectSettingDialog.chkParameter4.Enabled = true;
                }
            }
            else
            {
                projectSettingDialog.lblParameter1.Enabled = true;
                projectSettingDialog.lblParameter2.Enabled = true;
                projectSettingDialog.lblParameter3.Enabled = true;
                projectSettingDialog.lblParameter4.Enabled = true;
                projectSettingDialog.ndParameter1.Enabled = true;
                projectSettingDialog.ndParameter2.Enabled = true;
                projectSettingDialog.ndParameter3.Enabled = true;
                projectSettingDialog.chkParameter4.Enabled = true;
            }
        }

        /// <summary>
        /// Retrives the list of Manufacturers
        /// </summary>
        public void GetManufacturer()
        {
            // The result is cached in listOfManufacturer, which GetProtocol reads, so this call
            // must run first.
            listOfManufacturer = ConfigurationDataBase.Default.OItypeData.QueryManufacturerList();
        }

        /// <summary>
        /// Retrieves the list of protocols for the selected manufacturer
        /// </summary>
        public void GetProtocol()
        {
            string[] str = new string[2];
            // Only the first manufacturer entry is used, and the text before its first comma is
            // the key: "A,B" gives "A", and a string with no comma is used whole. An empty list
            // makes the indexing throw.
            str = listOfManufacturer[0].Split(',');
            // The query result replaces listOfDrivers entirely.
            listOfDrivers = ConfigurationDataBase.Default.OItypeData.QueryProtocolListForMfr(str[0].ToString());
        }

        /// <summary>
        /// Sets Minimum,Maximun values for the Parameters based on Radix
        /// </summary>
        public void RadixDataD(ePortNoGradual byRadixType, ref WindOINV3.Global.WNVNumericUpDownControl ipPLCParameter, int index, int min, int max)
        {
            // index is one-based, so slot index - 1 of IsOctalForParameter is set. A radix value
            // that matches no case leaves the flag, Hexadecimal and the range unchanged.
            switch (byRadixType)
            {
                case ePortNoGradual.E_GRADUAL_OCTAL:
                    IsOctalForParameter[index - 1] = true;
                    ipPLCParameter.Hexadecimal = false;
                    // For octal, the bounds become the decimal number whose digits spell the octal
                    // form: min 0 and max 255 become 0 and 377. This matches how octal values are
                    // displayed and how the change handlers later reparse them.
                    ipPLCParameter.Minimum = int.Parse(Convert.ToString(min, 8));
                    ipPLCParameter.Maximum = int.Parse(Convert.ToString(max, 8));
                    break;
                case ePortNoGradual.E_GRADUAL_DECIMAL:
                    IsOctalForParameter[index - 1] = false;
                    ipPLCParameter.Hexadecimal = false;
                    ipPLCParameter.Minimum = min;
                    ipPLCParameter.Maximum = max;
                    break;
                case ePortNoGradual.E_GRADUAL_HEXADECIMAL:
                    IsOctalForParameter[index - 1] = false;
                    // Hexadecimal keeps the raw bounds and lets the control display them in base
                    // 16. As with decimal, its values are stored without conversion.
                    ipPLCParameter.Hexadecimal = true;
                    ipPLCParameter.Minimum = min;
                    ipPLCParameter.Maximum = max;
                    break;
            }
        }

        /// <summary> Initialize Control Lists for Host IF Driver </summary>
        private void InitControlLists()
        {
            // Both lists are cleared before refilling, so repeated calls don't accumulate
            // duplicate entries.
            HostIFDriverLblList.Clear();
            HostIFDriverNumUpList.Clear();
            HostIFDriverLblList.Add(projectSettingDialog.lblParameter1);
            HostIFDriverLblList.Add(projectSettingDialog.lblParameter2);
            HostIFDriverLblList.Add(projectSettingDialog.lblParameter3);
            HostIFDriverLblList.Add(projectSettingDialog.lblParameter4);
            // Only three numeric controls exist, so HostIFDriverNumUpList has one entry fewer than
            // HostIFDriverLblList.
            HostIFDriverNumUpList.Add(projectSettingDialog.ndParameter1);
            HostIFDriverNumUpList.Add(projectSettingDialog.ndParameter2);
            HostIFDriverNumUpList.Add(projectSettingDialog.ndParameter3);
        }

        /// <summary>
        /// Sets Parameters on the Host IF Driver tab
        /// </summary>
        private void SetParameterValue(int index, List<WNVManager.ParameterInfo> parameters)
        {
            // Expects InitControlLists to have filled the lists, with index 0–3 selecting the
            // parameter.
            HostIFDriverLblList[index].Visible = true;
            HostIFDriverLblList[index].Text = parameters[index].Title;
            if (index != 3)
            {
                HostIFDriverNumUpList[index].Visible = true;
            }
            // For the fourth parameter the checkbox takes the parameter title, which the label
            // received just above.
            if (index == 3)
            {
                HostIFDriverLblList[index].Visible = true;
                projectSettingDialog.chkParameter4.Visible = true;
                projectSettingDialog.chkParameter4.Text = HostIFDriverLblList[index].Text;
            }

            // Each handler is detached while RadixDataD changes Hexadecimal, Minimum and Maximum.
            // If the range change moves Value, the store logic would otherwise write a
            // half-configured value into the driver entry. Index 3 has no case, so the checkbox
            // gets no range or radix.
            switch (index)
            {
                case 0:
                    projectSettingDialog.ndParameter1.ValueChanged -= ndParameter1_ValueChanged;
                    // index + 1 matches the one-based index that RadixDataD expects.
                    RadixDataD((ePortNoGradual)parameters[index].Radix, ref projectSettingDialog.ndParameter1, index + 1, parameters[index].Min, parameters[index].Max);
                    projectSettingDialog.ndParameter1.ValueChanged += ndParameter1_ValueChanged;
                    break;
                case 1:
                    projectSettingDialog.ndParameter2.ValueChanged -= ndParameter2_ValueChanged;
                    RadixDataD((ePortNoGradual)parameters[index].Radix, ref projectSettingDialog.ndParameter2, index + 1, parameters[index].Min, parameters[index].Max);
                    projectSettingDialog.ndParameter2.ValueChanged += ndParameter2_ValueChanged;
                    break;
                case 2:
                    projectSettingDialog.ndParameter3.ValueChanged -= ndParameter3_ValueChanged;
                    RadixDataD((ePortNoGradual)parameters[index].Radix, ref projectSettingDialog.ndParameter3, index + 1, parameters[index].Min, parameters[index].Max);
                    projectSettingDialog.ndParameter3.ValueChanged += ndParameter3_ValueChanged;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Enables the DI/DO from External Device checkbox
        /// </summary>
        public void chkControlByDevice_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is passed through to ToggleControls. Unchecking also empties
            // txtControlByDevice, so no device text remains while the option is off.
            if (projectSettingDialog.chkControlByDevice.Checked)
            {
                ToggleControls(sender, true);
            }
            else
            {
                ToggleControls(sender, false);
                projectSettingDialog.txtControlByDevice.Clear();
            }
        }

        /// <summary>
        /// Updates different controls on Project Settings Dialog based on 
        /// the selected Protocol and Comm Interface.
        /// </summary>
        /// <param name="iSelectedRowIndex"></param>
        private void UpdateProtocolCombo(Int32 iSelectedRowIndex)
        {
            EthernetInterfaceCDC EthernetInterfaceCDC = new EthernetInterfaceCDC();
            eSelectableProtocol eProtocol = eSelectableProtocol.E_PROTOCOL_INVALID;
            Int32 totalrows = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count;
            // iSelectedRowIndex must already be a valid row. This lookup and the next call index
            // InterfaceBaseCDC before the bounds checks further down, so those checks can only
            // pass.
            int count = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iSelectedRowIndex].ArrSelectableProtocols.Count;
            projectSettingDialog.cmbProtocol.Items.Clear();
            // UpdateProtocolStatusStruct fills bStructProtocolStatus for this row. It must run
            // before the loop below, which reads those flags to decide which protocols to offer.
            UpdateProtocolStatusStruct(projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iSelectedRowIndex]);
            // Both values stay invalid when the row is out of range, and
            // EnableDisableDefaultButton then receives them as invalid.
            eSelectableProtocol eDefaultProtocol = eSelectableProtocol.E_PROTOCOL_INVALID;
            eCommunicationInterfaceType eCommType = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;
            if (iSelectedRowIndex < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
            {
                eDefaultProtocol = GetProtocol(projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iSelectedRowIndex].CommunicationInterfaceType, iSelectedRowIndex);
                eCommType = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iSelectedRowIndex].CommunicationInterfaceType;
            }

            EnableDisableDefaultButton(eDefaultProtocol, eCommType);

            // Protocols are added in the order of the row's ArrSelectableProtocols. A protocol
            // that the switch doesn't list, or whose status flag is false, is left out of the
            // combo.
            for (int selrow = 0; selrow < count; selrow++)
            {
                eProtocol = eSelectableProtocol.E_PROTOCOL_INVALID;
                if (iSelectedRowIndex < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                {
                    eProtocol = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iSelectedRowIndex].ArrSelectableProtocols[selrow];
                }
                switch (eProtocol)
                {
                    case eSelectableProtocol.E_PROTOCOL_NA:
                        if (bStructProtocolStatus.bNA)
                            projectSettingDialog.cmbProtocol.Items.Add(Helper.GetProtocolString(eSelectableProtocol.E_PROTOCOL_NA));
                        break;
                    case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1:
                        if (bStructProtocolStatus.bHost1)
                            projectSettingDialog.cmbProtocol.Items.Add(Helper.GetProtocolString(eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1));
                        break;
                    case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2:
                        if (bStructProtocolStatus.bHost2)
                            projectSettingDialog.cmbProtocol.Items.Add(Helper.GetProtocolString(eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2));
                        break;
                    case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3:
                        if (bStructProtocolStatus.bHost3)
                            projectSettingDialog.cmbProtocol.Items.Add(Helper.GetProtocolString(eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3));
                        break;
                    case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4:
                        if (bStructProtocolStatus.bHost4)
                            projectSettingDialog.cmbProtocol.Items.Add(Helper.GetProtocolString(eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4));
                        break;
                    case eSelectableProtocol.E_PROTOCOL_PRINTER:
                        if (bStructProtocolStatus.bPrinter)
                            projectSettingDialog.cmbProtocol.Items.Add(Helper.GetProtocolString(eSelectableProtocol.E_PROTOCOL_PRINTER));
                        break;
                    case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                        if (bStructProtocolStatus.bUserCommunication1)
                            projectSettingDialog.cmbProtocol.Items.Add(Helper.GetProtocolString(eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1));
                        break;
                    case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                        if (bStructProtocolStatus.bUserCommunication2)
                            projectSettingDialog.cmbProtocol.Items.Add(Helper.GetProtocolString(eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2));
                        break;
                    case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                        if (bStructProtocolStatus.bUserCommunication3)
                            projectSettingDialog.cmbProtocol.Items.Add(Helper.GetProtocolString(eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3));
                        break;
                    case eSelectableProtocol.E_PROTOCOL_EXTEND_HOST_COMMUNICATION:
                        if (bStructProtocolStatus.bExtendHostCommunication)
                            projectSettingDialog.cmbProtocol.Items.Add(Helper.GetProtocolString(eSelectableProtocol.E_PROTOCOL_EXTEND_HOST_COMMUNICATION));
                        break;
                    case eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER:
                        // OI-Link master is gated by bOILinkMaster, and OI-Link slave by bOILinkSlave.
                        if (bStructProtocolStatus.bOILinkMaster)
                            projectSettingDialog.cmbProtocol.Items.Add(Helper.GetProtocolString(eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER));
                        break;
                    case eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE:
                        if (bStructProtocolStatus.bOILinkSlave)
                            projectSettingDialog.cmbProtocol.Items.Add(Helper.GetProtocolString(eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE));
                        break;

                    // Wireless LAN and USB speaker are gated by the isCanUse flags of the same
                    // status struct.
                    case eSelectableProtocol.E_PROTOCOL_WIRELESS_LAN:
                        if (bStructProtocolStatus.isCanUseWifi)
                            projectSettingDialog.cmbProtocol.Items.Add(Helper.GetProtocolString(eSelectableProtocol.E_PROTOCOL_WIRELESS_LAN));
                        break;
                    case eSelectableProtocol.E_PROTOCOL_USB_SPEAKER:
                        if (bStructProtocolStatus.isCanUseSpeaker)
                            projectSettingDialog.cmbProtocol.Items.Add(Helper.GetProtocolString(eSelectableProtocol.E_PROTOCOL_USB_SPEAKER));
                        break;
                }
            }

            // The row's configured protocol is looked up again with the same arguments as the
            // default protocol above, then turned into its display string for selection.
            eSelectableProtocol eSelectedItem = GetProtocol(projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iSelectedRowIndex].CommunicationInterfaceType, iSelectedRowIndex);
            UpdateGridControl(iSelectedRowIndex, projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iSelectedRowIndex].CommunicationInterfaceType);
            string pstrProtocolToSet = Helper.GetProtocolString(eSelectedItem);
            // protocolSelectedChanged is held false only while the selection is set from code, and
            // is restored right after.
            protocolSelectedChanged = false;
            ((ComboBox)projectSettingDialog.cmbProtocol).SelectedItem = pstrProtocolToSet;
            protocolSelectedChanged = true;
            string pstrSelectedProtocol = Convert.ToString(((ComboBox)projectSettingDialog.cmbProtocol).SelectedItem);
            // eSelectedItemProtocol, taken from GetSelectedItemFromProtocolCombo, drives every
            // remaining update, not eSelectedItem.
            eSelectableProtocol eSelectedItemProtocol = GetSelectedItemFromProtocolCombo();
            if (iSelectedRowIndex < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
            {
                EnableDisableControls(projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iSelectedRowIndex].CommunicationInterfaceType, eSelectedItemProtocol);
            }

            // Serial settings are refreshed after the enable state is applied. Baud rate and
            // serial interface also depend on the chosen protocol.
            UpdateBaudRateCombo(iSelectedRowIndex, eSelectedItemProtocol);
            UpdateBitRateCombo(iSelectedRowIndex);
            UpdateStopBitCombo(iSelectedRowIndex);
            UpdateParityBitCombo(iSelectedRowIndex);
            UpdateFlowControlCombo(iSelectedRowIndex);
            UpdateSerialInterfaceCombo(iSelectedRowIndex, eSelectedItemProtocol);

            // Ethernet controls are refreshed last, and the second call again uses the chosen
            // protocol.
            UpdateControlsForEthernetInterface(iSelectedRowIndex);
            UpdateControlsForEthernetProtocol123(iSelectedRowIndex, eSelectedItemProtocol);
        }
    }
}
