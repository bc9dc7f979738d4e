using WindOINV3.Global;
namespace WindOINV3.DialogManager
{
    public class MeterPropertiesGeneralTabPage : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MeterPropertiesGeneralTabPage()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterPropertiesGeneralTabPage));
            this.partNameLbl = new DevComponents.DotNetBar.LabelX();
            this.meterTypeLabel = new DevComponents.DotNetBar.LabelX();
            this.meterTypeCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dataFormatGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dataTypeCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dataTypeLbl = new DevComponents.DotNetBar.LabelX();
            this.minimumGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.minTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.minDeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.minValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.minDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.minDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.minIntegerInput = new WindOINV3.Global.WNVNumericUpDownControl();
            this.maximumGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.maxTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.maxDeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.maxValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.maxDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.maxIntegerInput = new WindOINV3.Global.WNVNumericUpDownControl();
            this.maxDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.referenceDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.referenceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.referenceDeviceLbl = new DevComponents.DotNetBar.LabelX();
            this.partNameTxtBx = new WindOINV3.Global.WNVTextBoxControl();
            this.dataFormatGroupPanel.SuspendLayout();
            this.minimumGroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minIntegerInput)).BeginInit();
            this.maximumGroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxIntegerInput)).BeginInit();
            this.SuspendLayout();
            // 
            // partNameLbl
            // 
            this.partNameLbl.BackColor = System.Drawing.SystemColors.Control;
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Location = new System.Drawing.Point(8, 12);
            this.partNameLbl.Name = "partNameLbl";
            this.partNameLbl.Size = new System.Drawing.Size(92, 19);
            this.partNameLbl.TabIndex = 0;
            this.partNameLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            this.partNameLbl.Text = "&Part Name:";
            // 
            // meterTypeLabel
            // 
            this.meterTypeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.meterTypeLabel.Location = new System.Drawing.Point(8, 39);
            this.meterTypeLabel.Name = "meterTypeLabel";
            this.meterTypeLabel.Size = new System.Drawing.Size(92, 19);
            this.meterTypeLabel.TabIndex = 2;
            this.meterTypeLabel.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_METER_TYPE";
            this.meterTypeLabel.Text = "&Meter Type:";
            // 
            // meterTypeCmbBx
            // 
            this.meterTypeCmbBx.DisplayMember = "Text";
            this.meterTypeCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.meterTypeCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.meterTypeCmbBx.FormattingEnabled = true;
            this.meterTypeCmbBx.ItemHeight = 15;
            this.meterTypeCmbBx.Location = new System.Drawing.Point(120, 38);
            this.meterTypeCmbBx.Name = "meterTypeCmbBx";
            this.meterTypeCmbBx.Size = new System.Drawing.Size(172, 21);
            this.meterTypeCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.meterTypeCmbBx.TabIndex = 3;
            // 
            // dataFormatGroupPanel
            // 
            this.dataFormatGroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.dataFormatGroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.dataFormatGroupPanel.Style.BackColorGradientAngle = 90;
            this.dataFormatGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dataFormatGroupPanel.Style.BorderBottomWidth = 1;
            this.dataFormatGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.dataFormatGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dataFormatGroupPanel.Style.BorderLeftWidth = 1;
            this.dataFormatGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dataFormatGroupPanel.Style.BorderRightWidth = 1;
            this.dataFormatGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dataFormatGroupPanel.Style.BorderTopWidth = 1;
            this.dataFormatGroupPanel.Style.CornerDiameter = 4;
            this.dataFormatGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.dataFormatGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.dataFormatGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.dataFormatGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.dataFormatGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.dataFormatGroupPanel.Controls.Add(this.dataTypeCmbBx);
            this.dataFormatGroupPanel.Controls.Add(this.dataTypeLbl);
            this.dataFormatGroupPanel.Controls.Add(this.minimumGroupPanel);
            this.dataFormatGroupPanel.Controls.Add(this.maximumGroupPanel);
            this.dataFormatGroupPanel.DrawTitleBox = false;
            this.dataFormatGroupPanel.Location = new System.Drawing.Point(8, 65);
            this.dataFormatGroupPanel.Name = "dataFormatGroupPanel";
            this.dataFormatGroupPanel.Size = new System.Drawing.Size(435, 239);
            this.dataFormatGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataFormatGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataFormatGroupPanel.TabIndex = 4;
            this.dataFormatGroupPanel.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_DATA_FORMAT";
            this.dataFormatGroupPanel.Text = "Data Format";
            // 
            // dataTypeCmbBx
            // 
            this.dataTypeCmbBx.DisplayMember = "Text";
            this.dataTypeCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.dataTypeCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataTypeCmbBx.FormattingEnabled = true;
            this.dataTypeCmbBx.ItemHeight = 15;
            this.dataTypeCmbBx.Location = new System.Drawing.Point(124, 6);
            this.dataTypeCmbBx.Name = "dataTypeCmbBx";
            this.dataTypeCmbBx.Size = new System.Drawing.Size(172, 21);
            this.dataTypeCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dataTypeCmbBx.TabIndex = 1;
            // 
            // dataTypeLbl
            // 
            this.dataTypeLbl.BackColor = System.Drawing.SystemColors.Control;
            this.dataTypeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataTypeLbl.Location = new System.Drawing.Point(16, 6);
            this.dataTypeLbl.Name = "dataTypeLbl";
            this.dataTypeLbl.Size = new System.Drawing.Size(88, 19);
            this.dataTypeLbl.TabIndex = 0;
            this.dataTypeLbl.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_DATA_TYPE";
            this.dataTypeLbl.Text = "D&ata Type:";
            // 
            // minimumGroupPanel
            // 
            this.minimumGroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.minimumGroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.minimumGroupPanel.Style.BackColorGradientAngle = 90;
            this.minimumGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.minimumGroupPanel.Style.BorderBottomWidth = 1;
            this.minimumGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.minimumGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.minimumGroupPanel.Style.BorderLeftWidth = 1;
            this.minimumGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.minimumGroupPanel.Style.BorderRightWidth = 1;
            this.minimumGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.minimumGroupPanel.Style.BorderTopWidth = 1;
            this.minimumGroupPanel.Style.CornerDiameter = 4;
            this.minimumGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.minimumGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.minimumGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.minimumGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.minimumGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.minimumGroupPanel.Controls.Add(this.minDeviceTxtBx);
            this.minimumGroupPanel.Controls.Add(this.minValue);
            this.minimumGroupPanel.Controls.Add(this.minDevice);
            this.minimumGroupPanel.Controls.Add(this.minDeviceBtn);
            this.minimumGroupPanel.Controls.Add(this.minTxtBx);
            this.minimumGroupPanel.Controls.Add(this.minIntegerInput);
            this.minimumGroupPanel.DrawTitleBox = false;
            this.minimumGroupPanel.Location = new System.Drawing.Point(16, 33);
            this.minimumGroupPanel.Name = "minimumGroupPanel";
            this.minimumGroupPanel.Size = new System.Drawing.Size(403, 84);
            this.minimumGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.minimumGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.minimumGroupPanel.TabIndex = 2;
            this.minimumGroupPanel.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_MINIMUM_50";
            this.minimumGroupPanel.Text = "Minimum";
            // 
            // minTxtBx
            // 
            this.minTxtBx.Border.Class = "TextBoxBorder";
            this.minTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.minTxtBx.Location = new System.Drawing.Point(157, 4);
            this.minTxtBx.Name = "minTxtBx";
            this.minTxtBx.Size = new System.Drawing.Size(122, 21);
            this.minTxtBx.TabIndex = 1;
            // 
            // minDeviceTxtBx
            // 
            this.minDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.minDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.minDeviceTxtBx.Location = new System.Drawing.Point(157, 31);
            this.minDeviceTxtBx.Name = "minDeviceTxtBx";
            this.minDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.minDeviceTxtBx.TabIndex = 4;
            // 
            // minValue
            // 
            this.minValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.minValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.minValue.Location = new System.Drawing.Point(16, 6);
            this.minValue.Name = "minValue";
            this.minValue.Size = new System.Drawing.Size(88, 17);
            this.minValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.minValue.TabIndex = 0;
            this.minValue.TabStop = false;
            this.minValue.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_MINIMUM_VALUE_50";
            this.minValue.Text = "&Value";
            // 
            // minDevice
            // 
            this.minDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.minDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.minDevice.Location = new System.Drawing.Point(16, 33);
            this.minDevice.Name = "minDevice";
            this.minDevice.Size = new System.Drawing.Size(135, 17);
            this.minDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.minDevice.TabIndex = 3;
            this.minDevice.TabStop = false;
            this.minDevice.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_MINIMUM_DEVICE_50";
            this.minDevice.Text = "&Device Address";
            // 
            // minDeviceBtn
            // 
            this.minDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.minDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.minDeviceBtn.Location = new System.Drawing.Point(356, 31);
            this.minDeviceBtn.Name = "minDeviceBtn";
            this.minDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.minDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.minDeviceBtn.TabIndex = 5;
            this.minDeviceBtn.Text = "...";
            this.minDeviceBtn.ThemeAware = true;
            // 
            // minIntegerInput
            // 
            this.minIntegerInput.Location = new System.Drawing.Point(157, 4);
            this.minIntegerInput.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.minIntegerInput.Name = "minIntegerInput";
            this.minIntegerInput.Octal = false;
            this.minIntegerInput.Size = new System.Drawing.Size(95, 21);
            this.minIntegerInput.TabIndex = 2;
            this.minIntegerInput.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // maximumGroupPanel
            // 
            this.maximumGroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.maximumGroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.maximumGroupPanel.Style.BackColorGradientAngle = 90;
            this.maximumGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.maximumGroupPanel.Style.BorderBottomWidth = 1;
            this.maximumGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.maximumGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.maximumGroupPanel.Style.BorderLeftWidth = 1;
            this.maximumGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.maximumGroupPanel.Style.BorderRightWidth = 1;
            this.maximumGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.maximumGroupPanel.Style.BorderTopWidth = 1;
            this.maximumGroupPanel.Style.CornerDiameter = 4;
            this.maximumGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.maximumGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.maximumGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.maximumGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.maximumGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.maximumGroupPanel.Controls.Add(this.maxDeviceTxtBx);
            this.maximumGroupPanel.Controls.Add(this.maxValue);
            this.maximumGroupPanel.Controls.Add(this.maxDevice);
            this.maximumGroupPanel.Controls.Add(this.maxDeviceBtn);
            this.maximumGroupPanel.Controls.Add(this.maxTxtBx);
            this.maximumGroupPanel.Controls.Add(this.maxIntegerInput);
            this.maximumGroupPanel.DrawTitleBox = false;
            this.maximumGroupPanel.Location = new System.Drawing.Point(16, 123);
            this.maximumGroupPanel.Name = "maximumGroupPanel";
            this.maximumGroupPanel.Size = new System.Drawing.Size(403, 84);
            this.maximumGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.maximumGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.maximumGroupPanel.TabIndex = 3;
            this.maximumGroupPanel.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_MAXIMUM_50";
            this.maximumGroupPanel.Text = "Maximum";
            // 
            // maxTxtBx
            // 
            this.maxTxtBx.Border.Class = "TextBoxBorder";
            this.maxTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.maxTxtBx.Location = new System.Drawing.Point(157, 4);
            this.maxTxtBx.Name = "maxTxtBx";
            this.maxTxtBx.Size = new System.Drawing.Size(122, 21);
            this.maxTxtBx.TabIndex = 1;
            // 
            // maxDeviceTxtBx
            // 
            this.maxDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.maxDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.maxDeviceTxtBx.Location = new System.Drawing.Point(157, 31);
            this.maxDeviceTxtBx.Name = "maxDeviceTxtBx";
            this.maxDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.maxDeviceTxtBx.TabIndex = 4;
            // 
            // maxValue
            // 
            this.maxValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.maxValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.maxValue.Location = new System.Drawing.Point(16, 6);
            this.maxValue.Name = "maxValue";
            this.maxValue.Size = new System.Drawing.Size(88, 17);
            this.maxValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.maxValue.TabIndex = 0;
            this.maxValue.TabStop = false;
            this.maxValue.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_MAXIMUM_VALUE_50";
            this.maxValue.Text = "V&alue";
            // 
            // maxDevice
            // 
            this.maxDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.maxDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.maxDevice.Location = new System.Drawing.Point(16, 33);
            this.maxDevice.Name = "maxDevice";
            this.maxDevice.Size = new System.Drawing.Size(135, 17);
            this.maxDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.maxDevice.TabIndex = 1;
            this.maxDevice.TabStop = false;
            this.maxDevice.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_MAXIMUM_DEVICE_50";
            this.maxDevice.Text = "D&evice Address";
            // 
            // maxIntegerInput
            // 
            this.maxIntegerInput.Location = new System.Drawing.Point(157, 4);
            this.maxIntegerInput.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.maxIntegerInput.Name = "maxIntegerInput";
            this.maxIntegerInput.Octal = false;
            this.maxIntegerInput.Size = new System.Drawing.Size(95, 21);
            this.maxIntegerInput.TabIndex = 2;
            this.maxIntegerInput.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // maxDeviceBtn
            // 
            this.maxDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.maxDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.maxDeviceBtn.Location = new System.Drawing.Point(356, 31);
            this.maxDeviceBtn.Name = "maxDeviceBtn";
            this.maxDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.maxDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.maxDeviceBtn.TabIndex = 5;
            this.maxDeviceBtn.Text = "...";
            this.maxDeviceBtn.ThemeAware = true;
            // 
            // referenceDeviceBtn
            // 
            this.referenceDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.referenceDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.referenceDeviceBtn.Location = new System.Drawing.Point(375, 310);
            this.referenceDeviceBtn.Name = "referenceDeviceBtn";
            this.referenceDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.referenceDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.referenceDeviceBtn.TabIndex = 7;
            this.referenceDeviceBtn.Text = "...";
            this.referenceDeviceBtn.ThemeAware = true;
            // 
            // referenceTxtBx
            // 
            this.referenceTxtBx.AcceptsTab = true;
            this.referenceTxtBx.Border.Class = "TextBoxBorder";
            this.referenceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.referenceTxtBx.Location = new System.Drawing.Point(176, 310);
            this.referenceTxtBx.Name = "referenceTxtBx";
            this.referenceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.referenceTxtBx.TabIndex = 6;
            // 
            // referenceDeviceLbl
            // 
            this.referenceDeviceLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.referenceDeviceLbl.Location = new System.Drawing.Point(8, 311);
            this.referenceDeviceLbl.Name = "referenceDeviceLbl";
            this.referenceDeviceLbl.Size = new System.Drawing.Size(148, 19);
            this.referenceDeviceLbl.TabIndex = 5;
            this.referenceDeviceLbl.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_REFERENCE_DEVICE";
            this.referenceDeviceLbl.Text = "&Reference Device Address:";
            // 
            // partNameTxtBx
            // 
            this.partNameTxtBx.Border.Class = "TextBoxBorder";
            this.partNameTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameTxtBx.Location = new System.Drawing.Point(106, 11);
            this.partNameTxtBx.MaxByteLength = ((uint)(20u));
            this.partNameTxtBx.Name = "partNameTxtBx";
            this.partNameTxtBx.Size = new System.Drawing.Size(249, 21);
            this.partNameTxtBx.TabIndex = 1;
            // 
            // MeterPropertiesGeneralTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.referenceTxtBx);
            this.Controls.Add(this.referenceDeviceBtn);
            this.Controls.Add(this.referenceDeviceLbl);
            this.Controls.Add(this.dataFormatGroupPanel);
            this.Controls.Add(this.meterTypeCmbBx);
            this.Controls.Add(this.partNameTxtBx);
            this.Controls.Add(this.meterTypeLabel);
            this.Controls.Add(this.partNameLbl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "MeterPropertiesGeneralTabPage";
            this.Size = new System.Drawing.Size(451, 343);
            this.dataFormatGroupPanel.ResumeLayout(false);
            this.minimumGroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.minIntegerInput)).EndInit();
            this.maximumGroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.maxIntegerInput)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public WindOINV3.Global.WNVTextBoxControl partNameTxtBx;
        private DevComponents.DotNetBar.LabelX partNameLbl;
        private DevComponents.DotNetBar.LabelX meterTypeLabel;
        public DevComponents.DotNetBar.Controls.ComboBoxEx meterTypeCmbBx;
        public DevComponents.DotNetBar.Controls.GroupPanel dataFormatGroupPanel;
        public DevComponents.DotNetBar.Controls.GroupPanel minimumGroupPanel;
        public DevComponents.DotNetBar.Controls.GroupPanel maximumGroupPanel;
        public WNVNumericUpDownControl minIntegerInput;
        public DevComponents.DotNetBar.ButtonX referenceDeviceBtn;
        public DevComponents.DotNetBar.Controls.TextBoxX referenceTxtBx;
        private DevComponents.DotNetBar.LabelX referenceDeviceLbl;
        public WNVNumericUpDownControl maxIntegerInput;
        public DevComponents.DotNetBar.Controls.ComboBoxEx dataTypeCmbBx;
        private DevComponents.DotNetBar.LabelX dataTypeLbl;
        public DevComponents.DotNetBar.Controls.TextBoxX maxTxtBx;
        public DevComponents.DotNetBar.Controls.TextBoxX minTxtBx;
        public DevComponents.DotNetBar.Controls.CheckBoxX minValue;
        public DevComponents.DotNetBar.Controls.CheckBoxX minDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX maxValue;
        public DevComponents.DotNetBar.Controls.CheckBoxX maxDevice;
        public DevComponents.DotNetBar.ButtonX minDeviceBtn;
        public DevComponents.DotNetBar.ButtonX maxDeviceBtn;
        public DevComponents.DotNetBar.Controls.TextBoxX maxDeviceTxtBx;
        public DevComponents.DotNetBar.Controls.TextBoxX minDeviceTxtBx;
    }
}
