namespace GartaVan.MQTT.Dialog
{
    partial class Metric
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblName = new DevComponents.DotNetBar.LabelX();
            this.rdoDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.rdoFixed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelFixedString = new DevComponents.DotNetBar.PanelEx();
            this.txtFixedString = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabFixedString = new DevComponents.DotNetBar.TabItem(this.components);
            this.lblDeviceRange = new DevComponents.DotNetBar.LabelX();
            this.lblBytes = new DevComponents.DotNetBar.LabelX();
            this.txtDeviceAddress = new GartaVan.Controls.TagControlLib.TagTextBox();
            this.btnDevice = new DevComponents.DotNetBar.ButtonX();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.inputDeviceSize = new DevComponents.Editors.IntegerInput();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelFixedInput = new DevComponents.DotNetBar.PanelEx();
            this.inputFixedNumber = new DevComponents.Editors.DoubleInput();
            this.tabFixedInput = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabCtrlData = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelFixedFloat = new DevComponents.DotNetBar.PanelEx();
            this.txtFixedFloat = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabFixedFloat = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelFixedBoolean = new DevComponents.DotNetBar.PanelEx();
            this.cmbFixedBoolean = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tabFixedBoolean = new DevComponents.DotNetBar.TabItem(this.components);
            this.lblData = new DevComponents.DotNetBar.LabelX();
            this.lblSendRecive = new DevComponents.DotNetBar.LabelX();
            this.cmbSendRecive = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkIsTransient = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dgvFixedArray = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ColumnArrayIndex = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ColumnArrayValue = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.ColumnArrayFloatValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnArrayBooleanValue = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tabControlPanel3.SuspendLayout();
            this.panelFixedString.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputDeviceSize)).BeginInit();
            this.tabControlPanel1.SuspendLayout();
            this.panelFixedInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputFixedNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlData)).BeginInit();
            this.tabCtrlData.SuspendLayout();
            this.tabControlPanel5.SuspendLayout();
            this.panelFixedFloat.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            this.panelFixedBoolean.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFixedArray)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblName.Location = new System.Drawing.Point(12, 14);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(43, 17);
            this.lblName.TabIndex = 0;
            this.lblName.Tag = "TXT=MQTT_NAME_0;";
            this.lblName.Text = "Name :";
            // 
            // rdoDevice
            // 
            this.rdoDevice.AutoSize = true;
            this.rdoDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoDevice.Location = new System.Drawing.Point(110, 130);
            this.rdoDevice.Name = "rdoDevice";
            this.rdoDevice.Size = new System.Drawing.Size(59, 17);
            this.rdoDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoDevice.TabIndex = 6;
            this.rdoDevice.Tag = "TXT=MQTT_DATA_DEVICE_0;";
            this.rdoDevice.Text = "Device";
            // 
            // txtName
            // 
            this.txtName.AcceptsReturn = true;
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtName.Location = new System.Drawing.Point(110, 12);
            this.txtName.MaxLength = 255;
            this.txtName.Multiline = true;
            this.txtName.Name = "txtName";
            this.txtName.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtName.Size = new System.Drawing.Size(423, 50);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(377, 285);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 18;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(458, 285);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            // 
            // lblDataType
            // 
            this.lblDataType.AutoSize = true;
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.Location = new System.Drawing.Point(12, 76);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(65, 17);
            this.lblDataType.TabIndex = 2;
            this.lblDataType.Tag = "TXT=MQTT_DATATYPE_0;";
            this.lblDataType.Text = "Data Type :";
            // 
            // cmbDataType
            // 
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ItemHeight = 15;
            this.cmbDataType.Location = new System.Drawing.Point(110, 74);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(423, 21);
            this.cmbDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDataType.TabIndex = 3;
            this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.cmbDataType_SelectedIndexChanged);
            // 
            // rdoFixed
            // 
            this.rdoFixed.AutoSize = true;
            this.rdoFixed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoFixed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoFixed.Checked = true;
            this.rdoFixed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdoFixed.CheckValue = "Y";
            this.rdoFixed.Location = new System.Drawing.Point(110, 107);
            this.rdoFixed.Name = "rdoFixed";
            this.rdoFixed.Size = new System.Drawing.Size(52, 17);
            this.rdoFixed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoFixed.TabIndex = 5;
            this.rdoFixed.Tag = "TXT=MQTT_DATA_FIXED_0;";
            this.rdoFixed.Text = "Fixed";
            this.rdoFixed.CheckedChanged += new System.EventHandler(this.rdoFixed_CheckedChanged);
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.tabControlPanel3.Controls.Add(this.panelFixedString);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(464, 34);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabFixedString;
            // 
            // panelFixedString
            // 
            this.panelFixedString.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelFixedString.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelFixedString.Controls.Add(this.txtFixedString);
            this.panelFixedString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFixedString.Location = new System.Drawing.Point(1, 1);
            this.panelFixedString.Name = "panelFixedString";
            this.panelFixedString.Size = new System.Drawing.Size(462, 32);
            this.panelFixedString.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelFixedString.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelFixedString.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelFixedString.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelFixedString.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelFixedString.Style.GradientAngle = 90;
            this.panelFixedString.TabIndex = 0;
            // 
            // txtFixedString
            // 
            this.txtFixedString.AcceptsReturn = true;
            this.txtFixedString.Border.Class = "TextBoxBorder";
            this.txtFixedString.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFixedString.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFixedString.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtFixedString.Location = new System.Drawing.Point(8, 4);
            this.txtFixedString.MaxLength = 1023;
            this.txtFixedString.Multiline = true;
            this.txtFixedString.Name = "txtFixedString";
            this.txtFixedString.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtFixedString.Size = new System.Drawing.Size(382, 50);
            this.txtFixedString.TabIndex = 0;
            this.txtFixedString.TextChanged += new System.EventHandler(this.txtFixedString_TextChanged);
            // 
            // tabFixedString
            // 
            this.tabFixedString.AttachedControl = this.tabControlPanel3;
            this.tabFixedString.Name = "tabFixedString";
            this.tabFixedString.Text = "String";
            // 
            // lblDeviceRange
            // 
            this.lblDeviceRange.AutoSize = true;
            this.lblDeviceRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceRange.Location = new System.Drawing.Point(286, 161);
            this.lblDeviceRange.Name = "lblDeviceRange";
            this.lblDeviceRange.Size = new System.Drawing.Size(60, 17);
            this.lblDeviceRange.TabIndex = 10;
            this.lblDeviceRange.Text = "({0} - {1})";
            // 
            // lblBytes
            // 
            this.lblBytes.AutoSize = true;
            this.lblBytes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBytes.Location = new System.Drawing.Point(285, 190);
            this.lblBytes.Name = "lblBytes";
            this.lblBytes.Size = new System.Drawing.Size(33, 17);
            this.lblBytes.TabIndex = 13;
            this.lblBytes.Tag = "TXT=MQTT_DATA_BYTES_0;";
            this.lblBytes.Text = "bytes";
            // 
            // txtDeviceAddress
            // 
            this.txtDeviceAddress.Border.Class = "TextBoxBorder";
            this.txtDeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDeviceAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtDeviceAddress.IsExistAutoCompListData = false;
            this.txtDeviceAddress.IsItemSelectedEnter = false;
            this.txtDeviceAddress.Location = new System.Drawing.Point(148, 158);
            this.txtDeviceAddress.MaxLength = 20;
            this.txtDeviceAddress.Name = "txtDeviceAddress";
            this.txtDeviceAddress.Size = new System.Drawing.Size(108, 21);
            this.txtDeviceAddress.TabIndex = 8;
            this.txtDeviceAddress.TextChanged += new System.EventHandler(this.txtDeviceAddress_TextChanged);
            this.txtDeviceAddress.Leave += new System.EventHandler(this.txtDeviceAddress_Leave);
            // 
            // btnDevice
            // 
            this.btnDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDevice.Location = new System.Drawing.Point(256, 158);
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.Size = new System.Drawing.Size(23, 21);
            this.btnDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDevice.TabIndex = 9;
            this.btnDevice.Text = "...";
            this.btnDevice.Click += new System.EventHandler(this.btnDeviceAddress_Click);
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(148, 188);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(30, 17);
            this.lblSize.TabIndex = 11;
            this.lblSize.Tag = "TXT=MQTT_DATA_SIZE_0;";
            this.lblSize.Text = "Size:";
            // 
            // inputDeviceSize
            // 
            this.inputDeviceSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputDeviceSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputDeviceSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.inputDeviceSize.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.inputDeviceSize.Location = new System.Drawing.Point(198, 186);
            this.inputDeviceSize.MaxValue = 1023;
            this.inputDeviceSize.MinValue = 1;
            this.inputDeviceSize.Name = "inputDeviceSize";
            this.inputDeviceSize.ShowUpDown = true;
            this.inputDeviceSize.Size = new System.Drawing.Size(80, 21);
            this.inputDeviceSize.TabIndex = 12;
            this.inputDeviceSize.Value = 1;
            this.inputDeviceSize.ValueChanged += new System.EventHandler(this.inputDeviceRange_ValueChanged);
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Controls.Add(this.panelFixedInput);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(403, 34);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.StyleMouseDown.BackColor1.Color = System.Drawing.Color.Transparent;
            this.tabControlPanel1.StyleMouseDown.BackColor2.Color = System.Drawing.Color.Transparent;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabFixedInput;
            // 
            // panelFixedInput
            // 
            this.panelFixedInput.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelFixedInput.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelFixedInput.Controls.Add(this.inputFixedNumber);
            this.panelFixedInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFixedInput.Location = new System.Drawing.Point(1, 1);
            this.panelFixedInput.Name = "panelFixedInput";
            this.panelFixedInput.Size = new System.Drawing.Size(401, 32);
            this.panelFixedInput.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelFixedInput.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelFixedInput.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelFixedInput.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelFixedInput.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelFixedInput.Style.GradientAngle = 90;
            this.panelFixedInput.TabIndex = 0;
            // 
            // inputFixedNumber
            // 
            this.inputFixedNumber.AutoOffFreeTextEntry = true;
            this.inputFixedNumber.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputFixedNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputFixedNumber.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.inputFixedNumber.DisplayFormat = "0";
            this.inputFixedNumber.Increment = 1D;
            this.inputFixedNumber.Location = new System.Drawing.Point(8, 4);
            this.inputFixedNumber.MaxValue = 65535D;
            this.inputFixedNumber.MinValue = 0D;
            this.inputFixedNumber.Name = "inputFixedNumber";
            this.inputFixedNumber.ShowUpDown = true;
            this.inputFixedNumber.Size = new System.Drawing.Size(130, 21);
            this.inputFixedNumber.TabIndex = 0;
            // 
            // tabFixedInput
            // 
            this.tabFixedInput.AttachedControl = this.tabControlPanel1;
            this.tabFixedInput.Name = "tabFixedInput";
            this.tabFixedInput.Text = "Input";
            // 
            // tabCtrlData
            // 
            this.tabCtrlData.CanReorderTabs = true;
            this.tabCtrlData.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabBackground2 = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabBorder = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(230)))), ((int)(((byte)(249))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(220)))), ((int)(((byte)(248))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(208)))), ((int)(((byte)(245))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(229)))), ((int)(((byte)(247))))), 1F)});
            this.tabCtrlData.ColorScheme.TabItemBorder = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemBorderDark = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemBorderLight = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemHotBackground = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemHotBackground2 = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(235))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(168))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(89))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(141))))), 1F)});
            this.tabCtrlData.ColorScheme.TabItemHotBorder = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemHotBorderDark = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemHotBorderLight = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.White, 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254))))), 1F)});
            this.tabCtrlData.ColorScheme.TabItemSelectedBorder = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSelectedBorderDark = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSelectedBorderLight = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSeparator = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSeparatorShade = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabPanelBorder = System.Drawing.SystemColors.Control;
            this.tabCtrlData.Controls.Add(this.tabControlPanel3);
            this.tabCtrlData.Controls.Add(this.tabControlPanel1);
            this.tabCtrlData.Controls.Add(this.tabControlPanel5);
            this.tabCtrlData.Controls.Add(this.tabControlPanel4);
            this.tabCtrlData.Location = new System.Drawing.Point(139, 153);
            this.tabCtrlData.Name = "tabCtrlData";
            this.tabCtrlData.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabCtrlData.SelectedTabIndex = 0;
            this.tabCtrlData.Size = new System.Drawing.Size(464, 60);
            this.tabCtrlData.TabIndex = 7;
            this.tabCtrlData.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabCtrlData.Tabs.Add(this.tabFixedInput);
            this.tabCtrlData.Tabs.Add(this.tabFixedString);
            this.tabCtrlData.Tabs.Add(this.tabFixedBoolean);
            this.tabCtrlData.Tabs.Add(this.tabFixedFloat);
            this.tabCtrlData.TabStop = false;
            this.tabCtrlData.TabsVisible = false;
            this.tabCtrlData.Text = "tabControl1";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.panelFixedFloat);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(464, 34);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 5;
            this.tabControlPanel5.TabItem = this.tabFixedFloat;
            // 
            // panelFixedFloat
            // 
            this.panelFixedFloat.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelFixedFloat.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelFixedFloat.Controls.Add(this.txtFixedFloat);
            this.panelFixedFloat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFixedFloat.Location = new System.Drawing.Point(1, 1);
            this.panelFixedFloat.Name = "panelFixedFloat";
            this.panelFixedFloat.Size = new System.Drawing.Size(462, 32);
            this.panelFixedFloat.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelFixedFloat.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelFixedFloat.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelFixedFloat.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelFixedFloat.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelFixedFloat.Style.GradientAngle = 90;
            this.panelFixedFloat.TabIndex = 0;
            // 
            // txtFixedFloat
            // 
            this.txtFixedFloat.Border.Class = "TextBoxBorder";
            this.txtFixedFloat.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFixedFloat.Location = new System.Drawing.Point(8, 4);
            this.txtFixedFloat.Name = "txtFixedFloat";
            this.txtFixedFloat.Size = new System.Drawing.Size(130, 21);
            this.txtFixedFloat.TabIndex = 0;
            this.txtFixedFloat.Text = "0";
            this.txtFixedFloat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFixedFloat.Leave += new System.EventHandler(this.txtFixedFloat_Leave);
            // 
            // tabFixedFloat
            // 
            this.tabFixedFloat.AttachedControl = this.tabControlPanel5;
            this.tabFixedFloat.Name = "tabFixedFloat";
            this.tabFixedFloat.Text = "Float";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.panelFixedBoolean);
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(464, 34);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 4;
            this.tabControlPanel4.TabItem = this.tabFixedBoolean;
            // 
            // panelFixedBoolean
            // 
            this.panelFixedBoolean.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelFixedBoolean.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelFixedBoolean.Controls.Add(this.cmbFixedBoolean);
            this.panelFixedBoolean.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFixedBoolean.Location = new System.Drawing.Point(1, 1);
            this.panelFixedBoolean.Name = "panelFixedBoolean";
            this.panelFixedBoolean.Size = new System.Drawing.Size(462, 32);
            this.panelFixedBoolean.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelFixedBoolean.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelFixedBoolean.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelFixedBoolean.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelFixedBoolean.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelFixedBoolean.Style.GradientAngle = 90;
            this.panelFixedBoolean.TabIndex = 0;
            // 
            // cmbFixedBoolean
            // 
            this.cmbFixedBoolean.DisplayMember = "Text";
            this.cmbFixedBoolean.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFixedBoolean.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFixedBoolean.FormattingEnabled = true;
            this.cmbFixedBoolean.ItemHeight = 15;
            this.cmbFixedBoolean.Location = new System.Drawing.Point(8, 4);
            this.cmbFixedBoolean.Name = "cmbFixedBoolean";
            this.cmbFixedBoolean.Size = new System.Drawing.Size(130, 21);
            this.cmbFixedBoolean.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbFixedBoolean.TabIndex = 0;
            // 
            // tabFixedBoolean
            // 
            this.tabFixedBoolean.AttachedControl = this.tabControlPanel4;
            this.tabFixedBoolean.Name = "tabFixedBoolean";
            this.tabFixedBoolean.Text = "Boolean";
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblData.Location = new System.Drawing.Point(12, 109);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(30, 17);
            this.lblData.TabIndex = 4;
            this.lblData.Tag = "TXT=MQTT_FORMAT_VALUE_0;";
            this.lblData.Text = "Value";
            // 
            // lblSendRecive
            // 
            this.lblSendRecive.AutoSize = true;
            this.lblSendRecive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSendRecive.Location = new System.Drawing.Point(12, 223);
            this.lblSendRecive.Name = "lblReadWrite";
            this.lblSendRecive.Size = new System.Drawing.Size(65, 17);
            this.lblSendRecive.TabIndex = 15;
            this.lblSendRecive.Tag = "TXT=MQTT_SPARKPLUGB_SEND_RECIVE_1;";
            this.lblSendRecive.Text = "Write:";
            this.lblSendRecive.Visible = false;
            // 
            // cmbSendRecive
            // 
            this.cmbSendRecive.DisplayMember = "Text";
            this.cmbSendRecive.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSendRecive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSendRecive.FormattingEnabled = true;
            this.cmbSendRecive.ItemHeight = 16;
            this.cmbSendRecive.Location = new System.Drawing.Point(110, 221);
            this.cmbSendRecive.Name = "cmbSendRecive";
            this.cmbSendRecive.Size = new System.Drawing.Size(168, 21);
            this.cmbSendRecive.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbSendRecive.TabIndex = 15;
            this.cmbSendRecive.Visible = false;
            // 
            // chkIsTransient
            // 
            this.chkIsTransient.AutoSize = true;
            this.chkIsTransient.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkIsTransient.Location = new System.Drawing.Point(12, 255);
            this.chkIsTransient.Name = "chkIsTransient";
            this.chkIsTransient.Size = new System.Drawing.Size(192, 17);
            this.chkIsTransient.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkIsTransient.TabIndex = 17;
            this.chkIsTransient.Tag = "TXT=MQTT_SPARKPLUGB_IS_TRANSIENT_1;";
            this.chkIsTransient.Text = "Send as transient data。";
            // 
            // ColumnArrayIndex
            // 
            this.ColumnArrayIndex.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnArrayIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnArrayIndex.HeaderText = "インデックス";
            this.ColumnArrayIndex.MinimumWidth = 65;
            this.ColumnArrayIndex.Name = "ColumnArrayIndex";
            this.ColumnArrayIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnArrayIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnArrayIndex.Width = 65;
            // 
            // ColumnArrayValue
            // 
            this.ColumnArrayValue.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnArrayValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnArrayValue.HeaderText = "Value";
            this.ColumnArrayValue.MinimumWidth = 130;
            this.ColumnArrayValue.Name = "ColumnArrayValue";
            this.ColumnArrayValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnArrayValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnArrayValue.Width = 130;
            this.ColumnArrayValue.ShowUpDown = true;
            this.ColumnArrayValue.Increment = 1D;
            this.ColumnArrayValue.MaxValue = 65535D;
            this.ColumnArrayValue.MinValue = 0D;
            this.ColumnArrayValue.DisplayFormat = "0";
            // 
            // ColumnArrayFloatValue
            // 
            this.ColumnArrayFloatValue.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnArrayFloatValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnArrayFloatValue.HeaderText = "Value";
            this.ColumnArrayFloatValue.MaxInputLength = 150;
            this.ColumnArrayFloatValue.MinimumWidth = 150;
            this.ColumnArrayFloatValue.Name = "ColumnArrayFloatValue";
            this.ColumnArrayFloatValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnArrayFloatValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnArrayFloatValue.Width = 150;
            // 
            // ColumnArrayBooleanValue
            // 
            this.ColumnArrayBooleanValue.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnArrayBooleanValue.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.ColumnArrayBooleanValue.DisplayStyleForCurrentCellOnly = true;
            this.ColumnArrayBooleanValue.HeaderText = "Value";
            this.ColumnArrayBooleanValue.MaxDropDownItems = 2;
            this.ColumnArrayBooleanValue.Name = "ColumnArrayBooleanValue";
            this.ColumnArrayBooleanValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnArrayBooleanValue.Items.Add("true");
            this.ColumnArrayBooleanValue.Items.Add("false");
            this.ColumnArrayBooleanValue.DefaultCellStyle.NullValue = "true";
            this.ColumnArrayBooleanValue.Width = 130;
            // 
            // dgvFixedArray
            // 
            this.dgvFixedArray.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvFixedArray.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFixedArray.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnArrayIndex,
            this.ColumnArrayValue,
            this.ColumnArrayFloatValue,
            this.ColumnArrayBooleanValue});
            this.dgvFixedArray.EnableHeadersVisualStyles = false;
            this.dgvFixedArray.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvFixedArray.HighlightSelectedColumnHeaders = false;
            this.dgvFixedArray.Location = new System.Drawing.Point(318, 110);
            this.dgvFixedArray.MultiSelect = false;
            this.dgvFixedArray.Name = "dgvFixedArray";
            this.dgvFixedArray.RowHeadersVisible = false;
            this.dgvFixedArray.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvFixedArray.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgvFixedArray.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvFixedArray.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFixedArray.RowTemplate.Height = 21;
            this.dgvFixedArray.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.dgvFixedArray.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvFixedArray.Size = new System.Drawing.Size(215, 100);
            this.dgvFixedArray.TabIndex = 14;
            this.dgvFixedArray.AllowUserToAddRows = false;
            this.dgvFixedArray.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DgvFixedArray_CellBeginEdit);
            this.dgvFixedArray.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvFixedArray_CellEndEdit);
            // 
            // Metric
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(545, 325);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.rdoDevice);
            this.Controls.Add(this.tabCtrlData);
            this.Controls.Add(this.rdoFixed);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblSendRecive);
            this.Controls.Add(this.cmbSendRecive);
            this.Controls.Add(this.chkIsTransient);
            this.Controls.Add(this.lblDeviceRange);
            this.Controls.Add(this.lblBytes);
            this.Controls.Add(this.txtDeviceAddress);
            this.Controls.Add(this.btnDevice);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.inputDeviceSize);
            this.Controls.Add(this.lblBytes);
            this.Controls.Add(this.dgvFixedArray);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Metric";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Metric";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Value_HelpButtonClicked);
            this.Load += new System.EventHandler(this.Metric_Load);
            this.tabControlPanel3.ResumeLayout(false);
            this.panelFixedString.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inputDeviceSize)).EndInit();
            this.tabControlPanel1.ResumeLayout(false);
            this.panelFixedInput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inputFixedNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlData)).EndInit();
            this.tabCtrlData.ResumeLayout(false);
            this.tabControlPanel5.ResumeLayout(false);
            this.panelFixedFloat.ResumeLayout(false);
            this.tabControlPanel4.ResumeLayout(false);
            this.panelFixedBoolean.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFixedArray)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevComponents.DotNetBar.LabelX lblName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdoDevice;
        private DevComponents.DotNetBar.LabelX lblDataType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdoFixed;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabFixedString;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabFixedInput;
        private DevComponents.DotNetBar.TabControl tabCtrlData;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private GartaVan.Controls.TagControlLib.TagTextBox txtDeviceAddress;
        private DevComponents.DotNetBar.ButtonX btnDevice;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFixedString;
        private DevComponents.Editors.IntegerInput inputDeviceSize;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbFixedBoolean;
        private DevComponents.DotNetBar.LabelX lblData;
        private DevComponents.DotNetBar.LabelX lblBytes;
        private DevComponents.DotNetBar.LabelX lblSize;
        private DevComponents.DotNetBar.TabItem tabFixedBoolean;
        private DevComponents.DotNetBar.PanelEx panelFixedInput;
        private DevComponents.DotNetBar.PanelEx panelFixedString;
        private DevComponents.DotNetBar.PanelEx panelFixedBoolean;
        private DevComponents.DotNetBar.LabelX lblDeviceRange;
        private DevComponents.Editors.DoubleInput inputFixedNumber;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.TabItem tabFixedFloat;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFixedFloat;
        private DevComponents.DotNetBar.PanelEx panelFixedFloat;
        private DevComponents.DotNetBar.LabelX lblSendRecive;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSendRecive;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkIsTransient;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvFixedArray;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ColumnArrayIndex;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn ColumnArrayValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnArrayFloatValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnArrayBooleanValue;
    }
}
