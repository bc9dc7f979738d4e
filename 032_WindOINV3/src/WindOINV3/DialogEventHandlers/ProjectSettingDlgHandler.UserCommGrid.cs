/*
 * Handles editing in the user communication grid of the project settings dialog and sets default
 * serial settings per protocol. Pressing F2, or a caller passing isKeyPress false, goes to
 * SetControlForUserCommunicationDataGridView, which lays a text box or numeric input over the cell
 * or toggles the inching value in row 0. A toggle pushes the grid into the protocol data and then
 * calls EnableInchingControls, which rebuilds the inching check boxes with their CheckedChanged
 * handlers detached. SetUserCommunicationInformation checks each entry of m_lArrProtocolCDC and,
 * at the first invalid one, FocusErrorProtocol shows and selects the failing row, command and data
 * item. SetDefaultBaudRate and SetDefaultBitRate fill objLocalInterfaceCOM1 to
 * objLocalInterfaceCOM3 from the interface object or from fixed defaults, depending on interface
 * and protocol.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.DialogManager;

using WindOINV3.Common;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.MultiOIType;
using WindOINV3.CDC;
using WindOINV3.Serialization;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        #region Events

        #region User Communication

        /// <summary>
        /// Only F2 does anything here, and it passes isKeyPress true, so only the text column
        /// (column 1) opens an editor from the keyboard. F2 on columns 2 to 4 does nothing.
        /// </summary>
        private void grdUserCommunicationList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F2)
                {
                    SetControlForUserCommunicationDataGridView(
                        projectSettingDialog.grdUserCommunicationList.CurrentCell.RowIndex,
                        projectSettingDialog.grdUserCommunicationList.CurrentCell.ColumnIndex,
                        true);
                }
            }
            catch (Exception ex)
            {
                // Any exception in this handler goes to the shared error log with its message and
                // stack trace and is not rethrown. This includes the case where there is no
                // current cell. The dialog keeps running.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Chooses the in-place editor from the column index. Columns other than 1 to 4 are
        /// ignored. With isKeyPress true only column 1 reacts. Columns 2 to 4 act only on the
        /// non-key path. strValue is read before the switch. Column 1 calls ToString on it, so the
        /// cell must hold a value. Columns 2 and 4 pass it through Convert.ToInt16, so it must fit
        /// in -32768 to 32767. A null converts to 0.
        /// </summary>
        private void SetControlForUserCommunicationDataGridView(int rowIndex, int columnIndex, bool isKeyPress)
        {
            object strValue = projectSettingDialog.grdUserCommunicationList[columnIndex, rowIndex].Value;

            switch (columnIndex)
            {
                case 1:
                    // GetCellDisplayRectangle with cutOverflow true returns only the visible part
                    // of the cell, relative to the grid. SetInputTextControl adds the grid offset
                    // itself.
                    SetInputTextControl(
                        projectSettingDialog.grdUserCommunicationList.GetCellDisplayRectangle(columnIndex,
                                                                                              rowIndex,
                                                                                              true),
                        strValue.ToString());

                    break;
                case 2:
                    // The receiving timeout column opens the numeric editor ipReceivingTimeOut,
                    // loaded with the cell's current value.
                    if (!isKeyPress)
                    {
                        SetNumericInputControl(
                            projectSettingDialog.grdUserCommunicationList.GetCellDisplayRectangle(columnIndex,
                                                                                                  rowIndex,
                                                                                                  true),
                            projectSettingDialog.ipReceivingTimeOut,
                            Convert.ToInt16(strValue));
                    }
                    break;

                case 3:
                    if (!isKeyPress)
                    {
                        // The inching toggle works only in row 0. Clicks on column 3 in other rows
                        // change nothing. If the cell text equals the localized NA string, it
                        // becomes the USE string. Any other text, USE included, becomes NA. For
                        // example, a cell showing the NA text flips to the USE text, and the next
                        // click flips it back.
                        if (rowIndex == 0)
                        {
                            if (XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_INCHING_NA_50") ==
                                projectSettingDialog.grdUserCommunicationList[columnIndex, rowIndex].Value.ToString()
                                )
                            {
                                projectSettingDialog.grdUserCommunicationList[columnIndex, rowIndex].Value =
                                    XMLResourceManager.Default.GetMLString(
                                        "WNV_USER_COMMUNICATION_INCHING_USE_50");
                                // Turning the interval cell white makes it look editable again.
                                // This branch reaches the cell by index 4, while the NA branch
                                // reaches it by the column name "INCHING_INTERVAL". Reordering the
                                // columns must keep the two pointing at the same cell.
                                projectSettingDialog.grdUserCommunicationList[4, rowIndex].Style.BackColor =
                                    Color.White;
                            }
                            else
                            {
                                projectSettingDialog.grdUserCommunicationList[columnIndex, rowIndex].Value =
                                    XMLResourceManager.Default.GetMLString(
                                        "WNV_USER_COMMUNICATION_INCHING_NA_50");

                                Helper.SetDataGridViewCellDisabled(projectSettingDialog.grdUserCommunicationList,
                                                                   rowIndex,
                                                                   "INCHING_INTERVAL");
                            }
                            // The toggle is written into the protocol data before
                            // EnableInchingControls reads the INCHING cell. That way the check
                            // boxes follow the new value.
                            UpdateProtocolData(ProjectSettingConstants.UpdateMode.eUserProtocol, true);
                            EnableInchingControls();
                            // The copy button is enabled only when the command list has items and
                            // a first selected index of 0 or more exists. A negative index
                            // disables it.
                            projectSettingDialog.btnCopyUserProtocol.Enabled =
                                projectSettingDialog.listViewUserCommandList.GetFirstSelectedIndex() >= 0
                                && (projectSettingDialog.listViewUserCommandList.Items.Count > 0);
                        }
                    }
                    break;

                case 4:
                    if (!isKeyPress)
                    {
                        // The interval editor opens only when the row's INCHING cell counts as
                        // used by IsProtocolInchingUsed. That cell is looked up by the column name
                        // "INCHING", not by index 3. Otherwise the click is ignored.
                        if (WNVManager.Default.IsProtocolInchingUsed(
                            projectSettingDialog.grdUserCommunicationList["INCHING", rowIndex].Value.ToString(), false))
                        {
                            SetNumericInputControl(
                                projectSettingDialog.grdUserCommunicationList.GetCellDisplayRectangle(columnIndex,
                                                                                                      rowIndex,
                                                                                                      true),
                                projectSettingDialog.ipInchingInterval,
                                Convert.ToInt16(strValue));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The cell rectangle is relative to the grid, so the grid's Location is added to place the
        /// text box in the grid's parent. For example, a grid at (10,40) and a cell at (100,22) put
        /// the box at (110,62). BringToFront keeps it above the grid, and Focus sends typing to it
        /// at once.
        /// </summary>
        private void SetInputTextControl(Rectangle position, string value)
        {
            projectSettingDialog.txtInput.Location =
                new Point(projectSettingDialog.grdUserCommunicationList.Location.X + position.Location.X,
                          projectSettingDialog.grdUserCommunicationList.Location.Y + position.Location.Y);
            projectSettingDialog.txtInput.Width = position.Width;
            projectSettingDialog.txtInput.Height = position.Height;
            projectSettingDialog.txtInput.Text = value;
            projectSettingDialog.txtInput.Visible = true;
            projectSettingDialog.txtInput.BringToFront();
            projectSettingDialog.txtInput.Focus();
        }

        /// <summary>
        /// Unlike SetInputTextControl, this method uses the cell location without adding the grid
        /// offset. The control covers the cell only when its container uses the grid's client
        /// coordinates. The Int16 cell value widens to the int value parameter.
        /// </summary>
        private void SetNumericInputControl(Rectangle position, DevComponents.Editors.IntegerInput inputControl, int value)
        {
            inputControl.Location = position.Location;
            inputControl.Width = position.Width;
            inputControl.Height = position.Height;
            inputControl.Value = value;
            inputControl.Visible = true;
            inputControl.BringToFront();
            inputControl.Focus();
        }

        /// <summary>
        /// The TXD/RXD and inching check boxes are shown only when the current OI type supports
        /// inching. Hidden boxes keep their state and handlers. When they are shown, their state
        /// comes from the first selected grid row. With no row selected, they keep their previous
        /// Checked and Enabled values.
        /// </summary>
        private void EnableInchingControls()
        {
            bool enableInchingControls = CurrentOITypeHelper.Instance.CurrentOIType.IsInchingEnabled();

            projectSettingDialog.chkTXDRXD.Visible = enableInchingControls;
            projectSettingDialog.chkInching.Visible = enableInchingControls;

            if (enableInchingControls)
            {
                int selRowIndex =
                    projectSettingDialog.grdUserCommunicationList.SelectedRows.Count > 0
                        ? projectSettingDialog.grdUserCommunicationList.SelectedRows[0].Index
                        : -1;

                // The handlers are detached so the Checked assignments below do not run
                // ChkTXDRXDType_CheckedChanged or ChkInchingType_CheckedChanged. Removing a
                // handler that is not attached does nothing. The pairing with the re-add below
                // means each handler ends up attached once.
                projectSettingDialog.chkTXDRXD.CheckedChanged -= ChkTXDRXDType_CheckedChanged;
                projectSettingDialog.chkInching.CheckedChanged -= ChkInchingType_CheckedChanged;

                if (selRowIndex >= 0)
                {
                    // When inching is used, both boxes are enabled and checked. When it is not,
                    // both are disabled and inching is unchecked, but TXD/RXD stays checked. So
                    // TXD/RXD is checked in both cases, and only its Enabled state changes.
                    if (WNVManager.Default.IsProtocolInchingUsed(projectSettingDialog.grdUserCommunicationList["INCHING", selRowIndex].Value.ToString(), false))
                    {
                        projectSettingDialog.chkInching.Enabled = true;
                        projectSettingDialog.chkInching.Checked = true;

                        projectSettingDialog.chkTXDRXD.Enabled = true;
                        projectSettingDialog.chkTXDRXD.Checked = true;
                    }
                    else
                    {
                        projectSettingDialog.chkInching.Enabled = false;
                        projectSettingDialog.chkInching.Checked = false;

                        projectSettingDialog.chkTXDRXD.Enabled = false;
                        projectSettingDialog.chkTXDRXD.Checked = true;
                    }
                }

                // The handlers are reattached after all the programmatic changes, so only later
                // changes by the user raise them.
                projectSettingDialog.chkTXDRXD.CheckedChanged += ChkTXDRXDType_CheckedChanged;
                projectSettingDialog.chkInching.CheckedChanged += ChkInchingType_CheckedChanged;

            }
        }

        /// <summary>
        /// Returns true when every protocol passes IsValidUserProtocol, and also when
        /// m_lArrProtocolCDC is empty. bIsUserCommSelected has three slots indexed by protocol
        /// position, so the list must hold at most three entries. nCommandIndex and nDataIndex are
        /// passed by ref and are not reset between protocols. The first failure focuses the error
        /// and stops the loop, so later protocols are not checked.
        /// </summary>
        private bool SetUserCommunicationInformation()
        {
            bool bRetVal = true;
            bool[] bIsUserCommSelected = new bool[3];
            int nCommandIndex = 0;
            int nDataIndex = 0;

            // Slot i corresponds to USER_COMMUNICATION_(i+1). For example, slot 0 tells whether
            // user communication 1 is selected as a protocol.
            bIsUserCommSelected[0] = IsUserCommSelected(eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1);
            bIsUserCommSelected[1] = IsUserCommSelected(eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2);
            bIsUserCommSelected[2] = IsUserCommSelected(eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3);

            for (int nProtocolIndex = 0; nProtocolIndex < m_lArrProtocolCDC.Count; nProtocolIndex++)
            {
                bRetVal = WNVManager.Default.IsValidUserProtocol(
                        m_lArrProtocolCDC[nProtocolIndex],
                        bIsUserCommSelected[nProtocolIndex],
                        ref nCommandIndex,
                        ref nDataIndex,
                        false);

                // if the protocol is not valid then focus the problem control
                // and exit this function

                if (!bRetVal)
                {
                    // The failing protocol's InchingUse decides whether FocusErrorProtocol checks
                    // the inching boxes. That makes the inching part of the error visible.
                    FocusErrorProtocol(nProtocolIndex,
                                       nCommandIndex,
                                       nDataIndex,
                                       WNVManager.Default.IsProtocolInchingUsed(m_lArrProtocolCDC[nProtocolIndex].InchingUse, false));
                    projectSettingDialog.btnOk.Focus();
                    break;
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Brings the user communication tab to the front, then selects the failing grid row,
        /// command and data item, and scrolls to them. The Checked assignments here run with the
        /// CheckedChanged handlers attached, so those handlers run. protocolIndex must be a valid
        /// grid row. commandIndex is used as given whenever the command list has items. dataIndex
        /// is clamped, so -1 selects item 0.
        /// </summary>
        private void FocusErrorProtocol(int protocolIndex, int commandIndex, int dataIndex, bool isInchingEnabled)
        {
            projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabUserCommunication;
            if (isInchingEnabled)
            {
                projectSettingDialog.chkInching.Checked = true;
                projectSettingDialog.chkTXDRXD.Checked = true;
            }
            projectSettingDialog.grdUserCommunicationList.Rows[protocolIndex].Selected = true;
            if (projectSettingDialog.listViewUserCommandList.Items.Count > 0)
            {
                projectSettingDialog.listViewUserCommandList.Items[commandIndex].Selected = true;
                projectSettingDialog.listViewUserCommandList.EnsureVisible(commandIndex);

            }
            if (projectSettingDialog.listViewDataList.Items.Count > 0)
            {
                dataIndex = dataIndex < 0 ? 0 : dataIndex;
                projectSettingDialog.listViewDataList.Items[dataIndex].Selected = true;
                projectSettingDialog.listViewDataList.EnsureVisible(dataIndex);

            }
        }
        /// <summary>
        /// Sets the baud rate for the interface the protocol runs on. OI link always gets 115200,
        /// both in the project setting and on the passed interface object. On serial ports 1 to 3,
        /// a pass-through protocol copies the interface object's rate, a SyscacFA protocol gets
        /// 115200, and user communication 1 to 3 or Omron host link get 9600. Other protocols and
        /// other interfaces leave the rate unchanged.
        /// </summary>
        private void SetDefaultBaudRate(eCommunicationInterfaceType eCommInterface, InterfaceBaseCDC objInterfaceBaseCDC, eSelectableProtocol eProtocol)
        {
            switch (eCommInterface)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                    projectSettingCDC.OILinkBaudRate = eBaudRate.E_115200;
                    (objInterfaceBaseCDC as OILinkInterfaceCDC).BaudRate = eBaudRate.E_115200;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    {
                        switch (eProtocol)
                        {
                            // OILink, HostLinkNoConversion, FP2_3 and ModbusRTUSlaveB3000 take
                            // their rate from the interface object. That object must be a
                            // Serial1InterfaceCDC.
                            case eSelectableProtocol.OILink:
                            case eSelectableProtocol.eHostLinkNoConversion:
                            case eSelectableProtocol.eHostLinkFP2_3:
                            case eSelectableProtocol.eModbusRTUSlaveB3000:

                                Serial1InterfaceCDC objSerial1InterfaceCDC = objInterfaceBaseCDC as Serial1InterfaceCDC;
                                // For the eSmartWindO actor, the rate is also kept in
                                // projectSettingCDC.BaudRateSP. COM1 receives the same value in
                                // both branches.
                                if (projectSettingCDC.eActor == eActor.eSmartWindO)
                                {
                                    projectSettingCDC.BaudRateSP = objSerial1InterfaceCDC.BaudRate;
                                    objLocalInterfaceCOM1.BaudRate = objSerial1InterfaceCDC.BaudRate;
                                }
                                else
                                {
                                    objLocalInterfaceCOM1.BaudRate = objSerial1InterfaceCDC.BaudRate;
                                }
                                break;

                            case eSelectableProtocol.eHostLinkSyscacFA3:
                            case eSelectableProtocol.eHostLinkSyscacFA:
                                objLocalInterfaceCOM1.BaudRate = eBaudRate.E_115200;
                                break;

                            // User communication protocols share the fixed 9600 default with Omron
                            // host link. For example, SERIAL_1 with USER_COMMUNICATION_2 sets COM1
                            // to 9600.
                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                            case eSelectableProtocol.eOmronHostLink:
                                objLocalInterfaceCOM1.BaudRate = eBaudRate.E_9600;
                                break;
                        }
                    }
                    break;

                // Serial port 2 follows the same protocol rules as port 1 but writes
                // objLocalInterfaceCOM2. For a pass-through protocol it requires a
                // Serial2InterfaceCDC.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    {
                        switch (eProtocol)
                        {
                            case eSelectableProtocol.OILink:
                            case eSelectableProtocol.eHostLinkNoConversion:
                            case eSelectableProtocol.eHostLinkFP2_3:
                            case eSelectableProtocol.eModbusRTUSlaveB3000:

                                Serial2InterfaceCDC objSerial2InterfaceCDC = objInterfaceBaseCDC as Serial2InterfaceCDC;
                                if (projectSettingCDC.eActor == eActor.eSmartWindO)
                                {
                                    projectSettingCDC.BaudRateSP = objSerial2InterfaceCDC.BaudRate;
                                    objLocalInterfaceCOM2.BaudRate = objSerial2InterfaceCDC.BaudRate;
                                }
                                else
                                {
                                    objLocalInterfaceCOM2.BaudRate = objSerial2InterfaceCDC.BaudRate;
                                }
                                break;

                            case eSelectableProtocol.eHostLinkSyscacFA3:
                            case eSelectableProtocol.eHostLinkSyscacFA:
                                objLocalInterfaceCOM2.BaudRate = eBaudRate.E_115200;
                                break;

                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                            case eSelectableProtocol.eOmronHostLink:
                                objLocalInterfaceCOM2.BaudRate = eBaudRate.E_9600;
                                break;
                        }
                        break;
                    }

                // Serial port 3 follows the same rules again and writes objLocalInterfaceCOM3. For
                // a pass-through protocol it requires a Serial3InterfaceCDC.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    {
                        switch (eProtocol)
                        {
                            case eSelectableProtocol.OILink:
                            case eSelectableProtocol.eHostLinkNoConversion:
                            case eSelectableProtocol.eHostLinkFP2_3:
                            case eSelectableProtocol.eModbusRTUSlaveB3000:

                                Serial3InterfaceCDC objSerial3InterfaceCDC = objInterfaceBaseCDC as Serial3InterfaceCDC;
                                if (projectSettingCDC.eActor == eActor.eSmartWindO)
                                {
                                    projectSettingCDC.BaudRateSP = objSerial3InterfaceCDC.BaudRate;
                                    objLocalInterfaceCOM3.BaudRate = objSerial3InterfaceCDC.BaudRate;
                                }
                                else
                                {
                                    objLocalInterfaceCOM3.BaudRate = objSerial3InterfaceCDC.BaudRate;
                                }
                                break;

                            case eSelectableProtocol.eHostLinkSyscacFA3:
                            case eSelectableProtocol.eHostLinkSyscacFA:
                                objLocalInterfaceCOM3.BaudRate = eBaudRate.E_115200;
                                break;

                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                            case eSelectableProtocol.eOmronHostLink:
                                objLocalInterfaceCOM3.BaudRate = eBaudRate.E_9600;
                                break;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Data bits counterpart of SetDefaultBaudRate, for serial ports 1 to 3 only. It has no OI
        /// link case, so that interface is left unchanged. It has no SyscacFA case either, so those
        /// protocols keep their current DataBit. For example, SERIAL_3 with eHostLinkSyscacFA
        /// leaves COM3 untouched, while SERIAL_3 with eOmronHostLink sets 7 bits.
        /// </summary>
        private void SetDefaultBitRate(eCommunicationInterfaceType eCommInterface, InterfaceBaseCDC objInterfaceBaseCDC, eSelectableProtocol eProtocol)
        {
            switch (eCommInterface)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    {
                        switch (eProtocol)
                        {
                            case eSelectableProtocol.OILink:
                            case eSelectableProtocol.eHostLinkNoConversion:
                            case eSelectableProtocol.eHostLinkFP2_3:
                            case eSelectableProtocol.eModbusRTUSlaveB3000:
                                // Pass-through protocols copy BitRate from the port's interface
                                // object into DataBit. For the eSmartWindO actor, it is also
                                // copied into projectSettingCDC.BitRateSP.
                                Serial1InterfaceCDC objSerial1InterfaceCDC = objInterfaceBaseCDC as Serial1InterfaceCDC;
                                if (projectSettingCDC.eActor == eActor.eSmartWindO)
                                {
                                    projectSettingCDC.BitRateSP = objSerial1InterfaceCDC.BitRate;
                                    objLocalInterfaceCOM1.DataBit = objSerial1InterfaceCDC.BitRate;
                                }
                                else
                                {
                                    objLocalInterfaceCOM1.DataBit = objSerial1InterfaceCDC.BitRate;
                                }
                                break;

                            // User communication protocols default to 8 data bits, and Omron host
                            // link, just below, to 7.
                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                                objLocalInterfaceCOM1.DataBit = eBitRate.eBit8;
                                break;

                            case eSelectableProtocol.eOmronHostLink:
                                objLocalInterfaceCOM1.DataBit = eBitRate.eBit7;
                                break;
                        }
                    }
                    break;

                // Port 2 uses the same rules as port 1, applied to objLocalInterfaceCOM2 and a
                // Serial2InterfaceCDC.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    {
                        switch (eProtocol)
                        {
                            case eSelectableProtocol.OILink:
                            case eSelectableProtocol.eHostLinkNoConversion:
                            case eSelectableProtocol.eHostLinkFP2_3:
                            case eSelectableProtocol.eModbusRTUSlaveB3000:
                                Serial2InterfaceCDC objSerial2InterfaceCDC = objInterfaceBaseCDC as Serial2InterfaceCDC;
                                if (projectSettingCDC.eActor == eActor.eSmartWindO)
                                {
                                    projectSettingCDC.BitRateSP = objSerial2InterfaceCDC.BitRate;
                                    objLocalInterfaceCOM2.DataBit = objSerial2InterfaceCDC.BitRate;
                                }
                                else
                                {
                                    objLocalInterfaceCOM2.DataBit = objSerial2InterfaceCDC.BitRate;
                                }
                                break;

                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                                objLocalInterfaceCOM2.DataBit = eBitRate.eBit8;
                                break;

                            case eSelectableProtocol.eOmronHostLink:
                                objLocalInterfaceCOM2.DataBit = eBitRate.eBit7;
                                break;
                        }
                        break;
                    }

                // Port 3 uses the same rules as port 1, applied to objLocalInterfaceCOM3 and a
                // Serial3InterfaceCDC.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    {
                        switch (eProtocol)
                        {
                            case eSelectableProtocol.OILink:
                            case eSelectableProtocol.eHostLinkNoConversion:
                            case eSelectableProtocol.eHostLinkFP2_3:
                            case eSelectableProtocol.eModbusRTUSlaveB3000:
                                Serial3InterfaceCDC objSerial3InterfaceCDC = objInterfaceBaseCDC as Serial3InterfaceCDC;
                                if (projectSettingCDC.eActor == eActor.eSmartWindO)
                                {
                                    projectSettingCDC.BitRateSP = objSerial3InterfaceCDC.BitRate;
                                    objLocalInterfaceCOM3.DataBit = objSerial3InterfaceCDC.BitRate;
                                }
                                else
                                {
                                    objLocalInterfaceCOM3.DataBit = objSerial3InterfaceCDC.BitRate;
                                }
                                break;

                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                            case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                                objLocalInterfaceCOM3.DataBit = eBitRate.eBit8;
                                break;

                            case eSelectableProtocol.eOmronHostLink:
                                objLocalInterfaceCOM3.DataBit = eBitRate.eBit7;
                                break;
                        }
                        break;
                    }
            }
        }
        #endregion User Communication
        #endregion Events

    }
}
