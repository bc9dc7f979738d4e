using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Twitter account of the SNS account list (written from TwitterAccountIndividualDlgHandler). The account name is shown read-only; the comment can be
    /// edited. The handler reads the comment on OK and closes the dialog.
    /// </summary>
    public class TwitterAccountIndividualDialog : Form
    {
        private IContainer components = null;
        private DevComponents.DotNetBar.LabelX lblAccount;
        public DevComponents.DotNetBar.Controls.TextBoxX txtAccount;
        private DevComponents.DotNetBar.LabelX lblComment;
        public DevComponents.DotNetBar.Controls.TextBoxX txtComment;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public TwitterAccountIndividualDialog()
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
            this.lblAccount = new DevComponents.DotNetBar.LabelX();
            this.txtAccount = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblComment = new DevComponents.DotNetBar.LabelX();
            this.txtComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            //
            // lblAccount
            //
            this.lblAccount.Location = new System.Drawing.Point(12, 14);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(90, 19);
            this.lblAccount.TabIndex = 0;
            this.lblAccount.Tag = "TXT=WNV_TWITTER_ACCOUNT_50";
            this.lblAccount.Text = "Account:";
            //
            // txtAccount
            //
            this.txtAccount.Border.Class = "TextBoxBorder";
            this.txtAccount.Location = new System.Drawing.Point(108, 12);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(250, 21);
            this.txtAccount.TabIndex = 1;
            this.txtAccount.ReadOnly = true;
            //
            // lblComment
            //
            this.lblComment.Location = new System.Drawing.Point(12, 41);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(90, 19);
            this.lblComment.TabIndex = 2;
            this.lblComment.Tag = "TXT=WNV_TWITTER_COMMENT_50";
            this.lblComment.Text = "Comment:";
            //
            // txtComment
            //
            this.txtComment.Border.Class = "TextBoxBorder";
            this.txtComment.Location = new System.Drawing.Point(108, 39);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(250, 21);
            this.txtComment.TabIndex = 3;
            //
            // btnOK
            //
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(192, 74);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(278, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // TwitterAccountIndividualDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 110);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.txtAccount);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TwitterAccountIndividualDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_TWITTER_ACCOUNT_TITLE_50";
            this.ResumeLayout(false);
        }
    }
}
