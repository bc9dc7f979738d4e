/*
 * Builds and runs the grid of external devices on the project setting dialog. Its columns and rows
 * come from the project's host interface network list. Each row's driver, slave number, IP address
 * and port are resolved through the communication driver assigned to that row's COM. Cells are
 * read-only; a double-click instead floats one of five shared editor controls over the cell,
 * chosen by column name and by the driver's interface and communication types, and the shared
 * control field records which editor is active. Single clicks track the working row and refresh
 * the expansion settings list, which SetNetworkParameter fills with the editor suited to each
 * parameter, and the editors must exist before any click reaches the grid.
 */
using System;
using System.Windows.Forms;
using WindOINV3.CDC;
using System.IO;

using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using WindOINV3.Common;
using WindOINV3.Common.CommonInterface;
using System.Drawing;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Handler class for the Project Setting dialog.
    /// </summary>
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        /// <summary>
        /// Records the clicked column and the row to work on, refreshes the expansion settings for
        /// that row, and on the communication column opens the combo box at once, so that column
        /// needs only one click instead of a double-click. Any exception is written to the error
        /// log instead of leaving the event handler.
        /// </summary>
        private void dgvNetworkList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // With nothing selected, the clicked row becomes the working row and is selected;
                // otherwise the row of the first selected cell is used instead of the clicked row.
                if (projectSettingDialog.dgvNetworkList.SelectedCells.Count == 0)
                {
                    // These are the same short fields the double-click handler sets, so whichever
                    // event fired last decides the stored row and column.
                    selectedColumnOnDoubleClick = (short)e.ColumnIndex;
                    selectedRowOnDoubleClick = (short)e.RowIndex;

                    projectSettingDialog.dgvNetworkList.Rows[selectedRowOnDoubleClick].Selected = true;
                }
                else
                {
                    selectedColumnOnDoubleClick = (short)e.ColumnIndex;
                    selectedRowOnDoubleClick = (short)projectSettingDialog.dgvNetworkList.SelectedCells[0].RowIndex;
                }

                //Show expansion settings for the selected COM
                UpdateExpansionSettings(selectedRowOnDoubleClick);

                if (e.ColumnIndex > -1 && projectSettingDialog.dgvNetworkList.Columns[e.ColumnIndex].Name == "ExternalDeviceCommunication")
                {
                    // The column index is checked before the name lookup above; this check
                    // guards the row index for the call below.
                    if (e.RowIndex > -1)
                    {
                        showCmbBxColExtDevCom(projectSettingDialog.dgvNetworkList, e.RowIndex, e.ColumnIndex);
                        // Records the combo box as the active editor in the shared control field.
                        control = tempExternalDeviceCommCmbBx;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging instead of rethrowing keeps a failed click from reaching the message
                // loop as an unhandled exception.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Shows the expansion settings label and list only while at most one row is selected,
        /// because they are filled for a single row.
        /// </summary>
        private void dgvNetworkList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Focus goes back to the grid on every selection change, which also takes it from
                // any floating editor that held it.
                projectSettingDialog.dgvNetworkList.Focus();

                if (projectSettingDialog.dgvNetworkList.SelectedRows.Count > 1)
                {
                    projectSettingDialog.lblExpansionSettings.Visible = false;
                    projectSettingDialog.lstViewExpansionSettings.Visible = false;
                }
                else
                {
                    projectSettingDialog.lblExpansionSettings.Visible = true;
                    projectSettingDialog.lstViewExpansionSettings.Visible = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Opens the editor for the double-clicked cell and ignores header clicks (index -1). Both
        /// stored indices are set first because OnGridDoubleClick reads selectedRowOnDoubleClick
        /// when it looks up slave number limits, and exceptions from setting up the editor, such as
        /// a cell value that is not a number, end up in the error log.
        /// </summary>
        private void dgvNetworkList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex > -1 && e.RowIndex > -1)
                {
                    selectedRowOnDoubleClick = (short)e.RowIndex;
                    selectedColumnOnDoubleClick = (short)e.ColumnIndex;
                    OnGridDoubleClick(projectSettingDialog.dgvNetworkList, e.ColumnIndex, e.RowIndex);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Every network list column is a read-only, unsortable text column; edits go through the
        /// floating editors, and rows that can't be re-sorted keep grid row i matching network list
        /// entry i.
        /// </summary>
        private DataGridViewTextBoxColumn CreateNetworkListGridviewCol(string name, string headerText, int width)
        {
            DataGridViewTextBoxColumn filterColumn = new DataGridViewTextBoxColumn()
            {
                Name = name,
                HeaderText = headerText,
                ReadOnly = true,
                Width = width,
                SortMode = DataGridViewColumnSortMode.NotSortable
            };

            return filterColumn;
        }

        /// <summary>
        /// Creates the five shared editors once, none attached to the grid yet; each show method
        /// later attaches, sizes and positions one of them over a cell.
        /// </summary>
        private void SetNetworkListGridViewDoubleClickControls()
        {
            /*Text Box*/
            tempTextBoxColExtDevName = new TextBox();
            tempTextBoxColExtDevName.Visible = false;

            /*ComboBox Ex*/
            tempExternalDeviceCommCmbBx = new ComboBoxEx();
            // Items are added in the order disabled, then COM 1 to 4, so an item's index equals
            // the number used by GetCmbBxExternalDeviceComm(int) and SetCmbBxExternalDeviceComm.
            tempExternalDeviceCommCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_DISABLED_50"));
            tempExternalDeviceCommCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_50") + "1");
            tempExternalDeviceCommCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_50") + "2");
            tempExternalDeviceCommCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_50") + "3");
            // The fourth communication item is offered only when the current OI type reports the
            // control device as not enabled; otherwise the list has four items, indices 0 to 3.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
            {
                tempExternalDeviceCommCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_50") + "4");
            }
            // DropDownList stops free typing, so the selection is always one of the listed items.
            tempExternalDeviceCommCmbBx.DropDownStyle = ComboBoxStyle.DropDownList;


            /*Slave No*/
            tempSlaveNoNumUpDwn = new IntegerInput();
            int max = 0, basic = 0, min = 0;
            // The starting slave number range comes from the multidrop limits in the driver table
            // of the project's current protocol; only the file name part of the table path is
            // passed on.
            string driverTableFilename = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(((ProjectSettingCDC)WNVManager.Default.objProjectSurrogateCDC).Protocol);

            ConfigurationDataBase.Default.GetMultiDropMinMaxValue(Path.GetFileName(driverTableFilename), out max, out min, out basic);
            tempSlaveNoNumUpDwn.MaxValue = max;
            tempSlaveNoNumUpDwn.MinValue = min;
            tempSlaveNoNumUpDwn.ShowUpDown = true;
            // With wheel input off, scrolling the grid with the mouse over the control cannot
            // change its value.
            tempSlaveNoNumUpDwn.InputMouseWheelEnabled = false;

            /*Port No*/
            tempPortNoNumUpDwn = new IntegerInput();
            // 0 to 65535 is the full range of a TCP or UDP port number.
            tempPortNoNumUpDwn.MaxValue = 65535;
            tempPortNoNumUpDwn.MinValue = 0;
            tempPortNoNumUpDwn.ShowUpDown = true;
            tempPortNoNumUpDwn.InputMouseWheelEnabled = false;
            /*IP Address*/
            iPAddressBox = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
            // A plain placeholder control keeps the active-editor field non-null before any editor
            // has been shown.
            control = new Control();
        }

        /// <summary>
        /// Return true if anyone of the editable control is visible.
        /// </summary>
        /// <returns></returns>
        private bool IsAnyEditableControlVisible()
        {
            // The show methods leave at most one editor visible, so the else-if chain stops at
            // that one and the result says whether an edit is in progress.
            bool bRet = false;
            if (tempTextBoxColExtDevName.Visible) { bRet = true; }
            else if (tempExternalDeviceCommCmbBx.Visible) { bRet = true; }
            else if (tempSlaveNoNumUpDwn.Visible) { bRet = true; }
            else if (iPAddressBox.Visible) { bRet = true; }
            else if (tempPortNoNumUpDwn.Visible) { bRet = true; }
            return bRet;
        }

        /// <summary>
        /// To show the Port No Up/Down Selection Based on communication type.
        /// </summary>
        /// <param name="dgvSettings"></param>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        private void showPortNoNumUpDwn(DataGridView dgvSettings, int rowIndex, int colIndex)
        {
            // Same steps as the other show methods: hide the other editors, load the cell value,
            // match the column width, attach to the grid, move to the cell's on-screen position,
            // then bring to front and focus.
            Control tempCntrlPortNoNumUpDwn = tempPortNoNumUpDwn;

            tempTextBoxColExtDevName.Visible = false;
            tempExternalDeviceCommCmbBx.Visible = false;
            tempSlaveNoNumUpDwn.Visible = false;
            iPAddressBox.Visible = false;
            tempPortNoNumUpDwn.Visible = true;

            // An empty cell loads 0; other text is parsed as a decimal integer, and text that is
            // not a number makes Convert.ToInt32 throw a FormatException.
            if (dgvSettings.Rows[rowIndex].Cells[colIndex].Value.ToString() == "")
            {
                tempPortNoNumUpDwn.Value = 0;
            }
            else
            {
                tempPortNoNumUpDwn.Value = System.Convert.ToInt32(dgvSettings.Rows[rowIndex].Cells[colIndex].Value.ToString());
            }

            tempPortNoNumUpDwn.Width = dgvSettings.Columns[colIndex].Width;

            // Adding the control to the grid's own Controls collection makes the location below
            // relative to the grid, the same frame GetCellDisplayRectangle uses.
            dgvSettings.Controls.Add(tempPortNoNumUpDwn);
            // Passing true clips the rectangle to the visible part of the cell, so a partly
            // scrolled cell still yields an on-screen location.
            tempCntrlPortNoNumUpDwn.Location = dgvSettings.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
            tempCntrlPortNoNumUpDwn.Visible = true;
            tempCntrlPortNoNumUpDwn.BringToFront();
            tempCntrlPortNoNumUpDwn.Focus();
        }

        /// <summary>
        /// Works like showPortNoNumUpDwn, but copies the cell text unparsed into the IP address
        /// control and leaves its width unchanged.
        /// </summary>
        private void showIPAddressBox(DataGridView dgvSettings, int rowIndex, int colIndex)
        {
            Control tempCntrlIPAddressBox = iPAddressBox;

            tempTextBoxColExtDevName.Visible = false;
            tempExternalDeviceCommCmbBx.Visible = false;
            tempSlaveNoNumUpDwn.Visible = false;
            iPAddressBox.Visible = true;
            tempPortNoNumUpDwn.Visible = false;

            iPAddressBox.Text = dgvSettings.Rows[rowIndex].Cells[colIndex].Value.ToString();
            
            dgvSettings.Controls.Add(iPAddressBox);
            tempCntrlIPAddressBox.Location = dgvSettings.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
            tempCntrlIPAddressBox.Visible = true;
            tempCntrlIPAddressBox.BringToFront();
            tempCntrlIPAddressBox.Focus();
        }

        /// <summary>
        /// To show the Slave No Up/Down Selection Based on communication type.
        /// </summary>
        /// <param name="dgvSettings"></param>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        private void showSlaveNoNumUpDwn(DataGridView dgvSettings, int rowIndex, int colIndex)
        {
            // Works like showPortNoNumUpDwn; the minimum and maximum in force are the ones
            // OnGridDoubleClick set from the row's driver just before this call.
            Control tempCntrlSlaveNoNumUpDwn = tempSlaveNoNumUpDwn;

            tempTextBoxColExtDevName.Visible = false;
            tempExternalDeviceCommCmbBx.Visible = false;
            tempSlaveNoNumUpDwn.Visible = true;
            iPAddressBox.Visible = false;
            tempPortNoNumUpDwn.Visible = false;

            /*Start Additional editing box for Value need to come from Cell value*/
            if (dgvSettings.Rows[rowIndex].Cells[colIndex].Value.ToString() == "")
            {
                tempSlaveNoNumUpDwn.Value = 0;
            }
            else
            {
                tempSlaveNoNumUpDwn.Value = System.Convert.ToInt32(dgvSettings.Rows[rowIndex].Cells[colIndex].Value.ToString());
            }
            /*End Additional editing box for Value need to come from Cell value*/

            tempSlaveNoNumUpDwn.Width = dgvSettings.Columns[colIndex].Width;

            dgvSettings.Controls.Add(tempSlaveNoNumUpDwn);
            tempCntrlSlaveNoNumUpDwn.Location = dgvSettings.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
            tempCntrlSlaveNoNumUpDwn.Visible = true;
            tempCntrlSlaveNoNumUpDwn.BringToFront();
            tempCntrlSlaveNoNumUpDwn.Focus();
        }

        /// <summary>
        /// Method to GetValuefor Comboext.
        /// </summary>
        /// <param name="selectedIndex"></param>
        /// <returns></returns>
        private eExternalDeviceCommunication GetCmbBxExternalDeviceComm(int selectedIndex)
        {
            // Converts a combo box index to the communication setting: 0 is disabled and 1 to 4
            // are COM1 to COM4; any other index, including -1 for no selection, falls back to
            // DISABLED.
            eExternalDeviceCommunication retValue = eExternalDeviceCommunication.DISABLED;

            switch (selectedIndex)
            {
                case 0:
                    retValue = eExternalDeviceCommunication.DISABLED;
                    break;
                case 1:
                    retValue = eExternalDeviceCommunication.COM1;
                    break;
                case 2:
                    retValue = eExternalDeviceCommunication.COM2;
                    break;
                case 3:
                    retValue = eExternalDeviceCommunication.COM3;
                    break;
                case 4:
                    retValue = eExternalDeviceCommunication.COM4;
                    break;
            }
            return retValue;
        }

        private eExternalDeviceCommunication GetCmbBxExternalDeviceComm(string extDevomm)
        {
            // Turns displayed text back into the setting by comparing it with the same localized
            // strings the combo box items are built from; for example the communication text
            // followed by "3" gives COM3. The comparison is exact and case-sensitive, and
            // unmatched text returns DISABLED.
            eExternalDeviceCommunication retValue = eExternalDeviceCommunication.DISABLED;
            string disabled = XMLResourceManager.Default.GetMLString("WNV_DISABLED_50");
            string com1 = XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_50") + "1";
            string com2 = XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_50") + "2";
            string com3 = XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_50") + "3";
            string com4 = XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_50") + "4";

            if (extDevomm.Equals(disabled))
            {
                retValue = eExternalDeviceCommunication.DISABLED;
            }
            else if (extDevomm.Equals(com1))
            {
                retValue = eExternalDeviceCommunication.COM1;
            }
            else if (extDevomm.Equals(com2))
            {
                retValue = eExternalDeviceCommunication.COM2;
            }
            else if (extDevomm.Equals(com3))
            {
                retValue = eExternalDeviceCommunication.COM3;
            }
            else if (extDevomm.Equals(com4))
            {
                retValue = eExternalDeviceCommunication.COM4;
            }

            return retValue;
        }

        /// <summary>
        /// Get the value for interface tab status based on external device protocol value
        /// </summary>
        /// <param name="extDevomm"></param>
        /// <returns></returns>
        private eExternalDeviceCommunication GetCmbBxExternalDeviceCommForInterfaceTab(eSelectableProtocol extDevomm)
        {
            // Any protocol other than the four external device communication protocols maps to
            // DISABLED.
            eExternalDeviceCommunication retValue = eExternalDeviceCommunication.DISABLED;

            if (extDevomm == eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1)
            {
                retValue = eExternalDeviceCommunication.COM1;
            }
            else if (extDevomm == eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2)
            {
                retValue = eExternalDeviceCommunication.COM2;
            }
            else if (extDevomm == eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3)
            {
                retValue = eExternalDeviceCommunication.COM3;
            }
            else if (extDevomm == eSelectableProtocol.E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4)
            {
                retValue = eExternalDeviceCommunication.COM4;
            }

            return retValue;
        }

        /// <summary>
        /// Goes from the cell text to the setting and then to the item index, so the combo box
        /// opens on the value already in the cell; text that matches nothing selects the disabled
        /// item.
        /// </summary>
        private void SetCmbBxExternalDeviceComm(int rowIndex, int colIndex)
        {
            eExternalDeviceCommunication extDevComm = eExternalDeviceCommunication.DISABLED;

            extDevComm = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells[colIndex].Value.ToString());

            switch (extDevComm)
            {
                case eExternalDeviceCommunication.DISABLED:
                    tempExternalDeviceCommCmbBx.SelectedIndex = 0;
                    break;
                case eExternalDeviceCommunication.COM1:
                    tempExternalDeviceCommCmbBx.SelectedIndex = 1;
                    break;
                case eExternalDeviceCommunication.COM2:
                    tempExternalDeviceCommCmbBx.SelectedIndex = 2;
                    break;

                case eExternalDeviceCommunication.COM3:
                    tempExternalDeviceCommCmbBx.SelectedIndex = 3;
                    break;
                case eExternalDeviceCommunication.COM4:
                    tempExternalDeviceCommCmbBx.SelectedIndex = 4;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Works like showPortNoNumUpDwn; the selection is set from the cell before the control is
        /// placed.
        /// </summary>
        private void showCmbBxColExtDevCom(DataGridView dgvSettings, int rowIndex,int colIndex)
        {
            Control tempCntrlExtDevComm = tempExternalDeviceCommCmbBx;

            tempTextBoxColExtDevName.Visible = false;
            tempExternalDeviceCommCmbBx.Visible = true;
            tempSlaveNoNumUpDwn.Visible = false;
            iPAddressBox.Visible = false;
            tempPortNoNumUpDwn.Visible = false;
            
            SetCmbBxExternalDeviceComm(rowIndex, colIndex);

            tempExternalDeviceCommCmbBx.Width = dgvSettings.Columns[colIndex].Width;

            dgvSettings.Controls.Add(tempExternalDeviceCommCmbBx);
            tempCntrlExtDevComm.Location = dgvSettings.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
            tempCntrlExtDevComm.Visible = true;
            tempCntrlExtDevComm.BringToFront();
            tempCntrlExtDevComm.Focus();
        }

        /// <summary>
        /// Unlike the other show methods, this copies the text after positioning and also hands the
        /// text box to the dialog through its TempTextBoxColExtDevName property.
        /// </summary>
        private void ShowTextBoxOnColExtDevName(DataGridView dgvSettings, int rowIndex, int colIndex)
        {
            TextBox tempCntrlTextBoxName = tempTextBoxColExtDevName;
            tempTextBoxColExtDevName.Visible = true;
            // IME input is turned off for the name, so composition-based input methods are not
            // available while editing it.
            tempTextBoxColExtDevName.ImeMode = ImeMode.Disable;
            tempExternalDeviceCommCmbBx.Visible = false;
            tempSlaveNoNumUpDwn.Visible = false;
            iPAddressBox.Visible = false;
            tempPortNoNumUpDwn.Visible = false;

            tempTextBoxColExtDevName.Width = dgvSettings.Columns[colIndex].Width;

            dgvSettings.Controls.Add(tempTextBoxColExtDevName);

            tempCntrlTextBoxName.Location = dgvSettings.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
            tempCntrlTextBoxName.Text = dgvSettings.Rows[rowIndex].Cells[colIndex].Value.ToString();
            tempCntrlTextBoxName.Visible = true;
            tempCntrlTextBoxName.BringToFront();
            tempCntrlTextBoxName.Focus();
            projectSettingDialog.TempTextBoxColExtDevName = tempTextBoxColExtDevName;
        }

        /// <summary>
        /// Chooses and opens the editor for a double-clicked cell. The row's communication setting
        /// is read from its cell text, and for any setting other than DISABLED the driver assigned
        /// to that COM supplies the communication and interface types the column cases test. With
        /// DISABLED, or a driver without a protocol, both stay 0, which rules out IP address and
        /// port editing.
        /// </summary>
        private void OnGridDoubleClick(DataGridView dgvSettings, int ColumnIndex, int RowIndex)
        {
            int commDriverType = 0;
            byte interfaceType = 0;
            eExternalDeviceCommunication hostIFCom = GetCmbBxExternalDeviceComm(projectSettingDialog.dgvNetworkList.Rows[RowIndex].Cells["ExternalDeviceCommunication"].Value.ToString());
            // SendKeys queues an F2 keystroke for the focused control; the flag limits this to the
            // first double-click while it stays set.
            if (!ForF2PressPass)
            {
                SendKeys.Send("{F2}");
                ForF2PressPass = true;
            }

            if ((hostIFCom != eExternalDeviceCommunication.DISABLED))
            {
                // The driver list is indexed by the setting's numeric value minus one, and this
                // lookup runs only after DISABLED has been excluded.
                if (!String.IsNullOrEmpty(tempCommunicationDriverCDCList[(int)hostIFCom - 1].Protocol))
                {
                    commDriverType = ConfigurationDataBase.Default.OItypeData.QueryDriverCommunicationType(tempCommunicationDriverCDCList[(int)hostIFCom - 1].Protocol);
                    interfaceType = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(tempCommunicationDriverCDCList[(int)hostIFCom - 1].Protocol);
                }
            }
            switch (dgvSettings.Columns[ColumnIndex].Name)
            {
                // The device ID and communication driver columns open no editor, so they can't be
                // edited here.
                case "ExternalDeviceID":
                    break;
                
                case "ExternalDeviceName":
                    // Restrict name edit otion if disabled is selected.
                    if (hostIFCom != eExternalDeviceCommunication.DISABLED)
                    {
                        ShowTextBoxOnColExtDevName(dgvSettings, RowIndex, ColumnIndex);
                        control = tempTextBoxColExtDevName;
                    }
                    break;

                case "ExternalDeviceCommunication":
                    // This opens the same editor the single-click handler opens for this column.
                    showCmbBxColExtDevCom(dgvSettings, RowIndex, ColumnIndex);
                    control = tempExternalDeviceCommCmbBx;
                    break;

                case "CommunicationDriver":
                    break;

                case "SlaveNo":
                    // Because && binds tighter than ||, the first clause passes when none of the
                    // three local interfaces uses CIMONPLC3, or when the row is not on COM1. For
                    // example, a COM1 row opens no editor while COM2's local interface uses
                    // CIMONPLC3, but a COM2 row in the same state can still pass. The remaining
                    // terms require an enabled row whose driver is one-to-N over a serial
                    // interface.
                    if ((objLocalInterfaceCOM2.Protocol != eSelectableProtocol.CIMONPLC3 
                        && objLocalInterfaceCOM1.Protocol != eSelectableProtocol.CIMONPLC3
                        && objLocalInterfaceCOM3.Protocol != eSelectableProtocol.CIMONPLC3
                        || hostIFCom != eExternalDeviceCommunication.COM1)
                        && (hostIFCom != eExternalDeviceCommunication.DISABLED)
                        && (commDriverType == (int)eDriverCommunicationType._1VsN)
                        && (interfaceType == (int)InterfaceType.eSerial))
                    {   /*Serial Communication from Setting multidrop min max based on driver table*/
                        int multidropmax = 0, multidropbasic = 0, multidropmin = 0;
                        string tempDriverInfoFileName = string.Empty;
                        int tempDefaultBaudrate = 0;                    

                        // Limits are refreshed per row from the driver defaults and replace the
                        // range set from the project protocol at creation. When called from the
                        // double-click handler, selectedRowOnDoubleClick equals RowIndex here.
                        GetDefaultValuesOnExternalDeviceComm(out tempDriverInfoFileName, out tempDefaultBaudrate, out multidropmax, out multidropmin, out multidropbasic, selectedRowOnDoubleClick);

                        tempSlaveNoNumUpDwn.MinValue = multidropmin;
                        tempSlaveNoNumUpDwn.MaxValue = multidropmax;
                        showSlaveNoNumUpDwn(dgvSettings, RowIndex, ColumnIndex);
                        control = tempSlaveNoNumUpDwn;
                    }
                    break;

                case "IPAddress":
                    
                    // Uses the same CIMONPLC3 and COM1 gate as the slave number case; the IP
                    // address editor also needs an Ethernet interface and a nonzero communication
                    // type.
                    if ((objLocalInterfaceCOM2.Protocol != eSelectableProtocol.CIMONPLC3 
                        && objLocalInterfaceCOM1.Protocol != eSelectableProtocol.CIMONPLC3
                        && objLocalInterfaceCOM3.Protocol != eSelectableProtocol.CIMONPLC3
                        || hostIFCom != eExternalDeviceCommunication.COM1)
                        && (hostIFCom != eExternalDeviceCommunication.DISABLED)
                        && (interfaceType == (int)InterfaceType.eEthernet)   
                        && (commDriverType != 0))                              
                    {
                        showIPAddressBox(dgvSettings, RowIndex, ColumnIndex);
                        control = iPAddressBox;
                    }
                    break;

                case "PortNo":
                    // Uses the same gate again without the outer parentheses; the inner test then
                    // requires COM1 to COM4, an Ethernet interface and a nonzero communication
                    // type.
                    if (objLocalInterfaceCOM2.Protocol != eSelectableProtocol.CIMONPLC3 
                        && objLocalInterfaceCOM1.Protocol != eSelectableProtocol.CIMONPLC3
                        && objLocalInterfaceCOM3.Protocol != eSelectableProtocol.CIMONPLC3
                        || hostIFCom != eExternalDeviceCommunication.COM1)
                    {
                        if (((hostIFCom == eExternalDeviceCommunication.COM1) 
                            || (hostIFCom == eExternalDeviceCommunication.COM2)  
                            || (hostIFCom == eExternalDeviceCommunication.COM3)  
                            || (hostIFCom == eExternalDeviceCommunication.COM4))  
                            && (interfaceType == (int)InterfaceType.eEthernet)   
                            && (commDriverType != 0))
                        {
                            showPortNoNumUpDwn(dgvSettings, RowIndex, ColumnIndex);
                            control = tempPortNoNumUpDwn;
                        }
                    }
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Add the default rows to the network gridview.
        /// </summary>
        /// <param name="dgvSettings"></param>
        private void AddDefaultRows(DataGridView dgvSettings)
        {
            try
            {
                // Adds one row per network list entry and fills it at once, so grid row i holds
                // entry i; this expects the grid to contain no data rows before the call. Adding
                // rows is turned off afterwards so no blank new-row line follows the entries.
                for (int i = 0; i < projectSettingCDC.objHostIFNetworkCDC.NetworkList.Count; i++)
                {
                    dgvSettings.Rows.Add();
                    SetRowDataToGrid(dgvSettings, i);
                }
                dgvSettings.AllowUserToAddRows = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void SetRowDataToGrid(DataGridView dgvSettings, int rowIndex)
        {
            int commDriverType = 0;
            byte interfaceType = 0;
            // Fills one grid row from network list entry rowIndex. ID, name and communication text
            // are always written; the other cells depend on whether the entry's communication is
            // enabled.
            eExternalDeviceCommunication hostIFCom = projectSettingCDC.objHostIFNetworkCDC.NetworkList[rowIndex].ExternalDeviceCommunication;

            dgvSettings.Rows[rowIndex].Cells["ExternalDeviceID"].Value = projectSettingCDC.objHostIFNetworkCDC.NetworkList[rowIndex].ExternalDeviceID.ToString();
            dgvSettings.Rows[rowIndex].Cells["ExternalDeviceName"].Value = projectSettingCDC.objHostIFNetworkCDC.NetworkList[rowIndex].ExternalDeviceName.ToString();
            dgvSettings.Rows[rowIndex].Cells["ExternalDeviceCommunication"].Value = Helper.GetStringForExternalDeviceCommunication(projectSettingCDC.objHostIFNetworkCDC.NetworkList[rowIndex].ExternalDeviceCommunication);

            if ((projectSettingCDC.objHostIFNetworkCDC.NetworkList[rowIndex].ExternalDeviceCommunication) != eExternalDeviceCommunication.DISABLED)
            {
                // Driver types are queried only when the COM's driver has a protocol; otherwise
                // both stay 0 when passed to SetDgvNetworkListDataRow.
                if (!String.IsNullOrEmpty(tempCommunicationDriverCDCList[(int)projectSettingCDC.objHostIFNetworkCDC.NetworkList[rowIndex].ExternalDeviceCommunication - 1].Protocol))
                {
                    commDriverType = ConfigurationDataBase.Default.OItypeData.QueryDriverCommunicationType(tempCommunicationDriverCDCList[(int)projectSettingCDC.objHostIFNetworkCDC.NetworkList[rowIndex].ExternalDeviceCommunication - 1].Protocol);
                    interfaceType = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(tempCommunicationDriverCDCList[(int)projectSettingCDC.objHostIFNetworkCDC.NetworkList[rowIndex].ExternalDeviceCommunication - 1].Protocol);
                }
                SetDgvNetworkListDataRow(false, rowIndex, hostIFCom, commDriverType, interfaceType);
                dgvSettings.Rows[rowIndex].Cells["CommunicationDriver"].Value = tempCommunicationDriverCDCList[(int)projectSettingCDC.objHostIFNetworkCDC.NetworkList[rowIndex].ExternalDeviceCommunication - 1].Protocol;
                // A COM whose driver has no protocol gets an empty driver cell drawn in gray, so
                // it stands out from rows with a driver assigned.
                if (string.IsNullOrEmpty(tempCommunicationDriverCDCList[(int)projectSettingCDC.objHostIFNetworkCDC.NetworkList[rowIndex].ExternalDeviceCommunication - 1].Protocol))
                {
                    projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["CommunicationDriver"].Style.BackColor = Color.LightGray;
                    projectSettingDialog.dgvNetworkList.Rows[rowIndex].Cells["CommunicationDriver"].Style.ForeColor = Color.DarkGray;
                }
            }
            else
            {
                // Disabled entries skip the driver lookup and go to SetRowToZeroValues instead.
                SetRowToZeroValues(rowIndex);
            }
        }

        /// <summary>
        /// Set the column value for the network gridview.
        /// </summary>
        /// <param name="dgvSettings"></param>
        private void CreateNetworkListGridview(DataGridView dgvSettings)
        {
            // remove cell borders to make datagridview look the same as listview
            dgvSettings.CellBorderStyle = DataGridViewCellBorderStyle.None;

            // Columns are added only on the first call, so a later call keeps the existing columns
            // and only recomputes the width. Their names are the keys that the click handlers,
            // OnGridDoubleClick and SetRowDataToGrid look up.
            if (dgvSettings.ColumnCount == 0)
            {
                /*Start Creation of Columns in the network list*/
                dgvSettings.Columns.Add(CreateNetworkListGridviewCol("ExternalDeviceID",
                    XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_ID_50"), 90));

                dgvSettings.Columns.Add(CreateNetworkListGridviewCol("ExternalDeviceName",
                    XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_NAME_50"), 110));

                dgvSettings.Columns.Add(CreateNetworkListGridviewCol("ExternalDeviceCommunication",
                    XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_50"), 170));

                dgvSettings.Columns.Add(CreateNetworkListGridviewCol("CommunicationDriver",
                    XMLResourceManager.Default.GetMLString("WNV_COMMUNICATION_DRIVER_2_50"), 110));

                dgvSettings.Columns.Add(CreateNetworkListGridviewCol("SlaveNo",
                    XMLResourceManager.Default.GetMLString("WNV_SLAVE_NO_50"), 80));

                dgvSettings.Columns.Add(CreateNetworkListGridviewCol("IPAddress",
                    XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_50"), 130));

                dgvSettings.Columns.Add(CreateNetworkListGridviewCol("PortNo",
                    XMLResourceManager.Default.GetMLString("WNV_PORT_NO_2_50"), 80));
                /*End Creation of Columns in the network list*/
            }

            // The grid is sized to fit its columns exactly: 90 + 110 + 170 + 110 + 80 + 130 + 80 =
            // 770 pixels at the initial widths, and the 20 below brings it to 790.
            dgvSettings.Width = 0;

            for (int i = 0; i < dgvSettings.Columns.Count; i++)
            {
                dgvSettings.Width += dgvSettings.Columns[i].Width;
            }

            // 20 is an additioal sizefor the area till the scroll bar incase if scroll bar appear
            dgvSettings.Width += 20;
            // With deleting off, the row count stays equal to the network list count that
            // AddDefaultRows produced.
            dgvSettings.AllowUserToDeleteRows = false;
        }
     
        /// <summary>
        /// Shows the expansion settings list's editor for one parameter, chosen by control type.
        /// Each if is independent, but only the one matching strControl's name runs. Minimum and
        /// maximum are read from the parameter information only for spin controls, and iParaType
        /// indexes that information for spin, combo and text box controls.
        /// </summary>
        public void SetNetworkParameter(eControlType strControl,ePortNoGradual radixType, int iParaType, string strVal,int _selectctedCloumn)
        {
            bool bIsHex = false, bIsOct = false;
            int min = 0, max = 0;

            // The radix is matched by enum member name: E_GRADUAL_HEXADECIMAL sets the hex flag,
            // E_GRADUAL_OCTAL sets the octal flag, and any other radix leaves both false.
            if (radixType.ToString() == "E_GRADUAL_HEXADECIMAL")
            { bIsHex = true; }
            if (radixType.ToString() == "E_GRADUAL_OCTAL")
            { bIsOct = true; }
            if (strControl == eControlType.E_SPINCONTROL)
            {
                min = projectSettingCDC.NetworkParameterInfoomation[iParaType].Min;
                max = projectSettingCDC.NetworkParameterInfoomation[iParaType].Max;
            }
            if (strControl.ToString() == "E_CHECKBOX")
            {
                // strVal is passed on only for check boxes and text boxes; spin and combo controls
                // don't receive it.
                projectSettingDialog.lstViewExpansionSettings.DisplayCheckBox(strVal);
            }
            if (strControl.ToString() == "E_SPINCONTROL")
            {
                projectSettingDialog.lstViewExpansionSettings.DisplayNumericUpDown(bIsHex, bIsOct, min, max, radixType);
            }
            if (strControl.ToString() == "E_COMBOBOX")
            {
                projectSettingDialog.lstViewExpansionSettings.DisplayComboBox(projectSettingCDC.NetworkParameterInfoomation[iParaType].ComboItems);
            }
            if (strControl.ToString() == "E_TEXTBOX")
            {
                // Text boxes take their length limits and input format from the same parameter
                // entry.
                int minlength = projectSettingCDC.NetworkParameterInfoomation[iParaType].MinLength;
                int maxlength = projectSettingCDC.NetworkParameterInfoomation[iParaType].MaxLength;
                TextBoxInputType txtformat = projectSettingCDC.NetworkParameterInfoomation[iParaType].TextFormat;
                projectSettingDialog.lstViewExpansionSettings.DisplayTextBox(strVal, minlength, maxlength, txtformat);
            }
        }
    }
}
