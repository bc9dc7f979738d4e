namespace GartaVan.MQTT.Dialog
{
    public partial class InsertData
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.LabelX lblDataType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        private GartaVan.Controls.TagControlLib.TagTextBox txtDeviceAddress;
        private DevComponents.DotNetBar.ButtonX btnDeviceAddress;
        private DevComponents.Editors.IntegerInput inputSize;
        private DevComponents.DotNetBar.LabelX lblData;
        private DevComponents.DotNetBar.LabelX lblDeviceAddressRange;
        private DevComponents.DotNetBar.LabelX lblBytes;
        private DevComponents.DotNetBar.LabelX lblSize;
        private DevComponents.DotNetBar.TabControl tabCtrlData;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.PanelEx panelDevice;
        private DevComponents.DotNetBar.TabItem tabDevice;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel6;
        private DevComponents.DotNetBar.PanelEx panelTimestamp;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbTimeZone;
        private DevComponents.DotNetBar.LabelX lblTimeZone;
        private DevComponents.DotNetBar.LabelX lblFormat;
        private DevComponents.DotNetBar.TabItem tabTimestamp;
        private DevComponents.DotNetBar.Controls.ComboTree cmbtrFormat;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.inputSize = new DevComponents.Editors.IntegerInput();
            this.btnDeviceAddress = new DevComponents.DotNetBar.ButtonX();
            this.lblData = new DevComponents.DotNetBar.LabelX();
            this.lblDeviceAddressRange = new DevComponents.DotNetBar.LabelX();
            this.lblBytes = new DevComponents.DotNetBar.LabelX();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.tabCtrlData = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel6 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelTimestamp = new DevComponents.DotNetBar.PanelEx();
            this.cmbtrFormat = new DevComponents.DotNetBar.Controls.ComboTree();
            this.cmbTimeZone = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblTimeZone = new DevComponents.DotNetBar.LabelX();
            this.lblFormat = new DevComponents.DotNetBar.LabelX();
            this.tabTimestamp = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelDevice = new DevComponents.DotNetBar.PanelEx();
            this.txtDeviceAddress = new GartaVan.Controls.TagControlLib.TagTextBox();
            this.tabDevice = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)this.inputSize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tabCtrlData).BeginInit();
            this.tabCtrlData.SuspendLayout();
            this.tabControlPanel6.SuspendLayout();
            this.panelTimestamp.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.panelDevice.SuspendLayout();
            this.SuspendLayout();
            //
            // btnOK
            //
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(377, 155);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 4;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(458, 155);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            //
            // lblDataType
            //
            this.lblDataType.AutoSize = true;
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.Location = new System.Drawing.Point(12, 14);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(65, 17);
            this.lblDataType.TabIndex = 0;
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
            this.cmbDataType.Location = new System.Drawing.Point(110, 12);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(423, 21);
            this.cmbDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDataType.TabIndex = 1;
            this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.CmbDataType_SelectedIndexChanged);
            //
            // inputSize
            //
            this.inputSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.inputSize.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.inputSize.Location = new System.Drawing.Point(59, 33);
            this.inputSize.MaxValue = 1023;
            this.inputSize.MinValue = 1;
            this.inputSize.Name = "inputSize";
            this.inputSize.ShowUpDown = true;
            this.inputSize.Size = new System.Drawing.Size(80, 21);
            this.inputSize.TabIndex = 2;
            this.inputSize.Value = 1;
            this.inputSize.ValueChanged += new System.EventHandler(this.InputSize_ValueChanged);
            //
            // btnDeviceAddress
            //
            this.btnDeviceAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceAddress.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeviceAddress.Location = new System.Drawing.Point(115, 4);
            this.btnDeviceAddress.Name = "btnDeviceAddress";
            this.btnDeviceAddress.Size = new System.Drawing.Size(23, 21);
            this.btnDeviceAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDeviceAddress.TabIndex = 4;
            this.btnDeviceAddress.Text = "...";
            this.btnDeviceAddress.Click += new System.EventHandler(this.BtnDeviceAddress_Click);
            //
            // lblData
            //
            this.lblData.AutoSize = true;
            this.lblData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblData.Location = new System.Drawing.Point(12, 50);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(30, 17);
            this.lblData.TabIndex = 2;
            this.lblData.Tag = "TXT=MQTT_DATA_1;";
            this.lblData.Text = "Data";
            //
            // lblDeviceAddressRange
            //
            this.lblDeviceAddressRange.AutoSize = true;
            this.lblDeviceAddressRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceAddressRange.Location = new System.Drawing.Point(145, 6);
            this.lblDeviceAddressRange.Name = "lblDeviceAddressRange";
            this.lblDeviceAddressRange.Size = new System.Drawing.Size(60, 17);
            this.lblDeviceAddressRange.TabIndex = 1;
            this.lblDeviceAddressRange.Text = "({0} - {1})";
            //
            // lblBytes
            //
            this.lblBytes.AutoSize = true;
            this.lblBytes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBytes.Location = new System.Drawing.Point(145, 37);
            this.lblBytes.Name = "lblBytes";
            this.lblBytes.Size = new System.Drawing.Size(33, 17);
            this.lblBytes.TabIndex = 3;
            this.lblBytes.Tag = "TXT=MQTT_DATA_BYTES_0;";
            this.lblBytes.Text = "bytes";
            //
            // lblSize
            //
            this.lblSize.AutoSize = true;
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(8, 35);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(30, 17);
            this.lblSize.TabIndex = 6;
            this.lblSize.Tag = "TXT=MQTT_DATA_SIZE_0;";
            this.lblSize.Text = "Size:";
            //
            // tabCtrlData
            //
            this.tabCtrlData.CanReorderTabs = true;
            this.tabCtrlData.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabBackground2 = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabBorder = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[]
            {
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(215, 230, 249), 0F),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(199, 220, 248), 0.45F),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(179, 208, 245), 0.45F),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(215, 229, 247), 1F)
            });
            this.tabCtrlData.ColorScheme.TabItemBorder = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemBorderDark = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemBorderLight = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemHotBackground = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemHotBackground2 = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[]
            {
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 253, 235), 0F),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 236, 168), 0.45F),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 218, 89), 0.45F),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 230, 141), 1F)
            });
            this.tabCtrlData.ColorScheme.TabItemHotBorder = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemHotBorderDark = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemHotBorderLight = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[]
            {
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.White, 0F),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 0.45F),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 0.45F),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 1F)
            });
            this.tabCtrlData.ColorScheme.TabItemSelectedBorder = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSelectedBorderDark = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSelectedBorderLight = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSeparator = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabItemSeparatorShade = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
            this.tabCtrlData.ColorScheme.TabPanelBorder = System.Drawing.SystemColors.Control;
            this.tabCtrlData.Controls.Add(this.tabControlPanel6);
            this.tabCtrlData.Controls.Add(this.tabControlPanel2);
            this.tabCtrlData.Location = new System.Drawing.Point(101, 46);
            this.tabCtrlData.Name = "tabCtrlData";
            this.tabCtrlData.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabCtrlData.SelectedTabIndex = 0;
            this.tabCtrlData.Size = new System.Drawing.Size(439, 103);
            this.tabCtrlData.TabIndex = 3;
            this.tabCtrlData.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabCtrlData.Tabs.Add(this.tabDevice);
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
            this.tabControlPanel6.Size = new System.Drawing.Size(439, 77);
            this.tabControlPanel6.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel6.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel6.Style.BorderColor.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel6.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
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
            this.panelTimestamp.Size = new System.Drawing.Size(437, 75);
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
            this.cmbtrFormat.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.cmbtrFormat.Location = new System.Drawing.Point(106, 25);
            this.cmbtrFormat.Name = "cmbtrFormat";
            this.cmbtrFormat.Size = new System.Drawing.Size(325, 23);
            this.cmbtrFormat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbtrFormat.TabIndex = 12;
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
            this.cmbTimeZone.Size = new System.Drawing.Size(325, 21);
            this.cmbTimeZone.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbTimeZone.TabIndex = 1;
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
            this.lblFormat.TabIndex = 2;
            this.lblFormat.Tag = "TXT=MQTT_TIMESTAMP_FORMAT_0;";
            this.lblFormat.Text = "Format:";
            //
            // tabTimestamp
            //
            this.tabTimestamp.AttachedControl = this.tabControlPanel6;
            this.tabTimestamp.Name = "tabTimestamp";
            this.tabTimestamp.Text = "Timestamp";
            //
            // tabControlPanel2
            //
            this.tabControlPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Controls.Add(this.panelDevice);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(381, 77);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabDevice;
            //
            // panelDevice
            //
            this.panelDevice.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDevice.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDevice.Controls.Add(this.txtDeviceAddress);
            this.panelDevice.Controls.Add(this.lblSize);
            this.panelDevice.Controls.Add(this.btnDeviceAddress);
            this.panelDevice.Controls.Add(this.lblBytes);
            this.panelDevice.Controls.Add(this.inputSize);
            this.panelDevice.Controls.Add(this.lblDeviceAddressRange);
            this.panelDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDevice.Location = new System.Drawing.Point(1, 1);
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.Size = new System.Drawing.Size(379, 75);
            this.panelDevice.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDevice.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelDevice.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelDevice.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDevice.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDevice.Style.GradientAngle = 90;
            this.panelDevice.TabIndex = 0;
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
            this.txtDeviceAddress.TabIndex = 4;
            this.txtDeviceAddress.TextChanged += new System.EventHandler(this.TxtDeviceAddress_TextChanged);
            this.txtDeviceAddress.Leave += new System.EventHandler(this.TxtDeviceAddress_Leave);
            //
            // tabDevice
            //
            this.tabDevice.AttachedControl = this.tabControlPanel2;
            this.tabDevice.Name = "tabDevice";
            this.tabDevice.Text = "Device";
            //
            // InsertData
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(545, 192);
            this.Controls.Add(this.tabCtrlData);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=MQTT_DATA_DEVICE_INSERT_1;";
            this.Text = "Insert Data (Device)";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.InsertData_HelpButtonClicked);
            this.Load += new System.EventHandler(this.InsertData_Load);
            ((System.ComponentModel.ISupportInitialize)this.inputSize).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tabCtrlData).EndInit();
            this.tabCtrlData.ResumeLayout(false);
            this.tabControlPanel6.ResumeLayout(false);
            this.panelTimestamp.ResumeLayout(false);
            this.panelTimestamp.PerformLayout();
            this.tabControlPanel2.ResumeLayout(false);
            this.panelDevice.ResumeLayout(false);
            this.panelDevice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
