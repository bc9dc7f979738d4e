namespace WindOINV3.DialogManager
{
    partial class IndividualSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTriggerDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.partNameLbl = new DevComponents.DotNetBar.LabelX();
            this.btnTriggerDevice = new DevComponents.DotNetBar.ButtonX();
            this.dgvSetting = new System.Windows.Forms.DataGridView();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // txtTriggerDevice
            // 
            this.txtTriggerDevice.Border.Class = "TextBoxBorder";
            this.txtTriggerDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTriggerDevice.Location = new System.Drawing.Point(173, 11);
            this.txtTriggerDevice.Name = "txtTriggerDevice";
            this.txtTriggerDevice.Size = new System.Drawing.Size(200, 21);
            this.txtTriggerDevice.TabIndex = 5;
            // 
            // partNameLbl
            // 
            this.partNameLbl.BackColor = System.Drawing.SystemColors.Control;
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Location = new System.Drawing.Point(12, 12);
            this.partNameLbl.Name = "partNameLbl";
            this.partNameLbl.Size = new System.Drawing.Size(143, 19);
            this.partNameLbl.TabIndex = 4;
            this.partNameLbl.Tag = "TXT=WNV_ALRAMLIST_DISPLAY_PROPERTIES_INDIVIDUALSETTING_TRIGGER_DEVICE_LABEL_50";
            this.partNameLbl.Text = "&Trigger Device Address:";
            // 
            // btnTriggerDevice
            // 
            this.btnTriggerDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTriggerDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTriggerDevice.Location = new System.Drawing.Point(372, 11);
            this.btnTriggerDevice.Name = "btnTriggerDevice";
            this.btnTriggerDevice.Size = new System.Drawing.Size(20, 21);
            this.btnTriggerDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTriggerDevice.TabIndex = 18;
            this.btnTriggerDevice.Text = "...";
            this.btnTriggerDevice.ThemeAware = true;
            // 
            // dgvSetting
            // 
            this.dgvSetting.AllowUserToAddRows = false;
            this.dgvSetting.AllowUserToDeleteRows = false;
            this.dgvSetting.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSetting.Location = new System.Drawing.Point(12, 38);
            this.dgvSetting.Name = "dgvSetting";
            this.dgvSetting.Size = new System.Drawing.Size(445, 293);
            this.dgvSetting.TabIndex = 22;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(377, 338);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(291, 338);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 23;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // IndividualSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(470, 367);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgvSetting);
            this.Controls.Add(this.btnTriggerDevice);
            this.Controls.Add(this.txtTriggerDevice);
            this.Controls.Add(this.partNameLbl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IndividualSetting";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "WNV_INDIVIDUALSETTING_DIALOG_50";
            this.Text = "Individual Settings";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetting)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public DevComponents.DotNetBar.Controls.TextBoxX txtTriggerDevice;
        private DevComponents.DotNetBar.LabelX partNameLbl;
        public DevComponents.DotNetBar.ButtonX btnTriggerDevice;
        public System.Windows.Forms.DataGridView dgvSetting;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
