/*
 * Edits the project's data copy settings in a modal dialog. Each setting holds a trigger, a
 * complete device, an optional status device and a list of source, destination and count items.
 * The constructor clones the project settings and the registered trigger condition map into
 * working copies, builds the dialog, wires its events and shows it; every edit goes into those
 * copies. Leaving a row in the settings grid saves the form into that row and validates it before
 * the next row is loaded. OK repeats the save and validation over every non-default row, then
 * writes the copy back and commits the temporary trigger map. Fields such as selectedRowNum,
 * objTriggerConditionSettingCDC, triggerCondition and isFromOKOrSelectChange carry state between
 * handlers, so the order in which handlers run decides which row and which trigger text are read.
 */
namespace WindOINV3.DialogEventHandlers
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.Editors;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;
    using TCE;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.ResourceManagement;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using WindOINV3.CDC;
    using WindOINV3.Common.Factory;
    using WindOINV3.DialogManager;
    using WindOINV3.ProjectDB;
    using WindOINV3.Serialization;
    using WindOINV3.TriggerConditionManager;
    using WindOINV4.TagManager;

    /// <summary>
    /// Dialog event handler class for data copy dialog.
    /// </summary>
    internal class DataCopyDlgHandler
    {
        #region Privates

        /// <summary>
        /// Row number of the selected index in copies item grid.
        /// </summary>
        private int selectedRowNum = 0;

        /// <summary>
        /// Trigger condition cdc
        /// </summary>
        private TriggerConditionCDC objTriggerConditionCDC = null;

        /// <summary>
        /// Trigger condition setting cdc
        /// </summary>
        private TriggerConditionSettingCDC objTriggerConditionSettingCDC = null;

        /// <summary>
        /// Trigger condition setting cdc
        /// </summary>
        private TriggerConditionSettingCDC objTriggerConditionSettingCDCForCopy = null;

        /// <summary>
        /// Clipboard key for copy paste
        /// </summary>
        private string copyPasteKey = "DataCopy";

        /// <summary>
        /// Row number of the validation error
        /// </summary>
        private int errorRow = -1;

        /// <summary>
        /// Column number of the validation error
        /// </summary>
        private int errorCol = -1;

        /// <summary>
        /// Selected triggerType from combobox
        /// </summary>
        private int selectedTriggerType;

        /// <summary>
        /// Save trigger condition, when data copy setting is current row.
        /// </summary>
        private string triggerCondition = null;

        /// <summary>
        /// Differentiate OKClicked/LostFocus and SelectionChange event handler both use different approach.
        /// </summary>
        private bool isFromOKOrSelectChange = false;

        /// <summary>
        /// Row number selected.
        /// </summary>
        private int editCellRowIdx = -1;

        /// <summary>
        /// Column number selected.
        /// </summary>
        private int editCellColIdx = -1;

        /// <summary>
        /// For checking device opened
        /// </summary>
        private bool isDeviceOpened;

        /// <summary>
        /// Copy of data.
        /// </summary>
        private DataCopyCDC dataCopyData_localCopy = null;

        /// <summary>
        /// - Binding Source
        /// </summary>
        private BindingSource bindingSource = new BindingSource();

        /// <summary>
        /// Confirm message: to reset contents
        /// </summary>
        private string confirmMessage = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_CONFIRM_MSG1");

        /// <summary>
        /// Error message: copy data count
        /// </summary>
        private string errorMsg1 = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_MSG1");

        /// <summary>
        /// Error message for different bit operand
        /// </summary>
        private string errorMsg2 = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_MSG2");

        /// <summary>
        /// Error message for device variations
        /// </summary>
        private string errorMsg3 = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_MSG3");

        /// <summary>
        /// Error message for total no. of data
        /// </summary>
        private string errorMsg4 = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_MSG4");

        /// <summary>
        /// - Error message for device out of range.
        /// </summary>
        private string errorMsg5 = XMLResourceManager.Default.GetMLString("WNV_DEVICE_ADDRESS_IS_OUT_OF_RANGE_50");

        /// <summary>
        /// Holds current data copy item list.
        /// </summary>
        private List<DataCopyItemCDC> currentDataCopyItemList = null;

        /// <summary>
        /// Copies Dialog
        /// </summary>
        private WindOINV3.DialogManager.DataCopyDialog DataCopyDialog;

        /// <summary>
        /// Data copy dialog title
        /// </summary>
        private string dataCopyDialogText = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_TITLE");

        /// <summary>
        /// - Enable columnvalue 
        /// </summary>
        private string enableColumnItem = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_ENABLE_COLUMN_ITEM");

        /// <summary>
        /// - Disable columnvalue 
        /// </summary>
        private string disableColumnItem = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_DISABLE_COLUMN_ITEM");
        #endregion

        #region Constructors
        /// <summary>
        /// Because Init ends in ShowDialog, this constructor does not return until the dialog has
        /// closed, so the whole editing session runs inside construction.
        /// </summary>
        public DataCopyDlgHandler()
        {
            // The dialog works on a clone, so Cancel or a failed OK leaves the project's
            // DataCopyCDC unchanged; only btnOK_Click assigns the clone back to the project.
            dataCopyData_localCopy = (DataCopyCDC)WNVManager.Default.projectCDC.DataCopyCDC.Clone();

            // Starts as a fresh object; CheckIfValidTriggerCondition later replaces it with the
            // trigger object of the row being validated, and btnDelete_Click replaces it with the
            // trigger object of the row being deleted.
            objTriggerConditionCDC = new TriggerConditionCDC();
            selectedRowNum = 0;
            copyPasteKey = "DataCopy";
            // The temporary map is rebuilt from RegTrigCondtnMap, so conditions registered while
            // editing collect there and reach the real map only when OK passes the temporary map
            // to ResetRegTrigCondtnMap.
            TriggerConditionManager.Default.TempRegTrigCondtnMap.Clear();
            TriggerConditionManager.Default.TempRegTrigCondtnMap = new Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData>(TriggerConditionManager.Default.RegTrigCondtnMap);
            // Must run last, because Init reads the cloned settings and the temporary map to fill
            // the dialog, and then blocks in ShowDialog.
            Init();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Triggers when button delete clicked.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The row's existing trigger object is captured before the row is replaced,
                // because the new setting would lose it and the registration call below needs it.
                objTriggerConditionCDC = dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum].ObjTriggerConditionCDC;
                // Grid rows are zero-based and copy numbers one-based, so deleting at row index 4
                // creates an empty setting numbered 5.
                dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum] = new DataCopySettingCDC(selectedRowNum + 1);
                // A clone is registered because objTriggerConditionSettingCDC is replaced on the
                // next line and must not be shared with the map entry.
                TriggerConditionSettingCDC tempTrigCondCDC = (TriggerConditionSettingCDC)objTriggerConditionSettingCDC.Clone();
                WNVScreenEntityManager.Default.RegisterTriggerCondtnToTempMap(objTriggerConditionCDC, tempTrigCondCDC, true);
                // With a fresh trigger setting, PopulateDataCopyInfo shows an empty condition
                // whenever the new row's trigger id is zero, since it then reads InputCondition
                // from this object.
                objTriggerConditionSettingCDC = new TriggerConditionSettingCDC();
                // The form is refreshed first and then the summary row in the settings grid, so
                // both show the emptied setting.
                PopulateDataCopyInfo(dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum]);
                SetDataCopyRowData(DataCopyDialog.dataCopyGrid.Rows[selectedRowNum], dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum]);
            }
            catch (Exception ex)
            {
                // As in every handler here, the exception is logged and swallowed, and the dialog
                // stays open in whatever state the handler reached.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Triggers when copy button is clicked.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // With the flag false, SaveDataCopyCDCInfo writes the typed trigger text into
                // objTriggerConditionSettingCDC.InputCondition instead of the triggerCondition
                // field, so the trigger setting cloned below carries the text currently on screen.
                this.isFromOKOrSelectChange = false;
                // The form is saved into a clone, so copying does not commit unsaved edits into
                // the stored row; the row itself is only updated on selection change or OK.
                DataCopySettingCDC dataCDC = (DataCopySettingCDC)this.dataCopyData_localCopy.DataCopySettingCDCList[this.selectedRowNum].Clone();
                this.SaveDataCopyCDCInfo(dataCDC, this.selectedRowNum);
                // This clone is also kept in the field, and PasteCommonOperation later reads its
                // InputCondition when a paste occurs.
                this.objTriggerConditionSettingCDCForCopy = (TriggerConditionSettingCDC)this.objTriggerConditionSettingCDC.Clone();
                // The clipboard payload is a two-element array: index 0 holds the data copy
                // setting and index 1 holds the trigger setting, which is the layout
                // btnPaste_Click reads back.
                object[] obj = new object[2] { dataCDC, this.objTriggerConditionSettingCDCForCopy };
                Clipboard.SetData(copyPasteKey, obj);
                // Paste is enabled only if the clipboard really holds the custom format after
                // SetData.
                DataCopyDialog.btnPaste.Enabled = Clipboard.ContainsData(copyPasteKey);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Triggers when paste button is clicked.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens if the clipboard no longer holds the format, for example after
                // another program has replaced its contents.
                if (Clipboard.ContainsData(copyPasteKey))
                {
                    object tempObj = Clipboard.GetData(copyPasteKey);
                    // Both objects are cloned again, so pasting the same clipboard entry into
                    // several rows gives each row its own instances.
                    DataCopySettingCDC dataCDC = (DataCopySettingCDC)((DataCopySettingCDC)((object[])tempObj)[0]).Clone();
                    this.objTriggerConditionSettingCDCForCopy = (TriggerConditionSettingCDC)((TriggerConditionSettingCDC)((object[])tempObj)[1]).Clone();
                    // Validates the pasted trigger and shows the pasted values on the form; the
                    // copy number and the storage into the row follow afterwards.
                    PasteCommonOperation(dataCDC);
                    // The pasted setting takes the number of the target row, not the source row:
                    // pasting into row index 6 gives copy number 7.
                    dataCDC.DataCopyNo = Convert.ToUInt16(this.selectedRowNum + 1);
                    // The summary row of the settings grid is rewritten later by
                    // SetDataCopyRowData, when the selection leaves this row or OK runs.
                    this.dataCopyData_localCopy.DataCopySettingCDCList[this.selectedRowNum] = dataCDC;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Common operation event for paste the copied record to another record
        /// </summary>
        /// <param name="dataCDC"></param>
        private void PasteCommonOperation(DataCopySettingCDC dataCDC)
        {
            // Starts as true; CheckIfValidTriggerCondition overwrites it through ref with the
            // result of ValidateCondition.
            bool resultForValidation = true;
            string validationMsg = string.Empty;
            // With the flag false, CheckIfValidTriggerCondition reads the condition text from
            // objTriggerConditionSettingCDC.InputCondition, which the next line sets, and not from
            // the triggerCondition field.
            this.isFromOKOrSelectChange = false;
            // Only the condition text comes from the copied trigger setting; the trigger type and
            // the data type are taken from dataCDC inside the check.
            this.objTriggerConditionSettingCDC.InputCondition = this.objTriggerConditionSettingCDCForCopy.InputCondition;
            this.CheckIfValidTriggerCondition(ref resultForValidation, ref validationMsg, dataCDC);
            // Read after the check, because the check passes the setting object by ref to
            // ValidateCondition and the formatting below must work on its current text.
            string calInputConditionResult1 = this.objTriggerConditionSettingCDC.InputCondition;
            // Three outcomes: valid with a zero id formats the text into the setting; invalid
            // clears the id; valid with a nonzero id formats, clears the id, and keeps the old
            // text if formatting returns empty. In every branch the id ends as zero, so
            // PopulateDataCopyInfo shows the setting's InputCondition rather than a registered
            // script.
            if (resultForValidation && dataCDC.ObjTriggerConditionCDC.DeviceORTriggerCondtnID == 0)
            {
                TriggerConditionManager.Default.FormatTriggerCondition(ref calInputConditionResult1, true, this.objTriggerConditionSettingCDC);
                this.objTriggerConditionSettingCDC.InputCondition = calInputConditionResult1;
            }
            else if (!resultForValidation)
            {
                dataCDC.ObjTriggerConditionCDC.DeviceORTriggerCondtnID = 0;
            }
            else
            {
                TriggerConditionManager.Default.FormatTriggerCondition(ref calInputConditionResult1, true, this.objTriggerConditionSettingCDC);
                dataCDC.ObjTriggerConditionCDC.DeviceORTriggerCondtnID = 0;
                if (calInputConditionResult1 != string.Empty)
                {
                    this.objTriggerConditionSettingCDC.InputCondition = calInputConditionResult1;
                }
            }
            // Passing false makes the status and complete device boxes display the setting's
            // stored devices, converted to display form.
            this.PopulateDataCopyInfo(dataCDC, false);
            // After display, the pasted setting gets a fresh trigger object, so it shares nothing
            // with the source row's registration; the condition now lives only as text in the
            // trigger box until the row is saved and validated.
            dataCDC.ObjTriggerConditionCDC = new TriggerConditionCDC();
            this.objTriggerConditionSettingCDC = new TriggerConditionSettingCDC();
        }

        /// <summary>
        /// Triggers when selected copy changes.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void dataCopyGrid_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // IsDefaultControlSetting looks at the form controls, not the stored row. A form
                // that differs from defaults is saved and validated; a default form means the row
                // it belongs to is reset.
                if (!IsDefaultControlSetting())
                {
                    // True routes the typed trigger text into the triggerCondition field during
                    // saving, and makes the trigger validation read it from there.
                    isFromOKOrSelectChange = true;
                    // selectedRowNum still points at the row being left, because it only moves to
                    // the new selection after that row validates.
                    SaveDataCopyCDCInfo(dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum], selectedRowNum);
                    // Detached while the row is validated and the new row is loaded, so
                    // programmatic selection changes and message boxes inside validation do not
                    // re-enter this handler; it is reattached at the end.
                    DataCopyDialog.dataCopyGrid.SelectionChanged -= new EventHandler(dataCopyGrid_SelectionChanged);
                    List<DEVICE_STRUCT> deviceStructDic = new List<DEVICE_STRUCT>();
                    // If validation fails, selectedRowNum and the form stay on the old row, and at
                    // most the offending item cell is focused.
                    if (ValidateDataCopyInfo(dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum], ref deviceStructDic))
                    {
                        // Empty items are removed only after validation, so the stored list and
                        // the total count shown in the summary row agree.
                        DeleteEmptyData(dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum].DataCopyItemList);
                        SetDataCopyRowData(DataCopyDialog.dataCopyGrid.Rows[selectedRowNum], dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum]);
                        // The new row is read from the grid's first selected row.
                        selectedRowNum = DataCopyDialog.dataCopyGrid.SelectedRows[0].Index;
                        // The newly selected row's trigger setting is cloned from the temporary
                        // map, so editing it does not alter the map entry until it is registered
                        // again by validation.
                        objTriggerConditionSettingCDC = (TriggerConditionSettingCDC)WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum].ObjTriggerConditionCDC).Clone();
                        PopulateDataCopyInfo(dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum]);
                    }
                    else if (this.errorCol > -1 && this.errorRow > -1)
                    {
                        FocusErrorRow(this.errorCol, this.errorRow);
                    }
                    DataCopyDialog.dataCopyGrid.SelectionChanged += new EventHandler(dataCopyGrid_SelectionChanged);
                }
                else
                {
                    // The form shows defaults, so any stored content for the row being left is
                    // discarded by replacing it with a fresh setting carrying the same number.
                    if (!dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum].IsDefault)
                    {
                        dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum] = new DataCopySettingCDC(selectedRowNum + 1);
                        SetDataCopyRowData(DataCopyDialog.dataCopyGrid.Rows[selectedRowNum], dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum]);
                    }
                    // Compacts the item list using the old selectedRowNum, so item numbers are
                    // rebuilt for the row they belong to before the selection moves.
                    DeleteEmptyData(dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum].DataCopyItemList);
                    selectedRowNum = DataCopyDialog.dataCopyGrid.SelectedRows[0].Index;
                    PopulateDataCopyInfo(dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum]);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Sets row data for evey change in data copy settings.
        /// </summary>
        /// <param name="dataGridViewRow">Row of data in grid.</param>
        private void SetDataCopyRowData(DataGridViewRow dataGridViewRow, DataCopySettingCDC dataCopySettingCDC)
        {
            // Column 0 holds the copy number and is set once by InitDataCopyGrid; this method
            // rewrites columns 1 to 5.
            if (dataCopySettingCDC.IsEnable)
            {
                dataGridViewRow.Cells[1].Value = this.enableColumnItem;
            }
            else
            {
                dataGridViewRow.Cells[1].Value = this.disableColumnItem;
            }

            dataGridViewRow.Cells[2].Value = dataCopySettingCDC.DataCopyName;

            // NONE is shown as an empty cell rather than a type name.
            if (dataCopySettingCDC.TriggerType != eTriggerType.NONE)
            {
                dataGridViewRow.Cells[3].Value = TriggerConditionManager.Default.GetTriggerTypeString(dataCopySettingCDC.TriggerType);
            }
            else
            {
                dataGridViewRow.Cells[3].Value = string.Empty;
            }
            // The condition text is looked up in the temporary map by id, so the grid shows
            // conditions registered during this session even though they are not committed yet.
            ulong id = dataCopySettingCDC.ObjTriggerConditionCDC.DeviceORTriggerCondtnID;
            dataGridViewRow.Cells[4].Value = WNVScreenEntityManager.Default.GetTriggerConditionScriptForTempMap(id,true);

            // Total copies comes from the setting's GetTotalDataCopyCount, the same value that
            // ValidateControls checks against its limit.
            dataGridViewRow.Cells[5].Value = dataCopySettingCDC.GetTotalDataCopyCount().ToString();
        }

        /// <summary>
        /// Deletes the selected copy content.
        /// </summary>
        private void DeleteCopyContent()
        {
            // Selected items are cleared in place rather than removed; DeleteEmptyData drops them
            // later when the row is left or OK runs.
            foreach (DataGridViewRow selectedRow in DataCopyDialog.dataCopyItemGrid.SelectedRows)
            {
                int rowIndex = selectedRow.Index;
                // The grid's new-row placeholder has no list element, so it is skipped to keep
                // rowIndex within DataCopyItemList, whose indexes match the grid rows through the
                // binding source.
                if (!selectedRow.IsNewRow)
                {
                    dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum].DataCopyItemList[rowIndex].SourceDevice = string.Empty;
                    dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum].DataCopyItemList[rowIndex].DestinationDevice = string.Empty;
                    // The count goes back to 1, the same value AddOneRowATLast gives a new item.
                    dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum].DataCopyItemList[rowIndex].DataCount = 1;
                }
            }
            // The list items were changed directly, so the grid is repainted to show the cleared
            // values.
            DataCopyDialog.dataCopyItemGrid.Refresh();
        }

        /// <summary>
        /// Focus the dataCopyitemgrid control
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void DataCopyItemGrid_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // While an overlay editor is visible, moving focus to the grid makes the editor
                // lose focus. Its LostFocus handler then commits the value and hides the editor
                // before it can float over a cell that has scrolled away.
                if (DataCopyDialog.btnDevice.Visible || DataCopyDialog.numUpDownCount.Visible)
                {
                    DataCopyDialog.dataCopyItemGrid.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Event to handle the data copy control's key down.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void dataCopyItemGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete clears the selected items, and F2 opens the same overlay editor as a
                // double click on the current cell.
                if (e.KeyCode == Keys.Delete)
                {
                    DeleteCopyContent();
                }
                else if (e.KeyCode == Keys.F2)
                {
                    // If there is no current cell, this throws, and the exception is logged by the
                    // catch below.
                    editCellColIdx = DataCopyDialog.dataCopyItemGrid.CurrentCell.ColumnIndex;
                    editCellRowIdx = DataCopyDialog.dataCopyItemGrid.CurrentCell.RowIndex;
                    ShowEditControl();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Validates the device address when user clicked enter.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void copiesItemControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter commits the overlay editor: the device text box is committed through
                // HideDeviceControls, and the count input through its LostFocus handler.
                if (e.KeyChar == Convert.ToChar((int)Keys.Enter))
                {
                    if (sender is TextBox)
                    {
                        HideDeviceControls();
                    }
                    else if (sender is IntegerInput)
                    {
                        // The LostFocus handler ignores its arguments, so nulls are passed.
                        numUpDownCount_LostFocus(null, null);
                    }
                    // Marking the key handled stops Enter from being processed any further;
                    // AcceptButton is also null while an editor is open.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Cpaste button visibility changing based on text
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void TxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The delete and paste buttons depend on IsDefaultControlSetting, which reads
                // these text boxes, so any text change re-evaluates them.
                EnableDisableCPDControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Cpaste button visibility handled when disable radio button clicked
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void rdDisableCopyFunction_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // IsDefaultControlSetting treats a checked Disable option as non-default, so
                // toggling it changes whether Delete is enabled.
                EnableDisableCPDControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Triggers when device button clicked.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void btnDeviceCondition_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected row's stored trigger object and the current trigger setting are
                // passed along with the trigger box and both combo boxes, together with the dialog
                // title.
                WNVManager.Default.TriggerDeviceButtonClick(DataCopyDialog.txtBoxTriggerDevice,
                                                       DataCopyDialog.cmbTriggerType,
                                                       DataCopyDialog.cmbDataType,
                                                       dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum].ObjTriggerConditionCDC,
                                                       this.objTriggerConditionSettingCDC,
                                                       this.dataCopyDialogText);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Triggers when device button clicked.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void btnDataCopyStatus_Click(object sender, EventArgs e)
        {
            try
            {
                // The status device is picked from word devices, matching the "WORD_RW" type used
                // when the status device is saved and validated.
                NV3HelperFunctions.ShowTCEDialogForAll(DataCopyDialog.txtBoxDataCopyStatus, "WORD_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Triggers when device button clicked.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void btnCompleteStatus_Click(object sender, EventArgs e)
        {
            try
            {
                // The complete device is picked from bit devices, matching the "BIT_RW" type used
                // when it is saved and validated.
                NV3HelperFunctions.ShowTCEDialogForAll(DataCopyDialog.txtBoxCompleteStatus, "BIT_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Triggers when selected trigger type changed.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void cmbTriggerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The helper compares the previous index with the new one, and when it returns
                // true the typed trigger text is cleared.
                if (Helper.CheckSelectedIndexOfTriggerType(this.selectedTriggerType, ((ComboBox)sender).SelectedIndex))
                {
                    DataCopyDialog.txtBoxTriggerDevice.Text = string.Empty;
                }
                // Remembered for the next comparison; PopulateDataCopyInfo also updates it by ref
                // through Helper.SetTriggerType when a row is loaded.
                this.selectedTriggerType = ((ComboBox)sender).SelectedIndex;
                // Index 2 is the Condition entry, the third item added by InitCmbBxs, and
                // EnableDisableControls enables the data type combo only for that index.
                EnableDisableControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Paste button visibility changes when the dataype changes based on the instance set or not
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableCPDControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Triggers when selected cell in copies item grid is double clicked.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void dataCopyItemGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report index -1, and ShowEditControl ignores them.
                editCellColIdx = e.ColumnIndex;
                editCellRowIdx = e.RowIndex;
                ShowEditControl();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }


        /// <summary>
        /// Show edit control for columns in copies item grid.
        /// </summary>
        private void ShowEditControl()
        {
            // Column 0 (the item number) has no editor. Columns 1 and 2 (source and destination)
            // get the device text box with a browse button, and column 3 (the count) gets the
            // integer input.
            if ((editCellColIdx > -1) && (editCellRowIdx > -1))
            {
                switch (editCellColIdx)
                {
                    case 1:
                    case 2:
                        ShowEditDeviceControl();
                        break;
                    case 3:
                        ShowNumericUpDownControl();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Show edit device control.
        /// </summary>
        private void ShowEditDeviceControl()
        {
            DataCopyDialog.txtDevice.Visible = true;
            // The cell rectangle is relative to the grid, so the grid's location is added to place
            // the overlay in the grid's parent. For example, a grid at (10, 50) and a cell at
            // (100, 22) put the text box at (110, 72).
            Rectangle cellDisplayRectangle = DataCopyDialog.dataCopyItemGrid.GetCellDisplayRectangle(editCellColIdx, editCellRowIdx, true);
            DataCopyDialog.txtDevice.Location = new System.Drawing.Point(DataCopyDialog.dataCopyItemGrid.Location.X + cellDisplayRectangle.X, DataCopyDialog.dataCopyItemGrid.Location.Y + cellDisplayRectangle.Y);
            // The text box is 20 pixels narrower than the cell, and the 20-pixel browse button is
            // placed at its right edge, so the pair covers the cell exactly.
            DataCopyDialog.txtDevice.Width = cellDisplayRectangle.Width - 20;
            DataCopyDialog.txtDevice.Height = 21;
            DataCopyDialog.txtDevice.Focus();
            // Without an AcceptButton, Enter reaches copiesItemControl_KeyPress instead of
            // clicking OK; HideDeviceControls restores it.
            DataCopyDialog.AcceptButton = null;
            // An empty cell starts the editor with an empty string.
            DataCopyDialog.txtDevice.Text = DataCopyDialog.dataCopyItemGrid.Rows[editCellRowIdx].Cells[editCellColIdx].Value == null ? string.Empty : DataCopyDialog.dataCopyItemGrid.Rows[editCellRowIdx].Cells[editCellColIdx].Value.ToString();
            DataCopyDialog.txtDevice.SelectAll();

            DataCopyDialog.btnDevice.Visible = true;
            DataCopyDialog.btnDevice.Location = new System.Drawing.Point(DataCopyDialog.txtDevice.Location.X + DataCopyDialog.txtDevice.Width, DataCopyDialog.txtDevice.Location.Y);
            DataCopyDialog.btnDevice.AccessibleRole = AccessibleRole.PushButton;
            DataCopyDialog.btnDevice.ColorTable = eButtonColor.OrangeWithBackground;
            DataCopyDialog.btnDevice.Style = eDotNetBarStyle.Metro;
            DataCopyDialog.btnDevice.Width = 20;
            DataCopyDialog.btnDevice.Height = 21;
            DataCopyDialog.btnDevice.Text = "...";
            DataCopyDialog.txtDevice.BringToFront();
            DataCopyDialog.btnDevice.BringToFront();
        }

        /// <summary>
        /// Show numeric updown control.
        /// </summary>
        private void ShowNumericUpDownControl()
        {
            DataCopyDialog.numUpDownCount.Visible = true;
            Rectangle cellDisplayRectangle = DataCopyDialog.dataCopyItemGrid.GetCellDisplayRectangle(editCellColIdx, editCellRowIdx, true);
            DataGridViewCell currentSelectedCell = DataCopyDialog.dataCopyItemGrid.Rows[editCellRowIdx].Cells[editCellColIdx];
            DataCopyDialog.numUpDownCount.Location = new System.Drawing.Point(DataCopyDialog.dataCopyItemGrid.Location.X + cellDisplayRectangle.X, DataCopyDialog.dataCopyItemGrid.Location.Y + cellDisplayRectangle.Y);
            if (currentSelectedCell.Value != null && currentSelectedCell.Value.ToString() != string.Empty)
            {
                // The cell text is parsed as an integer; text that does not parse throws, and the
                // calling handler logs the exception.
                DataCopyDialog.numUpDownCount.Value = int.Parse(currentSelectedCell.Value.ToString());
            }
            else
            {
                // A blank count cell starts at 1, the same default AddOneRowATLast gives a new
                // item.
                DataCopyDialog.numUpDownCount.Value = 1;
            }

            DataCopyDialog.numUpDownCount.Width = cellDisplayRectangle.Width;
            // Mouse wheel input does not change the count value.
            DataCopyDialog.numUpDownCount.InputMouseWheelEnabled = false;
            DataCopyDialog.numUpDownCount.BringToFront();
            DataCopyDialog.numUpDownCount.Focus();
            DataCopyDialog.AcceptButton = null;
        }

        /// <summary>
        /// Textbox control lostfocus event to add one more column.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void txtDevice_LostFocus(object sender, EventArgs e)
        {
            try
            {
                string cdcDevice = string.Empty;
                // If the text validates as a device address, it is replaced by the address
                // returned through the out parameter.
                if (NV3HelperFunctions.ValidateDeviceAddressInTCE((sender as DevComponents.DotNetBar.Controls.TextBoxX).Text, "ALL", out cdcDevice, false, false))
                {
                    (sender as DevComponents.DotNetBar.Controls.TextBoxX).Text = cdcDevice;
                }
                // If focus moved to the browse button, the editor stays open so the button's click
                // can fill it; otherwise the value is committed and the editor hidden.
                if (!DataCopyDialog.btnDevice.Focused)
                {
                    HideDeviceControls();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Event to handle the button control lostfocus event.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void btnDevice_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // isDeviceOpened is true while the device picker opened by btnDevice_Click is
                // showing. The picker takes focus from the button, and hiding the editor at that
                // point would commit before a device is chosen.
                if (!isDeviceOpened)
                {
                    HideDeviceControls();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Triggers when the user clicks the device button.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void btnDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag spans only the picker call; the editor is then committed and hidden
                // with whatever text the picker left in txtDevice.
                isDeviceOpened = true;
                NV3HelperFunctions.ShowTCEDialogForAll(DataCopyDialog.txtDevice, "ALL");
                isDeviceOpened = false;
                HideDeviceControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Triggers numeric updown textbox control lostfocus event.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void numUpDownCount_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Must run before the assignment: when the edited row is the grid's placeholder,
                // it creates the list element at editCellRowIdx that the next line writes into.
                AddOneRowATLast();
                dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum].DataCopyItemList[editCellRowIdx].DataCount = (uint)DataCopyDialog.numUpDownCount.Value;
                DataCopyDialog.numUpDownCount.Visible = false;
                DataCopyDialog.numUpDownCount.SendToBack();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Hide device and button controls.
        /// </summary>
        private void HideDeviceControls()
        {
            // Only non-empty text is stored. Empty text leaves the item's existing device
            // unchanged and just returns the current cell to the edited position.
            if (!string.IsNullOrEmpty(DataCopyDialog.txtDevice.Text))
            {
                AddOneRowATLast();
                // Column 1 is the source device and any other column reached here is the
                // destination; ShowEditControl opens this editor only for columns 1 and 2.
                if (editCellColIdx == 1)
                {
                    dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum].DataCopyItemList[editCellRowIdx].SourceDevice = DataCopyDialog.txtDevice.Text;
                }
                else
                {
                    dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum].DataCopyItemList[editCellRowIdx].DestinationDevice = DataCopyDialog.txtDevice.Text;
                }
            }
            else
            {
                DataCopyDialog.dataCopyItemGrid.CurrentCell = DataCopyDialog.dataCopyItemGrid[editCellColIdx, editCellRowIdx];
            }
            DataCopyDialog.txtDevice.Visible = false;
            DataCopyDialog.btnDevice.Visible = false;
            DataCopyDialog.txtDevice.SendToBack();
            DataCopyDialog.btnDevice.SendToBack();
            // The editor is hidden and Enter goes back to clicking OK.
            DataCopyDialog.AcceptButton = DataCopyDialog.btnOK;
        }

        /// <summary>
        /// Event handler for row leave event
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void dataCopyGrid_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Keeps the row whose settings are on the form marked as selected.
                DataCopyDialog.dataCopyGrid.Rows[selectedRowNum].Selected = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Adds one more row to copy item grid and data.
        /// </summary>
        private void AddOneRowATLast()
        {
            // A list element is needed only when editing the placeholder row that the binding
            // source shows while AllowNew is true.
            if (DataCopyDialog.dataCopyItemGrid.Rows[editCellRowIdx].IsNewRow)
            {
                // RowCount includes the placeholder. At 32 rows there are 31 items, and this edit
                // makes the 32nd, so no further placeholder is allowed. This matches the Count <
                // 32 rule in PopulateDataCopyItemList.
                if (DataCopyDialog.dataCopyItemGrid.RowCount >= 32)
                {
                    this.bindingSource.AllowNew = false;
                }
                DataCopyItemCDC dataCopyItemCDC = new DataCopyItemCDC();
                dataCopyItemCDC.DataCount = 1;
                // The number combines the one-based setting number and item number: settings row
                // index 2 with item row index 0 gives "3-1".
                dataCopyItemCDC.Number = (selectedRowNum+1).ToString() + "-" + (editCellRowIdx + 1).ToString();
                List<DataCopyItemCDC> dataCopyItemList = dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum].DataCopyItemList;
                // An existing element at this index is replaced and otherwise one is appended, so
                // the list index always equals the grid row index.
                if (dataCopyItemList.Count > editCellRowIdx)
                {
                    dataCopyItemList[editCellRowIdx] = dataCopyItemCDC;
                }
                else
                {
                    dataCopyItemList.Add(dataCopyItemCDC);
                }
                // Rebinds so the grid shows the new element; false means the list's structure has
                // not changed.
                bindingSource.ResetBindings(false);
            }
            // An item now exists, so Delete becomes available.
            if (DataCopyDialog.btnDelete.Enabled != true)
            {
                DataCopyDialog.btnDelete.Enabled = true;
            }
            // Rebinding can move the selection, so the edited cell is selected again.
            DataCopyDialog.dataCopyItemGrid.Rows[editCellRowIdx].Selected = true;
            DataCopyDialog.dataCopyItemGrid.CurrentCell = DataCopyDialog.dataCopyItemGrid.Rows[editCellRowIdx].Cells[editCellColIdx];
        }

        /// <summary>
        /// Event for handling single bit device's widget.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void chkBoxDataCopyStatus_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The status device box and its browse button are usable only while the check box
                // is checked.
                DataCopyDialog.btnDataCopyStatus.Enabled = DataCopyDialog.chkBoxDataCopyStatus.Checked;
                DataCopyDialog.txtBoxDataCopyStatus.Enabled = DataCopyDialog.chkBoxDataCopyStatus.Checked;

                EnableDisableCPDControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Triggers when button OK clicked.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                bool canClose = true;
                // True makes saving put the current row's trigger text into the triggerCondition
                // field, and makes trigger validation read from that field.
                this.isFromOKOrSelectChange = true;

                // A default form resets the current row to a fresh setting instead of saving, so
                // the loop below skips it as default.
                if (!IsDefaultControlSetting())
                {
                    SaveDataCopyCDCInfo(dataCopyData_localCopy.DataCopySettingCDCList[this.selectedRowNum], this.selectedRowNum);
                }
                else
                {
                    dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum] = new DataCopySettingCDC(selectedRowNum + 1);

                }
                // Becomes true only when the failing row is the one already on the form; it is
                // then passed as isCurrentRowOKClk, so the device text boxes keep what the user
                // typed instead of being reloaded.
                bool isOpenErrorPage = false;
                List<DEVICE_STRUCT> deviceStructDic = new List<DEVICE_STRUCT>();

                // All 32 rows added by InitDataCopyGrid are checked, not only the row on screen.
                for (int cnt = 0; cnt < 32; cnt++)
                {
                    // Default rows are neither validated nor counted toward the device limit.
                    if (!dataCopyData_localCopy.DataCopySettingCDCList[cnt].IsDefault)
                    {
                        DataCopySettingCDC dataInfo = dataCopyData_localCopy.DataCopySettingCDCList[cnt];
                        if (this.selectedRowNum == cnt)
                        {
                            // The current row's condition comes straight from the trigger box,
                            // because it may not be registered yet.
                            triggerCondition = this.DataCopyDialog.txtBoxTriggerDevice.Text;
                        }
                        else
                        {
                            ulong id = dataInfo.ObjTriggerConditionCDC.DeviceORTriggerCondtnID;
                            // Other rows take their condition text from the temporary map. Their
                            // trigger setting is loaded into objTriggerConditionSettingCDC without
                            // cloning, unlike in the selection handler, so the text written into
                            // it lands in whatever object the lookup returned.
                            triggerCondition = WNVScreenEntityManager.Default.GetTriggerConditionScriptForTempMap(id,true);
                            objTriggerConditionSettingCDC = WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(dataInfo.ObjTriggerConditionCDC);
                            objTriggerConditionSettingCDC.InputCondition = triggerCondition;
                        }
                        // deviceStructDic is shared across rows, so devices collect over every
                        // valid row checked so far.
                        if (!ValidateDataCopyInfo(dataInfo, ref deviceStructDic))
                        {
                            if (cnt == this.selectedRowNum)
                            {
                                isOpenErrorPage = true;
                            }
                            // The selection handler is detached while jumping to the failing row,
                            // so the jump does not save the form into the wrong row.
                            DataCopyDialog.dataCopyGrid.SelectionChanged -= new EventHandler(dataCopyGrid_SelectionChanged);
                            DataCopyDialog.dataCopyGrid.Rows[cnt].Selected = true;
                            this.selectedRowNum = cnt;
                            DataCopyDialog.dataCopyGrid.SelectionChanged += new EventHandler(dataCopyGrid_SelectionChanged);

                            canClose = false;
                            // canClose is now false and is passed as isValid, so the trigger box
                            // shows the setting's InputCondition text instead of a registered
                            // script.
                            PopulateDataCopyInfo(dataInfo, isOpenErrorPage, canClose);
                            if (this.errorCol > -1 && this.errorRow > -1)
                            {
                                FocusErrorRow(this.errorCol, this.errorRow);
                            }
                            // Stops at the first failing row; later rows are not checked.
                            break;
                        }
                        else
                        {
                            SetDataCopyRowData(DataCopyDialog.dataCopyGrid.Rows[cnt], dataCopyData_localCopy.DataCopySettingCDCList[cnt]);
                            // Adds this row's complete device and trigger devices to the running
                            // list. For example, if three valid rows bring the list to 129
                            // distinct entries, the dialog stays open with the device count error.
                            GetDeviceList(dataInfo, deviceStructDic);
                            if (deviceStructDic.Count > 128)
                            {
                                canClose = false;
                                System.Windows.Forms.MessageBox.Show(this.errorMsg4, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
                        }
                    }
                }

                if (canClose)
                {
                    // Only the current row is compacted here, because other rows were compacted
                    // when the selection left them.
                    DeleteEmptyData(dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum].DataCopyItemList);
                    // Converts item devices back to stored form, the reverse of
                    // GetDisplayDeviceAddressForItemList applied when the dialog was filled.
                    SaveCDCValueForDataCopyItemList(dataCopyData_localCopy.DataCopySettingCDCList);
                    // The working copy itself becomes the project's data copy object and is
                    // flagged as modified.
                    WNVManager.Default.projectCDC.DataCopyCDC = dataCopyData_localCopy;
                    WNVManager.Default.projectCDC.DataCopyCDC.IsModified = true;
                    // Commits every condition registered during the session from the temporary
                    // map.
                    WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.Default.TempRegTrigCondtnMap);
                    WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.projectCDC.DataCopyCDC.DataCopySettingCDCList);
                    // Closing raises FormClosing, which clears the copied entry from the clipboard
                    // and saves the dialog's position and size.
                    DataCopyDialog.Close();                    
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Triggers when cancel is clicked.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is written back: the project's data copy object and RegTrigCondtnMap
                // stay as they were before the dialog opened.
                DataCopyDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Gets the device list.
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <param name="deviceStructDic"></param>
        private void GetDeviceList(DataCopySettingCDC dataInfo, List<DEVICE_STRUCT> deviceStructDic)
        {
            // A complete device that counts as a host device is left out of the device list.
            if (!NV3HelperFunctions.CheckForHostDevice( 
                NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(dataInfo.CompleteDevice, "BIT_RW", true, false)))
            {
                DEVICE_STRUCT deviceInfo = new DEVICE_STRUCT(true);
                SerializationManager.Default.GetDeviceInfo(dataInfo.CompleteDevice, ref deviceInfo);
                // The bit number is zeroed before the Contains check, so it plays no part in
                // matching duplicates.
                deviceInfo.Bit = 0;
                if (!deviceStructDic.Contains(deviceInfo))
                {
                    deviceStructDic.Add(deviceInfo);
                }
            }
            // Adds the trigger devices from objTriggerConditionSettingCDC, which in btnOK_Click
            // holds the trigger setting of the row that was just validated.
            WNVScreenEntityManager.Default.GetTriggerConditionDevice(this.objTriggerConditionSettingCDC, ref deviceStructDic, true);
        }


        /// <summary>
        /// Saves data to cdc.
        /// </summary>
        /// <param name="dataCopySettingCDC">dataCopySettingCDC - copy data</param>
        /// <param name="chNo">Selected channel number.</param>
        private void SaveDataCopyCDCInfo(DataCopySettingCDC dataCopySettingCDC, int chNo)
        {
            dataCopySettingCDC.IsEnable = DataCopyDialog.rdEnableCopyFunction.Checked;
            // The number is parsed from column 0 of the settings grid, which InitDataCopyGrid
            // fills from DataCopyNo.
            dataCopySettingCDC.DataCopyNo = ushort.Parse(DataCopyDialog.dataCopyGrid.Rows[chNo].Cells[0].Value.ToString());
            dataCopySettingCDC.DataCopyName = DataCopyDialog.txtBoxName.Text;
            dataCopySettingCDC.IsUseStatusDevice = DataCopyDialog.chkBoxDataCopyStatus.Checked;
            if (dataCopySettingCDC.IsUseStatusDevice)
            {
                // If conversion to stored form returns empty, the raw text is stored instead, so
                // ValidateControls checks and reports exactly what the user typed.
                dataCopySettingCDC.StatusDevice = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(DataCopyDialog.txtBoxDataCopyStatus.Text, "WORD_RW", false, false);
                if (dataCopySettingCDC.StatusDevice == string.Empty)
                {
                    dataCopySettingCDC.StatusDevice = DataCopyDialog.txtBoxDataCopyStatus.Text;
                }                    
            }
            else
            {
                // With the status device unused, any stored address is cleared.
                dataCopySettingCDC.StatusDevice = string.Empty;
            }
            dataCopySettingCDC.CompleteDevice = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(DataCopyDialog.txtBoxCompleteStatus.Text, "BIT_RW", false, false);
            if (dataCopySettingCDC.CompleteDevice == string.Empty)
            {
                dataCopySettingCDC.CompleteDevice = DataCopyDialog.txtBoxCompleteStatus.Text;
            }
           
            // Combo indexes are mapped to enums by Helper, using the item order set up in
            // InitCmbBxs.
            dataCopySettingCDC.TriggerType = Helper.GetTriggerType(DataCopyDialog.cmbTriggerType.SelectedIndex);
            dataCopySettingCDC.DataType = Helper.GetDataType(DataCopyDialog.cmbDataType.SelectedIndex);
            // The trigger type and data type are copied into both trigger objects, so the next
            // validation checks the condition against the types now selected.
            dataCopySettingCDC.ObjTriggerConditionCDC.InputSelectedTriggerType = dataCopySettingCDC.TriggerType;
            this.objTriggerConditionSettingCDC.InputDataType = dataCopySettingCDC.DataType;
            this.objTriggerConditionSettingCDC.InputTriggerType = dataCopySettingCDC.TriggerType;
            // OK and selection change keep the text in triggerCondition; copy keeps it in the
            // trigger setting, which is then placed on the clipboard.
            if (this.isFromOKOrSelectChange)
            {
                triggerCondition = DataCopyDialog.txtBoxTriggerDevice.Text;
            }
            else
            {
                this.objTriggerConditionSettingCDC.InputCondition = DataCopyDialog.txtBoxTriggerDevice.Text;
            }

            // Marks the row as edited, so the OK loop validates it.
            dataCopySettingCDC.IsDefault = false;
        }

        /// <summary>
        /// Assigns device address for each item list.
        /// </summary>
        /// <param name="dataList">dataCopy list</param>
        private void SaveCDCValueForDataCopyItemList(List<DataCopySettingCDC> dataList)
        {
            for (int cnt = 0; cnt < dataList.Count; cnt++)
            {
                // Default rows are skipped, so their item lists are not converted.
                if (!dataList[cnt].IsDefault)
                {
                    foreach (DataCopyItemCDC item in dataList[cnt].DataCopyItemList)
                    {
                        // Converts each displayed address back into stored form before the
                        // settings are handed to the project.
                        item.SourceDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(item.SourceDevice, null);
                        item.DestinationDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(item.DestinationDevice, null);
                    }
                }
            }
        }

        /// <summary>
        /// Assigns device address for each item list.
        /// </summary>
        /// <param name="dataList">dataCopy list</param>
        private void GetDisplayDeviceAddressForItemList(List<DataCopySettingCDC> dataList)
        {
            for (int cnt = 0; cnt < dataList.Count; cnt++)
            {
                // Default rows are skipped, as in the reverse conversion above.
                if (!dataList[cnt].IsDefault)
                {
                    foreach (DataCopyItemCDC item in dataList[cnt].DataCopyItemList)
                    {
                        // Converts stored addresses into display form once when the dialog is
                        // filled, so the item grid and the validation work on display text
                        // throughout the session.
                        item.SourceDevice = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(item.SourceDevice, true);
                        item.DestinationDevice = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(item.DestinationDevice, true);
                    }
                }
            }
        }

        /// <summary>
        /// Checks for default execute page setting.
        /// </summary>
        /// <returns>true if default setting else false</returns>
        private bool IsDefaultControlSetting()
        {
            // The form counts as default only when Enable is checked, every text box is empty, the
            // status check box is off, both combos are at index 0 and the item list holds no data;
            // the first difference found decides.
            bool isDefaultCDC = true;
            if (DataCopyDialog.rdDisableCopyFunction.Checked)
            {
                isDefaultCDC = false;
            }
            else if (!string.IsNullOrEmpty(DataCopyDialog.txtBoxName.Text))
            {
                isDefaultCDC = false;
            }
            else if (!string.IsNullOrEmpty(DataCopyDialog.txtBoxCompleteStatus.Text))
            {
                isDefaultCDC = false;
            }
            else if (DataCopyDialog.chkBoxDataCopyStatus.Checked || !string.IsNullOrEmpty(DataCopyDialog.txtBoxDataCopyStatus.Text))
            {
                isDefaultCDC = false;
            }
            else if (DataCopyDialog.cmbTriggerType.SelectedIndex != 0)
            {
                isDefaultCDC = false;
            }
            else if (DataCopyDialog.cmbDataType.SelectedIndex != 0)
            {
                isDefaultCDC = false;
            }
            else if (!string.IsNullOrEmpty(DataCopyDialog.txtBoxTriggerDevice.Text))
            {
                isDefaultCDC = false;
            }
            else if (this.currentDataCopyItemList != null && !IsDataCopyItemListEmpty(this.currentDataCopyItemList))
            {
                isDefaultCDC = false;
            }
            return isDefaultCDC;
        }

        /// <summary>
        /// Checks whether the data copy items are empty or not.
        /// </summary>
        /// <param name="dataCopyItemList"></param>
        /// <returns></returns>
        private bool IsDataCopyItemListEmpty(List<DataCopyItemCDC> dataCopyItemList)
        {
            // An empty list counts as empty, as does a list whose items all report IsEmptyData.
            bool isDataCopyEmpty = true;
            foreach (DataCopyItemCDC item in dataCopyItemList)
            {
                if (!item.IsEmptyData())
                {
                    isDataCopyEmpty = false;
                    break;
                }
            }
            return isDataCopyEmpty;
        }

        /// <summary>
        /// Deletes empty data.
        /// </summary>
        /// <param name="dataCopyItemList">Entire copy data.</param>
        private void DeleteEmptyData(List<DataCopyItemCDC> dataCopyItemList)
        {
            bool isDataDeleted = false;
            int index = 0;

            // The index does not advance after a removal, so runs of empty items are all removed:
            // [A, empty, empty, B] loses the element at index 1 twice and becomes [A, B].
            while (index < dataCopyItemList.Count)
            {
                if (dataCopyItemList[index].IsEmptyData())
                {
                    dataCopyItemList.RemoveAt(index);
                    isDataDeleted = true;
                }
                else
                {
                    index++;
                }
            }

            // Rebinding renumbers the remaining items using selectedRowNum, so callers compact
            // before changing the selected row.
            if (isDataDeleted)
            {
                PopulateDataCopyItemList(dataCopyItemList);
            }
        }

        /// <summary>
        /// Triggggers when data copies settings form is closing.
        /// </summary>
        /// <param name="sender">Widget user clicked</param>
        /// <param name="e">event argument</param>
        private void DataCopyDialog_FormClosing(object sender, FormClosingEventArgs e)
        {

            try
            {
                // Clears the clipboard only when it holds this dialog's format, so copied settings
                // do not outlive the dialog and other clipboard contents are left alone.
                if (Clipboard.ContainsData(copyPasteKey))
                {
                    Clipboard.Clear();
                }
                // Saves the dialog's position and size, which SetDialogInfo restores the next time
                // the dialog opens.
                ConfigurationDataBase.Default.SetDialogPositionAndSize(DataCopyDialog.Location, DataCopyDialog.Size, "DATACOPYDIALOGSTATE", "NV4PREFERENCES.INI");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Creates the dialog, fills it and shows it.
        /// </summary>
        private void Init()
        {
            // The factory builds whatever dialog type is set, so the type is set before
            // CreateDialog.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.DataCopyDialog;
            DataCopyDialog = (WindOINV3.DialogManager.DataCopyDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(DataCopyDialog);
            SubscribeEvents();
            // Filling the grid adds rows and sets the current cell, which raises SelectionChanged.
            // Detaching the handler first stops it from saving the still-empty form into row 0.
            DataCopyDialog.dataCopyGrid.SelectionChanged -= new EventHandler(dataCopyGrid_SelectionChanged);
            SetControlText();
            SetDialogInfo();
            DataCopyDialog.dataCopyGrid.SelectionChanged += new EventHandler(dataCopyGrid_SelectionChanged);
            // Applies the enable state of the controls for the loaded row before the dialog is
            // shown.
            EnableDisableControls();
            // Blocks until the dialog closes; btnOK_Click and btnCancel_Click both close it.
            DataCopyDialog.ShowDialog();
        }

        /// <summary>
        /// Subscribes the dialog control events.
        /// </summary>
        private void SubscribeEvents()
        {
            DataCopyDialog.btnDelete.Click += new EventHandler(btnDelete_Click);
            DataCopyDialog.btnCopy.Click += new EventHandler(btnCopy_Click);
            DataCopyDialog.btnPaste.Click += new EventHandler(btnPaste_Click);
            // This subscription is the one that Init and the other handlers detach and reattach
            // around programmatic selection changes.
            DataCopyDialog.dataCopyGrid.SelectionChanged += new EventHandler(dataCopyGrid_SelectionChanged);
            DataCopyDialog.dataCopyGrid.RowLeave += new DataGridViewCellEventHandler(dataCopyGrid_RowLeave);
            DataCopyDialog.rdDisableCopyFunction.CheckedChanged += new EventHandler(rdDisableCopyFunction_CheckedChanged);
            DataCopyDialog.btnDeviceCondition.Click += new EventHandler(btnDeviceCondition_Click);
            DataCopyDialog.btnCompleteStatus.Click += new EventHandler(btnCompleteStatus_Click);
            DataCopyDialog.btnDataCopyStatus.Click += new EventHandler(btnDataCopyStatus_Click);
            DataCopyDialog.cmbTriggerType.SelectedIndexChanged += new EventHandler(cmbTriggerType_SelectedIndexChanged);
            DataCopyDialog.cmbDataType.SelectedIndexChanged += new EventHandler(cmbDataType_SelectedIndexChanged);
            DataCopyDialog.dataCopyItemGrid.CellDoubleClick += new DataGridViewCellEventHandler(dataCopyItemGrid_CellDoubleClick);
            DataCopyDialog.dataCopyItemGrid.KeyDown += new KeyEventHandler(dataCopyItemGrid_KeyDown);
            DataCopyDialog.dataCopyItemGrid.Scroll += new ScrollEventHandler(DataCopyItemGrid_Scroll);
            DataCopyDialog.btnOK.Click += new EventHandler(btnOK_Click);
            DataCopyDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            DataCopyDialog.FormClosing += new FormClosingEventHandler(DataCopyDialog_FormClosing);
            DataCopyDialog.chkBoxDataCopyStatus.CheckedChanged += new EventHandler(chkBoxDataCopyStatus_CheckedChanged);
            // The device text box and the count input share one KeyPress handler, which tells them
            // apart by the sender's type.
            DataCopyDialog.txtDevice.KeyPress += new KeyPressEventHandler(copiesItemControl_KeyPress);
            DataCopyDialog.txtDevice.LostFocus += new EventHandler(txtDevice_LostFocus);
            DataCopyDialog.btnDevice.Click += new EventHandler(btnDevice_Click);
            DataCopyDialog.btnDevice.LostFocus += new EventHandler(btnDevice_LostFocus);
            DataCopyDialog.numUpDownCount.LostFocus += new EventHandler(numUpDownCount_LostFocus);
            DataCopyDialog.numUpDownCount.KeyPress += new KeyPressEventHandler(copiesItemControl_KeyPress);
            // All four text boxes feed EnableDisableCPDControls, because their text decides
            // whether the form counts as default.
            DataCopyDialog.txtBoxName.TextChanged += new EventHandler(TxtBox_TextChanged);
            DataCopyDialog.txtBoxCompleteStatus.TextChanged += new EventHandler(TxtBox_TextChanged);
            DataCopyDialog.txtBoxDataCopyStatus.TextChanged += new EventHandler(TxtBox_TextChanged);
            DataCopyDialog.txtBoxTriggerDevice.TextChanged += new EventHandler(TxtBox_TextChanged);
        }

        /// <summary>
        /// Sets tooltips and column headers.
        /// </summary>
        private void SetControlText()
        {
            DataCopyDialog.btnCopy.Tooltip = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_COPY_BUTTON_TOOLTIP");
            DataCopyDialog.btnPaste.Tooltip = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_PASTE_BUTTON_TOOLTIP");
            DataCopyDialog.btnDelete.Tooltip = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_DELETE_BUTTON_TOOLTIP");
            DataCopyDialog.dataCopyNoColumn.HeaderText = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_NUMBER");
            DataCopyDialog.copyFunctionColumn.HeaderText = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_FOUNCTION");
            DataCopyDialog.dataCopyNameColumn.HeaderText = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_NAME_COLUMN");
            DataCopyDialog.triggerTypeColumn.HeaderText = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_TRIGGER_TYPE_COLUMN");
            DataCopyDialog.triggerConditionColumn.HeaderText = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_TRIGGER_CONDITION");
            DataCopyDialog.totalCopiesColumn.HeaderText = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_TRIGGER_TOTAL_COPIES");
            DataCopyDialog.NumberCol.HeaderText = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_NUMBER");
            DataCopyDialog.copySourceCol.HeaderText = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_COPY_FROM");
            DataCopyDialog.copyToCol.HeaderText = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_COPY_TO");
            DataCopyDialog.copiesCol.HeaderText = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_COPIES");
        }

        /// <summary>
        /// Restores dialog position and fills the dialog with data.
        /// </summary>
        private void SetDialogInfo()
        {
            // The designed size becomes the minimum size before any saved size is applied.
            DataCopyDialog.MinimumSize = DataCopyDialog.Size;
            DataCopyDialog.dataCopyItemGrid.AutoGenerateColumns = false;
            Point dialogLocation;
            Size dialogSize;
            if (ConfigurationDataBase.Default.GetDialogPositionAndSize(out dialogLocation, out dialogSize, "DATACOPYDIALOGSTATE", "NV4PREFERENCES.INI"))
            {
                DataCopyDialog.StartPosition = FormStartPosition.Manual;
                DataCopyDialog.Location = dialogLocation;
                DataCopyDialog.Size = dialogSize;
            }
            InitDataCopyGrid();
            // The combos must hold their items before PopulateDataCopyInfo selects entries in
            // them.
            InitCmbBxs();
            // Addresses are converted to display form before the first row is shown, and are
            // converted back on OK.
            GetDisplayDeviceAddressForItemList(dataCopyData_localCopy.DataCopySettingCDCList);
            // Loaded before PopulateDataCopyInfo, which shows this setting's InputCondition when
            // the row's trigger id is zero.
            SetTriggerConditionSettingCDC(dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum]);
            PopulateDataCopyInfo(dataCopyData_localCopy.DataCopySettingCDCList[selectedRowNum]);
        }

        /// <summary>
        /// Sets the trigger condition setting of the given data copy.
        /// </summary>
        /// <param name="dataCDC">data copy setting</param>
        private void SetTriggerConditionSettingCDC(DataCopySettingCDC dataCDC)
        {
            DataCopySettingCDC dataCopySettingCDC = dataCDC;
            // A clone is kept, so edits to the form do not change the temporary map entry until
            // validation registers a new one.
            objTriggerConditionSettingCDC = (TriggerConditionSettingCDC)WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(dataCopySettingCDC.ObjTriggerConditionCDC).Clone();
        }

        /// <summary>
        /// Enables or disables controls based on current settings.
        /// </summary>
        private void EnableDisableControls()
        {
            if (DataCopyDialog.chkBoxDataCopyStatus.Checked)
            {
                DataCopyDialog.btnDataCopyStatus.Enabled = true;
                DataCopyDialog.txtBoxDataCopyStatus.Enabled = true;
            }
            else
            {
                DataCopyDialog.btnDataCopyStatus.Enabled = false;
                DataCopyDialog.txtBoxDataCopyStatus.Enabled = false;
            }
            // Index 2 is Condition; only a condition trigger uses the data type, and it swaps the
            // device address label for the condition label.
            if (DataCopyDialog.cmbTriggerType.SelectedIndex == 2)
            {
                DataCopyDialog.lblDataType.Enabled = true;
                DataCopyDialog.cmbDataType.Enabled = true;
                DataCopyDialog.lblDeviceAddress.Visible = false;
                DataCopyDialog.lblCondition.Visible = true;
            }
            else
            {
                DataCopyDialog.lblDataType.Enabled = false;
                DataCopyDialog.cmbDataType.Enabled = false;
                DataCopyDialog.lblDeviceAddress.Visible = true;
                DataCopyDialog.lblCondition.Visible = false;
            }
            // Ends by re-evaluating the delete and paste buttons against the updated controls.
            EnableDisableCPDControls();
        }

        /// <summary>
        /// Enables or disables delete and paste buttons.
        /// </summary>
        private void EnableDisableCPDControls()
        {
            // Delete is offered only when the form holds something other than defaults.
            if (IsDefaultControlSetting())
            {
                DataCopyDialog.btnDelete.Enabled = false;
            }
            else
            {
                DataCopyDialog.btnDelete.Enabled = true;
            }
            // Paste follows the clipboard, so it stays enabled across rows until the dialog clears
            // the clipboard on closing.
            DataCopyDialog.btnPaste.Enabled = Clipboard.ContainsData(copyPasteKey);
        }

        /// <summary>
        /// Fills the data copy grid.
        /// </summary>
        private void InitDataCopyGrid()
        {
            // The settings grid always has 32 rows; the loop below fills them from the working
            // copy.
            DataCopyDialog.dataCopyGrid.Rows.Add(32);
            for (int cnt = 0; cnt < dataCopyData_localCopy.DataCopySettingCDCList.Count; cnt++)
            {
                DataCopyDialog.dataCopyGrid.Rows[cnt].Cells[0].Value = dataCopyData_localCopy.DataCopySettingCDCList[cnt].DataCopyNo.ToString();
                SetDataCopyRowData(DataCopyDialog.dataCopyGrid.Rows[cnt], dataCopyData_localCopy.DataCopySettingCDCList[cnt]);
            }
            // Starts on row 0, matching selectedRowNum's initial value.
            DataCopyDialog.dataCopyGrid.CurrentCell = DataCopyDialog.dataCopyGrid.Rows[0].Cells[0];
        }

        /// <summary>
        /// Fills the trigger type and data type combo boxes.
        /// </summary>
        private void InitCmbBxs()
        {
            // The order sets the indexes: 0 is rising edge, 1 falling edge and 2 Condition, which
            // IsDefaultControlSetting and EnableDisableControls rely on.
            DataCopyDialog.cmbTriggerType.Items.Add(TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.E_RISING_EDGE));
            DataCopyDialog.cmbTriggerType.Items.Add(TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.E_FALLING_EDGE));
            DataCopyDialog.cmbTriggerType.Items.Add(TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.Condition));
            // Setting the index raises SelectedIndexChanged, so the change handlers run during
            // Init.
            DataCopyDialog.cmbTriggerType.SelectedIndex = 0;
            // Indexes into this list are what Helper.GetDataType receives, so the item order must
            // match that mapping.
            DataCopyDialog.cmbDataType.Items.Add("UBIN16(W)");
            DataCopyDialog.cmbDataType.Items.Add("BIN16(I)");
            DataCopyDialog.cmbDataType.Items.Add("UBIN32(D)");
            DataCopyDialog.cmbDataType.Items.Add("BIN32(L)");
            DataCopyDialog.cmbDataType.Items.Add("BCD4(B)");
            DataCopyDialog.cmbDataType.Items.Add("BCD8(EB)");
            DataCopyDialog.cmbDataType.Items.Add("Float32(F)");
            DataCopyDialog.cmbDataType.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the data copy setting in the dialog controls.
        /// </summary>
        /// <param name="dataCopySettingCDC">data copy setting</param>
        /// <param name="isCurrentRowOKClk">true when the current row failed on OK</param>
        /// <param name="isValid">true when the setting is valid</param>
        private void PopulateDataCopyInfo(DataCopySettingCDC dataCopySettingCDC, bool isCurrentRowOKClk = false, bool isValid = true)
        {
            // Setting one radio button clears the other, so only the matching one is set.
            if (dataCopySettingCDC.IsEnable)
            {
                DataCopyDialog.rdEnableCopyFunction.Checked = true;
            }
            else
            {
                DataCopyDialog.rdDisableCopyFunction.Checked = true;
            }
            DataCopyDialog.txtBoxName.Text = dataCopySettingCDC.DataCopyName;
            DataCopyDialog.chkBoxDataCopyStatus.Checked = dataCopySettingCDC.IsUseStatusDevice;
            // After a failed OK on the row already shown, the device text boxes keep what the user
            // typed. The trigger setting takes the saved text, so the trigger box below shows it
            // again.
            if (!isCurrentRowOKClk)
            {
                DataCopyDialog.txtBoxDataCopyStatus.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(dataCopySettingCDC.StatusDevice, true);
                DataCopyDialog.txtBoxCompleteStatus.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(dataCopySettingCDC.CompleteDevice, true);
            }
            else
            {
                objTriggerConditionSettingCDC.InputCondition = triggerCondition;
            }
            // Updates selectedTriggerType by ref, so the next combo change is compared against the
            // type of the loaded row.
            Helper.SetTriggerType(DataCopyDialog.cmbTriggerType, dataCopySettingCDC.TriggerType, ref selectedTriggerType);
            Helper.SetDataType(DataCopyDialog.cmbDataType, dataCopySettingCDC.DataType);
            ulong id = dataCopySettingCDC.ObjTriggerConditionCDC.DeviceORTriggerCondtnID;
            // A registered condition (nonzero id) is shown from the temporary map unless the
            // caller reports the row as invalid; otherwise the trigger setting's own text is
            // shown.
            if (id != 0 && isValid)
            {
                DataCopyDialog.txtBoxTriggerDevice.Text = WNVScreenEntityManager.Default.GetTriggerConditionScriptForTempMap(id, true);
            }
            else
            {
                DataCopyDialog.txtBoxTriggerDevice.Text = objTriggerConditionSettingCDC.InputCondition;
            }
            PopulateDataCopyItemList(dataCopySettingCDC.DataCopyItemList);
            // Refreshes the enable states for the loaded row, including the delete and paste
            // buttons.
            EnableDisableControls();
        }

        /// <summary>
        /// Binds the copy item list to the copy item grid.
        /// </summary>
        /// <param name="dataCopyItemList">copy item list</param>
        private void PopulateDataCopyItemList(List<DataCopyItemCDC> dataCopyItemList)
        {
            for (int cnt = 0; cnt < dataCopyItemList.Count; cnt++)
            {
                // Renumbers every item from selectedRowNum, so the labels follow the row the list
                // is shown under, for example "5-1", "5-2" for row index 4.
                dataCopyItemList[cnt].Number = (selectedRowNum + 1).ToString() + "-" + (cnt + 1).ToString();
            }
            // Clearing the data source first forces a rebind even when the same list instance is
            // assigned again.
            bindingSource.DataSource = null;
            bindingSource.DataSource = dataCopyItemList;
            DataCopyDialog.dataCopyItemGrid.DataSource = bindingSource;
            // With 32 items the placeholder row disappears, so no 33rd item can be entered;
            // AddOneRowATLast applies the same limit while editing.
            bindingSource.AllowNew = dataCopyItemList.Count < 32;
            // Kept so IsDefaultControlSetting can see the items of the row on screen.
            currentDataCopyItemList = dataCopyItemList;
        }

        /// <summary>
        /// Resets dialog controls to default.
        /// </summary>
        private void SetControlToDefault()
        {
            DataCopyDialog.txtBoxName.Text = string.Empty;
            DataCopyDialog.cmbTriggerType.SelectedIndex = 0;
            DataCopyDialog.cmbDataType.SelectedIndex = 0;
            DataCopyDialog.txtBoxTriggerDevice.Text = string.Empty;
            DataCopyDialog.txtBoxCompleteStatus.Text = string.Empty;
            DataCopyDialog.chkBoxDataCopyStatus.Checked = false;
            DataCopyDialog.txtBoxDataCopyStatus.Text = string.Empty;
            DataCopyDialog.dataCopyItemGrid.Rows.Clear();
        }

        /// <summary>
        /// Resets all values of the data copy setting to default.
        /// </summary>
        /// <param name="dataCopyInfo">data copy setting</param>
        private void SetAllValueToDefault(DataCopySettingCDC dataCopyInfo)
        {
            // Resets every field to its empty value and sets IsDefault, so the OK loop skips this
            // row.
            dataCopyInfo.IsEnable = true;
            dataCopyInfo.DataCopyName = string.Empty;
            dataCopyInfo.TriggerType = eTriggerType.NONE;
            dataCopyInfo.DataType = eDataType.NONE;
            dataCopyInfo.ObjTriggerConditionCDC.DeviceORTriggerCondtnID = 0;
            // Also empties the shared trigger setting's text, so the condition is not shown again
            // when the row is redisplayed.
            objTriggerConditionSettingCDC.InputCondition = string.Empty;
            dataCopyInfo.CompleteDevice = string.Empty;
            dataCopyInfo.IsUseStatusDevice = false;
            dataCopyInfo.StatusDevice = string.Empty;
            dataCopyInfo.DataCopyItemList.Clear();
            dataCopyInfo.IsDefault = true;
        }

        /// <summary>
        /// Validates the data copy setting.
        /// </summary>
        /// <param name="dataCopyInfo">data copy setting</param>
        /// <param name="deviceStructDic">device list</param>
        /// <returns>true if valid</returns>
        private bool ValidateDataCopyInfo(DataCopySettingCDC dataCopyInfo, ref List<DEVICE_STRUCT> deviceStructDic)
        {
            bool isValid = true;
            // The error position is reset before each validation, so a stale cell is never focused
            // after a later failure.
            errorCol = -1;
            errorRow = -1;
            // A row with no item data is valid if everything else is also default. Otherwise the
            // user chooses between resetting the row (valid) and keeping it (invalid). Rows that
            // have items go through full validation.
            if (IsDataCopyItemListEmpty(dataCopyInfo.DataCopyItemList))
            {
                if (!IsDefaultCDCSetting(dataCopyInfo))
                {
                    // The selected row index is read before the message box, so the same row can
                    // be reselected after a reset.
                    int selectedIndex = DataCopyDialog.dataCopyGrid.SelectedRows[0].Index;
                    DataCopyDialog.lblTriggerCondition.Focus();
                    DialogResult dialogResult = MessageBox.Show(confirmMessage, "WindO/I-NV4", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (DialogResult.Yes == dialogResult)
                    {
                        SetControlToDefault();
                        SetAllValueToDefault(dataCopyInfo);
                        DataCopyDialog.dataCopyGrid.Rows[selectedIndex].Selected = true;
                    }
                    else
                    {
                        isValid = false;
                    }
                }
            }
            else if (!ValidateControls(dataCopyInfo))
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Validates the devices, trigger condition and copy items.
        /// </summary>
        /// <param name="dataCopyInfo">data copy setting</param>
        /// <returns>true if valid</returns>
        private bool ValidateControls(DataCopySettingCDC dataCopyInfo)
        {
            bool isValid = true;
            string errorMessage = string.Empty;
            // The complete device must pass as a bit device; on failure, focus goes to its text
            // box before the message is shown.
            isValid = NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(dataCopyInfo.CompleteDevice, "BIT_RW", ref errorMessage, true, false);
            if (!isValid)
            {
                DataCopyDialog.txtBoxCompleteStatus.Focus();
                MessageBox.Show(errorMessage, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The status device is checked as a word device only when it is in use and the earlier
            // checks passed.
            if (isValid && dataCopyInfo.IsUseStatusDevice)
            {
                isValid = NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(dataCopyInfo.StatusDevice, "WORD_RW", ref errorMessage, true, false);
                if (!isValid)
                {
                    DataCopyDialog.txtBoxDataCopyStatus.Focus();
                    MessageBox.Show(errorMessage, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (isValid)
            {
                // Validates the trigger condition and, on success, registers it in the temporary
                // map.
                ValidationTriggerCondition(ref isValid, ref errorMessage, dataCopyInfo);
                if (!isValid)
                {
                    DataCopyDialog.txtBoxTriggerDevice.Focus();
                    MessageBox.Show(errorMessage, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            string sourceDevice;
            string destinationDevice;
            // Each non-empty item is checked in order, and the first bad device stops the loop
            // with its row recorded.
            for (int index = 0; index < dataCopyInfo.DataCopyItemList.Count; index++)
            {
                if (dataCopyInfo.DataCopyItemList[index].IsEmptyData())
                {
                    continue;
                }
                sourceDevice = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(dataCopyInfo.DataCopyItemList[index].SourceDevice, "ALL", false, false);
                destinationDevice = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(dataCopyInfo.DataCopyItemList[index].DestinationDevice, "ALL", false, false);
                // Once any earlier check has failed, the remaining items are skipped without
                // showing further messages.
                if (!isValid)
                {
                    continue;
                }
                // The source may be any device. The destination must pass as either a writable bit
                // device or a writable word device.
                isValid = NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(sourceDevice, "ALL", ref errorMessage, true, false);
                if (isValid)
                {
                    isValid = NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(destinationDevice, "BIT_RW", ref errorMessage, true, false)
                        || NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(destinationDevice, "WORD_RW", ref errorMessage, true, false);
                    // errorCol also changes when the item is valid, but errorRow stays -1 in that
                    // case, and FocusErrorRow is only called when both are set.
                    errorCol = 2;
                }
                else
                {
                    errorCol = 1;
                }
                if (!isValid)
                {
                    errorRow = index;
                    MessageBox.Show(errorMessage, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
            }

            // A total of 256 passes and 257 fails with the count message.
            if (isValid && dataCopyInfo.GetTotalDataCopyCount() > 256)
            {
                isValid = false;
                DataCopyDialog.dataCopyItemGrid.Focus();
                MessageBox.Show(errorMsg1, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (isValid)
            {
                for (int index = 0; index < dataCopyInfo.DataCopyItemList.Count; index++)
                {
                    if (dataCopyInfo.DataCopyItemList[index].IsEmptyData())
                    {
                        continue;
                    }
                    // Source and destination must be of the same kind, bit to bit or word to word;
                    // a mismatch is reported on the destination column.
                    bool isSourceBit = NV3HelperFunctions.ValidateDeviceAddress(dataCopyInfo.DataCopyItemList[index].SourceDevice, "BIT_R_RW", false);
                    bool isDestinationBit = NV3HelperFunctions.ValidateDeviceAddress(dataCopyInfo.DataCopyItemList[index].DestinationDevice, "BIT_RW", false);
                    if (isSourceBit != isDestinationBit)
                    {
                        isValid = false;
                        errorRow = index;
                        errorCol = 2;
                        MessageBox.Show(errorMsg2, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                }
            }

            if (isValid)
            {
                for (int index = 0; index < dataCopyInfo.DataCopyItemList.Count; index++)
                {
                    if (dataCopyInfo.DataCopyItemList[index].IsEmptyData())
                    {
                        continue;
                    }
                    sourceDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataCopyInfo.DataCopyItemList[index].SourceDevice, null);
                    destinationDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataCopyInfo.DataCopyItemList[index].DestinationDevice, null);
                    // A word-of-bit device on either side fails, with the source checked first and
                    // marked in column 1, the destination in column 2.
                    if (NV3HelperFunctions.CheckDeviceWordOfBit(sourceDevice))
                    {
                        isValid = false;
                        errorCol = 1;
                    }
                    else if (NV3HelperFunctions.CheckDeviceWordOfBit(destinationDevice))
                    {
                        isValid = false;
                        errorCol = 2;
                    }
                    if (!isValid)
                    {
                        errorRow = index;
                        MessageBox.Show(errorMsg3, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                }
            }

            if (isValid)
            {
                for (int index = 0; index < dataCopyInfo.DataCopyItemList.Count; index++)
                {
                    DataCopyItemCDC item = dataCopyInfo.DataCopyItemList[index];
                    if (item.IsEmptyData())
                    {
                        continue;
                    }
                    // Both ends must hold DataCount consecutive addresses, and a failure is
                    // reported on the count column.
                    if (!IsDeviceRangeValid(item.SourceDevice, item.DataCount))
                    {
                        isValid = false;
                    }
                    if (isValid && !IsDeviceRangeValid(item.DestinationDevice, item.DataCount))
                    {
                        isValid = false;
                    }
                    if (!isValid)
                    {
                        errorCol = 3;
                        errorRow = index;
                        MessageBox.Show(errorMsg5, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                }
            }
            return isValid;
        }

        /// <summary>
        /// Checks that the device address range holds the given count of data.
        /// </summary>
        /// <param name="device">device address</param>
        /// <param name="dataCount">count of data</param>
        /// <returns>true if in range</returns>
        private bool IsDeviceRangeValid(string device, uint dataCount)
        {
            bool isInRange = true;
            // Only devices the helper flags get the range check; any other device counts as in
            // range.
            if (NV3HelperFunctions.IsNeedtoConfirmOutOfRangeAfterValidate(NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(device, "ALL", false, false)))
            {
                global::Data.Core.Document document = null;
                NV3HelperFunctions.ValidateDeviceAddress(device, "ALL", out document, false, false);
                // Fewer returned addresses than requested means the range runs out: with a count
                // of 10 and only 6 addresses returned, the item fails.
                if (global::TCE.TCEManager.Instance.GetAddressRange(document, device, (int)dataCount, null, false, false).Count < (int)dataCount)
                {
                    isInRange = false;
                }
            }
            return isInRange;
        }

        /// <summary>
        /// Focuses the erroneous cell of the copy item grid.
        /// </summary>
        /// <param name="col">column number</param>
        /// <param name="row">row number</param>
        private void FocusErrorRow(int col, int row)
        {
            // The indexer takes the column first and then the row, matching the errorCol and
            // errorRow order.
            DataCopyDialog.dataCopyItemGrid.Focus();
            DataCopyDialog.dataCopyItemGrid.ClearSelection();
            DataCopyDialog.dataCopyItemGrid.Rows[row].Selected = true;
            DataCopyDialog.dataCopyItemGrid.CurrentCell = DataCopyDialog.dataCopyItemGrid[col, row];
        }

        /// <summary>
        /// Checks whether the data copy setting holds default values.
        /// </summary>
        /// <param name="dataCopyInfo">data copy setting</param>
        /// <returns>true if default</returns>
        private bool IsDefaultCDCSetting(DataCopySettingCDC dataCopyInfo)
        {
            // Checks the stored setting rather than the form. It counts as default when it is
            // enabled, has no name and no complete device, does not use a status device, has no
            // typed trigger text, uses a rising edge trigger and has data type E_DT_BIN16_PLUS.
            // Items are not checked here because the caller has already found them empty.
            bool isDefault = true;
            if (!dataCopyInfo.IsEnable)
            {
                isDefault = false;
            }
            else if (!string.IsNullOrEmpty(dataCopyInfo.DataCopyName))
            {
                isDefault = false;
            }
            else if (!string.IsNullOrEmpty(dataCopyInfo.CompleteDevice))
            {
                isDefault = false;
            }
            else if (dataCopyInfo.IsUseStatusDevice)
            {
                isDefault = false;
            }
            else if (isFromOKOrSelectChange && !string.IsNullOrEmpty(triggerCondition))
            {
                isDefault = false;
            }
            else if (dataCopyInfo.TriggerType != eTriggerType.E_RISING_EDGE)
            {
                isDefault = false;
            }
            else if (dataCopyInfo.DataType != eDataType.E_DT_BIN16_PLUS)
            {
                isDefault = false;
            }
            return isDefault;
        }

        /// <summary>
        /// Validates the trigger condition and registers it.
        /// </summary>
        /// <param name="result">validation result</param>
        /// <param name="errorMessage">error message</param>
        /// <param name="datacopyInfo">data copy setting</param>
        private void ValidationTriggerCondition(ref bool result, ref string errorMessage, DataCopySettingCDC datacopyInfo)
        {
            // Formatting and registration happen only when the check succeeds, so an invalid
            // condition leaves the temporary map unchanged.
            CheckIfValidTriggerCondition(ref result, ref errorMessage, datacopyInfo);
            if (result)
            {
                string inputCondition = objTriggerConditionSettingCDC.InputCondition;
                TriggerConditionManager.Default.FormatTriggerCondition(ref inputCondition, true, objTriggerConditionSettingCDC);
                objTriggerConditionSettingCDC.InputCondition = inputCondition;
                TriggerConditionSettingCDC tempTrigCondCDC = (TriggerConditionSettingCDC)objTriggerConditionSettingCDC.Clone();
                // A clone is registered under the row's trigger object, so later edits to the
                // shared setting do not change the map entry.
                WNVScreenEntityManager.Default.RegisterTriggerCondtnToTempMap(objTriggerConditionCDC, tempTrigCondCDC, false);
                // The row keeps whatever trigger object ValidateCondition left in the field,
                // because that object was passed to it by ref.
                datacopyInfo.ObjTriggerConditionCDC = objTriggerConditionCDC;
            }
        }

        /// <summary>
        /// Checks whether the trigger condition is valid.
        /// </summary>
        /// <param name="result">validation result</param>
        /// <param name="errorMessage">error message</param>
        /// <param name="datacopyInfo">data copy setting</param>
        private void CheckIfValidTriggerCondition(ref bool result, ref string errorMessage, DataCopySettingCDC datacopyInfo)
        {
            // Takes the row's trigger object, which ValidateCondition may replace, and which
            // ValidationTriggerCondition and PasteCommonOperation use afterwards.
            objTriggerConditionCDC = datacopyInfo.ObjTriggerConditionCDC;
            // OK and selection change validate the text held in triggerCondition; paste validates
            // the text already placed in the trigger setting.
            string inputCondition = isFromOKOrSelectChange ? triggerCondition : objTriggerConditionSettingCDC.InputCondition;
            objTriggerConditionSettingCDC.InputDataType = datacopyInfo.DataType;
            objTriggerConditionSettingCDC.InputTriggerType = datacopyInfo.TriggerType;
            objTriggerConditionSettingCDC.InputCondition = inputCondition;
            // Clears the setting's previous input before ValidateCondition runs; both the trigger
            // object and the setting are passed by ref, and the error text is returned through
            // errorMessage.
            TriggerConditionManager.Default.ClearInputTriggerCondition(objTriggerConditionSettingCDC);
            result = TriggerConditionManager.Default.ValidateCondition(ref objTriggerConditionCDC, ref objTriggerConditionSettingCDC, ref errorMessage, false, false, false);
        }
        #endregion
    }
}
