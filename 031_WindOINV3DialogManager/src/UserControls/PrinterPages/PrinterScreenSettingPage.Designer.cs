namespace WindOINV3.DialogManager.UserControls.PrinterPages
{
    partial class PrinterScreenSettingPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.lblPrintRange = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.rbnBasic = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbnAdvanced = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkPrintObjectList = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkName = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkType = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTextID = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkText = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkDeviceAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTypeCondition = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTypeConditionVisible = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lstScreen = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colCheckState = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScreenType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbScreenType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblScreenType = new DevComponents.DotNetBar.LabelX();
            this.lblExistingScreens = new DevComponents.DotNetBar.LabelX();
            this.lblState = new DevComponents.DotNetBar.LabelX();
            this.cmbState = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkInvert = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkObjectNo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkShowPartName = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkShowDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.lstScreen)).BeginInit();
            this.SuspendLayout();
            // 
            // chkAll
            // 
            this.chkAll.Location = new System.Drawing.Point(-2, -4);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(104, 24);
            this.chkAll.TabIndex = 8;
            this.chkAll.Visible = false;
            // 
            // lblPrintRange
            // 
            this.lblPrintRange.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblPrintRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPrintRange.Location = new System.Drawing.Point(0, 0);
            this.lblPrintRange.Name = "lblPrintRange";
            this.lblPrintRange.Size = new System.Drawing.Size(498, 19);
            this.lblPrintRange.TabIndex = 17;
            this.lblPrintRange.Tag = "TXT=WNV_PRINT_RANGE_50";
            this.lblPrintRange.Text = "Print Range:";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(0, 459);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(498, 19);
            this.labelX2.TabIndex = 33;
            this.labelX2.Tag = "TXT=WNV_PRINT_SCREEN_IMAGE_50";
            this.labelX2.Text = "Screen Image";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(0, 235);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(498, 19);
            this.labelX1.TabIndex = 22;
            this.labelX1.Tag = "TXT=WNV_PRINT_SCREEN_CONTENT_50";
            this.labelX1.Text = "Print Content";
            // 
            // rbnBasic
            // 
            this.rbnBasic.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbnBasic.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbnBasic.Location = new System.Drawing.Point(16, 260);
            this.rbnBasic.Name = "rbnBasic";
            this.rbnBasic.Size = new System.Drawing.Size(90, 17);
            this.rbnBasic.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbnBasic.TabIndex = 23;
            this.rbnBasic.TabStop = false;
            this.rbnBasic.Tag = "TXT=WNV_PRINT_SCREEN_BASIC_50";
            this.rbnBasic.Text = "&Basic";
            // 
            // rbnAdvanced
            // 
            this.rbnAdvanced.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbnAdvanced.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbnAdvanced.Location = new System.Drawing.Point(142, 260);
            this.rbnAdvanced.Name = "rbnAdvanced";
            this.rbnAdvanced.Size = new System.Drawing.Size(101, 17);
            this.rbnAdvanced.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbnAdvanced.TabIndex = 24;
            this.rbnAdvanced.TabStop = false;
            this.rbnAdvanced.Tag = "TXT=WNV_PRINT_SCREEN_ADVANCED_50";
            this.rbnAdvanced.Text = "&Advanced";
            // 
            // chkPrintObjectList
            // 
            this.chkPrintObjectList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPrintObjectList.Location = new System.Drawing.Point(16, 283);
            this.chkPrintObjectList.Name = "chkPrintObjectList";
            this.chkPrintObjectList.Size = new System.Drawing.Size(227, 16);
            this.chkPrintObjectList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkPrintObjectList.TabIndex = 25;
            this.chkPrintObjectList.Tag = "TXT=WNV_PRINT_SCREEN_OBJECT_LIST_50";
            this.chkPrintObjectList.Text = "Print &Object List";
            // 
            // chkName
            // 
            this.chkName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkName.Location = new System.Drawing.Point(32, 305);
            this.chkName.Name = "chkName";
            this.chkName.Size = new System.Drawing.Size(227, 16);
            this.chkName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkName.TabIndex = 26;
            this.chkName.Tag = "TXT=WNV_PRINT_SCREEN_OBJECT_LIST_NAME_50";
            this.chkName.Text = "&Name";
            // 
            // chkType
            // 
            this.chkType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkType.Location = new System.Drawing.Point(32, 327);
            this.chkType.Name = "chkType";
            this.chkType.Size = new System.Drawing.Size(227, 16);
            this.chkType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkType.TabIndex = 27;
            this.chkType.Tag = "TXT=WNV_PRINT_SCREEN_OBJECT_LIST_TYPE_50";
            this.chkType.Text = "T&ype";
            // 
            // chkTextID
            // 
            this.chkTextID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTextID.Location = new System.Drawing.Point(32, 349);
            this.chkTextID.Name = "chkTextID";
            this.chkTextID.Size = new System.Drawing.Size(227, 16);
            this.chkTextID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTextID.TabIndex = 28;
            this.chkTextID.Tag = "TXT=WNV_PRINT_SCREEN_OBJECT_LIST_TEXT_ID_50";
            this.chkTextID.Text = "T&extID";
            // 
            // chkText
            // 
            this.chkText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkText.Location = new System.Drawing.Point(32, 371);
            this.chkText.Name = "chkText";
            this.chkText.Size = new System.Drawing.Size(227, 16);
            this.chkText.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkText.TabIndex = 29;
            this.chkText.Tag = "TXT=WNV_PRINT_SCREEN_OBJECT_LIST_TEXT_50";
            this.chkText.Text = "Te&xt";
            // 
            // chkDeviceAddress
            // 
            this.chkDeviceAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDeviceAddress.Location = new System.Drawing.Point(32, 393);
            this.chkDeviceAddress.Name = "chkDeviceAddress";
            this.chkDeviceAddress.Size = new System.Drawing.Size(227, 16);
            this.chkDeviceAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDeviceAddress.TabIndex = 30;
            this.chkDeviceAddress.Tag = "TXT=WNV_PRINT_SCREEN_OBJECT_LIST_DEVICE_ADDRESS_50";
            this.chkDeviceAddress.Text = "Device Add&ress";
            // 
            // chkTypeCondition
            // 
            this.chkTypeCondition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTypeCondition.Location = new System.Drawing.Point(32, 415);
            this.chkTypeCondition.Name = "chkTypeCondition";
            this.chkTypeCondition.Size = new System.Drawing.Size(227, 16);
            this.chkTypeCondition.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTypeCondition.TabIndex = 31;
            this.chkTypeCondition.Tag = "TXT=WNV_PRINT_SCREEN_OBJECT_LIST_TYPE_CONDITION_50";
            this.chkTypeCondition.Text = "Tri&gger Type/Trigger Condition";
            // 
            // chkTypeConditionVisible
            // 
            this.chkTypeConditionVisible.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTypeConditionVisible.Location = new System.Drawing.Point(32, 437);
            this.chkTypeConditionVisible.Name = "chkTypeConditionVisible";
            this.chkTypeConditionVisible.Size = new System.Drawing.Size(400, 16);
            this.chkTypeConditionVisible.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTypeConditionVisible.TabIndex = 32;
            this.chkTypeConditionVisible.Tag = "TXT=WNV_PRINT_SCREEN_OBJECT_LIST_TYPE_CONDITION_VISIBLE_50";
            this.chkTypeConditionVisible.Text = "Trigger Type (Visible Condition)/Trigger &Condition (Visible Condition)";
            // 
            // lstScreen
            // 
            this.lstScreen.AllowUserToAddRows = false;
            this.lstScreen.AllowUserToDeleteRows = false;
            this.lstScreen.AllowUserToResizeRows = false;
            this.lstScreen.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.lstScreen.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.lstScreen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstScreen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheckState,
            this.colNo,
            this.colTitle,
            this.colScreenType});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.lstScreen.DefaultCellStyle = dataGridViewCellStyle2;
            this.lstScreen.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.lstScreen.Location = new System.Drawing.Point(16, 73);
            this.lstScreen.Name = "lstScreen";
            this.lstScreen.RowHeadersVisible = false;
            this.lstScreen.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.lstScreen.RowTemplate.Height = 25;
            this.lstScreen.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.lstScreen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.lstScreen.Size = new System.Drawing.Size(420, 156);
            this.lstScreen.TabIndex = 21;
            // 
            // colCheckState
            // 
            this.colCheckState.DataPropertyName = "ChkScreen";
            this.colCheckState.HeaderText = "";
            this.colCheckState.Name = "colCheckState";
            this.colCheckState.Width = 50;
            this.colCheckState.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colNo
            // 
            this.colNo.DataPropertyName = "Number";
            this.colNo.HeaderText = "Number";
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            // 
            // colTitle
            // 
            this.colTitle.DataPropertyName = "Title";
            this.colTitle.HeaderText = "Title";
            this.colTitle.Name = "colTitle";
            this.colTitle.ReadOnly = true;
            this.colTitle.Width = 130;
            // 
            // colScreenType
            // 
            this.colScreenType.DataPropertyName = "ScreenType";
            this.colScreenType.HeaderText = "ScreenType";
            this.colScreenType.Name = "colScreenType";
            this.colScreenType.ReadOnly = true;
            this.colScreenType.Width = 120;
            // 
            // cmbScreenType
            // 
            this.cmbScreenType.DisplayMember = "Text";
            this.cmbScreenType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbScreenType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScreenType.FormattingEnabled = true;
            this.cmbScreenType.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cmbScreenType.ItemHeight = 15;
            this.cmbScreenType.Location = new System.Drawing.Point(123, 24);
            this.cmbScreenType.Name = "cmbScreenType";
            this.cmbScreenType.Size = new System.Drawing.Size(121, 21);
            this.cmbScreenType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbScreenType.TabIndex = 19;
            // 
            // lblScreenType
            // 
            this.lblScreenType.BackColor = System.Drawing.Color.Transparent;
            this.lblScreenType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScreenType.Location = new System.Drawing.Point(16, 25);
            this.lblScreenType.Name = "lblScreenType";
            this.lblScreenType.Size = new System.Drawing.Size(100, 19);
            this.lblScreenType.TabIndex = 18;
            this.lblScreenType.Tag = "TXT=WNV_PRINT_SCREEN_TYPE_50";
            this.lblScreenType.Text = "Screen &Type:";
            // 
            // lblExistingScreens
            // 
            this.lblExistingScreens.BackColor = System.Drawing.Color.Transparent;
            this.lblExistingScreens.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExistingScreens.Location = new System.Drawing.Point(16, 51);
            this.lblExistingScreens.Name = "lblExistingScreens";
            this.lblExistingScreens.Size = new System.Drawing.Size(180, 19);
            this.lblExistingScreens.TabIndex = 20;
            this.lblExistingScreens.Tag = "TXT=WNV_PRINT_SCREEN_LIST_50";
            this.lblExistingScreens.Text = "Screen &List:";
            // 
            // lblState
            // 
            this.lblState.BackColor = System.Drawing.Color.Transparent;
            this.lblState.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblState.Location = new System.Drawing.Point(16, 485);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(79, 19);
            this.lblState.TabIndex = 34;
            this.lblState.Tag = "TXT=WNV_PRINT_SCREEN_STATE_LABEL_50";
            this.lblState.Text = "&State:";
            // 
            // cmbState
            // 
            this.cmbState.DisplayMember = "Text";
            this.cmbState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.FormattingEnabled = true;
            this.cmbState.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cmbState.ItemHeight = 15;
            this.cmbState.Location = new System.Drawing.Point(101, 484);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(126, 21);
            this.cmbState.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbState.TabIndex = 35;
            // 
            // chkInvert
            // 
            this.chkInvert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkInvert.Location = new System.Drawing.Point(16, 511);
            this.chkInvert.Name = "chkInvert";
            this.chkInvert.Size = new System.Drawing.Size(227, 16);
            this.chkInvert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkInvert.TabIndex = 36;
            this.chkInvert.Tag = "TXT=WNV_PRINT_SCREEN_INVERT_50";
            this.chkInvert.Text = "In&vert white and black";
            // 
            // chkObjectNo
            // 
            this.chkObjectNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkObjectNo.Location = new System.Drawing.Point(16, 533);
            this.chkObjectNo.Name = "chkObjectNo";
            this.chkObjectNo.Size = new System.Drawing.Size(211, 16);
            this.chkObjectNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkObjectNo.TabIndex = 37;
            this.chkObjectNo.Tag = "TXT=WNV_PRINT_SCREEN_SHOW_NO_50";
            this.chkObjectNo.Text = "Display Object &No.";
            // 
            // chkShowPartName
            // 
            this.chkShowPartName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkShowPartName.Location = new System.Drawing.Point(16, 555);
            this.chkShowPartName.Name = "chkShowPartName";
            this.chkShowPartName.Size = new System.Drawing.Size(211, 16);
            this.chkShowPartName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkShowPartName.TabIndex = 38;
            this.chkShowPartName.Tag = "TXT=WNV_PRINT_SCREEN_SHOW_PART_NAME_50";
            this.chkShowPartName.Text = "Show Part Na&me";
            // 
            // chkShowDevice
            // 
            this.chkShowDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkShowDevice.Location = new System.Drawing.Point(16, 577);
            this.chkShowDevice.Name = "chkShowDevice";
            this.chkShowDevice.Size = new System.Drawing.Size(211, 16);
            this.chkShowDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkShowDevice.TabIndex = 39;
            this.chkShowDevice.Tag = "TXT=WNV_PRINT_SCREEN_SHOW_DEVICE_50";
            this.chkShowDevice.Text = "Show &Device Address";
            // 
            // PrinterScreenSettingPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPrintRange);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.rbnBasic);
            this.Controls.Add(this.rbnAdvanced);
            this.Controls.Add(this.chkPrintObjectList);
            this.Controls.Add(this.chkName);
            this.Controls.Add(this.chkType);
            this.Controls.Add(this.chkTextID);
            this.Controls.Add(this.chkText);
            this.Controls.Add(this.chkDeviceAddress);
            this.Controls.Add(this.chkTypeCondition);
            this.Controls.Add(this.chkTypeConditionVisible);
            this.Controls.Add(this.lstScreen);
            this.Controls.Add(this.cmbScreenType);
            this.Controls.Add(this.lblScreenType);
            this.Controls.Add(this.lblExistingScreens);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.cmbState);
            this.Controls.Add(this.chkInvert);
            this.Controls.Add(this.chkObjectNo);
            this.Controls.Add(this.chkShowPartName);
            this.Controls.Add(this.chkShowDevice);
            this.Controls.Add(this.chkAll);
            this.Name = "PrinterScreenSettingPage";
            this.Size = new System.Drawing.Size(480, 594);
            ((System.ComponentModel.ISupportInitialize)(this.lstScreen)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.CheckBox chkAll;
        public DevComponents.DotNetBar.LabelX lblPrintRange;
        public DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbnBasic;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbnAdvanced;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkPrintObjectList;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkName;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkType;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkTextID;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkText;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDeviceAddress;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkTypeCondition;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkTypeConditionVisible;
        public DevComponents.DotNetBar.Controls.DataGridViewX lstScreen;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheckState;
        public System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        public System.Windows.Forms.DataGridViewTextBoxColumn colTitle;
        public System.Windows.Forms.DataGridViewTextBoxColumn colScreenType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbScreenType;
        public DevComponents.DotNetBar.LabelX lblScreenType;
        public DevComponents.DotNetBar.LabelX lblExistingScreens;
        public DevComponents.DotNetBar.LabelX lblState;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbState;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkInvert;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkObjectNo;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkShowPartName;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkShowDevice;
    }
}
