/*
 * Handles the recipe editor's user interface events: the auto-write and duplicate buttons, window
 * activation, key presses, focus requests and disposal. On activation it refreshes shared
 * controls, refills the block combo box and redraws the dialog from the ladder's recipe for
 * BlockEditorNo. Pressing Return or Ctrl alone turns the read and write trigger text boxes into
 * validated allocation numbers, registers new ones in the symbol table and stores them on
 * currentSelectedReceipe. The string in controlNamefromInfoWndow picks which text box or grid cell
 * SetFocusToControlOnCompilation focuses.
 */
using System;
using System.Windows.Forms;
using CommonClasses;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals.Functions;
namespace WINDLDR
{
    public partial class RecipeEditor : LDRDocument
    {
        private void btnAutoWriteSettings_Click(object sender, EventArgs e)
        {
            global::DialogManager.AutoWriteSettingsDialog autoWriteSettings = new global::DialogManager.AutoWriteSettingsDialog(ladder);
            DialogResult dialogResult = autoWriteSettings.ShowDialog();
            // Dispose releases the modal form once ShowDialog has returned.
            autoWriteSettings.Dispose();
        }
        private void btnDuplicteBlock_Click(object sender, EventArgs e)
        {
            using (global::DialogManager.DuplicateEmail duplicateEmail = new global::DialogManager.DuplicateEmail(ladder))
            {
                if (DialogResult.OK == duplicateEmail.ShowDialog())
                {
                    // The project window is refreshed only when the duplicate dialog ends with OK.
                    delUpdateProjectWindow.Invoke();
                    // Any open editor for a block listed in duplicateBolcks is disposed, so none
                    // stays open showing that block's earlier contents.
                    foreach (int blockNo in duplicateEmail.duplicateBolcks)
                    {
                        RecipeEditor rEditor = (RecipeEditor)MainController.mainForm.FindRecipeDocument(blockNo);
                        if (rEditor != null)
                        {
                            rEditor.Dispose();
                        }
                    }
                    // Afterwards the recipe page for this editor's own blockNumber is shown again.
                    MainController.Instance.ShowRecipePage(blockNumber, false, string.Empty);
                }
            }
        }
        private void btnExportRecipeFile_LostFocus(object sender, EventArgs e)
        {
            // When the export button loses focus, focus moves to the block number combo box.
            cmbBlockNumber.Focus();
        }
        private void RecipeEditor_Activated(object sender, EventArgs e)
        {
            MainController.mainForm.EnableDisableControls();
            FillBlockNumberComboBox(blockNumber);
            // FindString matches by prefix and returns the first hit, so block 1 selects "1" when
            // it is listed before "10"; with no match it returns -1, which clears the selection.
            cmbBlockNumber.SelectedIndex = cmbBlockNumber.FindString(blockNumber.ToString());
            RefreshDialog(ladder.GetRecipe(BlockEditorNo));
            UpdateEnabledDisabledCtrl();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys.Control | Keys.ControlKey is the keyData value when Ctrl is pressed on its own.
            if (keyData == Keys.Return ||keyData == (Keys.Control | Keys.ControlKey))
            {
                SetReadWriteTriggerAllocationNumber();
            }
            // The base call still runs, so the key keeps its normal handling after the triggers
            // are resolved.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void SetReadWriteTriggerAllocationNumber()
        {
            // Write Trigger
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            // If the processed text names a known symbol, its allocation number is used; otherwise
            // the text itself is treated as an allocation number.
            string triggerName = HelperFunctions.ProcessTagName(symbolTable, txtWriteTrigger.Text);
            ISymbol symbol = tagManager.GetSymbolTable(symbolTableID).Find(triggerName);
            string allocationNumber = symbol == null ? triggerName : GlobalFunctions.ConvertStringIntoAllocationNumberFormat(symbol.GetAllocationNumber());
            // Each check runs only if the previous ones passed. The address must be well formed,
            // pass the operand range check and the tag-name check, and must not be indirect.
            bool isValid = GlobalFunctions.IsValidAllocationNumber(allocationNumber);
            isValid = (isValid ? tagValidator.OperandRangeCheck(allocationNumber, WindLDR.Globals.Enums.EnumDataTypes.NoDataType, 1) : isValid);
            isValid = (isValid ? CheckIfValidTagName(allocationNumber, isValid, false) : isValid);
            isValid = (isValid ? GlobalFunctions.IsValidIndirectionAllocationNumber(allocationNumber) == false : isValid);
            // A valid address that matched no symbol is added to the symbol table.
            if (null == symbol && isValid)
            {
                symbolTable.Add(allocationNumber, string.Empty, allocationNumber);
            }
            // The column is updated whether or not the address is valid, with isValid passed
            // along; false selects the write trigger.
            SetReadWriteTriggerColumn(allocationNumber, isValid, false);
            // The text box keeps the tag name when a symbol matched and shows the address
            // otherwise.
            txtWriteTrigger.Text = symbol == null ? allocationNumber : triggerName;
            // The recipe stores the address even when it failed validation, while the mirror text
            // box below changes only when it passed.
            currentSelectedReceipe.WriteTriggerDevice = allocationNumber;
            if (isValid)
            {
                txtReceipeToPLC.Text = allocationNumber;
            }
            //Read Trigger
            triggerName = HelperFunctions.ProcessTagName(symbolTable, txtReadTrigger.Text);
            symbol = tagManager.GetSymbolTable(symbolTableID).Find(triggerName);
            allocationNumber = symbol == null ? triggerName : GlobalFunctions.ConvertStringIntoAllocationNumberFormat(symbol.GetAllocationNumber());
            isValid = GlobalFunctions.IsValidAllocationNumber(allocationNumber);
            isValid = (isValid ? tagValidator.OperandRangeCheck(allocationNumber,WindLDR.Globals.Enums.EnumDataTypes.NoDataType,1) : isValid);
            isValid = (isValid ? CheckIfValidTagName(allocationNumber, isValid, false) : isValid);
            isValid = (isValid ? GlobalFunctions.IsValidIndirectionAllocationNumber(allocationNumber) == false : isValid);
            if (null == symbol && isValid)
            {
                symbolTable.Add(allocationNumber, string.Empty, allocationNumber);
            }
            SetReadWriteTriggerColumn(allocationNumber, isValid, true);
            txtReadTrigger.Text = symbol == null ? allocationNumber : triggerName;
            currentSelectedReceipe.ReadTriggerDevice = allocationNumber;
            if (isValid)
            {
                txtPLCToReceipe.Text = allocationNumber;
            }
        }
        public void SetFocusToControlOnCompilation()
        {
            // The checks are separate ifs, so each matching prefix is acted on in turn.
            if (controlNamefromInfoWndow.Equals("ReadTrigger"))
            {
                channelSettingGrid.ClearSelectedCells();
                txtReadTrigger.Focus();
            }
            if (controlNamefromInfoWndow.Equals("WriteTrigger"))
            {
                channelSettingGrid.ClearSelectedCells();
                txtWriteTrigger.Focus();
            }
            if (controlNamefromInfoWndow.StartsWith("FileName"))
            {
                base.ActiveControl = settingTabGrid;
                // The first run of digits gives the row index; "FileName3" yields "3", which
                // selects cell 6 of row 3.
                string rowNumber = System.Text.RegularExpressions.Regex.Match(controlNamefromInfoWndow, @"\d+").Value;
                channelSettingGrid.ClearSelectedCells();
                channelSettingGrid.Select(((GridRow)channelSettingGrid.Rows[Convert.ToInt32(rowNumber)]).Cells[6]);
                this.Refresh();
                base.Invalidate();
            }
            if (controlNamefromInfoWndow.StartsWith("TagName"))
            {
                base.ActiveControl = settingTabGrid;
                string rowNumber = System.Text.RegularExpressions.Regex.Match(controlNamefromInfoWndow, @"\d+").Value;
                channelSettingGrid.ClearSelectedCells();
                // Tag name requests select cell 1 of the row instead of cell 6.
                channelSettingGrid.Select(((GridRow)channelSettingGrid.Rows[Convert.ToInt32(rowNumber)]).Cells[1]);
                this.Refresh();
                base.Invalidate();               
            }        
        }
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, and the base class always
            // runs its own cleanup afterward.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
