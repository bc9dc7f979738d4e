namespace GartaVan.MQTT.Dialog
{
    partial class BatchForMetric
    {
        System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private DevComponents.DotNetBar.LabelX lblName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.LabelX lblDataType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        private Controls.TagControlLib.TagTextBox txtDeviceAddress;
        private DevComponents.DotNetBar.ButtonX btnDeviceAddress;
        private DevComponents.Editors.IntegerInput inputSize;
        private DevComponents.DotNetBar.LabelX lblValue;
        private DevComponents.Editors.IntegerInput inputNumber;
        private DevComponents.DotNetBar.LabelX lblNumber;
        private DevComponents.DotNetBar.LabelX lblDeviceAddressRange;
        private DevComponents.DotNetBar.LabelX lblBytes;
        private DevComponents.DotNetBar.LabelX lblSize;

        private void InitializeComponent()
        {
            this.lblName = new DevComponents.DotNetBar.LabelX();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.inputSize = new DevComponents.Editors.IntegerInput();
            this.btnDeviceAddress = new DevComponents.DotNetBar.ButtonX();
            this.lblValue = new DevComponents.DotNetBar.LabelX();
            this.inputNumber = new DevComponents.Editors.IntegerInput();
            this.lblNumber = new DevComponents.DotNetBar.LabelX();
            this.lblDeviceAddressRange = new DevComponents.DotNetBar.LabelX();
            this.lblBytes = new DevComponents.DotNetBar.LabelX();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.txtDeviceAddress = new Controls.TagControlLib.TagTextBox();

            ((System.ComponentModel.ISupportInitialize)(this.inputSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputNumber)).BeginInit();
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
            // txtName
            // 
            this.txtName.AcceptsReturn = true;
            // 
            // 
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtName.Location = new System.Drawing.Point(110, 12);
            this.txtName.MaxLength = 255;
            this.txtName.Multiline = true;
            this.txtName.Name = "txtName";
            this.txtName.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtName.Size = new System.Drawing.Size(279, 50);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(232, 203);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnOK.TabIndex = 13;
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
            this.btnCancel.Location = new System.Drawing.Point(313, 203);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCancel.TabIndex = 14;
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
            this.cmbDataType.Size = new System.Drawing.Size(279, 21);
            this.cmbDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbDataType.TabIndex = 3;
            this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.cmbDataType_SelectedIndexChanged);
            // 
            // inputSize
            // 
            // 
            // 
            // 
            this.inputSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.inputSize.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.inputSize.Location = new System.Drawing.Point(161, 135);
            this.inputSize.MaxValue = 1023;
            this.inputSize.MinValue = 1;
            this.inputSize.Name = "inputSize";
            this.inputSize.ShowUpDown = true;
            this.inputSize.Size = new System.Drawing.Size(80, 21);
            this.inputSize.TabIndex = 9;
            this.inputSize.Value = 1;
            this.inputSize.ValueChanged += new System.EventHandler(this.inputSize_ValueChanged);
            // 
            // btnDeviceAddress
            // 
            this.btnDeviceAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceAddress.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeviceAddress.Location = new System.Drawing.Point(217, 107);
            this.btnDeviceAddress.Name = "btnDeviceAddress";
            this.btnDeviceAddress.Size = new System.Drawing.Size(23, 21);
            this.btnDeviceAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDeviceAddress.TabIndex = 6;
            this.btnDeviceAddress.Text = "...";
            this.btnDeviceAddress.Click += new System.EventHandler(this.btnDeviceAddress_Click);
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblValue.Location = new System.Drawing.Point(12, 109);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(30, 17);
            this.lblValue.TabIndex = 4;
            this.lblValue.Tag = "TXT=MQTT_FORMAT_VALUE_0;";
            this.lblValue.Text = "Value";
            // 
            // inputNumber
            // 
            // 
            // 
            // 
            this.inputNumber.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputNumber.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.inputNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.inputNumber.Location = new System.Drawing.Point(110, 170);
            this.inputNumber.MaxValue = 200;
            this.inputNumber.MinValue = 1;
            this.inputNumber.Name = "inputLength";
            this.inputNumber.ShowUpDown = true;
            this.inputNumber.Size = new System.Drawing.Size(210, 21);
            this.inputNumber.TabIndex = 12;
            this.inputNumber.Value = 1;
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNumber.Location = new System.Drawing.Point(12, 173);
            this.lblNumber.Name = "lblLength";
            this.lblNumber.Size = new System.Drawing.Size(44, 17);
            this.lblNumber.TabIndex = 11;
            this.lblNumber.Tag = "TXT=MQTT_SPARKPLUGB_QUANTITY_0;";
            this.lblNumber.Text = "Number:";
            // 
            // lblDeviceAddressRange
            // 
            this.lblDeviceAddressRange.AutoSize = true;
            this.lblDeviceAddressRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceAddressRange.Location = new System.Drawing.Point(247, 109);
            this.lblDeviceAddressRange.Name = "lblDeviceAddressRange";
            this.lblDeviceAddressRange.Size = new System.Drawing.Size(60, 17);
            this.lblDeviceAddressRange.TabIndex = 7;
            this.lblDeviceAddressRange.Text = "({0} - {1})";
            // 
            // lblBytes
            // 
            this.lblBytes.AutoSize = true;
            this.lblBytes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBytes.Location = new System.Drawing.Point(247, 139);
            this.lblBytes.Name = "lblBytes";
            this.lblBytes.Size = new System.Drawing.Size(33, 17);
            this.lblBytes.TabIndex = 10;
            this.lblBytes.Tag = "TXT=MQTT_DATA_BYTES_0;";
            this.lblBytes.Text = "bytes";
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(110, 137);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(30, 17);
            this.lblSize.TabIndex = 8;
            this.lblSize.Tag = "TXT=MQTT_DATA_SIZE_0;";
            this.lblSize.Text = "Size:";
            // 
            // txtDeviceAddress
            // 
            // 
            // 
            // 
            this.txtDeviceAddress.Border.Class = "TextBoxBorder";
            this.txtDeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDeviceAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtDeviceAddress.IsExistAutoCompListData = false;
            this.txtDeviceAddress.IsItemSelectedEnter = false;
            this.txtDeviceAddress.Location = new System.Drawing.Point(110, 107);
            this.txtDeviceAddress.MaxLength = 20;
            this.txtDeviceAddress.Name = "txtDeviceAddress";
            this.txtDeviceAddress.Size = new System.Drawing.Size(108, 21);
            this.txtDeviceAddress.TabIndex = 5;
            this.txtDeviceAddress.TextChanged += new System.EventHandler(this.txtDeviceAddress_TextChanged);
            this.txtDeviceAddress.Leave += new System.EventHandler(this.txtDeviceAddress_Leave);
            // 
            // Batch
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 240);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblBytes);
            this.Controls.Add(this.lblDeviceAddressRange);
            this.Controls.Add(this.inputSize);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.txtDeviceAddress);
            this.Controls.Add(this.btnDeviceAddress);
            this.Controls.Add(this.inputNumber);
            this.Controls.Add(this.lblValue);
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
            this.Name = "Batch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=MQTT_BATCH_0;";
            this.Text = "Batch";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Batch_HelpButtonClicked);
            this.Load += new System.EventHandler(this.Batch_Load);

            ((System.ComponentModel.ISupportInitialize)(this.inputSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
