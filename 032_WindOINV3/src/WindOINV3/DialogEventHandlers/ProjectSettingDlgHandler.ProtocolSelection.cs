/*
 * Keeps the project settings dialog's protocol selection in step with the communication interface
 * data. SetControlsForEthernetProtocol123 copies the saved Ethernet interface and up to seven
 * Ethernet protocol interfaces from projectSettingCDC into the local working objects, which the
 * rest of the handler reads. When the user picks a protocol, cmbProtocol_SelectedIndexChanged
 * turns the combo text into an eSelectableProtocol. It finds the interface type of the selected
 * list row and resets serial or Ethernet protocol defaults when the protocol really changed. It
 * then stores the protocol with SetProtocol and refreshes the grid text, the Default button and
 * every visible dependent combo. The change checks compare against the local Protocol fields, so
 * they run before SetProtocol is called; priviousFunctionPocotol and
 * tempCommunicationDriverCDCList carry state between calls.
 */
using System.Windows.Forms;

using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.Common;
using WindOINV3.Common.CommonInterface;
using WindOINV3.ProjectDB;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Serialization;
using WindOINV3.Global;
using System.Linq;
using System;
using WindOINV3.ConfigurationManager;
using WindOINV4.WindLDRManager;
using WindLDR.Globals.Enums;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Class to handle the events related to the Project Setting dialog
    /// </summary>
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        /// <summary>
        /// Loads the local copies from the project data. Each interface type is looked up with
        /// Helper.GetIndexForInterface, and a result of -1 means the project has no such interface,
        /// so that local object keeps whatever it held before. The slot mapping is fixed: PROTOCOL1
        /// fills objLocalEthernetProtocolInterface[0], PROTOCOL2 fills [1], and so on up to
        /// PROTOCOL7 filling [6]. The array must therefore have at least seven entries.
        /// </summary>
        private void SetControlsForEthernetProtocol123()
        {
            // Only the selectable protocol is copied for the plain Ethernet interface; its address
            // settings are not touched here.
            int currentIndexForEthernetInterface = Helper.GetIndexForInterface(this.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);
            if (currentIndexForEthernetInterface != -1)
            {
                // The cast expects the entry found for the Ethernet type to be an
                // EthernetInterfaceCDC; an entry of another class would throw
                // InvalidCastException.
                this.objLocalEthernetInterface.Protocol = ((EthernetInterfaceCDC)this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[currentIndexForEthernetInterface]).SelectableProtocol;
            }

            // The same index variable is reused for each protocol lookup, so every block must read
            // it right after its own lookup.
            currentIndexForEthernetInterface = Helper.GetIndexForInterface(this.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1);

            if (-1 != currentIndexForEthernetInterface)
            {
                EthernetProtocol1InterfaceCDC ethernetProtocol1InterfaceCDC = null;
                // The entry found for PROTOCOL1 must be an EthernetProtocol1InterfaceCDC, because
                // the cast is unchecked beyond the runtime type test.
                ethernetProtocol1InterfaceCDC = (EthernetProtocol1InterfaceCDC)this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[currentIndexForEthernetInterface];
                // All eight fields are copied together so the local slot describes one consistent
                // protocol setup: type, protocol, operation mode, IP address mode, both ports and
                // the device-change settings.
                this.objLocalEthernetProtocolInterface[0].InterfaceType = ethernetProtocol1InterfaceCDC.CommunicationInterfaceType;
                this.objLocalEthernetProtocolInterface[0].Protocol = ethernetProtocol1InterfaceCDC.SelectableProtocol;
                this.objLocalEthernetProtocolInterface[0].operationMode = ethernetProtocol1InterfaceCDC.OperationMode;
                this.objLocalEthernetProtocolInterface[0].iPAddressOperationMode = ethernetProtocol1InterfaceCDC.IPAddressOperationMode;
                this.objLocalEthernetProtocolInterface[0].portNoTCP = ethernetProtocol1InterfaceCDC.PortNoTCP;
                this.objLocalEthernetProtocolInterface[0].portNoUDP = ethernetProtocol1InterfaceCDC.PortNoUDP;
                // Each CDC class exposes its device-change properties with its own number suffix,
                // which is why the seven blocks cannot share one code path as written.
                this.objLocalEthernetProtocolInterface[0].changeIPAddressAndPortNoDeviceCheckProtocol = ethernetProtocol1InterfaceCDC.ChangeIPAddressAndPortNoDeviceCheckProtocol1;
                this.objLocalEthernetProtocolInterface[0].changeIPAddressAndPortNoDeviceProtocol = ethernetProtocol1InterfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol1;
            }
            // Same copy as above for PROTOCOL2 into slot 1; an absent interface leaves slot 1
            // unchanged.
            currentIndexForEthernetInterface = Helper.GetIndexForInterface(this.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2);
            if (-1 != currentIndexForEthernetInterface)
            {
                EthernetProtocol2InterfaceCDC ethernetProtocol2InterfaceCDC = null;
                ethernetProtocol2InterfaceCDC = (EthernetProtocol2InterfaceCDC)this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[currentIndexForEthernetInterface];
                this.objLocalEthernetProtocolInterface[1].InterfaceType = ethernetProtocol2InterfaceCDC.CommunicationInterfaceType;
                this.objLocalEthernetProtocolInterface[1].Protocol = ethernetProtocol2InterfaceCDC.SelectableProtocol;
                this.objLocalEthernetProtocolInterface[1].operationMode = ethernetProtocol2InterfaceCDC.OperationMode;
                this.objLocalEthernetProtocolInterface[1].iPAddressOperationMode = ethernetProtocol2InterfaceCDC.IPAddressOperationMode;
                this.objLocalEthernetProtocolInterface[1].portNoTCP = ethernetProtocol2InterfaceCDC.PortNoTCP;
                this.objLocalEthernetProtocolInterface[1].portNoUDP = ethernetProtocol2InterfaceCDC.PortNoUDP;
                this.objLocalEthernetProtocolInterface[1].changeIPAddressAndPortNoDeviceCheckProtocol = ethernetProtocol2InterfaceCDC.ChangeIPAddressAndPortNoDeviceCheckProtocol2;
                this.objLocalEthernetProtocolInterface[1].changeIPAddressAndPortNoDeviceProtocol = ethernetProtocol2InterfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol2;
            }

            // PROTOCOL3 goes into slot 2.
            currentIndexForEthernetInterface = Helper.GetIndexForInterface(this.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3);
            if (-1 != currentIndexForEthernetInterface)
            {
                EthernetProtocol3InterfaceCDC ethernetProtocol3InterfaceCDC = null;
                ethernetProtocol3InterfaceCDC = (EthernetProtocol3InterfaceCDC)this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[currentIndexForEthernetInterface];
                this.objLocalEthernetProtocolInterface[2].InterfaceType = ethernetProtocol3InterfaceCDC.CommunicationInterfaceType;
                this.objLocalEthernetProtocolInterface[2].Protocol = ethernetProtocol3InterfaceCDC.SelectableProtocol;
                this.objLocalEthernetProtocolInterface[2].operationMode = ethernetProtocol3InterfaceCDC.OperationMode;
                this.objLocalEthernetProtocolInterface[2].iPAddressOperationMode = ethernetProtocol3InterfaceCDC.IPAddressOperationMode;
                this.objLocalEthernetProtocolInterface[2].portNoTCP = ethernetProtocol3InterfaceCDC.PortNoTCP;
                this.objLocalEthernetProtocolInterface[2].portNoUDP = ethernetProtocol3InterfaceCDC.PortNoUDP;
                this.objLocalEthernetProtocolInterface[2].changeIPAddressAndPortNoDeviceCheckProtocol = ethernetProtocol3InterfaceCDC.ChangeIPAddressAndPortNoDeviceCheckProtocol3;
                this.objLocalEthernetProtocolInterface[2].changeIPAddressAndPortNoDeviceProtocol = ethernetProtocol3InterfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol3;
            }

            // PROTOCOL4 goes into slot 3.
            currentIndexForEthernetInterface = Helper.GetIndexForInterface(this.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4);
            if (-1 != currentIndexForEthernetInterface)
            {
                EthernetProtocol4InterfaceCDC ethernetProtocol4InterfaceCDC = null;
                ethernetProtocol4InterfaceCDC = (EthernetProtocol4InterfaceCDC)this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[currentIndexForEthernetInterface];
                this.objLocalEthernetProtocolInterface[3].InterfaceType = ethernetProtocol4InterfaceCDC.CommunicationInterfaceType;
                this.objLocalEthernetProtocolInterface[3].Protocol = ethernetProtocol4InterfaceCDC.SelectableProtocol;
                this.objLocalEthernetProtocolInterface[3].operationMode = ethernetProtocol4InterfaceCDC.OperationMode;
                this.objLocalEthernetProtocolInterface[3].iPAddressOperationMode = ethernetProtocol4InterfaceCDC.IPAddressOperationMode;
                this.objLocalEthernetProtocolInterface[3].portNoTCP = ethernetProtocol4InterfaceCDC.PortNoTCP;
                this.objLocalEthernetProtocolInterface[3].portNoUDP = ethernetProtocol4InterfaceCDC.PortNoUDP;
                this.objLocalEthernetProtocolInterface[3].changeIPAddressAndPortNoDeviceCheckProtocol = ethernetProtocol4InterfaceCDC.ChangeIPAddressAndPortNoDeviceCheckProtocol4;
                this.objLocalEthernetProtocolInterface[3].changeIPAddressAndPortNoDeviceProtocol = ethernetProtocol4InterfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol4;
            }

            // PROTOCOL5 goes into slot 4.
            currentIndexForEthernetInterface = Helper.GetIndexForInterface(this.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5);
            if (-1 != currentIndexForEthernetInterface)
            {
                EthernetProtocol5InterfaceCDC ethernetProtocol5InterfaceCDC = null;
                ethernetProtocol5InterfaceCDC = (EthernetProtocol5InterfaceCDC)this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[currentIndexForEthernetInterface];
                this.objLocalEthernetProtocolInterface[4].InterfaceType = ethernetProtocol5InterfaceCDC.CommunicationInterfaceType;
                this.objLocalEthernetProtocolInterface[4].Protocol = ethernetProtocol5InterfaceCDC.SelectableProtocol;
                this.objLocalEthernetProtocolInterface[4].operationMode = ethernetProtocol5InterfaceCDC.OperationMode;
                this.objLocalEthernetProtocolInterface[4].iPAddressOperationMode = ethernetProtocol5InterfaceCDC.IPAddressOperationMode;
                this.objLocalEthernetProtocolInterface[4].portNoTCP = ethernetProtocol5InterfaceCDC.PortNoTCP;
                this.objLocalEthernetProtocolInterface[4].portNoUDP = ethernetProtocol5InterfaceCDC.PortNoUDP;
                this.objLocalEthernetProtocolInterface[4].changeIPAddressAndPortNoDeviceCheckProtocol = ethernetProtocol5InterfaceCDC.ChangeIPAddressAndPortNoDeviceCheckProtocol5;
                this.objLocalEthernetProtocolInterface[4].changeIPAddressAndPortNoDeviceProtocol = ethernetProtocol5InterfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol5;
            }

            // PROTOCOL6 goes into slot 5.
            currentIndexForEthernetInterface = Helper.GetIndexForInterface(this.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6);
            if (-1 != currentIndexForEthernetInterface)
            {
                EthernetProtocol6InterfaceCDC ethernetProtocol6InterfaceCDC = null;
                ethernetProtocol6InterfaceCDC = (EthernetProtocol6InterfaceCDC)this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[currentIndexForEthernetInterface];
                this.objLocalEthernetProtocolInterface[5].InterfaceType = ethernetProtocol6InterfaceCDC.CommunicationInterfaceType;
                this.objLocalEthernetProtocolInterface[5].Protocol = ethernetProtocol6InterfaceCDC.SelectableProtocol;
                this.objLocalEthernetProtocolInterface[5].operationMode = ethernetProtocol6InterfaceCDC.OperationMode;
                this.objLocalEthernetProtocolInterface[5].iPAddressOperationMode = ethernetProtocol6InterfaceCDC.IPAddressOperationMode;
                this.objLocalEthernetProtocolInterface[5].portNoTCP = ethernetProtocol6InterfaceCDC.PortNoTCP;
                this.objLocalEthernetProtocolInterface[5].portNoUDP = ethernetProtocol6InterfaceCDC.PortNoUDP;
                this.objLocalEthernetProtocolInterface[5].changeIPAddressAndPortNoDeviceCheckProtocol = ethernetProtocol6InterfaceCDC.ChangeIPAddressAndPortNoDeviceCheckProtocol6;
                this.objLocalEthernetProtocolInterface[5].changeIPAddressAndPortNoDeviceProtocol = ethernetProtocol6InterfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol6;
            }

            // PROTOCOL7 goes into slot 6, the last slot this method fills.
            currentIndexForEthernetInterface = Helper.GetIndexForInterface(this.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7);
            if (-1 != currentIndexForEthernetInterface)
            {
                EthernetProtocol7InterfaceCDC ethernetProtocol7InterfaceCDC = null;
                ethernetProtocol7InterfaceCDC = (EthernetProtocol7InterfaceCDC)this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[currentIndexForEthernetInterface];
                this.objLocalEthernetProtocolInterface[6].InterfaceType = ethernetProtocol7InterfaceCDC.CommunicationInterfaceType;
                this.objLocalEthernetProtocolInterface[6].Protocol = ethernetProtocol7InterfaceCDC.SelectableProtocol;
                this.objLocalEthernetProtocolInterface[6].operationMode = ethernetProtocol7InterfaceCDC.OperationMode;
                this.objLocalEthernetProtocolInterface[6].iPAddressOperationMode = ethernetProtocol7InterfaceCDC.IPAddressOperationMode;
                this.objLocalEthernetProtocolInterface[6].portNoTCP = ethernetProtocol7InterfaceCDC.PortNoTCP;
                this.objLocalEthernetProtocolInterface[6].portNoUDP = ethernetProtocol7InterfaceCDC.PortNoUDP;
                this.objLocalEthernetProtocolInterface[6].changeIPAddressAndPortNoDeviceCheckProtocol = ethernetProtocol7InterfaceCDC.ChangeIPAddressAndPortNoDeviceCheckProtocol7;
                this.objLocalEthernetProtocolInterface[6].changeIPAddressAndPortNoDeviceProtocol = ethernetProtocol7InterfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol7;
            }
        }

        /// <summary>
        /// Decides whether the Default button can be pressed for the given interface and protocol
        /// pair. Serial ports allow it for any real protocol, the Ethernet interface always allows
        /// it, and every other type allows it only for USB Wi-Fi. For example, USB with USB speaker
        /// gives false, and Serial 2 with user communication 1 gives true.
        /// </summary>
        private void EnableDisableDefaultButton(eSelectableProtocol l_eSelectedProtocol, eCommunicationInterfaceType l_eCurInterfaceType)
        {
            // All three serial ports share one rule, so a fourth serial type added to the enum
            // would fall into the final else branch unless it is listed here.
            if (l_eCurInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1 ||
                l_eCurInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2 ||
                l_eCurInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3)
            {
                // NA and INVALID mean no protocol is set, so there are no defaults to restore.
                if (l_eSelectedProtocol == eSelectableProtocol.E_PROTOCOL_NA ||
                    l_eSelectedProtocol == eSelectableProtocol.E_PROTOCOL_INVALID)
                {
                    this.projectSettingDialog.btnDefault.Enabled = false;
                }
                else
                {
                    this.projectSettingDialog.btnDefault.Enabled = true;
                }
            }
            else if (l_eCurInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)
            {
                // Ethernet enables the button regardless of the selected protocol, even NA.
                this.projectSettingDialog.btnDefault.Enabled = true;
            }
            else
            {
                // This branch also covers USB, USB1, parallel, the seven Ethernet protocol types
                // and an INVALID interface type. Only SELECTABLE_PROTOCOL_USB_WIFI enables the
                // button here.
                this.projectSettingDialog.btnDefault.Enabled = (l_eSelectedProtocol == eSelectableProtocol.SELECTABLE_PROTOCOL_USB_WIFI);
            }
        }

        /// <summary>
        /// Common function to Update Grid Control With Respect To Its Table.
        /// </summary>
        public void UpdateGridControl(int a_iIndexList,
                                          eCommunicationInterfaceType InterfaceType)
        {
            // Stays INVALID if no case below assigns it, which only happens for the enum's zero
            // value in the default branch.
            eSelectableProtocol eSP = eSelectableProtocol.E_PROTOCOL_INVALID;
            // An index at or past the end of the interface list returns without touching the grid.
            // For example, with three interfaces, an index of 3 returns at once.
            if (a_iIndexList >= projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count) // when we delete ethernet port for NV3/NV4-30.
            {
                return;
            }
            // Picks the protocol from the local working object for the interface, not from
            // projectSettingCDC, so the grid shows whatever the local objects currently hold.
            switch (InterfaceType)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    eSP =  objLocalInterfaceCOM1.Protocol;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    eSP =  objLocalInterfaceCOM2.Protocol;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    eSP =  objLocalInterfaceCOM3.Protocol;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET:
                    eSP =  objLocalEthernetInterface.Protocol;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_USB:
                    eSP =  objLocalInterfaceUSB.Protocol;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_USB1:
                    eSP =  objLocalInterfaceUSB1.Protocol;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_PARALLEL:
                    eSP =  objLocalParallel.Protocol;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1:
                    // The Ethernet protocol types use the same fixed slots as
                    // SetControlsForEthernetProtocol123, PROTOCOL1 to slot 0 through PROTOCOL7 to
                    // slot 6.
                    eSP = objLocalEthernetProtocolInterface[0].Protocol;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2:
                    eSP = objLocalEthernetProtocolInterface[1].Protocol;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3:
                    eSP = objLocalEthernetProtocolInterface[2].Protocol;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4:
                    eSP = objLocalEthernetProtocolInterface[3].Protocol;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5:
                    eSP = objLocalEthernetProtocolInterface[4].Protocol;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6:
                    eSP = objLocalEthernetProtocolInterface[5].Protocol;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                    eSP = objLocalEthernetProtocolInterface[6].Protocol;
                    break;
                default:
                    // Any unlisted type other than the enum's zero value returns with no grid
                    // update. The zero value falls through with eSP still INVALID, and that text
                    // is written.
                    if (InterfaceType != default(eCommunicationInterfaceType))
                    {
                        return;
                    }
                    break;
            }

            // Turns the enum into the display text for the list's protocol column.
            string strProtocolValue = Helper.GetProtocolString(eSP);
            // The text goes to the first selected row, not to the row at a_iIndexList, so callers
            // are expected to pass the index of the selected row. With no selection, the column is
            // left as it was.
            if (this.projectSettingDialog.lstInterfaceCofigList.SelectedItems.Count > 0)
            {
                // SubItems[1] is the protocol column; the row must already have at least two
                // subitems.
                this.projectSettingDialog.lstInterfaceCofigList.SelectedItems[0].SubItems[1].Text = strProtocolValue;
            }

            // Runs on every path that gets past the early returns, after the selected row's text
            // is set.
            UpdateInterfaceListForProtocol123();
        }

        public void lstInterfaceCofigList_MouseMove(object sender, MouseEventArgs e)
        {
            // Forces a repaint of the interface list on every mouse move over it.
            this.projectSettingDialog.lstInterfaceCofigList.Refresh();
        }

        public void lstInterfaceCofigList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A different row means a different interface, so the whole communication interface
            // tab is rebuilt for it.
            ReflashCommunicationInterfaceTab();
        }

        public void cmbProtocol_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // When protocolSelectedChanged is false the handler does nothing at all, so combo
                // changes made while it is cleared have no side effects here.
                if (true == protocolSelectedChanged)
                {
                    // With no selected row, index 0 is used, so the first interface receives the
                    // protocol.
                    int iIndexToStore = 0;
                    if ((projectSettingDialog.lstInterfaceCofigList.SelectedItems.Count > 0) && (projectSettingDialog.lstInterfaceCofigList.SelectedItems[0] != null))
                    {
                        // The ListViewItem index is already an int; the conversion does not change
                        // its value.
                        iIndexToStore = System.Convert.ToInt32(projectSettingDialog.lstInterfaceCofigList.SelectedItems[0].Index);
                    }
                    //// it will update the CDC with the protocol
                    eSelectableProtocol eProtocolIndex = GetSelectedItemFromProtocolCombo();
                    // If the index is outside the interface list, the type stays INVALID and none
                    // of the serial reset checks match.
                    eCommunicationInterfaceType eInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;
                    if (iIndexToStore < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                    {
                        eInterfaceType = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iIndexToStore].CommunicationInterfaceType;
                    }
                    // Serial defaults are reset only when the chosen protocol differs from the one
                    // already in the local object. Choosing the same protocol again keeps the
                    // user's baud rate and other serial settings.
                    if (((eInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1) && (objLocalInterfaceCOM1.Protocol != eProtocolIndex))
                        || ((eInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2) && (objLocalInterfaceCOM2.Protocol != eProtocolIndex))
                        || ((eInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3) && (objLocalInterfaceCOM3.Protocol != eProtocolIndex)))
                    {
                        resetInterfaceSetting(eInterfaceType, eProtocolIndex); // reset the settings of serial communication port that currently was changed
                    }
                    // Only the Default button state is updated here; the rest of the controls are
                    // handled by EnableDisableControls further down.
                    EnableDisableDefaultButton(eProtocolIndex, eInterfaceType);
                    // This must come before SetProtocol. It compares the local slot's Protocol
                    // with the new one to decide whether to clear the Ethernet protocol fields.
                    SetDefaultEthernetProtocol123Data(eInterfaceType, eProtocolIndex);
                    // Writes the new protocol for the selected interface entry; the grid update
                    // that follows reads the local objects.
                    SetProtocol(eInterfaceType, projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iIndexToStore], eProtocolIndex);
                    // The interface type is read again from the list entry; when the index is
                    // valid, it is the same value held in eInterfaceType.
                    UpdateGridControl(iIndexToStore, projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iIndexToStore].CommunicationInterfaceType);//to update grid
                    // Refreshes the Ethernet protocol controls right after the protocol is stored;
                    // it runs again further down when the operation mode combo is visible.
                    UpdateControlsForEthernetProtocol123(iIndexToStore, eProtocolIndex);

                    // Shows, hides, enables or disables the detail controls for the new protocol,
                    // which sets the Visible checks that follow.
                    EnableDisableControls(eInterfaceType, eProtocolIndex);
                    // Each dependent combo is refreshed only if EnableDisableControls left it
                    // visible, so hidden controls keep their old contents.
                    if (projectSettingDialog.cmbBaudRate.Visible)
                    {
                        // Unlike the other serial combos, the baud rate list also receives the
                        // protocol, so the available rates can depend on it.
                        UpdateBaudRateCombo(iIndexToStore, eProtocolIndex);
                    }
                    if (projectSettingDialog.cmbDataBits.Visible)
                    {
                        UpdateBitRateCombo(iIndexToStore);
                    }
                    if (projectSettingDialog.cmbStopBit.Visible)
                    {
                        UpdateStopBitCombo(iIndexToStore);
                    }
                    if (projectSettingDialog.cmbParityBit.Visible)
                    {
                        UpdateParityBitCombo(iIndexToStore);
                    }

                    if (projectSettingDialog.cmbFlowControl.Visible)
                    {
                        UpdateFlowControlCombo(iIndexToStore);
                    }

                    if (projectSettingDialog.cmbSerialInterface.Visible)
                    {
                        // The serial interface list also receives the protocol, as the baud rate
                        // list does.
                        UpdateSerialInterfaceCombo(iIndexToStore, eProtocolIndex);
                    }

                    // The Ethernet address controls are refreshed only when all three (address,
                    // gateway and subnet) are visible.
                    if (projectSettingDialog.ipAddress.Visible && projectSettingDialog.ipDefaultGateway.Visible && projectSettingDialog.ipSubnetMast.Visible)
                    {
                        UpdateControlsForEthernetInterface(iIndexToStore);
                    }
                    if (projectSettingDialog.cmbOperationMode.Visible)
                    {
                        // Second call for the same index and protocol, made only when the
                        // operation mode combo is visible after EnableDisableControls.
                        UpdateControlsForEthernetProtocol123(iIndexToStore, eProtocolIndex);
                    }
                    // For the VSA2 actor, a flag is set for each interface type that had a
                    // protocol chosen. The flags are only ever set true in this handler and are
                    // never cleared here.
                    if (projectSettingCDC.eActor == eActor.VSA2)  //WM2 Test Automation
                    {
                        if (eInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1)
                        {
                            IsSerial1CommSelected = true;
                        }
                        if (eInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2)
                        {
                            IsSerial2CommSelected = true;
                        }
                        if (eInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3)
                        {
                            IsSerial3CommSelected = true;
                        }
                        if (eInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)
                        {
                            IsEthernetCommSelected = true;
                        }
                        if (eInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_PARALLEL)
                        {
                            IsParallelCommSelected = true;
                        }
                        if (eInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_USB)
                        {
                            IsUSBCommSelected = true;
                        }
                        if (eInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_USB1)
                        {
                            IsUSB1CommSelected = true;
                        }
                        if (eInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1)
                        {
                            IsEthernetProtocol1Selected = true;
                        }
                        if (eInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2)
                        {
                            IsEthernetProtocol2Selected = true;
                        }
                        if (eInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3)
                        {
                            IsEthernetProtocol3Selected = true;
                        }
                        if (eInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4)
                        {
                            IsEthernetProtocol4Selected = true;
                        }
                        if (eInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5)
                        {
                            IsEthernetProtocol5Selected = true;
                        }
                        if (eInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6)
                        {
                            IsEthernetProtocol6Selected = true;
                        }
                        if (eInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7)
                        {
                            IsEthernetProtocol7Selected = true;
                        }
                    }

                    // Because && binds tighter than ||, this reads as: row 0, 1 or 2, and either
                    // the new or the previous protocol is OI link slave. For example, row 1
                    // changing from slave to master matches through the second part, while row 3
                    // never matches.
                    if ((iIndexToStore == 0 || iIndexToStore == 1 || iIndexToStore == 2) && (eProtocolIndex == eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE)
                        || ((iIndexToStore == 0 || iIndexToStore == 1 || iIndexToStore == 2) && priviousFunctionPocotol == eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE))
                    {
                        // Entering or leaving OI link slave on one of the first three rows resets
                        // the first driver row and recomputes the expansion settings and their
                        // mask conditions.
                        ResetRowOnProtocolChangeOnDriverTab(0);
                        UpdateExpansionSettings(selectedRowOnDoubleClick);
                        RefreshExpansionSettingsMaskCondition();
                    }
                    // The parameter masks are refreshed on every protocol change, not only for OI
                    // link.
                    RefreshParameterMaskCondition();
                    UpdateInterfaceListForProtocol123();
                    // Stored after the OI link check, so the next call compares against this
                    // selection.
                    priviousFunctionPocotol = eProtocolIndex;

                    if (eProtocolIndex == eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE)
                    {
                        // Choosing OI link slave always sets pass-through to TRUE on the first
                        // driver entry; choosing any other protocol leaves that setting as it was.
                        tempCommunicationDriverCDCList[0].EnablePassThroughCheck = PassThroughCheckBoxState.TRUE;
                    }
                    if (eProtocolIndex == eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER
                        || eProtocolIndex == eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE)
                    {
                        // OI link cannot be combined with MQTT, EtherNet/IP or BACnet. If one of
                        // them is on, focus returns to the protocol combo and an error is shown,
                        // but the selection already made above is not undone.
                        if (projectSettingCDC.EnableMQTT
                            || openNetworkTab.chkEIP.Checked
                            || openNetworkTab.chkBACnet.Checked)
                        {
                            projectSettingDialog.cmbProtocol.Focus();
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("BACNET_MQTT_EIP_OI_LINK_CONFLICT_ERROR"), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the handler is logged and swallowed. The dialog keeps whatever
                // changes were made before the failure.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To reset interface to default
        /// </summary>
        /// <param name="eCurInterface">Current Interface</param>
        /// <param name="eCurProtocol">Current protocol</param>
        private void resetInterfaceSetting(eCommunicationInterfaceType eCurInterface, eSelectableProtocol eCurProtocol)
        {
            // External device protocols 1 to 4 take their serial settings from the matching
            // driver. The eExternalDeviceCommunication value minus one is the driver list index,
            // so a value of 1 uses entry 0.
            switch (eCurProtocol)
            {
                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1:
                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2:
                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3:
                case eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4:
                    {
                        eExternalDeviceCommunication eOIDC = GetCmbBxExternalDeviceCommForInterfaceTab(eCurProtocol);
                        // Only drivers bound to Serial 1 or Serial 3 supply settings. A driver on
                        // Serial 2 skips this block and reaches the second switch, which has no
                        // case for external device protocols, so nothing is reset.
                        if (tempCommunicationDriverCDCList[(int)eOIDC - 1].InterfaceType == (int)eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1
                            || tempCommunicationDriverCDCList[(int)eOIDC - 1].InterfaceType == (int)eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3)
                        {
                            // The search runs over WNVManager's project settings, not over this
                            // handler's projectSettingCDC.
                            CommunicationInterface tmpCommIF = WNVManager.Default.projectCDC.ProjectSettingCDC.CommunicationInterface;
                            for (int i = 0; i < tmpCommIF.InterfaceBaseCDC.Count; i++)
                            {
                                InterfaceBaseCDC tmpIFBase = tmpCommIF.InterfaceBaseCDC[i];
                                if (tmpIFBase.CommunicationInterfaceType == eCurInterface)
                                {
                                    // tmpIFBase is a local copy of the list reference. If the
                                    // query replaces it through ref, the new object reaches the
                                    // next call but the list entry itself is not reassigned.
                                    ConfigurationDataBase.Default.OItypeData.QueryDriverSerialPortInfo(tempCommunicationDriverCDCList[(int)eOIDC - 1].Protocol, ref tmpIFBase);
                                    InterfaceSettingForSerial1Sertial2Serial3(tmpIFBase);
                                    // Returning here skips the second switch, so the driver's
                                    // settings are not overwritten by the user communication
                                    // defaults.
                                    return;
                                }
                            }
                        }
                    }
                    break;
            }
            // Any protocol not listed in either switch, such as printer or NA, leaves the serial
            // settings unchanged.
            switch (eCurProtocol)
            {
                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                case eSelectableProtocol.SELECTABLE_PROTOCOL_SUBHOST_COMMUNICATION:
                    {
                        // User and subhost communication share 9600 baud, no parity, no flow
                        // control and one stop bit; only the data bits differ.
                        SetBaudRate(eCurInterface, 1, eBaudRate.E_9600);
                        // Subhost communication uses seven data bits, and the three user
                        // communication protocols use eight.
                        if (eCurProtocol == eSelectableProtocol.SELECTABLE_PROTOCOL_SUBHOST_COMMUNICATION)
                        {
                            SetBitRate(eCurInterface, 1, eBitRate.SevenBit);
                        }
                        else
                        {
                            SetBitRate(eCurInterface, 1, eBitRate.EightBit);
                        }
                        SetParityBit(eCurInterface, 1, eParityBit.E_NONE_PARITY);
                        SetFlowControl(eCurInterface, 1, eFlowControl.E_FLOW_CONTROL_NONE);
                        // The serial interface default depends on the port: Serial 1 is fixed to
                        // RS232C, while Serial 2 and Serial 3 ask the current OI type. Other
                        // interface types get no serial interface value.
                        if (eCurInterface == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1)
                        {
                            SetSerialInterface(eCurInterface, 1, ePort.E_RS232C);
                        }
                        else if (eCurInterface == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2)
                        {
                            SetSerialInterface(eCurInterface, 1, CurrentOITypeHelper.Instance.CurrentOIType.GetDefaultSerialInterface());
                        }
                        else if (eCurInterface == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3)
                        {
                            SetSerialInterface(eCurInterface, 1, CurrentOITypeHelper.Instance.CurrentOIType.GetDefaultSerialInterfaceCom422());
                        }
                        SetStopBit(eCurInterface, 1, eStopBit.One);
                        break;
                    }
                // Both OI link directions use fixed settings: 115200 baud, eight data bits, no
                // parity, no flow control, one stop bit and COM2_232, whatever the port.
                case eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER: //For Oi-Link(Request Side)
                case eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE:
                    {
                        SetBaudRate(eCurInterface, 1, eBaudRate.E_115200);
                        SetBitRate(eCurInterface, 1, eBitRate.EightBit);
                        SetParityBit(eCurInterface, 1, eParityBit.E_NONE_PARITY);
                        SetFlowControl(eCurInterface, 1, eFlowControl.E_FLOW_CONTROL_NONE);
                        SetSerialInterface(eCurInterface, 1, ePort.COM2_232);
                        SetStopBit(eCurInterface, 1, eStopBit.One);
                        break;
                    }
            }
        }

        /// <summary>
        /// To set default values to the concerned variabls, when protocol is changed
        /// </summary>
        private void SetDefaultEthernetProtocol123Data(eCommunicationInterfaceType l_eCurInterface, eSelectableProtocol l_eCurProtocol)
        {
            // Applies only to interface types that IsProtocolType accepts. PROTOCOL_INDEX then
            // gives the slot in objLocalEthernetProtocolInterface for that type.
            if (IsProtocolType(l_eCurInterface))
            {
                int currentIndexForEthernetPN = PROTOCOL_INDEX[l_eCurInterface];
                // The fields are cleared only when the protocol actually changes. Choosing the
                // same protocol again keeps the user's mode and ports.
                if (objLocalEthernetProtocolInterface[currentIndexForEthernetPN].Protocol != l_eCurProtocol)
                {
                    // After a change the slot starts as a TCP server with zero ports and IP
                    // address mode, an unchecked device-change box and empty device text.
                    objLocalEthernetProtocolInterface[currentIndexForEthernetPN].operationMode = eOperationModeType.E_TCP_Server;
                    objLocalEthernetProtocolInterface[currentIndexForEthernetPN].iPAddressOperationMode = 0;
                    objLocalEthernetProtocolInterface[currentIndexForEthernetPN].portNoTCP = 0;
                    objLocalEthernetProtocolInterface[currentIndexForEthernetPN].portNoUDP = 0;
                    objLocalEthernetProtocolInterface[currentIndexForEthernetPN].changeIPAddressAndPortNoDeviceCheckProtocol = eCheckState.E_UNCHECKED;
                    objLocalEthernetProtocolInterface[currentIndexForEthernetPN].changeIPAddressAndPortNoDeviceProtocol = string.Empty;
                    // The dialog controls are reset as well, so they match the cleared slot.
                    SetEthernetProtocol123ControlSettingsToDefault();
                }
            }
        }

        private eSelectableProtocol GetSelectedItemFromProtocolCombo()
        {
            // A null selection becomes an empty string. Unless a resource string equals that
            // value, no branch matches and the result is NA.
            string strSelectedProtocal = ((this.projectSettingDialog.cmbProtocol.SelectedItem != null) ? this.projectSettingDialog.cmbProtocol.SelectedItem.ToString() : String.Empty);
            // NA is also the result for any text that matches none of the keys below, so this
            // method never returns INVALID.
            eSelectableProtocol eSelectableProtocol = eSelectableProtocol.E_PROTOCOL_NA;//NA
            // Each branch compares the combo text with the localized string for a resource key, so
            // the combo must be filled from the same resource strings. The first match in this
            // order wins.
            if (strSelectedProtocal == XMLResourceManager.Default.GetMLString("WNV_NA_50"))
            {
                eSelectableProtocol = eSelectableProtocol.E_PROTOCOL_NA;
            }
            else if (strSelectedProtocal == XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_1_50"))
            {
                eSelectableProtocol = eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1;
            }
            else if (strSelectedProtocal == XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_2_50"))
            {
                eSelectableProtocol = eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2;
            }
            else if (strSelectedProtocal == XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_3_50"))
            {
                eSelectableProtocol = eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3;
            }
            else if (strSelectedProtocal == XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_4_50"))
            {
                eSelectableProtocol = eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4;
            }
            else if (strSelectedProtocal == XMLResourceManager.Default.GetMLString("WNV_OILINKMASTER_50"))
            {
                eSelectableProtocol = eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER;
            }
            else if (strSelectedProtocal == XMLResourceManager.Default.GetMLString("WNV_OILINKSLAVE_50"))
            {
                eSelectableProtocol = eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE;
            }
            else if (strSelectedProtocal == XMLResourceManager.Default.GetMLString("WNV_PRINTER_50"))
            {
                eSelectableProtocol = eSelectableProtocol.E_PROTOCOL_PRINTER;
            }
            else if (strSelectedProtocal == XMLResourceManager.Default.GetMLString("WNV_USERCOMM1_50"))
            {
                eSelectableProtocol = eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1;
            }
            else if (strSelectedProtocal == XMLResourceManager.Default.GetMLString("WNV_USERCOMM2_50"))
            {
                eSelectableProtocol = eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2;
            }
            else if (strSelectedProtocal == XMLResourceManager.Default.GetMLString("WNV_USERCOMM3_50"))
            {
                eSelectableProtocol = eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3;
            }
            else if (strSelectedProtocal == XMLResourceManager.Default.GetMLString("WNV_SUBHOSTCOMM_50"))
            {
                eSelectableProtocol = eSelectableProtocol.SELECTABLE_PROTOCOL_SUBHOST_COMMUNICATION;
            }
            else if (strSelectedProtocal == XMLResourceManager.Default.GetMLString("WNV_USB_WIFI_50"))
            {
                // For USB External Interface
                eSelectableProtocol = eSelectableProtocol.SELECTABLE_PROTOCOL_USB_WIFI;
            }
            else if (strSelectedProtocal == XMLResourceManager.Default.GetMLString("WNV_USB_SPEAKER_50"))
            {
                // For USB External Interface
                eSelectableProtocol = eSelectableProtocol.E_PROTOCOL_USB_SPEAKER;
            }

            return eSelectableProtocol;
        }
    }
}
