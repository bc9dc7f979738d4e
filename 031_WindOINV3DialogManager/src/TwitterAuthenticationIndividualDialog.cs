using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Twitter sign-in of the SNS account list (written from TwitterAuthenticationIndividualDlgHandler). Login opens the authorization page; the user types
    /// the PIN shown there, and OK (enabled once a PIN is typed) makes the handler ask for the tokens.
    /// </summary>
    public class TwitterAuthenticationIndividualDialog : Form
    {
        private IContainer components = null;
        public DevComponents.DotNetBar.ButtonX btnLogin;
        private DevComponents.DotNetBar.LabelX lblPINCode;
        public DevComponents.DotNetBar.Controls.TextBoxX txtPINCode;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public TwitterAuthenticationIndividualDialog()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnLogin = new DevComponents.DotNetBar.ButtonX();
            this.lblPINCode = new DevComponents.DotNetBar.LabelX();
            this.txtPINCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            //
            // btnLogin
            //
            this.btnLogin.AccessibleRole = AccessibleRole.PushButton;
            this.btnLogin.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnLogin.Location = new System.Drawing.Point(12, 12);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(120, 24);
            this.btnLogin.TabIndex = 0;
            this.btnLogin.Tag = "TXT=WNV_TWITTER_LOGIN_50";
            this.btnLogin.Text = "Login";
            //
            // lblPINCode
            //
            this.lblPINCode.Location = new System.Drawing.Point(12, 48);
            this.lblPINCode.Name = "lblPINCode";
            this.lblPINCode.Size = new System.Drawing.Size(90, 19);
            this.lblPINCode.TabIndex = 1;
            this.lblPINCode.Tag = "TXT=WNV_TWITTER_PINCODE_50";
            this.lblPINCode.Text = "PIN code:";
            //
            // txtPINCode
            //
            this.txtPINCode.Border.Class = "TextBoxBorder";
            this.txtPINCode.Location = new System.Drawing.Point(108, 46);
            this.txtPINCode.Name = "txtPINCode";
            this.txtPINCode.Size = new System.Drawing.Size(250, 21);
            this.txtPINCode.TabIndex = 2;
            //
            // btnOK
            //
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(192, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.Enabled = false;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(278, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // TwitterAuthenticationIndividualDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 116);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.lblPINCode);
            this.Controls.Add(this.txtPINCode);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TwitterAuthenticationIndividualDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_TWITTER_AUTHENTICATION_TITLE_50";
            this.ResumeLayout(false);
        }
    }
}
