/*
 * Exports the channel data of the selected recipe block to CSV files, sets which editor controls
 * are enabled for the current editor mode, reloads the dialog from a recipe block, and filters and
 * trims what is typed into the grid's tag and file name cells. Export runs in three stages. It
 * first validates the tag in every filled grid row, then checks file names when the file name
 * checkbox is set, and only then writes one file per configured channel into a folder the user
 * picks. The public RefreshDialog fills the combo boxes, copies the block's fields into the
 * controls through the private overload, and then updates enabled states. The file name cell
 * handler keeps the grid cell and the channel's FileName identical, within a UTF-8 byte limit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindLDR;
using WindLDR.CommonInterfaces.RungManagement;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using Microsoft.Win32;
using WindLDR.DataClasses;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.TagManager;
using GartaVan.Controls.TagControlLib;
using TCE;

namespace WINDLDR
{
    public partial class RecipeEditor : CommonClasses.LDRDocument
    {
        /// <summary>
        /// Exports the content of the selected recipe block to .csv file. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportRecipeFile_Click(object sender, EventArgs e)
        {
            // Counts the rows whose tag cell (column 1) has a value. If no row has one, the method
            // returns silently once validation ends, with no message.
            int totalRows = 0;
            ISymbolTable symTable = tagManager.GetSymbolTable(symbolTableID);

            #region Validation
            // Validation stops at the first row that fails. That row's tag cell is selected so the
            // user can find it, and rows with an empty tag cell are skipped.
            foreach (GridRow row in this.channelSettingGrid.Rows)
            {
                if (row.Cells[1].Value == null)
                {
                    continue;
                }
                else
                {
                    totalRows++;
                }
                #region Check for unregistered tag

                // When the helper reports the tag as unusable, only the cell is selected here and
                // the export ends. Any message shown comes from the helper itself.
                if (!(HelperFunctions.CheckforUnregisteredTags(symTable, 
                    row.Cells[1].Value.ToString())))
                {
                    this.channelSettingGrid.SetSelectedCells(((GridContainer)row).RowIndex, 1, 1, 1, true);
                    return;
                }

                symTable = tagManager.GetSymbolTable(symbolTableID);
                // Resolves the typed text to its actual value. If the symbol table knows that
                // value, it is replaced by the symbol's formatted allocation number, so the
                // operand type check below sees a device address rather than a tag name.
                string actualTagValue = HelperFunctions.ProcessTagName(symTable,
                                        row.Cells[1].Value.ToString());
                ISymbol symbol = tagManager.GetSymbolTable(symbolTableID).Find(actualTagValue);
                actualTagValue = symbol == null ? actualTagValue :
                                        GlobalFunctions.ConvertStringIntoAllocationNumberFormat(symbol.GetAllocationNumber());
              
                #endregion

                #region Address value validation

                //Not allowing HSC and Special Relay. PR 4480
                bool isCondition = false;
                       // Rows whose operand type is OB, OW, WORD_DATA, OD or FP pass. Any other
                       // type passes only if the cell text as typed, not the resolved address,
                       // starts with TC, TP, CP or CC.
                       EnumOperandTypes operandType = GlobalFunctions.GetOperandType(actualTagValue);
                    switch (operandType)
                {
                    case EnumOperandTypes.OB:
                    case EnumOperandTypes.OW:
                    case EnumOperandTypes.WORD_DATA:
                    case EnumOperandTypes.OD:
                    case EnumOperandTypes.FP:
                        isCondition = true;
                        break;
                    default:
                        if (row.Cells[1].Value.ToString().StartsWith("TC") ||
                            row.Cells[1].Value.ToString().StartsWith("TP") ||
                            row.Cells[1].Value.ToString().StartsWith("CP") ||
                        row.Cells[1].Value.ToString().StartsWith("CC"))
                        {
                            isCondition = true;
                        }
                        break;

                }          

                    
                if (!(isCondition))
                    {
                        // The localized message has its %s replaced by the localized "Tag Name"
                        // label, not by the tag itself.
                        MessageBox.Show(xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER",
                                                         "%s has an invalid device address.").
                                                         Replace("%s",
                                                         xmlResourceManager.GetMLString("TAG_NAME_0",
                                                         "Tag Name")),
                                                         "WindLDR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        this.channelSettingGrid.ClearSelectedCells();
                        this.channelSettingGrid.SetSelectedCells(((GridContainer)row).RowIndex, 1, 1, 1, true);

                        return;
                    }

                // A copy goes in by ref so the validator can rewrite it. The error message shows
                // the rewritten value, while actualTagValue stays as it was. Only a return of 1
                // counts as valid.
                string workTagValue = actualTagValue;
                if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC,
                    ref workTagValue) != 1)
                    {
                        MessageBox.Show(xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC",
                                                         "Device address '%s' is not valid for the selected PLC.").
                                                         Replace("%s",
                                                         workTagValue),
                                                         "WindLDR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.channelSettingGrid.SetSelectedCells(((GridContainer)row).RowIndex, 1, 1, 1, true);

                        return;
                    }
                #endregion
            }
            if (totalRows == 0)
            {
                return;
            }
            // The two loops share column and rowIndex, and the check after the loops reads both.
            int column = 0; int rowIndex = 0;
            //if FileNameCheckbox is checked
            if (chkFileName.Checked)
            {
                foreach (GridRow row in this.channelSettingGrid.Rows)
                {
                    if (row.Cells[1].Value == null)
                    {
                        continue;
                    }
                    column = 1;
                    // The test reads the file name cell (index 6) whatever the value of column.
                    // The loop therefore either stops on its first pass or runs through every
                    // column.
                    for (; column <= this.channelSettingGrid.Columns.Count; column++)
                    {
                        if (row.Cells[6].Value == null || String.IsNullOrEmpty(row.Cells[6].Value.ToString()))
                        {
                            rowIndex = ((GridContainer)row).RowIndex;
                            break;
                        }
                    }
                    // For example, with 8 columns, a break on an empty name leaves column at 1,
                    // which is below 8, so the outer loop ends with rowIndex set. A row with a
                    // name leaves column at 9, and the scan moves on to the next row.
                    if (column < this.channelSettingGrid.Columns.Count)
                    {
                        break;
                    }
                }
                // column stays at 1 when the inner loop broke on an empty file name cell, and
                // otherwise ends past the column count. rowIndex keeps the first row with an empty
                // name.
                if (column < this.channelSettingGrid.Columns.Count)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("ERR_MSG_FILE_NAME_NOT_CONFIGURED_0",
                                                "File name is not configured."),
                                  "WindLDR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    this.channelSettingGrid.ClearSelectedCells();
                    // Selects the file name cell (column 6) of the first row that has no name.
                    this.channelSettingGrid.SetSelectedCells(rowIndex, 6, 1, 1, true);
                    
                    return;
                }
            }
            #endregion
            // An action index of 1 skips writing entirely. Any other index opens the folder
            // dialog.
            if (cmbActionSetting.SelectedIndex != 1)
            {
                FolderBrowserDialog folderDlg = new FolderBrowserDialog();
                folderDlg.ShowNewFolderButton = true;
                folderDlg.RootFolder = Environment.SpecialFolder.Desktop;
                DialogResult result = folderDlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The decimal character defaults to '.'. Only FC6A function area settings can
                    // switch it to ',', which happens when their data log decimal symbol equals
                    // the localized comma string.
                    FAS_FC6A FAS = this.ladder.GetPlc().GetFunctionAreaSettings() as FAS_FC6A;
                    char decimalChar = '.';
                    #region Decimal Symbol
                    if (FAS != null)
                    {
                        decimalChar = FAS.GetDecimalSymbolForDataLogAndTrace() == xmlResourceManager.GetMLString("DECIMAL_SYMBOL_COMMA") ? ',' : '.';
                    }
                    #endregion
                    string folderPath = folderDlg.SelectedPath;
                    string fileName = "";
                    // This placeholder block 0 is used when no block matches the combo. Blocks are
                    // matched by comparing the string forms of their block numbers.
                    RecipeBlock curRecipe = new RecipeBlock(0);

                    foreach (RecipeBlock rb in this.ladder.Recipies)
                    {

                        if (rb.BlockNumber.ToString() == this.cmbBlockNumber.SelectedItem.ToString())
                        {
                            curRecipe = rb;
                            break;
                        }
                    }
                    // Only channels that have both a start address and a file name produce a file.
                    // Each file is written as folder\FileName.csv in ISO-8859-1, and any existing
                    // file is overwritten because append is false.
                    foreach (RecipeChannel rc in curRecipe.ChannelContents)
                    {
                        if (!string.IsNullOrEmpty(rc.StartDeviceAddr) && !string.IsNullOrEmpty(rc.FileName))
                        {
                            fileName = Path.Combine(folderPath, rc.FileName + ".csv");
                            try
                            {
                                using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("iso-8859-1")))
                                {
                                    foreach (string s in rc.DataList)
                                    {
                                        string val = s;
                                        // Every '.' in a value is replaced. With a comma symbol,
                                        // "12.5" is written as "12,5", and one value is written
                                        // per line.
                                        if (val.Contains('.'))
                                        {
                                            val = val.Replace('.', decimalChar);
                                        }
                                        sw.WriteLine(val);
                                    }
                                    sw.Flush();
                                    sw.Close();
                                }
                            }
                            catch (Exception error)
                            {
                                // A locked file is detected from the exception message's ending
                                // text, and any other error shows the raw message. The catch sits
                                // inside the channel loop, so the remaining channels are still
                                // written.
                                if (error.Message.EndsWith("used by another process."))
                                {
                                    string msg = xmlResourceManager.GetMLString("ERR_MSG_OTHER_APPLICATION_OPENING_0",
                                                "The action can't be completed because '{0}' is open in other program.");
                                    // Removes the folder part by cutting at the last backslash, so
                                    // the message shows only the file name.
                                    string fileNameWithoutPath = fileName.Substring(fileName.LastIndexOf('\\') + 1);
                                    MessageBox.Show(String.Format(msg, fileNameWithoutPath), "WindLDR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show(error.Message);
                                }
                            }
                        }
                    }
                }
                // This line is reached whether the user picked a folder or cancelled the dialog.
                folderDlg.Dispose();
            }
        }

        /// <summary>
        /// Updates the enabled/disable state for the controls based on Editor mode
        /// </summary>
        public void UpdateForApplicationOperatingMode()
        {
            // Each control listed below is enabled only in PROGRAMMING mode. The special cases
            // that follow come afterwards so that they override these blanket settings.
            EnumEditorMode mode = MainController.mainForm.EditorMode;

            this.txtReadTrigger.Enabled = (mode == EnumEditorMode.PROGRAMMING);
            this.txtWriteTrigger.Enabled = (mode == EnumEditorMode.PROGRAMMING);
            this.btnReadTrigger.Enabled = (mode == EnumEditorMode.PROGRAMMING);
            this.btnWriteTrigger.Enabled = (mode == EnumEditorMode.PROGRAMMING);
            this.cmbAccessTo.Enabled = (mode == EnumEditorMode.PROGRAMMING);
            this.cmbActionSetting.Enabled = (mode == EnumEditorMode.PROGRAMMING);
            this.cmbBlockNumber.Enabled = (mode == EnumEditorMode.PROGRAMMING);
            this.settingTabGrid.Enabled = (mode == EnumEditorMode.PROGRAMMING);
            this.txtBlockName.Enabled = (mode == EnumEditorMode.PROGRAMMING);
            this.chkFileName.Enabled = (mode == EnumEditorMode.PROGRAMMING);

            this.btnAutoWriteSettings.Enabled = ((mode == EnumEditorMode.PROGRAMMING));
            this.btnDuplicteBlock.Enabled = (mode == EnumEditorMode.PROGRAMMING);
            this.btnExportRecipeFile.Enabled = (mode == EnumEditorMode.PROGRAMMING);
            this.lblBlockSettings.Enabled = this.lblAccessTo.Enabled =
            this.lblActionSetting.Enabled = this.lblBlockName.Enabled =
            this.lblBlockNumber.Enabled = this.lblBlockSettings.Enabled = (mode == EnumEditorMode.PROGRAMMING);
            this.lblReadTrigger.Enabled = this.lblWriteTrigger.Enabled =
                this.lblChannelSettings.Enabled = (mode == EnumEditorMode.PROGRAMMING);
            this.lblPLCToRecipe.Enabled = this.lblRecipeToPLC.Enabled = (mode == EnumEditorMode.PROGRAMMING);

            if (mode == EnumEditorMode.PROGRAMMING)
            {
                // In programming mode, the trigger controls are then adjusted by
                // SetEnabledCtrlOfWriteReadTrigger.
                SetEnabledCtrlOfWriteReadTrigger();

                // An access target with a nonzero value disables export, action setting and the
                // file name checkbox, even in programming mode.
                if (this.cmbAccessTo.SelectedIndex != -1 &&
                           (int)((CmbItemSetAccessTo)this.cmbAccessTo.SelectedItem).ValueItem != 0)
                {
                    this.btnExportRecipeFile.Enabled = false;
                    this.cmbActionSetting.Enabled = false;
                    this.chkFileName.Enabled = false;
                }
            }
        }

        public void RefreshDialog()
        {
            // The access target is converted to its combo value before the combo is refilled, and
            // then reselected after the fill.
            IRecipeBlock recipe = this.ladder.GetRecipe(BlockEditorNo);
            var selectedIndex = ConvertToComboValueFromAccessTo((RecipeBlock.EnumAccessTarget)recipe.AccessTarget);
            this.FillAccessToComboBox();
            this.cmbAccessTo.SelectedValue = selectedIndex;

            this.FillBlockNumberComboBox(this.blockNumber);
            // FindString matches by prefix: it returns the first item whose text begins with the
            // number's text, or -1 when no item does.
            this.cmbBlockNumber.SelectedIndex = this.cmbBlockNumber.FindString(this.blockNumber.ToString());

            //set the data from RecipeBlock to the control of Form
            this.RefreshDialog(recipe);

            // Runs after the private overload, so enabled states reflect the data just loaded.
            this.UpdateEnabledDisabledCtrl();
        }

        private void RefreshDialog(IRecipeBlock recipe)
        {
            // set the data from the block to the dialog
            this.txtBlockName.Text = recipe.BlockName;
            // The checkbox is read from currentSelectedReceipe rather than from the recipe
            // argument.
            this.chkFileName.Checked = this.currentSelectedReceipe.IsFileNameChecked;
            this.cmbAccessTo.SelectedValue = ConvertToComboValueFromAccessTo(
                (RecipeBlock.EnumAccessTarget)recipe.AccessTarget); //Setting The combo Item
            this.cmbActionSetting.SelectedIndex = recipe.Action;
            string tagName = this.tagManager.GetSymbolTable(symbolTableID).GetTagName(recipe.ReadTriggerDevice);
            // Shows the trigger's tag name when the symbol table has one, and otherwise the raw
            // device address.
            this.txtReadTrigger.Text = string.IsNullOrEmpty(tagName) ? recipe.ReadTriggerDevice : tagName;
            tagName = this.tagManager.GetSymbolTable(symbolTableID).GetTagName(recipe.WriteTriggerDevice);
            this.txtWriteTrigger.Text = tagName == string.Empty ? recipe.WriteTriggerDevice : tagName;
            bool rangeCheckResult = true;
            this.txtPLCToReceipe.Text = tagManager.GetSymbolTable(symbolTableID).GetAllocationNumber(this.txtReadTrigger.Text);
            
            rangeCheckResult = tagValidator.OperandRangeCheck(this.txtPLCToReceipe.Text,
                EnumDataTypes.Bit, 1);

            this.SetReadWriteTriggerColumn(this.txtPLCToReceipe.Text, rangeCheckResult, true);
            this.txtReceipeToPLC.Text = tagManager.GetSymbolTable(symbolTableID).GetAllocationNumber(this.txtWriteTrigger.Text);
            rangeCheckResult = tagValidator.OperandRangeCheck(this.txtReceipeToPLC.Text,
                EnumDataTypes.Bit, 1);

            this.SetReadWriteTriggerColumn(this.txtReceipeToPLC.Text, rangeCheckResult, false);
            this.AssignChannelSetingData(recipe);

            // Runs after the channel data fills the grid, since the configure buttons depend on
            // the grid contents.
            this.SetEnableDisableConfigureButtonOnGrid();

            AssignChannelSetingData(recipe);
        }
        //Space character is not allowed
        private void gridTagNameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {

            // A key passes the first test if it is a letter or digit, is not one of the listed
            // file name characters or whitespace, or is backspace (8). It is then accepted only if
            // it encodes to a single UTF-8 byte. For example, 'é' is a letter but takes two bytes,
            // so it is rejected.
            if (Char.IsLetterOrDigit(e.KeyChar) ||
                !Regex.IsMatch(e.KeyChar.ToString(), @"[/\\:*?""<>|#{}%&~\s]") || e.KeyChar == 8)
            {
                if (Encoding.UTF8.GetBytes(e.KeyChar.ToString()).Length == 1)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }


        }


        // Code added for limiting the number of characters if text value
        // is multilingual
        private void gridFileNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // The row number is read from cell 0 and used to index both the grid rows and
            // ChannelContents. Cell 0 must therefore hold the row's position in both lists.
            int selectedRow = Convert.ToInt32(((GridTextBoxXEditControl)sender).EditorCell.GridRow.Cells[0].Value);

            string textValue = null;
            Byte[] byteArray = null;

            textValue = ((GridTextBoxXEditControl)sender).EditorValue.ToString();
            byteArray = Encoding.UTF8.GetBytes(textValue);
            // Only text within MAX_SIZE_OF_FILENAME UTF-8 bytes reaches the grid cell and the
            // channel. Longer text is first cut back to fit. A three-byte character counts as three.
            while (byteArray.Length > MAX_SIZE_OF_FILENAME)
            {
                // Each pass drops the last character and re-encodes. Removing a three-byte
                // character such as 'あ' frees three bytes in a single step.
                textValue = textValue.Remove(textValue.Length - 1, 1);
                // Get byte array of new string again
                byteArray = Encoding.UTF8.GetBytes(textValue);
            }
            // Overridden the MaxLength of TextboxEdit on the editor.

            ((GridTextBoxXEditControl)sender).MaxLength = ((TextBoxBase)sender).MaxLength;
            ((GridRow)this.channelSettingGrid.Rows[selectedRow]).Cells[6].Value = textValue;
            //In ChannelReadWrite class SettingFunctionData fx has not been created, if we 
            //uncheck 'Detail' on toolbar and setting, it leads to an exception.
            //So file name generation has been moved in core code(RecipeBlock class), so that saving part of it
            //will be good to go.
            ((RecipeBlock)this.currentSelectedReceipe).ChannelContents[selectedRow].FileName = textValue;
        }
    }
}
