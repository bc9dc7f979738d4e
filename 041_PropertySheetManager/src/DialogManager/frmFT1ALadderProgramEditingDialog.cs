using System.Windows.Forms;

namespace DialogManager
{
    /// <summary>
    /// Whether the ladder program may be edited on an FT1A controller's LCD: one check box, read
    /// back through LcdLadderSettings when the dialog closes with OK.
    /// </summary>
    public class frmFT1ALadderProgramEditingDialog : Form
    {
        private readonly CheckBox chkLadderEditing = new CheckBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public frmFT1ALadderProgramEditingDialog(bool ladderProgramEditingEnabled)
        {
            chkLadderEditing.Text = "Enable ladder program editing on the LCD";
            chkLadderEditing.Checked = ladderProgramEditingEnabled;
            chkLadderEditing.SetBounds(10, 10, 300, 25);
            btnOK.Text = "OK";
            btnOK.SetBounds(140, 45, 80, 25);
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(230, 45, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = "Ladder Program Editing";
            ClientSize = new System.Drawing.Size(320, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { chkLadderEditing, btnOK, btnCancel });
        }

        /// <summary>
        /// Whether ladder program editing on the LCD is enabled.
        /// </summary>
        public bool LcdLadderSettings
        {
            get { return chkLadderEditing.Checked; }
        }
    }
}
