namespace WindOINV3.DialogManager.UserControls.PrinterPages
{
    partial class PrinterProjectSettingPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.chkPrinter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkFontSetting = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkOILink = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEmail = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkExternalMemory = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkExpansionMod = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkFtpServer = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkWebServer = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkAutofun = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkUserComm = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCommDriverNet = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCommDrive = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCommInterface = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSystemSetting = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblPrintItems = new DevComponents.DotNetBar.LabelX();
            this.chkSubHost = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBACnet = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkInternalClock = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkMQTT = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEtherNetIP = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();
            // 
            // chkPrinter
            // 
            this.chkPrinter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPrinter.Location = new System.Drawing.Point(16, 333);
            this.chkPrinter.Name = "chkPrinter";
            this.chkPrinter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPrinter.Size = new System.Drawing.Size(150, 16);
            this.chkPrinter.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkPrinter.TabIndex = 15;
            this.chkPrinter.Tag = "TXT=WNV_PRINT_PROJECTSETTING_PRINTER_50";
            this.chkPrinter.Text = "Printer";
            // 
            // chkFontSetting
            // 
            this.chkFontSetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFontSetting.Location = new System.Drawing.Point(16, 311);
            this.chkFontSetting.Name = "chkFontSetting";
            this.chkFontSetting.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkFontSetting.Size = new System.Drawing.Size(168, 16);
            this.chkFontSetting.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkFontSetting.TabIndex = 14;
            this.chkFontSetting.Tag = "TXT=WNV_PRINT_PROJECTSETTING_FONT_50";
            this.chkFontSetting.Text = "Font Settings";
            // 
            // chkOILink
            // 
            this.chkOILink.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOILink.Location = new System.Drawing.Point(16, 289);
            this.chkOILink.Name = "chkOILink";
            this.chkOILink.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkOILink.Size = new System.Drawing.Size(150, 16);
            this.chkOILink.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkOILink.TabIndex = 13;
            this.chkOILink.Tag = "TXT=WNV_PRINT_PROJECTSETTING_OILINK_50";
            this.chkOILink.Text = "O/I Link";
            // 
            // chkEmail
            // 
            this.chkEmail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEmail.Location = new System.Drawing.Point(16, 245);
            this.chkEmail.Name = "chkEmail";
            this.chkEmail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkEmail.Size = new System.Drawing.Size(150, 16);
            this.chkEmail.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkEmail.TabIndex = 11;
            this.chkEmail.Tag = "TXT=WNV_PRINT_PROJECTSETTING_EMAIL_50";
            this.chkEmail.Text = "Email";
            // 
            // chkExternalMemory
            // 
            this.chkExternalMemory.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkExternalMemory.Location = new System.Drawing.Point(16, 223);
            this.chkExternalMemory.Name = "chkExternalMemory";
            this.chkExternalMemory.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkExternalMemory.Size = new System.Drawing.Size(150, 16);
            this.chkExternalMemory.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkExternalMemory.TabIndex = 10;
            this.chkExternalMemory.Tag = "TXT=WNV_PRINT_PROJECTSETTING_EXEMEMORY_50";
            this.chkExternalMemory.Text = "External Memory";
            // 
            // chkExpansionMod
            // 
            this.chkExpansionMod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkExpansionMod.Location = new System.Drawing.Point(16, 201);
            this.chkExpansionMod.Name = "chkExpansionMod";
            this.chkExpansionMod.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkExpansionMod.Size = new System.Drawing.Size(150, 16);
            this.chkExpansionMod.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkExpansionMod.TabIndex = 9;
            this.chkExpansionMod.Tag = "TXT=WNV_PRINT_PROJECTSETTING_EXEMODULE_50";
            this.chkExpansionMod.Text = "Expansion Module";
            // 
            // chkFtpServer
            // 
            this.chkFtpServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFtpServer.Location = new System.Drawing.Point(16, 179);
            this.chkFtpServer.Name = "chkFtpServer";
            this.chkFtpServer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkFtpServer.Size = new System.Drawing.Size(150, 16);
            this.chkFtpServer.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkFtpServer.TabIndex = 8;
            this.chkFtpServer.Tag = "TXT=WNV_PRINT_PROJECTSETTING_FTPSERVER_50";
            this.chkFtpServer.Text = "FTP Server";
            // 
            // chkWebServer
            // 
            this.chkWebServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkWebServer.Location = new System.Drawing.Point(16, 157);
            this.chkWebServer.Name = "chkWebServer";
            this.chkWebServer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkWebServer.Size = new System.Drawing.Size(150, 16);
            this.chkWebServer.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkWebServer.TabIndex = 7;
            this.chkWebServer.Tag = "TXT=WNV_PRINT_PROJECTSETTING_WEBSERVER_50";
            this.chkWebServer.Text = "Web Server";
            // 
            // chkAutofun
            // 
            this.chkAutofun.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAutofun.ConsiderEmptyStringAsNull = false;
            this.chkAutofun.Location = new System.Drawing.Point(16, 135);
            this.chkAutofun.Name = "chkAutofun";
            this.chkAutofun.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkAutofun.Size = new System.Drawing.Size(150, 16);
            this.chkAutofun.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkAutofun.TabIndex = 6;
            this.chkAutofun.Tag = "TXT=WNV_PRINT_PROJECTSETTING_AUTORUN_50";
            this.chkAutofun.Text = "Autorun";
            // 
            // chkUserComm
            // 
            this.chkUserComm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUserComm.EnableMnemonicWithAltKeyOnly = true;
            this.chkUserComm.Location = new System.Drawing.Point(16, 113);
            this.chkUserComm.Name = "chkUserComm";
            this.chkUserComm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkUserComm.Size = new System.Drawing.Size(150, 16);
            this.chkUserComm.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkUserComm.TabIndex = 5;
            this.chkUserComm.Tag = "TXT=WNV_PRINT_PROJECTSETTING_USERCOMM_50";
            this.chkUserComm.Text = "User communication";
            // 
            // chkCommDriverNet
            // 
            this.chkCommDriverNet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCommDriverNet.Location = new System.Drawing.Point(16, 91);
            this.chkCommDriverNet.Name = "chkCommDriverNet";
            this.chkCommDriverNet.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkCommDriverNet.Size = new System.Drawing.Size(225, 16);
            this.chkCommDriverNet.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkCommDriverNet.TabIndex = 4;
            this.chkCommDriverNet.Tag = "TXT=WNV_PRINT_PROJECTSETTING_COMMDRIVERNETWORK_50";
            this.chkCommDriverNet.Text = "Communication Driver Network";
            // 
            // chkCommDrive
            // 
            this.chkCommDrive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCommDrive.Location = new System.Drawing.Point(16, 69);
            this.chkCommDrive.Name = "chkCommDrive";
            this.chkCommDrive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkCommDrive.Size = new System.Drawing.Size(176, 16);
            this.chkCommDrive.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkCommDrive.TabIndex = 3;
            this.chkCommDrive.Tag = "TXT=WNV_PRINT_PROJECTSETTING_COMMDRIVER_50";
            this.chkCommDrive.Text = "Communication Driver";
            // 
            // chkCommInterface
            // 
            this.chkCommInterface.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCommInterface.Location = new System.Drawing.Point(16, 47);
            this.chkCommInterface.Name = "chkCommInterface";
            this.chkCommInterface.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkCommInterface.Size = new System.Drawing.Size(197, 16);
            this.chkCommInterface.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkCommInterface.TabIndex = 2;
            this.chkCommInterface.Tag = "TXT=WNV_PRINT_PROJECTSETTING_COMMINTERFACE_50";
            this.chkCommInterface.Text = "Communication Interface";
            // 
            // chkSystemSetting
            // 
            this.chkSystemSetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSystemSetting.Location = new System.Drawing.Point(16, 25);
            this.chkSystemSetting.Name = "chkSystemSetting";
            this.chkSystemSetting.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSystemSetting.Size = new System.Drawing.Size(150, 16);
            this.chkSystemSetting.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkSystemSetting.TabIndex = 1;
            this.chkSystemSetting.Tag = "TXT=WNV_PRINT_PROJECTSETTING_SYSTEM_50";
            this.chkSystemSetting.Text = "System Settings";
            // 
            // lblPrintItems
            // 
            this.lblPrintItems.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblPrintItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPrintItems.Location = new System.Drawing.Point(0, 0);
            this.lblPrintItems.Name = "lblPrintItems";
            this.lblPrintItems.Size = new System.Drawing.Size(498, 19);
            this.lblPrintItems.TabIndex = 0;
            this.lblPrintItems.Tag = "TXT=WNV_PRINT_SCREEN_CONTENT_50";
            this.lblPrintItems.Text = "Print Content";
            // 
            // chkSubHost
            // 
            this.chkSubHost.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSubHost.Location = new System.Drawing.Point(16, 267);
            this.chkSubHost.Name = "chkSubHost";
            this.chkSubHost.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSubHost.Size = new System.Drawing.Size(150, 16);
            this.chkSubHost.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkSubHost.TabIndex = 12;
            this.chkSubHost.Tag = "TXT=WNV_PRINT_PROJECTSETTING_SUBHOST_50";
            this.chkSubHost.Text = "Sub Host Communication";
            // 
            // chkBACnet
            // 
            this.chkBACnet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBACnet.Location = new System.Drawing.Point(16, 377);
            this.chkBACnet.Name = "chkBACnet";
            this.chkBACnet.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkBACnet.Size = new System.Drawing.Size(220, 16);
            this.chkBACnet.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBACnet.TabIndex = 17;
            this.chkBACnet.Tag = "TXT=WNV_PRINT_PROJECTSETTING_BACNET_50";
            this.chkBACnet.Text = "Industrial Ethernet - BACnet&IP Settings";
            // 
            // chkInternalClock
            // 
            this.chkInternalClock.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkInternalClock.Location = new System.Drawing.Point(16, 355);
            this.chkInternalClock.Name = "chkSNTP";
            this.chkInternalClock.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkInternalClock.Size = new System.Drawing.Size(150, 16);
            this.chkInternalClock.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkInternalClock.TabIndex = 16;
            this.chkInternalClock.Tag = "TXT=WNV_PRINT_PROJECTSETTING_SNTP_50";
            this.chkInternalClock.Text = "Interna&l Clock ";
            // 
            // chkMQTT
            // 
            this.chkMQTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMQTT.Location = new System.Drawing.Point(16, 421);
            this.chkMQTT.Name = "chkMQTT";
            this.chkMQTT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMQTT.Size = new System.Drawing.Size(250, 16);
            this.chkMQTT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkMQTT.TabIndex = 19;
            this.chkMQTT.Tag = "TXT=WNV_PRINT_MQTT_SETTING";
            this.chkMQTT.Text = "Industrial Ethernet - &MQTT Settings";
            // 
            // chkEtherNetIP
            // 
            this.chkEtherNetIP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEtherNetIP.Location = new System.Drawing.Point(16, 399);
            this.chkEtherNetIP.Name = "chkEtherNetIP";
            this.chkEtherNetIP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkEtherNetIP.Size = new System.Drawing.Size(350, 16);
            this.chkEtherNetIP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkEtherNetIP.TabIndex = 18;
            this.chkEtherNetIP.Tag = "TXT=WNV_PRINT_PROJECT_SETTINGS_EIP_CONTROL_TXT";
            this.chkEtherNetIP.Text = "Industrial Ethernet - &EtherNetIP";
            // 
            // PrinterProjectSettingPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkMQTT);
            this.Controls.Add(this.chkEtherNetIP);
            this.Controls.Add(this.chkInternalClock);
            this.Controls.Add(this.chkBACnet);
            this.Controls.Add(this.chkSubHost);
            this.Controls.Add(this.lblPrintItems);
            this.Controls.Add(this.chkPrinter);
            this.Controls.Add(this.chkFontSetting);
            this.Controls.Add(this.chkOILink);
            this.Controls.Add(this.chkEmail);
            this.Controls.Add(this.chkExternalMemory);
            this.Controls.Add(this.chkExpansionMod);
            this.Controls.Add(this.chkFtpServer);
            this.Controls.Add(this.chkWebServer);
            this.Controls.Add(this.chkAutofun);
            this.Controls.Add(this.chkUserComm);
            this.Controls.Add(this.chkCommDriverNet);
            this.Controls.Add(this.chkCommDrive);
            this.Controls.Add(this.chkCommInterface);
            this.Controls.Add(this.chkSystemSetting);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "PrinterProjectSettingPage";
            this.Size = new System.Drawing.Size(498, 458);
            this.ResumeLayout(false);

        }

        #endregion

        public DevComponents.DotNetBar.Controls.CheckBoxX chkPrinter;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkFontSetting;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkOILink;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkEmail;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkExternalMemory;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkExpansionMod;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkFtpServer;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkWebServer;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkAutofun;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUserComm;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkCommDriverNet;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkCommDrive;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkCommInterface;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSystemSetting;
        public DevComponents.DotNetBar.LabelX lblPrintItems;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSubHost;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBACnet;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkInternalClock;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkMQTT;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkEtherNetIP;
    }
}
