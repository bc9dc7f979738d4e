using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Find instruction: the instruction (the instruction names, as the instruction picker lists
    /// them) and the tag name to look for, searched through the main controller each time Find Next
    /// is pressed. Checking "Match whole instruction" tells the controller to start its search over.
    /// </summary>
    public class FindInstruction : Form
    {
        /// <summary>
        /// Set when the match check box changes; the main controller clears it when it starts the
        /// search over.
        /// </summary>
        public static bool IsCheckBoxCheckedChanged;

        private readonly ComboBox cmbInstruction = new ComboBox();
        private readonly TextBox txtTagName = new TextBox();
        private readonly CheckBox chkMatchWhole = new CheckBox();
        private readonly Button btnFindNext = new Button();
        private readonly Button btnClose = new Button();
        private readonly Label lblResult = new Label();
        private readonly dialogManager manager;
        private readonly Search parameterSetting;
        private readonly string selectedProgram;

        public FindInstruction(dialogManager manager, Search parameterSetting, string searchInstructionName, string tagName, bool matchWholeInstruction, string selectedProgram)
        {
            this.manager = manager;
            this.parameterSetting = parameterSetting;
            this.selectedProgram = selectedProgram;

            cmbInstruction.SetBounds(10, 10, 280, 21);
            FillInstructionComboBox();
            cmbInstruction.Text = searchInstructionName;
            txtTagName.SetBounds(10, 40, 280, 21);
            txtTagName.Text = tagName;
            chkMatchWhole.Text = "Match whole instruction";
            chkMatchWhole.SetBounds(10, 70, 280, 21);
            chkMatchWhole.Checked = matchWholeInstruction;
            chkMatchWhole.CheckedChanged += (s, e) => IsCheckBoxCheckedChanged = true;
            btnFindNext.Text = "Find Next";
            btnFindNext.SetBounds(300, 9, 80, 25);
            btnFindNext.Click += (s, e) => FindNext();
            btnClose.Text = "Close";
            btnClose.SetBounds(300, 40, 80, 25);
            btnClose.Click += (s, e) => Close();
            lblResult.SetBounds(10, 100, 280, 18);

            Text = "Find Instruction";
            ClientSize = new System.Drawing.Size(390, 125);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnFindNext;
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { cmbInstruction, txtTagName, chkMatchWhole, btnFindNext, btnClose, lblResult });
            FormClosed += (s, e) =>
            {
                if (manager.DelegateCloseSerachInstructionDialog != null)
                    manager.DelegateCloseSerachInstructionDialog(selectedProgram, parameterSetting, cmbInstruction.Text, txtTagName.Text, chkMatchWhole.Checked);
            };
        }

        /// <summary>
        /// Lists the instruction names again (the main controller calls this when the PLC changes);
        /// the text typed stays.
        /// </summary>
        public void FillInstructionComboBox()
        {
            string text = cmbInstruction.Text;
            cmbInstruction.Items.Clear();
            cmbInstruction.Items.AddRange(typeof(CursorTypes).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.IsLiteral && f.FieldType == typeof(int))
                .Select(f => (object)f.Name).ToArray());
            cmbInstruction.Text = text;
        }

        /// <summary>
        /// Looks for the instruction from the one last found on.
        /// </summary>
        public bool FindNext()
        {
            bool found = manager.SendInstructionSearchParameter(selectedProgram, parameterSetting, cmbInstruction.Text, txtTagName.Text, chkMatchWhole.Checked);
            lblResult.Text = found ? string.Empty : "Not found.";
            return found;
        }
    }
}
