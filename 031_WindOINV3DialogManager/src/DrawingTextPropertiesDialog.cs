/*
 * Builds a fixed-size dialog for editing a drawn text item: font, style, alignment, text or text
 * ID, colours, magnification, animation, coordinates, text area and layer. The constructor lays
 * out the controls and wires up help. The key override sends F1 to the same help handler. Most
 * input controls are public fields, so other code fills and reads them; the class has no handlers
 * that move values between controls.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindOINV3.Global;

namespace WindOINV3.DialogManager
{
    public class DrawingTextPropertiesDialog : Form
    {
        #region Constructor
        public DrawingTextPropertiesDialog()
        {
            InitializeComponent();
            // The title-bar help button and F1 both run the shared help delegate. This
            // subscription binds to the delegate instance that field holds when the form is built.
            HelpButtonClicked += WindOINV3.CDC.Helper.HelpBtnClicked.Invoke;
          
        }
        #endregion

        #region Public Variables

        private System.ComponentModel.IContainer components;

        #region Labels

		public LabelX fontLbl;
		private LabelX alignTextHorizontalLbl;
		private LabelX textLbl;
		private LabelX windowsFontFontLbl;
		private LabelX windowsFontSizeLbl;
		private LabelX windowsFontStyleLbl;
		private LabelX windowsFontCharacterPitchLbl;
		private LabelX windowsFontSpaceBetweenLinesLbl;
		private LabelX windowsFontCharacterSetLbl;
		#endregion

        #region Combo Boxes

		public ComboBoxEx fontCmbBx;
		public ComboBoxEx styleCmbBx;
		public ComboBoxEx alignTextHorizontalCmbBx;
		public ComboBoxEx alignTextVerticalCmbBx;
		#endregion

        #region Check Boxes

		public CheckBoxX verticalWritingChkBx;
		public CheckBoxX useTextManagerChkBx;
		#endregion

        #region TextBoxes
        /// <summary>
        /// Multiline with AcceptsReturn and AcceptsTab, so Enter and Tab typed here go into the
        /// text instead of pressing OK or moving focus.
        /// </summary>
        public WNVTextBoxControl textAndTextIDTxtBx;
		#endregion

        #region LabelX

		public LabelX windowsFontSizeValueLbl;
		public LabelX windowsFontStyleValueLbl;
		public LabelX windowsFontFontValueLbl;
        public IntegerInput windowsFontSpaceBetweenLinesIntInput;
        public LabelX windowsFontCharacterSetValueLbl;
        public IntegerInput windowsFontCharacterPitchIntInput;
        private LabelX textColorLbl;
		public LabelX TextIdLbl;
		private LabelX backgroundColorLbl;
		private LabelX animationLbl;
        private LabelX coordinatesXLbl;
        private LabelX coordinatesYLbl;
		public IntegerInput coordinatesYIntInput;
		public ButtonX windowsFontChangeBtn;
		public IntegerInput TextIdIntInput;
		public ButtonX TextIdBtn;
        public CustomColorPicker textClrPckr;
        public CustomColorPicker backgroundClrPckr;
        public CustomColorPicker shadowClrPckr;
        public ComboBoxEx magnificationWCmbBx;
		public ComboBoxEx magnificationHCmbBx;
		public ComboBoxEx animationCmbBx;
		public CheckBoxX useTextAreaChkBx;
		public IntegerInput useTextAreaWIntInput;
		public IntegerInput useTextAreaHIntInput;
        #endregion

        #region ButtonX

        public ButtonX btnOk, btnCancel, btnPreview;
        #endregion

        #region LabelX
        public LabelX styleLbl;
        public LabelX shadowLbl;
        public LabelX magnificationHLbl;
        public LabelX magnificationWLbl;
        #endregion

        #region Panel

        public GroupPanel windowsFontGrpPnl;
        #endregion

        #region LabelX
        public LabelX alignTextVerticalLbl;
        public LabelX useTextAreaWLbl;
        public LabelX useTextAreaHLbl;
        private LabelX labelX1;
        public IntegerInput coordinatesXIntInput;
        #endregion

        #region CheckBoxX

        public CheckBoxX frontLayer;
        #endregion

        #region Size and Spacing
        /// <summary>
        /// These start hidden and overlap other controls: the spacing pair sits on the style row
        /// and the size pair on the magnification W row. Only one set of each shows unless Visible
        /// changes.
        /// </summary>
        public LabelX lblSize;
        public IntegerInput integerInputSize;
        public LabelX lblLineSpacing;
        public LabelX lblCharacterSpacing;
        public IntegerInput integerLineSpacing;
        #endregion
        #endregion

        #region Protected Methods
        /// <summary>
        /// F1 is consumed and sent to the help delegate with this form as sender and null args;
        /// other keys take the normal path.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool val = true;

            if (keyData == Keys.F1)
            {
                WindOINV3.CDC.Helper.HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                val = base.ProcessCmdKey(ref msg, keyData);
            }

            // True for F1 marks the key handled so no control sees it.
            return val;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// BeginInit/EndInit let each IntegerInput take its limits and Value together, e.g.
        /// integerInputSize gets MinValue 8 and Value 8. Cancel carries DialogResult.Cancel, so Esc
        /// closes with that result, while OK sets none.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnPreview = new DevComponents.DotNetBar.ButtonX();
            this.fontLbl = new DevComponents.DotNetBar.LabelX();
            this.fontCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.styleLbl = new DevComponents.DotNetBar.LabelX();
            this.styleCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblLineSpacing = new DevComponents.DotNetBar.LabelX();
            this.lblCharacterSpacing = new DevComponents.DotNetBar.LabelX();
            this.integerLineSpacing = new DevComponents.Editors.IntegerInput();
            this.alignTextHorizontalLbl = new DevComponents.DotNetBar.LabelX();
            this.alignTextHorizontalCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.alignTextVerticalLbl = new DevComponents.DotNetBar.LabelX();
            this.alignTextVerticalCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.verticalWritingChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.useTextManagerChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.textLbl = new DevComponents.DotNetBar.LabelX();
            this.textAndTextIDTxtBx = new WindOINV3.Global.WNVTextBoxControl();
            this.windowsFontGrpPnl = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.windowsFontChangeBtn = new DevComponents.DotNetBar.ButtonX();
            this.windowsFontCharacterPitchIntInput = new DevComponents.Editors.IntegerInput();
            this.windowsFontSpaceBetweenLinesIntInput = new DevComponents.Editors.IntegerInput();
            this.windowsFontCharacterPitchLbl = new DevComponents.DotNetBar.LabelX();
            this.windowsFontSpaceBetweenLinesLbl = new DevComponents.DotNetBar.LabelX();
            this.windowsFontCharacterSetValueLbl = new DevComponents.DotNetBar.LabelX();
            this.windowsFontCharacterSetLbl = new DevComponents.DotNetBar.LabelX();
            this.windowsFontSizeValueLbl = new DevComponents.DotNetBar.LabelX();
            this.windowsFontSizeLbl = new DevComponents.DotNetBar.LabelX();
            this.windowsFontStyleValueLbl = new DevComponents.DotNetBar.LabelX();
            this.windowsFontStyleLbl = new DevComponents.DotNetBar.LabelX();
            this.windowsFontFontValueLbl = new DevComponents.DotNetBar.LabelX();
            this.windowsFontFontLbl = new DevComponents.DotNetBar.LabelX();
            this.textColorLbl = new DevComponents.DotNetBar.LabelX();
            this.TextIdLbl = new DevComponents.DotNetBar.LabelX();
            this.TextIdIntInput = new DevComponents.Editors.IntegerInput();
            this.TextIdBtn = new DevComponents.DotNetBar.ButtonX();
            this.backgroundColorLbl = new DevComponents.DotNetBar.LabelX();
            this.shadowLbl = new DevComponents.DotNetBar.LabelX();
            this.magnificationWLbl = new DevComponents.DotNetBar.LabelX();
            this.magnificationWCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.magnificationHLbl = new DevComponents.DotNetBar.LabelX();
            this.magnificationHCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.animationLbl = new DevComponents.DotNetBar.LabelX();
            this.animationCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.coordinatesXLbl = new DevComponents.DotNetBar.LabelX();
            this.coordinatesYLbl = new DevComponents.DotNetBar.LabelX();
            this.coordinatesYIntInput = new DevComponents.Editors.IntegerInput();
            this.useTextAreaChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.useTextAreaWLbl = new DevComponents.DotNetBar.LabelX();
            this.useTextAreaWIntInput = new DevComponents.Editors.IntegerInput();
            this.useTextAreaHLbl = new DevComponents.DotNetBar.LabelX();
            this.useTextAreaHIntInput = new DevComponents.Editors.IntegerInput();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.coordinatesXIntInput = new DevComponents.Editors.IntegerInput();
            this.frontLayer = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.shadowClrPckr = new CustomColorPicker();
            this.backgroundClrPckr = new CustomColorPicker();
            this.textClrPckr = new CustomColorPicker();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.integerInputSize = new DevComponents.Editors.IntegerInput();
            this.windowsFontGrpPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.windowsFontCharacterPitchIntInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.windowsFontSpaceBetweenLinesIntInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextIdIntInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coordinatesYIntInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.useTextAreaWIntInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.useTextAreaHIntInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coordinatesXIntInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerLineSpacing)).BeginInit();
            this.SuspendLayout();
            // 
            // fontLbl
            // 
            this.fontLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.fontLbl.Location = new System.Drawing.Point(12, 12);
            this.fontLbl.Name = "fontLbl";
            this.fontLbl.Size = new System.Drawing.Size(61, 19);
            this.fontLbl.TabIndex = 0;
            this.fontLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_LBL_FONT";
            this.fontLbl.Text = "&Font:";
            // 
            // fontCmbBx
            // 
            this.fontCmbBx.DisplayMember = "Text";
            this.fontCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fontCmbBx.DropDownHeight = 170;
            this.fontCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fontCmbBx.FormattingEnabled = true;
            this.fontCmbBx.IntegralHeight = false;
            this.fontCmbBx.ItemHeight = 15;
            this.fontCmbBx.Location = new System.Drawing.Point(95, 11);
            this.fontCmbBx.Name = "fontCmbBx";
            this.fontCmbBx.Size = new System.Drawing.Size(131, 21);
            this.fontCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.fontCmbBx.TabIndex = 1;
            // 
            // styleLbl
            // 
            this.styleLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleLbl.Location = new System.Drawing.Point(12, 39);
            this.styleLbl.Name = "styleLbl";
            this.styleLbl.Size = new System.Drawing.Size(61, 19);
            this.styleLbl.TabIndex = 3;
            this.styleLbl.Tag = "TXT=WNV_DRAWING_TEXT_PROPERTIES_LBL_STYLE_50";
            this.styleLbl.Text = "&Style:";
            // 
            // styleCmbBx
            // 
            this.styleCmbBx.DisplayMember = "Text";
            this.styleCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.styleCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.styleCmbBx.FormattingEnabled = true;
            this.styleCmbBx.ItemHeight = 15;
            this.styleCmbBx.Location = new System.Drawing.Point(95, 38);
            this.styleCmbBx.Name = "styleCmbBx";
            this.styleCmbBx.Size = new System.Drawing.Size(131, 21);
            this.styleCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.styleCmbBx.TabIndex = 4;
            // 
            // lblLineSpacing
            // 
            this.lblLineSpacing.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLineSpacing.Location = new System.Drawing.Point(12, 39);
            this.lblLineSpacing.Name = "lblLineSpacing";
            this.lblLineSpacing.Size = new System.Drawing.Size(105, 19);
            this.lblLineSpacing.TabIndex = 5;
            this.lblLineSpacing.Tag = "TXT=WNV_TXT_MGR_LINE_SPACING_50";
            this.lblLineSpacing.Text = "&LineSpacing:";
            this.lblLineSpacing.Visible = false;
            // 
            // lblCharacterSpacing
            // 
            this.lblCharacterSpacing.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCharacterSpacing.Location = new System.Drawing.Point(12, 39);
            this.lblCharacterSpacing.Name = "lblCharacterSpacing";
            this.lblCharacterSpacing.Size = new System.Drawing.Size(105, 19);
            this.lblCharacterSpacing.TabIndex = 6;
            this.lblCharacterSpacing.Tag = "TXT=WNV_TXT_MGR_CHARACTER_SPACING_50";
            this.lblCharacterSpacing.Text = "Character&Spacing:";
            this.lblCharacterSpacing.Visible = false;
            // 
            // integerLineSpacing
            // 
            this.integerLineSpacing.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerLineSpacing.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerLineSpacing.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerLineSpacing.Location = new System.Drawing.Point(151, 38);
            this.integerLineSpacing.MaxValue = 127;
            this.integerLineSpacing.MinValue = -127;
            this.integerLineSpacing.Name = "integerLineSpacing";
            this.integerLineSpacing.ShowUpDown = true;
            this.integerLineSpacing.Size = new System.Drawing.Size(70, 21);
            this.integerLineSpacing.TabIndex = 7;
            this.integerLineSpacing.Value = 0;
            this.integerLineSpacing.Visible = false;
            // 
            // alignTextHorizontalLbl
            // 
            this.alignTextHorizontalLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.alignTextHorizontalLbl.Location = new System.Drawing.Point(12, 66);
            this.alignTextHorizontalLbl.Name = "alignTextHorizontalLbl";
            this.alignTextHorizontalLbl.Size = new System.Drawing.Size(119, 19);
            this.alignTextHorizontalLbl.TabIndex = 8;
            this.alignTextHorizontalLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_LBL_ALIGN_TEXT_HORIZONTAL_50" +
    "";
            this.alignTextHorizontalLbl.Text = "Align Text Hori&zontal:";
            // 
            // alignTextHorizontalCmbBx
            // 
            this.alignTextHorizontalCmbBx.DisplayMember = "Text";
            this.alignTextHorizontalCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.alignTextHorizontalCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.alignTextHorizontalCmbBx.FormattingEnabled = true;
            this.alignTextHorizontalCmbBx.ItemHeight = 15;
            this.alignTextHorizontalCmbBx.Location = new System.Drawing.Point(151, 65);
            this.alignTextHorizontalCmbBx.Name = "alignTextHorizontalCmbBx";
            this.alignTextHorizontalCmbBx.Size = new System.Drawing.Size(121, 21);
            this.alignTextHorizontalCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.alignTextHorizontalCmbBx.TabIndex = 9;
            // 
            // alignTextVerticalLbl
            // 
            this.alignTextVerticalLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.alignTextVerticalLbl.Location = new System.Drawing.Point(12, 93);
            this.alignTextVerticalLbl.Name = "alignTextVerticalLbl";
            this.alignTextVerticalLbl.Size = new System.Drawing.Size(119, 19);
            this.alignTextVerticalLbl.TabIndex = 10;
            this.alignTextVerticalLbl.Tag = "TXT=WNV_DRAWING_TEXT_PROPERTIES_LBL_ALIGN_TEXT_VERTICAL_50";
            this.alignTextVerticalLbl.Text = "Align Text Ve&rtical:";
            // 
            // alignTextVerticalCmbBx
            // 
            this.alignTextVerticalCmbBx.DisplayMember = "Text";
            this.alignTextVerticalCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.alignTextVerticalCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.alignTextVerticalCmbBx.FormattingEnabled = true;
            this.alignTextVerticalCmbBx.ItemHeight = 15;
            this.alignTextVerticalCmbBx.Location = new System.Drawing.Point(151, 92);
            this.alignTextVerticalCmbBx.Name = "alignTextVerticalCmbBx";
            this.alignTextVerticalCmbBx.Size = new System.Drawing.Size(121, 21);
            this.alignTextVerticalCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.alignTextVerticalCmbBx.TabIndex = 11;
            // 
            // verticalWritingChkBx
            // 
            this.verticalWritingChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.verticalWritingChkBx.Location = new System.Drawing.Point(12, 119);
            this.verticalWritingChkBx.Name = "verticalWritingChkBx";
            this.verticalWritingChkBx.Size = new System.Drawing.Size(119, 16);
            this.verticalWritingChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.verticalWritingChkBx.TabIndex = 12;
            this.verticalWritingChkBx.Tag = "TXT=WNV_DRAWING_TEXT_PROPERTIES_CHKBX_VERTICAL_WRITING_50";
            this.verticalWritingChkBx.Text = "&Vertical Writing";
            // 
            // useTextManagerChkBx
            // 
            this.useTextManagerChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.useTextManagerChkBx.Location = new System.Drawing.Point(12, 141);
            this.useTextManagerChkBx.Name = "useTextManagerChkBx";
            this.useTextManagerChkBx.Size = new System.Drawing.Size(204, 16);
            this.useTextManagerChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.useTextManagerChkBx.TabIndex = 13;
            this.useTextManagerChkBx.Tag = "TXT=WNV_USETXTGROUP_TITLE_50";
            this.useTextManagerChkBx.Text = "&Use Text Manager";
            // 
            // textLbl
            // 
            this.textLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textLbl.Location = new System.Drawing.Point(12, 164);
            this.textLbl.Name = "textLbl";
            this.textLbl.Size = new System.Drawing.Size(75, 19);
            this.textLbl.TabIndex = 14;
            this.textLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_OFF_LBL_TEXT_50";
            this.textLbl.Text = "&Text:";
            // 
            // windowsFontGrpPnl
            // 
            this.windowsFontGrpPnl.CanvasColor = System.Drawing.SystemColors.Control;
            this.windowsFontGrpPnl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.windowsFontGrpPnl.Controls.Add(this.windowsFontChangeBtn);
            this.windowsFontGrpPnl.Controls.Add(this.windowsFontCharacterPitchIntInput);
            this.windowsFontGrpPnl.Controls.Add(this.windowsFontSpaceBetweenLinesIntInput);
            this.windowsFontGrpPnl.Controls.Add(this.windowsFontCharacterPitchLbl);
            this.windowsFontGrpPnl.Controls.Add(this.windowsFontSpaceBetweenLinesLbl);
            this.windowsFontGrpPnl.Controls.Add(this.windowsFontCharacterSetValueLbl);
            this.windowsFontGrpPnl.Controls.Add(this.windowsFontCharacterSetLbl);
            this.windowsFontGrpPnl.Controls.Add(this.windowsFontSizeValueLbl);
            this.windowsFontGrpPnl.Controls.Add(this.windowsFontSizeLbl);
            this.windowsFontGrpPnl.Controls.Add(this.windowsFontStyleValueLbl);
            this.windowsFontGrpPnl.Controls.Add(this.windowsFontStyleLbl);
            this.windowsFontGrpPnl.Controls.Add(this.windowsFontFontValueLbl);
            this.windowsFontGrpPnl.Controls.Add(this.windowsFontFontLbl);
            this.windowsFontGrpPnl.DrawTitleBox = false;
            this.windowsFontGrpPnl.Location = new System.Drawing.Point(299, 10);
            this.windowsFontGrpPnl.Name = "windowsFontGrpPnl";
            this.windowsFontGrpPnl.Size = new System.Drawing.Size(355, 174);
            this.windowsFontGrpPnl.Style.BackColor = System.Drawing.SystemColors.Control;
            this.windowsFontGrpPnl.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.windowsFontGrpPnl.Style.BackColorGradientAngle = 90;
            this.windowsFontGrpPnl.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.windowsFontGrpPnl.Style.BorderBottomWidth = 1;
            this.windowsFontGrpPnl.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.windowsFontGrpPnl.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.windowsFontGrpPnl.Style.BorderLeftWidth = 1;
            this.windowsFontGrpPnl.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.windowsFontGrpPnl.Style.BorderRightWidth = 1;
            this.windowsFontGrpPnl.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.windowsFontGrpPnl.Style.BorderTopWidth = 1;
            this.windowsFontGrpPnl.Style.CornerDiameter = 4;
            this.windowsFontGrpPnl.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.windowsFontGrpPnl.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.windowsFontGrpPnl.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.windowsFontGrpPnl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.windowsFontGrpPnl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.windowsFontGrpPnl.TabIndex = 2;
            this.windowsFontGrpPnl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_GRPBX_WINDOWS_FONT_50";
            this.windowsFontGrpPnl.Text = "Windows Font";
            // 
            // windowsFontChangeBtn
            // 
            this.windowsFontChangeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.windowsFontChangeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.windowsFontChangeBtn.Location = new System.Drawing.Point(231, 124);
            this.windowsFontChangeBtn.Name = "windowsFontChangeBtn";
            this.windowsFontChangeBtn.Size = new System.Drawing.Size(100, 24);
            this.windowsFontChangeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.windowsFontChangeBtn.TabIndex = 12;
            this.windowsFontChangeBtn.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_BTN_CHANGE_50";
            this.windowsFontChangeBtn.Text = "Chan&ge...";
            this.windowsFontChangeBtn.ThemeAware = true;
            // 
            // windowsFontCharacterPitchIntInput
            // 
            this.windowsFontCharacterPitchIntInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.windowsFontCharacterPitchIntInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.windowsFontCharacterPitchIntInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.windowsFontCharacterPitchIntInput.Location = new System.Drawing.Point(152, 101);
            this.windowsFontCharacterPitchIntInput.MaxValue = 100;
            this.windowsFontCharacterPitchIntInput.MinValue = 0;
            this.windowsFontCharacterPitchIntInput.Name = "windowsFontCharacterPitchIntInput";
            this.windowsFontCharacterPitchIntInput.ShowUpDown = true;
            this.windowsFontCharacterPitchIntInput.Size = new System.Drawing.Size(70, 21);
            this.windowsFontCharacterPitchIntInput.TabIndex = 9;
            // 
            // windowsFontSpaceBetweenLinesIntInput
            // 
            this.windowsFontSpaceBetweenLinesIntInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.windowsFontSpaceBetweenLinesIntInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.windowsFontSpaceBetweenLinesIntInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.windowsFontSpaceBetweenLinesIntInput.Location = new System.Drawing.Point(152, 126);
            this.windowsFontSpaceBetweenLinesIntInput.MaxValue = 100;
            this.windowsFontSpaceBetweenLinesIntInput.MinValue = 0;
            this.windowsFontSpaceBetweenLinesIntInput.Name = "windowsFontSpaceBetweenLinesIntInput";
            this.windowsFontSpaceBetweenLinesIntInput.ShowUpDown = true;
            this.windowsFontSpaceBetweenLinesIntInput.Size = new System.Drawing.Size(70, 21);
            this.windowsFontSpaceBetweenLinesIntInput.TabIndex = 11;
            // 
            // windowsFontCharacterPitchLbl
            // 
            this.windowsFontCharacterPitchLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.windowsFontCharacterPitchLbl.Location = new System.Drawing.Point(16, 102);
            this.windowsFontCharacterPitchLbl.Name = "windowsFontCharacterPitchLbl";
            this.windowsFontCharacterPitchLbl.Size = new System.Drawing.Size(100, 19);
            this.windowsFontCharacterPitchLbl.TabIndex = 8;
            this.windowsFontCharacterPitchLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_CHARACTER_PITCH_50";
            this.windowsFontCharacterPitchLbl.Text = "Character pitch:";
            // 
            // windowsFontSpaceBetweenLinesLbl
            // 
            this.windowsFontSpaceBetweenLinesLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.windowsFontSpaceBetweenLinesLbl.Location = new System.Drawing.Point(16, 127);
            this.windowsFontSpaceBetweenLinesLbl.Name = "windowsFontSpaceBetweenLinesLbl";
            this.windowsFontSpaceBetweenLinesLbl.Size = new System.Drawing.Size(116, 19);
            this.windowsFontSpaceBetweenLinesLbl.TabIndex = 10;
            this.windowsFontSpaceBetweenLinesLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_SPACE_BETWEEN_LINES_50";
            this.windowsFontSpaceBetweenLinesLbl.Text = "Space between lines:";
            // 
            // windowsFontCharacterSetValueLbl
            // 
            this.windowsFontCharacterSetValueLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.windowsFontCharacterSetValueLbl.Location = new System.Drawing.Point(152, 77);
            this.windowsFontCharacterSetValueLbl.Name = "windowsFontCharacterSetValueLbl";
            this.windowsFontCharacterSetValueLbl.Size = new System.Drawing.Size(75, 19);
            this.windowsFontCharacterSetValueLbl.TabIndex = 7;
            // 
            // windowsFontCharacterSetLbl
            // 
            this.windowsFontCharacterSetLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.windowsFontCharacterSetLbl.Location = new System.Drawing.Point(16, 77);
            this.windowsFontCharacterSetLbl.Name = "windowsFontCharacterSetLbl";
            this.windowsFontCharacterSetLbl.Size = new System.Drawing.Size(90, 19);
            this.windowsFontCharacterSetLbl.TabIndex = 6;
            this.windowsFontCharacterSetLbl.Tag = "TXT=WNV_TXT_MGR_CHARACTER_SET_50";
            this.windowsFontCharacterSetLbl.Text = "Character Set:";
            // 
            // windowsFontSizeValueLbl
            // 
            this.windowsFontSizeValueLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.windowsFontSizeValueLbl.Location = new System.Drawing.Point(152, 52);
            this.windowsFontSizeValueLbl.Name = "windowsFontSizeValueLbl";
            this.windowsFontSizeValueLbl.Size = new System.Drawing.Size(75, 19);
            this.windowsFontSizeValueLbl.TabIndex = 5;
            // 
            // windowsFontSizeLbl
            // 
            this.windowsFontSizeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.windowsFontSizeLbl.Location = new System.Drawing.Point(16, 52);
            this.windowsFontSizeLbl.Name = "windowsFontSizeLbl";
            this.windowsFontSizeLbl.Size = new System.Drawing.Size(65, 19);
            this.windowsFontSizeLbl.TabIndex = 4;
            this.windowsFontSizeLbl.Tag = "TXT=WNV_TXT_MGR_SIZE_50";
            this.windowsFontSizeLbl.Text = "Size:";
            // 
            // windowsFontStyleValueLbl
            // 
            this.windowsFontStyleValueLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.windowsFontStyleValueLbl.Location = new System.Drawing.Point(152, 25);
            this.windowsFontStyleValueLbl.Name = "windowsFontStyleValueLbl";
            this.windowsFontStyleValueLbl.Size = new System.Drawing.Size(75, 19);
            this.windowsFontStyleValueLbl.TabIndex = 3;
            // 
            // windowsFontStyleLbl
            // 
            this.windowsFontStyleLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.windowsFontStyleLbl.Location = new System.Drawing.Point(16, 27);
            this.windowsFontStyleLbl.Name = "windowsFontStyleLbl";
            this.windowsFontStyleLbl.Size = new System.Drawing.Size(80, 19);
            this.windowsFontStyleLbl.TabIndex = 2;
            this.windowsFontStyleLbl.Tag = "TXT=WNV_TXT_MGR_STYLE_50";
            this.windowsFontStyleLbl.Text = "Style:";
            // 
            // windowsFontFontValueLbl
            // 
            this.windowsFontFontValueLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.windowsFontFontValueLbl.Location = new System.Drawing.Point(152, 2);
            this.windowsFontFontValueLbl.Name = "windowsFontFontValueLbl";
            this.windowsFontFontValueLbl.Size = new System.Drawing.Size(167, 19);
            this.windowsFontFontValueLbl.TabIndex = 1;
            // 
            // windowsFontFontLbl
            // 
            this.windowsFontFontLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.windowsFontFontLbl.Location = new System.Drawing.Point(16, 2);
            this.windowsFontFontLbl.Name = "windowsFontFontLbl";
            this.windowsFontFontLbl.Size = new System.Drawing.Size(65, 19);
            this.windowsFontFontLbl.TabIndex = 0;
            this.windowsFontFontLbl.Tag = "TXT=WNV_TXT_MGR_FONT_50";
            this.windowsFontFontLbl.Text = "Font:";
            // 
            // textColorLbl
            // 
            this.textColorLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textColorLbl.Location = new System.Drawing.Point(12, 318);
            this.textColorLbl.Name = "textColorLbl";
            this.textColorLbl.Size = new System.Drawing.Size(90, 19);
            this.textColorLbl.TabIndex = 18;
            this.textColorLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_OFF_LBL_TEXT_COLOR_50";
            this.textColorLbl.Text = "Text &Color:";
            // 
            // TextIdLbl
            // 
            this.TextIdLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TextIdLbl.Location = new System.Drawing.Point(12, 164);
            this.TextIdLbl.Name = "TextIdLbl";
            this.TextIdLbl.Size = new System.Drawing.Size(82, 19);
            this.TextIdLbl.TabIndex = 13;
            this.TextIdLbl.Tag = "TXT=WNV_TEXT_ID_50";
            this.TextIdLbl.Text = "&Text ID:";
            // 
            // TextIdIntInput
            // 
            this.TextIdIntInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.TextIdIntInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TextIdIntInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.TextIdIntInput.Location = new System.Drawing.Point(127, 163);
            this.TextIdIntInput.MaxValue = 32000;
            this.TextIdIntInput.MinValue = 1;
            this.TextIdIntInput.Name = "TextIdIntInput";
            this.TextIdIntInput.ShowUpDown = true;
            this.TextIdIntInput.Size = new System.Drawing.Size(70, 21);
            this.TextIdIntInput.TabIndex = 15;
            this.TextIdIntInput.Value = 1;
            // 
            // TextIdBtn
            // 
            this.TextIdBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.TextIdBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.TextIdBtn.Location = new System.Drawing.Point(196, 163);
            this.TextIdBtn.Name = "TextIdBtn";
            this.TextIdBtn.Size = new System.Drawing.Size(20, 21);
            this.TextIdBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.TextIdBtn.TabIndex = 16;
            this.TextIdBtn.Text = "...";
            this.TextIdBtn.ThemeAware = true;
            // 
            // textAndTextIDTxtBx
            // 
            this.textAndTextIDTxtBx.AcceptsReturn = true;
            this.textAndTextIDTxtBx.AcceptsTab = true;
            this.textAndTextIDTxtBx.Border.Class = "TextBoxBorder";
            this.textAndTextIDTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textAndTextIDTxtBx.Location = new System.Drawing.Point(12, 190);
            this.textAndTextIDTxtBx.Multiline = true;
            this.textAndTextIDTxtBx.Name = "textAndTextIDTxtBx";
            this.textAndTextIDTxtBx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textAndTextIDTxtBx.Size = new System.Drawing.Size(642, 119);
            this.textAndTextIDTxtBx.TabIndex = 17;
            // 
            // textClrPckr
            // 
            this.textClrPckr.Location = new System.Drawing.Point(148, 315);
            this.textClrPckr.Name = "textClrPckr";
            this.textClrPckr.SelectedColor = System.Drawing.Color.Empty;
            this.textClrPckr.ShowNoneBtn = false;
            this.textClrPckr.ShowTMCBtn = false;
            this.textClrPckr.ShowTransparentBtn = false;
            this.textClrPckr.Size = new System.Drawing.Size(65, 24);
            this.textClrPckr.TabIndex = 19;
            // 
            // backgroundClrPckr
            // 
            this.backgroundClrPckr.Location = new System.Drawing.Point(148, 345);
            this.backgroundClrPckr.Name = "backgroundClrPckr";
            this.backgroundClrPckr.SelectedColor = System.Drawing.Color.Empty;
            this.backgroundClrPckr.ShowNoneBtn = true;
            this.backgroundClrPckr.ShowTMCBtn = false;
            this.backgroundClrPckr.ShowTransparentBtn = false;
            this.backgroundClrPckr.Size = new System.Drawing.Size(65, 24);
            this.backgroundClrPckr.TabIndex = 27;
            // 
            // backgroundColorLbl
            // 
            this.backgroundColorLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.backgroundColorLbl.Location = new System.Drawing.Point(12, 349);
            this.backgroundColorLbl.Name = "backgroundColorLbl";
            this.backgroundColorLbl.Size = new System.Drawing.Size(108, 17);
            this.backgroundColorLbl.TabIndex = 26;
            this.backgroundColorLbl.Tag = "TXT=WNV_DRAWING_TEXT_PROPERTIES_LBL_BACKGROUND_COLOR_50";
            this.backgroundColorLbl.Text = "&Background Color:";
            // 
            // shadowLbl
            // 
            this.shadowLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.shadowLbl.Location = new System.Drawing.Point(12, 378);
            this.shadowLbl.Name = "shadowLbl";
            this.shadowLbl.Size = new System.Drawing.Size(108, 19);
            this.shadowLbl.TabIndex = 30;
            this.shadowLbl.Tag = "TXT=WNV_DRAWING_TEXT_PROPERTIES_LBL_SHADOW_COLOR_50";
            this.shadowLbl.Text = "Sha&dow Color:";
            // 
            // shadowClrPckr
            // 
            this.shadowClrPckr.Location = new System.Drawing.Point(148, 375);
            this.shadowClrPckr.Name = "shadowClrPckr";
            this.shadowClrPckr.SelectedColor = System.Drawing.Color.Empty;
            this.shadowClrPckr.ShowNoneBtn = false;
            this.shadowClrPckr.ShowTMCBtn = false;
            this.shadowClrPckr.ShowTransparentBtn = false;
            this.shadowClrPckr.Size = new System.Drawing.Size(65, 24);
            this.shadowClrPckr.TabIndex = 31;
            // 
            // magnificationWLbl
            // 
            this.magnificationWLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.magnificationWLbl.Location = new System.Drawing.Point(283, 318);
            this.magnificationWLbl.Name = "magnificationWLbl";
            this.magnificationWLbl.Size = new System.Drawing.Size(137, 19);
            this.magnificationWLbl.TabIndex = 22;
            this.magnificationWLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_LBL_MAGNIFICATION_W_50";
            this.magnificationWLbl.Text = "Magnification         &W:";
            // 
            // magnificationWCmbBx
            // 
            this.magnificationWCmbBx.DisplayMember = "Text";
            this.magnificationWCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.magnificationWCmbBx.DropDownHeight = 150;
            this.magnificationWCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.magnificationWCmbBx.FormattingEnabled = true;
            this.magnificationWCmbBx.IntegralHeight = false;
            this.magnificationWCmbBx.ItemHeight = 15;
            this.magnificationWCmbBx.Location = new System.Drawing.Point(425, 317);
            this.magnificationWCmbBx.Name = "magnificationWCmbBx";
            this.magnificationWCmbBx.Size = new System.Drawing.Size(70, 21);
            this.magnificationWCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.magnificationWCmbBx.TabIndex = 23;
            // 
            // magnificationHLbl
            // 
            this.magnificationHLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.magnificationHLbl.Location = new System.Drawing.Point(533, 318);
            this.magnificationHLbl.Name = "magnificationHLbl";
            this.magnificationHLbl.Size = new System.Drawing.Size(39, 19);
            this.magnificationHLbl.TabIndex = 24;
            this.magnificationHLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_H_50";
            this.magnificationHLbl.Text = "&H:";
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
            this.magnificationHCmbBx.Location = new System.Drawing.Point(584, 317);
            this.magnificationHCmbBx.Name = "magnificationHCmbBx";
            this.magnificationHCmbBx.Size = new System.Drawing.Size(70, 21);
            this.magnificationHCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.magnificationHCmbBx.TabIndex = 25;
            // 
            // animationLbl
            // 
            this.animationLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.animationLbl.Location = new System.Drawing.Point(283, 348);
            this.animationLbl.Name = "animationLbl";
            this.animationLbl.Size = new System.Drawing.Size(110, 19);
            this.animationLbl.TabIndex = 28;
            this.animationLbl.Tag = "TXT=WNV_DRAWING_TEXT_PROPERTIES_LBL_ANIMATION_50";
            this.animationLbl.Text = "A&nimation:";
            // 
            // animationCmbBx
            // 
            this.animationCmbBx.DisplayMember = "Text";
            this.animationCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.animationCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.animationCmbBx.FormattingEnabled = true;
            this.animationCmbBx.ItemHeight = 15;
            this.animationCmbBx.Location = new System.Drawing.Point(425, 347);
            this.animationCmbBx.Name = "animationCmbBx";
            this.animationCmbBx.Size = new System.Drawing.Size(229, 21);
            this.animationCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.animationCmbBx.TabIndex = 29;
            // 
            // coordinatesXLbl
            // 
            this.coordinatesXLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.coordinatesXLbl.Location = new System.Drawing.Point(283, 378);
            this.coordinatesXLbl.Name = "coordinatesXLbl";
            this.coordinatesXLbl.Size = new System.Drawing.Size(110, 19);
            this.coordinatesXLbl.TabIndex = 32;
            this.coordinatesXLbl.Tag = "TXT=WNV_DRAWING_TEXT_PROPERTIES_CORDINATE_50";
            this.coordinatesXLbl.Text = "Coordinates";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(380, 378);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(40, 19);
            this.labelX1.TabIndex = 33;
            this.labelX1.Tag = "TXT=WNV_DRAWING_TEXT_PROPERTIES_CORDINATE_X_50";
            this.labelX1.Text = "&X:";
            // 
            // coordinatesXIntInput
            // 
            this.coordinatesXIntInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.coordinatesXIntInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.coordinatesXIntInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.coordinatesXIntInput.Location = new System.Drawing.Point(425, 377);
            this.coordinatesXIntInput.MinValue = 0;
            this.coordinatesXIntInput.Name = "coordinatesXIntInput";
            this.coordinatesXIntInput.ShowUpDown = true;
            this.coordinatesXIntInput.Size = new System.Drawing.Size(70, 21);
            this.coordinatesXIntInput.TabIndex = 34;
            // 
            // coordinatesYLbl
            // 
            this.coordinatesYLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.coordinatesYLbl.Location = new System.Drawing.Point(533, 378);
            this.coordinatesYLbl.Name = "coordinatesYLbl";
            this.coordinatesYLbl.Size = new System.Drawing.Size(39, 19);
            this.coordinatesYLbl.TabIndex = 35;
            this.coordinatesYLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_CORDINATE_Y_50";
            this.coordinatesYLbl.Text = "&Y:";
            // 
            // coordinatesYIntInput
            // 
            this.coordinatesYIntInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.coordinatesYIntInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.coordinatesYIntInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.coordinatesYIntInput.Location = new System.Drawing.Point(584, 377);
            this.coordinatesYIntInput.MinValue = 0;
            this.coordinatesYIntInput.Name = "coordinatesYIntInput";
            this.coordinatesYIntInput.ShowUpDown = true;
            this.coordinatesYIntInput.Size = new System.Drawing.Size(70, 21);
            this.coordinatesYIntInput.TabIndex = 36;
            // 
            // useTextAreaChkBx
            // 
            this.useTextAreaChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.useTextAreaChkBx.Location = new System.Drawing.Point(148, 407);
            this.useTextAreaChkBx.Name = "useTextAreaChkBx";
            this.useTextAreaChkBx.Size = new System.Drawing.Size(151, 16);
            this.useTextAreaChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.useTextAreaChkBx.TabIndex = 37;
            this.useTextAreaChkBx.Tag = "TXT=WNV_DRAWING_TEXT_PROPERTIES_CHKBX_USE_TEXT_AREA_50";
            this.useTextAreaChkBx.Text = "Us&e Text Area:";
            // 
            // useTextAreaWLbl
            // 
            this.useTextAreaWLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.useTextAreaWLbl.Location = new System.Drawing.Point(380, 406);
            this.useTextAreaWLbl.Name = "useTextAreaWLbl";
            this.useTextAreaWLbl.Size = new System.Drawing.Size(40, 19);
            this.useTextAreaWLbl.TabIndex = 38;
            this.useTextAreaWLbl.Tag = "TXT=WNV_DRAWING_TEXT_PROPERTIES_LBL_W_50";
            this.useTextAreaWLbl.Text = "&W:";
            // 
            // useTextAreaWIntInput
            // 
            this.useTextAreaWIntInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.useTextAreaWIntInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.useTextAreaWIntInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.useTextAreaWIntInput.Location = new System.Drawing.Point(425, 405);
            this.useTextAreaWIntInput.MinValue = 5;
            this.useTextAreaWIntInput.Name = "useTextAreaWIntInput";
            this.useTextAreaWIntInput.ShowUpDown = true;
            this.useTextAreaWIntInput.Size = new System.Drawing.Size(70, 21);
            this.useTextAreaWIntInput.TabIndex = 39;
            this.useTextAreaWIntInput.Value = 61;
            // 
            // useTextAreaHLbl
            // 
            this.useTextAreaHLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.useTextAreaHLbl.Location = new System.Drawing.Point(533, 406);
            this.useTextAreaHLbl.Name = "useTextAreaHLbl";
            this.useTextAreaHLbl.Size = new System.Drawing.Size(49, 19);
            this.useTextAreaHLbl.TabIndex = 40;
            this.useTextAreaHLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_SIZE_H_50";
            this.useTextAreaHLbl.Text = "&H:";
            // 
            // useTextAreaHIntInput
            // 
            this.useTextAreaHIntInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.useTextAreaHIntInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.useTextAreaHIntInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.useTextAreaHIntInput.Location = new System.Drawing.Point(584, 405);
            this.useTextAreaHIntInput.MinValue = 5;
            this.useTextAreaHIntInput.Name = "useTextAreaHIntInput";
            this.useTextAreaHIntInput.ShowUpDown = true;
            this.useTextAreaHIntInput.Size = new System.Drawing.Size(70, 21);
            this.useTextAreaHIntInput.TabIndex = 41;
            this.useTextAreaHIntInput.Value = 21;
            // 
            // frontLayer
            // 
            this.frontLayer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.frontLayer.Location = new System.Drawing.Point(12, 432);
            this.frontLayer.Name = "frontLayer";
            this.frontLayer.Size = new System.Drawing.Size(163, 16);
            this.frontLayer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.frontLayer.TabIndex = 42;
            this.frontLayer.Tag = "TXT=WNV_LAYER_FRONT_50";
            this.frontLayer.Text = "Pl&ace on the Top Layer";
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnOk.Location = new System.Drawing.Point(488, 454);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 43;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(574, 454);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 44;
            this.btnCancel.Tag = "TXT=WNV_CANCEL";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnPreview
            // 
            this.btnPreview.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPreview.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnPreview.Location = new System.Drawing.Point(22, 454);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(80, 24);
            this.btnPreview.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPreview.TabIndex = 45;
            this.btnPreview.Tag = "TXT=WNV_PART_OBJECT_PROPERTIES_DIALOG_PREVIEW_50";
            this.btnPreview.Text = "&Preview";
            this.btnPreview.ThemeAware = true;
            this.btnPreview.Visible = false;
            // 
            // lblSize
            // 
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(283, 318);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(75, 19);
            this.lblSize.TabIndex = 20;
            this.lblSize.Tag = "TXT=WNV_TXT_MGR_SIZE_50";
            this.lblSize.Text = "&Size:";
            this.lblSize.Visible = false;
            // 
            // integerInputSize
            // 
            this.integerInputSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInputSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputSize.Location = new System.Drawing.Point(425, 316);
            this.integerInputSize.MaxValue = 128;
            this.integerInputSize.MinValue = 8;
            this.integerInputSize.Name = "integerInputSize";
            this.integerInputSize.ShowUpDown = true;
            this.integerInputSize.Size = new System.Drawing.Size(70, 21);
            this.integerInputSize.TabIndex = 21;
            this.integerInputSize.Value = 8;
            this.integerInputSize.Visible = false;
            // 
            // DrawingTextPropertiesDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(666, 489);
            this.Controls.Add(this.lblLineSpacing);
            this.Controls.Add(this.lblCharacterSpacing);
            this.Controls.Add(this.integerLineSpacing);
            this.Controls.Add(this.integerInputSize);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.TextIdLbl);
            this.Controls.Add(this.TextIdIntInput);
            this.Controls.Add(this.coordinatesYIntInput);
            this.Controls.Add(this.magnificationHCmbBx);
            this.Controls.Add(this.magnificationWCmbBx);
            this.Controls.Add(this.useTextAreaWIntInput);
            this.Controls.Add(this.coordinatesXIntInput);
            this.Controls.Add(this.useTextAreaHIntInput);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.useTextAreaHLbl);
            this.Controls.Add(this.useTextAreaChkBx);
            this.Controls.Add(this.coordinatesYLbl);
            this.Controls.Add(this.coordinatesXLbl);
            this.Controls.Add(this.animationCmbBx);
            this.Controls.Add(this.animationLbl);
            this.Controls.Add(this.magnificationHLbl);
            this.Controls.Add(this.shadowLbl);
            this.Controls.Add(this.backgroundColorLbl);
            this.Controls.Add(this.TextIdBtn);
            this.Controls.Add(this.shadowClrPckr);
            this.Controls.Add(this.backgroundClrPckr);
            this.Controls.Add(this.textClrPckr);
            this.Controls.Add(this.textColorLbl);
            this.Controls.Add(this.windowsFontGrpPnl);
            this.Controls.Add(this.textAndTextIDTxtBx);
            this.Controls.Add(this.useTextManagerChkBx);
            this.Controls.Add(this.verticalWritingChkBx);
            this.Controls.Add(this.alignTextVerticalCmbBx);
            this.Controls.Add(this.alignTextVerticalLbl);
            this.Controls.Add(this.alignTextHorizontalCmbBx);
            this.Controls.Add(this.alignTextHorizontalLbl);
            this.Controls.Add(this.styleCmbBx);
            this.Controls.Add(this.styleLbl);
            this.Controls.Add(this.fontCmbBx);
            this.Controls.Add(this.fontLbl);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.frontLayer);
            this.Controls.Add(this.magnificationWLbl);
            this.Controls.Add(this.useTextAreaWLbl);
            this.Controls.Add(this.textLbl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DrawingTextPropertiesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_DRAWING_TEXT_PROPERTIES_DIALOG_TITLE_50";
            this.Text = "Properties of Text";
            this.windowsFontGrpPnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.windowsFontCharacterPitchIntInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.windowsFontSpaceBetweenLinesIntInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextIdIntInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coordinatesYIntInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.useTextAreaWIntInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.useTextAreaHIntInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coordinatesXIntInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerLineSpacing)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #endregion
    }
}
