/*
 * Drives a modal dialog for editing a list of preventive maintenance entries, working on a clone
 * of the PreventiveMaintenanceCDC that the constructor receives. Init creates the dialog through
 * DialogFactory, wires the handlers, loads the row count, display option, columns and rows, then
 * blocks in ShowDialog until the dialog closes. While the dialog is open, the handlers change the
 * clone's PreventiveMaintananceArray and the list view together, so row N of the list view always
 * describes array element N; the field value remembers the last row count applied. Row editing
 * goes through IndividualPMSDlgHandler on a copy, through device-selection dialogs from
 * NV3HelperFunctions, or through an in-place numeric editor. The OK button runs three validations
 * in a fixed order, drops blank rows and then hands the clone to WNVManager.Default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Preventive maintenance settings dialog event handlers wil be written here
    /// </summary>
    public class PreventiveMaintenanceSettingsDlgHandler
    {
        /// <summary>
        /// Preventive maintenance cdc instance
        /// </summary>
        private PreventiveMaintenanceCDC pPreventiveMaintananceCDC;
        /// <summary>
        /// The preventive maintenance settings dialog
        /// </summary>
        private PreventiveMaintenanceSettingsDialog PreventiveMaintenanceSettingsDialog;
        /// <summary>
        /// The preventive MNS value
        /// </summary>
        private UInt32 PrevValue;
        /// <summary>
        /// The value
        /// </summary>
        private Int32 value;

        /// <summary>
        /// Preventive maintenance show dialog handler
        /// </summary>
        /// <param name="aPreventiveMaintenanceCDC">A preventive maintenance CDC.</param>
        public PreventiveMaintenanceSettingsDlgHandler(PreventiveMaintenanceCDC aPreventiveMaintenanceCDC)
        {
            // The dialog works on a clone, so nothing the user changes reaches the caller's object
            // or WNVManager until btnOK_Click assigns the clone there. Init reads
            // pPreventiveMaintananceCDC straight away, so the clone must exist before Init runs.
            // Because Init also calls ShowDialog, this constructor does not return until the
            // dialog has been closed.
            if (aPreventiveMaintenanceCDC != null)
            {
                // The result of Clone is cast back to PreventiveMaintenanceCDC, and from here on
                // this handler edits only that clone.
                pPreventiveMaintananceCDC = (PreventiveMaintenanceCDC)aPreventiveMaintenanceCDC.Clone();
            }
            // Init builds, fills and shows the dialog. Every handler wired inside it runs while
            // this call is still on the stack.
            Init();
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        private void SubscribeEvents()
        {
            // SubscribeEvents is called from Init before the row count, the display option and the
            // grid are given their first values. Any change events that those first assignments
            // raise therefore already reach the handlers below, including the row-count and
            // display-option handlers that rebuild the grid.
            PreventiveMaintenanceSettingsDialog.btnEdit.Click += btnEdit_Click;
            PreventiveMaintenanceSettingsDialog.btnRemove.Click += btnRemove_Click;
            PreventiveMaintenanceSettingsDialog.btnUp.Click += btnUp_Click;
            PreventiveMaintenanceSettingsDialog.btnDown.Click += btnDown_Click;
            // A change of display option rebuilds every column and row, because each mode has a
            // different column layout.
            PreventiveMaintenanceSettingsDialog.cmbDisplayOption.SelectedValueChanged += cmbDisplayOption_SelectedValueChanged;
            // The double-click handler decides, from the cell that was hit, whether to open the
            // full entry dialog, the in-place numeric editor or a device browser.
            PreventiveMaintenanceSettingsDialog.listViewSettings.DoubleClick += listViewSettings_DoubleClick;
            PreventiveMaintenanceSettingsDialog.btnOK.Click += btnOK_Click;
            // The in-place numeric editor belongs to the list view. Its Leave event is the point
            // where an edited threshold value is copied from the cell back into the array entry.
            PreventiveMaintenanceSettingsDialog.listViewSettings.NumericUpDown.Leave += NumericUpDown_Leave;
            // KeyUp is used rather than KeyDown so that the list view has already moved its
            // selection before the button states are recomputed.
            PreventiveMaintenanceSettingsDialog.listViewSettings.KeyUp += new KeyEventHandler(listViewSettings_KeyUp);
            // Entering the row-count spinner or the display combo clears the list selection, so
            // the row buttons turn off while the user edits those controls.
            PreventiveMaintenanceSettingsDialog.iNumberOfItems.Enter += iNumberOfItems_Enter;
            PreventiveMaintenanceSettingsDialog.cmbDisplayOption.Enter += cmbDisplayOption_Enter;
            PreventiveMaintenanceSettingsDialog.listViewSettings.SelectedIndexChanged += listViewSettings_SelectedIndexChanged;
            // ValueChanged grows or shrinks the entry list to match the spinner. LostFocus then
            // puts 0 into a spinner that was left blank.
            PreventiveMaintenanceSettingsDialog.iNumberOfItems.ValueChanged += iNumberOfItems_ValueChanged;
            PreventiveMaintenanceSettingsDialog.iNumberOfItems.LostFocus += iNumberOfItems_LostFocus;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Click += listViewSettings_Click;
        }

        /// <summary>
        /// Handles the Click event of the listViewSettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void listViewSettings_Click(object sender, EventArgs e)
        {
            // A click can change which row is selected, so the Edit, Remove, Up and Down button
            // states are worked out again from the current selection.
            EnableDisableControls();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the listViewSettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void listViewSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also fires for selection changes made from the keyboard or from code, so the
            // button states follow the selection even when it changes without a click.
            EnableDisableControls();
        }
        /// <summary>
        /// Adds the or delete rows from listview.
        /// </summary>
        /// <param name="iItemNumber">The i item number.</param>
        private void AddOrDeleteRowsFromListview(int iItemNumber)
        {
            // count is taken once, before any change, so the grow loop keeps copying from the
            // element that was last when the call began. The method compares the requested count
            // with value, the count it last applied, not with the array length.
            var count = pPreventiveMaintananceCDC.PreventiveMaintananceArray.Count();
            // Growing happens when the request is larger than the last applied count. Any other
            // request, including an equal one, goes to the shrink branch, which then removes only
            // the entries beyond iItemNumber.
            if (iItemNumber > value)
            {
                // Only loop indexes at or beyond the current array length add entries. Lower
                // indexes are left alone, so existing entries keep their settings.
                for (int i = 0; i < iItemNumber; i++)
                {
                    // When the list starts empty, every pass adds a default entry. For example,
                    // count 0 and a request of 3 give three new default entries.
                    if (count == 0)
                    {
                        IndividualPMSCDC individualPMSCDC = new IndividualPMSCDC();
                        pPreventiveMaintananceCDC.PreventiveMaintananceArray.Add(individualPMSCDC);
                    }
                    else if (i > (count) - 1)
                    {
                        // New rows start as copies of the last existing entry, so the user does
                        // not have to enter repeated settings again. For example, count 2 and a
                        // request of 4 append two copies of element 1, at indexes 2 and 3.
                        IndividualPMSCDC item = new IndividualPMSCDC(pPreventiveMaintananceCDC.PreventiveMaintananceArray[count - 1]);
                        pPreventiveMaintananceCDC.PreventiveMaintananceArray.Add(item);
                    }
                }
            }
            else
            {
                // Repainting is suspended while rows are removed one by one and resumes at
                // EndUpdate.
                PreventiveMaintenanceSettingsDialog.listViewSettings.BeginUpdate();
                // Rows are removed from the end so that the indexes still to be removed stay
                // valid. For example, count 5 and a request of 3 remove index 4 and then index 3.
                for (int i = count; i > iItemNumber; i--)
                {
                    IndividualPMSCDC individualPMSCDC = new IndividualPMSCDC();
                    // The array entry and the list view row at the same index are removed
                    // together, which keeps list view row N describing array element N. This step
                    // expects the list view to hold at least count rows.
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray.RemoveAt(i - 1);
                    PreventiveMaintenanceSettingsDialog.listViewSettings.Items.RemoveAt(i - 1);
                }
                PreventiveMaintenanceSettingsDialog.listViewSettings.EndUpdate();
            }
            // Number is kept equal to the array length, because validation, Up/Down and button
            // logic loop or compare against Number rather than the array.
            pPreventiveMaintananceCDC.Number = pPreventiveMaintananceCDC.PreventiveMaintananceArray.Count;
            // The grid changes only when the count really differs from the last applied one. The
            // false argument asks PopulateGridData to append the missing rows, or to drop the
            // selected rows, instead of clearing and rebuilding everything.
            if (value != iItemNumber)
            {
                PopulateGridData(false);
            }
            // Recording the applied count here is what the next call compares against when it
            // decides between growing and shrinking.
            value = iItemNumber;
            EnableDisableControls();
        }

        /// <summary>
        /// Deletes all rows.
        /// </summary>
        private void DeleteAllRows()
        {
            // This is used when the row-count spinner is emptied. It removes every entry and,
            // through the full PopulateGridData rebuild, every list row.
            pPreventiveMaintananceCDC.PreventiveMaintananceArray.Clear();
            pPreventiveMaintananceCDC.Number = pPreventiveMaintananceCDC.PreventiveMaintananceArray.Count;
            // With no entries left, the full rebuild leaves the list empty and turns grid lines
            // off.
            PopulateGridData();
            // value is reset to 0 so that the next non-empty count takes the grow branch in
            // AddOrDeleteRowsFromListview.
            value = 0;
            EnableDisableControls();
        }
        /// <summary>
        /// Handles the ValueChanged event of the iNumberOfItems control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void iNumberOfItems_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast expects this handler to be attached only to the IntegerInput editor.
                // The Text property is read instead of Value, so that an empty field can be told
                // apart from zero.
                DevComponents.Editors.IntegerInput iIntegerInput = (DevComponents.Editors.IntegerInput)sender;
                if (string.IsNullOrEmpty(iIntegerInput.Text))
                {
                    // Empty text is treated as "no rows" and clears everything, rather than
                    // leaving the rows as they were.
                    DeleteAllRows();
                }
                else
                {
                    // Convert.ToInt16 throws for text that is not numeric or lies outside
                    // -32768..32767; for example "40000" overflows. Those exceptions are caught
                    // below and logged, and the rows stay unchanged.
                    int iValue = Convert.ToInt16(iIntegerInput.Text);
                    AddOrDeleteRowsFromListview(iValue);
                }
            }
            catch (Exception objException)
            {
                // Failures are only written to the error log; the user sees no message.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(objException.Message, objException.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the LostFocus event of the iNumberOfItems control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void iNumberOfItems_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // A spinner left blank gets 0 as its value. The rows were already cleared when the
                // text became empty in iNumberOfItems_ValueChanged.
                if (string.IsNullOrEmpty(PreventiveMaintenanceSettingsDialog.iNumberOfItems.Text))
                {
                    PreventiveMaintenanceSettingsDialog.iNumberOfItems.Value = 0;
                }
            }
            catch (Exception objException)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(objException.Message, objException.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the Enter event of the cmbDisplayOption control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cmbDisplayOption_Enter(object sender, EventArgs e)
        {
            // The selected rows are deselected when the display combo gets focus, so
            // EnableDisableControls below finds no selection and switches the row buttons off.
            if (PreventiveMaintenanceSettingsDialog.listViewSettings.SelectedIndices.Count > 0)
            {
                for (int i = 0; i < PreventiveMaintenanceSettingsDialog.listViewSettings.SelectedIndices.Count; i++)
                {
                    PreventiveMaintenanceSettingsDialog.listViewSettings.Items[PreventiveMaintenanceSettingsDialog.listViewSettings.SelectedIndices[i]].Selected = false;
                }
            }
            // The button states are recomputed after deselecting, so they match the now empty
            // selection.
            EnableDisableControls();
        }

        /// <summary>
        /// Handles the Enter event of the iNumberOfItems control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void iNumberOfItems_Enter(object sender, EventArgs e)
        {
            // This works the same way as the combo's Enter handler: rows are deselected when the
            // count spinner gets focus, so row buttons cannot act on a selection while the count
            // is being edited.
            try
            {
                if (PreventiveMaintenanceSettingsDialog.listViewSettings.SelectedIndices.Count > 0)
                {
                    for (int i = 0; i < PreventiveMaintenanceSettingsDialog.listViewSettings.SelectedIndices.Count; i++)
                    {
                        PreventiveMaintenanceSettingsDialog.listViewSettings.Items[PreventiveMaintenanceSettingsDialog.listViewSettings.SelectedIndices[i]].Selected = false;
                    }
                }
                EnableDisableControls();
            }
            catch (Exception objException)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(objException.Message, objException.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the KeyUp event of the listViewSettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void listViewSettings_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Up, Down and Space can change the selection from the keyboard here, so other
            // keys leave the button states alone.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Space)
            {
                // With no rows there is nothing to select, and the buttons were already switched
                // off when the list was emptied.
                if (PreventiveMaintenanceSettingsDialog.listViewSettings.Items.Count != 0)
                {
                    EnableDisableControls();
                }
            }
        }

        /// <summary>
        /// Handles the Leave event of the NumericUpDown control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void NumericUpDown_Leave(object sender, EventArgs e)
        {
            // The list view tracks the cell that was edited. Its row and column are read back
            // here, and the cell text, which the numeric editor has just written, is parsed with
            // UInt32.Parse. That call expects the cell to hold plain decimal digits that fit in
            // UInt32.
            int row = PreventiveMaintenanceSettingsDialog.listViewSettings.GetRowNumber();
            int col = PreventiveMaintenanceSettingsDialog.listViewSettings.GetColumnNumber();
            // The column decides which threshold field receives the value. Columns not listed here
            // are not handled by the numeric editor.
            switch (col)
            {
                case (int)ePMSListViewColumn.PMS_COLUMN_OT_THRESHOLD_LEVEL1:
                    // In the time-only and combined modes the first threshold columns hold
                    // operating-time values. In count-only mode PopulateGridDataForOperationCount
                    // fills those same columns with count thresholds, so the value goes to the OC
                    // field instead.
                    if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
                    {
                        pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].OTThresholdValueLvl1 = UInt32.Parse(PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[col].Text);
                    }
                    else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
                    {
                        pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].OCThresholdValueLvl1 = UInt32.Parse(PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[col].Text);
                    }
                    break;
                case (int)ePMSListViewColumn.PMS_COLUMN_OT_THRESHOLD_LEVEL2:
                    // Level 2 follows the same mode rule as level 1: it is the operating-time
                    // field unless the grid is in count-only mode.
                    if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
                    {
                        pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].OTThresholdValueLvl2 = UInt32.Parse(PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[col].Text);
                    }
                    else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
                    {
                        pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].OCThresholdValueLvl2 = UInt32.Parse(PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[col].Text);
                    }
                    break;
                case (int)ePMSListViewColumn.PMS_COLUMN_OT_THRESHOLD_LEVEL3:
                    // Level 3 follows the same mode rule, choosing between the time and count
                    // level 3 fields by display option.
                    if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
                    {
                        pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].OTThresholdValueLvl3 = UInt32.Parse(PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[col].Text);
                    }
                    else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
                    {
                        pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].OCThresholdValueLvl3 = UInt32.Parse(PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[col].Text);
                    }
                    break;
                // The dedicated count threshold columns exist only in the combined layout, so they
                // always map to the OC fields with no mode check.
                case (int)ePMSListViewColumn.PMS_COLUMN_OC_THRESHOLD_LEVEL1:
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].OCThresholdValueLvl1 = UInt32.Parse(PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[col].Text);
                    break;
                case (int)ePMSListViewColumn.PMS_COLUMN_OC_THRESHOLD_LEVEL2:
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].OCThresholdValueLvl2 = UInt32.Parse(PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[col].Text);
                    break;
                case (int)ePMSListViewColumn.PMS_COLUMN_OC_THRESHOLD_LEVEL3:
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].OCThresholdValueLvl3 = UInt32.Parse(PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[col].Text);
                    break;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnOk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The checks run in this order: device names, then the number of distinct monitoring
            // devices, then threshold ordering. Each check shows its own message box and returns
            // false. An early return leaves DialogResult unset, so the dialog stays open for
            // correction.
            try
            {
                if (!ValidationNoOfInvalidDevices())
                {
                    return;
                }
                if (!validateNoOfMonitoringDevices())
                {
                    return;
                }
                if (!ValidatePMSThreshold())
                {
                    return;
                }
                // Blank rows are dropped before publishing. DeleteBlankRows reads the list view
                // cells, so it depends on list row N still describing array element N.
                DeleteBlankRows();
                // The clone itself, not a copy of it, becomes the manager's
                // PreventiveMaintenanceCDC.
                WNVManager.Default.PreventiveMaintenanceCDC = pPreventiveMaintananceCDC;
                // Screen entities are refreshed from the newly published settings.
                WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.PreventiveMaintenanceCDC);
                // Setting DialogResult to OK closes the modal dialog, which lets Init's ShowDialog
                // call return.
                PreventiveMaintenanceSettingsDialog.DialogResult = DialogResult.OK;
                // The modified flag is set on the object now held by the manager.
                WNVManager.Default.PreventiveMaintenanceCDC.IsModified = true;
            }
            catch (Exception objException)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(objException.Message, objException.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Validations the no of invalid devices.
        /// </summary>
        /// <returns>true if count > 0 else false.</returns>
        private bool ValidationNoOfInvalidDevices()
        {
            // For each row, every configured device name is checked with
            // NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase, which receives a
            // device-category string and fills error by reference. Checking stops at the first
            // failing row: that row is selected and the error is shown. The method returns true
            // only when every row up to Number passes.
            string error = string.Empty;
            bool result = true;
            // The loop is bounded by Number, which the other handlers keep equal to the array
            // length.
            for (int i = 0; i < pPreventiveMaintananceCDC.Number; i++)
            {
                IndividualPMSCDC individualPMSCDC = pPreventiveMaintananceCDC.PreventiveMaintananceArray[i];
                //MonitoringDevice Validation
                if (!NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(individualPMSCDC.StringMonitoringDevice, "BIT_R_RW", ref error, true, false))
                {
                    result = false;
                }
                else if (individualPMSCDC.eOTMeasureOperatingTimee == eCheckState.E_CHECKED)
                {
                    //Operation Time
                    if (!NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(individualPMSCDC.stringOTTimeDataStoringDevice, "WORD_RW", ref error, true, true))
                    {
                        result = false;
                    }
                    else if (individualPMSCDC.eOTReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        //Report device OT Level1
                        if (!NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(individualPMSCDC.stringOTReportDeviceLvl1, "BIT_RW", ref error, true, true))
                        {
                            result = false;
                        }
                        //OT Threshold Device level1
                        if (individualPMSCDC.eOTThresholde == eThreshold.External && !NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(individualPMSCDC.stringOTThresholdDeviceLvl1, "WORD_R_RW", ref error, true, true))
                        {
                            result = false;
                        }
                        else
                        {
                            //Report device OT Level2
                            if (individualPMSCDC.eOTThresholdLvl2e == eCheckState.E_CHECKED
                                && (!NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(individualPMSCDC.stringOTReportDeviceLvl2, "BIT_RW", ref error, true, true)
                                || individualPMSCDC.eOTThresholde == eThreshold.External && !NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(individualPMSCDC.stringOTThresholdDeviceLvl2, "WORD_R_RW", ref error, true, true)))
                            {
                                result = false;
                            }
                            //Report device OT Level3
                            else if (individualPMSCDC.eOTThresholdLvl3e == eCheckState.E_CHECKED)
                            {
                                if (!NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(individualPMSCDC.stringOTReportDeviceLvl3, "BIT_RW", ref error, true, true)
                                    || individualPMSCDC.eOTThresholde == eThreshold.External && !NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(individualPMSCDC.stringOTThresholdDeviceLvl3, "WORD_R_RW", ref error, true, true))
                                {
                                    result = false;
                                }
                            }
                        }
                    }
                }
                //Operation Count
                if (individualPMSCDC.eOCMeasureOperatingCounte == eCheckState.E_CHECKED)
                {
                    if (!NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(individualPMSCDC.stringOCCountDataStoringDevice, "WORD_RW", ref error, true, true))
                    {
                        result = false;
                    }
                    else if (individualPMSCDC.eOCReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        //Report device OC Level1
                        if (!NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(individualPMSCDC.stringOCReportDeviceLvl1, "BIT_RW", ref error, true, true))
                        {
                            result = false;
                        }
                        //OC Threshold Device level1
                        if (individualPMSCDC.eOCThresholde == eThreshold.External && !NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(individualPMSCDC.stringOCThresholdDeviceLvl1, "WORD_R_RW", ref error, true, true))
                        {
                            result = false;
                        }
                        else
                        {
                            //Report device OC Level2
                            if (individualPMSCDC.eOCThresholdLvl2e == eCheckState.E_CHECKED
                                && (!NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(individualPMSCDC.stringOCReportDeviceLvl2, "BIT_RW", ref error, true, true)
                                || individualPMSCDC.eOCThresholde == eThreshold.External && !NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(individualPMSCDC.stringOCThresholdDeviceLvl2, "WORD_R_RW", ref error, true, true)))
                            {
                                result = false;
                            }
                            //Report device OC Level3
                            else if (individualPMSCDC.eOCThresholdLvl3e == eCheckState.E_CHECKED)
                            {
                                // As for level 2, the External test pairs only with the level 3
                                // threshold-device check, not with the report-device check.
                                if (!NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(individualPMSCDC.stringOCReportDeviceLvl3, "BIT_RW", ref error, true, true)
                                    || individualPMSCDC.eOCThresholde == eThreshold.External && !NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(individualPMSCDC.stringOCThresholdDeviceLvl3, "WORD_R_RW", ref error, true, true))
                                {
                                    result = false;
                                }
                            }
                        }
                    }
                }
                // At the first failing row the list gets focus, the row is focused and selected so
                // the user can see it, and the collected error text is shown. The loop then stops.
                if (!result)
                {
                    PreventiveMaintenanceSettingsDialog.listViewSettings.Focus();
                    PreventiveMaintenanceSettingsDialog.listViewSettings.Items[i].Focused = true;
                    PreventiveMaintenanceSettingsDialog.listViewSettings.Items[i].Selected = true;
                    MessageBox.Show(error, XMLResourceManager.Default.GetMLString("WNV_PREVENTIVE_MAIN_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Validates the PMS threshold.
        /// </summary>
        /// <returns>true if invalid else false.</returns>
        private bool ValidatePMSThreshold()
        {
            // For every entry whose threshold source is Internal, each enabled higher level must
            // be strictly greater than the level below it. For example, levels 100 and 100 fail
            // the first pair, and levels 100, 200 and 150 fail the second pair. The first
            // violation shows a message and returns false.
            for (int i = 0; i < pPreventiveMaintananceCDC.PreventiveMaintananceArray.Count; i++)
            {
                foreach (IndividualPMSCDC individualCDC in pPreventiveMaintananceCDC.PreventiveMaintananceArray)
                {
                    // The comparison uses a new IndividualPMSCDC built from row i with the copy
                    // constructor.
                    IndividualPMSCDC individualPMSCDC = new IndividualPMSCDC(pPreventiveMaintananceCDC.PreventiveMaintananceArray[i]);

                    // External thresholds come from devices at run time, so there are no values to
                    // compare here.
                    if (individualPMSCDC.eOTThresholde == eThreshold.Internal)
                    {
                        //Operation time
                        if (individualPMSCDC.eOTThresholdLvl2e == eCheckState.E_CHECKED && individualPMSCDC.OTThresholdValueLvl1 >= individualPMSCDC.OTThresholdValueLvl2)
                        {
                            // Pair index 0 makes showThresholdErrorMessage report levels 1 and 2.
                            showThresholdErrorMessage(i, 0);
                            return false;
                        }
                        // Level 3 is compared with level 2 whenever level 3 is enabled, whatever
                        // the state of the level 2 flag.
                        if (individualPMSCDC.eOTThresholdLvl3e == eCheckState.E_CHECKED && individualPMSCDC.OTThresholdValueLvl2 >= individualPMSCDC.OTThresholdValueLvl3)
                        {
                            // Pair index 1 makes the message report levels 2 and 3.
                            showThresholdErrorMessage(i, 1);
                            return false;
                        }
                    }
                    // Count thresholds follow the same strictly increasing rule as time
                    // thresholds.
                    if (individualPMSCDC.eOCThresholde == eThreshold.Internal)
                    {
                        //Operation count threshold
                        if (individualPMSCDC.eOCThresholdLvl2e == eCheckState.E_CHECKED && individualPMSCDC.OCThresholdValueLvl1 >= individualPMSCDC.OCThresholdValueLvl2)
                        {
                            showThresholdErrorMessage(i, 0);
                            return false;
                        }
                        if (individualPMSCDC.eOCThresholdLvl3e == eCheckState.E_CHECKED && individualPMSCDC.OCThresholdValueLvl2 >= individualPMSCDC.OCThresholdValueLvl3)
                        {
                            showThresholdErrorMessage(i, 1);
                            return false;
                        }
                    }
                }
            }
            // This is reached only when no row broke the ordering rule.
            return true;
        }

        /// <summary>
        /// show threshold error message and focus the invalid item.
        /// </summary>
        /// <param name="rowindex">The row index.</param>
        /// <param name="levelPairIndex">The flag.</param>
        private void showThresholdErrorMessage(int rowindex, int levelPairIndex)
        {
            // The pair index becomes two level numbers that are put into the localized message
            // format. After the message, the row is selected and focused, and SetRowNumber tells
            // the list view which row is current.
            string levelLower = string.Empty;
            string levelUpper = string.Empty;
            //0-lvl1 & lvl2 1-lvl2 & lvl3
            if (levelPairIndex == 0)
            {
                // Index 0 means the pair of level 1 and level 2; any other value means level 2 and
                // level 3.
                levelLower = "1";
                levelUpper = "2";
            }
            else
            {
                levelLower = "2";
                levelUpper = "3";
            }
            // The dialog is passed as the owner, so the message box stays in front of the settings
            // dialog.
            MessageBox.Show(PreventiveMaintenanceSettingsDialog, string.Format(XMLResourceManager.Default.GetMLString("WNV_PMS_ERRMSG_INVALID_VAlUE_SETTING"), levelLower, levelUpper), XMLResourceManager.Default.GetMLString("WNV_PREVENTIVE_MAIN_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            PreventiveMaintenanceSettingsDialog.listViewSettings.Focus();
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[rowindex].Selected = true;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[rowindex].Focused = true;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Refresh();
            // The list view's tracked row is kept in step with the selection made above.
            PreventiveMaintenanceSettingsDialog.listViewSettings.SetRowNumber(rowindex);
        }

        /// <summary>
        /// Validates the no of monitoring devices.
        /// </summary>
        /// <returns>true if valid else false</returns>
        private bool validateNoOfMonitoringDevices()
        {
            // Counts distinct monitoring devices. A row is counted only when its name is not empty
            // and does not repeat an earlier row. For example, rows "A", "A", "B.0", "B.3" and ""
            // count as 2. More than 16 distinct devices is an error.
            int count = 0;
            for (int i = 0; i < pPreventiveMaintananceCDC.Number; i++)
            {
                bool iDuplicatedFound = false;
                string firstMonitorDevice = pPreventiveMaintananceCDC.PreventiveMaintananceArray[i].StringMonitoringDevice;
                // An empty name is marked as a duplicate so that it is not counted. Blank rows
                // therefore do not use up any of the 16 places.
                if (firstMonitorDevice == string.Empty)
                {
                    iDuplicatedFound = true;
                }
                else
                {
                    // Only earlier rows are compared, so the first occurrence of a name is counted
                    // and its repeats are not.
                    for (int j = 0; j < i; j++)
                    {
                        //if character '.' not available
                        if (firstMonitorDevice == pPreventiveMaintananceCDC.PreventiveMaintananceArray[j].StringMonitoringDevice && (!firstMonitorDevice.Contains('.')))
                        {
                            iDuplicatedFound = true;
                            break;
                        }
                        //found '.' character case:-
                        if (firstMonitorDevice.Contains('.'))
                        {
                            // When the current name contains a dot, the text before the first dot
                            // is compared with the same part of the earlier name. For example,
                            // "B.3" matches an earlier "B.0" because both give "B".
                            string[] arrFirst = firstMonitorDevice.Split('.');
                            string[] arrsnd = pPreventiveMaintananceCDC.PreventiveMaintananceArray[j].StringMonitoringDevice.Split('.');
                            if (arrFirst[0] == arrsnd[0])
                            {
                                iDuplicatedFound = true;
                                break;
                            }
                        }
                    }
                }
                if (!iDuplicatedFound)
                {
                    count++;
                }
            }
            // Up to 16 distinct devices are accepted; a 17th triggers the error and blocks OK.
            if (count > 16)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_NO_OF_MONITORING_DEVICES_ERROR_50"), XMLResourceManager.Default.GetMLString("WNV_PREVENTIVE_MAIN_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes the blank rows.
        /// </summary>
        private void DeleteBlankRows()
        {
            // A row is blank when every cell after the sequence number is empty, with the two
            // data-type columns ignored. Non-blank rows keep their array entries, found through
            // the list item's index, so the result is the array in its original order minus the
            // blank rows.
            List<IndividualPMSCDC> pListTemp = new List<IndividualPMSCDC>();
            int i = 0;
            IndividualPMSCDC pIndividualPMSCDC = new IndividualPMSCDC();
            // The number of columns depends on the display mode, so in the combined layout the
            // scan also covers the count columns.
            int aiColumnCount = PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Count;
            foreach (ListViewItem iItem in PreventiveMaintenanceSettingsDialog.listViewSettings.Items)
            {
                var isBlank = true;
                // Column 0 holds the sequence number, which is always filled, so the scan starts
                // at column 1.
                for (i = 1; i < aiColumnCount; i++)
                {
                    switch (i)
                    {
                        case (int)ePMSListViewColumn.PMS_COLUMN_OT_DATA_TYPE:
                        case (int)ePMSListViewColumn.PMS_COLUMN_OC_DATA_TYPE:
                            // Data-type cells are skipped, so a row whose only text is its data
                            // type still counts as blank.
                            continue;
                        default:
                            {
                                if (iItem.SubItems[i].Text != string.Empty)
                                {
                                    // One non-empty cell is enough to keep the row. The break
                                    // exits only the switch, and the remaining columns are still
                                    // visited without changing the result.
                                    isBlank = false;
                                    break;
                                }
                            }
                            break;
                    }
                }
                if (isBlank == false)
                {
                    // The list item's index selects the array entry, which depends on list row N
                    // matching array element N.
                    pIndividualPMSCDC = pPreventiveMaintananceCDC.PreventiveMaintananceArray[
                     iItem.Index];
                    pListTemp.Add(pIndividualPMSCDC);
                }
            }
            // The filtered list replaces the array, and Number is updated so that later loops use
            // the new length.
            this.pPreventiveMaintananceCDC.PreventiveMaintananceArray = pListTemp;
            this.pPreventiveMaintananceCDC.Number = pPreventiveMaintananceCDC.PreventiveMaintananceArray.Count;
        }

        /// <summary>
        /// Handles the DoubleClick event of the listViewSettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void listViewSettings_DoubleClick(object sender, EventArgs e)
        {
            // ListViewExDoubleClick runs first so that the list view records the row and column
            // that were hit. The column then decides what happens: sequence-number and data-type
            // columns open the full entry dialog, and other columns open the in-place editor or a
            // device browser depending on the cell text.
            try
            {
                PreventiveMaintenanceSettingsDialog.listViewSettings.ListViewExDoubleClick(sender, e);
                // The column and row are read after ListViewExDoubleClick has handled the click,
                // so they refer to the cell just double-clicked.
                int col = PreventiveMaintenanceSettingsDialog.listViewSettings.GetColumnNumber();
                int row = PreventiveMaintenanceSettingsDialog.listViewSettings.GetRowNumber();
                string deviceAddress = string.Empty;
                switch (col)
                {
                    case (int)ePMSListViewColumn.PMS_COLUMN_SEQUENCE_NUM:
                    case (int)ePMSListViewColumn.PMS_COLUMN_OT_DATA_TYPE:
                    case (int)ePMSListViewColumn.PMS_COLUMN_OC_DATA_TYPE:
                        // These columns cannot be edited in place, so they open
                        // IndividualPMSDlgHandler for the whole entry.
                        ModifyIndividualPreventiveMaintenanceSettings(row);
                        break;
                    case (int)ePMSListViewColumn.PMS_COLUMN_MONITORING_DEVICE:
                    case (int)ePMSListViewColumn.PMS_COLUMN_OPERATATION_TIME:
                    case (int)ePMSListViewColumn.PMS_COLUMN_OT_THRESHOLD_LEVEL1:
                    case (int)ePMSListViewColumn.PMS_COLUMN_OT_THRESHOLD_LEVEL2:
                    case (int)ePMSListViewColumn.PMS_COLUMN_OT_THRESHOLD_LEVEL3:
                    case (int)ePMSListViewColumn.PMS_COLUMN_OT_REPORT_DEVICE1:
                    case (int)ePMSListViewColumn.PMS_COLUMN_OT_REPORT_DEVICE2:
                    case (int)ePMSListViewColumn.PMS_COLUMN_OT_REPORT_DEVICE3:
                    case (int)ePMSListViewColumn.PMS_COLUMN_OPERATION_COUNT_DEVICE:
                    case (int)ePMSListViewColumn.PMS_COLUMN_OC_THRESHOLD_LEVEL1:
                    case (int)ePMSListViewColumn.PMS_COLUMN_OC_THRESHOLD_LEVEL2:
                    case (int)ePMSListViewColumn.PMS_COLUMN_OC_THRESHOLD_LEVEL3:
                    case (int)ePMSListViewColumn.PMS_COLUMN_OC_REPORT_DEVICE1:
                    case (int)ePMSListViewColumn.PMS_COLUMN_OC_REPORT_DEVICE2:
                    case (int)ePMSListViewColumn.PMS_COLUMN_OC_REPORT_DEVICE3:
                        // An empty cell has no value or device yet. The full entry dialog opens,
                        // so the user can enable and set up that setting there.
                        if (PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[col].Text == string.Empty)
                        {
                            ModifyIndividualPreventiveMaintenanceSettings(row);
                        }
                        else
                        {
                            UInt32 value;
                            // Text that parses as UInt32 is edited in place with a numeric editor.
                            // Any other text is treated as a device name and handled by the
                            // device-selection helpers below.
                            if (UInt32.TryParse(PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[col].Text, out value))
                            {
                                // maxValue stays 0 when the column is not a threshold column or
                                // when the matching data-type cell shows neither of the two known
                                // type strings.
                                UInt32 maxValue = 0;
                                // PrevValue keeps the cell's value from before editing.
                                PrevValue = UInt32.Parse(PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[col].Text);

                                // A threshold column whose data-type cell equals the string that
                                // GetDataTypeString returns for E_DT_BIN16_PLUS gets an upper
                                // limit of 65535, which is UInt16.MaxValue. Time threshold columns
                                // are checked against the time data-type cell, and count threshold
                                // columns against the count data-type cell.
                                if (((col >= (int)ePMSListViewColumn.PMS_COLUMN_OT_THRESHOLD_LEVEL1 &&
                                    col <= (int)ePMSListViewColumn.PMS_COLUMN_OT_THRESHOLD_LEVEL3 &&
                                    PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[(int)ePMSListViewColumn.PMS_COLUMN_OT_DATA_TYPE].Text == XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE1_50"))) ||
                                    ((col >= (int)ePMSListViewColumn.PMS_COLUMN_OC_THRESHOLD_LEVEL1 && col <= (int)ePMSListViewColumn.PMS_COLUMN_OC_THRESHOLD_LEVEL3 &&
                                    PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[(int)ePMSListViewColumn.PMS_COLUMN_OC_DATA_TYPE].Text == XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE1_50"))))
                                {
                                    //single word
                                    maxValue = 65535;
                                }
                                else if (((col >= (int)ePMSListViewColumn.PMS_COLUMN_OT_THRESHOLD_LEVEL1 &&
                                    col <= (int)ePMSListViewColumn.PMS_COLUMN_OT_THRESHOLD_LEVEL3 &&
                                    PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[(int)ePMSListViewColumn.PMS_COLUMN_OT_DATA_TYPE].Text == XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE2_50"))) ||
                                    ((col >= (int)ePMSListViewColumn.PMS_COLUMN_OC_THRESHOLD_LEVEL1 && col <= (int)ePMSListViewColumn.PMS_COLUMN_OC_THRESHOLD_LEVEL3 &&
                                    PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[(int)ePMSListViewColumn.PMS_COLUMN_OC_DATA_TYPE].Text == XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE2_50"))))
                                {
                                    //double word
                                    maxValue = 4294967295;
                                }
                                // ListViewExDoubleClick is called again, then
                                // DisplayNumericUpDownForPMS opens the editor with 1 and the
                                // computed maxValue. The edited value is written back in
                                // NumericUpDown_Leave.
                                PreventiveMaintenanceSettingsDialog.listViewSettings.ListViewExDoubleClick(sender, e);
                                PreventiveMaintenanceSettingsDialog.listViewSettings.DisplayNumericUpDownForPMS(1, maxValue);
                            }
                            else
                            {
                                // deviceName stays empty when the user cancels the browse dialog,
                                // and the cell is then left as it was.
                                string deviceName = string.Empty;
                                // Each device column has its own helper. The helper reads the
                                // field currently stored for that column, opens a selection
                                // dialog, stores the converted choice and fills deviceName for the
                                // cell.
                                switch (col)
                                {
                                    case (int)ePMSListViewColumn.PMS_COLUMN_MONITORING_DEVICE:
                                        {
                                            ShowDeviceAddressForPMSMonitoringDevice(row, deviceAddress, ref deviceName);
                                            break;
                                        }
                                    case (int)ePMSListViewColumn.PMS_COLUMN_OPERATATION_TIME:
                                        {
                                            ShowDeviceAddressForPMSOperationTimeDevice(row, deviceAddress, ref deviceName);
                                            break;
                                        }
                                    case (int)ePMSListViewColumn.PMS_COLUMN_OT_THRESHOLD_LEVEL1:
                                        {
                                            ShowDeviceAddressForPMSThresholdLvl1(row, deviceAddress, ref deviceName);
                                            break;
                                        }
                                    case (int)ePMSListViewColumn.PMS_COLUMN_OT_THRESHOLD_LEVEL2:
                                        {
                                            ShowDeviceAddressForPMSThresholLvl2(row, deviceAddress, ref deviceName);
                                            break;
                                        }
                                    case (int)ePMSListViewColumn.PMS_COLUMN_OT_THRESHOLD_LEVEL3:
                                        {
                                            ShowDeviceAddressForPMSThresholLvl3(row, deviceAddress, ref deviceName);
                                            break;
                                        }
                                    case (int)ePMSListViewColumn.PMS_COLUMN_OT_REPORT_DEVICE1:
                                        {
                                            ShowDeviceAddressForPMSReportDevicelvl1(row, deviceAddress, ref deviceName);
                                            break;
                                        }
                                    case (int)ePMSListViewColumn.PMS_COLUMN_OT_REPORT_DEVICE2:
                                        {
                                            ShowDeviceAddressForPMSReportDevicelvl2(row, deviceAddress, ref deviceName);
                                            break;
                                        }
                                    case (int)ePMSListViewColumn.PMS_COLUMN_OT_REPORT_DEVICE3:
                                        {
                                            ShowDeviceAddressForPMSReportDevicelvl3(row, deviceAddress, ref deviceName);
                                            break;
                                        }
                                    case (int)ePMSListViewColumn.PMS_COLUMN_OPERATION_COUNT_DEVICE:
                                        {
                                            ShowDeviceAddressForPMSOperationDevice(row, deviceAddress, ref deviceName);
                                            break;
                                        }
                                    case (int)ePMSListViewColumn.PMS_COLUMN_OC_THRESHOLD_LEVEL1:
                                        {
                                            ShowDeviceAddressForPMSOCThresholdLvl1(row, deviceAddress, ref deviceName);
                                            break;
                                        }
                                    case (int)ePMSListViewColumn.PMS_COLUMN_OC_THRESHOLD_LEVEL2:
                                        {
                                            ShowDeviceAddressForPMSOCThresholdLvl2(row, deviceAddress, ref deviceName);
                                            break;
                                        }
                                    case (int)ePMSListViewColumn.PMS_COLUMN_OC_THRESHOLD_LEVEL3:
                                        {
                                            ShowDeviceAddressForPMSOCThresholdLvl3(row, deviceAddress, ref deviceName);
                                            break;
                                        }
                                    case (int)ePMSListViewColumn.PMS_COLUMN_OC_REPORT_DEVICE1:
                                        {
                                            ShowDeviceAddressForPMSOCReportDeviceLvl1(row, deviceAddress, ref deviceName);
                                            break;
                                        }
                                    case (int)ePMSListViewColumn.PMS_COLUMN_OC_REPORT_DEVICE2:
                                        {
                                            ShowDeviceAddressForPMSOCReportDeviceLvl2(row, deviceAddress, ref deviceName);
                                            break;
                                        }
                                    case (int)ePMSListViewColumn.PMS_COLUMN_OC_REPORT_DEVICE3:
                                        {
                                            ShowDeviceAddressForPMSOCReportDeviceLvl3(row, deviceAddress, ref deviceName);
                                            break;
                                        }
                                }
                                // The cell text is replaced only when a device was chosen, with
                                // the display form returned by the helper.
                                if (!string.IsNullOrEmpty(deviceName))
                                {
                                    PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[col].Text = deviceName;
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception objException)
            {
                // Any failure in the double-click path is logged, and the grid and entry keep
                // their previous state.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(objException.Message, objException.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Shows the device address for PMS OC report device LVL3.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="deviceName">Name of the device.</param>
        private void ShowDeviceAddressForPMSOCReportDeviceLvl3(int row, string deviceAddress, ref string deviceName)
        {
            // Reads the entry's count level 3 report device, opens the internal device selector
            // with category "BIT_RW", and copies any non-empty result into deviceName. The
            // deviceAddress argument is overwritten before use, so the caller's value does not
            // matter.
            deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCReportDeviceLvl3;
            deviceAddress = NV3HelperFunctions.ShowTCEDialogForInternal(deviceAddress, "BIT_RW");
            // An empty result means nothing was chosen, and deviceName keeps its incoming value.
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                deviceName = deviceAddress;
            }
            // The entry stores the address in the form returned by GetDeviceAddressForCDCValues,
            // while the caller shows deviceName in the cell. PopulateGridData converts the stored
            // form back for display when the grid is rebuilt.
            if (!string.IsNullOrEmpty(deviceName))
            {
                pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCReportDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                // The chosen name is passed on to WNVManager so that a symbol can be registered
                // for it if needed.
                CheckAndAddNewSymbol(deviceName);
            }
        }

        /// <summary>
        /// Shows the device address for PMS OC report device LVL2.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="deviceName">Name of the device.</param>
        private void ShowDeviceAddressForPMSOCReportDeviceLvl2(int row, string deviceAddress, ref string deviceName)
        {
            // Works like the level 3 helper, but for the count level 2 report device. It uses the
            // same "BIT_RW" category, and a cancelled selection leaves the entry unchanged.
            deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCReportDeviceLvl2;
            deviceAddress = NV3HelperFunctions.ShowTCEDialogForInternal(deviceAddress, "BIT_RW");
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                deviceName = deviceAddress;
            }
            if (!string.IsNullOrEmpty(deviceName))
            {
                pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCReportDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                CheckAndAddNewSymbol(deviceName);
            }
        }

        /// <summary>
        /// Shows the device address for PMS OC report device LVL1.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="deviceName">Name of the device.</param>
        private void ShowDeviceAddressForPMSOCReportDeviceLvl1(int row, string deviceAddress, ref string deviceName)
        {
            // This is the count level 1 version of the report-device helper. It uses "BIT_RW" and
            // stores the choice in stringOCReportDeviceLvl1.
            deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCReportDeviceLvl1;
            deviceAddress = NV3HelperFunctions.ShowTCEDialogForInternal(deviceAddress, "BIT_RW");
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                deviceName = deviceAddress;
            }
            if (!string.IsNullOrEmpty(deviceName))
            {
                pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCReportDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                CheckAndAddNewSymbol(deviceName);
            }
        }

        /// <summary>
        /// Shows the device address for PMS OC threshold LVL3.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="deviceName">Name of the device.</param>
        private void ShowDeviceAddressForPMSOCThresholdLvl3(int row, string deviceAddress, ref string deviceName)
        {
            // Selects the count level 3 threshold device with the "WORD_R_RW" category, the same
            // category that ValidationNoOfInvalidDevices checks for External count thresholds.
            deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCThresholdDeviceLvl3;
            deviceAddress = NV3HelperFunctions.ShowTCEDialogForInternal(deviceAddress, "WORD_R_RW");
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                deviceName = deviceAddress;
            }
            if (!string.IsNullOrEmpty(deviceName))
            {
                pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCThresholdDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                CheckAndAddNewSymbol(deviceName);
            }
        }

        /// <summary>
        /// Shows the device address for PMS OC threshold LVL2.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="deviceName">Name of the device.</param>
        private void ShowDeviceAddressForPMSOCThresholdLvl2(int row, string deviceAddress, ref string deviceName)
        {
            // This is the count level 2 threshold-device helper, with "WORD_R_RW". The result goes
            // to stringOCThresholdDeviceLvl2 only when something was chosen.
            deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCThresholdDeviceLvl2;
            deviceAddress = NV3HelperFunctions.ShowTCEDialogForInternal(deviceAddress, "WORD_R_RW");
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                deviceName = deviceAddress;
            }
            if (!string.IsNullOrEmpty(deviceName))
            {
                pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCThresholdDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                CheckAndAddNewSymbol(deviceName);
            }
        }

        /// <summary>
        /// Shows the device address for PMS OC threshold LVL1.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="deviceName">Name of the device.</param>
        private void ShowDeviceAddressForPMSOCThresholdLvl1(int row, string deviceAddress, ref string deviceName)
        {
            // This is the count level 1 threshold-device helper, with "WORD_R_RW". The stored
            // address is later shown in the threshold cell when the threshold source is External.
            deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCThresholdDeviceLvl1;
            deviceAddress = NV3HelperFunctions.ShowTCEDialogForInternal(deviceAddress, "WORD_R_RW");
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                deviceName = deviceAddress;
            }
            if (!string.IsNullOrEmpty(deviceName))
            {
                pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCThresholdDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                CheckAndAddNewSymbol(deviceName);
            }
        }

        /// <summary>
        /// Shows the device address for PMS operation device.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="deviceName">Name of the device.</param>
        private void ShowDeviceAddressForPMSOperationDevice(int row, string deviceAddress, ref string deviceName)
        {
            // The count storage device is chosen with ShowTCEDialogForLKR, a different selector
            // from the one used for report and threshold devices, which takes no category
            // argument. The choice is stored in stringOCCountDataStoringDevice.
            deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCCountDataStoringDevice;
            deviceAddress = NV3HelperFunctions.ShowTCEDialogForLKR(deviceAddress);
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                deviceName = deviceAddress;
            }
            if (!string.IsNullOrEmpty(deviceName))
            {
                pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCCountDataStoringDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                CheckAndAddNewSymbol(deviceName);
            }
        }

        /// <summary>
        /// Shows the torque device address for PMS reportdevicelvl3.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="deviceName">Name of the device.</param>
        private void ShowDeviceAddressForPMSReportDevicelvl3(int row, string deviceAddress, ref string deviceName)
        {
            // This column shows the time level 3 report device in the time and combined modes, and
            // the count report device in count-only mode. The getter and the store below use the
            // same mode test, so the device that is read is the one that gets replaced.
            deviceAddress = getDeviceAddressForPMSReportDeviceLvl3(this.pPreventiveMaintananceCDC, row);
            deviceAddress = NV3HelperFunctions.ShowTCEDialogForInternal(deviceAddress, "BIT_RW");
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                deviceName = deviceAddress;
            }
            if (!string.IsNullOrEmpty(deviceName))
            {
                // The field written follows the display mode. If the mode matches none of the
                // cases, the name still reaches the cell, but no field is updated.
                if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
                {
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOTReportDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                    CheckAndAddNewSymbol(deviceName);
                }
                else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
                {
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCReportDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                    CheckAndAddNewSymbol(deviceName);
                }
            }

        }

        /// <summary>
        /// Gets the device address for PMS report device LVL3.
        /// </summary>
        /// <param name="pPreventiveMaintananceCDC">The p preventive maintanance CDC.</param>
        /// <param name="row">The row.</param>
        /// <returns>Device address</returns>
        private string getDeviceAddressForPMSReportDeviceLvl3(PreventiveMaintenanceCDC pPreventiveMaintananceCDC, int row)
        {
            // Picks the level 3 report device that the shared report column shows in the current
            // mode. It returns an empty string when the mode matches no case.
            string deviceAddress = string.Empty;
            if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
            {
                deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOTReportDeviceLvl3;
            }
            else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
            {
                deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCReportDeviceLvl3;
            }
            return deviceAddress;
        }

        /// <summary>
        /// Shows the torque device address for PMS reportdevicelvl2.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="deviceName">Name of the device.</param>
        private void ShowDeviceAddressForPMSReportDevicelvl2(int row, string deviceAddress, ref string deviceName)
        {
            // This is the level 2 version of the mode-dependent report helper: the time field in
            // the time and combined modes, the count field in count-only mode, with category
            // "BIT_RW".
            deviceAddress = getDeviceAddressForPMSReportDeviceLvl2(this.pPreventiveMaintananceCDC, row);
            deviceAddress = NV3HelperFunctions.ShowTCEDialogForInternal(deviceAddress, "BIT_RW");
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                deviceName = deviceAddress;
            }
            if (!string.IsNullOrEmpty(deviceName))
            {
                if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
                {
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOTReportDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                    CheckAndAddNewSymbol(deviceName);
                }
                else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
                {
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCReportDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                    CheckAndAddNewSymbol(deviceName);
                }
            }

        }

        /// <summary>
        /// Gets the device address for PMS report device LVL2.
        /// </summary>
        /// <param name="pPreventiveMaintananceCDC">The p preventive maintanance CDC.</param>
        /// <param name="row">The row.</param>
        /// <returns>Device address</returns>
        private string getDeviceAddressForPMSReportDeviceLvl2(PreventiveMaintenanceCDC pPreventiveMaintananceCDC, int row)
        {
            // Returns the level 2 report device that the current mode shows in this column, or an
            // empty string for any other mode.
            string DeviceAddress = string.Empty;
            if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
            {
                DeviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOTReportDeviceLvl2;
            }
            else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
            {
                DeviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCReportDeviceLvl2;
            }
            return DeviceAddress;
        }
        /// <summary>
        /// Shows the torque device address for PMS reportdevicelvl1.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="deviceName">Name of the device.</param>
        private void ShowDeviceAddressForPMSReportDevicelvl1(int row, string deviceAddress, ref string deviceName)
        {
            // This is the level 1 report helper. It follows the same mode rule as levels 2 and 3,
            // so in count-only mode it edits stringOCReportDeviceLvl1.
            deviceAddress = getDeviceAddressForPMSReportDeviceLvl1(this.pPreventiveMaintananceCDC, row);
            deviceAddress = NV3HelperFunctions.ShowTCEDialogForInternal(deviceAddress, "BIT_RW");
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                deviceName = deviceAddress;
            }
            if (!string.IsNullOrEmpty(deviceName))
            {
                if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
                {
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOTReportDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                    CheckAndAddNewSymbol(deviceName);
                }
                else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
                {
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCReportDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                    CheckAndAddNewSymbol(deviceName);
                }
            }
        }

        /// <summary>
        /// Gets the device address for PMS report device LVL1.
        /// </summary>
        /// <param name="pPreventiveMaintananceCDC">The p preventive maintanance CDC.</param>
        /// <param name="row">The row.</param>
        /// <returns>Device address</returns>
        private string getDeviceAddressForPMSReportDeviceLvl1(PreventiveMaintenanceCDC pPreventiveMaintananceCDC, int row)
        {
            // Returns the level 1 report device for the current mode. This is what the browse
            // dialog starts from.
            string deviceAddress = string.Empty;
            if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
            {
                deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOTReportDeviceLvl1;
            }
            else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
            {
                deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCReportDeviceLvl1;
            }
            return deviceAddress;
        }

        /// <summary>
        /// Shows the torque device address for PMS thresholdLVL3.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="deviceName">Name of the device.</param>
        private void ShowDeviceAddressForPMSThresholLvl3(int row, string deviceAddress, ref string deviceName)
        {
            // Selects the level 3 threshold device with "WORD_R_RW" for the shared threshold
            // column. The value is stored in the time or count field according to the display
            // mode.
            deviceAddress = getDeviceAddressForPMSThresholdlevl3(this.pPreventiveMaintananceCDC, row);
            deviceAddress = NV3HelperFunctions.ShowTCEDialogForInternal(deviceAddress, "WORD_R_RW");
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                deviceName = deviceAddress;
            }
            if (!string.IsNullOrEmpty(deviceName))
            {
                if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
                {
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOTThresholdDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                    CheckAndAddNewSymbol(deviceName);
                }
                else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
                {
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCThresholdDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                    CheckAndAddNewSymbol(deviceName);
                }
            }
        }

        /// <summary>
        /// Gets the device address for PMSTHRESHOLDLVL3.
        /// </summary>
        /// <param name="pPreventiveMaintananceCDC">The p preventive maintanance CDC.</param>
        /// <param name="row">The row.</param>
        /// <returns>device address</returns>
        private string getDeviceAddressForPMSThresholdlevl3(PreventiveMaintenanceCDC pPreventiveMaintananceCDC, int row)
        {
            // Returns the stored level 3 threshold device for the current mode, or an empty string
            // if the mode matches no case.
            string deviceAddress = string.Empty;
            if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
            {
                deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOTThresholdDeviceLvl3;
            }
            else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
            {
                deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCThresholdDeviceLvl3;
            }
            return deviceAddress;
        }

        /// <summary>
        /// Shows the torque device address for PMS thresholdLVL2.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="deviceName">Name of the device.</param>
        private void ShowDeviceAddressForPMSThresholLvl2(int row, string deviceAddress, ref string deviceName)
        {
            // This is the level 2 threshold-device helper for the shared column. The current
            // device comes from getDeviceAddressForPMSThresholdlevl2, and the field written
            // follows the same mode test.
            deviceAddress = getDeviceAddressForPMSThresholdlevl2(this.pPreventiveMaintananceCDC, row);
            deviceAddress = NV3HelperFunctions.ShowTCEDialogForInternal(deviceAddress, "WORD_R_RW");
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                deviceName = deviceAddress;
            }
            if (!string.IsNullOrEmpty(deviceName))
            {
                if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
                {
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOTThresholdDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                    CheckAndAddNewSymbol(deviceName);
                }
                else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
                {
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCThresholdDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                    CheckAndAddNewSymbol(deviceName);
                }
            }
        }

        /// <summary>
        /// Shows the torque device address for PMS threshold LVL1.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="deviceName">Name of the device.</param>
        private void ShowDeviceAddressForPMSThresholdLvl1(int row, string deviceAddress, ref string deviceName)
        {
            // This is the level 1 threshold-device helper for the shared column. The current
            // device comes from getDeviceAddressForPMSThreshold, and the mode decides between the
            // time and count fields.
            deviceAddress = getDeviceAddressForPMSThreshold(this.pPreventiveMaintananceCDC, row);
            deviceAddress = NV3HelperFunctions.ShowTCEDialogForInternal(deviceAddress, "WORD_R_RW");
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                deviceName = deviceAddress;
            }
            if (!string.IsNullOrEmpty(deviceName))
            {
                if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
                {
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOTThresholdDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                    CheckAndAddNewSymbol(deviceName);
                }
                else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
                {
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCThresholdDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                    CheckAndAddNewSymbol(deviceName);
                }
            }
        }

        /// <summary>
        /// Shows the torque device address for PMS operation time device.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="deviceName">Name of the device.</param>
        private void ShowDeviceAddressForPMSOperationTimeDevice(int row, string deviceAddress, ref string deviceName)
        {
            // The storage-device column, column 2 in the single-mode layouts, holds the time
            // storage device or the count storage device depending on the mode. Both are chosen
            // with ShowTCEDialogForLKR.
            deviceAddress = getDeviceAddressForPMSOperation(this.pPreventiveMaintananceCDC, row);
            deviceAddress = NV3HelperFunctions.ShowTCEDialogForLKR(deviceAddress);
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                deviceName = deviceAddress;
            }
            if (!string.IsNullOrEmpty(deviceName))
            {
                if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
                {
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOTTimeDataStoringDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                    CheckAndAddNewSymbol(deviceName);
                }
                else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
                {
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCCountDataStoringDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                    CheckAndAddNewSymbol(deviceName);
                }
            }

        }

        /// <summary>
        /// Shows the torque device address for PMS monitoring device.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="deviceName">Name of the device.</param>
        private void ShowDeviceAddressForPMSMonitoringDevice(int row, string deviceAddress, ref string deviceName)
        {
            // The monitoring device is chosen with ShowTCEDialogForAll, category "BIT_R_RW" and
            // flags true and false. These are the same category and flags that
            // ValidationNoOfInvalidDevices passes when it checks this device.
            deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].StringMonitoringDevice;
            deviceAddress = NV3HelperFunctions.ShowTCEDialogForAll(deviceAddress, "BIT_R_RW", true, false);
            if (!string.IsNullOrEmpty(deviceAddress))
            {
                deviceName = deviceAddress;
            }
            if (!string.IsNullOrEmpty(deviceName))
            {
                pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].StringMonitoringDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                CheckAndAddNewSymbol(deviceName);
            }
        }

        /// <summary>
        /// Gets the device address for PMSTHRESHOLDLVL2.
        /// </summary>
        /// <param name="pPreventiveMaintananceCDC">The p preventive maintanance CDC.</param>
        /// <param name="row">The row.</param>
        /// <returns>device address</returns>
        private string getDeviceAddressForPMSThresholdlevl2(PreventiveMaintenanceCDC pPreventiveMaintananceCDC, int row)
        {
            // Returns the level 2 threshold device for the current mode, so the browse dialog
            // opens on the device the cell currently shows.
            string deviceAddress = string.Empty;
            if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
            {
                deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOTThresholdDeviceLvl2;
            }
            else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
            {
                deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCThresholdDeviceLvl2;
            }
            return deviceAddress;
        }

        /// <summary>
        ///Gets the device address for PMSTHRESHOLDLVL1.
        /// </summary>
        /// <param name="pPreventiveMaintananceCDC">The p preventive maintanance CDC.</param>
        /// <param name="row">The row.</param>
        /// <returns>device address</returns>
        private string getDeviceAddressForPMSThreshold(PreventiveMaintenanceCDC pPreventiveMaintananceCDC, int row)
        {
            // Returns the level 1 threshold device for the current mode, or an empty string when
            // the mode matches no case.
            string deviceAddress = string.Empty;
            if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
            {
                deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOTThresholdDeviceLvl1;
            }
            else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
            {
                deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCThresholdDeviceLvl1;
            }
            return deviceAddress;
        }

        /// <summary>
        ///Gets the device address for PMSOPERATION.
        /// </summary>
        /// <param name="pPreventiveMaintananceCDC">The p preventive maintanance CDC.</param>
        /// <param name="row">The row.</param>
        /// <returns>device address</returns>
        private string getDeviceAddressForPMSOperation(PreventiveMaintenanceCDC pPreventiveMaintananceCDC, int row)
        {
            // Returns the time storage device in the time and combined modes, and the count
            // storage device in count-only mode.
            string deviceAddress = string.Empty;
            if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
            {
                deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOTTimeDataStoringDevice;
            }
            else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
            {
                deviceAddress = pPreventiveMaintananceCDC.PreventiveMaintananceArray[row].stringOCCountDataStoringDevice;
            }
            return deviceAddress;
        }
        /// <summary>
        /// Checks for symbols existence and symbols leads to add new symbol into screen
        /// </summary>
        /// <param name="deviceAddress"> Device address</param>
        private void CheckAndAddNewSymbol(string deviceAddress)
        {
            // Every device choice made in this dialog ends here. The chosen name is handed to
            // WNVManager, which checks it and adds a symbol for it if needed.
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(deviceAddress);
        }

        /// <summary>
        /// Handles the SelectedValueChanged event of the cmbDisplayOption control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cmbDisplayOption_SelectedValueChanged(object sender, EventArgs e)
        {
            // The selected text is compared with the localized strings that FillComboDisplayOption
            // added. The matching layout's columns are rebuilt, the mode is stored, and every row
            // is reloaded. A null SelectedItem throws inside the try, and the failure is logged.
            try
            {
                PreventiveMaintenanceSettingsDialog.listViewSettings.BeginUpdate();
                if (PreventiveMaintenanceSettingsDialog.cmbDisplayOption.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("WNV_PM_OP_COUNT_50"))
                {
                    // Columns are rebuilt before the mode is stored, because the initializer takes
                    // the mode as an argument and does not read the stored one.
                    InitializeGridForForOperatingTimeOrOperationCount(eDisplay.E_OPERATION_COUNT);
                    pPreventiveMaintananceCDC.eDisplayOption = eDisplay.E_OPERATION_COUNT;
                }
                else if (PreventiveMaintenanceSettingsDialog.cmbDisplayOption.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("WNV_PM_OP_TIME_50"))
                {
                    InitializeGridForForOperatingTimeOrOperationCount(eDisplay.E_OPERATING_TIME);
                    pPreventiveMaintananceCDC.eDisplayOption = eDisplay.E_OPERATING_TIME;
                }
                else if (PreventiveMaintenanceSettingsDialog.cmbDisplayOption.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("WNV_PM_OP_OC_50"))
                {
                    InitializeGridForOperatingTimeAndCount();
                    pPreventiveMaintananceCDC.eDisplayOption = eDisplay.OPERATING_TIME_AND_COUNT;
                }
                // This must run after eDisplayOption is set, because PopulateGridData uses the
                // stored mode to choose how each row's cells are filled.
                PopulateGridData();
                PreventiveMaintenanceSettingsDialog.listViewSettings.EndUpdate();
            }
            catch (Exception objException)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(objException.Message, objException.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Focuses the list view item.
        /// </summary>
        /// <param name="index">The index.</param>
        private void focusListViewItem(int index)
        {
            // Gives the list focus, selects and focuses the row at index, and repaints.
            // SetRowNumber then updates the row the list view tracks, which the Up and Down
            // handlers read afterwards.
            PreventiveMaintenanceSettingsDialog.listViewSettings.Focus();
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[index].Selected = true;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[index].Focused = true;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Refresh();
            PreventiveMaintenanceSettingsDialog.listViewSettings.SetRowNumber(index);
        }

        /// <summary>
        /// Handles the Click event of the btnDown control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // Moves the first selected row down by one. SelectedItems[0] throws when nothing is
            // selected, and that case ends up in the logged catch.
            try
            {
                int selectedIndex = -1;
                selectedIndex = PreventiveMaintenanceSettingsDialog.listViewSettings.SelectedItems[0].Index;
                // The last row, at Number - 1, cannot move down, so Down is switched off and the
                // row only gets focus again.
                if (selectedIndex == pPreventiveMaintananceCDC.Number - 1 || selectedIndex == -1)
                {
                    PreventiveMaintenanceSettingsDialog.btnDown.Enabled = false;
                    focusListViewItem(selectedIndex);
                }
                else
                {
                    // The entries and cell texts are swapped, the selection moves to the row's new
                    // position, and the old position is deselected and unfocused so that only the
                    // moved row stays selected.
                    SwapRecords(selectedIndex, selectedIndex + 1);
                    focusListViewItem(selectedIndex + 1);
                    PreventiveMaintenanceSettingsDialog.listViewSettings.Items[selectedIndex].Selected = false;
                    PreventiveMaintenanceSettingsDialog.listViewSettings.Items[selectedIndex].Focused = false;
                }
                // The list view's tracked row was set by focusListViewItem, so Up and Down are
                // updated for the row's new position.
                EnableDisableUpDownButtons(PreventiveMaintenanceSettingsDialog.listViewSettings.GetRowNumber());
            }
            catch (Exception objException)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(objException.Message, objException.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the Click event of the btnUp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // This mirrors btnDown_Click: the first selected row moves up by one. Row 0 cannot
            // move up, so Up is switched off there.
            try
            {
                int selectedIndex = -1;
                selectedIndex = PreventiveMaintenanceSettingsDialog.listViewSettings.SelectedItems[0].Index;
                if (selectedIndex == 0 || selectedIndex == -1)
                {
                    PreventiveMaintenanceSettingsDialog.btnUp.Enabled = false;
                    focusListViewItem(selectedIndex);
                }
                else if (selectedIndex > 0)
                {
                    // After swapping with the row above, the selection follows the moved row, and
                    // the original index is cleared.
                    SwapRecords(selectedIndex, selectedIndex - 1);
                    focusListViewItem(selectedIndex - 1);
                    PreventiveMaintenanceSettingsDialog.listViewSettings.Items[selectedIndex].Selected = false;
                    PreventiveMaintenanceSettingsDialog.listViewSettings.Items[selectedIndex].Focused = false;
                }
                // Up and Down are recomputed from the tracked row, which focusListViewItem has
                // just set.
                EnableDisableUpDownButtons(PreventiveMaintenanceSettingsDialog.listViewSettings.GetRowNumber());
            }
            catch (Exception objException)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(objException.Message, objException.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }
        //Enable Disable Up and Down Buttons
        /// <summary>
        /// Enables the disable up down buttons.
        /// </summary>
        /// <param name="row">The row.</param>
        private void EnableDisableUpDownButtons(int row)
        {
            // Row 0 turns Up off and turns Down on only when there is more than one entry. The
            // last row, Number - 1, turns Down off. Any row in between turns both on. For example,
            // with Number 3, row 0 gives Up off and Down on, row 1 gives both on, and row 2 gives
            // Up on and Down off.
            if (row <= PreventiveMaintenanceSettingsDialog.listViewSettings.Items.Count)
            {
                if (row == 0)
                {
                    PreventiveMaintenanceSettingsDialog.btnUp.Enabled = false;
                    // With a single entry, row 0 is both the first and the last row, so both
                    // buttons end up off.
                    if (pPreventiveMaintananceCDC.Number > 1)
                    {
                        PreventiveMaintenanceSettingsDialog.btnDown.Enabled = true;
                    }
                    else if (pPreventiveMaintananceCDC.Number == 1)
                    {
                        PreventiveMaintenanceSettingsDialog.btnDown.Enabled = false;
                    }
                }
                else if (row == pPreventiveMaintananceCDC.Number - 1)
                {
                    PreventiveMaintenanceSettingsDialog.btnUp.Enabled = true;
                    PreventiveMaintenanceSettingsDialog.btnDown.Enabled = false;
                }
                else
                {
                    PreventiveMaintenanceSettingsDialog.btnUp.Enabled = true;
                    PreventiveMaintenanceSettingsDialog.btnDown.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Swaps the records.
        /// </summary>
        /// <param name="nRow1">The n row1.</param>
        /// <param name="nRow2">The n row2.</param>
        private void SwapRecords(int nRow1, int nRow2)
        {
            //Swap Records.
            IndividualPMSCDC iOldIndividualPMSCDC = new IndividualPMSCDC(pPreventiveMaintananceCDC.PreventiveMaintananceArray[nRow1]);
            // Copies of both entries, made with the copy constructor, are taken before either slot
            // is written. The second assignment therefore does not read a slot that has already
            // been replaced.
            IndividualPMSCDC iNewIndividualPMSCDC = new IndividualPMSCDC(pPreventiveMaintananceCDC.PreventiveMaintananceArray[nRow2]);
            pPreventiveMaintananceCDC.PreventiveMaintananceArray[nRow2] = iOldIndividualPMSCDC;
            pPreventiveMaintananceCDC.PreventiveMaintananceArray[nRow1] = iNewIndividualPMSCDC;
            //Swap the ListView Records.

            string strTmp = string.Empty;
            //Monitoring Device
            strTmp = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[1].Text;
            // The cell texts are swapped one column at a time, with no rebuild of the row. Column
            // 0 is not touched, so the sequence numbers stay 1..n in display order.
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[1].Text = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[1].Text;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[1].Text = strTmp;
            strTmp = string.Empty;

            //operating time data device
            strTmp = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[2].Text;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[2].Text = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[2].Text;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[2].Text = strTmp;
            strTmp = string.Empty;

            //data type
            strTmp = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[3].Text;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[3].Text = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[3].Text;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[3].Text = strTmp;
            strTmp = string.Empty;

            //OT threshold level 1
            strTmp = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[4].Text;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[4].Text = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[4].Text;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[4].Text = strTmp;
            strTmp = string.Empty;

            //OT threshold level 2
            strTmp = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[5].Text;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[5].Text = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[5].Text;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[5].Text = strTmp;
            strTmp = string.Empty;

            //OT threshold level 3
            strTmp = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[6].Text;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[6].Text = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[6].Text;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[6].Text = strTmp;
            strTmp = string.Empty;

            //OT Report device level 1
            strTmp = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[7].Text;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[7].Text = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[7].Text;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[7].Text = strTmp;
            strTmp = string.Empty;

            //ot Report device level 2
            strTmp = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[8].Text;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[8].Text = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[8].Text;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[8].Text = strTmp;
            strTmp = string.Empty;

            //ot Report device level 3
            strTmp = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[9].Text;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[9].Text = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[9].Text;
            PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[9].Text = strTmp;
            strTmp = string.Empty;

            // Columns 10 to 17 exist only in the combined layout. The single-mode layouts have ten
            // columns, 0 to 9.
            if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
            {
                //oc data device
                strTmp = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[10].Text;
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[10].Text = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[10].Text;
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[10].Text = strTmp;
                strTmp = string.Empty;

                //oc data type
                strTmp = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[11].Text;
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[11].Text = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[11].Text;
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[11].Text = strTmp;
                strTmp = string.Empty;

                //OC threshold level 1
                strTmp = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[12].Text;
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[12].Text = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[12].Text;
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[12].Text = strTmp;
                strTmp = string.Empty;

                //OC threshold level 2
                strTmp = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[13].Text;
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[13].Text = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[13].Text;
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[13].Text = strTmp;
                strTmp = string.Empty;

                //OC threshold level 3
                strTmp = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[14].Text;
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[14].Text = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[14].Text;
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[14].Text = strTmp;
                strTmp = string.Empty;

                //OC Report device level 1
                strTmp = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[15].Text;
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[15].Text = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[15].Text;
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[15].Text = strTmp;
                strTmp = string.Empty;

                //oc Report device level 2
                strTmp = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[16].Text;
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[16].Text = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[16].Text;
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[16].Text = strTmp;
                strTmp = string.Empty;

                //oc Report device level 3
                strTmp = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[17].Text;
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow1].SubItems[17].Text = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[17].Text;
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items[nRow2].SubItems[17].Text = strTmp;
                strTmp = string.Empty;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnRemove control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // When more than one row is selected, the selected entries are removed together.
            // Otherwise the focused row is removed on its own. Afterwards the count spinner,
            // Number and value are brought in line, and focus is placed on a nearby row.
            try
            {
                ListView.SelectedListViewItemCollection selectedItemCollection = PreventiveMaintenanceSettingsDialog.listViewSettings.SelectedItems;
                if (selectedItemCollection.Count > 1)
                {
                    bool blNeedToFocus = false;
                    // The first selected index sets where focus goes after the removal.
                    int iStartRow = selectedItemCollection[0].Index;
                    for (int i = 0; i < selectedItemCollection.Count; i++)
                    {
                        // If the last entry is among the selected rows, focus goes to the row just
                        // before the first selected row instead. For example, with 5 rows and rows
                        // 3 and 4 removed, focus goes to row 2.
                        if (selectedItemCollection[i].Index == pPreventiveMaintananceCDC.PreventiveMaintananceArray.Count - 1)
                        {
                            blNeedToFocus = true;
                        }
                        // The selected slots are set to null instead of being removed, so the
                        // indexes of the selected rows still to be visited in this loop stay
                        // valid.
                        pPreventiveMaintananceCDC.PreventiveMaintananceArray[selectedItemCollection[i].Index] = null;
                    }
                    List<IndividualPMSCDC> objTemp = new List<IndividualPMSCDC>();
                    // Copying only the non-null entries removes the selected ones and keeps the
                    // others in their order.
                    foreach (IndividualPMSCDC objIndividual in pPreventiveMaintananceCDC.PreventiveMaintananceArray)
                    {
                        if (objIndividual != null)
                        {
                            objTemp.Add(objIndividual);
                        }
                    }
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray = objTemp;
                    pPreventiveMaintananceCDC.Number = pPreventiveMaintananceCDC.PreventiveMaintananceArray.Count;
                    // The spinner shows the new count. AddOrDeleteRowsFromListview then compares
                    // that count with value and updates the list rows.
                    PreventiveMaintenanceSettingsDialog.iNumberOfItems.Value = pPreventiveMaintananceCDC.Number;
                    AddOrDeleteRowsFromListview(pPreventiveMaintananceCDC.Number);

                    int nCount = pPreventiveMaintananceCDC.Number;
                    // When nothing is left, no row can receive focus.
                    if (nCount != 0)
                    {
                        if (blNeedToFocus)
                        {
                            focusListViewItem(iStartRow - 1);
                        }
                        else
                        {
                            focusListViewItem(iStartRow);
                        }
                    }
                }
                else
                {
                    // FocusedItem supplies the row to remove. If nothing is focused, the exception
                    // goes to the logged catch and nothing is removed.
                    int row = PreventiveMaintenanceSettingsDialog.listViewSettings.FocusedItem.Index;
                    int previousCount = pPreventiveMaintananceCDC.PreventiveMaintananceArray.Count;
                    pPreventiveMaintananceCDC.PreventiveMaintananceArray.RemoveAt(row);
                    // SingleRowNumber records the removed row as a 1-based number.
                    pPreventiveMaintananceCDC.SingleRowNumber = row + 1;
                    pPreventiveMaintananceCDC.Number = pPreventiveMaintananceCDC.PreventiveMaintananceArray.Count;
                    PreventiveMaintenanceSettingsDialog.iNumberOfItems.Value = pPreventiveMaintananceCDC.Number;
                    AddOrDeleteRowsFromListview(pPreventiveMaintananceCDC.Number);

                    // A full rebuild renumbers the sequence column, so the rows below the removed
                    // one move up by one number.
                    PopulateGridData();
                    // If the removed row was the last one, focus goes to the row before it, unless
                    // the list is now empty. Otherwise the same index now holds the next row and
                    // gets focus. For example, with 4 rows, removing index 3 focuses index 2, and
                    // removing index 1 focuses index 1.
                    if (row == previousCount - 1)
                    {
                        if (previousCount != 1)
                        {
                            focusListViewItem(row - 1);
                        }
                    }
                    else
                    {
                        focusListViewItem(row);
                    }
                }
                // The button states are updated to match the new selection and row count.
                EnableDisableControls();
            }
            catch (Exception objException)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(objException.Message, objException.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the Click event of the btnEdit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Edits one or more entries through IndividualPMSDlgHandler. The handler gets a new
            // PreventiveMaintenanceCDC built from the clone, and that copy replaces the clone only
            // when the handler's dialog reports OK. The grid is rebuilt in either case.
            string w = string.Empty;
            ListView.SelectedListViewItemCollection selectedItemCollection = PreventiveMaintenanceSettingsDialog.listViewSettings.SelectedItems;
            try
            {
                if (selectedItemCollection.Count > 1)
                {
                    // MultiFlag and the list of selected rows are set on the clone before the copy
                    // for the dialog is built.
                    pPreventiveMaintananceCDC.MultiFlag = true;
                    pPreventiveMaintananceCDC.MultiSelectedRowNumber.Clear();
                    foreach (ListViewItem item in selectedItemCollection)
                    {
                        // The sequence column is 1-based text, so subtracting 1 gives the array
                        // index. For example, "3" becomes 2.
                        pPreventiveMaintananceCDC.MultiSelectedRowNumber.Add(Convert.ToInt32(item.SubItems[0].Text) - 1);
                    }
                    PreventiveMaintenanceCDC tempPMSCDC = new PreventiveMaintenanceCDC(pPreventiveMaintananceCDC);
                    IndividualPMSDlgHandler objIndividualPMSDlgHandler = new IndividualPMSDlgHandler(tempPMSCDC);
                    if (DialogResult.OK == objIndividualPMSDlgHandler.IndividualPMSDialog.DialogResult)
                    {
                        // On OK the edited copy replaces the working clone. On any other result
                        // the copy is thrown away, along with everything changed in it.
                        pPreventiveMaintananceCDC = tempPMSCDC;
                    }
                    // The grid is rebuilt from whichever object is now the working clone.
                    PopulateGridData();
                }
                else
                {
                    //Single line selection
                    pPreventiveMaintananceCDC.MultiFlag = false;
                    // w holds the focused row's 1-based sequence text. FocusedItem being null
                    // throws here, and the catch shows the message.
                    w = PreventiveMaintenanceSettingsDialog.listViewSettings.FocusedItem.SubItems[0].Text;
                    var pTempPreventiveMaintenanceCDC = new PreventiveMaintenanceCDC(pPreventiveMaintananceCDC);
                    pTempPreventiveMaintenanceCDC.SingleRowNumber = Convert.ToInt32(w);
                    // The copy's Number is taken from the list view's row count, not from the
                    // clone's Number.
                    pTempPreventiveMaintenanceCDC.Number = PreventiveMaintenanceSettingsDialog.listViewSettings.Items.Count;
                    IndividualPMSDlgHandler objIndividualPMSDlgHandler = new IndividualPMSDlgHandler(pTempPreventiveMaintenanceCDC);
                    EnableDisableControls();
                    if (DialogResult.OK == objIndividualPMSDlgHandler.IndividualPMSDialog.DialogResult)
                    {
                        pPreventiveMaintananceCDC = pTempPreventiveMaintenanceCDC;
                    }
                    PopulateGridData();
                }
            }
            catch (Exception ex)
            {
                // Errors in this handler are shown in a message box instead of being written to
                // the error log.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Intialize preventive maintenance settings dialog
        /// </summary>
        private void Init()
        {
            //Gets screen instance
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PreventiveMaintenanceSettingsDialog;
            // The factory builds whichever dialog type was set just above, so the type must be set
            // before CreateDialog. The result is cast to the settings dialog type.
            PreventiveMaintenanceSettingsDialog = (PreventiveMaintenanceSettingsDialog)DialogFactory.Default.CreateDialog();
            // The Tag is set before MultiLanguage.Default.UpdateStrings processes the dialog's
            // texts.
            PreventiveMaintenanceSettingsDialog.Tag = "TXT=" + XMLResourceManager.Default.GetMLString("WNV_PREVENTIVE_MAIN_50");
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(PreventiveMaintenanceSettingsDialog);

            // Handlers are wired before the first values are assigned, so any change events those
            // assignments raise go through the same paths as user edits.
            SubscribeEvents();
            PreventiveMaintenanceSettingsDialog.iNumberOfItems.Value = pPreventiveMaintananceCDC.Number;
            // value is set to the loaded count, so that the first AddOrDeleteRowsFromListview call
            // compares against the entries that already exist.
            value = pPreventiveMaintananceCDC.Number;
            // The combo has to contain the localized strings before one of them can be chosen as
            // SelectedItem below.
            FillComboDisplayOption();
            if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME)
            {
                PreventiveMaintenanceSettingsDialog.cmbDisplayOption.SelectedItem = XMLResourceManager.Default.GetMLString("WNV_PM_OP_TIME_50");
            }
            else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATION_COUNT)
            {
                PreventiveMaintenanceSettingsDialog.cmbDisplayOption.SelectedItem = XMLResourceManager.Default.GetMLString("WNV_PM_OP_COUNT_50");
            }
            else if (pPreventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
            {
                PreventiveMaintenanceSettingsDialog.cmbDisplayOption.SelectedItem = XMLResourceManager.Default.GetMLString("WNV_PM_OP_OC_50");
            }

            // UpdateListControl builds the columns for the stored mode and then reloads every row,
            // leaving a complete grid before the dialog is shown.
            UpdateListControl();
            EnableDisableControls();
            // IsLoading stays true while the modal dialog runs and is reset only after ShowDialog
            // returns.
            PreventiveMaintenanceSettingsDialog.listViewSettings.IsLoading = true;
            // ShowDialog blocks until the dialog closes. All editing happens through the handlers
            // while this call waits.
            PreventiveMaintenanceSettingsDialog.ShowDialog();
            PreventiveMaintenanceSettingsDialog.listViewSettings.IsLoading = false;
        }

        /// <summary>
        /// Enables the disable controls.
        /// </summary>
        private void EnableDisableControls()
        {
            // MultiSelect is switched off on every call. The remaining rules are: no rows, or no
            // selection, switches all four row buttons off; a selection switches Edit and Remove
            // on; and Up and Down depend on whether one or several rows are selected.
            PreventiveMaintenanceSettingsDialog.listViewSettings.MultiSelect = false;
            if (PreventiveMaintenanceSettingsDialog.listViewSettings.Items.Count == 0)
            {
                PreventiveMaintenanceSettingsDialog.btnEdit.Enabled = false;
                PreventiveMaintenanceSettingsDialog.btnRemove.Enabled = false;
                PreventiveMaintenanceSettingsDialog.btnUp.Enabled = false;
                PreventiveMaintenanceSettingsDialog.btnDown.Enabled = false;
            }
            else if (PreventiveMaintenanceSettingsDialog.listViewSettings.SelectedItems.Count == 0)
            {
                PreventiveMaintenanceSettingsDialog.btnEdit.Enabled = false;
                PreventiveMaintenanceSettingsDialog.btnRemove.Enabled = false;
                PreventiveMaintenanceSettingsDialog.btnUp.Enabled = false;
                PreventiveMaintenanceSettingsDialog.btnDown.Enabled = false;
            }
            else
            {
                PreventiveMaintenanceSettingsDialog.btnEdit.Enabled = true;
                PreventiveMaintenanceSettingsDialog.btnRemove.Enabled = true;
                // Up and Down move a single row, so they stay off while more than one row is
                // selected.
                if (PreventiveMaintenanceSettingsDialog.listViewSettings.SelectedItems.Count > 1)
                {
                    PreventiveMaintenanceSettingsDialog.btnUp.Enabled = false;
                    PreventiveMaintenanceSettingsDialog.btnDown.Enabled = false;
                }
                else
                {
                    // With exactly one row selected, Up and Down follow that row's position.
                    EnableDisableUpDownButtons(PreventiveMaintenanceSettingsDialog.listViewSettings.SelectedItems[0].Index);
                }
            }
        }

        /// <summary>
        /// Fills the combo display option.
        /// </summary>
        private void FillComboDisplayOption()
        {
            // Items are added in the order time, count, then both.
            // cmbDisplayOption_SelectedValueChanged and Init compare the selection with these same
            // resource strings, so the keys have to stay in step.
            PreventiveMaintenanceSettingsDialog.cmbDisplayOption.Items.Clear();
            PreventiveMaintenanceSettingsDialog.cmbDisplayOption.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OP_TIME_50"));
            PreventiveMaintenanceSettingsDialog.cmbDisplayOption.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OP_COUNT_50"));
            PreventiveMaintenanceSettingsDialog.cmbDisplayOption.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OP_OC_50"));
        }

        /// <summary>
        /// Initializes the grid for for operating time and count.
        /// </summary>
        private void InitializeGridForOperatingTimeAndCount()
        {
            // Builds the eighteen-column combined layout. Each width is set by index right after
            // its Add, so the order of calls fixes the indexes: 0 to 3 here, 4 to 9 in
            // InitializeThershold, 10 and 11 here, and 12 to 17 in
            // InitializeThersholdTimeAndCount. SwapRecords and the column enum depend on these
            // positions.
            PreventiveMaintenanceSettingsDialog.listViewSettings.Clear();

            //Sequence Number
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPT_NO_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[0].Width = 60;
            //Monitoring Device
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_MONITOR_DEVICE_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[1].Width = 110;
            //Operatating time data
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPT_TIME_DATA_STORE_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[2].Width = 160;

            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_DATA_TYPE_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[3].Width = 90;

            // InitializeThershold must run after exactly four columns exist, because it sets
            // widths at indexes 4 to 9.
            InitializeThershold();

            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPC_TIME_DATA_STORE_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[10].Width = 160;

            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_DATA_TYPE_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[11].Width = 90;

            // The count thresholds and report devices take indexes 12 to 17. Their headers come
            // from the same resource keys as the time columns.
            InitializeThersholdTimeAndCount();
        }

        /// <summary>
        /// Initializes the grid for for operating time and operating count.
        /// </summary>
        private void InitializeGridForForOperatingTimeOrOperationCount(eDisplay aDisplayOption)
        {
            // Builds the ten-column layout used by both single modes. Only the header of column 2
            // differs: the time storage device or the count storage device.
            PreventiveMaintenanceSettingsDialog.listViewSettings.Clear();

            //Sequence Number
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPT_NO_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[0].Width = 60;
            //Monitoring Device
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_MONITOR_DEVICE_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[1].Width = 110;
            //Operatating time data store
            if (aDisplayOption == eDisplay.E_OPERATING_TIME)
            {
                PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPT_TIME_DATA_STORE_50"));
                PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[2].Width = 160;
            }
            else if (aDisplayOption == eDisplay.E_OPERATION_COUNT)
            {
                PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPC_TIME_DATA_STORE_50"));
                PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[2].Width = 160;
            }
            // The data-type column sits at index 3 in both single modes. The double-click handler
            // reads it to set the numeric editor's upper limit.
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_DATA_TYPE_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[3].Width = 90;

            InitializeThershold();
            // ColumnHeaderAutoResizeStyle.None leaves the explicit widths set above unchanged.
            PreventiveMaintenanceSettingsDialog.listViewSettings.AutoResizeColumns(ColumnHeaderAutoResizeStyle.None);
        }

        /// <summary>
        /// Initializes the thershold.
        /// </summary>
        private void InitializeThershold()
        {
            //Operating time threshold level 1
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPT_TIME_LV1_THERSHOLD_50"));
            // The six threshold and report columns are added at indexes 4 to 9. The fixed width
            // indexes assume that exactly four columns come before them.
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[4].Width = 130;
            //Operatating time threshold level 2
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPT_TIME_LV2_THERSHOLD_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[5].Width = 130;
            //Operatating time threshold level 3
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPT_TIME_LV3_THERSHOLD_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[6].Width = 130;
            //Operatating time report device level 1
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPT_TIME_LV1_REPORT_DEVICE_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[7].Width = 160;
            //Operatating time report device level 2
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPT_TIME_LV2_REPORT_DEVICE_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[8].Width = 160;
            //Operatating time report device level 3
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPT_TIME_LV3_REPORT_DEVICE_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[9].Width = 160;
        }

        /// <summary>
        /// Initializes the thershold time and count.
        /// </summary>
        private void InitializeThersholdTimeAndCount()
        {
            //Operating time threshold level 1
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPT_TIME_LV1_THERSHOLD_50"));
            // These widths assume the combined layout already has columns 0 to 11, so the new
            // columns fall at 12 to 17.
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[12].Width = 130;
            //Operatating time threshold level 2
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPT_TIME_LV2_THERSHOLD_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[13].Width = 130;
            //Operatating time threshold level 3
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPT_TIME_LV3_THERSHOLD_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[14].Width = 130;
            //Operatating time report device level 1
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPT_TIME_LV1_REPORT_DEVICE_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[15].Width = 160;
            //Operatating time report device level 2
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPT_TIME_LV2_REPORT_DEVICE_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[16].Width = 160;
            //Operatating time report device level 3
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PM_OPT_TIME_LV3_REPORT_DEVICE_50"));
            PreventiveMaintenanceSettingsDialog.listViewSettings.Columns[17].Width = 160;
        }

        /// <summary>
        /// Populates the grid data for operating time.
        /// </summary>
        /// <param name="aPos">A position.</param>
        /// <param name="alstItem">The alst item.</param>
        /// <param name="bFlag">if set to <c>true</c> [b flag].</param>
        private void PopulateGridDataForOperatingTime(int aPos, ListViewItem alstItem, bool bFlag)
        {
            // Appends the eight time cells after the monitoring device: storage device, data type,
            // three threshold cells and three report devices. Device addresses are converted to
            // display form with GetDisplayDeviceAddressByCDCValues.
            alstItem.SubItems.Add(NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].stringOTTimeDataStoringDevice, true));//Operation Time Data Storing Device(wOITDev)
            // The data-type text comes from GetDataTypeString. The double-click handler compares
            // it against the same resource strings.
            alstItem.SubItems.Add(GetDataTypeString(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].eOTDataTypee));// Operational time data type(wOITType)

            //Operating time threshold level 1
            if (pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].eOTThresholde == eThreshold.Internal)// Threshold Value Internal or External
            {
                // A zero threshold is shown as an empty cell. An empty threshold cell opens the
                // full entry dialog on double-click and counts as blank in DeleteBlankRows.
                if (pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].OTThresholdValueLvl1 == 0)
                {
                    alstItem.SubItems.Add(string.Empty);
                }
                else
                {
                    alstItem.SubItems.Add(Convert.ToString(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].OTThresholdValueLvl1));//Operational time threshold1(wOITV1)
                }
            }
            else if (eThreshold.External == pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].eOTThresholde)
            {
                alstItem.SubItems.Add(NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].stringOTThresholdDeviceLvl1, true));//Operational time threshold1(wOITV1)
            }
            //Operating time threshold level 2
            if (pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].eOTThresholde == eThreshold.Internal)
            {
                if (pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].OTThresholdValueLvl2 == 0)
                {
                    alstItem.SubItems.Add(string.Empty);
                }
                else
                {
                    alstItem.SubItems.Add(Convert.ToString(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].OTThresholdValueLvl2));//Operational time threshold1(wOITV2)
                }
            }
            else if (eThreshold.External == pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].eOTThresholde)
            {
                alstItem.SubItems.Add(NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].stringOTThresholdDeviceLvl2, true));//Operational time threshold2(wOITV2)
            }

            //Operating time threshold level 3
            if (pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].eOTThresholde == eThreshold.Internal)
            {
                if (pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].OTThresholdValueLvl3 == 0)
                {
                    alstItem.SubItems.Add(string.Empty);
                }
                else
                {
                    alstItem.SubItems.Add(Convert.ToString(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].OTThresholdValueLvl3));//Operational time threshold1(wOITV3)
                }
            }
            else if (eThreshold.External == pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].eOTThresholde)
            {
                alstItem.SubItems.Add(NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].stringOTThresholdDeviceLvl3, true));//Operational time threshold3(wOITV3)
            }
            //Operating time threshold output level 1
            alstItem.SubItems.Add(NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].stringOTReportDeviceLvl1, true));//Operatin Time threshold report Device1(wOITReport)
            //Operating time threshold output level 2
            alstItem.SubItems.Add(NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].stringOTReportDeviceLvl2, true));//Operatin Time threshold report Device1(wOITReport)
            //Operating time threshold output level 3
            alstItem.SubItems.Add(NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].stringOTReportDeviceLvl3, true));//Operatin Time threshold report Device1(wOITReport)
            // The time-only layout adds the row here. The combined layout passes false, so that
            // PopulateGridDataForOperationCount can append the count cells before the row is
            // added.
            if (bFlag)
            {
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items.Add(alstItem);
                PreventiveMaintenanceSettingsDialog.listViewSettings.Refresh();
            }
        }

        /// <summary>
        /// Gets the type of the data.
        /// </summary>
        /// <param name="aeDataType">Type of the ae data.</param>
        /// <returns>DataType</returns>
        private string GetDataTypeString(eDataType aeDataType)
        {
            // E_DT_BIN16_PLUS and E_DT_BIN32_PLUS map to localized strings. Any other value gives
            // an empty string, and the double-click handler then matches neither numeric limit.
            string s = string.Empty;
            switch (aeDataType)
            {
                case eDataType.E_DT_BIN16_PLUS:
                    {
                        s = XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE1_50");
                    }
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    {
                        s = XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE2_50");
                    }
                    break;
            }

            return s;
        }

        /// <summary>
        /// Populates the grid data.
        /// </summary>
        private void PopulateGridData()
        {
            // Passing true clears every list row and rebuilds the whole grid from the array.
            PopulateGridData(true);
        }

        /// <summary>
        /// Populates the grid data.
        /// </summary>
        private void PopulateGridData(bool hasChangedDisplayOption)
        {
            // With true, every row is cleared and rebuilt. With false, rows from the current list
            // length up to the array length are appended; if the array is shorter than the list,
            // the selected list rows are removed instead. For example, with false, 3 list rows and
            // 5 entries add rows 4 and 5.
            int aItemlstCount = pPreventiveMaintananceCDC.PreventiveMaintananceArray.Count();
            bool iNeedToAdd = true;
            int listItemCount = 0;
            if (hasChangedDisplayOption)
            {
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items.Clear();
            }
            else
            {
                if (aItemlstCount < PreventiveMaintenanceSettingsDialog.listViewSettings.Items.Count)
                {
                    iNeedToAdd = false;
                }
                // In append mode the loop below starts at the current list length, so existing
                // rows are kept and only the missing ones are built.
                listItemCount = PreventiveMaintenanceSettingsDialog.listViewSettings.Items.Count;
            }


            PreventiveMaintenanceSettingsDialog.listViewSettings.BeginUpdate();
            if (iNeedToAdd)
            {
                if (aItemlstCount > 0)
                {
                    // Grid lines are shown when the list has entries and hidden when it is empty.
                    PreventiveMaintenanceSettingsDialog.listViewSettings.GridLines = true;
                    for (int i = listItemCount; i < aItemlstCount; i++)
                    {
                        // The sequence cell holds i + 1. btnEdit_Click and
                        // ModifyIndividualPreventiveMaintenanceSettings read this 1-based number
                        // back.
                        ListViewItem listViewItem = new ListViewItem((i + 1).ToString());
                        // The monitoring device always fills column 1, before the mode-specific
                        // cells are appended.
                        listViewItem.SubItems.Add(NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pPreventiveMaintananceCDC.PreventiveMaintananceArray[i].StringMonitoringDevice, true));//Monitoring Device(wTMonDev)
                        switch (pPreventiveMaintananceCDC.eDisplayOption)
                        {
                            case eDisplay.E_OPERATING_TIME:
                                PopulateGridDataForOperatingTime(i, listViewItem, true);
                                break;
                            case eDisplay.E_OPERATION_COUNT:
                                PopulateGridDataForOperationCount(i, listViewItem);
                                break;
                            case eDisplay.OPERATING_TIME_AND_COUNT:
                                // In the combined layout the time cells go in without adding the
                                // row. The count cells are then appended and the finished row is
                                // added.
                                PopulateGridDataForOperatingTime(i, listViewItem, false);
                                PopulateGridDataForOperationCount(i, listViewItem);
                                break;
                        }
                    }
                }
                else
                {
                    PreventiveMaintenanceSettingsDialog.listViewSettings.GridLines = false;
                }
            }
            else
            {
                // This branch runs only in append mode when the array has fewer entries than the
                // list, for example after entries were removed from the array before the grid was
                // updated.
                foreach (object selectedItem in PreventiveMaintenanceSettingsDialog.listViewSettings.SelectedItems)
                {
                    ((ListViewItem)selectedItem).Remove();
                }
            }
            PreventiveMaintenanceSettingsDialog.listViewSettings.EndUpdate();
            // The button states are recomputed, because rows and selection may both have changed.
            EnableDisableControls();
        }
        /// <summary>
        /// Populates the grid data for operation count.
        /// </summary>
        /// <param name="aPos">A position.</param>
        /// <param name="alstItem">The alst item.</param>
        private void PopulateGridDataForOperationCount(int aPos, ListViewItem alstItem)
        {
            try
            {
                // Appends the eight count cells using the same pattern as the time cells. In
                // count-only mode they fill columns 2 to 9, and in the combined layout columns 10
                // to 17. The row is then added to the list.
                alstItem.SubItems.Add(NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].stringOCCountDataStoringDevice, true));//OC Work Data Store Device
                alstItem.SubItems.Add(GetDataTypeString(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].eOCDataTypee));//OCDataTypee

                //Operating count threshold level 1
                if (pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].eOCThresholde == eThreshold.Internal)// Threshold Value Internal or External
                {
                    // As with time thresholds, an Internal zero is shown empty, and an External
                    // source shows the threshold device instead of a number.
                    if (pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].OCThresholdValueLvl1 == 0)
                    {
                        alstItem.SubItems.Add(string.Empty);
                    }
                    else
                    {
                        alstItem.SubItems.Add(Convert.ToString(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].OCThresholdValueLvl1));
                    }
                }
                else if (eThreshold.External == pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].eOCThresholde)
                {
                    alstItem.SubItems.Add(NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].stringOCThresholdDeviceLvl1, true));
                }
                //Operating count threshold level 2
                if (pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].eOCThresholde == eThreshold.Internal)
                {
                    if (pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].OCThresholdValueLvl2 == 0)
                    {
                        alstItem.SubItems.Add(string.Empty);
                    }
                    else
                    {
                        alstItem.SubItems.Add(Convert.ToString(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].OCThresholdValueLvl2));
                    }
                }
                else if (eThreshold.External == pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].eOCThresholde)
                {
                    alstItem.SubItems.Add(NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].stringOCThresholdDeviceLvl2, true));
                }
                //Operating count threshold level 3
                if (pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].eOCThresholde == eThreshold.Internal)
                {
                    if (pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].OCThresholdValueLvl3 == 0)
                    {
                        alstItem.SubItems.Add(string.Empty);
                    }
                    else
                    {
                        alstItem.SubItems.Add(Convert.ToString(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].OCThresholdValueLvl3));
                    }
                }
                else if (eThreshold.External == pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].eOCThresholde)
                {
                    alstItem.SubItems.Add(NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].stringOCThresholdDeviceLvl3, true));
                }
                //Operating Count threshold output level 1
                alstItem.SubItems.Add(NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].stringOCReportDeviceLvl1, true));
                //Operating count threshold output level 2
                alstItem.SubItems.Add(NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].stringOCReportDeviceLvl2, true));
                //Operating count threshold output level 3
                alstItem.SubItems.Add(NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pPreventiveMaintananceCDC.PreventiveMaintananceArray[aPos].stringOCReportDeviceLvl3, true));

                // Unlike the time method, this one always adds the row, because it appends the
                // last cells in both layouts that use it.
                PreventiveMaintenanceSettingsDialog.listViewSettings.Items.Add(alstItem);
                PreventiveMaintenanceSettingsDialog.listViewSettings.Refresh();
            }
            catch (Exception objException)
            {
                // If filling a row fails, the exception is logged and that row may be missing from
                // the list.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(objException.Message, objException.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Updates the list control.
        /// </summary>
        private void UpdateListControl()
        {
            // Builds the columns that match the stored mode and then reloads every row. If the
            // mode matches no case, the columns stay as they are, but the rows are still reloaded.
            switch (pPreventiveMaintananceCDC.eDisplayOption)
            {
                case eDisplay.E_OPERATING_TIME:
                    // Time-only and count-only share one initializer, which is given the mode to
                    // choose the column 2 header.
                    InitializeGridForForOperatingTimeOrOperationCount(pPreventiveMaintananceCDC.eDisplayOption);
                    break;
                case eDisplay.E_OPERATION_COUNT:
                    InitializeGridForForOperatingTimeOrOperationCount(pPreventiveMaintananceCDC.eDisplayOption);
                    break;
                case eDisplay.OPERATING_TIME_AND_COUNT:
                    InitializeGridForOperatingTimeAndCount();
                    break;
            }
            PopulateGridData();
        }

        /// <summary>
        /// Modifies the individual preventive maintenance settings.
        /// </summary>
        /// <param name="row">The row.</param>
        private void ModifyIndividualPreventiveMaintenanceSettings(int row)
        {
            try
            {
                // The row's 1-based sequence text becomes SingleRowNumber on the clone before the
                // copy is built. IndividualPMSDlgHandler then edits that copy, and the copy
                // replaces the clone only when the dialog reports OK.
                string itemNumber = PreventiveMaintenanceSettingsDialog.listViewSettings.Items[row].SubItems[0].Text;
                pPreventiveMaintananceCDC.MultiFlag = false;
                pPreventiveMaintananceCDC.SingleRowNumber = Convert.ToInt32(itemNumber);
                PreventiveMaintenanceCDC ipreventivemaintananceCDC = null;
                ipreventivemaintananceCDC = new PreventiveMaintenanceCDC(pPreventiveMaintananceCDC);
                IndividualPMSDlgHandler objIndividualPMSDlgHandler = new IndividualPMSDlgHandler(ipreventivemaintananceCDC);
                // Any result other than OK throws the copy away, so changes that were cancelled
                // never reach the working clone.
                if (DialogResult.OK == objIndividualPMSDlgHandler.IndividualPMSDialog.DialogResult)
                {
                    pPreventiveMaintananceCDC = ipreventivemaintananceCDC;
                }
                // The grid is rebuilt from the current working clone, whichever object that now
                // is.
                PopulateGridData();
            }
            catch (Exception aException)
            {
                // Failures are shown to the user in a message box instead of being logged.
                MessageBox.Show(aException.Message);
            }
        }
    }
}
