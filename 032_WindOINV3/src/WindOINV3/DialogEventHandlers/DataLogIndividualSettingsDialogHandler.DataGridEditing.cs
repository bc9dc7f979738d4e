/*
 * Handles the grid side of the data log individual settings dialog: moving, deleting and editing
 * channel rows, switching the title between free text and a Text ID, and three address buttons.
 * Each grid operation changes channelDataCDC.AdvancedChannelSettingArray first. It then stores a
 * new ChannelDataCDC built from it in channelDataCDCCopy, converts that copy's addresses to
 * display form and binds the list to dataSettingsDataGridView. After rebinding, move, delete and
 * edit restore the selection, current cell and scroll position by row index and refresh the button
 * states. Multi-row edits share state across calls: checkMultiDataArray, FirstFlag, SecondFlag,
 * strArray1, strArray2 and isMultiFlag, which OnEdit prepares before
 * CompareValueForOpenEditDataDialog and SetValueAfterCloseEditDialog read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.Global;
using WindOINV3.PictureManager.Handlers;
using WindOINV3.Serialization;
using WindOINV4.CommonDialog;
using WindOINV4.TagManager;
using WindOINV4.WNVHelp;
using eDataType = WindOINV3.CDC.eDataType;
using CheckState = WindOINV3.CDC.eCheckState;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.DialogEventHandlers
{
    public partial class DataLogIndividualSettingsDialogHandler
    {
        #region Method

        /// <summary>
        /// Converts each row's TopDeviceAddressName in place from CDC form to display form and
        /// registers the result as a display-device symbol. The returned list is the same list
        /// object that was passed in, not a new one, so callers pass the rows of the freshly built
        /// channelDataCDCCopy and bind the result.
        /// </summary>
        private List<Advanced_Channel_Range> GetChannelDataCDCForDataGridView(List<Advanced_Channel_Range> AdvancedChannelSettingArray)
        {
            List<Advanced_Channel_Range> _dataRangeList = AdvancedChannelSettingArray;
            
            for (int i = 0; i < _dataRangeList.Count; i++)
            {
                _dataRangeList[i].TopDeviceAddressName = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(_dataRangeList[i].TopDeviceAddressName, true);
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(_dataRangeList[i].TopDeviceAddressName);
            }
            
            return _dataRangeList;
        }

        /// <summary>
        /// Sums column 6 over every grid row to get the word total shown in lblTotalWords. An empty
        /// grid gives 0. Each cell in that column must hold a boxed int, because the unboxing cast
        /// throws on null or on any other type.
        /// </summary>
        private int GetValueForTotalWords()
        {
            int totalWords=0;
            for (int rowIndex = 0; rowIndex < dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows.Count; rowIndex++)
            {
                totalWords += (int)dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[rowIndex].Cells[6].Value;
            }
            return totalWords;
        }
        
        /// <summary>
        /// Opens the text browser on the current Text ID. On OK, the chosen ID, the readonly title
        /// and the grid texts are updated.
        /// </summary>
        private void btnTextID_Click(object sender, EventArgs e)
        {
            TextBrowserDialogHandler handler = new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC, dataLogIndividualSettingDlg.intInputTextID.Value);
            if (DialogResult.OK == handler.TextManagerDlg.DialogResult)
            {
                int textId = WNVManager.Default.MessageBrowserCDC.SelectedTextID;
                // ValueChanged is unhooked while the value is set, so intInputTextID_ValueChanged
                // does not also run. The readonly title is filled directly on the next lines
                // instead, and the handler is re-attached afterwards.
                dataLogIndividualSettingDlg.intInputTextID.ValueChanged -= intInputTextID_ValueChanged;
                dataLogIndividualSettingDlg.intInputTextID.Value = textId;
                dataLogIndividualSettingDlg.txtBoxTitleReadonly.Text = Helper.SetValueForTextWhenUseTextManager(WNVManager.Default.MessageBrowserCDC, textId);
                dataLogIndividualSettingDlg.intInputTextID.ValueChanged += intInputTextID_ValueChanged;

                // Grid row texts are refreshed once the new Text ID and title are in place.
                RefreshTextOfSettings(dataLogIndividualSettingDlg.dataSettingsDataGridView);
            }
        }
        
        /// <summary>
        /// Keeps the readonly title in step with the typed Text ID. An empty box clears the title
        /// instead of looking up an ID, since Value has no typed number to use.
        /// </summary>
        private void intInputTextID_ValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(dataLogIndividualSettingDlg.intInputTextID.Text))
            {
                int textId = dataLogIndividualSettingDlg.intInputTextID.Value;
                dataLogIndividualSettingDlg.txtBoxTitleReadonly.Text = Helper.SetValueForTextWhenUseTextManager(WNVManager.Default.MessageBrowserCDC, textId);
            }
            else 
            {
                dataLogIndividualSettingDlg.txtBoxTitleReadonly.Text = string.Empty;
            }
        }

        /// <summary>
        /// Reacts to the Use Text Manager toggle: it updates the column headers, swaps the title
        /// controls, and then enables or disables the controls tied to the text manager.
        /// </summary>
        private void chkBoxUseTextManager_CheckedChanged(object sender, EventArgs e)
        {
            SetColumnHeaderText();
            UpdateSamplingTimeGrpPnlOnUseTxtMgrChkChanged();
            // && binds tighter than ||, so the controls are enabled when enable, label and
            // sampling time are all checked, or when the web page option is checked on its own,
            // whatever the other three are.
            if (dataLogIndividualSettingDlg.radioEnable.Checked && dataLogIndividualSettingDlg.chkLable.Checked && dataLogIndividualSettingDlg.chkSamplingTime.Checked
                || dataLogIndividualSettingDlg.chkWebpage.Checked)
            {
                EnableDisableControlsWithTextManager(true);
            }
            else
            {
                EnableDisableControlsWithTextManager(false);
            }
        }

        /// <summary>
        /// Shows the Text ID controls and hides the free-text title when Use Text Manager is
        /// checked, and does the reverse when it is unchecked.
        /// </summary>
        private void UpdateSamplingTimeGrpPnlOnUseTxtMgrChkChanged()
        {
            if (dataLogIndividualSettingDlg.chkBoxUseTextManager.Checked)
            {
                //Hide title control
                dataLogIndividualSettingDlg.txtBoxTitle.Visible = false;
                dataLogIndividualSettingDlg.lblTitle.Visible = false;
                //Show TextID on dialog
                dataLogIndividualSettingDlg.lblTextID.Visible = true;
                dataLogIndividualSettingDlg.intInputTextID.Visible = true;

                // An empty Text ID box is seeded from the stored TitleTextID before its value is
                // read below to fill the readonly title.
                if (string.IsNullOrEmpty(dataLogIndividualSettingDlg.intInputTextID.Text))
                {
                    dataLogIndividualSettingDlg.intInputTextID.Value = Convert.ToInt32(channelDataCDC.TitleTextID);    
                }
                dataLogIndividualSettingDlg.btnTextManager.Visible = true;
                dataLogIndividualSettingDlg.txtBoxTitleReadonly.Visible = true;
                int textId = dataLogIndividualSettingDlg.intInputTextID.Value;
                dataLogIndividualSettingDlg.txtBoxTitleReadonly.Text = Helper.SetValueForTextWhenUseTextManager(WNVManager.Default.MessageBrowserCDC, textId);
                
            }
            else
            {
                //Hide TextID on dialog
                dataLogIndividualSettingDlg.lblTextID.Visible = false;
                dataLogIndividualSettingDlg.intInputTextID.Visible = false;
                dataLogIndividualSettingDlg.btnTextManager.Visible = false;
                dataLogIndividualSettingDlg.txtBoxTitleReadonly.Visible = false;

                //Show title control
                dataLogIndividualSettingDlg.lblTitle.Visible = true;
                dataLogIndividualSettingDlg.txtBoxTitle.Visible = true;
                // Unchecking reloads the title from channelDataCDC.TitleString, so text typed into
                // txtBoxTitle before the toggle is replaced by the stored value.
                dataLogIndividualSettingDlg.txtBoxTitle.Text = channelDataCDC.TitleString;
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            OnEdit(DataLogIndividualSettingDlg.dataSettingsDataGridView.SelectedRows);
        }

        /// <summary>
        /// Exceptions from the move are logged, not rethrown, so the dialog stays open in whatever
        /// state the move reached.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                MoveDataUpAndDown(true);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(exception.Message, exception.StackTrace,
                        ErrorType.Exception), null);
            }
            

        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                MoveDataUpAndDown(false);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(exception.Message, exception.StackTrace,
                        ErrorType.Exception), null);
            }
            
        }

        //Function to move data up and down
        private void MoveDataUpAndDown(bool isUpClicked)
        {
            // Rows are processed nearest the edge first: ascending when moving up, descending when
            // moving down. Example, moving rows 2 and 3 up: swap 2 with 1, then 3 with 2, which
            // puts original rows 2, 3 and 1 at positions 1, 2 and 3. In the other order, row 3
            // would be carried up twice and row 2 would end one place lower.
            List<int> selectedIndex = GetSelectedRowIndexes(isUpClicked);
            int firstDisplayIndex = dataLogIndividualSettingDlg.dataSettingsDataGridView.FirstDisplayedScrollingRowIndex;
            var currentCellIndex = dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell.ColumnIndex;
            // Neighbour indexes are not range-checked here. The selection must not include row 0
            // when moving up, or the last row when moving down.
            foreach (var rowIndex in selectedIndex)
            {
                if (isUpClicked)
                {
                    SwapData(rowIndex, rowIndex - 1);
                }
                else
                {
                    SwapData(rowIndex, rowIndex + 1);
                }
            }
            // Swaps are made on channelDataCDC. The grid is then rebound to a new ChannelDataCDC
            // built from it, with addresses converted to display form.
            this.channelDataCDCCopy = new ChannelDataCDC(channelDataCDC);
            dataLogIndividualSettingDlg.dataSettingsDataGridView.DataSource = GetChannelDataCDCForDataGridView(this.channelDataCDCCopy.AdvancedChannelSettingArray);

            // Clears the row the grid reports as selected after rebinding. This line throws if no
            // row is selected.
            dataLogIndividualSettingDlg.dataSettingsDataGridView.SelectedRows[0].Selected = false;
            if (isUpClicked)
            {
                // The current cell follows the first processed row to its new position and keeps
                // the same column.
                dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell = dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[selectedIndex[0] - 1].Cells[currentCellIndex];
            }
            else
            {
                dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell = dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[selectedIndex[0] + 1].Cells[currentCellIndex];
            }
            // Each selection moves with its row: the old index is deselected and the neighbour it
            // was swapped into is selected.
            foreach (var rowIndex in selectedIndex)
            {
                if (isUpClicked)
                {
                    dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[rowIndex].Selected = false;
                    dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[rowIndex - 1].Selected = true;

                }
                else
                {
                    dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[rowIndex].Selected = false;
                    dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[rowIndex + 1].Selected = true;
                }
            }
            RefreshTextOfSettings(dataLogIndividualSettingDlg.dataSettingsDataGridView);
            // The scroll position saved before rebinding is restored first. The code below adjusts
            // it only when the moved selection would fall outside the view.
            dataLogIndividualSettingDlg.dataSettingsDataGridView.FirstDisplayedScrollingRowIndex = firstDisplayIndex;
            
            // DisplayedRowCount(true) is the number of fully visible rows, not an index. Below it
            // serves as the height of the visible window.
            int lastDisplayedIndex = dataLogIndividualSettingDlg.dataSettingsDataGridView.DisplayedRowCount(true);
            
            if (isUpClicked)
            {
                // For up, the indexes are re-read in descending order, so selectedIndex[0] is the
                // lowest selected row after the move. If that row is above the view, it becomes
                // the top row. If it is below the view, the grid scrolls so that it is the last
                // fully visible row. Example: 10 visible rows, row 15 selected and row 3 on top
                // give a new top of 15 - 10 + 1 = 6.
                selectedIndex = this.GetSelectedRowIndexes(false);
                if (dataLogIndividualSettingDlg.dataSettingsDataGridView.FirstDisplayedScrollingRowIndex > selectedIndex[0] - 1)
                {
                    dataLogIndividualSettingDlg.dataSettingsDataGridView.FirstDisplayedScrollingRowIndex = selectedIndex[0];
                }
                else if (dataLogIndividualSettingDlg.dataSettingsDataGridView.FirstDisplayedScrollingRowIndex < (selectedIndex[0] - lastDisplayedIndex + 1))
                {
                    dataLogIndividualSettingDlg.dataSettingsDataGridView.FirstDisplayedScrollingRowIndex = selectedIndex[0] - lastDisplayedIndex + 1;
                }
            }
            else
            {
                // For down, selectedIndex still holds the pre-move indexes in descending order, so
                // the lowest moved row now sits at selectedIndex[0] + 1. The +2 makes that row the
                // last fully visible one: with 10 visible rows and selectedIndex[0] = 14, the top
                // becomes 14 - 10 + 2 = 6, showing rows 6 to 15. If the top is already past that
                // row, the row itself becomes the top.
                if (dataLogIndividualSettingDlg.dataSettingsDataGridView.FirstDisplayedScrollingRowIndex < (selectedIndex[0] - lastDisplayedIndex + 2))
                {
                    dataLogIndividualSettingDlg.dataSettingsDataGridView.FirstDisplayedScrollingRowIndex = selectedIndex[0] - lastDisplayedIndex +2;
                }
                else if (dataLogIndividualSettingDlg.dataSettingsDataGridView.FirstDisplayedScrollingRowIndex > (selectedIndex[0] + 1))
                {
                    dataLogIndividualSettingDlg.dataSettingsDataGridView.FirstDisplayedScrollingRowIndex = selectedIndex[0] + 1;
                }
            }
            EnableDisableButtons();
        }

        /// <summary>
        /// Swaps two entries of the master list and rewrites both DataNo values to their new
        /// 1-based positions, so DataNo keeps matching the list order.
        /// </summary>
        private void SwapData(int sourceIndex, int targerIndex)
        {
            Advanced_Channel_Range sourceData = channelDataCDC.AdvancedChannelSettingArray[sourceIndex];
            channelDataCDC.AdvancedChannelSettingArray[sourceIndex] =
                channelDataCDC.AdvancedChannelSettingArray[targerIndex];
            channelDataCDC.AdvancedChannelSettingArray[targerIndex] = sourceData;

            channelDataCDC.AdvancedChannelSettingArray[sourceIndex].DataNo = sourceIndex + 1;
            channelDataCDC.AdvancedChannelSettingArray[targerIndex].DataNo = targerIndex + 1;
        }

        /// <summary>
        /// SelectedRows is not ordered by row index, so the indexes are sorted: ascending by
        /// default, descending when false is passed.
        /// </summary>
        private List<int> GetSelectedRowIndexes(bool isAscending = true)
        {
            List<int> rowIndexes = new List<int>();
            foreach (DataGridViewRow r in dataLogIndividualSettingDlg.dataSettingsDataGridView.SelectedRows)
            {
                rowIndexes.Add(r.Index);
            }
            if (isAscending)
            {
                rowIndexes = rowIndexes.OrderBy(rowIndex => rowIndex).ToList<int>();
            }
            else
            {
                rowIndexes = rowIndexes.OrderByDescending(rowIndex => rowIndex).ToList<int>();
            }
            return rowIndexes;
        }

        /// <summary>
        /// Deletes the selected rows after confirmation, renumbers DataNo, rebinds the grid and
        /// selects a row next to the first deleted one.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> rowIndexes = GetSelectedRowIndexes();
                // Holds the selected rows not yet answered one by one. Yes to All deletes exactly
                // the rows still in this list.
                List<int> selectedRowIndexesForYesToAll = new List<int>(rowIndexes);
                DialogResult resultConfirm = DialogResult.Cancel;
                var currentCellIndex = dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell.ColumnIndex;
                int noOfDeletedRow = 0;
                string displayMessage = string.Empty;
                // A single row gets an OK/Cancel box. On OK, that entry is removed from the master
                // list.
                if (rowIndexes.Count == 1)
                {
                    displayMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_DL_INDIVI_DATAGRID_DELETE_ERROR_50"), (rowIndexes[0] + 1));
                    resultConfirm = MessageBox.Show(displayMessage, "WindO/I-NV4", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (resultConfirm == DialogResult.OK)
                    {
                        channelDataCDC.AdvancedChannelSettingArray.Remove(
                            channelDataCDC.AdvancedChannelSettingArray[rowIndexes[0]]);
                    }
                }
                else
                {
                    // Several rows are asked about one at a time, lowest index first. Each answer
                    // can be Yes, Yes to All, No or Cancel.
                    ConfirmationMessageBoxHandler _confirmBoxHandler = new ConfirmationMessageBoxHandler("WindO/I-NV4", false, true);
                    for (int i = 0; i < rowIndexes.Count; i++)
                    {
                        displayMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_DL_INDIVI_DATAGRID_DELETE_ERROR_50"), (rowIndexes[i] + 1));
                        _confirmBoxHandler.ShowConformationDialog(string.Format(displayMessage, rowIndexes[i] + 1));
                        // Any result other than Yes, Yes to All or No ends the loop. Rows already
                        // removed with Yes stay removed.
                        if (_confirmBoxHandler.Result == ConfirmationDialogBoxResult.Yes)
                        {
                            // Earlier Yes deletions shift later rows up, so the index is reduced
                            // by the number deleted so far. Example: with rows 2 and 5 selected,
                            // after row 2 is deleted the old row 5 sits at index 4.
                            channelDataCDC.AdvancedChannelSettingArray.RemoveAt(rowIndexes[i] - noOfDeletedRow);
                            selectedRowIndexesForYesToAll.Remove(rowIndexes[i]);
                            noOfDeletedRow += 1;
                        }
                        else if (_confirmBoxHandler.Result == ConfirmationDialogBoxResult.YesToAll)
                        {
                            // DataNo is not renumbered until after the loop. DataNo - 1 therefore
                            // still equals each remaining row's original index and matches the
                            // indexes left in the list, whichever rows Yes has already removed.
                            channelDataCDC.AdvancedChannelSettingArray.RemoveAll(u => selectedRowIndexesForYesToAll.Contains((u.DataNo - 1)));
                            break;
                        }
                        else if (_confirmBoxHandler.Result == ConfirmationDialogBoxResult.No)
                        {
                            // No keeps the row and drops it from the Yes to All list.
                            selectedRowIndexesForYesToAll.Remove(rowIndexes[i]);
                            continue;
                        }
                        else
                        {
                            //Cancel
                            break;
                        }
                    }
                }
                // Every remaining row's DataNo is rewritten as its 1-based position, even when
                // nothing was deleted.
                for (int i = 0; i < channelDataCDC.AdvancedChannelSettingArray.Count; i++)
                {
                    channelDataCDC.AdvancedChannelSettingArray[i].DataNo = i + 1;
                }
                this.channelDataCDCCopy = new ChannelDataCDC(channelDataCDC);

                dataLogIndividualSettingDlg.dataSettingsDataGridView.DataSource = null;
                dataLogIndividualSettingDlg.dataSettingsDataGridView.DataSource = GetChannelDataCDCForDataGridView(this.channelDataCDCCopy.AdvancedChannelSettingArray);
                PopulateGridData();
                dataLogIndividualSettingDlg.dataSettingsDataGridView.ClearSelection();
                // Every deleted row is at or after rowIndexes[0], so at least rowIndexes[0] rows
                // remain. The row now at that index is selected, or the one before it when the
                // deletion ran to the end. Nothing is selected when the grid is empty. Example:
                // deleting rows 5 to 9 of 10 leaves 5 rows, so row 4 is selected.
                if (dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows.Count > 0)
                {
                    if (dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows.Count > rowIndexes[0])
                    {
                        dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[rowIndexes[0]].Selected = true;
                        dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell = dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[rowIndexes[0]].Cells[currentCellIndex];
                    }
                    else
                    {
                        dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[rowIndexes[0] - 1].Selected = true;
                        dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell = dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[rowIndexes[0] - 1].Cells[currentCellIndex];
                    }
                }
                EnableDisableButtons();
                // The word total is recounted from the rebound grid.
                dataLogIndividualSettingDlg.lblTotalWords.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_DL_INDIVI_DATAGRID_TOTAL_WORDS_50"), GetValueForTotalWords());
            }
            catch (Exception exception)
            {
                // A missing current cell, or any other failure, is logged. The dialog keeps
                // whatever state had been reached, including rows already removed.
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(exception.Message, exception.StackTrace,
                        ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Opens the add/edit dialog for the selected rows. For several rows it first marks which
        /// of eight fields differ from the first row and whether string and non-string data types
        /// are mixed. It then applies the dialog's result and restores the grid's selection and
        /// scroll position.
        /// </summary>
        private void OnEdit(DataGridViewSelectedRowCollection selectedRows)
        {
            // A fresh flag array for each edit. Indexes 0 to 7 mark a differing address, words,
            // digits, floating digits, floating points, floating symbol, display type and data
            // type.
            checkMultiDataArray = new bool[8];
            var rowIndexes = GetSelectedRowIndexes();
            if (selectedRows.Count > 1)
            {
                // FirstFlag makes the first row compared in CompareValueForOpenEditDataDialog the
                // baseline.
                this.FirstFlag = true;
            }
            int firstDisplayIndex = dataLogIndividualSettingDlg.dataSettingsDataGridView.FirstDisplayedScrollingRowIndex;
            var currentCellIndex = dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell.ColumnIndex;
            bool isSameDeviceType = true;
            Advanced_Channel_Range selectedRange = new Advanced_Channel_Range();
            if (selectedRows.Count > 1)
            {
                foreach (DataGridViewRow r in selectedRows)
                {
                    // For several rows, selectedRange ends as the last row enumerated, and that
                    // object is the one the dialog opens with.
                    selectedRange = this.channelDataCDC.AdvancedChannelSettingArray[r.Index];
                    bool tmpCheck = true;
                    CompareValueForOpenEditDataDialog(selectedRange, ref tmpCheck);
                    // Once any comparison reports false, isSameDeviceType stays false for the rest
                    // of the loop.
                    isSameDeviceType = (tmpCheck) ? isSameDeviceType : tmpCheck;
                }
                this.isMultiFlag = true;
            }
            else
            {
                selectedRange = this.channelDataCDC.AdvancedChannelSettingArray[selectedRows[0].Index];
            }
            if (this.dataLogIndividualSettingDlg.chkBoxUseTextManager.Checked)
            {
                // The Use Text Manager state is written onto the range handed to the dialog, which
                // is the row object held in channelDataCDC.
                selectedRange.UseTextManager = WindOINV3.CDC.eCheckState.E_CHECKED;
            }
            else
            {
                selectedRange.UseTextManager = WindOINV3.CDC.eCheckState.E_UNCHECKED;
            }
            AddEditDataSettingsHandler addEditDataSettingsHnd = new AddEditDataSettingsHandler(selectedRange, checkMultiDataArray, this.isMultiFlag, isSameDeviceType);
            if (addEditDataSettingsHnd.AddEditDataSettingsDlg.DialogResult == DialogResult.OK)
            {
                // On OK, the dialog's range is applied to every selected row. On any other result
                // the rows keep their values, but the grid is still rebound below.
                selectedRange = addEditDataSettingsHnd.GetAdvRange;
                SetValueAfterCloseEditDialog(selectedRows, selectedRange, this.channelDataCDC);
            }
            this.channelDataCDCCopy = new ChannelDataCDC(channelDataCDC);
            this.dataLogIndividualSettingDlg.dataSettingsDataGridView.DataSource = this.GetChannelDataCDCForDataGridView(this.channelDataCDCCopy.AdvancedChannelSettingArray);
            // isMultiFlag is reset only after SetValueAfterCloseEditDialog has read it, so the
            // next edit starts in single-row mode unless more rows are selected.
            this.isMultiFlag = false;
            PopulateGridData();
            dataLogIndividualSettingDlg.dataSettingsDataGridView.ClearSelection();
            // Selection is rebuilt from the indexes saved before the edit. The current cell goes
            // to the highest selected row in its old column, and then the saved scroll position is
            // restored.
            dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell = dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[rowIndexes[rowIndexes.Count-1]].Cells[currentCellIndex];
            for (int index = 0; index < rowIndexes.Count; index++)
            {
                dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[rowIndexes[index]].Selected = true;
            }
            dataLogIndividualSettingDlg.dataSettingsDataGridView.FirstDisplayedScrollingRowIndex = firstDisplayIndex;
            EnableDisableButtons();
            dataLogIndividualSettingDlg.lblTotalWords.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_DL_INDIVI_DATAGRID_TOTAL_WORDS_50"), GetValueForTotalWords());
            dataLogIndividualSettingDlg.txtBoxTitleReadonly.Text = Helper.SetValueForTextWhenUseTextManager(WNVManager.Default.MessageBrowserCDC, dataLogIndividualSettingDlg.intInputTextID.Value);
        }

        /// <summary>
        /// In multi-row mode, each row takes only the dialog values that carry a choice: a
        /// non-empty address, enum values other than -1 and non-zero counts. Sentinel values leave
        /// each row's own value in place.
        /// </summary>
        private void SetValueAfterCloseEditDialog(DataGridViewSelectedRowCollection selectedRows, Advanced_Channel_Range AdvRange, ChannelDataCDC channelDataCDC)
        {
            foreach (DataGridViewRow r in selectedRows)
            {
                if (isMultiFlag)
                {
                    if (!string.Equals(channelDataCDC.AdvancedChannelSettingArray[r.Index].TopDeviceAddressName, AdvRange.TopDeviceAddressName)
                        && !string.IsNullOrEmpty(AdvRange.TopDeviceAddressName))
                        channelDataCDC.AdvancedChannelSettingArray[r.Index].TopDeviceAddressName = AdvRange.TopDeviceAddressName;
                    
                    if (!object.Equals(channelDataCDC.AdvancedChannelSettingArray[r.Index].Datatype, AdvRange.Datatype)
                        && (int)AdvRange.Datatype != -1)
                    {
                        channelDataCDC.AdvancedChannelSettingArray[r.Index].Datatype = AdvRange.Datatype;
                        channelDataCDC.AdvancedChannelSettingArray[r.Index].DataTypeForDisplay = Helper.GetDataTypeString(channelDataCDC.AdvancedChannelSettingArray[r.Index].Datatype);
                    }
                    // The display, digits and floating fields apply only when a data type other
                    // than -1 and CONSECUTIVE_WORDS was chosen. With CONSECUTIVE_WORDS only Words
                    // applies, and with -1 none of these fields change.
                    if ((int)AdvRange.Datatype != -1 && AdvRange.Datatype != eDataType.CONSECUTIVE_WORDS)
                    {
                        if (!object.Equals(channelDataCDC.AdvancedChannelSettingArray[r.Index].DisplayType, AdvRange.DisplayType)
                            && (int)AdvRange.DisplayType != -1)
                            channelDataCDC.AdvancedChannelSettingArray[r.Index].DisplayType = AdvRange.DisplayType;
                        if (!object.Equals(channelDataCDC.AdvancedChannelSettingArray[r.Index].Digits, AdvRange.Digits)
                            && AdvRange.Digits != 0)
                            channelDataCDC.AdvancedChannelSettingArray[r.Index].Digits = AdvRange.Digits;
                        if (!object.Equals(channelDataCDC.AdvancedChannelSettingArray[r.Index].FloatingPoints, AdvRange.FloatingPoints)
                            && (int)AdvRange.FloatingPoints != -1)
                            channelDataCDC.AdvancedChannelSettingArray[r.Index].FloatingPoints = AdvRange.FloatingPoints;
                        if (!object.Equals(channelDataCDC.AdvancedChannelSettingArray[r.Index].FloatingDigits, AdvRange.FloatingDigits)
                            && AdvRange.FloatingDigits != 0)
                            channelDataCDC.AdvancedChannelSettingArray[r.Index].FloatingDigits = AdvRange.FloatingDigits;
                        if (!object.Equals(channelDataCDC.AdvancedChannelSettingArray[r.Index].FloatingSymbol, AdvRange.FloatingSymbol)
                            && (int)AdvRange.FloatingSymbol != -1)
                            channelDataCDC.AdvancedChannelSettingArray[r.Index].FloatingSymbol = AdvRange.FloatingSymbol;
                        if (!object.Equals(channelDataCDC.AdvancedChannelSettingArray[r.Index].Words, AdvRange.Words)
                            && AdvRange.Words != 0)
                            channelDataCDC.AdvancedChannelSettingArray[r.Index].Words = AdvRange.Words;
                    }
                    else if (AdvRange.Datatype == eDataType.CONSECUTIVE_WORDS
                        && !object.Equals(channelDataCDC.AdvancedChannelSettingArray[r.Index].Words, AdvRange.Words)
                        && AdvRange.Words != 0)
                        channelDataCDC.AdvancedChannelSettingArray[r.Index].Words = AdvRange.Words;
                    // The output sample is recomputed for every row from its merged settings.
                    channelDataCDC.AdvancedChannelSettingArray[r.Index].OutputSample = Helper.GetOutputSample(channelDataCDC.AdvancedChannelSettingArray[r.Index]);
                }
                else
                {
                    // With a single row, the dialog's range object replaces the entry outright.
                    // Its data type text and output sample are then recomputed.
                    channelDataCDC.AdvancedChannelSettingArray[r.Index] = AdvRange;
                    channelDataCDC.AdvancedChannelSettingArray[r.Index].DataTypeForDisplay = Helper.GetDataTypeString(channelDataCDC.AdvancedChannelSettingArray[r.Index].Datatype);
                    channelDataCDC.AdvancedChannelSettingArray[r.Index].OutputSample = Helper.GetOutputSample(channelDataCDC.AdvancedChannelSettingArray[r.Index]);
                }

            }
        }

        /// <summary>
        /// Called once per selected row. The first call after FirstFlag is set only stores the
        /// baseline in strArray1; every later call compares its row with that baseline.
        /// </summary>
        private void CompareValueForOpenEditDataDialog(Advanced_Channel_Range AdvRange, ref bool isSameDeviceType)
        {
            if (this.FirstFlag)
            {
                this.strArray1 = AdvRange;
                this.FirstFlag = false;
                this.SecondFlag = false;
            }
            if (this.SecondFlag)
            {
                this.strArray2 = new Advanced_Channel_Range();
                this.strArray2 = AdvRange;
                // Flags 0 to 6 are sticky: once a field differs from the baseline it stays marked
                // for the rest of the batch.
                if (!this.checkMultiDataArray[0] && (!object.Equals((object)this.strArray1.TopDeviceAddressName, (object)this.strArray2.TopDeviceAddressName)))
                    this.checkMultiDataArray[0] = true;
                if (!this.checkMultiDataArray[1] && (!object.Equals((object)this.strArray1.Words, (object)this.strArray2.Words)))
                    this.checkMultiDataArray[1] = true;
                if (!this.checkMultiDataArray[2] && (!object.Equals((object)this.strArray1.Digits, (object)this.strArray2.Digits)))
                    this.checkMultiDataArray[2] = true;
                if (!this.checkMultiDataArray[3] && (!object.Equals((object)this.strArray1.FloatingDigits, (object)this.strArray2.FloatingDigits)))
                    this.checkMultiDataArray[3] = true;
                if (!this.checkMultiDataArray[4] && (!object.Equals((object)this.strArray1.FloatingPoints, (object)this.strArray2.FloatingPoints)))
                    this.checkMultiDataArray[4] = true;
                if (!this.checkMultiDataArray[5] && (!object.Equals((object)this.strArray1.FloatingSymbol, (object)this.strArray2.FloatingSymbol)))
                    this.checkMultiDataArray[5] = true;
                if (!this.checkMultiDataArray[6] && (!object.Equals((object)this.strArray1.DisplayType, (object)this.strArray2.DisplayType)))
                    this.checkMultiDataArray[6] = true;
                // The data type check runs on every differing row. It sets isSameDeviceType to
                // false if either type is E_DT_STRING and to true otherwise. Example: a non-string
                // baseline against a string row gives false, and two different non-string types
                // give true.
                if (!object.Equals((object)this.strArray1.Datatype, (object)this.strArray2.Datatype))
                {
                    this.checkMultiDataArray[7] = true;
                    isSameDeviceType = (this.strArray1.Datatype != eDataType.E_DT_STRING && !(this.strArray2.Datatype == eDataType.E_DT_STRING));
                }
            }
            // SecondFlag is set at the end of every call and reset only by a FirstFlag call, so
            // FirstFlag must be set before each batch of comparisons.
            this.SecondFlag = true;
        }

        /// <summary>
        /// Clicking this item commits the option page into the CDC, but only when Copy Data Log
        /// Data is checked.
        /// </summary>
        private void tbItemData_Click(object sender, EventArgs e)
        {
            if (dataLogIndividualSettingDlg.chkBoxCopyDataLogData.Checked == true)
            {
                ValidateAndAssignDataToCDCForOptionPage();
            }
        }

        #endregion

        #region Methods for functionality not created till date
        
        /// <summary>
        /// Opens the helper's selection dialog for the space-used monitor text box, passing
        /// "WORD_RW". The two buttons below do the same for their own text boxes. Each logs any
        /// exception instead of rethrowing it.
        /// </summary>
        public void btnMonitorSpaceUsed_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(dataLogIndividualSettingDlg.txtBoxMonitorSpaceUsed, "WORD_RW");
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(exception.Message, exception.StackTrace,
                        ErrorType.Exception), null);
            }
        }

        public void btnReadingStatus_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(dataLogIndividualSettingDlg.txtReadingStatus, "WORD_RW");
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(exception.Message, exception.StackTrace,
                        ErrorType.Exception), null);
            }
        }

        public void btnMonitorNoOfStoredData_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(dataLogIndividualSettingDlg.txtBoxMonitorNoOfStoredData, "WORD_RW");
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(exception.Message, exception.StackTrace,
                        ErrorType.Exception), null);
            }
        }
        #endregion Methods for functionality not created till date
    }
}
