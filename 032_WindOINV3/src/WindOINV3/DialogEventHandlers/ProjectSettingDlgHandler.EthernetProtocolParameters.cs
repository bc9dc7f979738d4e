using System;
using System.Globalization;
using System.Windows.Forms;
using TCE;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonInterface;
using WindOINV3.DialogManager;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Event Handlers for project setting dialog
    /// </summary>
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        #region --[ support for Ethernet Protocol ]--

        /// <summary>
        /// Method to update information of IP Address and Port no for each Ethernet protocols.
        /// </summary>
        private  void SetEthernetProtocolDialogInfo()
        {
            // These seven instances exist only to supply their runtime types for the comparisons
            // in the loop; none of their properties is read or written.
            var communicationDriverCDC = new EthernetProtocol1InterfaceCDC();
            var ethernetProtocol2InterfaceCDC = new EthernetProtocol2InterfaceCDC();
            var ethernetProtocol3InterfaceCDC = new EthernetProtocol3InterfaceCDC();
            var ethernetProtocol4InterfaceCDC = new EthernetProtocol4InterfaceCDC();
            var ethernetProtocol5InterfaceCDC = new EthernetProtocol5InterfaceCDC();
            var ethernetProtocol6InterfaceCDC = new EthernetProtocol6InterfaceCDC();
            var ethernetProtocol7InterfaceCDC = new EthernetProtocol7InterfaceCDC();
            // Each entry is matched by its exact runtime type, so a subclass of a protocol type is
            // not matched and entries of any other interface type are left unchanged. Slots 0 to 6
            // of objLocalEthernetProtocolInterface feed protocol types 1 to 7, so the array must
            // hold the slot for every protocol type that appears in the list. If the list holds
            // the same type twice, both entries receive the same values.
            for (var counter = 0; counter < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count; counter++)
            {
                // Protocol 1 takes slot 0. The selectable protocol, IP address operation mode,
                // operation mode and the TCP and UDP port numbers are copied first, then the
                // change-device check state, and the device itself last.
                if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter].GetType() == communicationDriverCDC.GetType())
                {
                    ((EthernetProtocol1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).SelectableProtocol = this.objLocalEthernetProtocolInterface[0].Protocol;
                    ((EthernetProtocol1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).IPAddressOperationMode = this.objLocalEthernetProtocolInterface[0].iPAddressOperationMode;
                    ((EthernetProtocol1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).OperationMode = this.objLocalEthernetProtocolInterface[0].operationMode;
                    ((EthernetProtocol1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).PortNoTCP = this.objLocalEthernetProtocolInterface[0].portNoTCP;
                    ((EthernetProtocol1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).PortNoUDP = this.objLocalEthernetProtocolInterface[0].portNoUDP;
                    //Check whether check change device box is clicked and change device address if it is selected
                    ((EthernetProtocol1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).ChangeIPAddressAndPortNoDeviceCheckProtocol1 = this.objLocalEthernetProtocolInterface[0].changeIPAddressAndPortNoDeviceCheckProtocol;
                    // Only when the change-device box is checked is the device passed to
                    // WNVManager to check and add a symbol for it. The device value is still
                    // copied to the interface entry below whether or not the box is checked, so an
                    // unchecked entry keeps whatever device text the dialog held.
                    if (this.objLocalEthernetProtocolInterface[0].changeIPAddressAndPortNoDeviceCheckProtocol == eCheckState.E_CHECKED)
                    {
                        this.objLocalEthernetProtocolInterface[0].changeIPAddressAndPortNoDeviceProtocol = this.objLocalEthernetProtocolInterface[0].changeIPAddressAndPortNoDeviceProtocol;
                        // This call happens per matched entry, so a device is handed to WNVManager
                        // once for each list entry of this type.
                        WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(this.objLocalEthernetProtocolInterface[0].changeIPAddressAndPortNoDeviceProtocol);
                    }
                    ((EthernetProtocol1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).ChangeIPAddressAndPortNoDeviceProtocol1 = this.objLocalEthernetProtocolInterface[0].changeIPAddressAndPortNoDeviceProtocol;
                }
                else if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter].GetType() == ethernetProtocol2InterfaceCDC.GetType())
                {
                    ((EthernetProtocol2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).SelectableProtocol = this.objLocalEthernetProtocolInterface[1].Protocol;
                    ((EthernetProtocol2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).IPAddressOperationMode = this.objLocalEthernetProtocolInterface[1].iPAddressOperationMode;
                    ((EthernetProtocol2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).OperationMode = this.objLocalEthernetProtocolInterface[1].operationMode;
                    ((EthernetProtocol2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).PortNoTCP = this.objLocalEthernetProtocolInterface[1].portNoTCP;
                    ((EthernetProtocol2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).PortNoUDP = this.objLocalEthernetProtocolInterface[1].portNoUDP;
                    //Check whether check change device box is clicked and change device address if it is selected
                    ((EthernetProtocol2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).ChangeIPAddressAndPortNoDeviceCheckProtocol2 = this.objLocalEthernetProtocolInterface[1].changeIPAddressAndPortNoDeviceCheckProtocol;
                    // Same steps as protocol 1, reading slot 1 and writing the properties ending
                    // in Protocol2.
                    if (this.objLocalEthernetProtocolInterface[1].changeIPAddressAndPortNoDeviceCheckProtocol == eCheckState.E_CHECKED)
                    {
                        this.objLocalEthernetProtocolInterface[1].changeIPAddressAndPortNoDeviceProtocol = this.objLocalEthernetProtocolInterface[1].changeIPAddressAndPortNoDeviceProtocol;
                        // The symbol is added only for a checked box, as with protocol 1.
                        WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(this.objLocalEthernetProtocolInterface[1].changeIPAddressAndPortNoDeviceProtocol);
                    }
                    ((EthernetProtocol2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).ChangeIPAddressAndPortNoDeviceProtocol2 = this.objLocalEthernetProtocolInterface[1].changeIPAddressAndPortNoDeviceProtocol;
                }
                else if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter].GetType() == ethernetProtocol3InterfaceCDC.GetType())
                {
                    ((EthernetProtocol3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).SelectableProtocol = this.objLocalEthernetProtocolInterface[2].Protocol;
                    ((EthernetProtocol3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).IPAddressOperationMode = this.objLocalEthernetProtocolInterface[2].iPAddressOperationMode;
                    ((EthernetProtocol3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).OperationMode = this.objLocalEthernetProtocolInterface[2].operationMode;
                    ((EthernetProtocol3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).PortNoTCP = this.objLocalEthernetProtocolInterface[2].portNoTCP;
                    ((EthernetProtocol3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).PortNoUDP = this.objLocalEthernetProtocolInterface[2].portNoUDP;
                    //Check whether check change device box is clicked and change device address if it is selected
                    ((EthernetProtocol3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).ChangeIPAddressAndPortNoDeviceCheckProtocol3 = this.objLocalEthernetProtocolInterface[2].changeIPAddressAndPortNoDeviceCheckProtocol;
                    // Same steps as protocol 1, reading slot 2 and writing the properties ending
                    // in Protocol3.
                    if (this.objLocalEthernetProtocolInterface[2].changeIPAddressAndPortNoDeviceCheckProtocol == eCheckState.E_CHECKED)
                    {
                        this.objLocalEthernetProtocolInterface[2].changeIPAddressAndPortNoDeviceProtocol = this.objLocalEthernetProtocolInterface[2].changeIPAddressAndPortNoDeviceProtocol;
                        WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(this.objLocalEthernetProtocolInterface[2].changeIPAddressAndPortNoDeviceProtocol);
                    }
                    ((EthernetProtocol3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).ChangeIPAddressAndPortNoDeviceProtocol3 = this.objLocalEthernetProtocolInterface[2].changeIPAddressAndPortNoDeviceProtocol;
                }
                else if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter].GetType() == ethernetProtocol4InterfaceCDC.GetType())
                {
                    ((EthernetProtocol4InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).SelectableProtocol = this.objLocalEthernetProtocolInterface[3].Protocol;
                    ((EthernetProtocol4InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).IPAddressOperationMode = this.objLocalEthernetProtocolInterface[3].iPAddressOperationMode;
                    ((EthernetProtocol4InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).OperationMode = this.objLocalEthernetProtocolInterface[3].operationMode;
                    ((EthernetProtocol4InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).PortNoTCP = this.objLocalEthernetProtocolInterface[3].portNoTCP;
                    ((EthernetProtocol4InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).PortNoUDP = this.objLocalEthernetProtocolInterface[3].portNoUDP;
                    //Check whether check change device box is clicked and change device address if it is selected
                    ((EthernetProtocol4InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).ChangeIPAddressAndPortNoDeviceCheckProtocol4 = this.objLocalEthernetProtocolInterface[3].changeIPAddressAndPortNoDeviceCheckProtocol;
                    // Same steps as protocol 1, reading slot 3 and writing the properties ending
                    // in Protocol4.
                    if (this.objLocalEthernetProtocolInterface[3].changeIPAddressAndPortNoDeviceCheckProtocol == eCheckState.E_CHECKED)
                    {
                        this.objLocalEthernetProtocolInterface[3].changeIPAddressAndPortNoDeviceProtocol = this.objLocalEthernetProtocolInterface[3].changeIPAddressAndPortNoDeviceProtocol;
                        WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(this.objLocalEthernetProtocolInterface[3].changeIPAddressAndPortNoDeviceProtocol);
                    }
                    ((EthernetProtocol4InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).ChangeIPAddressAndPortNoDeviceProtocol4 = this.objLocalEthernetProtocolInterface[3].changeIPAddressAndPortNoDeviceProtocol;
                }
                else if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter].GetType() == ethernetProtocol5InterfaceCDC.GetType())
                {
                    ((EthernetProtocol5InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).SelectableProtocol = this.objLocalEthernetProtocolInterface[4].Protocol;
                    ((EthernetProtocol5InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).IPAddressOperationMode = this.objLocalEthernetProtocolInterface[4].iPAddressOperationMode;
                    ((EthernetProtocol5InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).OperationMode = this.objLocalEthernetProtocolInterface[4].operationMode;
                    ((EthernetProtocol5InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).PortNoTCP = this.objLocalEthernetProtocolInterface[4].portNoTCP;
                    ((EthernetProtocol5InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).PortNoUDP = this.objLocalEthernetProtocolInterface[4].portNoUDP;
                    //Check whether check change device box is clicked and change device address if it is selected
                    ((EthernetProtocol5InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).ChangeIPAddressAndPortNoDeviceCheckProtocol5 = this.objLocalEthernetProtocolInterface[4].changeIPAddressAndPortNoDeviceCheckProtocol;
                    // Same steps as protocol 1, reading slot 4 and writing the properties ending
                    // in Protocol5.
                    if (this.objLocalEthernetProtocolInterface[4].changeIPAddressAndPortNoDeviceCheckProtocol == eCheckState.E_CHECKED)
                    {
                        this.objLocalEthernetProtocolInterface[4].changeIPAddressAndPortNoDeviceProtocol = this.objLocalEthernetProtocolInterface[4].changeIPAddressAndPortNoDeviceProtocol;
                        WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(this.objLocalEthernetProtocolInterface[4].changeIPAddressAndPortNoDeviceProtocol);
                    }
                    ((EthernetProtocol5InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).ChangeIPAddressAndPortNoDeviceProtocol5 = this.objLocalEthernetProtocolInterface[4].changeIPAddressAndPortNoDeviceProtocol;
                }
                else if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter].GetType() == ethernetProtocol6InterfaceCDC.GetType())
                {
                    ((EthernetProtocol6InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).SelectableProtocol = this.objLocalEthernetProtocolInterface[5].Protocol;
                    ((EthernetProtocol6InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).IPAddressOperationMode = this.objLocalEthernetProtocolInterface[5].iPAddressOperationMode;
                    ((EthernetProtocol6InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).OperationMode = this.objLocalEthernetProtocolInterface[5].operationMode;
                    ((EthernetProtocol6InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).PortNoTCP = this.objLocalEthernetProtocolInterface[5].portNoTCP;
                    ((EthernetProtocol6InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).PortNoUDP = this.objLocalEthernetProtocolInterface[5].portNoUDP;
                    //Check whether check change device box is clicked and change device address if it is selected
                    ((EthernetProtocol6InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).ChangeIPAddressAndPortNoDeviceCheckProtocol6 = this.objLocalEthernetProtocolInterface[5].changeIPAddressAndPortNoDeviceCheckProtocol;
                    // Same steps as protocol 1, reading slot 5 and writing the properties ending
                    // in Protocol6.
                    if (this.objLocalEthernetProtocolInterface[5].changeIPAddressAndPortNoDeviceCheckProtocol == eCheckState.E_CHECKED)
                    {
                        this.objLocalEthernetProtocolInterface[5].changeIPAddressAndPortNoDeviceProtocol = this.objLocalEthernetProtocolInterface[5].changeIPAddressAndPortNoDeviceProtocol;
                        WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(this.objLocalEthernetProtocolInterface[5].changeIPAddressAndPortNoDeviceProtocol);
                    }
                    ((EthernetProtocol6InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).ChangeIPAddressAndPortNoDeviceProtocol6 = this.objLocalEthernetProtocolInterface[5].changeIPAddressAndPortNoDeviceProtocol;
                }
                else if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter].GetType() == ethernetProtocol7InterfaceCDC.GetType())
                {
                    ((EthernetProtocol7InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).SelectableProtocol = this.objLocalEthernetProtocolInterface[6].Protocol;
                    ((EthernetProtocol7InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).IPAddressOperationMode = this.objLocalEthernetProtocolInterface[6].iPAddressOperationMode;
                    ((EthernetProtocol7InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).OperationMode = this.objLocalEthernetProtocolInterface[6].operationMode;
                    ((EthernetProtocol7InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).PortNoTCP = this.objLocalEthernetProtocolInterface[6].portNoTCP;
                    ((EthernetProtocol7InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).PortNoUDP = this.objLocalEthernetProtocolInterface[6].portNoUDP;
                    //Check whether check change device box is clicked and change device address if it is selected
                    ((EthernetProtocol7InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).ChangeIPAddressAndPortNoDeviceCheckProtocol7 = this.objLocalEthernetProtocolInterface[6].changeIPAddressAndPortNoDeviceCheckProtocol;
                    // Same steps as protocol 1, reading slot 6 and writing the properties ending
                    // in Protocol7; this is the last type tested, so any other type falls through
                    // with no change.
                    if (this.objLocalEthernetProtocolInterface[6].changeIPAddressAndPortNoDeviceCheckProtocol == eCheckState.E_CHECKED)
                    {
                        this.objLocalEthernetProtocolInterface[6].changeIPAddressAndPortNoDeviceProtocol = this.objLocalEthernetProtocolInterface[6].changeIPAddressAndPortNoDeviceProtocol;
                        WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(this.objLocalEthernetProtocolInterface[6].changeIPAddressAndPortNoDeviceProtocol);
                    }
                    ((EthernetProtocol7InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[counter]).ChangeIPAddressAndPortNoDeviceProtocol7 = this.objLocalEthernetProtocolInterface[6].changeIPAddressAndPortNoDeviceProtocol;
                }
            }
        }

        #endregion
        #region --[ Parameter 4 ]--

        /// <summary>
        /// Event handler for the Parameter 4 check box on the Project Setting Dialog
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event</param>
        public void chkParameter4__CheckedChanged(object sender, EventArgs e)
        {
            // Both branches first call ToggleControls with the sender and a flag matching the box,
            // then store E_CHECKED or E_UNCHECKED in the selected driver's Parameter4; with
            // nothing selected only the controls are toggled.
            if (this.projectSettingDialog.chkParameter4.Checked)
            {
                ToggleControls(sender, true);     // To included eneable of devicecopy check box
                if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {
                    // The list view item index is used directly as the index into
                    // tempCommunicationDriverCDCList, so the list view and the list must stay in
                    // the same order and length; only the first selected item is updated even when
                    // several are selected.
                    this.tempCommunicationDriverCDCList[this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].Parameter4 = eCheckState.E_CHECKED;
                }
            }
            else //Toggle the dependant controls off and save the information
            {
                // The controls are toggled before the selection check, so unchecking always
                // updates them, even with no driver selected.
                ToggleControls(sender, false); // To included eneable of devicecopy check box
                if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {
                    this.tempCommunicationDriverCDCList[this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].Parameter4 = eCheckState.E_UNCHECKED;
                }
            }
        }

        #endregion

        #region --[ Passthrough Check box ]--

        /// <summary>
        /// Event handler for the Passthrough Check box on the Project Setting Dialog
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event</param>
        private void chkEnablePassThrough_CheckedChanged(object sender, EventArgs e)
        {
            // Three states are recorded: Checked and NonChecked while the box is visible, and
            // UnChecked whenever it is hidden, whatever its Checked value is at that time.
            if (this.projectSettingDialog.chkEnablePassThrough.Visible)
            {
                if (this.projectSettingDialog.chkEnablePassThrough.Checked)
                {
                    // Controls are toggled even when no driver is selected; only the stored state
                    // depends on the selection.
                    ToggleControls(sender, true);     // To included eneable of devicecopy check box
                    if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                    {
                        // Stores Checked in the selected driver, using the same list view index
                        // mapping as the Parameter 4 handler.
                        this.tempCommunicationDriverCDCList[this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].EnablePassThroughCheck = PassThroughCheckBoxState.Checked;
                    }
                }
                else //Toggle the dependant controls off and save the information
                {
                    ToggleControls(sender, false); // To included eneable of devicecopy check box
                    if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                    {
                        // NonChecked marks a visible box that the user left unchecked, as distinct
                        // from UnChecked for a hidden box.
                        this.tempCommunicationDriverCDCList[this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].EnablePassThroughCheck = PassThroughCheckBoxState.NonChecked;
                    }
                }
            }
            else
            {
                // When the box is hidden, ToggleControls is not called, so the dependent controls
                // keep whatever state they were last given.
                if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {
                    // A hidden box records UnChecked even if its Checked property is still true.
                    this.tempCommunicationDriverCDCList[this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].EnablePassThroughCheck = PassThroughCheckBoxState.UnChecked;
                }
            }
        }

        /// <summary>
        /// Handles Passthrough visible changed event
        /// </summary>
        /// <param name="sender">Sender reference</param>
        /// <param name="e">Event reference</param>
        private void chkEnablePassThrough_VisibleChanged(object sender, EventArgs e)
        {
            // Re-running the checked handler makes hiding the box store UnChecked, and showing it
            // again restores Checked or NonChecked from the box together with the dependent
            // controls.
            this.chkEnablePassThrough_CheckedChanged(sender, e);
        }

        #endregion

       

        #region --[ Monitor Component Connection status ]--

        /// <summary>
        /// Handles checkedchanged event
        /// </summary>
        /// <param name="sender">Sender reference</param>
        /// <param name="e">Event reference</param>
        private void ChkMonitorConnectionStatus_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The address text box and its browse button are usable only while monitoring is
                // checked.
                this.projectSettingDialog.txtMonitorConnectionStatus.Enabled = this.projectSettingDialog.chkMonitorConnectionStatus.Checked;
                this.projectSettingDialog.btnMonitorConnectionStatus.Enabled = this.projectSettingDialog.chkMonitorConnectionStatus.Checked;
                // Label visibility is recomputed here because it depends on both the check box and
                // the current address text.
                this.VisibleLblMonitorConnectionStatus();

                if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {
                    // The selected driver's MonitorConnectStatusCheck mirrors the box; with
                    // nothing selected only the controls and label change.
                    this.tempCommunicationDriverCDCList[this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index].MonitorConnectStatusCheck =
                        this.projectSettingDialog.chkMonitorConnectionStatus.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged through the error log handler and swallowed, so the
                // dialog stays open with whatever changes were made before the failure.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles Text changed event
        /// </summary>
        /// <param name="sender">Sender reference</param>
        /// <param name="e">Event reference</param>
        private void TxtMonitorConnectionStatus_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The label is refreshed from the sender, which is cast to TextBoxX, so this
                // handler must only be attached to a control of that type or the cast throws and
                // is logged.
                this.SetLblMonitorConnectionStatus((DevComponents.DotNetBar.Controls.TextBoxX)sender, this.projectSettingDialog.lblMonitorConnectionStatus );

                if (this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0)
                {
                    // Only the first selected item is used, matching the other handlers' index
                    // mapping.
                    int index = this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index;
                    // The stored value is the text after GetDeviceAddressForCDCValues, not the raw
                    // text, and it is stored even when the label step hid the label because the
                    // address failed validation.
                    this.tempCommunicationDriverCDCList[index].MonitorConnectStatusDevice =
                        NV3HelperFunctions.GetDeviceAddressForCDCValues(this.projectSettingDialog.txtMonitorConnectionStatus.Text);
                }
            }
            catch (Exception ex)
            {
                // Failures in the label refresh or the conversion are logged and swallowed like
                // the other handlers, so the stored device may stay unchanged.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Set To lable of Monitor Connection status
        /// </summary>
        /// <param name="txtAddressFrom">Textbox control reference</param>
        /// <param name="lblAddressTo">Label control reference</param>
        private void SetLblMonitorConnectionStatus(DevComponents.DotNetBar.Controls.TextBoxX txtAddressFrom, DevComponents.DotNetBar.LabelX lblAddressTo)
        {
            string errorMsg = string.Empty;
            string fromValue = txtAddressFrom.Text;
            string toValue = string.Empty;

            // The raw text is validated as a WORD_RW device address; on failure the label is
            // hidden and its text is left as it was, and no end address is computed.
            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(fromValue, "WORD_RW", out errorMsg, false, true))
            {
                fromValue = string.Empty;
                toValue = string.Empty;
                lblAddressTo.Visible = false;
                return;
            }
          
            // Set by IncrementDeviceAddress through the ref argument when the computed end lies
            // past the valid range.
            bool isAddressOutOfRange = false;

            // The connection count comes from the selected driver, or from the first driver in the
            // list when nothing is selected. The list must therefore hold at least one entry before
            // this label is computed.
            int cdcNoOfConections = this.tempCommunicationDriverCDCList[this.projectSettingDialog.lstExternalCommunication.SelectedItems.Count > 0 ? this.projectSettingDialog.lstExternalCommunication.SelectedItems[0].Index : 0].NumberOfMaxConnections;

            // The increment works on the converted address, not on the raw text that was validated
            // above.
            fromValue = NV3HelperFunctions.GetDeviceAddressForCDCValues(fromValue);
            // The offset is 10 plus 4 per connection, minus 1 so it points at the last address of
            // the block rather than one past it. For example, 2 connections give 10 + 8 - 1 = 17,
            // so the end address is the start incremented by 17, the last of 18 addresses; 0
            // connections give an offset of 9.
            toValue = TCEManager.Instance.IncrementDeviceAddress(fromValue, 10 + cdcNoOfConections * 4 - 1, ref isAddressOutOfRange);

            // When the block runs past the valid range, the label shows the text in
            // outofRangeForMCS instead of an address.
            if (isAddressOutOfRange)
            {
                toValue = this.outofRangeForMCS;
            }

            // The label is shown here whatever the monitoring check box state; only
            // VisibleLblMonitorConnectionStatus also takes the check box into account.
            lblAddressTo.Visible = true;
            lblAddressTo.Text = string.Format("- {0}", toValue);
        }

        /// <summary>
        /// Updates visible flag of lblMonitorConnectionStatus
        /// </summary>
        private void VisibleLblMonitorConnectionStatus()
        {
            // Unlike SetLblMonitorConnectionStatus, this validates the converted address rather
            // than the raw text and passes true as the fourth argument, so the two checks are
            // different calls on the same text.
            string deviceTextBox = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.projectSettingDialog.txtMonitorConnectionStatus.Text);
          
            string errorMsg = string.Empty;
            // The label is visible only when monitoring is checked and the address is valid; its
            // text is not recomputed here.
            this.projectSettingDialog.lblMonitorConnectionStatus.Visible =
                 this.projectSettingDialog.chkMonitorConnectionStatus.Checked && NV3HelperFunctions.ValidateDeviceAddressInTCE(deviceTextBox, "WORD_RW", out errorMsg, true, true);
        }

        /// <summary>
        /// Handles click event of button TCE
        /// </summary>
        /// <param name="sender">Sender reference</param>
        /// <param name="e">Event reference</param>
        private void BtnMonitorConnectionStatus_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the TCE device dialog seeded with the current text and the WORD_RW type.
                string deviceValue = WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForInternal(this.projectSettingDialog.txtMonitorConnectionStatus.Text, "WORD_RW");
                // A null or empty result, such as from a cancelled dialog, keeps the current text;
                // assigning a different text raises the text box's TextChanged event, which
                // refreshes the label and the stored device.
                this.projectSettingDialog.txtMonitorConnectionStatus.Text = string.IsNullOrEmpty(deviceValue) ? this.projectSettingDialog.txtMonitorConnectionStatus.Text : deviceValue;
            }
            catch (Exception ex)
            {
                // Dialog failures are logged and swallowed, leaving the text box as it was.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        #endregion

       
        #region --[ support for octal / decimal handling ]--



        /// <summary>
        /// Method to handle the leave event of channel1/ connection1 parameter2 numeric updown control.
        /// The empty (null) values are prevented
        /// Set to minimum value in the event of null
        /// </summary>
        /// <param name="sender">Sender reference</param>
        /// <param name="e">EventArgs object</param>
        public void ndParameter1_Leave(object sender, EventArgs e)
        {
            // Only an empty text triggers the reset; any other text is left as it is.
            if (this.projectSettingDialog.ndParameter1.Text.Length == 0)
            {
                // Detaching ValueChanged stops the reset to Minimum from running
                // ndParameter1_ValueChanged as if the user had changed the value. It is attached
                // again at the end, so the steps in between must not throw or return early, or the
                // handler stays detached.
                this.projectSettingDialog.ndParameter1.ValueChanged -= new EventHandler(ndParameter1_ValueChanged);// remove event handler
                this.projectSettingDialog.ndParameter1.Value = this.projectSettingDialog.ndParameter1.Minimum;
                // Text is written as well so the box shows the minimum, formatted with the
                // invariant culture, instead of staying blank.
                this.projectSettingDialog.ndParameter1.Text = Convert.ToString(this.projectSettingDialog.ndParameter1.Minimum, CultureInfo.InvariantCulture);
                this.projectSettingDialog.ndParameter1.ValueChanged += new EventHandler(ndParameter1_ValueChanged);// Recover event handler
            }
        }

        /// <summary>
        /// Method to handle the leave event of channel2/ connection2 parameter2 numeric updown control.
        /// The empty (null) values are prevented
        /// Set to minimum value in the event of null
        /// </summary>
        /// <param name="sender">Sender reference</param>
        /// <param name="e">EventArgs object</param>
        public void ndParameter2_Leave(object sender, EventArgs e)
        {
            // Same reset as ndParameter1, using ndParameter2 and its own ValueChanged handler.
            if (this.projectSettingDialog.ndParameter2.Text.Length == 0)
            {
                this.projectSettingDialog.ndParameter2.ValueChanged -= new EventHandler(ndParameter2_ValueChanged);// remove event handler
                // The value change made here does not reach ndParameter2_ValueChanged because the
                // handler was detached above.
                this.projectSettingDialog.ndParameter2.Value = this.projectSettingDialog.ndParameter2.Minimum;
                this.projectSettingDialog.ndParameter2.Text = Convert.ToString(this.projectSettingDialog.ndParameter2.Minimum, CultureInfo.InvariantCulture);
                this.projectSettingDialog.ndParameter2.ValueChanged += new EventHandler(ndParameter2_ValueChanged);// Recover event handler
            }
        }

        /// <summary>
        /// Method to handle the leave event of channel3/ connection3 parameter2 numeric updown control.
        /// The empty (null) values are prevented
        /// Set to minimum value in the event of null
        /// </summary>
        /// <param name="sender">Sender reference</param>
        /// <param name="e">EventArgs object</param>
        public void ndParameter3_Leave(object sender, EventArgs e)
        {
            // Same reset as ndParameter1, using ndParameter3 and its own ValueChanged handler.
            if (this.projectSettingDialog.ndParameter3.Text.Length == 0)
            {
                this.projectSettingDialog.ndParameter3.ValueChanged -= new EventHandler(ndParameter3_ValueChanged);// remove event handler
                // As above, the handler is detached so this assignment is not treated as a user
                // edit.
                this.projectSettingDialog.ndParameter3.Value = this.projectSettingDialog.ndParameter3.Minimum;
                this.projectSettingDialog.ndParameter3.Text = Convert.ToString(this.projectSettingDialog.ndParameter3.Minimum, CultureInfo.InvariantCulture);
                this.projectSettingDialog.ndParameter3.ValueChanged += new EventHandler(ndParameter3_ValueChanged);// Recover event handler
            }
        }

        /// <summary>
        /// Method to handle the Key press event of channel1/ connection1 parameter2 numeric updown control.
        /// The 8 or 9 entries disallowed if equipment is octal
        /// </summary>
        /// <param name="sender">Sender reference</param>
        /// <param name="e">EventArgs object</param>
        public void ndParameter1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Index 0 selects IsOctalForParameter[0]; the second and third boxes pass 1 and 2, so
            // that array must hold at least three entries.
            this.CheckKeyPressEvent(e, 0);
        }

        /// <summary>
        /// Method to handle the Key press event of channel2/ connection2 parameter2 numeric updown control.
        /// The 8 or 9 entries disallowed if equipment is octal
        /// </summary>
        /// <param name="sender">Sender reference</param>
        /// <param name="e">EventArgs object</param>
        public void ndParameter2_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.CheckKeyPressEvent(e, 1);
        }

        /// <summary>
        /// Method to handle the Key press event of channel3/ connection3 parameter2 numeric updown control.
        /// The 8 or 9 entries disallowed if equipment is octal
        /// </summary>
        /// <param name="sender">Sender reference</param>
        /// <param name="e">EventArgs object</param>
        public void ndParameter3_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.CheckKeyPressEvent(e, 2);
        }

        /// <summary>
        /// Checks the KeyPress event
        /// </summary>
        /// <param name="e">KeyPressEventArgs object</param>
        private void CheckKeyPressEvent(KeyPressEventArgs e, int index)
        {
            // Only the keys 8 and 9 are tested; every other key, including 0 to 7, control keys
            // and non-digit characters, passes through unchanged.
            if (e.KeyChar == '8' || e.KeyChar == '9')
            {
                // The octal flag for this box decides; with the flag false, 8 and 9 are accepted
                // as normal.
                if (IsOctalForParameter[index] == true)
                {
                    // Setting Handled drops the character so it never reaches the box text; pasted
                    // text does not pass through this key check.
                    e.Handled = true;
                }
            }
        }

        #endregion

        
        
    }
}
