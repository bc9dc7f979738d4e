/*
 * Builds a fixed-layout settings panel of labels, color pickers, pattern pickers, size and margin
 * inputs and font combo boxes, with no event handlers or logic of its own. The constructor passes
 * the model value to every CustomColorPicker as it is created, then places the controls inside
 * settingsPanel, which ctrlContainerPnl also wraps as its hosted control. Callers read and set
 * values and visibility directly through the public fields.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Drawing;
using WindOINV3.Global;
using DevComponents.DotNetBar.Controls;
using WindOINV3.CDC;
using System.Drawing.Drawing2D;
using WindOINV3.Common;
using System.ComponentModel;
using GartaVan;

namespace WindOINV3.DialogManager
{
    public class ObjectDefaultPreferences : UserControl
    {
        #region Member Attributes

        /// <summary>
        /// Wraps settingsPanel as its Control so the panel can be hosted as a DotNetBar item, with
        /// item resizing turned off.
        /// </summary>
        public DevComponents.DotNetBar.ControlContainerItem ctrlContainerPnl;
        /// <summary>
        /// The only child of this control; it holds the group panels and most inputs directly.
        /// </summary>
        public System.Windows.Forms.Panel settingsPanel;
        public DevComponents.DotNetBar.LabelX lblSizeW;
        public DevComponents.DotNetBar.Controls.ComboBoxEx fontCmbBx;
        public DevComponents.DotNetBar.LabelX lblFont;
        public DevComponents.DotNetBar.LabelX lblScale;
        public DevComponents.DotNetBar.LabelX lblStampScale;
        public DevComponents.DotNetBar.LabelX lblLabel;
        public DevComponents.DotNetBar.LabelX lblDateAndTime;
        /// <summary>
        /// Starts hidden, at the same location as cmbStampScale, so the two overlap if both are
        /// shown.
        /// </summary>
        public DevComponents.DotNetBar.Controls.ComboBoxEx datetimeFontCmbBx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx labelFontCmbBx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbStampScale;
        public DevComponents.DotNetBar.ButtonX btnShape;
        public DevComponents.DotNetBar.LabelX lblOnImage;
        public DevComponents.DotNetBar.LabelX lblOffImage;
        public DevComponents.DotNetBar.LabelX lblSizeH;
        /// <summary>
        /// Neither size input sets a range, so both use the IntegerInput default bounds.
        /// </summary>
        public DevComponents.Editors.IntegerInput ipSizeH;
        public DevComponents.Editors.IntegerInput ipSizeW;
        public DevComponents.DotNetBar.LabelX lblSize;
        /// <summary>
        /// Tagged "ON"; pBoxIconOff has no tag.
        /// </summary>
        public System.Windows.Forms.PictureBox pBoxIconOn;
        public System.Windows.Forms.PictureBox pBoxIconOff;
        public System.Windows.Forms.Label lineLabel1;
        public DevComponents.DotNetBar.Controls.GroupPanel offGroupPanel;
        public System.Windows.Forms.TableLayoutPanel offLayoutPanel;
        public DevComponents.DotNetBar.LabelX lblForeColorOff;
        public DevComponents.DotNetBar.LabelX lblBackColorOff;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkNotDisplayImage;
        public DevComponents.DotNetBar.LabelX lblOFFPattern;
        public DevComponents.DotNetBar.Controls.GroupPanel onGroupPanel;
        public System.Windows.Forms.TableLayoutPanel onLayoutPanel;
        public DevComponents.DotNetBar.LabelX lblForeColorON;
        public DevComponents.DotNetBar.LabelX lblBackColorON;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBlink;
        /// <summary>
        /// Starts hidden, together with its label.
        /// </summary>
        public DevComponents.Editors.IntegerInput ipSpaceBetweenBars;
        public DevComponents.DotNetBar.LabelX lblSpaceBetWeenBars;
        public DevComponents.DotNetBar.LabelX lblONPattern;
        /// <summary>
        /// Two-row table with labels in column 0 and pickers in column 1: slider color on top,
        /// plate color below.
        /// </summary>
        public System.Windows.Forms.TableLayoutPanel SliderTablePanel;
        public DevComponents.DotNetBar.LabelX lblPlateColor;
        public DevComponents.DotNetBar.LabelX lblSliderColor;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkLineColor;
        /// <summary>
        /// The OFF color pickers sit in offLayoutPanel, and the ON pickers sit in onLayoutPanel.
        /// </summary>
        public CustomColorPicker foreColorOff;
        public CustomColorPicker backColorOff;
        public CustomColorPicker foreColorOn;
        public CustomColorPicker backColorOn;
        public CustomColorPicker sliderColor;
        public CustomColorPicker plateColor;
        /// <summary>
        /// Both pattern pickers start with E_NONE selected.
        /// </summary>
        public PatternPicker OnPatternPicker;
        public PatternPicker OffPatternPicker;
        /// <summary>
        /// Starts checked.
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX chkAddMargin;
        public System.Windows.Forms.PictureBox pBoxQRCode;
        /// <summary>
        /// Starts disabled with a value of 8 and a minimum of 1.
        /// </summary>
        public DevComponents.Editors.IntegerInput ipMargin;
        public DevComponents.DotNetBar.LabelX lblMarginDots;

        #endregion

        #region Constructors

        /// <summary>
        /// oiModels is used only to construct the six CustomColorPicker instances.
        /// </summary>
        public ObjectDefaultPreferences(WindOINV3.CDC.eModel oiModels)
        {
            this.InitializeComponent(oiModels);
        }

        #endregion

        #region Destructors

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers disposal before InitializeComponent has assigned the panel.
            if (disposing && (this.settingsPanel != null))
            {
                this.settingsPanel.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// component initialization
        /// </summary>
        private void InitializeComponent(WindOINV3.CDC.eModel oiModels)
        {
            this.lblSizeW = new DevComponents.DotNetBar.LabelX();
            this.ctrlContainerPnl = new DevComponents.DotNetBar.ControlContainerItem();
            this.settingsPanel = new System.Windows.Forms.Panel();
            this.SliderTablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblPlateColor = new DevComponents.DotNetBar.LabelX();
            this.lblSliderColor = new DevComponents.DotNetBar.LabelX();
            this.onGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.onLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblForeColorON = new DevComponents.DotNetBar.LabelX();
            this.lblBackColorON = new DevComponents.DotNetBar.LabelX();
            this.OffPatternPicker = new PatternPicker();
            this.offGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.offLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblForeColorOff = new DevComponents.DotNetBar.LabelX();
            this.lblBackColorOff = new DevComponents.DotNetBar.LabelX();
            this.sliderColor = new CustomColorPicker(oiModels);
            this.plateColor = new CustomColorPicker(oiModels);
            this.foreColorOff = new CustomColorPicker(oiModels);
            this.backColorOff = new CustomColorPicker(oiModels);
            this.foreColorOn = new CustomColorPicker(oiModels);
            this.backColorOn = new CustomColorPicker(oiModels);
            this.OnPatternPicker = new PatternPicker();
            this.chkBlink = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkNotDisplayImage = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblOFFPattern = new DevComponents.DotNetBar.LabelX();
            this.lblONPattern = new DevComponents.DotNetBar.LabelX();
            this.fontCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblFont = new DevComponents.DotNetBar.LabelX();
            this.lblDateAndTime = new DevComponents.DotNetBar.LabelX();
            this.datetimeFontCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbStampScale = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblLabel = new DevComponents.DotNetBar.LabelX();
            this.labelFontCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblScale = new DevComponents.DotNetBar.LabelX();
            this.lblStampScale = new DevComponents.DotNetBar.LabelX();
            this.btnShape = new DevComponents.DotNetBar.ButtonX();
            this.lblOnImage = new DevComponents.DotNetBar.LabelX();
            this.lblOffImage = new DevComponents.DotNetBar.LabelX();
            this.lblSizeH = new DevComponents.DotNetBar.LabelX();
            this.ipSizeH = new DevComponents.Editors.IntegerInput();
            this.ipSizeW = new DevComponents.Editors.IntegerInput();
            this.ipSpaceBetweenBars = new DevComponents.Editors.IntegerInput();
            this.lblSpaceBetWeenBars = new DevComponents.DotNetBar.LabelX();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.pBoxIconOn = new System.Windows.Forms.PictureBox();
            this.pBoxIconOff = new System.Windows.Forms.PictureBox();
            this.lineLabel1 = new System.Windows.Forms.Label();
            this.chkLineColor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkAddMargin = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ipMargin = new DevComponents.Editors.IntegerInput();
            this.lblMarginDots = new DevComponents.DotNetBar.LabelX();
            this.pBoxQRCode = new System.Windows.Forms.PictureBox();
            this.settingsPanel.SuspendLayout();
            this.SliderTablePanel.SuspendLayout();
            this.onGroupPanel.SuspendLayout();
            this.onLayoutPanel.SuspendLayout();
            this.offGroupPanel.SuspendLayout();
            this.offLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSpaceBetweenBars)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxIconOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxIconOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxQRCode)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlContainerPnl
            // 
            this.ctrlContainerPnl.AllowItemResize = false;
            this.ctrlContainerPnl.Control = this.settingsPanel;
            this.ctrlContainerPnl.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.ctrlContainerPnl.Name = "ctrlContainerPnl";
            // 
            // settingsPanel
            // 
            this.settingsPanel.Controls.Add(this.SliderTablePanel);
            this.settingsPanel.Controls.Add(this.onGroupPanel);
            this.settingsPanel.Controls.Add(this.offGroupPanel);
            this.settingsPanel.Controls.Add(this.lblSizeW);
            this.settingsPanel.Controls.Add(this.fontCmbBx);
            this.settingsPanel.Controls.Add(this.lblFont);
            this.settingsPanel.Controls.Add(this.lblDateAndTime);
            this.settingsPanel.Controls.Add(this.datetimeFontCmbBx);
            this.settingsPanel.Controls.Add(this.cmbStampScale);
            this.settingsPanel.Controls.Add(this.lblLabel);
            this.settingsPanel.Controls.Add(this.labelFontCmbBx);
            this.settingsPanel.Controls.Add(this.lblScale);
            this.settingsPanel.Controls.Add(this.lblStampScale);
            this.settingsPanel.Controls.Add(this.btnShape);
            this.settingsPanel.Controls.Add(this.lblOnImage);
            this.settingsPanel.Controls.Add(this.lblOffImage);
            this.settingsPanel.Controls.Add(this.lblSizeH);
            this.settingsPanel.Controls.Add(this.ipSizeH);
            this.settingsPanel.Controls.Add(this.ipSizeW);
            this.settingsPanel.Controls.Add(this.ipSpaceBetweenBars);
            this.settingsPanel.Controls.Add(this.lblSpaceBetWeenBars);
            this.settingsPanel.Controls.Add(this.lblSize);
            this.settingsPanel.Controls.Add(this.pBoxIconOn);
            this.settingsPanel.Controls.Add(this.pBoxIconOff);
            this.settingsPanel.Controls.Add(this.lineLabel1);
            this.settingsPanel.Controls.Add(this.chkAddMargin);
            this.settingsPanel.Controls.Add(this.ipMargin);
            this.settingsPanel.Controls.Add(this.lblMarginDots);
            this.settingsPanel.Controls.Add(this.pBoxQRCode);
            this.settingsPanel.Location = new System.Drawing.Point(0, 0);
            this.settingsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Size = new System.Drawing.Size(736, 329);
            this.settingsPanel.TabIndex = 0;
            //
            // SliderTablePanel
            //
            this.SliderTablePanel.BackColor = System.Drawing.Color.Transparent;
            this.SliderTablePanel.ColumnCount = 2;
            this.SliderTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.SliderTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.SliderTablePanel.Controls.Add(this.lblPlateColor, 0, 1);
            this.SliderTablePanel.Controls.Add(this.lblSliderColor, 0, 0);
            this.SliderTablePanel.Controls.Add(this.sliderColor, 1, 0);
            this.SliderTablePanel.Controls.Add(this.plateColor, 1, 1);
            this.SliderTablePanel.Location = new System.Drawing.Point(462, 3);
            this.SliderTablePanel.Name = "SliderTablePanel";
            this.SliderTablePanel.RowCount = 2;
            this.SliderTablePanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 49.12281F));
            this.SliderTablePanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 50.87719F));
            this.SliderTablePanel.Size = new System.Drawing.Size(251, 62);
            this.SliderTablePanel.TabIndex = 1;
            // 
            // lblPlateColor
            // 
            this.lblPlateColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPlateColor.Location = new System.Drawing.Point(3, 33);
            this.lblPlateColor.Name = "lblPlateColor";
            this.lblPlateColor.Size = new System.Drawing.Size(99, 21);
            this.lblPlateColor.TabIndex = 2;
            this.lblPlateColor.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_PLATE_COLOR_TEXT_50";
            this.lblPlateColor.Text = "P&late Color:";
            // 
            // lblSliderColor
            // 
            this.lblSliderColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSliderColor.Location = new System.Drawing.Point(3, 3);
            this.lblSliderColor.Name = "lblSliderColor";
            this.lblSliderColor.Size = new System.Drawing.Size(99, 21);
            this.lblSliderColor.TabIndex = 0;
            this.lblSliderColor.Tag = "TXT=WNV_SCREEN_PROPERTY_FONT_50";
            this.lblSliderColor.Text = "Slider Color";
            // 
            // onGroupPanel
            // 
            this.onGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.onGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.onGroupPanel.Controls.Add(this.onLayoutPanel);
            this.onGroupPanel.Controls.Add(this.chkBlink);
            this.onGroupPanel.Controls.Add(this.OnPatternPicker);
            this.onGroupPanel.Controls.Add(this.lblONPattern);
            this.onGroupPanel.DrawTitleBox = false;
            this.onGroupPanel.Location = new System.Drawing.Point(462, 68);
            this.onGroupPanel.Margin = new System.Windows.Forms.Padding(0);
            this.onGroupPanel.Name = "onGroupPanel";
            this.onGroupPanel.Size = new System.Drawing.Size(263, 148);
            // 
            // 
            // 
            this.onGroupPanel.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.onGroupPanel.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.onGroupPanel.Style.BackColorGradientAngle = 90;
            this.onGroupPanel.Style.BorderBottomWidth = 1;
            this.onGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.onGroupPanel.Style.BorderLeftWidth = 1;
            this.onGroupPanel.Style.BorderRightWidth = 1;
            this.onGroupPanel.Style.BorderTopWidth = 1;
            this.onGroupPanel.Style.CornerDiameter = 4;
            this.onGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.onGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.onGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.onGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.onGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onGroupPanel.TabIndex = 7;
            this.onGroupPanel.Tag = "";
            // 
            // onLayoutPanel
            // 
            this.onLayoutPanel.ColumnCount = 2;
            this.onLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.onLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.onLayoutPanel.Controls.Add(this.lblForeColorON, 0, 0);
            this.onLayoutPanel.Controls.Add(this.lblBackColorON, 0, 1);
            this.onLayoutPanel.Controls.Add(this.foreColorOn, 1, 0);
            this.onLayoutPanel.Controls.Add(this.backColorOn, 1, 1);
            this.onLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.onLayoutPanel.Name = "onLayoutPanel";
            this.onLayoutPanel.RowCount = 2;
            this.onLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.onLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.onLayoutPanel.Size = new System.Drawing.Size(251, 61);
            this.onLayoutPanel.TabIndex = 0;
            // 
            // lblForeColorON
            // 
            this.lblForeColorON.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblForeColorON.Location = new System.Drawing.Point(16, 3);
            this.lblForeColorON.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.lblForeColorON.Name = "lblForeColorON";
            this.lblForeColorON.Size = new System.Drawing.Size(126, 21);
            this.lblForeColorON.TabIndex = 0;
            this.lblForeColorON.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_FOREGROUND_COLOR_2_50";
            this.lblForeColorON.Text = "Fore&ground Color:";
            // 
            // lblBackColorON
            // 
            this.lblBackColorON.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBackColorON.Location = new System.Drawing.Point(16, 33);
            this.lblBackColorON.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.lblBackColorON.Name = "lblBackColorON";
            this.lblBackColorON.Size = new System.Drawing.Size(126, 21);
            this.lblBackColorON.TabIndex = 2;
            this.lblBackColorON.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_BACKGROUND_COLOR_2_50";
            this.lblBackColorON.Text = "Backgroun&d Color:";
            // 
            // chkBlink
            // 
            this.chkBlink.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBlink.Location = new System.Drawing.Point(16, 95);
            this.chkBlink.Name = "chkBlink";
            this.chkBlink.Size = new System.Drawing.Size(74, 17);
            this.chkBlink.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBlink.TabIndex = 3;
            this.chkBlink.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_CHKBOX_BLINK_CAPTION_50";
            this.chkBlink.Text = "Blin&k";
            // 
            // OnPatternPicker
            // 
            this.OnPatternPicker.BackColor = System.Drawing.SystemColors.Control;
            this.OnPatternPicker.ImageRangeSize = new System.Drawing.Size(0, 0);
            this.OnPatternPicker.Location = new System.Drawing.Point(148, 63);
            this.OnPatternPicker.Margin = new System.Windows.Forms.Padding(4);
            this.OnPatternPicker.Name = "OnPatternPicker";
            this.OnPatternPicker.SelectedComponent = null;
            this.OnPatternPicker.SelectedPattern = WindOINV3.CDC.ePattern.E_NONE;
            this.OnPatternPicker.SetSelectedPattern = WindOINV3.CDC.ePattern.E_NONE;
            this.OnPatternPicker.Size = new System.Drawing.Size(45, 26);
            this.OnPatternPicker.TabIndex = 2;
            // 
            // lblONPattern
            // 
            this.lblONPattern.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblONPattern.Location = new System.Drawing.Point(16, 66);
            this.lblONPattern.Name = "lblONPattern";
            this.lblONPattern.Size = new System.Drawing.Size(122, 21);
            this.lblONPattern.TabIndex = 1;
            this.lblONPattern.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_PATTERN_2_50";
            this.lblONPattern.Text = "P&attern:";
            // 
            // offGroupPanel
            // 
            this.offGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.offGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.offGroupPanel.Controls.Add(this.offLayoutPanel);
            this.offGroupPanel.Controls.Add(this.OffPatternPicker);
            this.offGroupPanel.Controls.Add(this.chkNotDisplayImage);
            this.offGroupPanel.Controls.Add(this.lblOFFPattern);
            this.offGroupPanel.DrawTitleBox = false;
            this.offGroupPanel.Location = new System.Drawing.Point(103, 68);
            this.offGroupPanel.Margin = new System.Windows.Forms.Padding(0);
            this.offGroupPanel.Name = "offGroupPanel";
            this.offGroupPanel.Size = new System.Drawing.Size(263, 148);
            // 
            // 
            // 
            this.offGroupPanel.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.offGroupPanel.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.offGroupPanel.Style.BackColorGradientAngle = 90;
            this.offGroupPanel.Style.BorderBottomWidth = 1;
            this.offGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.offGroupPanel.Style.BorderLeftWidth = 1;
            this.offGroupPanel.Style.BorderRightWidth = 1;
            this.offGroupPanel.Style.BorderTopWidth = 1;
            this.offGroupPanel.Style.CornerDiameter = 4;
            this.offGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.offGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.offGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.offGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.offGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offGroupPanel.TabIndex = 4;
            this.offGroupPanel.Tag = "";
            // 
            // offLayoutPanel
            // 
            this.offLayoutPanel.ColumnCount = 2;
            this.offLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.offLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.offLayoutPanel.Controls.Add(this.lblForeColorOff, 0, 0);
            this.offLayoutPanel.Controls.Add(this.lblBackColorOff, 0, 1);
            this.offLayoutPanel.Controls.Add(this.foreColorOff, 1, 0);
            this.offLayoutPanel.Controls.Add(this.backColorOff, 1, 1);
            this.offLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.offLayoutPanel.Name = "offLayoutPanel";
            this.offLayoutPanel.RowCount = 2;
            this.offLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.offLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.offLayoutPanel.Size = new System.Drawing.Size(251, 61);
            this.offLayoutPanel.TabIndex = 0;
            // 
            // lblForeColorOff
            // 
            this.lblForeColorOff.BackColor = System.Drawing.Color.Transparent;
            this.lblForeColorOff.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblForeColorOff.Location = new System.Drawing.Point(16, 3);
            this.lblForeColorOff.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.lblForeColorOff.Name = "lblForeColorOff";
            this.lblForeColorOff.Size = new System.Drawing.Size(122, 21);
            this.lblForeColorOff.TabIndex = 0;
            this.lblForeColorOff.Tag = "TXT=WNV_KEYPAD_PROPERTIES_DIALOG_FG_COLOR";
            this.lblForeColorOff.Text = "Fo&reground Color:";
            // 
            // lblBackColorOff
            // 
            this.lblBackColorOff.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBackColorOff.Location = new System.Drawing.Point(16, 33);
            this.lblBackColorOff.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.lblBackColorOff.Name = "lblBackColorOff";
            this.lblBackColorOff.Size = new System.Drawing.Size(122, 21);
            this.lblBackColorOff.TabIndex = 2;
            this.lblBackColorOff.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_BACKGROUND_COLOR_1_50";
            this.lblBackColorOff.Text = "Ba&ckground Color:";
            // 
            // OffPatternPicker
            // 
            this.OffPatternPicker.BackColor = System.Drawing.SystemColors.Control;
            this.OffPatternPicker.ImageRangeSize = new System.Drawing.Size(0, 0);
            this.OffPatternPicker.Location = new System.Drawing.Point(150, 63);
            this.OffPatternPicker.Margin = new System.Windows.Forms.Padding(4);
            this.OffPatternPicker.Name = "OffPatternPicker";
            this.OffPatternPicker.SelectedComponent = null;
            this.OffPatternPicker.SelectedPattern = WindOINV3.CDC.ePattern.E_NONE;
            this.OffPatternPicker.SetSelectedPattern = WindOINV3.CDC.ePattern.E_NONE;
            this.OffPatternPicker.Size = new System.Drawing.Size(45, 26);
            this.OffPatternPicker.TabIndex = 2;
            // 
            // chkNotDisplayImage
            // 
            this.chkNotDisplayImage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkNotDisplayImage.Location = new System.Drawing.Point(16, 95);
            this.chkNotDisplayImage.Name = "chkNotDisplayImage";
            this.chkNotDisplayImage.Size = new System.Drawing.Size(148, 17);
            this.chkNotDisplayImage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkNotDisplayImage.TabIndex = 3;
            this.chkNotDisplayImage.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_CHKBOX_NOT_DISPLAY_IMAGE_CAPTION_50";
            this.chkNotDisplayImage.Text = "Not Display I&mage";
            // 
            // lblOFFPattern
            // 
            this.lblOFFPattern.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOFFPattern.Location = new System.Drawing.Point(16, 66);
            this.lblOFFPattern.Name = "lblOFFPattern";
            this.lblOFFPattern.Size = new System.Drawing.Size(122, 21);
            this.lblOFFPattern.TabIndex = 1;
            this.lblOFFPattern.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_PATTERN_1_50";
            this.lblOFFPattern.Text = "&Pattern:";
            // 
            // lblSizeW
            // 
            this.lblSizeW.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSizeW.Location = new System.Drawing.Point(76, 223);
            this.lblSizeW.Name = "lblSizeW";
            this.lblSizeW.Size = new System.Drawing.Size(48, 21);
            this.lblSizeW.TabIndex = 9;
            this.lblSizeW.Tag = "TXT=WNV_WNV4OPTION_DEFAULT_SETTINGS_SIZE_W";
            this.lblSizeW.Text = "&W:";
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
            this.fontCmbBx.Location = new System.Drawing.Point(97, 289);
            this.fontCmbBx.Name = "fontCmbBx";
            this.fontCmbBx.Size = new System.Drawing.Size(131, 21);
            this.fontCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.fontCmbBx.TabIndex = 18;
            // 
            // lblFont
            // 
            this.lblFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFont.Location = new System.Drawing.Point(19, 290);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(75, 21);
            this.lblFont.TabIndex = 16;
            this.lblFont.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_LBL_FONT";
            this.lblFont.Text = "&Font:";
            // 
            // lblDateAndTime
            // 
            this.lblDateAndTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDateAndTime.Location = new System.Drawing.Point(54, 399);
            this.lblDateAndTime.Name = "lblDateAndTime";
            this.lblDateAndTime.Size = new System.Drawing.Size(147, 25);
            this.lblDateAndTime.TabIndex = 23;
            this.lblDateAndTime.Tag = "TXT=WNV_WNV4OPTION_DEFAULT_SETTINGS_LINECHART_DATETIME_FONT";
            this.lblDateAndTime.Text = "Date and Time (Cursor)";
            this.lblDateAndTime.Visible = false;
            // 
            // datetimeFontCmbBx
            // 
            this.datetimeFontCmbBx.DisplayMember = "Text";
            this.datetimeFontCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.datetimeFontCmbBx.DropDownHeight = 200;
            this.datetimeFontCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.datetimeFontCmbBx.FormattingEnabled = true;
            this.datetimeFontCmbBx.IntegralHeight = false;
            this.datetimeFontCmbBx.ItemHeight = 15;
            this.datetimeFontCmbBx.Location = new System.Drawing.Point(206, 401);
            this.datetimeFontCmbBx.Name = "datetimeFontCmbBx";
            this.datetimeFontCmbBx.Size = new System.Drawing.Size(131, 21);
            this.datetimeFontCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.datetimeFontCmbBx.TabIndex = 24;
            this.datetimeFontCmbBx.Visible = false;
            // 
            // cmbStampScale
            // 
            this.cmbStampScale.DisplayMember = "Text";
            this.cmbStampScale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStampScale.DropDownHeight = 200;
            this.cmbStampScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStampScale.FormattingEnabled = true;
            this.cmbStampScale.IntegralHeight = false;
            this.cmbStampScale.ItemHeight = 15;
            this.cmbStampScale.Location = new System.Drawing.Point(206, 401);
            this.cmbStampScale.Name = "cmbStampScale";
            this.cmbStampScale.Size = new System.Drawing.Size(131, 21);
            this.cmbStampScale.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbStampScale.TabIndex = 20;
            this.cmbStampScale.Visible = false;
            // 
            // lblLabel
            // 
            this.lblLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLabel.Location = new System.Drawing.Point(55, 371);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(145, 25);
            this.lblLabel.TabIndex = 21;
            this.lblLabel.Tag = "TXT=WNV_WNV4OPTION_DEFAULT_SETTINGS_LABEL_FONT";
            this.lblLabel.Text = "Label";
            this.lblLabel.Visible = false;
            // 
            // labelFontCmbBx
            // 
            this.labelFontCmbBx.DisplayMember = "Text";
            this.labelFontCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.labelFontCmbBx.DropDownHeight = 200;
            this.labelFontCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.labelFontCmbBx.FormattingEnabled = true;
            this.labelFontCmbBx.IntegralHeight = false;
            this.labelFontCmbBx.ItemHeight = 15;
            this.labelFontCmbBx.Location = new System.Drawing.Point(206, 373);
            this.labelFontCmbBx.Name = "labelFontCmbBx";
            this.labelFontCmbBx.Size = new System.Drawing.Size(131, 21);
            this.labelFontCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelFontCmbBx.TabIndex = 22;
            this.labelFontCmbBx.Visible = false;
            // 
            // lblScale
            // 
            this.lblScale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScale.Location = new System.Drawing.Point(55, 347);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new System.Drawing.Size(145, 25);
            this.lblScale.TabIndex = 18;
            this.lblScale.Tag = "TXT=WNV_WNV4OPTION_DEFAULT_SETTINGS_SCALE_FONT";
            this.lblScale.Text = "Scale";
            this.lblScale.Visible = false;
            // 
            // lblStampScale
            // 
            this.lblStampScale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStampScale.Location = new System.Drawing.Point(55, 347);
            this.lblStampScale.Name = "lblStampScale";
            this.lblStampScale.Size = new System.Drawing.Size(145, 25);
            this.lblStampScale.TabIndex = 19;
            this.lblStampScale.Tag = "TXT=WNV_WNV4OPTION_DEFAULT_SETTINGS_SCALE_FONT";
            this.lblStampScale.Text = "Scale";
            this.lblStampScale.Visible = false;
            // 
            // btnShape
            // 
            this.btnShape.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnShape.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnShape.Location = new System.Drawing.Point(15, 12);
            this.btnShape.Name = "btnShape";
            this.btnShape.Size = new System.Drawing.Size(80, 26);
            this.btnShape.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnShape.TabIndex = 0;
            this.btnShape.Tag = "TXT=WNV_WNV4OPTION_DEFAULT_SETTINGS_SHAPE";
            this.btnShape.Text = "&Shape...";
            this.btnShape.ThemeAware = true;
            // 
            // lblOnImage
            // 
            this.lblOnImage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOnImage.Location = new System.Drawing.Point(374, 42);
            this.lblOnImage.Name = "lblOnImage";
            this.lblOnImage.Size = new System.Drawing.Size(96, 25);
            this.lblOnImage.TabIndex = 5;
            this.lblOnImage.Tag = "TXT=WNV_WNV4OPTION_DEFAULT_SETTINGS_ONIMAGE";
            this.lblOnImage.Text = "ON Image";
            // 
            // lblOffImage
            // 
            this.lblOffImage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOffImage.Location = new System.Drawing.Point(15, 42);
            this.lblOffImage.Name = "lblOffImage";
            this.lblOffImage.Size = new System.Drawing.Size(99, 25);
            this.lblOffImage.TabIndex = 2;
            this.lblOffImage.Tag = "TXT=WNV_WNV4OPTION_DEFAULT_SETTINGS_OFFIMAGE";
            this.lblOffImage.Text = "OFF Image";
            // 
            // lblSizeH
            // 
            this.lblSizeH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSizeH.Location = new System.Drawing.Point(223, 223);
            this.lblSizeH.Name = "lblSizeH";
            this.lblSizeH.Size = new System.Drawing.Size(48, 21);
            this.lblSizeH.TabIndex = 11;
            this.lblSizeH.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_SIZE_H_50";
            this.lblSizeH.Text = "&H:";
            // 
            // ipSizeH
            // 
            // 
            // 
            // 
            this.ipSizeH.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSizeH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ipSizeH.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSizeH.Location = new System.Drawing.Point(274, 224);
            this.ipSizeH.Name = "ipSizeH";
            this.ipSizeH.ShowUpDown = true;
            this.ipSizeH.Size = new System.Drawing.Size(70, 21);
            this.ipSizeH.TabIndex = 12;
            // 
            // ipSizeW
            // 
            // 
            // 
            // 
            this.ipSizeW.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSizeW.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ipSizeW.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSizeW.Location = new System.Drawing.Point(127, 223);
            this.ipSizeW.Name = "ipSizeW";
            this.ipSizeW.ShowUpDown = true;
            this.ipSizeW.Size = new System.Drawing.Size(70, 21);
            this.ipSizeW.TabIndex = 10;
            // 
            // ipSpaceBetweenBars
            // 
            // 
            // 
            // 
            this.ipSpaceBetweenBars.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSpaceBetweenBars.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ipSpaceBetweenBars.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSpaceBetweenBars.Location = new System.Drawing.Point(501, 228);
            this.ipSpaceBetweenBars.Name = "ipSpaceBetweenBars";
            this.ipSpaceBetweenBars.ShowUpDown = true;
            this.ipSpaceBetweenBars.Size = new System.Drawing.Size(67, 21);
            this.ipSpaceBetweenBars.TabIndex = 14;
            this.ipSpaceBetweenBars.Visible = false;
            // 
            // lblSpaceBetWeenBars
            // 
            this.lblSpaceBetWeenBars.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSpaceBetWeenBars.Location = new System.Drawing.Point(355, 229);
            this.lblSpaceBetWeenBars.Name = "lblSpaceBetWeenBars";
            this.lblSpaceBetWeenBars.Size = new System.Drawing.Size(140, 21);
            this.lblSpaceBetWeenBars.TabIndex = 13;
            this.lblSpaceBetWeenBars.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_SPACE_BETWEEN_BARS_TEXT_50";
            this.lblSpaceBetWeenBars.Text = "&Space between Bars:";
            this.lblSpaceBetWeenBars.Visible = false;
            // 
            // lblSize
            // 
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(20, 196);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(80, 21);
            this.lblSize.TabIndex = 8;
            this.lblSize.Tag = "TXT=WNV_WNV4OPTION_DEFAULT_SETTINGS_SIZE";
            this.lblSize.Text = "Size";
            // 
            // pBoxIconOn
            // 
            this.pBoxIconOn.Location = new System.Drawing.Point(374, 76);
            this.pBoxIconOn.Name = "pBoxIconOn";
            this.pBoxIconOn.Size = new System.Drawing.Size(85, 89);
            this.pBoxIconOn.TabIndex = 6;
            this.pBoxIconOn.TabStop = false;
            this.pBoxIconOn.Tag = "ON";
            // 
            // pBoxIconOff
            // 
            this.pBoxIconOff.Location = new System.Drawing.Point(15, 76);
            this.pBoxIconOff.Name = "pBoxIconOff";
            this.pBoxIconOff.Size = new System.Drawing.Size(85, 89);
            this.pBoxIconOff.TabIndex = 3;
            this.pBoxIconOff.TabStop = false;
            // 
            // lineLabel1
            // 
            this.lineLabel1.AutoSize = false;
            this.lineLabel1.Text = "";
            this.lineLabel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lineLabel1.Location = new System.Drawing.Point(7, 272);
            this.lineLabel1.Name = "lineLabel1";
            this.lineLabel1.Size = new System.Drawing.Size(720, 3);
            this.lineLabel1.TabIndex = 15;
            // 
            // chkLineColor
            // 
            this.chkLineColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLineColor.Location = new System.Drawing.Point(342, 42);
            this.chkLineColor.Name = "chkLineColor";
            this.chkLineColor.Size = new System.Drawing.Size(101, 16);
            this.chkLineColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkLineColor.TabIndex = 4;
            this.chkLineColor.Tag = "TXT=WNV_ALARMLOGDISPLAY_PROPERTIES_LINE_COLOR_50";
            this.chkLineColor.Text = "&Line Color:";
            this.chkLineColor.Visible = false;
            // 
            // sliderColor
            // 
            this.sliderColor.Name = "sliderColor";
            this.sliderColor.Size = new System.Drawing.Size(134, 23);
            this.sliderColor.TabIndex = 1;
            // 
            // plateColor
            // 
            this.plateColor.Name = "plateColor";
            this.plateColor.Size = new System.Drawing.Size(134, 23);
            this.plateColor.TabIndex = 3;
            // 
            // foreColorOff
            // 
            this.foreColorOff.Name = "foreColorOff";
            this.foreColorOff.Size = new System.Drawing.Size(134, 23);
            this.foreColorOff.TabIndex = 1;
            // 
            // backColorOff
            // 
            this.backColorOff.Name = "backColorOff";
            this.backColorOff.Size = new System.Drawing.Size(134, 23);
            this.backColorOff.TabIndex = 3;
            // 
            // foreColorOn
            // 
            this.foreColorOn.Name = "foreColorOn";
            this.foreColorOn.Size = new System.Drawing.Size(134, 23);
            this.foreColorOn.TabIndex = 1;
            // 
            // backColorOn
            // 
            this.backColorOn.Name = "backColorOn";
            this.backColorOn.Size = new System.Drawing.Size(134, 23);
            this.backColorOn.TabIndex = 3;
            // 
            // chkAddMargin
            // 
            this.chkAddMargin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAddMargin.Location = new System.Drawing.Point(8, 70);
            this.chkAddMargin.Name = "chkAddMargin";
            this.chkAddMargin.Size = new System.Drawing.Size(180, 16);
            this.chkAddMargin.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkAddMargin.TabIndex = 5;
            this.chkAddMargin.Tag = "TXT=WNV_QR_CODE_DISPLAY_MARGIN_50";
            this.chkAddMargin.Text = "Add &margin:";
            this.chkAddMargin.Checked = true;
            // 
            // ipMargin
            // 
            // 
            // 
            // 
            this.ipMargin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipMargin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ipMargin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipMargin.Location = new System.Drawing.Point(193, 67);
            this.ipMargin.Name = "ipMargin";
            this.ipMargin.ShowUpDown = true;
            this.ipMargin.Size = new System.Drawing.Size(67, 21);
            this.ipMargin.MinValue = 1;
            this.ipMargin.Value = 8;
            this.ipMargin.TabIndex = 6;
            this.ipMargin.Enabled = false;
            // 
            // lblMarginDots
            // 
            this.lblMarginDots.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMarginDots.Location = new System.Drawing.Point(263, 69);
            this.lblMarginDots.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.lblMarginDots.Name = "lblMarginDots";
            this.lblMarginDots.Size = new System.Drawing.Size(122, 19);
            this.lblMarginDots.TabIndex = 7;
            this.lblMarginDots.Tag = "TXT=WNV_QR_CODE_DISPLAY_DOT_50";
            this.lblMarginDots.Text = "dots";
            this.lblMarginDots.Enabled = false;
            // 
            // pBoxQRCode
            // 
            this.pBoxQRCode.Name = "pBoxQRCode";
            this.pBoxQRCode.Size = new System.Drawing.Size(150, 150);
            this.pBoxQRCode.TabIndex = 8;
            this.pBoxQRCode.TabStop = false;
            // 
            // ObjectDefaultPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.settingsPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ObjectDefaultPreferences";
            this.Size = new System.Drawing.Size(736, 329);
            this.settingsPanel.ResumeLayout(false);
            this.SliderTablePanel.ResumeLayout(false);
            this.onGroupPanel.ResumeLayout(false);
            this.onLayoutPanel.ResumeLayout(false);
            this.offGroupPanel.ResumeLayout(false);
            this.offLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSpaceBetweenBars)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxIconOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxIconOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxQRCode)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
