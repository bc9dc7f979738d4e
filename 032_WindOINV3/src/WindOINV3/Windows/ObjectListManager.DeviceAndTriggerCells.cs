/*
 * Edits the Device, trigger-condition and Text ID cells of the object list grid. It lays one
 * shared editor control, either a text box or an integer input, over the clicked cell and then
 * writes its contents back to the shape component behind that row. The show methods size and place
 * the editor from the cell's display rectangle and give it focus. The editor's Leave event and the
 * Return key both commit, while Escape discards the entry and hides the editor. Commit methods
 * find the component through the grid's current cell, so that cell must still be the edited one
 * when they run, and the trigger type byte of the component's trigger condition setting decides
 * both which editor opens and which commit path runs.
 */
namespace WindOINV3.Windows
{
    using System.Linq;
    using System.Windows.Forms;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.ResourceManagement;
    using System;
    using WindOINV4.TagManager;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Common.CDC.DataDisplayCDC;
    using WindOINV3.Data.DataObjects.Screen;
    using WindOINV3.Data.DataObjects.ShapeComponents;

    public partial class ObjectListManager
    {
        /// <summary>
        /// Return commits the numeric device box through UpdateNumericForDevice and Escape resets
        /// it to its minimum and hides it. Either way focus goes back to the grid.
        /// </summary>
        private void NudDevice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Moving focus to the grid below makes the box raise Leave. With NudDevice_Leave
                // detached, that Leave does not commit a second time after Return, or commit the
                // discarded value after Escape.
                mainForm.wnvObjectList1.nudDevice.Leave -= NudDevice_Leave;
                if (e.KeyCode == Keys.Return)
                {
                    this.UpdateNumericForDevice();
                    mainForm.wnvObjectList1.dataGridViewX.Focus();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    mainForm.wnvObjectList1.nudDevice.Value = mainForm.wnvObjectList1.nudDevice.MinValue;
                    mainForm.wnvObjectList1.nudDevice.Visible = false;
                    mainForm.wnvObjectList1.dataGridViewX.Focus();
                }

                // The handler is attached again on every key, including keys that are neither
                // Return nor Escape, so clicking away still commits.
                mainForm.wnvObjectList1.nudDevice.Leave += NudDevice_Leave;
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a failed commit leaves the editor in whatever state
                // it had reached when the exception was thrown.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// This method gets called when "Device" text box needs to be shown.
        /// </summary>
        /// <param name="rowIndex">Row index.</param>
        /// <param name="columnIndex">Colun index.</param>
        private void ShowDeviceTextBox(int rowIndex, int columnIndex)
        {
            // The box is placed with the cell's clipped display rectangle, so a cell partly
            // scrolled out of view gets a box of the same clipped size.
            Control txtDeviceCtrl = mainForm.wnvObjectList1.txtDevice;
            txtDeviceCtrl.Location = mainForm.wnvObjectList1.dataGridViewX.GetCellDisplayRectangle(columnIndex, rowIndex, true).Location;
            txtDeviceCtrl.Size = mainForm.wnvObjectList1.dataGridViewX.GetCellDisplayRectangle(columnIndex, rowIndex, true).Size;
            // The text comes from the grid's current cell and not from rowIndex and columnIndex,
            // so the caller must have made that cell current, and it must hold a non-null value.
            txtDeviceCtrl.Text = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value.ToString();

            txtDeviceCtrl.Visible = true;
            // BringToFront keeps the box above the grid, and Focus makes the next Leave on the box
            // commit through TxtDevice_Leave.
            txtDeviceCtrl.BringToFront();
            txtDeviceCtrl.Focus();
        }

        /// <summary>
        /// Clicking anywhere outside the device text box commits its text as the new device, so an
        /// empty box clears the device.
        /// </summary>
        private void TxtDevice_Leave(object sender, EventArgs e)
        {
            try
            {
                this.UpdateDevice(mainForm.wnvObjectList1.txtDevice.Text);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Same detach, act and reattach pattern as the numeric device box, so refocusing the grid
        /// after Return or Escape does not run TxtDevice_Leave as well.
        /// </summary>
        private void TxtDevice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                mainForm.wnvObjectList1.txtDevice.Leave -= TxtDevice_Leave;
                if (e.KeyCode == Keys.Return)
                {
                    this.UpdateDevice(mainForm.wnvObjectList1.txtDevice.Text);
                    mainForm.wnvObjectList1.dataGridViewX.Focus();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape clears the text before hiding, so the next ShowDeviceTextBox starts
                    // from the cell value rather than the discarded entry.
                    mainForm.wnvObjectList1.txtDevice.Text = string.Empty;
                    mainForm.wnvObjectList1.txtDevice.Visible = false;
                    mainForm.wnvObjectList1.dataGridViewX.Focus();
                }

                mainForm.wnvObjectList1.txtDevice.Leave += TxtDevice_Leave;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Empty input clears the device. Other input must pass validation for the row's data type:
        /// valid input is converted to an address, stored in the component and shown in the cell,
        /// and invalid input shows an error message and changes neither. When isDrag is true the
        /// text box is never hidden or cleared, because the value did not come from it.
        /// </summary>
        private void UpdateDevice(string deviceName,bool isDrag = false)
        {
            string deviceNameToDisplay = string.Empty;

            int currentRow = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.RowIndex;
            // The component is found from the current cell's row. The cast to ShapeComponent below
            // assumes every row reached here is a shape component.
            IComponent component = this.GetComponentByIndex(mainForm.wnvObjectList1.dataGridViewX.CurrentCell.RowIndex, false);
            // The data type from the component's CDC and component type is what
            // ValidateDeviceAddressInTCE checks the entered name against.
            string dataType = this.GetTCEDeviceType((component as ShapeComponent).partDataCDC, component.ComponentType);
            
            // Null and empty are treated the same and remove the device, with no validation and no
            // message.
            if (string.IsNullOrEmpty(deviceName))
            {
                // The component is updated before the cell, so the grid shows what the component
                // now holds.
                this.UpdateComponentForDevice((component as ShapeComponent).partDataCDC, component.ComponentType, string.Empty);
                this.SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_DEVICE.ToString(), currentRow, string.Empty);
                if (!isDrag)
                {
                    mainForm.wnvObjectList1.txtDevice.Visible = false;
                }
                // The monitor device list is refreshed after clearing so it no longer lists the
                // removed device.
                this.RefreshDeviceListForMonitor(true);

                ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsModified = true;
                ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsScreenInternallySaved = false;
                // Observers are notified only when the screen has a raccdc and it has
                // ShowDeviceName set, since the device name is drawn on the screen only then.
                if (WNVManager.Default.ActiveScreen.raccdc != null && WNVManager.Default.ActiveScreen.raccdc.ShowDeviceName)
                {
                    WNVScreenEntityManager.Default.NotifyObservers(true);
                }
            }
            else
            {
                // Validation also produces deviceNameToDisplay, a normalised form of the input,
                // and that form is used from here on instead of the raw text.
                if (NV3HelperFunctions.ValidateDeviceAddressInTCE(deviceName, dataType, out deviceNameToDisplay))
                {
                    string deviceNameForPropertySheet = deviceNameToDisplay;

                    // The stored and displayed value is the address taken from the normalised
                    // name, so what the grid shows can differ from what was typed.
                    string deviceAddress = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceNameForPropertySheet);

                    // A symbol for the display name is added when needed before the component
                    // refers to the address.
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(deviceNameForPropertySheet);

                    this.UpdateComponentForDevice((component as ShapeComponent).partDataCDC, component.ComponentType, deviceAddress);

                    if (!isDrag)
                    {
                    mainForm.wnvObjectList1.txtDevice.Visible = false;
                    }
                    this.SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_DEVICE.ToString(), currentRow, deviceAddress);

                    ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsModified = true;
                    ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsScreenInternallySaved = false;
                    if (WNVManager.Default.ActiveScreen.raccdc != null && WNVManager.Default.ActiveScreen.raccdc.ShowDeviceName)
                    {
                        WNVScreenEntityManager.Default.NotifyObservers(true);
                    }
                    this.RefreshDeviceListForMonitor(true);
                }
                else
                {
                    // On invalid input nothing is written to the component, the cell or the
                    // modified flags, and the typed text is cleared unless the call came from a
                    // drag.
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DEVICE_IS_INVALID_50"), XMLResourceManager.Default.GetMLString("WNV_OBJECT_LIST_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (!isDrag)
                    {
                    mainForm.wnvObjectList1.txtDevice.Visible = false;
                        mainForm.wnvObjectList1.txtDevice.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// True when the numeric trigger box was opened from the visible-trigger column.
        /// </summary>
        private bool isNudTriggerForVisible;

        #region Trigger Condition

        /// <summary>
        /// Rows before shapeCount get no trigger editor. For other rows the component's trigger
        /// condition setting is looked up by its ID, and the visible or input trigger type is
        /// chosen by isVisible and turned into a byte that selects the editor.
        /// </summary>
        private void SetTriggerConditionToCell(IComponent comp, int rowIndex, int columnIndex, bool isVisible)
        {
            if (rowIndex < this.shapeCount)
            {
                return;
            }

            PartDataCDC cdc = (comp as ShapeComponent).partDataCDC;
            // The setting is looked up by DeviceORTriggerCondtnID on the component's
            // TriggerConditionCDC, so the component must have one.
            TriggerConditionSettingCDC triggerConditionSettingCDC = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(cdc.TriggerConditionCDC.DeviceORTriggerCondtnID);

            int triggerTypeByte = isVisible ? WindOINV3.CDC.Helper.GetTriggerTypeByte(triggerConditionSettingCDC.VisibleTriggerType) : WindOINV3.CDC.Helper.GetTriggerTypeByte(triggerConditionSettingCDC.InputTriggerType);
            this.ShowTriggerCondition(triggerTypeByte, rowIndex, columnIndex, isVisible);
        }

        /// <summary>
        /// Types 0, 1, 2, 4, 5 and 6 open a text box, type 9 opens the numeric box, and types 3, 7,
        /// 8 and any unlisted value open nothing, which leaves the cell read-only.
        /// </summary>
        private void ShowTriggerCondition(int triggerType, int rowIndex, int colIndex, bool isVisible)
        {
            switch (triggerType)
            {
                case 0:                 //Level ON(COM Address)
                case 1:                 //Level ON(Device)
                case 2:                 // Time
                case 4:                 //Edge OFF(COM Address)
                case 5:                 //Edge OFF(Device)
                case 6:                 //T/C
                    // The visible column and the input column have separate text boxes, each with
                    // its own Leave and KeyDown handlers that pass the matching isVisible value.
                    Control trigerConditionTxt = isVisible ? (Control)mainForm.wnvObjectList1.txtTriggerVisible : (Control)mainForm.wnvObjectList1.txtTrigger;
                    trigerConditionTxt.Location = mainForm.wnvObjectList1.dataGridViewX.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
                    trigerConditionTxt.Size = mainForm.wnvObjectList1.dataGridViewX.GetCellDisplayRectangle(colIndex, rowIndex, true).Size;
                    // Unlike the device box, a null cell is allowed here and gives an empty text
                    // box.
                    trigerConditionTxt.Text = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value == null ? string.Empty : mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value.ToString();

                    trigerConditionTxt.Visible = true;
                    trigerConditionTxt.BringToFront();
                    trigerConditionTxt.Focus();
                    break;
                case 3:                ////Level ON W/PD(COM Address)
                case 7:                //Level ON W/PD(Device)
                case 8:                //Edge OFF W/PD(COM Address)
                    break;
                case 9:                //Edge OFF W/PD(Device)
                    DevComponents.Editors.IntegerInput nudTrigger = mainForm.wnvObjectList1.nudTrigger;
                    nudTrigger.Location = mainForm.wnvObjectList1.dataGridViewX.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
                    nudTrigger.Size = mainForm.wnvObjectList1.dataGridViewX.GetCellDisplayRectangle(colIndex, rowIndex, true).Size;
                    nudTrigger.Text = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value == null ? string.Empty : mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value.ToString();
                    // The numeric box is shared, so its range is set each time it opens. It
                    // accepts 0 to 3600000, and an entry outside that range is limited by the
                    // control rather than checked here.
                    nudTrigger.MinValue = 0;
                    nudTrigger.MaxValue = 3600000;
                    // Records which trigger column opened the numeric box, because
                    // UpdateFixedPeriodForNumericUpDown has no parameter to tell it.
                    this.isNudTriggerForVisible = isVisible;

                    nudTrigger.Visible = true;
                    nudTrigger.BringToFront();
                    nudTrigger.Focus();

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Leaving the input-trigger box commits its text with isVisible false.
        /// </summary>
        private void TxtTrigger_Leave(object sender, EventArgs e)
        {
            try
            {
                this.UpdateTriggerConditionForTextBox(false, null);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void TxtTrigger_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Detached so that refocusing the grid after Return or Escape does not also commit
                // through TxtTrigger_Leave.
                mainForm.wnvObjectList1.txtTrigger.Leave -= TxtTrigger_Leave;
                if (e.KeyCode == Keys.Return)
                {
                    this.UpdateTriggerConditionForTextBox(false, null);
                    mainForm.wnvObjectList1.dataGridViewX.Focus();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    mainForm.wnvObjectList1.txtTrigger.Text = string.Empty;
                    mainForm.wnvObjectList1.txtTrigger.Visible = false;
                    mainForm.wnvObjectList1.dataGridViewX.Focus();
                }

                mainForm.wnvObjectList1.txtTrigger.Leave += TxtTrigger_Leave;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Leaving the visible-trigger box commits its text with isVisible true.
        /// </summary>
        private void TxtTriggerVisible_Leave(object sender, EventArgs e)
        {
            try
            {
                this.UpdateTriggerConditionForTextBox(true, null);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void TxtTriggerVisible_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Same detach and reattach reason as for the input-trigger box, here for the
                // visible-trigger box's Leave handler.
                mainForm.wnvObjectList1.txtTriggerVisible.Leave -= TxtTriggerVisible_Leave;
                if (e.KeyCode == Keys.Return)
                {
                    this.UpdateTriggerConditionForTextBox(true, null);
                    mainForm.wnvObjectList1.dataGridViewX.Focus();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    mainForm.wnvObjectList1.txtTriggerVisible.Text = string.Empty;
                    mainForm.wnvObjectList1.txtTriggerVisible.Visible = false;
                    mainForm.wnvObjectList1.dataGridViewX.Focus();
                }

                mainForm.wnvObjectList1.txtTriggerVisible.Leave += TxtTriggerVisible_Leave;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// When user leave the focus from txt text box, system will update the trigger condition
        /// </summary>
        /// <param name="isVisible"></param>
        /// <param name="triggerCondition">this should pass ‘’null’’ except for drag drop</param>
        private void UpdateTriggerConditionForTextBox(bool isVisible,string triggerCondition,bool isDrag=false)
        {
            //when user is doing drag drop,triggerCondition would not be null or '' ,that means drag drop register 'UpdateTriggerConditionForTextBox'
            //method,we should use triggerCondition to set triggerCondition
            //If user is not doing drag drop,use txt textbox value to set triggerCondition
            string triggerCon = string.Empty;
            // The source is chosen by isDrag alone, not by whether triggerCondition is null, so a
            // triggerCondition passed without isDrag is ignored and the box text is used instead.
            if (isDrag)
            {
                triggerCon = triggerCondition;
            }
            else
            {
                triggerCon = isVisible ? mainForm.wnvObjectList1.txtTriggerVisible.Text : mainForm.wnvObjectList1.txtTrigger.Text;
            }
            

            // Row and column come from the current cell, so a drag caller must make the target
            // cell current before calling.
            int rowIndex = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.RowIndex;
            int colIndex = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.ColumnIndex;
            IComponent component = this.GetComponentByIndex(rowIndex, false);
            PartDataCDC cdc = (component as ShapeComponent).partDataCDC;
            TriggerConditionSettingCDC triggerConditionSettingCDC = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(cdc.TriggerConditionCDC.DeviceORTriggerCondtnID);
            // The trigger type is read again from the component instead of being carried over from
            // ShowTriggerCondition, so a setting changed in the meantime selects the new path.
            int triggerTypeByte = isVisible ? WindOINV3.CDC.Helper.GetTriggerTypeByte(triggerConditionSettingCDC.VisibleTriggerType) : WindOINV3.CDC.Helper.GetTriggerTypeByte(triggerConditionSettingCDC.InputTriggerType);
            switch (triggerTypeByte)
            {
                case 0:                   //Level ON(COM Address)
                case 1:                   //Level ON(Device)
                case 4:                  //Edge OFF(COM Address)
                case 5:                   //Edge OFF(Device)
                    // Level and edge types with a COM address or a device take the text as a
                    // device for the trigger condition.
                    this.UpdateDeviceForTriggerCondition(component, rowIndex, colIndex, isVisible, triggerCon);
                    break;
                case 2:                  // Time
                case 6:                 //T/C
                    // Time and T/C types do not receive triggerCon. They are updated through
                    // UpdateConditionForTriggerCondition using only the component, row, column and
                    // isVisible.
                    this.UpdateConditionForTriggerCondition(component, rowIndex, colIndex, isVisible);
                    break;
                // The W/PD types, including type 9 from the numeric box, write nothing here. Type
                // 9 is committed through UpdateFixedPeriodForNumericUpDown instead.
                case 3:                 ////Level ON W/PD(COM Address)
                case 7:                //Level ON W/PD(Device)
                case 8:                //Edge OFF W/PD(COM Address)
                case 9:                 //Edge OFF W/PD(Device)
                    break;
                default:
                    break;
            }

            // A drag does not use the text boxes, so they are hidden only for typed input.
            if (!isDrag)
            {
                if (isVisible)
                {
                    mainForm.wnvObjectList1.txtTriggerVisible.Visible = false;
                }
                else
                {
                    mainForm.wnvObjectList1.txtTrigger.Visible = false;
                }
            }

            ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsModified = true;
            ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsScreenInternallySaved = false;
            // The screen is marked modified even when the switch above wrote nothing, and it is
            // redrawn only when raccdc exists and shows trigger conditions.
            if (WNVManager.Default.ActiveScreen.raccdc != null && WNVManager.Default.ActiveScreen.raccdc.ShowTriggerCondition)
            {
                WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true, false);
            }
        }

        /// <summary>
        /// Leaving the numeric trigger box commits its value to the column recorded in
        /// isNudTriggerForVisible.
        /// </summary>
        private void NudTrigger_Leave(object sender, EventArgs e)
        {
            try
            {
                this.UpdateFixedPeriodForNumericUpDown();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Same detach and reattach pattern as the text boxes, so Return commits only once and
        /// Escape commits nothing.
        /// </summary>
        private void NudTrigger_KeyDown(object sender, KeyEventArgs e)
        {
            try 
            {
                mainForm.wnvObjectList1.nudTrigger.Leave -= this.NudTrigger_Leave;
                if (e.KeyCode == Keys.Return)
                {
                    this.UpdateFixedPeriodForNumericUpDown();
                    mainForm.wnvObjectList1.dataGridViewX.Focus();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape resets the value to MinValue, which ShowTriggerCondition sets to 0.
                    mainForm.wnvObjectList1.nudTrigger.Value = mainForm.wnvObjectList1.nudTrigger.MinValue;
                    mainForm.wnvObjectList1.nudTrigger.Visible = false;
                    mainForm.wnvObjectList1.dataGridViewX.Focus();
                }

                mainForm.wnvObjectList1.nudTrigger.Leave += this.NudTrigger_Leave;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Commits the numeric box's value as text through the device-trigger path. The path is
        /// taken for the trigger column the box was opened from.
        /// </summary>
        private void UpdateFixedPeriodForNumericUpDown()
        {
            // The integer is passed on as text, for example 1500 becomes "1500", because
            // UpdateDeviceForTriggerCondition takes a string.
            string triggerCon = mainForm.wnvObjectList1.nudTrigger.Value.ToString();

            int rowIndex = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.RowIndex;
            int colIndex = mainForm.wnvObjectList1.dataGridViewX.CurrentCell.ColumnIndex;
            IComponent component = this.GetComponentByIndex(rowIndex, false);
            // Unlike UpdateTriggerConditionForTextBox, this path runs
            // UpdateDeviceForTriggerCondition without checking the trigger type byte again.
            this.UpdateDeviceForTriggerCondition(component, rowIndex, colIndex, this.isNudTriggerForVisible, triggerCon);
            mainForm.wnvObjectList1.nudTrigger.Visible = false;
            if (WNVManager.Default.ActiveScreen.raccdc != null && WNVManager.Default.ActiveScreen.raccdc.ShowTriggerCondition)
            {
                WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true, false);
            }
        }
        #endregion

        #region TextID
        /// <summary>
        /// This method gets called when "Text Id" need to be displayed.
        /// </summary>
        /// <param name="rowIndex">Row index.</param>
        /// <param name="colIndex">Column index.</param>
        private void SetTextIdToCell(int rowIndex, int colIndex)
        {
            bool isUseTextBrowserForMessageSwitchingDisplay = false;
            // An empty or null Text ID cell opens no editor, except for a message switching
            // display row whose component uses the text browser.
            if (mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[colIndex].Value == null || string.IsNullOrEmpty(mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[colIndex].Value.ToString()))
            {
                // The row type is read from the invisible type column and compared with the
                // literal name, so a row whose type cell holds anything else returns here.
                if ("MESSAGESWITCHINGDISPLAY".Equals(mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[ObjectListDisplayItem.ITEM_TYPE_INVISIBLE.ToString()].Value))
                {
                    // The cast assumes a row typed as a message switching display always has a
                    // MessageSwitchingDisplayCDC.
                    if (((MessageSwitchingDisplayCDC)(this.GetComponentByIndex(rowIndex, false) as ShapeComponent).partDataCDC).UseTextBrowser != eCheckState.E_CHECKED)
                    {
                        return;
                    }
                    else
                    {
                        isUseTextBrowserForMessageSwitchingDisplay = true;
                    }
                }
                else
                {
                    return;
                }
            }
            
            DevComponents.Editors.IntegerInput nudTextIdCtrl = mainForm.wnvObjectList1.nudTextId;
            // The numeric box is shared, so its range of 1 to 32000 is set on every open.
            nudTextIdCtrl.MinValue = 1;
            nudTextIdCtrl.MaxValue = 32000;
            nudTextIdCtrl.Location = mainForm.wnvObjectList1.dataGridViewX.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
            nudTextIdCtrl.Size = mainForm.wnvObjectList1.dataGridViewX.GetCellDisplayRectangle(colIndex, rowIndex, true).Size;
            // For the text-browser case the box starts at the minimum, "1", instead of the empty
            // cell value. Otherwise the current cell's value is shown, which is non-null here
            // because an empty cell has already returned.
            nudTextIdCtrl.Text = isUseTextBrowserForMessageSwitchingDisplay ? nudTextIdCtrl.MinValue.ToString() : mainForm.wnvObjectList1.dataGridViewX.CurrentCell.Value.ToString();

            nudTextIdCtrl.Visible = true;
            nudTextIdCtrl.BringToFront();
            nudTextIdCtrl.Focus();
        }

        /// <summary>
        /// Leaving the Text ID box commits its value through UpdateTextId.
        /// </summary>
        private void NudTextId_Leave(object sender, EventArgs e)
        {
            try
            {
                this.UpdateTextId();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Detached so that refocusing the grid after Return or Escape does not also run
        /// NudTextId_Leave.
        /// </summary>
        private void NudTextId_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                mainForm.wnvObjectList1.nudTextId.Leave -= this.NudTextId_Leave;
                if (e.KeyCode == Keys.Return)
                {
                    this.UpdateTextId();
                    mainForm.wnvObjectList1.dataGridViewX.Focus();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape resets the value to MinValue, 1, before hiding, so no leftover value
                    // is carried into the next open.
                    mainForm.wnvObjectList1.nudTextId.Value = mainForm.wnvObjectList1.nudTextId.MinValue;
                    mainForm.wnvObjectList1.nudTextId.Visible = false;
                    mainForm.wnvObjectList1.dataGridViewX.Focus();
                }

                mainForm.wnvObjectList1.nudTextId.Leave += this.NudTextId_Leave;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion
    }
}
