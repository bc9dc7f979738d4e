/*
 * Runs a modal editor for recipe settings. The grid gives each block 16 rows, one per channel, and
 * 11 columns: block-level values (access target, trigger, read and write trigger devices) and
 * channel-level values (enable state, name, top device, data type, count, display type). The
 * constructor clones the incoming settings. Double-clicks and the Edit button change that clone
 * and the grid, while the block-count spinner only rebuilds the grid. PopulateGridData draws rows
 * from the clone, and SetDataToCDC folds grid text back into it. Only OK, after
 * ValidateRecipeSetting passes, assigns the clone to WNVManager.Default.recipeSettingsCDC. Most
 * cells are read by comparing their text with the localized labels PopulateGridData writes, and
 * data types with fixed labels.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals;
using System.Windows.Forms;
using System.Drawing;
using WindOINV3.DialogManager;
using WindOINV4.TagManager;
using WindLDR.CommonInterfaces.TagManager;
using WindOINV3.CDC;
using WindOINV3.DialogEventHandlers;
using WindOINV3.Common.Factory;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Text.RegularExpressions;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ProjectDB;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Holds the dialog, the working copy of the settings and the cached labels for one editing
    /// session. All work happens inside the constructor, which returns only after the modal dialog
    /// has closed and been disposed.
    /// </summary>
    public class ReceipeSettingDlgHandler
    {
        /// <summary>
        /// Created by DialogFactory in Init and disposed there once ShowDialog returns, so it
        /// cannot be used after the constructor finishes.
        /// </summary>
        public ReceipeSettingDialog ReceipeSettingDialog;
        /// <summary>
        /// Working copy cloned from the caller's settings. OpenIndividualSettingsDialog replaces it
        /// with another copy, and btnOK_Click hands it to WNVManager as the shared settings.
        /// </summary>
        RecipeDataSettingCDC receipeSettingCDC;
        /// <summary>
        /// Label that column 1 shows for internal-memory blocks. Note the pairing of names: this
        /// field holds the internal-memory label, while sAccesstoMemory holds the label shown for
        /// every other access target.
        /// </summary>
        private string sAccesstoIntermemory = string.Empty;
        /// <summary>
        /// Label for non-internal access. ValidateRecipeSetting and the double-click handler
        /// compare column 1 with it to decide whether a row belongs to a memory-card block.
        /// </summary>
        private string sAccesstoMemory = string.Empty;
        /// <summary>
        /// Starts as the trigger column header text, but PopulateGridData reuses it as scratch for
        /// each row's trigger label.
        /// </summary>
        private string sTriggerSetting = string.Empty;
        private string sReadTrigger = string.Empty;
        private string sWriteTrigger = string.Empty;
        /// <summary>
        /// Label shown in column 5 for a disabled channel. It is the same resource string that
        /// SetDataToCDC and OpenIndividualSettingsDialog test for.
        /// </summary>
        private string sEnableDisable = string.Empty;
        /// <summary>
        /// Scratch for GetDataType, which overwrites it on every call.
        /// </summary>
        private string sDataType = string.Empty;
        /// <summary>
        /// Scratch that PopulateGridData overwrites with each row's device count or the no-data
        /// placeholder.
        /// </summary>
        private string sNoData = string.Empty;
        /// <summary>
        /// Scratch that PopulateGridData overwrites with the row's decimal or hexadecimal label.
        /// </summary>
        private string sDisplayType = string.Empty;
        /// <summary>
        /// Write-only label, loaded from the same resource as sWriteTrigger. Column 2 is compared
        /// with it.
        /// </summary>
        private string sWriteData = string.Empty;
        /// <summary>
        /// Read-only label from WNV_READ_ONLY_50, which is what PopulateGridData shows for
        /// read-only blocks. It is a different resource from sReadTrigger.
        /// </summary>
        private string sReadData = string.Empty;
        /// <summary>
        /// Label shown in column 5 for an enabled channel.
        /// </summary>
        private string sEnableData = string.Empty;
        private string key = string.Empty;
        /// <summary>
        /// Block count captured from the spinner at the start of PopulateGridData.
        /// </summary>
        private int iRowCount;
        /// <summary>
        /// The eleven cell texts of the first row of a multi-selection. Every later row is compared
        /// against them, and they are passed on as the template for the shared settings.
        /// </summary>
        List<string> strArray1 = new List<string>();
        /// <summary>
        /// Cell texts of the row currently being compared with strArray1. It is refilled for each
        /// row after the first.
        /// </summary>
        List<string> strArray2 = new List<string>();
        /// <summary>
        /// Taken from WNVManager.Default.NV3SymbolTable in Init.
        /// </summary>
        ISymbolTable symbolTable;
        /// <summary>
        /// 1-based block numbers of the rows in a multi-selection, in selection order. The list is
        /// cleared at the start of each multi-row edit and passed on together with iChannelNo.
        /// </summary>
        List<int> iBlockNo = new List<int>();
        /// <summary>
        /// 0-based channel numbers that match iBlockNo entry for entry.
        /// </summary>
        List<int> iChannelNo = new List<int>();
        /// <summary>
        /// False until the first row of a multi-selection has been captured. When true, it tells
        /// OpenIndividualSettingMultipleSetectedDialog to compare the current row with strArray1.
        /// </summary>
        bool SecondFlag = false;
        /// <summary>
        /// One flag per grid column. After a multi-selection pass, an entry is true only if every
        /// selected row has the same text in that column. Entry 0 is never compared.
        /// </summary>
        bool[] checkMultiDataArray = new bool[11];
        /// <summary>
        /// True until the first selected row has been captured into strArray1. btnEdit_Click sets
        /// it back for each multi-row edit.
        /// </summary>
        bool FirstFlag = true;

        /// <summary>
        /// Clones the incoming settings so that edits in the dialog do not touch the caller's
        /// object. Init then shows the dialog modally, so construction blocks until the user closes
        /// it.
        /// </summary>
        public ReceipeSettingDlgHandler(RecipeDataSettingCDC objReceipeSettingCDC)
        {
            receipeSettingCDC = (RecipeDataSettingCDC)objReceipeSettingCDC.Clone();
            Init();
        }

        /// <summary>
        /// Builds the dialog through DialogFactory, wires events, fills the grid, restores the
        /// saved window geometry and runs the modal loop. Events are subscribed before
        /// OnInitDialog, so the spinner handler can fire while the grid is first filled.
        /// </summary>
        private void Init()
        {
            string sworksheetname = string.Empty;
            // DialogType is set on the shared factory before CreateDialog, and the result is cast
            // to ReceipeSettingDialog.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.ReceipeSettingDialog;
            ReceipeSettingDialog = (ReceipeSettingDialog)DialogFactory.Default.CreateDialog();
           // The tag text is assigned before MultiLanguage.UpdateStrings runs over the dialog.
           ReceipeSettingDialog.Tag = "TXT=" + WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIPE_SETTING_DIALOG_50");

            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(ReceipeSettingDialog);
            SubscribeEvents();
            symbolTable = WNVManager.Default.NV3SymbolTable;
            // Edit starts disabled. intInputNumberofBlocks_ValueChanged enables it once the block
            // count is above zero.
            ReceipeSettingDialog.btnEdit.Enabled = false;
            OnInitDialog();

            Point dstartPoint;
            Size dsize;
            // Reads the geometry that ReceipeSettingDialog_FormClosing saves under the same
            // section and file. When no entry is returned, the form keeps its default position and
            // size.
            if (ConfigurationDataBase.Default.GetDialogPositionAndSize(out dstartPoint, out dsize, "RECIPEDIALOGSTATE", "NV4PREFERENCES.INI"))
            {
                ReceipeSettingDialog.StartPosition = FormStartPosition.Manual;
                ReceipeSettingDialog.Location = dstartPoint;
                ReceipeSettingDialog.Size = dsize;
            }
            // IsLoading stays set for the whole modal session and is reset once ShowDialog
            // returns.
            ReceipeSettingDialog.listViewSettings.IsLoading = true;
            // Blocks until the dialog closes. Every button and grid handler runs inside this call.
            ReceipeSettingDialog.ShowDialog();
            ReceipeSettingDialog.listViewSettings.IsLoading = false;
            // Dispose is needed because Close only hides a form shown with ShowDialog.
            ReceipeSettingDialog.Dispose();

        }

        /// <summary>
        /// Attaches each handler once per dialog, matching the single Init call.
        /// </summary>
        private void SubscribeEvents()
        {
            this.ReceipeSettingDialog.intInputNumberofBlocks.ValueChanged += new System.EventHandler(this.intInputNumberofBlocks_ValueChanged);
            this.ReceipeSettingDialog.listViewSettings.DoubleClick += new System.EventHandler(this.listViewSettings_DoubleClick);
            this.ReceipeSettingDialog.btnWriteReceipeFileToMemoryCard.Click += new System.EventHandler(this.btnWriteReceipeFileToMemoryCard_Click);
            this.ReceipeSettingDialog.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.ReceipeSettingDialog.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.ReceipeSettingDialog.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            ReceipeSettingDialog.FormClosing += ReceipeSettingDialog_FormClosing;
        }

        /// <summary>
        /// Commits the session. The block count is copied first, then the grid is validated, folded
        /// into the clone by SetDataToCDC and published. If validation fails, the dialog stays open
        /// and only the clone's NoofBlock has changed.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Copied before validation, so it is set even when validation fails.
                receipeSettingCDC.NoofBlock = ReceipeSettingDialog.intInputNumberofBlocks.Value;
                if (ValidateRecipeSetting())
                {
                    SetDataToCDC();
                    // From here the clone itself is the shared settings object. This handler does
                    // not copy it again.
                    WNVManager.Default.recipeSettingsCDC = receipeSettingCDC;
                    // Device holders are refreshed from the new shared settings before the dialog
                    // closes.
                    WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.recipeSettingsCDC);
                    ReceipeSettingDialog.Close();
                    // IsModified is set only on this path. A failed validation or an exception
                    // leaves the flag as it was.
                    WNVManager.Default.recipeSettingsCDC.IsModified = true;
                }

            }
            catch (Exception ex)
            {
                // Errors are logged and the dialog stays open. If the exception comes from
                // SetDataToCDC, for example Convert.ToInt16 on non-numeric text, nothing has been
                // published yet.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Saves the window location and size so the next Init can restore them. Any error is only
        /// logged and does not cancel the close.
        /// </summary>
        private void ReceipeSettingDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ConfigurationDataBase.Default.SetDialogPositionAndSize(ReceipeSettingDialog.Location, ReceipeSettingDialog.Size, "RECIPEDIALOGSTATE", "NV4PREFERENCES.INI");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Walks the grid block by block. Block-level cells come from each block's first row and
        /// channel cells from all 16 of its rows. It stops at the first problem, after showing its
        /// message and selecting the offending row, and returns true only when every check passes.
        /// </summary>
        private bool ValidateRecipeSetting()
        {
            string sValue = string.Empty, sCSVName = string.Empty;
            int iRowNumber = 1;
            string sRegExp = string.Empty;
            string errorMessage = string.Empty;
            // Linux series only rejects two periods in a row. Other types reject any of the listed
            // file-name characters.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                // Matches two consecutive periods anywhere, e.g. A..B.
                sRegExp = @"([.]){2}";
                errorMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_LINUX_INVALID_TWO_PERIODS_50");
            }
            else
            {
                // Matches one or more of the characters / , * ; : \ " < > |. For example RCP:1
                // fails and RCP0001 passes.
                sRegExp = @"[/,*;:\\""<>|]+";
                errorMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INVALID_FILENAME_50") + Environment.NewLine + @"/,;:*\""<>|";
            }

            // Stays true unless a check fails. Every failure sets it false and breaks.
            bool bIsValid = true;
            try
            {
                // Inside this method, the loop counters iBlockNo and iChannelNo hide the list
                // fields of the same name.
                for (int iBlockNo = 0; iBlockNo < ReceipeSettingDialog.intInputNumberofBlocks.Value; iBlockNo++)
                {
                    // First row of the block. With iRowNumber starting at 1, block 0 starts at row
                    // 0 and block 1 at row 16.
                    int iRowIndex = iRowNumber * 16 - 16;
                    sValue = ReceipeSettingDialog.listViewSettings.Items[iRowIndex].SubItems[2].Text;
                    // Read-only or read/write blocks need a valid read trigger in column 3. The
                    // validator fills sCSVName with the message to show.
                    if (sValue == sReadData || sValue == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_READ_WRITE_50"))
                    {
                        if (!NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(ReceipeSettingDialog.listViewSettings.Items[iRowIndex].SubItems[3].Text, "WORD_R_RW", ref sCSVName, false))
                        {
                            ShowErrorMessage(sCSVName, iRowIndex);
                            bIsValid = false;
                            break;
                        }
                    }
                    // Write-only or read/write blocks need a valid write trigger in column 4, so a
                    // read/write block is checked for both.
                    if (sValue == sWriteData || sValue == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_READ_WRITE_50"))
                    {
                        if (!NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(ReceipeSettingDialog.listViewSettings.Items[iRowIndex].SubItems[4].Text, "WORD_R_RW", ref sCSVName, false))
                        {
                            ShowErrorMessage(sCSVName, iRowIndex);
                            bIsValid = false;
                            break;
                        }
                    }
                    // 16 rows per block, matching the literal used for row offsets.
                    for (int iChannelNo = 0; iChannelNo < 16; iChannelNo++)
                    {
                        // An enabled channel must have a valid top device in column 7, checked
                        // against the WORD_RW category.
                        if (ReceipeSettingDialog.listViewSettings.Items[iRowIndex].SubItems[5].Text == sEnableData
                            && !NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(ReceipeSettingDialog.listViewSettings.Items[iRowIndex].SubItems[7].Text, "WORD_RW", ref sCSVName, false))
                        {
                            ShowErrorMessage(sCSVName, iRowIndex);
                            bIsValid = false;
                            break;
                        }
                        // File names are checked only for memory-card blocks. They come from the
                        // clone, not the grid, since no column shows them.
                        if (ReceipeSettingDialog.listViewSettings.Items[iRowIndex].SubItems[1].Text == sAccesstoMemory)
                        {
                            // The clone is indexed by the same block and channel counters as the
                            // grid rows. PopulateGridData keeps them aligned by writing row c of
                            // block b from RecipeBlockArray[b].RecipeChannelArray[c].
                            sCSVName = receipeSettingCDC.RecipeBlockArray[iBlockNo].RecipeChannelArray[iChannelNo].CSVFileName;
                            if (!String.IsNullOrEmpty(sCSVName))
                            {
                                if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                                {
                                    // The extension is appended so that a name ending in a period
                                    // is caught. RCP. becomes RCP..CSV, which matches; RCP0001
                                    // becomes RCP0001.CSV, which does not.
                                    sCSVName = sCSVName + ".CSV";
                                }
                                if(Regex.IsMatch(sCSVName, sRegExp))
                                {
                                    ShowErrorMessage(errorMessage, iRowIndex);
                                    bIsValid = false;
                                    break;
                                }
                            }
                        }
                        iRowIndex++;
                    }
                    // The inner break only leaves the channel loop, so this second break is what
                    // ends the block loop.
                    if (!bIsValid)
                    {
                        break;
                    }
                    iRowNumber++;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged, and the method returns bIsValid as it stood when the
                // exception was thrown.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
            return bIsValid;
        }

        /// <summary>
        /// Shows the message as an error box, then moves focus and selection to the given grid row
        /// so the user lands on the problem.
        /// </summary>
        void ShowErrorMessage(string errorMessage, int rownumber)
        {
            MessageBox.Show(errorMessage, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            ReceipeSettingDialog.listViewSettings.Focus();
            ReceipeSettingDialog.listViewSettings.Items[rownumber].Focused = true;
            // Only the first selected item is deselected. In a multi-selection, the other selected
            // rows stay selected alongside the target row.
            if (ReceipeSettingDialog.listViewSettings.SelectedItems.Count > 0)
            {
                ReceipeSettingDialog.listViewSettings.SelectedItems[0].Selected = false;
            }
            ReceipeSettingDialog.listViewSettings.Items[rownumber].Selected = true;
        }

        /// <summary>
        /// Folds the grid text back into the clone. Block values come from the first row of each
        /// block and channel values from each of its rows. iGridRowNumber advances one row per
        /// channel, so block b starts at row b*16.
        /// </summary>
        private void SetDataToCDC()
        {
            #region Variables
            string sValue;
            int iNoOfBlcoks = ReceipeSettingDialog.intInputNumberofBlocks.Value;
            int iGridRowNumber = 0;
            #endregion
            for (int iBlockNumber = 0; iBlockNumber < iNoOfBlcoks; iBlockNumber++)
            {
                int iColumnIndex = 0;
                // Block 0 starts at 0. Later blocks recompute the start, which gives the same
                // value the previous block's channel loop left, e.g. 16 for block 1.
                if (iBlockNumber != 0)
                {
                    iGridRowNumber = ((iBlockNumber + 1) * 16 - 16);
                }
                #region Set Block Settings Values in CDC
                iColumnIndex = 0;
                sValue = ReceipeSettingDialog.listViewSettings.Items[iGridRowNumber].SubItems[iColumnIndex + 1].Text;
                // Any text other than the internal-memory label counts as memory card.
                if (sValue == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ACCESS_TO_INTERNAL_MEMORY_50")) // Memory type
                {
                    receipeSettingCDC.RecipeBlockArray[iBlockNumber].AccessTo = eAccessTo.InternalMemory;
                }
                else
                {
                    receipeSettingCDC.RecipeBlockArray[iBlockNumber].AccessTo = eAccessTo.MemoryCard;
                }
                sValue = ReceipeSettingDialog.listViewSettings.Items[iGridRowNumber].SubItems[iColumnIndex + 2].Text;
                // If the cell matches none of the three labels, TriggerSetting keeps its current
                // value.
                if (sValue == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_READ_ONLY_TRIGGER_50"))
                {
                    receipeSettingCDC.RecipeBlockArray[iBlockNumber].TriggerSetting = eReadWriteProperty.E_RWP_READ;
                }
                else if (sValue == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_READ_WRITE_50"))
                {
                    receipeSettingCDC.RecipeBlockArray[iBlockNumber].TriggerSetting = eReadWriteProperty.E_RWP_READWRITE;
                }
                else if (sValue == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_WRITE_ONLY_TRIGGER_50"))
                {
                    receipeSettingCDC.RecipeBlockArray[iBlockNumber].TriggerSetting = eReadWriteProperty.E_RWP_WRITE;
                }
                // Cell text goes through GetDeviceAddressForCDCValues before it is stored.
                // PopulateGridData shows stored values through GetDisplayDeviceAddressByCDCValues.
                receipeSettingCDC.RecipeBlockArray[iBlockNumber].ReadTriggerDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(ReceipeSettingDialog.listViewSettings.Items[iGridRowNumber].SubItems[iColumnIndex + 3].Text);
                receipeSettingCDC.RecipeBlockArray[iBlockNumber].WriteTriggerDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(ReceipeSettingDialog.listViewSettings.Items[iGridRowNumber].SubItems[iColumnIndex + 4].Text);
                #endregion
                #region Set Channel Settings Values in CDC
                for (int iChannelNumber = 0; iChannelNumber < receipeSettingCDC.iMAX_CHANNELS; iChannelNumber++)
                {
                    sValue = ReceipeSettingDialog.listViewSettings.Items[iGridRowNumber].SubItems[iColumnIndex + 5].Text;
                    // Only the exact disabled label disables a channel. Any other text enables it.
                    if (sValue == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DISABLE_RECIPE_50")) // Enable status
                    {
                        receipeSettingCDC.RecipeBlockArray[iBlockNumber].RecipeChannelArray[iChannelNumber].EnableStatus = eEnableStatus.E_DISABLE;
                    }
                    else
                    {
                        receipeSettingCDC.RecipeBlockArray[iBlockNumber].RecipeChannelArray[iChannelNumber].EnableStatus = eEnableStatus.E_ENABLE;
                        #region Set default CSV values as default
                        // An enabled channel without a file name gets a default built from its
                        // 1-based position across all blocks, four digits wide. Block index 1,
                        // channel 2 gives 1*16+2+1 = 19, so the name is RCP0019. Existing names
                        // are kept.
                        if (string.IsNullOrEmpty(receipeSettingCDC.RecipeBlockArray[iBlockNumber].RecipeChannelArray[iChannelNumber].CSVFileName))
                        {
                            string format = "0000";
                            string rcpfileName = ((iBlockNumber * 16) + iChannelNumber + 1).ToString(format);
                            receipeSettingCDC.RecipeBlockArray[iBlockNumber].RecipeChannelArray[iChannelNumber].CSVFileName = "RCP" + rcpfileName;
                        }
                        #endregion
                    }

                    receipeSettingCDC.RecipeBlockArray[iBlockNumber].RecipeChannelArray[iChannelNumber].TargetTopDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(ReceipeSettingDialog.listViewSettings.Items[iGridRowNumber].SubItems[iColumnIndex + 7].Text);
                    sValue = ReceipeSettingDialog.listViewSettings.Items[iGridRowNumber].SubItems[iColumnIndex + 8].Text;
                    eDataType dataType = FetchDataType(sValue);
                    receipeSettingCDC.RecipeBlockArray[iBlockNumber].RecipeChannelArray[iChannelNumber].DataType = dataType;
                    // Convert.ToInt16 throws FormatException on non-numeric text and
                    // OverflowException outside the Int16 range. The exception propagates to
                    // btnOK_Click.
                    receipeSettingCDC.RecipeBlockArray[iBlockNumber].RecipeChannelArray[iChannelNumber].NoofDevices = Convert.ToInt16(ReceipeSettingDialog.listViewSettings.Items[iGridRowNumber].SubItems[iColumnIndex + 9].Text);

                    sValue = ReceipeSettingDialog.listViewSettings.Items[iGridRowNumber].SubItems[iColumnIndex + 10].Text;
                    // Only the hexadecimal label gives hexadecimal. Anything else is stored as
                    // decimal.
                    if (sValue == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_HEXADECIMAL_50"))
                    {
                        receipeSettingCDC.RecipeBlockArray[iBlockNumber].RecipeChannelArray[iChannelNumber].DisplayType = eDisplayType.Hexadecimal;
                    }
                    else
                    {
                        receipeSettingCDC.RecipeBlockArray[iBlockNumber].RecipeChannelArray[iChannelNumber].DisplayType = eDisplayType.E_DECIMAL_DISPLAY;
                    }
                    iGridRowNumber++;
                }
                #endregion
            }
        }

        /// <summary>
        /// Maps a column 8 data-type label to its enum value, the inverse of GetDataType for the
        /// seven labels. Unmatched text gives (eDataType)(-1).
        /// </summary>
        private eDataType FetchDataType(string sDataType)
        {
            eDataType dataType = (eDataType)(-1);
            switch (sDataType)
            {
                case "UBIN16(W)":
                    dataType = eDataType.E_DT_BIN16_PLUS;
                    break;
                case "BIN16(I)":
                    dataType = eDataType.E_DT_BIN16_PLUSMINUS;
                    break;
                case "UBIN32(D)":
                    dataType = eDataType.E_DT_BIN32_PLUS;
                    break;
                case "BIN32(L)":
                    dataType = eDataType.E_DT_BIN32_PLUSMINUS;
                    break;
                case "BCD4(B)":
                    dataType = eDataType.E_DT_BCD4;
                    break;
                case "BCD8(EB)":
                    dataType = eDataType.E_DT_BCD8;
                    break;
                case "Float32(F)":
                    dataType = eDataType.E_DT_FLOAT32;
                    break;
                default:
                   break;
            }
            return dataType;
        }

        /// <summary>
        /// Closes without assigning the clone anywhere, so it is dropped with the handler. Symbols
        /// added through CheckAndAddNewSymbolForDisplayDevice during the session are not undone
        /// here.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                ReceipeSettingDialog.Close();
                // Setting DialogResult on a modal form also ends ShowDialog; Close has already
                // requested that.
                ReceipeSettingDialog.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Passes the working copy as it stands, together with the spinner's block count.
        /// SetDataToCDC does not fold grid text into it first.
        /// </summary>
        void btnWriteReceipeFileToMemoryCard_Click(object sender, EventArgs e)
        {
            new ReceipeMemoryCardDriveDlgHandler(receipeSettingCDC, false, ReceipeSettingDialog.intInputNumberofBlocks.Value);
        }

        /// <summary>
        /// With more than one row selected, compares the rows column by column and opens a shared
        /// settings editor for all of them. Otherwise it opens the single-row editor for the
        /// focused row's block.
        /// </summary>
        void btnEdit_Click(object sender, EventArgs e)
        {
            // Every column starts as equal across the selection, and the comparison pass clears
            // the columns that differ.
            for (int i = 0; i < 11; i++)
            {
                checkMultiDataArray[i] = true;
            }
            int selectedItemCount = 0;
            bool flagChk = true;
            try
            {
                ReceipeSettingDialog.listViewSettings.GridLines = true;
                ListView.SelectedListViewItemCollection selectedItems = ReceipeSettingDialog.listViewSettings.SelectedItems;
                // Zero or one selected row takes the else branch, which works from FocusedItem
                // instead.
                if (selectedItems.Count > 1)
                {
                    receipeSettingCDC.isMultiFlag = true;
                    iBlockNo.Clear();
                    iChannelNo.Clear();
                    strArray1.Clear();
                    FirstFlag = true;
                    foreach (ListViewItem item in selectedItems)
                    {
                        // Column 0 holds block-channel text with a 1-based block and a 0-based
                        // channel, e.g. 2-3.
                        string[] selectedBlockChannel = item.Text.ToString().Split('-');
                        iBlockNo.Add(Convert.ToInt16(selectedBlockChannel[0]));
                        iChannelNo.Add(Convert.ToInt16(selectedBlockChannel[1]));
                        // 1-based grid row. 2-3 gives (2-1)*16 + 3 + 1 = 20, so the helper reads
                        // Items[19].
                        int rowNumber = (((Convert.ToInt16(selectedBlockChannel[0])) - 1) * 16) + Convert.ToInt16(selectedBlockChannel[1]) + 1;

                        OpenIndividualSettingMultipleSetectedDialog(rowNumber);
                        selectedItemCount = selectedItemCount + 1;
                    }
                    // flagChk is still true here, since nothing in this method changes it.
                    OpenIndividualSettingDefaultDialog(strArray1, iBlockNo, iChannelNo,flagChk);
                }
                else
                {
                    receipeSettingCDC.isMultiFlag = false;
                    // FocusedItem can be null when no item has focus. The resulting
                    // NullReferenceException is logged by the catch below.
                    string[] selectedBlockChannel = ReceipeSettingDialog.listViewSettings.FocusedItem.SubItems[0].Text.ToString().Split('-');
                    // Passes the 0-based block index.
                    OpenIndividualSettingsDialog((Convert.ToInt16(selectedBlockChannel[0])) - 1);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Runs once per selected row and opens nothing itself. The first call stores the row's 11
        /// cells in strArray1. Each later call reads the row into strArray2 and clears the
        /// checkMultiDataArray entry of every column from 1 to 10 whose text differs from the first
        /// row. rowNumber is 1-based.
        /// </summary>
        private void OpenIndividualSettingMultipleSetectedDialog(int rowNumber)
        {
            if (FirstFlag)
            {
                for (int k = 0; k < 11; k++)
                {
                    // Reads all 11 cells, including column 0.
                    string values = ReceipeSettingDialog.listViewSettings.Items[rowNumber - 1].SubItems[k].Text;
                    strArray1.Add(values);
                }
                // Clearing SecondFlag here and setting it at the end means the first row is never
                // compared with itself.
                FirstFlag = false;
                SecondFlag = false;
            }
            if (SecondFlag)
            {
                // Cleared per row so it holds only the current row.
                strArray2.Clear();
                for (int k = 0; k < 11; k++)
                {
                    string values1 = ReceipeSettingDialog.listViewSettings.Items[rowNumber - 1].SubItems[k].Text;
                    strArray2.Add(values1);
                }
                // Column 0 is skipped, since the block-channel label always differs between rows.
                for (int index = 1; index < strArray1.Count && index < strArray2.Count; index++)
                {
                    if (strArray1[index] != strArray2[index])
                    {
                        checkMultiDataArray[index] = false;
                    }
                }
            }
            SecondFlag = true;
        }
        /// <summary>
        /// Builds a RecipeSettingInfoCDC from the first selected row's cells, attaches the selected
        /// block and channel lists and the equality flags, and runs
        /// ReceipeIndividualSettingsDlgHandler on the working copy. Afterwards the existing grid
        /// rows are rewritten from the clone.
        /// </summary>
        private void OpenIndividualSettingDefaultDialog(List<string> stringArray, List<int> blockNo, List<int> channelNo, bool flagChk)
        {
            ReceipeSettingDialog.listViewSettings.GetSelectedIndexes(ReceipeSettingDialog.listViewSettings);
            RecipeSettingInfoCDC Cdc = new RecipeSettingInfoCDC();
            Cdc.isSameData = flagChk;
            Cdc.ListBlockNo = blockNo;
            Cdc.ListChannelNo = channelNo;
            // These flags mark which columns hold the same value in every selected row.
            Cdc.CheckIsMultiFlagArray = checkMultiDataArray;
            // Access and most other fields come from the first row even when the rows differ. Only
            // trigger and display type are guarded by the equality flags.
            Cdc.AccessTo = stringArray[1] == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ACCESS_TO_INTERNAL_MEMORY_50") ? eAccessTo.InternalMemory : eAccessTo.MemoryCard;
            // When the selected rows differ in trigger, TriggerSetting keeps the new object's
            // default.
            if (checkMultiDataArray[2] == true)
            {
                if (stringArray[2] == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_WRITE_ONLY_TRIGGER_50"))
                {
                    Cdc.TriggerSetting = eReadWriteProperty.E_RWP_WRITE;
                }
                else if (stringArray[2] == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_READ_ONLY_50"))
                {
                    Cdc.TriggerSetting = eReadWriteProperty.E_RWP_READ;
                }
                else if (stringArray[2] == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_READ_WRITE_50"))
                {
                    Cdc.TriggerSetting = eReadWriteProperty.E_RWP_READWRITE;
                }
            }
            Cdc.ReadTriggerDevice = stringArray[3].ToString();
            Cdc.WriteTriggerDevice = stringArray[4].ToString();
            // Enable status is matched against the enabled label here, while SetDataToCDC matches
            // the disabled label. Text that matches neither counts as disabled here.
            Cdc.EnableStatus = stringArray[5] == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ENABLE_RECIPE_50") ? eEnableStatus.E_ENABLE : eEnableStatus.E_DISABLE;
            Cdc.TargetTopDevice = stringArray[7];
            Cdc.DataType = FetchDataType(stringArray[8]);
            // Convert.ToInt16 throws on non-numeric text in column 9 of the first row.
            // btnEdit_Click logs it, and the editor does not open.
            Cdc.NoofDevices = Convert.ToInt16(stringArray[9]);
            // When display types differ, DisplayType keeps the new object's default.
            if (checkMultiDataArray[10] == true)
            {
                Cdc.DisplayType = stringArray[10] == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_DECIMAL_50") ? eDisplayType.E_DECIMAL_DISPLAY : eDisplayType.Hexadecimal;
            }
            // The info object reaches the editor through the working copy.
            receipeSettingCDC.objRecipeSettingInfo = Cdc;
            // Channel index 0 is passed for a multi-row edit. The rows affected are carried in the
            // info object's block and channel lists.
            new ReceipeIndividualSettingsDlgHandler(receipeSettingCDC,0);
            // false keeps the columns and the existing rows and rewrites their cells in place.
            PopulateGridData(false);
            ReceipeSettingDialog.listViewSettings.Focus();
        }
    
        /// <summary>
        /// Enables Edit only for a positive block count, then rebuilds the whole grid for the new
        /// count. Block data beyond the count stays in the clone; only the rows are removed.
        /// </summary>
        private void intInputNumberofBlocks_ValueChanged(object sender, EventArgs e)
        {
            try
            {

                if (ReceipeSettingDialog.intInputNumberofBlocks.Value > 0)
                {
                    ReceipeSettingDialog.btnEdit.Enabled = true;
                }
                else
                {
                    ReceipeSettingDialog.btnEdit.Enabled = false;
                }
                // BeginUpdate and EndUpdate stop the list from repainting while rows are rebuilt.
                ReceipeSettingDialog.listViewSettings.BeginUpdate();
                // Clear removes rows and columns. InitGridData, called from PopulateGridData, adds
                // the columns back, and with no rows left every row is created anew.
                ReceipeSettingDialog.listViewSettings.Clear();
                PopulateGridData();
                ReceipeSettingDialog.listViewSettings.EndUpdate();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Acts on the double-clicked cell by column. Columns 1 and 2 cycle block values, 3 and 4
        /// pick trigger devices for the whole block, 5 toggles the channel, and 7 picks the
        /// channel's top device. Columns 0, 6, 8, 9 and 10 open the individual settings editor.
        /// Block-level cells are rewritten on every row of the block, starting from irowNumber.
        /// </summary>
        private void listViewSettings_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Marks the edit as single-row, clearing any flag a multi-row Edit left behind.
                receipeSettingCDC.isMultiFlag = false;
                bool isFirstRow = true;
                // The list's own double-click routine runs before GetColumnNumber and GetRowNumber
                // are read.
                ReceipeSettingDialog.listViewSettings.ListViewExDoubleClick(sender, e);
                int iColumn = ReceipeSettingDialog.listViewSettings.GetColumnNumber();
                iColumn.ToString();
                string stext = string.Empty;
                int iRow = ReceipeSettingDialog.listViewSettings.GetRowNumber();
                // Block and channel come from the first selected item, while iRow comes from the
                // list. The code treats both as the same row.
                string[] data = ReceipeSettingDialog.listViewSettings.SelectedItems[0].SubItems[0].Text.Split('-');
                receipeSettingCDC.CurrentBlockNo = Convert.ToInt16(data[0]);
                // Text without a '-' gives channel 0.
                receipeSettingCDC.CurrentChannelNo = data.Length > 1 ? Convert.ToInt16(data[1]) : 0;
                int iChannelNumber = receipeSettingCDC.CurrentChannelNo;
                int blockNumber = receipeSettingCDC.CurrentBlockNo;
                RecipeChannelCDC recipeChannelCDC;
                // Set on every double-click, even on a column that changes nothing.
                receipeSettingCDC.Modified = true;
                int irowNumber;
                // Integer division drops the channel. With 16 rows per block, clicked row 37 gives
                // 2. Multiplying by MaxChannels then gives 32, the first row of the third block,
                // when MaxChannels is also 16.
                irowNumber = iRow / receipeSettingCDC.iMAX_CHANNELS;
                irowNumber = irowNumber * receipeSettingCDC.MaxChannels;
                string format = "0000";
                // Same 1-based serial as the default file names in SetDataToCDC: 2-3 gives 1*16 +
                // 3 + 1 = 20, formatted as 0020.
                string rcpfileName = ((((receipeSettingCDC.CurrentBlockNo - 1) * 16) + receipeSettingCDC.CurrentChannelNo) + 1).ToString(format);

                switch (iColumn)
                {
                    case 0:
                        {

                            OpenIndividualSettingsDialog(receipeSettingCDC.CurrentBlockNo - 1);
                            break;
                        }
                    case 1:
                        {
                            int blockRowNo = receipeSettingCDC.CurrentBlockNo - 1;
                            // Changes go to a copy made with the copy constructor, which then
                            // replaces the stored block.
                            RecipeBlockCDC copyRecipeBlockCDC = new RecipeBlockCDC(receipeSettingCDC.RecipeBlockArray[blockRowNo]);
                            // The label is chosen from the old value, so it names the access
                            // target as it will be after the toggle below.
                            string text = copyRecipeBlockCDC.AccessTo == eAccessTo.InternalMemory ? sAccesstoMemory : sAccesstoIntermemory;
                            // Double-clicking this column switches the access target. An
                            // internal-memory block is forced to write-only, and its read trigger cell
                            // is cleared on every row of the block.
                            copyRecipeBlockCDC.AccessTo = copyRecipeBlockCDC.AccessTo == eAccessTo.InternalMemory ? eAccessTo.MemoryCard : eAccessTo.InternalMemory;
                            #region rows in block
                            for (int i = 0; i < receipeSettingCDC.iMAX_CHANNELS; i++)
                            {
                                // Every row of the block shows the block's access label, so all
                                // rows of the block are updated.
                                ReceipeSettingDialog.listViewSettings.Items[irowNumber].SubItems[iColumn].Text = text;
                                if (copyRecipeBlockCDC.AccessTo == eAccessTo.InternalMemory)
                                {
                                    // Internal memory forces write-only, both in the trigger cell
                                    // and in the block copy.
                                    ReceipeSettingDialog.listViewSettings.Items[irowNumber].SubItems[iColumn + 1].Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_WRITE_ONLY_TRIGGER_50");
                                    copyRecipeBlockCDC.TriggerSetting = eReadWriteProperty.E_RWP_WRITE;
                                }
                                if (copyRecipeBlockCDC.AccessTo == eAccessTo.InternalMemory &&
                                    ReceipeSettingDialog.listViewSettings.Items[irowNumber].SubItems[iColumn + 2].Text != string.Empty)
                                {
                                    ReceipeSettingDialog.listViewSettings.Items[irowNumber].SubItems[iColumn + 2].Text = string.Empty;
                                }

                                // strCSVFileName is a block field and rcpfileName comes from the
                                // clicked row, so every enabled channel assigns the same name.
                                if (copyRecipeBlockCDC.RecipeChannelArray[i].EnableStatus == eEnableStatus.E_ENABLE)
                                {
                                    copyRecipeBlockCDC.strCSVFileName = "RCP" + rcpfileName;
                                 }
                                // The copy replaces the stored block on the first pass only.
                                if (isFirstRow)
                                {
                                    receipeSettingCDC.RecipeBlockArray[blockRowNo] = copyRecipeBlockCDC;
                                    isFirstRow = false;
                                }
                                irowNumber++;
                            }
                            ReceipeSettingDialog.listViewSettings.Refresh();
                            break;
                            #endregion
                        }
                    case 2:
                        {
                            RecipeBlockCDC CopyRecipeBlockCDC = new RecipeBlockCDC(receipeSettingCDC.RecipeBlockArray[receipeSettingCDC.CurrentBlockNo - 1]);
                            // Only memory-card blocks can change their trigger. Internal-memory
                            // blocks stay write-only.
                            if (CopyRecipeBlockCDC.AccessTo == eAccessTo.MemoryCard)
                            {
                                #region Rows in block..
                                // The switch reads CopyRecipeBlockCDC, which the loop never
                                // changes. Every row therefore takes the branch for the setting
                                // before the click, even though the stored block changes on the
                                // first row. The cycle runs read-only to write-only, write-only to
                                // read/write, and read/write to read-only.
                                for (int i = 0; i < receipeSettingCDC.iMAX_CHANNELS; i++)
                                {
                                    switch (CopyRecipeBlockCDC.TriggerSetting)
                                    {
                                        case eReadWriteProperty.E_RWP_READ:
                                            if (isFirstRow)
                                            {
                                                // The stored block's setting advances once, on the
                                                // first row. Later rows only update cells.
                                                receipeSettingCDC.RecipeBlockArray[receipeSettingCDC.CurrentBlockNo - 1].TriggerSetting = eReadWriteProperty.E_RWP_WRITE;
                                                isFirstRow = false;
                                            }
                                            // For write-only, the read trigger cell is cleared and
                                            // the write trigger cell shows the stored
                                            // WriteTriggerDevice as it is. PopulateGridData, by
                                            // contrast, passes it through
                                            // GetDisplayDeviceAddressByCDCValues.
                                            stext = sWriteData;
                                            if (ReceipeSettingDialog.listViewSettings.Items[irowNumber].SubItems[(iColumn + 1)].Text != string.Empty)
                                            {
                                                ReceipeSettingDialog.listViewSettings.Items[irowNumber].SubItems[(iColumn + 1)].Text = string.Empty;
                                            }
                                            ReceipeSettingDialog.listViewSettings.Items[irowNumber].SubItems[(iColumn + 2)].Text = receipeSettingCDC.RecipeBlockArray[receipeSettingCDC.CurrentBlockNo - 1].WriteTriggerDevice;
                                            break;

                                        case eReadWriteProperty.E_RWP_WRITE:
                                            {
                                                if (isFirstRow)
                                                {
                                                    receipeSettingCDC.RecipeBlockArray[receipeSettingCDC.CurrentBlockNo - 1].TriggerSetting = eReadWriteProperty.E_RWP_READWRITE;
                                                    isFirstRow = false;
                                                }
                                                // Read/write shows both stored trigger devices.
                                                stext = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_READ_WRITE_50");
                                                ReceipeSettingDialog.listViewSettings.Items[irowNumber].SubItems[(iColumn + 2)].Text = receipeSettingCDC.RecipeBlockArray[receipeSettingCDC.CurrentBlockNo - 1].WriteTriggerDevice;
                                                ReceipeSettingDialog.listViewSettings.Items[irowNumber].SubItems[(iColumn + 1)].Text = receipeSettingCDC.RecipeBlockArray[receipeSettingCDC.CurrentBlockNo - 1].ReadTriggerDevice;
                                                break;
                                            }
                                        case eReadWriteProperty.E_RWP_READWRITE:
                                            {
                                                if (isFirstRow)
                                                {
                                                    receipeSettingCDC.RecipeBlockArray[receipeSettingCDC.CurrentBlockNo - 1].TriggerSetting = eReadWriteProperty.E_RWP_READ;
                                                    isFirstRow = false;
                                                }
                                                // Read-only clears the write trigger cell and shows
                                                // the read device.
                                                stext = sReadData;
                                                if (ReceipeSettingDialog.listViewSettings.Items[irowNumber].SubItems[(iColumn + 2)].Text != string.Empty)
                                                {
                                                    ReceipeSettingDialog.listViewSettings.Items[irowNumber].SubItems[(iColumn + 2)].Text = string.Empty;
                                                }
                                                ReceipeSettingDialog.listViewSettings.Items[irowNumber].SubItems[(iColumn + 1)].Text = receipeSettingCDC.RecipeBlockArray[receipeSettingCDC.CurrentBlockNo - 1].ReadTriggerDevice;
                                                break;
                                            }
                                    }
                                    // If the setting was none of the three, stext is still empty
                                    // and the trigger cell is blanked.
                                    ReceipeSettingDialog.listViewSettings.Items[irowNumber].SubItems[iColumn].Text = stext;
                                    irowNumber++;
                                }
                                #endregion
                            }
                            ReceipeSettingDialog.listViewSettings.Refresh();
                            break;
                        }
                    case 3:
                        {
                            RecipeBlockCDC copyRecipeBlockCDC = new RecipeBlockCDC(receipeSettingCDC.RecipeBlockArray[receipeSettingCDC.CurrentBlockNo - 1]);
                            RecipeChannelCDC recipeChannelCDCcopy = new RecipeChannelCDC(copyRecipeBlockCDC.RecipeChannelArray[iChannelNumber]);
                            // The read trigger can only be picked while the block reads. For a
                            // write-only block this double-click does nothing.
                            if (copyRecipeBlockCDC.TriggerSetting == eReadWriteProperty.E_RWP_READ || copyRecipeBlockCDC.TriggerSetting == eReadWriteProperty.E_RWP_READWRITE)
                            {
                                string text = ReceipeSettingDialog.listViewSettings.Items[irowNumber].SubItems[iColumn].Text;
                                // ShowTCEDialogForAll receives the current cell text. An empty
                                // result leaves all cells and the device unchanged.
                                text = NV3HelperFunctions.ShowTCEDialogForAll(text, "WORD_R_RW");
                                for (int i = 0; i < receipeSettingCDC.iMAX_CHANNELS; i++)
                                {
                                    if (!String.IsNullOrEmpty(text))
                                    {

                                        // The device is written to every row of the block, and the
                                        // conversion and the symbol check repeat once per row with
                                        // the same text.
                                        ReceipeSettingDialog.listViewSettings.Items[irowNumber].SubItems[iColumn].Text = text;
                                        copyRecipeBlockCDC.ReadTriggerDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(text);
                                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(text);
                                    }
                                    irowNumber++;
                                }
                                // The copy is stored even when nothing was picked, which leaves
                                // the block's values the same.
                                receipeSettingCDC.RecipeBlockArray[receipeSettingCDC.CurrentBlockNo - 1] = copyRecipeBlockCDC;
                            }
                            break;
                        }
                    case 4:
                        {
                            RecipeBlockCDC copyRecipeBlockCDC = new RecipeBlockCDC(receipeSettingCDC.RecipeBlockArray[receipeSettingCDC.CurrentBlockNo - 1]);
                            RecipeChannelCDC recipeChannelCDCcopy = new RecipeChannelCDC(copyRecipeBlockCDC.RecipeChannelArray[iChannelNumber]);
                            // Only write-only and read/write blocks can pick a write trigger. It
                            // uses the same device category as the read trigger.
                            if (copyRecipeBlockCDC.TriggerSetting == eReadWriteProperty.E_RWP_WRITE || copyRecipeBlockCDC.TriggerSetting == eReadWriteProperty.E_RWP_READWRITE)
                            {
                                string text = ReceipeSettingDialog.listViewSettings.Items[irowNumber].SubItems[iColumn].Text;
                                text = NV3HelperFunctions.ShowTCEDialogForAll(text, "WORD_R_RW");

                                for (int i = 0; i < receipeSettingCDC.iMAX_CHANNELS; i++)
                                {
                                    if (!String.IsNullOrEmpty(text))
                                    {

                                        ReceipeSettingDialog.listViewSettings.Items[irowNumber].SubItems[iColumn].Text = text;
                                        copyRecipeBlockCDC.WriteTriggerDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(text);
                                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(text);
                                    }
                                    irowNumber++;
                                }
                                receipeSettingCDC.RecipeBlockArray[receipeSettingCDC.CurrentBlockNo - 1] = copyRecipeBlockCDC;
                            }
                            ReceipeSettingDialog.listViewSettings.Refresh();
                            break;
                        }
                    case 5:
                        {
                            // Unlike the other cases, this one takes the stored block without the
                            // copy constructor.
                            RecipeBlockCDC copyRecipeBlockCDC = receipeSettingCDC.RecipeBlockArray[receipeSettingCDC.CurrentBlockNo - 1];
                            RecipeChannelCDC recipeChannelCDC1 = new RecipeChannelCDC(copyRecipeBlockCDC.RecipeChannelArray[iChannelNumber]);
                            // Only the clicked channel changes. A new channel object with the
                            // toggled state replaces the stored one.
                            recipeChannelCDC1.EnableStatus = recipeChannelCDC1.EnableStatus == eEnableStatus.E_ENABLE ? eEnableStatus.E_DISABLE : eEnableStatus.E_ENABLE;
                            stext = recipeChannelCDC1.EnableStatus == eEnableStatus.E_ENABLE ? sEnableData : sEnableDisable;
                            // This case writes its cells on the first selected item, the row that
                            // supplied the block and channel.
                            ReceipeSettingDialog.listViewSettings.SelectedItems[0].SubItems[iColumn].Text = stext;
                            receipeSettingCDC.RecipeBlockArray[receipeSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[iChannelNumber] = recipeChannelCDC1;
                            // A disabled channel shows the same placeholders that PopulateGridData
                            // writes for disabled rows.
                            if (recipeChannelCDC1.EnableStatus == eEnableStatus.E_DISABLE)
                            {
                                recipeChannelCDC1.Modified = false;
                                ReceipeSettingDialog.listViewSettings.SelectedItems[0].SubItems[iColumn + 1].Text = string.Empty;
                                ReceipeSettingDialog.listViewSettings.SelectedItems[0].SubItems[iColumn + 2].Text = string.Empty;
                                ReceipeSettingDialog.listViewSettings.SelectedItems[0].SubItems[iColumn + 3].Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIPE_DATATYPE_50");
                                ReceipeSettingDialog.listViewSettings.SelectedItems[0].SubItems[iColumn + 4].Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIPE_NODATA_50");
                                ReceipeSettingDialog.listViewSettings.SelectedItems[0].SubItems[iColumn + 5].Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_DECIMAL_50");
                            }
                            else
                            {
                                // Re-enabling restores the channel's stored name, device, data
                                // type, count and display type. The top device is shown as stored,
                                // without conversion for display.
                                recipeChannelCDC1.Modified = true;
                                ReceipeSettingDialog.listViewSettings.SelectedItems[0].SubItems[(iColumn + 1)].Text = recipeChannelCDC1.RecipeName;
                                ReceipeSettingDialog.listViewSettings.SelectedItems[0].SubItems[(iColumn + 2)].Text = recipeChannelCDC1.TargetTopDevice;
                                ReceipeSettingDialog.listViewSettings.SelectedItems[0].SubItems[(iColumn + 3)].Text = GetDataType(recipeChannelCDC1.DataType);
                                ReceipeSettingDialog.listViewSettings.SelectedItems[0].SubItems[(iColumn + 4)].Text = Convert.ToString(recipeChannelCDC1.NoofDevices);
                                if (recipeChannelCDC1.DisplayType == eDisplayType.Hexadecimal)
                                {
                                    ReceipeSettingDialog.listViewSettings.SelectedItems[0].SubItems[(iColumn + 5)].Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_HEXADECIMAL_50");
                                }
                                else
                                {
                                    ReceipeSettingDialog.listViewSettings.SelectedItems[0].SubItems[iColumn + 5].Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_DECIMAL_50");
                                }
                            }
                            // When a channel of a memory-card block becomes enabled, the block
                            // gets a file name from the clicked row's serial.
                            if (ReceipeSettingDialog.listViewSettings.SelectedItems[0].SubItems[1].Text == sAccesstoMemory && recipeChannelCDC1.EnableStatus == eEnableStatus.E_ENABLE)
                            {
                                copyRecipeBlockCDC.strCSVFileName = "RCP" + rcpfileName;
                            }
                            ReceipeSettingDialog.listViewSettings.Refresh();
                            break;
                        }
                    case 6:
                        {
                            OpenIndividualSettingsDialog(receipeSettingCDC.CurrentBlockNo - 1);
                            break;
                        }
                    case 7:
                        {
                            RecipeBlockCDC copyRecipeBlockCDC = new RecipeBlockCDC(receipeSettingCDC.RecipeBlockArray[receipeSettingCDC.CurrentBlockNo - 1]);
                            RecipeChannelCDC recipeChannelCDCcopy = new RecipeChannelCDC(copyRecipeBlockCDC.RecipeChannelArray[iChannelNumber]);
                            // The top device can only be picked for an enabled channel. This
                            // column works on iRow alone, not on the whole block.
                            if (receipeSettingCDC.RecipeBlockArray[receipeSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[iChannelNumber].EnableStatus == eEnableStatus.E_ENABLE)
                            {
                                //showing TCE dialog
                                string text = ReceipeSettingDialog.listViewSettings.Items[iRow].SubItems[iColumn].Text;
                                // Top devices use the WORD_RW category, the same one
                                // ValidateRecipeSetting checks column 7 against.
                                text = NV3HelperFunctions.ShowTCEDialogForAll(text, "WORD_RW");
                                if (!String.IsNullOrEmpty(text))
                                {
                                    ReceipeSettingDialog.listViewSettings.Items[iRow].SubItems[iColumn].Text = text;
                                    recipeChannelCDCcopy.TargetTopDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(text);
                                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(text);
                                }
                                // The channel copy is stored even when the dialog returned
                                // nothing, which keeps the channel's values.
                                receipeSettingCDC.RecipeBlockArray[receipeSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[iChannelNumber] = recipeChannelCDCcopy;
                            }
                            ReceipeSettingDialog.listViewSettings.Refresh();
                            break;
                        }
                    case 8:
                        {
                            OpenIndividualSettingsDialog(receipeSettingCDC.CurrentBlockNo - 1);
                            break;
                        }
                    case 9:
                        {
                            OpenIndividualSettingsDialog(receipeSettingCDC.CurrentBlockNo - 1);
                            break;
                        }
                    case 10:
                        {
                            OpenIndividualSettingsDialog(receipeSettingCDC.CurrentBlockNo - 1);
                            break;
                        }
                    // Any other column number does nothing.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors, such as a parse failure on the block-channel text, are logged and the
                // click is dropped.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Copies the settings and folds the focused row's 11 cells into the copy, for block
        /// rowIndex (0-based) and the row's channel. It then runs
        /// ReceipeIndividualSettingsDlgHandler on that copy. Whatever happened in the editor, the
        /// copy becomes the working settings and the grid is rewritten from it.
        /// </summary>
        private void OpenIndividualSettingsDialog(int rowIndex)
        {
            #region variables
            // A fresh copy per call, so the editor works on its own object until it is adopted
            // below.
            RecipeDataSettingCDC ReceipecdcCopy = new RecipeDataSettingCDC(receipeSettingCDC);
            List<string> list_GridItemValues = new List<string>(10);
            #endregion
            // rowIndex decides which block is written, and the focused item decides which channel
            // and grid row are used.
            string[] blockChannelParts = ReceipeSettingDialog.listViewSettings.FocusedItem.SubItems[0].Text.Split('-');
            int rowInGridNumber = 0;
            // With no channel part, rowInGridNumber stays 0. Convert.ToInt16(blockChannelParts[1]) below would
            // then throw on the missing part.
            if (blockChannelParts.Length > 1)
            {
                // Grid row of the focused item: rowIndex 1 and channel 3 give 1*16 + 3 = 19.
                rowInGridNumber = rowIndex * 16 + Convert.ToInt16(blockChannelParts[1]);
            }
            list_GridItemValues.Clear();
            ReceipecdcCopy.Modified = true;
            for (int i = 0; i < 11; i++)
            {
                string text = ReceipeSettingDialog.listViewSettings.Items[rowInGridNumber].SubItems[i].Text;
                list_GridItemValues.Add(text);
            }
            // CurrentBlockNo is 1-based while rowIndex is 0-based; both refer to the same block.
            ReceipecdcCopy.CurrentBlockNo = Convert.ToInt16(blockChannelParts[0]);
            ReceipecdcCopy.CurrentChannelNo = Convert.ToInt16(blockChannelParts[1]);
            int channelIndex = ReceipecdcCopy.CurrentChannelNo;
            int blockIndex = ReceipecdcCopy.CurrentBlockNo;
            // CurrentRowNumber is the 0-based grid row.
            ReceipecdcCopy.CurrentRowNumber = Convert.ToInt16(rowInGridNumber);
            //Set Block settings in CDC
            string s = (list_GridItemValues[2]).ToString();
            // Read-only is matched against the same label that PopulateGridData writes. An
            // unmatched cell keeps the copied setting.
            if (s == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_WRITE_ONLY_TRIGGER_50"))
            {
                ReceipecdcCopy.RecipeBlockArray[rowIndex].TriggerSetting = eReadWriteProperty.E_RWP_WRITE;
            }
            else if (s == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_READ_ONLY_50"))
            {
                ReceipecdcCopy.RecipeBlockArray[rowIndex].TriggerSetting = eReadWriteProperty.E_RWP_READ;
            }
            else if (s == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_READ_WRITE_50"))
            {
                ReceipecdcCopy.RecipeBlockArray[rowIndex].TriggerSetting = eReadWriteProperty.E_RWP_READWRITE;
            }
            ReceipecdcCopy.RecipeBlockArray[rowIndex].ReadTriggerDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(list_GridItemValues[3]);
            ReceipecdcCopy.RecipeBlockArray[rowIndex].WriteTriggerDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(list_GridItemValues[4]);
            // Only the focused row's channel is taken from the grid. Other channels keep their
            // copied values.
            ReceipecdcCopy.RecipeBlockArray[rowIndex].RecipeChannelArray[channelIndex].EnableStatus = list_GridItemValues[5] == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DISABLE_RECIPE_50") ? eEnableStatus.E_DISABLE : eEnableStatus.E_ENABLE;
            ReceipecdcCopy.RecipeBlockArray[rowIndex].RecipeChannelArray[channelIndex].TargetTopDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(list_GridItemValues[7]);
            ReceipecdcCopy.RecipeBlockArray[rowIndex].RecipeChannelArray[channelIndex].DataType = FetchDataType(list_GridItemValues[8].ToString());
            // Throws on non-numeric column 9 text. Both callers catch and log it, and the editor
            // then does not open.
            ReceipecdcCopy.RecipeBlockArray[rowIndex].RecipeChannelArray[channelIndex].NoofDevices = Convert.ToInt16(list_GridItemValues[9]);
            ReceipecdcCopy.RecipeBlockArray[rowIndex].RecipeChannelArray[channelIndex].DisplayType = list_GridItemValues[10] == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_DECIMAL_50") ? eDisplayType.E_DECIMAL_DISPLAY : eDisplayType.Hexadecimal;
            // Passes the focused row's channel index. The editor receives the copy with the
            // current block, channel and row set above.
            new ReceipeIndividualSettingsDlgHandler(ReceipecdcCopy,channelIndex);
            // Adopted unconditionally, so the grid below shows whatever the editor left in the
            // copy.
            receipeSettingCDC = ReceipecdcCopy;
            // false rewrites the existing rows in place, so the selection can be restored on the
            // same row.
            PopulateGridData(false);
            ReceipeSettingDialog.listViewSettings.Focus();
            // Selection and focus return to the row that was edited.
            ReceipeSettingDialog.listViewSettings.Items[rowInGridNumber].Selected = true;
            ReceipeSettingDialog.listViewSettings.Items[rowInGridNumber].Focused = true;
            ReceipeSettingDialog.listViewSettings.Refresh();
        }
        /// <summary>
        /// Sets the spinner range from the clone's block limit and its value from the stored count,
        /// then loads the labels and builds the grid. If setting Value raises ValueChanged, the
        /// grid is first built with empty labels; the PopulateGridData call here then rebuilds it
        /// from scratch through InitGridData.
        /// </summary>
        private void OnInitDialog()
        {
            ReceipeSettingDialog.intInputNumberofBlocks.MinValue = 0;
            // The spinner's upper limit comes from the clone's iMAX_BLOCKS.
            ReceipeSettingDialog.intInputNumberofBlocks.MaxValue = receipeSettingCDC.iMAX_BLOCKS;
            ReceipeSettingDialog.intInputNumberofBlocks.Value = receipeSettingCDC.NoofBlock;
            InitializeGridValue();
            PopulateGridData();
        }

        /// <summary>
        /// Loads the localized labels that PopulateGridData writes and the other handlers compare
        /// against. sWriteTrigger and sWriteData come from the same resource; sReadTrigger and
        /// sReadData do not.
        /// </summary>
        private void InitializeGridValue()
        {
            ReceipeSettingDialog.listViewSettings.Refresh();
            sAccesstoIntermemory = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ACCESS_TO_INTERNAL_MEMORY_50");
            sAccesstoMemory = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ACCESS_TO_MEMORY_50");
            sTriggerSetting = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_SETTING_50");
            sEnableDisable = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DISABLE_RECIPE_50");
            sDataType = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIPE_DATATYPE_50");
            sNoData = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIPE_NODATA_50");
            sWriteTrigger = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_WRITE_ONLY_TRIGGER_50");
            sReadTrigger = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_READ_ONLY_TRIGGER_50");
            sDisplayType = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIPEDISPLAY_TYPE_50");
            sWriteData = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_WRITE_ONLY_TRIGGER_50");
            sReadData = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_READ_ONLY_50");
            sEnableData = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ENABLE_RECIPE_50");
        }
       
        /// <summary>
        /// Writes one row per channel of each block, up to the spinner count. Existing
        /// ListViewItems are reused in order, and new ones are created only past the end. With
        /// refreshAllRows true, InitGridData first clears rows and columns, so every row is new.
        /// With false, existing rows are updated in place and surplus rows are not removed. It also
        /// writes BlockIndex and ChannelIndex into the clone.
        /// </summary>
        private void PopulateGridData(bool refreshAllRows = true)
        {
            if (refreshAllRows)
            {
                InitGridData();
            }
            string text;
            RecipeChannelCDC recipeChannelCDCtemp;
            List<ListViewItem> subItemsList = new List<ListViewItem>();
            ListViewItem itemLVI;
            int recCount = 0;
            // Counted once before the loop. New items are added only at the end, so this count
            // marks where reuse stops.
            var listViewItemsCount = ReceipeSettingDialog.listViewSettings.Items.Count;
            // The spinner value, not the clone's NoofBlock, decides how many blocks are shown.
            // NoofBlock is only updated on OK.
            iRowCount = ReceipeSettingDialog.intInputNumberofBlocks.Value;
            ReceipeSettingDialog.listViewSettings.GridLines = true;
            string writeTrigDevice = string.Empty;
            string readTrigDevice = string.Empty;
            for (int recipeBlockIndex = 0; recipeBlockIndex < iRowCount; recipeBlockIndex++)
            {
                for (int recipeChannelIndex = 0; recipeChannelIndex < receipeSettingCDC.iMAX_CHANNELS; recipeChannelIndex++)
                {
                    // Row label: 1-based block and 0-based channel, so block index 1, channel 3
                    // gives 2-3.
                    text = (recipeBlockIndex + 1).ToString() + "-" + recipeChannelIndex.ToString();
                    if (recCount >= listViewItemsCount)
                    {
                        itemLVI = new ListViewItem(text);
                    }
                    else
                    {
                        itemLVI = ReceipeSettingDialog.listViewSettings.Items[recCount];
                        // Text is assigned only when it differs, so rows that are already right
                        // are left untouched.
                        if (!string.Equals(itemLVI.Text, text))
                        {
                            itemLVI.Text = text;
                        }
                    }
                    writeTrigDevice = receipeSettingCDC.RecipeBlockArray[recipeBlockIndex].WriteTriggerDevice;
                    readTrigDevice = receipeSettingCDC.RecipeBlockArray[recipeBlockIndex].ReadTriggerDevice;
                    // Each block and channel gets its own position, taken from its place in the
                    // arrays.
                    receipeSettingCDC.RecipeBlockArray[recipeBlockIndex].BlockIndex = recipeBlockIndex;
                    receipeSettingCDC.RecipeBlockArray[recipeBlockIndex].RecipeChannelArray[recipeChannelIndex].ChannelIndex = recipeChannelIndex;

                    #region Block settings
                    // The block's access label, repeated on every channel row.
                    text = receipeSettingCDC.RecipeBlockArray[recipeBlockIndex].AccessTo == eAccessTo.InternalMemory ? sAccesstoIntermemory : sAccesstoMemory;
                    ConfigListViewItem(itemLVI, 1, text);
                    // Each trigger setting hides the device it does not use: read-only blanks the
                    // write device and write-only blanks the read device. Any other value leaves
                    // sTriggerSetting as the previous row set it.
                    if (receipeSettingCDC.RecipeBlockArray[recipeBlockIndex].TriggerSetting == eReadWriteProperty.E_RWP_READWRITE)
                    {
                        sTriggerSetting = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_READ_WRITE_50");
                    }
                    else if (receipeSettingCDC.RecipeBlockArray[recipeBlockIndex].TriggerSetting == eReadWriteProperty.E_RWP_READ)
                    {
                        sTriggerSetting = sReadData;
                        writeTrigDevice = string.Empty;
                    }
                    else if (receipeSettingCDC.RecipeBlockArray[recipeBlockIndex].TriggerSetting == eReadWriteProperty.E_RWP_WRITE)
                    {
                        sTriggerSetting = sWriteData;
                        readTrigDevice = string.Empty;
                    }
                    text = sTriggerSetting;
                    ConfigListViewItem(itemLVI, 2, text);
                    // The test uses the stored read device, not readTrigDevice. For a write-only
                    // block with a stored read device, the display helper is therefore called with
                    // an empty string.
                    if (receipeSettingCDC.RecipeBlockArray[recipeBlockIndex].ReadTriggerDevice != string.Empty)
                    {
                        text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(readTrigDevice, true);
                    }
                    else
                    {
                        text = string.Empty;
                    }
                    ConfigListViewItem(itemLVI, 3, text);
                    if (writeTrigDevice != string.Empty)
                    {
                        text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(writeTrigDevice, true);
                    }
                    else
                    {
                        text = string.Empty;
                    }
                    ConfigListViewItem(itemLVI, 4, text);
                    #endregion

                    #region Channel settings values
                    recipeChannelCDCtemp = receipeSettingCDC.RecipeBlockArray[recipeBlockIndex].RecipeChannelArray[recipeChannelIndex];
                    if (recipeChannelCDCtemp.EnableStatus == eEnableStatus.E_ENABLE)
                    {
                        text = sEnableData;
                    }
                    else
                    {
                        text = sEnableDisable;
                    }
                    ConfigListViewItem(itemLVI, 5, text);
                    if (recipeChannelCDCtemp.EnableStatus == eEnableStatus.E_ENABLE)
                    {
                        //copying data to new structure
                        text = recipeChannelCDCtemp.RecipeName;
                        ConfigListViewItem(itemLVI, 6, text);
                        text = recipeChannelCDCtemp.TargetTopDevice;
                        ConfigListViewItem(itemLVI, 7, NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(text, true));
                        text = GetDataType(recipeChannelCDCtemp.DataType);
                        ConfigListViewItem(itemLVI, 8, text);
                        sNoData = recipeChannelCDCtemp.NoofDevices.ToString();
                        text = sNoData;
                        ConfigListViewItem(itemLVI, 9, text);
                        if (recipeChannelCDCtemp.DisplayType == eDisplayType.Hexadecimal)
                        {
                            sDisplayType = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_HEXADECIMAL_50");
                        }
                        else
                        {
                            sDisplayType = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_DECIMAL_50");
                        }
                        text = sDisplayType;
                        ConfigListViewItem(itemLVI, 10, text);
                    }
                    else
                    {
                        //copying default (disabled) data to new structure
                        text = string.Empty;
                        ConfigListViewItem(itemLVI, 6, text);
                        text = string.Empty;
                        ConfigListViewItem(itemLVI, 7, text);
                        text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIPE_DATATYPE_50");
                        ConfigListViewItem(itemLVI, 8, text);
                        sNoData = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIPE_NODATA_50");
                        text = sNoData;
                        ConfigListViewItem(itemLVI, 9, text);
                        text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_DECIMAL_50");
                        ConfigListViewItem(itemLVI, 10, text);
                    }
                    #endregion
                    // Only newly created items are collected, since reused ones are already in the
                    // list.
                    if (recCount >= listViewItemsCount)
                    {
                        subItemsList.Add(itemLVI);
                    }
                    recCount++;
                }
            }
            if (subItemsList.Count > 0)
            {
                // A single AddRange adds all new rows.
                ReceipeSettingDialog.listViewSettings.Items.AddRange(subItemsList.ToArray());
            }
        }

        /// <summary>
        /// Sets one cell, appending it when the item has exactly subItemIndex cells. On a new item,
        /// callers must go in column order from 1 to 10, because an index past the end reaches the
        /// else branch and throws.
        /// </summary>
        private void ConfigListViewItem(ListViewItem item, int subItemIndex, string text)
        {
            if (item.SubItems.Count == subItemIndex)
            {
                item.SubItems.Add(text);
            }
            else if (!string.Equals(item.SubItems[subItemIndex].Text, text))
            {
                item.SubItems[subItemIndex].Text = text;
            }
        }
        /// <summary>
        /// Turns a data type into its column 8 label, using the sDataType field as scratch. Any
        /// value outside the seven cases gives an empty string.
        /// </summary>
        private string GetDataType(eDataType _RecipeChannelCDC)
        {
            switch (_RecipeChannelCDC)
            {
                case eDataType.E_DT_BIN16_PLUS:
                    sDataType = "UBIN16(W)";
                    break;
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    sDataType = "BIN16(I)";
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    sDataType = "UBIN32(D)";
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    sDataType = "BIN32(L)";
                    break;
                case eDataType.E_DT_BCD4:
                    sDataType = "BCD4(B)";
                    break;
                case eDataType.E_DT_BCD8:
                    sDataType = "BCD8(EB)";
                    break;
                case eDataType.E_DT_FLOAT32:
                    sDataType = "Float32(F)";
                    break;
                default:
                    sDataType = string.Empty;
                    break;
            }
            return sDataType;
        }

        /// <summary>
        /// Clears rows and columns and adds the 11 headers in the order every handler uses to index
        /// cells: 0 block-channel, 1 access, 2 trigger, 3 read trigger, 4 write trigger, 5 enable,
        /// 6 name, 7 top device, 8 data type, 9 count, 10 display type.
        /// </summary>
        private void InitGridData()
        {
            ReceipeSettingDialog.listViewSettings.Clear();
            ReceipeSettingDialog.listViewSettings.Columns.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIPE_NO_50"));
            ReceipeSettingDialog.listViewSettings.Columns.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ACCESS_TO_50"));
            ReceipeSettingDialog.listViewSettings.Columns.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_SETTING_50"));
            ReceipeSettingDialog.listViewSettings.Columns.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_READ_TRIGGER_50"));
            ReceipeSettingDialog.listViewSettings.Columns.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_WRITE_TRIGGER_50"));
            ReceipeSettingDialog.listViewSettings.Columns.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ENABLE_DISABLE_50"));
            ReceipeSettingDialog.listViewSettings.Columns.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIPE_NAME_50"));
            ReceipeSettingDialog.listViewSettings.Columns.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_TOP_DEVICE_50"));
            ReceipeSettingDialog.listViewSettings.Columns.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATATYPE_50"));
            ReceipeSettingDialog.listViewSettings.Columns.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NO_DATA_50"));
            ReceipeSettingDialog.listViewSettings.Columns.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DISPLAY_TYPE_50"));
            // Column widths fit the header texts, not the cell contents.
            ReceipeSettingDialog.listViewSettings.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize); 
        }
    }
}
