/*
 * Lays out a form with a user-name drop-down, a password box, and OK and Cancel buttons. Callers
 * read cmbUserName and txtPassword through public fields. CancelButton maps Escape to btnCancel.
 * btnOK sets no DialogResult in this class.
 */
namespace WindOINV3.DialogManager
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class EnterPasswordDialogForUploadProject : Form
    {
        private IContainer components = null;
        public ButtonX btnCancel;
        public ButtonX btnOK;
        /// <summary>
        /// DropDownList lets the user pick only listed items, so no name can be chosen until the
        /// caller fills the list.
        /// </summary>
        public ComboBoxEx cmbUserName;
        public TextBoxX txtPassword;
        private LabelX lblPassword;
        private LabelX lblUserNameForEntry;
        private LabelX lblEntryAdminPsw;

        public EnterPasswordDialogForUploadProject()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new ButtonX();
            this.btnOK = new ButtonX();
            this.cmbUserName = new ComboBoxEx();
            this.txtPassword = new TextBoxX();
            this.lblPassword = new LabelX();
            this.lblUserNameForEntry = new LabelX();
            this.lblEntryAdminPsw = new LabelX();
            this.SuspendLayout();
            // btnCancel
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new Point(0x17b, 0x5c);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 0x18);
            this.btnCancel.TabIndex = 0x13;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // btnOK
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new Point(0x125, 0x5c);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 0x18);
            this.btnOK.TabIndex = 0x12;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // cmbUserName
            this.cmbUserName.DisplayMember = "Text";
            this.cmbUserName.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbUserName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUserName.FormattingEnabled = true;
            this.cmbUserName.ItemHeight = 15;
            this.cmbUserName.Location = new Point(0x7b, 0x26);
            this.cmbUserName.Name = "cmbUserName";
            this.cmbUserName.Size = new Size(180, 0x15);
            this.cmbUserName.TabIndex = 0x11;
            // txtPassword
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Border.CornerType = eCornerType.Square;
            this.txtPassword.CharacterCasing = CharacterCasing.Normal;
            this.txtPassword.ImeMode = ImeMode.Disable;
            this.txtPassword.Location = new Point(0x7b, 0x41);
            this.txtPassword.MaxLength = 15;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(180, 20);
            this.txtPassword.TabIndex = 0x10;
            this.txtPassword.UseSystemPasswordChar = true;
            // lblPassword
            this.lblPassword.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblPassword.Location = new Point(9, 0x41);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(0x60, 0x15);
            this.lblPassword.TabIndex = 15;
            this.lblPassword.Tag = "TXT=WNV_PASSWORD_50";
            this.lblPassword.Text = "&Password:";
            // lblUserNameForEntry
            this.lblUserNameForEntry.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblUserNameForEntry.Location = new Point(9, 0x26);
            this.lblUserNameForEntry.Name = "lblUserNameForEntry";
            this.lblUserNameForEntry.Size = new Size(0x60, 0x15);
            this.lblUserNameForEntry.TabIndex = 14;
            this.lblUserNameForEntry.Tag = "TXT=WNV_USER_NAME_FOR_ENERY_50";
            this.lblUserNameForEntry.Text = "&User Name:";
            // lblEntryAdminPsw
            this.lblEntryAdminPsw.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblEntryAdminPsw.Location = new Point(9, 13);
            this.lblEntryAdminPsw.Name = "lblEntryAdminPsw";
            this.lblEntryAdminPsw.Size = new Size(0x1c2, 0x15);
            this.lblEntryAdminPsw.TabIndex = 13;
            this.lblEntryAdminPsw.Tag = "TXT=WNV_ENTER_PASSWORD_OF_ADMIN_50";
            this.lblEntryAdminPsw.Text = "Enter password or password which is set to Administrator.";
            // EnterPasswordDialogForUploadProject
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(0x1d4, 0x80);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbUserName);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblUserNameForEntry);
            this.Controls.Add(this.lblEntryAdminPsw);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnterPasswordDialogForUploadProject";
            this.ShowIcon = false;
            this.Tag = "TXT=WNV_ENTER_PASSWORD_TITLE_50";
            this.Text = "Enter Password";
            this.ResumeLayout(false);
        }
    }
}
