using DevComponents.DotNetBar;
using System.Windows.Forms;
using static WindOINV3.CDC.Helper;

namespace WindOINV3.DialogManager
{
	public class IPAddressMgrDialog : Form
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private LabelX lblIPAddressMgrList;
		private LabelX lblIPAddress;
		private LabelX lblSubNetMask;
		private LabelX lblDefaultGatway;
		private LabelX lblComment;
		public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipIPAddress;
		public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipSubnetMask;
		public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipDefaultGateway;
		public WindOINV3.Global.WNVTextBoxControl txtComment;
		public ButtonX btnAdd;
		public ButtonX btnDelete;
		public ButtonX btnSelect;
		public ButtonX btnClose;
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region UI Designer generated code

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPAddressMgrDialog));
            this.lblIPAddressMgrList = new DevComponents.DotNetBar.LabelX();
            this.lstIPAddressList = new WindOINV3.Controls.ExtendedListView(false);
            this.lblIPAddress = new DevComponents.DotNetBar.LabelX();
            this.lblSubNetMask = new DevComponents.DotNetBar.LabelX();
            this.lblDefaultGatway = new DevComponents.DotNetBar.LabelX();
            this.lblComment = new DevComponents.DotNetBar.LabelX();
            this.ipIPAddress = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
            this.ipSubnetMask = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
            this.ipDefaultGateway = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
            this.txtComment = new WindOINV3.Global.WNVTextBoxControl();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnSelect = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.inputPortNumber = new WindOINV3.Controls.ExtendedIntegerInput();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.inputPortNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIPAddressMgrList
            // 
            // 
            // 
            // 
            this.lblIPAddressMgrList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIPAddressMgrList.Location = new System.Drawing.Point(12, 12);
            this.lblIPAddressMgrList.Name = "lblIPAddressMgrList";
            this.lblIPAddressMgrList.Size = new System.Drawing.Size(108, 19);
            this.lblIPAddressMgrList.TabIndex = 2;
            this.lblIPAddressMgrList.Tag = "TXT=WNV_IPADDRESSMGR_IPADDLIST_50";
            this.lblIPAddressMgrList.Text = "IP Address &List:";
            // 
            // lstIPAddressList
            // 
            // 
            // 
            // 
            this.lstIPAddressList.Border.Class = "ListViewBorder";
            this.lstIPAddressList.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lstIPAddressList.ColumnWidth = null;
            this.lstIPAddressList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstIPAddressList.FullRowSelect = true;
            this.lstIPAddressList.HideSelection = false;
            this.lstIPAddressList.IsAcceptsReturn = false;
            this.lstIPAddressList.IsListItemHit = true;
            this.lstIPAddressList.IsLoading = true;
            this.lstIPAddressList.Location = new System.Drawing.Point(12, 34);
            this.lstIPAddressList.Name = "lstIPAddressList";
            this.lstIPAddressList.Size = new System.Drawing.Size(487, 187);
            this.lstIPAddressList.TabIndex = 0;
            this.lstIPAddressList.UseCompatibleStateImageBehavior = false;
            this.lstIPAddressList.View = System.Windows.Forms.View.Details;
            // 
            // lblIPAddress
            // 
            // 
            // 
            // 
            this.lblIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIPAddress.Location = new System.Drawing.Point(12, 228);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(84, 19);
            this.lblIPAddress.TabIndex = 1;
            this.lblIPAddress.Tag = "TXT=WNV_IPADDRESSMGR_IPADDRESS_50";
            this.lblIPAddress.Text = "&IP Address:";
            // 
            // lblSubNetMask
            // 
            // 
            // 
            // 
            this.lblSubNetMask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSubNetMask.Location = new System.Drawing.Point(12, 255);
            this.lblSubNetMask.Name = "lblSubNetMask";
            this.lblSubNetMask.Size = new System.Drawing.Size(108, 19);
            this.lblSubNetMask.TabIndex = 3;
            this.lblSubNetMask.Tag = "TXT=WNV_IPADDRESSMGR_SUBNETMASK_50";
            this.lblSubNetMask.Text = "&Subnet Mask:";
            // 
            // lblDefaultGatway
            // 
            // 
            // 
            // 
            this.lblDefaultGatway.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDefaultGatway.Location = new System.Drawing.Point(12, 282);
            this.lblDefaultGatway.Name = "lblDefaultGatway";
            this.lblDefaultGatway.Size = new System.Drawing.Size(134, 19);
            this.lblDefaultGatway.TabIndex = 5;
            this.lblDefaultGatway.Tag = "TXT=WNV_IPADDRESSMGR_DEFAULTGATEWAY_50";
            this.lblDefaultGatway.Text = "&Default Gateway:";
            // 
            // lblComment
            // 
            // 
            // 
            // 
            this.lblComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblComment.Location = new System.Drawing.Point(12, 340);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(73, 19);
            this.lblComment.TabIndex = 9;
            this.lblComment.Tag = "TXT=WNV_IPADDRESSMGR_COMMENT_50";
            this.lblComment.Text = "&Comment:";
            // 
            // ipIPAddress
            // 
            this.ipIPAddress.BackColor = System.Drawing.SystemColors.Window;
            this.ipIPAddress.Location = new System.Drawing.Point(166, 227);
            this.ipIPAddress.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipIPAddress.Name = "ipIPAddress";
            this.ipIPAddress.ReadOnly = false;
            this.ipIPAddress.Size = new System.Drawing.Size(118, 21);
            this.ipIPAddress.TabIndex = 2;
            // 
            // ipSubnetMask
            // 
            this.ipSubnetMask.BackColor = System.Drawing.SystemColors.Window;
            this.ipSubnetMask.Location = new System.Drawing.Point(166, 254);
            this.ipSubnetMask.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipSubnetMask.Name = "ipSubnetMask";
            this.ipSubnetMask.ReadOnly = false;
            this.ipSubnetMask.Size = new System.Drawing.Size(118, 21);
            this.ipSubnetMask.TabIndex = 4;
            // 
            // ipDefaultGateway
            // 
            this.ipDefaultGateway.BackColor = System.Drawing.SystemColors.Window;
            this.ipDefaultGateway.Location = new System.Drawing.Point(166, 281);
            this.ipDefaultGateway.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipDefaultGateway.Name = "ipDefaultGateway";
            this.ipDefaultGateway.ReadOnly = false;
            this.ipDefaultGateway.Size = new System.Drawing.Size(118, 21);
            this.ipDefaultGateway.TabIndex = 6;
            // 
            // txtComment
            // 
            // 
            // 
            // 
            this.txtComment.Border.Class = "TextBoxBorder";
            this.txtComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtComment.EnableTextEncoding = false;
            this.txtComment.Location = new System.Drawing.Point(166, 339);
            this.txtComment.MaxByteLength = ((uint)(40u));
            this.txtComment.MultilineWithoutEnter = false;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(333, 21);
            this.txtComment.TabIndex = 10;
            this.txtComment.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtComment.TextEncoding")));
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnAdd.Location = new System.Drawing.Point(161, 372);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 24);
            this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnAdd.TabIndex = 11;
            this.btnAdd.Tag = "TXT=WNV_IPADDRESSMGR_ADD_50";
            this.btnAdd.Text = "Add New...";
            this.btnAdd.ThemeAware = true;
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnDelete.Location = new System.Drawing.Point(247, 372);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 24);
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Tag = "TXT=WNV_IPADDRESSMGR_DELETE_50";
            this.btnDelete.Text = "Delete";
            this.btnDelete.ThemeAware = true;
            // 
            // btnSelect
            // 
            this.btnSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelect.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnSelect.Location = new System.Drawing.Point(333, 372);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(80, 24);
            this.btnSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnSelect.TabIndex = 13;
            this.btnSelect.Tag = "TXT=WNV_IPADDRESSMGR_SELECT_50";
            this.btnSelect.Text = "Select";
            this.btnSelect.ThemeAware = true;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnClose.Location = new System.Drawing.Point(419, 372);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnClose.TabIndex = 14;
            this.btnClose.Tag = "TXT=WNV_IPADDRESSMGR_CLOSE_50";
            this.btnClose.Text = "Close";
            this.btnClose.ThemeAware = true;
            // 
            // inputPortNumber
            // 
            // 
            // 
            // 
            this.inputPortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputPortNumber.Location = new System.Drawing.Point(166, 312);
            this.inputPortNumber.MaximumSize = new System.Drawing.Size(32768, 21);
            this.inputPortNumber.MaxValue = 65535;
            this.inputPortNumber.MinimumSize = new System.Drawing.Size(0, 21);
            this.inputPortNumber.MinValue = 0;
            this.inputPortNumber.Name = "inputPortNumber";
            this.inputPortNumber.ShowUpDown = true;
            this.inputPortNumber.Size = new System.Drawing.Size(70, 21);
            this.inputPortNumber.TabIndex = 8;
            this.inputPortNumber.Value = 2537;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 312);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(116, 19);
            this.labelX1.TabIndex = 7;
            this.labelX1.Tag = "TXT=WNV_TARGETIPSETTINGS_PORT_NUMBER_50";
            this.labelX1.Text = "&Port Number:";
            // 
            // IPAddressMgrDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 407);
            this.Controls.Add(this.inputPortNumber);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.ipDefaultGateway);
            this.Controls.Add(this.ipSubnetMask);
            this.Controls.Add(this.ipIPAddress);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.lblDefaultGatway);
            this.Controls.Add(this.lblSubNetMask);
            this.Controls.Add(this.lblIPAddress);
            this.Controls.Add(this.lstIPAddressList);
            this.Controls.Add(this.lblIPAddressMgrList);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IPAddressMgrDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_IPADDRESSMGR_TITLE_50";
            this.Text = "IP Address Manager";
            ((System.ComponentModel.ISupportInitialize)(this.inputPortNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion UI Designer generated code
        public WindOINV3.Controls.ExtendedIntegerInput inputPortNumber;
        public LabelX labelX1;
        public WindOINV3.Controls.ExtendedListView lstIPAddressList;

        public IPAddressMgrDialog()
		{
			InitializeComponent();
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(HelpBtnClicked.Invoke);
		}

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool res = true;
            //==========================================================
            // F1キーが押下された際、ヘルプの設定をする
            //==========================================================
            if (keyData == Keys.F1)
            {
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                res = base.ProcessCmdKey(ref msg, keyData);
            }
            return res;
        }
    }
}
