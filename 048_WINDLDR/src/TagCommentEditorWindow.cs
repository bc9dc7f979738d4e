namespace WINDLDR
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DialogManager;
    using WindLDR.Globals.Constants;
    using WindLDR.Globals.Functions;
    using WindLDR.TagManager;

    /// <summary>
    /// The tag and comment editor of the main form: pick an operand of the program's tag list and
    /// edit its tag name and comment in place, or type an operand the list lacks: its tag name adds it.
    /// </summary>
    public class TagCommentEditorWindow : UserControl
    {
        private readonly ComboBox operandCombo = new ComboBox();
        private readonly TextBox tagNameText = new TextBox();
        private readonly TextBox commentText = new TextBox();

        private MainForm mainForm;
        private bool showingError;

        public TagCommentEditorWindow()
        {
            operandCombo.DropDownStyle = ComboBoxStyle.DropDown;
            operandCombo.Dock = DockStyle.Left;
            operandCombo.Width = 120;
            tagNameText.Dock = DockStyle.Left;
            tagNameText.Width = 160;
            commentText.Dock = DockStyle.Fill;
            Controls.Add(commentText);
            Controls.Add(tagNameText);
            Controls.Add(operandCombo);

            operandCombo.SelectedIndexChanged += OperandCombo_SelectedIndexChanged;
            operandCombo.TextUpdate += OperandCombo_SelectedIndexChanged;
            operandCombo.DropDown += (sender, e) => RefreshOperandCombo();
            // LostFocus, not Leave: Mono raises no Leave when the focus goes to the ladder page (an MDI child).
            tagNameText.LostFocus += (sender, e) => Store();
            commentText.LostFocus += (sender, e) => Store();
        }

        /// <summary>
        /// Gives the operand picked, or typed and found in the PLC's ranges, the tag name (none: its address) and
        /// comment typed; a tag name another operand holds is refused, as an operand outside the ranges is.
        /// </summary>
        private void Store()
        {
            if (showingError)
            {
                return;
            }
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);
            ISymbol symbol = SelectedSymbol;
            string operand = symbol == null ? operandCombo.Text : symbol.GetAllocationNumber();
            if (operand.Length == 0)
            {
                return;
            }
            if (symbol == null && TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref operand) != 1)
            {
                ShowError(ErrorCodesGeneral.AllocationNumberNotValidForSelectedPLC, operandCombo.Text);
                return;
            }
            string tagName = tagNameText.Text.Length > 0 ? tagNameText.Text : operand;
            ISymbol owner = symbolTable.GetSymbolFromTagName(tagName);
            if (owner != null && owner.GetAllocationNumber() != operand)
            {
                ShowError(ErrorCodesGeneral.DuplicateTagName, tagName);
                tagNameText.Text = symbolTable.GetTagName(operand);
                return;
            }
            symbolTable.ChangeTagNameAndComment(operand, tagName, commentText.Text);
        }

        /// <summary>
        /// Shows the message of a store refused; the box that loses the focus to it (Mono raises its LostFocus) stores
        /// nothing meanwhile.
        /// </summary>
        private void ShowError(int errorCode, string text)
        {
            showingError = true;
            HelperFunctions.ShowError(errorCode, text);
            showingError = false;
        }

        private ISymbol SelectedSymbol
        {
            get { return operandCombo.SelectedItem as SymbolItem == null ? null : ((SymbolItem)operandCombo.SelectedItem).Symbol; }
        }

        internal void Prepare(MainForm mainForm)
        {
            this.mainForm = mainForm;
        }

        /// <summary>Lists the operands of the program's tag list again, keeping the one selected.</summary>
        public void RefreshOperandCombo()
        {
            string selected = operandCombo.Text;
            operandCombo.Items.Clear();
            ISymbolTable symbolTable = mainForm == null || mainForm.TagManager == null ? null : mainForm.TagManager.GetSymbolTable(-1);
            if (symbolTable != null)
            {
                foreach (ISymbol symbol in symbolTable.GetSymbolList().Where(s => GlobalFunctions.IsValidAllocationNumber(s.GetAllocationNumber())).OrderBy(s => s.GetAllocationNumber()))
                {
                    int index = operandCombo.Items.Add(new SymbolItem(symbol));
                    if (symbol.GetAllocationNumber() == selected)
                    {
                        operandCombo.SelectedIndex = index;
                    }
                }
            }
            // None selected (e.g. the list of a project made or opened since): the boxes are emptied, as Windows empties the
            // operand box with the list (Mono keeps its text), so the last project's operand, tag and comment aren't stored here.
            if (operandCombo.SelectedIndex < 0)
            {
                operandCombo.Text = tagNameText.Text = commentText.Text = string.Empty;
            }
        }

        /// <summary>Lists the operands again and selects the one with the allocation number, if the tag list holds it.</summary>
        public void SelectOperand(string allocationNumber)
        {
            RefreshOperandCombo();
            for (int index = 0; index < operandCombo.Items.Count; index++)
            {
                if (operandCombo.Items[index].ToString() == allocationNumber)
                {
                    operandCombo.SelectedIndex = index;
                    break;
                }
            }
        }

        /// <summary>Shows the tag name and comment of the operand picked, or of the one typed that the tag list holds.</summary>
        private void OperandCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ISymbol symbol = SelectedSymbol ?? mainForm.TagManager.GetSymbolTable(-1).GetSymbolFromAllocationNumber(GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operandCombo.Text));
            tagNameText.Text = symbol == null ? string.Empty : symbol.GetTagName();
            commentText.Text = symbol == null ? string.Empty : symbol.GetComment();
        }

        private class SymbolItem
        {
            public SymbolItem(ISymbol symbol)
            {
                Symbol = symbol;
            }

            public ISymbol Symbol { get; private set; }

            public override string ToString()
            {
                return Symbol.GetAllocationNumber();
            }
        }
    }
}
