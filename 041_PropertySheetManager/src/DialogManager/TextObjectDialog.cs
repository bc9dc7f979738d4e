using System.Windows.Forms;

namespace DialogManager
{
    /// <summary>
    /// The text of a text object placed on a ladder or FBD page: typed in and read back through
    /// Text when the dialog closes with OK.
    /// </summary>
    public class TextObjectDialog : Form
    {
        private readonly TextBox txtText = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public TextObjectDialog(string text)
        {
            txtText.Multiline = true;
            txtText.AcceptsReturn = true;
            txtText.SetBounds(10, 10, 300, 100);
            txtText.Text = text ?? string.Empty;
            btnOK.Text = "OK";
            btnOK.SetBounds(140, 120, 80, 25);
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(230, 120, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            base.Text = "Text Object";
            ClientSize = new System.Drawing.Size(320, 155);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.Manual;
            MaximizeBox = false;
            MinimizeBox = false;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { txtText, btnOK, btnCancel });
        }

        /// <summary>
        /// The text typed (the window's caption stays "Text Object").
        /// </summary>
        public override string Text
        {
            get { return txtText == null ? base.Text : txtText.Text; }
            set { if (txtText == null) base.Text = value; else txtText.Text = value; }
        }
    }
}
