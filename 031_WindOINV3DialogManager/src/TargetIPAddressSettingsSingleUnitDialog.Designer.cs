namespace WindOINV3.DialogManager
{
    public partial class TargetIPAddressSettingsSingleUnitDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다. 
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 <c>true</c>이고, 그렇지 않으면 <c>false</c>입니다. </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요. 
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTargetIPAddress = new DevComponents.DotNetBar.LabelX();
            this.ipTargetIPAddress = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
            this.btnTargetIPAddress = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.lblTargetPortNumber = new DevComponents.DotNetBar.LabelX();
            this.inputPortNumber = new DevComponents.Editors.IntegerInput();
            ((System.ComponentModel.ISupportInitialize)(this.inputPortNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTargetIPAddress
            // 
            // 
            // 
            // 
            this.lblTargetIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.lblTargetIPAddress.Location = new System.Drawing.Point(12, 12);
            this.lblTargetIPAddress.Name = "lblTargetIPAddress";
            this.lblTargetIPAddress.Size = new System.Drawing.Size(116, 19);
            this.lblTargetIPAddress.TabIndex = 0;
            this.lblTargetIPAddress.Tag = "TXT=WNV_TARGETIPSETTINGS_TARGETIPSINGLEUNIT_50";
            this.lblTargetIPAddress.Text = "&Target IP Address:";
            // 
            // ipTargetIPAddress
            // 
            this.ipTargetIPAddress.BackColor = System.Drawing.SystemColors.Window;
            this.ipTargetIPAddress.Location = new System.Drawing.Point(148, 11);
            this.ipTargetIPAddress.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipTargetIPAddress.Name = "ipTargetIPAddress";
            this.ipTargetIPAddress.ReadOnly = false;
            this.ipTargetIPAddress.Size = new System.Drawing.Size(118, 21);
            this.ipTargetIPAddress.TabIndex = 1;
            // 
            // btnTargetIPAddress
            // 
            this.btnTargetIPAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTargetIPAddress.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnTargetIPAddress.Location = new System.Drawing.Point(266, 11);
            this.btnTargetIPAddress.Name = "btnTargetIPAddress";
            this.btnTargetIPAddress.Size = new System.Drawing.Size(20, 21);
            this.btnTargetIPAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTargetIPAddress.TabIndex = 2;
            this.btnTargetIPAddress.Text = "...";
            this.btnTargetIPAddress.ThemeAware = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnCancel.Location = new System.Drawing.Point(205, 65);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Tag = "TXT=WNV_TARGETIPSINGLEUNIT_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnOK.Location = new System.Drawing.Point(119, 65);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 5;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // lblTargetPortNumber
            // 
            // 
            // 
            // 
            this.lblTargetPortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.lblTargetPortNumber.Location = new System.Drawing.Point(12, 39);
            this.lblTargetPortNumber.Name = "lblTargetPortNumber";
            this.lblTargetPortNumber.Size = new System.Drawing.Size(116, 19);
            this.lblTargetPortNumber.TabIndex = 3;
            this.lblTargetPortNumber.Tag = "TXT=WNV_TARGETIPSETTINGS_TARGET_PORT_NUMBER_SINGLEUNIT_50";
            this.lblTargetPortNumber.Text = "Target &Port Number:";
            // 
            // inputPortNumber
            // 
            // 
            // 
            // 
            this.inputPortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.inputPortNumber.Location = new System.Drawing.Point(148, 38);
            this.inputPortNumber.MaximumSize = new System.Drawing.Size(32768, 21);
            this.inputPortNumber.MaxValue = 65535;
            this.inputPortNumber.MinimumSize = new System.Drawing.Size(0, 21);
            this.inputPortNumber.MinValue = 0;
            this.inputPortNumber.Name = "inputPortNumber";
            this.inputPortNumber.ShowUpDown = true;
            this.inputPortNumber.Size = new System.Drawing.Size(70, 21);
            this.inputPortNumber.TabIndex = 4;
            this.inputPortNumber.Value = 2537;
            // 
            // TargetIPAddressSettingsSingleUnitDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(297, 97);
            this.Controls.Add(this.inputPortNumber);
            this.Controls.Add(this.lblTargetPortNumber);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnTargetIPAddress);
            this.Controls.Add(this.ipTargetIPAddress);
            this.Controls.Add(this.lblTargetIPAddress);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TargetIPAddressSettingsSingleUnitDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_TARGETIPSINGLEUNIT_TITLE_50";
            this.Text = "Target IP Address";
            ((System.ComponentModel.ISupportInitialize)(this.inputPortNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        // 이 아래는 코드 파트
        // ----------------------------------------------------------

        #region WNV0002
        #region Control Declarations

        public DevComponents.DotNetBar.LabelX lblTargetIPAddress;
        public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipTargetIPAddress;
        public DevComponents.DotNetBar.ButtonX btnTargetIPAddress;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.LabelX lblTargetPortNumber;
        public DevComponents.Editors.IntegerInput inputPortNumber;


        #endregion

        #region Constructors

        public TargetIPAddressSettingsSingleUnitDialog()
        {
            InitializeComponent();
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }
        #endregion

        #region OnKeyDown

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            bool _result = true;

            if (keyData == System.Windows.Forms.Keys.F1)
            {
                WindOINV3.CDC.Helper.HelpBtnClicked(this, null);
            }
            else
            {
                _result = base.ProcessCmdKey(ref msg, keyData);
            }
            return _result;
        }

        #endregion
        #endregion

    }

}
