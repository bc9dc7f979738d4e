/*
 * Sets position, size, tags and text for the remaining dialog controls and the form itself, then
 * ends each control's initialization and resumes layout.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WindOINV3.DialogManager
{
    public partial class ProjectSettingDialog : Form
    {
        private void InitializeComponentPart7()
        {
            this.lblSystem.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSystem.Location = new System.Drawing.Point(16, 301);
            this.lblSystem.Name = "lblSystem";
            this.lblSystem.Size = new System.Drawing.Size(154, 19);
            this.lblSystem.TabIndex = 14;
            this.lblSystem.Tag = "TXT=WNV_WINDOWS_DATALOG_50";
            this.lblSystem.Text = "Data Log:";
            //
            //chkInsertBlankRowForCSVFile
            //
            this.chkInsertBlankRowForCSVFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkInsertBlankRowForCSVFile.Location = new System.Drawing.Point(32, 323);
            this.chkInsertBlankRowForCSVFile.Name = "chkInsertBlankRowForCSVFile";
            this.chkInsertBlankRowForCSVFile.Size = new System.Drawing.Size(260, 16);
            this.chkInsertBlankRowForCSVFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkInsertBlankRowForCSVFile.TabIndex = 15;
            this.chkInsertBlankRowForCSVFile.Tag = "TXT=WNV_WINDOWS_BLANKROW_ADD_50";
            this.chkInsertBlankRowForCSVFile.Text = "Insert a blank row in header of CSV file";
            //
            //lblFTPServer
            //
            this.lblFTPServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPServer.Location = new System.Drawing.Point(16, 345);
            this.lblFTPServer.Name = "lblFTPCommunication";
            this.lblFTPServer.Size = new System.Drawing.Size(154, 19);
            this.lblFTPServer.TabIndex = 16;
            this.lblFTPServer.Tag = "TXT=WNV_FTP_COMMUNICATION_50";
            this.lblFTPServer.Text = "FTP Server:";
            //
            //chkTranFilesToSubfoDirAftCreSubfoDir
            //
            this.chkTranFilesToSubfoDirAftCreSubfoDir.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTranFilesToSubfoDirAftCreSubfoDir.Location = new System.Drawing.Point(32, 367);
            this.chkTranFilesToSubfoDirAftCreSubfoDir.Name = "chkTranFilesToSubfoDirAftCreSubfoDir";
            this.chkTranFilesToSubfoDirAftCreSubfoDir.Size = new System.Drawing.Size(400, 17);
            this.chkTranFilesToSubfoDirAftCreSubfoDir.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTranFilesToSubfoDirAftCreSubfoDir.TabIndex = 15;
            this.chkTranFilesToSubfoDirAftCreSubfoDir.Tag = "TXT=WNV_TRANSFER_FILES_TO_SUBFOLDER_AFTER_CREATING_A_SUBFOLDER_50";
            this.chkTranFilesToSubfoDirAftCreSubfoDir.Text = "After creating a subfolder, transfer the files to the subfolder directory";
            //
            //tabExpansionModule
            //
            this.tabExpansionModule.AttachedControl = this.tabControlPanel10;
            this.tabExpansionModule.Name = "tabExpansionModule";
            this.tabExpansionModule.Text = "Expansion Module";
            //
            //pnlIpAndDns
            //
            this.pnlIpAndDns.Controls.Add(this.lblLineDNSSettings);
            this.pnlIpAndDns.Controls.Add(this.rdIPAddressAuto);
            this.pnlIpAndDns.Controls.Add(this.lblMaintenancePortNumber);
            this.pnlIpAndDns.Controls.Add(this.lblNds);
            this.pnlIpAndDns.Controls.Add(this.inputMaintenancePortNumber);
            this.pnlIpAndDns.Controls.Add(this.lblPreferredDNSServer);
            this.pnlIpAndDns.Controls.Add(this.rdUseIPAddress);
            this.pnlIpAndDns.Controls.Add(this.lblAlternateDNSServer);
            this.pnlIpAndDns.Controls.Add(this.lblSubnetMask);
            this.pnlIpAndDns.Controls.Add(this.lblProtocolIP);
            this.pnlIpAndDns.Controls.Add(this.lblDefaultgateway);
            this.pnlIpAndDns.Controls.Add(this.lblLineIpSettings);
            this.pnlIpAndDns.Controls.Add(this.chkForbidMaintenence);
            this.pnlIpAndDns.Controls.Add(this.lblForbidMaintenence);
            this.pnlIpAndDns.Controls.Add(this.ipPreferredDNSServer);
            this.pnlIpAndDns.Controls.Add(this.checkboxGateway);
            this.pnlIpAndDns.Controls.Add(this.ipDefaultGateway);
            this.pnlIpAndDns.Controls.Add(this.ipAlternateDNSServer);
            this.pnlIpAndDns.Controls.Add(this.ipSubnetMast);
            this.pnlIpAndDns.Controls.Add(this.ipAddress);
            this.pnlIpAndDns.Controls.Add(this.lblIp);
            this.pnlIpAndDns.Location = new System.Drawing.Point(12, 18);
            this.pnlIpAndDns.Name = "pnlIpAndDns";
            this.pnlIpAndDns.Size = new System.Drawing.Size(486, 426);
            this.pnlIpAndDns.TabIndex = 3;
            //
            //pnlDNSServer
            //
            this.pnlDNSServer.Controls.Add(this.rdDNSIPAddressAuto);
            this.pnlDNSServer.Controls.Add(this.rdUseDNSIPAddress);
            this.pnlDNSServer.Location = new System.Drawing.Point(12, 235);
            this.pnlDNSServer.Name = "pnlDNS";
            this.pnlDNSServer.Size = new System.Drawing.Size(342, 48);
            this.pnlDNSServer.TabIndex = 11;

            //
            //pnlConnectSpeed
            //
            this.pnlConnectSpeed.Controls.Add(this.lblConnectSpeedTitle);
            this.pnlConnectSpeed.Controls.Add(this.lblLineConnectSpeed);
            this.pnlConnectSpeed.Controls.Add(this.rdConnectSpeedDefault);
            this.pnlConnectSpeed.Controls.Add(this.rdConnectSpeedChanged);
            this.pnlConnectSpeed.Controls.Add(this.lblConnectSpeedTips);
            this.pnlConnectSpeed.Location = new System.Drawing.Point(0, 340);
            this.pnlConnectSpeed.Name = "pnlConnectSpeed";
            this.pnlConnectSpeed.Size = new System.Drawing.Size(600, 150);
            this.pnlConnectSpeed.TabIndex = 150;
            this.pnlConnectSpeed.Visible = false;
            //
            //tabItem2
            //
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "";
            //
            //tabItem3
            //
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "";
            //
            //tabItem4
            //
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.Text = "";
            //
            //tabItem1
            //
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "";
            //
            //Use32BitValues_Change
            //
            this.ip32bit.DisplayMember = "Text";
            this.ip32bit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ip32bit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ip32bit.FormattingEnabled = true;
            this.ip32bit.ItemHeight = 15;
            this.ip32bit.Location = new System.Drawing.Point(292, 94);
            this.ip32bit.Name = "ip32bit";
            this.ip32bit.Size = new System.Drawing.Size(167, 21);
            this.ip32bit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ip32bit.TabIndex = 45;
            //
            //lblUse32BitValue_Change
            //
            this.lbl32bit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl32bit.Location = new System.Drawing.Point(16, 95);
            this.lbl32bit.Name = "lbl32bit";
            this.lbl32bit.Size = new System.Drawing.Size(240, 19);
            this.lbl32bit.TabIndex = 44;
            this.lbl32bit.Tag = "TXT=WNV_32_BIT_NUMERICAL_DATA_50";
            this.lbl32bit.Text = "Storage Method of &32-bit Numerical Data:";

            //
            //wifiControlForUSBA
            //
            this.wifiControlForUSBA.Visible = false;
            this.wifiControlForUSBA.Location = new System.Drawing.Point(8, 48);
            this.wifiControlForUSBA.Name = "wifiControlForUSBA";
            this.wifiControlForUSBA.Size = new System.Drawing.Size(486, 433);
            this.wifiControlForUSBA.TabIndex = 5;
            //
            //wifiControlForUSBB
            //
            this.wifiControlForUSBB.Visible = false;
            this.wifiControlForUSBB.Location = new System.Drawing.Point(8, 48);
            this.wifiControlForUSBB.Name = "wifiControlForUSBB";
            this.wifiControlForUSBB.Size = new System.Drawing.Size(486, 433);
            this.wifiControlForUSBB.TabIndex = 5;
            //
            //ProjectSettingDialog
            //
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(917, 702);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabScreenProperties);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(933, 741);
            this.Name = "ProjectSettingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_PROJECT_SETTINGS_50";
            this.Text = "Project Settings";
            //
            //btnWLRExpansionModule
            //
            this.btnWLRExpansionModule.Size = new System.Drawing.Size(150, 24);
            this.btnWLRExpansionModule.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnWLRExpansionModule.TabIndex = 11;
            this.btnWLRExpansionModule.Tag = "TXT=WNV_PROJECT_SETTINGS_WLR_EXPENSION_MODULE_50";
            this.btnWLRExpansionModule.Text = "Modules Configuration…";
            this.btnWLRExpansionModule.ThemeAware = true;
            //
            this.tabControlPanel2.ResumeLayout(false);

            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();

            this.pnlIpAndDns.ResumeLayout(false);
            this.pnlIpAndDns.PerformLayout();

            this.pnlDNSServer.ResumeLayout(false);


            ((System.ComponentModel.ISupportInitialize)(this.ipMicroOIPortNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipTargetPortNo)).EndInit();
            this.tabControlPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNetworkList)).EndInit();
            this.tabControlPanel1.ResumeLayout(false);
            this.grpBacklight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipTime)).EndInit();
            this.grpScreenNo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipDefaultScreen)).EndInit();
            this.grpBlinkingCycle.ResumeLayout(false);
            this.grpBlinkingCycle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipTime3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipExecPeriodCntrlFn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabScreenProperties)).EndInit();
            this.tabScreenProperties.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.gpPLCHost.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ndParameter1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndParameter2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndParameter3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipRetryCycles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipTransmissionWait)).EndInit();
            this.gpIgnoreCommunication.ResumeLayout(false);
            this.gpIgnoreCommunication.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipNoMonitoredStation)).EndInit();
            this.tabControlPanel6.ResumeLayout(false);
            this.panelUserCommand.ResumeLayout(false);
            this.panelUserData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdUserCommunicationList)).EndInit();
            this.tabControlPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipXCordinate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipYCordinate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNo)).EndInit();
            this.tabControlPanel8.ResumeLayout(false);
            this.grpCompatibiltyWithPrevious.ResumeLayout(false);
            this.grpCompatibilityWithHG1B.ResumeLayout(false);
            this.tabControlPanel9.ResumeLayout(false);
            this.tabControlPanel9.PerformLayout();
            this.tabControlPanel11.ResumeLayout(false);
            this.tabControlPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipScriptID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipExecutionInterval)).EndInit();

            this.grpValueDevice.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
