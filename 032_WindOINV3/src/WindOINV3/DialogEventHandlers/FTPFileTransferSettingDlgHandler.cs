/*
 * Runs a modal dialog for editing the project's list of FTP file-transfer settings on a cloned
 * copy, so nothing reaches the project until OK succeeds. The constructor copies the settings and
 * the registered trigger-condition map into working copies, then builds, fills and shows the
 * dialog. The grid buttons and double-click edit, delete or reorder rows in the working list and
 * keep each row's NumberID equal to its position plus one. OK validates every configured row and
 * commits both the copied settings and the temporary trigger map, while Cancel simply discards
 * them.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.TriggerConditionManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Handles the FTP file transfer settings dialog; creating an instance shows the dialog and
    /// returns only after it closes.
    /// </summary>
    public class FTPFileTransferSettingDlgHandler
    {
        /// <summary>
        /// Row index from which moving a row down also scrolls the grid down by one row.
        /// </summary>
        private const int CHANGEPAGE_DOWN_ROWCOUNT = 10;
        private const int CHANGEPAGE_UP_ROWCOUNT = 7;

        /// <summary>
        /// Localized message strings are loaded once per handler and formatted with a row's
        /// NumberID when a validation check fails.
        /// </summary>
        private string messageTitle = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
        private string errorMsg1 = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG1_50");
        private string errorMsg13 = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG13_50");
        private string errorMsg15 = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG15_50");
        private string errorMsg16 = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG16_50");

        /// <summary>
        /// The dialog built by Init; every handler method reads the grid and buttons from it.
        /// </summary>
        private FTPFileTransferSettingDialog ftpFileTransferSettingDialog;
        /// <summary>
        /// Working copy that the dialog edits; it replaces the project's settings only when OK
        /// passes validation.
        /// </summary>
        private FTPFileTransferCDC ftpFileTransferData;
        /// <summary>
        /// The settings object held by the project when the dialog opened; it is used only as the
        /// source for the clone.
        /// </summary>
        private FTPFileTransferCDC originFTPFileTransferData;
        /// <summary>
        /// Binds the working settings list to the grid, so rows and list entries share the same
        /// index.
        /// </summary>
        private BindingSource bindingSourceMain;

        #region Constructor

        public FTPFileTransferSettingDlgHandler()
        {
            // Cloning here keeps edits away from the project data, so closing without OK leaves
            // the project unchanged.
            originFTPFileTransferData = WNVManager.Default.projectCDC.FtpFileTransferCDC;
            ftpFileTransferData = (FTPFileTransferCDC)originFTPFileTransferData.Clone();
            bindingSourceMain = new BindingSource();
            TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap.Clear();
            // The temporary map starts as a copy of the registered trigger conditions, and all add
            // and remove operations in this dialog act on that copy.
            TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap = new Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData>(TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap);
            // Init shows the dialog modally, so the constructor does not return until the user
            // closes it.
            Init();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Commits the working data only when ValidationOnOK returns true; otherwise the dialog
        /// stays open with the failing row selected.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidationOnOK())
                {
                    // The working copy is assigned first so the refresh calls below and the
                    // IsModified flag act on the newly committed object.
                    WNVManager.Default.projectCDC.FtpFileTransferCDC = ftpFileTransferData;
                    // Makes the temporary trigger map the registered one, which keeps trigger
                    // additions and removals made in this dialog.
                    WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                    WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.projectCDC.FtpFileTransferCDC);
                    WNVManager.Default.projectCDC.FtpFileTransferCDC.IsModified = true;
                    ftpFileTransferSettingDialog.Close();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so a failure during commit leaves the dialog open.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Moves the selected row one place up; the Up button is disabled on the first row, so
        /// index minus one stays in range.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                MoveDataUpAndDown(FTPMoveAction.MoveUp);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Moves the selected row one place down; the Down button is disabled when the selected row
        /// index is 15.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                MoveDataUpAndDown(FTPMoveAction.MoveDown);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Opens the individual setting dialog for the selected row in edit mode.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                EditFTPFileTransferInfo(FTPFileTransferIndividualSettingMode.EDIT);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Deleting does not remove a row: it clears the selected slot so the list keeps the same
        /// length and positions.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Assumes one selected row; with none, SelectedRows[0] throws and the exception is
                // only logged.
                int selectedRowIndex = ftpFileTransferSettingDialog.ftpTransferFileDataGridView.SelectedRows[0].Index;
                var triggerConditionCDC = ftpFileTransferData.FtpFileTransferSettingCDCList[selectedRowIndex].FTPTriggerConditionCDC;
                // The row's trigger condition is looked up in the temporary map and then
                // registered back with the true flag, which updates only the temporary map until
                // OK commits it.
                var triggerConditionSetting = WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(triggerConditionCDC);
                WNVScreenEntityManager.Default.RegisterTriggerCondtnToTempMap(triggerConditionCDC, triggerConditionSetting, true);
                // A new empty setting takes the slot and keeps NumberID at index plus one; for
                // example, deleting the third row stores a blank setting with NumberID 3.
                ftpFileTransferData.FtpFileTransferSettingCDCList[selectedRowIndex] = new FTPFileTransferSettingCDC(CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable()) { NumberID = selectedRowIndex + 1 };
                RefreshDataGridView();
                // Stays disabled until the selection changes and EnableDisableControls runs again.
                ftpFileTransferSettingDialog.btnDelete.Enabled = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Opens the individual setting dialog from a double-click, picking its start page by
        /// column.
        /// </summary>
        private void ftpTransferFileDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks report RowIndex -1 and are ignored.
                if (e.RowIndex >= 0)
                {
                    // Columns 0 to 2 open the general edit page, and any column after them opens
                    // the trigger-condition page.
                    if (e.ColumnIndex <= 2)
                    {
                        EditFTPFileTransferInfo(FTPFileTransferIndividualSettingMode.EDIT);
                    }
                    else
                    {
                        EditFTPFileTransferInfo(FTPFileTransferIndividualSettingMode.TRIGGER_CONDITION);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Re-evaluates the Up, Down and Delete buttons whenever the grid selection changes.
        /// </summary>
        private void ftpTransferFileDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        #endregion

        #region Privae/Protected Methods

        /// <summary>
        /// Steps run in this order: create the dialog, localize it, attach handlers, bind data, set
        /// headers, set button states, and finally show it modally.
        /// </summary>
        private void Init()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.FTPFileTransferSettingDialog;
            ftpFileTransferSettingDialog = (FTPFileTransferSettingDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(ftpFileTransferSettingDialog);
            // Handlers are attached before the grid is bound, so selection changes raised by
            // binding already update the buttons.
            SubscribeEvents();
            SetDialogInfo();
            SetColumnHeaderText();
            EnableDisableControls();
            ftpFileTransferSettingDialog.ShowDialog();
        }

        private void SubscribeEvents()
        {
            ftpFileTransferSettingDialog.btnOK.Click += new EventHandler(btnOK_Click);
            ftpFileTransferSettingDialog.btnUp.Click += new EventHandler(btnUp_Click);
            ftpFileTransferSettingDialog.btnDown.Click += new EventHandler(btnDown_Click);
            ftpFileTransferSettingDialog.btnEdit.Click += new EventHandler(btnEdit_Click);
            ftpFileTransferSettingDialog.btnDelete.Click += new EventHandler(btnDelete_Click);
            ftpFileTransferSettingDialog.ftpTransferFileDataGridView.CellDoubleClick += new DataGridViewCellEventHandler(ftpTransferFileDataGridView_CellDoubleClick);
            ftpFileTransferSettingDialog.ftpTransferFileDataGridView.SelectionChanged += new EventHandler(ftpTransferFileDataGridView_SelectionChanged);
        }

        /// <summary>
        /// Fills each row's display fields before binding the list to the grid.
        /// </summary>
        private void SetDialogInfo()
        {
            List<FTPServerInfoCDC> ftpServers = WNVManager.Default.projectCDC.FTPServerManagerCDC.FTPServerList;
            foreach (FTPFileTransferSettingCDC data in ftpFileTransferData.FtpFileTransferSettingCDCList)
            {
                // Rows with settings get their trigger-condition script, trigger-type text and FTP
                // server labels; other rows only get default external memory types for the current
                // OI type.
                if (data.IsDataSetting)
                {
                    data.FtpTriggerCondition = WNVScreenEntityManager.Default.GetTriggerConditionScriptForTempMap(data.FTPTriggerConditionCDC.DeviceORTriggerCondtnID, true);

                    // The trigger-type text is filled in only when it is empty and a trigger type
                    // other than NONE is set.
                    if (string.IsNullOrEmpty(data.FtpTriggerTypeDisplay))
                    {
                        if (data.FtpTriggerType != eTriggerType.NONE)
                        {
                            data.FtpTriggerTypeDisplay = Helper.GetTriggerTypeString(data.FtpTriggerType);
                        }
                    }

                    if (data.SourceExternalMemoryType == FTPExternalMemoryType.FTP)
                    {
                        // Builds the label as server number, a dot and the server name, for
                        // example SourceFTPID 2 with server name Main gives "2.Main"; First throws
                        // if no server in the list has that number.
                        data.FtpTransferSource = data.SourceFTPID.ToString() + "." + ftpServers.First(ftp => ftp.Number == data.SourceFTPID).ServerName;
                    }

                    if (data.DestinationExternalMemoryType == FTPExternalMemoryType.FTP)
                    {
                        data.FtpTransferDestination = data.DestinationFTPID.ToString() + "." + ftpServers.First(ftp => ftp.Number == data.DestinationFTPID).ServerName;
                    }
                }
                else
                {
                    data.InitialExternalMemoryType(CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable());
                }
            }
            // Binding the list directly means list index i is grid row i, which the click, move
            // and validation code all rely on.
            bindingSourceMain.DataSource = ftpFileTransferData.FtpFileTransferSettingCDCList;
            ftpFileTransferSettingDialog.ftpTransferFileDataGridView.DataSource = bindingSourceMain;
        }

        private void SetColumnHeaderText()
        {
            ftpFileTransferSettingDialog.colID.HeaderText = XMLResourceManager.Default.GetMLString("WNV_FTP_FILE_TRANSFER_SETTINGS_COL_NO_50");
            ftpFileTransferSettingDialog.colSource.HeaderText = XMLResourceManager.Default.GetMLString("WNV_FTP_FILE_TRANSFER_SETTINGS_COL_SOURCE_50");
            ftpFileTransferSettingDialog.colDestination.HeaderText = XMLResourceManager.Default.GetMLString("WNV_FTP_FILE_TRANSFER_SETTINGS_COL_DESTINATION_50");
            ftpFileTransferSettingDialog.colTriggerType.HeaderText = XMLResourceManager.Default.GetMLString("WNV_FTP_FILE_TRANSFER_SETTINGS_COL_TRIGGER_TYPE_50");
            ftpFileTransferSettingDialog.colTriggerCondition.HeaderText = XMLResourceManager.Default.GetMLString("WNV_FTP_FILE_TRANSFER_SETTINGS_COL_TRIGGER_CONDITION_50");
        }

        /// <summary>
        /// Sets button states from the first selected row; with no selection the buttons keep their
        /// current states.
        /// </summary>
        private void EnableDisableControls()
        {
            if (ftpFileTransferSettingDialog.ftpTransferFileDataGridView.SelectedRows.Count > 0)
            {
                DataGridViewRow selectedRow = ftpFileTransferSettingDialog.ftpTransferFileDataGridView.SelectedRows[0];
                ftpFileTransferSettingDialog.btnUp.Enabled = (selectedRow.Index != 0);
                ftpFileTransferSettingDialog.btnDown.Enabled = (selectedRow.Index != 15);
                // Delete is enabled only for a row whose trigger type is not NONE.
                ftpFileTransferSettingDialog.btnDelete.Enabled = (ftpFileTransferData.FtpFileTransferSettingCDCList[selectedRow.Index].FtpTriggerType != eTriggerType.NONE);
            }
        }

        /// <summary>
        /// Edits the selected row through the individual setting dialog, working on a clone so a
        /// cancel leaves the list untouched.
        /// </summary>
        private void EditFTPFileTransferInfo(FTPFileTransferIndividualSettingMode startMode)
        {
            // This flag is true only while the individual setting dialog is open from this dialog.
            WNVScreenEntityManager.Default.IsInvokeFromFTPFileTransfer = true;
            int selectedRowIndex = ftpFileTransferSettingDialog.ftpTransferFileDataGridView.SelectedRows[0].Index;
            FTPFileTransferSettingCDC ftpTransferSettingData = (FTPFileTransferSettingCDC)ftpFileTransferData.FtpFileTransferSettingCDCList[selectedRowIndex].Clone();
            WINDLDR.DialogEventHandlers.FTPIndividualSettingDlgHandler ftpIndividualSetting = new WINDLDR.DialogEventHandlers.FTPIndividualSettingDlgHandler(startMode, ftpTransferSettingData);
            // The result is read as soon as the individual setting handler has been constructed;
            // only OK copies the edited clone into the list.
            if (DialogResult.OK == ftpIndividualSetting.DlgResult)
            {
                ftpFileTransferData.FtpFileTransferSettingCDCList[selectedRowIndex] = ftpTransferSettingData;
                RefreshDataGridView();
                EnableDisableControls();
            }
            WNVScreenEntityManager.Default.IsInvokeFromFTPFileTransfer = false;
        }

        /// <summary>
        /// Swaps the selected row with its neighbour and moves the selection and scroll position
        /// along with it.
        /// </summary>
        private void MoveDataUpAndDown(FTPMoveAction moveAction)
        {
            // The row object is captured before the swap, and its Index is used again after the
            // refresh to find the new position.
            DataGridViewRow selectedRow = ftpFileTransferSettingDialog.ftpTransferFileDataGridView.SelectedRows[0];
            if (moveAction == FTPMoveAction.MoveUp)
            {
                SwapData(selectedRow.Index, selectedRow.Index - 1);
            }
            else
            {
                SwapData(selectedRow.Index, selectedRow.Index + 1);
            }
            // The list entries are swapped in place, so the grid only needs repainting, not
            // rebinding.
            RefreshDataGridView();

            // Selection is cleared so that only the moved row is selected afterwards.
            ftpFileTransferSettingDialog.ftpTransferFileDataGridView.ClearSelection();
            int rowNumber = 0;
            if (moveAction == FTPMoveAction.MoveUp)
            {
                rowNumber = selectedRow.Index - 1;
                ftpFileTransferSettingDialog.ftpTransferFileDataGridView.Rows[rowNumber].Selected = true;
                // Scrolls up only when the moved row would end up above the first visible row.
                if (rowNumber < ftpFileTransferSettingDialog.ftpTransferFileDataGridView.FirstDisplayedScrollingRowIndex)
                {
                    ftpFileTransferSettingDialog.ftpTransferFileDataGridView.FirstDisplayedScrollingRowIndex = rowNumber;
                }
            }
            else
            {
                rowNumber = selectedRow.Index + 1;
                ftpFileTransferSettingDialog.ftpTransferFileDataGridView.Rows[rowNumber].Selected = true;
                // Moving down scrolls one row once the target reaches index 10; for example,
                // moving from row 9 to row 10 with row 0 at the top makes row 1 the top row.
                if (rowNumber >= CHANGEPAGE_DOWN_ROWCOUNT)
                {
                    ftpFileTransferSettingDialog.ftpTransferFileDataGridView.FirstDisplayedScrollingRowIndex = ftpFileTransferSettingDialog.ftpTransferFileDataGridView.FirstDisplayedScrollingRowIndex + 1;
                }
            }
        }

        /// <summary>
        /// Swaps two list entries and then renumbers both so NumberID stays equal to position plus
        /// one.
        /// </summary>
        private void SwapData(int sourceIndex, int targerIndex)
        {
            FTPFileTransferSettingCDC tempData = ftpFileTransferData.FtpFileTransferSettingCDCList[sourceIndex];
            ftpFileTransferData.FtpFileTransferSettingCDCList[sourceIndex] = ftpFileTransferData.FtpFileTransferSettingCDCList[targerIndex];
            ftpFileTransferData.FtpFileTransferSettingCDCList[targerIndex] = tempData;

            // Example: swapping indices 2 and 3 leaves the entries there with NumberID 3 and 4,
            // whatever they had before.
            ftpFileTransferData.FtpFileTransferSettingCDCList[sourceIndex].NumberID = sourceIndex + 1;
            ftpFileTransferData.FtpFileTransferSettingCDCList[targerIndex].NumberID = targerIndex + 1;
        }

        /// <summary>
        /// Refresh the Grid view.
        /// </summary>
        private void RefreshDataGridView()
        {
            // Only repaints the grid; changes to list contents appear because the grid reads the
            // same list objects.
            ftpFileTransferSettingDialog.ftpTransferFileDataGridView.Invalidate();
        }

        /// <summary>
        /// Checks each configured row in list order and stops at the first failure, then checks the
        /// combined device count.
        /// </summary>
        private bool ValidationOnOK()
        {
            bool isValid = true;
            // Holds the position of the last checked row, taken from NumberID minus one, so a
            // failing row can be selected and scrolled to.
            int index = 0;

            // Collects devices from every valid row, passing the list into GetDeviceList on each
            // pass.
            List<DEVICE_STRUCT> deviceList = new List<DEVICE_STRUCT>();
            foreach (FTPFileTransferSettingCDC ftpTransferSettingData in ftpFileTransferData.FtpFileTransferSettingCDCList)
            {
                if (ftpTransferSettingData.IsDataSetting)
                {
                    index = ftpTransferSettingData.NumberID - 1;
                    // Source and destination devices are checked only when their location option
                    // is OTHERS; each check gets the row's NumberID in its messages.
                    if (ftpTransferSettingData.SourceLocationOption == FTPLocationOption.OTHERS)
                    {
                        isValid = WNVManager.Default.CheckDeviceEmptyOrInvalidOrOutofRange(ftpTransferSettingData.SourceDevice, "WORD_R_RW", 124, messageTitle, string.Format(errorMsg16, ftpTransferSettingData.NumberID.ToString()), string.Format(errorMsg1, ftpTransferSettingData.NumberID.ToString()), string.Format(errorMsg13, ftpTransferSettingData.NumberID.ToString()));
                        if (!isValid)
                        {
                            break;
                        }
                    }

                    if (ftpTransferSettingData.DestinationLocationOption == FTPLocationOption.OTHERS)
                    {
                        isValid = WNVManager.Default.CheckDeviceEmptyOrInvalidOrOutofRange(ftpTransferSettingData.DestinationDevice, "WORD_R_RW", 124, messageTitle, string.Format(errorMsg16, ftpTransferSettingData.NumberID.ToString()), string.Format(errorMsg1, ftpTransferSettingData.NumberID.ToString()), string.Format(errorMsg13, ftpTransferSettingData.NumberID.ToString()));
                        if (!isValid)
                        {
                            break;
                        }
                    }

                    // The error-store device is checked only when storing error information is
                    // enabled.
                    if (ftpTransferSettingData.IsStroeErrorInfo)
                    {
                        isValid = WNVManager.Default.CheckDeviceEmptyOrInvalid(ftpTransferSettingData.StoreErrorDevice, "WORD_RW", messageTitle, string.Format(errorMsg16, ftpTransferSettingData.NumberID.ToString()), string.Format(errorMsg1, ftpTransferSettingData.NumberID.ToString()));
                        if (!isValid)
                        {
                            break;
                        }
                    }
                    // The finish-alarm device is checked only when the transfer-finish alarm is
                    // enabled.
                    if (ftpTransferSettingData.IsTransferFinishAlarm)
                    {
                        isValid = WNVManager.Default.CheckDeviceEmptyOrInvalid(ftpTransferSettingData.FinishAlarmDevice, "BIT_RW", messageTitle, string.Format(errorMsg16, ftpTransferSettingData.NumberID.ToString()), string.Format(errorMsg1, ftpTransferSettingData.NumberID.ToString()));
                        if (!isValid)
                        {
                            break;
                        }
                    }

                    // The trigger condition is checked last for each row, after all its device
                    // checks pass.
                    isValid = CheckTriggerCondition(ftpTransferSettingData);
                    if (!isValid)
                    {
                        break;
                    }
                    WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(ftpTransferSettingData.FTPTriggerConditionCDC);
                    deviceList = WNVScreenEntityManager.Default.GetDeviceList(ftpTransferSettingData, deviceList);
                }
            }
            // On failure, selects and scrolls to the failing row so the user sees which setting to
            // fix.
            if (!isValid)
            {
                ftpFileTransferSettingDialog.ftpTransferFileDataGridView.ClearSelection();
                ftpFileTransferSettingDialog.ftpTransferFileDataGridView.Rows[index].Selected = true;
                ftpFileTransferSettingDialog.ftpTransferFileDataGridView.FirstDisplayedScrollingRowIndex = index;
            }
            // The device-count limit is checked only after every row has passed, and failing it
            // shows errorMsg15 without selecting a row.
            if (isValid && deviceList.Count > 240)
            {
                isValid = false;
                MessageBox.Show(errorMsg15, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return isValid;
        }

        /// <summary>
        /// Common method to validate the trigger condition.
        /// </summary>
        private bool CheckTriggerCondition(FTPFileTransferSettingCDC ftpTransferSettingData)
        {
            bool isValid = true;
            string message = string.Empty;

            // The condition and its setting are cloned because ValidateCondition takes them by
            // ref, which keeps the stored data unchanged during the check.
            TriggerConditionCDC triggerCdc = (TriggerConditionCDC)ftpTransferSettingData.FTPTriggerConditionCDC.Clone();
            TriggerConditionSettingCDC triggerCdcSetting = (TriggerConditionSettingCDC)WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(triggerCdc).Clone();
            // The input condition is refreshed from the temporary map's script so the check uses
            // edits made in this dialog.
            triggerCdcSetting.InputCondition = WNVScreenEntityManager.Default.GetTriggerConditionScriptForTempMap(triggerCdc.DeviceORTriggerCondtnID, true);
            isValid = TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerCdc, ref triggerCdcSetting, ref message, false);

            if (!isValid)
            {
                MessageBox.Show(message, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return isValid;
        }

        #endregion
    }
}
