#region IMPORTANT
// DON'T EDIT THIS FILE
#endregion

#region Using Directives
using System;
using System.Windows.Forms;

using WindOINV3.Common.CommonInterface;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV4.TagManager;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Global;
using WindOINV4.NV4Converter;
using WindLDR.Globals;
using DevComponents.DotNetBar;
using WindOINV3.ProjectDB;
using WindOINV3.ConfigurationManager;

#endregion // Using Directives

namespace WindOINV3.DialogEventHandlers
{
    //=============================================================
    /// <summary>
    /// This class is charged for handling all the events which are fired by the
    /// controls in project setting dialog.
    /// </summary>
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        #region Private Methods
        #endregion // Private Methods

        /// <summary>
        /// validating the SD card's name before the dialog is closed, depending
        /// this will cancel the closing event of the dialog
        /// </summary>
        /// <param name="objTextbox">the text box holding the name of the device which will
        /// be validated</param>
        /// <param name="filter">the filter of the device which will
        /// be validated</param>
        /// <returns>true if the name is valid, false otherwise</returns>
        private bool ValidateMemoryCard(DevComponents.DotNetBar.Controls.TextBoxX objTextbox, string filter)
        {
            // The result starts false and becomes true only when the helper accepts the name, so
            // any path that does not reach the success branch reports the card name as invalid.
            bool responseTmp = false;
            // The helper fills this through the ref parameter with the text of the failure
            // message; it is only shown to the user when validation fails.
            string errStr = string.Empty;
            // The text box contents and the filter go straight to the shared helper with its last
            // flag false; the helper both decides validity and supplies the message, so this
            // method adds no checks of its own.
            if (NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(objTextbox.Text, filter, ref errStr, false))
            {
                // Success changes no UI state: no tab switch, no focus change and no message.
                responseTmp = true;
            }
            else
            {
                // On failure the general tab is selected first, so the offending text box is on
                // the visible page when it is given focus in the next step.
                projectSettingDialog.tabScreenProperties.SelectedTab = generalTbItem;
                // Focus is moved before the message box opens, so the field is already the active
                // control behind the error when the user dismisses it.
                objTextbox.Focus();

                // The body is the helper's error text, while the caption comes from the resource
                // string table, so the title is looked up independently of the message.
                MessageBox.Show(errStr, XMLResourceManager.Default.GetMLString("WNV_MEMCARD_MEMCARDTITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Returns true only for an accepted name; on false the tab and focus have already been
            // set here, so the caller does not need to reposition the dialog.
            return responseTmp;
        }

        /// <summary>
        /// Validate the communication details
        /// </summary>
        /// <param name="objInterfaceBaseCDC">the interface whose protocol settings are validated</param>
        /// <param name="interfaceCount">the number of interfaces</param>
        public void ValidateCommDetails(InterfaceBaseCDC objInterfaceBaseCDC, int interfaceCount)
        {
            // Tracks only failures of the change-IP-address-and-port checks. Duplicate-protocol
            // failures go into the shared IsCommValid field instead, and the two are reported in
            // separate branches at the end.
            bool bResult = true;

            // A local text box is built so that ValidatetxtTargetChangeIPPort, which takes a text
            // box, can check the address stored in the interface data rather than whatever the
            // dialog's own field currently shows.
            TextBox txtTargetChangeIPPort = new TextBox();
            // Only Name and, later, Text are copied onto this local box; it carries the same name
            // as the dialog's field but is not added to any form here.
            txtTargetChangeIPPort.Name = projectSettingDialog.txtTargetChangeIPPort.Name;
                        

            // The argument only selects which of the handler's local interface copies is checked;
            // its own Protocol value is never read. The comparisons use the objLocal fields as
            // they stand at call time. A type that matches no case falls through with no checks,
            // leaving IsCommValid, both counters and bResult unchanged.
            switch (objInterfaceBaseCDC.CommunicationInterfaceType)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    // NA marks an interface with no protocol assigned. Skipping the duplicate test
                    // for NA keeps two unused interfaces from being reported as clashing, since NA
                    // would otherwise equal NA.
                    if (objLocalInterfaceCOM1.Protocol != eSelectableProtocol.E_PROTOCOL_NA)
                    {
                        // Compares COM1's protocol with COM2, Ethernet, both USB entries, all
                        // seven Ethernet protocol slots and COM3, and one match is enough.
                        // Example: COM1 set to Host while slot [2] is also Host makes this true.
                        // The slot array must hold at least seven non-null entries, or the
                        // indexing and Protocol reads throw before any check completes.
                        if (objLocalInterfaceCOM1.Protocol == objLocalInterfaceCOM2.Protocol || objLocalInterfaceCOM1.Protocol == objLocalEthernetInterface.Protocol || objLocalInterfaceCOM1.Protocol == objLocalInterfaceUSB.Protocol || objLocalInterfaceCOM1.Protocol == objLocalInterfaceUSB1.Protocol || objLocalInterfaceCOM1.Protocol == objLocalEthernetProtocolInterface[0].Protocol || objLocalInterfaceCOM1.Protocol == objLocalEthernetProtocolInterface[1].Protocol || objLocalInterfaceCOM1.Protocol == objLocalEthernetProtocolInterface[2].Protocol || objLocalInterfaceCOM1.Protocol == objLocalEthernetProtocolInterface[3].Protocol || objLocalInterfaceCOM1.Protocol == objLocalEthernetProtocolInterface[4].Protocol || objLocalInterfaceCOM1.Protocol == objLocalEthernetProtocolInterface[5].Protocol || objLocalInterfaceCOM1.Protocol == objLocalEthernetProtocolInterface[6].Protocol || objLocalInterfaceCOM1.Protocol == objLocalInterfaceCOM3.Protocol)
                        {
                            // This method only ever clears the field and never sets it back to
                            // true, so a clash found on an earlier call stays recorded until other
                            // code resets it.
                            IsCommValid = false;
                        }
                    }
                    // The OILink count is bumped whether or not a duplicate was found, so it
                    // reflects how many checked interfaces use OILink even when the configuration
                    // is already invalid.
                    if (eSelectableProtocol.OILink == objLocalInterfaceCOM1.Protocol)
                    {
                        // Adds one per call and is not reset here. If this method is called once
                        // for each interface type, the field ends up holding the number of
                        // interfaces set to OILink, for example 2 when COM1 and USB1 both use it.
                        countInterfaceConfigAsOILink = countInterfaceConfigAsOILink + 1;
                    }

                    // Host and OILink are tested with two separate ifs. One protocol value can
                    // match at most one of them, so each call adds at most one to the two counters
                    // combined.
                    if (eSelectableProtocol.Host == objLocalInterfaceCOM1.Protocol)
                    {
                        // Accumulates across calls just like the OILink count, and is likewise not
                        // cleared by this method.
                        countInterfaceConfigAsHost = countInterfaceConfigAsHost + 1;
                    }

                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    // The same NA exemption applies to COM2, so leaving COM2 unassigned never
                    // triggers the duplicate warning.
                    if (objLocalInterfaceCOM2.Protocol != eSelectableProtocol.E_PROTOCOL_NA)
                    {
                        // The test is the same as for COM1, with COM1 in place of COM2 in the list
                        // of peers; the interface being checked is never compared with itself.
                        if (objLocalInterfaceCOM2.Protocol == objLocalInterfaceCOM1.Protocol || objLocalInterfaceCOM2.Protocol == objLocalEthernetInterface.Protocol || objLocalInterfaceCOM2.Protocol == objLocalInterfaceUSB.Protocol || objLocalInterfaceCOM2.Protocol == objLocalInterfaceUSB1.Protocol || objLocalInterfaceCOM2.Protocol == objLocalEthernetProtocolInterface[0].Protocol || objLocalInterfaceCOM2.Protocol == objLocalEthernetProtocolInterface[1].Protocol || objLocalInterfaceCOM2.Protocol == objLocalEthernetProtocolInterface[2].Protocol || objLocalInterfaceCOM2.Protocol == objLocalEthernetProtocolInterface[3].Protocol || objLocalInterfaceCOM2.Protocol == objLocalEthernetProtocolInterface[4].Protocol || objLocalInterfaceCOM2.Protocol == objLocalEthernetProtocolInterface[5].Protocol || objLocalInterfaceCOM2.Protocol == objLocalEthernetProtocolInterface[6].Protocol || objLocalInterfaceCOM2.Protocol == objLocalInterfaceCOM3.Protocol)
                        {
                            IsCommValid = false;
                        }
                    }
                    // Counting happens after the duplicate test and does not depend on its result.
                    if (eSelectableProtocol.OILink == objLocalInterfaceCOM2.Protocol)
                    {
                        countInterfaceConfigAsOILink = countInterfaceConfigAsOILink + 1;
                    }

                    if (eSelectableProtocol.Host == objLocalInterfaceCOM2.Protocol)
                    {
                        countInterfaceConfigAsHost = countInterfaceConfigAsHost + 1;
                    }


                    break;
                // The third serial interface is handled like the other two, using
                // objLocalInterfaceCOM3.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    if (objLocalInterfaceCOM3.Protocol != eSelectableProtocol.E_PROTOCOL_NA)
                    {
                        // COM3's peer list includes both COM1 and COM2, along with Ethernet, both
                        // USB entries and the seven Ethernet protocol slots.
                        if (objLocalInterfaceCOM3.Protocol == objLocalInterfaceCOM1.Protocol || objLocalInterfaceCOM3.Protocol == objLocalEthernetInterface.Protocol || objLocalInterfaceCOM3.Protocol == objLocalInterfaceUSB.Protocol || objLocalInterfaceCOM3.Protocol == objLocalInterfaceUSB1.Protocol || objLocalInterfaceCOM3.Protocol == objLocalEthernetProtocolInterface[0].Protocol || objLocalInterfaceCOM3.Protocol == objLocalEthernetProtocolInterface[1].Protocol || objLocalInterfaceCOM3.Protocol == objLocalEthernetProtocolInterface[2].Protocol || objLocalInterfaceCOM3.Protocol == objLocalEthernetProtocolInterface[3].Protocol || objLocalInterfaceCOM3.Protocol == objLocalEthernetProtocolInterface[4].Protocol || objLocalInterfaceCOM3.Protocol == objLocalEthernetProtocolInterface[5].Protocol || objLocalInterfaceCOM3.Protocol == objLocalEthernetProtocolInterface[6].Protocol || objLocalInterfaceCOM3.Protocol == objLocalInterfaceCOM2.Protocol)
                        {
                            IsCommValid = false;
                        }
                    }
                    // The OILink and Host counts for COM3 add to the same totals as every other
                    // case, so the counters do not tell which interface contributed.
                    if (eSelectableProtocol.OILink == objLocalInterfaceCOM3.Protocol)
                    {
                        countInterfaceConfigAsOILink = countInterfaceConfigAsOILink + 1;
                    }

                    if (eSelectableProtocol.Host == objLocalInterfaceCOM3.Protocol)
                    {
                        countInterfaceConfigAsHost = countInterfaceConfigAsHost + 1;
                    }
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET:
                    // The main Ethernet interface is exempt when unassigned, like every other
                    // case.
                    if (objLocalEthernetInterface.Protocol != eSelectableProtocol.E_PROTOCOL_NA)
                    {
                        // Ethernet is compared against both serial ports, both USB entries, every
                        // Ethernet protocol slot and COM3. A match with any slot, for example slot
                        // [6], marks the configuration invalid.
                        if (objLocalEthernetInterface.Protocol == objLocalInterfaceCOM1.Protocol || objLocalEthernetInterface.Protocol == objLocalInterfaceCOM2.Protocol || objLocalEthernetInterface.Protocol == objLocalInterfaceUSB.Protocol || objLocalEthernetInterface.Protocol == objLocalInterfaceUSB1.Protocol || objLocalEthernetInterface.Protocol == objLocalEthernetProtocolInterface[0].Protocol || objLocalEthernetInterface.Protocol == objLocalEthernetProtocolInterface[1].Protocol || objLocalEthernetInterface.Protocol == objLocalEthernetProtocolInterface[2].Protocol || objLocalEthernetInterface.Protocol == objLocalEthernetProtocolInterface[3].Protocol || objLocalEthernetInterface.Protocol == objLocalEthernetProtocolInterface[4].Protocol || objLocalEthernetInterface.Protocol == objLocalEthernetProtocolInterface[5].Protocol || objLocalEthernetInterface.Protocol == objLocalEthernetProtocolInterface[6].Protocol || objLocalEthernetInterface.Protocol == objLocalInterfaceCOM3.Protocol)
                        {
                            IsCommValid = false;
                        }
                    }
                    if (eSelectableProtocol.OILink == objLocalEthernetInterface.Protocol)
                    {
                        countInterfaceConfigAsOILink = countInterfaceConfigAsOILink + 1;
                    }

                    if (eSelectableProtocol.Host == objLocalEthernetInterface.Protocol)
                    {
                        countInterfaceConfigAsHost = countInterfaceConfigAsHost + 1;
                    }
                    break;
                // The Ethernet protocol cases map to array slots one below their number: PROTOCOL1
                // uses index 0 and PROTOCOL7 uses index 6. Only these seven cases run the
                // change-address check.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1:
                    if (objLocalEthernetProtocolInterface[0].Protocol != eSelectableProtocol.E_PROTOCOL_NA)
                    {
                        // Slot 0 is compared with slots 1 to 6 and with every non-slot interface,
                        // so two slots sharing a protocol also count as a clash.
                        if (objLocalEthernetProtocolInterface[0].Protocol == objLocalInterfaceCOM1.Protocol || objLocalEthernetProtocolInterface[0].Protocol == objLocalInterfaceCOM2.Protocol || objLocalEthernetProtocolInterface[0].Protocol == objLocalInterfaceUSB.Protocol || objLocalEthernetProtocolInterface[0].Protocol == objLocalInterfaceUSB1.Protocol || objLocalEthernetProtocolInterface[0].Protocol == objLocalEthernetInterface.Protocol || objLocalEthernetProtocolInterface[0].Protocol == objLocalEthernetProtocolInterface[1].Protocol || objLocalEthernetProtocolInterface[0].Protocol == objLocalEthernetProtocolInterface[2].Protocol || objLocalEthernetProtocolInterface[0].Protocol == objLocalEthernetProtocolInterface[3].Protocol || objLocalEthernetProtocolInterface[0].Protocol == objLocalEthernetProtocolInterface[4].Protocol || objLocalEthernetProtocolInterface[0].Protocol == objLocalEthernetProtocolInterface[5].Protocol || objLocalEthernetProtocolInterface[0].Protocol == objLocalEthernetProtocolInterface[6].Protocol || objLocalEthernetProtocolInterface[0].Protocol == objLocalInterfaceCOM3.Protocol)
                        {
                            IsCommValid = false;
                        }
                    }
                    if (eSelectableProtocol.OILink == objLocalEthernetProtocolInterface[0].Protocol)
                    {
                        countInterfaceConfigAsOILink = countInterfaceConfigAsOILink + 1;
                    }

                    if (eSelectableProtocol.Host == objLocalEthernetProtocolInterface[0].Protocol)
                    {
                        countInterfaceConfigAsHost = countInterfaceConfigAsHost + 1;
                    }

                    // Converts slot 0's stored change-IP-address-and-port value into its display
                    // text and loads it into the local box, so the validator sees the saved
                    // setting. The text is set even when the option below is unchecked; it is
                    // simply not validated then.
                    txtTargetChangeIPPort.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(objLocalEthernetProtocolInterface[0].changeIPAddressAndPortNoDeviceProtocol, true);

                    // The address is validated only when this option is checked; otherwise any
                    // stored value is ignored and bResult keeps its current value.
                    if (objLocalEthernetProtocolInterface[0].changeIPAddressAndPortNoDeviceCheckProtocol == eCheckState.E_CHECKED)
                    {             
                        // The communication tab's caption, the fixed string WORD_RW and
                        // interfaceCount are passed through unchanged. A false return marks the
                        // address as bad without touching IsCommValid at this point.
                        if (ValidatetxtTargetChangeIPPort(txtTargetChangeIPPort, projectSettingDialog.tabCommInterface.Text, "WORD_RW", interfaceCount) == false)
                        {                            
                            // The failure is recorded rather than acted on immediately, so the
                            // duplicate-protocol report at the end can still take precedence.
                            bResult = false;
                        }                        
                    }
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2:
                    // Slot 1 follows the same steps as slot 0: the duplicate test, the counters,
                    // then the optional address check.
                    if (objLocalEthernetProtocolInterface[1].Protocol != eSelectableProtocol.E_PROTOCOL_NA)
                    {
                        // Slot 1's peers are slot 0, slots 2 to 6 and every non-slot interface.
                        if (objLocalEthernetProtocolInterface[1].Protocol == objLocalInterfaceCOM1.Protocol || objLocalEthernetProtocolInterface[1].Protocol == objLocalInterfaceCOM2.Protocol || objLocalEthernetProtocolInterface[1].Protocol == objLocalInterfaceUSB.Protocol || objLocalEthernetProtocolInterface[1].Protocol == objLocalInterfaceUSB1.Protocol || objLocalEthernetProtocolInterface[1].Protocol == objLocalEthernetInterface.Protocol || objLocalEthernetProtocolInterface[1].Protocol == objLocalEthernetProtocolInterface[0].Protocol || objLocalEthernetProtocolInterface[1].Protocol == objLocalEthernetProtocolInterface[2].Protocol || objLocalEthernetProtocolInterface[1].Protocol == objLocalEthernetProtocolInterface[3].Protocol || objLocalEthernetProtocolInterface[1].Protocol == objLocalEthernetProtocolInterface[4].Protocol || objLocalEthernetProtocolInterface[1].Protocol == objLocalEthernetProtocolInterface[5].Protocol || objLocalEthernetProtocolInterface[1].Protocol == objLocalEthernetProtocolInterface[6].Protocol || objLocalEthernetProtocolInterface[1].Protocol == objLocalInterfaceCOM3.Protocol)
                        {
                            IsCommValid = false;
                        }
                    }
                    if (eSelectableProtocol.OILink == objLocalEthernetProtocolInterface[1].Protocol)
                    {
                        countInterfaceConfigAsOILink = countInterfaceConfigAsOILink + 1;
                    }

                    if (eSelectableProtocol.Host == objLocalEthernetProtocolInterface[1].Protocol)
                    {
                        countInterfaceConfigAsHost = countInterfaceConfigAsHost + 1;
                    }


                    // The address text is taken from slot 1's own stored value, so each slot is
                    // checked independently even though they all share the one local text box.
                    txtTargetChangeIPPort.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(objLocalEthernetProtocolInterface[1].changeIPAddressAndPortNoDeviceProtocol, true);

                    if (objLocalEthernetProtocolInterface[1].changeIPAddressAndPortNoDeviceCheckProtocol == eCheckState.E_CHECKED)
                    {
                        // Every slot passes identical extra arguments, so the validator can tell
                        // the slots apart only through the text it is given.
                        if (ValidatetxtTargetChangeIPPort(txtTargetChangeIPPort, projectSettingDialog.tabCommInterface.Text, "WORD_RW" ,interfaceCount ) == false)
                        {
                            bResult = false;
                        }
                    }
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3:
                    // Slot 2 is checked against every other slot and interface in the same way.
                    if (objLocalEthernetProtocolInterface[2].Protocol != eSelectableProtocol.E_PROTOCOL_NA)
                    {
                        if (objLocalEthernetProtocolInterface[2].Protocol == objLocalInterfaceCOM1.Protocol || objLocalEthernetProtocolInterface[2].Protocol == objLocalInterfaceCOM2.Protocol || objLocalEthernetProtocolInterface[2].Protocol == objLocalInterfaceUSB.Protocol || objLocalEthernetProtocolInterface[2].Protocol == objLocalInterfaceUSB1.Protocol || objLocalEthernetProtocolInterface[2].Protocol == objLocalEthernetInterface.Protocol || objLocalEthernetProtocolInterface[2].Protocol == objLocalEthernetProtocolInterface[0].Protocol || objLocalEthernetProtocolInterface[2].Protocol == objLocalEthernetProtocolInterface[1].Protocol || objLocalEthernetProtocolInterface[2].Protocol == objLocalEthernetProtocolInterface[3].Protocol || objLocalEthernetProtocolInterface[2].Protocol == objLocalEthernetProtocolInterface[4].Protocol || objLocalEthernetProtocolInterface[2].Protocol == objLocalEthernetProtocolInterface[5].Protocol || objLocalEthernetProtocolInterface[2].Protocol == objLocalEthernetProtocolInterface[6].Protocol || objLocalEthernetProtocolInterface[2].Protocol == objLocalInterfaceCOM3.Protocol)
                        {
                            IsCommValid = false;
                        }
                    }
                    if (eSelectableProtocol.OILink == objLocalEthernetProtocolInterface[2].Protocol)
                    {
                        countInterfaceConfigAsOILink = countInterfaceConfigAsOILink + 1;
                    }

                    if (eSelectableProtocol.Host == objLocalEthernetProtocolInterface[2].Protocol)
                    {
                        countInterfaceConfigAsHost = countInterfaceConfigAsHost + 1;
                    }

                    // Overwrites whatever text a previous case left in the local box. Only one
                    // case runs per call, so no address from another slot is ever validated here.
                    txtTargetChangeIPPort.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(objLocalEthernetProtocolInterface[2].changeIPAddressAndPortNoDeviceProtocol, true);

                    // As with the other slots, an unchecked option skips validation entirely.
                    if (objLocalEthernetProtocolInterface[2].changeIPAddressAndPortNoDeviceCheckProtocol == eCheckState.E_CHECKED)
                    {
                        if (ValidatetxtTargetChangeIPPort(txtTargetChangeIPPort, projectSettingDialog.tabCommInterface.Text, "WORD_RW",interfaceCount) == false)
                        {
                            bResult = false;
                        }
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4:
                    // Slot 3 repeats the same sequence of steps, reading index 3 throughout.
                    if (objLocalEthernetProtocolInterface[3].Protocol != eSelectableProtocol.E_PROTOCOL_NA)
                    {
                        if (objLocalEthernetProtocolInterface[3].Protocol == objLocalInterfaceCOM1.Protocol || objLocalEthernetProtocolInterface[3].Protocol == objLocalInterfaceCOM2.Protocol || objLocalEthernetProtocolInterface[3].Protocol == objLocalInterfaceUSB.Protocol || objLocalEthernetProtocolInterface[3].Protocol == objLocalInterfaceUSB1.Protocol || objLocalEthernetProtocolInterface[3].Protocol == objLocalEthernetInterface.Protocol || objLocalEthernetProtocolInterface[3].Protocol == objLocalEthernetProtocolInterface[0].Protocol || objLocalEthernetProtocolInterface[3].Protocol == objLocalEthernetProtocolInterface[1].Protocol || objLocalEthernetProtocolInterface[3].Protocol == objLocalEthernetProtocolInterface[2].Protocol || objLocalEthernetProtocolInterface[3].Protocol == objLocalEthernetProtocolInterface[4].Protocol || objLocalEthernetProtocolInterface[3].Protocol == objLocalEthernetProtocolInterface[5].Protocol || objLocalEthernetProtocolInterface[3].Protocol == objLocalEthernetProtocolInterface[6].Protocol || objLocalEthernetProtocolInterface[3].Protocol == objLocalInterfaceCOM3.Protocol)
                        {
                            IsCommValid = false;
                        }
                    }
                    if (eSelectableProtocol.OILink == objLocalEthernetProtocolInterface[3].Protocol)
                    {
                        countInterfaceConfigAsOILink = countInterfaceConfigAsOILink + 1;
                    }

                    if (eSelectableProtocol.Host == objLocalEthernetProtocolInterface[3].Protocol)
                    {
                        countInterfaceConfigAsHost = countInterfaceConfigAsHost + 1;
                    }

                    // The display conversion is called with the same flag true for every slot.
                    txtTargetChangeIPPort.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(objLocalEthernetProtocolInterface[3].changeIPAddressAndPortNoDeviceProtocol, true);

                    if (objLocalEthernetProtocolInterface[3].changeIPAddressAndPortNoDeviceCheckProtocol == eCheckState.E_CHECKED)
                    {
                        // Any failing slot sets the same bResult, and the reaction at the end does
                        // not depend on which slot failed.
                        if (ValidatetxtTargetChangeIPPort(txtTargetChangeIPPort, projectSettingDialog.tabCommInterface.Text, "WORD_RW",interfaceCount) == false)
                        {
                            bResult = false;
                        }
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5:
                    // Slot 4 repeats the same steps, reading index 4 throughout.
                    if (objLocalEthernetProtocolInterface[4].Protocol != eSelectableProtocol.E_PROTOCOL_NA)
                    {
                        if (objLocalEthernetProtocolInterface[4].Protocol == objLocalInterfaceCOM1.Protocol || objLocalEthernetProtocolInterface[4].Protocol == objLocalInterfaceCOM2.Protocol || objLocalEthernetProtocolInterface[4].Protocol == objLocalInterfaceUSB.Protocol || objLocalEthernetProtocolInterface[4].Protocol == objLocalInterfaceUSB1.Protocol || objLocalEthernetProtocolInterface[4].Protocol == objLocalEthernetInterface.Protocol || objLocalEthernetProtocolInterface[4].Protocol == objLocalEthernetProtocolInterface[0].Protocol || objLocalEthernetProtocolInterface[4].Protocol == objLocalEthernetProtocolInterface[1].Protocol || objLocalEthernetProtocolInterface[4].Protocol == objLocalEthernetProtocolInterface[2].Protocol || objLocalEthernetProtocolInterface[4].Protocol == objLocalEthernetProtocolInterface[3].Protocol || objLocalEthernetProtocolInterface[4].Protocol == objLocalEthernetProtocolInterface[5].Protocol || objLocalEthernetProtocolInterface[4].Protocol == objLocalEthernetProtocolInterface[6].Protocol || objLocalEthernetProtocolInterface[4].Protocol == objLocalInterfaceCOM3.Protocol)
                        {
                            IsCommValid = false;
                        }
                    }
                    if (eSelectableProtocol.OILink == objLocalEthernetProtocolInterface[4].Protocol)
                    {
                        countInterfaceConfigAsOILink = countInterfaceConfigAsOILink + 1;
                    }

                    if (eSelectableProtocol.Host == objLocalEthernetProtocolInterface[4].Protocol)
                    {
                        countInterfaceConfigAsHost = countInterfaceConfigAsHost + 1;
                    }

                    // Slot 4's stored address replaces the text of the local box before
                    // validation.
                    txtTargetChangeIPPort.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(objLocalEthernetProtocolInterface[4].changeIPAddressAndPortNoDeviceProtocol, true);

                    if (objLocalEthernetProtocolInterface[4].changeIPAddressAndPortNoDeviceCheckProtocol == eCheckState.E_CHECKED)
                    {
                        if (ValidatetxtTargetChangeIPPort(txtTargetChangeIPPort, projectSettingDialog.tabCommInterface.Text, "WORD_RW",interfaceCount) == false)
                        {
                            bResult = false;
                        }
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6:
                    // Slot 5 repeats the same steps, reading index 5 throughout.
                    if (objLocalEthernetProtocolInterface[5].Protocol != eSelectableProtocol.E_PROTOCOL_NA)
                    {
                        if (objLocalEthernetProtocolInterface[5].Protocol == objLocalInterfaceCOM1.Protocol || objLocalEthernetProtocolInterface[5].Protocol == objLocalInterfaceCOM2.Protocol || objLocalEthernetProtocolInterface[5].Protocol == objLocalInterfaceUSB.Protocol || objLocalEthernetProtocolInterface[5].Protocol == objLocalInterfaceUSB1.Protocol || objLocalEthernetProtocolInterface[5].Protocol == objLocalEthernetInterface.Protocol || objLocalEthernetProtocolInterface[5].Protocol == objLocalEthernetProtocolInterface[0].Protocol || objLocalEthernetProtocolInterface[5].Protocol == objLocalEthernetProtocolInterface[1].Protocol || objLocalEthernetProtocolInterface[5].Protocol == objLocalEthernetProtocolInterface[2].Protocol || objLocalEthernetProtocolInterface[5].Protocol == objLocalEthernetProtocolInterface[3].Protocol || objLocalEthernetProtocolInterface[5].Protocol == objLocalEthernetProtocolInterface[4].Protocol || objLocalEthernetProtocolInterface[5].Protocol == objLocalEthernetProtocolInterface[6].Protocol || objLocalEthernetProtocolInterface[5].Protocol == objLocalInterfaceCOM3.Protocol)
                        {
                            IsCommValid = false;
                        }
                    }
                    if (eSelectableProtocol.OILink == objLocalEthernetProtocolInterface[5].Protocol)
                    {
                        countInterfaceConfigAsOILink = countInterfaceConfigAsOILink + 1;
                    }

                    if (eSelectableProtocol.Host == objLocalEthernetProtocolInterface[5].Protocol)
                    {
                        countInterfaceConfigAsHost = countInterfaceConfigAsHost + 1;
                    }

                    // Slot 5's stored address replaces the text of the local box before
                    // validation.
                    txtTargetChangeIPPort.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(objLocalEthernetProtocolInterface[5].changeIPAddressAndPortNoDeviceProtocol, true);

                    if (objLocalEthernetProtocolInterface[5].changeIPAddressAndPortNoDeviceCheckProtocol == eCheckState.E_CHECKED)
                    {
                        if (ValidatetxtTargetChangeIPPort(txtTargetChangeIPPort, projectSettingDialog.tabCommInterface.Text, "WORD_RW",interfaceCount) == false)
                        {
                            bResult = false;
                        }
                    }
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                    // PROTOCOL7 is the last slot and reads index 6, the highest index this method
                    // touches.
                    if (objLocalEthernetProtocolInterface[6].Protocol != eSelectableProtocol.E_PROTOCOL_NA)
                    {
                        if (objLocalEthernetProtocolInterface[6].Protocol == objLocalInterfaceCOM1.Protocol || objLocalEthernetProtocolInterface[6].Protocol == objLocalInterfaceCOM2.Protocol || objLocalEthernetProtocolInterface[6].Protocol == objLocalInterfaceUSB.Protocol || objLocalEthernetProtocolInterface[6].Protocol == objLocalInterfaceUSB1.Protocol || objLocalEthernetProtocolInterface[6].Protocol == objLocalEthernetInterface.Protocol || objLocalEthernetProtocolInterface[6].Protocol == objLocalEthernetProtocolInterface[0].Protocol || objLocalEthernetProtocolInterface[6].Protocol == objLocalEthernetProtocolInterface[1].Protocol || objLocalEthernetProtocolInterface[6].Protocol == objLocalEthernetProtocolInterface[2].Protocol || objLocalEthernetProtocolInterface[6].Protocol == objLocalEthernetProtocolInterface[3].Protocol || objLocalEthernetProtocolInterface[6].Protocol == objLocalEthernetProtocolInterface[4].Protocol || objLocalEthernetProtocolInterface[6].Protocol == objLocalEthernetProtocolInterface[5].Protocol || objLocalEthernetProtocolInterface[6].Protocol == objLocalInterfaceCOM3.Protocol)
                        {
                            IsCommValid = false;
                        }
                    }
                    if (eSelectableProtocol.OILink == objLocalEthernetProtocolInterface[6].Protocol)
                    {
                        countInterfaceConfigAsOILink = countInterfaceConfigAsOILink + 1;
                    }

                    if (eSelectableProtocol.Host == objLocalEthernetProtocolInterface[6].Protocol)
                    {
                        countInterfaceConfigAsHost = countInterfaceConfigAsHost + 1;
                    }

                    // Slot 6's stored address replaces the text of the local box before
                    // validation.
                    txtTargetChangeIPPort.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(objLocalEthernetProtocolInterface[6].changeIPAddressAndPortNoDeviceProtocol,true);

                    if (objLocalEthernetProtocolInterface[6].changeIPAddressAndPortNoDeviceCheckProtocol == eCheckState.E_CHECKED)
                    {
                        // This is the last address check; after it, only the USB and parallel
                        // cases remain, and none of them affect bResult.
                        if (ValidatetxtTargetChangeIPPort(txtTargetChangeIPPort, projectSettingDialog.tabCommInterface.Text, "WORD_RW",interfaceCount) == false)
                        {
                            bResult = false;
                        }
                    }
                    break;
                // The USB1 case reads objLocalInterfaceUSB and the USB2 case reads
                // objLocalInterfaceUSB1, so the digit in the field name is one below the interface
                // number.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_USB1:
                    if (objLocalInterfaceUSB.Protocol != eSelectableProtocol.E_PROTOCOL_NA)
                    {
                        // USB1 is compared with the other USB entry, both serial ports, Ethernet,
                        // all seven slots and COM3.
                        if (objLocalInterfaceUSB.Protocol == objLocalInterfaceCOM1.Protocol || objLocalInterfaceUSB.Protocol == objLocalInterfaceCOM2.Protocol || objLocalInterfaceUSB.Protocol == objLocalEthernetInterface.Protocol || objLocalInterfaceUSB.Protocol == objLocalInterfaceUSB1.Protocol || objLocalInterfaceUSB.Protocol == objLocalEthernetProtocolInterface[0].Protocol || objLocalInterfaceUSB.Protocol == objLocalEthernetProtocolInterface[1].Protocol || objLocalInterfaceUSB.Protocol == objLocalEthernetProtocolInterface[2].Protocol || objLocalInterfaceUSB.Protocol == objLocalEthernetProtocolInterface[3].Protocol || objLocalInterfaceUSB.Protocol == objLocalEthernetProtocolInterface[4].Protocol || objLocalInterfaceUSB.Protocol == objLocalEthernetProtocolInterface[5].Protocol || objLocalInterfaceUSB.Protocol == objLocalEthernetProtocolInterface[6].Protocol || objLocalInterfaceUSB.Protocol == objLocalInterfaceCOM3.Protocol)
                        {
                            IsCommValid = false;
                        }
                    }
                    if (eSelectableProtocol.OILink == objLocalInterfaceUSB.Protocol)
                    {
                        countInterfaceConfigAsOILink = countInterfaceConfigAsOILink + 1;
                    }

                    if (eSelectableProtocol.Host == objLocalInterfaceUSB.Protocol)
                    {
                        countInterfaceConfigAsHost = countInterfaceConfigAsHost + 1;
                    }
                    break;
                case eCommunicationInterfaceType.USB2:
                    // USB2 has no address check, so only IsCommValid and the two counters can
                    // change in this case.
                    if (objLocalInterfaceUSB1.Protocol != eSelectableProtocol.E_PROTOCOL_NA)
                    {
                        // USB2's peer list names objLocalInterfaceUSB as the other USB entry.
                        if (objLocalInterfaceUSB1.Protocol == objLocalInterfaceCOM1.Protocol || objLocalInterfaceUSB1.Protocol == objLocalInterfaceCOM2.Protocol || objLocalInterfaceUSB1.Protocol == objLocalEthernetInterface.Protocol || objLocalInterfaceUSB1.Protocol == objLocalInterfaceUSB.Protocol || objLocalInterfaceUSB1.Protocol == objLocalEthernetProtocolInterface[0].Protocol || objLocalInterfaceUSB1.Protocol == objLocalEthernetProtocolInterface[1].Protocol || objLocalInterfaceUSB1.Protocol == objLocalEthernetProtocolInterface[2].Protocol || objLocalInterfaceUSB1.Protocol == objLocalEthernetProtocolInterface[3].Protocol || objLocalInterfaceUSB1.Protocol == objLocalEthernetProtocolInterface[4].Protocol || objLocalInterfaceUSB1.Protocol == objLocalEthernetProtocolInterface[5].Protocol || objLocalInterfaceUSB1.Protocol == objLocalEthernetProtocolInterface[6].Protocol || objLocalInterfaceUSB1.Protocol == objLocalInterfaceCOM3.Protocol)
                        {
                            IsCommValid = false;
                        }
                    }

                    if (eSelectableProtocol.OILink == objLocalInterfaceUSB1.Protocol)
                    {
                        countInterfaceConfigAsOILink = countInterfaceConfigAsOILink + 1;
                    }

                    if (eSelectableProtocol.Host == objLocalInterfaceUSB1.Protocol)
                    {
                        countInterfaceConfigAsHost = countInterfaceConfigAsHost + 1;
                    }
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_PARALLEL:
                    // The parallel interface is also exempt when its protocol is NA.
                    if (objLocalParallel.Protocol != eSelectableProtocol.E_PROTOCOL_NA)
                    {
                        // The parallel interface is compared with both serial ports, Ethernet,
                        // both USB entries, all seven slots and COM3.
                        if (objLocalParallel.Protocol == objLocalInterfaceCOM1.Protocol || objLocalParallel.Protocol == objLocalInterfaceCOM2.Protocol || objLocalParallel.Protocol == objLocalEthernetInterface.Protocol || objLocalParallel.Protocol == objLocalInterfaceUSB.Protocol || objLocalParallel.Protocol == objLocalInterfaceUSB1.Protocol || objLocalParallel.Protocol == objLocalEthernetProtocolInterface[0].Protocol || objLocalParallel.Protocol == objLocalEthernetProtocolInterface[1].Protocol || objLocalParallel.Protocol == objLocalEthernetProtocolInterface[2].Protocol || objLocalParallel.Protocol == objLocalEthernetProtocolInterface[3].Protocol || objLocalParallel.Protocol == objLocalEthernetProtocolInterface[4].Protocol || objLocalParallel.Protocol == objLocalEthernetProtocolInterface[5].Protocol || objLocalParallel.Protocol == objLocalEthernetProtocolInterface[6].Protocol || objLocalParallel.Protocol == objLocalInterfaceCOM3.Protocol)
                        {
                            IsCommValid = false;
                        }
                    }
                    // A parallel interface using OILink or Host adds to the same shared counters
                    // as every other case.
                    if (eSelectableProtocol.OILink == objLocalParallel.Protocol)
                    {
                        countInterfaceConfigAsOILink = countInterfaceConfigAsOILink + 1;
                    }

                    if (eSelectableProtocol.Host == objLocalParallel.Protocol)
                    {
                        countInterfaceConfigAsHost = countInterfaceConfigAsHost + 1;
                    }
                    break;

            }
            // This is tested before bResult. When a duplicate protocol and a bad change address
            // both occur, only the duplicate warning is shown and focus goes to the interface
            // list. The test also fires when IsCommValid was already false on entry, even if this
            // call found no clash.
            if (IsCommValid == false)
            {
                // Brings the communication tab forward so the list that receives focus below is
                // visible.
                projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabCommInterface;
                // The message joins two resource strings on separate lines, and the title reuses
                // the communication tab's caption.
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SAMEPROTOCOLERR_50") + Environment.NewLine + XMLResourceManager.Default.GetMLString("WNV_SAMEPROTOCOLERR1_50"), projectSettingDialog.tabCommInterface.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus goes to the interface configuration list rather than to a specific field,
                // because the clash involves at least two interfaces.
                projectSettingDialog.lstInterfaceCofigList.Focus();
                // Because the method is void, this field is the only way a failure is passed back
                // to the caller.
                IsCommValid = false;
                // Returning here skips the address-failure branch entirely, so its focus change
                // cannot override the list focus.
                return;
            }
            else if (bResult == false)
            {
                
                    // This branch shows no message of its own; it only brings the communication
                    // tab forward before moving focus.
                    projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabCommInterface;
                    // Focus goes to the dialog's own text box, not the local one that was
                    // validated, since the local one is not placed on the form.
                    projectSettingDialog.txtTargetChangeIPPort.Focus();
                    // Sets the shared field so that a caller reading IsCommValid also sees address
                    // failures; bResult itself is a local and is lost when the method returns.
                    IsCommValid = false;                       
            }
        }

    }

    //=============================================================
}
