/*
 * Handles the recipe editor's channel grid and its Access To and Action combo boxes, keeping three
 * views of a recipe block in step: the grid cells, currentSelectedReceipe, and the block returned
 * by ladder.GetRecipe. Each combo handler writes the chosen value into the current recipe and the
 * ladder copy, then refreshes control states. The file-name check box and the access target
 * together decide whether column 6 of each channel row is editable, blank or filled with a
 * generated name. Grid buttons open modal dialogs: one for picking a tag, which answers through
 * the ShowSymbol callback, and one for editing channel data, whose result replaces the channel
 * entry. Two static converters map between combo items and the stored access-target enum.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;

using WindLDR.Globals;
using WindLDR.DataClasses;
using WindLDR.CommonClasses;
using WindLDR.CommonInterfaces;
using WindLDR.DialogManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;
using GartaVan;

namespace WINDLDR
{
    public partial class RecipeEditor : CommonClasses.LDRDocument
    {
        #region Tag Manager Editor Methodes

        /// <summary>
        /// Event handler to set the file name for the recipe
        /// </summary>
        /// <param name="sender">Object which fires the event</param>
        /// <param name="e">EventArgs passed by the object</param>
        private void chkFileName_CheckedChanged(object sender, EventArgs e)
        {
            // Set the checked flag in the ladder data
            currentSelectedReceipe.IsFileNameChecked = chkFileName.Checked;

            // Set the file names for the channels as per the check value
            if (chkFileName.Checked)
            {
                // With the check box on, each row whose start-device tag in column 3 passes
                // validation gets an empty, writable, white file-name cell in column 6 so the user
                // can type a name. Rows with a blank or invalid tag get a null, read-only, grey
                // cell.
                for (int row = 0; row < channelSettingGrid.Rows.Count; row++)
                {
                    // Get the channle value
                    string strSelectedTagName = ((GridRow)channelSettingGrid.Rows[row]).Cells[3].Value == null ? string.Empty : ((GridRow)channelSettingGrid.Rows[row]).Cells[3].Value.ToString();

                    // Tag provided is already present in the table
                    bool bValidTagrange = GlobalFunctions.IsValidAllocationNumber(strSelectedTagName);

                    // check if the length is valid
                    bValidTagrange = tagValidator.OperandRangeCheck(strSelectedTagName, EnumDataTypes.NoDataType);

                    //check for valid tagname
                    bValidTagrange = this.CheckIfValidTagName(strSelectedTagName, bValidTagrange, true);

                    // Each check overwrites bValidTagrange, so only the CheckIfValidTagName result
                    // decides this branch. A blank tag is disabled whatever the checks return.
                    if (string.IsNullOrEmpty(strSelectedTagName) || (false == bValidTagrange))
                    {
                        // Empty tag set the file name to empty and disable the cell
                        ((GridRow)channelSettingGrid.Rows[row]).Cells[6].ReadOnly = true;
                        ((GridRow)channelSettingGrid.Rows[row]).Cells[6].Value = null;
                        ((GridRow)channelSettingGrid.Rows[row]).Cells[6].CellStyles.Default.Background.Color1 = SystemColors.Control;
                    }
                    else
                    {
                        // A tag that passed validation only gets an editable cell if it is also a
                        // valid allocation number. Otherwise the cell is left as it was.
                        if (GlobalFunctions.IsValidAllocationNumber(strSelectedTagName))
                        {
                            // Some tag enter the file name and enable the cell
                            ((GridRow)channelSettingGrid.Rows[row]).Cells[6].ReadOnly = false;
                            ((GridRow)channelSettingGrid.Rows[row]).Cells[6].Value = string.Empty;
                            ((GridRow)channelSettingGrid.Rows[row]).Cells[6].CellStyles.Default.Background.Color1 = Color.White;
                        }
                    }
                }
            }
            else
            {
                // Access to is savein UserProgram
                if ((int)((CmbItemSetAccessTo)cmbAccessTo.SelectedItem).ValueItem == 0)
                {
                    // User program is selected just change the file name so that it cannot be modified
                    for (int row = 0; row < channelSettingGrid.Rows.Count; row++)
                    {
                        // Get the channle value
                        string strSelectedTagName = ((GridRow)channelSettingGrid.Rows[row]).Cells[3].Value == null ? string.Empty : ((GridRow)channelSettingGrid.Rows[row]).Cells[3].Value.ToString();

                        // Tag provided is already present in the table
                        bool bValidTagrange = GlobalFunctions.IsValidAllocationNumber(strSelectedTagName);

                        // check if the length is valid
                        bValidTagrange = tagValidator.OperandRangeCheck(strSelectedTagName, EnumDataTypes.NoDataType);

                        //check for valid tagname
                        bValidTagrange = this.CheckIfValidTagName(strSelectedTagName, bValidTagrange, true);

                        // With the check box off and access target 0 (user program), valid rows
                        // get a generated file name that cannot be edited. For any other access
                        // target nothing in the grid is changed and the cells keep their current
                        // state.
                        if (string.IsNullOrEmpty(strSelectedTagName) || (false == bValidTagrange))
                        {
                            // Empty tag set the file name to empty and disable the cell
                            ((GridRow)channelSettingGrid.Rows[row]).Cells[6].ReadOnly = true;
                            ((GridRow)channelSettingGrid.Rows[row]).Cells[6].Value = null;
                            ((GridRow)channelSettingGrid.Rows[row]).Cells[6].CellStyles.Default.Background.Color1 = SystemColors.Control;
                        }
                        else
                        {
                            // The name comes from the strFileName format string, with the block
                            // number padded to two digits and the row index written as two digits.
                            // For block 3, row 7 the arguments are "03" and "07".
                            if (GlobalFunctions.IsValidAllocationNumber(strSelectedTagName))
                            {
                                // Some tag enter the file name and keep the cell read only
                                ((GridRow)channelSettingGrid.Rows[row]).Cells[6].ReadOnly = true;

                                // Generate the file Name as per the channel number
                                string DefFileName = string.Format(strFileName, blockNumber.ToString().PadLeft(2, '0'), row.ToString("00"));
                                ((GridRow)channelSettingGrid.Rows[row]).Cells[6].Value = DefFileName;

                                ((GridRow)channelSettingGrid.Rows[row]).Cells[6].CellStyles.Default.Background.Color1 = SystemColors.Control;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Event handler to invoke tag name editor
        /// </summary>
        /// <param name="sender">Object which fires the event</param>
        /// <param name="e">EventArgs passed by the object</param>
        private void gridTagEditorButton_Click(object sender, EventArgs e)
        {
            // When there is no editor cell, rowIndex keeps whatever value it held from the
            // previous click.
            if (((GridButtonXEditControl)sender).EditorCell != null)
            {
                // Column 0 holds the row's number, which is stored in the class field rowIndex
                // rather than passed to the dialog.
                rowIndex = Convert.ToInt32(((GridButtonXEditControl)sender).EditorCell.GridRow.Cells[0].Value);
            }

            WindLDR.DialogManager.TagNameEditor tagNameEditor = new WindLDR.DialogManager.TagNameEditor(this.tagManager, this.symbolTableID);
            // TagNameIndex and rowIndex are fields, not arguments, so they must be set before the
            // dialog opens and can call back into ShowSymbol.
            TagNameIndex = TagNameIndexStartDevice;
            tagNameEditor.selectedTag = new SelectedTag(ShowSymbol);
            // ShowDialog with this form as owner blocks until the tag editor closes, so any
            // selection has been reported by the time the handler returns.
            tagNameEditor.ShowDialog(this);
        }

        /// <summary>
        /// Event handler to invoke Data Editor dialog box
        /// </summary>
        /// <param name="sender">Object which fires the event</param>
        /// <param name="e">EventArgs passed by the object</param>
        private void gridConfigureButton_Click(object sender, EventArgs e)
        {
            // The value in column 0 serves both as the grid row index and as the index into
            // ChannelContents, so it must match the row's position in the grid.
            int nRowIndex = Convert.ToInt32(((GridButtonXEditControl)sender).EditorCell.GridRow.Cells[0].Value);
            if (currentSelectedReceipe != null)
            {
                // The channel is read from the ladder's block for blockNumber, not from
                // currentSelectedReceipe. The as cast yields null if the entry is not a
                // RecipeChannel, which skips the dialog.
                RecipeChannel recipeDetails = ((RecipeBlock)(object)ladder.GetRecipe(blockNumber)).ChannelContents[nRowIndex] as RecipeChannel;

                if (recipeDetails != null)
                {
                    // Name (column 5), file name (column 6) and start device (column 3) are copied
                    // from the grid into the ladder's channel before the dialog opens, so the
                    // dialog sees the current edits. These writes remain even if the dialog is
                    // cancelled. A null name or file cell becomes an empty string.
                    recipeDetails.ChannelName = ((GridRow)channelSettingGrid.Rows[nRowIndex]).Cells[5].Value == null ? string.Empty : ((GridRow)channelSettingGrid.Rows[nRowIndex]).Cells[5].Value.ToString();
                    recipeDetails.FileName = ((GridRow)channelSettingGrid.Rows[nRowIndex]).Cells[6].Value == null ? string.Empty : ((GridRow)channelSettingGrid.Rows[nRowIndex]).Cells[6].Value.ToString();
                    recipeDetails.StartDeviceAddr = ((GridRow)channelSettingGrid.Rows[nRowIndex]).Cells[3].Value.ToString();

                    // The dialog receives the current access target and action, so what it offers
                    // depends on both combo boxes. The using block disposes it once it closes.
                    using (global::DialogManager.DataEditorDialogBox datEditChanConfig = new global::DialogManager.DataEditorDialogBox(currentSelectedReceipe.AccessTarget, currentSelectedReceipe.Action, recipeDetails, tagManager, ladder))
                    {
                        // On OK the dialog's channel replaces the entry in currentSelectedReceipe.
                        // The three grid values are then written again, so the grid, not the
                        // dialog, decides name, file name and start device.
                        if (datEditChanConfig.ShowDialog() == DialogResult.OK)
                        {
                            ((RecipeBlock)currentSelectedReceipe).ChannelContents[nRowIndex] = datEditChanConfig.RecipeChannelAfterDialogModification;

                            ((RecipeBlock)currentSelectedReceipe).ChannelContents[nRowIndex].ChannelName = ((GridRow)channelSettingGrid.Rows[nRowIndex]).Cells[5].Value == null ? string.Empty : ((GridRow)channelSettingGrid.Rows[nRowIndex]).Cells[5].Value.ToString();
                            ((RecipeBlock)currentSelectedReceipe).ChannelContents[nRowIndex].FileName = ((GridRow)channelSettingGrid.Rows[nRowIndex]).Cells[6].Value == null ? string.Empty : ((GridRow)channelSettingGrid.Rows[nRowIndex]).Cells[6].Value.ToString();
                            ((RecipeBlock)currentSelectedReceipe).ChannelContents[nRowIndex].StartDeviceAddr = ((GridRow)channelSettingGrid.Rows[nRowIndex]).Cells[3].Value.ToString();
                        }
                    }
                }
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Event handler to handle the data type change
        /// </summary>
        /// <param name="sender">Object which fires the event</param>
        /// <param name="e">EventArgs passed by the object</param>
        public void cmbActionSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means nothing is selected. In that case no recipe value changes and only
            // the repaint happens.
            if (((ComboBox)this.cmbActionSetting).SelectedIndex != -1)
            {
                // The action is stored as the raw combo index: 1 is read only, 2 is write only,
                // and any other value depends on the access target. The index is read from sender,
                // while the guard reads cmbActionSetting.
                currentSelectedReceipe.Action = (int)((ComboBox)sender).SelectedIndex;
                // Control states are derived from the index that was just stored.
                SetEnabledCtrlOfWriteReadTrigger();

                // Update the values in the Ladder Data as well
                ((RecipeBlock)currentSelectedReceipe).Action = currentSelectedReceipe.Action;
                // The ladder's block for BlockEditorNo gets the same value, so the stored program
                // matches what the editor shows.
                ladder.GetRecipe(BlockEditorNo).Action = currentSelectedReceipe.Action;
            }

            //Invalidate the component
            this.Invalidate();
        }

        /// <summary>
        /// This function set enable/Disable state of some controls as per the Action setting.
        /// </summary>
        protected void SetEnabledCtrlOfWriteReadTrigger()
        {
            // With no selection, every trigger control keeps its current state.
            if (((ComboBox)this.cmbActionSetting).SelectedIndex != -1)
            {
                bool enableFlg;
                // Index 2 enables only the recipe-to-PLC write-trigger controls and greys the read
                // trigger. Index 1 does the reverse.
                if (((ComboBox)this.cmbActionSetting).SelectedIndex == 2)
                {
                    // In this chained assignment enableFlg takes the false assigned to
                    // lblReadTrigger, and the next line passes that same value to the read button
                    // and text box.
                    this.lblPLCToRecipe.Enabled = enableFlg = this.lblReadTrigger.Enabled = false;
                    this.btnReadTrigger.Enabled = this.txtReadTrigger.Enabled = enableFlg;

                    this.lblRecipeToPLC.Enabled = enableFlg = this.lblWriteTrigger.Enabled = true;
                    this.btnWriteTrigger.Enabled = this.txtWriteTrigger.Enabled = enableFlg;

                    this.txtWriteTrigger.BackColor = Color.White;

                    this.txtReadTrigger.BackColor = SystemColors.Control;
                   
                    

                }
                else if (((ComboBox)this.cmbActionSetting).SelectedIndex == 1)
                {
                    // The same chaining pattern as above, with the values swapped.
                    this.lblPLCToRecipe.Enabled = enableFlg = this.lblReadTrigger.Enabled = true;
                    this.btnReadTrigger.Enabled = this.txtReadTrigger.Enabled = enableFlg;

                    this.lblRecipeToPLC.Enabled = enableFlg = this.lblWriteTrigger.Enabled = false;
                    this.btnWriteTrigger.Enabled = this.txtWriteTrigger.Enabled = enableFlg;

                    this.txtWriteTrigger.BackColor = SystemColors.Control;

                    this.txtReadTrigger.BackColor = Color.White;
                }
                else
                {
                    // Access to is savein UserProgram
                    if ((int)((CmbItemSetAccessTo)cmbAccessTo.SelectedItem).ValueItem == 0)
                    {
                        
                        // Any other index with access target 0 (user program) enables both trigger
                        // groups, with white text boxes.
                        this.lblPLCToRecipe.Enabled = enableFlg = this.lblReadTrigger.Enabled = true;
                        this.btnReadTrigger.Enabled = this.txtReadTrigger.Enabled = enableFlg;

                        this.lblRecipeToPLC.Enabled = enableFlg = this.lblWriteTrigger.Enabled = true;
                        this.btnWriteTrigger.Enabled = this.txtWriteTrigger.Enabled = enableFlg;

                        this.txtReadTrigger.BackColor = Color.White;
                        this.txtWriteTrigger.BackColor = Color.White;
                    }
                    else
                    {
                        
                        // For any access target other than user program, this action disables both
                        // trigger groups and greys their text boxes.
                        this.lblPLCToRecipe.Enabled = enableFlg = this.lblReadTrigger.Enabled = false;
                        this.btnReadTrigger.Enabled = this.txtReadTrigger.Enabled = enableFlg;
                        this.txtReadTrigger.BackColor = SystemColors.Control;

                        this.lblRecipeToPLC.Enabled = enableFlg = this.lblWriteTrigger.Enabled = false;
                        this.btnWriteTrigger.Enabled = this.txtWriteTrigger.Enabled = enableFlg;

                        this.txtWriteTrigger.BackColor = SystemColors.Control;
                    }
                }
            }
        }
        /// <summary>
        /// To convert the access target of ladder data from combo value
        /// </summary>
        /// <param name="selectedCmbItem"> Combo value selected </param>
        /// <returns> returns the access target </returns>
        private static RecipeBlock.EnumAccessTarget ConvertToAccessToFormComboValue(EnumCmbItemAccessTo selectedCmbItem)
        {
            // Each combo item maps to the access target of the same name. Any other value falls to
            // the default case.
            RecipeBlock.EnumAccessTarget retEnumVal;
            switch (selectedCmbItem)
            {
                case EnumCmbItemAccessTo.SDMemoryCard:
                    {
                        retEnumVal = RecipeBlock.EnumAccessTarget.SDMemoryCard;
                        break;
                    }

                case EnumCmbItemAccessTo.InternalMemory_UserProgram:
                    {
                        retEnumVal = RecipeBlock.EnumAccessTarget.InternalMemory_UserProgram;
                        break;
                    }
                case EnumCmbItemAccessTo.InternalMemory_ROMRange1:
                    {
                        retEnumVal = RecipeBlock.EnumAccessTarget.InternalMemory_ROMRange1;
                        break;
                    }

                case EnumCmbItemAccessTo.InternalMemory_ROMRange2:
                    {
                        retEnumVal = RecipeBlock.EnumAccessTarget.InternalMemory_ROMRange2;
                        break;
                    }
                default:
                    {
                        // Unmatched items default to SDMemoryCard, except on FC6A brick or book
                        // cut-down PLC types, which get ROMRange1. GlobalFunctions.PLCType is read
                        // on every call, so the same input can give a different result after the
                        // PLC type changes.
                        retEnumVal = RecipeBlock.EnumAccessTarget.SDMemoryCard;
                        if (GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) ||
                            GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                            retEnumVal = RecipeBlock.EnumAccessTarget.InternalMemory_ROMRange1;
                        break;
                    }
            }
            return retEnumVal;
        }

        /// <summary>
        /// To convert the access target of ladder data to combo value
        /// </summary>
        /// <param name="enumAccessTo"> ladder data access target</param>
        /// <returns> returns the combo value </returns>
        private static EnumCmbItemAccessTo ConvertToComboValueFromAccessTo(RecipeBlock.EnumAccessTarget enumAccessTo)
        {
            EnumCmbItemAccessTo retVal;

            // This is the inverse of ConvertToAccessToFormComboValue with the same default rule.
            // An unknown stored value shows as SDMemoryCard, or as ROMRange1 on cut-down FC6A
            // types.
            switch (enumAccessTo)
            {
                case RecipeBlock.EnumAccessTarget.SDMemoryCard:
                    {
                        retVal = EnumCmbItemAccessTo.SDMemoryCard;
                        break;
                    }

                case RecipeBlock.EnumAccessTarget.InternalMemory_UserProgram:
                    {
                        retVal = EnumCmbItemAccessTo.InternalMemory_UserProgram;
                        break;
                    }
                case RecipeBlock.EnumAccessTarget.InternalMemory_ROMRange1:
                    {
                        retVal = EnumCmbItemAccessTo.InternalMemory_ROMRange1;
                        break;
                    }

                case RecipeBlock.EnumAccessTarget.InternalMemory_ROMRange2:
                    {
                        retVal = EnumCmbItemAccessTo.InternalMemory_ROMRange2;
                        break;
                    }

                default:
                    {
                        retVal = EnumCmbItemAccessTo.SDMemoryCard;
                        if (GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) ||
                            GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                            retVal = EnumCmbItemAccessTo.InternalMemory_ROMRange1;
                        break;
                    }
            }
            return retVal;
        }


        /// <summary>
        /// event handler to process the selection changed event of access to combo box
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">Event Parameter</param>
        private void cmbAccessTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index means no selection, so no stored access target changes.
            if (((ComboBox)this.cmbAccessTo).SelectedIndex >= 0)
            {
                // The combo item is converted to the stored enum and kept as an int. The
                // RecipeBlock cast of the same object and the ladder's block for BlockEditorNo
                // then receive the same value.
                currentSelectedReceipe.AccessTarget = (int)ConvertToAccessToFormComboValue(((CmbItemSetAccessTo)cmbAccessTo.SelectedItem).ValueItem);
                ((RecipeBlock)(object)currentSelectedReceipe).AccessTarget = currentSelectedReceipe.AccessTarget;
                ladder.GetRecipe(BlockEditorNo).AccessTarget = currentSelectedReceipe.AccessTarget;
                
            }
            // Choosing either ROM range checks the block's Data Editor configuration. If any data
            // type other than Word is found, the user is told and ForceDataTypeChangeToWord is
            // called for the block.
            if ((cmbAccessTo.SelectedItem as CmbItemSetAccessTo).ValueItem == EnumCmbItemAccessTo.InternalMemory_ROMRange1
                || (cmbAccessTo.SelectedItem as CmbItemSetAccessTo).ValueItem == EnumCmbItemAccessTo.InternalMemory_ROMRange2)
            {
                if (this.IsExistingNotDataTypeWord(BlockEditorNo))
                {
                    // The information message is shown before the change is made, titled with the
                    // localized application name.
                    MessageBox.Show(xmlResourceManager.GetMLString("INFO_MSG_INTERNAL_MEMORY_SELECTION_0", "Data type which is configured on Data Editor is changed to \"Word\"."), xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.ForceDataTypeChangeToWord(BlockEditorNo);
                }
            }
            // Control states are refreshed only after the access target and data types are
            // settled, so they reflect the final values.
            UpdateEnabledDisabledCtrl();

            //Invalidate the component
            this.Invalidate();
        }
        #endregion
    }
}
