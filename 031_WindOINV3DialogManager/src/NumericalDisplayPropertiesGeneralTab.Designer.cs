namespace WindOINV3.DialogManager
{
    partial class NumericalDisplayPropertiesGeneralTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumericalDisplayPropertiesGeneralTab));
            this.txtPartName = new WindOINV3.Global.WNVTextBoxControl();
            this.partNameLbl = new DevComponents.DotNetBar.LabelX();
            this.grpPanelStorageMethodType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rbHexaDecimal = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbDecimal = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.DataGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbErrorSign = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbDisplayNegativeSign = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbNotDisplayZero = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbDisplayPositiveSign = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbDisplayFloatingPoints = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbSurpressZero = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbFloatingSymbol = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.numDigits = new DevComponents.Editors.IntegerInput();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.numFloatingPoints = new DevComponents.Editors.IntegerInput();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.lbl_Floating_Points = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.lblFloatingSymbol = new DevComponents.DotNetBar.LabelX();
            this.onGrpPnl = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtReferenceDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnReferenceDevice = new DevComponents.DotNetBar.ButtonX();
            this.cbUseReferenceDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtDisplayDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDisplayDevice = new DevComponents.DotNetBar.ButtonX();
            this.onTextIdLbl = new DevComponents.DotNetBar.LabelX();
            this.onTextLbl = new DevComponents.DotNetBar.LabelX();
            this.grpPanelStorageMethodType.SuspendLayout();
            this.DataGroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDigits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFloatingPoints)).BeginInit();
            this.onGrpPnl.SuspendLayout();
            this.SuspendLayout();
            // txtPartName
            this.txtPartName.Border.Class = "TextBoxBorder";
            this.txtPartName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPartName.Location = new System.Drawing.Point(106, 11);
            this.txtPartName.MaxByteLength = ((uint)(20u));
            this.txtPartName.Name = "txtPartName";
            this.txtPartName.Size = new System.Drawing.Size(249, 21);
            this.txtPartName.TabIndex = 1;
            // partNameLbl
            this.partNameLbl.BackColor = System.Drawing.SystemColors.Control;
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Location = new System.Drawing.Point(8, 12);
            this.partNameLbl.Name = "partNameLbl";
            this.partNameLbl.Size = new System.Drawing.Size(113, 19);
            this.partNameLbl.TabIndex = 0;
            this.partNameLbl.Tag = "TXT=WNV_NUMERICALDISPLAY_DATADISPLAY_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            this.partNameLbl.Text = "&Part Name:";
            // grpPanelStorageMethodType
            this.grpPanelStorageMethodType.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelStorageMethodType.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPanelStorageMethodType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPanelStorageMethodType.Controls.Add(this.rbHexaDecimal);
            this.grpPanelStorageMethodType.Controls.Add(this.rbDecimal);
            this.grpPanelStorageMethodType.DrawTitleBox = false;
            this.grpPanelStorageMethodType.Location = new System.Drawing.Point(8, 38);
            this.grpPanelStorageMethodType.Name = "grpPanelStorageMethodType";
            this.grpPanelStorageMethodType.Size = new System.Drawing.Size(288, 55);
            this.grpPanelStorageMethodType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelStorageMethodType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPanelStorageMethodType.Style.BackColorGradientAngle = 90;
            this.grpPanelStorageMethodType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelStorageMethodType.Style.BorderBottomWidth = 1;
            this.grpPanelStorageMethodType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPanelStorageMethodType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelStorageMethodType.Style.BorderLeftWidth = 1;
            this.grpPanelStorageMethodType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelStorageMethodType.Style.BorderRightWidth = 1;
            this.grpPanelStorageMethodType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelStorageMethodType.Style.BorderTopWidth = 1;
            this.grpPanelStorageMethodType.Style.CornerDiameter = 4;
            this.grpPanelStorageMethodType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPanelStorageMethodType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPanelStorageMethodType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPanelStorageMethodType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelStorageMethodType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelStorageMethodType.TabIndex = 2;
            this.grpPanelStorageMethodType.Tag = "TXT=WNV_NUMERICALDISPLAY_DATADISPLAY_PROPERTIES_GENERAL_DISPLAY_TYPE_GB_50";
            this.grpPanelStorageMethodType.Text = "Display Type";
            // rbHexaDecimal
            this.rbHexaDecimal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbHexaDecimal.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbHexaDecimal.Location = new System.Drawing.Point(144, 6);
            this.rbHexaDecimal.Name = "rbHexaDecimal";
            this.rbHexaDecimal.Size = new System.Drawing.Size(135, 17);
            this.rbHexaDecimal.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbHexaDecimal.TabIndex = 1;
            this.rbHexaDecimal.TabStop = false;
            this.rbHexaDecimal.Tag = "TXT=WNV_NUMERICALDISPLAY_DATADISPLAY_PROPERTIES_GENERAL_HEXADECIMAL_RB_50";
            this.rbHexaDecimal.Text = "He&xadecimal";
            // rbDecimal
            this.rbDecimal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDecimal.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbDecimal.Location = new System.Drawing.Point(16, 6);
            this.rbDecimal.Name = "rbDecimal";
            this.rbDecimal.Size = new System.Drawing.Size(122, 17);
            this.rbDecimal.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbDecimal.TabIndex = 0;
            this.rbDecimal.TabStop = false;
            this.rbDecimal.Tag = "TXT=WNV_NUMERICALDISPLAY_DATADISPLAY_PROPERTIES_GENERAL_DECIMAL_RB_50";
            this.rbDecimal.Text = "&Decimal";
            // DataGroupPanel
            this.DataGroupPanel.AutoSize = true;
            this.DataGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.DataGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.DataGroupPanel.Controls.Add(this.cmbErrorSign);
            this.DataGroupPanel.Controls.Add(this.cbDisplayNegativeSign);
            this.DataGroupPanel.Controls.Add(this.cbNotDisplayZero);
            this.DataGroupPanel.Controls.Add(this.cbDisplayPositiveSign);
            this.DataGroupPanel.Controls.Add(this.cbDisplayFloatingPoints);
            this.DataGroupPanel.Controls.Add(this.cbSurpressZero);
            this.DataGroupPanel.Controls.Add(this.cmbFloatingSymbol);
            this.DataGroupPanel.Controls.Add(this.numDigits);
            this.DataGroupPanel.Controls.Add(this.cmbDataType);
            this.DataGroupPanel.Controls.Add(this.numFloatingPoints);
            this.DataGroupPanel.Controls.Add(this.labelX5);
            this.DataGroupPanel.Controls.Add(this.labelX4);
            this.DataGroupPanel.Controls.Add(this.lbl_Floating_Points);
            this.DataGroupPanel.Controls.Add(this.labelX1);
            this.DataGroupPanel.Controls.Add(this.lblFloatingSymbol);
            this.DataGroupPanel.DrawTitleBox = false;
            this.DataGroupPanel.Location = new System.Drawing.Point(8, 99);
            this.DataGroupPanel.Name = "DataGroupPanel";
            this.DataGroupPanel.Size = new System.Drawing.Size(666, 161);
            this.DataGroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.DataGroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.DataGroupPanel.Style.BackColorGradientAngle = 90;
            this.DataGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DataGroupPanel.Style.BorderBottomWidth = 1;
            this.DataGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.DataGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DataGroupPanel.Style.BorderLeftWidth = 1;
            this.DataGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DataGroupPanel.Style.BorderRightWidth = 1;
            this.DataGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DataGroupPanel.Style.BorderTopWidth = 1;
            this.DataGroupPanel.Style.CornerDiameter = 4;
            this.DataGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.DataGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.DataGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.DataGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DataGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DataGroupPanel.TabIndex = 3;
            this.DataGroupPanel.Tag = "TXT=WNV_NUMERIC_DISPLAY_PROPERTIES_GENERAL_DATA_FORMAT_GB_50";
            this.DataGroupPanel.Text = "Data Format";
            // cmbErrorSign
            this.cmbErrorSign.DisplayMember = "Text";
            this.cmbErrorSign.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbErrorSign.DropDownHeight = 170;
            this.cmbErrorSign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbErrorSign.FormattingEnabled = true;
            this.cmbErrorSign.IntegralHeight = false;
            this.cmbErrorSign.ItemHeight = 15;
            this.cmbErrorSign.Location = new System.Drawing.Point(296, 103);
            this.cmbErrorSign.Name = "cmbErrorSign";
            this.cmbErrorSign.Size = new System.Drawing.Size(159, 21);
            this.cmbErrorSign.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbErrorSign.TabIndex = 14;
            // cbDisplayNegativeSign
            this.cbDisplayNegativeSign.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDisplayNegativeSign.Location = new System.Drawing.Point(16, 81);
            this.cbDisplayNegativeSign.Name = "cbDisplayNegativeSign";
            this.cbDisplayNegativeSign.Size = new System.Drawing.Size(157, 16);
            this.cbDisplayNegativeSign.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDisplayNegativeSign.TabIndex = 11;
            this.cbDisplayNegativeSign.Tag = "TXT=WNV_NUMERICAL_DISPLAY_DATADISPLAY_PROPERTIES_GENERAL_DISPLAY_MINUS_SIGN_CB_50" +
    "";
            this.cbDisplayNegativeSign.Text = "Display Min&us Sign";
            // cbNotDisplayZero
            this.cbNotDisplayZero.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbNotDisplayZero.Location = new System.Drawing.Point(231, 59);
            this.cbNotDisplayZero.Name = "cbNotDisplayZero";
            this.cbNotDisplayZero.Size = new System.Drawing.Size(363, 16);
            this.cbNotDisplayZero.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbNotDisplayZero.TabIndex = 10;
            this.cbNotDisplayZero.Tag = "TXT=WNV_NUMERICAL_DISPLAY_DATADISPLAY_PROPERTIES_GENERAL_NOT_SHOW_ZERO_CB_50";
            this.cbNotDisplayZero.Text = "Not Displ&ay Zero";
            // cbDisplayPositiveSign
            this.cbDisplayPositiveSign.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDisplayPositiveSign.Location = new System.Drawing.Point(231, 81);
            this.cbDisplayPositiveSign.Name = "cbDisplayPositiveSign";
            this.cbDisplayPositiveSign.Size = new System.Drawing.Size(363, 16);
            this.cbDisplayPositiveSign.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDisplayPositiveSign.TabIndex = 12;
            this.cbDisplayPositiveSign.Tag = "TXT=WNV_NUMERICAL_DISPLAY_DATADISPLAY_PROPERTIES_GENERAL_DISPLAY_PLUS_SIGN_CB_50";
            this.cbDisplayPositiveSign.Text = "Display Plu&s Sign";
            // cbDisplayFloatingPoints
            this.cbDisplayFloatingPoints.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDisplayFloatingPoints.Location = new System.Drawing.Point(16, 34);
            this.cbDisplayFloatingPoints.Name = "cbDisplayFloatingPoints";
            this.cbDisplayFloatingPoints.Size = new System.Drawing.Size(157, 16);
            this.cbDisplayFloatingPoints.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDisplayFloatingPoints.TabIndex = 4;
            this.cbDisplayFloatingPoints.Tag = "TXT=WNV_NUMERICALDISPLAY_DATADISPLAY_PROPERTIES_GENERAL_DISPLAY_FLOATING_POINT_CB" +
    "_50";
            this.cbDisplayFloatingPoints.Text = "Display &Floating Point";
            // cbSurpressZero
            this.cbSurpressZero.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSurpressZero.Location = new System.Drawing.Point(16, 59);
            this.cbSurpressZero.Name = "cbSurpressZero";
            this.cbSurpressZero.Size = new System.Drawing.Size(157, 16);
            this.cbSurpressZero.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbSurpressZero.TabIndex = 9;
            this.cbSurpressZero.Tag = "TXT=WNV_NUMERICAL_DISPLAY_DATADISPLAY_PROPERTIES_GENERAL_SURPRESS_ZERO_CB_50";
            this.cbSurpressZero.Text = "Suppress &Zeros";
            // cmbFloatingSymbol
            this.cmbFloatingSymbol.DisplayMember = "Text";
            this.cmbFloatingSymbol.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFloatingSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFloatingSymbol.FormattingEnabled = true;
            this.cmbFloatingSymbol.ItemHeight = 15;
            this.cmbFloatingSymbol.Location = new System.Drawing.Point(516, 31);
            this.cmbFloatingSymbol.Name = "cmbFloatingSymbol";
            this.cmbFloatingSymbol.Size = new System.Drawing.Size(121, 21);
            this.cmbFloatingSymbol.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbFloatingSymbol.TabIndex = 8;
            // numDigits
            this.numDigits.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numDigits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numDigits.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numDigits.Location = new System.Drawing.Point(345, 5);
            this.numDigits.MaxValue = 32000;
            this.numDigits.MinValue = 1;
            this.numDigits.Name = "numDigits";
            this.numDigits.ShowUpDown = true;
            this.numDigits.Size = new System.Drawing.Size(70, 21);
            this.numDigits.TabIndex = 3;
            this.numDigits.Value = 1;
            // cmbDataType
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ItemHeight = 15;
            this.cmbDataType.Location = new System.Drawing.Point(120, 5);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(110, 21);
            this.cmbDataType.TabIndex = 1;
            // numFloatingPoints
            this.numFloatingPoints.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numFloatingPoints.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numFloatingPoints.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numFloatingPoints.Location = new System.Drawing.Point(310, 32);
            this.numFloatingPoints.MaxValue = 32000;
            this.numFloatingPoints.MinValue = 1;
            this.numFloatingPoints.Name = "numFloatingPoints";
            this.numFloatingPoints.ShowUpDown = true;
            this.numFloatingPoints.Size = new System.Drawing.Size(70, 21);
            this.numFloatingPoints.TabIndex = 6;
            this.numFloatingPoints.Value = 1;
            // labelX5
            this.labelX5.BackColor = System.Drawing.SystemColors.Control;
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(16, 104);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(275, 19);
            this.labelX5.TabIndex = 13;
            this.labelX5.Tag = "TXT=WNV_NUMERICAL_DISPLAY_DATADISPLAY_PROPERTIES_GENERAL_ERROR_SIGN_LABEL_50";
            this.labelX5.Text = "S&ymbol to show when out of range or Error occurs:";
            // labelX4
            this.labelX4.BackColor = System.Drawing.SystemColors.Control;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(266, 6);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(78, 19);
            this.labelX4.TabIndex = 2;
            this.labelX4.Tag = "TXT=WNV_NUMERICALDISPLAY_DATADISPLAY_PROPERTIES_GENERAL_DIGITS_LABEL_50";
            this.labelX4.Text = "Di&gits: ";
            // lbl_Floating_Points
            this.lbl_Floating_Points.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_Floating_Points.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_Floating_Points.Location = new System.Drawing.Point(390, 34);
            this.lbl_Floating_Points.Name = "lbl_Floating_Points";
            this.lbl_Floating_Points.Size = new System.Drawing.Size(122, 19);
            this.lbl_Floating_Points.TabIndex = 7;
            this.lbl_Floating_Points.Tag = "TXT=WNV_NUMERICALDISPLAY_DATADISPLAY_PROPERTIES_GENERAL_FLOATING_SYMBOL_LABEL_50" +
    "";
            this.lbl_Floating_Points.Text = "Floating Sy&mbol:";
            // labelX1
            this.labelX1.BackColor = System.Drawing.SystemColors.Control;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(16, 6);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(98, 19);
            this.labelX1.TabIndex = 0;
            this.labelX1.Tag = "TXT=WNV_NUMERICALDISPLAY_DATADISPLAY_PROPERTIES_GENERAL_DATA_TYPE_LABEL_50";
            this.labelX1.Text = "Data &Type:";
            // lblFloatingSymbol
            this.lblFloatingSymbol.BackColor = System.Drawing.SystemColors.Control;
            this.lblFloatingSymbol.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFloatingSymbol.Location = new System.Drawing.Point(195, 33);
            this.lblFloatingSymbol.Name = "lblFloatingSymbol";
            this.lblFloatingSymbol.Size = new System.Drawing.Size(113, 19);
            this.lblFloatingSymbol.TabIndex = 5;
            this.lblFloatingSymbol.Tag = "TXT=WNV_NUMERICALDISPLAY_DATADISPLAY_PROPERTIES_GENERAL_FLOATING_DIGITS_LABEL_50" +
    "";
            this.lblFloatingSymbol.Text = "F&loating Digits:";
            // onGrpPnl
            this.onGrpPnl.AccessibleName = "000";
            this.onGrpPnl.BackColor = System.Drawing.SystemColors.Control;
            this.onGrpPnl.CanvasColor = System.Drawing.SystemColors.Control;
            this.onGrpPnl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.onGrpPnl.Controls.Add(this.txtReferenceDevice);
            this.onGrpPnl.Controls.Add(this.btnReferenceDevice);
            this.onGrpPnl.Controls.Add(this.cbUseReferenceDevice);
            this.onGrpPnl.Controls.Add(this.txtDisplayDevice);
            this.onGrpPnl.Controls.Add(this.btnDisplayDevice);
            this.onGrpPnl.Controls.Add(this.onTextIdLbl);
            this.onGrpPnl.Controls.Add(this.onTextLbl);
            this.onGrpPnl.DrawTitleBox = false;
            this.onGrpPnl.Location = new System.Drawing.Point(8, 266);
            this.onGrpPnl.Name = "onGrpPnl";
            this.onGrpPnl.Size = new System.Drawing.Size(665, 89);
            this.onGrpPnl.Style.BackColor = System.Drawing.SystemColors.Control;
            this.onGrpPnl.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.onGrpPnl.Style.BackColorGradientAngle = 90;
            this.onGrpPnl.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.onGrpPnl.Style.BorderBottomWidth = 1;
            this.onGrpPnl.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.onGrpPnl.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.onGrpPnl.Style.BorderLeftWidth = 1;
            this.onGrpPnl.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.onGrpPnl.Style.BorderRightWidth = 1;
            this.onGrpPnl.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.onGrpPnl.Style.BorderTopWidth = 1;
            this.onGrpPnl.Style.CornerDiameter = 4;
            this.onGrpPnl.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.onGrpPnl.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.onGrpPnl.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.onGrpPnl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onGrpPnl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onGrpPnl.TabIndex = 4;
            this.onGrpPnl.Tag = "TXT=WNV_NUMERIC_DISPLAY_PROPERTIES_GENERAL_DISPLAY_METHOD_GB_50";
            this.onGrpPnl.Text = "Display Method";
            // txtReferenceDevice
            this.txtReferenceDevice.Border.Class = "TextBoxBorder";
            this.txtReferenceDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReferenceDevice.Location = new System.Drawing.Point(233, 32);
            this.txtReferenceDevice.Name = "txtReferenceDevice";
            this.txtReferenceDevice.Size = new System.Drawing.Size(200, 21);
            this.txtReferenceDevice.TabIndex = 4;
            // btnReferenceDevice
            this.btnReferenceDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReferenceDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnReferenceDevice.Location = new System.Drawing.Point(432, 32);
            this.btnReferenceDevice.Name = "btnReferenceDevice";
            this.btnReferenceDevice.Size = new System.Drawing.Size(20, 21);
            this.btnReferenceDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReferenceDevice.TabIndex = 5;
            this.btnReferenceDevice.Text = "...";
            this.btnReferenceDevice.ThemeAware = true;
            // cbUseReferenceDevice
            this.cbUseReferenceDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbUseReferenceDevice.Location = new System.Drawing.Point(16, 34);
            this.cbUseReferenceDevice.Name = "cbUseReferenceDevice";
            this.cbUseReferenceDevice.Size = new System.Drawing.Size(194, 16);
            this.cbUseReferenceDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbUseReferenceDevice.TabIndex = 3;
            this.cbUseReferenceDevice.Tag = "TXT=WNV_NUMERICAL_DISPLAY_DATADISPLAY_PROPERTIES_GENERAL_USE_REFERENCE_DEVICE_CB_" +
    "50";
            this.cbUseReferenceDevice.Text = "Use &Reference Device Address:";
            // txtDisplayDevice
            this.txtDisplayDevice.Border.Class = "TextBoxBorder";
            this.txtDisplayDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDisplayDevice.Location = new System.Drawing.Point(233, 5);
            this.txtDisplayDevice.Name = "txtDisplayDevice";
            this.txtDisplayDevice.Size = new System.Drawing.Size(200, 21);
            this.txtDisplayDevice.TabIndex = 1;
            // btnDisplayDevice
            this.btnDisplayDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDisplayDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnDisplayDevice.Location = new System.Drawing.Point(432, 5);
            this.btnDisplayDevice.Name = "btnDisplayDevice";
            this.btnDisplayDevice.Size = new System.Drawing.Size(20, 21);
            this.btnDisplayDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDisplayDevice.TabIndex = 2;
            this.btnDisplayDevice.Text = "...";
            this.btnDisplayDevice.ThemeAware = true;
            // onTextIdLbl
            this.onTextIdLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTextIdLbl.Location = new System.Drawing.Point(16, 6);
            this.onTextIdLbl.Name = "onTextIdLbl";
            this.onTextIdLbl.Size = new System.Drawing.Size(194, 19);
            this.onTextIdLbl.TabIndex = 0;
            this.onTextIdLbl.Tag = "TXT=WNV_NUMERICAL_DISPLAY_DATADISPLAY_PROPERTIES_GENERAL_DISPLAY_DEVICE_LABEL_50";
            this.onTextIdLbl.Text = "Display De&vice Address:";
            // onTextLbl
            this.onTextLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTextLbl.Location = new System.Drawing.Point(16, 6);
            this.onTextLbl.Name = "onTextLbl";
            this.onTextLbl.Size = new System.Drawing.Size(75, 19);
            this.onTextLbl.TabIndex = 0;
            this.onTextLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ON_LBL_TEXT_50";
            this.onTextLbl.Text = "Te&xt:";
            // NumericalDisplayPropertiesGeneralTab
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.onGrpPnl);
            this.Controls.Add(this.DataGroupPanel);
            this.Controls.Add(this.grpPanelStorageMethodType);
            this.Controls.Add(this.txtPartName);
            this.Controls.Add(this.partNameLbl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "NumericalDisplayPropertiesGeneralTab";
            this.Size = new System.Drawing.Size(676, 367);
            this.grpPanelStorageMethodType.ResumeLayout(false);
            this.DataGroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numDigits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFloatingPoints)).EndInit();
            this.onGrpPnl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public WindOINV3.Global.WNVTextBoxControl txtPartName;
        private DevComponents.DotNetBar.LabelX partNameLbl;
        public DevComponents.DotNetBar.Controls.GroupPanel grpPanelStorageMethodType;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbHexaDecimal;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbDecimal;
        public DevComponents.DotNetBar.Controls.GroupPanel DataGroupPanel;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbFloatingSymbol;
        public DevComponents.Editors.IntegerInput numDigits;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        public DevComponents.Editors.IntegerInput numFloatingPoints;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbDisplayNegativeSign;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbNotDisplayZero;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbDisplayPositiveSign;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbDisplayFloatingPoints;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbSurpressZero;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbErrorSign;
        public DevComponents.DotNetBar.Controls.GroupPanel onGrpPnl;
        public DevComponents.DotNetBar.ButtonX btnDisplayDevice;
        public DevComponents.DotNetBar.LabelX onTextIdLbl;
        public DevComponents.DotNetBar.LabelX onTextLbl;
        public DevComponents.DotNetBar.Controls.TextBoxX txtReferenceDevice;
        public DevComponents.DotNetBar.ButtonX btnReferenceDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbUseReferenceDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDisplayDevice;
        public DevComponents.DotNetBar.LabelX lbl_Floating_Points;
        public DevComponents.DotNetBar.LabelX lblFloatingSymbol;
    }
}
