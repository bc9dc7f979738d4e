using DevComponents.DotNetBar;
using GartaVan.Controls.IPAddressControlLib;
using WindOINV3.Global;

namespace WindOINV3.DialogManager.UserControls.ProjectSetting
{
    public class EmailTab : System.Windows.Forms.UserControl
    {
        #region Constructor

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public EmailTab()
        {
            InitializeComponent();
        }

        #endregion

        #region Protected Method

        /// <summary>
        /// コントロールのリソースを解放します。
        /// </summary>
        /// <param name="disposing">true の場合、コンポーネントが持っているリソースを破棄してください。false の場合は破棄しません。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region デザイナで作成したメソッド   :
        #region InitializeComponent

        /// <summary>
        /// コントロールのコンポーネントの初期化を行います。
        /// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailTab));
            this.lblGeneralSetting = new DevComponents.DotNetBar.LabelX();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblSMTPServer = new DevComponents.DotNetBar.LabelX();
            this.lblSMTPServerPort = new DevComponents.DotNetBar.LabelX();
            this.lblSenderEmailAddress = new DevComponents.DotNetBar.LabelX();
            this.lblSenderName = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.label1 = new System.Windows.Forms.Label();
            this.chkAuthentication = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblAccountName = new DevComponents.DotNetBar.LabelX();
            this.lblPassword = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.label2 = new System.Windows.Forms.Label();
            this.chkSettingByValueOfDeviceAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblTopDeviceAddress = new DevComponents.DotNetBar.LabelX();
            this.chkCopyAsTheDefaultValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtSenderEmailAddress = new WindOINV3.Global.WNVTextBoxControl();
            this.txtSenderName = new WindOINV3.Global.WNVTextBoxControl();
            this.txtAccountName = new WindOINV3.Global.WNVTextBoxControl();
            this.txtPassword = new WindOINV3.Global.WNVTextBoxControl();
            this.txtTopDeviceAddress = new WindOINV3.Global.WNVTextBoxControl();
            this.btnTopDeviceAddress = new DevComponents.DotNetBar.ButtonX();
            this.txtCopyAsTheDefaultValue = new WindOINV3.Global.WNVTextBoxControl();
            this.btnCopyAsTheDefaultValue = new DevComponents.DotNetBar.ButtonX();
            this.lblHostNameRange = new DevComponents.DotNetBar.LabelX();
            this.lblSMTPServerPortRange = new DevComponents.DotNetBar.LabelX();
            this.lblAccountNameRange = new DevComponents.DotNetBar.LabelX();
            this.lblPasswordRange = new DevComponents.DotNetBar.LabelX();
            this.lblSenderEmailAddressRange = new DevComponents.DotNetBar.LabelX();
            this.lblSenderNameRange = new DevComponents.DotNetBar.LabelX();
            this.lblAuthenticationRange = new DevComponents.DotNetBar.LabelX();
            this.upDownSMTPServerPort = new WNVNumericUpDownControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoHostName = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoIPAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtHostName = new WindOINV3.Global.WNVTextBoxControl();
            this.txtSMTPServer = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
            this.chkUseSecureConnection = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblSLLRange = new DevComponents.DotNetBar.LabelX();
            this.lblIPAddressRange = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.upDownSMTPServerPort)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGeneralSetting
            // 
            this.lblGeneralSetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblGeneralSetting.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblGeneralSetting.Location = new System.Drawing.Point(8, 12);
            this.lblGeneralSetting.Name = "lblGeneralSetting";
            this.lblGeneralSetting.Size = new System.Drawing.Size(84, 19);
            this.lblGeneralSetting.TabIndex = 0;
            this.lblGeneralSetting.Tag = "TXT=WNV_EMAIL_TAB_GENERAL_SETTING_50";
            this.lblGeneralSetting.Text = "General setting";
            // 
            // lblLine1
            // 
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(90, 22);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(426, 2);
            this.lblLine1.TabIndex = 23;
            // 
            // lblSMTPServer
            // 
            this.lblSMTPServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSMTPServer.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSMTPServer.Location = new System.Drawing.Point(24, 38);
            this.lblSMTPServer.Name = "lblSMTPServer";
            this.lblSMTPServer.Size = new System.Drawing.Size(240, 19);
            this.lblSMTPServer.TabIndex = 1;
            this.lblSMTPServer.Tag = "TXT=WNV_EMAIL_TAB_SMTP_SERVER_50";
            this.lblSMTPServer.Text = "SMTP Server:";
            // 
            // lblSMTPServerPort
            // 
            this.lblSMTPServerPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSMTPServerPort.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSMTPServerPort.Location = new System.Drawing.Point(24, 120);
            this.lblSMTPServerPort.Name = "lblSMTPServerPort";
            this.lblSMTPServerPort.Size = new System.Drawing.Size(240, 19);
            this.lblSMTPServerPort.TabIndex = 7;
            this.lblSMTPServerPort.Tag = "TXT=WNV_EMAIL_TAB_SMTP_SERVER_PORT_50";
            this.lblSMTPServerPort.Text = "SMTP Server Port:";
            // 
            // lblSenderEmailAddress
            // 
            this.lblSenderEmailAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSenderEmailAddress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSenderEmailAddress.Location = new System.Drawing.Point(24, 147);
            this.lblSenderEmailAddress.Name = "lblSenderEmailAddress";
            this.lblSenderEmailAddress.Size = new System.Drawing.Size(240, 19);
            this.lblSenderEmailAddress.TabIndex = 10;
            this.lblSenderEmailAddress.Tag = "TXT=WNV_EMAIL_TAB_SENDER_EMAIL_ADDRESS_50";
            this.lblSenderEmailAddress.Text = "Sender E-mail Address:";
            // 
            // lblSenderName
            // 
            this.lblSenderName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSenderName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSenderName.Location = new System.Drawing.Point(24, 174);
            this.lblSenderName.Name = "lblSenderName";
            this.lblSenderName.Size = new System.Drawing.Size(240, 19);
            this.lblSenderName.TabIndex = 13;
            this.lblSenderName.Tag = "TXT=WNV_EMAIL_TAB_SENDER_NAME_50";
            this.lblSenderName.Text = "Sender Name:";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelX1.Location = new System.Drawing.Point(8, 224);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(146, 19);
            this.labelX1.TabIndex = 18;
            this.labelX1.Tag = "TXT=WNV_EMAIL_TAB_AUTHENTICATION_SETTING_50";
            this.labelX1.Text = "Authentication setting";
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(90, 234);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(426, 2);
            this.label1.TabIndex = 23;
            // 
            // chkAuthentication
            // 
            this.chkAuthentication.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAuthentication.Location = new System.Drawing.Point(24, 249);
            this.chkAuthentication.Name = "chkAuthentication";
            this.chkAuthentication.Size = new System.Drawing.Size(274, 16);
            this.chkAuthentication.TabIndex = 19;
            this.chkAuthentication.Tag = "TXT=WNV_EMAIL_TAB_AUTHENTICATION_50";
            this.chkAuthentication.Text = "&Authentication is required to send e-mail (LOGIN)";
            // 
            // lblAccountName
            // 
            this.lblAccountName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAccountName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAccountName.Location = new System.Drawing.Point(42, 274);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(180, 19);
            this.lblAccountName.TabIndex = 21;
            this.lblAccountName.Tag = "TXT=WNV_EMAIL_TAB_ACCOUNT_NAME_50";
            this.lblAccountName.Text = "Account Name:";
            // 
            // lblPassword
            // 
            this.lblPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPassword.Location = new System.Drawing.Point(42, 301);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(180, 19);
            this.lblPassword.TabIndex = 24;
            this.lblPassword.Tag = "TXT=WNV_EMAIL_TAB_PASSWORD_50";
            this.lblPassword.Text = "Password:";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelX2.Location = new System.Drawing.Point(8, 327);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(146, 16);
            this.labelX2.TabIndex = 27;
            this.labelX2.Tag = "TXT=WNV_EMAIL_TAB_ADVANCED_SETTING_50";
            this.labelX2.Text = "Advanced Setting";
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(90, 337);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(426, 2);
            this.label2.TabIndex = 23;
            // 
            // chkSettingByValueOfDeviceAddress
            // 
            this.chkSettingByValueOfDeviceAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSettingByValueOfDeviceAddress.Location = new System.Drawing.Point(24, 349);
            this.chkSettingByValueOfDeviceAddress.Name = "chkSettingByValueOfDeviceAddress";
            this.chkSettingByValueOfDeviceAddress.Size = new System.Drawing.Size(419, 16);
            this.chkSettingByValueOfDeviceAddress.TabIndex = 28;
            this.chkSettingByValueOfDeviceAddress.Tag = "TXT=WNV_EMAIL_TAB_SETTING_BY_VALUE_OF_DEVICE_ADDRESS_50";
            this.chkSettingByValueOfDeviceAddress.Text = "&Specify General setting and Authentication setting by Value of Device Address:";
            // 
            // lblTopDeviceAddress
            // 
            this.lblTopDeviceAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTopDeviceAddress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTopDeviceAddress.Location = new System.Drawing.Point(42, 372);
            this.lblTopDeviceAddress.Name = "lblTopDeviceAddress";
            this.lblTopDeviceAddress.Size = new System.Drawing.Size(140, 19);
            this.lblTopDeviceAddress.TabIndex = 29;
            this.lblTopDeviceAddress.Tag = "TXT=WNV_EMAIL_TAB_TOP_DEVICE_ADDRESS_50";
            this.lblTopDeviceAddress.Text = "&Top Device Address:";
            // 
            // chkCopyAsTheDefaultValue
            // 
            this.chkCopyAsTheDefaultValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCopyAsTheDefaultValue.Location = new System.Drawing.Point(40, 400);
            this.chkCopyAsTheDefaultValue.Name = "chkCopyAsTheDefaultValue";
            this.chkCopyAsTheDefaultValue.Size = new System.Drawing.Size(305, 16);
            this.chkCopyAsTheDefaultValue.TabIndex = 32;
            this.chkCopyAsTheDefaultValue.Tag = "TXT=WNV_EMAIL_TAB_COPY_AS_THE_DEFAULT_VALUE_50";
            this.chkCopyAsTheDefaultValue.Text = "&Copy to Device Address the settings as the default value:";
            // 
            // txtSenderEmailAddress
            // 
            this.txtSenderEmailAddress.Border.Class = "TextBoxBorder";
            this.txtSenderEmailAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSenderEmailAddress.EnableTextEncoding = false;
            this.txtSenderEmailAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSenderEmailAddress.Location = new System.Drawing.Point(270, 146);
            this.txtSenderEmailAddress.MaxByteLength = ((uint)(0u));
            this.txtSenderEmailAddress.MaxLength = 40;
            this.txtSenderEmailAddress.MultilineWithoutEnter = false;
            this.txtSenderEmailAddress.Name = "txtSenderEmailAddress";
            this.txtSenderEmailAddress.Size = new System.Drawing.Size(200, 21);
            this.txtSenderEmailAddress.TabIndex = 11;
            this.txtSenderEmailAddress.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtSenderEmailAddress.TextEncoding")));
            // 
            // txtSenderName
            // 
            this.txtSenderName.Border.Class = "TextBoxBorder";
            this.txtSenderName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSenderName.EnableTextEncoding = false;
            this.txtSenderName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSenderName.Location = new System.Drawing.Point(270, 173);
            this.txtSenderName.MaxByteLength = ((uint)(0u));
            this.txtSenderName.MaxLength = 40;
            this.txtSenderName.MultilineWithoutEnter = false;
            this.txtSenderName.Name = "txtSenderName";
            this.txtSenderName.Size = new System.Drawing.Size(200, 21);
            this.txtSenderName.TabIndex = 14;
            this.txtSenderName.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtSenderName.TextEncoding")));
            // 
            // txtAccountName
            // 
            this.txtAccountName.Border.Class = "TextBoxBorder";
            this.txtAccountName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAccountName.EnableTextEncoding = false;
            this.txtAccountName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAccountName.Location = new System.Drawing.Point(270, 273);
            this.txtAccountName.MaxByteLength = ((uint)(0u));
            this.txtAccountName.MaxLength = 40;
            this.txtAccountName.MultilineWithoutEnter = false;
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Size = new System.Drawing.Size(200, 21);
            this.txtAccountName.TabIndex = 22;
            this.txtAccountName.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtAccountName.TextEncoding")));
            // 
            // txtPassword
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPassword.EnableTextEncoding = false;
            this.txtPassword.Location = new System.Drawing.Point(270, 300);
            this.txtPassword.MaxByteLength = ((uint)(0u));
            this.txtPassword.MaxLength = 40;
            this.txtPassword.MultilineWithoutEnter = false;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(200, 21);
            this.txtPassword.TabIndex = 25;
            this.txtPassword.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtPassword.TextEncoding")));
            // 
            // txtTopDeviceAddress
            // 
            this.txtTopDeviceAddress.Border.Class = "TextBoxBorder";
            this.txtTopDeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTopDeviceAddress.EnableTextEncoding = false;
            this.txtTopDeviceAddress.Location = new System.Drawing.Point(192, 371);
            this.txtTopDeviceAddress.MaxByteLength = ((uint)(0u));
            this.txtTopDeviceAddress.MultilineWithoutEnter = false;
            this.txtTopDeviceAddress.Name = "txtTopDeviceAddress";
            this.txtTopDeviceAddress.Size = new System.Drawing.Size(200, 21);
            this.txtTopDeviceAddress.TabIndex = 30;
            this.txtTopDeviceAddress.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtTopDeviceAddress.TextEncoding")));
            // 
            // btnTopDeviceAddress
            // 
            this.btnTopDeviceAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTopDeviceAddress.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTopDeviceAddress.Location = new System.Drawing.Point(391, 371);
            this.btnTopDeviceAddress.Name = "btnTopDeviceAddress";
            this.btnTopDeviceAddress.Size = new System.Drawing.Size(20, 21);
            this.btnTopDeviceAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTopDeviceAddress.TabIndex = 31;
            this.btnTopDeviceAddress.Tag = "";
            this.btnTopDeviceAddress.Text = "...";
            this.btnTopDeviceAddress.ThemeAware = true;
            // 
            // txtCopyAsTheDefaultValue
            // 
            this.txtCopyAsTheDefaultValue.Border.Class = "TextBoxBorder";
            this.txtCopyAsTheDefaultValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCopyAsTheDefaultValue.EnableTextEncoding = false;
            this.txtCopyAsTheDefaultValue.Location = new System.Drawing.Point(354, 398);
            this.txtCopyAsTheDefaultValue.MaxByteLength = ((uint)(0u));
            this.txtCopyAsTheDefaultValue.MultilineWithoutEnter = false;
            this.txtCopyAsTheDefaultValue.Name = "txtCopyAsTheDefaultValue";
            this.txtCopyAsTheDefaultValue.Size = new System.Drawing.Size(200, 21);
            this.txtCopyAsTheDefaultValue.TabIndex = 33;
            this.txtCopyAsTheDefaultValue.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtCopyAsTheDefaultValue.TextEncoding")));
            // 
            // btnCopyAsTheDefaultValue
            // 
            this.btnCopyAsTheDefaultValue.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCopyAsTheDefaultValue.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCopyAsTheDefaultValue.Location = new System.Drawing.Point(553, 398);
            this.btnCopyAsTheDefaultValue.Name = "btnCopyAsTheDefaultValue";
            this.btnCopyAsTheDefaultValue.Size = new System.Drawing.Size(20, 21);
            this.btnCopyAsTheDefaultValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCopyAsTheDefaultValue.TabIndex = 34;
            this.btnCopyAsTheDefaultValue.Tag = "";
            this.btnCopyAsTheDefaultValue.Text = "...";
            this.btnCopyAsTheDefaultValue.ThemeAware = true;
            // 
            // lblHostNameRange
            // 
            this.lblHostNameRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHostNameRange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblHostNameRange.Location = new System.Drawing.Point(522, 64);
            this.lblHostNameRange.Name = "lblHostNameRange";
            this.lblHostNameRange.Size = new System.Drawing.Size(180, 19);
            this.lblHostNameRange.TabIndex = 4;
            this.lblHostNameRange.Tag = "";
            this.lblHostNameRange.Text = "LKR 0000 ~ LKR 0020";
            // 
            // lblSMTPServerPortRange
            // 
            this.lblSMTPServerPortRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSMTPServerPortRange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSMTPServerPortRange.Location = new System.Drawing.Point(522, 120);
            this.lblSMTPServerPortRange.Name = "lblSMTPServerPortRange";
            this.lblSMTPServerPortRange.Size = new System.Drawing.Size(180, 19);
            this.lblSMTPServerPortRange.TabIndex = 9;
            this.lblSMTPServerPortRange.Tag = "";
            this.lblSMTPServerPortRange.Text = "LKR 0021";
            // 
            // lblAccountNameRange
            // 
            this.lblAccountNameRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAccountNameRange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAccountNameRange.Location = new System.Drawing.Point(522, 274);
            this.lblAccountNameRange.Name = "lblAccountNameRange";
            this.lblAccountNameRange.Size = new System.Drawing.Size(180, 19);
            this.lblAccountNameRange.TabIndex = 23;
            this.lblAccountNameRange.Tag = "";
            this.lblAccountNameRange.Text = "LKR 0065 ~ LKR 0085";
            // 
            // lblPasswordRange
            // 
            this.lblPasswordRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPasswordRange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPasswordRange.Location = new System.Drawing.Point(522, 301);
            this.lblPasswordRange.Name = "lblPasswordRange";
            this.lblPasswordRange.Size = new System.Drawing.Size(180, 19);
            this.lblPasswordRange.TabIndex = 26;
            this.lblPasswordRange.Tag = "";
            this.lblPasswordRange.Text = "LKR 0086 ~ LKR 0106";
            // 
            // lblSenderEmailAddressRange
            // 
            this.lblSenderEmailAddressRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSenderEmailAddressRange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSenderEmailAddressRange.Location = new System.Drawing.Point(522, 147);
            this.lblSenderEmailAddressRange.Name = "lblSenderEmailAddressRange";
            this.lblSenderEmailAddressRange.Size = new System.Drawing.Size(180, 19);
            this.lblSenderEmailAddressRange.TabIndex = 12;
            this.lblSenderEmailAddressRange.Tag = "";
            this.lblSenderEmailAddressRange.Text = "LKR 0022 ~ LKR 0042";
            // 
            // lblSenderNameRange
            // 
            this.lblSenderNameRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSenderNameRange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSenderNameRange.Location = new System.Drawing.Point(522, 174);
            this.lblSenderNameRange.Name = "lblSenderNameRange";
            this.lblSenderNameRange.Size = new System.Drawing.Size(180, 19);
            this.lblSenderNameRange.TabIndex = 15;
            this.lblSenderNameRange.Tag = "";
            this.lblSenderNameRange.Text = "LKR 0043 ~ LKR 0063";
            // 
            // lblAuthenticationRange
            // 
            this.lblAuthenticationRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAuthenticationRange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAuthenticationRange.Location = new System.Drawing.Point(522, 248);
            this.lblAuthenticationRange.Name = "lblAuthenticationRange";
            this.lblAuthenticationRange.Size = new System.Drawing.Size(180, 19);
            this.lblAuthenticationRange.TabIndex = 20;
            this.lblAuthenticationRange.Tag = "";
            this.lblAuthenticationRange.Text = "LKR 0064";
            // 
            // upDownSMTPServerPort
            // 
            this.upDownSMTPServerPort.Location = new System.Drawing.Point(270, 119);
            this.upDownSMTPServerPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.upDownSMTPServerPort.Name = "upDownSMTPServerPort";
            this.upDownSMTPServerPort.Octal = false;
            this.upDownSMTPServerPort.Size = new System.Drawing.Size(70, 21);
            this.upDownSMTPServerPort.TabIndex = 8;
            this.upDownSMTPServerPort.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoHostName);
            this.panel1.Controls.Add(this.rdoIPAddress);
            this.panel1.Location = new System.Drawing.Point(24, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(156, 51);
            this.panel1.TabIndex = 2;
            this.panel1.TabStop = true;
            // 
            // rdoHostName
            // 
            this.rdoHostName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoHostName.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoHostName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rdoHostName.Location = new System.Drawing.Point(6, 2);
            this.rdoHostName.Margin = new System.Windows.Forms.Padding(0);
            this.rdoHostName.Name = "rdoHostName";
            this.rdoHostName.Size = new System.Drawing.Size(132, 18);
            this.rdoHostName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoHostName.TabIndex = 0;
            this.rdoHostName.TabStop = false;
            this.rdoHostName.Tag = "TXT=WNV_EMAIL_TAB_HOST_NAME_50";
            this.rdoHostName.Text = "Host Name(&H)";
            this.rdoHostName.TextColor = System.Drawing.Color.Black;
            // 
            // rdoIPAddress
            // 
            this.rdoIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoIPAddress.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoIPAddress.Checked = true;
            this.rdoIPAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdoIPAddress.CheckValue = "Y";
            this.rdoIPAddress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rdoIPAddress.Location = new System.Drawing.Point(6, 27);
            this.rdoIPAddress.Margin = new System.Windows.Forms.Padding(0);
            this.rdoIPAddress.Name = "rdoIPAddress";
            this.rdoIPAddress.Size = new System.Drawing.Size(94, 17);
            this.rdoIPAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoIPAddress.TabIndex = 1;
            this.rdoIPAddress.Tag = "TXT=WNV_EMAIL_TAB_IP_ADDRESS_50";
            this.rdoIPAddress.Text = "IP Address(&I)";
            this.rdoIPAddress.TextColor = System.Drawing.Color.Black;
            // 
            // txtHostName
            // 
            this.txtHostName.Border.Class = "TextBoxBorder";
            this.txtHostName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtHostName.EnableTextEncoding = false;
            this.txtHostName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHostName.Location = new System.Drawing.Point(192, 63);
            this.txtHostName.MaxByteLength = ((uint)(0u));
            this.txtHostName.MaxLength = 40;
            this.txtHostName.MultilineWithoutEnter = false;
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new System.Drawing.Size(320, 21);
            this.txtHostName.TabIndex = 3;
            this.txtHostName.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtHostName.TextEncoding")));
            // 
            // txtSMTPServer
            // 
            this.txtSMTPServer.BackColor = System.Drawing.SystemColors.Window;
            this.txtSMTPServer.Location = new System.Drawing.Point(192, 90);
            this.txtSMTPServer.MinimumSize = new System.Drawing.Size(118, 21);
            this.txtSMTPServer.Name = "txtSMTPServer";
            this.txtSMTPServer.ReadOnly = false;
            this.txtSMTPServer.Size = new System.Drawing.Size(118, 21);
            this.txtSMTPServer.TabIndex = 5;
            // 
            // chkUseSecureConnection
            // 
            this.chkUseSecureConnection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseSecureConnection.Location = new System.Drawing.Point(24, 201);
            this.chkUseSecureConnection.Name = "chkUseSecureConnection";
            this.chkUseSecureConnection.Size = new System.Drawing.Size(419, 16);
            this.chkUseSecureConnection.TabIndex = 16;
            this.chkUseSecureConnection.Tag = "TXT=WNV_EMAIL_TAB_USE_SECURE_CONNECTION_50";
            this.chkUseSecureConnection.Text = "&Use secure connection (SSL/TLS)";
            // 
            // lblSLLRange
            // 
            this.lblSLLRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSLLRange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSLLRange.Location = new System.Drawing.Point(522, 201);
            this.lblSLLRange.Name = "lblSLLRange";
            this.lblSLLRange.Size = new System.Drawing.Size(180, 19);
            this.lblSLLRange.TabIndex = 17;
            this.lblSLLRange.Tag = "";
            this.lblSLLRange.Text = "LKR 0043 ~ LKR 0063";
            // 
            // lblIPAddressRange
            // 
            this.lblIPAddressRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIPAddressRange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblIPAddressRange.Location = new System.Drawing.Point(522, 91);
            this.lblIPAddressRange.Name = "lblIPAddressRange";
            this.lblIPAddressRange.Size = new System.Drawing.Size(180, 19);
            this.lblIPAddressRange.TabIndex = 6;
            this.lblIPAddressRange.Tag = "";
            this.lblIPAddressRange.Text = "LKR 0000 ~ LKR 0020";
            // 
            // EmailTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblIPAddressRange);
            this.Controls.Add(this.lblSLLRange);
            this.Controls.Add(this.chkUseSecureConnection);
            this.Controls.Add(this.txtHostName);
            this.Controls.Add(this.txtSMTPServer);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.lblAuthenticationRange);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.txtCopyAsTheDefaultValue);
            this.Controls.Add(this.btnCopyAsTheDefaultValue);
            this.Controls.Add(this.txtTopDeviceAddress);
            this.Controls.Add(this.btnTopDeviceAddress);
            this.Controls.Add(this.upDownSMTPServerPort);
            this.Controls.Add(this.chkCopyAsTheDefaultValue);
            this.Controls.Add(this.chkSettingByValueOfDeviceAddress);
            this.Controls.Add(this.chkAuthentication);
            this.Controls.Add(this.lblSenderNameRange);
            this.Controls.Add(this.lblSenderName);
            this.Controls.Add(this.lblSenderEmailAddressRange);
            this.Controls.Add(this.lblSenderEmailAddress);
            this.Controls.Add(this.lblPasswordRange);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblTopDeviceAddress);
            this.Controls.Add(this.lblAccountNameRange);
            this.Controls.Add(this.lblAccountName);
            this.Controls.Add(this.lblSMTPServerPortRange);
            this.Controls.Add(this.lblSMTPServerPort);
            this.Controls.Add(this.lblHostNameRange);
            this.Controls.Add(this.lblSMTPServer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtSenderName);
            this.Controls.Add(this.txtAccountName);
            this.Controls.Add(this.txtSenderEmailAddress);
            this.Controls.Add(this.lblGeneralSetting);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "EmailTab";
            this.Size = new System.Drawing.Size(714, 481);
            this.Tag = "TXT=WNV_O_I_LINK_TAB";
            ((System.ComponentModel.ISupportInitialize)(this.upDownSMTPServerPort)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        #endregion

        #region コンポーネント
        private System.ComponentModel.IContainer components;

        public LabelX lblGeneralSetting;
        public System.Windows.Forms.Label lblLine1;
        public LabelX lblSMTPServer;
        public LabelX lblSMTPServerPort;
        public LabelX labelX1;
        public LabelX lblSenderEmailAddress;
        public LabelX lblSenderName;
        public System.Windows.Forms.Label label1;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkAuthentication;
        public LabelX lblAccountName;
        public LabelX labelX2;
        public LabelX lblPassword;
        public System.Windows.Forms.Label label2;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSettingByValueOfDeviceAddress;
        public LabelX lblTopDeviceAddress;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkCopyAsTheDefaultValue;
        public WNVNumericUpDownControl upDownSMTPServerPort;
        public WNVTextBoxControl txtSenderEmailAddress;
        public WNVTextBoxControl txtSenderName;
        public WNVTextBoxControl txtAccountName;
        public WNVTextBoxControl txtPassword;
        public WNVTextBoxControl txtTopDeviceAddress;
        public ButtonX btnTopDeviceAddress;
        public WNVTextBoxControl txtCopyAsTheDefaultValue;
        public ButtonX btnCopyAsTheDefaultValue;
        public LabelX lblHostNameRange;
        public LabelX lblSMTPServerPortRange;
        public LabelX lblAccountNameRange;
        public LabelX lblPasswordRange;
        public LabelX lblSenderEmailAddressRange;
        public LabelX lblSenderNameRange;
        public LabelX lblAuthenticationRange;
        private System.Windows.Forms.Panel panel1;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoHostName;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoIPAddress;
        public WNVTextBoxControl txtHostName;
        public IPAddressControl txtSMTPServer;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseSecureConnection;
        public LabelX lblSLLRange;
        public LabelX lblIPAddressRange;
        #endregion

    }
}
