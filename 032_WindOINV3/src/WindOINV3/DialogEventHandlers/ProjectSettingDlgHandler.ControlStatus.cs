/*
 * Drives the serial and protocol parts of the project setting dialog: it picks default serial
 * interface entries, reads port and flow-control values, fills the flow-control combo, and shows
 * or hides groups of controls for the selected interface and protocol. Values come from two
 * sources: the interface list in projectSettingCDC, indexed by the selected row, and the per-link
 * working copies objLocalInterfaceCOM1 to objLocalInterfaceCOM3. Which source is read depends on
 * eActor and the IsSerialNCommSelected flags. SetDefaultSerialInterface writes into the working
 * copies, so GetSerialInterface and GetFlowControl can return its result afterwards. Defaults that
 * vary by product come from CurrentOITypeHelper.Instance.CurrentOIType.
 */
using System;
using System.Windows.Forms;

using WindOINV3.Common.CommonInterface;
using WindOINV3.DialogManager;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;


namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        /// <summary>
        /// Selects the combo entry for the default port of a serial link. OILink1 always gets COM1,
        /// while OILink2 and OILink3 take the port the current OI type reports, and any other
        /// interface type leaves the selection as it was. The entry is matched by display string,
        /// so the combo must already hold the string Helper.GetStringForSerialInterface returns for
        /// that port.
        /// </summary>
        private void SetDefaultItemForSerialInterfaceCombo(eCommunicationInterfaceType eSelectedInterfaceType)
        {
            switch (eSelectedInterfaceType)
            {
                case eCommunicationInterfaceType.OILink1:
                    projectSettingDialog.cmbSerialInterface.SelectedItem = Helper.GetStringForSerialInterface(ePort.COM1);
                    break;
                case eCommunicationInterfaceType.OILink2:
                    projectSettingDialog.cmbSerialInterface.SelectedItem = Helper.GetStringForSerialInterface(CurrentOITypeHelper.Instance.CurrentOIType.GetDefaultSerialInterface());
                    break;
                case eCommunicationInterfaceType.OILink3:
                    projectSettingDialog.cmbSerialInterface.SelectedItem = Helper.GetStringForSerialInterface(CurrentOITypeHelper.Instance.CurrentOIType.GetDefaultSerialInterface());
                    break;
            }
        }

        /// <summary>
        /// This function returns the Serial port value for a particular serial communication interface.
        /// </summary>
        /// <param name="a_eCommInterface">Specifies the communication interface type</param>
        /// <param name="a_iListIndex">Specifies the list index that needs to be accessed</param>
        /// <returns></returns>
        public ePort GetSerialInterface(eCommunicationInterfaceType a_eCommInterface, int a_iListIndex)
        {
            // E_INVALID_PORT is the result for an index past the list end and for any interface
            // type other than the three serial links.
            ePort ePortValue = ePort.E_INVALID_PORT;

            // This guard protects the casts below: an index equal to Count, such as 3 for a
            // three-entry list, returns E_INVALID_PORT without touching the list.
            if (a_iListIndex >= this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                return ePortValue;

            switch (a_eCommInterface)
            {
                case eCommunicationInterfaceType.OILink1:
                    // When eActor is E_USER and IsSerial1CommSelectedforPort is false, the port is
                    // read from the stored list entry, which must be a Serial1InterfaceCDC or the
                    // cast throws. In every other case the port comes from the working copy
                    // objLocalInterfaceCOM1.
                    if (projectSettingCDC.eActor == eActor.E_USER && !IsSerial1CommSelectedforPort)
                    {
                        ePortValue = ((Serial1InterfaceCDC)this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).Port;
                    }
                    else
                    {
                        ePortValue = this.objLocalInterfaceCOM1.Port;
                    }
                    break;
                case eCommunicationInterfaceType.OILink2:
                    // Uses the same rule for link 2, with IsSerial2CommSelectedforPort,
                    // Serial2InterfaceCDC and objLocalInterfaceCOM2.
                    if (projectSettingCDC.eActor == eActor.E_USER && !IsSerial2CommSelectedforPort)
                    {
                        ePortValue = ((Serial2InterfaceCDC)this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).Port;
                    }
                    else
                    {
                        ePortValue = this.objLocalInterfaceCOM2.Port;
                    }
                    break;
                case eCommunicationInterfaceType.OILink3:
                    // Uses the same rule for link 3, with IsSerial3CommSelectedforPort,
                    // Serial3InterfaceCDC and objLocalInterfaceCOM3.
                    if (projectSettingCDC.eActor == eActor.E_USER && !IsSerial3CommSelectedforPort)
                    {
                        ePortValue = ((Serial3InterfaceCDC)this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).Port;
                    }
                    else
                    {
                        ePortValue = this.objLocalInterfaceCOM3.Port;
                    }
                    break;
                // Interface types other than the three serial links, such as USB or Ethernet
                // hosts, get E_INVALID_PORT.
                default:
                    return ePortValue;
            }
            return ePortValue;

        }

        /// <summary>
        /// Copies the port from the given list entry into the working copy for the link, and also
        /// into projectSettingCDC.Port when the actor is the user. Only FLNet, XGFLNet,
        /// FLNetSLCompO and Rex2Slave take the port from the entry. Ethernet, Netlink,
        /// IEEE802_11wifi and Q1312JYslave reset the working copy to a default port instead, and
        /// any other protocol changes nothing. For the serial protocols, objInterfaceBaseCDC must
        /// be the SerialN type that matches eCommInterface, or the cast throws.
        /// </summary>
        private void SetDefaultSerialInterface(eCommunicationInterfaceType eCommInterface, eSelectableProtocol eProtocol, InterfaceBaseCDC objInterfaceBaseCDC)
        {
            switch (eCommInterface)
            {
                case eCommunicationInterfaceType.OILink1:

                    switch (eProtocol)
                    {
                        case eSelectableProtocol.FLNet:
                        case eSelectableProtocol.XGFLNet:
                        case eSelectableProtocol.FLNetSLCompO:
                        case eSelectableProtocol.Rex2Slave:
                            Serial1InterfaceCDC objSerial1InterfaceCDC = (Serial1InterfaceCDC)objInterfaceBaseCDC;
                            // Both branches update objLocalInterfaceCOM1; only a user actor also
                            // has projectSettingCDC.Port overwritten.
                            if (projectSettingCDC.eActor == eActor.E_USER)
                            {
                                projectSettingCDC.Port = objSerial1InterfaceCDC.Port;
                                this.objLocalInterfaceCOM1.Port = objSerial1InterfaceCDC.Port;
                            }
                            else
                            {
                                this.objLocalInterfaceCOM1.Port = objSerial1InterfaceCDC.Port;
                            }
                            break;
                        case eSelectableProtocol.Ethernet:
                        case eSelectableProtocol.Netlink:
                        case eSelectableProtocol.IEEE802_11wifi:
                        case eSelectableProtocol.Q1312JYslave:
                            // Non-serial protocols on link 1 fall back to COM1, the same default
                            // SetDefaultItemForSerialInterfaceCombo selects, and leave
                            // projectSettingCDC.Port as it was.
                            objLocalInterfaceCOM1.Port = ePort.COM1;
                            break;
                    }
                    break;

                case eCommunicationInterfaceType.OILink2:

                    switch (eProtocol)
                    {
                        case eSelectableProtocol.FLNet:
                        case eSelectableProtocol.XGFLNet:
                        case eSelectableProtocol.FLNetSLCompO:
                        case eSelectableProtocol.Rex2Slave:
                            // This cast needs the entry to be a Serial2InterfaceCDC; otherwise
                            // link 2 follows the same user and non-user split as link 1.
                            Serial2InterfaceCDC objSerial2InterfaceCDC = (Serial2InterfaceCDC)objInterfaceBaseCDC;
                            if (projectSettingCDC.eActor == eActor.E_USER)
                            {
                                projectSettingCDC.Port = objSerial2InterfaceCDC.Port;
                                this.objLocalInterfaceCOM2.Port = objSerial2InterfaceCDC.Port;
                            }
                            else
                            {
                                this.objLocalInterfaceCOM2.Port = objSerial2InterfaceCDC.Port;
                            }
                            break;
                        case eSelectableProtocol.Ethernet:
                        case eSelectableProtocol.Netlink:
                        case eSelectableProtocol.IEEE802_11wifi:
                        case eSelectableProtocol.Q1312JYslave:
                            // Link 2 falls back to the port the current OI type reports rather
                            // than a fixed COM1.
                            objLocalInterfaceCOM2.Port = CurrentOITypeHelper.Instance.CurrentOIType.GetDefaultSerialInterface();
                            break;
                    }
                    break;

                case eCommunicationInterfaceType.OILink3:
                    switch (eProtocol)
                    {
                        case eSelectableProtocol.FLNet:
                        case eSelectableProtocol.XGFLNet:
                        case eSelectableProtocol.FLNetSLCompO:
                        case eSelectableProtocol.Rex2Slave:
                            // This cast needs a Serial3InterfaceCDC; as with the other links, the
                            // user case also writes projectSettingCDC.Port.
                            Serial3InterfaceCDC objSerial3InterfaceCDC = (Serial3InterfaceCDC)objInterfaceBaseCDC;
                            if (projectSettingCDC.eActor == eActor.E_USER)
                            {
                                projectSettingCDC.Port = objSerial3InterfaceCDC.Port;
                                this.objLocalInterfaceCOM3.Port = objSerial3InterfaceCDC.Port;
                            }
                            else
                            {
                                this.objLocalInterfaceCOM3.Port = objSerial3InterfaceCDC.Port;
                            }
                            break;
                        case eSelectableProtocol.Ethernet:
                        case eSelectableProtocol.Netlink:
                        case eSelectableProtocol.IEEE802_11wifi:
                        case eSelectableProtocol.Q1312JYslave:
                            // For OILink3 the fallback port depends on the current OI type,
                            // matching SetDefaultItemForSerialInterfaceCombo.
                            objLocalInterfaceCOM3.Port = CurrentOITypeHelper.Instance.CurrentOIType.GetDefaultSerialInterface();
                            break;
                    }
                    break;

                // Invalid and non-serial interface types leave every port untouched.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID:
                default:
                    break;
            }
        }

        /// <summary>
        /// Update FlowControl Based on Selected Interface
        /// </summary>
        /// <param name="iListSelectedRowIndex"></param>
        private void UpdateFlowControlCombo(int iListSelectedRowIndex)
        {
            // Starting as invalid means an out-of-range row takes the INVALID case below.
            // GetFlowControl then also returns invalid for that row, so the combo ends up cleared
            // and empty.
            eCommunicationInterfaceType a_eCommInterface = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;

            if (iListSelectedRowIndex < this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                a_eCommInterface = this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iListSelectedRowIndex].CommunicationInterfaceType;

            // Clearing first means each call rebuilds the item list from scratch, and any earlier
            // selection is lost with the old items.
            projectSettingDialog.cmbFlowControl.Items.Clear();

            switch (a_eCommInterface)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID:
                    break;
                // The OI link interface offers only the single "none" flow control entry.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                    projectSettingDialog.cmbFlowControl.Items.Add(Helper.GetStringForFlowControl(eFlowControl.E_FLOW_CONTROL_NONE));
                    break;
                case eCommunicationInterfaceType.OILink1:
                    // Serial links fill the list from the protocol held in the working copy, not
                    // from the stored list entry, so the working copy must be current before this
                    // runs.
                    UpdateFlowControlComboForSerial(iListSelectedRowIndex, objLocalInterfaceCOM1.Protocol);
                    break;
                case eCommunicationInterfaceType.OILink2:
                    UpdateFlowControlComboForSerial(iListSelectedRowIndex, objLocalInterfaceCOM2.Protocol);
                    break;
                case eCommunicationInterfaceType.OILink3:
                    UpdateFlowControlComboForSerial(iListSelectedRowIndex, objLocalInterfaceCOM3.Protocol);
                    break;
                // Any other interface type, such as a USB host, returns here, leaving the combo
                // empty with no selection.
                default:
                    return;
            }

            // The interface type is read from the list again for the selection step, with the same
            // fallback to invalid for an out-of-range row.
            eCommunicationInterfaceType a_eCommInterface1 = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;

            if (iListSelectedRowIndex < this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                a_eCommInterface1 = this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iListSelectedRowIndex].CommunicationInterfaceType;

            // GetFlowControl uses the same actor and flag rule as GetSerialInterface, so the
            // selected value may come from the working copy rather than the stored entry.
            eFlowControl a_eFlowControl = GetFlowControl(a_eCommInterface1, iListSelectedRowIndex);

            // An invalid value leaves the combo filled but with nothing newly selected.
            if (a_eFlowControl == eFlowControl.E_INVALID_FLOWCONTROL) return;

            string cmbFlowControlString = Helper.GetStringForFlowControl(a_eFlowControl);

            // Selection matches by string equality, so it only takes effect when the freshly added
            // items contain the string for this flow control value.
            projectSettingDialog.cmbFlowControl.SelectedItem = cmbFlowControlString;
        }

        /// <summary>
        /// Adds flow-control items for a serial link based on its protocol and enables or disables
        /// the flow-control label and combo. FLNet, XGFLNet, FLNetSLCompO, Rex2Slave and
        /// Q1312JYslave get the full item list from the current OI type and are enabled. Ethernet,
        /// Netlink and IEEE802_11wifi get the user-communication list and are disabled. Any other
        /// protocol adds nothing and leaves the enabled state unchanged. Items are appended, so the
        /// caller clears the combo first.
        /// </summary>
        private void UpdateFlowControlComboForSerial(int iListSelectedRowIndex, eSelectableProtocol protocol)
        {
            eSelectableProtocol a_eSerialProtocol = eSelectableProtocol.E_PROTOCOL_INVALID;

            // Only the row index is checked here; the protocol itself comes from the caller. For
            // example, row 5 in a four-entry list keeps E_PROTOCOL_INVALID and so adds no items.
            if ((0 <= iListSelectedRowIndex) &&
                (iListSelectedRowIndex < this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count))
            {
                a_eSerialProtocol = protocol;
            }

            if ((eSelectableProtocol.FLNet == a_eSerialProtocol) ||
                (eSelectableProtocol.XGFLNet == a_eSerialProtocol) ||
                (eSelectableProtocol.FLNetSLCompO == a_eSerialProtocol) ||
                (eSelectableProtocol.Rex2Slave == a_eSerialProtocol) ||
                (eSelectableProtocol.Q1312JYslave == a_eSerialProtocol))
            {
                projectSettingDialog.cmbFlowControl.Items.AddRange(CurrentOITypeHelper.Instance.CurrentOIType.GetFlowControlItems());
                SetEnableAndDisableForFlowControl(true);
            }
            else if ((eSelectableProtocol.Ethernet == a_eSerialProtocol) ||
                (eSelectableProtocol.Netlink == a_eSerialProtocol) ||
                (eSelectableProtocol.IEEE802_11wifi == a_eSerialProtocol))
            {
                projectSettingDialog.cmbFlowControl.Items.AddRange(CurrentOITypeHelper.Instance.CurrentOIType.GetFlowControlItemsForUserCommunication());
                SetEnableAndDisableForFlowControl(false);
            }
        }

        /// <summary>
        /// Keeps the flow-control label and combo in the same enabled state; passing true enables
        /// both and false disables both.
        /// </summary>
        private void SetEnableAndDisableForFlowControl(bool result)
        {
            projectSettingDialog.lblFlowControl.Enabled = result;
            projectSettingDialog.cmbFlowControl.Enabled = result;
        }

        /// <summary>
        /// This function returns the flow control value for a particular serial communication interface.
        /// </summary>
        /// <param name="a_eCommInterface">Specifies the communication interface type</param>
        /// <param name="a_iListIndex">Specifies the list index that needs to be accessed</param>
        /// <returns></returns>
        public eFlowControl GetFlowControl(eCommunicationInterfaceType a_eCommInterface, int a_iListIndex)
        {
            // E_INVALID_FLOWCONTROL is returned for an index past the list end and for interface
            // types other than the OI link and the three serial links. UpdateFlowControlCombo
            // treats that value as "select nothing".
            eFlowControl eFlowControlValue = eFlowControl.E_INVALID_FLOWCONTROL;

            if (a_iListIndex >= this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                return eFlowControlValue;

            switch (a_eCommInterface)
            {
                // The OI link always reads the stored entry, which must be an OILinkInterfaceCDC;
                // there is no working copy or selection flag for it.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                    eFlowControlValue = ((OILinkInterfaceCDC)this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).FlowControl;
                    break;
                case eCommunicationInterfaceType.OILink1:
                    // This follows the same choice as for ports but uses the separate
                    // IsSerial1CommSelectedforFlowControl flag, so the port and flow control of
                    // one link can come from different sources.
                    if (projectSettingCDC.eActor == eActor.E_USER && !IsSerial1CommSelectedforFlowControl)
                    {
                        eFlowControlValue = ((Serial1InterfaceCDC)this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).FlowControl;
                    }
                    else
                    {
                        eFlowControlValue = this.objLocalInterfaceCOM1.FlowControl;
                    }
                    break;
                case eCommunicationInterfaceType.OILink2:
                    // Uses the link 2 flow-control flag, the Serial2InterfaceCDC cast and
                    // objLocalInterfaceCOM2.
                    if (projectSettingCDC.eActor == eActor.E_USER && !IsSerial2CommSelectedforFlowControl)
                    {
                        eFlowControlValue = ((Serial2InterfaceCDC)this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).FlowControl;
                    }
                    else
                    {
                        eFlowControlValue = this.objLocalInterfaceCOM2.FlowControl;
                    }
                    break;
                case eCommunicationInterfaceType.OILink3:
                    // Uses the link 3 flow-control flag, the Serial3InterfaceCDC cast and
                    // objLocalInterfaceCOM3.
                    if (projectSettingCDC.eActor == eActor.E_USER && !IsSerial3CommSelectedforFlowControl)
                    {
                        eFlowControlValue = ((Serial3InterfaceCDC)this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).FlowControl;
                    }
                    else
                    {
                        eFlowControlValue = this.objLocalInterfaceCOM3.FlowControl;
                    }
                    break;
                default:
                    return eFlowControlValue;
            }
            return eFlowControlValue;
        }

        /// <summary>
        /// This function enables and disables the controls
        /// </summary>
        private void EnableDisableControls(eCommunicationInterfaceType a_eSelectedInterfaceType, eSelectableProtocol a_eSelectedProtocol)
        {
            // Both USB Wi-Fi panels are hidden first, and only the WIFI protocol case turns one
            // back on, so every other protocol leaves both hidden.
            projectSettingDialog.wifiControlForUSBA.Visible = false;
            projectSettingDialog.wifiControlForUSBB.Visible = false;

            // The protocol chosen for each USB host is stored in usbTypeA or usbTypeB, whatever
            // that protocol is, before any control changes.
            if (a_eSelectedInterfaceType == eCommunicationInterfaceType.USBHost1)
            {
                usbTypeA = a_eSelectedProtocol;
            }
            else if (a_eSelectedInterfaceType == eCommunicationInterfaceType.USBHost2)
            {
                usbTypeB = a_eSelectedProtocol;
            }

            // The protocol picks the group of controls, and within most cases the interface type
            // then picks the helper. Combinations not listed, such as FLNet on a USB host, change
            // no controls and keep whatever the previous call set.
            switch (a_eSelectedProtocol)
            {
                // With no protocol, only the other Ethernet host shows the Ethernet layout; every
                // other interface calls SetAllControlStatusInvisible.
                case eSelectableProtocol.E_PROTOCOL_NA:
                    if (eCommunicationInterfaceType.OtherEthernetHost1 == a_eSelectedInterfaceType)
                    {
                        SetControlStatusForEthernet();
                    }
                    else
                    {
                        SetAllControlStatusInvisible();
                    }
                    break;
                // FLNetIMI gets its own control set only on OILink2; on any other interface it
                // calls SetAllControlStatusInvisible.
                case eSelectableProtocol.FLNetIMI:
                    if (eCommunicationInterfaceType.OILink2 == a_eSelectedInterfaceType)
                    {
                        SetControlStatusForUserComm123_Serial2();
                    }
                    else
                    {
                        SetAllControlStatusInvisible();
                    }
                    break;
                // For network-style protocols, the three serial links share one helper and pass
                // their own type, so the serial interface combo visibility can follow the link.
                case eSelectableProtocol.Ethernet:
                case eSelectableProtocol.Netlink:
                case eSelectableProtocol.IEEE802_11wifi:
                    switch (a_eSelectedInterfaceType)
                    {
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                            SetControlStatusForUserComm123_OILink();
                            break;
                        case eCommunicationInterfaceType.OILink1:
                            SetControlStatusForUserComm123Host_Serial1(eCommunicationInterfaceType.OILink1);
                            break;
                        case eCommunicationInterfaceType.OILink2:
                            SetControlStatusForUserComm123Host_Serial1(eCommunicationInterfaceType.OILink2);
                            break;
                        case eCommunicationInterfaceType.OILink3:
                            SetControlStatusForUserComm123Host_Serial1(eCommunicationInterfaceType.OILink3);
                            break;
                        case eCommunicationInterfaceType.USBHost1:
                        case eCommunicationInterfaceType.USBHost2:
                            SetControlStatusForUserComm_USB();
                            break;
                        case eCommunicationInterfaceType.BarcodeHost1:
                        case eCommunicationInterfaceType.BarcodeHost2:
                        case eCommunicationInterfaceType.BarcodeHost3:
                        case eCommunicationInterfaceType.OtherSerialHost1:
                        case eCommunicationInterfaceType.OtherSerialHost2:
                        case eCommunicationInterfaceType.OtherSerialHost3:
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_WIFI:
                            SetControlStatusForUserComm_Protocol123();
                            break;
                        default:
                            break;
                    }
                    break;
                // Serial protocols on the other Ethernet host still show the Ethernet layout. On
                // barcode, other serial and Wi-Fi hosts they call SetAllControlStatusInvisible,
                // and any other interface is left as it was.
                case eSelectableProtocol.FLNet:
                case eSelectableProtocol.XGFLNet:
                case eSelectableProtocol.FLNetSLCompO:
                case eSelectableProtocol.Rex2Slave:
                    if (eCommunicationInterfaceType.OtherEthernetHost1 == a_eSelectedInterfaceType)
                    {
                        SetControlStatusForEthernet();
                    }
                    else if ((eCommunicationInterfaceType.OILink1 == a_eSelectedInterfaceType) ||
                             (eCommunicationInterfaceType.OILink2 == a_eSelectedInterfaceType) ||
                             (eCommunicationInterfaceType.OILink3 == a_eSelectedInterfaceType))
                    {
                        SetControlStatusForUserComm123Host_Serial1(a_eSelectedInterfaceType);
                    }
                    else if (eCommunicationInterfaceType.BarcodeHost1 == a_eSelectedInterfaceType ||
                             eCommunicationInterfaceType.BarcodeHost2 == a_eSelectedInterfaceType ||
                             eCommunicationInterfaceType.BarcodeHost3 == a_eSelectedInterfaceType ||
                             eCommunicationInterfaceType.OtherSerialHost1 == a_eSelectedInterfaceType ||
                             eCommunicationInterfaceType.OtherSerialHost2 == a_eSelectedInterfaceType ||
                             eCommunicationInterfaceType.OtherSerialHost3 == a_eSelectedInterfaceType ||
                             eCommunicationInterfaceType.E_COMM_INTERFACE_WIFI == a_eSelectedInterfaceType)
                    {
                        SetAllControlStatusInvisible();
                    }
                    break;
                // OI link master and slave share one control set whatever the interface type.
                case eSelectableProtocol.OILink:
                case eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE:
                    SetControlStatusForOILinkMasterSlave();
                    break;
                // Q1312JYslave uses the extended host layout only on the OI link and the three
                // serial links; other interfaces keep their current controls.
                case eSelectableProtocol.Q1312JYslave:
                    switch (a_eSelectedInterfaceType)
                    {
                        case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                        case eCommunicationInterfaceType.OILink1:
                        case eCommunicationInterfaceType.OILink2:
                        case eCommunicationInterfaceType.OILink3:
                            SetControlStatusForExtendHostCommunication(a_eSelectedInterfaceType);
                            break;
                    }
                    break;
                case eSelectableProtocol.WIFI:
                {
                    // Shows the Wi-Fi panel for this USB host and enables its gateway box only
                    // while IsUseLineGateWay on the Ethernet working copy is not checked.
                    if (eCommunicationInterfaceType.USBHost1 == a_eSelectedInterfaceType)
                    {
                        projectSettingDialog.wifiControlForUSBA.Visible = true;
                        projectSettingDialog.wifiControlForUSBA.ipWifiGateway.Enabled = !(objLocalEthernetInterface.IsUseLineGateWay == eCheckState.E_CHECKED);
                    }
                    else if (eCommunicationInterfaceType.USBHost2 == a_eSelectedInterfaceType)
                    {
                        projectSettingDialog.wifiControlForUSBB.Visible = true;
                        projectSettingDialog.wifiControlForUSBB.ipWifiGateway.Enabled = !(objLocalEthernetInterface.IsUseLineGateWay == eCheckState.E_CHECKED);
                    }
                    // btnDefault is set visible after SetAllControlStatusInvisible, so the button
                    // is shown whatever that call did to it.
                    SetAllControlStatusInvisible();
                    projectSettingDialog.btnDefault.Visible = true;
                    break;
                }
                // CPLink shows the USB user-communication controls only for the two USB hosts; on
                // other interfaces nothing changes.
                case eSelectableProtocol.CPLink:
                    if (eCommunicationInterfaceType.USBHost1 == a_eSelectedInterfaceType || 
                        eCommunicationInterfaceType.USBHost2 == a_eSelectedInterfaceType )
                    {
                        SetControlStatusForUserComm_USB();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Ethernet Communication
        /// </summary>
        private void SetControlStatusForEthernet()
        {
            // Hides every serial setting with its label, plus the protocol combo and serial
            // interface combo, and shows only the IP and DNS panel.
            projectSettingDialog.cmbBaudRate.Visible = false;
            projectSettingDialog.cmbDataBits.Visible = false;
            projectSettingDialog.cmbStopBit.Visible = false;
            projectSettingDialog.cmbParityBit.Visible = false;
            projectSettingDialog.cmbFlowControl.Visible = false;
            projectSettingDialog.cmbSerialInterface.Visible = false;
            projectSettingDialog.cmbProtocol.Visible = false;
            projectSettingDialog.lblCommProtocol.Visible = false;
            projectSettingDialog.pnlIpAndDns.Visible = true;
            projectSettingDialog.lblBaudRate.Visible = false;
            projectSettingDialog.lblDataBits.Visible = false;
            projectSettingDialog.lblStopBits.Visible = false;
            projectSettingDialog.lblParity.Visible = false;
            projectSettingDialog.lblFlowControl.Visible = false;
            projectSettingDialog.lblSerialInterface.Visible = false;

            // Calls ShowHideEthernetUserCommControls with false, as both serial layouts below also
            // do.
            ShowHideEthernetUserCommControls(false);
        }

        /// <summary>
        /// Serial Communication
        /// </summary>
        private void SetControlStatusForUserComm123Host_Serial1(eCommunicationInterfaceType eSelectedInterfaceType)
        {
            // Shows the protocol combo and every serial setting with its label, whatever interface
            // type is passed in.
            projectSettingDialog.cmbProtocol.Visible = true;
            projectSettingDialog.lblCommProtocol.Visible = true;
            projectSettingDialog.cmbBaudRate.Visible = true;
            projectSettingDialog.cmbDataBits.Visible = true;
            projectSettingDialog.cmbStopBit.Visible = true;
            projectSettingDialog.cmbFlowControl.Visible = true;
            projectSettingDialog.cmbParityBit.Visible = true;
            projectSettingDialog.lblBaudRate.Visible = true;
            projectSettingDialog.lblDataBits.Visible = true;
            projectSettingDialog.lblStopBits.Visible = true;
            projectSettingDialog.lblParity.Visible = true;
            projectSettingDialog.lblFlowControl.Visible = true;
            // The serial interface label is shown here first and then overridden by the per-link
            // rule below.
            projectSettingDialog.lblSerialInterface.Visible = true;

            // Serial interface combo visibility depends on the link. Links 1 and 2 ask the current
            // OI type through separate queries, link 3 always shows the combo, and any other type
            // hides it.
            if (eSelectedInterfaceType == eCommunicationInterfaceType.OILink1)
            {
                bool IsVisible = CurrentOITypeHelper.Instance.CurrentOIType.IsSerialInterfaceVisible();

                projectSettingDialog.cmbSerialInterface.Visible = IsVisible;
                projectSettingDialog.lblSerialInterface.Visible = IsVisible;
            }
            else if (eSelectedInterfaceType == eCommunicationInterfaceType.OILink2)
            {
                bool IsVisible = CurrentOITypeHelper.Instance.CurrentOIType.IsSerial2InterfaceVisible();

                projectSettingDialog.cmbSerialInterface.Visible = IsVisible;
                projectSettingDialog.lblSerialInterface.Visible = IsVisible;
            }
            else if (eSelectedInterfaceType == eCommunicationInterfaceType.OILink3)
            {
                projectSettingDialog.cmbSerialInterface.Visible = true;
                projectSettingDialog.lblSerialInterface.Visible = true;
            }
            else
            {
                projectSettingDialog.cmbSerialInterface.Visible = false;
                projectSettingDialog.lblSerialInterface.Visible = false;
            }

            // Hides the IP panel and the Micro OI label and port controls so no network setting
            // stays on screen beside the serial ones.
            projectSettingDialog.pnlIpAndDns.Visible = false;
            projectSettingDialog.lblMicroOI.Visible = false;
            projectSettingDialog.lblMicroOILine.Visible = false;
            projectSettingDialog.lblMicroOIPortNo.Visible = false;
            projectSettingDialog.ipMicroOIPortNo.Visible = false;

            ShowHideEthernetUserCommControls(false);
        }

        /// <summary>
        /// Extended Host Communication
        /// </summary>
        private void SetControlStatusForExtendHostCommunication(eCommunicationInterfaceType eSelectedInterfaceType)
        {
            // Builds the same serial layout as SetControlStatusForUserComm123Host_Serial1, with
            // the same per-link serial interface rule. The Micro OI label and port controls are
            // not touched here and keep their previous visibility.
            projectSettingDialog.cmbProtocol.Visible = true;
            projectSettingDialog.lblCommProtocol.Visible = true;
            projectSettingDialog.cmbBaudRate.Visible = true;
            projectSettingDialog.cmbDataBits.Visible = true;
            projectSettingDialog.cmbStopBit.Visible = true;
            projectSettingDialog.cmbParityBit.Visible = true;
            projectSettingDialog.cmbFlowControl.Visible = true;
            projectSettingDialog.lblBaudRate.Visible = true;
            projectSettingDialog.lblDataBits.Visible = true;
            projectSettingDialog.lblStopBits.Visible = true;
            projectSettingDialog.lblParity.Visible = true;
            projectSettingDialog.lblFlowControl.Visible = true;


            // Links 1 and 2 each use their own OI type query, link 3 always shows the combo, and
            // any other interface hides it.
            if (eSelectedInterfaceType == eCommunicationInterfaceType.OILink1)
            {
                bool IsVisible = CurrentOITypeHelper.Instance.CurrentOIType.IsSerialInterfaceVisible();

                projectSettingDialog.cmbSerialInterface.Visible = IsVisible;
                projectSettingDialog.lblSerialInterface.Visible = IsVisible;
            }
            else if (eSelectedInterfaceType == eCommunicationInterfaceType.OILink2)
            {
                bool IsVisible = CurrentOITypeHelper.Instance.CurrentOIType.IsSerial2InterfaceVisible();

                projectSettingDialog.cmbSerialInterface.Visible = IsVisible;
                projectSettingDialog.lblSerialInterface.Visible = IsVisible;
            }
            else if (eSelectedInterfaceType == eCommunicationInterfaceType.OILink3)
            {
                projectSettingDialog.cmbSerialInterface.Visible = true;
                projectSettingDialog.lblSerialInterface.Visible = true;
            }
            else
            {
                projectSettingDialog.cmbSerialInterface.Visible = false;
                projectSettingDialog.lblSerialInterface.Visible = false;
            }

            // Hides the IP and DNS panel so only serial settings remain visible for extended host
            // communication.
            projectSettingDialog.pnlIpAndDns.Visible = false;

            // Ends, like the other layouts, by calling ShowHideEthernetUserCommControls with
            // false.
            ShowHideEthernetUserCommControls(false);
        }
    }
}
