/*
 * Builds a fixed Windows Forms layout for a meter's range settings. It has a show-range checkbox,
 * a range count limited to 1..5, five range labels with colour pickers, and four bordered panels
 * that sit between the range rows. Each panel offers a numeric limit, a text box, a Value/Device
 * Address radio pair, and a device text box with a "..." button. Every input except the show-range
 * box, the count and the first numeric limit starts disabled. All controls are public fields, so
 * the hosting dialog reads and sets their values and enabled state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
namespace WindOINV3.DialogManager
{
    public class MeterPropertiesRangeTabPage : UserControl
    {
        private System.ComponentModel.IContainer components;

        public DevComponents.DotNetBar.Controls.CheckBoxX chkOnShowRange;
        /// <summary>
        /// Designer bounds are 1..5 with a start value of 1. The five range rows and four limit
        /// panels match the maximum of five ranges and four boundaries between them.
        /// </summary>
        public DevComponents.Editors.IntegerInput numberOfRange;
        public DevComponents.DotNetBar.LabelX lblRangesNum;
        public DevComponents.DotNetBar.LabelX lblRangeColor;
        public DevComponents.DotNetBar.LabelX lblLimits;
        /// <summary>
        /// This is a plain NumericUpDown with the default Minimum and Maximum of 0 and 100. An
        /// entry of 250 is clamped to 100 unless the host widens the range.
        /// </summary>
        public NumericUpDown integerInputLimit1;
        public Label range1Label;
        public Label range2Label;
        public Label range3Label;
        public Label range4Label;
        public Label range5Label;
        public NumericUpDown integerInputLimit2;
        public NumericUpDown integerInputLimit3;
        public NumericUpDown integerInputLimit4;
        public Label range1Lbl;
        public Label range2Lbl;
        /// <summary>
        /// The pickers start disabled with Color.Empty as their colour, so a host must set a colour
        /// before reading one back.
        /// </summary>
        public CustomColorPicker range1ColorPicker;
        public CustomColorPicker range2ColorPicker;
        public CustomColorPicker range3ColorPicker;
        public CustomColorPicker range4ColorPicker;
        public CustomColorPicker range5ColorPicker;
        /// <summary>
        /// The numbering is offset by one: txtLimit2 lives in groupPanelLimit1, and so on up to
        /// txtLimit5 in groupPanelLimit4. Each one sits at the same spot, (149,1), as that panel's
        /// integerInputLimit.
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtLimit2;
        public DevComponents.DotNetBar.Controls.TextBoxX txtLimit3;
        public DevComponents.DotNetBar.Controls.TextBoxX txtLimit4;
        public DevComponents.DotNetBar.Controls.TextBoxX txtLimit5;
        public DevComponents.DotNetBar.Controls.GroupPanel groupPanelLimit1;
        public DevComponents.DotNetBar.Controls.GroupPanel groupPanelLimit2;
        public DevComponents.DotNetBar.Controls.GroupPanel groupPanelLimit3;
        public DevComponents.DotNetBar.Controls.GroupPanel groupPanelLimit4;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDeviceLimit1;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDeviceLimit2;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDeviceLimit3;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDeviceLimit4;
        public DevComponents.DotNetBar.ButtonX btnDeviceLimit1;
        public DevComponents.DotNetBar.ButtonX btnDeviceLimit2;
        public DevComponents.DotNetBar.ButtonX btnDeviceLimit3;
        public DevComponents.DotNetBar.ButtonX btnDeviceLimit4;
        /// <summary>
        /// These use radio-button styling and are not tab stops, so the keyboard reaches them only
        /// through their &amp; mnemonics.
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX chkValueLimit1;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkValueLimit2;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkValueLimit3;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkValueLimit4;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDeviceLimit1;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDeviceLimit2;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDeviceLimit3;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDeviceLimit4;


        public MeterPropertiesRangeTabPage()
        {
            InitializeComponent();
        }
        private void MeterPropertiesRangeTabPage_Load(object sender, EventArgs e)
        {
        }
        private void textBoxX1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only integerInputLimit1 raises this handler; the other three limit inputs have no
        /// ValueChanged subscription.
        /// </summary>
        private void integerInputLimit1_ValueChanged(object sender, EventArgs e)
        {

        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes every child control added to Controls, including the four
            // group panels and their contents.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkOnShowRange = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblRangeColor = new DevComponents.DotNetBar.LabelX();
            this.numberOfRange = new DevComponents.Editors.IntegerInput();
            this.lblRangesNum = new DevComponents.DotNetBar.LabelX();
            this.lblLimits = new DevComponents.DotNetBar.LabelX();
            this.range1Label = new System.Windows.Forms.Label();
            this.integerInputLimit1 = new System.Windows.Forms.NumericUpDown();
            this.range2Label = new System.Windows.Forms.Label();
            this.range3Label = new System.Windows.Forms.Label();
            this.range4Label = new System.Windows.Forms.Label();
            this.range5Label = new System.Windows.Forms.Label();
            this.integerInputLimit2 = new System.Windows.Forms.NumericUpDown();
            this.integerInputLimit3 = new System.Windows.Forms.NumericUpDown();
            this.integerInputLimit4 = new System.Windows.Forms.NumericUpDown();
            this.range1Lbl = new System.Windows.Forms.Label();
            this.range2Lbl = new System.Windows.Forms.Label();
            this.txtLimit2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtLimit3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtLimit4 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtLimit5 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.range5ColorPicker = new CustomColorPicker();
            this.range4ColorPicker = new CustomColorPicker();
            this.range3ColorPicker = new CustomColorPicker();
            this.range2ColorPicker = new CustomColorPicker();
            this.range1ColorPicker = new CustomColorPicker();
            this.groupPanelLimit1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtDeviceLimit1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDeviceLimit1 = new DevComponents.DotNetBar.ButtonX();
            this.chkValueLimit1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkDeviceLimit1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanelLimit2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtDeviceLimit2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDeviceLimit2 = new DevComponents.DotNetBar.ButtonX();
            this.chkValueLimit2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkDeviceLimit2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanelLimit3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtDeviceLimit3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDeviceLimit3 = new DevComponents.DotNetBar.ButtonX();
            this.chkValueLimit3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkDeviceLimit3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanelLimit4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtDeviceLimit4 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDeviceLimit4 = new DevComponents.DotNetBar.ButtonX();
            this.chkValueLimit4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkDeviceLimit4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputLimit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputLimit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputLimit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputLimit4)).BeginInit();
            this.groupPanelLimit1.SuspendLayout();
            this.groupPanelLimit2.SuspendLayout();
            this.groupPanelLimit3.SuspendLayout();
            this.groupPanelLimit4.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkOnShowRange
            // 
            this.chkOnShowRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOnShowRange.Location = new System.Drawing.Point(8, 12);
            this.chkOnShowRange.Name = "chkOnShowRange";
            this.chkOnShowRange.Size = new System.Drawing.Size(129, 16);
            this.chkOnShowRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkOnShowRange.TabIndex = 0;
            this.chkOnShowRange.Tag = "TXT=WNV_METER_PROPERTIES_RANGE_SHOW_RANGE_50";
            this.chkOnShowRange.Text = "&Show Range";
            // 
            // lblRangeColor
            // 
            this.lblRangeColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRangeColor.Location = new System.Drawing.Point(24, 34);
            this.lblRangeColor.Name = "lblRangeColor";
            this.lblRangeColor.Size = new System.Drawing.Size(113, 19);
            this.lblRangeColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblRangeColor.TabIndex = 1;
            this.lblRangeColor.Tag = "TXT=WNV_METER_PROPERTIES_RANGE_NUMBER_OF_RANGE_50";
            this.lblRangeColor.Text = "&Number of Ranges:";
            // 
            // numberOfRange
            // 
            this.numberOfRange.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numberOfRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.numberOfRange.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numberOfRange.Location = new System.Drawing.Point(157, 33);
            this.numberOfRange.MaxValue = 5;
            this.numberOfRange.MinValue = 1;
            this.numberOfRange.Name = "numberOfRange";
            this.numberOfRange.ShowUpDown = true;
            this.numberOfRange.Size = new System.Drawing.Size(76, 21);
            this.numberOfRange.TabIndex = 2;
            this.numberOfRange.Value = 1;
            // 
            // lblRangesNum
            // 
            this.lblRangesNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRangesNum.Location = new System.Drawing.Point(24, 60);
            this.lblRangesNum.Name = "lblRangesNum";
            this.lblRangesNum.Size = new System.Drawing.Size(80, 19);
            this.lblRangesNum.TabIndex = 3;
            this.lblRangesNum.Tag = "TXT=WNV_METER_PROPERTIES_RANGE_RANGE_COLOR_50";
            this.lblRangesNum.Text = "Range &Color:";
            // 
            // lblLimits
            // 
            this.lblLimits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLimits.Location = new System.Drawing.Point(210, 60);
            this.lblLimits.Name = "lblLimits";
            this.lblLimits.Size = new System.Drawing.Size(100, 19);
            this.lblLimits.TabIndex = 10;
            this.lblLimits.Tag = "TXT=WNV_METER_PROPERTIES_RANGE_LIMITS_50";
            this.lblLimits.Text = "&Limits:";
            // 
            // range1Label
            // 
            this.range1Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.range1Label.Location = new System.Drawing.Point(124, 93);
            this.range1Label.MaximumSize = new System.Drawing.Size(100, 108);
            this.range1Label.Name = "range1Label";
            this.range1Label.Size = new System.Drawing.Size(70, 50);
            this.range1Label.TabIndex = 6;
            this.range1Label.Tag = "TXT=WNV_METER_PROPERTIES_RANGE_RANGE_1_50";
            this.range1Label.Text = "Range1";
            this.range1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // integerInputLimit1
            // 
            this.integerInputLimit1.Location = new System.Drawing.Point(149, 1);
            this.integerInputLimit1.Name = "integerInputLimit1";
            this.integerInputLimit1.Size = new System.Drawing.Size(95, 21);
            this.integerInputLimit1.TabIndex = 2;
            this.integerInputLimit1.ValueChanged += new System.EventHandler(this.integerInputLimit1_ValueChanged);
            // 
            // range2Label
            // 
            this.range2Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.range2Label.Location = new System.Drawing.Point(124, 148);
            this.range2Label.MaximumSize = new System.Drawing.Size(100, 108);
            this.range2Label.Name = "range2Label";
            this.range2Label.Size = new System.Drawing.Size(70, 50);
            this.range2Label.TabIndex = 9;
            this.range2Label.Tag = "TXT=WNV_METER_PROPERTIES_RANGE_RANGE_2_50";
            this.range2Label.Text = "Range2";
            this.range2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // range3Label
            // 
            this.range3Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.range3Label.Location = new System.Drawing.Point(124, 203);
            this.range3Label.MaximumSize = new System.Drawing.Size(100, 108);
            this.range3Label.Name = "range3Label";
            this.range3Label.Size = new System.Drawing.Size(70, 50);
            this.range3Label.TabIndex = 13;
            this.range3Label.Tag = "TXT=WNV_METER_PROPERTIES_RANGE_RANGE_3_50";
            this.range3Label.Text = "Range3";
            this.range3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // range4Label
            // 
            this.range4Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.range4Label.Location = new System.Drawing.Point(124, 258);
            this.range4Label.MaximumSize = new System.Drawing.Size(100, 108);
            this.range4Label.Name = "range4Label";
            this.range4Label.Size = new System.Drawing.Size(70, 50);
            this.range4Label.TabIndex = 17;
            this.range4Label.Tag = "TXT=WNV_METER_PROPERTIES_RANGE_RANGE_4_50";
            this.range4Label.Text = "Range4";
            this.range4Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // range5Label
            // 
            this.range5Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.range5Label.Location = new System.Drawing.Point(124, 314);
            this.range5Label.MaximumSize = new System.Drawing.Size(100, 108);
            this.range5Label.Name = "range5Label";
            this.range5Label.Size = new System.Drawing.Size(70, 50);
            this.range5Label.TabIndex = 21;
            this.range5Label.Tag = "TXT=WNV_METER_PROPERTIES_RANGE_RANGE_5_50";
            this.range5Label.Text = "Range5";
            this.range5Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // integerInputLimit2
            // 
            this.integerInputLimit2.Enabled = false;
            this.integerInputLimit2.Location = new System.Drawing.Point(149, 1);
            this.integerInputLimit2.Name = "integerInputLimit2";
            this.integerInputLimit2.Size = new System.Drawing.Size(95, 21);
            this.integerInputLimit2.TabIndex = 2;
            // 
            // integerInputLimit3
            // 
            this.integerInputLimit3.Enabled = false;
            this.integerInputLimit3.Location = new System.Drawing.Point(149, 1);
            this.integerInputLimit3.Name = "integerInputLimit3";
            this.integerInputLimit3.Size = new System.Drawing.Size(95, 21);
            this.integerInputLimit3.TabIndex = 2;
            // 
            // integerInputLimit4
            // 
            this.integerInputLimit4.Enabled = false;
            this.integerInputLimit4.Location = new System.Drawing.Point(149, 1);
            this.integerInputLimit4.Name = "integerInputLimit4";
            this.integerInputLimit4.Size = new System.Drawing.Size(95, 21);
            this.integerInputLimit4.TabIndex = 2;
            // 
            // range1Lbl
            // 
            this.range1Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.range1Lbl.Location = new System.Drawing.Point(204, 85);
            this.range1Lbl.Name = "range1Lbl";
            this.range1Lbl.Size = new System.Drawing.Size(230, 20);
            this.range1Lbl.TabIndex = 10;
            // 
            // range2Lbl
            // 
            this.range2Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.range2Lbl.Location = new System.Drawing.Point(204, 356);
            this.range2Lbl.Name = "range2Lbl";
            this.range2Lbl.Size = new System.Drawing.Size(230, 20);
            this.range2Lbl.TabIndex = 19;
            // 
            // txtLimit2
            // 
            // 
            // 
            // 
            this.txtLimit2.Border.Class = "TextBoxBorder";
            this.txtLimit2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLimit2.Enabled = false;
            this.txtLimit2.Location = new System.Drawing.Point(149, 1);
            this.txtLimit2.Name = "txtLimit2";
            this.txtLimit2.Size = new System.Drawing.Size(120, 21);
            this.txtLimit2.TabIndex = 1;
            // 
            // txtLimit3
            // 
            // 
            // 
            // 
            this.txtLimit3.Border.Class = "TextBoxBorder";
            this.txtLimit3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLimit3.Enabled = false;
            this.txtLimit3.Location = new System.Drawing.Point(149, 1);
            this.txtLimit3.Name = "txtLimit3";
            this.txtLimit3.Size = new System.Drawing.Size(120, 21);
            this.txtLimit3.TabIndex = 1;
            // 
            // txtLimit4
            // 
            // 
            // 
            // 
            this.txtLimit4.Border.Class = "TextBoxBorder";
            this.txtLimit4.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLimit4.Enabled = false;
            this.txtLimit4.Location = new System.Drawing.Point(149, 1);
            this.txtLimit4.Name = "txtLimit4";
            this.txtLimit4.Size = new System.Drawing.Size(120, 21);
            this.txtLimit4.TabIndex = 1;
            // 
            // txtLimit5
            // 
            // 
            // 
            // 
            this.txtLimit5.Border.Class = "TextBoxBorder";
            this.txtLimit5.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLimit5.Enabled = false;
            this.txtLimit5.Location = new System.Drawing.Point(149, 1);
            this.txtLimit5.Name = "txtLimit5";
            this.txtLimit5.Size = new System.Drawing.Size(120, 21);
            this.txtLimit5.TabIndex = 1;
            // 
            // range5ColorPicker
            // 
            this.range5ColorPicker.Enabled = false;
            this.range5ColorPicker.Location = new System.Drawing.Point(24, 321);
            this.range5ColorPicker.Name = "range5ColorPicker";
            this.range5ColorPicker.SelectedColor = System.Drawing.Color.Empty;
            this.range5ColorPicker.ShowNoneBtn = false;
            this.range5ColorPicker.ShowTMCBtn = false;
            this.range5ColorPicker.ShowTransparentBtn = false;
            this.range5ColorPicker.Size = new System.Drawing.Size(96, 24);
            this.range5ColorPicker.TabIndex = 9;
            // 
            // range4ColorPicker
            // 
            this.range4ColorPicker.Enabled = false;
            this.range4ColorPicker.Location = new System.Drawing.Point(24, 263);
            this.range4ColorPicker.Name = "range4ColorPicker";
            this.range4ColorPicker.SelectedColor = System.Drawing.Color.Empty;
            this.range4ColorPicker.ShowNoneBtn = false;
            this.range4ColorPicker.ShowTMCBtn = false;
            this.range4ColorPicker.ShowTransparentBtn = false;
            this.range4ColorPicker.Size = new System.Drawing.Size(97, 41);
            this.range4ColorPicker.TabIndex = 8;
            // 
            // range3ColorPicker
            // 
            this.range3ColorPicker.Enabled = false;
            this.range3ColorPicker.Location = new System.Drawing.Point(24, 208);
            this.range3ColorPicker.Name = "range3ColorPicker";
            this.range3ColorPicker.SelectedColor = System.Drawing.Color.Empty;
            this.range3ColorPicker.ShowNoneBtn = false;
            this.range3ColorPicker.ShowTMCBtn = false;
            this.range3ColorPicker.ShowTransparentBtn = false;
            this.range3ColorPicker.Size = new System.Drawing.Size(98, 29);
            this.range3ColorPicker.TabIndex = 7;
            // 
            // range2ColorPicker
            // 
            this.range2ColorPicker.Enabled = false;
            this.range2ColorPicker.Location = new System.Drawing.Point(24, 154);
            this.range2ColorPicker.Name = "range2ColorPicker";
            this.range2ColorPicker.SelectedColor = System.Drawing.Color.Empty;
            this.range2ColorPicker.ShowNoneBtn = false;
            this.range2ColorPicker.ShowTMCBtn = false;
            this.range2ColorPicker.ShowTransparentBtn = false;
            this.range2ColorPicker.Size = new System.Drawing.Size(99, 33);
            this.range2ColorPicker.TabIndex = 6;
            // 
            // range1ColorPicker
            // 
            this.range1ColorPicker.Enabled = false;
            this.range1ColorPicker.Location = new System.Drawing.Point(24, 99);
            this.range1ColorPicker.Name = "range1ColorPicker";
            this.range1ColorPicker.SelectedColor = System.Drawing.Color.Empty;
            this.range1ColorPicker.ShowNoneBtn = false;
            this.range1ColorPicker.ShowTMCBtn = false;
            this.range1ColorPicker.ShowTransparentBtn = false;
            this.range1ColorPicker.Size = new System.Drawing.Size(99, 37);
            this.range1ColorPicker.TabIndex = 5;
            // 
            // groupPanelLimit1
            // 
            this.groupPanelLimit1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelLimit1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelLimit1.Controls.Add(this.txtDeviceLimit1);
            this.groupPanelLimit1.Controls.Add(this.integerInputLimit1);
            this.groupPanelLimit1.Controls.Add(this.btnDeviceLimit1);
            this.groupPanelLimit1.Controls.Add(this.chkValueLimit1);
            this.groupPanelLimit1.Controls.Add(this.chkDeviceLimit1);
            this.groupPanelLimit1.Controls.Add(this.txtLimit2);
            this.groupPanelLimit1.DrawTitleBox = false;
            this.groupPanelLimit1.Location = new System.Drawing.Point(204, 112);
            this.groupPanelLimit1.Name = "groupPanelLimit1";
            this.groupPanelLimit1.Size = new System.Drawing.Size(382, 55);
            // 
            // 
            // 
            this.groupPanelLimit1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelLimit1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelLimit1.Style.BackColorGradientAngle = 90;
            this.groupPanelLimit1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLimit1.Style.BorderBottomWidth = 1;
            this.groupPanelLimit1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanelLimit1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLimit1.Style.BorderLeftWidth = 1;
            this.groupPanelLimit1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLimit1.Style.BorderRightWidth = 1;
            this.groupPanelLimit1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLimit1.Style.BorderTopWidth = 1;
            this.groupPanelLimit1.Style.CornerDiameter = 4;
            this.groupPanelLimit1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelLimit1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanelLimit1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelLimit1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelLimit1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelLimit1.TabIndex = 11;
            // 
            // txtDeviceLimit1
            // 
            // 
            // 
            // 
            this.txtDeviceLimit1.Border.Class = "TextBoxBorder";
            this.txtDeviceLimit1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDeviceLimit1.Enabled = false;
            this.txtDeviceLimit1.Location = new System.Drawing.Point(149, 28);
            this.txtDeviceLimit1.Name = "txtDeviceLimit1";
            this.txtDeviceLimit1.Size = new System.Drawing.Size(200, 21);
            this.txtDeviceLimit1.TabIndex = 4;
            // 
            // btnDeviceLimit1
            // 
            this.btnDeviceLimit1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceLimit1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeviceLimit1.Enabled = false;
            this.btnDeviceLimit1.Location = new System.Drawing.Point(348, 28);
            this.btnDeviceLimit1.Name = "btnDeviceLimit1";
            this.btnDeviceLimit1.Size = new System.Drawing.Size(20, 21);
            this.btnDeviceLimit1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDeviceLimit1.TabIndex = 5;
            this.btnDeviceLimit1.Text = "...";
            this.btnDeviceLimit1.ThemeAware = true;
            // 
            // chkValueLimit1
            // 
            this.chkValueLimit1.AutoSize = true;
            this.chkValueLimit1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkValueLimit1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkValueLimit1.Enabled = false;
            this.chkValueLimit1.Location = new System.Drawing.Point(4, 3);
            this.chkValueLimit1.Name = "chkValueLimit1";
            this.chkValueLimit1.Size = new System.Drawing.Size(54, 17);
            this.chkValueLimit1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkValueLimit1.TabIndex = 0;
            this.chkValueLimit1.TabStop = false;
            this.chkValueLimit1.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_MINIMUM_VALUE_50";
            this.chkValueLimit1.Text = "&Value";
            // 
            // chkDeviceLimit1
            // 
            this.chkDeviceLimit1.AutoSize = true;
            this.chkDeviceLimit1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDeviceLimit1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkDeviceLimit1.Enabled = false;
            this.chkDeviceLimit1.Location = new System.Drawing.Point(4, 30);
            this.chkDeviceLimit1.Name = "chkDeviceLimit1";
            this.chkDeviceLimit1.Size = new System.Drawing.Size(102, 17);
            this.chkDeviceLimit1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDeviceLimit1.TabIndex = 3;
            this.chkDeviceLimit1.TabStop = false;
            this.chkDeviceLimit1.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_MINIMUM_DEVICE_50";
            this.chkDeviceLimit1.Text = "&Device Address";
            // 
            // groupPanelLimit2
            // 
            this.groupPanelLimit2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelLimit2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelLimit2.Controls.Add(this.txtDeviceLimit2);
            this.groupPanelLimit2.Controls.Add(this.integerInputLimit2);
            this.groupPanelLimit2.Controls.Add(this.btnDeviceLimit2);
            this.groupPanelLimit2.Controls.Add(this.chkValueLimit2);
            this.groupPanelLimit2.Controls.Add(this.chkDeviceLimit2);
            this.groupPanelLimit2.Controls.Add(this.txtLimit3);
            this.groupPanelLimit2.DrawTitleBox = false;
            this.groupPanelLimit2.Location = new System.Drawing.Point(204, 173);
            this.groupPanelLimit2.Name = "groupPanelLimit2";
            this.groupPanelLimit2.Size = new System.Drawing.Size(382, 55);
            // 
            // 
            // 
            this.groupPanelLimit2.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelLimit2.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelLimit2.Style.BackColorGradientAngle = 90;
            this.groupPanelLimit2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLimit2.Style.BorderBottomWidth = 1;
            this.groupPanelLimit2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanelLimit2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLimit2.Style.BorderLeftWidth = 1;
            this.groupPanelLimit2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLimit2.Style.BorderRightWidth = 1;
            this.groupPanelLimit2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLimit2.Style.BorderTopWidth = 1;
            this.groupPanelLimit2.Style.CornerDiameter = 4;
            this.groupPanelLimit2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelLimit2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanelLimit2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelLimit2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelLimit2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelLimit2.TabIndex = 12;
            // 
            // txtDeviceLimit2
            // 
            // 
            // 
            // 
            this.txtDeviceLimit2.Border.Class = "TextBoxBorder";
            this.txtDeviceLimit2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDeviceLimit2.Enabled = false;
            this.txtDeviceLimit2.Location = new System.Drawing.Point(149, 28);
            this.txtDeviceLimit2.Name = "txtDeviceLimit2";
            this.txtDeviceLimit2.Size = new System.Drawing.Size(200, 21);
            this.txtDeviceLimit2.TabIndex = 4;
            // 
            // btnDeviceLimit2
            // 
            this.btnDeviceLimit2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceLimit2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeviceLimit2.Enabled = false;
            this.btnDeviceLimit2.Location = new System.Drawing.Point(348, 28);
            this.btnDeviceLimit2.Name = "btnDeviceLimit2";
            this.btnDeviceLimit2.Size = new System.Drawing.Size(20, 21);
            this.btnDeviceLimit2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDeviceLimit2.TabIndex = 5;
            this.btnDeviceLimit2.Text = "...";
            this.btnDeviceLimit2.ThemeAware = true;
            // 
            // chkValueLimit2
            // 
            this.chkValueLimit2.AutoSize = true;
            this.chkValueLimit2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkValueLimit2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkValueLimit2.Enabled = false;
            this.chkValueLimit2.Location = new System.Drawing.Point(4, 3);
            this.chkValueLimit2.Name = "chkValueLimit2";
            this.chkValueLimit2.Size = new System.Drawing.Size(54, 17);
            this.chkValueLimit2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkValueLimit2.TabIndex = 0;
            this.chkValueLimit2.TabStop = false;
            this.chkValueLimit2.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_MINIMUM_VALUE_50";
            this.chkValueLimit2.Text = "&Value";
            // 
            // chkDeviceLimit2
            // 
            this.chkDeviceLimit2.AutoSize = true;
            this.chkDeviceLimit2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDeviceLimit2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkDeviceLimit2.Enabled = false;
            this.chkDeviceLimit2.Location = new System.Drawing.Point(4, 30);
            this.chkDeviceLimit2.Name = "chkDeviceLimit2";
            this.chkDeviceLimit2.Size = new System.Drawing.Size(102, 17);
            this.chkDeviceLimit2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDeviceLimit2.TabIndex = 3;
            this.chkDeviceLimit2.TabStop = false;
            this.chkDeviceLimit2.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_MINIMUM_DEVICE_50";
            this.chkDeviceLimit2.Text = "&Device Address";
            // 
            // groupPanelLimit3
            // 
            this.groupPanelLimit3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelLimit3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelLimit3.Controls.Add(this.txtDeviceLimit3);
            this.groupPanelLimit3.Controls.Add(this.integerInputLimit3);
            this.groupPanelLimit3.Controls.Add(this.btnDeviceLimit3);
            this.groupPanelLimit3.Controls.Add(this.chkValueLimit3);
            this.groupPanelLimit3.Controls.Add(this.chkDeviceLimit3);
            this.groupPanelLimit3.Controls.Add(this.txtLimit4);
            this.groupPanelLimit3.DrawTitleBox = false;
            this.groupPanelLimit3.Location = new System.Drawing.Point(204, 234);
            this.groupPanelLimit3.Name = "groupPanelLimit3";
            this.groupPanelLimit3.Size = new System.Drawing.Size(382, 55);
            // 
            // 
            // 
            this.groupPanelLimit3.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelLimit3.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelLimit3.Style.BackColorGradientAngle = 90;
            this.groupPanelLimit3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLimit3.Style.BorderBottomWidth = 1;
            this.groupPanelLimit3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanelLimit3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLimit3.Style.BorderLeftWidth = 1;
            this.groupPanelLimit3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLimit3.Style.BorderRightWidth = 1;
            this.groupPanelLimit3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLimit3.Style.BorderTopWidth = 1;
            this.groupPanelLimit3.Style.CornerDiameter = 4;
            this.groupPanelLimit3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelLimit3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanelLimit3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelLimit3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelLimit3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelLimit3.TabIndex = 13;
            // 
            // txtDeviceLimit3
            // 
            // 
            // 
            // 
            this.txtDeviceLimit3.Border.Class = "TextBoxBorder";
            this.txtDeviceLimit3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDeviceLimit3.Enabled = false;
            this.txtDeviceLimit3.Location = new System.Drawing.Point(149, 28);
            this.txtDeviceLimit3.Name = "txtDeviceLimit3";
            this.txtDeviceLimit3.Size = new System.Drawing.Size(200, 21);
            this.txtDeviceLimit3.TabIndex = 4;
            // 
            // btnDeviceLimit3
            // 
            this.btnDeviceLimit3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceLimit3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeviceLimit3.Enabled = false;
            this.btnDeviceLimit3.Location = new System.Drawing.Point(348, 28);
            this.btnDeviceLimit3.Name = "btnDeviceLimit3";
            this.btnDeviceLimit3.Size = new System.Drawing.Size(20, 21);
            this.btnDeviceLimit3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDeviceLimit3.TabIndex = 5;
            this.btnDeviceLimit3.Text = "...";
            this.btnDeviceLimit3.ThemeAware = true;
            // 
            // chkValueLimit3
            // 
            this.chkValueLimit3.AutoSize = true;
            this.chkValueLimit3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkValueLimit3.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkValueLimit3.Enabled = false;
            this.chkValueLimit3.Location = new System.Drawing.Point(4, 3);
            this.chkValueLimit3.Name = "chkValueLimit3";
            this.chkValueLimit3.Size = new System.Drawing.Size(54, 17);
            this.chkValueLimit3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkValueLimit3.TabIndex = 0;
            this.chkValueLimit3.TabStop = false;
            this.chkValueLimit3.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_MINIMUM_VALUE_50";
            this.chkValueLimit3.Text = "&Value";
            // 
            // chkDeviceLimit3
            // 
            this.chkDeviceLimit3.AutoSize = true;
            this.chkDeviceLimit3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDeviceLimit3.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkDeviceLimit3.Enabled = false;
            this.chkDeviceLimit3.Location = new System.Drawing.Point(4, 30);
            this.chkDeviceLimit3.Name = "chkDeviceLimit3";
            this.chkDeviceLimit3.Size = new System.Drawing.Size(102, 17);
            this.chkDeviceLimit3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDeviceLimit3.TabIndex = 3;
            this.chkDeviceLimit3.TabStop = false;
            this.chkDeviceLimit3.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_MINIMUM_DEVICE_50";
            this.chkDeviceLimit3.Text = "&Device Address";
            // 
            // groupPanelLimit4
            // 
            this.groupPanelLimit4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelLimit4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelLimit4.Controls.Add(this.txtDeviceLimit4);
            this.groupPanelLimit4.Controls.Add(this.integerInputLimit4);
            this.groupPanelLimit4.Controls.Add(this.btnDeviceLimit4);
            this.groupPanelLimit4.Controls.Add(this.chkValueLimit4);
            this.groupPanelLimit4.Controls.Add(this.chkDeviceLimit4);
            this.groupPanelLimit4.Controls.Add(this.txtLimit5);
            this.groupPanelLimit4.DrawTitleBox = false;
            this.groupPanelLimit4.Location = new System.Drawing.Point(204, 295);
            this.groupPanelLimit4.Name = "groupPanelLimit4";
            this.groupPanelLimit4.Size = new System.Drawing.Size(382, 55);
            // 
            // 
            // 
            this.groupPanelLimit4.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelLimit4.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelLimit4.Style.BackColorGradientAngle = 90;
            this.groupPanelLimit4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLimit4.Style.BorderBottomWidth = 1;
            this.groupPanelLimit4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanelLimit4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLimit4.Style.BorderLeftWidth = 1;
            this.groupPanelLimit4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLimit4.Style.BorderRightWidth = 1;
            this.groupPanelLimit4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLimit4.Style.BorderTopWidth = 1;
            this.groupPanelLimit4.Style.CornerDiameter = 4;
            this.groupPanelLimit4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelLimit4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanelLimit4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelLimit4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelLimit4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelLimit4.TabIndex = 14;
            // 
            // txtDeviceLimit4
            // 
            // 
            // 
            // 
            this.txtDeviceLimit4.Border.Class = "TextBoxBorder";
            this.txtDeviceLimit4.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDeviceLimit4.Enabled = false;
            this.txtDeviceLimit4.Location = new System.Drawing.Point(149, 28);
            this.txtDeviceLimit4.Name = "txtDeviceLimit4";
            this.txtDeviceLimit4.Size = new System.Drawing.Size(200, 21);
            this.txtDeviceLimit4.TabIndex = 4;
            // 
            // btnDeviceLimit4
            // 
            this.btnDeviceLimit4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceLimit4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeviceLimit4.Enabled = false;
            this.btnDeviceLimit4.Location = new System.Drawing.Point(348, 28);
            this.btnDeviceLimit4.Name = "btnDeviceLimit4";
            this.btnDeviceLimit4.Size = new System.Drawing.Size(20, 21);
            this.btnDeviceLimit4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDeviceLimit4.TabIndex = 5;
            this.btnDeviceLimit4.Text = "...";
            this.btnDeviceLimit4.ThemeAware = true;
            // 
            // chkValueLimit4
            // 
            this.chkValueLimit4.AutoSize = true;
            this.chkValueLimit4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkValueLimit4.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkValueLimit4.Enabled = false;
            this.chkValueLimit4.Location = new System.Drawing.Point(4, 3);
            this.chkValueLimit4.Name = "chkValueLimit4";
            this.chkValueLimit4.Size = new System.Drawing.Size(54, 17);
            this.chkValueLimit4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkValueLimit4.TabIndex = 0;
            this.chkValueLimit4.TabStop = false;
            this.chkValueLimit4.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_MINIMUM_VALUE_50";
            this.chkValueLimit4.Text = "&Value";
            // 
            // chkDeviceLimit4
            // 
            this.chkDeviceLimit4.AutoSize = true;
            this.chkDeviceLimit4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDeviceLimit4.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkDeviceLimit4.Enabled = false;
            this.chkDeviceLimit4.Location = new System.Drawing.Point(4, 30);
            this.chkDeviceLimit4.Name = "chkDeviceLimit4";
            this.chkDeviceLimit4.Size = new System.Drawing.Size(102, 17);
            this.chkDeviceLimit4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDeviceLimit4.TabIndex = 3;
            this.chkDeviceLimit4.TabStop = false;
            this.chkDeviceLimit4.Tag = "TXT=WNV_METER_PROPERTIES_GENERAL_MINIMUM_DEVICE_50";
            this.chkDeviceLimit4.Text = "&Device Address";
            // 
            // MeterPropertiesRangeTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.range5ColorPicker);
            this.Controls.Add(this.range4ColorPicker);
            this.Controls.Add(this.range3ColorPicker);
            this.Controls.Add(this.range2ColorPicker);
            this.Controls.Add(this.range1ColorPicker);
            this.Controls.Add(this.range2Lbl);
            this.Controls.Add(this.range1Lbl);
            this.Controls.Add(this.range5Label);
            this.Controls.Add(this.range4Label);
            this.Controls.Add(this.range3Label);
            this.Controls.Add(this.range2Label);
            this.Controls.Add(this.range1Label);
            this.Controls.Add(this.lblLimits);
            this.Controls.Add(this.numberOfRange);
            this.Controls.Add(this.lblRangeColor);
            this.Controls.Add(this.chkOnShowRange);
            this.Controls.Add(this.lblRangesNum);
            this.Controls.Add(this.groupPanelLimit1);
            this.Controls.Add(this.groupPanelLimit2);
            this.Controls.Add(this.groupPanelLimit3);
            this.Controls.Add(this.groupPanelLimit4);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "MeterPropertiesRangeTabPage";
            this.Size = new System.Drawing.Size(595, 390);
            this.Load += new System.EventHandler(this.MeterPropertiesRangeTabPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numberOfRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputLimit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputLimit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputLimit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputLimit4)).EndInit();
            this.groupPanelLimit1.ResumeLayout(false);
            this.groupPanelLimit1.PerformLayout();
            this.groupPanelLimit2.ResumeLayout(false);
            this.groupPanelLimit2.PerformLayout();
            this.groupPanelLimit3.ResumeLayout(false);
            this.groupPanelLimit3.PerformLayout();
            this.groupPanelLimit4.ResumeLayout(false);
            this.groupPanelLimit4.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
