/*
 * Handles the External Device grid on the Host Interface/Network tab of the project settings
 * dialog. It validates and commits the floating Slave No editor, and it resets each row's Slave
 * No, IP address, port and driver cells when the interface or driver protocol changes. It checks
 * rows for duplicate names, slave numbers or single-use communications, and it hides the floating
 * editors when the tab changes. Row cells are read by column name, and for an enabled
 * communication its numeric value minus one indexes tempCommunicationDriverCDCList to find the
 * driver protocol. Most loops index rows 0 to 31 directly, so the grid must already hold 32 rows
 * before they run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using TCE.ICore.Data;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        #region Event handlers

        /// <summary>
        /// Commits or rejects the floating Slave No editor when it loses focus. Validation runs
        /// only while the network tab is selected, the Cancel button is not capturing the mouse and
        /// Esc was not pressed. In those other cases the editor is hidden and nothing is written,
        /// so closing the dialog does not raise an error box. The Esc flag is cleared on every exit
        /// so it affects only one focus loss.
        /// </summary>
        private void tempSlaveNoNumUpDwn_LostFocus(object sender, EventArgs e)
        {
            if (projectSettingDialog.tabScreenProperties.SelectedTab == projectSettingDialog.tabHostIFNetwork &&
                !projectSettingDialog.btnCancel.Capture && !projectSettingDialog.IsEscKeyPressed)
            {
                if (!ValidateSlaveNumber(tempSlaveNoNumUpDwn.Value))
                {
                    // The handler is detached while the message box is open, because the box takes
                    // focus and would raise LostFocus again and show a second message. It is
                    // reattached once focus is back in the editor.
                    this.tempSlaveNoNumUpDwn.LostFocus -= new EventHandler(tempSlaveNoNumUpDwn_LostFocus);
                    projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFNetwork;
                    DialogResult result = MessageBox.Show(errMessageInvalidSlaveNo, dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (result == DialogResult.OK)
                    {
                        tempSlaveNoNumUpDwn.Select();
                        tempSlaveNoNumUpDwn.Focus();
                    }
                    else
                    {
                        tempSlaveNoNumUpDwn.Select();
                    }
                    this.tempSlaveNoNumUpDwn.LostFocus += new EventHandler(tempSlaveNoNumUpDwn_LostFocus);

                }
                else
                {
                    // A valid value is written as text into the row that was double-clicked, so
                    // selectedRowOnDoubleClick must still point at the row being edited.
                    projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["SlaveNo"].Value = tempSlaveNoNumUpDwn.Value.ToString();
                    tempSlaveNoNumUpDwn.Visible = false;
                    tempSlaveNoNumUpDwn.SendToBack();
                }
            }
            else
            {
                tempSlaveNoNumUpDwn.Visible = false;
                tempSlaveNoNumUpDwn.SendToBack();
            }
            projectSettingDialog.IsEscKeyPressed = false;
        }

        /// <summary>
        /// This method is to reset Slave numbers on interface config change after validating device type.
        /// </summary>
        private void ResetSlaveNumberOnChangeInInterfaceTab()
        {
            // Walks up to 32 rows, skipping indexes past the grid's row count, and sets each row's
            // Slave No cell from the driver attached to its communication. A disabled row, or an
            // Ethernet row while any COM port uses MICRO800, gets a blank grey cell. A driver with
            // communication type 2 and interface type 1 keeps its slave number. Every other
            // combination is blanked.
            eExternalDeviceCommunication comm = eExternalDeviceCommunication.DISABLED;
            for (int i = 0; i < 32; i++)
            {
                if (i < projectSettingDialog.dgvNetworkList.Rows.Count)
                {
                    comm = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[i].Cells["ExternalDeviceCommunication"].Value.ToString());
                    if (comm != eExternalDeviceCommunication.DISABLED)
                    {
                        int drvCommType = 0;
                        string devFilename = string.Empty;
                        // When the protocol is empty, devFilename stays empty and drvCommType
                        // stays 0, so the row falls through to the blank grey branch.
                        if (!string.IsNullOrEmpty(tempCommunicationDriverCDCList[(int)comm - 1].Protocol))
                        {
                            devFilename = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(tempCommunicationDriverCDCList[(int)comm - 1].Protocol);

                            drvCommType = ConfigurationDataBase.Default.OItypeData.QueryDriverCommunicationType(tempCommunicationDriverCDCList[(int)comm - 1].Protocol);
                        }
                        Byte InterfaceType = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(tempCommunicationDriverCDCList[(int)comm - 1].Protocol);
                        int min = 0, max = 0, defValue = 0;
                        // Only defValue is used below. For example, if the device table reports a
                        // default of 1, a blank Slave No cell on a multi-drop serial row becomes
                        // "1".
                        ConfigurationDataBase.Default.GetMultiDropMinMaxValue(Path.GetFileName(devFilename), out min, out max, out defValue);
                        if ((objLocalInterfaceCOM2.Protocol == eSelectableProtocol.MICRO800 || objLocalInterfaceCOM1.Protocol == eSelectableProtocol.MICRO800 || objLocalInterfaceCOM3.Protocol == eSelectableProtocol.MICRO800) && comm == eExternalDeviceCommunication.ETHERNET)
                        {
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Value = string.Empty;
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Style.BackColor = System.Drawing.Color.LightGray;
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Style.ForeColor = System.Drawing.Color.DarkGray;
                        }

                        else if (drvCommType == 2 && InterfaceType == 1)
                        {
                            // An existing slave number is left as it is, and so is its style. Only
                            // an empty cell is filled with the default and given the column's
                            // normal colours.
                            if (String.IsNullOrEmpty(projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Value.ToString()))
                            {
                                projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Value = defValue.ToString();
                                projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Style.BackColor = projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].OwningColumn.DefaultCellStyle.BackColor;
                                projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Style.ForeColor = projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].OwningColumn.DefaultCellStyle.ForeColor;
                            }
                        }
                        else
                        {
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Value = string.Empty;
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Style.BackColor = System.Drawing.Color.LightGray;
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Style.ForeColor = System.Drawing.Color.DarkGray;
                        }
                    }
                    else
                    {
                        projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Value = string.Empty;
                        projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Style.BackColor = System.Drawing.Color.LightGray;
                        projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Style.ForeColor = System.Drawing.Color.DarkGray;
                    }
                }
            }
        }
        /// <summary>
        /// This method is to reset Default Values on Interface Tab, when the protocol is changed on Driver Tab.
        /// </summary>
        private void ResetRowOnProtocolChangeOnDriverTab(int extDevCommNo)
        {
            // Re-initialises every row that uses the communication whose driver protocol just
            // changed. The parameter is offset by one before it is converted, and only rows whose
            // communication equals the result are touched. For each match it copies the device ID
            // from the stored network list and recolours the name cell. It enables or greys the
            // IP/port and Slave No cells from the driver type, writes the driver name, and for a
            // changed driver resets the row's Ethernet parameters and Micro800 controller info.
            eExternalDeviceCommunication extDevValue = GetCmbBxExternalDeviceComm(extDevCommNo + 1);
            ProgramFile programData = new ProgramFile();

            for (int i = 0; i < 32; i++)
            {
                eExternalDeviceCommunication comm = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[i].Cells["ExternalDeviceCommunication"].Value.ToString());
                if (extDevValue == comm)
                {
                    int max = 0, min = 0, defValue = 0;
                    string ipAddress = string.Empty;
                    int portNo = 0;
                    // Fetches the driver's default IP, port and slave number for row i. These
                    // defaults are written only when the change did not come from a click on the
                    // external device list.
                    GetDefaultValuesOnExternalDeviceComm(out ipAddress, out portNo, out max, out min, out defValue, i);
                    projectSettingDialog.dgvNetworkList.Rows[i].Cells["ExternalDeviceID"].Value = projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].ExternalDeviceID.ToString();
                    // The device name is reloaded from the stored settings only while the dialog
                    // is loading. Afterwards a name the user typed is kept.
                    if (this.isLoadingDialog == true)
                    {
                        projectSettingDialog.dgvNetworkList.Rows[i].Cells["ExternalDeviceName"].Value = projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].ExternalDeviceName;
                    }
                    projectSettingDialog.dgvNetworkList.Rows[i].Cells["ExternalDeviceName"].Style.BackColor = projectSettingDialog.dgvNetworkList.Rows[i].Cells["ExternalDeviceName"].OwningColumn.DefaultCellStyle.BackColor;
                    projectSettingDialog.dgvNetworkList.Rows[i].Cells["ExternalDeviceName"].Style.ForeColor = projectSettingDialog.dgvNetworkList.Rows[i].Cells["ExternalDeviceName"].OwningColumn.DefaultCellStyle.ForeColor;
                    if (comm != eExternalDeviceCommunication.DISABLED)
                    {
                        int drvCommType = 0;
                        if (!string.IsNullOrEmpty(tempCommunicationDriverCDCList[(int)comm - 1].Protocol))
                        {
                            drvCommType = ConfigurationDataBase.Default.OItypeData.QueryDriverCommunicationType(tempCommunicationDriverCDCList[(int)comm - 1].Protocol);
                        }
                        Byte InterfaceType = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(tempCommunicationDriverCDCList[(int)comm - 1].Protocol);
                        // IP address and port are greyed and cleared for an Ethernet row while any
                        // COM port uses MICRO800, and whenever the driver is not interface type 2
                        // or has communication type 0. An empty protocol leaves drvCommType at 0,
                        // so those cells are greyed.
                        if (((objLocalInterfaceCOM2.Protocol == eSelectableProtocol.MICRO800 || objLocalInterfaceCOM1.Protocol == eSelectableProtocol.MICRO800 || objLocalInterfaceCOM3.Protocol == eSelectableProtocol.MICRO800) && comm == eExternalDeviceCommunication.ETHERNET) || (InterfaceType != 2 || drvCommType == 0))
                        {
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["IPAddress"].Value = string.Empty;
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["IPAddress"].Style.BackColor = System.Drawing.Color.LightGray;
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["IPAddress"].Style.ForeColor = System.Drawing.Color.DarkGray;
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["PortNo"].Value = string.Empty;
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["PortNo"].Style.BackColor = System.Drawing.Color.LightGray;
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["PortNo"].Style.ForeColor = System.Drawing.Color.DarkGray;
                        }
                        else
                        {
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["IPAddress"].Style.BackColor = projectSettingDialog.dgvNetworkList.Rows[i].Cells["IPAddress"].OwningColumn.DefaultCellStyle.BackColor;
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["IPAddress"].Style.ForeColor = projectSettingDialog.dgvNetworkList.Rows[i].Cells["IPAddress"].OwningColumn.DefaultCellStyle.ForeColor;
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["PortNo"].Style.BackColor = projectSettingDialog.dgvNetworkList.Rows[i].Cells["PortNo"].OwningColumn.DefaultCellStyle.BackColor;
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["PortNo"].Style.ForeColor = projectSettingDialog.dgvNetworkList.Rows[i].Cells["PortNo"].OwningColumn.DefaultCellStyle.ForeColor;
                            if (isExtDevListClicked == false)
                            {
                                projectSettingDialog.dgvNetworkList.Rows[i].Cells["IPAddress"].Value = ipAddress;
                                projectSettingDialog.dgvNetworkList.Rows[i].Cells["PortNo"].Value = portNo.ToString();
                            }
                        }
                        // Unlike ResetSlaveNumberOnChangeInInterfaceTab, this branch overwrites an
                        // existing slave number with the driver default, unless the change came
                        // from the external device list.
                        if ((objLocalInterfaceCOM2.Protocol == eSelectableProtocol.MICRO800 || objLocalInterfaceCOM1.Protocol == eSelectableProtocol.MICRO800 || objLocalInterfaceCOM3.Protocol == eSelectableProtocol.MICRO800) && comm == eExternalDeviceCommunication.ETHERNET)
                        {
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Value = string.Empty;
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Style.BackColor = System.Drawing.Color.LightGray;
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Style.ForeColor = System.Drawing.Color.DarkGray;
                        }
                        else if (drvCommType == 2 && InterfaceType == 1)
                        {
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Style.BackColor = projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].OwningColumn.DefaultCellStyle.BackColor;
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Style.ForeColor = projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].OwningColumn.DefaultCellStyle.ForeColor;
                            if (isExtDevListClicked == false)
                            {
                                projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Value = defValue.ToString();
                            }
                        }
                        else
                        {
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Value = string.Empty;
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Style.BackColor = System.Drawing.Color.LightGray;
                            projectSettingDialog.dgvNetworkList.Rows[i].Cells["SlaveNo"].Style.ForeColor = System.Drawing.Color.DarkGray;
                        }
                        projectSettingDialog.dgvNetworkList.Rows[i].Cells["CommunicationDriver"].Value = tempCommunicationDriverCDCList[(int)comm - 1].Protocol;
                        projectSettingDialog.dgvNetworkList.Rows[i].Cells["CommunicationDriver"].Style.BackColor = projectSettingDialog.dgvNetworkList.Rows[i].Cells["CommunicationDriver"].OwningColumn.DefaultCellStyle.BackColor;
                        projectSettingDialog.dgvNetworkList.Rows[i].Cells["CommunicationDriver"].Style.ForeColor = projectSettingDialog.dgvNetworkList.Rows[i].Cells["CommunicationDriver"].OwningColumn.DefaultCellStyle.ForeColor;
                    }
                    else
                    {
                        // A disabled row is handed to SetRowToZeroValues instead of being styled
                        // cell by cell.
                        SetRowToZeroValues(i);
                    }
                    // Per-row Ethernet parameters and Micro800 controller settings are replaced
                    // with fresh defaults only when the protocol combo's text differs from
                    // previousSelectedDriver. Reapplying the same driver keeps them.
                    if (!isExtDevListClicked && !previousSelectedDriver.Equals(projectSettingDialog.comboProtocol.Text))
                    {
                        projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[i] = GetDeFaultValueInParameterInfo(comm);
                        newSelectedMicro800ControllerInfoList[i] = new ABMicro800Controller();
                    }
                }
            }
            // Expansion settings are refreshed for the double-clicked row, which is not always one
            // of the rows reset above. The grid is then repainted so the new cell styles show.
            UpdateExpansionSettings(selectedRowOnDoubleClick);
            projectSettingDialog.dgvNetworkList.Refresh();
        }

        /// <summary>
        /// This method is to set default values based on the Driver name
        /// </summary>
        private void GetDefaultValuesOnExternalDeviceComm(out string ipAddress, out int portNo, out int max, out int min, out int defValue, int rowNo)
        {
            // Returns the default IP address, port, max, min and default slave number for the
            // driver on the given row. All outputs are zero or empty when the row is disabled,
            // when its driver protocol is empty, or when the lookup throws KeyNotFoundException.
            // The communication is read before the try block, so a failure while reading the cell
            // is not caught here.
            eExternalDeviceCommunication comm = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[rowNo].Cells["ExternalDeviceCommunication"].Value.ToString());
            try
            {
                max = 0;
                min = 0;
                defValue = 0;
                ipAddress = string.Empty;
                portNo = 0;
                if (comm != eExternalDeviceCommunication.DISABLED && !String.IsNullOrEmpty(tempCommunicationDriverCDCList[(int)comm - 1].Protocol))
                {
                    ConfigurationDataBase.Default.OItypeData.GetDefaultValuesForProtocol(tempCommunicationDriverCDCList[(int)comm - 1].Protocol, out ipAddress, out portNo, out max, out min, out defValue);
                }
                else
                {
                    // defValue was already set to 0 above, so every output is defined on this path
                    // too.
                    max = 0;
                    min = 0;
                    ipAddress = "";
                    portNo = 0;
                }
            }
            catch (KeyNotFoundException)
            {
                max = 0;
                min = 0;
                defValue = 0;
                ipAddress = "";
                portNo = 0;
            }
        }

        /// <summary>
        /// This methos validates for External device communication fields
        /// </summary>
        private bool ValidateExternalDeviceCommunication(int rowIndex)
        {
            // Returns false when this row's communication is enabled, its driver reports
            // communication type 0, and any other of the 32 rows uses the same communication. This
            // keeps such a communication to one row. An empty driver protocol also leaves the type
            // at 0 and is treated the same way. Rows are compared by the cell's display text, not
            // by the parsed enum.
            bool retValue = true;
            eExternalDeviceCommunication comm = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["ExternalDeviceCommunication"].Value.ToString());
            int drvCommType = 0;
            if (comm != eExternalDeviceCommunication.DISABLED && !String.IsNullOrEmpty(tempCommunicationDriverCDCList[(int)comm - 1].Protocol))
            {
                string devFilename = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(tempCommunicationDriverCDCList[(int)comm - 1].Protocol);
                drvCommType = ConfigurationDataBase.Default.OItypeData.QueryDriverCommunicationType(tempCommunicationDriverCDCList[(int)comm - 1].Protocol);
            }
            if (comm != eExternalDeviceCommunication.DISABLED && drvCommType == 0)
            {
                // For example, if rows 2 and 9 both show the same communication and its driver
                // type is 0, validating row 2 stops at i = 9 and returns false.
                for (int i = 0; i < 32; i++)
                {
                  if( string.Equals(projectSettingDialog.dgvNetworkList.Rows[i].Cells["ExternalDeviceCommunication"].Value.ToString(), projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["ExternalDeviceCommunication"].Value.ToString())
                        && (i != rowIndex))
                    {
                        retValue = false;
                        break;
                    }
                }
            }
            return retValue;
        }
        
        /// <summary>
        /// This method checks Duplicate for External Device Name
        /// </summary>
        private bool ValidateExtDevNameForAllList()
        {
            // Checks every pair of enabled rows for identical External Device Names, skipping
            // disabled rows on both sides. The comparison is exact and case-sensitive. On the
            // first duplicate it selects the later row of the pair, deselects the rest and returns
            // false. For example, if rows 3 and 7 are both named "PLC1", row 7 ends up as the only
            // selected row.
            bool retValue = true;
            bool isDuplicate = false;
            int duplicateIndex = 0;
            for (int row = 0; row < 32; row++)
            {
                eExternalDeviceCommunication comm = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[row].Cells["ExternalDeviceCommunication"].Value.ToString());
                if (eExternalDeviceCommunication.DISABLED.Equals(comm)) continue;
                for (int row2 = row + 1; row2 < 32; row2++)
                {
                    eExternalDeviceCommunication comm2 = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[row2].Cells["ExternalDeviceCommunication"].Value.ToString());
                    if (eExternalDeviceCommunication.DISABLED.Equals(comm2)) continue;
                    if (string.Equals(projectSettingDialog.dgvNetworkList.Rows[row2].Cells["ExternalDeviceName"].Value.ToString(), projectSettingDialog.dgvNetworkList.Rows[row].Cells["ExternalDeviceName"].Value.ToString()))
                    {
                        retValue = false;
                        duplicateIndex = row2;
                        isDuplicate = true;
                        break;
                    }
                }
                if (isDuplicate)
                {
                    // Highlight the duplicate
                    projectSettingDialog.dgvNetworkList.Rows[duplicateIndex].Selected = true;
                    // The duplicate row is selected before this list is built, so the loop below
                    // clears every other selected row and leaves only the duplicate highlighted.
                    List<int> selectionList = (from DataGridViewRow x in projectSettingDialog.dgvNetworkList.SelectedRows select x.Index).ToList();

                    for (int i = 0; i < selectionList.Count; i++)
                    {
                        int cIndex = selectionList[i];
                        if (selectionList[i] != duplicateIndex)
                        {
                            projectSettingDialog.dgvNetworkList.Rows[cIndex].Selected = false;
                        }
                    }
                    // Stops the outer loop after the first duplicate, so only one pair is ever
                    // highlighted.
                    break;
                }
            }
            return retValue;
        }
        /// <summary>
        /// This method checks Duplicate for Slave Number
        /// </summary>
        private bool ValidateSlaveNoForAllList()
        {
            // Returns false when two enabled rows with the same communication text share the same
            // non-empty Slave No. The same slave number on different communications is allowed,
            // and blank slave numbers are never compared. For example, two RS485 rows both set to
            // "1" fail, but an RS485 row and an RS422 row both set to "1" pass.
            bool retValue = true;
            bool valid = true;
            for (int row = 0; row < 32; row++)
            {
                eExternalDeviceCommunication comm = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[row].Cells["ExternalDeviceCommunication"].Value.ToString());
                // Once a duplicate clears valid, the remaining outer iterations skip their inner
                // scan, and the result stays false.
                if (eExternalDeviceCommunication.DISABLED != comm && valid)
                {
                    for (int row2 = 0; row2 < 32; row2++)
                    {
                        if (string.Equals(projectSettingDialog.dgvNetworkList.Rows[row2].Cells["SlaveNo"].Value.ToString(), String.Empty) ||
                            string.Equals(projectSettingDialog.dgvNetworkList.Rows[row].Cells["SlaveNo"].Value.ToString(), String.Empty))
                        {
                            continue;
                        }
                        if ((string.Equals(projectSettingDialog.dgvNetworkList.Rows[row2].Cells["SlaveNo"].Value.ToString(), projectSettingDialog.dgvNetworkList.Rows[row].Cells["SlaveNo"].Value.ToString()))
                            && (string.Equals(projectSettingDialog.dgvNetworkList.Rows[row2].Cells["ExternalDeviceCommunication"].Value.ToString(), projectSettingDialog.dgvNetworkList.Rows[row].Cells["ExternalDeviceCommunication"].Value.ToString()))
                             && eExternalDeviceCommunication.DISABLED != GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[row2].Cells["ExternalDeviceCommunication"].Value.ToString())
                            && (row2 != row))
                        {
                            retValue = false;
                            valid = false;
                            break;
                        }
                    }
                }
            }
            return retValue;
        }
        /// <summary>
        /// This is to check if any Extenal Device is configured on Interface tab.
        /// </summary>
        private bool IsExtDevCommConfiguredOnInterfaceTab(eExternalDeviceCommunication extDevComm)
        {
            // Reports whether COM1 or COM2 already uses the interface protocol that matches the
            // given communication. RS232 matches PLC link, RS485 matches RS485 SCADA, RS422
            // matches RS422 SCADA and Ethernet matches Ethernet. COM3 is not checked here. Any
            // other communication value, including disabled, returns false.
            bool retValue = false;
            switch (extDevComm)
            {
                case eExternalDeviceCommunication.SERIAL_RS232:
                    if (((objLocalInterfaceCOM1.Protocol == eSelectableProtocol.PLC_LINK) ||
                        (objLocalInterfaceCOM2.Protocol == eSelectableProtocol.PLC_LINK)))
                    {
                        retValue = true;
                    }
                    break;
                case eExternalDeviceCommunication.SERIAL_RS485:
                    if ((objLocalInterfaceCOM1.Protocol == eSelectableProtocol.RS485_SCADA) ||
                        (objLocalInterfaceCOM2.Protocol == eSelectableProtocol.RS485_SCADA))
                    {
                        retValue = true;
                    }
                    break;
                case eExternalDeviceCommunication.SERIAL_RS422:
                    if ((objLocalInterfaceCOM1.Protocol == eSelectableProtocol.RS422_SCADA) ||
                        (objLocalInterfaceCOM2.Protocol == eSelectableProtocol.RS422_SCADA))
                    {
                        retValue = true;
                    }
                    break;
                case eExternalDeviceCommunication.ETHERNET:
                    if ((objLocalInterfaceCOM1.Protocol == eSelectableProtocol.Ethernet) ||
                        (objLocalInterfaceCOM2.Protocol == eSelectableProtocol.Ethernet))
                    {
                        retValue = true;
                    }
                    break;
            }
            return retValue;
        }
        #endregion
    /// <summary>
        /// This method hides Temp controls on Host InterfaceTab if visible.
        /// </summary>
        private void tabScreenProperties_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            try
            {
                // Hides any floating cell editor that is still visible when the user switches
                // tabs. Each editor's LostFocus or Leave handler is detached while it is hidden,
                // so hiding it does not run its validation or commit code, and the handler is
                // reattached afterwards. This happens only when the tab strip has CausesValidation
                // set.
                if (projectSettingDialog.tabScreenProperties.CausesValidation)
                {
                    if (tempTextBoxColExtDevName.Visible)
                    {
                        tempTextBoxColExtDevName.LostFocus -= new EventHandler(tempTextBoxColExtDevName_LostFocus);
                        tempTextBoxColExtDevName.Visible = false;
                        tempTextBoxColExtDevName.SendToBack();
                        tempTextBoxColExtDevName.LostFocus += new EventHandler(tempTextBoxColExtDevName_LostFocus);
                    }
                    if (tempExternalDeviceCommCmbBx.Visible)
                    {
                        tempExternalDeviceCommCmbBx.LostFocus -= new EventHandler(tempExternalDeviceCommCmbBx_LostFocus);
                        tempExternalDeviceCommCmbBx.Visible = false;
                        tempExternalDeviceCommCmbBx.SendToBack();
                        tempExternalDeviceCommCmbBx.LostFocus += new EventHandler(tempExternalDeviceCommCmbBx_LostFocus);
                    }
                    if (tempSlaveNoNumUpDwn.Visible)
                    {
                        tempSlaveNoNumUpDwn.LostFocus -= new EventHandler(tempSlaveNoNumUpDwn_LostFocus);
                        tempSlaveNoNumUpDwn.Visible = false;
                        tempSlaveNoNumUpDwn.SendToBack();
                        tempSlaveNoNumUpDwn.LostFocus += new EventHandler(tempSlaveNoNumUpDwn_LostFocus);
                    }
                    if (iPAddressBox.Visible)
                    {
                        iPAddressBox.Leave -= new EventHandler(iPAddressBox_Leave);
                        iPAddressBox.Visible = false;
                        iPAddressBox.SendToBack();
                        iPAddressBox.Leave += new EventHandler(iPAddressBox_Leave);
                    }
                    if (tempPortNoNumUpDwn.Visible)
                    {
                        tempPortNoNumUpDwn.LostFocus -= new EventHandler(tempPortNoNumUpDwn_LostFocus);
                        tempPortNoNumUpDwn.Visible = false;
                        tempPortNoNumUpDwn.SendToBack();
                        tempPortNoNumUpDwn.LostFocus += new EventHandler(tempPortNoNumUpDwn_LostFocus);
                    }
                }
                // On entering the network tab with a selection, the import-tag-files button and
                // the expansion settings are refreshed for the selected row.
                if (e.NewTab == projectSettingDialog.tabHostIFNetwork && projectSettingDialog.dgvNetworkList.SelectedCells.Count > 0)
                {
                    // When a control device is enabled, a double-click row of 0 is moved to 1
                    // before the selected row is used.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() && selectedRowOnDoubleClick == 0)
                    {
                        selectedRowOnDoubleClick = 1;
                    }
                    // The communication is read from the first selected row, while the expansion
                    // settings use the row of the first selected cell. Both assume a whole row is
                    // selected.
                    eExternalDeviceCommunication comm = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.SelectedRows[0].Cells["ExternalDeviceCommunication"].Value.ToString());
                    this.ShowHideBtnImportTagFiles(comm);
                    UpdateExpansionSettings(projectSettingDialog.dgvNetworkList.SelectedCells[0].RowIndex);
                }

            }
            catch (Exception exe) { ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exe.Message, exe.StackTrace, ErrorType.Exception), null); }
        }
        /// <summary>
        /// Refreshes the protocol combo for the selected entry in the interface configuration list,
        /// using that item's index as the row. When nothing is selected, it does nothing.
        /// </summary>
        private void ReflashCommunicationInterfaceTab()
        {
            
            int portCount = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count;
            if (projectSettingDialog.lstInterfaceCofigList.SelectedItems.Count > 0)
            {
                int selectedRow = System.Convert.ToInt32(projectSettingDialog.lstInterfaceCofigList.SelectedItems[0].Index);
                UpdateProtocolCombo(selectedRow);
            }
        }
        }
}
