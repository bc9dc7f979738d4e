namespace WindOINV3.DialogManager.UserControls.ProjectSetting
{
    public class WifiControls : System.Windows.Forms.UserControl
    {
        public WifiControls()
        {
            InitializeComponent();
        }

        /// <summary>
        ///  清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary>
        ///  設計工具支援所必須的方法 - 請勿使用程式碼編輯器
        ///  修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WifiControls));
            this.pnlWifi = new System.Windows.Forms.Panel();
            this.chkWifiForbidMaintenance = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.inputWifiPort = new DevComponents.Editors.IntegerInput();
            this.lblWifiPort = new DevComponents.DotNetBar.LabelX();
            this.lblWifiSubnet = new DevComponents.DotNetBar.LabelX();
            this.lblWifiIP = new DevComponents.DotNetBar.LabelX();
            this.lbLline1 = new System.Windows.Forms.Label();
            this.lblWifiGateway = new DevComponents.DotNetBar.LabelX();
            this.lblWifiGatewayRemind = new DevComponents.DotNetBar.LabelX();
            this.ipWifiSubnet = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
            this.ipWifiGateway = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
            this.ipWifiIP = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
            this.lblWifiIPSettings = new DevComponents.DotNetBar.LabelX();
            this.chkShowWifiPassword = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtWifiPassword = new WindOINV3.Global.WNVTextBoxControl();
            this.lblWifiPassword = new DevComponents.DotNetBar.LabelX();
            this.lblWifiSecurityMethod = new DevComponents.DotNetBar.LabelX();
            this.lblSecurityType = new DevComponents.DotNetBar.LabelX();
            this.txtWifiSSID = new WindOINV3.Global.WNVTextBoxControl();
            this.lblNetworkName = new DevComponents.DotNetBar.LabelX();
            this.lblLineWifi = new System.Windows.Forms.Label();
            this.lblAccessPoint = new DevComponents.DotNetBar.LabelX();
            this.pnlWifi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputWifiPort)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWifi
            // 
            this.pnlWifi.Controls.Add(this.chkWifiForbidMaintenance);
            this.pnlWifi.Controls.Add(this.inputWifiPort);
            this.pnlWifi.Controls.Add(this.lblWifiPort);
            this.pnlWifi.Controls.Add(this.lblWifiSubnet);
            this.pnlWifi.Controls.Add(this.lblWifiIP);
            this.pnlWifi.Controls.Add(this.lbLline1);
            this.pnlWifi.Controls.Add(this.ipWifiSubnet);
            this.pnlWifi.Controls.Add(this.lblWifiGateway);
            this.pnlWifi.Controls.Add(this.lblWifiGatewayRemind);
            this.pnlWifi.Controls.Add(this.ipWifiGateway);
            this.pnlWifi.Controls.Add(this.ipWifiIP);
            this.pnlWifi.Controls.Add(this.lblWifiIPSettings);
            this.pnlWifi.Controls.Add(this.chkShowWifiPassword);
            this.pnlWifi.Controls.Add(this.txtWifiPassword);
            this.pnlWifi.Controls.Add(this.lblWifiPassword);
            this.pnlWifi.Controls.Add(this.lblWifiSecurityMethod);
            this.pnlWifi.Controls.Add(this.lblSecurityType);
            this.pnlWifi.Controls.Add(this.txtWifiSSID);
            this.pnlWifi.Controls.Add(this.lblNetworkName);
            this.pnlWifi.Controls.Add(this.lblLineWifi);
            this.pnlWifi.Controls.Add(this.lblAccessPoint);
            this.pnlWifi.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.pnlWifi.Location = new System.Drawing.Point(0, 0);
            this.pnlWifi.Name = "pnlWifi";
            this.pnlWifi.Size = new System.Drawing.Size(486, 300);
            this.pnlWifi.TabIndex = 6;
            // 
            // lblWifiGatewayRemind
            // 
            this.lblWifiGatewayRemind.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWifiGatewayRemind.Location = new System.Drawing.Point(19, 253);
            this.lblWifiGatewayRemind.Name = "lblWifiGatewayRemind";
            this.lblWifiGatewayRemind.Size = new System.Drawing.Size(500, 55);
            this.lblWifiGatewayRemind.TabIndex = 18;
            this.lblWifiGatewayRemind.Tag = "TXT=WNV_USB_WIFI_DEFAULT_GATEWAY_REMIND_50";
            this.lblWifiGatewayRemind.Text = "Port &Number:";
            // 
            // chkWifiForbidMaintenance
            // 
            this.chkWifiForbidMaintenance.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkWifiForbidMaintenance.Location = new System.Drawing.Point(16, 248);
            this.chkWifiForbidMaintenance.Name = "chkWifiForbidMaintenance";
            this.chkWifiForbidMaintenance.Size = new System.Drawing.Size(260, 16);
            this.chkWifiForbidMaintenance.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkWifiForbidMaintenance.TabIndex = 17;
            this.chkWifiForbidMaintenance.Tag = "TXT=WNV_FORBIDMAINTENANCE_50";
            this.chkWifiForbidMaintenance.Text = "Forbid &Maintenance Communication";
            // 
            // inputWifiPort
            // 
            this.inputWifiPort.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputWifiPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputWifiPort.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.inputWifiPort.Location = new System.Drawing.Point(176, 223);
            this.inputWifiPort.Margin = new System.Windows.Forms.Padding(2);
            this.inputWifiPort.MaxValue = 65535;
            this.inputWifiPort.MinValue = 1;
            this.inputWifiPort.Name = "inputWifiPort";
            this.inputWifiPort.ShowUpDown = true;
            this.inputWifiPort.Size = new System.Drawing.Size(70, 21);
            this.inputWifiPort.TabIndex = 16;
            this.inputWifiPort.Value = 2537;
            // 
            // lblWifiPort
            // 
            this.lblWifiPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWifiPort.Location = new System.Drawing.Point(32, 223);
            this.lblWifiPort.Name = "lblWifiPort";
            this.lblWifiPort.Size = new System.Drawing.Size(100, 19);
            this.lblWifiPort.TabIndex = 15;
            this.lblWifiPort.Tag = "TXT=WNV_MAINTENANCE_PORT_NUMBER_50";
            this.lblWifiPort.Text = "Port &Number:";
            // 
            // lblWifiSubnet
            // 
            this.lblWifiSubnet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWifiSubnet.Location = new System.Drawing.Point(32, 173);
            this.lblWifiSubnet.Name = "lblWifiSubnet";
            this.lblWifiSubnet.Size = new System.Drawing.Size(100, 19);
            this.lblWifiSubnet.TabIndex = 13;
            this.lblWifiSubnet.Tag = "TXT=WNV_SUBNETMASK_50";
            this.lblWifiSubnet.Text = "&Subnet Mask:";
            // 
            // lblWifiIP
            // 
            this.lblWifiIP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWifiIP.Location = new System.Drawing.Point(32, 148);
            this.lblWifiIP.Name = "lblWifiIP";
            this.lblWifiIP.Size = new System.Drawing.Size(84, 19);
            this.lblWifiIP.TabIndex = 11;
            this.lblWifiIP.Tag = "TXT=WNV_IPADRESS_50";
            this.lblWifiIP.Text = "&IP Address:";
            // 
            // lbLline1
            // 
            this.lbLline1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLline1.Location = new System.Drawing.Point(94, 132);
            this.lbLline1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbLline1.Name = "lbLline1";
            this.lbLline1.Size = new System.Drawing.Size(383, 2);
            this.lbLline1.TabIndex = 10;
            // 
            // ipWifiSubnet
            // 
            this.ipWifiSubnet.BackColor = System.Drawing.SystemColors.Window;
            this.ipWifiSubnet.Location = new System.Drawing.Point(176, 173);
            this.ipWifiSubnet.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipWifiSubnet.Name = "ipWifiSubnet";
            this.ipWifiSubnet.ReadOnly = false;
            this.ipWifiSubnet.Size = new System.Drawing.Size(118, 21);
            this.ipWifiSubnet.TabIndex = 14;
            // 
            // lblWifiGateway
            // 
            this.lblWifiGateway.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWifiGateway.Location = new System.Drawing.Point(32, 198);
            this.lblWifiGateway.Name = "lblWifiGateway";
            this.lblWifiGateway.Size = new System.Drawing.Size(135, 19);
            this.lblWifiGateway.TabIndex = 15;
            this.lblWifiGateway.Tag = "TXT=WNV_DEFAULTGATEWAY_50";
            this.lblWifiGateway.Text = "&Default Gateway:";
            // 
            // ipWifiGateway
            // 
            this.ipWifiGateway.BackColor = System.Drawing.SystemColors.Window;
            this.ipWifiGateway.Location = new System.Drawing.Point(176, 198);
            this.ipWifiGateway.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipWifiGateway.Name = "ipWifiGateway";
            this.ipWifiGateway.ReadOnly = false;
            this.ipWifiGateway.Size = new System.Drawing.Size(118, 21);
            this.ipWifiGateway.TabIndex = 15;
            // 
            // ipWifiIP
            // 
            this.ipWifiIP.BackColor = System.Drawing.SystemColors.Window;
            this.ipWifiIP.Location = new System.Drawing.Point(176, 148);
            this.ipWifiIP.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipWifiIP.Name = "ipWifiIP";
            this.ipWifiIP.ReadOnly = false;
            this.ipWifiIP.Size = new System.Drawing.Size(118, 21);
            this.ipWifiIP.TabIndex = 12;
            // 
            // lblWifiIPSettings
            // 
            this.lblWifiIPSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWifiIPSettings.Location = new System.Drawing.Point(16, 124);
            this.lblWifiIPSettings.Margin = new System.Windows.Forms.Padding(2);
            this.lblWifiIPSettings.Name = "lblWifiIPSettings";
            this.lblWifiIPSettings.Size = new System.Drawing.Size(76, 19);
            this.lblWifiIPSettings.TabIndex = 9;
            this.lblWifiIPSettings.Tag = "TXT=WNV_ETHERNET_IP_SETTINGS_50";
            this.lblWifiIPSettings.Text = "IP Settings";
            // 
            // chkShowWifiPassword
            // 
            this.chkShowWifiPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkShowWifiPassword.Location = new System.Drawing.Point(176, 101);
            this.chkShowWifiPassword.Name = "chkShowWifiPassword";
            this.chkShowWifiPassword.Size = new System.Drawing.Size(216, 16);
            this.chkShowWifiPassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkShowWifiPassword.TabIndex = 8;
            this.chkShowWifiPassword.Tag = "TXT=WNV_WIFI_PASSWROD_SHOW_LABEL_50";
            this.chkShowWifiPassword.Text = "S&how Password";
            // 
            // txtWifiPassword
            // 
            this.txtWifiPassword.Border.Class = "TextBoxBorder";
            this.txtWifiPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtWifiPassword.EnableTextEncoding = false;
            this.txtWifiPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtWifiPassword.Location = new System.Drawing.Point(176, 76);
            this.txtWifiPassword.MaxByteLength = ((uint)(64u));
            this.txtWifiPassword.MultilineWithoutEnter = false;
            this.txtWifiPassword.Name = "txtWifiPassword";
            this.txtWifiPassword.PasswordChar = '*';
            this.txtWifiPassword.Size = new System.Drawing.Size(200, 21);
            this.txtWifiPassword.TabIndex = 7;
            this.txtWifiPassword.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtWifiPassword.TextEncoding")));
            // 
            // lblWifiPassword
            // 
            this.lblWifiPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWifiPassword.Location = new System.Drawing.Point(16, 77);
            this.lblWifiPassword.Name = "lblWifiPassword";
            this.lblWifiPassword.Size = new System.Drawing.Size(100, 19);
            this.lblWifiPassword.TabIndex = 6;
            this.lblWifiPassword.Tag = "TXT=WNV_WIFI_PASSWROD_50";
            this.lblWifiPassword.Text = "Pass&word:";
            // 
            // lblWifiSecurityMethod
            // 
            this.lblWifiSecurityMethod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWifiSecurityMethod.Location = new System.Drawing.Point(176, 51);
            this.lblWifiSecurityMethod.Name = "lblWifiSecurityMethod";
            this.lblWifiSecurityMethod.Size = new System.Drawing.Size(100, 19);
            this.lblWifiSecurityMethod.TabIndex = 5;
            this.lblWifiSecurityMethod.Tag = "TXT=WNV_WIFI_SECURITY_METHOD_50";
            this.lblWifiSecurityMethod.Text = "WPA2-PSK";
            // 
            // lblSecurityType
            // 
            this.lblSecurityType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSecurityType.Location = new System.Drawing.Point(16, 51);
            this.lblSecurityType.Name = "lblSecurityType";
            this.lblSecurityType.Size = new System.Drawing.Size(100, 19);
            this.lblSecurityType.TabIndex = 4;
            this.lblSecurityType.Tag = "TXT=WNV_WIFI_SECURITY_TYPE_50";
            this.lblSecurityType.Text = "Security Type:";
            // 
            // txtWifiSSID
            // 
            this.txtWifiSSID.Border.Class = "TextBoxBorder";
            this.txtWifiSSID.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtWifiSSID.EnableTextEncoding = false;
            this.txtWifiSSID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtWifiSSID.Location = new System.Drawing.Point(176, 25);
            this.txtWifiSSID.MaxByteLength = ((uint)(32u));
            this.txtWifiSSID.MultilineWithoutEnter = false;
            this.txtWifiSSID.Name = "txtWifiSSID";
            this.txtWifiSSID.Size = new System.Drawing.Size(200, 21);
            this.txtWifiSSID.TabIndex = 3;
            this.txtWifiSSID.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtWifiSSID.TextEncoding")));
            // 
            // lblNetworkName
            // 
            this.lblNetworkName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNetworkName.Location = new System.Drawing.Point(16, 25);
            this.lblNetworkName.Name = "lblNetworkName";
            this.lblNetworkName.Size = new System.Drawing.Size(138, 19);
            this.lblNetworkName.TabIndex = 2;
            this.lblNetworkName.Tag = "TXT=WNV_WIFI_NETWORK_SSID_50";
            this.lblNetworkName.Text = "Networ&k Name(SSID):";
            // 
            // lblLineWifi
            // 
            this.lblLineWifi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLineWifi.Location = new System.Drawing.Point(126, 8);
            this.lblLineWifi.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLineWifi.Name = "lblLineWifi";
            this.lblLineWifi.Size = new System.Drawing.Size(351, 2);
            this.lblLineWifi.TabIndex = 1;
            // 
            // lblAccessPoint
            // 
            this.lblAccessPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAccessPoint.Location = new System.Drawing.Point(0, 0);
            this.lblAccessPoint.Margin = new System.Windows.Forms.Padding(2);
            this.lblAccessPoint.Name = "lblAccessPoint";
            this.lblAccessPoint.Size = new System.Drawing.Size(120, 19);
            this.lblAccessPoint.TabIndex = 0;
            this.lblAccessPoint.Tag = "TXT=WNV_WIFI_ACCESS_POINT_50";
            this.lblAccessPoint.Text = "Access Point Setting";
            // 
            // WifiControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlWifi);
            this.Name = "WifiControls";
            this.Size = new System.Drawing.Size(486, 240);
            this.pnlWifi.ResumeLayout(false);
            this.pnlWifi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputWifiPort)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Panel pnlWifi;
        public DevComponents.DotNetBar.LabelX lblWifiPort;
        public DevComponents.DotNetBar.LabelX lblWifiSubnet;
        public DevComponents.DotNetBar.LabelX lblWifiGateway;
        public DevComponents.DotNetBar.LabelX lblWifiIP;
        public DevComponents.DotNetBar.LabelX lblWifiGatewayRemind;
        public System.Windows.Forms.Label lbLline1;
        public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipWifiSubnet;
        public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipWifiIP;
        public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipWifiGateway;
        public DevComponents.DotNetBar.LabelX lblWifiIPSettings;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkShowWifiPassword;
        public WindOINV3.Global.WNVTextBoxControl txtWifiPassword;
        public DevComponents.DotNetBar.LabelX lblWifiPassword;
        public DevComponents.DotNetBar.LabelX lblWifiSecurityMethod;
        public DevComponents.DotNetBar.LabelX lblSecurityType;
        public WindOINV3.Global.WNVTextBoxControl txtWifiSSID;
        public DevComponents.DotNetBar.LabelX lblNetworkName;
        public System.Windows.Forms.Label lblLineWifi;
        public DevComponents.DotNetBar.LabelX lblAccessPoint;
        public DevComponents.Editors.IntegerInput inputWifiPort;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkWifiForbidMaintenance;
    }
}
