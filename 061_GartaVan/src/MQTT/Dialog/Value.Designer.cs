namespace GartaVan.MQTT.Dialog
{
    partial class Value
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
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

        /// <summary>Required method for Designer support.</summary>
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
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelDevice = new DevComponents.DotNetBar.PanelEx();
            this.lblDeviceRange = new DevComponents.DotNetBar.LabelX();
            this.lblBytes = new DevComponents.DotNetBar.LabelX();
            this.txtDeviceAddress = new GartaVan.Controls.TagControlLib.TagTextBox();
            this.btnDevice = new DevComponents.DotNetBar.ButtonX();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.inputDeviceSize = new DevComponents.Editors.IntegerInput();
            this.tabDevice = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelFixedInput = new DevComponents.DotNetBar.PanelEx();
            this.inputFixedNumber = new DevComponents.Editors.DoubleInput();
            this.tabFixedInput = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabCtrlData = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel6 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelTimestamp = new DevComponents.DotNetBar.PanelEx();
            this.cmbtrFormat = new DevComponents.DotNetBar.Controls.ComboTree();
            this.cmbTimeZone = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblTimeZone = new DevComponents.DotNetBar.LabelX();
            this.lblFormat = new DevComponents.DotNetBar.LabelX();
            this.tabTimestamp = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelFixedFloat = new DevComponents.DotNetBar.PanelEx();
            this.txtFixedFloat = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabFixedFloat = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelFixedBoolean = new DevComponents.DotNetBar.PanelEx();
            this.cmbFixedBoolean = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tabFixedBoolean = new DevComponents.DotNetBar.TabItem(this.components);
            this.lblData = new DevComponents.DotNetBar.LabelX();
            this.tabControlPanel3.SuspendLayout();
            this.panelFixedString.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.panelDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputDeviceSize)).BeginInit();
            this.tabControlPanel1.SuspendLayout();
            this.panelFixedInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputFixedNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlData)).BeginInit();
            this.tabCtrlData.SuspendLayout();
            this.tabControlPanel6.SuspendLayout();
            this.panelTimestamp.SuspendLayout();
            this.tabControlPanel5.SuspendLayout();
            this.panelFixedFloat.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            this.panelFixedBoolean.SuspendLayout();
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
            this.btnOK.Location = new System.Drawing.Point(377, 223);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 8;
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
            this.btnCancel.Location = new System.Drawing.Point(458, 223);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 9;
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
            // tabControlPanel2
            // 
            this.tabControlPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Controls.Add(this.panelDevice);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(464, 34);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabDevice;
            // 
            // panelDevice
            // 
            this.panelDevice.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDevice.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDevice.Controls.Add(this.lblDeviceRange);
            this.panelDevice.Controls.Add(this.lblBytes);
            this.panelDevice.Controls.Add(this.txtDeviceAddress);
            this.panelDevice.Controls.Add(this.btnDevice);
            this.panelDevice.Controls.Add(this.lblSize);
            this.panelDevice.Controls.Add(this.inputDeviceSize);
            this.panelDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDevice.Location = new System.Drawing.Point(1, 1);
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.Size = new System.Drawing.Size(462, 32);
            this.panelDevice.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDevice.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelDevice.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelDevice.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDevice.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDevice.Style.GradientAngle = 90;
            this.panelDevice.TabIndex = 0;
            // 
            // lblDeviceRange
            // 
            this.lblDeviceRange.AutoSize = true;
            this.lblDeviceRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceRange.Location = new System.Drawing.Point(145, 7);
            this.lblDeviceRange.Name = "lblDeviceRange";
            this.lblDeviceRange.Size = new System.Drawing.Size(60, 17);
            this.lblDeviceRange.TabIndex = 2;
            this.lblDeviceRange.Text = "({0} - {1})";
            // 
            // lblBytes
            // 
            this.lblBytes.AutoSize = true;
            this.lblBytes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBytes.Location = new System.Drawing.Point(145, 36);
            this.lblBytes.Name = "lblBytes";
            this.lblBytes.Size = new System.Drawing.Size(33, 17);
            this.lblBytes.TabIndex = 5;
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
            this.txtDeviceAddress.Location = new System.Drawing.Point(8, 4);
            this.txtDeviceAddress.MaxLength = 20;
            this.txtDeviceAddress.Name = "txtDeviceAddress";
            this.txtDeviceAddress.Size = new System.Drawing.Size(108, 21);
            this.txtDeviceAddress.TabIndex = 0;
            this.txtDeviceAddress.TextChanged += new System.EventHandler(this.txtDeviceAddress_TextChanged);
            this.txtDeviceAddress.Leave += new System.EventHandler(this.txtDeviceAddress_Leave);
            // 
            // btnDevice
            // 
            this.btnDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDevice.Location = new System.Drawing.Point(115, 4);
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.Size = new System.Drawing.Size(23, 21);
            this.btnDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDevice.TabIndex = 1;
            this.btnDevice.Text = "...";
            this.btnDevice.Click += new System.EventHandler(this.btnDeviceAddress_Click);
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(8, 34);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(30, 17);
            this.lblSize.TabIndex = 3;
            this.lblSize.Tag = "TXT=MQTT_DATA_SIZE_0;";
            this.lblSize.Text = "Size:";
            // 
            // inputDeviceSize
            // 
            this.inputDeviceSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputDeviceSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputDeviceSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.inputDeviceSize.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.inputDeviceSize.Location = new System.Drawing.Point(58, 32);
            this.inputDeviceSize.MaxValue = 1023;
            this.inputDeviceSize.MinValue = 1;
            this.inputDeviceSize.Name = "inputDeviceSize";
            this.inputDeviceSize.ShowUpDown = true;
            this.inputDeviceSize.Size = new System.Drawing.Size(80, 21);
            this.inputDeviceSize.TabIndex = 4;
            this.inputDeviceSize.Value = 1;
            this.inputDeviceSize.ValueChanged += new System.EventHandler(this.inputDeviceRange_ValueChanged);
            // 
            // tabDevice
            // 
            this.tabDevice.AttachedControl = this.tabControlPanel2;
            this.tabDevice.Name = "tabDevice";
            this.tabDevice.Text = "Device";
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
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(215, 230, 249), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(199, 220, 248), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(179, 208, 245), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(215, 229, 247), 1F)});
            this.tabCtrlData.ColorScheme.TabItemBorder = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemBorderDark = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemBorderLight = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemHotBackground = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemHotBackground2 = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 253, 235), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 236, 168), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 218, 89), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 230, 141), 1F)});
            this.tabCtrlData.ColorScheme.TabItemHotBorder = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemHotBorderDark = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemHotBorderLight = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.White, 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 1F)});
            this.tabCtrlData.ColorScheme.TabItemSelectedBorder = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSelectedBorderDark = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSelectedBorderLight = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSeparator = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSeparatorShade = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabPanelBorder = System.Drawing.SystemColors.Control;
            this.tabCtrlData.Controls.Add(this.tabControlPanel3);
            this.tabCtrlData.Controls.Add(this.tabControlPanel6);
            this.tabCtrlData.Controls.Add(this.tabControlPanel1);
            this.tabCtrlData.Controls.Add(this.tabControlPanel5);
            this.tabCtrlData.Controls.Add(this.tabControlPanel4);
            this.tabCtrlData.Controls.Add(this.tabControlPanel2);
            this.tabCtrlData.Location = new System.Drawing.Point(139, 153);
            this.tabCtrlData.Name = "tabCtrlData";
            this.tabCtrlData.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabCtrlData.SelectedTabIndex = 0;
            this.tabCtrlData.Size = new System.Drawing.Size(464, 60);
            this.tabCtrlData.TabIndex = 7;
            this.tabCtrlData.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabCtrlData.Tabs.Add(this.tabFixedInput);
            this.tabCtrlData.Tabs.Add(this.tabDevice);
            this.tabCtrlData.Tabs.Add(this.tabFixedString);
            this.tabCtrlData.Tabs.Add(this.tabFixedBoolean);
            this.tabCtrlData.Tabs.Add(this.tabFixedFloat);
            this.tabCtrlData.Tabs.Add(this.tabTimestamp);
            this.tabCtrlData.TabStop = false;
            this.tabCtrlData.TabsVisible = false;
            this.tabCtrlData.Text = "tabControl1";
            // 
            // tabControlPanel6
            // 
            this.tabControlPanel6.Controls.Add(this.panelTimestamp);
            this.tabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel6.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel6.Name = "tabControlPanel6";
            this.tabControlPanel6.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel6.Size = new System.Drawing.Size(464, 34);
            this.tabControlPanel6.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel6.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel6.Style.BorderColor.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel6.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel6.Style.GradientAngle = 90;
            this.tabControlPanel6.TabIndex = 6;
            this.tabControlPanel6.TabItem = this.tabTimestamp;
            // 
            // panelTimestamp
            // 
            this.panelTimestamp.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelTimestamp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelTimestamp.Controls.Add(this.cmbtrFormat);
            this.panelTimestamp.Controls.Add(this.cmbTimeZone);
            this.panelTimestamp.Controls.Add(this.lblTimeZone);
            this.panelTimestamp.Controls.Add(this.lblFormat);
            this.panelTimestamp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTimestamp.Location = new System.Drawing.Point(1, 1);
            this.panelTimestamp.Name = "panelTimestamp";
            this.panelTimestamp.Size = new System.Drawing.Size(462, 32);
            this.panelTimestamp.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelTimestamp.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelTimestamp.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelTimestamp.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelTimestamp.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelTimestamp.Style.GradientAngle = 90;
            this.panelTimestamp.TabIndex = 1;
            // 
            // cmbtrFormat
            // 
            this.cmbtrFormat.BackColor = System.Drawing.SystemColors.Window;
            this.cmbtrFormat.BackgroundStyle.Class = "TextBoxBorder";
            this.cmbtrFormat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cmbtrFormat.ButtonDropDown.Visible = true;
            this.cmbtrFormat.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.cmbtrFormat.Location = new System.Drawing.Point(106, 25);
            this.cmbtrFormat.Name = "cmbtrFormat";
            this.cmbtrFormat.Size = new System.Drawing.Size(324, 23);
            this.cmbtrFormat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbtrFormat.TabIndex = 10;
            // 
            // cmbTimeZone
            // 
            this.cmbTimeZone.DisplayMember = "Text";
            this.cmbTimeZone.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeZone.FormattingEnabled = true;
            this.cmbTimeZone.ItemHeight = 15;
            this.cmbTimeZone.Location = new System.Drawing.Point(106, 0);
            this.cmbTimeZone.Name = "cmbTimeZone";
            this.cmbTimeZone.Size = new System.Drawing.Size(324, 21);
            this.cmbTimeZone.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbTimeZone.TabIndex = 6;
            // 
            // lblTimeZone
            // 
            this.lblTimeZone.AutoSize = true;
            this.lblTimeZone.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeZone.Location = new System.Drawing.Point(8, 4);
            this.lblTimeZone.Name = "lblTimeZone";
            this.lblTimeZone.Size = new System.Drawing.Size(63, 17);
            this.lblTimeZone.TabIndex = 5;
            this.lblTimeZone.Tag = "TXT=MQTT_TIMEZONE_0;";
            this.lblTimeZone.Text = "Time Zone:";
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFormat.Location = new System.Drawing.Point(8, 27);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(46, 17);
            this.lblFormat.TabIndex = 7;
            this.lblFormat.Tag = "TXT=MQTT_TIMESTAMP_FORMAT_0;";
            this.lblFormat.Text = "Format:";
            // 
            // tabTimestamp
            // 
            this.tabTimestamp.AttachedControl = this.tabControlPanel6;
            this.tabTimestamp.Name = "tabTimestamp";
            this.tabTimestamp.Text = "Timestamp";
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
            this.lblData.Tag = "TXT=MQTT_DATA_1;";
            this.lblData.Text = "Data";
            // 
            // Value
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(545, 260);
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
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Value";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Value";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Value_HelpButtonClicked);
            this.Load += new System.EventHandler(this.Value_Load);
            this.tabControlPanel3.ResumeLayout(false);
            this.panelFixedString.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.panelDevice.ResumeLayout(false);
            this.panelDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputDeviceSize)).EndInit();
            this.tabControlPanel1.ResumeLayout(false);
            this.panelFixedInput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inputFixedNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlData)).EndInit();
            this.tabCtrlData.ResumeLayout(false);
            this.tabControlPanel6.ResumeLayout(false);
            this.panelTimestamp.ResumeLayout(false);
            this.panelTimestamp.PerformLayout();
            this.tabControlPanel5.ResumeLayout(false);
            this.panelFixedFloat.ResumeLayout(false);
            this.tabControlPanel4.ResumeLayout(false);
            this.panelFixedBoolean.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabDevice;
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
        private DevComponents.DotNetBar.PanelEx panelDevice;
        private DevComponents.DotNetBar.PanelEx panelFixedString;
        private DevComponents.DotNetBar.PanelEx panelFixedBoolean;
        private DevComponents.DotNetBar.LabelX lblDeviceRange;
        private DevComponents.Editors.DoubleInput inputFixedNumber;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.TabItem tabFixedFloat;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFixedFloat;
        private DevComponents.DotNetBar.PanelEx panelFixedFloat;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel6;
        private DevComponents.DotNetBar.TabItem tabTimestamp;
        private DevComponents.DotNetBar.PanelEx panelTimestamp;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbTimeZone;
        private DevComponents.DotNetBar.LabelX lblTimeZone;
        private DevComponents.DotNetBar.LabelX lblFormat;
        private DevComponents.DotNetBar.Controls.ComboTree cmbtrFormat;
    }
}
