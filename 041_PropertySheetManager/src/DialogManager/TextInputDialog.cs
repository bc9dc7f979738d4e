using System.Windows.Forms;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// One line of text (a comment, a name, a number) typed in and given back on OK: the plainest
    /// form of the text, name and number inputs dialogManager opens.
    /// </summary>
    public class TextInputDialog : Form
    {
        private readonly Label lblPrompt = new Label();
        private readonly TextBox txtValue = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public TextInputDialog(string title, string prompt, string value, bool multiline)
        {
            lblPrompt.Text = prompt;
            lblPrompt.SetBounds(10, 10, 380, 18);
            txtValue.Multiline = multiline;
            txtValue.AcceptsReturn = multiline;
            txtValue.SetBounds(10, 32, 380, multiline ? 100 : 20);
            txtValue.Text = value ?? string.Empty;
            int top = multiline ? 142 : 62;
            btnOK.Text = "OK";
            btnOK.SetBounds(220, top, 80, 25);
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(310, top, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = title;
            ClientSize = new System.Drawing.Size(400, top + 35);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = multiline ? null : btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblPrompt, txtValue, btnOK, btnCancel });
        }

        /// <summary>
        /// The text as typed.
        /// </summary>
        public string Value
        {
            get { return txtValue.Text; }
        }
    }
}
