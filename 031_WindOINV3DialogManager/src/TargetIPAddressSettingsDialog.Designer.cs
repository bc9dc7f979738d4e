namespace WindOINV3.DialogManager {
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;


	/// <summary>
	/// TargetIPAddressSettingsDialog の概要の説明です。
	/// </summary>
	public class TargetIPAddressSettingsDialog : System.Windows.Forms.Form {
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		///  Required designer variable.
		/// </summary>
		public DevComponents.DotNetBar.LabelX lblTargetIPAddress;
		public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipTargetIPAddress;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipAddress;
		public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipSubNetMask;
		public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipDefaultGateway;
		public System.Windows.Forms.Panel setpanel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		public DevComponents.DotNetBar.ButtonX btnOK;
		public DevComponents.DotNetBar.ButtonX btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		public DevComponents.DotNetBar.Controls.CheckBoxX chkChangeIPAddress;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkChangeSubnetMask;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkChangeDefaultGateway;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkChangePortNumber;
		public DevComponents.Editors.IntegerInput inputPortNumber;
		public DevComponents.Editors.IntegerInput inputMaintenancePortNumber;
		public DevComponents.DotNetBar.LabelX labelX1;
		public DevComponents.DotNetBar.LabelX lblChangeNetworkSetting;
		public System.Windows.Forms.Label lblLine1;
		public DevComponents.DotNetBar.Controls.CheckBoxX rdUseCommunication;
		public DevComponents.DotNetBar.Controls.CheckBoxX rdUseSetting;
		public DevComponents.DotNetBar.LabelX lblComm;

		public TargetIPAddressSettingsDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後始末をします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナのサポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTargetIPAddress = new DevComponents.DotNetBar.LabelX();
			this.ipTargetIPAddress = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
			this.ipAddress = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
			this.ipSubNetMask = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
			this.ipDefaultGateway = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.chkChangeIPAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkChangeSubnetMask = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkChangeDefaultGateway = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkChangePortNumber = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.inputPortNumber = new DevComponents.Editors.IntegerInput();
			this.inputMaintenancePortNumber = new DevComponents.Editors.IntegerInput();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.lblChangeNetworkSetting = new DevComponents.DotNetBar.LabelX();
			this.lblLine1 = new System.Windows.Forms.Label();
			this.rdUseCommunication = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.rdUseSetting = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblComm = new DevComponents.DotNetBar.LabelX();
			this.setpanel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.inputPortNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inputMaintenancePortNumber)).BeginInit();
			this.setpanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTargetIPAddress
			// 
			this.lblTargetIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTargetIPAddress.Location = new System.Drawing.Point(12, 12);
			this.lblTargetIPAddress.Name = "lblTargetIPAddress";
			this.lblTargetIPAddress.Size = new System.Drawing.Size(119, 19);
			this.lblTargetIPAddress.TabIndex = 0;
			this.lblTargetIPAddress.Tag = "TXT=WNV_TARGETIPSETTINGS_TARGETIP_50";
			this.lblTargetIPAddress.Text = "&Target IP Address:";
			// 
			// ipTargetIPAddress
			// 
			this.ipTargetIPAddress.BackColor = System.Drawing.SystemColors.Window;
			this.ipTargetIPAddress.Location = new System.Drawing.Point(186, 12);
			this.ipTargetIPAddress.MinimumSize = new System.Drawing.Size(118, 21);
			this.ipTargetIPAddress.Name = "ipTargetIPAddress";
			this.ipTargetIPAddress.ReadOnly = false;
			this.ipTargetIPAddress.Size = new System.Drawing.Size(118, 21);
			this.ipTargetIPAddress.TabIndex = 1;
			// 
			// ipAddress
			// 
			this.ipAddress.BackColor = System.Drawing.SystemColors.Window;
			this.ipAddress.Location = new System.Drawing.Point(204, 76);
			this.ipAddress.MinimumSize = new System.Drawing.Size(118, 21);
			this.ipAddress.Name = "ipAddress";
			this.ipAddress.ReadOnly = false;
			this.ipAddress.Size = new System.Drawing.Size(118, 21);
			this.ipAddress.TabIndex = 9;
			// 
			// ipSubNetMask
			// 
			this.ipSubNetMask.BackColor = System.Drawing.SystemColors.Window;
			this.ipSubNetMask.Location = new System.Drawing.Point(204, 102);
			this.ipSubNetMask.MinimumSize = new System.Drawing.Size(118, 21);
			this.ipSubNetMask.Name = "ipSubNetMask";
			this.ipSubNetMask.ReadOnly = false;
			this.ipSubNetMask.Size = new System.Drawing.Size(118, 21);
			this.ipSubNetMask.TabIndex = 11;
			// 
			// ipDefaultGateway
			// 
			this.ipDefaultGateway.BackColor = System.Drawing.SystemColors.Window;
			this.ipDefaultGateway.Location = new System.Drawing.Point(204, 129);
			this.ipDefaultGateway.MinimumSize = new System.Drawing.Size(118, 21);
			this.ipDefaultGateway.Name = "ipDefaultGateway";
			this.ipDefaultGateway.ReadOnly = false;
			this.ipDefaultGateway.Size = new System.Drawing.Size(118, 21);
			this.ipDefaultGateway.TabIndex = 13;
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnOK.Location = new System.Drawing.Point(297, 274);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.btnOK.TabIndex = 17;
			this.btnOK.Tag = "TXT=WNV_OK_50";
			this.btnOK.Text = "OK";
			this.btnOK.ThemeAware = true;
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(383, 274);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.btnCancel.TabIndex = 18;
			this.btnCancel.Tag = "TXT=WNV_TARGETIP_CANCEL_50";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.ThemeAware = true;
			// 
			// chkChangeIPAddress
			// 
			this.chkChangeIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkChangeIPAddress.Location = new System.Drawing.Point(28, 78);
			this.chkChangeIPAddress.Name = "chkChangeIPAddress";
			this.chkChangeIPAddress.Size = new System.Drawing.Size(130, 16);
			this.chkChangeIPAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.chkChangeIPAddress.TabIndex = 8;
			this.chkChangeIPAddress.Tag = "TXT=WNV_TARGETIPSETTINGS_IPADDRESS_50";
			this.chkChangeIPAddress.Text = "IP &Address:";
			// 
			// chkChangeSubnetMask
			// 
			this.chkChangeSubnetMask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkChangeSubnetMask.Location = new System.Drawing.Point(28, 105);
			this.chkChangeSubnetMask.Name = "chkChangeSubnetMask";
			this.chkChangeSubnetMask.Size = new System.Drawing.Size(130, 16);
			this.chkChangeSubnetMask.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.chkChangeSubnetMask.TabIndex = 10;
			this.chkChangeSubnetMask.Tag = "TXT=WNV_TARGETIPSETTINGS_SUBNETMASK_50";
			this.chkChangeSubnetMask.Text = "Subnet &Mask:";
			// 
			// chkChangeDefaultGateway
			// 
			this.chkChangeDefaultGateway.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkChangeDefaultGateway.Location = new System.Drawing.Point(28, 132);
			this.chkChangeDefaultGateway.Name = "chkChangeDefaultGateway";
			this.chkChangeDefaultGateway.Size = new System.Drawing.Size(170, 16);
			this.chkChangeDefaultGateway.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.chkChangeDefaultGateway.TabIndex = 12;
			this.chkChangeDefaultGateway.Tag = "TXT=WNV_TARGETIPSETTINGS_DEFAULTGATEWAY_50";
			this.chkChangeDefaultGateway.Text = "Default &Gateway:";
			// 
			// chkChangePortNumber
			// 
			this.chkChangePortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkChangePortNumber.Location = new System.Drawing.Point(28, 159);
			this.chkChangePortNumber.Name = "chkChangePortNumber";
			this.chkChangePortNumber.Size = new System.Drawing.Size(130, 16);
			this.chkChangePortNumber.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.chkChangePortNumber.TabIndex = 14;
			this.chkChangePortNumber.Tag = "TXT=WNV_TARGETIPSETTINGS_PORT_NUMBER_50";
			this.chkChangePortNumber.Text = "&Port Number";
			// 
			// inputPortNumber
			// 
			this.inputPortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.inputPortNumber.Location = new System.Drawing.Point(204, 155);
			this.inputPortNumber.MaximumSize = new System.Drawing.Size(32768, 21);
			this.inputPortNumber.MaxValue = 65535;
			this.inputPortNumber.MinimumSize = new System.Drawing.Size(0, 21);
			this.inputPortNumber.MinValue = 1;
			this.inputPortNumber.Name = "inputPortNumber";
			this.inputPortNumber.ShowUpDown = true;
			this.inputPortNumber.Size = new System.Drawing.Size(70, 21);
			this.inputPortNumber.TabIndex = 15;
			this.inputPortNumber.Value = 2537;
			// 
			// inputMaintenancePortNumber
			// 
			this.inputMaintenancePortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.inputMaintenancePortNumber.Location = new System.Drawing.Point(186, 39);
			this.inputMaintenancePortNumber.MaximumSize = new System.Drawing.Size(32768, 21);
			this.inputMaintenancePortNumber.MaxValue = 65535;
			this.inputMaintenancePortNumber.MinimumSize = new System.Drawing.Size(0, 21);
			this.inputMaintenancePortNumber.MinValue = 0;
			this.inputMaintenancePortNumber.Name = "inputMaintenancePortNumber";
			this.inputMaintenancePortNumber.ShowUpDown = true;
			this.inputMaintenancePortNumber.Size = new System.Drawing.Size(70, 21);
			this.inputMaintenancePortNumber.TabIndex = 3;
			this.inputMaintenancePortNumber.Value = 2537;
			// 
			// labelX1
			// 
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(12, 42);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(116, 19);
			this.labelX1.TabIndex = 2;
			this.labelX1.Tag = "TXT=WNV_TARGETIPSETTINGS_TARGET_PORT_NUMBER_50";
			this.labelX1.Text = "Target Port &Number:";
			// 
			// lblChangeNetworkSetting
			// 
			this.lblChangeNetworkSetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblChangeNetworkSetting.Location = new System.Drawing.Point(12, 5);
			this.lblChangeNetworkSetting.Name = "lblChangeNetworkSetting";
			this.lblChangeNetworkSetting.Size = new System.Drawing.Size(265, 19);
			this.lblChangeNetworkSetting.TabIndex = 4;
			this.lblChangeNetworkSetting.Tag = "TXT=WNV_CHANGENETWORK_SETTINGS_50";
			this.lblChangeNetworkSetting.Text = "After downloading, change the settings of Tatarget";
			this.lblChangeNetworkSetting.WordWrap = true;
			// 
			// lblLine1
			// 
			this.lblLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine1.Location = new System.Drawing.Point(279, 15);
			this.lblLine1.Name = "lblLine1";
			this.lblLine1.Size = new System.Drawing.Size(188, 1);
			this.lblLine1.TabIndex = 5;
			this.lblLine1.Text = "Line1";
			// 
			// rdUseCommunication
			// 
			this.rdUseCommunication.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rdUseCommunication.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.rdUseCommunication.Location = new System.Drawing.Point(12, 30);
			this.rdUseCommunication.Name = "rdUseCommunication";
			this.rdUseCommunication.Size = new System.Drawing.Size(457, 17);
			this.rdUseCommunication.TabIndex = 6;
			this.rdUseCommunication.TabStop = false;
			this.rdUseCommunication.Tag = "TXT=WNV_USE_COMM_IP_50";
			this.rdUseCommunication.Text = "Use the IP Settings in \"Communication Interface\" tab on \"Project Settings\" dialog" +
    " box";
			// 
			// rdUseSetting
			// 
			this.rdUseSetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rdUseSetting.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.rdUseSetting.Location = new System.Drawing.Point(12, 53);
			this.rdUseSetting.Name = "rdUseSetting";
			this.rdUseSetting.Size = new System.Drawing.Size(280, 17);
			this.rdUseSetting.TabIndex = 7;
			this.rdUseSetting.TabStop = false;
			this.rdUseSetting.Tag = "TXT=WNV_USE_SETTING_IP_50";
			this.rdUseSetting.Text = "Use the following settings:";
			// 
			// lblComm
			// 
			this.lblComm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblComm.Location = new System.Drawing.Point(28, 182);
			this.lblComm.Name = "lblComm";
			this.lblComm.Size = new System.Drawing.Size(434, 19);
			this.lblComm.TabIndex = 16;
			this.lblComm.Tag = "TXT=WNV_IPADDRESSMGR_COMM_50";
			this.lblComm.Text = "If the check box is clear, the setting of the target is not changed.";
			this.lblComm.WordWrap = true;
			// 
			// setpanel
			// 
			this.setpanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.setpanel.Controls.Add(this.lblComm);
			this.setpanel.Controls.Add(this.rdUseCommunication);
			this.setpanel.Controls.Add(this.rdUseSetting);
			this.setpanel.Controls.Add(this.lblLine1);
			this.setpanel.Controls.Add(this.lblChangeNetworkSetting);
			this.setpanel.Controls.Add(this.inputPortNumber);
			this.setpanel.Controls.Add(this.chkChangePortNumber);
			this.setpanel.Controls.Add(this.chkChangeDefaultGateway);
			this.setpanel.Controls.Add(this.chkChangeSubnetMask);
			this.setpanel.Controls.Add(this.chkChangeIPAddress);
			this.setpanel.Controls.Add(this.ipAddress);
			this.setpanel.Controls.Add(this.ipSubNetMask);
			this.setpanel.Controls.Add(this.ipDefaultGateway);
			this.setpanel.Location = new System.Drawing.Point(0, 67);
			this.setpanel.Name = "setpanel";
			this.setpanel.Size = new System.Drawing.Size(473, 206);
			this.setpanel.TabIndex = 4;
			// 
			// TargetIPAddressSettingsDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(474, 307);
			this.Controls.Add(this.lblTargetIPAddress);
			this.Controls.Add(this.ipTargetIPAddress);
			this.Controls.Add(this.labelX1);
			this.Controls.Add(this.inputMaintenancePortNumber);
			this.Controls.Add(this.setpanel);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TargetIPAddressSettingsDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "TXT=WNV_TARGETIPSETTING_TITLE_50";
			this.Text = "Target IP Address Settings";
			((System.ComponentModel.ISupportInitialize)(this.inputPortNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inputMaintenancePortNumber)).EndInit();
			this.setpanel.ResumeLayout(false);
			this.setpanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
