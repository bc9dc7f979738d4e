using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using GartaVan;
using System.Security.Cryptography;
using TCE;
using WindOINV3.Common;
using WindOINV3.Global;
using CommonClasses;

namespace WindOINV3.DialogManager
{
    public partial class ProjectSettingDialog : System.Windows.Forms.Form
    {

        #region "InitializeComponent"

        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectSettingDialog));
            // 
            // rdIPAddressAuto
            // 
            this.rdIPAddressAuto.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdIPAddressAuto.Location = new System.Drawing.Point(19, 37);
            this.rdIPAddressAuto.Margin = new System.Windows.Forms.Padding(2);
            this.rdIPAddressAuto.Name = "rdIPAddressAuto";
            this.rdIPAddressAuto.Size = new System.Drawing.Size(249, 17);
            this.rdIPAddressAuto.TabIndex = 0;
            this.rdIPAddressAuto.TabStop = false;
            this.rdIPAddressAuto.Tag = "TXT=WNV_COMM_INTERFACE_OBTAIN_IP_AUTO_50";
            this.rdIPAddressAuto.Text = "Obtain an IP Address automatically (DHCP)";
            // 
            // ipAddress
            // 
            this.ipAddress.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddress.Location = new System.Drawing.Point(184, 83);
            this.ipAddress.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipAddress.Name = "ipAddress";
            this.ipAddress.ReadOnly = false;
            this.ipAddress.Size = new System.Drawing.Size(118, 21);
            this.ipAddress.TabIndex = 3;
            // 
            // ipAddressTarget
            // 
            this.ipAddressTarget.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressTarget.Location = new System.Drawing.Point(181, 101);
            this.ipAddressTarget.Margin = new System.Windows.Forms.Padding(2);
            this.ipAddressTarget.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipAddressTarget.Name = "ipAddressTarget";
            this.ipAddressTarget.ReadOnly = false;
            this.ipAddressTarget.Size = new System.Drawing.Size(118, 21);
            this.ipAddressTarget.TabIndex = 107;
            // 
            // ipSubnetMast
            // 
            this.ipSubnetMast.BackColor = System.Drawing.SystemColors.Window;
            this.ipSubnetMast.Location = new System.Drawing.Point(184, 110);
            this.ipSubnetMast.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipSubnetMast.Name = "ipSubnetMast";
            this.ipSubnetMast.ReadOnly = false;
            this.ipSubnetMast.Size = new System.Drawing.Size(118, 21);
            this.ipSubnetMast.TabIndex = 5;
            // 
            // lblStopBits
            // 
            this.lblStopBits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStopBits.Location = new System.Drawing.Point(16, 103);
            this.lblStopBits.Name = "lblStopBits";
            this.lblStopBits.Size = new System.Drawing.Size(86, 19);
            this.lblStopBits.TabIndex = 9;
            this.lblStopBits.Tag = "TXT=WNV_STOPBITS_50";
            this.lblStopBits.Text = "&Stop Bits:";
            // 
            // lblParity
            // 
            this.lblParity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblParity.Location = new System.Drawing.Point(16, 130);
            this.lblParity.Name = "lblParity";
            this.lblParity.Size = new System.Drawing.Size(86, 19);
            this.lblParity.TabIndex = 11;
            this.lblParity.Tag = "TXT=WNV_PARITY_50";
            this.lblParity.Text = "&Parity:";
            // 
            // cmbParityBit
            // 
            this.cmbParityBit.DisplayMember = "Text";
            this.cmbParityBit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbParityBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParityBit.FormattingEnabled = true;
            this.cmbParityBit.ItemHeight = 15;
            this.cmbParityBit.Location = new System.Drawing.Point(181, 129);
            this.cmbParityBit.Name = "cmbParityBit";
            this.cmbParityBit.Size = new System.Drawing.Size(220, 21);
            this.cmbParityBit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbParityBit.TabIndex = 12;
            // 
            // lblTargetIPAddress
            // 
            this.lblTargetIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTargetIPAddress.Location = new System.Drawing.Point(32, 102);
            this.lblTargetIPAddress.Margin = new System.Windows.Forms.Padding(2);
            this.lblTargetIPAddress.Name = "lblTargetIPAddress";
            this.lblTargetIPAddress.Size = new System.Drawing.Size(84, 19);
            this.lblTargetIPAddress.TabIndex = 106;
            this.lblTargetIPAddress.Tag = "TXT=WNV_COMM_TARGET_IPADDRESS_50";
            this.lblTargetIPAddress.Text = "IP &Address:";
            // 
            // ipTargetPortNo
            // 
            // 
            // 
            // 
            this.ipTargetPortNo.BackgroundStyle.Class = DevComponents.DotNetBar.ElementStyleClassKeys.DateTimeInputBackgroundKey;
            this.ipTargetPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipTargetPortNo.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipTargetPortNo.Location = new System.Drawing.Point(181, 128);
            this.ipTargetPortNo.Margin = new System.Windows.Forms.Padding(2);
            this.ipTargetPortNo.MaxValue = 65535;
            this.ipTargetPortNo.MinValue = 0;
            this.ipTargetPortNo.Name = "ipTargetPortNo";
            this.ipTargetPortNo.ShowUpDown = true;
            this.ipTargetPortNo.Size = new System.Drawing.Size(70, 21);
            this.ipTargetPortNo.TabIndex = 109;
            // 
            // checkboxGateway
            // 
            this.checkboxGateway.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkboxGateway.Location = new System.Drawing.Point(19, 137);
            this.checkboxGateway.Name = "checkboxGateway";
            this.checkboxGateway.Size = new System.Drawing.Size(150, 16);
            this.checkboxGateway.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkboxGateway.Tag = "TXT=WNV_DEFAULTGATEWAY_50";
            this.checkboxGateway.Text = "&Default Gateway:";
            this.checkboxGateway.TabIndex = 6;
            // 
            // ipDefaultGateway
            // 
            this.ipDefaultGateway.BackColor = System.Drawing.SystemColors.Window;
            this.ipDefaultGateway.Location = new System.Drawing.Point(184, 137);
            this.ipDefaultGateway.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipDefaultGateway.Name = "ipDefaultGateway";
            this.ipDefaultGateway.ReadOnly = false;
            this.ipDefaultGateway.Size = new System.Drawing.Size(118, 21);
            this.ipDefaultGateway.TabIndex = 7;
            // 
            // lblTargetPortNo
            // 
            this.lblTargetPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTargetPortNo.Location = new System.Drawing.Point(32, 129);
            this.lblTargetPortNo.Margin = new System.Windows.Forms.Padding(2);
            this.lblTargetPortNo.Name = "lblTargetPortNo";
            this.lblTargetPortNo.Size = new System.Drawing.Size(84, 19);
            this.lblTargetPortNo.TabIndex = 108;
            this.lblTargetPortNo.Tag = "TXT=WNV_COMM_PORTNO_50";
            this.lblTargetPortNo.Text = "&Port Number:";
            // 
            // lblFlowControl
            // 
            this.lblFlowControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFlowControl.Location = new System.Drawing.Point(16, 157);
            this.lblFlowControl.Name = "lblFlowControl";
            this.lblFlowControl.Size = new System.Drawing.Size(86, 19);
            this.lblFlowControl.TabIndex = 13;
            this.lblFlowControl.Tag = "TXT=WNV_FLOWCONTROL_50";
            this.lblFlowControl.Text = "&Flow Control:";
            // 
            // chkTargetChangeIPPort
            // 
            this.chkTargetChangeIPPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTargetChangeIPPort.Location = new System.Drawing.Point(32, 155);
            this.chkTargetChangeIPPort.Margin = new System.Windows.Forms.Padding(2);
            this.chkTargetChangeIPPort.Name = "chkTargetChangeIPPort";
            this.chkTargetChangeIPPort.Size = new System.Drawing.Size(324, 16);
            this.chkTargetChangeIPPort.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkTargetChangeIPPort.TabIndex = 110;
            this.chkTargetChangeIPPort.Tag = "TXT=WNV_COMM_TARGET_CHANGE_IPPORT_50";
            this.chkTargetChangeIPPort.Text = "Change IP Address and Port Number by &Device Address:";
            // 
            // btnTargetChangeIPPort
            // 
            this.btnTargetChangeIPPort.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;            
            this.btnTargetChangeIPPort.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTargetChangeIPPort.Enabled = false;
            this.btnTargetChangeIPPort.Location = new System.Drawing.Point(247, 177);
            this.btnTargetChangeIPPort.Margin = new System.Windows.Forms.Padding(2);
            this.btnTargetChangeIPPort.Name = "btnTargetChangeIPPort";
            this.btnTargetChangeIPPort.Size = new System.Drawing.Size(20, 21);
            this.btnTargetChangeIPPort.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnTargetChangeIPPort.TabIndex = 112;
            this.btnTargetChangeIPPort.Text = "...";
            this.btnTargetChangeIPPort.ThemeAware = true;
            // 
            // chkForbidMaintenence
            //            
            this.chkForbidMaintenence.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkForbidMaintenence.Location = new System.Drawing.Point(19, 191);
            this.chkForbidMaintenence.Name = "chkForbidMaintenence";
            this.chkForbidMaintenence.Size = new System.Drawing.Size(216, 16);
            this.chkForbidMaintenence.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkForbidMaintenence.TabIndex = 10;
            this.chkForbidMaintenence.Tag = "TXT=WNV_FORBIDMAINTENANCE_50";
            this.chkForbidMaintenence.Text = "Forbid Maintenance communication";
            // 
            // lblDefaultgateway
            // 
            this.lblDefaultgateway.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDefaultgateway.Location = new System.Drawing.Point(36, 137);
            this.lblDefaultgateway.Name = "lblDefaultgateway";
            this.lblDefaultgateway.Size = new System.Drawing.Size(129, 19);
            this.lblDefaultgateway.TabIndex = 6;
            this.lblDefaultgateway.Tag = "TXT=WNV_DEFAULTGATEWAY_50";
            this.lblDefaultgateway.Text = "&Default Gateway:";
            // 
            // lblProtocolIP
            // 
            this.lblProtocolIP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProtocolIP.Location = new System.Drawing.Point(36, 84);
            this.lblProtocolIP.Name = "lblProtocolIP";
            this.lblProtocolIP.Size = new System.Drawing.Size(84, 19);
            this.lblProtocolIP.TabIndex = 2;
            this.lblProtocolIP.Tag = "TXT=WNV_IPADRESS_50";
            this.lblProtocolIP.Text = "&IP Address:";
            // 
            // lblSubnetMask
            // 
            this.lblSubnetMask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSubnetMask.Location = new System.Drawing.Point(35, 109);
            this.lblSubnetMask.Name = "lblSubnetMask";
            this.lblSubnetMask.Size = new System.Drawing.Size(100, 19);
            this.lblSubnetMask.TabIndex = 4;
            this.lblSubnetMask.Tag = "TXT=WNV_SUBNETMASK_50";
            this.lblSubnetMask.Text = "&Subnet Mask:";
            // 
            // lblMaintenancePortNumber
            // 
            this.lblMaintenancePortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMaintenancePortNumber.Location = new System.Drawing.Point(35, 162);
            this.lblMaintenancePortNumber.Name = "lblPortNumber";
            this.lblMaintenancePortNumber.Size = new System.Drawing.Size(100, 19);
            this.lblMaintenancePortNumber.TabIndex = 8;
            this.lblMaintenancePortNumber.Tag = "TXT=WNV_MAINTENANCE_PORT_NUMBER_50";
            this.lblMaintenancePortNumber.Text = "Port &Number:";
            // 
            // inputMaintenancePortNumber
            // 
            // 
            // 
            // 
            this.inputMaintenancePortNumber.BackgroundStyle.Class = DevComponents.DotNetBar.ElementStyleClassKeys.DateTimeInputBackgroundKey;
            this.inputMaintenancePortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputMaintenancePortNumber.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.inputMaintenancePortNumber.Location = new System.Drawing.Point(184, 164);
            this.inputMaintenancePortNumber.Margin = new System.Windows.Forms.Padding(2);
            this.inputMaintenancePortNumber.MaxValue = 65535;
            this.inputMaintenancePortNumber.MinValue = 1;
            this.inputMaintenancePortNumber.Name = "inputPortNumber";
            this.inputMaintenancePortNumber.ShowUpDown = true;
            this.inputMaintenancePortNumber.Size = new System.Drawing.Size(70, 21);
            this.inputMaintenancePortNumber.TabIndex = 9;
            // 
            // cmbOperationMode
            // 
            this.cmbOperationMode.DisplayMember = "Text";
            this.cmbOperationMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOperationMode.DropDownHeight = 170;
            this.cmbOperationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperationMode.FormattingEnabled = true;
            this.cmbOperationMode.IntegralHeight = false;
            this.cmbOperationMode.ItemHeight = 15;
            this.cmbOperationMode.Location = new System.Drawing.Point(181, 48);
            this.cmbOperationMode.Margin = new System.Windows.Forms.Padding(2);
            this.cmbOperationMode.Name = "cmbOperationMode";
            this.cmbOperationMode.Size = new System.Drawing.Size(220, 21);
            this.cmbOperationMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbOperationMode.TabIndex = 104;
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DisplayMember = "Text";
            this.cmbBaudRate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBaudRate.DropDownHeight = 180;
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.IntegralHeight = false;
            this.cmbBaudRate.ItemHeight = 15;
            this.cmbBaudRate.Location = new System.Drawing.Point(181, 48);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(220, 21);
            this.cmbBaudRate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbBaudRate.TabIndex = 6;
            // 
            // rdUseIPAddress
            // 
            this.rdUseIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdUseIPAddress.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdUseIPAddress.Location = new System.Drawing.Point(19, 60);
            this.rdUseIPAddress.Margin = new System.Windows.Forms.Padding(2);
            this.rdUseIPAddress.Name = "rdUseIPAddress";
            this.rdUseIPAddress.Size = new System.Drawing.Size(185, 17);
            this.rdUseIPAddress.TabIndex = 1;
            this.rdUseIPAddress.TabStop = false;
            this.rdUseIPAddress.Tag = "TXT=WNV_COMM_INTERFACE_USE_IP_ADDRESS_50";
            this.rdUseIPAddress.Text = "Use the following IP Address:";
            // 
            // lblTarget
            // 
            this.lblTarget.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTarget.Location = new System.Drawing.Point(16, 76);
            this.lblTarget.Margin = new System.Windows.Forms.Padding(2);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new System.Drawing.Size(71, 19);
            this.lblTarget.TabIndex = 105;
            this.lblTarget.Tag = "TXT=WNV_COMM_TARGET_50";
            this.lblTarget.Text = "Target";
            // 
            // lblInterfaceConfig
            // 
            this.lblInterfaceConfig.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInterfaceConfig.Location = new System.Drawing.Point(8, 12);
            this.lblInterfaceConfig.Name = "lblInterfaceConfig";
            this.lblInterfaceConfig.Size = new System.Drawing.Size(125, 19);
            this.lblInterfaceConfig.TabIndex = 0;
            this.lblInterfaceConfig.Tag = "TXT=WNV_INTERFACECONFIG_50";
            this.lblInterfaceConfig.Text = "Interface Configuration:";
            // 
            // lstInterfaceCofigList
            // 
            this.lstInterfaceCofigList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstInterfaceCofigList.BackColor = System.Drawing.Color.White;
            this.lstInterfaceCofigList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clInterface,
            this.clProtocol});
            this.lstInterfaceCofigList.ForeColor = System.Drawing.Color.Black;
            this.lstInterfaceCofigList.FullRowSelect = true;
            this.lstInterfaceCofigList.HideSelection = false;
            this.lstInterfaceCofigList.GridLines = true;
            this.lstInterfaceCofigList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstInterfaceCofigList.LabelWrap = false;
            this.lstInterfaceCofigList.Location = new System.Drawing.Point(8, 34);
            this.lstInterfaceCofigList.MultiSelect = false;
            this.lstInterfaceCofigList.Name = "lstInterfaceCofigList";
            this.lstInterfaceCofigList.Size = new System.Drawing.Size(322, 233);
            this.lstInterfaceCofigList.TabIndex = 1;
            this.lstInterfaceCofigList.UseCompatibleStateImageBehavior = false;
            this.lstInterfaceCofigList.View = System.Windows.Forms.View.Details;
            // 
            // clInterface
            // 
            this.clInterface.Tag = "TXT=WNV_FUNCTIONCOL_50";
            this.clInterface.Text = "WNV_FUNCTIONCOL_50";
            this.clInterface.Width = 130;
            // 
            // clProtocol
            // 
            this.clProtocol.Tag = "TXT=WNV_PROTOCOL_50";
            this.clProtocol.Text = "WNV_PROTOCOL_50";
            this.clProtocol.Width = 185;
            // 
            // tabCommInterface
            // 
            this.tabCommInterface.AttachedControl = this.tabControlPanel2;
            this.tabCommInterface.Name = "tabCommInterface";
            this.tabCommInterface.Text = "Communication Interface";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.lstViewExpansionSettings);
            this.tabControlPanel4.Controls.Add(this.lblExpansionSettings);
            this.tabControlPanel4.Controls.Add(this.dgvNetworkList);
            this.tabControlPanel4.Controls.Add(this.btnClear);
            this.tabControlPanel4.Controls.Add(this.checkboxSpcifySlaveNoByDevice);
            this.tabControlPanel4.Controls.Add(this.textboxSpcifySlaveNoByDevice);
            this.tabControlPanel4.Controls.Add(this.buttonSpcifySlaveNoByDevice);
            this.tabControlPanel4.Controls.Add(this.labelSlaveNoDeviceRange);
            this.tabControlPanel4.Controls.Add(this.labelX2);
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(893, 576);
            // 
            // 
            // 
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 4;
            this.tabControlPanel4.TabItem = this.tabHostIFNetwork;
            this.tabControlPanel4.Tag = "TXT=WNV_COMMUNICATION_DRIVER_NETWORK_TAB_50";
            // 
            // lstViewExpansionSettings
            // 
            this.lstViewExpansionSettings.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.lstViewExpansionSettings.Border.Class = "ListViewBorder";
            this.lstViewExpansionSettings.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lstViewExpansionSettings.ColumnWidth = null;
            this.lstViewExpansionSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewExpansionSettings.ForeColor = System.Drawing.Color.Black;
            this.lstViewExpansionSettings.FullRowSelect = true;
            this.lstViewExpansionSettings.HideSelection = false;
            this.lstViewExpansionSettings.IsAcceptsReturn = false;
            this.lstViewExpansionSettings.Location = new System.Drawing.Point(8, 490);
            this.lstViewExpansionSettings.Name = "lstViewExpansionSettings";
            this.lstViewExpansionSettings.Size = new System.Drawing.Size(453, 73);
            this.lstViewExpansionSettings.TabIndex = 8;
            this.lstViewExpansionSettings.UseCompatibleStateImageBehavior = false;
            this.lstViewExpansionSettings.View = System.Windows.Forms.View.Details;
            // 
            // lblExpansionSettings
            // 
            this.lblExpansionSettings.BackColor = System.Drawing.Color.Transparent;
            this.lblExpansionSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExpansionSettings.Location = new System.Drawing.Point(8, 468);
            this.lblExpansionSettings.Name = "lblExpansionSettings";
            this.lblExpansionSettings.Size = new System.Drawing.Size(127, 19);
            this.lblExpansionSettings.TabIndex = 8;
            this.lblExpansionSettings.Tag = "TXT=WNV_EXPANSION_SETTINGS_50";
            this.lblExpansionSettings.Text = "Expansion Settings:";
            // 
            // dgvNetworkList
            // 
            this.dgvNetworkList.AllowUserToResizeRows = false;
            this.dgvNetworkList.EnableHeadersVisualStyles = false;
            this.dgvNetworkList.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                BackColor = System.Drawing.SystemColors.Control,
                SelectionBackColor = System.Drawing.SystemColors.Control,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dgvNetworkList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvNetworkList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNetworkList.Location = new System.Drawing.Point(8, 34);
            this.dgvNetworkList.Name = "dgvNetworkList";
            this.dgvNetworkList.RowHeadersVisible = false;
            this.dgvNetworkList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNetworkList.Size = new System.Drawing.Size(867, 387);
            this.dgvNetworkList.TabIndex = 2;
            // 
            // btnClear
            // 
            this.btnClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;            
            this.btnClear.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClear.Location = new System.Drawing.Point(8, 427);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 24);
            this.btnClear.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnClear.TabIndex = 3;
            this.btnClear.Tag = "TXT=WNV_CLEAR_2_50";
            this.btnClear.Text = "Clear";
            this.btnClear.ThemeAware = true;
            // 
            // checkboxSpcifySlaveNoByDevice
            // 
            this.checkboxSpcifySlaveNoByDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkboxSpcifySlaveNoByDevice.Location = new System.Drawing.Point(122, 431);
            this.checkboxSpcifySlaveNoByDevice.Name = "checkboxSpcifySlaveNoByDevice";
            this.checkboxSpcifySlaveNoByDevice.Size = new System.Drawing.Size(400, 16);
            this.checkboxSpcifySlaveNoByDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkboxSpcifySlaveNoByDevice.TabIndex = 4;
            this.checkboxSpcifySlaveNoByDevice.Tag = "TXT=WNV_SPECIFY_SLAVE_NO_OF_MODBUS_RTU_MASTER_BY_DEVICE_50";
            this.checkboxSpcifySlaveNoByDevice.Text = "Specify Slave Number of Modbus RTU Master by Value of Device Address:";
            // 
            // textboxSpcifySlaveNoByDevice
            // 
            // 
            // 
            // 
            this.textboxSpcifySlaveNoByDevice.Border.Class = "TextBoxBorder";
            this.textboxSpcifySlaveNoByDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textboxSpcifySlaveNoByDevice.Location = new System.Drawing.Point(526, 429);
            this.textboxSpcifySlaveNoByDevice.Name = "textboxSpcifySlaveNoByDevice";
            this.textboxSpcifySlaveNoByDevice.Size = new System.Drawing.Size(200, 21);
            this.textboxSpcifySlaveNoByDevice.TabIndex = 5;
            // 
            // buttonSpcifySlaveNoByDevice
            // 
            this.buttonSpcifySlaveNoByDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;            
            this.buttonSpcifySlaveNoByDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonSpcifySlaveNoByDevice.Location = new System.Drawing.Point(725, 429);
            this.buttonSpcifySlaveNoByDevice.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSpcifySlaveNoByDevice.Name = "buttonSpcifySlaveNoByDevice";
            this.buttonSpcifySlaveNoByDevice.Size = new System.Drawing.Size(20, 21);
            this.buttonSpcifySlaveNoByDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonSpcifySlaveNoByDevice.TabIndex = 6;
            this.buttonSpcifySlaveNoByDevice.Text = "...";
            this.buttonSpcifySlaveNoByDevice.ThemeAware = true;

            // 
            // labelSlaveNoDeviceRange
            // 
            this.labelSlaveNoDeviceRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSlaveNoDeviceRange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelSlaveNoDeviceRange.Location = new System.Drawing.Point(753, 430);
            this.labelSlaveNoDeviceRange.Name = "labelSlaveNoDeviceRange";
            this.labelSlaveNoDeviceRange.Size = new System.Drawing.Size(120, 19);
            this.labelSlaveNoDeviceRange.TabIndex = 7;
            this.labelSlaveNoDeviceRange.Tag = "";
            this.labelSlaveNoDeviceRange.Text = "";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(8, 12);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(91, 19);
            this.labelX2.TabIndex = 1;
            this.labelX2.Tag = "TXT=WNV_NETWORK_LIST_2_50";
            this.labelX2.Text = "Network &List:";
            // 
            // tabHostIFNetwork
            // 
            this.tabHostIFNetwork.AttachedControl = this.tabControlPanel4;
            this.tabHostIFNetwork.Name = "tabHostIFNetwork";
            this.tabHostIFNetwork.Text = "Communication Driver Network";
            // 
            // lblProtocol
            // 
            this.lblProtocol.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProtocol.Location = new System.Drawing.Point(298, 36);
            this.lblProtocol.Name = "lblProtocol";
            this.lblProtocol.Size = new System.Drawing.Size(124, 19);
            this.lblProtocol.TabIndex = 30;
            this.lblProtocol.Tag = "TXT=WNV_COMMUNICATION_DRIVER_50";
            this.lblProtocol.Text = "Communication Driver:";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.pnlLogoPicture);
            this.tabControlPanel1.Controls.Add(this.pnlMovOptions);
            this.tabControlPanel1.Controls.Add(this.txtUseSysAreaDevice);
            this.tabControlPanel1.Controls.Add(this.txtFixPeriodDevice);
            this.tabControlPanel1.Controls.Add(this.txtDisableDevice);
            this.tabControlPanel1.Controls.Add(this.lblDevice4);
            this.tabControlPanel1.Controls.Add(this.lblDevice3);
            this.tabControlPanel1.Controls.Add(this.lblDevice2);
            this.tabControlPanel1.Controls.Add(this.cboStorageForNumber);
            this.tabControlPanel1.Controls.Add(this.lblStorageNumerical);
            this.tabControlPanel1.Controls.Add(this.chkEnableGloveMode);
            this.tabControlPanel1.Controls.Add(this.grpBlinkingCycle);
            this.tabControlPanel1.Controls.Add(this.btnDevice4);
            this.tabControlPanel1.Controls.Add(this.chkDisableSwitch);
            this.tabControlPanel1.Controls.Add(this.ipTime3);
            this.tabControlPanel1.Controls.Add(this.lblTime3);
            this.tabControlPanel1.Controls.Add(this.btnDevice3);
            this.tabControlPanel1.Controls.Add(this.chkWriteValueFixPeriod);
            this.tabControlPanel1.Controls.Add(this.chkStartPartSync);
            this.tabControlPanel1.Controls.Add(this.chkUseDeviceCache);
            this.tabControlPanel1.Controls.Add(this.lblExecPeriodOfCtrlFunc);
            this.tabControlPanel1.Controls.Add(this.ipExecPeriodCntrlFn);
            this.tabControlPanel1.Controls.Add(this.chkClearKeypadBit);
            this.tabControlPanel1.Controls.Add(this.chkUseSysArea3_4);
            this.tabControlPanel1.Controls.Add(this.btnDevice2);
            this.tabControlPanel1.Controls.Add(this.chkUseSystemArea);
            this.tabControlPanel1.Controls.Add(this.cboStorageForString);
            this.tabControlPanel1.Controls.Add(this.lblStorageMethodString);
            this.tabControlPanel1.Controls.Add(this.chkStartFrmZero);
            this.tabControlPanel1.Controls.Add(this.chkTouchSoundForMech);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(893, 576);
            // 
            // 
            // 
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabSystem;
            this.tabControlPanel1.Tag = "";
            // 
            // pnlMovOptions
            // 
            this.pnlMovOptions.Controls.Add(this.lblStartTime);
            this.pnlMovOptions.Controls.Add(this.ipStartTime);
            this.pnlMovOptions.Controls.Add(this.grpScreenNo);
            this.pnlMovOptions.Controls.Add(this.grpBacklight);
            this.pnlMovOptions.Controls.Add(this.chkTouchSound);
            this.pnlMovOptions.Controls.Add(this.pnlSound);
            this.pnlMovOptions.Controls.Add(this.chkEnableMaintence);
            this.pnlMovOptions.Controls.Add(this.chkLargeFont);
            this.pnlMovOptions.Controls.Add(this.chkEnable2PtPush);
            this.pnlMovOptions.Controls.Add(this.chkBatteryLow);
            this.pnlMovOptions.Controls.Add(this.chkShowScriptError);
            this.pnlMovOptions.Controls.Add(this.cboLanguage);
            this.pnlMovOptions.Controls.Add(this.lblLanguage);
            this.pnlMovOptions.Controls.Add(this.txtControlByDevice);
            this.pnlMovOptions.Controls.Add(this.btnDevice1);
            this.pnlMovOptions.Controls.Add(this.chkControlByDevice);
            this.pnlMovOptions.Location = new System.Drawing.Point(5, 10);
            this.pnlMovOptions.Name = "pnlStartPic";
            this.pnlMovOptions.Size = new System.Drawing.Size(350, 535);
            this.pnlMovOptions.TabIndex = 2;
            // 
            // pnlLogoPicture
            // 
            this.pnlLogoPicture.Controls.Add(this.chkLogoPicture);
            this.pnlLogoPicture.Controls.Add(this.txtLogoPicture);
            this.pnlLogoPicture.Controls.Add(this.btnStartPicImport);
            this.pnlLogoPicture.Controls.Add(this.btnStartPicExport);
            this.pnlLogoPicture.Visible = false;
            this.pnlLogoPicture.Location = new System.Drawing.Point(5, 5);
            this.pnlLogoPicture.Name = "pnlLogoPicture";
            this.pnlLogoPicture.Size = new System.Drawing.Size(300, 50);
            this.pnlLogoPicture.TabIndex = 1;
            // 
            // chkLogoPicture
            // 
            this.chkLogoPicture.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLogoPicture.Location = new System.Drawing.Point(3, 6);
            this.chkLogoPicture.Name = "chkLogoPicture";
            this.chkLogoPicture.Size = new System.Drawing.Size(225, 16);
            this.chkLogoPicture.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkLogoPicture.TabIndex = 161;
            this.chkLogoPicture.Tag = "TXT=WNV_STARTPICTURE_LABEL_50";
            this.chkLogoPicture.Text = "&Display Picture as &Startup";
            // 
            // txtLogoPicture
            // 
            // 
            // 
            // 
            this.txtLogoPicture.Border.Class = "TextBoxBorder";
            this.txtLogoPicture.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLogoPicture.Enabled = false;
            this.txtLogoPicture.ForeColor = System.Drawing.Color.Black;
            this.txtLogoPicture.Location = new System.Drawing.Point(7, 28);
            this.txtLogoPicture.Name = "txtLogoPicture";
            this.txtLogoPicture.ReadOnly = true;
            this.txtLogoPicture.Size = new System.Drawing.Size(200, 21);
            this.txtLogoPicture.TabIndex = 162;
            // 
            // btnStartPicImport
            // 
            this.btnStartPicImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;            
            this.btnStartPicImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStartPicImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnStartPicImport.Enabled = false;
            this.btnStartPicImport.Location = new System.Drawing.Point(215, 28);
            this.btnStartPicImport.Name = "btnImport";
            this.btnStartPicImport.Size = new System.Drawing.Size(25, 20);
            this.btnStartPicImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnStartPicImport.TabIndex = 163;
            this.btnStartPicImport.Tag = "";
            this.btnStartPicImport.ThemeAware = true;
            // 
            // btnStartPicExport
            // 
            this.btnStartPicExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;            
            this.btnStartPicExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStartPicExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnStartPicExport.Enabled = false;
            this.btnStartPicExport.Location = new System.Drawing.Point(245, 28);
            this.btnStartPicExport.Name = "btnExport";
            this.btnStartPicExport.Size = new System.Drawing.Size(25, 20);
            this.btnStartPicExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnStartPicExport.TabIndex = 164;
            this.btnStartPicExport.ThemeAware = true;
            // 
            // pnlSound
            // 
            this.pnlSound.Controls.Add(this.rdbBeepSound);
            this.pnlSound.Controls.Add(this.rdbSoundFile);
            this.pnlSound.Controls.Add(this.lblSoundID);
            this.pnlSound.Controls.Add(this.ipSoundID);
            this.pnlSound.Controls.Add(this.btnSoundID);
            this.pnlSound.Location = new System.Drawing.Point(7, 480);
            this.pnlSound.Name = "pnlSound";
            this.pnlSound.Size = new System.Drawing.Size(255, 75);
            this.pnlSound.TabIndex = 16;
            // 
            // rdbBeepSound
            // 
            this.rdbBeepSound.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbBeepSound.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbBeepSound.Location = new System.Drawing.Point(10, 5);
            this.rdbBeepSound.Name = "rdbBeepSound";
            this.rdbBeepSound.Size = new System.Drawing.Size(86, 17);
            this.rdbBeepSound.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rdbBeepSound.TabIndex = 16;
            this.rdbBeepSound.TabStop = false;
            this.rdbBeepSound.Tag = "TXT=WNV_PROJECT_SETTINGS_SYSTEM_BEEP_SOUND_50";
            this.rdbBeepSound.Text = "&Beep Sound";
            // 
            // rdbSoundFile
            // 
            this.rdbSoundFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbSoundFile.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbSoundFile.Location = new System.Drawing.Point(10, 28);
            this.rdbSoundFile.Name = "rdbSoundFile";
            this.rdbSoundFile.Size = new System.Drawing.Size(178, 17);
            this.rdbSoundFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rdbSoundFile.TabIndex = 16;
            this.rdbSoundFile.TabStop = false;
            this.rdbSoundFile.Tag = "TXT=WNV_PROJECT_SETTINGS_SYSTEM_SOUND_FILE_50";
            this.rdbSoundFile.Text = "&Sound File";
            // 
            // lblSoundID
            // 
            this.lblSoundID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSoundID.Enabled = false;
            this.lblSoundID.Location = new System.Drawing.Point(30, 52);
            this.lblSoundID.Name = "lblSoundID";
            this.lblSoundID.Size = new System.Drawing.Size(74, 19);
            this.lblSoundID.TabIndex = 17;
            this.lblSoundID.Tag = "TXT=WNV_PROJECT_SETTINGS_SYSTEM_SOUND_ID_50";
            this.lblSoundID.Text = "Sound &ID:";
            // 
            // ipSoundID
            // 
            // 
            // 
            // 
            this.ipSoundID.BackgroundStyle.Class = DevComponents.DotNetBar.ElementStyleClassKeys.DateTimeInputBackgroundKey;
            this.ipSoundID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipSoundID.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSoundID.Enabled = false;
            this.ipSoundID.Location = new System.Drawing.Point(105, 51);
            this.ipSoundID.MaxValue = 1024;
            this.ipSoundID.MinValue = 1;
            this.ipSoundID.Name = "ipSoundID";
            this.ipSoundID.ShowUpDown = true;
            this.ipSoundID.Size = new System.Drawing.Size(70, 21);
            this.ipSoundID.TabIndex = 18;
            this.ipSoundID.Value = 1;
            // 
            // btnSoundID
            // 
            this.btnSoundID.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;            
            this.btnSoundID.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSoundID.Enabled = false;
            this.btnSoundID.Location = new System.Drawing.Point(174, 51);
            this.btnSoundID.Name = "btnSoundID";
            this.btnSoundID.Size = new System.Drawing.Size(20, 21);
            this.btnSoundID.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnSoundID.TabIndex = 19;
            this.btnSoundID.Text = "...";
            this.btnSoundID.ThemeAware = true;
            // 
            // chkShowScriptError
            // 
            this.chkShowScriptError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkShowScriptError.Checked = true;
            this.chkShowScriptError.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowScriptError.CheckValue = "Y";
            this.chkShowScriptError.Location = new System.Drawing.Point(3, 417);
            this.chkShowScriptError.Name = "chkShowScriptError";
            this.chkShowScriptError.Size = new System.Drawing.Size(200, 16);
            this.chkShowScriptError.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkShowScriptError.TabIndex = 27;
            this.chkShowScriptError.Tag = "TXT=WNV_PROJECT_SETTINGS_SYSTEM_SHOW_SCRIPT_ERROR_50";
            this.chkShowScriptError.Text = "Show sc&ript error";
            // 
            // grpBacklight
            // 
            this.grpBacklight.Controls.Add(this.lblTime2);
            this.grpBacklight.Controls.Add(this.chkHavleBrightness);
            this.grpBacklight.Controls.Add(this.ipTime2);
            this.grpBacklight.Controls.Add(this.lblTime);
            this.grpBacklight.Controls.Add(this.chkAutoOFF);
            this.grpBacklight.Controls.Add(this.ipTime);
            this.grpBacklight.Controls.Add(this.chkLightOnScrChange);
            this.grpBacklight.Location = new System.Drawing.Point(3, 107);
            this.grpBacklight.Name = "grpBacklight";
            this.grpBacklight.Size = new System.Drawing.Size(298, 142);
            this.grpBacklight.TabIndex = 7;
            this.grpBacklight.TabStop = true;
            this.grpBacklight.Tag = "TXT=WNV_PROJECT_SETTINGS_SYSTEM_BACKLIGHT_50";
            this.grpBacklight.Text = "Backlight";
            // 
            // lblTime2
            // 
            this.lblTime2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTime2.Enabled = false;
            this.lblTime2.Location = new System.Drawing.Point(32, 90);
            this.lblTime2.Name = "lblTime2";
            this.lblTime2.Size = new System.Drawing.Size(85, 19);
            this.lblTime2.TabIndex = 12;
            this.lblTime2.Tag = "TXT=WNV_TIME_MIN_50";
            this.lblTime2.Text = "Ti&me (min):";
            // 
            // chkHavleBrightness
            // 
            this.chkHavleBrightness.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkHavleBrightness.Location = new System.Drawing.Point(16, 67);
            this.chkHavleBrightness.Name = "chkHavleBrightness";
            this.chkHavleBrightness.Size = new System.Drawing.Size(197, 16);
            this.chkHavleBrightness.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkHavleBrightness.TabIndex = 11;
            this.chkHavleBrightness.Tag = "TXT=WNV_PROJECT_SETTINGS_SYSTEM_HALVEBRIGHTNESS_50";
            this.chkHavleBrightness.Text = "&Halve the Brightness";
            // 
            // ipTime2
            // 
            // 
            // 
            // 
            this.ipTime2.BackgroundStyle.Class = DevComponents.DotNetBar.ElementStyleClassKeys.DateTimeInputBackgroundKey;
            this.ipTime2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipTime2.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipTime2.Enabled = false;
            this.ipTime2.Location = new System.Drawing.Point(162, 89);
            this.ipTime2.MaxValue = 9999;
            this.ipTime2.MinValue = 0;
            this.ipTime2.Name = "ipTime2";
            this.ipTime2.ShowUpDown = true;
            this.ipTime2.Size = new System.Drawing.Size(70, 21);
            this.ipTime2.TabIndex = 13;
            // 
            // lblTime
            // 
            this.lblTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTime.Enabled = false;
            this.lblTime.Location = new System.Drawing.Point(32, 41);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(85, 19);
            this.lblTime.TabIndex = 9;
            this.lblTime.Tag = "TXT=WNV_TIME_MIN_50";
            this.lblTime.Text = "Ti&me (min):";
            // 
            // chkAutoOFF
            // 
            this.chkAutoOFF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAutoOFF.Location = new System.Drawing.Point(16, 18);
            this.chkAutoOFF.Name = "chkAutoOFF";
            this.chkAutoOFF.Size = new System.Drawing.Size(197, 16);
            this.chkAutoOFF.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkAutoOFF.TabIndex = 8;
            this.chkAutoOFF.Tag = "TXT=WNV_AUTOLIGHT_50";
            this.chkAutoOFF.Text = "Auto O&FF";
            // 
            // ipTime
            // 
            // 
            // 
            // 
            this.ipTime.BackgroundStyle.Class = DevComponents.DotNetBar.ElementStyleClassKeys.DateTimeInputBackgroundKey;
            this.ipTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipTime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipTime.Enabled = false;
            this.ipTime.Location = new System.Drawing.Point(162, 40);
            this.ipTime.MaxValue = 9999;
            this.ipTime.MinValue = 0;
            this.ipTime.Name = "ipTime";
            this.ipTime.ShowUpDown = true;
            this.ipTime.Size = new System.Drawing.Size(70, 21);
            this.ipTime.TabIndex = 10;
            // 
            // chkLightOnScrChange
            // 
            this.chkLightOnScrChange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLightOnScrChange.Enabled = false;
            this.chkLightOnScrChange.Location = new System.Drawing.Point(16, 115);
            this.chkLightOnScrChange.Name = "chkLightOnScrChange";
            this.chkLightOnScrChange.Size = new System.Drawing.Size(199, 16);
            this.chkLightOnScrChange.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkLightOnScrChange.TabIndex = 14;
            this.chkLightOnScrChange.Tag = "TXT=WNV_LIGHTON_SCRCHANGE_50";
        }

        #endregion
    }
}
