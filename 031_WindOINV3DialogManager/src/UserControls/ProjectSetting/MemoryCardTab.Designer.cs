namespace WindOINV3.DialogManager.UserControls.ProjectSetting
{
    using System.Windows.Forms;
    partial class MemoryCardTab
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtFolderName = new WindOINV3.Global.WNVTextBoxControl();
            this.grpBlinkingCycle = new System.Windows.Forms.GroupBox();
            this.chkEraseAllScreenshotFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtTriggerDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkEraseAllOperationLogFile = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblTriggerDevice = new DevComponents.DotNetBar.LabelX();
            this.btnTriggerDevice = new DevComponents.DotNetBar.ButtonX();
            this.chkEraseAllDataLogFile = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEraseAllAlarmLogFile = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkUseEraseFunction = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblFont = new DevComponents.DotNetBar.LabelX();
            this.grpBlinkingCycle.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFolderName
            // 
            this.txtFolderName.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtFolderName.Border.Class = "TextBoxBorder";
            this.txtFolderName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFolderName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFolderName.ForeColor = System.Drawing.Color.Black;
            this.txtFolderName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFolderName.Location = new System.Drawing.Point(204, 11);
            this.txtFolderName.MaxLength = 8;
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.Size = new System.Drawing.Size(280, 21);
            this.txtFolderName.TabIndex = 1;
            this.txtFolderName.Tag = "";
            // 
            // grpBlinkingCycle
            // 
            this.grpBlinkingCycle.Controls.Add(this.chkEraseAllScreenshotFiles);
            this.grpBlinkingCycle.Controls.Add(this.txtTriggerDevice);
            this.grpBlinkingCycle.Controls.Add(this.chkEraseAllOperationLogFile);
            this.grpBlinkingCycle.Controls.Add(this.lblTriggerDevice);
            this.grpBlinkingCycle.Controls.Add(this.btnTriggerDevice);
            this.grpBlinkingCycle.Controls.Add(this.chkEraseAllDataLogFile);
            this.grpBlinkingCycle.Controls.Add(this.chkEraseAllAlarmLogFile);
            this.grpBlinkingCycle.Controls.Add(this.chkUseEraseFunction);
            this.grpBlinkingCycle.ForeColor = System.Drawing.Color.Black;
            this.grpBlinkingCycle.Location = new System.Drawing.Point(8, 38);
            this.grpBlinkingCycle.Name = "grpBlinkingCycle";
            this.grpBlinkingCycle.Size = new System.Drawing.Size(515, 140);
            this.grpBlinkingCycle.TabIndex = 64;
            this.grpBlinkingCycle.TabStop = false;
            this.grpBlinkingCycle.Tag = "TXT=WNV_BLINNK_CYCLE_50";
            // 
            // chkEraseAllScreenshotFiles
            // 
            // 
            // 
            // 
            this.chkEraseAllScreenshotFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEraseAllScreenshotFiles.Location = new System.Drawing.Point(16, 22);
            this.chkEraseAllScreenshotFiles.Name = "chkEraseAllScreenshotFiles";
            this.chkEraseAllScreenshotFiles.Size = new System.Drawing.Size(185, 16);
            this.chkEraseAllScreenshotFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkEraseAllScreenshotFiles.TabIndex = 65;
            this.chkEraseAllScreenshotFiles.Tag = "TXT=WNV_MEMCARD_ALL_SCREENSHOT_50";
            this.chkEraseAllScreenshotFiles.Text = "All &Screenshot files";
            // 
            // txtTriggerDevice
            // 
            // 
            // 
            // 
            this.txtTriggerDevice.Border.Class = "TextBoxBorder";
            this.txtTriggerDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTriggerDevice.Location = new System.Drawing.Point(196, 110);
            this.txtTriggerDevice.Name = "txtTriggerDevice";
            this.txtTriggerDevice.Size = new System.Drawing.Size(200, 21);
            this.txtTriggerDevice.TabIndex = 7;
            // 
            // chkEraseAllOperationLogFile
            // 
            // 
            // 
            // 
            this.chkEraseAllOperationLogFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEraseAllOperationLogFile.Location = new System.Drawing.Point(16, 88);
            this.chkEraseAllOperationLogFile.Name = "chkEraseAllOperationLogFile";
            this.chkEraseAllOperationLogFile.Size = new System.Drawing.Size(175, 16);
            this.chkEraseAllOperationLogFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkEraseAllOperationLogFile.TabIndex = 5;
            this.chkEraseAllOperationLogFile.Tag = "TXT=WNV_MEMCARD_ALL_OPLOG_50";
            this.chkEraseAllOperationLogFile.Text = "All &Operation Log data";
            // 
            // lblTriggerDevice
            // 
            // 
            // 
            // 
            this.lblTriggerDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTriggerDevice.Location = new System.Drawing.Point(16, 111);
            this.lblTriggerDevice.Name = "lblTriggerDevice";
            this.lblTriggerDevice.Size = new System.Drawing.Size(143, 19);
            this.lblTriggerDevice.TabIndex = 6;
            this.lblTriggerDevice.Tag = "TXT=WNV_MEMCARD_TRIGGER_DEVICE_50";
            this.lblTriggerDevice.Text = "&Trigger Device Address:";
            // 
            // btnTriggerDevice
            // 
            this.btnTriggerDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTriggerDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnTriggerDevice.Enabled = false;
            this.btnTriggerDevice.Location = new System.Drawing.Point(395, 110);
            this.btnTriggerDevice.Name = "btnTriggerDevice";
            this.btnTriggerDevice.Size = new System.Drawing.Size(20, 21);
            this.btnTriggerDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTriggerDevice.TabIndex = 8;
            this.btnTriggerDevice.Text = "...";
            this.btnTriggerDevice.ThemeAware = true;
            // 
            // chkEraseAllDataLogFile
            // 
            // 
            // 
            // 
            this.chkEraseAllDataLogFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEraseAllDataLogFile.Location = new System.Drawing.Point(16, 66);
            this.chkEraseAllDataLogFile.Name = "chkEraseAllDataLogFile";
            this.chkEraseAllDataLogFile.Size = new System.Drawing.Size(175, 16);
            this.chkEraseAllDataLogFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkEraseAllDataLogFile.TabIndex = 4;
            this.chkEraseAllDataLogFile.Tag = "TXT=WNV_MEMCARD_ALL_DATALOG_50";
            this.chkEraseAllDataLogFile.Text = "All Data &Log data";
            // 
            // chkEraseAllAlarmLogFile
            // 
            // 
            // 
            // 
            this.chkEraseAllAlarmLogFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEraseAllAlarmLogFile.Location = new System.Drawing.Point(16, 44);
            this.chkEraseAllAlarmLogFile.Name = "chkEraseAllAlarmLogFile";
            this.chkEraseAllAlarmLogFile.Size = new System.Drawing.Size(185, 16);
            this.chkEraseAllAlarmLogFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkEraseAllAlarmLogFile.TabIndex = 3;
            this.chkEraseAllAlarmLogFile.Tag = "TXT=WNV_MEMCARD_ALL_ALARMLOG_50";
            this.chkEraseAllAlarmLogFile.Text = "All Alar&m Log data";
            // 
            // chkUseEraseFunction
            // 
            // 
            // 
            // 
            this.chkUseEraseFunction.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseEraseFunction.Location = new System.Drawing.Point(3, 0);
            this.chkUseEraseFunction.Name = "chkUseEraseFunction";
            this.chkUseEraseFunction.Size = new System.Drawing.Size(268, 16);
            this.chkUseEraseFunction.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkUseEraseFunction.TabIndex = 2;
            this.chkUseEraseFunction.Tag = "TXT=WNV_MEMCARD_REMOVEFILE_STOREDMEM_50";
            this.chkUseEraseFunction.Text = "&Remove Files stored in External Memory Device";
            // 
            // lblFont
            // 
            // 
            // 
            // 
            this.lblFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFont.Location = new System.Drawing.Point(8, 12);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(176, 19);
            this.lblFont.TabIndex = 0;
            this.lblFont.Tag = "TXT=WNV_MEMCARD_MEMCARDFOLDER_50";
            this.lblFont.Text = "External Memory Device &Folder:";
            // 
            // MemoryCardTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.grpBlinkingCycle);
            this.Controls.Add(this.txtFolderName);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "MemoryCardTab";
            this.Size = new System.Drawing.Size(533, 199);
            this.grpBlinkingCycle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion//구성 요소 디자이너에서 생성한 코드

        public WindOINV3.Global.WNVTextBoxControl txtFolderName;
        public GroupBox grpBlinkingCycle;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseEraseFunction;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkEraseAllDataLogFile;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkEraseAllAlarmLogFile;
        public DevComponents.DotNetBar.ButtonX btnTriggerDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtTriggerDevice;
        public DevComponents.DotNetBar.LabelX lblFont;
        public DevComponents.DotNetBar.LabelX lblTriggerDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkEraseAllOperationLogFile;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkEraseAllScreenshotFiles;
    }
}
