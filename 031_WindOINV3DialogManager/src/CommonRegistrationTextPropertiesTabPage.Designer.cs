namespace WindOINV3.DialogManager
{
    partial class CommonRegistrationTextPropertiesTabPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindOINV3.DialogManager.CommonRegistrationTextPropertiesTabPage));
            this.fontLbl = new DevComponents.DotNetBar.LabelX();
            this.fontCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.alignTextHorizontalLbl = new DevComponents.DotNetBar.LabelX();
            this.alignTextHorizontalCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.styleLbl = new DevComponents.DotNetBar.LabelX();
            this.alignTextVerticalLbl = new DevComponents.DotNetBar.LabelX();
            this.styleCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.alignTextVerticalCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.magnificationWLbl = new DevComponents.DotNetBar.LabelX();
            this.magnificationHLbl = new DevComponents.DotNetBar.LabelX();
            this.magnificationWCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.magnificationHCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.setByStateChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.useTextManagerChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.offTextTextColorLbl = new DevComponents.DotNetBar.LabelX();
            this.offTextLbl = new DevComponents.DotNetBar.LabelX();
            this.offTextWindowsFontGrpPnl = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.offTextWindowsFontCharacterPitchIntInput = new DevComponents.Editors.IntegerInput();
            this.offTextWindowsFontSpaceBetweenLinesIntInput = new DevComponents.Editors.IntegerInput();
            this.offTextWindowsFontChangeBtn = new DevComponents.DotNetBar.ButtonX();
            this.offTextWindowsFontSpaceBetweenLinesLbl = new DevComponents.DotNetBar.LabelX();
            this.offTextWindowsFontCharacterPitchLbl = new DevComponents.DotNetBar.LabelX();
            this.offTextWindowsFontStyleValueLbl = new DevComponents.DotNetBar.LabelX();
            this.offTextWindowsFontStyleLbl = new DevComponents.DotNetBar.LabelX();
            this.offTextWindowsFontCharacterSetValueLbl = new DevComponents.DotNetBar.LabelX();
            this.offTextWindowsFontCharacterSetLbl = new DevComponents.DotNetBar.LabelX();
            this.offTextWindowsFontSizeValueLbl = new DevComponents.DotNetBar.LabelX();
            this.offTextWindowsFontSizeLbl = new DevComponents.DotNetBar.LabelX();
            this.offTextWindowsFontFontValueLbl = new DevComponents.DotNetBar.LabelX();
            this.offTextWindowsFontFontLbl = new DevComponents.DotNetBar.LabelX();
            this.offTextTextIDTxtBx = new WindOINV3.Global.WNVTextBoxControl();
            this.onGrpPnl = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.onTextTextIdBtn = new DevComponents.DotNetBar.ButtonX();
            this.onTextIdIntInput = new DevComponents.Editors.IntegerInput();
            this.onTextTextIDTxtBx = new WindOINV3.Global.WNVTextBoxControl();
            this.onTextTextColorLbl = new DevComponents.DotNetBar.LabelX();
            this.onTextClrPckr = new WindOINV3.DialogManager.CustomColorPicker();
            this.onTextWindowsFontGrpPnl = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.onTextWindowsFontCharacterPitchLbl = new DevComponents.DotNetBar.LabelX();
            this.onTextWindowsFontSpaceBetweenLinesLbl = new DevComponents.DotNetBar.LabelX();
            this.onTextWindowsFontCharacterPitchIntInput = new DevComponents.Editors.IntegerInput();
            this.onTextWindowsFontSpaceBetweenLinesIntInput = new DevComponents.Editors.IntegerInput();
            this.onTextWindowsFontChangeBtn = new DevComponents.DotNetBar.ButtonX();
            this.onTextWindowsFontStyleValueLbl = new DevComponents.DotNetBar.LabelX();
            this.onTextWindowsFontStyleLbl = new DevComponents.DotNetBar.LabelX();
            this.onTextWindowsFontCharacterSetValueLbl = new DevComponents.DotNetBar.LabelX();
            this.onTextWindowsFontCharacterSetLbl = new DevComponents.DotNetBar.LabelX();
            this.onTextWindowsFontSizeValueLbl = new DevComponents.DotNetBar.LabelX();
            this.onTextWindowsFontSizeLbl = new DevComponents.DotNetBar.LabelX();
            this.onTextWindowsFontFontValueLbl = new DevComponents.DotNetBar.LabelX();
            this.onTextWindowsFontFontLbl = new DevComponents.DotNetBar.LabelX();
            this.onTextIdLbl = new DevComponents.DotNetBar.LabelX();
            this.onTextLbl = new DevComponents.DotNetBar.LabelX();
            this.offGrpPnl = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.offTextTextIdBtn = new DevComponents.DotNetBar.ButtonX();
            this.offTextIdIntInput = new DevComponents.Editors.IntegerInput();
            this.offTextIdLbl = new DevComponents.DotNetBar.LabelX();
            this.offTextClrPckr = new WindOINV3.DialogManager.CustomColorPicker();
            this.SizeIntegerInput = new DevComponents.Editors.IntegerInput();
            this.labelSizeForNumUpDown = new DevComponents.DotNetBar.LabelX();
            this.lblLineSpacing = new DevComponents.DotNetBar.LabelX();
            this.integerLineSpacing = new DevComponents.Editors.IntegerInput();
            this.offTextWindowsFontGrpPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.offTextWindowsFontCharacterPitchIntInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offTextWindowsFontSpaceBetweenLinesIntInput)).BeginInit();
            this.onGrpPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onTextIdIntInput)).BeginInit();
            this.onTextWindowsFontGrpPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onTextWindowsFontCharacterPitchIntInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.onTextWindowsFontSpaceBetweenLinesIntInput)).BeginInit();
            this.offGrpPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.offTextIdIntInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeIntegerInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerLineSpacing)).BeginInit();
            this.SuspendLayout();
            // 
            // fontLbl
            // 
            // 
            // 
            // 
            this.fontLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.fontLbl.Location = new System.Drawing.Point(8, 12);
            this.fontLbl.Name = "fontLbl";
            this.fontLbl.Size = new System.Drawing.Size(75, 19);
            this.fontLbl.TabIndex = 0;
            this.fontLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_LBL_FONT";
            this.fontLbl.Text = "&Font:";
            // 
            // fontCmbBx
            // 
            this.fontCmbBx.DisplayMember = "Text";
            this.fontCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fontCmbBx.DropDownHeight = 200;
            this.fontCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fontCmbBx.FormattingEnabled = true;
            this.fontCmbBx.IntegralHeight = false;
            this.fontCmbBx.ItemHeight = 15;
            this.fontCmbBx.Location = new System.Drawing.Point(96, 11);
            this.fontCmbBx.Name = "fontCmbBx";
            this.fontCmbBx.Size = new System.Drawing.Size(131, 21);
            this.fontCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.fontCmbBx.TabIndex = 1;
            // 
            // alignTextHorizontalLbl
            // 
            // 
            // 
            // 
            this.alignTextHorizontalLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.alignTextHorizontalLbl.Location = new System.Drawing.Point(280, 12);
            this.alignTextHorizontalLbl.Name = "alignTextHorizontalLbl";
            this.alignTextHorizontalLbl.Size = new System.Drawing.Size(155, 19);
            this.alignTextHorizontalLbl.TabIndex = 2;
            this.alignTextHorizontalLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_LBL_ALIGN_TEXT_HORIZONTAL_" +
    "50";
            this.alignTextHorizontalLbl.Text = "Align Text Hori&zontal:";
            // 
            // alignTextHorizontalCmbBx
            // 
            this.alignTextHorizontalCmbBx.DisplayMember = "Text";
            this.alignTextHorizontalCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.alignTextHorizontalCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.alignTextHorizontalCmbBx.FormattingEnabled = true;
            this.alignTextHorizontalCmbBx.ItemHeight = 15;
            this.alignTextHorizontalCmbBx.Location = new System.Drawing.Point(438, 11);
            this.alignTextHorizontalCmbBx.Name = "alignTextHorizontalCmbBx";
            this.alignTextHorizontalCmbBx.Size = new System.Drawing.Size(121, 21);
            this.alignTextHorizontalCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.alignTextHorizontalCmbBx.TabIndex = 3;
            // 
            // styleLbl
            // 
            // 
            // 
            // 
            this.styleLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleLbl.Location = new System.Drawing.Point(8, 39);
            this.styleLbl.Name = "styleLbl";
            this.styleLbl.Size = new System.Drawing.Size(75, 19);
            this.styleLbl.TabIndex = 4;
            this.styleLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_LBL_STYLE_50";
            this.styleLbl.Text = "St&yle";
            // 
            // alignTextVerticalLbl
            // 
            // 
            // 
            // 
            this.alignTextVerticalLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.alignTextVerticalLbl.Location = new System.Drawing.Point(280, 39);
            this.alignTextVerticalLbl.Name = "alignTextVerticalLbl";
            this.alignTextVerticalLbl.Size = new System.Drawing.Size(155, 19);
            this.alignTextVerticalLbl.TabIndex = 6;
            this.alignTextVerticalLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_LBL_ALIGN_TEXT_VERTICAL_50" +
    "";
            this.alignTextVerticalLbl.Text = "Align Text &Vertical:";
            // 
            // styleCmbBx
            // 
            this.styleCmbBx.DisplayMember = "Text";
            this.styleCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.styleCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.styleCmbBx.FormattingEnabled = true;
            this.styleCmbBx.IntegralHeight = false;
            this.styleCmbBx.ItemHeight = 15;
            this.styleCmbBx.Location = new System.Drawing.Point(96, 38);
            this.styleCmbBx.Name = "styleCmbBx";
            this.styleCmbBx.Size = new System.Drawing.Size(131, 21);
            this.styleCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.styleCmbBx.TabIndex = 5;
            // 
            // lblLineSpacing
            // 
            // 
            // 
            // 
            this.lblLineSpacing.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLineSpacing.Location = new System.Drawing.Point(8, 39);
            this.lblLineSpacing.Name = "lblLineSpacing";
            this.lblLineSpacing.Size = new System.Drawing.Size(85, 19);
            this.lblLineSpacing.TabIndex = 4;
            this.lblLineSpacing.Tag = "TXT=WNV_TXT_MGR_LINE_SPACING_50";
            this.lblLineSpacing.Text = "&LineSpacing:";
            this.lblLineSpacing.Visible = false;
            // 
            // integerLineSpacing
            // 
            // 
            // 
            // 
            this.integerLineSpacing.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerLineSpacing.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.integerLineSpacing.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerLineSpacing.Location = new System.Drawing.Point(96, 38);
            this.integerLineSpacing.MaxValue = 127;
            this.integerLineSpacing.MinValue = -127;
            this.integerLineSpacing.Name = "integerLineSpacing";
            this.integerLineSpacing.ShowUpDown = true;
            this.integerLineSpacing.Size = new System.Drawing.Size(70, 21);
            this.integerLineSpacing.TabIndex = 5;
            this.integerLineSpacing.Value = 0;
            this.integerLineSpacing.Visible = false;
            // 
            // alignTextVerticalCmbBx
            // 
            this.alignTextVerticalCmbBx.DisplayMember = "Text";
            this.alignTextVerticalCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.alignTextVerticalCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.alignTextVerticalCmbBx.FormattingEnabled = true;
            this.alignTextVerticalCmbBx.ItemHeight = 15;
            this.alignTextVerticalCmbBx.Location = new System.Drawing.Point(438, 38);
            this.alignTextVerticalCmbBx.Name = "alignTextVerticalCmbBx";
            this.alignTextVerticalCmbBx.Size = new System.Drawing.Size(121, 21);
            this.alignTextVerticalCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.alignTextVerticalCmbBx.TabIndex = 7;
            // 
            // magnificationWLbl
            // 
            // 
            // 
            // 
            this.magnificationWLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.magnificationWLbl.Location = new System.Drawing.Point(8, 66);
            this.magnificationWLbl.Name = "magnificationWLbl";
            this.magnificationWLbl.Size = new System.Drawing.Size(157, 19);
            this.magnificationWLbl.TabIndex = 8;
            this.magnificationWLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_LBL_MAGNIFICATION_W_50";
            this.magnificationWLbl.Text = "Magnification            &W:";
            // 
            // magnificationHLbl
            // 
            // 
            // 
            // 
            this.magnificationHLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.magnificationHLbl.Location = new System.Drawing.Point(280, 66);
            this.magnificationHLbl.Name = "magnificationHLbl";
            this.magnificationHLbl.Size = new System.Drawing.Size(42, 19);
            this.magnificationHLbl.TabIndex = 12;
            this.magnificationHLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_H_50";
            this.magnificationHLbl.Text = "&H:";
            // 
            // magnificationWCmbBx
            // 
            this.magnificationWCmbBx.DisplayMember = "Text";
            this.magnificationWCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.magnificationWCmbBx.DropDownHeight = 150;
            this.magnificationWCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.magnificationWCmbBx.DropDownWidth = 50;
            this.magnificationWCmbBx.FormattingEnabled = true;
            this.magnificationWCmbBx.IntegralHeight = false;
            this.magnificationWCmbBx.ItemHeight = 15;
            this.magnificationWCmbBx.Location = new System.Drawing.Point(171, 65);
            this.magnificationWCmbBx.Name = "magnificationWCmbBx";
            this.magnificationWCmbBx.Size = new System.Drawing.Size(70, 21);
            this.magnificationWCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.magnificationWCmbBx.TabIndex = 9;
            // 
            // magnificationHCmbBx
            // 
            this.magnificationHCmbBx.DisplayMember = "Text";
            this.magnificationHCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.magnificationHCmbBx.DropDownHeight = 150;
            this.magnificationHCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.magnificationHCmbBx.FormattingEnabled = true;
            this.magnificationHCmbBx.IntegralHeight = false;
            this.magnificationHCmbBx.ItemHeight = 15;
            this.magnificationHCmbBx.Location = new System.Drawing.Point(339, 65);
            this.magnificationHCmbBx.Name = "magnificationHCmbBx";
            this.magnificationHCmbBx.Size = new System.Drawing.Size(70, 21);
            this.magnificationHCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.magnificationHCmbBx.TabIndex = 13;
            // 
            // setByStateChkBx
            // 
            // 
            // 
            // 
            this.setByStateChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.setByStateChkBx.Location = new System.Drawing.Point(8, 94);
            this.setByStateChkBx.Name = "setByStateChkBx";
            this.setByStateChkBx.Size = new System.Drawing.Size(256, 16);
            this.setByStateChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.setByStateChkBx.TabIndex = 14;
            this.setByStateChkBx.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_CHKBX_SET_BY_STATE_50";
            this.setByStateChkBx.Text = "Set &by State";
            // 
            // useTextManagerChkBx
            // 
            // 
            // 
            // 
            this.useTextManagerChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.useTextManagerChkBx.Location = new System.Drawing.Point(8, 119);
            this.useTextManagerChkBx.Name = "useTextManagerChkBx";
            this.useTextManagerChkBx.Size = new System.Drawing.Size(256, 16);
            this.useTextManagerChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.useTextManagerChkBx.TabIndex = 15;
            this.useTextManagerChkBx.Tag = "TXT=WNV_USETXTMGR_TITLE_50";
            this.useTextManagerChkBx.Text = "&Use Text Manager";
            // 
            // offTextTextColorLbl
            // 
            // 
            // 
            // 
            this.offTextTextColorLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offTextTextColorLbl.Location = new System.Drawing.Point(16, 109);
            this.offTextTextColorLbl.Name = "offTextTextColorLbl";
            this.offTextTextColorLbl.Size = new System.Drawing.Size(75, 19);
            this.offTextTextColorLbl.TabIndex = 4;
            this.offTextTextColorLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_OFF_LBL_TEXT_COLOR_50";
            this.offTextTextColorLbl.Text = "Text &Color:";
            // 
            // offTextLbl
            // 
            // 
            // 
            // 
            this.offTextLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offTextLbl.Location = new System.Drawing.Point(16, 6);
            this.offTextLbl.Name = "offTextLbl";
            this.offTextLbl.Size = new System.Drawing.Size(75, 19);
            this.offTextLbl.TabIndex = 0;
            this.offTextLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_OFF_LBL_TEXT_50";
            this.offTextLbl.Text = "&Text:";
            // 
            // offTextWindowsFontGrpPnl
            // 
            this.offTextWindowsFontGrpPnl.CanvasColor = System.Drawing.SystemColors.Control;
            this.offTextWindowsFontGrpPnl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.offTextWindowsFontGrpPnl.Controls.Add(this.offTextWindowsFontCharacterPitchIntInput);
            this.offTextWindowsFontGrpPnl.Controls.Add(this.offTextWindowsFontSpaceBetweenLinesIntInput);
            this.offTextWindowsFontGrpPnl.Controls.Add(this.offTextWindowsFontChangeBtn);
            this.offTextWindowsFontGrpPnl.Controls.Add(this.offTextWindowsFontSpaceBetweenLinesLbl);
            this.offTextWindowsFontGrpPnl.Controls.Add(this.offTextWindowsFontCharacterPitchLbl);
            this.offTextWindowsFontGrpPnl.Controls.Add(this.offTextWindowsFontStyleValueLbl);
            this.offTextWindowsFontGrpPnl.Controls.Add(this.offTextWindowsFontStyleLbl);
            this.offTextWindowsFontGrpPnl.Controls.Add(this.offTextWindowsFontCharacterSetValueLbl);
            this.offTextWindowsFontGrpPnl.Controls.Add(this.offTextWindowsFontCharacterSetLbl);
            this.offTextWindowsFontGrpPnl.Controls.Add(this.offTextWindowsFontSizeValueLbl);
            this.offTextWindowsFontGrpPnl.Controls.Add(this.offTextWindowsFontSizeLbl);
            this.offTextWindowsFontGrpPnl.Controls.Add(this.offTextWindowsFontFontValueLbl);
            this.offTextWindowsFontGrpPnl.Controls.Add(this.offTextWindowsFontFontLbl);
            this.offTextWindowsFontGrpPnl.DrawTitleBox = false;
            this.offTextWindowsFontGrpPnl.Location = new System.Drawing.Point(8, 137);
            this.offTextWindowsFontGrpPnl.Name = "offTextWindowsFontGrpPnl";
            this.offTextWindowsFontGrpPnl.Size = new System.Drawing.Size(369, 138);
            // 
            // 
            // 
            this.offTextWindowsFontGrpPnl.Style.BackColor = System.Drawing.SystemColors.Control;
            this.offTextWindowsFontGrpPnl.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.offTextWindowsFontGrpPnl.Style.BackColorGradientAngle = 90;
            this.offTextWindowsFontGrpPnl.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.offTextWindowsFontGrpPnl.Style.BorderBottomWidth = 1;
            this.offTextWindowsFontGrpPnl.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.offTextWindowsFontGrpPnl.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.offTextWindowsFontGrpPnl.Style.BorderLeftWidth = 1;
            this.offTextWindowsFontGrpPnl.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.offTextWindowsFontGrpPnl.Style.BorderRightWidth = 1;
            this.offTextWindowsFontGrpPnl.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.offTextWindowsFontGrpPnl.Style.BorderTopWidth = 1;
            this.offTextWindowsFontGrpPnl.Style.CornerDiameter = 4;
            this.offTextWindowsFontGrpPnl.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.offTextWindowsFontGrpPnl.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.offTextWindowsFontGrpPnl.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.offTextWindowsFontGrpPnl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.offTextWindowsFontGrpPnl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offTextWindowsFontGrpPnl.TabIndex = 0;
            this.offTextWindowsFontGrpPnl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_GRPBX_WINDOWS_FONT_50";
            this.offTextWindowsFontGrpPnl.Text = "Windows Font";
            // 
            // offTextWindowsFontCharacterPitchIntInput
            // 
            // 
            // 
            // 
            this.offTextWindowsFontCharacterPitchIntInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.offTextWindowsFontCharacterPitchIntInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.offTextWindowsFontCharacterPitchIntInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.offTextWindowsFontCharacterPitchIntInput.Location = new System.Drawing.Point(149, 85);
            this.offTextWindowsFontCharacterPitchIntInput.MaxValue = 100;
            this.offTextWindowsFontCharacterPitchIntInput.MinValue = 0;
            this.offTextWindowsFontCharacterPitchIntInput.Name = "offTextWindowsFontCharacterPitchIntInput";
            this.offTextWindowsFontCharacterPitchIntInput.ShowUpDown = true;
            this.offTextWindowsFontCharacterPitchIntInput.Size = new System.Drawing.Size(70, 21);
            this.offTextWindowsFontCharacterPitchIntInput.TabIndex = 11;
            // 
            // offTextWindowsFontSpaceBetweenLinesIntInput
            // 
            // 
            // 
            // 
            this.offTextWindowsFontSpaceBetweenLinesIntInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.offTextWindowsFontSpaceBetweenLinesIntInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.offTextWindowsFontSpaceBetweenLinesIntInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.offTextWindowsFontSpaceBetweenLinesIntInput.Location = new System.Drawing.Point(149, 56);
            this.offTextWindowsFontSpaceBetweenLinesIntInput.MaxValue = 100;
            this.offTextWindowsFontSpaceBetweenLinesIntInput.MinValue = 0;
            this.offTextWindowsFontSpaceBetweenLinesIntInput.Name = "offTextWindowsFontSpaceBetweenLinesIntInput";
            this.offTextWindowsFontSpaceBetweenLinesIntInput.ShowUpDown = true;
            this.offTextWindowsFontSpaceBetweenLinesIntInput.Size = new System.Drawing.Size(70, 21);
            this.offTextWindowsFontSpaceBetweenLinesIntInput.TabIndex = 9;
            // 
            // offTextWindowsFontChangeBtn
            // 
            this.offTextWindowsFontChangeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.offTextWindowsFontChangeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.offTextWindowsFontChangeBtn.Location = new System.Drawing.Point(221, 83);
            this.offTextWindowsFontChangeBtn.Name = "offTextWindowsFontChangeBtn";
            this.offTextWindowsFontChangeBtn.Size = new System.Drawing.Size(92, 24);
            this.offTextWindowsFontChangeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.offTextWindowsFontChangeBtn.TabIndex = 12;
            this.offTextWindowsFontChangeBtn.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_BTN_CHANGE_50";
            this.offTextWindowsFontChangeBtn.Text = "Chan&ge...";
            this.offTextWindowsFontChangeBtn.ThemeAware = true;
            // 
            // offTextWindowsFontSpaceBetweenLinesLbl
            // 
            this.offTextWindowsFontSpaceBetweenLinesLbl.AntiAlias = false;
            // 
            // 
            // 
            this.offTextWindowsFontSpaceBetweenLinesLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offTextWindowsFontSpaceBetweenLinesLbl.Location = new System.Drawing.Point(16, 57);
            this.offTextWindowsFontSpaceBetweenLinesLbl.Name = "offTextWindowsFontSpaceBetweenLinesLbl";
            this.offTextWindowsFontSpaceBetweenLinesLbl.Size = new System.Drawing.Size(110, 19);
            this.offTextWindowsFontSpaceBetweenLinesLbl.TabIndex = 8;
            this.offTextWindowsFontSpaceBetweenLinesLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_SPACE_BETWEEN_LINES_50";
            this.offTextWindowsFontSpaceBetweenLinesLbl.Text = "Space between lines:";
            // 
            // offTextWindowsFontCharacterPitchLbl
            // 
            // 
            // 
            // 
            this.offTextWindowsFontCharacterPitchLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offTextWindowsFontCharacterPitchLbl.Location = new System.Drawing.Point(16, 86);
            this.offTextWindowsFontCharacterPitchLbl.Name = "offTextWindowsFontCharacterPitchLbl";
            this.offTextWindowsFontCharacterPitchLbl.Size = new System.Drawing.Size(110, 19);
            this.offTextWindowsFontCharacterPitchLbl.TabIndex = 10;
            this.offTextWindowsFontCharacterPitchLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_CHARACTER_PITCH_50";
            this.offTextWindowsFontCharacterPitchLbl.Text = "Character pitch:";
            // 
            // offTextWindowsFontStyleValueLbl
            // 
            // 
            // 
            // 
            this.offTextWindowsFontStyleValueLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offTextWindowsFontStyleValueLbl.Location = new System.Drawing.Point(259, 31);
            this.offTextWindowsFontStyleValueLbl.Name = "offTextWindowsFontStyleValueLbl";
            this.offTextWindowsFontStyleValueLbl.Size = new System.Drawing.Size(90, 19);
            this.offTextWindowsFontStyleValueLbl.TabIndex = 7;
            // 
            // offTextWindowsFontStyleLbl
            // 
            // 
            // 
            // 
            this.offTextWindowsFontStyleLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offTextWindowsFontStyleLbl.Location = new System.Drawing.Point(211, 31);
            this.offTextWindowsFontStyleLbl.Name = "offTextWindowsFontStyleLbl";
            this.offTextWindowsFontStyleLbl.Size = new System.Drawing.Size(47, 19);
            this.offTextWindowsFontStyleLbl.TabIndex = 6;
            this.offTextWindowsFontStyleLbl.Tag = "TXT=WNV_TXT_MGR_STYLE_50";
            this.offTextWindowsFontStyleLbl.Text = "Style:";
            // 
            // offTextWindowsFontCharacterSetValueLbl
            // 
            // 
            // 
            // 
            this.offTextWindowsFontCharacterSetValueLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offTextWindowsFontCharacterSetValueLbl.Location = new System.Drawing.Point(95, 31);
            this.offTextWindowsFontCharacterSetValueLbl.Name = "offTextWindowsFontCharacterSetValueLbl";
            this.offTextWindowsFontCharacterSetValueLbl.Size = new System.Drawing.Size(112, 19);
            this.offTextWindowsFontCharacterSetValueLbl.TabIndex = 5;
            // 
            // offTextWindowsFontCharacterSetLbl
            // 
            // 
            // 
            // 
            this.offTextWindowsFontCharacterSetLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offTextWindowsFontCharacterSetLbl.Location = new System.Drawing.Point(16, 31);
            this.offTextWindowsFontCharacterSetLbl.Name = "offTextWindowsFontCharacterSetLbl";
            this.offTextWindowsFontCharacterSetLbl.Size = new System.Drawing.Size(80, 19);
            this.offTextWindowsFontCharacterSetLbl.TabIndex = 4;
            this.offTextWindowsFontCharacterSetLbl.Tag = "TXT=WNV_TXT_MGR_CHARACTER_SET_50";
            this.offTextWindowsFontCharacterSetLbl.Text = "Character Set:";
            // 
            // offTextWindowsFontSizeValueLbl
            // 
            // 
            // 
            // 
            this.offTextWindowsFontSizeValueLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offTextWindowsFontSizeValueLbl.Location = new System.Drawing.Point(259, 6);
            this.offTextWindowsFontSizeValueLbl.Name = "offTextWindowsFontSizeValueLbl";
            this.offTextWindowsFontSizeValueLbl.Size = new System.Drawing.Size(90, 19);
            this.offTextWindowsFontSizeValueLbl.TabIndex = 3;
            // 
            // offTextWindowsFontSizeLbl
            // 
            // 
            // 
            // 
            this.offTextWindowsFontSizeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offTextWindowsFontSizeLbl.Location = new System.Drawing.Point(211, 6);
            this.offTextWindowsFontSizeLbl.Name = "offTextWindowsFontSizeLbl";
            this.offTextWindowsFontSizeLbl.Size = new System.Drawing.Size(47, 19);
            this.offTextWindowsFontSizeLbl.TabIndex = 2;
            this.offTextWindowsFontSizeLbl.Tag = "TXT=WNV_COMMON_REGISTRATION_TXT_SIZE_50";
            this.offTextWindowsFontSizeLbl.Text = "Size:";
            // 
            // offTextWindowsFontFontValueLbl
            // 
            // 
            // 
            // 
            this.offTextWindowsFontFontValueLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offTextWindowsFontFontValueLbl.Location = new System.Drawing.Point(64, 6);
            this.offTextWindowsFontFontValueLbl.Name = "offTextWindowsFontFontValueLbl";
            this.offTextWindowsFontFontValueLbl.Size = new System.Drawing.Size(143, 19);
            this.offTextWindowsFontFontValueLbl.TabIndex = 1;
            // 
            // offTextWindowsFontFontLbl
            // 
            // 
            // 
            // 
            this.offTextWindowsFontFontLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offTextWindowsFontFontLbl.Location = new System.Drawing.Point(16, 6);
            this.offTextWindowsFontFontLbl.Name = "offTextWindowsFontFontLbl";
            this.offTextWindowsFontFontLbl.Size = new System.Drawing.Size(45, 19);
            this.offTextWindowsFontFontLbl.TabIndex = 0;
            this.offTextWindowsFontFontLbl.Tag = "TXT=WNV_TXT_MGR_FONT_50";
            this.offTextWindowsFontFontLbl.Text = "Font:";
            // 
            // offTextTextIDTxtBx
            // 
            this.offTextTextIDTxtBx.AcceptsReturn = true;
            // 
            // 
            // 
            this.offTextTextIDTxtBx.Border.Class = "TextBoxBorder";
            this.offTextTextIDTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offTextTextIDTxtBx.EnableTextEncoding = false;
            this.offTextTextIDTxtBx.Location = new System.Drawing.Point(16, 31);
            this.offTextTextIDTxtBx.MaxByteLength = ((uint)(0u));
            this.offTextTextIDTxtBx.Multiline = true;
            this.offTextTextIDTxtBx.Name = "offTextTextIDTxtBx";
            this.offTextTextIDTxtBx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.offTextTextIDTxtBx.Size = new System.Drawing.Size(361, 70);
            this.offTextTextIDTxtBx.TabIndex = 3;
            this.offTextTextIDTxtBx.TextEncoding = ((System.Text.Encoding)(resources.GetObject("offTextTextIDTxtBx.TextEncoding")));
            // 
            // onGrpPnl
            // 
            this.onGrpPnl.AccessibleName = "000";
            this.onGrpPnl.BackColor = System.Drawing.SystemColors.Control;
            this.onGrpPnl.CanvasColor = System.Drawing.SystemColors.Control;
            this.onGrpPnl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.onGrpPnl.Controls.Add(this.onTextTextIdBtn);
            this.onGrpPnl.Controls.Add(this.onTextIdIntInput);
            this.onGrpPnl.Controls.Add(this.onTextTextIDTxtBx);
            this.onGrpPnl.Controls.Add(this.onTextTextColorLbl);
            this.onGrpPnl.Controls.Add(this.onTextClrPckr);
            this.onGrpPnl.Controls.Add(this.onTextWindowsFontGrpPnl);
            this.onGrpPnl.Controls.Add(this.onTextIdLbl);
            this.onGrpPnl.Controls.Add(this.onTextLbl);
            this.onGrpPnl.DrawTitleBox = false;
            this.onGrpPnl.Location = new System.Drawing.Point(399, 141);
            this.onGrpPnl.Name = "onGrpPnl";
            this.onGrpPnl.Size = new System.Drawing.Size(386, 315);
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.onGrpPnl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.onGrpPnl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onGrpPnl.TabIndex = 17;
            this.onGrpPnl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_ON_GRPBOX_CAPTION_50";
            this.onGrpPnl.Text = "ON";
            // 
            // onTextTextIdBtn
            // 
            this.onTextTextIdBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.onTextTextIdBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.onTextTextIdBtn.Location = new System.Drawing.Point(173, 5);
            this.onTextTextIdBtn.Name = "onTextTextIdBtn";
            this.onTextTextIdBtn.Size = new System.Drawing.Size(20, 21);
            this.onTextTextIdBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.onTextTextIdBtn.TabIndex = 2;
            this.onTextTextIdBtn.Text = "...";
            this.onTextTextIdBtn.ThemeAware = true;
            // 
            // onTextIdIntInput
            // 
            // 
            // 
            // 
            this.onTextIdIntInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.onTextIdIntInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.onTextIdIntInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.onTextIdIntInput.Location = new System.Drawing.Point(104, 5);
            this.onTextIdIntInput.MaxValue = 32000;
            this.onTextIdIntInput.MinValue = 1;
            this.onTextIdIntInput.Name = "onTextIdIntInput";
            this.onTextIdIntInput.ShowUpDown = true;
            this.onTextIdIntInput.Size = new System.Drawing.Size(70, 21);
            this.onTextIdIntInput.TabIndex = 1;
            this.onTextIdIntInput.Value = 1;
            // 
            // onTextTextIDTxtBx
            // 
            this.onTextTextIDTxtBx.AcceptsReturn = true;
            // 
            // 
            // 
            this.onTextTextIDTxtBx.Border.Class = "TextBoxBorder";
            this.onTextTextIDTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTextTextIDTxtBx.EnableTextEncoding = false;
            this.onTextTextIDTxtBx.Location = new System.Drawing.Point(16, 31);
            this.onTextTextIDTxtBx.MaxByteLength = ((uint)(0u));
            this.onTextTextIDTxtBx.Multiline = true;
            this.onTextTextIDTxtBx.Name = "onTextTextIDTxtBx";
            this.onTextTextIDTxtBx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.onTextTextIDTxtBx.Size = new System.Drawing.Size(361, 70);
            this.onTextTextIDTxtBx.TabIndex = 3;
            this.onTextTextIDTxtBx.TextEncoding = ((System.Text.Encoding)(resources.GetObject("onTextTextIDTxtBx.TextEncoding")));
            // 
            // onTextTextColorLbl
            // 
            // 
            // 
            // 
            this.onTextTextColorLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTextTextColorLbl.Location = new System.Drawing.Point(16, 109);
            this.onTextTextColorLbl.Name = "onTextTextColorLbl";
            this.onTextTextColorLbl.Size = new System.Drawing.Size(75, 19);
            this.onTextTextColorLbl.TabIndex = 5;
            this.onTextTextColorLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ON_LBL_TEXT_COLOR_50";
            this.onTextTextColorLbl.Text = "Text Co&lor:";
            // 
            // onTextClrPckr
            // 
            this.onTextClrPckr.BackColor = System.Drawing.SystemColors.Control;
            this.onTextClrPckr.Location = new System.Drawing.Point(104, 107);
            this.onTextClrPckr.Name = "onTextClrPckr";
            this.onTextClrPckr.SelectedColor = System.Drawing.Color.Empty;
            this.onTextClrPckr.ShowNoneBtn = false;
            this.onTextClrPckr.ShowTMCBtn = false;
            this.onTextClrPckr.ShowTransparentBtn = false;
            this.onTextClrPckr.Size = new System.Drawing.Size(95, 24);
            this.onTextClrPckr.TabIndex = 6;
            // 
            // onTextWindowsFontGrpPnl
            // 
            this.onTextWindowsFontGrpPnl.CanvasColor = System.Drawing.SystemColors.Control;
            this.onTextWindowsFontGrpPnl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.onTextWindowsFontGrpPnl.Controls.Add(this.onTextWindowsFontCharacterPitchLbl);
            this.onTextWindowsFontGrpPnl.Controls.Add(this.onTextWindowsFontSpaceBetweenLinesLbl);
            this.onTextWindowsFontGrpPnl.Controls.Add(this.onTextWindowsFontCharacterPitchIntInput);
            this.onTextWindowsFontGrpPnl.Controls.Add(this.onTextWindowsFontSpaceBetweenLinesIntInput);
            this.onTextWindowsFontGrpPnl.Controls.Add(this.onTextWindowsFontChangeBtn);
            this.onTextWindowsFontGrpPnl.Controls.Add(this.onTextWindowsFontStyleValueLbl);
            this.onTextWindowsFontGrpPnl.Controls.Add(this.onTextWindowsFontStyleLbl);
            this.onTextWindowsFontGrpPnl.Controls.Add(this.onTextWindowsFontCharacterSetValueLbl);
            this.onTextWindowsFontGrpPnl.Controls.Add(this.onTextWindowsFontCharacterSetLbl);
            this.onTextWindowsFontGrpPnl.Controls.Add(this.onTextWindowsFontSizeValueLbl);
            this.onTextWindowsFontGrpPnl.Controls.Add(this.onTextWindowsFontSizeLbl);
            this.onTextWindowsFontGrpPnl.Controls.Add(this.onTextWindowsFontFontValueLbl);
            this.onTextWindowsFontGrpPnl.Controls.Add(this.onTextWindowsFontFontLbl);
            this.onTextWindowsFontGrpPnl.DrawTitleBox = false;
            this.onTextWindowsFontGrpPnl.Location = new System.Drawing.Point(8, 137);
            this.onTextWindowsFontGrpPnl.Name = "onTextWindowsFontGrpPnl";
            this.onTextWindowsFontGrpPnl.Size = new System.Drawing.Size(369, 138);
            // 
            // 
            // 
            this.onTextWindowsFontGrpPnl.Style.BackColor = System.Drawing.SystemColors.Control;
            this.onTextWindowsFontGrpPnl.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.onTextWindowsFontGrpPnl.Style.BackColorGradientAngle = 90;
            this.onTextWindowsFontGrpPnl.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.onTextWindowsFontGrpPnl.Style.BorderBottomWidth = 1;
            this.onTextWindowsFontGrpPnl.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.onTextWindowsFontGrpPnl.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.onTextWindowsFontGrpPnl.Style.BorderLeftWidth = 1;
            this.onTextWindowsFontGrpPnl.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.onTextWindowsFontGrpPnl.Style.BorderRightWidth = 1;
            this.onTextWindowsFontGrpPnl.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.onTextWindowsFontGrpPnl.Style.BorderTopWidth = 1;
            this.onTextWindowsFontGrpPnl.Style.CornerDiameter = 4;
            this.onTextWindowsFontGrpPnl.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.onTextWindowsFontGrpPnl.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.onTextWindowsFontGrpPnl.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.onTextWindowsFontGrpPnl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.onTextWindowsFontGrpPnl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTextWindowsFontGrpPnl.TabIndex = 7;
            this.onTextWindowsFontGrpPnl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_GRPBX_WINDOWS_FONT_50";
            this.onTextWindowsFontGrpPnl.Text = "Windows Font";
            // 
            // onTextWindowsFontCharacterPitchLbl
            // 
            // 
            // 
            // 
            this.onTextWindowsFontCharacterPitchLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTextWindowsFontCharacterPitchLbl.Location = new System.Drawing.Point(16, 84);
            this.onTextWindowsFontCharacterPitchLbl.Name = "onTextWindowsFontCharacterPitchLbl";
            this.onTextWindowsFontCharacterPitchLbl.Size = new System.Drawing.Size(117, 19);
            this.onTextWindowsFontCharacterPitchLbl.TabIndex = 10;
            this.onTextWindowsFontCharacterPitchLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_CHARACTER_PITCH_50";
            this.onTextWindowsFontCharacterPitchLbl.Text = "Character pitch:";
            // 
            // onTextWindowsFontSpaceBetweenLinesLbl
            // 
            // 
            // 
            // 
            this.onTextWindowsFontSpaceBetweenLinesLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTextWindowsFontSpaceBetweenLinesLbl.Location = new System.Drawing.Point(16, 57);
            this.onTextWindowsFontSpaceBetweenLinesLbl.Name = "onTextWindowsFontSpaceBetweenLinesLbl";
            this.onTextWindowsFontSpaceBetweenLinesLbl.Size = new System.Drawing.Size(117, 19);
            this.onTextWindowsFontSpaceBetweenLinesLbl.TabIndex = 8;
            this.onTextWindowsFontSpaceBetweenLinesLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_SPACE_BETWEEN_LINES_50";
            this.onTextWindowsFontSpaceBetweenLinesLbl.Text = "Space between lines:";
            // 
            // onTextWindowsFontCharacterPitchIntInput
            // 
            // 
            // 
            // 
            this.onTextWindowsFontCharacterPitchIntInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.onTextWindowsFontCharacterPitchIntInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.onTextWindowsFontCharacterPitchIntInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.onTextWindowsFontCharacterPitchIntInput.Location = new System.Drawing.Point(149, 85);
            this.onTextWindowsFontCharacterPitchIntInput.MaxValue = 100;
            this.onTextWindowsFontCharacterPitchIntInput.MinValue = 0;
            this.onTextWindowsFontCharacterPitchIntInput.Name = "onTextWindowsFontCharacterPitchIntInput";
            this.onTextWindowsFontCharacterPitchIntInput.ShowUpDown = true;
            this.onTextWindowsFontCharacterPitchIntInput.Size = new System.Drawing.Size(70, 21);
            this.onTextWindowsFontCharacterPitchIntInput.TabIndex = 11;
            // 
            // onTextWindowsFontSpaceBetweenLinesIntInput
            // 
            this.onTextWindowsFontSpaceBetweenLinesIntInput.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            // 
            // 
            // 
            this.onTextWindowsFontSpaceBetweenLinesIntInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.onTextWindowsFontSpaceBetweenLinesIntInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.onTextWindowsFontSpaceBetweenLinesIntInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.onTextWindowsFontSpaceBetweenLinesIntInput.Location = new System.Drawing.Point(149, 56);
            this.onTextWindowsFontSpaceBetweenLinesIntInput.MaxValue = 100;
            this.onTextWindowsFontSpaceBetweenLinesIntInput.MinValue = 0;
            this.onTextWindowsFontSpaceBetweenLinesIntInput.Name = "onTextWindowsFontSpaceBetweenLinesIntInput";
            this.onTextWindowsFontSpaceBetweenLinesIntInput.ShowUpDown = true;
            this.onTextWindowsFontSpaceBetweenLinesIntInput.Size = new System.Drawing.Size(70, 21);
            this.onTextWindowsFontSpaceBetweenLinesIntInput.TabIndex = 9;
            // 
            // onTextWindowsFontChangeBtn
            // 
            this.onTextWindowsFontChangeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.onTextWindowsFontChangeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.onTextWindowsFontChangeBtn.Location = new System.Drawing.Point(221, 83);
            this.onTextWindowsFontChangeBtn.Name = "onTextWindowsFontChangeBtn";
            this.onTextWindowsFontChangeBtn.Size = new System.Drawing.Size(92, 24);
            this.onTextWindowsFontChangeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.onTextWindowsFontChangeBtn.TabIndex = 12;
            this.onTextWindowsFontChangeBtn.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_BTN_CHANGE_50";
            this.onTextWindowsFontChangeBtn.Text = "Chan&ge...";
            this.onTextWindowsFontChangeBtn.ThemeAware = true;
            // 
            // onTextWindowsFontStyleValueLbl
            // 
            // 
            // 
            // 
            this.onTextWindowsFontStyleValueLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTextWindowsFontStyleValueLbl.Location = new System.Drawing.Point(259, 31);
            this.onTextWindowsFontStyleValueLbl.Name = "onTextWindowsFontStyleValueLbl";
            this.onTextWindowsFontStyleValueLbl.Size = new System.Drawing.Size(107, 19);
            this.onTextWindowsFontStyleValueLbl.TabIndex = 7;
            // 
            // onTextWindowsFontStyleLbl
            // 
            // 
            // 
            // 
            this.onTextWindowsFontStyleLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTextWindowsFontStyleLbl.Location = new System.Drawing.Point(211, 31);
            this.onTextWindowsFontStyleLbl.Name = "onTextWindowsFontStyleLbl";
            this.onTextWindowsFontStyleLbl.Size = new System.Drawing.Size(47, 19);
            this.onTextWindowsFontStyleLbl.TabIndex = 6;
            this.onTextWindowsFontStyleLbl.Tag = "TXT=WNV_TXT_MGR_STYLE_50";
            this.onTextWindowsFontStyleLbl.Text = "Style:";
            // 
            // onTextWindowsFontCharacterSetValueLbl
            // 
            // 
            // 
            // 
            this.onTextWindowsFontCharacterSetValueLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTextWindowsFontCharacterSetValueLbl.Location = new System.Drawing.Point(95, 31);
            this.onTextWindowsFontCharacterSetValueLbl.Name = "onTextWindowsFontCharacterSetValueLbl";
            this.onTextWindowsFontCharacterSetValueLbl.Size = new System.Drawing.Size(112, 19);
            this.onTextWindowsFontCharacterSetValueLbl.TabIndex = 5;
            // 
            // onTextWindowsFontCharacterSetLbl
            // 
            // 
            // 
            // 
            this.onTextWindowsFontCharacterSetLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTextWindowsFontCharacterSetLbl.Location = new System.Drawing.Point(16, 31);
            this.onTextWindowsFontCharacterSetLbl.Name = "onTextWindowsFontCharacterSetLbl";
            this.onTextWindowsFontCharacterSetLbl.Size = new System.Drawing.Size(80, 19);
            this.onTextWindowsFontCharacterSetLbl.TabIndex = 4;
            this.onTextWindowsFontCharacterSetLbl.Tag = "TXT=WNV_TXT_MGR_CHARACTER_SET_50";
            this.onTextWindowsFontCharacterSetLbl.Text = "Character Set:";
            // 
            // onTextWindowsFontSizeValueLbl
            // 
            // 
            // 
            // 
            this.onTextWindowsFontSizeValueLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTextWindowsFontSizeValueLbl.Location = new System.Drawing.Point(259, 6);
            this.onTextWindowsFontSizeValueLbl.Name = "onTextWindowsFontSizeValueLbl";
            this.onTextWindowsFontSizeValueLbl.Size = new System.Drawing.Size(107, 19);
            this.onTextWindowsFontSizeValueLbl.TabIndex = 3;
            // 
            // onTextWindowsFontSizeLbl
            // 
            // 
            // 
            // 
            this.onTextWindowsFontSizeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTextWindowsFontSizeLbl.Location = new System.Drawing.Point(211, 6);
            this.onTextWindowsFontSizeLbl.Name = "onTextWindowsFontSizeLbl";
            this.onTextWindowsFontSizeLbl.Size = new System.Drawing.Size(47, 19);
            this.onTextWindowsFontSizeLbl.TabIndex = 2;
            this.onTextWindowsFontSizeLbl.Tag = "TXT=WNV_COMMON_REGISTRATION_TXT_SIZE_50";
            this.onTextWindowsFontSizeLbl.Text = "Size:";
            // 
            // onTextWindowsFontFontValueLbl
            // 
            // 
            // 
            // 
            this.onTextWindowsFontFontValueLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTextWindowsFontFontValueLbl.Location = new System.Drawing.Point(64, 6);
            this.onTextWindowsFontFontValueLbl.Name = "onTextWindowsFontFontValueLbl";
            this.onTextWindowsFontFontValueLbl.Size = new System.Drawing.Size(143, 19);
            this.onTextWindowsFontFontValueLbl.TabIndex = 1;
            // 
            // onTextWindowsFontFontLbl
            // 
            // 
            // 
            // 
            this.onTextWindowsFontFontLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTextWindowsFontFontLbl.Location = new System.Drawing.Point(16, 6);
            this.onTextWindowsFontFontLbl.Name = "onTextWindowsFontFontLbl";
            this.onTextWindowsFontFontLbl.Size = new System.Drawing.Size(45, 19);
            this.onTextWindowsFontFontLbl.TabIndex = 0;
            this.onTextWindowsFontFontLbl.Tag = "TXT=WNV_TXT_MGR_FONT_50";
            this.onTextWindowsFontFontLbl.Text = "Font:";
            // 
            // onTextIdLbl
            // 
            // 
            // 
            // 
            this.onTextIdLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTextIdLbl.Location = new System.Drawing.Point(16, 6);
            this.onTextIdLbl.Name = "onTextIdLbl";
            this.onTextIdLbl.Size = new System.Drawing.Size(84, 19);
            this.onTextIdLbl.TabIndex = 0;
            this.onTextIdLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ON_LBL_TEXT_ID_50";
            this.onTextIdLbl.Text = "Te&xt ID:";
            // 
            // onTextLbl
            // 
            // 
            // 
            // 
            this.onTextLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTextLbl.Location = new System.Drawing.Point(16, 6);
            this.onTextLbl.Name = "onTextLbl";
            this.onTextLbl.Size = new System.Drawing.Size(75, 19);
            this.onTextLbl.TabIndex = 0;
            this.onTextLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ON_LBL_TEXT_50";
            this.onTextLbl.Text = "Te&xt:";
            // 
            // offGrpPnl
            // 
            this.offGrpPnl.CanvasColor = System.Drawing.SystemColors.Control;
            this.offGrpPnl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.offGrpPnl.Controls.Add(this.offTextTextIdBtn);
            this.offGrpPnl.Controls.Add(this.offTextIdIntInput);
            this.offGrpPnl.Controls.Add(this.offTextIdLbl);
            this.offGrpPnl.Controls.Add(this.offTextTextIDTxtBx);
            this.offGrpPnl.Controls.Add(this.offTextLbl);
            this.offGrpPnl.Controls.Add(this.offTextWindowsFontGrpPnl);
            this.offGrpPnl.Controls.Add(this.offTextTextColorLbl);
            this.offGrpPnl.Controls.Add(this.offTextClrPckr);
            this.offGrpPnl.DrawTitleBox = false;
            this.offGrpPnl.Location = new System.Drawing.Point(8, 141);
            this.offGrpPnl.Name = "offGrpPnl";
            this.offGrpPnl.Size = new System.Drawing.Size(386, 315);
            // 
            // 
            // 
            this.offGrpPnl.Style.BackColor = System.Drawing.SystemColors.Control;
            this.offGrpPnl.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.offGrpPnl.Style.BackColorGradientAngle = 90;
            this.offGrpPnl.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.offGrpPnl.Style.BorderBottomWidth = 1;
            this.offGrpPnl.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.offGrpPnl.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.offGrpPnl.Style.BorderLeftWidth = 1;
            this.offGrpPnl.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.offGrpPnl.Style.BorderRightWidth = 1;
            this.offGrpPnl.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.offGrpPnl.Style.BorderTopWidth = 1;
            this.offGrpPnl.Style.CornerDiameter = 4;
            this.offGrpPnl.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.offGrpPnl.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.offGrpPnl.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.offGrpPnl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.offGrpPnl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offGrpPnl.TabIndex = 16;
            this.offGrpPnl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_OFF_GRPBOX_CAPTION_50";
            this.offGrpPnl.Text = "OFF";
            // 
            // offTextTextIdBtn
            // 
            this.offTextTextIdBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.offTextTextIdBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.offTextTextIdBtn.Location = new System.Drawing.Point(173, 5);
            this.offTextTextIdBtn.Name = "offTextTextIdBtn";
            this.offTextTextIdBtn.Size = new System.Drawing.Size(20, 21);
            this.offTextTextIdBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.offTextTextIdBtn.TabIndex = 2;
            this.offTextTextIdBtn.Text = "...";
            this.offTextTextIdBtn.ThemeAware = true;
            // 
            // offTextIdIntInput
            // 
            // 
            // 
            // 
            this.offTextIdIntInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.offTextIdIntInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.offTextIdIntInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.offTextIdIntInput.Location = new System.Drawing.Point(104, 5);
            this.offTextIdIntInput.MaxValue = 32000;
            this.offTextIdIntInput.MinValue = 1;
            this.offTextIdIntInput.Name = "offTextIdIntInput";
            this.offTextIdIntInput.ShowUpDown = true;
            this.offTextIdIntInput.Size = new System.Drawing.Size(70, 21);
            this.offTextIdIntInput.TabIndex = 1;
            this.offTextIdIntInput.Value = 1;
            // 
            // offTextIdLbl
            // 
            // 
            // 
            // 
            this.offTextIdLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offTextIdLbl.Location = new System.Drawing.Point(16, 6);
            this.offTextIdLbl.Name = "offTextIdLbl";
            this.offTextIdLbl.Size = new System.Drawing.Size(86, 19);
            this.offTextIdLbl.TabIndex = 0;
            this.offTextIdLbl.Tag = "TXT=WNV_TEXT_ID_50";
            this.offTextIdLbl.Text = "&Text ID:";
            // 
            // offTextClrPckr
            // 
            this.offTextClrPckr.BackColor = System.Drawing.SystemColors.Control;
            this.offTextClrPckr.Location = new System.Drawing.Point(104, 106);
            this.offTextClrPckr.Name = "offTextClrPckr";
            this.offTextClrPckr.SelectedColor = System.Drawing.Color.Empty;
            this.offTextClrPckr.ShowNoneBtn = false;
            this.offTextClrPckr.ShowTMCBtn = false;
            this.offTextClrPckr.ShowTransparentBtn = false;
            this.offTextClrPckr.Size = new System.Drawing.Size(95, 24);
            this.offTextClrPckr.TabIndex = 6;
            // 
            // SizeIntegerInput
            // 
            // 
            // 
            // 
            this.SizeIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.SizeIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.SizeIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.SizeIntegerInput.Location = new System.Drawing.Point(337, 94);
            this.SizeIntegerInput.MaxValue = 128;
            this.SizeIntegerInput.MinValue = 8;
            this.SizeIntegerInput.Name = "SizeIntegerInput";
            this.SizeIntegerInput.ShowUpDown = true;
            this.SizeIntegerInput.Size = new System.Drawing.Size(70, 21);
            this.SizeIntegerInput.TabIndex = 11;
            this.SizeIntegerInput.Value = 8;
            // 
            // labelSizeForNumUpDown
            // 
            // 
            // 
            // 
            this.labelSizeForNumUpDown.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSizeForNumUpDown.Location = new System.Drawing.Point(270, 93);
            this.labelSizeForNumUpDown.Name = "labelSizeForNumUpDown";
            this.labelSizeForNumUpDown.Size = new System.Drawing.Size(65, 19);
            this.labelSizeForNumUpDown.TabIndex = 10;
            this.labelSizeForNumUpDown.Tag = "TXT=WNV_COMMON_FORMATTAB_SIZE_LABEL_50";
            this.labelSizeForNumUpDown.Text = "Si&ze:";
            this.labelSizeForNumUpDown.Visible=false;
            // 
            // CommonRegistrationTextPropertiesTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.labelSizeForNumUpDown);
            this.Controls.Add(this.lblLineSpacing);
            this.Controls.Add(this.integerLineSpacing);
            this.Controls.Add(this.SizeIntegerInput);
            this.Controls.Add(this.offGrpPnl);
            this.Controls.Add(this.onGrpPnl);
            this.Controls.Add(this.useTextManagerChkBx);
            this.Controls.Add(this.setByStateChkBx);
            this.Controls.Add(this.magnificationHCmbBx);
            this.Controls.Add(this.magnificationWCmbBx);
            this.Controls.Add(this.magnificationHLbl);
            this.Controls.Add(this.alignTextVerticalCmbBx);
            this.Controls.Add(this.styleCmbBx);
            this.Controls.Add(this.alignTextVerticalLbl);
            this.Controls.Add(this.styleLbl);
            this.Controls.Add(this.alignTextHorizontalCmbBx);
            this.Controls.Add(this.alignTextHorizontalLbl);
            this.Controls.Add(this.fontCmbBx);
            this.Controls.Add(this.fontLbl);
            this.Controls.Add(this.magnificationWLbl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CommonRegistrationTextPropertiesTabPage";
            this.Size = new System.Drawing.Size(792, 476);
            this.Tag = "WNV";
            this.offTextWindowsFontGrpPnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.offTextWindowsFontCharacterPitchIntInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offTextWindowsFontSpaceBetweenLinesIntInput)).EndInit();
            this.onGrpPnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.onTextIdIntInput)).EndInit();
            this.onTextWindowsFontGrpPnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.onTextWindowsFontCharacterPitchIntInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.onTextWindowsFontSpaceBetweenLinesIntInput)).EndInit();
            this.offGrpPnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.offTextIdIntInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeIntegerInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerLineSpacing)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevComponents.DotNetBar.LabelX alignTextHorizontalLbl;
        public DevComponents.DotNetBar.LabelX alignTextVerticalLbl;
        public DevComponents.DotNetBar.Controls.GroupPanel onGrpPnl;
        private DevComponents.DotNetBar.LabelX offTextWindowsFontFontLbl;
        private DevComponents.DotNetBar.LabelX offTextWindowsFontSizeLbl;
        private DevComponents.DotNetBar.LabelX onTextWindowsFontSizeLbl;
        private DevComponents.DotNetBar.LabelX onTextWindowsFontFontLbl;
        public DevComponents.DotNetBar.LabelX offTextLbl;
        private DevComponents.DotNetBar.LabelX offTextTextColorLbl;
        private DevComponents.DotNetBar.LabelX onTextTextColorLbl;
        public DevComponents.DotNetBar.Controls.GroupPanel offGrpPnl;
        private DevComponents.DotNetBar.LabelX onTextWindowsFontCharacterSetLbl;
        private DevComponents.DotNetBar.LabelX offTextWindowsFontStyleLbl;
        private DevComponents.DotNetBar.LabelX offTextWindowsFontCharacterSetLbl;
        private DevComponents.DotNetBar.LabelX onTextWindowsFontStyleLbl;
        private DevComponents.DotNetBar.LabelX offTextWindowsFontSpaceBetweenLinesLbl;
        private DevComponents.DotNetBar.LabelX offTextWindowsFontCharacterPitchLbl;
        private DevComponents.DotNetBar.LabelX onTextWindowsFontCharacterPitchLbl;
        private DevComponents.DotNetBar.LabelX onTextWindowsFontSpaceBetweenLinesLbl;
        public DevComponents.DotNetBar.Controls.ComboBoxEx fontCmbBx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx alignTextHorizontalCmbBx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx styleCmbBx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx alignTextVerticalCmbBx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx magnificationWCmbBx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx magnificationHCmbBx;
        public DevComponents.DotNetBar.Controls.CheckBoxX setByStateChkBx;
        public DevComponents.DotNetBar.Controls.CheckBoxX useTextManagerChkBx;
        public DevComponents.DotNetBar.LabelX offTextWindowsFontFontValueLbl;
        public DevComponents.DotNetBar.LabelX offTextWindowsFontSizeValueLbl;
        public DevComponents.DotNetBar.LabelX onTextWindowsFontSizeValueLbl;
        public DevComponents.DotNetBar.LabelX onTextWindowsFontFontValueLbl;
        public DevComponents.DotNetBar.LabelX onTextWindowsFontCharacterSetValueLbl;
        public DevComponents.DotNetBar.LabelX offTextWindowsFontStyleValueLbl;
        public DevComponents.DotNetBar.LabelX offTextWindowsFontCharacterSetValueLbl;
        public DevComponents.DotNetBar.LabelX onTextWindowsFontStyleValueLbl;
        public DevComponents.Editors.IntegerInput offTextWindowsFontCharacterPitchIntInput;
        public DevComponents.Editors.IntegerInput offTextWindowsFontSpaceBetweenLinesIntInput;
        public DevComponents.Editors.IntegerInput onTextWindowsFontCharacterPitchIntInput;
        public DevComponents.Editors.IntegerInput onTextWindowsFontSpaceBetweenLinesIntInput;
        public CustomColorPicker offTextClrPckr;
        public CustomColorPicker onTextClrPckr;
        public DevComponents.DotNetBar.Controls.GroupPanel offTextWindowsFontGrpPnl;
        public DevComponents.DotNetBar.Controls.GroupPanel onTextWindowsFontGrpPnl;
        public DevComponents.DotNetBar.LabelX offTextIdLbl;
        public DevComponents.DotNetBar.LabelX onTextIdLbl;
        public DevComponents.Editors.IntegerInput onTextIdIntInput;
        public DevComponents.Editors.IntegerInput offTextIdIntInput;
        public DevComponents.DotNetBar.ButtonX offTextTextIdBtn;
        public DevComponents.DotNetBar.ButtonX onTextTextIdBtn;
        public DevComponents.DotNetBar.ButtonX offTextWindowsFontChangeBtn;
        public DevComponents.DotNetBar.ButtonX onTextWindowsFontChangeBtn;
        public DevComponents.DotNetBar.LabelX styleLbl;
        public DevComponents.DotNetBar.LabelX magnificationWLbl;
        public DevComponents.DotNetBar.LabelX magnificationHLbl;
        public DevComponents.DotNetBar.LabelX onTextLbl;
        public DevComponents.DotNetBar.LabelX fontLbl;
        public DevComponents.Editors.IntegerInput SizeIntegerInput;
        public DevComponents.DotNetBar.LabelX labelSizeForNumUpDown;
        public WindOINV3.Global.WNVTextBoxControl offTextTextIDTxtBx;
        public WindOINV3.Global.WNVTextBoxControl onTextTextIDTxtBx;
        public DevComponents.DotNetBar.LabelX lblLineSpacing;
        public DevComponents.Editors.IntegerInput integerLineSpacing;
    }
}
