/*
 * Part of the recipe block editor form that handles its block-level inputs and keeps the on-screen
 * controls and the selected RecipeBlock model in step. The access-to combo decides whether the
 * file name checkbox, export button, action combo and grid column 6 are usable, and which
 * per-channel file names the grid and ChannelContents hold. Grid rows are indexed in parallel with
 * ChannelContents, so row ii always writes channel ii. A block number change removes the block
 * from the ladder under BlockEditorNo and adds it back under its new number. The trigger text
 * boxes resolve tag names through the symbol table, validate the operand and store it as the read
 * or write trigger device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using WindLDR.DataClasses;
using WindLDR.CommonInterfaces;
using System.Resources;
using WindLDR.TagManager;
using WindLDR.Globals.WindLDROptions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Serialization;
using DevComponents.Editors;
using WindLDR.Globals.Functions;

namespace WINDLDR
{
    public partial class RecipeEditor : CommonClasses.LDRDocument
    {
        #region "Helper Functions"

        /// <summary>
        /// Re-applies control states for the current access-to selection. The three ifs test
        /// different values, so at most one branch runs, and any other value changes nothing. Each
        /// branch ends with SetEnabledCtrlOfWriteReadTrigger after cmbActionSetting is set, so the
        /// trigger controls follow the new action setting.
        /// </summary>
        protected void UpdateEnabledDisabledCtrl()
        {            
            // User program memory keeps no recipe files, so every row's column 6 is cleared,
            // locked and greyed, and the matching channel's FileName is emptied as well.
            if (((RecipeEditor.CmbItemSetAccessTo)cmbAccessTo.SelectedItem).ValueItem == EnumCmbItemAccessTo.InternalMemory_UserProgram)
            {
                chkFileName.Checked = false;
                chkFileName.Enabled = false;
                btnExportRecipeFile.Enabled = false;
                // Row ii and ChannelContents[ii] are assumed to be the same channel, so the grid
                // must never hold more rows than the block has channels.
                for (int ii = 0; ii < this.channelSettingGrid.Rows.Count; ii++)
                {
                    ((GridRow)this.channelSettingGrid.Rows[ii]).Cells[6].ReadOnly = true;
                    ((GridRow)this.channelSettingGrid.Rows[ii]).Cells[6].Value = null;
                    ( (WindLDR.DataClasses.RecipeBlock)this.currentSelectedReceipe).ChannelContents[ii].FileName = string.Empty;
                    ((DevComponents.DotNetBar.SuperGrid.Style.VisualStyle)((GridRow)(this.channelSettingGrid.Rows[ii])).Cells[6].CellStyles.Default).Background.Color1 = System.Drawing.SystemColors.Control;
                }
                // The action combo is locked to entry 2 in this mode, while the ROM ranges lock it
                // to entry 0.
                cmbActionSetting.Enabled = false;
                cmbActionSetting.SelectedIndex = 2;
                SetEnabledCtrlOfWriteReadTrigger();
            }
            // For external memory, cmbActionSetting is enabled before
            // SetEnabledCtrlOfWriteReadTrigger runs, so the trigger controls see the combo as
            // enabled.
            if (((RecipeEditor.CmbItemSetAccessTo)cmbAccessTo.SelectedItem).ValueItem == EnumCmbItemAccessTo.ExternalMemory)
            {
                cmbActionSetting.Enabled = true;
                SetEnabledCtrlOfWriteReadTrigger();
                chkFileName.Enabled = true;
                btnExportRecipeFile.Enabled = true;

                // When the checkbox is ticked the user types file names into column 6, so the
                // existing values are kept and the cells are only unlocked.
                if (chkFileName.Checked)
                {
                    for (int ii = 0; ii < this.channelSettingGrid.Rows.Count; ii++)
                    {
                        ((GridRow)this.channelSettingGrid.Rows[ii]).Cells[6].ReadOnly = false;
                    }
                }
                else
                {
                    // Without the checkbox, file names are generated and shown read-only. The same
                    // loop is repeated in cmbBlockNumber_SelectedIndexChanged, so a change to the
                    // naming rule must be made in both places.
                    for (int ii = 0; ii < this.channelSettingGrid.Rows.Count; ii++)
                    {
                        ((GridRow)this.channelSettingGrid.Rows[ii]).Cells[6].ReadOnly = true;
                        ((DevComponents.DotNetBar.SuperGrid.Style.VisualStyle)((GridRow)(this.channelSettingGrid.Rows[ii])).Cells[6].CellStyles.Default).Background.Color1 = System.Drawing.SystemColors.Control;
                        // Column 3 holds the channel's start device. A null cell is treated as
                        // empty, which clears that channel's file name.
                        String strContent = ((GridRow)this.channelSettingGrid.Rows[ii]).Cells[3].Value == null ? String.Empty : ((GridRow)this.channelSettingGrid.Rows[ii]).Cells[3].Value.ToString();
                        if (string.IsNullOrEmpty(strContent))
                        {
                            ((GridRow)this.channelSettingGrid.Rows[ii]).Cells[6].Value = null;
                            ((WindLDR.DataClasses.RecipeBlock)this.currentSelectedReceipe).ChannelContents[ii].FileName = string.Empty;
                        }
                        else
                        {
                            // A non-empty start device that is not a valid allocation number
                            // leaves both the cell and FileName exactly as they were.
                            if (GlobalFunctions.IsValidAllocationNumber(strContent))
                            {
                                // The strFileName template receives the block number padded to two
                                // digits and the row index as two digits. For example, block 3 and
                                // row 5 pass "03" and "05". Block 123 passes "123", because
                                // PadLeft never truncates.
                                String strRecipeFileName = string.Format(strFileName, blockNumber.ToString().PadLeft(2, '0'), ii.ToString("00"));
                                ((GridRow)this.channelSettingGrid.Rows[ii]).Cells[6].Value = strRecipeFileName;
                                ((WindLDR.DataClasses.RecipeBlock)this.currentSelectedReceipe).ChannelContents[ii].FileName = strRecipeFileName;
                            }
                        }                                              
                    }                    
                }
            }
            // Both ROM ranges are handled alike: file names are cleared and locked as for user
            // program memory.
            if (((RecipeEditor.CmbItemSetAccessTo)cmbAccessTo.SelectedItem).ValueItem == EnumCmbItemAccessTo.InternalMemory_ROMRange1 || ((RecipeEditor.CmbItemSetAccessTo)cmbAccessTo.SelectedItem).ValueItem == EnumCmbItemAccessTo.InternalMemory_ROMRange2)
            {
                chkFileName.Checked = false;
                chkFileName.Enabled = false;
                btnExportRecipeFile.Enabled = false;
                for (int ii = 0; ii < this.channelSettingGrid.Rows.Count; ii++)
                {
                    GridCell OutputValueCell = ((GridRow)this.channelSettingGrid.Rows[ii]).Cells[6];
                    OutputValueCell.ReadOnly = true;
                    OutputValueCell.Value = null;
                    ((DevComponents.DotNetBar.SuperGrid.Style.VisualStyle)OutputValueCell.CellStyles.Default).Background.Color1 = System.Drawing.SystemColors.Control;
                    ((WindLDR.DataClasses.RecipeBlock)this.currentSelectedReceipe).ChannelContents[ii].FileName = string.Empty;
                }
                cmbActionSetting.Enabled = false;
                // The action combo is fixed to its first entry for ROM ranges.
                cmbActionSetting.SelectedIndex = 0;
                SetEnabledCtrlOfWriteReadTrigger();
            }
        }

        /// <summary>
        /// Returns true as soon as one channel has a start device that passes IsWordDevice while
        /// its data type is not Word. A block with no channels returns false. It uses the same test
        /// as ForceDataTypeChangeToWord, so it can be used to ask before that conversion is run.
        /// </summary>
        protected bool IsExistingNotDataTypeWord(int nowBlockNo)
        {
            RecipeBlock currentRecipe = ladder.GetRecipe(nowBlockNo) as RecipeBlock;
            foreach (RecipeChannel channelContent in currentRecipe.ChannelContents)
            {
                if (IsWordDevice(channelContent.StartDeviceAddr) && channelContent.DataType != (int)RecipeEditor.EnumRadSetDataType.Word)
                {
                     return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the address passes four checks in order: it is non-empty, it is a
        /// valid allocation number, it is within the operand range, and it passes
        /// CheckIfValidTagName with both flags true. The first failed check returns false, so later
        /// checks never see malformed input.
        /// </summary>
        protected bool IsWordDevice(string allocationNo)
        {
            if (string.IsNullOrEmpty(allocationNo))
            {
                return false;
            }

            if (!GlobalFunctions.IsValidAllocationNumber(allocationNo))
            {
                return false;
            }

            // The check is written as != true, so any result other than true counts as a failure.
            if (tagValidator.OperandRangeCheck(allocationNo) != true)
            {
                return false;
            }

            // This is the only check that receives the two flags. The outcome depends on what
            // CheckIfValidTagName does with them.
            if (!CheckIfValidTagName(allocationNo, true, true))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rewrites the channel's values in place so they fit a Word channel. Each entry is parsed
        /// with the old data type and display format. Integer types keep in-range text as it is,
        /// while anything unparsable or outside 0 to 65535 becomes "0". Floating point values
        /// always become "0". Types not listed here are left as they are.
        /// </summary>
        protected static void ForceDataValueChangeToWordValue(List<String> valuesList, int preDataType, int displayFormat)
        {
            // Values that are already Word need no conversion, so the list is left untouched.
            if (preDataType == (int)RecipeEditor.EnumRadSetDataType.Word)
            {
                return;
            }
            for (int ii = 0; ii < valuesList.Count; ii++)
            {
                // Signed binary, BCD and unsigned binary share the same parsing path. Only
                // unsigned binary shown in hex is reformatted afterwards.
                if (preDataType == (int)EnumRadSetDataType.SignedBinary ||
                    preDataType == (int)EnumRadSetDataType.BCD ||
                    preDataType == (int)EnumRadSetDataType.UnSignedBinary
                   )
                {
                    long value;
                    // Decimal text is parsed as a base-10 number. Any other display format is
                    // parsed as hex digits without a prefix.
                    if (displayFormat == (int)EnumCmbItemDisplayFormat.Decimal)
                    {
                        // A failed TryParse leaves value at 0. The range check below therefore
                        // passes, and the entry stays "0" unless it is reformatted as hex.
                        if (!Int64.TryParse(valuesList[ii], out value))
                        {
                            valuesList[ii] = 0.ToString();
                        }
                    }
                    else
                    {
                        if (!Int64.TryParse(valuesList[ii], System.Globalization.NumberStyles.HexNumber, null, out value))
                        {
                            valuesList[ii] = 0.ToString();
                        }
                    }
                    // 0 to 65535 is the unsigned 16-bit range. For example, "-5" or "70000" in
                    // decimal both become "0", and value is reset to match.
                    if (value < 0 || value > 65535)
                    {
                        valuesList[ii] = 0.ToString();
                        value = 0;
                    }
                    // Hex unsigned values are normalised to four uppercase digits. For example,
                    // "1a" parses to 26 and becomes "001A". Unparsable text such as "zz" becomes
                    // "0" first and then "0000".
                    if (preDataType == (int)EnumRadSetDataType.UnSignedBinary && displayFormat == (int)EnumCmbItemDisplayFormat.Hexadecimal)
                    {
                        valuesList[ii] = String.Format("{0:X4}", value);
                    }
                }
                else if (preDataType == (int)EnumRadSetDataType.FloatingPoint)
                {
                    // No conversion from floating point is attempted, so the value is simply
                    // reset.
                    valuesList[ii] = 0.ToString();
                }
            }
        }

        /// <summary>
        /// Converts every channel that IsExistingNotDataTypeWord would report to the Word data
        /// type.
        /// </summary>
        protected void ForceDataTypeChangeToWord(int nowBlockNo)
        {
            RecipeBlock currentRecipe = ladder.GetRecipe(nowBlockNo) as RecipeBlock;
            foreach (RecipeChannel channelContent in currentRecipe.ChannelContents)
            {
                if (IsWordDevice(channelContent.StartDeviceAddr) && channelContent.DataType != (int)RecipeEditor.EnumRadSetDataType.Word)
                {
                    // The values must be converted before DataType is overwritten.
                    // ForceDataValueChangeToWordValue reads the old type, and once the type is
                    // Word it returns without changing anything.
                    ForceDataValueChangeToWordValue(channelContent.DataList, channelContent.DataType, channelContent.DisplayFormat);
                    channelContent.DataType = (int)RecipeEditor.EnumRadSetDataType.Word;
                }
            }
        }

        #endregion

        /// <summary>
        /// Moves the open block to the newly chosen number after the user confirms. Choosing No
        /// puts the combo back on the current number.
        /// </summary>
        public void cmbBlockNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            string warningMinusBlockNoInitialValue = xmlResourceManager.GetMLString("QUESTION_MSG_RECIPE_BLOCK_NUMBER_CHANGE_0", "The block number will be changed. OK to continue?");
            // The combo items are compared with the block number as a string. When the No branch
            // resets the selection, this handler fires again, finds the numbers equal and skips
            // the prompt, so the user is not asked twice.
            if (!((ComboBox)sender).SelectedItem.Equals(currentSelectedReceipe.BlockNumber.ToString()))
            {
                // Only Yes and No can come back from a YesNo box. No restores the previous
                // selection.
                DialogResult dlResult = MessageBox.Show(warningMinusBlockNoInitialValue, messageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlResult == DialogResult.Yes)
                {
                    ((RecipeBlock)currentSelectedReceipe).BlockNumber = Convert.ToInt32((((ComboBox)sender).SelectedItem));

                    // The block is removed under BlockEditorNo, which still holds the old number
                    // at this point, and is then added back carrying its new BlockNumber.
                    // BlockEditorNo is updated only afterwards, so that this removal targets the
                    // old entry.
                    ladder.RemoveRecipeBlock(BlockEditorNo);
                    ladder.AddRecipe((RecipeBlock)currentSelectedReceipe);
                    this.Text = ((RecipeBlock)currentSelectedReceipe).BlockNumber.ToString() + " " + ((RecipeBlock)currentSelectedReceipe).BlockName;
                    delUpdateProjectWindow();
                    // Later removals and lookups for this editor must use the new number, so
                    // BlockEditorNo is updated here.
                    BlockEditorNo = ((RecipeBlock)currentSelectedReceipe).BlockNumber;
                    // Generated file names contain the block number, so they are rebuilt here in
                    // the same way as the external-memory branch of UpdateEnabledDisabledCtrl. The
                    // template is filled from the blockNumber field.
                    if (!chkFileName.Checked && ((RecipeEditor.CmbItemSetAccessTo)cmbAccessTo.SelectedItem).ValueItem == EnumCmbItemAccessTo.ExternalMemory)
                    {
                        for (int ii = 0; ii < this.channelSettingGrid.Rows.Count; ii++)
                        {
                            ((GridRow)this.channelSettingGrid.Rows[ii]).Cells[6].ReadOnly = true;
                            ((DevComponents.DotNetBar.SuperGrid.Style.VisualStyle)((GridRow)(this.channelSettingGrid.Rows[ii])).Cells[6].CellStyles.Default).Background.Color1 = System.Drawing.SystemColors.Control;
                            String strContent = ((GridRow)this.channelSettingGrid.Rows[ii]).Cells[3].Value == null ? String.Empty : ((GridRow)this.channelSettingGrid.Rows[ii]).Cells[3].Value.ToString();
                            if (string.IsNullOrEmpty(strContent))
                            {
                                ((GridRow)this.channelSettingGrid.Rows[ii]).Cells[6].Value = null;
                                ((WindLDR.DataClasses.RecipeBlock)this.currentSelectedReceipe).ChannelContents[ii].FileName = string.Empty;
                            }
                            else
                            {
                                if (GlobalFunctions.IsValidAllocationNumber(strContent))
                                {
                                    String strRecipeFileName = string.Format(strFileName, blockNumber.ToString().PadLeft(2, '0'), ii.ToString("00"));
                                    ((GridRow)this.channelSettingGrid.Rows[ii]).Cells[6].Value = strRecipeFileName;
                                    ((WindLDR.DataClasses.RecipeBlock)this.currentSelectedReceipe).ChannelContents[ii].FileName = strRecipeFileName;
                                }
                            }
                        }
                    }
                }
                else if (dlResult == DialogResult.No)
                {
                    ((ComboBox)sender).SelectedIndex =
                       ((ComboBox)cmbBlockNumber).FindString(currentSelectedReceipe.BlockNumber.ToString());
                }
            }

            // Repaints the editor whether or not the number changed.
            Invalidate();
        }

        #region controls event functions

        #region block name  textbox controls

        /// <summary>
        /// Trims the block name as the user types so that its UTF-8 form never exceeds
        /// MAX_SIZE_OF_BLOCKNAME bytes.
        /// </summary>
        private void txtBlockName_TextChanged(object sender, EventArgs e)
        {
            CheckMaxSizeInBytes(MAX_SIZE_OF_BLOCKNAME, (TextBox)sender);
        }

        /// <summary>
        /// Returns true when the text already fits in maxSizeLength UTF-8 bytes. Otherwise it trims
        /// the text and returns false. Callers use false to skip validating the text on that pass.
        /// </summary>
        private bool CheckMaxSizeInBytes(int maxSizeLength, TextBox textBoxControl)
        {
            String tmpString = null;
            byte[] byteFormat = null;
            tmpString = textBoxControl.Text;
            // The limit counts UTF-8 bytes, not characters. Characters outside ASCII take two to
            // four bytes.
            byteFormat = System.Text.Encoding.UTF8.GetBytes(tmpString);
            if (byteFormat.Length > maxSizeLength)
            {
                // Characters are dropped from the end one at a time until the encoding fits. For
                // example, with a limit of 4 bytes, "ab€" needs 1+1+3=5 bytes, so the "€" is
                // removed and "ab" (2 bytes) remains.
                while (byteFormat.Length > maxSizeLength)
                {
                    tmpString = tmpString.Remove(tmpString.Length - 1, 1);
                    byteFormat = System.Text.Encoding.UTF8.GetBytes(tmpString);
                }
                // MaxLength is a character count, so it is set to the trimmed length to stop
                // further typing. Assigning Text here raises TextChanged again, but that second
                // pass fits the limit and returns true.
                textBoxControl.MaxLength = tmpString.Length;
                textBoxControl.Text = tmpString;
                // The caller learns that the text was trimmed and not accepted as it was.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores the edited name on the block, rebuilds the window title as "number name", and
        /// refreshes the project window so that both show the new name.
        /// </summary>
        public void txtBlockName_Leave(object sender, EventArgs e)
        {
            RecipeBlock currentSelectedRecipe = currentSelectedReceipe as RecipeBlock;
            currentSelectedRecipe.BlockName = txtBlockName.Text;
            this.Text = currentSelectedRecipe.BlockNumber.ToString() + " " + currentSelectedRecipe.BlockName;
            delUpdateProjectWindow();
        }

        #endregion // block name block  textbox controls

        #region read and write trigger tag name controls

        /// <summary>
        /// Back and Delete are passed to the shared handler first. Then, if the box is empty when
        /// this handler checks it, the matching trigger device, its allocation box and its column
        /// state are cleared.
        /// </summary>
        private void txtTagName_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys are left to the TextBoxX default handling.
            if (e.KeyCode == System.Windows.Forms.Keys.Back || e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                HelperFunctions.HandleKeyDownForTextBox((DevComponents.DotNetBar.Controls.TextBoxX)sender, e);
            }

            // The third argument to SetReadWriteTriggerColumn is true for the read trigger and
            // false for the write trigger, in this handler and in every other caller in this file.
            if (sender == txtReadTrigger)
            {
                if (string.IsNullOrEmpty(((TextBox)sender).Text))
                {
                    SetReadWriteTriggerColumn(string.Empty, false, true);
                    currentSelectedReceipe.ReadTriggerDevice = this.txtPLCToReceipe.Text = ((TextBox)sender).Text;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(((TextBox)sender).Text))
                {
                    SetReadWriteTriggerColumn(((TextBox)sender).Text, false, false);
                    currentSelectedReceipe.WriteTriggerDevice = this.txtReceipeToPLC.Text = ((TextBox)sender).Text;
                }
            }
        }

        /// <summary>
        /// Opens the tag picker modally for the trigger whose button was pressed. After the dialog
        /// closes, it runs that trigger's Leave handler so the resulting text is validated and
        /// stored.
        /// </summary>
        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            TagNameEditor frmTagNameEditor = new TagNameEditor(tagManager, symbolTableID);
            
            // TagNameIndex is set before ShowDialog and read afterwards, so it decides which
            // trigger the dialog result is applied to.
            TagNameIndex = sender == this.btnReadTrigger ? TagNameIndexReadTriggerDevice : TagNameIndexWriteTriggerDevice; 
            frmTagNameEditor.selectedTag = new SelectedTag(ShowSymbol); 
            frmTagNameEditor.ShowDialog(this);

            // Running the Leave handler directly gives picked tags the same validation and
            // symbol-table update as text the user types in.
            if (TagNameIndex == TagNameIndexReadTriggerDevice)
            {
                txtReadTrigger_Leave(this.txtReadTrigger, EventArgs.Empty);
                return;
            }

            if (TagNameIndex == TagNameIndexWriteTriggerDevice)
            {
                txtWriteTrigger_Leave(this.txtWriteTrigger, EventArgs.Empty);
                return;
            }
        }

        /// <summary>
        /// Selects all of the text on entry so that typing replaces the current tag or address.
        /// </summary>
        private void textBox_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>
        /// Resolves a trigger entry to an operand, validates it, and stores it even when it is
        /// invalid. A symbol is always added under the operand. Unlike txtReadTrigger_Leave and
        /// txtWriteTrigger_Leave, this handler has no byte-size check and no indirection check.
        /// </summary>
        private void txtTagName_Leave(object sender, EventArgs e)
        {
            bool bValid = false;
            WindLDR.TagManager.TagValidator tagValidator = WindLDR.TagManager.TagValidator.Instance;
            ISymbolTable symbolTable = this.tagManager.GetSymbolTable(symbolTableID);

            TextBox txtBox = sender as TextBox;
            // Leaving an empty box changes nothing. Clearing a trigger is handled in
            // txtTagName_KeyDown.
            if (txtBox.Text.Equals(string.Empty))
            {
                return;
            }

            // Text containing a dot is stored as it is, without tag lookup, and its column is
            // marked not valid.
            if (((TextBox)sender).Text.Contains("."))
            {
                if (sender == txtReadTrigger)
                {
                    SetReadWriteTriggerColumn(((TextBox)sender).Text, false, true);
                    currentSelectedReceipe.ReadTriggerDevice = this.txtPLCToReceipe.Text = ((TextBox)sender).Text;
                }
                else
                {
                    SetReadWriteTriggerColumn(((TextBox)sender).Text, false, false );
                    currentSelectedReceipe.WriteTriggerDevice = this.txtReceipeToPLC.Text = ((TextBox)sender).Text;
                }
                return;
            }

            // The name is resolved first from the matching allocation box (txtPLCToReceipe for
            // read, txtReceipeToPLC for write). The text the user typed is used only when that
            // gives an empty name.
            string tagName = string.Empty;
            if (sender == txtReadTrigger)
            {
                tagName = HelperFunctions.ProcessTagName(symbolTable, this.txtPLCToReceipe.Text);
            }
            else
            {
                tagName = HelperFunctions.ProcessTagName(symbolTable, this.txtReceipeToPLC.Text);
            }

            // This fallback covers the case where no allocation has been stored yet.
            if(String.IsNullOrEmpty(tagName))
            {
                tagName = HelperFunctions.ProcessTagName(symbolTable, txtBox.Text);
            }
            ISymbol tag = this.tagManager.GetSymbolTable(symbolTableID).Find(tagName);
            // A known tag is replaced by its allocation number in standard format. An unknown name
            // is treated as a direct address.
            string strOperand = tag == null ? tagName : GlobalFunctions.ConvertStringIntoAllocationNumberFormat(tag.GetAllocationNumber());
            // Each check runs only if the previous one passed, so one failure leaves bValid false
            // for the rest.
            bValid = GlobalFunctions.IsValidAllocationNumber(strOperand);
            bValid = bValid ? tagValidator.OperandRangeCheck(strOperand) : bValid;
            bValid = bValid ? CheckIfValidTagName(strOperand, bValid, false) : bValid;
                        
            // The symbol is added with the operand as both name and allocation, whatever bValid
            // is. The device is then saved, and the column shows the result of validation.
            if (sender == txtReadTrigger)
            {
                symbolTable.Add(strOperand, string.Empty, strOperand);
                SetReadWriteTriggerColumn(strOperand, bValid, true);
                currentSelectedReceipe.ReadTriggerDevice = strOperand;
            }
            else
            {
                symbolTable.Add(strOperand, string.Empty, strOperand);
                SetReadWriteTriggerColumn(strOperand, bValid, false);
                currentSelectedReceipe.WriteTriggerDevice = strOperand;
            }
            // The box is reset to the resolved tag name, not the operand.
            txtBox.Text = tagName;
        }
       
        /// <summary>
        /// Validates and commits the write trigger. Text with a dot is stored as it is. Text that
        /// exceeds MAX_SIZE_OF_READWRITETRIGGER bytes is trimmed and not committed on this pass.
        /// Any other text is resolved to an operand and checked.
        /// </summary>
        private void txtWriteTrigger_Leave(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text.Contains("."))
            {
                SetReadWriteTriggerColumn(((TextBox)sender).Text, false , false);
                currentSelectedReceipe.WriteTriggerDevice = this.txtReceipeToPLC.Text = ((TextBox)sender).Text;
                return;
            }

            // When CheckMaxSizeInBytes trims the text it returns false, so nothing below runs and
            // the stored device stays as it was.
            if (CheckMaxSizeInBytes(MAX_SIZE_OF_READWRITETRIGGER, (TextBox)sender))
            {
                WindLDR.TagManager.TagValidator tagValidator = WindLDR.TagManager.TagValidator.Instance;
                string tagName = "";
                ISymbolTable symbolTable = this.tagManager.GetSymbolTable(symbolTableID);

                tagName = HelperFunctions.ProcessTagName(symbolTable, this.txtWriteTrigger.Text);
                ISymbol localSymbol = this.tagManager.GetSymbolTable(symbolTableID).Find(tagName);
                // A known tag is replaced by its allocation number. Otherwise the typed name
                // itself is taken as the address.
                string strOperand = localSymbol == null ? tagName : GlobalFunctions.ConvertStringIntoAllocationNumberFormat(localSymbol.GetAllocationNumber());

                // The operand must be a valid allocation number, within range, accepted by
                // CheckIfValidTagName, and not an indirect allocation. Each check runs only if the
                // earlier ones passed.
                bool bValid = GlobalFunctions.IsValidAllocationNumber(strOperand);
                bValid = bValid ? GlobalFunctions.IsValidAllocationNumber(strOperand) : bValid;
                bValid = bValid ? tagValidator.OperandRangeCheck(strOperand) : bValid;
                bValid = bValid ? CheckIfValidTagName(strOperand, bValid, false) : bValid;
                bValid = bValid ? !GlobalFunctions.IsValidIndirectionAllocationNumber(strOperand) : bValid;

                // A valid operand is saved in standard format and mirrored into txtReceipeToPLC. A
                // symbol is added only when no existing symbol has that allocation number, which
                // keeps duplicate entries out of the table.
                if (bValid)
                {
                    string strTempAllocationNumberText = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(strOperand);
                    this.txtReceipeToPLC.Text = strTempAllocationNumberText;
                    SetReadWriteTriggerColumn(strTempAllocationNumberText, bValid, false);
                    currentSelectedReceipe.WriteTriggerDevice = strTempAllocationNumberText;

                    // The lookup uses the formatted allocation number, so a symbol stored under a
                    // differently written but equal address is still found.
                    localSymbol = this.tagManager.GetSymbolTable(symbolTableID).GetSymbolFromAllocationNumber(strTempAllocationNumberText);
                    if (localSymbol == null)
                    {
                        symbolTable.Add(symbolTable.GetTagName(strOperand), string.Empty, strTempAllocationNumberText);
                    }
                    this.txtWriteTrigger.Text = symbolTable.GetTagName(strOperand);
                }
                else
                {
                    // An invalid operand is still saved as the write trigger. The allocation box
                    // is cleared and the column is marked not valid.
                    this.txtReceipeToPLC.Text = string.Empty;
                    SetReadWriteTriggerColumn(strOperand, bValid, false);
                    currentSelectedReceipe.WriteTriggerDevice = strOperand;
                }
            }
        }

        /// <summary>
        /// When the ladder preferences turn IME off, each focused trigger or name box gets
        /// ImeMode.Disable, so input goes in as plain keystrokes.
        /// </summary>
        private void textBox_GotFocus(object sender, EventArgs e)
        {
            if (WindLDROptionsData.LadderPreferences.IsIMEDisabled)
            {
                (sender as TextBox).ImeMode = ImeMode.Disable;
            }
        }

        /// <summary>
        /// Follows the same flow as txtWriteTrigger_Leave for the read trigger, using
        /// txtPLCToReceipe. The tag name for a new symbol and for the box is taken from the
        /// formatted allocation text, not the raw operand.
        /// </summary>
        private void txtReadTrigger_Leave(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text.Contains("."))
            {
                SetReadWriteTriggerColumn(((TextBox)sender).Text, false, true);
                currentSelectedReceipe.ReadTriggerDevice = this.txtPLCToReceipe.Text = ((TextBox)sender).Text;
                return;
            }

            // If the text is over the byte limit it is trimmed and the rest is skipped, so
            // ReadTriggerDevice keeps its previous value.
            if (CheckMaxSizeInBytes(MAX_SIZE_OF_READWRITETRIGGER, (TextBox)sender))
            {
                WindLDR.TagManager.TagValidator tagValidator = WindLDR.TagManager.TagValidator.Instance;
                ISymbolTable symbolTable = this.tagManager.GetSymbolTable(symbolTableID);

                string tagName = HelperFunctions.ProcessTagName(symbolTable, this.txtReadTrigger.Text);
                ISymbol localSymbol = this.tagManager.GetSymbolTable(symbolTableID).Find(tagName);
                string strOperand = localSymbol == null ? tagName : GlobalFunctions.ConvertStringIntoAllocationNumberFormat(localSymbol.GetAllocationNumber());
                bool bValid = GlobalFunctions.IsValidAllocationNumber(strOperand);
                bValid = bValid ? GlobalFunctions.IsValidAllocationNumber(strOperand) : bValid;
                bValid = bValid ? tagValidator.OperandRangeCheck(strOperand) : bValid;
                bValid = bValid ? CheckIfValidTagName(strOperand, bValid, false) : bValid;
                bValid = bValid ? !GlobalFunctions.IsValidIndirectionAllocationNumber(strOperand) : bValid;

                if (bValid)
                {
                    // Standard allocation formatting keeps the stored device, the symbol lookup
                    // and the mirrored box consistent with one another.
                    string strTempAllocationNumberText = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(strOperand);
                    this.txtPLCToReceipe.Text = strTempAllocationNumberText;
                    localSymbol = this.tagManager.GetSymbolTable(symbolTableID).GetSymbolFromAllocationNumber(strTempAllocationNumberText);

                    SetReadWriteTriggerColumn(strTempAllocationNumberText, true, true);
                    ((RecipeBlock)this.currentSelectedReceipe).ReadTriggerDevice = strTempAllocationNumberText;

                    if (localSymbol == null)
                    {
                        // A symbol is added only when none has this allocation number yet.
                        symbolTable.Add(symbolTable.GetTagName(strTempAllocationNumberText), string.Empty, strTempAllocationNumberText);
                    }
                    this.txtReadTrigger.Text = symbolTable.GetTagName(strTempAllocationNumberText);
                }
                else
                {
                    // Invalid input is still saved as the read trigger. The allocation box is
                    // cleared and the column is marked not valid.
                    this.txtPLCToReceipe.Text = string.Empty;
                    SetReadWriteTriggerColumn(strOperand, false, true);
                    ((RecipeBlock)this.currentSelectedReceipe).ReadTriggerDevice = strOperand;
                }
            }
        }
        #endregion // read and write tag trigger name controls

        #endregion
    }
}
