namespace WindOINV3.DialogManager
{
    partial class SoundIndividualSettingsDialog
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblID = new DevComponents.DotNetBar.LabelX();
            this.lblFileName = new DevComponents.DotNetBar.LabelX();
            this.lblSaveTo = new DevComponents.DotNetBar.LabelX();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.rdbInternalMemory = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbExternalMemoryDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblTriggerCondition = new DevComponents.DotNetBar.LabelX();
            this.rdbDeviceAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbNone = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtDeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDeviceAddress = new DevComponents.DotNetBar.ButtonX();
            this.chkRepeat = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnFileName = new DevComponents.DotNetBar.ButtonX();
            this.txtFileName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.pnlTriggerCondition = new System.Windows.Forms.Panel();
            this.pnlSaveTo = new System.Windows.Forms.Panel();
            this.pnlTriggerCondition.SuspendLayout();
            this.pnlSaveTo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblID
            // 
            this.lblID.Location = new System.Drawing.Point(12, 12);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(100, 19);
            this.lblID.TabIndex = 3;
            this.lblID.Tag = "TXT=WNV_SOUND_INDIVIDUAL_SETTINGS_ID_50";
            this.lblID.Text = "ID:";
            // 
            // lblFileName
            // 
            this.lblFileName.Location = new System.Drawing.Point(12, 38);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(62, 19);
            this.lblFileName.TabIndex = 4;
            this.lblFileName.Tag = "TXT=WNV_SOUND_INDIVIDUAL_SETTINGS_FILE_NAME_50";
            this.lblFileName.Text = "File Name:";
            // 
            // lblSaveTo
            // 
            this.lblSaveTo.AutoSize = true;
            this.lblSaveTo.Location = new System.Drawing.Point(12, 64);
            this.lblSaveTo.Name = "lblSaveTo";
            this.lblSaveTo.Size = new System.Drawing.Size(46, 19);
            this.lblSaveTo.TabIndex = 7;
            this.lblSaveTo.Tag = "TXT=WNV_SOUND_INDIVIDUAL_SETTINGS_SAVE_TO_50";
            this.lblSaveTo.Text = "Save To";
            // 
            // lblLine1
            // 
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(56, 75);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(426, 2);
            this.lblLine1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(406, 231);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(320, 231);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // pnlSaveTo
            // 
            this.pnlSaveTo.Controls.Add(this.rdbInternalMemory);
            this.pnlSaveTo.Controls.Add(this.rdbExternalMemoryDevice);
            this.pnlSaveTo.Location = new System.Drawing.Point(12, 83);
            this.pnlSaveTo.Name = "pnlSaveTo";
            this.pnlSaveTo.Size = new System.Drawing.Size(381, 50);
            this.pnlSaveTo.TabIndex = 0;
            // 
            // rdbInternalMemory
            // 
            this.rdbInternalMemory.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbInternalMemory.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbInternalMemory.Location = new System.Drawing.Point(16, 5);
            this.rdbInternalMemory.Name = "rdbInternalMemory";
            this.rdbInternalMemory.Size = new System.Drawing.Size(109, 17);
            this.rdbInternalMemory.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdbInternalMemory.TabIndex = 8;
            this.rdbInternalMemory.TabStop = false;
            this.rdbInternalMemory.Tag = "TXT=WNV_SOUND_INDIVIDUAL_SETTINGS_INTERNAL_MEMORY_50";
            this.rdbInternalMemory.Text = "&Internal Memory";
            // 
            // rdbExternalMemoryDevice
            // 
            this.rdbExternalMemoryDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbExternalMemoryDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbExternalMemoryDevice.Location = new System.Drawing.Point(16, 28);
            this.rdbExternalMemoryDevice.Name = "rdbExternalMemoryDevice";
            this.rdbExternalMemoryDevice.Size = new System.Drawing.Size(147, 17);
            this.rdbExternalMemoryDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdbExternalMemoryDevice.TabIndex = 8;
            this.rdbExternalMemoryDevice.TabStop = false;
            this.rdbExternalMemoryDevice.Tag = "TXT=WNV_SOUND_INDIVIDUAL_SETTINGS_EXTERNAL_MEMORY_DEVICE_50";
            this.rdbExternalMemoryDevice.Text = "&External Memory Device";
            // 
            // lblLine2
            // 
            this.lblLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine2.Location = new System.Drawing.Point(56, 145);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(426, 2);
            this.lblLine2.TabIndex = 0;
            // 
            // lblTriggerCondition
            // 
            this.lblTriggerCondition.AutoSize = true;
            this.lblTriggerCondition.Location = new System.Drawing.Point(12, 134);
            this.lblTriggerCondition.Name = "lblTriggerCondition";
            this.lblTriggerCondition.Size = new System.Drawing.Size(93, 19);
            this.lblTriggerCondition.TabIndex = 9;
            this.lblTriggerCondition.Tag = "TXT=WNV_SOUND_INDIVIDUAL_SETTINGS_TRIGGER_CONDITION_50";
            this.lblTriggerCondition.Text = "Trigger Condition";
            // 
            // rdbNone
            // 
            this.rdbNone.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbNone.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbNone.Location = new System.Drawing.Point(16, 5);
            this.rdbNone.Name = "rdbNone";
            this.rdbNone.Size = new System.Drawing.Size(70, 17);
            this.rdbNone.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdbNone.TabIndex = 10;
            this.rdbNone.TabStop = false;
            this.rdbNone.Tag = "TXT=WNV_SOUND_INDIVIDUAL_SETTINGS_NONE_50";
            this.rdbNone.Text = "&None";
            // 
            // rdbDeviceAddress
            // 
            this.rdbDeviceAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbDeviceAddress.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbDeviceAddress.Location = new System.Drawing.Point(16, 30);
            this.rdbDeviceAddress.Name = "rdbDeviceAddress";
            this.rdbDeviceAddress.Size = new System.Drawing.Size(213, 17);
            this.rdbDeviceAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdbDeviceAddress.TabIndex = 10;
            this.rdbDeviceAddress.TabStop = false;
            this.rdbDeviceAddress.Tag = "TXT=WNV_SOUND_INDIVIDUAL_SETTINGS_DEVICE_ADDRESS_50";
            this.rdbDeviceAddress.Text = "&Device Address:";
            // 
            // txtDeviceAddress
            // 
            this.txtDeviceAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDeviceAddress.Border.Class = "TextBoxBorder";
            this.txtDeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDeviceAddress.Location = new System.Drawing.Point(230, 28);
            this.txtDeviceAddress.Name = "txtDeviceAddress";
            this.txtDeviceAddress.Size = new System.Drawing.Size(200, 21);
            this.txtDeviceAddress.TabIndex = 11;
            // 
            // btnDeviceAddress
            // 
            this.btnDeviceAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeviceAddress.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeviceAddress.Location = new System.Drawing.Point(429, 28);
            this.btnDeviceAddress.Name = "btnDeviceAddress";
            this.btnDeviceAddress.Size = new System.Drawing.Size(20, 21);
            this.btnDeviceAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDeviceAddress.TabIndex = 12;
            this.btnDeviceAddress.Tag = "";
            this.btnDeviceAddress.Text = "...";
            this.btnDeviceAddress.ThemeAware = true;
            // 
            // chkRepeat
            // 
            this.chkRepeat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkRepeat.AutoSize = true;
            this.chkRepeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkRepeat.Location = new System.Drawing.Point(16, 55);
            this.chkRepeat.Name = "chkRepeat";
            this.chkRepeat.Size = new System.Drawing.Size(61, 16);
            this.chkRepeat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkRepeat.TabIndex = 13;
            this.chkRepeat.Tag = "TXT=WNV_SOUND_INDIVIDUAL_SETTINGS_REPEAT_50";
            this.chkRepeat.Text = "&Repeat";
            // 
            // btnFileName
            // 
            this.btnFileName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFileName.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFileName.Location = new System.Drawing.Point(274, 37);
            this.btnFileName.Name = "btnFileName";
            this.btnFileName.Size = new System.Drawing.Size(20, 21);
            this.btnFileName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFileName.TabIndex = 6;
            this.btnFileName.Tag = "";
            this.btnFileName.Text = "...";
            this.btnFileName.ThemeAware = true;
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFileName.Border.Class = "TextBoxBorder";
            this.txtFileName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFileName.Location = new System.Drawing.Point(75, 37);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(200, 21);
            this.txtFileName.TabIndex = 5;
            // 
            // pnlTriggerCondition
            // 
            this.pnlTriggerCondition.Controls.Add(this.rdbNone);
            this.pnlTriggerCondition.Controls.Add(this.rdbDeviceAddress);
            this.pnlTriggerCondition.Controls.Add(this.txtDeviceAddress);
            this.pnlTriggerCondition.Controls.Add(this.btnDeviceAddress);
            this.pnlTriggerCondition.Controls.Add(this.chkRepeat);
            this.pnlTriggerCondition.Location = new System.Drawing.Point(12, 154);
            this.pnlTriggerCondition.Name = "pnlTriggerCondition";
            this.pnlTriggerCondition.Size = new System.Drawing.Size(454, 76);
            this.pnlTriggerCondition.TabIndex = 0;
            // 
            // SoundIndividualSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(498, 261);
            this.Controls.Add(this.pnlSaveTo);
            this.Controls.Add(this.pnlTriggerCondition);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblTriggerCondition);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblSaveTo);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.btnFileName);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SoundIndividualSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_SOUND_INDIVIDUAL_SETTINGS_DLG_TITLE_50";
            this.Text = "Individual Settings";
            this.pnlTriggerCondition.ResumeLayout(false);
            this.pnlTriggerCondition.PerformLayout();
            this.pnlSaveTo.ResumeLayout(false);
            this.pnlSaveTo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public DevComponents.DotNetBar.LabelX lblID;
        public DevComponents.DotNetBar.LabelX lblFileName;
        public DevComponents.DotNetBar.LabelX lblSaveTo;
        public System.Windows.Forms.Label lblLine1;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbInternalMemory;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbExternalMemoryDevice;
        public System.Windows.Forms.Label lblLine2;
        public DevComponents.DotNetBar.LabelX lblTriggerCondition;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbDeviceAddress;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbNone;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDeviceAddress;
        public DevComponents.DotNetBar.ButtonX btnDeviceAddress;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkRepeat;
        public DevComponents.DotNetBar.ButtonX btnFileName;
        public DevComponents.DotNetBar.Controls.TextBoxX txtFileName;
        public System.Windows.Forms.Panel pnlTriggerCondition;
        public System.Windows.Forms.Panel pnlSaveTo;
    }
}
