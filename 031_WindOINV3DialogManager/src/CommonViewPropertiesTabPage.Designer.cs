using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using DevComponents.Editors;
namespace WindOINV3.DialogManager
{
    public class CommonViewPropertiesTabPage : System.Windows.Forms.UserControl
    {
        #region Instance Variables
        private System.ComponentModel.IContainer components;
        public DevComponents.DotNetBar.ButtonX btnBrowse;
        public DevComponents.DotNetBar.Controls.GroupPanel ImagetypeGroupPanel;
        public DevComponents.DotNetBar.Controls.GroupPanel onGroupPanel;
        public DevComponents.DotNetBar.LabelX lblOnPattern;
        public DevComponents.DotNetBar.Controls.GroupPanel offGroupPanel;
        public DevComponents.DotNetBar.LabelX lblOffPattern;
        public DevComponents.DotNetBar.LabelX lblBackColorOff;
        public DevComponents.DotNetBar.LabelX lblForeColorOff;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBlink;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkNotDisplayImage;
        public DevComponents.Editors.IntegerInput ipSpaceBetweenBars;
        public DevComponents.DotNetBar.LabelX lblSpaceBetWeenBars;
        public DevComponents.DotNetBar.LabelX lblPlateColor;
        public System.Windows.Forms.PictureBox pBoxIcon;
        public PatternPicker OnPatternPicker;
        public PatternPicker offPatternPicker;
        public System.Windows.Forms.TableLayoutPanel offLayoutPanel;
        public System.Windows.Forms.TableLayoutPanel onLayoutPanel;
        public DevComponents.DotNetBar.LabelX lblForeColorOn;
        public DevComponents.DotNetBar.LabelX lblBackColorOn;
        public System.Windows.Forms.TableLayoutPanel SliderTablePanel;
        public DevComponents.DotNetBar.LabelX lblSliderColor;
        public DevComponents.Editors.IntegerInput ipSizeH;
        public DevComponents.Editors.IntegerInput ipSizeW;
        public DevComponents.Editors.IntegerInput ipCordY;
        public DevComponents.Editors.IntegerInput ipCordX;
        public DevComponents.DotNetBar.LabelX lblSize;
        public DevComponents.DotNetBar.LabelX lblCoordinates;
        public CustomColorPicker foreColorOff;
        public CustomColorPicker backColorOff;
        public CustomColorPicker foreColorOn;
        public CustomColorPicker backColorOn;
        public CustomColorPicker sliderColor;
        public CustomColorPicker plateColor;
        public DevComponents.DotNetBar.LabelX lblCordinateY;
        public DevComponents.DotNetBar.LabelX lblSizeH;
        public CustomColorPicker customClrPkrPlateColor;
        public DevComponents.DotNetBar.ButtonX rdoOff;
        public DevComponents.DotNetBar.ButtonX rdoOn;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoStandard;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoPicture;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoNone;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkLineColor;
        public DevComponents.DotNetBar.LabelX lblFoot;
        #endregion
        #region Constructors

        public CommonViewPropertiesTabPage()
        {
            InitializeComponent();
        }

        #endregion

        #region Instance Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.ImagetypeGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoNone = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoPicture = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoStandard = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.onGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.onLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblForeColorOn = new DevComponents.DotNetBar.LabelX();
            this.lblBackColorOn = new DevComponents.DotNetBar.LabelX();
            this.chkBlink = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.OnPatternPicker = new PatternPicker();
            this.lblOnPattern = new DevComponents.DotNetBar.LabelX();
            this.offGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.offLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblForeColorOff = new DevComponents.DotNetBar.LabelX();
            this.lblBackColorOff = new DevComponents.DotNetBar.LabelX();
            this.offPatternPicker = new PatternPicker();
            this.chkNotDisplayImage = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblOffPattern = new DevComponents.DotNetBar.LabelX();
            this.ipSpaceBetweenBars = new DevComponents.Editors.IntegerInput();
            this.lblSpaceBetWeenBars = new DevComponents.DotNetBar.LabelX();
            this.lblPlateColor = new DevComponents.DotNetBar.LabelX();
            this.pBoxIcon = new System.Windows.Forms.PictureBox();
            this.SliderTablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblSliderColor = new DevComponents.DotNetBar.LabelX();
            this.customClrPkrPlateColor = new CustomColorPicker();
            this.ipSizeH = new DevComponents.Editors.IntegerInput();
            this.ipSizeW = new DevComponents.Editors.IntegerInput();
            this.ipCordY = new DevComponents.Editors.IntegerInput();
            this.ipCordX = new DevComponents.Editors.IntegerInput();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.lblCoordinates = new DevComponents.DotNetBar.LabelX();
            this.lblCordinateY = new DevComponents.DotNetBar.LabelX();
            this.lblSizeH = new DevComponents.DotNetBar.LabelX();
            this.rdoOff = new DevComponents.DotNetBar.ButtonX();
            this.rdoOn = new DevComponents.DotNetBar.ButtonX();
            this.chkLineColor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblFoot = new DevComponents.DotNetBar.LabelX();
            this.ImagetypeGroupPanel.SuspendLayout();
            this.onGroupPanel.SuspendLayout();
            this.onLayoutPanel.SuspendLayout();
            this.offGroupPanel.SuspendLayout();
            this.offLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipSpaceBetweenBars)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxIcon)).BeginInit();
            this.SliderTablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordX)).BeginInit();
            this.SuspendLayout();
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBrowse.Location = new System.Drawing.Point(8, 75);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(80, 24);
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_BROWSE_BUTTON_CAPTION_50";
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.ThemeAware = true;
            // 
            // ImagetypeGroupPanel
            // 
            this.ImagetypeGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.ImagetypeGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ImagetypeGroupPanel.Controls.Add(this.rdoNone);
            this.ImagetypeGroupPanel.Controls.Add(this.rdoPicture);
            this.ImagetypeGroupPanel.Controls.Add(this.rdoStandard);
            this.ImagetypeGroupPanel.DrawTitleBox = false;
            this.ImagetypeGroupPanel.Location = new System.Drawing.Point(8, 12);
            this.ImagetypeGroupPanel.Name = "ImagetypeGroupPanel";
            this.ImagetypeGroupPanel.Size = new System.Drawing.Size(292, 57);
            // 
            // 
            // 
            this.ImagetypeGroupPanel.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.ImagetypeGroupPanel.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.ImagetypeGroupPanel.Style.BackColorGradientAngle = 90;
            this.ImagetypeGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ImagetypeGroupPanel.Style.BorderBottomWidth = 1;
            this.ImagetypeGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.ImagetypeGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ImagetypeGroupPanel.Style.BorderLeftWidth = 1;
            this.ImagetypeGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ImagetypeGroupPanel.Style.BorderRightWidth = 1;
            this.ImagetypeGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ImagetypeGroupPanel.Style.BorderTopWidth = 1;
            this.ImagetypeGroupPanel.Style.CornerDiameter = 4;
            this.ImagetypeGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.ImagetypeGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.ImagetypeGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.ImagetypeGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ImagetypeGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ImagetypeGroupPanel.TabIndex = 0;
            this.ImagetypeGroupPanel.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_IMAGE_TYPE_GROUPBOX_CAPTION_50";
            this.ImagetypeGroupPanel.Text = "Image Type";
            // 
            // rdoNone
            // 
            // 
            // 
            // 
            this.rdoNone.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoNone.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoNone.Location = new System.Drawing.Point(204, 6);
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.Size = new System.Drawing.Size(75, 17);
            this.rdoNone.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoNone.TabIndex = 3;
            this.rdoNone.TabStop = false;
            this.rdoNone.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_IMAGE_TYPE_RADIO_NONE_50";
            this.rdoNone.Text = "&None";
            // 
            // rdoPicture
            // 
            // 
            // 
            // 
            this.rdoPicture.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoPicture.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoPicture.Location = new System.Drawing.Point(111, 6);
            this.rdoPicture.Name = "rdoPicture";
            this.rdoPicture.Size = new System.Drawing.Size(93, 17);
            this.rdoPicture.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoPicture.TabIndex = 2;
            this.rdoPicture.TabStop = false;
            this.rdoPicture.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_IMAGE_TYPE_RADIO_PICTURE_50";
            this.rdoPicture.Text = "P&icture";
            // 
            // rdoStandard
            // 
            // 
            // 
            // 
            this.rdoStandard.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoStandard.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoStandard.Location = new System.Drawing.Point(16, 6);
            this.rdoStandard.Name = "rdoStandard";
            this.rdoStandard.Size = new System.Drawing.Size(92, 17);
            this.rdoStandard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoStandard.TabIndex = 1;
            this.rdoStandard.TabStop = false;
            this.rdoStandard.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_IMAGE_TYPE_RADIO_STANDARD_50";
            this.rdoStandard.Text = "&Standard";
            // 
            // onGroupPanel
            // 
            this.onGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.onGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.onGroupPanel.Controls.Add(this.onLayoutPanel);
            this.onGroupPanel.Controls.Add(this.chkBlink);
            this.onGroupPanel.Controls.Add(this.OnPatternPicker);
            this.onGroupPanel.Controls.Add(this.lblOnPattern);
            this.onGroupPanel.DrawTitleBox = false;
            this.onGroupPanel.Location = new System.Drawing.Point(342, 239);
            this.onGroupPanel.Name = "onGroupPanel";
            this.onGroupPanel.Size = new System.Drawing.Size(263, 137);
            // 
            // 
            // 
            this.onGroupPanel.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.onGroupPanel.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.onGroupPanel.Style.BackColorGradientAngle = 90;
            this.onGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.onGroupPanel.Style.BorderBottomWidth = 1;
            this.onGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.onGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.onGroupPanel.Style.BorderLeftWidth = 1;
            this.onGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.onGroupPanel.Style.BorderRightWidth = 1;
            this.onGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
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
            this.onGroupPanel.TabIndex = 22;
            this.onGroupPanel.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_ON_GRPBOX_CAPTION_50";
            this.onGroupPanel.Text = "ON";
            // 
            // onLayoutPanel
            // 
            this.onLayoutPanel.ColumnCount = 2;
            this.onLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.onLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.onLayoutPanel.Controls.Add(this.lblForeColorOn, 0, 0);
            this.onLayoutPanel.Controls.Add(this.lblBackColorOn, 0, 1);
            this.onLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.onLayoutPanel.Name = "onLayoutPanel";
            this.onLayoutPanel.RowCount = 2;
            this.onLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.onLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.onLayoutPanel.Size = new System.Drawing.Size(251, 56);
            this.onLayoutPanel.TabIndex = 23;
            // 
            // lblForeColorOn
            // 
            // 
            // 
            // 
            this.lblForeColorOn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblForeColorOn.Location = new System.Drawing.Point(16, 3);
            this.lblForeColorOn.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.lblForeColorOn.Name = "lblForeColorOn";
            this.lblForeColorOn.Size = new System.Drawing.Size(126, 19);
            this.lblForeColorOn.TabIndex = 24;
            this.lblForeColorOn.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_FOREGROUND_COLOR_2_50";
            this.lblForeColorOn.Text = "Fore&ground Color:";
            // 
            // lblBackColorOn
            // 
            // 
            // 
            // 
            this.lblBackColorOn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBackColorOn.Location = new System.Drawing.Point(16, 31);
            this.lblBackColorOn.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.lblBackColorOn.Name = "lblBackColorOn";
            this.lblBackColorOn.Size = new System.Drawing.Size(126, 19);
            this.lblBackColorOn.TabIndex = 26;
            this.lblBackColorOn.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_BACKGROUND_COLOR_2_50";
            this.lblBackColorOn.Text = "Backgroun&d Color:";
            // 
            // chkBlink
            // 
            // 
            // 
            // 
            this.chkBlink.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBlink.Location = new System.Drawing.Point(16, 88);
            this.chkBlink.Name = "chkBlink";
            this.chkBlink.Size = new System.Drawing.Size(74, 16);
            this.chkBlink.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBlink.TabIndex = 29;
            this.chkBlink.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_CHKBOX_BLINK_CAPTION_50";
            this.chkBlink.Text = "Blin&k";
            // 
            // OnPatternPicker
            // 
            this.OnPatternPicker.BackColor = System.Drawing.SystemColors.Control;
            this.OnPatternPicker.ImageRangeSize = new System.Drawing.Size(0, 0);
            this.OnPatternPicker.Location = new System.Drawing.Point(148, 58);
            this.OnPatternPicker.Margin = new System.Windows.Forms.Padding(4);
            this.OnPatternPicker.Name = "OnPatternPicker";
            this.OnPatternPicker.SelectedComponent = null;
            this.OnPatternPicker.SelectedPattern = WindOINV3.CDC.ePattern.E_FORE100;
            this.OnPatternPicker.SetSelectedPattern = WindOINV3.CDC.ePattern.E_FORE100;
            this.OnPatternPicker.Size = new System.Drawing.Size(45, 24);
            this.OnPatternPicker.TabIndex = 28;
            // 
            // lblOnPattern
            // 
            // 
            // 
            // 
            this.lblOnPattern.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOnPattern.Location = new System.Drawing.Point(16, 61);
            this.lblOnPattern.Name = "lblOnPattern";
            this.lblOnPattern.Size = new System.Drawing.Size(122, 19);
            this.lblOnPattern.TabIndex = 27;
            this.lblOnPattern.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_PATTERN_2_50";
            this.lblOnPattern.Text = "P&attern:";
            // 
            // offGroupPanel
            // 
            this.offGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.offGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.offGroupPanel.Controls.Add(this.offLayoutPanel);
            this.offGroupPanel.Controls.Add(this.offPatternPicker);
            this.offGroupPanel.Controls.Add(this.chkNotDisplayImage);
            this.offGroupPanel.Controls.Add(this.lblOffPattern);
            this.offGroupPanel.DrawTitleBox = false;
            this.offGroupPanel.Location = new System.Drawing.Point(342, 69);
            this.offGroupPanel.Name = "offGroupPanel";
            this.offGroupPanel.Size = new System.Drawing.Size(263, 137);
            // 
            // 
            // 
            this.offGroupPanel.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.offGroupPanel.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.offGroupPanel.Style.BackColorGradientAngle = 90;
            this.offGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.offGroupPanel.Style.BorderBottomWidth = 1;
            this.offGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.offGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.offGroupPanel.Style.BorderLeftWidth = 1;
            this.offGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.offGroupPanel.Style.BorderRightWidth = 1;
            this.offGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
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
            this.offGroupPanel.TabIndex = 11;
            this.offGroupPanel.Tag = "";
            this.offGroupPanel.Text = "WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_OFF_GRPBOX_CAPTION_50";
            // 
            // offLayoutPanel
            // 
            this.offLayoutPanel.ColumnCount = 2;
            this.offLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.offLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.offLayoutPanel.Controls.Add(this.lblForeColorOff, 0, 0);
            this.offLayoutPanel.Controls.Add(this.lblBackColorOff, 0, 1);
            this.offLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.offLayoutPanel.Name = "offLayoutPanel";
            this.offLayoutPanel.RowCount = 2;
            this.offLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.offLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.offLayoutPanel.Size = new System.Drawing.Size(251, 56);
            this.offLayoutPanel.TabIndex = 12;
            // 
            // lblForeColorOff
            // 
            this.lblForeColorOff.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblForeColorOff.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblForeColorOff.Location = new System.Drawing.Point(16, 3);
            this.lblForeColorOff.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.lblForeColorOff.Name = "lblForeColorOff";
            this.lblForeColorOff.Size = new System.Drawing.Size(122, 19);
            this.lblForeColorOff.TabIndex = 13;
            this.lblForeColorOff.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_FOREGROUND_COLOR_1_50";
            this.lblForeColorOff.Text = "Fo&reground Color:";
            // 
            // lblBackColorOff
            // 
            // 
            // 
            // 
            this.lblBackColorOff.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBackColorOff.Location = new System.Drawing.Point(16, 31);
            this.lblBackColorOff.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.lblBackColorOff.Name = "lblBackColorOff";
            this.lblBackColorOff.Size = new System.Drawing.Size(122, 19);
            this.lblBackColorOff.TabIndex = 15;
            this.lblBackColorOff.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_BACKGROUND_COLOR_1_50";
            this.lblBackColorOff.Text = "Ba&ckground Color:";
            // 
            // offPatternPicker
            // 
            this.offPatternPicker.BackColor = System.Drawing.SystemColors.Control;
            this.offPatternPicker.ImageRangeSize = new System.Drawing.Size(0, 0);
            this.offPatternPicker.Location = new System.Drawing.Point(150, 58);
            this.offPatternPicker.Margin = new System.Windows.Forms.Padding(4);
            this.offPatternPicker.Name = "offPatternPicker";
            this.offPatternPicker.SelectedComponent = null;
            this.offPatternPicker.SelectedPattern = WindOINV3.CDC.ePattern.E_FORE100;
            this.offPatternPicker.SetSelectedPattern = WindOINV3.CDC.ePattern.E_FORE100;
            this.offPatternPicker.Size = new System.Drawing.Size(45, 24);
            this.offPatternPicker.TabIndex = 18;
            // 
            // chkNotDisplayImage
            // 
            // 
            // 
            // 
            this.chkNotDisplayImage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkNotDisplayImage.Location = new System.Drawing.Point(16, 88);
            this.chkNotDisplayImage.Name = "chkNotDisplayImage";
            this.chkNotDisplayImage.Size = new System.Drawing.Size(148, 16);
            this.chkNotDisplayImage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkNotDisplayImage.TabIndex = 19;
            this.chkNotDisplayImage.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_CHKBOX_NOT_DISPLAY_IMAGE_CAPTION_50";
            this.chkNotDisplayImage.Text = "Not Display I&mage";
            // 
            // lblOffPattern
            // 
            // 
            // 
            // 
            this.lblOffPattern.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOffPattern.Location = new System.Drawing.Point(16, 58);
            this.lblOffPattern.Name = "lblOffPattern";
            this.lblOffPattern.Size = new System.Drawing.Size(122, 19);
            this.lblOffPattern.TabIndex = 17;
            this.lblOffPattern.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_PATTERN_1_50";
            this.lblOffPattern.Text = "&Pattern:";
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
            this.ipSpaceBetweenBars.Location = new System.Drawing.Point(494, 212);
            this.ipSpaceBetweenBars.Name = "ipSpaceBetweenBars";
            this.ipSpaceBetweenBars.ShowUpDown = true;
            this.ipSpaceBetweenBars.Size = new System.Drawing.Size(67, 21);
            this.ipSpaceBetweenBars.TabIndex = 21;
            // 
            // lblSpaceBetWeenBars
            // 
            // 
            // 
            // 
            this.lblSpaceBetWeenBars.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSpaceBetWeenBars.Location = new System.Drawing.Point(342, 213);
            this.lblSpaceBetWeenBars.Name = "lblSpaceBetWeenBars";
            this.lblSpaceBetWeenBars.Size = new System.Drawing.Size(140, 19);
            this.lblSpaceBetWeenBars.TabIndex = 20;
            this.lblSpaceBetWeenBars.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_SPACE_BETWEEN_BARS_TEXT_50";
            this.lblSpaceBetWeenBars.Text = "&Space between Bars:";
            // 
            // lblPlateColor
            // 
            // 
            // 
            // 
            this.lblPlateColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPlateColor.Location = new System.Drawing.Point(3, 31);
            this.lblPlateColor.Name = "lblPlateColor";
            this.lblPlateColor.Size = new System.Drawing.Size(99, 19);
            this.lblPlateColor.TabIndex = 9;
            this.lblPlateColor.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_PLATE_COLOR_TEXT_50";
            this.lblPlateColor.Text = "P&late Color:";
            // 
            // pBoxIcon
            // 
            this.pBoxIcon.Location = new System.Drawing.Point(8, 105);
            this.pBoxIcon.Name = "pBoxIcon";
            this.pBoxIcon.Size = new System.Drawing.Size(85, 82);
            this.pBoxIcon.TabIndex = 65;
            this.pBoxIcon.TabStop = false;
            // 
            // SliderTablePanel
            // 
            this.SliderTablePanel.BackColor = System.Drawing.Color.Transparent;
            this.SliderTablePanel.ColumnCount = 2;
            this.SliderTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.SliderTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.SliderTablePanel.Controls.Add(this.lblPlateColor, 0, 1);
            this.SliderTablePanel.Controls.Add(this.lblSliderColor, 0, 0);
            this.SliderTablePanel.Controls.Add(this.customClrPkrPlateColor, 1, 1);
            this.SliderTablePanel.Location = new System.Drawing.Point(339, 12);
            this.SliderTablePanel.Name = "SliderTablePanel";
            this.SliderTablePanel.RowCount = 2;
            this.SliderTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.12281F));
            this.SliderTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.87719F));
            this.SliderTablePanel.Size = new System.Drawing.Size(251, 57);
            this.SliderTablePanel.TabIndex = 6;
            // 
            // lblSliderColor
            // 
            // 
            // 
            // 
            this.lblSliderColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSliderColor.Location = new System.Drawing.Point(3, 3);
            this.lblSliderColor.Name = "lblSliderColor";
            this.lblSliderColor.Size = new System.Drawing.Size(99, 19);
            this.lblSliderColor.TabIndex = 7;
            this.lblSliderColor.Tag = "TXT=WNV_SCREEN_PROPERTY_FONT_50";
            this.lblSliderColor.Text = "Slider Color";
            // 
            // customClrPkrPlateColor
            // 
            this.customClrPkrPlateColor.Location = new System.Drawing.Point(108, 31);
            this.customClrPkrPlateColor.Name = "customClrPkrPlateColor";
            this.customClrPkrPlateColor.SelectedColor = System.Drawing.Color.Empty;
            this.customClrPkrPlateColor.ShowNoneBtn = false;
            this.customClrPkrPlateColor.ShowTMCBtn = false;
            this.customClrPkrPlateColor.ShowTransparentBtn = false;
            this.customClrPkrPlateColor.Size = new System.Drawing.Size(134, 23);
            this.customClrPkrPlateColor.TabIndex = 67;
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
            this.ipSizeH.Location = new System.Drawing.Point(535, 409);
            this.ipSizeH.Name = "ipSizeH";
            this.ipSizeH.ShowUpDown = true;
            this.ipSizeH.Size = new System.Drawing.Size(70, 21);
            this.ipSizeH.TabIndex = 38;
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
            this.ipSizeW.Location = new System.Drawing.Point(388, 409);
            this.ipSizeW.Name = "ipSizeW";
            this.ipSizeW.ShowUpDown = true;
            this.ipSizeW.Size = new System.Drawing.Size(70, 21);
            this.ipSizeW.TabIndex = 36;
            // 
            // ipCordY
            // 
            // 
            // 
            // 
            this.ipCordY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipCordY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ipCordY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipCordY.Location = new System.Drawing.Point(535, 382);
            this.ipCordY.Name = "ipCordY";
            this.ipCordY.ShowUpDown = true;
            this.ipCordY.Size = new System.Drawing.Size(70, 21);
            this.ipCordY.TabIndex = 34;
            // 
            // ipCordX
            // 
            // 
            // 
            // 
            this.ipCordX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipCordX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ipCordX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipCordX.Location = new System.Drawing.Point(388, 382);
            this.ipCordX.Name = "ipCordX";
            this.ipCordX.ShowUpDown = true;
            this.ipCordX.Size = new System.Drawing.Size(70, 21);
            this.ipCordX.TabIndex = 32;
            // 
            // lblSize
            // 
            // 
            // 
            // 
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(263, 410);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(119, 19);
            this.lblSize.TabIndex = 35;
            this.lblSize.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_SIZE_W_50";
            this.lblSize.Text = "Size                   &W:";
            // 
            // lblCoordinates
            // 
            // 
            // 
            // 
            this.lblCoordinates.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinates.Location = new System.Drawing.Point(263, 383);
            this.lblCoordinates.Name = "lblCoordinates";
            this.lblCoordinates.Size = new System.Drawing.Size(111, 19);
            this.lblCoordinates.TabIndex = 31;
            this.lblCoordinates.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_CORDINATE_X_50";
            this.lblCoordinates.Text = "Coordinates     &X:";
            // 
            // lblCordinateY
            // 
            // 
            // 
            // 
            this.lblCordinateY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCordinateY.Location = new System.Drawing.Point(484, 383);
            this.lblCordinateY.Name = "lblCordinateY";
            this.lblCordinateY.Size = new System.Drawing.Size(48, 19);
            this.lblCordinateY.TabIndex = 33;
            this.lblCordinateY.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_CORDINATE_Y_50";
            this.lblCordinateY.Text = "&Y:";
            // 
            // lblSizeH
            // 
            // 
            // 
            // 
            this.lblSizeH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSizeH.Location = new System.Drawing.Point(484, 410);
            this.lblSizeH.Name = "lblSizeH";
            this.lblSizeH.Size = new System.Drawing.Size(48, 19);
            this.lblSizeH.TabIndex = 37;
            this.lblSizeH.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_SIZE_H_50";
            this.lblSizeH.Text = "&H:";
            // 
            // rdoOff
            // 
            this.rdoOff.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rdoOff.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.rdoOff.Location = new System.Drawing.Point(94, 75);
            this.rdoOff.Name = "rdoOff";
            this.rdoOff.Size = new System.Drawing.Size(55, 24);
            this.rdoOff.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoOff.TabIndex = 4;
            this.rdoOff.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_OFF_TOOGLE_BUTTON_CAPTION_50";
            this.rdoOff.Text = "O&FF";
            this.rdoOff.ThemeAware = true;
            // 
            // rdoOn
            // 
            this.rdoOn.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rdoOn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.rdoOn.Location = new System.Drawing.Point(155, 75);
            this.rdoOn.Name = "rdoOn";
            this.rdoOn.Size = new System.Drawing.Size(55, 24);
            this.rdoOn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoOn.TabIndex = 5;
            this.rdoOn.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_ON_TOOGLE_BUTTON_CAPTION_50";
            this.rdoOn.Text = "O&N";
            this.rdoOn.ThemeAware = true;
            // 
            // chkLineColor
            // 
            // 
            // 
            // 
            this.chkLineColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLineColor.Location = new System.Drawing.Point(342, 42);
            this.chkLineColor.Name = "chkLineColor";
            this.chkLineColor.Size = new System.Drawing.Size(101, 16);
            this.chkLineColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkLineColor.TabIndex = 66;
            this.chkLineColor.Tag = "TXT=WNV_ALARMLOGDISPLAY_PROPERTIES_LINE_COLOR_50";
            this.chkLineColor.Text = "&Line Color:";
            this.chkLineColor.Visible = false;
            // 
            // lblFoot
            // 
            // 
            // 
            // 
            this.lblFoot.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFoot.Location = new System.Drawing.Point(8, 436);
            this.lblFoot.Name = "lblFoot";
            this.lblFoot.Size = new System.Drawing.Size(700, 24);
            this.lblFoot.TabIndex = 67;
            this.lblFoot.Tag = "TXT=WNV_VIDEO_DISPLAY_VIEW_PROPERTIES_FOOT_50";
            this.lblFoot.Text = "This movie file cannot be played if the display size is smaller than half of the " +
    "movie file’s horizontal and vertical size or if it is more than twice as large.";
            this.lblFoot.WordWrap = true;
            this.lblFoot.Visible = false;
            // 
            // CommonViewPropertiesTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblFoot);
            this.Controls.Add(this.offGroupPanel);
            this.Controls.Add(this.ImagetypeGroupPanel);
            this.Controls.Add(this.chkLineColor);
            this.Controls.Add(this.rdoOn);
            this.Controls.Add(this.rdoOff);
            this.Controls.Add(this.lblSizeH);
            this.Controls.Add(this.lblCordinateY);
            this.Controls.Add(this.ipSizeH);
            this.Controls.Add(this.ipSizeW);
            this.Controls.Add(this.ipCordY);
            this.Controls.Add(this.ipCordX);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblCoordinates);
            this.Controls.Add(this.pBoxIcon);
            this.Controls.Add(this.ipSpaceBetweenBars);
            this.Controls.Add(this.lblSpaceBetWeenBars);
            this.Controls.Add(this.onGroupPanel);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.SliderTablePanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CommonViewPropertiesTabPage";
            this.Size = new System.Drawing.Size(613, 476);
            this.ImagetypeGroupPanel.ResumeLayout(false);
            this.onGroupPanel.ResumeLayout(false);
            this.onLayoutPanel.ResumeLayout(false);
            this.offGroupPanel.ResumeLayout(false);
            this.offLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipSpaceBetweenBars)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxIcon)).EndInit();
            this.SliderTablePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordX)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
