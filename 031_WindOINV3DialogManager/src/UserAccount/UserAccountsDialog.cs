/*
 * Defines a modal User Accounts dialog built from DotNetBar controls and split into two tabs,
 * General and Options, with OK, Cancel and a Show Passwords check box below the tabs. The controls
 * are public fields, so the code that opens the dialog can fill them and read them back. The
 * General tab starts by showing one user name and password pair, while the user grid, its Add,
 * Edit and Remove buttons and the default-user combo start hidden. Help from the title-bar button
 * and from F1 both go to one shared help handler.
 */
using WindOINV3.Global;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserAccount
{
	/// <summary>
	/// Summary description for UserAccountsDialog.
	/// </summary>
	public class UserAccountsDialog : Form
	{
		/// <summary>
		/// Required designer variable
		/// </summary>
		private System.ComponentModel.IContainer components;
		public DevComponents.DotNetBar.ButtonX btnRemoveUser;
		public DevComponents.DotNetBar.ButtonX btnEditUser;
		public DevComponents.DotNetBar.ButtonX btnAddUser;
		public DevComponents.DotNetBar.LabelX lblDefaultUser;
		public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDefaultUser;
		public DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
		/// <summary>
		/// Set as the form's AcceptButton but given no DialogResult, so the dialog only closes with
		/// OK if something sets one.
		/// </summary>
		public DevComponents.DotNetBar.ButtonX btnOK;
		/// <summary>
		/// Set as the CancelButton with DialogResult.Cancel, so pressing Escape or clicking it
		/// closes the dialog as cancelled.
		/// </summary>
		public DevComponents.DotNetBar.ButtonX btnCancel;
		public DevComponents.DotNetBar.TabControl tabControl2;
		public DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
		public DevComponents.DotNetBar.TabItem tabGeneral;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkChangeUserByDevice;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkTimeToGetBacktoDefaultUser;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkStatusOfPasswordEntry;
		public DevComponents.DotNetBar.LabelX lblPwdScreenAuto;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkOperatePartObject;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkChangeScreen;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkChangeScreenAutoAfterPWD;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkReportWhenNotAuthorized;
		public DevComponents.DotNetBar.Controls.TextBoxX txtReportWhenNotAuthorized;
		public DevComponents.DotNetBar.ButtonX btnReportWhenNotAuthorized;
		public DevComponents.DotNetBar.Controls.TextBoxX txtChangeUserByDevice;
		public DevComponents.DotNetBar.Controls.TextBoxX txtStatusPasswordEntry;
		public DevComponents.DotNetBar.ButtonX btnStatusPasswordEntry;
		public DevComponents.DotNetBar.ButtonX btnUserDevice;
		/// <summary>
		/// Accepts 0 to 60 and starts disabled and hidden; it sits at the same spot as txtIntInput.
		/// </summary>
		public DevComponents.Editors.IntegerInput intInputMinutes;
		public DevComponents.DotNetBar.TabItem tabOption;
		/// <summary>
		/// Cells can be edited only from code, one cell is selected at a time, and users cannot add
		/// or delete rows.
		/// </summary>
		public DevComponents.DotNetBar.Controls.DataGridViewX dgvUsers;
		public DevComponents.DotNetBar.LabelX lblUserName;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkShowPassword;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkUsePasswordToOpenProject;
		public DevComponents.DotNetBar.Controls.TextBoxX txtOpenProjectPassword;
		public DevComponents.DotNetBar.LabelX lblConfirmOpenProjectPassword;
		public DevComponents.DotNetBar.Controls.TextBoxX txtConfirmOpenProjectPassword;
		/// <summary>
		/// Starts disabled and shares its location with intInputMinutes, so only one of the two
		/// should be visible at a time.
		/// </summary>
		public DevComponents.DotNetBar.Controls.TextBoxX txtIntInput;
		public DevComponents.DotNetBar.LabelX lblMinutes;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkStoreUserNameByDevice;
		public DevComponents.DotNetBar.LabelX lblUserNameRange;
		public DevComponents.DotNetBar.LabelX lblTopDevice;
		public DevComponents.DotNetBar.Controls.TextBoxX txtStoreUserNameTopDevice;
		public DevComponents.DotNetBar.ButtonX btnTopDevice;
		public DevComponents.DotNetBar.Controls.TextBoxX txtConfirmPassword;
		public DevComponents.DotNetBar.LabelX lblConfirmPassword;
		/// <summary>
		/// Masked with '*' and limited to 15 characters, the same as both confirm boxes; the user
		/// name allows 16.
		/// </summary>
		public DevComponents.DotNetBar.Controls.TextBoxX txtPassword;
		public DevComponents.DotNetBar.LabelX lblPassword;
		public DevComponents.DotNetBar.Controls.TextBoxX txtUserName;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkUseSecurityFunctions;
		public DevComponents.DotNetBar.LabelX lblUserList;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkPasswordCustomize;
		public DevComponents.DotNetBar.LabelX lblCustomizeScreenNumber;
		/// <summary>
		/// Limited to 3026 through 3033, starting at 3026, and disabled until enabled by other
		/// code.
		/// </summary>
		public DevComponents.Editors.IntegerInput intInputCustomizeScreen;

		public UserAccountsDialog()
		{
			// Required for Windows Form Designer support
			this.InitializeComponent();
			
			// Raised by the title-bar help button, which the designer turns on with HelpButton.
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(
				WindOINV3.CDC.Helper.HelpBtnClicked.Invoke);
		}

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Stays true for F1, which marks the key as handled, so no control receives it.
            bool returnValue = true;

            if (keyData == Keys.F1)
            {
                WindOINV3.CDC.Helper.HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                // Moves focus away from the current editor before base processing, so that editor
                // loses focus before the AcceptButton or CancelButton acts on the key.
                if (keyData == Keys.Enter)                          { this.btnOK.Focus(); }
                else if (keyData == Keys.Escape)                    { this.btnCancel.Focus(); }

                returnValue = base.ProcessCmdKey(ref msg, keyData);
            }
            return returnValue;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// False when called from the finalizer, where managed components must not be touched.
			if( disposing )
			{
				if(components != null)
				{
					// Releases the two tab items, which were created with this container.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tabControl2 = new DevComponents.DotNetBar.TabControl();
			this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
			this.txtConfirmPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.lblConfirmPassword = new DevComponents.DotNetBar.LabelX();
			this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.lblPassword = new DevComponents.DotNetBar.LabelX();
			this.txtUserName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.chkUseSecurityFunctions = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.dgvUsers = new DevComponents.DotNetBar.Controls.DataGridViewX();
			this.btnRemoveUser = new DevComponents.DotNetBar.ButtonX();
			this.btnEditUser = new DevComponents.DotNetBar.ButtonX();
			this.btnAddUser = new DevComponents.DotNetBar.ButtonX();
			this.lblDefaultUser = new DevComponents.DotNetBar.LabelX();
			this.cmbDefaultUser = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblUserList = new DevComponents.DotNetBar.LabelX();
			this.lblUserName = new DevComponents.DotNetBar.LabelX();
			this.tabGeneral = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
			this.lblUserNameRange = new DevComponents.DotNetBar.LabelX();
			this.chkStoreUserNameByDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblMinutes = new DevComponents.DotNetBar.LabelX();
			this.txtStatusPasswordEntry = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtChangeUserByDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtConfirmOpenProjectPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.lblConfirmOpenProjectPassword = new DevComponents.DotNetBar.LabelX();
			this.txtOpenProjectPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.chkUsePasswordToOpenProject = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.btnStatusPasswordEntry = new DevComponents.DotNetBar.ButtonX();
			this.btnUserDevice = new DevComponents.DotNetBar.ButtonX();
			this.chkChangeUserByDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkTimeToGetBacktoDefaultUser = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkStatusOfPasswordEntry = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.intInputCustomizeScreen = new DevComponents.Editors.IntegerInput();
			this.lblCustomizeScreenNumber = new DevComponents.DotNetBar.LabelX();
			this.chkPasswordCustomize = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblTopDevice = new DevComponents.DotNetBar.LabelX();
			this.lblPwdScreenAuto = new DevComponents.DotNetBar.LabelX();
			this.chkOperatePartObject = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkChangeScreen = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkChangeScreenAutoAfterPWD = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkReportWhenNotAuthorized = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.txtStoreUserNameTopDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.btnTopDevice = new DevComponents.DotNetBar.ButtonX();
			this.txtReportWhenNotAuthorized = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.btnReportWhenNotAuthorized = new DevComponents.DotNetBar.ButtonX();
			this.txtIntInput = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.intInputMinutes = new DevComponents.Editors.IntegerInput();
			this.tabOption = new DevComponents.DotNetBar.TabItem(this.components);
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.chkShowPassword = new DevComponents.DotNetBar.Controls.CheckBoxX();
			((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
			this.tabControl2.SuspendLayout();
			this.tabControlPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).BeginInit();
			this.tabControlPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.intInputCustomizeScreen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intInputMinutes)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl2
			// 
			this.tabControl2.CanReorderTabs = false;
			this.tabControl2.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
			this.tabControl2.ColorScheme.TabBackground2 = System.Drawing.Color.Empty;
			this.tabControl2.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
			this.tabControl2.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
			this.tabControl2.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(235))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(168))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(89))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(141))))), 1F)});
			this.tabControl2.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
			this.tabControl2.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
			this.tabControl2.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
			this.tabControl2.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
			this.tabControl2.Controls.Add(this.tabControlPanel2);
			this.tabControl2.Controls.Add(this.tabControlPanel1);
			this.tabControl2.Location = new System.Drawing.Point(8, 12);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.tabControl2.SelectedTabIndex = 1;
			this.tabControl2.Size = new System.Drawing.Size(621, 382);
			this.tabControl2.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
			this.tabControl2.TabIndex = 0;
			this.tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
			this.tabControl2.Tabs.Add(this.tabGeneral);
			this.tabControl2.Tabs.Add(this.tabOption);
			this.tabControl2.Text = "tabControl2";
			// 
			// tabControlPanel1
			// 
			this.tabControlPanel1.Controls.Add(this.txtConfirmPassword);
			this.tabControlPanel1.Controls.Add(this.lblConfirmPassword);
			this.tabControlPanel1.Controls.Add(this.txtPassword);
			this.tabControlPanel1.Controls.Add(this.lblPassword);
			this.tabControlPanel1.Controls.Add(this.txtUserName);
			this.tabControlPanel1.Controls.Add(this.chkUseSecurityFunctions);
			this.tabControlPanel1.Controls.Add(this.dgvUsers);
			this.tabControlPanel1.Controls.Add(this.btnRemoveUser);
			this.tabControlPanel1.Controls.Add(this.btnEditUser);
			this.tabControlPanel1.Controls.Add(this.btnAddUser);
			this.tabControlPanel1.Controls.Add(this.lblDefaultUser);
			this.tabControlPanel1.Controls.Add(this.cmbDefaultUser);
			this.tabControlPanel1.Controls.Add(this.lblUserList);
			this.tabControlPanel1.Controls.Add(this.lblUserName);
			this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel1.Location = new System.Drawing.Point(0, 24);
			this.tabControlPanel1.Margin = new System.Windows.Forms.Padding(10);
			this.tabControlPanel1.Name = "tabControlPanel1";
			this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel1.Size = new System.Drawing.Size(621, 358);
			this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
			this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
			this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
			this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
			this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabControlPanel1.Style.GradientAngle = 90;
			this.tabControlPanel1.StyleMouseDown.BackColor1.Color = System.Drawing.SystemColors.Control;
			this.tabControlPanel1.StyleMouseDown.BackColor2.Color = System.Drawing.SystemColors.Control;
			this.tabControlPanel1.TabIndex = 1;
			this.tabControlPanel1.TabItem = this.tabGeneral;
			this.txtConfirmPassword.Border.Class = "TextBoxBorder";
			this.txtConfirmPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtConfirmPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtConfirmPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtConfirmPassword.Location = new System.Drawing.Point(184, 87);
			this.txtConfirmPassword.MaxLength = 15;
			this.txtConfirmPassword.Name = "txtConfirmPassword";
			this.txtConfirmPassword.PasswordChar = '*';
			this.txtConfirmPassword.Size = new System.Drawing.Size(130, 21);
			this.txtConfirmPassword.TabIndex = 6;
			this.lblConfirmPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblConfirmPassword.Location = new System.Drawing.Point(24, 88);
			this.lblConfirmPassword.Name = "lblConfirmPassword";
			this.lblConfirmPassword.Size = new System.Drawing.Size(137, 19);
			this.lblConfirmPassword.TabIndex = 8;
			this.lblConfirmPassword.Tag = "TXT=WNV_CONFIRM_PASSWORD_50";
			this.lblConfirmPassword.Text = "&Confirm Password:";
			this.txtPassword.Border.Class = "TextBoxBorder";
			this.txtPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtPassword.Location = new System.Drawing.Point(184, 60);
			this.txtPassword.MaxLength = 15;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(130, 21);
			this.txtPassword.TabIndex = 5;
			this.lblPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblPassword.Location = new System.Drawing.Point(24, 61);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(137, 19);
			this.lblPassword.TabIndex = 4;
			this.lblPassword.Tag = "TXT=WNV_PASSWORD_50";
			this.lblPassword.Text = "&Password:";
			this.txtUserName.Border.Class = "TextBoxBorder";
			this.txtUserName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtUserName.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtUserName.Location = new System.Drawing.Point(184, 33);
			this.txtUserName.MaxLength = 16;
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(130, 21);
			this.txtUserName.TabIndex = 3;
			this.chkUseSecurityFunctions.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkUseSecurityFunctions.Location = new System.Drawing.Point(8, 12);
			this.chkUseSecurityFunctions.Name = "chkUseSecurityFunctions";
			this.chkUseSecurityFunctions.Size = new System.Drawing.Size(282, 16);
			this.chkUseSecurityFunctions.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkUseSecurityFunctions.TabIndex = 1;
			this.chkUseSecurityFunctions.Tag = "TXT=WNV_USE SECURITY_FUNCTIONS_50";
			this.chkUseSecurityFunctions.Text = "&Use Security functions";
			this.dgvUsers.AllowUserToAddRows = false;
			this.dgvUsers.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			this.dgvUsers.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvUsers.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvUsers.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvUsers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvUsers.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvUsers.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvUsers.EnableHeadersVisualStyles = false;
			this.dgvUsers.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			this.dgvUsers.Location = new System.Drawing.Point(24, 56);
			this.dgvUsers.MultiSelect = false;
			this.dgvUsers.Name = "dgvUsers";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F);
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvUsers.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvUsers.RowHeadersVisible = false;
			this.dgvUsers.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvUsers.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
			this.dgvUsers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvUsers.Size = new System.Drawing.Size(465, 258);
			this.dgvUsers.TabIndex = 0;
			this.dgvUsers.Visible = false;
			this.btnRemoveUser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnRemoveUser.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnRemoveUser.Location = new System.Drawing.Point(495, 116);
			this.btnRemoveUser.Name = "btnRemoveUser";
			this.btnRemoveUser.Size = new System.Drawing.Size(80, 24);
			this.btnRemoveUser.TabIndex = 6;
			this.btnRemoveUser.Tag = "TXT=WNV_REMOVE_USER_50";
			this.btnRemoveUser.Text = "Re&move";
			this.btnRemoveUser.ThemeAware = true;
			this.btnRemoveUser.Visible = false;
			this.btnEditUser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnEditUser.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnEditUser.Location = new System.Drawing.Point(495, 86);
			this.btnEditUser.Name = "btnEditUser";
			this.btnEditUser.Size = new System.Drawing.Size(80, 24);
			this.btnEditUser.TabIndex = 5;
			this.btnEditUser.Tag = "TXT=WNV_EDIT_USER_50";
			this.btnEditUser.Text = "&Edit...";
			this.btnEditUser.ThemeAware = true;
			this.btnEditUser.Visible = false;
			this.btnAddUser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnAddUser.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnAddUser.Location = new System.Drawing.Point(495, 56);
			this.btnAddUser.Name = "btnAddUser";
			this.btnAddUser.Size = new System.Drawing.Size(80, 24);
			this.btnAddUser.TabIndex = 4;
			this.btnAddUser.Tag = "TXT=WNV_ADD_USER_50";
			this.btnAddUser.Text = "A&dd…";
			this.btnAddUser.ThemeAware = true;
			this.btnAddUser.Visible = false;
			this.lblDefaultUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDefaultUser.Location = new System.Drawing.Point(24, 321);
			this.lblDefaultUser.Name = "lblDefaultUser";
			this.lblDefaultUser.Size = new System.Drawing.Size(137, 19);
			this.lblDefaultUser.TabIndex = 0;
			this.lblDefaultUser.Tag = "TXT=WNV_DEFAULT_USER_50";
			this.lblDefaultUser.Text = "De&fault User:";
			this.lblDefaultUser.Visible = false;
			this.cmbDefaultUser.DisplayMember = "Text";
			this.cmbDefaultUser.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbDefaultUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDefaultUser.FormattingEnabled = true;
			this.cmbDefaultUser.ItemHeight = 15;
			this.cmbDefaultUser.Location = new System.Drawing.Point(184, 320);
			this.cmbDefaultUser.Name = "cmbDefaultUser";
			this.cmbDefaultUser.Size = new System.Drawing.Size(180, 21);
			this.cmbDefaultUser.TabIndex = 8;
			this.cmbDefaultUser.Visible = false;
			this.cmbDefaultUser.IntegralHeight = false;
			this.lblUserList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblUserList.Location = new System.Drawing.Point(24, 34);
			this.lblUserList.Name = "lblUserList";
			this.lblUserList.Size = new System.Drawing.Size(167, 19);
			this.lblUserList.TabIndex = 2;
			this.lblUserList.Tag = "TXT=WNV_USER_LIST_50";
			this.lblUserList.Text = "U&sers for this project";
			this.lblUserList.Visible = false;
			this.lblUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblUserName.Location = new System.Drawing.Point(24, 34);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(165, 19);
			this.lblUserName.TabIndex = 2;
			this.lblUserName.Tag = "TXT=WNV_USER_NAME_50";
			this.lblUserName.Text = "User &Name:";
			// 
			// tabGeneral
			// 
			this.tabGeneral.AttachedControl = this.tabControlPanel1;
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Text = "General";
			// 
			// tabControlPanel2
			// 
			this.tabControlPanel2.Controls.Add(this.lblUserNameRange);
			this.tabControlPanel2.Controls.Add(this.chkStoreUserNameByDevice);
			this.tabControlPanel2.Controls.Add(this.lblMinutes);
			this.tabControlPanel2.Controls.Add(this.txtStatusPasswordEntry);
			this.tabControlPanel2.Controls.Add(this.txtChangeUserByDevice);
			this.tabControlPanel2.Controls.Add(this.txtConfirmOpenProjectPassword);
			this.tabControlPanel2.Controls.Add(this.lblConfirmOpenProjectPassword);
			this.tabControlPanel2.Controls.Add(this.txtOpenProjectPassword);
			this.tabControlPanel2.Controls.Add(this.chkUsePasswordToOpenProject);
			this.tabControlPanel2.Controls.Add(this.btnStatusPasswordEntry);
			this.tabControlPanel2.Controls.Add(this.btnUserDevice);
			this.tabControlPanel2.Controls.Add(this.chkChangeUserByDevice);
			this.tabControlPanel2.Controls.Add(this.chkTimeToGetBacktoDefaultUser);
			this.tabControlPanel2.Controls.Add(this.chkStatusOfPasswordEntry);
			this.tabControlPanel2.Controls.Add(this.intInputCustomizeScreen);
			this.tabControlPanel2.Controls.Add(this.lblCustomizeScreenNumber);
			this.tabControlPanel2.Controls.Add(this.chkPasswordCustomize);
			this.tabControlPanel2.Controls.Add(this.lblTopDevice);
			this.tabControlPanel2.Controls.Add(this.lblPwdScreenAuto);
			this.tabControlPanel2.Controls.Add(this.chkOperatePartObject);
			this.tabControlPanel2.Controls.Add(this.chkChangeScreen);
			this.tabControlPanel2.Controls.Add(this.chkChangeScreenAutoAfterPWD);
			this.tabControlPanel2.Controls.Add(this.chkReportWhenNotAuthorized);
			this.tabControlPanel2.Controls.Add(this.txtStoreUserNameTopDevice);
			this.tabControlPanel2.Controls.Add(this.btnTopDevice);
			this.tabControlPanel2.Controls.Add(this.txtReportWhenNotAuthorized);
			this.tabControlPanel2.Controls.Add(this.btnReportWhenNotAuthorized);
			this.tabControlPanel2.Controls.Add(this.txtIntInput);
			this.tabControlPanel2.Controls.Add(this.intInputMinutes);
			this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel2.Location = new System.Drawing.Point(0, 24);
			this.tabControlPanel2.Name = "tabControlPanel2";
			this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel2.Size = new System.Drawing.Size(621, 358);
			this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
			this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
			this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
			this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
			this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabControlPanel2.Style.GradientAngle = 90;
			this.tabControlPanel2.TabIndex = 2;
			this.tabControlPanel2.TabItem = this.tabOption;
			this.lblUserNameRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblUserNameRange.Enabled = false;
			this.lblUserNameRange.Location = new System.Drawing.Point(376, 114);
			this.lblUserNameRange.Name = "lblUserNameRange";
			this.lblUserNameRange.Size = new System.Drawing.Size(224, 19);
			this.lblUserNameRange.TabIndex = 11;
			this.lblUserNameRange.Tag = "";
			this.lblUserNameRange.Text = "( - )";
			this.lblUserNameRange.Visible = false;
			this.chkStoreUserNameByDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkStoreUserNameByDevice.Location = new System.Drawing.Point(8, 91);
			this.chkStoreUserNameByDevice.Name = "chkStoreUserNameByDevice";
			this.chkStoreUserNameByDevice.Size = new System.Drawing.Size(350, 16);
			this.chkStoreUserNameByDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkStoreUserNameByDevice.TabIndex = 7;
			this.chkStoreUserNameByDevice.Tag = "TXT=WNV_STORE_CURRENT_LOGGING_USER_NAME_BY_DEVICE_50";
			this.chkStoreUserNameByDevice.Text = "&Store current logging-in User Name to Device Address:";
			this.chkStoreUserNameByDevice.Visible = false;
			// 
			// lblMinutes
			// 
			this.lblMinutes.BackColor = System.Drawing.Color.Transparent;
			this.lblMinutes.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.lblMinutes.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.lblMinutes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblMinutes.Enabled = false;
			this.lblMinutes.Location = new System.Drawing.Point(426, 141);
			this.lblMinutes.Name = "lblMinutes";
			this.lblMinutes.SingleLineColor = System.Drawing.Color.Transparent;
			this.lblMinutes.Size = new System.Drawing.Size(76, 19);
			this.lblMinutes.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
			this.lblMinutes.TabIndex = 14;
			this.lblMinutes.Tag = "TXT=WNV_MINUTES_LABEL_50";
			this.lblMinutes.Text = "minutes";
			this.txtStatusPasswordEntry.Border.Class = "TextBoxBorder";
			this.txtStatusPasswordEntry.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtStatusPasswordEntry.Location = new System.Drawing.Point(380, 167);
			this.txtStatusPasswordEntry.Name = "txtStatusPasswordEntry";
			this.txtStatusPasswordEntry.Size = new System.Drawing.Size(200, 21);
			this.txtStatusPasswordEntry.TabIndex = 17;
			this.txtStatusPasswordEntry.Visible = false;
			this.txtChangeUserByDevice.Border.Class = "TextBoxBorder";
			this.txtChangeUserByDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtChangeUserByDevice.Location = new System.Drawing.Point(380, 64);
			this.txtChangeUserByDevice.Name = "txtChangeUserByDevice";
			this.txtChangeUserByDevice.Size = new System.Drawing.Size(200, 21);
			this.txtChangeUserByDevice.TabIndex = 5;
			this.txtChangeUserByDevice.Visible = false;
			this.txtConfirmOpenProjectPassword.Border.Class = "TextBoxBorder";
			this.txtConfirmOpenProjectPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtConfirmOpenProjectPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtConfirmOpenProjectPassword.Enabled = false;
			this.txtConfirmOpenProjectPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtConfirmOpenProjectPassword.Location = new System.Drawing.Point(380, 37);
			this.txtConfirmOpenProjectPassword.MaxLength = 15;
			this.txtConfirmOpenProjectPassword.Name = "txtConfirmOpenProjectPassword";
			this.txtConfirmOpenProjectPassword.PasswordChar = '*';
			this.txtConfirmOpenProjectPassword.Size = new System.Drawing.Size(130, 21);
			this.txtConfirmOpenProjectPassword.TabIndex = 3;
			this.lblConfirmOpenProjectPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblConfirmOpenProjectPassword.Location = new System.Drawing.Point(27, 38);
			this.lblConfirmOpenProjectPassword.Name = "lblConfirmOpenProjectPassword";
			this.lblConfirmOpenProjectPassword.Size = new System.Drawing.Size(279, 19);
			this.lblConfirmOpenProjectPassword.TabIndex = 2;
			this.lblConfirmOpenProjectPassword.Tag = "TXT=WNV_CONFIRM_PASSWORD_FOR_OPEN_PROJECT_PASSWORD_50";
			this.lblConfirmOpenProjectPassword.Text = "C&onfirm Password:";
			this.txtOpenProjectPassword.Border.Class = "TextBoxBorder";
			this.txtOpenProjectPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtOpenProjectPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtOpenProjectPassword.Enabled = false;
			this.txtOpenProjectPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtOpenProjectPassword.Location = new System.Drawing.Point(380, 10);
			this.txtOpenProjectPassword.MaxLength = 15;
			this.txtOpenProjectPassword.Name = "txtOpenProjectPassword";
			this.txtOpenProjectPassword.PasswordChar = '*';
			this.txtOpenProjectPassword.Size = new System.Drawing.Size(130, 21);
			this.txtOpenProjectPassword.TabIndex = 1;
			this.chkUsePasswordToOpenProject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkUsePasswordToOpenProject.Location = new System.Drawing.Point(8, 12);
			this.chkUsePasswordToOpenProject.Name = "chkUsePasswordToOpenProject";
			this.chkUsePasswordToOpenProject.Size = new System.Drawing.Size(298, 16);
			this.chkUsePasswordToOpenProject.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkUsePasswordToOpenProject.TabIndex = 0;
			this.chkUsePasswordToOpenProject.Tag = "TXT=WNV_USE_PASSWORD_TO_OPEN_PROJECT_50";
			this.chkUsePasswordToOpenProject.Text = "&Use Password to open Project:";
			this.btnStatusPasswordEntry.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnStatusPasswordEntry.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnStatusPasswordEntry.Location = new System.Drawing.Point(579, 167);
			this.btnStatusPasswordEntry.Name = "btnStatusPasswordEntry";
			this.btnStatusPasswordEntry.Size = new System.Drawing.Size(20, 21);
			this.btnStatusPasswordEntry.TabIndex = 18;
			this.btnStatusPasswordEntry.Text = "...";
			this.btnStatusPasswordEntry.ThemeAware = true;
			this.btnStatusPasswordEntry.Visible = false;
			this.btnUserDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnUserDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnUserDevice.Location = new System.Drawing.Point(579, 64);
			this.btnUserDevice.Name = "btnUserDevice";
			this.btnUserDevice.Size = new System.Drawing.Size(20, 21);
			this.btnUserDevice.TabIndex = 6;
			this.btnUserDevice.Text = "...";
			this.btnUserDevice.ThemeAware = true;
			this.btnUserDevice.Visible = false;
			this.chkChangeUserByDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkChangeUserByDevice.Location = new System.Drawing.Point(8, 66);
			this.chkChangeUserByDevice.Name = "chkChangeUserByDevice";
			this.chkChangeUserByDevice.Size = new System.Drawing.Size(298, 16);
			this.chkChangeUserByDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkChangeUserByDevice.TabIndex = 4;
			this.chkChangeUserByDevice.Tag = "TXT=WNV_CHANGE_USER_BY_DEVICE_50";
			this.chkChangeUserByDevice.Text = "&Change User by Device Address:";
			this.chkChangeUserByDevice.Visible = false;
			this.chkTimeToGetBacktoDefaultUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkTimeToGetBacktoDefaultUser.Location = new System.Drawing.Point(8, 140);
			this.chkTimeToGetBacktoDefaultUser.Name = "chkTimeToGetBacktoDefaultUser";
			this.chkTimeToGetBacktoDefaultUser.Size = new System.Drawing.Size(298, 17);
			this.chkTimeToGetBacktoDefaultUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkTimeToGetBacktoDefaultUser.TabIndex = 12;
			this.chkTimeToGetBacktoDefaultUser.Tag = "TXT=WNV_TIME_TO_GET_BACK_TO_DEFAULT_USER_50";
			this.chkTimeToGetBacktoDefaultUser.Text = "&Back to Default User: ";
			this.chkTimeToGetBacktoDefaultUser.Visible = false;
			this.chkStatusOfPasswordEntry.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkStatusOfPasswordEntry.Location = new System.Drawing.Point(8, 167);
			this.chkStatusOfPasswordEntry.Name = "chkStatusOfPasswordEntry";
			this.chkStatusOfPasswordEntry.Size = new System.Drawing.Size(298, 17);
			this.chkStatusOfPasswordEntry.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkStatusOfPasswordEntry.TabIndex = 16;
			this.chkStatusOfPasswordEntry.Tag = "TXT=WNV_STATUS_OF_PASSWORD_ENTRY_50";
			this.chkStatusOfPasswordEntry.Text = "Check the &Status of Password Entry";
			this.chkStatusOfPasswordEntry.Visible = false;
			this.intInputCustomizeScreen.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intInputCustomizeScreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intInputCustomizeScreen.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intInputCustomizeScreen.Enabled = false;
			this.intInputCustomizeScreen.Location = new System.Drawing.Point(186, 212);
			this.intInputCustomizeScreen.MaxValue = 3033;
			this.intInputCustomizeScreen.MinValue = 3026;
			this.intInputCustomizeScreen.Name = "intInputCustomizeScreen";
			this.intInputCustomizeScreen.ShowUpDown = true;
			this.intInputCustomizeScreen.Size = new System.Drawing.Size(67, 21);
			this.intInputCustomizeScreen.TabIndex = 21;
			this.intInputCustomizeScreen.Value = 3026;
			this.lblCustomizeScreenNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblCustomizeScreenNumber.Enabled = false;
			this.lblCustomizeScreenNumber.Location = new System.Drawing.Point(27, 213);
			this.lblCustomizeScreenNumber.Name = "lblCustomizeScreenNumber";
			this.lblCustomizeScreenNumber.Size = new System.Drawing.Size(127, 19);
			this.lblCustomizeScreenNumber.TabIndex = 20;
			this.lblCustomizeScreenNumber.Tag = "TXT=WNV_PASSWORD_CUSTOMIZE_DEFAULT_SCREEN_50";
			this.lblCustomizeScreenNumber.Text = "De&fault Screen:";
			this.chkPasswordCustomize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkPasswordCustomize.Location = new System.Drawing.Point(8, 190);
			this.chkPasswordCustomize.Name = "chkPasswordCustomize";
			this.chkPasswordCustomize.Size = new System.Drawing.Size(298, 17);
			this.chkPasswordCustomize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkPasswordCustomize.TabIndex = 19;
			this.chkPasswordCustomize.Tag = "TXT=WNV_PASSWORD_CUSTOMIZE_50";
			this.chkPasswordCustomize.Text = "Custo&mize Password Input Screens";
			this.lblTopDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTopDevice.Enabled = false;
			this.lblTopDevice.Location = new System.Drawing.Point(30, 114);
			this.lblTopDevice.Name = "lblTopDevice";
			this.lblTopDevice.Size = new System.Drawing.Size(156, 19);
			this.lblTopDevice.TabIndex = 8;
			this.lblTopDevice.Tag = "TXT=WNV_TOP_DEVICE_ADDRESS_50";
			this.lblTopDevice.Text = "&Top Device Address:";
			this.lblTopDevice.Visible = false;
			this.lblPwdScreenAuto.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblPwdScreenAuto.Location = new System.Drawing.Point(8, 239);
			this.lblPwdScreenAuto.Name = "lblPwdScreenAuto";
			this.lblPwdScreenAuto.Size = new System.Drawing.Size(334, 17);
			this.lblPwdScreenAuto.TabIndex = 22;
			this.lblPwdScreenAuto.Tag = "TXT=WNV_PWD_SCREEN_AUTO";
			this.lblPwdScreenAuto.Text = "Open Password Screen automatically by the following operations:";
			this.chkOperatePartObject.AutoSize = true;
			this.chkOperatePartObject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkOperatePartObject.Location = new System.Drawing.Point(28, 261);
			this.chkOperatePartObject.Name = "chkOperatePartObject";
			this.chkOperatePartObject.Size = new System.Drawing.Size(126, 17);
			this.chkOperatePartObject.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkOperatePartObject.TabIndex = 23;
			this.chkOperatePartObject.Tag = "TXT=WNV_OPERATION_PART_OBJECT";
			this.chkOperatePartObject.Text = "Operate &Part Object";
			this.chkChangeScreen.AutoSize = true;
			this.chkChangeScreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkChangeScreen.Location = new System.Drawing.Point(27, 284);
			this.chkChangeScreen.Name = "chkChangeScreen";
			this.chkChangeScreen.Size = new System.Drawing.Size(101, 17);
			this.chkChangeScreen.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkChangeScreen.TabIndex = 24;
			this.chkChangeScreen.Tag = "TXT=WNV_CHANGE_SCREEN";
			this.chkChangeScreen.Text = "Change &Screen";
			this.chkChangeScreenAutoAfterPWD.AutoSize = true;
			this.chkChangeScreenAutoAfterPWD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkChangeScreenAutoAfterPWD.Location = new System.Drawing.Point(48, 307);
			this.chkChangeScreenAutoAfterPWD.Name = "chkChangeScreenAutoAfterPWD";
			this.chkChangeScreenAutoAfterPWD.Size = new System.Drawing.Size(293, 17);
			this.chkChangeScreenAutoAfterPWD.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkChangeScreenAutoAfterPWD.TabIndex = 25;
			this.chkChangeScreenAutoAfterPWD.Tag = "TXT=WNV_CHANGE_SCREEN_AUTOMATICALLY_AFTER_ENTERING_PWD";
			this.chkChangeScreenAutoAfterPWD.Text = "Change &Screen automatically after entering Password";
			this.chkReportWhenNotAuthorized.AutoSize = true;
			this.chkReportWhenNotAuthorized.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkReportWhenNotAuthorized.Location = new System.Drawing.Point(8, 330);
			this.chkReportWhenNotAuthorized.Name = "chkReportWhenNotAuthorized";
			this.chkReportWhenNotAuthorized.Size = new System.Drawing.Size(245, 17);
			this.chkReportWhenNotAuthorized.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkReportWhenNotAuthorized.TabIndex = 26;
			this.chkReportWhenNotAuthorized.Tag = "TXT=WNV_REPORT_WHEN_NOT_AUTHORIZED";
			this.chkReportWhenNotAuthorized.Text = "Report when &Not Authorized User operates:";
			this.txtStoreUserNameTopDevice.Border.Class = "TextBoxBorder";
			this.txtStoreUserNameTopDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtStoreUserNameTopDevice.Enabled = false;
			this.txtStoreUserNameTopDevice.Location = new System.Drawing.Point(186, 113);
			this.txtStoreUserNameTopDevice.Name = "txtStoreUserNameTopDevice";
			this.txtStoreUserNameTopDevice.Size = new System.Drawing.Size(158, 21);
			this.txtStoreUserNameTopDevice.TabIndex = 9;
			this.txtStoreUserNameTopDevice.Visible = false;
			this.btnTopDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnTopDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnTopDevice.Enabled = false;
			this.btnTopDevice.Location = new System.Drawing.Point(343, 113);
			this.btnTopDevice.Name = "btnTopDevice";
			this.btnTopDevice.Size = new System.Drawing.Size(20, 21);
			this.btnTopDevice.TabIndex = 10;
			this.btnTopDevice.Text = "...";
			this.btnTopDevice.ThemeAware = true;
			this.btnTopDevice.Visible = false;
			this.txtReportWhenNotAuthorized.Border.Class = "TextBoxBorder";
			this.txtReportWhenNotAuthorized.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtReportWhenNotAuthorized.Location = new System.Drawing.Point(380, 328);
			this.txtReportWhenNotAuthorized.Name = "txtReportWhenNotAuthorized";
			this.txtReportWhenNotAuthorized.Size = new System.Drawing.Size(200, 21);
			this.txtReportWhenNotAuthorized.TabIndex = 27;
			this.btnReportWhenNotAuthorized.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnReportWhenNotAuthorized.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnReportWhenNotAuthorized.Location = new System.Drawing.Point(579, 328);
			this.btnReportWhenNotAuthorized.Name = "btnReportWhenNotAuthorized";
			this.btnReportWhenNotAuthorized.Size = new System.Drawing.Size(20, 21);
			this.btnReportWhenNotAuthorized.TabIndex = 28;
			this.btnReportWhenNotAuthorized.Text = "...";
			this.btnReportWhenNotAuthorized.ThemeAware = true;
			this.txtIntInput.Border.Class = "TextBoxBorder";
			this.txtIntInput.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtIntInput.Enabled = false;
			this.txtIntInput.Location = new System.Drawing.Point(380, 140);
			this.txtIntInput.Name = "txtIntInput";
			this.txtIntInput.Size = new System.Drawing.Size(47, 21);
			this.txtIntInput.TabIndex = 13;
			this.intInputMinutes.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intInputMinutes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intInputMinutes.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intInputMinutes.Enabled = false;
			this.intInputMinutes.Location = new System.Drawing.Point(380, 140);
			this.intInputMinutes.MaxValue = 60;
			this.intInputMinutes.MinValue = 0;
			this.intInputMinutes.Name = "intInputMinutes";
			this.intInputMinutes.ShowUpDown = true;
			this.intInputMinutes.Size = new System.Drawing.Size(140, 21);
			this.intInputMinutes.TabIndex = 15;
			this.intInputMinutes.Visible = false;
			// 
			// tabOption
			// 
			this.tabOption.AttachedControl = this.tabControlPanel2;
			this.tabOption.Name = "tabOption";
			this.tabOption.Text = "Options";
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnOK.Location = new System.Drawing.Point(463, 422);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Tag = "TXT=WNV_OK_50";
			this.btnOK.Text = "OK";
			this.btnOK.ThemeAware = true;
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(549, 422);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.ThemeAware = true;
			this.chkShowPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkShowPassword.Location = new System.Drawing.Point(8, 400);
			this.chkShowPassword.Name = "chkShowPassword";
			this.chkShowPassword.Size = new System.Drawing.Size(282, 16);
			this.chkShowPassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkShowPassword.TabIndex = 1;
			this.chkShowPassword.Tag = "TXT=WNV_SHOW_PASSWORD_50";
			this.chkShowPassword.Text = "S&how Passwords";
			// 
			// UserAccountsDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(639, 454);
			this.Controls.Add(this.chkShowPassword);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabControl2);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserAccountsDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "TXT=WNV_USER_ACCOUNT_DLG_TITLE_50";
			this.Text = "User Accounts";
			((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
			this.tabControl2.ResumeLayout(false);
			this.tabControlPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).EndInit();
			this.tabControlPanel2.ResumeLayout(false);
			this.tabControlPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.intInputCustomizeScreen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intInputMinutes)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
