using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Find instruction: the instruction (the instruction names, as the instruction picker lists
    /// them) and the tag name to look for, searched through the main controller each time Find Next
    /// is pressed, up or down, in the current program or all programs (the search flags and program
    /// name the controller compares). Checking "Match whole instruction" tells the controller to
    /// start its search over.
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
        private readonly RadioButton rdoUp = new RadioButton();
        private readonly RadioButton rdoDown = new RadioButton();
        private readonly RadioButton rdoCurrentProgram = new RadioButton();
        private readonly RadioButton rdoAllPrograms = new RadioButton();
        private readonly dialogManager manager;

        public FindInstruction(dialogManager manager, Search parameterSetting, string searchInstructionName, string tagName, bool matchWholeInstruction, string selectedProgram)
        {
            this.manager = manager;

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
            GroupBox grpDirection = FindString.NewGroup("Direction", 125, rdoUp, "Up", rdoDown, "Down");
            GroupBox grpProgram = FindString.NewGroup("Look in", 175, rdoCurrentProgram, "Current program", rdoAllPrograms, "All programs");
            rdoUp.Checked = (parameterSetting & Search.Up) == Search.Up;
            rdoDown.Checked = !rdoUp.Checked;
            rdoAllPrograms.Checked = selectedProgram == XMLResourceManager.Default.GetMLString("ALL_PROGRAMS_0");
            rdoCurrentProgram.Checked = !rdoAllPrograms.Checked;

            Text = "Find Instruction";
            ClientSize = new System.Drawing.Size(390, 230);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnFindNext;
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { cmbInstruction, txtTagName, chkMatchWhole, btnFindNext, btnClose, lblResult, grpDirection, grpProgram });
            FormClosed += (s, e) =>
            {
                if (manager.DelegateCloseSerachInstructionDialog != null)
                    manager.DelegateCloseSerachInstructionDialog(SelectedProgram(), SearchSetting(), cmbInstruction.Text, txtTagName.Text, chkMatchWhole.Checked);
            };
        }

        private Search SearchSetting()
        {
            return rdoUp.Checked ? Search.Up : Search.Down;
        }

        private string SelectedProgram()
        {
            return XMLResourceManager.Default.GetMLString(rdoAllPrograms.Checked ? "ALL_PROGRAMS_0" : "CURRENT_PROGRAM_0");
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
            bool found = manager.SendInstructionSearchParameter(SelectedProgram(), SearchSetting(), cmbInstruction.Text, HelperFunctions.ProcessTagName(null, txtTagName.Text), chkMatchWhole.Checked);
            lblResult.Text = found ? string.Empty : "Not found.";
            return found;
        }
    }
}
