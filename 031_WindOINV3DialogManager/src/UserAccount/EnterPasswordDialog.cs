/*
 * Shows a modal password prompt that works in one of two modes. In the first mode it checks a
 * typed password against either a stored project password or the password of a user chosen from a
 * list. In the second mode it checks a typed user name and password against a group authority bit,
 * or hands them to a caller-supplied CommandAO delegate. btnOK_Click picks a validator from
 * isExecuteAOCmd and workItem and stores the result in canClose. EnterPasswordDialog_FormClosing
 * then reads canClose to cancel the close started by the OK button's DialogResult, so a failed
 * check keeps the dialog open. Exceptions during validation are logged and also keep it open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.DialogManager.UserAccount
{
    public class EnterPasswordDialog : Form
    {
        #region Controls
        private LabelX lblEntryPswToOpenProject;
        private LabelX lblEntryAdminPsw;
        private LabelX lblUserNameForEntry;
        private LabelX lblPassword;
        private TextBoxX txtPassword;
        private ComboBoxEx cmbUserName;
        private ButtonX btnOK;
        private ButtonX btnCancel;
        #endregion Controls

        #region Private Field

        /// <summary>
        /// Decides which group users, besides the administrator, LoadDefaultUserData offers in the
        /// combo box.
        /// </summary>
        PrivilegedSecurityGroup PrivilegedSecurityGroup;
        /// <summary>
        /// Represents if the project is password protected then return true, otherwise return false.
        /// </summary>
        bool IsProjectPasswordProtected;
        /// <summary>
        /// Selects the validator in btnOK_Click: values 1 and 4 check authority bits 0 and 2, and
        /// any other value in the first mode goes to ValidateData. In the AO mode it is also copied
        /// into the UserPasswordCDC sent to CMD_AO.
        /// </summary>
        int workItem;
        /// <summary>
        /// cancel close the form or not.
        /// </summary>
        bool canClose = true;
        /// <summary>
        /// Holds the result of the previous OK attempt and starts as true. ValidateDataByAOCommand
        /// passes this older value to CMD_AO before btnOK_Click overwrites it with the new result.
        /// </summary>
        bool isAuthority = true;
        /// <summary>
        /// The delegate that decides the AO-mode check; only the second constructor sets it.
        /// </summary>
        CommandAO CMD_AO;
        /// <summary>
        /// Error message displayed when the password is incorrect.
        /// </summary>
        string errPassword = XMLResourceManager.Default.GetMLString("WNV_ERROR_INCORRECT_USER_NAME_OR_PASSWORD_50");
        /// <summary>
        /// The second constructor can replace this with null, which is its parameter default.
        /// </summary>
        List<UserPasswordCDC> userPasswordCDCList = new List<UserPasswordCDC>();
        /// <summary>
        /// Determines whether the current interface is "open the project" or "change user authority interface".
        /// </summary>
        bool isOpenProject;
        /// <summary>
        /// Used to determine whether the interface is project interface or AO command interface
        /// </summary>
        bool isExecuteAOCmd;
        /// <summary>
        /// Sits at the same location as cmbUserName; each constructor leaves only one of the two
        /// visible.
        /// </summary>
        private TextBoxX txtUserName;

        /// <summary>
        /// Gets or sets a value indicating whether the current project is opened.
        /// </summary>
        public bool IsOpenProject
        {
            get
            {
                return this.isOpenProject;
            }
            set
            {
                this.isOpenProject = value;
            }
        }

        public int CurrentWorkItem
        {
            get { return this.workItem; }
            set { this.workItem = value; }
        }
        #endregion Private Field
        /// <summary>
        /// Project password protected or not 
        /// </summary>
        /// <param name="privilegedSecurityGroup"></param>
        /// <param name="isProjectPasswordProtected"></param>
        /// <param name="userPasswordList"></param>
        public EnterPasswordDialog(PrivilegedSecurityGroup privilegedSecurityGroup, bool isProjectPasswordProtected, List<UserPasswordCDC> userPasswordList)
        {
            PrivilegedSecurityGroup = privilegedSecurityGroup;
            IsProjectPasswordProtected = isProjectPasswordProtected;
            userPasswordCDCList = userPasswordList;
            InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);
            // Project-password mode shows only the password prompt; otherwise the user combo box
            // stays visible so a user can be picked.
            if (isProjectPasswordProtected)
            {
                this.lblEntryPswToOpenProject.Visible = true;
                this.lblEntryAdminPsw.Visible = false;
                this.lblUserNameForEntry.Visible = false;
                this.cmbUserName.Visible = false;

            }
            else
            {
                this.lblEntryPswToOpenProject.Visible = false;
                this.lblEntryAdminPsw.Visible = true;
            }
            // The typed user name box belongs to the AO mode only, so it is hidden here.
            this.txtUserName.Visible = false;
            // Must run after InitializeComponent, because it binds cmbUserName.
            LoadDefaultUserData();

            HelpButtonClicked += Helper.HelpBtnClicked.Invoke;
            // The password handler is attached here, while txtUserName's handler is attached in
            // InitializeComponent.
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
        }

        /// <summary>
        /// handle the command according to work item parameter.
        /// </summary>
        /// <param name="isExecuteAOCmd"></param>
        /// <param name="workItem"></param>
        /// <param name="commandAO"></param>
        /// <param name="userPasswordList"></param>
        public EnterPasswordDialog(bool isExecuteAOCmd, int workItem, CommandAO commandAO, List<UserPasswordCDC> userPasswordList = null)
        {
            // Leaves IsProjectPasswordProtected false and never fills the combo box, so this mode
            // relies on the typed name in txtUserName.
            InitializeComponent();
            this.CMD_AO = commandAO;
            this.workItem = workItem;
            this.isExecuteAOCmd = isExecuteAOCmd;
            this.userPasswordCDCList = userPasswordList;
            MultiLanguage.Default.UpdateStrings(this);
            this.cmbUserName.Visible = false;
            this.Text = XMLResourceManager.Default.GetMLString("WNV_CHECK_USER_NAME_AND_PASSWORD_50");
            HelpButtonClicked += Helper.HelpBtnClicked.Invoke;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
        }

        /// <summary>
        /// Validate password text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPassword_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Failures in the text filter are logged and swallowed, so typing never throws out
                // of the event.
                Helper.UserNameOrPasswordTextValidate(sender as TextBoxX, WNVHelperFunction.RegulateTextForPassword);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Validate username text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtUserName_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                Helper.UserNameOrPasswordTextValidate(sender as TextBoxX, WNVHelperFunction.RegulateTextForUserName);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// F1 opens help and reports the key as handled; every other key goes through normal form
        /// processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var callResult = true;
            if (keyData == (Keys.F1))
            {
                Helper.HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                callResult = base.ProcessCmdKey(ref msg, keyData);
            }
            return callResult;
        }

        /// <summary>
        /// when click the button invoke the btnOK_Click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // In the first mode, workItem 1 checks bit 0, workItem 4 checks bit 2, and any
                // other value, including the default 0, checks the project or selected-user
                // password.
                if (!isExecuteAOCmd)
                {
                    if (workItem == 1)
                    {
                        canClose = ValidateUserInfo(0);
                    }
                    else if (workItem == 4)
                    {
                        canClose = ValidateUserInfo(2);
                    }
                    else
                    {
                        canClose = ValidateData();
                    }
                }
                else
                {
                    canClose = ValidateDataByAOCommand();
                }
                // Kept for the next AO-mode attempt; see isAuthority.
                isAuthority = canClose;
            }

            catch (Exception ex)
            {
                // An exception, for example from an empty or null user list, leaves the dialog
                // open, and no error message is shown on this path.
                canClose = false;
                isAuthority = canClose;
                ErrorLogHandler.Instance.AddErrorLog(
                    new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private bool ValidateUserInfo(int currentWorkItem)
        {
            var callResult = true;
            // With security functions on, name and password must both match one entry exactly, and
            // that user needs at least one group whose GroupAuthority bit at currentWorkItem is
            // set. For example, workItem 4 tests bit 2.
            if (UserManagerCDC.Instance.UseSecurityFunctions)
            {
                UserPasswordCDC groupAuthority = userPasswordCDCList.Find(user => user.UserName == this.txtUserName.Text
                && user.UserPassword == this.txtPassword.Text);
                if (groupAuthority != null)
                {
                    GroupPasswordCDC authorityInfo = groupAuthority.GroupPassword.Find(group => BitOperations.GetBitAtPosition(group.GroupAuthority, currentWorkItem) == true);
                    if (authorityInfo == null)
                    {
                        callResult = false;
                    }
                }
                else
                {
                    callResult = false;
                }
            }
            else
            {
                // Without security functions only the first list entry is checked, using the same
                // name, password and bit rule. An empty list makes the index throw, which
                // btnOK_Click catches.
                if (userPasswordCDCList[0] == null || userPasswordCDCList[0].UserName != this.txtUserName.Text
                     || userPasswordCDCList[0].UserPassword != this.txtPassword.Text
                    || userPasswordCDCList[0].GroupPassword.Find(group => BitOperations.GetBitAtPosition(group.GroupAuthority, currentWorkItem) == true) == null)
                {
                    callResult = false;
                }
            }
            if (!callResult)
            {
                ShowErrorPasswordMessage();
            }
            return callResult;
        }

        private void EnterPasswordDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels the close when the last validation failed, then resets the flag so that
            // Cancel or the title-bar close still works afterwards.
            e.Cancel = !canClose;
            canClose = true;
        }

        private bool ValidateDataByAOCommand()
        {
            var callResult = true;
            UserPasswordCDC userInfo = new UserPasswordCDC();
            userInfo.UserName = this.txtUserName.Text;
            userInfo.UserPassword = this.txtPassword.Text;
            userInfo.WorkItem = workItem;
            // CMD_AO alone decides acceptance; the dialog compares nothing itself in this mode.
            if (!CMD_AO.Invoke(isAuthority, userInfo))
            {
                callResult = false;
                ShowErrorPasswordMessage();
            }
            return callResult;
        }
        private void ShowErrorPasswordMessage()
        {
            // Reloads the same resource string the field initializer used, but only when the
            // user-name box is shown.
            if (this.txtUserName.Visible)
            {
                errPassword = XMLResourceManager.Default.GetMLString("WNV_ERROR_INCORRECT_USER_NAME_OR_PASSWORD_50");
            }
            MessageBox.Show(errPassword, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Moves focus to the user name with its text selected, so the whole entry can be
            // retyped.
            this.txtUserName.Focus();
            this.txtUserName.SelectAll();
        }
        private bool ValidateData()
        {
            var callResult = true;
            //Project password protected
            if (IsProjectPasswordProtected)
            {
                // The stored project password is compared with trailing NUL characters removed, so
                // a stored "abc\0\0" matches a typed "abc".
                string registeredPassword = UserManagerCDC.Instance.ProjectOpenUserPassword.TrimEnd('\0');
                if (this.txtPassword.Text != registeredPassword)
                {
                    MessageBox.Show(errPassword, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtPassword.Focus();
                    callResult = false;
                }
            }
            else
            {
                // Looks the user up by the combo box selection. With an empty combo SelectedItem
                // is null and ToString throws, which btnOK_Click catches.
                var registeredUser = userPasswordCDCList.Find(e => e.UserName == cmbUserName.SelectedItem.ToString());
                if (registeredUser == null ||
                    this.txtPassword.Text != registeredUser.UserPassword)
                {
                    MessageBox.Show(errPassword, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtPassword.Focus();
                    this.txtPassword.SelectAll();
                    callResult = false;
                }
            }
            return callResult;
        }



        /// <summary>
        /// Load the default user info
        /// </summary>
        private void LoadDefaultUserData()
        {
            // Find returns only the first user in each group, so the combo box holds at most three
            // names.
            var administratorInfo = userPasswordCDCList.Find(e => e.GroupPassword.Any(group => String.Equals(group.GroupName, "Administrator")));
            var operatorInfo = userPasswordCDCList.Find(e => e.GroupPassword.Any(group => String.Equals(group.GroupName, "Operator")));
            var readerInfo = userPasswordCDCList.Find(e => e.GroupPassword.Any(group => String.Equals(group.GroupName, "Reader")));
            List<string> userCBO = new List<string>();
            if (administratorInfo != null)
            {
                userCBO.Add(administratorInfo.UserName);
            }
            // A user already added, for instance one who is in both the Administrator and Operator
            // groups, is listed only once.
            if (operatorInfo != null && !userCBO.Contains(operatorInfo.UserName))
            {
                // Operators are offered only when the privileged set includes them, and readers
                // only for ADMIN_OPERATOR_READER.
                if (PrivilegedSecurityGroup == PrivilegedSecurityGroup.ADMIN_OPERATOR || PrivilegedSecurityGroup == PrivilegedSecurityGroup.ADMIN_OPERATOR_READER)
                {
                    userCBO.Add(operatorInfo.UserName);
                }
            }
            if (readerInfo != null && !userCBO.Contains(readerInfo.UserName)
                && PrivilegedSecurityGroup == PrivilegedSecurityGroup.ADMIN_OPERATOR_READER)
            {
                userCBO.Add(readerInfo.UserName);
            }
            // Binding a new list replaces any earlier items; the administrator's name comes first
            // when present.
            this.cmbUserName.DataSource = userCBO;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer-created components are disposed here; the child controls are released
            // by base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblEntryPswToOpenProject = new DevComponents.DotNetBar.LabelX();
            this.lblEntryAdminPsw = new DevComponents.DotNetBar.LabelX();
            this.lblUserNameForEntry = new DevComponents.DotNetBar.LabelX();
            this.lblPassword = new DevComponents.DotNetBar.LabelX();
            this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbUserName = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.txtUserName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // lblEntryPswToOpenProject
            // 
            // 
            // 
            // 
            this.lblEntryPswToOpenProject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEntryPswToOpenProject.Location = new System.Drawing.Point(8, 12);
            this.lblEntryPswToOpenProject.Name = "lblEntryPswToOpenProject";
            this.lblEntryPswToOpenProject.Size = new System.Drawing.Size(350, 21);
            this.lblEntryPswToOpenProject.TabIndex = 5;
            this.lblEntryPswToOpenProject.Tag = "TXT=WNV_ENTER_PASSWORD_TO_PROJECT_50";
            this.lblEntryPswToOpenProject.Text = "Enter password to open project.";
            // 
            // lblEntryAdminPsw
            // 
            // 
            // 
            // 
            this.lblEntryAdminPsw.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEntryAdminPsw.Location = new System.Drawing.Point(8, 12);
            this.lblEntryAdminPsw.Name = "lblEntryAdminPsw";
            this.lblEntryAdminPsw.Size = new System.Drawing.Size(450, 33);
            this.lblEntryAdminPsw.TabIndex = 0;
            this.lblEntryAdminPsw.Tag = "TXT=WNV_ENTER_PASSWORD_OF_ADMIN_50";
            this.lblEntryAdminPsw.Text = "Enter password or password which is set to Administrator.";
            // 
            // lblUserNameForEntry
            // 
            // 
            // 
            // 
            this.lblUserNameForEntry.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserNameForEntry.Location = new System.Drawing.Point(8, 51);
            this.lblUserNameForEntry.Name = "lblUserNameForEntry";
            this.lblUserNameForEntry.Size = new System.Drawing.Size(96, 21);
            this.lblUserNameForEntry.TabIndex = 1;
            this.lblUserNameForEntry.Tag = "TXT=WNV_USER_NAME_FOR_ENERY_50";
            this.lblUserNameForEntry.Text = "&User Name:";
            // 
            // lblPassword
            // 
            // 
            // 
            // 
            this.lblPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPassword.Location = new System.Drawing.Point(8, 78);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(96, 21);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Tag = "TXT=WNV_PASSWORD_50";
            this.lblPassword.Text = "&Password:";
            // 
            // txtPassword
            // 
            // 
            // 
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassword.Location = new System.Drawing.Point(122, 78);
            this.txtPassword.MaxLength = 15;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(130, 21);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // cmbUserName
            // 
            this.cmbUserName.DisplayMember = "Text";
            this.cmbUserName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbUserName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserName.FormattingEnabled = true;
            this.cmbUserName.ItemHeight = 15;
            this.cmbUserName.Location = new System.Drawing.Point(122, 51);
            this.cmbUserName.Name = "cmbUserName";
            this.cmbUserName.Size = new System.Drawing.Size(180, 21);
            this.cmbUserName.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(292, 109);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 6;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(378, 109);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // txtUserName
            // 
            // 
            // 
            // 
            this.txtUserName.Border.Class = "TextBoxBorder";
            this.txtUserName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUserName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUserName.Location = new System.Drawing.Point(122, 51);
            this.txtUserName.MaxLength = 16;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(130, 21);
            this.txtUserName.TabIndex = 2;
            this.txtUserName.TextChanged += new System.EventHandler(this.txtUserName_TextChanged);
            // 
            // EnterPasswordDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(468, 146);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbUserName);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblUserNameForEntry);
            this.Controls.Add(this.lblEntryAdminPsw);
            this.Controls.Add(this.lblEntryPswToOpenProject);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnterPasswordDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_ENTER_PASSWORD_TITLE_50";
            this.Text = "Enter Password";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EnterPasswordDialog_FormClosing);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

    }
}
