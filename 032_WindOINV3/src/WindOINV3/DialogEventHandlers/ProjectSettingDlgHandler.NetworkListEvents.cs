/*
 * Edits the network list grid of the project settings dialog through floating editors laid over
 * its cells: a combo box for external device communication and a text box for the device name.
 * When an editor loses focus, it writes its value back to the grid and refills the dependent
 * driver, slave number, IP address and port cells. For a new communication it also resets that
 * row's parameter info in projectSettingCDC. Most handlers share selectedRowOnDoubleClick as the
 * edited row, and they read tempCommunicationDriverCDCList at position (int)communication - 1, so
 * every such read sits behind a DISABLED check. The Clear button disables rows and deletes their
 * temporary tag files. Other handlers drive the slave-number-by-device controls and move the
 * overlay control when grid rows or columns change state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Data.Core;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using TCE;
using TCE.ICore.Data;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonInterface;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.ProjectSetting;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV4.CommonDialog;
using WindOINV4.MonitorManager;
using WindOINV4.TagManager;
using WindOINV4.WCFNetNamedPipeService;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        #region Event Handlers

        #region Coding for Multi-Drop

        /// <summary>
        /// Commits the communication chosen in the overlay combo box to the edited row. If it
        /// differs from what the grid held, the row's driver, slave number, IP and port cells and
        /// its parameter info are rebuilt from the new driver's defaults. Otherwise the combo box
        /// is only hidden.
        /// </summary>
        private void tempExternalDeviceCommCmbBx_LostFocus(object sender, EventArgs e)
        {
            // The selection index and the grid cell text go through the int and string overloads
            // of GetCmbBxExternalDeviceComm, so both end up as enum values that can be compared.
            eExternalDeviceCommunication index = GetCmbBxExternalDeviceComm(tempExternalDeviceCommCmbBx.SelectedIndex);
            eExternalDeviceCommunication previousIndex = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceCommunication"].Value.ToString());
            // Only KeyNotFoundException is caught here. The row is then reset to blank, grayed
            // cells rather than left half updated.
            try
            {
                // This condition is added to avoid Scenario 2 of the defect 1764.
                if ((index != previousIndex) && projectSettingDialog.tabScreenProperties.SelectedTab == projectSettingDialog.tabHostIFNetwork
                    && !projectSettingDialog.btnCancel.Capture && !projectSettingDialog.IsEscKeyPressed)
                {
                    // The new text is written before any branch runs, because SetRowToZeroValues
                    // in the else branch reads this cell to decide whether to gray the name.
                    projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceCommunication"].Value = tempExternalDeviceCommCmbBx.SelectedItem.ToString();
                    // The list is read at (int)index - 1; for example, a communication whose enum
                    // value is 3 reads entry 2. The DISABLED test comes first, and a driver entry
                    // with an empty protocol is treated like DISABLED.
                    if (index != eExternalDeviceCommunication.DISABLED && !string.IsNullOrEmpty(tempCommunicationDriverCDCList[(int)index - 1].Protocol))
                    {
                        string protocol = tempCommunicationDriverCDCList[(int)index - 1].Protocol;
                        ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(protocol);
                        // The connection type, together with the interface type queried below,
                        // decides in SetDgvNetworkListDataRow which of slave number or IP/port are
                        // editable.
                        Int32 driverConnectionType = ConfigurationDataBase.Default.OItypeData
                                                                                    .QueryDriverCommunicationType(tempCommunicationDriverCDCList[(int)index - 1].Protocol);

                        // Name and driver cells take the column default colours again, undoing the
                        // gray set while the row was disabled.
                        projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceName"].Style.BackColor = projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceName"].OwningColumn.DefaultCellStyle.BackColor;
                        projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceName"].Style.ForeColor = projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceName"].OwningColumn.DefaultCellStyle.ForeColor;
                        projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["CommunicationDriver"].Value = tempCommunicationDriverCDCList[(int)index - 1].Protocol;
                        projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["CommunicationDriver"].Style.BackColor = projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["CommunicationDriver"].OwningColumn.DefaultCellStyle.BackColor;
                        projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["CommunicationDriver"].Style.ForeColor = projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["CommunicationDriver"].OwningColumn.DefaultCellStyle.ForeColor;
                        byte byteForInterface = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(tempCommunicationDriverCDCList[(int)index - 1].Protocol);
                        // The row's parameter info is replaced with defaults for the new
                        // communication, so settings and tag file names from the previous driver
                        // do not carry over.
                        projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[selectedRowOnDoubleClick] = GetDeFaultValueInParameterInfo(index);
                        //Below line is added to clear tag details from micro800 controller infos, if user has changed communication driver.
                        newSelectedMicro800ControllerInfoList[selectedRowOnDoubleClick] = new ABMicro800Controller();
                        // isDefault true fills slave number, IP and port from driver defaults
                        // instead of from the saved NetworkList.
                        SetDgvNetworkListDataRow(true, selectedRowOnDoubleClick, index, driverConnectionType, byteForInterface);
                        // Changing the communication resets the device name to the row's device
                        // ID.
                        projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceName"].Value = projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceID"].Value;
                        UpdateExpansionSettings(selectedRowOnDoubleClick);
                        ShowHideBtnImportTagFiles(index);
                        // Clears the Esc flag so the next focus loss is handled normally.
                        projectSettingDialog.IsEscKeyPressed = false;
                    }
                    else
                    {
                        // Reached for DISABLED or a driver without a protocol. The name is grayed
                        // only if the cell now reads DISABLED; a protocol-less driver keeps the
                        // default name colour.
                        SetRowToZeroValues(selectedRowOnDoubleClick);
                    }
                    // The combo box is hidden and sent behind the grid whether or not the value
                    // changed.
                    tempExternalDeviceCommCmbBx.Visible = false;
                    tempExternalDeviceCommCmbBx.SendToBack();
                }
                else
                {
                    tempExternalDeviceCommCmbBx.Visible = false;
                    tempExternalDeviceCommCmbBx.SendToBack();
                }
                //Below function is used to update defualt value of SetSpcifySlaveNoByDeviceInfo in CDC
                SetSpcifySlaveNoByDeviceInfo();
            }
            catch (KeyNotFoundException)
            {
                //Set the zero Values to target grid raw of ext dev name cmbbox
                SetRowToZeroValues(selectedRowOnDoubleClick);
            }
        }
        /// <summary>
        /// Fills the slave number, IP address and port cells of one row, graying and blanking
        /// whichever the driver does not use. When isDefault is true, values come from driver
        /// defaults; when false, they come from the saved NetworkList entry for rowIndex.
        /// </summary>
        private void SetDgvNetworkListDataRow(bool isDefault, int rowIndex, eExternalDeviceCommunication tempExternalDeviceComm, int connectionType, byte byteInterface)
        {
            // && binds tighter than ||, so this reads (any local COM uses CommandDirect and the
            // row is ExternalCOM3) or byteInterface != 1 or connectionType != 2. The slave number
            // stays editable only for byteInterface 1 with connectionType 2. Example:
            // byteInterface 2 with connectionType 2 blanks it.
            if ((objLocalInterfaceCOM1.Protocol == eSelectableProtocol.CommandDirect || objLocalInterfaceCOM2.Protocol == eSelectableProtocol.CommandDirect || objLocalInterfaceCOM3.Protocol == eSelectableProtocol.CommandDirect)
                    && tempExternalDeviceComm == eExternalDeviceCommunication.ExternalCOM3 || (byteInterface != 1 || connectionType != 2))
            {
                //Set blank value for slave no
                projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["SlaveNo"].Value = string.Empty;
                // Light gray background with dark gray text is the grid's look for a cell that
                // does not apply to the row.
                projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["SlaveNo"].Style.BackColor = Color.LightGray;
                projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["SlaveNo"].Style.ForeColor = Color.DarkGray;
            }
            else
            {
                if (isDefault)
                {
                    int minValue = 0;
                    int maxValue = 0;
                    int defaultValue = 0;
                    // Same (int) - 1 offset into the driver list; this branch is reached only for
                    // communications that the caller has already checked are not DISABLED.
                    string protocol = tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol;
                    string fileName = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(protocol);
                    // The devTablefileName is empty, then min, max and default value is zero.
                    ConfigurationDataBase.Default.GetMultiDropMinMaxValue(System.IO.Path.GetFileName(fileName), out minValue, out maxValue, out defaultValue);
                    // Only the default from GetMultiDropMinMaxValue is shown; the min and max are
                    // read but not used here.
                    projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["SlaveNo"].Value = defaultValue.ToString();
                }
                else
                {
                    // Restores the stored slave number for the row, for isDefault false.
                    projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["SlaveNo"].Value = projectSettingCDC.objHostIFNetworkCDC.NetworkList[rowIndex].SlaveNo.ToString();
                }
                // The colours are read through the row in selectedRowOnDoubleClick, but
                // OwningColumn is the same SlaveNo column for every row, so the result matches
                // rowIndex.
                projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["SlaveNo"].Style.BackColor = projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["SlaveNo"].OwningColumn.DefaultCellStyle.BackColor;
                projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["SlaveNo"].Style.ForeColor = projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["SlaveNo"].OwningColumn.DefaultCellStyle.ForeColor;
            }
            // IP and port are active only when byteInterface is 2 and connectionType is nonzero,
            // outside the CommandDirect/ExternalCOM3 case. Since the slave number needs
            // byteInterface 1, a row never has both the slave number and IP/port active.
            if ((((objLocalInterfaceCOM1.Protocol == eSelectableProtocol.CommandDirect || objLocalInterfaceCOM2.Protocol == eSelectableProtocol.CommandDirect || objLocalInterfaceCOM3.Protocol == eSelectableProtocol.CommandDirect)
                && tempExternalDeviceComm == eExternalDeviceCommunication.ExternalCOM3) || byteInterface != 2 || connectionType == 0))
            {
                projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["IPAddress"].Value = string.Empty;
                projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["IPAddress"].Style.BackColor = Color.LightGray;
                projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["IPAddress"].Style.ForeColor = Color.DarkGray;
                projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["PortNo"].Value = string.Empty;
                projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["PortNo"].Style.BackColor = Color.LightGray;
                projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["PortNo"].Style.ForeColor = Color.DarkGray;
            }
            else
            {
                if (isDefault)
                {
                    int minValue = 0;
                    int maxValue = 0;
                    int defaultValue = 0;
                    string minmaxvalue = string.Empty;
                    int defaultPortValue = 0;
                    // Defaults are computed for the row in selectedRowOnDoubleClick, not rowIndex.
                    // The first out value becomes the IP address text and the second the port.
                    GetDefaultValuesOnExternalDeviceComm(out minmaxvalue, out defaultPortValue, out minValue, out maxValue, out defaultValue, selectedRowOnDoubleClick);
                    projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["IPAddress"].Value = minmaxvalue;
                    projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["PortNo"].Value = defaultPortValue.ToString();
                }
                else
                {
                    // Restores the saved IP address and port of the row, for isDefault false.
                    projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["IPAddress"].Value = projectSettingCDC.objHostIFNetworkCDC.NetworkList[rowIndex].IpAddress.ToString();
                    projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["PortNo"].Value = projectSettingCDC.objHostIFNetworkCDC.NetworkList[rowIndex].PortNo.ToString();
                }
                projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["IPAddress"].Style.BackColor = projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["IPAddress"].OwningColumn.DefaultCellStyle.BackColor;
                projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["IPAddress"].Style.ForeColor = projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["IPAddress"].OwningColumn.DefaultCellStyle.ForeColor;
                projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["PortNo"].Style.BackColor = projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["PortNo"].OwningColumn.DefaultCellStyle.BackColor;
                projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["PortNo"].Style.ForeColor = projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["PortNo"].OwningColumn.DefaultCellStyle.ForeColor;
            }
        }

        /// <summary>
        /// Puts a row into the "no device" look: the name goes back to the device ID, and the
        /// driver, slave number, IP and port cells become blank and gray. The parameter shadows the
        /// field of the same name, so any row index can be passed.
        /// </summary>
        private void SetRowToZeroValues(int selectedRowOnDoubleClick)
        {
            projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceName"].Value = projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceID"].Value;
            // Reads the communication cell as it now stands, so callers must set that cell before
            // calling if the name colour should follow the new value.
            if (GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceCommunication"].Value.ToString()) == eExternalDeviceCommunication.DISABLED)
            {
                //Set  device name colour to Gray for unspecified
                projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceName"].Style.BackColor = Color.LightGray;
                projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceName"].Style.ForeColor = Color.DarkGray;
            }
            else
            {
                //Set default colour
                projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceName"].Style.BackColor = projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceName"].OwningColumn.DefaultCellStyle.BackColor;
                projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceName"].Style.ForeColor = projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceName"].OwningColumn.DefaultCellStyle.ForeColor;
            }
            projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["CommunicationDriver"].Value = string.Empty;
            projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["CommunicationDriver"].Style.BackColor = Color.LightGray;
            projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["CommunicationDriver"].Style.ForeColor = Color.DarkGray;

            projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["SlaveNo"].Value = string.Empty;
            projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["SlaveNo"].Style.BackColor = Color.LightGray;
            projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["SlaveNo"].Style.ForeColor = Color.DarkGray;
            projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["IPAddress"].Value = string.Empty;
            projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["IPAddress"].Style.BackColor = Color.LightGray;
            projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["IPAddress"].Style.ForeColor = Color.DarkGray;
            projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["PortNo"].Value = string.Empty;
            projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["PortNo"].Style.BackColor = Color.LightGray;
            projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["PortNo"].Style.ForeColor = Color.DarkGray;
        }

        #endregion Coding for Multi-Drop

        #region Coding for External Device Name

        //external device name
        private void tempTextBoxColExtDevName_TextChanged(object sender, EventArgs e)
        {
            // Rebuilds the text without characters in the Unicode OtherLetter category. For
            // example, "AB" followed by an ideograph becomes "AB". Letters with case and digits
            // are kept.
            StringBuilder regExString = new StringBuilder();
            string tempString = tempTextBoxColExtDevName.Text;
            for (int intIndex = 0; intIndex < tempString.Length; intIndex++)
            {
                char charAtInd = tempString[intIndex];
                if (System.Char.GetUnicodeCategory(charAtInd) != UnicodeCategory.OtherLetter)
                {
                    regExString.Append(charAtInd);
                }
            }
            // Assigning Text raises TextChanged again. The second pass finds nothing to strip and
            // writes the same string.
            tempTextBoxColExtDevName.Text = regExString.ToString();
        }

        /// <summary>
        /// Validates the device name when its overlay text box loses focus. A valid name is
        /// committed to the grid and the box is hidden. An invalid one shows an error and returns
        /// focus to the box.
        /// </summary>
        private void tempTextBoxColExtDevName_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // This condition is added to avoid Scenario 2 of the defect 1764.
                if (projectSettingDialog.tabScreenProperties.SelectedTab == projectSettingDialog.tabHostIFNetwork
                    && !projectSettingDialog.btnCancel.Capture && !projectSettingDialog.IsEscKeyPressed)
                {
                    // ValidateExtDevName reads the text box directly, so the checked text is
                    // exactly what would be written to the grid.
                    if (!ValidateExtDevName())
                    {
                        // The handler is detached while the message box is up, because focus
                        // moving to the box would otherwise re-enter this handler and show the
                        // error again. It is reattached after.
                        tempTextBoxColExtDevName.LostFocus -= new EventHandler(tempTextBoxColExtDevName_LostFocus);
                        // Switches back to the network tab so the reselected row and editor are in
                        // view under the error.
                        projectSettingDialog.tabScreenProperties.SelectedTab = projectSettingDialog.tabHostIFNetwork;
                        DialogResult selectedMsg = System.Windows.Forms.MessageBox.Show(projectSettingDialog, errMessageInvalidAddress, dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (selectedMsg == DialogResult.OK)
                        {
                            tempTextBoxColExtDevName.Select();
                            projectSettingDialog.dgvNetworkList.ClearSelection();
                            // Reselects the edited row so the grid highlight matches the text box
                            // kept open over it.
                            projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Selected = true;
                            tempTextBoxColExtDevName.Focus();
                        }
                        tempTextBoxColExtDevName.LostFocus += new EventHandler(tempTextBoxColExtDevName_LostFocus);
                        // IsValidForExtDevName tells the dialog that an invalid name is still
                        // pending. The valid branch sets it back to true.
                        projectSettingDialog.IsValidForExtDevName = false;
                    }
                    else
                    {
                        projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceName"].Value = tempTextBoxColExtDevName.Text;
                        tempTextBoxColExtDevName.Visible = false;
                        tempTextBoxColExtDevName.SendToBack();
                        projectSettingDialog.IsValidForExtDevName = true;
                    }
                }
                else
                {
                    tempTextBoxColExtDevName.Visible = false;
                    tempTextBoxColExtDevName.SendToBack();
                }
                // The Esc flag is cleared after every focus loss, whichever branch ran, so one Esc
                // affects only one commit.
                projectSettingDialog.IsEscKeyPressed = false;
            }
            catch (Exception ex)
            {
                // Create error log and increment count
                ErrorLog Errlog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(Errlog);
            }
        }

        // Checks that the external device name is not blank, has no spaces or reserved characters,
        // fits in 20 bytes and contains only single byte characters
        private bool ValidateExtDevName()
        {
            // Each check below runs only while isValid is still true, so the first failing rule
            // decides the result.
            string extDevName = tempTextBoxColExtDevName.Text;
            bool isValid = !string.IsNullOrWhiteSpace(extDevName);
            if (isValid && extDevName.Contains(' '))
            {
                isValid = false;
            }
            // Rejects any of < > ? * \ " / | ; : anywhere in the name.
            if (isValid && Regex.IsMatch(extDevName, "([<>\\?\\*\\\\\\\"/\\|;:])+"))
            {
                isValid = false;
            }
            // Rejects names whose byte count, as computed by Helper.GetByteCount, exceeds 20.
            if (isValid && Helper.GetByteCount(extDevName, null) > 20)
            {
                isValid = false;
            }
            if (isValid)
            {
                foreach (char nameChar in extDevName)
                {
                    // Any character needing two or more UTF-8 bytes fails. For example, 'é' is two
                    // bytes, so only characters below 0x80 pass.
                    if (Encoding.UTF8.GetByteCount(nameChar.ToString()) >= 2)
                    {
                        isValid = false;
                        break;
                    }
                }
            }
            return isValid;
        }
        #endregion

        #region Coding for buttons (Clear,Import)

        //external device communication
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Resets rows to DISABLED. With no rows selected, every row is cleared; otherwise only
            // the selected rows are.
            try
            {
                bool isToUpdate = false;
                bool isExternalDeviceCommunication = false;
                for (int i = 0; i < projectSettingDialog.dgvNetworkList.Rows.Count; i++)
                {
                    // Reset each pass so one row's result does not carry into the next.
                    isToUpdate = false;
                    if (projectSettingDialog.dgvNetworkList.SelectedRows.Count == 0)
                    {
                        isToUpdate = true;
                    }
                    else
                    {
                        if (projectSettingDialog.dgvNetworkList.Rows[i].Selected == true)
                        {
                            isToUpdate = true;
                        }
                    }
                    if (isToUpdate)
                    {
                        // The DISABLED text is written before SetRowToZeroValues, because that
                        // method reads this cell to gray the device name.
                        projectSettingDialog.dgvNetworkList.Rows[i].Cells["ExternalDeviceCommunication"].Value = Helper.GetStringForExternalDeviceCommunication(eExternalDeviceCommunication.DISABLED);
                        SetRowToZeroValues(i);

                        ParameterInfo paramInfoData = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[i];
                        // Delete the temp tag file
                        if (File.Exists(paramInfoData.ABTagFilePath))
                        {
                            // The row's temporary tag file is removed from disk before its path
                            // and name are cleared.
                            File.Delete(paramInfoData.ABTagFilePath);
                        }

                        paramInfoData.ABTagFilePath = string.Empty;
                        paramInfoData.ABTagFileName = string.Empty;

                        projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[i] = paramInfoData;
                        // Set when at least one row is cleared, which happens whenever the grid
                        // has rows.
                        isExternalDeviceCommunication = true;
                    }
                }
                if (isExternalDeviceCommunication)
                {
                    // Both import panels are hidden, since a cleared row has no driver that uses
                    // them.
                    tagFileGroup.Visible = false;
                    dravevioTotalFlowConfigApp.Visible = false;
                }
                SetSpcifySlaveNoByDeviceInfo();
                // Repaints the grid so the new values and gray styles show at once.
                projectSettingDialog.dgvNetworkList.Refresh();
            }
            catch (Exception ex)
            {
                // Create error log and increment count
                ErrorLog Errlog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(Errlog);
            }
        }
        #endregion

        #region Coding for Specify Slave no by device

        //specfiy slave no by device
        private void checkboxSpcifySlaveNoByDevice_CheckedChanged(object sender, EventArgs e)
        {
            //For multpoint , all devices assigned to slave no
            try
            {
                // The checkbox enables the address box and browse button and shows the range
                // label. It also records its state in tempSpecifySlaveNobyDeviceCheck for later
                // saving.
                projectSettingDialog.textboxSpcifySlaveNoByDevice.Enabled = projectSettingDialog.checkboxSpcifySlaveNoByDevice.Checked;
                projectSettingDialog.buttonSpcifySlaveNoByDevice.Enabled = projectSettingDialog.checkboxSpcifySlaveNoByDevice.Checked;
                projectSettingDialog.labelSlaveNoDeviceRange.Visible = projectSettingDialog.checkboxSpcifySlaveNoByDevice.Checked;
                tempSpecifySlaveNobyDeviceCheck = projectSettingDialog.checkboxSpcifySlaveNoByDevice.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }
            catch (Exception ex)
            {
                // Create error log and increment count
                ErrorLog Errlog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(Errlog);
            }
        }

        /// <summary>
        /// Keeps the range label and the stored start address in step with every edit of the
        /// slave-number-by-device address.
        /// </summary>
        private void textboxSpcifySlaveNoByDevice_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast to TextBoxX, so this handler assumes it is wired only to that
                // kind of text box.
                this.SetLblSlaveNoDeviceRange((TextBoxX)sender, projectSettingDialog.labelSlaveNoDeviceRange);
                // Set address with no spaces for sldevaddr tag
                tempSpecifySlaveNobyDeviceAddress = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(
                    projectSettingDialog.textboxSpcifySlaveNoByDevice.Text, null);
            }
            catch (Exception ex)
            {
                // Create error log and increment count
                ErrorLog Errlog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(Errlog);
            }
        }

        /// <summary>
        /// Shows the end of the address range beside the start address. An address that fails
        /// validation as WORD_R_RW empties the label instead.
        /// </summary>
        private void SetLblSlaveNoDeviceRange(TextBoxX txtAddressFrom, LabelX lblAddressRange)
        {
            string deviceCode = string.Empty;
            string fromAddress = txtAddressFrom.Text;
            string toAddress = string.Empty;

            // Set Default address
            if (!WindOINV4.TagManager.NV3HelperFunctions.ValidateDeviceAddressInTCE(fromAddress, "WORD_R_RW", out deviceCode, false, true))
            {
                fromAddress = string.Empty;
                toAddress = string.Empty;
                lblAddressRange.Text = string.Empty;
                return;
            }
            // Set by IncrementDeviceAddress when the end address falls outside the device's range.
            bool outofRangeCheck = false;
            // Set address with no spaces for sldevaddr tag
            fromAddress = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(fromAddress, null);
            // The end is the start plus 31, so the label covers 32 consecutive addresses starting
            // at the typed one.
            toAddress = TCEManager.Instance.IncrementDeviceAddress(fromAddress, 31, ref outofRangeCheck, 0, false);
            if (outofRangeCheck)
            {
                // An overflowing range shows the outofRangeForMCS text in place of an end address.
                toAddress = outofRangeForMCS;
            }
            // The label reads "- end", so beside the start box it looks like a range.
            lblAddressRange.Text = string.Format("- {0}", toAddress);
        }

        // Show TCE for specify slave no by device
        private void buttonSpcifySlaveNoByDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty result, such as from cancelling, keeps the old text. Setting Text
                // raises TextChanged, which refreshes the range label and the stored address.
                string deviceAddress = WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForInternal(projectSettingDialog.textboxSpcifySlaveNoByDevice.Text, "WORD_R_RW");

                projectSettingDialog.textboxSpcifySlaveNoByDevice.Text = string.IsNullOrEmpty(deviceAddress) ?
                    projectSettingDialog.textboxSpcifySlaveNoByDevice.Text : deviceAddress;
            }
            catch (Exception ex)
            {
                // Create error log and increment count
                ErrorLog Errlog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(Errlog);
            }
        }
        #endregion

        #region Coding for Dgv Network List

        /// <summary>
        /// To select the row of dgv
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvNetworkList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Tracks which row is being edited. While an overlay editor is visible, the selection
            // is pinned to the edited row, so entering another row does not move the edit target.
            try
            {
                // Pulls focus to the grid; an overlay editor that still has focus loses it, and
                // its LostFocus handler commits first.
                projectSettingDialog.dgvNetworkList.Focus();

                //check any of the editable control is visible
                if (!IsAnyEditableControlVisible())
                {
                    //cell row initialize
                    if (projectSettingDialog.dgvNetworkList.SelectedCells.Count == 0)
                    {
                        // With nothing selected, row 0 is selected so the grid always has a
                        // current row.
                        projectSettingDialog.dgvNetworkList.Rows[0].Selected = true;
                    }
                    else
                    {
                        projectSettingDialog.dgvNetworkList.Focus();
                    }
                    // The edited row changes only here, when no editor is open.
                    selectedRowOnDoubleClick = (short)e.RowIndex;

                    //Save the old values
                    saveExpansionSettingFromListView(previousSelectedRowOnDoubleClick);
                    UpdateExpansionSettings(selectedRowOnDoubleClick);
                }
                else
                {
                    // Keeps the highlight on the row whose editor is still open.
                    projectSettingDialog.dgvNetworkList.ClearSelection();
                    projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Selected = true;
                }
                // The import panels always follow the communication of the edited row, whichever
                // branch ran.
                eExternalDeviceCommunication index = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Cells["ExternalDeviceCommunication"].Value.ToString());
                ShowHideBtnImportTagFiles(index);
            }
            catch (Exception ex)
            {
                // Create error log and increment count
                ErrorLog Errlog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(Errlog);
            }
        }

        /// <summary>
        /// Chooses which import panel to show from the driver's maker code and machine code pairs:
        /// the tag file group, the flow config app panel, or neither.
        /// </summary>
        private void ShowHideBtnImportTagFiles(eExternalDeviceCommunication tempExternalDeviceComm)
        {
            // DISABLED returns before the (int) - 1 driver list lookup below, which has no entry
            // for it.
            if (tempExternalDeviceComm == eExternalDeviceCommunication.DISABLED)
            {
                tagFileGroup.Visible = false;
                dravevioTotalFlowConfigApp.Visible = false;
                return;
            }
            string protocol = tempCommunicationDriverCDCList[(int)tempExternalDeviceComm - 1].Protocol;
            byte byteForPcMakerCode = ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(protocol);
            byte byteForMachineCode = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(protocol);

            // Two code pairs show the tag file group along with the row's saved tag file name.
            // Another two pairs show the config app panel, and any other pair hides both.
            if (byteForPcMakerCode == 0x11 && byteForMachineCode == 0x06)
            {
                tagFileGroup.Visible = true;
                dravevioTotalFlowConfigApp.Visible = false;
                this.tagFileGroup.tagFileNameTxtBx.Text = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[selectedRowOnDoubleClick].ABTagFileName;
            }
            else if (((byteForPcMakerCode == 0x1E && byteForMachineCode == 0x01) || (byteForPcMakerCode == 0x1E && byteForMachineCode == 0x02)))
            {
                dravevioTotalFlowConfigApp.Visible = true;
                tagFileGroup.Visible = false;
            }
            else if (byteForPcMakerCode == 0x11 && byteForMachineCode == 0x07)
            {
                tagFileGroup.Visible = true;
                dravevioTotalFlowConfigApp.Visible = false;
                this.tagFileGroup.tagFileNameTxtBx.Text = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[selectedRowOnDoubleClick].ABTagFileName;
            }
            else
            {
                tagFileGroup.Visible = false;
                dravevioTotalFlowConfigApp.Visible = false;
            }
        }

        /// <summary>
        /// Keeps the floating editor over its cell when a column's state changes. If the cell is
        /// off screen and the changed column is its own, the editor is pinned at that column's
        /// left, just below the headers. Otherwise it is moved to negative coordinates, out of
        /// view.
        /// </summary>
        private void dgvNetworkList_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            DataGridView dataGridView = projectSettingDialog.dgvNetworkList;
            // The edited cell comes from the shared row and column fields, not from the event, so
            // the editor always follows the cell being edited.
            DataGridViewCell currentCell = dataGridView.Rows[selectedRowOnDoubleClick].Cells[selectedColumnOnDoubleClick];
            Rectangle displayrect = dataGridView.GetCellDisplayRectangle(currentCell.ColumnIndex, currentCell.RowIndex, true);
            // A zero-sized display rectangle means no part of the cell is visible.
            if ((displayrect.Width == 0) && (displayrect.Height == 0))
            {

                //set location
                if (currentCell.ColumnIndex == e.Column.Index)
                {
                    control.Location = new Point(dataGridView.GetColumnDisplayRectangle(currentCell.ColumnIndex, true).Left, dataGridView.ColumnHeadersHeight);
                }
                else
                {
                    // A location of minus its own width and height puts the editor fully outside
                    // the grid's client area.
                    control.Location = new Point(-control.Width, -control.Height);
                }
            }
            else
            {
                //set location
                control.Location = displayrect.Location;
            }
        }

        private void tabCommunicationDriver_Click(object sender, EventArgs e)
        {
            // Refreshes the pass-through mask controls whenever the communication driver tab is
            // clicked.
            UpadatePassThroughMaskState();
        }
        /// <summary>
        /// Same placement rule as the column handler, but it tests whether the changed row is the
        /// one being edited.
        /// </summary>
        private void dgvNetworkList_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            DataGridView dataGridView = projectSettingDialog.dgvNetworkList;
            // Uses the shared edit position, so this assumes selectedRowOnDoubleClick and
            // selectedColumnOnDoubleClick point at an existing cell.
            DataGridViewCell currentCell = dataGridView.Rows[selectedRowOnDoubleClick].Cells[selectedColumnOnDoubleClick];
            Rectangle displayrect = dataGridView.GetCellDisplayRectangle(currentCell.ColumnIndex, currentCell.RowIndex, true);
            if ((displayrect.Width == 0) && (displayrect.Height == 0))
            {

                //set location
                if (currentCell.RowIndex == e.Row.Index)
                {
                    control.Location = new Point(dataGridView.GetColumnDisplayRectangle(currentCell.ColumnIndex, true).Left, dataGridView.ColumnHeadersHeight);
                }
                else
                {
                    control.Location = new Point(-control.Width, -control.Height);
                }
            }
            else
            {
                //set location
                control.Location = displayrect.Location;
            }
        }
        /// <summary>
        /// Commits any pending cell edit before the row is left, so the value belongs to the row it
        /// was typed in.
        /// </summary>
        private void dgvNetworkList_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            projectSettingDialog.dgvNetworkList.EndEdit();
        }

        #endregion
        #endregion
    }
}
