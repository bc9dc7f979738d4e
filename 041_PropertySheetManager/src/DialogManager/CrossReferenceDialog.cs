using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Cross reference: every place of the program that uses the operand (all operands when none
    /// is given), from the program's own cross reference. A double click selects the instruction
    /// in the editor.
    /// </summary>
    public class CrossReferenceDialog : Form
    {
        private readonly ListView lstReferences = new ListView();
        private readonly dialogManager manager;

        public CrossReferenceDialog(dialogManager manager, IProgram program, ISymbolTable symbolTable, string operand)
        {
            this.manager = manager;
            lstReferences.View = View.Details;
            lstReferences.FullRowSelect = true;
            lstReferences.MultiSelect = false;
            lstReferences.Dock = DockStyle.Fill;
            lstReferences.Columns.Add("Operand", 90);
            lstReferences.Columns.Add("Tag Name", 120);
            lstReferences.Columns.Add("Program", 110);
            lstReferences.Columns.Add("Rung", 50);
            lstReferences.Columns.Add("Location", 80);
            lstReferences.Columns.Add("Instruction", 90);
            lstReferences.DoubleClick += (s, e) => SelectInstruction();

            Text = "Cross Reference";
            ClientSize = new System.Drawing.Size(560, 300);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(lstReferences);
            FormClosed += (s, e) => IsClosed = true;

            ShowReferences(program, symbolTable, operand);
        }

        /// <summary>
        /// Set when the dialog is closed, so the main form does not use it again.
        /// </summary>
        public bool IsClosed { get; set; }

        /// <summary>
        /// Lists the places of the program that use the operand.
        /// </summary>
        public void ShowReferences(IProgram program, ISymbolTable symbolTable, string operand)
        {
            lstReferences.Items.Clear();
            if (program == null)
                return;
            WindLDR.DataClasses.Online.CrossReference crossReference = new WindLDR.DataClasses.Online.CrossReference();
            crossReference.ProcessSymbol(program, symbolTable);
            foreach (ICrossReferenceData data in crossReference.GetCrossReferenceData)
            {
                if (!string.IsNullOrEmpty(operand) && data.Symbol != operand && data.TagName != operand)
                    continue;
                ListViewItem item = new ListViewItem(new string[] { data.Symbol, data.TagName, data.ProgramName, data.RungIndex.ToString(), data.Location, data.SymbolName });
                item.Tag = data;
                lstReferences.Items.Add(item);
            }
        }

        private void SelectInstruction()
        {
            if (lstReferences.SelectedItems.Count == 0 || manager.DelSelectCoil == null)
                return;
            ICrossReferenceData data = (ICrossReferenceData)lstReferences.SelectedItems[0].Tag;
            manager.DelSelectCoil(data.ProgramID, data.RungIndex, data.Point);
        }
    }
}
