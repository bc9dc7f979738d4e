/*
 * Runs a modal dialog that adds a user account, or edits one, and sets which security groups that
 * user belongs to. The constructor fills local lists of groups and users from the caller's lists,
 * prepares the dialog for add or edit mode, wires the events and then blocks in ShowDialog. All
 * edits while the dialog is open go to those local lists and to locallyAddedGroups, the current
 * user's group list. Only when the dialog ends with OK are the caller's ref lists pointed at the
 * local lists. The two list boxes, all groups and the user's assigned groups, share flags and
 * button states so that selecting in one clears the other and enables only the actions that fit.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.DialogManager.UserAccount;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV3.DialogEventHandlers
{
    public class UserPasswordDialogHandler
    {
        #region "private variables"
        /// <summary>
        /// The dialog this handler drives; it is created in the constructor and every handler works
        /// through its controls.
        /// </summary>
        private UserPasswordDialog userPasswordDialog;

        /// <summary>
        /// Record filled and appended to localUserPasswordCDCList when OK adds a new user; Cancel
        /// also reads its UserID.
        /// </summary>
        UserPasswordCDC userpasscdc = new UserPasswordCDC();
        List<GroupPasswordCDC> allAddedGroups = new List<GroupPasswordCDC>();//List of all the security groups

        //used to fill in security group when user becomes the member of that group
        List<GroupPasswordCDC> localGroupPwdList = new List<GroupPasswordCDC>();
        /// <summary>
        /// Groups assigned to the user being edited, bound to lstUserAssingSecuritygrp; on OK this
        /// list object becomes the user's GroupPassword.
        /// </summary>
        List<GroupPasswordCDC> locallyAddedGroups = new List<GroupPasswordCDC>();
        /// <summary>
        /// Every user account; ValidateData checks it for clashes and btnOK_Click updates or
        /// appends to it.
        /// </summary>
        List<UserPasswordCDC> localUserPasswordCDCList = new List<UserPasswordCDC>();
        //Error messages
        private string errUserIdBlank = XMLResourceManager.Default.GetMLString("WNV_errUserIdBlank_50");
        private string errUserNameBlank = XMLResourceManager.Default.GetMLString("WNV_errUserNameBlank_50");
        private string errNewPasswordBlank = XMLResourceManager.Default.GetMLString("WNV_errNewPasswordBlank_50");
        private string errMessageExitUser = XMLResourceManager.Default.GetMLString("WNV_USERNAME_EXIT_50");
        private string errMessagePassWordNotMatch =
                            XMLResourceManager.Default.GetMLString("WNV_SECURITY_INCORRECT_PASSWORD_MESSAGE_50");

        private string errMessageGrpAssinetoUser = XMLResourceManager.Default.GetMLString("WNV_errMessageGrpAssinetoUser_50");
        private string errMessageGrpAdmingrp = XMLResourceManager.Default.GetMLString("WNV_errMessageGrpAdmingrp_50");
        private string errMessageGrpOprationGrp = XMLResourceManager.Default.GetMLString("WNV_errMessageGrpOprationGrp_50");
        private string errMessageRenderGrp = XMLResourceManager.Default.GetMLString("WNV_errMessageRenderGrp_50");
        private string errMessageforOverried = XMLResourceManager.Default.GetMLString("WNV_errMessageforOverried_50");
        /// <summary>
        /// Caption for every message box; the constructor swaps it for the change-account caption
        /// in edit mode.
        /// </summary>
        private string errorBoxCaption = XMLResourceManager.Default.GetMLString("WNV_NEWUSER_ACCOUNT_DIALOG_50");
        private string errorBoxCaptionForChangeUserAccount = XMLResourceManager.Default.GetMLString("WNV_Change_User_Account_DIALOG_50");

        /// <summary>
        /// True while adding a new user; ValidateData clears it when the user agrees to override an
        /// existing ID, so that btnOK_Click then updates that record instead of adding one.
        /// </summary>
        private bool flage = new bool();
        /// <summary>
        /// Flags that stop the two list boxes' SelectedIndexChanged handlers from undoing each
        /// other when one clears the other's selection.
        /// </summary>
        bool isFromAllGroupList;
        bool isFromAddedUserList;

        #endregion

        private short newlyAddedUserID;
        /// <summary>
        /// ID of the user appended by OK; Cancel sets it to userpasscdc.UserID, which OK has not
        /// set in that case.
        /// </summary>
        public short NewlyAddedUserID
        {
            get { return newlyAddedUserID; }
        }

        /// <summary>
        /// Set by KeyDown while Shift is held so that KeyUp restores the list selection modes only
        /// once.
        /// </summary>
        bool isShiftKeyDown;
        bool isShowPasswordInThisDialog;
        /// <summary>
        /// ID given to the constructor (the doc comment uses -1 for a new user); ValidateData uses
        /// it to let a user keep its own name.
        /// </summary>
        int UserIdPass;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="userIdPass">-1 to add new one. UserID to modify the data of the given UserID </param>
        /// <param name="allSecurityGroupsArry">List of All Security Groups </param>
        /// <param name="tmpUserPasswordCDCArry">List of All UserPasswords</param>
        public UserPasswordDialogHandler(int userIdPass, ref List<GroupPasswordCDC> allSecurityGroupsArry,
                                    ref List<UserPasswordCDC> tmpUserPasswordCDCArry, bool flag_call, bool isShowPassword)
        {
            // Any exception while building or showing the dialog is logged, and the caller's lists
            // are then not replaced.
            try
            {
                userPasswordDialog = new UserPasswordDialog();
                //To populate the local copy of the Security groups and all user accounts
                UserManagerCDC.Instance.SetCloneData(ref localGroupPwdList, ref localUserPasswordCDCList, allSecurityGroupsArry, tmpUserPasswordCDCArry);
                // Owner draw hands item painting to lstUserSecurityGrp_DrawItem, which greys out
                // groups already assigned.
                userPasswordDialog.lstUserSecurityGrp.DrawMode = DrawMode.OwnerDrawFixed;
                isShowPasswordInThisDialog = isShowPassword;
                flage = flag_call;
                UserIdPass = userIdPass;
                if (flag_call == true)
                {
                    // Add mode proposes the lowest free ID and a default name; edit mode loads the
                    // given user and locks the ID box.
                    populatedata();
                    userPasswordDialog.Tag = "TXT=WNV_NEWUSER_ACCOUNT_DIALOG_50";                  
                }
                else
                {
                    SetUserPasswordData(userIdPass);
                    userPasswordDialog.NumNewUserId.Enabled = false;
                    userPasswordDialog.Tag = "TXT=WNV_Change_User_Account_DIALOG_50";
                    userPasswordDialog.txtUserName.Focus();
                    errorBoxCaption = errorBoxCaptionForChangeUserAccount;

                }
                // With show-password on, the password is shown in plain text and the confirm box
                // is hidden, and ValidateData then copies the password into it.
                if (isShowPassword == true)
                {
                    userPasswordDialog.txtNewPass.PasswordChar = '\0';
                    userPasswordDialog.labelX2.Visible = false;
                    userPasswordDialog.txtUserConfirmPass.Visible = false;
                }
                else
                {
                    userPasswordDialog.txtNewPass.PasswordChar = '*';
                    userPasswordDialog.labelX2.Visible = true;
                    userPasswordDialog.txtUserConfirmPass.Visible = true;
                }
                // Events are wired only after the fields are filled, so setting the ID, name and
                // password above does not fire ValueChanged or the text filters.
                SubscribeEvents();
                // ShowDialog blocks here until btnOK_Click or btnCancel_Click closes the dialog.
                if (userPasswordDialog.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result points the caller's references at the edited local lists;
                    // on any other result the caller keeps its original lists.
                    allSecurityGroupsArry = localGroupPwdList;
                    tmpUserPasswordCDCArry = localUserPasswordCDCList;

                }
            }
            catch(Exception exc) 
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Registers all the events of UserPasswordDialog
        /// </summary>
        private void SubscribeEvents()
        {
            this.userPasswordDialog.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            this.userPasswordDialog.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.userPasswordDialog.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            this.userPasswordDialog.btnAddUserSecurityMem.Click += new System.EventHandler(this.btnAddUserSecurityMem_Click);
            this.userPasswordDialog.lstUserSecurityGrp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstUserSecurityGrp_DrawItem);
            this.userPasswordDialog.lstUserSecurityGrp.SelectedIndexChanged += new System.EventHandler(this.lstUserSecurityGrp_SelectedIndexChanged);
            this.userPasswordDialog.lstUserSecurityGrp.Enter += new System.EventHandler(this.lstUserSecurityGrp_Enter);
            this.userPasswordDialog.lstUserAssingSecuritygrp.SelectedIndexChanged += new System.EventHandler(this.lstUserAssingSecuritygrp_SelectedIndexChanged);
            this.userPasswordDialog.lstUserAssingSecuritygrp.Enter += new System.EventHandler(this.lstUserAssingSecuritygrp_Enter);
            this.userPasswordDialog.NumNewUserId.ValueChanged += new System.EventHandler(this.NumNewUserId_ValueChanged);
            this.userPasswordDialog.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.userPasswordDialog.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.userPasswordDialog.Load += new System.EventHandler(this.UserPasswordDialog_Load);
            this.userPasswordDialog.KeyDown += new KeyEventHandler(this.UserPasswordDialog_KeyDown);
            this.userPasswordDialog.KeyUp += new KeyEventHandler(this.UserPasswordDialog_KeyUp);
            this.userPasswordDialog.txtUserName.TextChanged += new EventHandler(this.txtUserName_TextChanged);
            this.userPasswordDialog.txtNewPass.TextChanged += new EventHandler(txtPassword_TextChanged);
            this.userPasswordDialog.txtUserConfirmPass.TextChanged += new EventHandler(txtPassword_TextChanged);
            this.userPasswordDialog.tabGroupmembership.Click += new EventHandler(this.tabGroupmembership_Click);

        }

        /// <summary>
        /// Sends the edited name box to the shared helper with the user-name rule from
        /// WNVHelperFunction.
        /// </summary>
        private void txtUserName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CDC.Helper.UserNameOrPasswordTextValidate((TextBox)sender,GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.RegulateTextForUserName);
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Shared by the password and confirm boxes, which use the same password rule.
        /// </summary>
        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CDC.Helper.UserNameOrPasswordTextValidate((TextBox)sender, GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.RegulateTextForPassword);
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));

            }
        }

        /// <summary>
        /// Runs once ShowDialog starts: selects the General tab, sets the tab Tags that hold
        /// resource keys, and lets MultiLanguage.UpdateStrings fill the dialog's text.
        /// </summary>
        private void UserPasswordDialog_Load(object sender, EventArgs e)
        {
            userPasswordDialog.tabUserSetting.SelectedTab = userPasswordDialog.tabGeneral;
            userPasswordDialog.tabControlPanel5.TabItem.AttachedControl.TabIndex = 0;
            this.userPasswordDialog.tabGeneral.Tag = "TXT=WNV_USPASGENERAL_TAB_50";
            this.userPasswordDialog.tabGroupmembership.Tag = "TXT=WNV_USPASGROUPMEMSHIP_TAB_50";
            MultiLanguage.Default.UpdateStrings(userPasswordDialog);
            // Binding and selecting the first group fires lstUserSecurityGrp_SelectedIndexChanged,
            // which sets the starting button states.
            this.refreshData(0);
        }

        /// <summary>
        /// Checks the form in order and stops at the first failure, showing its message and moving
        /// focus. The name must be non-blank after trimming. In add mode an ID that is already used
        /// needs confirmation to override. No other user may have the same name. A non-empty
        /// password needs at least 4 characters, and the confirm box must match it.
        /// </summary>
        bool ValidateData()
        {
            // The trimmed name is written back into the box, so later reads and the stored name
            // have no surrounding spaces.
            userPasswordDialog.txtUserName.Text = userPasswordDialog.txtUserName.Text.Trim();
            if (string.IsNullOrEmpty(userPasswordDialog.txtUserName.Text))
            {
                userPasswordDialog.tabUserSetting.SelectedTab = userPasswordDialog.tabGeneral;
                userPasswordDialog.txtUserName.Focus();
                MessageBox.Show(errUserNameBlank, errorBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            foreach (UserPasswordCDC objectUserPasswordCDC in localUserPasswordCDCList)
            {
                // When adding and the chosen ID is already taken, the user is asked whether to
                // overwrite that account.
                if (flage == true && objectUserPasswordCDC.UserID == userPasswordDialog.NumNewUserId.Value)
                {
                    // The resource text holds a {0} marker that is replaced by the clashing ID,
                    // for example 3.
                    string overrideMessage = errMessageforOverried.Replace("{0}", objectUserPasswordCDC.UserID.ToString());
                    if (MessageBox.Show(overrideMessage, errorBoxCaption, MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // Clearing flage switches the save to update mode, and later records in
                        // the loop are checked only for duplicate names.
                        flage = false;
                        continue;
                    }
                    else
                    {
                        userPasswordDialog.tabUserSetting.SelectedTab = userPasswordDialog.tabGeneral;
                        userPasswordDialog.txtUserName.Focus();
                        return false;
                    }
                }
                else if (userPasswordDialog.txtUserName.Text == objectUserPasswordCDC.UserName && UserIdPass != objectUserPasswordCDC.UserID)
                {
                    MessageBox.Show(errMessageExitUser, errorBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    userPasswordDialog.tabUserSetting.SelectedTab = userPasswordDialog.tabGeneral;
                    userPasswordDialog.txtUserName.Focus();
                    return false;
                }
            }
            // An empty password is accepted; only non-empty passwords shorter than 4 characters
            // are rejected, and both password boxes are then cleared.
            if (!userPasswordDialog.txtNewPass.Text.Equals(string.Empty))
            {
                if (userPasswordDialog.txtNewPass.Text.Length < 4)
                {
                    MessageBox.Show(errNewPasswordBlank, errorBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    userPasswordDialog.tabUserSetting.SelectedTab = userPasswordDialog.tabGeneral;
                    userPasswordDialog.txtNewPass.Focus();
                    userPasswordDialog.txtNewPass.Clear();
                    userPasswordDialog.txtUserConfirmPass.Clear();
                    return false;
                }
            }
            // The match check runs only when the confirm box is visible; otherwise the confirm box
            // is set to the password so the two always agree afterwards.
            if (isShowPasswordInThisDialog == false)
            {
                if (userPasswordDialog.txtNewPass.Text != userPasswordDialog.txtUserConfirmPass.Text)
                {
                    MessageBox.Show(errMessagePassWordNotMatch, errorBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    userPasswordDialog.tabUserSetting.SelectedTab = userPasswordDialog.tabGeneral;
                    userPasswordDialog.txtUserConfirmPass.Focus();
                    return false;
                }
            }
            else
            {
                userPasswordDialog.txtUserConfirmPass.Text = userPasswordDialog.txtNewPass.Text;
            }
            if (userPasswordDialog.NumNewUserId.Value.Equals(string.Empty))
            {
                MessageBox.Show(errUserIdBlank, errorBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                userPasswordDialog.tabUserSetting.SelectedTab = userPasswordDialog.tabGeneral;
                userPasswordDialog.NumNewUserId.Focus();
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Event handler for OK button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidateData())
                {
                    foreach (UserPasswordCDC objectUserPasswordCDC in this.localUserPasswordCDCList)
                    {
                        // In update mode the record whose UserID equals the ID box is changed in
                        // place and the dialog closes at once.
                        if (!flage && objectUserPasswordCDC.UserID == userPasswordDialog.NumNewUserId.Value)
                        {
                            objectUserPasswordCDC.UserID = (short)userPasswordDialog.NumNewUserId.Value;
                            objectUserPasswordCDC.UserName = userPasswordDialog.txtUserName.Text.Trim();
                            objectUserPasswordCDC.UserPassword = userPasswordDialog.txtNewPass.Text;
                            // The user record takes the locallyAddedGroups list object itself, not
                            // a new list built from it.
                            objectUserPasswordCDC.GroupPassword = locallyAddedGroups;
                            userPasswordDialog.DialogResult = DialogResult.OK;
                            userPasswordDialog.Close();
                            return;
                        }
                       
                    }

                    
                    // This repeats the password match that ValidateData has already checked or
                    // enforced.
                    if ((isShowPasswordInThisDialog == false &&
                       userPasswordDialog.txtNewPass.Text == userPasswordDialog.txtUserConfirmPass.Text) || isShowPasswordInThisDialog == true)
                    {
                        userpasscdc.UserID = (short)userPasswordDialog.NumNewUserId.Value;
                        userpasscdc.UserName = userPasswordDialog.txtUserName.Text.Trim();
                        userpasscdc.UserPassword = userPasswordDialog.txtNewPass.Text;
                        userpasscdc.GroupPassword = locallyAddedGroups;
                        this.localUserPasswordCDCList.Add(userpasscdc);
                        // Kept so the caller can read the new user's ID through NewlyAddedUserID.
                        newlyAddedUserID = userpasscdc.UserID;
                        userPasswordDialog.NumNewUserId.Enabled = true;
                    }
                    userPasswordDialog.DialogResult = DialogResult.OK;
                    userPasswordDialog.Close();
                }
            }
            catch(Exception exc) 
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Event Handler for Cancel button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            newlyAddedUserID = userpasscdc.UserID;
            userPasswordDialog.Close();
        }

        /// <summary>
        /// Event Handler for GroupMembership tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabGroupmembership_Click(object sender, System.EventArgs e)
        {
            userPasswordDialog.lblUser_Name.Text = userPasswordDialog.txtUserName.Text;
        }

        /// <summary>
        /// This will handle the delete SelectedItem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (userPasswordDialog.lstUserAssingSecuritygrp.SelectedItems.Count > 0)
            {
                foreach (GroupPasswordCDC SelectedItem in userPasswordDialog.lstUserAssingSecuritygrp.SelectedItems)
                {
                    locallyAddedGroups.Remove(SelectedItem);
                }
                PopUserSecurityGroup();
            }
            userPasswordDialog.lstUserSecurityGrp.SelectedIndex = 0;
            userPasswordDialog.Refresh();
        }

        /// <summary>
        /// To calculate the new available User ID for this new user
        /// </summary>
        public void populatedata()
        {
            List<string> tmpUserNamesArry = new List<string>();
            userPasswordDialog.txtUserConfirmPass.Text = "";
            userPasswordDialog.txtNewPass.Text = "";
            userPasswordDialog.lstUserAssingSecuritygrp.DataSource = null;
            userPasswordDialog.lblUser_Name.Text = "";
            int minId = 0;
            int count = 0;
            do
            {
                count = 0;
                minId++;
                var query = from p in localUserPasswordCDCList
                            where (p.UserID == minId)
                            select p;

                count += query.Count<UserPasswordCDC>();
            } while (count != 0);
            userPasswordDialog.NumNewUserId.Value = minId;
            userPasswordDialog.txtUserName.Text = "User" + userPasswordDialog.NumNewUserId.Value;


        }

        /// <summary>
        /// Event Handler for adding a new security group
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddUserSecurityMem_Click(object sender, EventArgs e)
        {
            GroupPasswordCDC tmpGroupPassword = new GroupPasswordCDC();
            tmpGroupPassword.GroupID = userPasswordDialog.lstUserSecurityGrp.SelectedIndex;
            userPasswordDialog.btnCopy.Enabled = true;
            userPasswordDialog.btnDelete.Enabled = true;
            userPasswordDialog.btnRename.Enabled = true;
            new NewSecurityGroupDialogHandler(-1, true, localGroupPwdList, false, tmpGroupPassword);

            refreshData(tmpGroupPassword.GroupID);
        }

        /// <summary>
        /// Refresh Data
        /// </summary>
        /// <param name="selectedIndex"></param>
        private void refreshData(int selectedIndex)
        {
            userPasswordDialog.lstUserSecurityGrp.DataSource = null;
            userPasswordDialog.lstUserSecurityGrp.DataSource = localGroupPwdList;
            userPasswordDialog.lstUserSecurityGrp.DisplayMember = "GroupName";
            userPasswordDialog.lstUserSecurityGrp.ValueMember = "GroupId";
            userPasswordDialog.lstUserSecurityGrp.ClearSelected();
            userPasswordDialog.lstUserSecurityGrp.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Fills the dialog with the data of the given User Id
        /// </summary>
        /// <param name="userId"></param>
        public void SetUserPasswordData(int userId)
        {
            foreach (UserPasswordCDC objectUserPasswordCDC in localUserPasswordCDCList)
            {
                if (userId == objectUserPasswordCDC.UserID)
                {
                    userPasswordDialog.NumNewUserId.Value = userId;
                    userPasswordDialog.txtNewPass.Text = objectUserPasswordCDC.UserPassword;
                    userPasswordDialog.txtUserConfirmPass.Text = objectUserPasswordCDC.UserPassword;
                    userPasswordDialog.txtUserName.Text = objectUserPasswordCDC.UserName;
                    userPasswordDialog.lblUser_Name.Text = objectUserPasswordCDC.UserName;
                    // The groups go into a new list, so removing one in the dialog does not change
                    // the stored record's list unless OK saves it.
                    locallyAddedGroups = new List<GroupPasswordCDC>();
                    foreach (GroupPasswordCDC objectGroupPasssword in objectUserPasswordCDC.GroupPassword)
                    {
                        locallyAddedGroups.Add(objectGroupPasssword);
                    }
                    userPasswordDialog.lstUserAssingSecuritygrp.DataSource = locallyAddedGroups;
                    userPasswordDialog.lstUserAssingSecuritygrp.DisplayMember = "GroupName";
                    userPasswordDialog.lstUserAssingSecuritygrp.ValueMember = "GroupId";
                    return;
                }
                else
                {
                    userPasswordDialog.txtUserName.Text = "User" + userId.ToString();
                    userPasswordDialog.txtUserConfirmPass.Text = "";
                    userPasswordDialog.txtNewPass.Text = "";
                    userPasswordDialog.lstUserAssingSecuritygrp.DataSource = null;
                    userPasswordDialog.lblUser_Name.Text = "";
                    locallyAddedGroups = new List<GroupPasswordCDC>();
                    userPasswordDialog.lstUserAssingSecuritygrp.DataSource = null;
                    userPasswordDialog.lstUserAssingSecuritygrp.DataSource = locallyAddedGroups;
                    userPasswordDialog.lstUserAssingSecuritygrp.DisplayMember = "GroupName";
                    userPasswordDialog.lstUserAssingSecuritygrp.ValueMember = "GroupId";
                }
            }
        }

        /// <summary>
        /// Event Handler for NumNewUserId
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumNewUserId_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int userId = userPasswordDialog.NumNewUserId.Value;
                SetUserPasswordData(userId);
            }
            catch(Exception exc) 
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Event handler for copy button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            userPasswordDialog.btnCopy.Enabled = false;
            userPasswordDialog.btnDelete.Enabled = false;
            userPasswordDialog.btnAddUserSecurityMem.Enabled = false;
            userPasswordDialog.btnRename.Enabled = false;
            foreach (GroupPasswordCDC selectedText in userPasswordDialog.lstUserSecurityGrp.SelectedItems)
            {
                    if (locallyAddedGroups.Find(objLocalgrp => objLocalgrp.GroupName == selectedText.GroupName) == null)
                    {
                        locallyAddedGroups.Add(selectedText);
                    }
            }

            userPasswordDialog.lstUserSecurityGrp.ClearSelected();
            PopUserSecurityGroup();
            userPasswordDialog.Refresh();
        }

        /// <summary>
        /// To Bind and display the user assigned security grp
        /// </summary>
        public void PopUserSecurityGroup()
        {
            userPasswordDialog.lstUserAssingSecuritygrp.DataSource = null;
            userPasswordDialog.lstUserAssingSecuritygrp.DataSource = locallyAddedGroups;
            userPasswordDialog.lstUserAssingSecuritygrp.DisplayMember = "GroupName";
            userPasswordDialog.lstUserAssingSecuritygrp.ValueMember = "GroupId";
            userPasswordDialog.lstUserAssingSecuritygrp.Refresh();  
            if (locallyAddedGroups.Count >= 15)
            {
                userPasswordDialog.btnCopy.Enabled = false;
            }
        }

        /// <summary>
        /// Runs when the selection in the full group list changes. It sets Copy and Rename for the
        /// selected group: a group already assigned cannot be copied, and the built-in
        /// Administrator, Operator and Reader groups, or any multiple selection, cannot be renamed.
        /// It then clears the assigned list's selection and shows the group description.
        /// </summary>
        private void lstUserSecurityGrp_SelectedIndexChanged(object sender, EventArgs e)
        {

            // While Shift is held with items selected in the other list, the change is ignored so
            // the Shift selection rules in KeyDown stay in charge.
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift &&
                userPasswordDialog.lstUserAssingSecuritygrp.SelectedItems.Count > 0) return;

            // When this event comes from lstUserAssingSecuritygrp_SelectedIndexChanged clearing
            // this list, only the flag is reset.
            if (!isFromAddedUserList)
            {
                userPasswordDialog.lblUser_Name.Text = userPasswordDialog.txtUserName.Text;
                userPasswordDialog.lblDescribationSelect.Visible = true;
                if (locallyAddedGroups.Count >= 15)
                {
                    userPasswordDialog.btnCopy.Enabled = false;
                }
                else
                {
                    userPasswordDialog.btnCopy.Enabled = true;
                }
                userPasswordDialog.btnDelete.Enabled = false;
                GroupPasswordCDC passwordCDC = (GroupPasswordCDC)userPasswordDialog.lstUserSecurityGrp.SelectedItem;
                GroupPasswordCDC passwordCDC1 = null;
                if (userPasswordDialog.lstUserAssingSecuritygrp.DataSource != null && passwordCDC != null)
                {
                    // Checks by name whether the selected group is already assigned to this user.
                    passwordCDC1 = ((List<GroupPasswordCDC>)userPasswordDialog.lstUserAssingSecuritygrp.DataSource)
                                         .Find(assignedGroup => assignedGroup.GroupName == passwordCDC.GroupName);
                }
                if (passwordCDC != null)
                {
                    if (passwordCDC.GroupName == "Administrator" || passwordCDC.GroupName == "Operator" || passwordCDC.GroupName == "Reader")
                    {
                        if (passwordCDC1 != null)
                        {
                            userPasswordDialog.btnCopy.Enabled = false;
                        }
                        else
                        {
                            userPasswordDialog.btnCopy.Enabled = true;
                        }
                        userPasswordDialog.btnRename.Enabled = false;
                    }
                    else
                    {
                        if (passwordCDC1 != null)
                        {
                            userPasswordDialog.btnRename.Enabled = false;
                            userPasswordDialog.btnCopy.Enabled = false;
                        }
                        else
                        {
                            userPasswordDialog.btnRename.Enabled = true;
                            userPasswordDialog.btnCopy.Enabled = true;
                        }
                    }
                }
                if (userPasswordDialog.lstUserSecurityGrp.SelectedItems.Count > 1)
                {
                    userPasswordDialog.btnRename.Enabled = false;
                }

                // The flag tells the assigned list's handler to ignore the change that
                // ClearSelected makes. It is reset right after because ClearSelected raises no
                // event when nothing was selected, so the handler would not reset it.
                isFromAllGroupList = true;
                userPasswordDialog.lstUserAssingSecuritygrp.ClearSelected();
                isFromAllGroupList = false;
                if (userPasswordDialog.lstUserSecurityGrp.SelectedIndex >= 0)
                {
                    userPasswordDialog.btnAddUserSecurityMem.Enabled = true;
                }
            }
            else
            {
                isFromAddedUserList = false;
            }
            // The Add group button is available only while fewer than 15 groups exist.
            if (userPasswordDialog.lstUserSecurityGrp.Items.Count >= 15)
            {
                userPasswordDialog.btnAddUserSecurityMem.Enabled = false;
            }
            else
            {
                userPasswordDialog.btnAddUserSecurityMem.Enabled = true;
            }
            userPasswordDialog.Refresh();
            SetInformationTextForGroup(userPasswordDialog.lstUserSecurityGrp);

        }

        /// <summary>
        /// Opens the rename dialog for the selected group on localGroupPwdList, then rebinds the
        /// list and keeps the same index selected.
        /// </summary>
        private void btnRename_Click(object sender, EventArgs e)
        {
            int selectedIndex = userPasswordDialog.lstUserSecurityGrp.SelectedIndex;
            ChangeSecurityGroupNameDialog resetGroupName = new ChangeSecurityGroupNameDialog(selectedIndex, localGroupPwdList);
            resetGroupName.ShowDialog();
            refreshData(selectedIndex);

        }

        /// <summary>
        /// Selecting in the assigned list turns on Delete, clears the full list's selection with
        /// the flag set so its handler skips, and turns off Copy, Add and Rename. A change caused
        /// by the other handler only resets the flag.
        /// </summary>
        private void lstUserAssingSecuritygrp_SelectedIndexChanged(object sender, EventArgs e)
        {

            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift &&
                    userPasswordDialog.lstUserSecurityGrp.SelectedItems.Count > 0) return;

            if (!isFromAllGroupList)
            {
                userPasswordDialog.btnDelete.Enabled = true;
                isFromAddedUserList = true;
                userPasswordDialog.lstUserSecurityGrp.ClearSelected();
                isFromAddedUserList = false;
                userPasswordDialog.btnCopy.Enabled = false;
                userPasswordDialog.btnAddUserSecurityMem.Enabled = false;
                userPasswordDialog.btnRename.Enabled = false;
            }
            else
            {
                isFromAllGroupList = false;
            }
            userPasswordDialog.Refresh();
            SetInformationTextForGroup(userPasswordDialog.lstUserAssingSecuritygrp);

        }

        /// <summary>
        /// Show the information of selected group in the description
        /// </summary>
        /// <param name="p_selectedListBox"></param>
        private void SetInformationTextForGroup(System.Windows.Forms.ListBox p_selectedListBox)
        {
            if (p_selectedListBox.SelectedItem != null)
            {
                switch (((GroupPasswordCDC)p_selectedListBox.SelectedItem).GroupName)
                {
                    case "Administrator":
                        userPasswordDialog.lblDescribationSelect.Text = errMessageGrpAdmingrp;
                        break;
                    case "Operator":
                        userPasswordDialog.lblDescribationSelect.Text = errMessageGrpOprationGrp;
                        break;
                    case "Reader":
                        userPasswordDialog.lblDescribationSelect.Text = errMessageRenderGrp;
                        break;
                    default:
                        userPasswordDialog.lblDescribationSelect.Text = ((GroupPasswordCDC)p_selectedListBox.SelectedItem).GroupName + " " + errMessageGrpAssinetoUser;
                        break;
                }
                if ((userPasswordDialog.lstUserSecurityGrp.SelectedItems.Count > 1) ||
                    (userPasswordDialog.lstUserAssingSecuritygrp.SelectedItems.Count > 1))
                {
                    userPasswordDialog.lblDescribationSelect.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// When focus enters the assigned list with an item selected, Copy is turned off to match
        /// that list's selection.
        /// </summary>
        private void lstUserAssingSecuritygrp_Enter(object sender, EventArgs e)
        {
            if (userPasswordDialog.lstUserAssingSecuritygrp.SelectedItem != null)
            {
                userPasswordDialog.btnCopy.Enabled = false;
            }
            userPasswordDialog.Refresh();

        }

        /// <summary>
        /// When focus enters the full list with an item selected, Delete is turned off, since only
        /// assigned groups can be deleted.
        /// </summary>
        private void lstUserSecurityGrp_Enter(object sender, EventArgs e)
        {
            if (userPasswordDialog.lstUserSecurityGrp.SelectedItem != null)
            {
                userPasswordDialog.btnDelete.Enabled = false;
            }
            userPasswordDialog.Refresh();
        }




        /// <summary>
        /// While Shift is held, the list without a selection is set to SelectionMode.None so a
        /// Shift selection cannot span both lists; the full list is checked first.
        /// </summary>
        private void UserPasswordDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                isShiftKeyDown = true;
                if (userPasswordDialog.lstUserSecurityGrp.SelectedItems.Count > 0)
                {
                    userPasswordDialog.lstUserAssingSecuritygrp.SelectionMode = SelectionMode.None;
                }
                else if (userPasswordDialog.lstUserAssingSecuritygrp.SelectedItems.Count > 0)
                {
                    userPasswordDialog.lstUserSecurityGrp.SelectionMode = SelectionMode.None;
                }
            }

        }

        /// <summary>
        /// On key release after Shift, MultiExtended is restored on the list that KeyDown most
        /// likely locked, chosen by which list still has a selection.
        /// </summary>
        private void UserPasswordDialog_KeyUp(object sender, KeyEventArgs e)
        {
            if (isShiftKeyDown == true)
            {
                isShiftKeyDown = false;
                if (userPasswordDialog.lstUserSecurityGrp.SelectedItems.Count > 0)
                {
                    userPasswordDialog.lstUserAssingSecuritygrp.SelectionMode = SelectionMode.MultiExtended;
                }
                else if (userPasswordDialog.lstUserAssingSecuritygrp.SelectedItems.Count > 0)
                {
                    userPasswordDialog.lstUserSecurityGrp.SelectionMode = SelectionMode.MultiExtended;
                }
            }
        }

        /// <summary>
        /// Paints each entry of the full group list: groups already assigned to this user by name
        /// are drawn in gray, and all others in black.
        /// </summary>
        private void lstUserSecurityGrp_DrawItem(object sender, DrawItemEventArgs e)
        {
            bool isAssigned = false;
            using (SolidBrush backBrush = new SolidBrush(e.BackColor))
            {
                e.Graphics.FillRectangle(backBrush, e.Bounds);
            }
            GroupPasswordCDC objGrpPass = (GroupPasswordCDC)userPasswordDialog.lstUserSecurityGrp.Items[e.Index];
            if (locallyAddedGroups.Find(ea => ea.GroupName == objGrpPass.GroupName) != null)
            {
                isAssigned = true;
            }

            if (isAssigned == true)
            {
                // XOR with Disabled toggles that flag in the item state before the background is
                // drawn for assigned groups; XOR with None leaves the state unchanged.
                e = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State ^ DrawItemState.Disabled, Color.Snow, Color.Transparent);
                e.DrawBackground();
                e.Graphics.DrawString(((GroupPasswordCDC)userPasswordDialog.lstUserSecurityGrp.Items[e.Index]).GroupName.ToString(), e.Font, Brushes.Gray, (RectangleF)e.Bounds, StringFormat.GenericDefault);
            }
            else
            {
                e = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State ^ DrawItemState.None, Color.Black, Color.Transparent);
                e.DrawBackground();
                e.Graphics.DrawString(((GroupPasswordCDC)userPasswordDialog.lstUserSecurityGrp.Items[e.Index]).GroupName.ToString(), e.Font, Brushes.Black, (RectangleF)e.Bounds, StringFormat.GenericDefault);
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Will find the used state of user group
        /// </summary>
        /// <param name="objectGroupPassWordCDC"></param>
        /// <returns></returns>
        private bool DefineUsedState(GroupPasswordCDC objectGroupPassWordCDC)
        {
            bool isFound = false;
            if (objectGroupPassWordCDC.GroupName == "Administrator" || objectGroupPassWordCDC.GroupName == "Operator" || objectGroupPassWordCDC.GroupName == "Reader")
            {
                foreach (UserPasswordCDC itemUserPasswordCDC in localUserPasswordCDCList)
                {
                    if (itemUserPasswordCDC.UserID != UserIdPass)
                    {
                        foreach (GroupPasswordCDC itemGroupPassWordCDC in itemUserPasswordCDC.GroupPassword)
                        {
                            if (itemGroupPassWordCDC.GroupName == objectGroupPassWordCDC.GroupName)
                            {
                                isFound = true;
                                // This break leaves only the inner loop; the remaining users are
                                // still checked, which does not change the result once it is true.
                                break;
                            }
                        }
                    }
                }
            }
            return isFound;
        }
    }
}
