/*
 * Collects a user name and password and, when OK is pressed, awaits DelegateConfirmationFunction
 * with them; only a true result closes the dialog with OK. The check runs asynchronously, so the
 * form stays responsive while it runs, and OK is disabled until it ends.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Asks for a user name and password and hands them to DelegateConfirmationFunction. The
    /// dialog closes with OK only when that check confirms them; a refused pair leaves it open for
    /// another try, and Cancel closes it.
    /// </summary>
    public class CheckUserNameAndPasswordDialogBox : Form
    {
        private readonly Label lblUserName = new Label();
        private readonly TextBox txtUserName = new TextBox();
        private readonly Label lblPassword = new Label();
        private readonly TextBox txtPassword = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        /// <summary>
        /// Checks a user name and password; true confirms them.
        /// </summary>
        public Func<string, string, Task<bool>> DelegateConfirmationFunction { get; set; }

        public CheckUserNameAndPasswordDialogBox()
        {
            lblUserName.Text = "User name:";
            lblUserName.SetBounds(10, 10, 300, 18);
            txtUserName.SetBounds(10, 30, 300, 20);
            lblPassword.Text = "Password:";
            lblPassword.SetBounds(10, 58, 300, 18);
            txtPassword.UseSystemPasswordChar = true;
            txtPassword.SetBounds(10, 78, 300, 20);
            btnOK.Text = "OK";
            btnOK.SetBounds(140, 110, 80, 25);
            // btnOK has no DialogResult, so pressing it never closes the dialog by itself; only
            // btnOK_Click decides.
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(230, 110, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = "Password";
            ClientSize = new System.Drawing.Size(320, 145);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblUserName, txtUserName, lblPassword, txtPassword, btnOK, btnCancel });
        }

        private async void btnOK_Click(object sender, EventArgs e)
        {
            // Without a delegate, OK does nothing and only Cancel closes the dialog.
            if (DelegateConfirmationFunction == null)
            {
                return;
            }
            // OK is disabled for the duration of the await so that a second click cannot start
            // another check. The finally block re-enables it whether the check confirms, refuses
            // or throws.
            btnOK.Enabled = false;
            try
            {
                if (await DelegateConfirmationFunction(txtUserName.Text, txtPassword.Text))
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // On refusal the user name is kept, and only the password is cleared and
                    // focused for the next try.
                    txtPassword.Clear();
                    txtPassword.Focus();
                }
            }
            finally
            {
                btnOK.Enabled = true;
            }
        }
    }
}
