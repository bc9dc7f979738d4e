using WindOINV3.Global;
namespace WindOINV3.DialogManager
{
    partial class BarChartPropertiesGeneralTabPage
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarChartPropertiesGeneralTabPage));
            this.cmbChartType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.actionModeLbl = new DevComponents.DotNetBar.LabelX();
            this.partNameLbl = new DevComponents.DotNetBar.LabelX();
            this.grpBoxDataFormat = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtOriginDisplayDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOriginDisplayDevice = new DevComponents.DotNetBar.ButtonX();
            this.rbOriginDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.numInputOrigin = new WindOINV3.Global.WNVNumericUpDownControl();
            this.rbOriginValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtMinimumDisplayDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnMinimumDisplayDevice = new DevComponents.DotNetBar.ButtonX();
            this.rbMinimumDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbMinimumValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.numInputMinimum = new WindOINV3.Global.WNVNumericUpDownControl();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtMaximumDisplayDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.rbMaximumValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnMaximumDisplayDevice = new DevComponents.DotNetBar.ButtonX();
            this.rbMaximumDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.numInputMaximum = new WindOINV3.Global.WNVNumericUpDownControl();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtPartName = new WindOINV3.Global.WNVTextBoxControl();
            this.chkReverseAxis = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpBoxDataFormat.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInputOrigin)).BeginInit();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInputMinimum)).BeginInit();
            this.groupPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInputMaximum)).BeginInit();
            this.SuspendLayout();
            // cmbChartType
            this.cmbChartType.DisplayMember = "Text";
            this.cmbChartType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChartType.FormattingEnabled = true;
            this.cmbChartType.ItemHeight = 15;
            this.cmbChartType.Location = new System.Drawing.Point(110, 38);
            this.cmbChartType.Name = "cmbChartType";
            this.cmbChartType.Size = new System.Drawing.Size(172, 21);
            this.cmbChartType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbChartType.TabIndex = 3;
            // actionModeLbl
            this.actionModeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.actionModeLbl.Location = new System.Drawing.Point(8, 39);
            this.actionModeLbl.Name = "actionModeLbl";
            this.actionModeLbl.Size = new System.Drawing.Size(81, 19);
            this.actionModeLbl.TabIndex = 2;
            this.actionModeLbl.Tag = "TXT=WNV_BAR_CHART_PROPERTIES_GENERAL_CHART_TYPE_LABEL_50";
            this.actionModeLbl.Text = "&Chart Type:";
            // partNameLbl
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Location = new System.Drawing.Point(8, 12);
            this.partNameLbl.Name = "partNameLbl";
            this.partNameLbl.Size = new System.Drawing.Size(78, 19);
            this.partNameLbl.TabIndex = 0;
            this.partNameLbl.Tag = "TXT=WNV_BAR_CHART_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            this.partNameLbl.Text = "&Part Name:";
            // grpBoxDataFormat
            this.grpBoxDataFormat.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpBoxDataFormat.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpBoxDataFormat.Controls.Add(this.cmbDataType);
            this.grpBoxDataFormat.Controls.Add(this.groupPanel3);
            this.grpBoxDataFormat.Controls.Add(this.groupPanel2);
            this.grpBoxDataFormat.Controls.Add(this.groupPanel4);
            this.grpBoxDataFormat.Controls.Add(this.labelX1);
            this.grpBoxDataFormat.DrawTitleBox = false;
            this.grpBoxDataFormat.Location = new System.Drawing.Point(8, 65);
            this.grpBoxDataFormat.Name = "grpBoxDataFormat";
            this.grpBoxDataFormat.Size = new System.Drawing.Size(435, 332);
            this.grpBoxDataFormat.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpBoxDataFormat.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpBoxDataFormat.Style.BackColorGradientAngle = 90;
            this.grpBoxDataFormat.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBoxDataFormat.Style.BorderBottomWidth = 1;
            this.grpBoxDataFormat.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpBoxDataFormat.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBoxDataFormat.Style.BorderLeftWidth = 1;
            this.grpBoxDataFormat.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBoxDataFormat.Style.BorderRightWidth = 1;
            this.grpBoxDataFormat.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBoxDataFormat.Style.BorderTopWidth = 1;
            this.grpBoxDataFormat.Style.CornerDiameter = 4;
            this.grpBoxDataFormat.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpBoxDataFormat.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpBoxDataFormat.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpBoxDataFormat.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBoxDataFormat.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBoxDataFormat.TabIndex = 4;
            this.grpBoxDataFormat.Tag = "TXT=WNV_BAR_CHART_PROPERTIES_GENERAL_DATA_FORMAT_50";
            this.grpBoxDataFormat.Text = "Data Format";
            // cmbDataType
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ItemHeight = 15;
            this.cmbDataType.Location = new System.Drawing.Point(124, 6);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(172, 21);
            this.cmbDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDataType.TabIndex = 1;
            // groupPanel3
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.txtOriginDisplayDevice);
            this.groupPanel3.Controls.Add(this.btnOriginDisplayDevice);
            this.groupPanel3.Controls.Add(this.rbOriginDevice);
            this.groupPanel3.Controls.Add(this.numInputOrigin);
            this.groupPanel3.Controls.Add(this.rbOriginValue);
            this.groupPanel3.DrawTitleBox = false;
            this.groupPanel3.Location = new System.Drawing.Point(16, 33);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(403, 84);
            this.groupPanel3.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 2;
            this.groupPanel3.Tag = "TXT=WNV_BAR_CHART_PROPERTIES_GENERAL_ORIGIN_GRP_BOX_50";
            this.groupPanel3.Text = "Origin";
            // txtOriginDisplayDevice
            this.txtOriginDisplayDevice.Border.Class = "TextBoxBorder";
            this.txtOriginDisplayDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOriginDisplayDevice.Location = new System.Drawing.Point(157, 31);
            this.txtOriginDisplayDevice.Name = "txtOriginDisplayDevice";
            this.txtOriginDisplayDevice.Size = new System.Drawing.Size(200, 21);
            this.txtOriginDisplayDevice.TabIndex = 3;
            // btnOriginDisplayDevice
            this.btnOriginDisplayDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOriginDisplayDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOriginDisplayDevice.Location = new System.Drawing.Point(356, 31);
            this.btnOriginDisplayDevice.Name = "btnOriginDisplayDevice";
            this.btnOriginDisplayDevice.Size = new System.Drawing.Size(20, 21);
            this.btnOriginDisplayDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOriginDisplayDevice.TabIndex = 4;
            this.btnOriginDisplayDevice.Text = "...";
            this.btnOriginDisplayDevice.ThemeAware = true;
            // rbOriginDevice
            this.rbOriginDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbOriginDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbOriginDevice.Location = new System.Drawing.Point(16, 33);
            this.rbOriginDevice.Name = "rbOriginDevice";
            this.rbOriginDevice.Size = new System.Drawing.Size(121, 17);
            this.rbOriginDevice.TabIndex = 2;
            this.rbOriginDevice.TabStop = false;
            this.rbOriginDevice.Tag = "TXT=WNV_BAR_CHART_PROPERTIES_GENERAL_ORIGIN_DEVICE_50";
            this.rbOriginDevice.Text = "D&evice Address";
            // numInputOrigin
            this.numInputOrigin.Location = new System.Drawing.Point(157, 4);
            this.numInputOrigin.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numInputOrigin.Name = "numInputOrigin";
            this.numInputOrigin.Octal = false;
            this.numInputOrigin.Size = new System.Drawing.Size(95, 21);
            this.numInputOrigin.TabIndex = 1;
            this.numInputOrigin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // rbOriginValue
            this.rbOriginValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbOriginValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbOriginValue.Location = new System.Drawing.Point(16, 6);
            this.rbOriginValue.Name = "rbOriginValue";
            this.rbOriginValue.Size = new System.Drawing.Size(100, 17);
            this.rbOriginValue.TabIndex = 0;
            this.rbOriginValue.TabStop = false;
            this.rbOriginValue.Tag = "TXT=WNV_BAR_CHART_PROPERTIES_GENERAL_ORIGIN_VALUE_50";
            this.rbOriginValue.Text = "&Value";
            // groupPanel2
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.txtMinimumDisplayDevice);
            this.groupPanel2.Controls.Add(this.btnMinimumDisplayDevice);
            this.groupPanel2.Controls.Add(this.rbMinimumDevice);
            this.groupPanel2.Controls.Add(this.rbMinimumValue);
            this.groupPanel2.Controls.Add(this.numInputMinimum);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(16, 123);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(403, 84);
            this.groupPanel2.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 3;
            this.groupPanel2.Tag = "TXT=WNV_BAR_CHART_PROPERTIES_GENERAL_MINIMUM_GRP_BOX_50";
            this.groupPanel2.Text = "Minimum";
            // txtMinimumDisplayDevice
            this.txtMinimumDisplayDevice.Border.Class = "TextBoxBorder";
            this.txtMinimumDisplayDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMinimumDisplayDevice.Location = new System.Drawing.Point(157, 31);
            this.txtMinimumDisplayDevice.Name = "txtMinimumDisplayDevice";
            this.txtMinimumDisplayDevice.Size = new System.Drawing.Size(200, 21);
            this.txtMinimumDisplayDevice.TabIndex = 3;
            // btnMinimumDisplayDevice
            this.btnMinimumDisplayDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMinimumDisplayDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnMinimumDisplayDevice.Location = new System.Drawing.Point(356, 31);
            this.btnMinimumDisplayDevice.Name = "btnMinimumDisplayDevice";
            this.btnMinimumDisplayDevice.Size = new System.Drawing.Size(20, 21);
            this.btnMinimumDisplayDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnMinimumDisplayDevice.TabIndex = 4;
            this.btnMinimumDisplayDevice.Text = "...";
            this.btnMinimumDisplayDevice.ThemeAware = true;
            // rbMinimumDevice
            this.rbMinimumDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbMinimumDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbMinimumDevice.Location = new System.Drawing.Point(16, 33);
            this.rbMinimumDevice.Name = "rbMinimumDevice";
            this.rbMinimumDevice.Size = new System.Drawing.Size(135, 17);
            this.rbMinimumDevice.TabIndex = 2;
            this.rbMinimumDevice.TabStop = false;
            this.rbMinimumDevice.Tag = "TXT=WNV_BAR_CHART_PROPERTIES_GENERAL_MINIMUM_DEVICE_50";
            this.rbMinimumDevice.Text = "Dev&ice Address";
            // rbMinimumValue
            this.rbMinimumValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbMinimumValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbMinimumValue.Location = new System.Drawing.Point(16, 6);
            this.rbMinimumValue.Name = "rbMinimumValue";
            this.rbMinimumValue.Size = new System.Drawing.Size(100, 17);
            this.rbMinimumValue.TabIndex = 0;
            this.rbMinimumValue.TabStop = false;
            this.rbMinimumValue.Tag = "TXT=WNV_BAR_CHART_PROPERTIES_GENERAL_MINIMUM_VALUE_50";
            this.rbMinimumValue.Text = "V&alue";
            // numInputMinimum
            this.numInputMinimum.Location = new System.Drawing.Point(157, 4);
            this.numInputMinimum.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numInputMinimum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numInputMinimum.Name = "numInputMinimum";
            this.numInputMinimum.Octal = false;
            this.numInputMinimum.Size = new System.Drawing.Size(95, 21);
            this.numInputMinimum.TabIndex = 1;
            this.numInputMinimum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // groupPanel4
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.txtMaximumDisplayDevice);
            this.groupPanel4.Controls.Add(this.rbMaximumValue);
            this.groupPanel4.Controls.Add(this.btnMaximumDisplayDevice);
            this.groupPanel4.Controls.Add(this.rbMaximumDevice);
            this.groupPanel4.Controls.Add(this.numInputMaximum);
            this.groupPanel4.DrawTitleBox = false;
            this.groupPanel4.Location = new System.Drawing.Point(16, 213);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(403, 84);
            this.groupPanel4.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.TabIndex = 4;
            this.groupPanel4.Tag = "TXT=WNV_BAR_CHART_PROPERTIES_GENERAL_MAXIMUM_GRP_BOX_50";
            this.groupPanel4.Text = "Maximum";
            // txtMaximumDisplayDevice
            this.txtMaximumDisplayDevice.Border.Class = "TextBoxBorder";
            this.txtMaximumDisplayDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMaximumDisplayDevice.Location = new System.Drawing.Point(157, 31);
            this.txtMaximumDisplayDevice.Name = "txtMaximumDisplayDevice";
            this.txtMaximumDisplayDevice.Size = new System.Drawing.Size(200, 21);
            this.txtMaximumDisplayDevice.TabIndex = 3;
            // rbMaximumValue
            this.rbMaximumValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbMaximumValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbMaximumValue.Location = new System.Drawing.Point(16, 6);
            this.rbMaximumValue.Name = "rbMaximumValue";
            this.rbMaximumValue.Size = new System.Drawing.Size(100, 17);
            this.rbMaximumValue.TabIndex = 0;
            this.rbMaximumValue.TabStop = false;
            this.rbMaximumValue.Tag = "TXT=WNV_BAR_CHART_PROPERTIES_GENERAL_MAXIMUM_VALUE_50";
            this.rbMaximumValue.Text = "Va&lue";
            // btnMaximumDisplayDevice
            this.btnMaximumDisplayDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMaximumDisplayDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnMaximumDisplayDevice.Location = new System.Drawing.Point(356, 31);
            this.btnMaximumDisplayDevice.Name = "btnMaximumDisplayDevice";
            this.btnMaximumDisplayDevice.Size = new System.Drawing.Size(20, 21);
            this.btnMaximumDisplayDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnMaximumDisplayDevice.TabIndex = 4;
            this.btnMaximumDisplayDevice.Text = "...";
            this.btnMaximumDisplayDevice.ThemeAware = true;
            // rbMaximumDevice
            this.rbMaximumDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbMaximumDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbMaximumDevice.Location = new System.Drawing.Point(16, 33);
            this.rbMaximumDevice.Name = "rbMaximumDevice";
            this.rbMaximumDevice.Size = new System.Drawing.Size(135, 17);
            this.rbMaximumDevice.TabIndex = 2;
            this.rbMaximumDevice.TabStop = false;
            this.rbMaximumDevice.Tag = "TXT=WNV_BAR_CHART_PROPERTIES_GENERAL_MAXIMUM_DEVICE_50";
            this.rbMaximumDevice.Text = "Devi&ce Address";
            // numInputMaximum
            this.numInputMaximum.Location = new System.Drawing.Point(157, 4);
            this.numInputMaximum.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numInputMaximum.Name = "numInputMaximum";
            this.numInputMaximum.Octal = false;
            this.numInputMaximum.Size = new System.Drawing.Size(95, 21);
            this.numInputMaximum.TabIndex = 1;
            this.numInputMaximum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // labelX1
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(16, 6);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(88, 19);
            this.labelX1.TabIndex = 0;
            this.labelX1.Tag = "TXT=WNV_BAR_CHART_PROPERTIES_GENERAL_DATA_TYPE_LABEL_50";
            this.labelX1.Text = "Data &Type";
            // txtPartName
            this.txtPartName.Border.Class = "TextBoxBorder";
            this.txtPartName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPartName.EnableTextEncoding = false;
            this.txtPartName.Location = new System.Drawing.Point(106, 11);
            this.txtPartName.MaxByteLength = ((uint)(20u));
            this.txtPartName.MultilineWithoutEnter = false;
            this.txtPartName.Name = "txtPartName";
            this.txtPartName.Size = new System.Drawing.Size(249, 21);
            this.txtPartName.TabIndex = 1;
            this.txtPartName.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtPartName.TextEncoding")));
            // chkReverseAxis
            this.chkReverseAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkReverseAxis.Location = new System.Drawing.Point(8, 403);
            this.chkReverseAxis.Name = "chkReverseAxis";
            this.chkReverseAxis.Size = new System.Drawing.Size(140, 16);
            this.chkReverseAxis.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkReverseAxis.TabIndex = 5;
            this.chkReverseAxis.Tag = "TXT=WNV_BARCHART_PROPERTIES_GENERAL_REVERSE_AXIS_50";
            this.chkReverseAxis.Text = "&Reverse axis";
            // BarChartPropertiesGeneralTabPage
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkReverseAxis);
            this.Controls.Add(this.txtPartName);
            this.Controls.Add(this.grpBoxDataFormat);
            this.Controls.Add(this.cmbChartType);
            this.Controls.Add(this.actionModeLbl);
            this.Controls.Add(this.partNameLbl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "BarChartPropertiesGeneralTabPage";
            this.Size = new System.Drawing.Size(454, 434);
            this.grpBoxDataFormat.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numInputOrigin)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numInputMinimum)).EndInit();
            this.groupPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numInputMaximum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbChartType;
        private DevComponents.DotNetBar.LabelX actionModeLbl;
        public WindOINV3.Global.WNVTextBoxControl partNameTxtBx;
        public DevComponents.DotNetBar.LabelX partNameLbl;
        public DevComponents.DotNetBar.Controls.GroupPanel grpBoxDataFormat;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        private DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        public WNVNumericUpDownControl numInputMinimum;
        public DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        public WNVNumericUpDownControl numInputMaximum;
        public DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        public WNVNumericUpDownControl numInputOrigin;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbMinimumDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbMinimumValue;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbMaximumDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbMaximumValue;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbOriginDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbOriginValue;
        public WindOINV3.Global.WNVTextBoxControl txtPartName;
        public DevComponents.DotNetBar.Controls.TextBoxX txtMinimumDisplayDevice;
        public DevComponents.DotNetBar.ButtonX btnMinimumDisplayDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtMaximumDisplayDevice;
        public DevComponents.DotNetBar.ButtonX btnMaximumDisplayDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtOriginDisplayDevice;
        public DevComponents.DotNetBar.ButtonX btnOriginDisplayDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkReverseAxis;
    }
}
