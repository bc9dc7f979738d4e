namespace WINDLDR
{
    using System;
    using System.Windows.Forms;

    using WindLDR.CommonInterfaces.TagManager;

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
            tagNameText.Leave += (sender, e) => { ISymbol symbol = SelectedSymbol; if (symbol != null) symbol.SetTagName(tagNameText.Text); else if (operandCombo.Text.Length > 0) mainForm.TagManager.GetSymbolTable(-1).ChangeTagName(tagNameText.Text, operandCombo.Text); };
            commentText.Leave += (sender, e) => { ISymbol symbol = SelectedSymbol; if (symbol != null) symbol.SetComment(commentText.Text); };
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
                foreach (ISymbol symbol in symbolTable.GetSortedSymbolsOnAllocationNo())
                {
                    int index = operandCombo.Items.Add(new SymbolItem(symbol));
                    if (symbol.GetAllocationNumber() == selected)
                    {
                        operandCombo.SelectedIndex = index;
                    }
                }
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

        private void OperandCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ISymbol symbol = SelectedSymbol;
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
