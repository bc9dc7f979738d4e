/*
 * Shows the long user name warning with an OK button and a "do not show again" box. The box is
 * read once, when the form closes.
 */
namespace WindOINV3.DialogManager.UserAccount
{
    /// <summary>
    /// Warns that a user name is longer than 9 characters. Checking the box stores
    /// UserLengthWarning = 1 in the SECURITY section of NV4PREFERENCES.INI, which the user accounts
    /// handler reads so the warning is not shown again.
    /// </summary>
    public class UserLengthWarningMessage : System.Windows.Forms.Form
    {
        public DevComponents.DotNetBar.LabelX lblMessage;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDoNotShowAgain;
        public DevComponents.DotNetBar.ButtonX btnOK;

        public UserLengthWarningMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This runs on every close, including the title bar's close button. An unchecked box
        /// writes nothing, so an earlier stored 1 is never cleared here.
        /// </summary>
        protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
        {
            if (this.chkDoNotShowAgain.Checked)
            {
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "SECURITY", "UserLengthWarning", 1);
            }
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this.lblMessage = new DevComponents.DotNetBar.LabelX();
            this.chkDoNotShowAgain = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(370, 40);
            this.lblMessage.Text = "A user name is longer than 9 characters.";
            this.Controls.Add(this.lblMessage);
            this.chkDoNotShowAgain.Location = new System.Drawing.Point(12, 58);
            this.chkDoNotShowAgain.Name = "chkDoNotShowAgain";
            this.chkDoNotShowAgain.Size = new System.Drawing.Size(300, 23);
            this.chkDoNotShowAgain.Text = "Do not show this message again";
            this.Controls.Add(this.chkDoNotShowAgain);
            this.btnOK.Location = new System.Drawing.Point(12, 87);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Controls.Add(this.btnOK);
            this.ClientSize = new System.Drawing.Size(400, 128);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Accounts";
            this.Name = "UserLengthWarningMessage";
            this.ResumeLayout(false);
        }
    }
}
