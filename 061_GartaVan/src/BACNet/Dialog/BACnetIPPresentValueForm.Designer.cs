namespace GartaVan.BACNet.Dialog
{
    partial class BACnetIPPresentValueForm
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

        private void InitializeComponent()
        {
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btn_TopDevice = new DevComponents.DotNetBar.ButtonX();
            this.btn_Device = new DevComponents.DotNetBar.ButtonX();
            this.doubleInputCoefficient = new DevComponents.Editors.DoubleInput();
            this.chkBoxCoefficient = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnDialogCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnDialogOK = new DevComponents.DotNetBar.ButtonX();
            this.comboBoxEx_ConvType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.textBoxX_TopDevice_write = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_TopDevice_priority = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_TopDevice = new GartaVan.Controls.TagControlLib.TagTextBox();
            this.textBoxX_Device_write = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_Device_read = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_Device = new GartaVan.Controls.TagControlLib.TagTextBox();
            this.labelX_ConvType = new DevComponents.DotNetBar.LabelX();
            this.labelX_TopDevice_write = new DevComponents.DotNetBar.LabelX();
            this.labelX_TopDevice_priority = new DevComponents.DotNetBar.LabelX();
            this.labelX_TopDevice = new DevComponents.DotNetBar.LabelX();
            this.labelX_Device_write = new DevComponents.DotNetBar.LabelX();
            this.labelX_Device_read = new DevComponents.DotNetBar.LabelX();
            this.labelX_Device = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doubleInputCoefficient)).BeginInit();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.AutoSize = true;
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.CanvasColor = System.Drawing.Color.Transparent;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.btn_TopDevice);
            this.groupPanel1.Controls.Add(this.btn_Device);
            this.groupPanel1.Controls.Add(this.doubleInputCoefficient);
            this.groupPanel1.Controls.Add(this.chkBoxCoefficient);
            this.groupPanel1.Controls.Add(this.btnDialogCancel);
            this.groupPanel1.Controls.Add(this.btnDialogOK);
            this.groupPanel1.Controls.Add(this.comboBoxEx_ConvType);
            this.groupPanel1.Controls.Add(this.textBoxX_TopDevice_write);
            this.groupPanel1.Controls.Add(this.textBoxX_TopDevice_priority);
            this.groupPanel1.Controls.Add(this.textBoxX_TopDevice);
            this.groupPanel1.Controls.Add(this.textBoxX_Device_write);
            this.groupPanel1.Controls.Add(this.textBoxX_Device_read);
            this.groupPanel1.Controls.Add(this.textBoxX_Device);
            this.groupPanel1.Controls.Add(this.labelX_ConvType);
            this.groupPanel1.Controls.Add(this.labelX_TopDevice_write);
            this.groupPanel1.Controls.Add(this.labelX_TopDevice_priority);
            this.groupPanel1.Controls.Add(this.labelX_TopDevice);
            this.groupPanel1.Controls.Add(this.labelX_Device_write);
            this.groupPanel1.Controls.Add(this.labelX_Device_read);
            this.groupPanel1.Controls.Add(this.labelX_Device);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(368, 245);
            this.groupPanel1.Style.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.Transparent;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 0;
            // 
            // btn_TopDevice
            // 
            this.btn_TopDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_TopDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_TopDevice.Location = new System.Drawing.Point(335, 82);
            this.btn_TopDevice.Name = "btn_TopDevice";
            this.btn_TopDevice.Size = new System.Drawing.Size(18, 17);
            this.btn_TopDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_TopDevice.TabIndex = 19;
            this.btn_TopDevice.Text = "...";
            this.btn_TopDevice.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // btn_Device
            // 
            this.btn_Device.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Device.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_Device.Location = new System.Drawing.Point(335, 6);
            this.btn_Device.Name = "btn_Device";
            this.btn_Device.Size = new System.Drawing.Size(18, 17);
            this.btn_Device.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Device.TabIndex = 18;
            this.btn_Device.Text = "...";
            this.btn_Device.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // doubleInputCoefficient
            // 
            this.doubleInputCoefficient.BackgroundStyle.Class = "DateTimeInputBackground";
            this.doubleInputCoefficient.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.doubleInputCoefficient.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.doubleInputCoefficient.DisplayFormat = "0.00";
            this.doubleInputCoefficient.Increment = 1D;
            this.doubleInputCoefficient.Location = new System.Drawing.Point(261, 180);
            this.doubleInputCoefficient.MaxValue = 1000000D;
            this.doubleInputCoefficient.MinValue = -1000000D;
            this.doubleInputCoefficient.Name = "doubleInputCoefficient";
            this.doubleInputCoefficient.ShowUpDown = true;
            this.doubleInputCoefficient.Size = new System.Drawing.Size(92, 19);
            this.doubleInputCoefficient.TabIndex = 15;
            // 
            // chkBoxCoefficient
            // 
            this.chkBoxCoefficient.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxCoefficient.Location = new System.Drawing.Point(6, 180);
            this.chkBoxCoefficient.Name = "chkBoxCoefficient";
            this.chkBoxCoefficient.Size = new System.Drawing.Size(249, 19);
            this.chkBoxCoefficient.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxCoefficient.TabIndex = 14;
            this.chkBoxCoefficient.Tag = "TXT=BACNET_COEFFICIENT_0";
            this.chkBoxCoefficient.Text = "Coefficient:";
            this.chkBoxCoefficient.CheckedChanged += new System.EventHandler(this.chkBoxCoefficient_CheckedChanged);
            // 
            // btnDialogCancel
            // 
            this.btnDialogCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDialogCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDialogCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDialogCancel.Location = new System.Drawing.Point(261, 213);
            this.btnDialogCancel.Name = "btnDialogCancel";
            this.btnDialogCancel.Size = new System.Drawing.Size(92, 23);
            this.btnDialogCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDialogCancel.TabIndex = 17;
            this.btnDialogCancel.Tag = "TXT=CANCEL_0;";
            this.btnDialogCancel.Text = "Cancel";
            this.btnDialogCancel.Click += new System.EventHandler(this.btnDialogCancel_Click);
            // 
            // btnDialogOK
            // 
            this.btnDialogOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDialogOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDialogOK.Location = new System.Drawing.Point(163, 213);
            this.btnDialogOK.Name = "btnDialogOK";
            this.btnDialogOK.Size = new System.Drawing.Size(92, 23);
            this.btnDialogOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDialogOK.TabIndex = 16;
            this.btnDialogOK.Tag = "TXT=OK_0;";
            this.btnDialogOK.Text = "OK";
            this.btnDialogOK.Click += new System.EventHandler(this.btnDialogOK_Click);
            // 
            // comboBoxEx_ConvType
            // 
            this.comboBoxEx_ConvType.DisplayMember = "Text";
            this.comboBoxEx_ConvType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_ConvType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_ConvType.FormattingEnabled = true;
            this.comboBoxEx_ConvType.ItemHeight = 13;
            this.comboBoxEx_ConvType.Location = new System.Drawing.Point(261, 155);
            this.comboBoxEx_ConvType.Name = "comboBoxEx_ConvType";
            this.comboBoxEx_ConvType.Size = new System.Drawing.Size(92, 19);
            this.comboBoxEx_ConvType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx_ConvType.TabIndex = 13;
            this.comboBoxEx_ConvType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx_ConvType_SelectedIndexChanged);
            // 
            // textBoxX_TopDevice_write
            // 
            this.textBoxX_TopDevice_write.Border.Class = "TextBoxBorder";
            this.textBoxX_TopDevice_write.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_TopDevice_write.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxX_TopDevice_write.Location = new System.Drawing.Point(261, 131);
            this.textBoxX_TopDevice_write.Name = "textBoxX_TopDevice_write";
            this.textBoxX_TopDevice_write.ReadOnly = true;
            this.textBoxX_TopDevice_write.Size = new System.Drawing.Size(92, 19);
            this.textBoxX_TopDevice_write.TabIndex = 11;
            // 
            // textBoxX_TopDevice_priority
            // 
            this.textBoxX_TopDevice_priority.Border.Class = "TextBoxBorder";
            this.textBoxX_TopDevice_priority.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_TopDevice_priority.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxX_TopDevice_priority.Location = new System.Drawing.Point(261, 106);
            this.textBoxX_TopDevice_priority.Name = "textBoxX_TopDevice_priority";
            this.textBoxX_TopDevice_priority.ReadOnly = true;
            this.textBoxX_TopDevice_priority.Size = new System.Drawing.Size(92, 19);
            this.textBoxX_TopDevice_priority.TabIndex = 9;
            // 
            // textBoxX_TopDevice
            // 
            this.textBoxX_TopDevice.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBoxX_TopDevice.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBoxX_TopDevice.Border.Class = "TextBoxBorder";
            this.textBoxX_TopDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_TopDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxX_TopDevice.IsExistAutoCompListData = false;
            this.textBoxX_TopDevice.IsItemSelectedEnter = false;
            this.textBoxX_TopDevice.Location = new System.Drawing.Point(261, 81);
            this.textBoxX_TopDevice.MaxLength = 20;
            this.textBoxX_TopDevice.Name = "textBoxX_TopDevice";
            this.textBoxX_TopDevice.Size = new System.Drawing.Size(92, 19);
            this.textBoxX_TopDevice.TabIndex = 7;
            this.textBoxX_TopDevice.EnabledChanged += new System.EventHandler(this.textBoxX_TopDevice_EnabledChanged);
            this.textBoxX_TopDevice.TextChanged += new System.EventHandler(this.textBoxX_TopDevice_TextChanged);
            this.textBoxX_TopDevice.Leave += new System.EventHandler(this.textBoxX_TopDevice_Leave);
            // 
            // textBoxX_Device_write
            // 
            this.textBoxX_Device_write.Border.Class = "TextBoxBorder";
            this.textBoxX_Device_write.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_Device_write.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxX_Device_write.Location = new System.Drawing.Point(261, 56);
            this.textBoxX_Device_write.Name = "textBoxX_Device_write";
            this.textBoxX_Device_write.ReadOnly = true;
            this.textBoxX_Device_write.Size = new System.Drawing.Size(92, 19);
            this.textBoxX_Device_write.TabIndex = 5;
            // 
            // textBoxX_Device_read
            // 
            this.textBoxX_Device_read.Border.Class = "TextBoxBorder";
            this.textBoxX_Device_read.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_Device_read.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxX_Device_read.Location = new System.Drawing.Point(261, 31);
            this.textBoxX_Device_read.Name = "textBoxX_Device_read";
            this.textBoxX_Device_read.ReadOnly = true;
            this.textBoxX_Device_read.Size = new System.Drawing.Size(92, 19);
            this.textBoxX_Device_read.TabIndex = 3;
            // 
            // textBoxX_Device
            // 
            this.textBoxX_Device.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBoxX_Device.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBoxX_Device.Border.Class = "TextBoxBorder";
            this.textBoxX_Device.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_Device.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxX_Device.IsExistAutoCompListData = false;
            this.textBoxX_Device.IsItemSelectedEnter = false;
            this.textBoxX_Device.Location = new System.Drawing.Point(261, 5);
            this.textBoxX_Device.MaxLength = 20;
            this.textBoxX_Device.Name = "textBoxX_Device";
            this.textBoxX_Device.Size = new System.Drawing.Size(92, 19);
            this.textBoxX_Device.TabIndex = 1;
            this.textBoxX_Device.EnabledChanged += new System.EventHandler(this.textBoxX_Device_EnabledChanged);
            this.textBoxX_Device.TextChanged += new System.EventHandler(this.textBoxX_Device_TextChanged);
            this.textBoxX_Device.Leave += new System.EventHandler(this.textBoxX_Device_Leave);
            // 
            // labelX_ConvType
            // 
            this.labelX_ConvType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_ConvType.Location = new System.Drawing.Point(6, 155);
            this.labelX_ConvType.Name = "labelX_ConvType";
            this.labelX_ConvType.Size = new System.Drawing.Size(249, 19);
            this.labelX_ConvType.TabIndex = 12;
            this.labelX_ConvType.Tag = "TXT=BACNET_CONVERSION_TYPE_0";
            this.labelX_ConvType.Text = "Conversion type:";
            // 
            // labelX_TopDevice_write
            // 
            this.labelX_TopDevice_write.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_TopDevice_write.Location = new System.Drawing.Point(23, 130);
            this.labelX_TopDevice_write.Name = "labelX_TopDevice_write";
            this.labelX_TopDevice_write.Size = new System.Drawing.Size(233, 19);
            this.labelX_TopDevice_write.TabIndex = 10;
            this.labelX_TopDevice_write.Tag = "TXT=BACNET_DEVICE_FOR_WRITE_TRIGGER_0;";
            this.labelX_TopDevice_write.Text = "Device for write trigger:";
            // 
            // labelX_TopDevice_priority
            // 
            this.labelX_TopDevice_priority.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_TopDevice_priority.Location = new System.Drawing.Point(22, 105);
            this.labelX_TopDevice_priority.Name = "labelX_TopDevice_priority";
            this.labelX_TopDevice_priority.Size = new System.Drawing.Size(233, 19);
            this.labelX_TopDevice_priority.TabIndex = 8;
            this.labelX_TopDevice_priority.Tag = "TXT=BACNET_DEVICE_FOR_PRIORITY_0;";
            this.labelX_TopDevice_priority.Text = "Device for priority:";
            // 
            // labelX_TopDevice
            // 
            this.labelX_TopDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_TopDevice.Location = new System.Drawing.Point(6, 80);
            this.labelX_TopDevice.Name = "labelX_TopDevice";
            this.labelX_TopDevice.Size = new System.Drawing.Size(250, 19);
            this.labelX_TopDevice.TabIndex = 6;
            this.labelX_TopDevice.Tag = "TXT=BACNET_TOP_DEVICE_FOR_PRIORITY_AND_TRIGGER_0;";
            this.labelX_TopDevice.Text = "Top device for priority and trigger:";
            // 
            // labelX_Device_write
            // 
            this.labelX_Device_write.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Device_write.Location = new System.Drawing.Point(22, 55);
            this.labelX_Device_write.Name = "labelX_Device_write";
            this.labelX_Device_write.Size = new System.Drawing.Size(233, 19);
            this.labelX_Device_write.TabIndex = 4;
            this.labelX_Device_write.Tag = "TXT=BACNET_PRESENT_VALUE_WRITING_0;";
            this.labelX_Device_write.Text = "Present_Value for writing:";
            // 
            // labelX_Device_read
            // 
            this.labelX_Device_read.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Device_read.Location = new System.Drawing.Point(22, 30);
            this.labelX_Device_read.Name = "labelX_Device_read";
            this.labelX_Device_read.Size = new System.Drawing.Size(233, 19);
            this.labelX_Device_read.TabIndex = 2;
            this.labelX_Device_read.Tag = "TXT=BACNET_PRESENT_VALUE_READING_0;";
            this.labelX_Device_read.Text = "Present_Value for reading:";
            // 
            // labelX_Device
            // 
            this.labelX_Device.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Device.Location = new System.Drawing.Point(6, 5);
            this.labelX_Device.Name = "labelX_Device";
            this.labelX_Device.Size = new System.Drawing.Size(249, 19);
            this.labelX_Device.TabIndex = 0;
            this.labelX_Device.Tag = "TXT=BACNET_DEVICE_FOR_PRESENT_VALUE_0;";
            this.labelX_Device.Text = "Device For Present_Value:";
            // 
            // BACnetIPPresentValueForm
            // 
            this.AcceptButton = this.btnDialogOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnDialogCancel;
            this.ClientSize = new System.Drawing.Size(368, 245);
            this.Controls.Add(this.groupPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BACnetIPPresentValueForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=BACNET_PRESENT_VALUE_SETTINGS_TITLE_0;";
            this.Text = "BACnetIPPresentValueForm";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.BACnetIPPresentValueForm_HelpButtonClicked);
            this.Load += new System.EventHandler(this.BACnetIPPresentValueForm_Load);
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.doubleInputCoefficient)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonX btnDialogCancel;
        private DevComponents.DotNetBar.ButtonX btnDialogOK;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_ConvType;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_TopDevice_write;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_TopDevice_priority;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Device_write;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Device_read;
        private DevComponents.DotNetBar.LabelX labelX_ConvType;
        private DevComponents.DotNetBar.LabelX labelX_TopDevice_write;
        private DevComponents.DotNetBar.LabelX labelX_TopDevice_priority;
        private DevComponents.DotNetBar.LabelX labelX_TopDevice;
        private DevComponents.DotNetBar.LabelX labelX_Device_write;
        private DevComponents.DotNetBar.LabelX labelX_Device_read;
        private DevComponents.DotNetBar.LabelX labelX_Device;
        private DevComponents.Editors.DoubleInput doubleInputCoefficient;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxCoefficient;
        private DevComponents.DotNetBar.ButtonX btn_TopDevice;
        private DevComponents.DotNetBar.ButtonX btn_Device;
        private GartaVan.Controls.TagControlLib.TagTextBox textBoxX_TopDevice;
        private GartaVan.Controls.TagControlLib.TagTextBox textBoxX_Device;
    }
}
