/*
 * Runs the user-account and security settings dialog. It edits local copies of the user and
 * security-group lists, not the shared UserManagerCDC lists. The constructor clones the current
 * state, wires the handlers and shows the dialog modally, so the constructor returns only after
 * the dialog closes. While the dialog is open, the add, edit and remove actions change only the
 * local lists and the local default-user ID, and the grid is rebuilt from them each time. Only a
 * successful OK click validates the form and copies everything back to UserManagerCDC.Instance. It
 * then updates the status bar, the project tree, the object list and the password-input screens.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TCE;
using WindLDR.Globals.ResourceManagement;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserAccount;
using WindOINV3.GlobalLibrary;
using WindOINV3.ProjectDB;
using WindOINV3.Windows;
using WindOINV4.TagManager;
using static WindLDR.Globals.ResourceManagement.MultiLanguage;

namespace WindOINV3.DialogEventHandlers
{
    class UserAccountsDialogHandlers
    {
        /// <summary>
        /// The form this handler drives. It is created in the constructor and used by every handler
        /// below.
        /// </summary>
        UserAccountsDialog userAccountsDialog;
        /// <summary>
        /// Working copy of the user list. The grid binds to it and the add, edit and remove actions
        /// change it. RefreshData replaces it with a list sorted by UserID. It is written to
        /// UserManagerCDC.Instance.UserPasswordCDCArry only when OK succeeds.
        /// </summary>
        List<UserPasswordCDC> localUserPasswordCDC = new List<UserPasswordCDC>();
        /// <summary>
        /// Working copy of the security groups. It is passed by ref to the per-user dialog and
        /// written back to the shared manager on OK. It is also where the single-user path looks up
        /// groups by name.
        /// </summary>
        List<GroupPasswordCDC> localAllSecurityGroupsArry = new List<GroupPasswordCDC>();
        /// <summary>
        /// Mirrors the show-password check box. It is passed to the per-user dialog and decides in
        /// SetControlsState whether the confirm-password fields may appear at all.
        /// </summary>
        bool isShowPassword;
        /// <summary>
        /// Local default-user ID. A value of 0 means the "none" entry in the default-user combo
        /// box. It is reset to 0 when that user is removed, and committed to the manager on OK.
        /// </summary>
        short defaultUserID;
        /// <summary>
        /// Local copy of the project-open password flag. The check box handler keeps it in sync,
        /// and it is written back as-is on OK.
        /// </summary>
        eCheckState isUseProjectOpenPsw = eCheckState.E_UNCHECKED;
        /// <summary>
        /// ID reported by the per-user dialog after an add. A positive value makes btnAddUser_Click
        /// select that user's row; otherwise the previously selected row is kept.
        /// </summary>
        short newlyAddedUserId;
        string errorBoxCaption = XMLResourceManager.Default.GetMLString("WNV_USER_ACCOUNTS_MESSAGE_TITLE_50");

        /// <summary>
        /// These grid column indices must match the order in which loadDesignDatagridFrUsers adds
        /// the columns: ID, name, password, groups.
        /// </summary>
        private const int USERSDATAGRID_COLUMN_NO = 0;
        private const int USERSDATAGRID_COLUMN_USERNAME = 1;
        private const int USERSDATAGRID_COLUMN_PASSWORD = 2;
        private const int USERSDATAGRID_COLUMN_SECURITY_GROUP = 3;
        /// <summary>
        /// The user name occupies this many consecutive word devices. The count is used both for
        /// the range label and for the range check in IsVaildDeviceAddress.
        /// </summary>
        private const int USER_NAME_ADDRESS_COUNT = 8;      // 사용자 명을 위한 영역탑디바이스 수는 8개 이다.

        private const int COLUMN_NO_WIDTH = 40;
        private const int COLUMN_NAME_WIDTH = 120;
        private const int COLUMN_GROUP_WIDTH = 183;

        // 일반
        private const int GENERAL_TAB_IDX = 0;

        // 옵션
        private const int OPTION_TAB_IDX = 1;

        /// <summary>
        /// The constructor blocks in ShowDialog, so all editing happens inside this call. The check
        /// boxes set before SubscribeEvents do not run their handlers. The Load handler, which runs
        /// during ShowDialog after the events are wired, does trigger the CheckedChanged handlers
        /// for the values it loads.
        /// </summary>
        public UserAccountsDialogHandlers()
        {
            userAccountsDialog = new UserAccountsDialog();

            // 다국어 변환 처리
            MultiLanguage.Default.UpdateStrings(userAccountsDialog);

            // 이벤트 초기화중에는 Checked이벤트가 발생되지 않도록 하자.
            userAccountsDialog.chkUseSecurityFunctions.Checked = UserManagerCDC.Instance.UseSecurityFunctions;
            userAccountsDialog.chkShowPassword.Checked = isShowPassword;

            // Shows or hides the single-user fields versus the user list and option controls,
            // based on the stored setting, before the form is loaded.
            this.SetControlsState(UserManagerCDC.Instance.UseSecurityFunctions);
            // The clone must be taken before SubscribeEvents and ShowDialog, because the Load
            // handler and every grid operation read localUserPasswordCDC.
            this.SaveAlreadyExistingValues();

            // 장치 주소 입력 체크중 일부의 문자는 입력되지 않지만 출력되지도 않는 문제가 발생되고 있으므로 이를 사전에 방지하기 위해 ImeMode를
            // 디바이스의 입력 지원 옵션에서 지원하는 값으로 설정한다.
            SetDeviceImeModeFromAutoChangeIME();

            // Handlers must be attached before ShowDialog: the Load event fires inside ShowDialog,
            // and its Checked assignments rely on the CheckedChanged handlers to set the matching
            // Enabled states.
            SubscribeEvents();

            userAccountsDialog.ShowDialog();
        }

        /// <summary>
        /// Applies the IME mode chosen by the manager's automatic-IME setting to the three device
        /// address boxes that accept free text.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            ImeMode imeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();

            userAccountsDialog.txtChangeUserByDevice.ImeMode = imeMode;
            userAccountsDialog.txtStatusPasswordEntry.ImeMode = imeMode;
            userAccountsDialog.txtReportWhenNotAuthorized.ImeMode = imeMode;
        }

        /// <summary>
        /// Wires every control event to this class. The minutes text box and the integer input are
        /// linked both ways through their changed handlers, so either control can be edited and the
        /// other follows.
        /// </summary>
        private void SubscribeEvents()
        {
            //최대 간격 이벤트 처리
            userAccountsDialog.txtIntInput.TextChanged +=new EventHandler(txtIntInput_TextChanged);
            userAccountsDialog.txtIntInput.KeyPress += new KeyPressEventHandler(txtIntInput_KeyPress);
            userAccountsDialog.txtIntInput.KeyDown += new KeyEventHandler(txtIntInput_KeyDown);
            userAccountsDialog.txtIntInput.Leave += new EventHandler(txtIntInput_Leave);

            // Password로 읽기 허용.
            userAccountsDialog.chkUsePasswordToOpenProject.CheckedChanged += new EventHandler(chkUsePasswordToOpenProject_CheckedChanged);

            // 시간 설정
            userAccountsDialog.intInputMinutes.ValueChanged += new EventHandler(intInputMinutes_ValueChanged);

            // 사용자 장치 선택
            userAccountsDialog.btnStatusPasswordEntry.Click += new EventHandler(btnStatusPasswordEntry_Click);
            userAccountsDialog.btnUserDevice.Click += new EventHandler(this.btnUserDevice_Click);
            userAccountsDialog.chkChangeUserByDevice.CheckedChanged += new EventHandler(chkChangeUserByDevice_CheckedChanged);                                                            // 주어진 시간에 디폴트 사용자로 되돌아가기
            userAccountsDialog.chkTimeToGetBacktoDefaultUser.CheckedChanged += new EventHandler(chkTimeToGetBacktoDefaultUser_CheckedChanged);
            // 암호 입력 상태
            userAccountsDialog.chkStatusOfPasswordEntry.CheckedChanged += new EventHandler(chkStatusOfPasswordEntry_CheckedChanged);

            // 사용자 이름 아이디
            userAccountsDialog.txtUserName.TextChanged += new EventHandler(txtUserName_TextChanged);

            // 패스워드
            userAccountsDialog.txtPassword.TextChanged += new EventHandler(txtPassword_TextChanged);
            // The password, confirm-password and project-password boxes share one handler, so each
            // is filtered by the same password text rule.
            userAccountsDialog.txtConfirmPassword.TextChanged += new EventHandler(txtPassword_TextChanged);

            // 프로젝트 보안 암호
            userAccountsDialog.txtConfirmOpenProjectPassword.TextChanged += new EventHandler(txtPassword_TextChanged);
            userAccountsDialog.txtOpenProjectPassword.TextChanged += new EventHandler(txtPassword_TextChanged);

            // 프로젝트 보안 기능사용
            userAccountsDialog.chkUseSecurityFunctions.CheckedChanged += new EventHandler(this.chkUseSecurityFunctions_CheckedChanged);

            // 유저 목록
            userAccountsDialog.dgvUsers.CellDoubleClick += new DataGridViewCellEventHandler(dgvUsers_CellDoubleClick);
            // Cell formatting masks the password column when the show-password box is unchecked;
            // see dgvUsers_CellFormatting.
            userAccountsDialog.dgvUsers.CellFormatting += new DataGridViewCellFormattingEventHandler(dgvUsers_CellFormatting);
            // A header click clears the selection. This raises SelectionChanged, which disables
            // Edit and Remove until a row is picked again.
            userAccountsDialog.dgvUsers.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dgvUsers_ColumnHeaderMouseClick);
            userAccountsDialog.dgvUsers.SelectionChanged += new EventHandler(dgvUsers_SelectionChanged);

            userAccountsDialog.btnRemoveUser.Click += new EventHandler(btnRemoveUser_Click);
            userAccountsDialog.btnEditUser.Click += new EventHandler(btnEditUser_Click);
            userAccountsDialog.btnAddUser.Click += new EventHandler(btnAddUser_Click);

            // 바로 가기 사용자 설정
            userAccountsDialog.cmbDefaultUser.SelectedIndexChanged += new EventHandler(cmbDefaultUser_SelectedIndexChanged);

            // OK 버튼을 클릭시 데이터 저장
            userAccountsDialog.btnOK.Click += new EventHandler(btnOK_Click);

            // 취소 버튼의 이벤트
            userAccountsDialog.btnCancel.Click += new EventHandler(btnCancel_Click);

            // 암호보기 
            userAccountsDialog.chkShowPassword.CheckedChanged += new EventHandler(chkShowPassword_CheckedChanged);

            // 그 외의 폼 이벤트 처리
            userAccountsDialog.Load += new EventHandler(UserAccountsDialog_Load);
            userAccountsDialog.KeyDown += new KeyEventHandler(UserAccountsDialog_KeyDown);


            // 화면변경 보안기능 리포트  CheckedChanged 이벤트 처리
            userAccountsDialog.chkChangeScreen.CheckedChanged += new EventHandler(chkChangeScreen_CheckedChange);
            // 화면변경 보안기능 리포트  CheckedChanged 이벤트 처리
            userAccountsDialog.chkReportWhenNotAuthorized.CheckedChanged += new EventHandler(chkReportWhenNotAuthorized_CheckedChange);
            userAccountsDialog.btnReportWhenNotAuthorized.Click += new EventHandler(btnReportWhenNotAuthorized_Click);

            // 리포트 사용자 이름 저장 처리
            userAccountsDialog.btnTopDevice.Click += new EventHandler(btnTopDevice_Click);
            userAccountsDialog.chkStoreUserNameByDevice.CheckedChanged += new EventHandler(chkStoreUserNameByDevice_CheckedChanged);
            // Any edit to the top device address recomputes the label that shows the full range of
            // user-name devices.
            userAccountsDialog.txtStoreUserNameTopDevice.TextChanged += new EventHandler(txtTopDeviceAddress_TextChanged);
            // 비밀번호 입력 스크린 현황
            userAccountsDialog.chkPasswordCustomize.CheckedChanged += new EventHandler(chkPasswordCustomize_CheckedChanged);
        }

        /// <summary>
        /// The screen-number label and input follow the customize check box, so the number can be
        /// entered only while customizing is on. Any exception is logged rather than shown.
        /// </summary>
        private void chkPasswordCustomize_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                userAccountsDialog.lblCustomizeScreenNumber.Enabled = userAccountsDialog.chkPasswordCustomize.Checked;
                userAccountsDialog.intInputCustomizeScreen.Enabled = userAccountsDialog.chkPasswordCustomize.Checked;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// Enables the top-device label, text box, picker button and range label together with the
        /// store-user-name check box. The typed address is kept when the box is unchecked, but OK
        /// stores an empty address in that case.
        /// </summary>
        private void chkStoreUserNameByDevice_CheckedChanged(object sender, EventArgs e)
        {
            CheckBoxX chk = (CheckBoxX)sender;
            this.userAccountsDialog.lblTopDevice.Enabled = chk.Checked;
            this.userAccountsDialog.txtStoreUserNameTopDevice.Enabled = chk.Checked;
            this.userAccountsDialog.btnTopDevice.Enabled = chk.Checked;
            this.userAccountsDialog.lblUserNameRange.Enabled = chk.Checked;
        }

        /// <summary>
        /// Converts the typed address to the CDC form expected for a read/write word and asks the
        /// screen manager for the range text covering USER_NAME_ADDRESS_COUNT words from it. The
        /// result goes into the range label. Conversion errors are logged and leave the label
        /// unchanged.
        /// </summary>
        private void txtTopDeviceAddress_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                userAccountsDialog.lblUserNameRange.Text = WNVScreenEntityManager.Default.SetTopDeviceAddressRange(NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(userAccountsDialog.txtStoreUserNameTopDevice.Text, "WORD_RW", false, false), USER_NAME_ADDRESS_COUNT);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// SaveAlreadyExistingValues
        /// </summary>
        private void SaveAlreadyExistingValues()
        {
            //Set the current value to local list variables.
            UserManagerCDC.Instance.SetCloneData(ref localAllSecurityGroupsArry, ref localUserPasswordCDC, UserManagerCDC.Instance.AllSecurityGroupsArry, 
                UserManagerCDC.Instance.UserPasswordCDCArry);
            // The default-user ID and the project-open flag are copied into fields here. The
            // dialog then changes only these fields until OK writes them back.
            this.defaultUserID = UserManagerCDC.Instance.DefaultUserID;
            this.isUseProjectOpenPsw = UserManagerCDC.Instance.UsePasswordToOpenProject;
        }

        #region 장치 단축 설정 버튼이벤트

        /// <summary>
        /// Validates one device box against a TCE type filter. On success it writes the normalized
        /// address back into the box, registers a display symbol for it and returns true. On
        /// failure it still writes back any partly normalized address the validator returned, shows
        /// an error box and returns false. The callers then switch to the options tab and focus the
        /// box.
        /// </summary>
        private bool userAccountObj_ValidateDeviceOnOKClick(TextBox deviceTextBox, string tceDeviceTypeFilter)
        {
            // get the input device name
            string deviceAddress = deviceTextBox.Text;
            bool isValidDevice = false;

            // If device is valid
            if (NV3HelperFunctions.ValidateDeviceAddressInTCE(deviceAddress, tceDeviceTypeFilter, out string validated, false, false))
            {
                deviceTextBox.Text = validated;
                isValidDevice = true;
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(deviceTextBox.Text);
                return true;
            }
            else
            {
                string messageBoxCaption = "WindO/I-NV4";
                string messageBoxText = XMLResourceManager.Default.GetMLString("WNV_DEVICE_IS_INVALID_50");
                if (!string.IsNullOrEmpty(validated))
                {
                    deviceTextBox.Text = validated;
                }
                MessageBox.Show(messageBoxText, messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return isValidDevice;
        }
        #endregion

        #region 단축 설정 컨트롤 이벤트 처리
        /// <summary>
        /// An empty minutes box on leave is reset to the integer input's minimum. The TextChanged
        /// handler then carries that minimum into the integer input.
        /// </summary>
        private void txtIntInput_Leave(object sender, EventArgs e)
        {
            System.Windows.Forms.TextBox txtIntInput = sender as TextBox;
            if (string.IsNullOrEmpty(txtIntInput.Text))
            {
                txtIntInput.ResetText();
                txtIntInput.Text = this.userAccountsDialog.intInputMinutes.MinValue.ToString();
            }
        }
        #endregion

        /// <summary>
        /// chkUseSecurityFunctions_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkUseSecurityFunctions_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (userAccountsDialog.chkUseSecurityFunctions.Checked)
                {
                    this.SetControlsState(true);
                }
                else
                {
                    if ((localUserPasswordCDC[0] != null))
                    {
                        userAccountsDialog.txtUserName.Text = localUserPasswordCDC[0].UserName;
                        userAccountsDialog.txtPassword.Text = localUserPasswordCDC[0].UserPassword;
                        userAccountsDialog.txtConfirmPassword.Text = localUserPasswordCDC[0].UserPassword;
                    }

                    this.SetControlsState(false);

                    userAccountsDialog.dgvUsers.Rows[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        #region	사용자 계정 대화상자 인증,  업데이트 양식 일관성 처리
        /// <summary>
        /// Each change is passed to the shared helper with the user-name rule, which checks the
        /// text in the box the event came from.
        /// </summary>
        private void txtUserName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Helper.UserNameOrPasswordTextValidate((TextBox)sender, GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.RegulateTextForUserName);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// Same helper as for the user name, but with the password rule, for all four password
        /// boxes.
        /// </summary>
        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Helper.UserNameOrPasswordTextValidate((TextBox)sender, GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.RegulateTextForPassword);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }
        #endregion

        /// <summary>
        /// SetControlsState
        /// </summary>
        /// <param name="isUseSecurityFunctions"></param>
        private void SetControlsState(bool isUseSecurityFunctions)
        {
            //사용자 이름
            userAccountsDialog.lblUserName.Visible = !isUseSecurityFunctions;
            userAccountsDialog.txtUserName.Visible = !isUseSecurityFunctions;

            //패스워드
            this.userAccountsDialog.lblPassword.Visible = !isUseSecurityFunctions;
            this.userAccountsDialog.txtPassword.Visible = !isUseSecurityFunctions;

            if (isShowPassword)
            {
                this.userAccountsDialog.lblConfirmPassword.Visible = false;
                this.userAccountsDialog.txtConfirmPassword.Visible = false;
            }
            else
            {
                this.userAccountsDialog.lblConfirmPassword.Visible = !isUseSecurityFunctions;
                this.userAccountsDialog.txtConfirmPassword.Visible = !isUseSecurityFunctions;
            }

            // 사용자 계정 다이얼로그 추가관련 비활성화
            this.userAccountsDialog.lblUserList.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.dgvUsers.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.btnAddUser.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.btnEditUser.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.btnRemoveUser.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.lblDefaultUser.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.cmbDefaultUser.Visible = isUseSecurityFunctions;

            // 사용자 계정 옵션에 대한 컨트롤
            this.userAccountsDialog.chkChangeUserByDevice.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.txtChangeUserByDevice.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.btnUserDevice.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.chkStoreUserNameByDevice.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.lblTopDevice.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.txtStoreUserNameTopDevice.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.btnTopDevice.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.lblUserNameRange.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.chkTimeToGetBacktoDefaultUser.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.intInputMinutes.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.lblMinutes.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.txtIntInput.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.chkStatusOfPasswordEntry.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.txtStatusPasswordEntry.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.btnStatusPasswordEntry.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.lblPwdScreenAuto.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.lblPwdScreenAuto.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.chkOperatePartObject.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.chkChangeScreen.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.chkChangeScreenAutoAfterPWD.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.chkReportWhenNotAuthorized.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.txtReportWhenNotAuthorized.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.btnReportWhenNotAuthorized.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.chkPasswordCustomize.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.lblCustomizeScreenNumber.Visible = isUseSecurityFunctions;
            this.userAccountsDialog.intInputCustomizeScreen.Visible = isUseSecurityFunctions;
            // Re-runs the two dependent check box handlers with null arguments so that their
            // Enabled states match the current Checked values. Neither handler uses its arguments.
            this.chkChangeScreen_CheckedChange(null, null);
            this.chkReportWhenNotAuthorized_CheckedChange(null, null);
            // Refreshes the user-name range label from whatever top device address is currently
            // typed, the same way as the text-changed handler.
            userAccountsDialog.lblUserNameRange.Text = WNVScreenEntityManager.Default.SetTopDeviceAddressRange(NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(userAccountsDialog.txtStoreUserNameTopDevice.Text, "WORD_RW", false, false), USER_NAME_ADDRESS_COUNT);

        }

        /// <summary>
        /// btnAddUser_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddUser_Click(object sender, EventArgs e)
        {
            try
            {
                UserPasswordDialogHandler userPasswordDialogHandler = new UserPasswordDialogHandler(0, ref localAllSecurityGroupsArry, ref localUserPasswordCDC, true, isShowPassword);
                this.newlyAddedUserId = userPasswordDialogHandler.NewlyAddedUserID;

                // Remembered before RefreshData, because RefreshData rebinds the grid and always
                // selects row 0.
                int selectedRowIndex = 0;

                if(userAccountsDialog.dgvUsers.SelectedRows.Count > 0)
                {
                    selectedRowIndex = userAccountsDialog.dgvUsers.SelectedRows[0].Index;
                }

                RefreshData();
                            
                if (newlyAddedUserId > 0)
                {
                    //최등 생성한 사용자에게 포커스를 주도록 한다.
                    setDataGridFocus();
                }
                else
                {
                    userAccountsDialog.dgvUsers.Rows[selectedRowIndex].Selected = true;
                    userAccountsDialog.dgvUsers.FirstDisplayedScrollingRowIndex = selectedRowIndex;
                }
                WNVManager.Default.UpdateGroupInfoUsedByUser(localAllSecurityGroupsArry, localUserPasswordCDC);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// setDataGridFocus
        /// </summary>
        private void setDataGridFocus()
        {
            for (int x = 0; x < userAccountsDialog.dgvUsers.Rows.Count; x++)
            {
                int userid = 0;
                if (int.TryParse(userAccountsDialog.dgvUsers.Rows[x].Cells[USERSDATAGRID_COLUMN_NO].Value.ToString(), out userid) && userid == this.newlyAddedUserId)
                {
                    // 새로추가된 사용자에 대해서 Selected를 일으켜 준다.
                    userAccountsDialog.dgvUsers.Rows[x].Selected = true;
                    userAccountsDialog.dgvUsers.FirstDisplayedScrollingRowIndex = x;
                    break;
                }
            }
        }

        /// <summary>
        /// Edits the selected user, then reselects the row that was selected before, since
        /// RefreshData moves the selection to row 0. Group usage information is refreshed after the
        /// edit. A click with no selected row throws, and the exception is logged.
        /// </summary>
        private void btnEditUser_Click(object sender, EventArgs e)
        {
            try
            {
                int selectedRowIndex = userAccountsDialog.dgvUsers.SelectedRows[0].Index;
                this.EditUser();

                //편집후 이전에 선택한 행에 포커스가 가도록 처리
                userAccountsDialog.dgvUsers.Rows[selectedRowIndex].Selected = true;
                WNVManager.Default.UpdateGroupInfoUsedByUser(localAllSecurityGroupsArry, localUserPasswordCDC);
            }
            catch(Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// Opens the per-user dialog in edit mode for the selected row's ID. The unboxing cast to
        /// short requires the ID cell to hold a short. With no row selected it does nothing.
        /// </summary>
        private void EditUser()
        {
            if (userAccountsDialog.dgvUsers.SelectedRows.Count > 0)
            {
                UserPasswordDialogHandler userPasswordDialogHandler = new UserPasswordDialogHandler((short)userAccountsDialog.dgvUsers.SelectedRows[0].Cells[USERSDATAGRID_COLUMN_NO].Value, ref localAllSecurityGroupsArry, ref localUserPasswordCDC, false, isShowPassword);
                RefreshData();
            }            
         }

        /// <summary>
        /// btnRemoveUser_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemoveUser_Click(object sender, EventArgs e)
        {
            short userID = 0;
            int selectedRowIndex = 0;
            
            selectedRowIndex = userAccountsDialog.dgvUsers.SelectedRows[0].Index;

            if (userAccountsDialog.dgvUsers.SelectedRows.Count > 0)
            {
                userID = (short)userAccountsDialog.dgvUsers.SelectedRows[0].Cells[USERSDATAGRID_COLUMN_NO].Value;

                UserPasswordCDC deleteUser = new UserPasswordCDC();
                foreach(UserPasswordCDC u in localUserPasswordCDC)
                {
                    if(userID == u.UserID)
                    {
                        deleteUser = u;
                        break;
                    }
                }
                // If no user matched the ID, the placeholder object is passed to Remove, which
                // finds nothing and leaves the list unchanged.
                localUserPasswordCDC.Remove(deleteUser);

                if (userID == this.defaultUserID)
                {
                    this.defaultUserID = 0;
                }

                RefreshData();
            }

            if (selectedRowIndex == 0)
            {
                userAccountsDialog.dgvUsers.Rows[0].Selected = true;
                userAccountsDialog.dgvUsers.FirstDisplayedScrollingRowIndex = 0;
            }
            else
            {
                userAccountsDialog.dgvUsers.Rows[selectedRowIndex - 1].Selected = true;
                userAccountsDialog.dgvUsers.FirstDisplayedScrollingRowIndex = selectedRowIndex - 1;
            }
        }

        /// <summary>
        /// Rebuilds the grid from the working list: it sorts by UserID, recreates the columns,
        /// rebinds the sorted list and selects the first row. Selecting the first row raises
        /// SelectionChanged, which sets the Edit and Remove buttons. The default-user combo box is
        /// then reloaded. Finally the add limit and the one-user rule are applied on top of those
        /// button states.
        /// </summary>
        private void RefreshData()
        {
            // OrderBy makes a new list, so the field now refers to a different object than the one
            // passed to the per-user dialog before.
            this.localUserPasswordCDC = (localUserPasswordCDC.OrderBy(o => o.UserID)).ToList();
            this.loadDesignDatagridFrUsers();
            // Clearing DataSource before assigning the sorted list detaches the previous list from
            // the grid before the new one is bound.
            this.userAccountsDialog.dgvUsers.DataSource = null;
            this.userAccountsDialog.dgvUsers.DataSource = localUserPasswordCDC;
            this.userAccountsDialog.dgvUsers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            if (localUserPasswordCDC.Count > 0)
            {
                userAccountsDialog.dgvUsers.Rows[0].Selected = true;
            }

            LoadDefaultUserData();

            // At most 15 users: with 14 users Add stays enabled, and the 15th user disables it.
            if (localUserPasswordCDC.Count < 15)
            {
                userAccountsDialog.btnAddUser.Enabled = true;
            }
            else
            {
                userAccountsDialog.btnAddUser.Enabled = false;
            }

            // With exactly one user, Remove is disabled even though the row selection above may
            // have enabled it.
            if (localUserPasswordCDC.Count == 1)
            {
                userAccountsDialog.btnRemoveUser.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the default-user combo box with a "none" entry of value 0, followed by one entry
        /// per user with name and ID. It then selects the entry whose value is the current
        /// defaultUserID.
        /// </summary>
        private void LoadDefaultUserData()
        {
            UserPasswordCDC user = new UserPasswordCDC();
            BindingList<KeyValuePair<string, int>> pairList = new BindingList<KeyValuePair<string, int>>();
            pairList.Add(new KeyValuePair<string, int>(XMLResourceManager.Default.GetMLString("USER_SETTING_NONE"), 0));
            foreach(UserPasswordCDC u in localUserPasswordCDC)
            {
                this.userAccountsDialog.cmbDefaultUser.DisplayMember = "Key";
                this.userAccountsDialog.cmbDefaultUser.ValueMember = "Value";
                pairList.Add(new KeyValuePair<string, int>(u.UserName, u.UserID));
            }

            // defaultUserID is copied before DataSource is assigned. Binding can fire
            // SelectedIndexChanged, which would otherwise overwrite the field with the first
            // entry's value.
            short userID = (short)defaultUserID;
            this.userAccountsDialog.cmbDefaultUser.DataSource = pairList;
            // The combo box values are ints, so the short ID is widened to int for SelectedValue
            // to find the matching pair.
            this.userAccountsDialog.cmbDefaultUser.SelectedValue = (int)userID;
        }

        #region 단축 설정 컨트롤 이벤트 처리

        /// <summary>
        /// chkChangeUserByDevice_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 단축 설정에 대한 체크박스 예벤트 처리
        private void chkChangeUserByDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (userAccountsDialog.chkChangeUserByDevice.Checked)
            {
                this.userAccountsDialog.txtChangeUserByDevice.Enabled = true;
                this.userAccountsDialog.btnUserDevice.Enabled = true;
            }
            else
            {
                this.userAccountsDialog.txtChangeUserByDevice.Clear();
                this.userAccountsDialog.txtChangeUserByDevice.Enabled = false;
                this.userAccountsDialog.btnUserDevice.Enabled = false;
            }
        }

        /// <summary>
        /// chkTimeToGetBacktoDefaultUser_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkTimeToGetBacktoDefaultUser_CheckedChanged(object sender, EventArgs e)
        {
            if (userAccountsDialog.chkTimeToGetBacktoDefaultUser.Checked)
            {
                this.userAccountsDialog.intInputMinutes.Enabled = true;
                this.userAccountsDialog.txtIntInput.Enabled = true;
                this.userAccountsDialog.lblMinutes.Enabled = true;
                userAccountsDialog.intInputMinutes.Value = 5;
            }
            else
            {
                userAccountsDialog.intInputMinutes.Value = 5;
                this.userAccountsDialog.intInputMinutes.Enabled = false;
                this.userAccountsDialog.txtIntInput.Enabled = false;
                this.userAccountsDialog.lblMinutes.Enabled = false;
            }
        }

        /// <summary>
        /// chkStatusOfPasswordEntry_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkStatusOfPasswordEntry_CheckedChanged(object sender, EventArgs e)
        {
            if (userAccountsDialog.chkStatusOfPasswordEntry.Checked)
            {
                this.userAccountsDialog.txtStatusPasswordEntry.Enabled = true;
                this.userAccountsDialog.btnStatusPasswordEntry.Enabled = true;
            }
            else
            {
                this.userAccountsDialog.txtStatusPasswordEntry.Clear();
                this.userAccountsDialog.txtStatusPasswordEntry.Enabled = false;
                this.userAccountsDialog.btnStatusPasswordEntry.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the device picker for the change-user box, limited to read/write words. The picker
        /// writes the chosen address into the box.
        /// </summary>
        private void btnUserDevice_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(this.userAccountsDialog.txtChangeUserByDevice, "WORD_RW");
            }
            catch(Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// The top device uses the Internal variant of the picker, unlike the other device buttons,
        /// which use the All variant.
        /// </summary>
        private void btnTopDevice_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForInternal(this.userAccountsDialog.txtStoreUserNameTopDevice, "WORD_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnStatusPasswordEntry_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(this.userAccountsDialog.txtStatusPasswordEntry, "WORD_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }
        #endregion

        /// <summary>
        /// UserAccountsDialog_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserAccountsDialog_Load(object sender, EventArgs e)
        {
            try
            {
                userAccountsDialog.tabGeneral.Tag = "TXT=WNV_USER_ACCOUNTS_GENERAL_50";
                userAccountsDialog.tabOption.Tag = "TXT=WNV_USER_ACCOUNTS_OPTIONS_50";
                userAccountsDialog.tabControl2.SelectedTab = userAccountsDialog.tabGeneral;
                MultiLanguage.Default.UpdateStrings(userAccountsDialog);

                if (UserManagerCDC.Instance.UseSecurityFunctions)
                {
                    this.loadDesignDatagridFrUsers();
                    this.userAccountsDialog.dgvUsers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    userAccountsDialog.dgvUsers.DataSource = localUserPasswordCDC;
                }
                else
                {
                    // With security off, the single-user fields show the first user's name and
                    // password, which OK later saves back as the only account.
                    if ((localUserPasswordCDC[0] != null))
                    {
                        userAccountsDialog.txtUserName.Text = localUserPasswordCDC[0].UserName;
                        userAccountsDialog.txtPassword.Text = localUserPasswordCDC[0].UserPassword;
                        userAccountsDialog.txtConfirmPassword.Text = localUserPasswordCDC[0].UserPassword;
                    }
                }

                // Any value other than E_CHECKED or E_UNCHECKED leaves the check box as designed,
                // and the field keeps that value until the box is toggled.
                if (this.isUseProjectOpenPsw == eCheckState.E_CHECKED)
                {
                    userAccountsDialog.chkUsePasswordToOpenProject.Checked = true;
                }
                else if(this.isUseProjectOpenPsw == eCheckState.E_UNCHECKED)
                {
                    userAccountsDialog.chkUsePasswordToOpenProject.Checked = false;
                }
                userAccountsDialog.txtOpenProjectPassword.Text = UserManagerCDC.Instance.ProjectOpenUserPassword;
                userAccountsDialog.txtConfirmOpenProjectPassword.Text = UserManagerCDC.Instance.ProjectOpenUserPassword;

                //사용자 장치 설정
                this.userAccountsDialog.txtChangeUserByDevice.Enabled = UserManagerCDC.Instance.ChangeUserByDevice;
                userAccountsDialog.chkChangeUserByDevice.Checked = UserManagerCDC.Instance.ChangeUserByDevice;
                if (UserManagerCDC.Instance.ChangeUserByDevice)
                {
                    NV3HelperFunctions.UpdateTextBoxValues(userAccountsDialog.txtChangeUserByDevice, UserManagerCDC.Instance.ChangeUserDevice);
                }
                userAccountsDialog.chkStatusOfPasswordEntry.Checked = UserManagerCDC.Instance.StatusOfPasswordEntry;
                this.userAccountsDialog.txtStatusPasswordEntry.Enabled = UserManagerCDC.Instance.StatusOfPasswordEntry;
                if (UserManagerCDC.Instance.StatusOfPasswordEntry)
                {
                    NV3HelperFunctions.UpdateTextBoxValues(userAccountsDialog.txtStatusPasswordEntry, UserManagerCDC.Instance.StatusDevice);
                }
                this.userAccountsDialog.btnStatusPasswordEntry.Enabled = UserManagerCDC.Instance.StatusOfPasswordEntry;
                
                this.userAccountsDialog.btnUserDevice.Enabled = UserManagerCDC.Instance.ChangeUserByDevice;
                this.userAccountsDialog.intInputMinutes.Enabled = UserManagerCDC.Instance.BackToDefaultUser;
                userAccountsDialog.chkTimeToGetBacktoDefaultUser.Checked = UserManagerCDC.Instance.BackToDefaultUser;
                // This comes after the Checked assignment above, whose handler forces the value to
                // 5. The stored timeout therefore overrides that default.
                userAccountsDialog.intInputMinutes.Value = (int)UserManagerCDC.Instance.TimeOut;

                //화면변경 보안기능
                userAccountsDialog.chkOperatePartObject.Checked = UserManagerCDC.Instance.OperatePartObject;
                userAccountsDialog.chkChangeScreen.Checked = UserManagerCDC.Instance.ChangeScreen;
                userAccountsDialog.chkChangeScreenAutoAfterPWD.Checked = UserManagerCDC.Instance.ChangeScreenAutoAfterPWD;

                userAccountsDialog.chkReportWhenNotAuthorized.Checked = UserManagerCDC.Instance.ChkReportWhenNotAuthorized;
                if (UserManagerCDC.Instance.ChkReportWhenNotAuthorized)
                {
                    NV3HelperFunctions.UpdateTextBoxValues(userAccountsDialog.txtReportWhenNotAuthorized, UserManagerCDC.Instance.TxtReportWhenNotAuthorized);
                }
                // 리포트 사용자 이름 저장처리 
                userAccountsDialog.chkStoreUserNameByDevice.Checked = UserManagerCDC.Instance.IsStoreUserNameByDevice;
                if (UserManagerCDC.Instance.IsStoreUserNameByDevice)
                {
                    NV3HelperFunctions.UpdateTextBoxValues(userAccountsDialog.txtStoreUserNameTopDevice, UserManagerCDC.Instance.StoreUserNameTopDevice);
                }

                // 비밀번호 입력 스크린 현황
                bool useCustomizePasswordInputScreens = UserManagerCDC.Instance.IsCustomizePasswordInputScreens;
                userAccountsDialog.chkPasswordCustomize.Checked = useCustomizePasswordInputScreens;
                this.userAccountsDialog.lblCustomizeScreenNumber.Enabled = useCustomizePasswordInputScreens;
                this.userAccountsDialog.intInputCustomizeScreen.Enabled = useCustomizePasswordInputScreens;
                // The stored screen number is loaded only when customizing is on. Otherwise the
                // input keeps its designer value.
                if (useCustomizePasswordInputScreens)
                {
                    userAccountsDialog.intInputCustomizeScreen.Value = UserManagerCDC.Instance.DefaultCustomizePasswordInputScreenNo;
                }

                // RefreshData already calls LoadDefaultUserData, so the second call rebuilds the
                // combo box again from the same data.
                RefreshData();
                LoadDefaultUserData();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// loadDesignDatagridFrUsers
        /// </summary>
        private void loadDesignDatagridFrUsers()
        {
            userAccountsDialog.dgvUsers.Columns.Clear();
            userAccountsDialog.dgvUsers.AutoGenerateColumns = false;

            string column1 = XMLResourceManager.Default.GetMLString("USER_SETTING_COLUMN_1");
            string column2 = XMLResourceManager.Default.GetMLString("USER_SETTING_COLUMN_2");
            string column3 = XMLResourceManager.Default.GetMLString("USER_SETTING_COLUMN_3");
            string column4 = XMLResourceManager.Default.GetMLString("USER_SETTING_COLUMN_4");

            userAccountsDialog.dgvUsers.Columns.Add("UserId", column1);
            userAccountsDialog.dgvUsers.Columns.Add("UserName", column2);
            userAccountsDialog.dgvUsers.Columns.Add("UserPassword", column3);
            userAccountsDialog.dgvUsers.Columns.Add("SecurityGroup", column4);

            userAccountsDialog.dgvUsers.Columns[USERSDATAGRID_COLUMN_NO].DataPropertyName = "UserId";
            userAccountsDialog.dgvUsers.Columns[USERSDATAGRID_COLUMN_NO].Resizable = System.Windows.Forms.DataGridViewTriState.True;
            userAccountsDialog.dgvUsers.Columns[USERSDATAGRID_COLUMN_NO].Width = COLUMN_NO_WIDTH;

            userAccountsDialog.dgvUsers.Columns[USERSDATAGRID_COLUMN_USERNAME].DataPropertyName = "UserName";
            userAccountsDialog.dgvUsers.Columns[USERSDATAGRID_COLUMN_USERNAME].Resizable = System.Windows.Forms.DataGridViewTriState.True;
            userAccountsDialog.dgvUsers.Columns[USERSDATAGRID_COLUMN_USERNAME].Width = COLUMN_NAME_WIDTH;

            userAccountsDialog.dgvUsers.Columns[USERSDATAGRID_COLUMN_PASSWORD].DataPropertyName = "UserPassword";
            userAccountsDialog.dgvUsers.Columns[USERSDATAGRID_COLUMN_PASSWORD].Resizable = System.Windows.Forms.DataGridViewTriState.True;
            userAccountsDialog.dgvUsers.Columns[USERSDATAGRID_COLUMN_PASSWORD].Width = COLUMN_NAME_WIDTH;

            userAccountsDialog.dgvUsers.Columns[USERSDATAGRID_COLUMN_SECURITY_GROUP].DataPropertyName = "AssignedGroups";
            userAccountsDialog.dgvUsers.Columns[USERSDATAGRID_COLUMN_SECURITY_GROUP].Resizable = System.Windows.Forms.DataGridViewTriState.True;
            userAccountsDialog.dgvUsers.Columns[USERSDATAGRID_COLUMN_SECURITY_GROUP].Width = COLUMN_GROUP_WIDTH;

            // DataGridView 선택 설정
            userAccountsDialog.dgvUsers.ColumnHeadersDefaultCellStyle.SelectionBackColor = userAccountsDialog.dgvUsers.BackgroundColor;
        }


        /// <summary>
        /// Stores the chosen user's ID as the default. Choosing the "none" entry stores 0. A
        /// negative value is ignored.
        /// </summary>
        private void cmbDefaultUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            if((int)userAccountsDialog.cmbDefaultUser.SelectedValue >= 0)
            {
                this.defaultUserID = short.Parse(userAccountsDialog.cmbDefaultUser.SelectedValue.ToString());
            }
        }

        /// <summary>
        /// Only closes the form. Nothing is written to UserManagerCDC.Instance, because the
        /// write-back happens only in btnOK_Click.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            userAccountsDialog.Close();
        }

        /// <summary>
        /// Commits the dialog only after ValidateData passes. Device addresses are stored only when
        /// their box is enabled and stored as empty otherwise. With security off, the user list is
        /// rebuilt as a single account from the name and password fields. Everything is then
        /// written to the shared manager, and the screens, status bar, tree, object list and
        /// password-input screens are refreshed. A long administrator name may show a warning
        /// before the form closes. Exceptions are logged and leave the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidateData())
                {
                    // 단축 설정에 대한 부분에 대해서는 우선 설정을 디바이스 정보를 설정한다.
                    if (this.userAccountsDialog.intInputMinutes.Enabled)
                    {
                        UserManagerCDC.Instance.TimeOut = (short)this.userAccountsDialog.intInputMinutes.Value;
                    }

                    if (this.userAccountsDialog.txtStatusPasswordEntry.Enabled)
                    {
                        UserManagerCDC.Instance.StatusDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.userAccountsDialog.txtStatusPasswordEntry.Text);
                    }
                    else
                    {
                        UserManagerCDC.Instance.StatusDevice = string.Empty;
                    }

                    if (this.userAccountsDialog.txtChangeUserByDevice.Enabled)
                    {
                        UserManagerCDC.Instance.ChangeUserDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.userAccountsDialog.txtChangeUserByDevice.Text);
                    }
                    else
                    {
                        UserManagerCDC.Instance.ChangeUserDevice = string.Empty;
                    }

                    // The store-user-name flag is set first. The check below then decides from
                    // this flag alone whether the top device address is kept or cleared.
                    if (this.userAccountsDialog.chkStoreUserNameByDevice.Enabled && this.userAccountsDialog.chkUseSecurityFunctions.Checked)
                    {
                        UserManagerCDC.Instance.IsStoreUserNameByDevice = this.userAccountsDialog.chkStoreUserNameByDevice.Checked;
                    }
                    else
                    {
                        UserManagerCDC.Instance.IsStoreUserNameByDevice = false;
                    }

                    if (UserManagerCDC.Instance.IsStoreUserNameByDevice)
                    {
                        UserManagerCDC.Instance.StoreUserNameTopDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.userAccountsDialog.txtStoreUserNameTopDevice.Text);
                    }
                    else
                    {
                        UserManagerCDC.Instance.StoreUserNameTopDevice = string.Empty;
                    }

                    if (this.userAccountsDialog.txtReportWhenNotAuthorized.Enabled)
                    {
                        UserManagerCDC.Instance.TxtReportWhenNotAuthorized = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.userAccountsDialog.txtReportWhenNotAuthorized.Text);
                    }
                    else
                    {
                        UserManagerCDC.Instance.TxtReportWhenNotAuthorized = string.Empty;
                    }

                    // Single-user mode: the working list is replaced by one user with ID 1, built
                    // from the trimmed name and the password. That user is put in the groups named
                    // Administrator, Operator and Reader. Find returns null for a group name that
                    // does not exist, and that null is added as it is.
                    if (!userAccountsDialog.chkUseSecurityFunctions.Checked)
                    {
                        // clear current user data
                        localUserPasswordCDC.Clear();

                        //add a new user.
                        UserPasswordCDC user = new UserPasswordCDC();
                        user.UserID = 1;
                        user.UserName = userAccountsDialog.txtUserName.Text.Trim();
                        user.UserPassword = userAccountsDialog.txtPassword.Text;
                        user.GroupPassword.Add(localAllSecurityGroupsArry.Find(group => group.GroupName == "Administrator"));
                        user.GroupPassword.Add(localAllSecurityGroupsArry.Find(group => group.GroupName == "Operator"));
                        user.GroupPassword.Add(localAllSecurityGroupsArry.Find(group => group.GroupName == "Reader"));
                        localUserPasswordCDC.Add(user);
                        // A default of 1 still points at the rebuilt user; any other ID no longer
                        // exists, so the default becomes none.
                        if (defaultUserID != 1)
                        {
                            defaultUserID = 0;
                        }

                        // 웹 HMI 용 UserList 가 변하면 그룹에 대한 permission 값을 user 의 permission 값에 맞게 셋팅한다
                        if (WNVManager.Default.projectCDC.WebPageCDCList != null && WNVManager.Default.projectCDC.WebPageCDCList.Count > 0)
                        {
                            foreach(WebPageCDC wpCDC in WNVManager.Default.projectCDC.WebPageCDCList)
                            {
                                // Sets one permission bit per security group and leaves bit 0
                                // clear. With 3 groups, 2^(3+1) - 2 = 14, which is binary 1110.
                                // The count is read from the shared manager, which still holds the
                                // groups from before this dialog, because the local groups are
                                // assigned to it only after this loop.
                                wpCDC.Permission = ((int)Math.Pow(2, (UserManagerCDC.Instance.AllSecurityGroupsArry.Count() + 1))) - 2;
                            }
                        }
                    }

                    UserManagerCDC.Instance.AllSecurityGroupsArry = localAllSecurityGroupsArry;
                    UserManagerCDC.Instance.UserPasswordCDCArry = localUserPasswordCDC;

                    UserManagerCDC.Instance.ChangeUserByDevice = userAccountsDialog.chkChangeUserByDevice.Checked;
                    UserManagerCDC.Instance.BackToDefaultUser = userAccountsDialog.chkTimeToGetBacktoDefaultUser.Checked;
                    UserManagerCDC.Instance.StatusOfPasswordEntry = userAccountsDialog.chkStatusOfPasswordEntry.Checked;
                    UserManagerCDC.Instance.UseSecurityFunctions = userAccountsDialog.chkUseSecurityFunctions.Checked;

                    UserManagerCDC.Instance.ProjectOpenUserPassword = userAccountsDialog.txtOpenProjectPassword.Text;
                    UserManagerCDC.Instance.UsePasswordToOpenProject = this.isUseProjectOpenPsw;
                    UserManagerCDC.Instance.OperatePartObject = userAccountsDialog.chkOperatePartObject.Checked;
                    UserManagerCDC.Instance.ChangeScreen = userAccountsDialog.chkChangeScreen.Checked;
                    UserManagerCDC.Instance.ChangeScreenAutoAfterPWD = userAccountsDialog.chkChangeScreenAutoAfterPWD.Checked;
                    UserManagerCDC.Instance.ChkReportWhenNotAuthorized = userAccountsDialog.chkReportWhenNotAuthorized.Checked;
                    // Marks the manager as changed and then sets the default user. Both happen
                    // before the screen and status bar refreshes that read the manager.
                    UserManagerCDC.Instance.IsModified = true;


                    UserManagerCDC.Instance.DefaultUserID = this.defaultUserID;

                    WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(UserManagerCDC.Instance);

                    // 상태 표시줄에 유저그룹을 추가한다. 사용자 그룹 추가
                    WNVScreenEntityManager.Default.AddUserIntoSecurityGrpToStatusBar(true);

                    WNVManager.Default.ProjectWindowTreeManager.ResetSecurityGroup();

                    // Button을 활성화 시켜 준다.
                   WNVScreenEntityManager.Default.MainForm.nvOption.btnChangeSecurityGroup.Enabled = UserManagerCDC.Instance.UseSecurityFunctions;
                    ObjectListManager.Default.Initialize(true);
                    
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(userAccountsDialog.txtStatusPasswordEntry.Text);
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(userAccountsDialog.txtChangeUserByDevice.Text);
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(userAccountsDialog.txtStoreUserNameTopDevice.Text);
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(userAccountsDialog.txtReportWhenNotAuthorized.Text); 

                    // The customize flag is cleared and set again only when security and
                    // customizing are both checked. This way turning security off also turns
                    // customizing off.
                    UserManagerCDC.Instance.IsCustomizePasswordInputScreens = false;

                    if (userAccountsDialog.chkUseSecurityFunctions.Checked && userAccountsDialog.chkPasswordCustomize.Checked)
                    {
                        UserManagerCDC.Instance.DefaultCustomizePasswordInputScreenNo = (short)userAccountsDialog.intInputCustomizeScreen.Value;
                        UserManagerCDC.Instance.IsCustomizePasswordInputScreens = true;
                    }

                    // When customized password-input screens are in use, they are imported if the
                    // project tree has no node with that caption or no screen is a password-input
                    // screen. The two toolbar buttons are then enabled. Otherwise the buttons are
                    // disabled, any open tab whose text contains one of the numbers in the loop is
                    // closed as a popup screen, and the customized screens are removed.
                    if (Helper.IsUseCustomizePasswordInputScreen())
                    {
                        if (WNVManager.Default.ProjectWindowTreeManager.ProjectWindowTree.Nodes.Find(XMLResourceManager.Default.GetMLString("WNV_PROJECT_WINDOW_TEXT_PASSWORD_INPUT_SCREENS_50"), true).Length == 0
                            || !WNVScreenEntityManager.Default.ScreenList.List.Any(screen => Helper.IsPasswordInputScreen(screen.GetComponent())))
                        {
                            WNVManager.Default.ImportCustomizePasswordInputScreens();
                        }

                        WNVManager.Default.mainForm.nvHomeScreens.ButtonWNVPasswordInputScreen.Enabled = true;
                        WNVManager.Default.mainForm.nvHomeScreens.ButtonWNVOpenPasswordInputScreen.Enabled = true;
                    }
                    else
                    {
                        WNVManager.Default.mainForm.nvHomeScreens.ButtonWNVPasswordInputScreen.Enabled = false;
                        WNVManager.Default.mainForm.nvHomeScreens.ButtonWNVOpenPasswordInputScreen.Enabled = false;

                        // Close the password window.
                        for (int x = 3026; x <= 3033; ++x)
                        {
                            foreach (DockContainerItem tab in WNVScreenEntityManager.Default.MainForm.wnvBar.Items)
                            {
                                if (tab.Text.Contains(x.ToString()))
                                {
                                    WNVScreenEntityManager.Default.CloseScreen(x, "Popup Screen");
                                    break;
                                }
                            }
                        }
                        WNVManager.Default.RemoveCustomizePasswordInputScreens();
                    }

                    // The length warning applies to each user in the Administrator group when
                    // security is on, or to the single user with ID 1 when it is off. A
                    // 10-character name triggers it and a 9-character name does not. An INI value
                    // of 1 for UserLengthWarning suppresses the message.
                    bool isWarn = false;
                    if (userAccountsDialog.chkUseSecurityFunctions.Checked)
                    {
                        isWarn = localUserPasswordCDC
                            .Where(cdc => cdc.GroupPassword.Any(grp => grp.GroupName == "Administrator"))
                            .ToList().Any(admin => admin.UserName.Length > 9);
                    }
                    else
                    {
                        UserPasswordCDC user1 = localUserPasswordCDC.Where(cdc => cdc.UserID == 1).FirstOrDefault();
                        if(user1 != null)
                        {
                            isWarn = user1.UserName.Length > 9;
                        }
                       
                    }
                    if (isWarn)
                    {
                        if (ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "SECURITY", "UserLengthWarning", 0) != 1)
                        {
                            UserLengthWarningMessage userLengthMsg = new UserLengthWarningMessage();
                            userLengthMsg.ShowDialog(userAccountsDialog);
                        }
                    }

                    userAccountsDialog.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// SetNewUser
        /// </summary>
        private void SetNewUser()
        {
            UserManagerCDC.Instance.ClearAllUsers();
            UserManagerCDC.Instance.AddDefaultUser(userAccountsDialog.txtUserName.Text.Trim(), userAccountsDialog.txtPassword.Text);
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, which switches to the
        /// relevant tab, focuses the control and shows a message. Single-user mode checks the name.
        /// Security mode checks every listed user name for a leading '#' when the current OI type
        /// does not allow it. After that come the password length and confirmation, the project
        /// password, the device boxes, the minutes range, the group-1 membership rule and the
        /// report device.
        /// </summary>
        private bool ValidateData()
        {
            string messageBoxText;

            if (!userAccountsDialog.chkUseSecurityFunctions.Checked)
            {
                // The trimmed name is written back to the box, so OK later stores it without
                // surrounding spaces.
                userAccountsDialog.txtUserName.Text = userAccountsDialog.txtUserName.Text.Trim();
                if (string.IsNullOrEmpty(userAccountsDialog.txtUserName.Text))
                {
                    userAccountsDialog.tabControl2.SelectedTab = userAccountsDialog.tabGeneral;
                    userAccountsDialog.txtUserName.Focus();
                    messageBoxText = XMLResourceManager.Default.GetMLString("WNV_errUserNameBlank_50");

                    MessageBox.Show(messageBoxText, errorBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSupportUserNameUsingSharpAsStart() && userAccountsDialog.txtUserName.Text.StartsWith("#"))
                {
                    userAccountsDialog.tabControl2.SelectedTab = userAccountsDialog.tabGeneral;
                    userAccountsDialog.txtUserName.Focus();
                    messageBoxText = XMLResourceManager.Default.GetMLString("WNV_USERACCOUNT_USER_NAME_INVALID_50");

                    MessageBox.Show(messageBoxText, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                foreach (UserPasswordCDC user in localUserPasswordCDC)
                {
                    if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSupportUserNameUsingSharpAsStart() && user.UserName.StartsWith("#"))
                    {
                        userAccountsDialog.tabControl2.SelectedTab = userAccountsDialog.tabGeneral;
                        userAccountsDialog.dgvUsers.Focus();
                        // IndexOf gives the user's position in the working list. It matches the
                        // grid row because the grid is bound to that same list.
                        userAccountsDialog.dgvUsers.Rows[localUserPasswordCDC.IndexOf(user)].Selected = true;
                        messageBoxText = XMLResourceManager.Default.GetMLString("WNV_USERACCOUNT_USER_NAME_INVALID_50");

                        MessageBox.Show(messageBoxText, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            // An empty password is allowed, but 1 to 3 characters are rejected: "abc" fails and
            // "abcd" passes. On failure both password boxes are cleared.
            if (!(userAccountsDialog.txtPassword.Text).Equals(string.Empty) && (userAccountsDialog.txtPassword.Text).Count() < 4)
            {
                messageBoxText = XMLResourceManager.Default.GetMLString("WNV_errNewPasswordBlank_50");

                MessageBox.Show(messageBoxText, errorBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                userAccountsDialog.tabControl2.SelectedTab = userAccountsDialog.tabGeneral;
                userAccountsDialog.txtPassword.Focus();
                userAccountsDialog.txtPassword.Clear();
                userAccountsDialog.txtConfirmPassword.Clear();
                return false;
            }


            // Confirmation checks run only when passwords are hidden or a project password is
            // required. The user-password comparison also needs security off, because in security
            // mode the per-user dialog handles passwords.
            if (!userAccountsDialog.chkShowPassword.Checked || userAccountsDialog.chkUsePasswordToOpenProject.Checked)
            {
                messageBoxText = XMLResourceManager.Default.GetMLString("WNV_SECURITY_INCORRECT_PASSWORD_MESSAGE_50");
                if (!userAccountsDialog.chkShowPassword.Checked && !userAccountsDialog.chkUseSecurityFunctions.Checked && userAccountsDialog.txtPassword.Text != userAccountsDialog.txtConfirmPassword.Text)
                {
                    MessageBox.Show(messageBoxText, errorBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    userAccountsDialog.tabControl2.SelectedTab = userAccountsDialog.tabGeneral;
                    userAccountsDialog.txtConfirmPassword.Focus();
                    return false;
                }

                if (userAccountsDialog.chkUsePasswordToOpenProject.Checked)
                {
                    // Same length rule as the user password: the project password may be empty,
                    // but otherwise it needs at least 4 characters.
                    if (!(userAccountsDialog.txtOpenProjectPassword.Text).Equals(string.Empty) && (userAccountsDialog.txtOpenProjectPassword.Text).Count() < 4)
                    {
                        messageBoxText = XMLResourceManager.Default.GetMLString("WNV_errNewPasswordBlank_50");

                        MessageBox.Show(messageBoxText, errorBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        userAccountsDialog.tabControl2.SelectedTab = userAccountsDialog.tabOption;
                        userAccountsDialog.txtOpenProjectPassword.Focus();
                        userAccountsDialog.txtOpenProjectPassword.Clear();
                        userAccountsDialog.txtConfirmOpenProjectPassword.Clear();
                        return false;
                    }

                    if (!userAccountsDialog.chkShowPassword.Checked && userAccountsDialog.txtOpenProjectPassword.Text != userAccountsDialog.txtConfirmOpenProjectPassword.Text)
                    {
                        MessageBox.Show(messageBoxText, errorBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        userAccountsDialog.tabControl2.SelectedTab = userAccountsDialog.tabOption;
                        userAccountsDialog.txtConfirmOpenProjectPassword.Focus();
                        return false;
                    }
                }
            }

            string messageBoxCaption;
            // Change-user-by-device needs a non-empty address that validates as a read/write word.
            // A valid address is normalized in the box by userAccountObj_ValidateDeviceOnOKClick.
            if (this.userAccountsDialog.chkUseSecurityFunctions.Checked && this.userAccountsDialog.chkChangeUserByDevice.Checked)
            {
                if (this.userAccountsDialog.txtChangeUserByDevice.Text.Trim().Equals(string.Empty))
                {
                    this.userAccountsDialog.tabControl2.SelectedTab = this.userAccountsDialog.tabOption;
                    this.userAccountsDialog.txtChangeUserByDevice.Focus();
                    messageBoxCaption = "WindO/I-NV4";
                    messageBoxText = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50");
                    MessageBox.Show(messageBoxText, messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!this.userAccountObj_ValidateDeviceOnOKClick(this.userAccountsDialog.txtChangeUserByDevice, "WORD_RW"))
                {
                    this.userAccountsDialog.tabControl2.SelectedTab = this.userAccountsDialog.tabOption;
                    this.userAccountsDialog.txtChangeUserByDevice.Focus();
                    return false;
                }
            }

            // The top device for user names must validate and leave room for all
            // USER_NAME_ADDRESS_COUNT words; IsVaildDeviceAddress shows its own message.
            if (this.userAccountsDialog.chkUseSecurityFunctions.Checked && userAccountsDialog.chkStoreUserNameByDevice.Checked && !IsVaildDeviceAddress(this.userAccountsDialog.txtStoreUserNameTopDevice.Text, "WORD_RW"))
            {
                this.userAccountsDialog.tabControl2.SelectedTab = this.userAccountsDialog.tabOption;                
                this.userAccountsDialog.txtStoreUserNameTopDevice.Focus();
                return false;
            }

            if (this.userAccountsDialog.chkUseSecurityFunctions.Checked && this.userAccountsDialog.chkStatusOfPasswordEntry.Checked)
            {
                if (this.userAccountsDialog.txtStatusPasswordEntry.Text.Trim().Equals(string.Empty))
                {
                    this.userAccountsDialog.tabControl2.SelectedTab = this.userAccountsDialog.tabOption;
                    this.userAccountsDialog.txtStatusPasswordEntry.Focus();
                    messageBoxCaption = "WindO/I-NV4";
                    messageBoxText = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50");
                    MessageBox.Show(messageBoxText, messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!this.userAccountObj_ValidateDeviceOnOKClick(this.userAccountsDialog.txtStatusPasswordEntry, "WORD_RW"))
                {
                    this.userAccountsDialog.tabControl2.SelectedTab = this.userAccountsDialog.tabOption;
                    this.userAccountsDialog.txtStatusPasswordEntry.Focus();
                    return false;
                }
            }

            // The minutes text must parse as an int. The integer input must then be between 0 and
            // 60 inclusive: 61 fails and 60 passes. When the text is empty, focus goes to the text
            // box; otherwise it goes to the integer input.
            if (this.userAccountsDialog.chkUseSecurityFunctions.Checked && this.userAccountsDialog.chkTimeToGetBacktoDefaultUser.Checked)
            {
                int isNumber = 0;
                if (!int.TryParse(userAccountsDialog.txtIntInput.Text, out isNumber))
                {
                    messageBoxText = XMLResourceManager.Default.GetMLString("USER_SETTING_INVALID_MINUTES");

                    MessageBox.Show(messageBoxText, errorBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    userAccountsDialog.tabControl2.SelectedTab = userAccountsDialog.tabOption;
                    if (string.IsNullOrEmpty(userAccountsDialog.txtIntInput.Text.Trim()))
                    {
                        userAccountsDialog.txtIntInput.Focus();
                    }
                    else
                    {
                        userAccountsDialog.txtIntInput.SelectAll();
                        userAccountsDialog.intInputMinutes.Focus();
                    }

                    return false;
                }

                if (userAccountsDialog.intInputMinutes.Value < 0 || userAccountsDialog.intInputMinutes.Value > 60 || string.IsNullOrEmpty(userAccountsDialog.txtIntInput.Text.Trim()))
                {
                    messageBoxText = XMLResourceManager.Default.GetMLString("USER_SETTING_INVALID_MINUTES");

                    MessageBox.Show(messageBoxText, errorBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    userAccountsDialog.tabControl2.SelectedTab = userAccountsDialog.tabOption;
                    if (string.IsNullOrEmpty(userAccountsDialog.txtIntInput.Text.Trim()))
                    {
                        userAccountsDialog.txtIntInput.Focus();
                    }
                    else
                    {
                        userAccountsDialog.intInputMinutes.Focus();
                    }

                    return false;
                }
            }

            // In security mode at least one user must belong to the group whose GroupID is 1, or
            // OK is refused. The "\n" escapes in the resource text are turned into real line
            // breaks.
            if (userAccountsDialog.chkUseSecurityFunctions.Checked && !(checkWhetherDefaultUSerUsed()))
            {
                messageBoxText = XMLResourceManager.Default.GetMLString("USER_SETTING_ADMIN_UNUSED");
                messageBoxText = messageBoxText.Replace("\\n", Environment.NewLine);
                MessageBox.Show(messageBoxText, errorBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                userAccountsDialog.tabControl2.SelectedTab = userAccountsDialog.tabGeneral;
                return false;
            }

            if (userAccountsDialog.chkUseSecurityFunctions.Checked && userAccountsDialog.chkReportWhenNotAuthorized.Checked)
            {
                if (userAccountsDialog.txtReportWhenNotAuthorized.Text.Trim().Equals(string.Empty))
                {
                    userAccountsDialog.tabControl2.SelectedTab = userAccountsDialog.tabOption;
                    userAccountsDialog.txtReportWhenNotAuthorized.Focus();
                    messageBoxCaption = "WindO/I-NV4";
                    messageBoxText = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50");
                    MessageBox.Show(messageBoxText, messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The report device is checked as a read/write bit, unlike the other device boxes,
                // which are checked as words.
                if (!this.userAccountObj_ValidateDeviceOnOKClick(userAccountsDialog.txtReportWhenNotAuthorized, "BIT_RW"))
                {
                    userAccountsDialog.tabControl2.SelectedTab = userAccountsDialog.tabOption;
                    userAccountsDialog.txtReportWhenNotAuthorized.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false and shows one message for the first problem found: an empty address, an
        /// address that is not a valid read/write word, or a block of USER_NAME_ADDRESS_COUNT words
        /// that would run past the end of the device range. The range check asks the TCE manager to
        /// step the address forward by that count and reads its out-of-range flag.
        /// </summary>
        private bool IsVaildDeviceAddress(string topDeviceAddress, string deviceTypeFilter)
        {
            global::Data.Core.Document entity = null;
            bool isOutOfRange = false;
            bool isValidDevice = true;
            string messageBoxText = string.Empty;

            if(string.IsNullOrEmpty(topDeviceAddress))
            {
                messageBoxText = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50");
            }
            else
            {
                string validateAddress = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(topDeviceAddress, deviceTypeFilter, false, false);
                if (!NV3HelperFunctions.ValidateDeviceAddress(validateAddress, "WORD_RW", out entity, true, false))
                {
                    messageBoxText = XMLResourceManager.Default.GetMLString("WNV_DEVICE_IS_INVALID_50");                    
                }
                else
                {
                    TCEManager.Instance.IncrementDeviceAddress(validateAddress, USER_NAME_ADDRESS_COUNT, ref isOutOfRange, 0, false);
                    if (isOutOfRange)
                    {
                        messageBoxText = XMLResourceManager.Default.GetMLString("WNV_DEVICE_ADDRESS_IS_OUT_OF_RANGE_50");                       
                    }
                }
            }

            if (!(string.IsNullOrEmpty(messageBoxText)))
            {
                isValidDevice = false;
                MessageBox.Show(messageBoxText, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return isValidDevice;
        }
        /// <summary>
        /// checkWhetherDefaultUSerUsed
        /// </summary>
        /// <returns></returns>
        private bool checkWhetherDefaultUSerUsed()
        {
            foreach (var puser in localUserPasswordCDC)
            {
                foreach (GroupPasswordCDC g in puser.GroupPassword)
                {
                    if (g.GroupID == 1)
                    {
                        return true;
                    }
                }

            }
            return false;
        }

        private void UserAccountsDialog_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
        }

        /// <summary>
        /// dgvUsers_CellDoubleClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUsers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.EditUser();
        }

        /// <summary>
        /// dgvUsers_ColumnHeaderMouseClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUsers_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            userAccountsDialog.dgvUsers.ClearSelection();            
        }

        /// <summary>
        /// Enables Edit and Remove when the first selected row has an ID. Remove is then disabled
        /// again if that user is the only one in the group whose GroupID is 1. For example, with
        /// users 1 and 3 in that group either can be removed, but with only user 1 in it user 1
        /// cannot. With no usable selection, both buttons are disabled.
        /// </summary>
        private void dgvUsers_SelectionChanged(object sender, EventArgs e)
        {
            int selectedNo = 0;
            List<int> adminUserId = new List<int>();
            try
            {
                if (userAccountsDialog.dgvUsers.SelectedRows.Count > 0 && userAccountsDialog.dgvUsers.SelectedRows[USERSDATAGRID_COLUMN_NO].Cells[USERSDATAGRID_COLUMN_NO].Value != null)
                {
                    int.TryParse(userAccountsDialog.dgvUsers.SelectedRows[USERSDATAGRID_COLUMN_NO].Cells[USERSDATAGRID_COLUMN_NO].Value.ToString(), out selectedNo);
                    userAccountsDialog.btnRemoveUser.Enabled = true;
                    userAccountsDialog.btnEditUser.Enabled = true;
                    foreach (UserPasswordCDC userInfo in localUserPasswordCDC)
                    {
                        foreach(GroupPasswordCDC gPass in userInfo.GroupPassword)
                        {
                            if(gPass.GroupID == 1)
                            {
                                adminUserId.Add(userInfo.UserID);
                            }
                        }
                    }
                    userAccountsDialog.btnRemoveUser.Enabled = !(adminUserId.Contains(selectedNo) && adminUserId.Count == 1);
                }
                else
                {
                    userAccountsDialog.btnRemoveUser.Enabled = false;
                    userAccountsDialog.btnEditUser.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// dgvUsers_CellFormatting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUsers_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if ((e.ColumnIndex == USERSDATAGRID_COLUMN_PASSWORD && !userAccountsDialog.chkShowPassword.Checked) && e.Value != null)
            {
                e.Value = new String('*', e.Value.ToString().Length);
            }
        }

        /// <summary>
        /// chkShowPassword_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshData();
            if (userAccountsDialog.chkShowPassword.Checked)
            {
                isShowPassword = true;
                userAccountsDialog.txtPassword.PasswordChar = (char)0;

                this.userAccountsDialog.lblConfirmPassword.Visible = false;
                this.userAccountsDialog.txtConfirmPassword.Visible = false;

                userAccountsDialog.txtOpenProjectPassword.PasswordChar = (char)0;
                this.userAccountsDialog.lblConfirmOpenProjectPassword.Visible = false;
                this.userAccountsDialog.txtConfirmOpenProjectPassword.Visible = false;
            }
            else
            {
                isShowPassword = false;
                userAccountsDialog.txtPassword.PasswordChar = '*';

                if (!userAccountsDialog.chkUseSecurityFunctions.Checked)
                {
                    this.userAccountsDialog.lblConfirmPassword.Visible = true;
                    this.userAccountsDialog.txtConfirmPassword.Visible = true;
                }

                userAccountsDialog.txtOpenProjectPassword.PasswordChar = '*';
                this.userAccountsDialog.lblConfirmOpenProjectPassword.Visible = true;
                this.userAccountsDialog.txtConfirmOpenProjectPassword.Visible = true;
            }
        }


        /// <summary>
        /// chkChangeScreen_CheckedChange
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkChangeScreen_CheckedChange(object sender, EventArgs e)
        {
            if (userAccountsDialog.chkChangeScreen.Checked)
            {
                this.userAccountsDialog.chkChangeScreenAutoAfterPWD.Enabled = true;
            }
            else
            {
                this.userAccountsDialog.chkChangeScreenAutoAfterPWD.Enabled = false;
                userAccountsDialog.chkChangeScreenAutoAfterPWD.Checked = true;
            }
        }

        /// <summary>
        /// chkReportWhenNotAuthorized_CheckedChange
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkReportWhenNotAuthorized_CheckedChange(object sender, EventArgs e)
        {
            if (userAccountsDialog.chkReportWhenNotAuthorized.Checked)
            {
                this.userAccountsDialog.txtReportWhenNotAuthorized.Enabled = true;
                this.userAccountsDialog.btnReportWhenNotAuthorized.Enabled = true;
            }
            else
            {
                this.userAccountsDialog.txtReportWhenNotAuthorized.Enabled = false;
                this.userAccountsDialog.btnReportWhenNotAuthorized.Enabled = false;
                this.userAccountsDialog.txtReportWhenNotAuthorized.Text = string.Empty;
            }
        }

        /// <summary>
        /// The picker for the report device is limited to read/write bits, matching the BIT_RW
        /// check in ValidateData.
        /// </summary>
        private void btnReportWhenNotAuthorized_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(this.userAccountsDialog.txtReportWhenNotAuthorized, "BIT_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// chkUsePasswordToOpenProject_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkUsePasswordToOpenProject_CheckedChanged(object sender, EventArgs e)
        {
            if (userAccountsDialog.chkUsePasswordToOpenProject.Checked)
            {
                this.isUseProjectOpenPsw = eCheckState.E_CHECKED;
                this.userAccountsDialog.txtOpenProjectPassword.Enabled = true;
                this.userAccountsDialog.txtConfirmOpenProjectPassword.Enabled = true;
            }
            else
            {
                this.isUseProjectOpenPsw = eCheckState.E_UNCHECKED;
                this.userAccountsDialog.txtOpenProjectPassword.Enabled = false;
                this.userAccountsDialog.txtConfirmOpenProjectPassword.Enabled = false;
            }
        }
        #region 시간 입력 처리
        /// <summary>
        /// The integer input and the minutes text box mirror each other: a value change rewrites
        /// the text, and the TextChanged handler below pushes any parsed number back.
        /// </summary>
        private void intInputMinutes_ValueChanged(object sender, EventArgs e)
        {
            userAccountsDialog.txtIntInput.Text = userAccountsDialog.intInputMinutes.Value.ToString();
        }

        /// <summary>
        /// Empty or non-numeric text is ignored, so the integer input keeps its last value until
        /// the text parses.
        /// </summary>
        private void txtIntInput_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(userAccountsDialog.txtIntInput.Text.Trim()))
            {
                int isNumber = 0;
                if (int.TryParse(userAccountsDialog.txtIntInput.Text, out isNumber))
                {
                    userAccountsDialog.intInputMinutes.Value = isNumber;
                }
            }
        }

        private void txtIntInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            //숫자가 아니면 처리 
            if (!(char.IsDigit(e.KeyChar)) && e.KeyChar != (char)Keys.Back)
            {
                // Only digit characters and backspace reach the box; every other typed character is swallowed.
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Up and Down step the minutes by one, clamped to the input's MinValue and MaxValue: Down
        /// at the minimum stays at the minimum. After either key the text box is rewritten from the
        /// value, so the displayed text always matches the stepped value.
        /// </summary>
        private void txtIntInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (userAccountsDialog.intInputMinutes.Value > userAccountsDialog.intInputMinutes.MinValue)
                {
                    userAccountsDialog.intInputMinutes.Value--;
                }
                else
                {
                    userAccountsDialog.intInputMinutes.Value = userAccountsDialog.intInputMinutes.MinValue;
                }
            }

            if (e.KeyCode == Keys.Up)
            {
                if (userAccountsDialog.intInputMinutes.Value < userAccountsDialog.intInputMinutes.MaxValue)
                {
                    userAccountsDialog.intInputMinutes.Value++;
                }
                else
                {
                    userAccountsDialog.intInputMinutes.Value = userAccountsDialog.intInputMinutes.MaxValue;
                }
            }
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            userAccountsDialog.txtIntInput.Text = userAccountsDialog.intInputMinutes.Value.ToString();
        }
        #endregion
    }
}
