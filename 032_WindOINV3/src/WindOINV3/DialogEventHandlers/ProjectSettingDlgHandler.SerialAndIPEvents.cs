using System;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common.CommonInterface;
using WindOINV3.DialogManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        /// <summary>
        /// Layout for OI-link master/slave: only the protocol and baud-rate combos and their labels
        /// are shown. Data bits, stop bit, parity, flow control, serial interface and the IP/DNS
        /// panel are hidden, so baud rate is the only serial setting on screen.
        /// </summary>
        private void SetControlStatusForOILinkMasterSlave()
        {
            projectSettingDialog.cmbProtocol.Visible = true;
            projectSettingDialog.lblCommProtocol.Visible = true;

            projectSettingDialog.cmbBaudRate.Visible = true;
            projectSettingDialog.cmbDataBits.Visible = false;
            projectSettingDialog.cmbStopBit.Visible = false;
            projectSettingDialog.cmbFlowControl.Visible = false;
            projectSettingDialog.cmbSerialInterface.Visible = false;
            projectSettingDialog.cmbParityBit.Visible = false;

            projectSettingDialog.pnlIpAndDns.Visible = false;
            projectSettingDialog.lblBaudRate.Visible = true;
            projectSettingDialog.lblDataBits.Visible = false;
            projectSettingDialog.lblStopBits.Visible = false;
            projectSettingDialog.lblParity.Visible = false;
            projectSettingDialog.lblFlowControl.Visible = false;
            projectSettingDialog.lblSerialInterface.Visible = false;
            ShowHideEthernetUserCommControls(false);
        }

        /// <summary>
        /// Shows protocol, baud rate, data bits, stop bit and parity with their labels. Flow
        /// control, serial interface and the IP/DNS panel stay hidden, so this layout adds the
        /// three framing settings to the OI-link layout.
        /// </summary>
        private void SetControlStatusForUserComm123_Serial2()
        {
            projectSettingDialog.cmbProtocol.Visible = true;
            projectSettingDialog.lblCommProtocol.Visible = true;

            projectSettingDialog.cmbBaudRate.Visible = true;
            projectSettingDialog.cmbDataBits.Visible = true;
            projectSettingDialog.cmbStopBit.Visible = true;
            projectSettingDialog.cmbParityBit.Visible = true;
            projectSettingDialog.cmbFlowControl.Visible = false;
            projectSettingDialog.cmbSerialInterface.Visible = false;
            projectSettingDialog.lblFlowControl.Visible = false;
            projectSettingDialog.pnlIpAndDns.Visible = false;
            projectSettingDialog.lblBaudRate.Visible = true;
            projectSettingDialog.lblDataBits.Visible = true;
            projectSettingDialog.lblStopBits.Visible = true;
            projectSettingDialog.lblParity.Visible = true;
            projectSettingDialog.lblSerialInterface.Visible = false;
            ShowHideEthernetUserCommControls(false);
        }

        /// <summary>
        /// The protocol combo and its label stay visible even though the name says everything is
        /// hidden, so a protocol can still be chosen. This is the only layout here that also hides
        /// the MicroOI label, line, port-number label and port input.
        /// </summary>
        private void SetAllControlStatusInvisible()
        {
            projectSettingDialog.cmbProtocol.Visible = true;
            projectSettingDialog.lblCommProtocol.Visible = true;

            projectSettingDialog.cmbBaudRate.Visible = false;
            projectSettingDialog.cmbDataBits.Visible = false;
            projectSettingDialog.cmbStopBit.Visible = false;
            projectSettingDialog.cmbParityBit.Visible = false;
            projectSettingDialog.cmbFlowControl.Visible = false;
            projectSettingDialog.cmbSerialInterface.Visible = false;
            projectSettingDialog.lblBaudRate.Visible = false;
            projectSettingDialog.lblDataBits.Visible = false;
            projectSettingDialog.lblStopBits.Visible = false;
            projectSettingDialog.lblParity.Visible = false;
            projectSettingDialog.lblFlowControl.Visible = false;
            projectSettingDialog.lblSerialInterface.Visible = false;
            projectSettingDialog.pnlIpAndDns.Visible = false;

            projectSettingDialog.lblMicroOI.Visible = false;
            projectSettingDialog.lblMicroOILine.Visible = false;
            projectSettingDialog.lblMicroOIPortNo.Visible = false;
            projectSettingDialog.ipMicroOIPortNo.Visible = false;
            ShowHideEthernetUserCommControls(false);
        }

        /// <summary>
        /// Baud rate, serial interface and the IP/DNS panel are handled through Visible, as in the
        /// other layouts.
        /// </summary>
        private void SetControlStatusForUserComm123_OILink()
        {
            projectSettingDialog.cmbProtocol.Visible = true;
            projectSettingDialog.lblCommProtocol.Visible = true;

            projectSettingDialog.cmbBaudRate.Visible = true;
            // Data bits, stop bit, parity and flow control, and their labels, get Enabled changed
            // rather than Visible. Whether they are shown is therefore whatever the previously
            // applied layout left: for example, after SetAllControlStatusInvisible they stay
            // hidden although enabled.
            projectSettingDialog.cmbDataBits.Enabled = true;
            projectSettingDialog.cmbStopBit.Enabled = true;
            projectSettingDialog.cmbParityBit.Enabled = true;
            projectSettingDialog.cmbFlowControl.Enabled = false;
            projectSettingDialog.cmbSerialInterface.Visible = false;
            projectSettingDialog.lblBaudRate.Visible = true;
            projectSettingDialog.lblDataBits.Enabled = true;
            projectSettingDialog.lblStopBits.Enabled = true;
            projectSettingDialog.lblParity.Enabled = true;
            projectSettingDialog.lblFlowControl.Enabled = false;
            projectSettingDialog.lblSerialInterface.Visible = false;
            projectSettingDialog.pnlIpAndDns.Visible = false;
            ShowHideEthernetUserCommControls(false);
        }

        /// <summary>
        /// Gives the same visible set as SetAllControlStatusInvisible, with only the protocol
        /// selection showing. The MicroOI controls are not touched, so they keep whatever state
        /// they already had.
        /// </summary>
        private void SetControlStatusForUserComm_USB()
        {
            projectSettingDialog.cmbProtocol.Visible = true;
            projectSettingDialog.lblCommProtocol.Visible = true;

            projectSettingDialog.cmbBaudRate.Visible = false;
            projectSettingDialog.cmbDataBits.Visible = false;
            projectSettingDialog.cmbStopBit.Visible = false;
            projectSettingDialog.cmbParityBit.Visible = false;
            projectSettingDialog.cmbFlowControl.Visible = false;
            projectSettingDialog.cmbSerialInterface.Visible = false;
            projectSettingDialog.lblBaudRate.Visible = false;
            projectSettingDialog.lblDataBits.Visible = false;
            projectSettingDialog.lblStopBits.Visible = false;
            projectSettingDialog.lblParity.Visible = false;
            projectSettingDialog.lblFlowControl.Visible = false;
            projectSettingDialog.lblSerialInterface.Visible = false;
            projectSettingDialog.pnlIpAndDns.Visible = false;
            ShowHideEthernetUserCommControls(false);
        }

        #region Change Events
        /// <summary>
        /// Nothing happens unless a row is selected in the interface list. The row's position
        /// doubles as the index into InterfaceBaseCDC, and the interface type stored there decides
        /// where SetBaudRate puts the value.
        /// </summary>
        public void cmbBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndexForBaudRate = projectSettingDialog.cmbBaudRate.SelectedIndex;
            ListView.SelectedListViewItemCollection selectedItems1 = projectSettingDialog.lstInterfaceCofigList.SelectedItems;
            // With no row selected, the combo change is dropped and the model keeps its previous
            // baud rate.
            if (0 < projectSettingDialog.lstInterfaceCofigList.SelectedItems.Count)
            {
                // Only the first selected row counts, even if more than one is selected.
                int selectedindex = projectSettingDialog.lstInterfaceCofigList.SelectedItems[0].Index;

                // Rows past the end of InterfaceBaseCDC have no model entry, so the handler stops
                // instead of indexing out of range. For example, with 3 entries a selected row at
                // index 3 is ignored.
                if (selectedindex >= this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                    return;

                WindOINV3.CDC.eCommunicationInterfaceType enumCommunicationInterfaceType = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedindex].CommunicationInterfaceType;
                // The selected item's numeric value is cast straight to eBaudRate, so an item 9600
                // is stored as (eBaudRate)9600, and a null selection converts to 0. This handler
                // has no try/catch, so if the item can't be converted to an int, the exception
                // leaves the handler.
                WindOINV3.CDC.eBaudRate eBaudRate = (WindOINV3.CDC.eBaudRate)Convert.ToInt32(projectSettingDialog.cmbBaudRate.SelectedItem);
                SetBaudRate(enumCommunicationInterfaceType, selectedindex, eBaudRate);

                // For the eWindow5000_V400x actor, a flag records that the baud rate of serial 1,
                // 2 or 3 was changed here. These flags are only set to true in this code and never
                // cleared.
                if (projectSettingCDC.eActor == CDC.eActor.eWindow5000_V400x)
                {
                    if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1)
                        IsSerial1CommSelectedforBaudRate = true;
                    if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2)
                        IsSerial2CommSelectedforBaudRate = true;
                    if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3)
                        IsSerial3CommSelectedforBaudRate = true;
                }
            }
        }

        /// <summary>
        /// Stores a baud rate where the interface type keeps it. The OI-link master writes both the
        /// project-level OILinkBaudRate and the OI-link entry at the list index. Serial 1–3 go to
        /// the local COM1–COM3 objects instead of the collection entries, and any other type is
        /// ignored.
        /// </summary>
        public void SetBaudRate(eCommunicationInterfaceType a_eCommInterface, int a_iListIndex, eBaudRate a_eBaudRate)
        {
            // Repeats the handlers' bound, so a direct caller passing an index at or past Count
            // gets a silent no-op.
            if (a_iListIndex >= this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                return;

            switch (a_eCommInterface)
            {
                case CDC.eCommunicationInterfaceType.Master_OILink:
                    // Both the project-level field and the collection entry are set. The entry
                    // cast requires the item at that index to be an OILinkInterfaceCDC; otherwise
                    // it throws InvalidCastException.
                    projectSettingCDC.OILinkBaudRate = a_eBaudRate;
                    ((CDC.OILinkInterfaceCDC)(projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex])).BaudRate = a_eBaudRate;
                    break;
                case CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    // The list index is not used for serial ports; the value goes to the local
                    // COM1 object, and the same holds for COM2 and COM3 below.
                    objLocalInterfaceCOM1.BaudRate = a_eBaudRate;
                    break;
                case CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    objLocalInterfaceCOM2.BaudRate = a_eBaudRate;
                    break;
                case CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    objLocalInterfaceCOM3.BaudRate = a_eBaudRate;
                    break;
            }
        }

        /// <summary>
        /// Same path as the baud-rate handler, but for data bits, and wrapped in try/catch. A
        /// failed conversion or cast is logged through ErrorLogHandler and not rethrown, so the
        /// model keeps its old value.
        /// </summary>
        public void cmbDataBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int iSelectedIndexForDataBitRate = projectSettingDialog.cmbDataBits.SelectedIndex;
                // No selected row means the change is not stored.
                if (0 < projectSettingDialog.lstInterfaceCofigList.SelectedItems.Count)
                {
                    int selectedindex = projectSettingDialog.lstInterfaceCofigList.SelectedItems[0].Index;

                    // Stops for rows that have no matching InterfaceBaseCDC entry.
                    if (selectedindex >= this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                        return;

                    WindOINV3.CDC.eCommunicationInterfaceType enumCommunicationInterfaceType = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedindex].CommunicationInterfaceType;
                    // A numeric item such as 8 becomes (eBitRate)8. SetBitRate stores it as
                    // DataBit on serial ports and as BitRate on an OI-link entry.
                    WindOINV3.CDC.eBitRate eBitRate = (WindOINV3.CDC.eBitRate)Convert.ToInt32(projectSettingDialog.cmbDataBits.SelectedItem);
                    SetBitRate(enumCommunicationInterfaceType, selectedindex, eBitRate);

                    // For eWindow5000_V400x, marks which serial port had its data bits changed;
                    // the flags are only ever set to true.
                    if (projectSettingCDC.eActor == CDC.eActor.eWindow5000_V400x)
                    {
                        if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1)
                            IsSerial1CommSelectedforBitRate = true;
                        if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2)
                            IsSerial2CommSelectedforBitRate = true;
                        if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3)
                            IsSerial3CommSelectedforBitRate = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// On each change, copies the integer input's value into
        /// objLocalEthernetInterface.MaintenancePortNumber. The sender must be a DevComponents
        /// IntegerInput; if the cast fails, the exception is logged and the port number is left
        /// unchanged.
        /// </summary>
        private void inputMaintenancePortNumber_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                DevComponents.Editors.IntegerInput txtMaintenancePortNumber = (DevComponents.Editors.IntegerInput)sender;
                objLocalEthernetInterface.MaintenancePortNumber = txtMaintenancePortNumber.Value;
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Checked maps to E_CHECKED and unchecked to E_UNCHECKED on the local Ethernet object.
        /// This handler has no try/catch, unlike most of the others.
        /// </summary>
        public void chkForbidMaintenence_CheckedChanged(object sender, System.EventArgs e)
        {
            if (projectSettingDialog.chkForbidMaintenence.Checked)
            {
                objLocalEthernetInterface.ForbidMaintenanceCommunication = CDC.eCheckState.E_CHECKED;
            }
            else
            {
                objLocalEthernetInterface.ForbidMaintenanceCommunication = CDC.eCheckState.E_UNCHECKED;
            }

        }
        /// <summary>
        /// Same row and index checks as the other serial handlers; the selected item's text decides
        /// the port type.
        /// </summary>
        public void cmbSerialInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int iSelectedIndexForSerialInterface = projectSettingDialog.cmbSerialInterface.SelectedIndex;
                if (0 < projectSettingDialog.lstInterfaceCofigList.SelectedItems.Count)
                {
                    // Only the first selected row is used.
                    int selectedindex = projectSettingDialog.lstInterfaceCofigList.SelectedItems[0].Index;

                    // Rows beyond InterfaceBaseCDC are ignored.
                    if (selectedindex >= this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                        return;

                    WindOINV3.CDC.eCommunicationInterfaceType enumCommunicationInterfaceType = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedindex].CommunicationInterfaceType;
                    WindOINV3.CDC.ePort ePort;

                    // Matching is by displayed text against multilingual resource strings. Text
                    // equal to the first resource string gives E_RS232C, and text equal to the
                    // second gives ePort.RS485_422. Any other text, including an empty selection,
                    // falls to E_RS485_422_2WIRE.
                    string cmbSelectedItem = Convert.ToString(projectSettingDialog.cmbSerialInterface.SelectedItem);
                    if (cmbSelectedItem == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RS232C_50"))
                    {
                        ePort = WindOINV3.CDC.ePort.E_RS232C;
                    }
                    else if (cmbSelectedItem == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RS485_422_2WIRE_50"))
                    {
                        ePort = WindOINV3.CDC.ePort.RS485_422;
                    }
                    else
                    {
                        ePort = WindOINV3.CDC.ePort.E_RS485_422_2WIRE;
                    }
                    SetSerialInterface(enumCommunicationInterfaceType, selectedindex, ePort);

                    // For eWindow5000_V400x, records that the serial-interface setting of port 1,
                    // 2 or 3 was changed.
                    if (projectSettingCDC.eActor == CDC.eActor.eWindow5000_V400x)
                    {
                        if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1)
                            IsSerial1CommSelectedforPort = true;
                        if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2)
                            IsSerial2CommSelectedforPort = true;
                        if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3)
                            IsSerial3CommSelectedforPort = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Same row and index checks as the other serial handlers; flow control has only two
        /// outcomes.
        /// </summary>
        public void cmbFlowControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int iSelectedIndexForFlowControl = projectSettingDialog.cmbFlowControl.SelectedIndex;
                if (0 < projectSettingDialog.lstInterfaceCofigList.SelectedItems.Count)
                {
                    int selectedindex = projectSettingDialog.lstInterfaceCofigList.SelectedItems[0].Index;

                    if (selectedindex >= this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                        return;

                    WindOINV3.CDC.eCommunicationInterfaceType enumCommunicationInterfaceType = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedindex].CommunicationInterfaceType;

                    WindOINV3.CDC.eFlowControl eFlowControl;
                    // Only text equal to the "none" resource string gives E_FLOW_CONTROL_NONE.
                    // Every other item, and no selection, gives RTS.
                    string cmbSelectedItem = Convert.ToString(projectSettingDialog.cmbFlowControl.SelectedItem);
                    if (cmbSelectedItem == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NONE_50"))
                    {
                        eFlowControl = WindOINV3.CDC.eFlowControl.E_FLOW_CONTROL_NONE;
                    }
                    else
                    {
                        eFlowControl = WindOINV3.CDC.eFlowControl.RTS;
                    }
                    SetFlowControl(enumCommunicationInterfaceType, selectedindex, eFlowControl);

                    // This handler uses an else-if chain where the others use separate ifs.
                    // Because the three types differ, at most one flag is set either way.
                    if (projectSettingCDC.eActor == CDC.eActor.eWindow5000_V400x)
                    {
                        if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1)
                            IsSerial1CommSelectedforFlowControl = true;
                        else if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2)
                            IsSerial2CommSelectedforFlowControl = true;
                        else if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3)
                            IsSerial3CommSelectedforFlowControl = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Stop-bit handler, with the same path as data bits: it checks the selected row, bounds
        /// the index and converts the item numerically.
        /// </summary>
        public void cmbStopBit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int iSelectedIndexForStopBit = projectSettingDialog.cmbStopBit.SelectedIndex;
                if (0 < projectSettingDialog.lstInterfaceCofigList.SelectedItems.Count)
                {
                    int selectedindex = projectSettingDialog.lstInterfaceCofigList.SelectedItems[0].Index;

                    if (selectedindex >= this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                        return;

                    WindOINV3.CDC.eCommunicationInterfaceType enumCommunicationInterfaceType = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedindex].CommunicationInterfaceType;
                    // A numeric item such as 1 becomes (eStopBit)1. A null selection converts to
                    // 0, and non-numeric text throws, which is caught and logged below.
                    WindOINV3.CDC.eStopBit eStopBit = (WindOINV3.CDC.eStopBit)Convert.ToInt32(projectSettingDialog.cmbStopBit.SelectedItem);
                    SetStopBit(enumCommunicationInterfaceType, selectedindex, eStopBit);

                    // For eWindow5000_V400x, marks which serial port had its stop bit changed.
                    if (projectSettingCDC.eActor == CDC.eActor.eWindow5000_V400x)
                    {
                        if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1)
                            IsSerial1CommSelectedforStopBit = true;
                        if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2)
                            IsSerial2CommSelectedforStopBit = true;
                        if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3)
                            IsSerial3CommSelectedforStopBit = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Each IP field handler calls its matching setter and logs any exception, so a bad address
        /// does not escape the control's event.
        /// </summary>
        public void ipAddress_FieldChangedEvent(object sender, EventArgs e)
        {
            try
            {
                SetIPAddress();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Passes gateway edits to SetDefaultGateway and logs any exception.
        /// </summary>
        public void ipDefaultGateway_FieldChangedEvent(object sender, EventArgs e)
        {
            try
            {
                SetDefaultGateway();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Passes subnet-mask edits to SetSubNetMask and logs any exception.
        /// </summary>
        public void ipSubnetMast_FieldChangedEvent(object sender, EventArgs e)
        {
            try
            {
                SetSubNetMask();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Passes alternate-DNS edits to SetAlternateDNSServer and logs any exception.
        /// </summary>
        private void ipAlternateDNSServer_FieldChangedEvent(object sender, EventArgs e)
        {
            try
            {
                SetAlternateDNSServer();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Passes preferred-DNS edits to SetPreferredDNSServer and logs any exception.
        /// </summary>
        private void ipPreferredDNSServer_FieldChangedEvent(object sender, EventArgs e)
        {
            try
            {
                SetPreferredDNSServer();
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The write happens only when Helper.GetIndexForInterface finds an Ethernet interface in
        /// the project; -1 means none was found. The found index only gates the write: the
        /// converted text is stored on objLocalEthernetInterface, not on the collection entry.
        /// </summary>
        public void SetSubNetMask()
        {
            int iIndex = WindOINV3.CDC.Helper.GetIndexForInterface(projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);
            // The test lets iIndex equal Count through, but the index is never used to address the
            // collection, so no out-of-range access follows from it.
            if (iIndex == -1 || (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count < iIndex))
                return;

            // The dialog text is turned into the stored form by Helper.FormatAddressToNetworkbyte
            // before it is assigned.
            objLocalEthernetInterface.SubnetMask = WindOINV3.CDC.Helper.FormatAddressToNetworkbyte(projectSettingDialog.ipSubnetMast.Text);
        }

        /// <summary>
        /// Same Ethernet-presence gate as SetSubNetMask; it stores the converted IP address on the
        /// local Ethernet object.
        /// </summary>
        public void SetIPAddress()
        {
            int iIndex = WindOINV3.CDC.Helper.GetIndexForInterface(projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);
            if (iIndex == -1 || (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count < iIndex))
                return;

            objLocalEthernetInterface.IpAddress = WindOINV3.CDC.Helper.FormatAddressToNetworkbyte(projectSettingDialog.ipAddress.Text);
        }

        /// <summary>
        /// Same gate again, this time for the default gateway field.
        /// </summary>
        public void SetDefaultGateway()
        {
            int iIndex = WindOINV3.CDC.Helper.GetIndexForInterface(projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);
            if (iIndex == -1 || (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count < iIndex))
                return;

            objLocalEthernetInterface.DefaultGateway = WindOINV3.CDC.Helper.FormatAddressToNetworkbyte(projectSettingDialog.ipDefaultGateway.Text);
        }

        /// <summary>
        /// The same test written as a positive condition: it writes only when an Ethernet interface
        /// is found and the index is not above Count.
        /// </summary>
        private void SetPreferredDNSServer()
        {
            int iIndex = WindOINV3.CDC.Helper.GetIndexForInterface(projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);
            if (iIndex != -1 && (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count >= iIndex))
            {
                objLocalEthernetInterface.PreferredDNSServer = WindOINV3.CDC.Helper.FormatAddressToNetworkbyte(projectSettingDialog.ipPreferredDNSServer.Text);
            }
        }

        /// <summary>
        /// Same positive-condition gate as SetPreferredDNSServer, for the alternate DNS field.
        /// </summary>
        private void SetAlternateDNSServer()
        {
            int iIndex = WindOINV3.CDC.Helper.GetIndexForInterface(projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);
            if (iIndex != -1 && (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count >= iIndex))
            {
                objLocalEthernetInterface.AlternateDNSServer = WindOINV3.CDC.Helper.FormatAddressToNetworkbyte(projectSettingDialog.ipAlternateDNSServer.Text);
            }
        }

        /// <summary>
        /// Parity handler: it checks the selected row and bounds the index like the others, then
        /// maps the item text to a parity value.
        /// </summary>
        public void cmbParityBit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int iSelectedIndexForParity = projectSettingDialog.cmbParityBit.SelectedIndex;
                if (0 < projectSettingDialog.lstInterfaceCofigList.SelectedItems.Count)
                {
                    int selectedindex = projectSettingDialog.lstInterfaceCofigList.SelectedItems[0].Index;

                    if (selectedindex >= this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                        return;

                    WindOINV3.CDC.eCommunicationInterfaceType enumCommunicationInterfaceType = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedindex].CommunicationInterfaceType;
                    WindOINV3.CDC.eParityBit eParityBit;

                    // Text equal to the "none" resource string gives E_NONE_PARITY, and text equal
                    // to the "even" string gives E_EVEN_PARITY. Everything else, including no
                    // selection, gives E_ODD_PARITY.
                    string cmbSelectedItem = Convert.ToString(projectSettingDialog.cmbParityBit.SelectedItem);
                    if (cmbSelectedItem == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NONE_50"))
                    {
                        eParityBit = WindOINV3.CDC.eParityBit.E_NONE_PARITY;
                    }
                    else if (cmbSelectedItem == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EVEN_50"))
                    {
                        eParityBit = WindOINV3.CDC.eParityBit.E_EVEN_PARITY;
                    }
                    else
                    {
                        eParityBit = WindOINV3.CDC.eParityBit.E_ODD_PARITY;
                    }
                    SetParityBit(enumCommunicationInterfaceType, selectedindex, eParityBit);

                    // For eWindow5000_V400x, marks which serial port had its parity changed.
                    if (projectSettingCDC.eActor == CDC.eActor.eWindow5000_V400x)
                    {
                        if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1)
                            IsSerial1CommSelectedforParity = true;
                        if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2)
                            IsSerial2CommSelectedforParity = true;
                        if (enumCommunicationInterfaceType == eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3)
                            IsSerial3CommSelectedforParity = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Stores parity per interface type. Unlike SetBaudRate, the OI-link case writes only the
        /// collection entry and no project-level field. Serial 1–3 go to the local COM objects, and
        /// other types are ignored.
        /// </summary>
        public void SetParityBit(eCommunicationInterfaceType a_eCommInterface, int a_iListIndex, eParityBit a_eParityBit)
        {
            if (a_iListIndex >= this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                return;

            switch (a_eCommInterface)
            {
                // The cast requires the entry at the list index to be an OILinkInterfaceCDC;
                // otherwise an InvalidCastException is thrown.
                case CDC.eCommunicationInterfaceType.Master_OILink:
                    ((CDC.OILinkInterfaceCDC)(projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex])).ParityBit = a_eParityBit;
                    break;
                case CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    objLocalInterfaceCOM1.ParityBit = a_eParityBit;
                    break;
                case CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    objLocalInterfaceCOM2.ParityBit = a_eParityBit;
                    break;
                case CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    objLocalInterfaceCOM3.ParityBit = a_eParityBit;
                    break;
            }
        }

        /// <summary>
        /// Stores the data-bit value: OI-link entries receive it as BitRate, while the local
        /// COM1–COM3 objects receive it as DataBit. Other interface types are ignored.
        /// </summary>
        public void SetBitRate(eCommunicationInterfaceType a_eCommInterface, int a_iListIndex, eBitRate a_eBitRate)
        {
            // An index at or past Count makes this a silent no-op.
            if (a_iListIndex >= this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                return;

            switch (a_eCommInterface)
            {
                case CDC.eCommunicationInterfaceType.Master_OILink:
                    ((CDC.OILinkInterfaceCDC)(projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex])).BitRate = a_eBitRate;
                    break;
                case CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    objLocalInterfaceCOM1.DataBit = a_eBitRate;
                    break;
                case CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    objLocalInterfaceCOM2.DataBit = a_eBitRate;
                    break;
                case CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    objLocalInterfaceCOM3.DataBit = a_eBitRate;
                    break;
            }
        }

        /// <summary>
        /// Stores the stop bit: the OI-link entry at the list index, or the local COM1–COM3 object
        /// for serial 1–3. Other types change nothing.
        /// </summary>
        public void SetStopBit(eCommunicationInterfaceType a_eCommInterface, int a_iListIndex, eStopBit a_eStopBit)
        {
            // Same bound as the other setters, so stale indexes are ignored.
            if (a_iListIndex >= this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                return;

            switch (a_eCommInterface)
            {
                case CDC.eCommunicationInterfaceType.Master_OILink:
                    ((CDC.OILinkInterfaceCDC)(projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex])).StopBit = a_eStopBit;
                    break;
                case CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    objLocalInterfaceCOM1.StopBit = a_eStopBit;
                    break;
                case CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    objLocalInterfaceCOM2.StopBit = a_eStopBit;
                    break;
                case CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    objLocalInterfaceCOM3.StopBit = a_eStopBit;
                    break;
            }
        }
        #endregion
    }
}
