/*
 * A fixed-size dialog for editing a line shape: width and type button groups, a colour picker,
 * flash and front-layer check boxes, and integer inputs for position. Every control is a public
 * field, so the caller fills and reads the controls directly. The class adds no logic beyond help:
 * the title-bar help button and F1 both call CDC.Helper.HelpBtnClicked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogManager
{
    public class EditLineShapeDialog : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it can stay null; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public DevComponents.DotNetBar.LabelX lblColor;
        public CheckBoxX cbBlink;

        /// <summary>
        /// All eight integer inputs have a minimum of 0. The point inputs share positions with the
        /// coordinate and size inputs; for example, ipPoint1X and ipCordX both sit at (168,124).
        /// Nothing here sets which set is visible.
        /// </summary>
        public IntegerInput ipPoint1X;
        public IntegerInput ipPoint2X;
        public IntegerInput ipPoint1Y;
        public IntegerInput ipPoint2Y;

        /// <summary>
        /// btnOk sets no DialogResult, unlike btnCancel, so OK closes the dialog only if something
        /// handles its Click.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnOk;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnPreview;
        public DevComponents.DotNetBar.ButtonX btnHelp;

        /// <summary>
        /// The width buttons share the "LineWidth" option group and check on click, so a click
        /// leaves only that button checked; the type buttons work the same way with "LineType".
        /// </summary>
        public DevComponents.DotNetBar.ButtonItem btnLineWidth1;
        public DevComponents.DotNetBar.ButtonItem btnLineWidth2;
        public DevComponents.DotNetBar.ButtonItem btnLineWidth3;
        public DevComponents.DotNetBar.ButtonItem btnLineWidth4;


        public DevComponents.DotNetBar.ButtonItem btnLineType1;
        public DevComponents.DotNetBar.ButtonItem btnLineType3;
        public DevComponents.DotNetBar.ButtonItem btnLineType2;
        public DevComponents.DotNetBar.ButtonItem btnLineType4;
        public DevComponents.DotNetBar.ButtonItem btnLineType6;
        public DevComponents.DotNetBar.ButtonItem btnLineType5;


        public IntegerInput ipCordY;
        public IntegerInput ipCordX;
        public IntegerInput ipSizeW;
        public IntegerInput ipSizeH;

        public DevComponents.DotNetBar.LabelX lblPoint1;
        public DevComponents.DotNetBar.LabelX lblPoint2;
        public DevComponents.DotNetBar.LabelX lblPoint1X;
        public DevComponents.DotNetBar.LabelX lblPoint2X;
        public DevComponents.DotNetBar.LabelX lblPoint1Y;
        public DevComponents.DotNetBar.LabelX lblPoint2Y;

        public DevComponents.DotNetBar.LabelX lblCoordinates;
        public DevComponents.DotNetBar.LabelX lblSize;
        public DevComponents.DotNetBar.LabelX lblCordX;
        public DevComponents.DotNetBar.LabelX lblW;
        public DevComponents.DotNetBar.LabelX lblCordY;
        public DevComponents.DotNetBar.LabelX lblH;

        public CustomColorPicker LineColorPicker;



        

        public DevComponents.DotNetBar.Controls.CheckBoxX frontLayer;
        public DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.ItemPanel panelLineWidth;
        public DevComponents.DotNetBar.ItemPanel panelLineType;


        public EditLineShapeDialog()
        {
            InitializeComponent();

            // HelpButton is true in InitializeComponent, so the title-bar "?" raises this event.
            this.HelpButtonClicked +=
                new System.ComponentModel.CancelEventHandler(CDC.Helper.HelpBtnClicked);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool done = true;

            // Returning true marks F1 as handled, so neither the base form nor the focused control
            // sees it.
            if (keyData == Keys.F1)
            {
                CDC.Helper.HelpBtnClicked(this, null);
            }
            else
            {
                // Every other key goes through the normal command-key handling, such as
                // accelerators, AcceptButton and CancelButton.
                done = base.ProcessCmdKey(ref msg, keyData);
            }

            return done;
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditLineShapeDialog));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.lblColor = new DevComponents.DotNetBar.LabelX();
            this.lblPoint1 = new DevComponents.DotNetBar.LabelX();
            this.lblPoint2 = new DevComponents.DotNetBar.LabelX();
            this.lblPoint1X = new DevComponents.DotNetBar.LabelX();
            this.lblPoint2X = new DevComponents.DotNetBar.LabelX();
            this.lblPoint1Y = new DevComponents.DotNetBar.LabelX();
            this.lblPoint2Y = new DevComponents.DotNetBar.LabelX();
            this.cbBlink = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ipPoint1X = new DevComponents.Editors.IntegerInput();
            this.ipPoint2X = new DevComponents.Editors.IntegerInput();
            this.ipPoint1Y = new DevComponents.Editors.IntegerInput();
            this.ipPoint2Y = new DevComponents.Editors.IntegerInput();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnPreview = new DevComponents.DotNetBar.ButtonX();
            this.btnHelp = new DevComponents.DotNetBar.ButtonX();
            this.panelLineWidth = new DevComponents.DotNetBar.ItemPanel();
            this.btnLineWidth1 = new DevComponents.DotNetBar.ButtonItem();
            this.btnLineWidth2 = new DevComponents.DotNetBar.ButtonItem();
            this.btnLineWidth3 = new DevComponents.DotNetBar.ButtonItem();
            this.btnLineWidth4 = new DevComponents.DotNetBar.ButtonItem();
            this.panelLineType = new DevComponents.DotNetBar.ItemPanel();
            this.btnLineType1 = new DevComponents.DotNetBar.ButtonItem();
            this.btnLineType2 = new DevComponents.DotNetBar.ButtonItem();
            this.btnLineType3 = new DevComponents.DotNetBar.ButtonItem();
            this.btnLineType4 = new DevComponents.DotNetBar.ButtonItem();
            this.btnLineType5 = new DevComponents.DotNetBar.ButtonItem();
            this.btnLineType6 = new DevComponents.DotNetBar.ButtonItem();
            this.lblH = new DevComponents.DotNetBar.LabelX();
            this.ipSizeH = new DevComponents.Editors.IntegerInput();
            this.lblCordY = new DevComponents.DotNetBar.LabelX();
            this.ipSizeW = new DevComponents.Editors.IntegerInput();
            this.lblW = new DevComponents.DotNetBar.LabelX();
            this.ipCordY = new DevComponents.Editors.IntegerInput();
            this.lblCordX = new DevComponents.DotNetBar.LabelX();
            this.ipCordX = new DevComponents.Editors.IntegerInput();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.lblCoordinates = new DevComponents.DotNetBar.LabelX();
            this.frontLayer = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.LineColorPicker = new WindOINV3.DialogManager.CustomColorPicker();
            ((System.ComponentModel.ISupportInitialize)(this.ipPoint1X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipPoint2X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipPoint1Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipPoint2Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordX)).BeginInit();
            this.SuspendLayout();
            // labelX1
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 19);
            this.labelX1.TabIndex = 0;
            this.labelX1.Tag = "TXT=WNV_LINE_WIDTH_50";
            this.labelX1.Text = "&Line Width:";
            // labelX2
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 44);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(75, 19);
            this.labelX2.TabIndex = 2;
            this.labelX2.Tag = "TXT=WNV_LINE_TYPE_50";
            this.labelX2.Text = "Line &Type:";
            // lblColor
            this.lblColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblColor.Location = new System.Drawing.Point(12, 75);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(75, 19);
            this.lblColor.TabIndex = 4;
            this.lblColor.Tag = "TXT=WNV_LINE_COLOR_50";
            this.lblColor.Text = "Line &Color:";
            // lblPoint1
            this.lblPoint1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoint1.Location = new System.Drawing.Point(12, 125);
            this.lblPoint1.Name = "lblPoint1";
            this.lblPoint1.Size = new System.Drawing.Size(50, 19);
            this.lblPoint1.TabIndex = 7;
            this.lblPoint1.Tag = "TXT=WNV_POINT1_50";
            this.lblPoint1.Text = "Point1";
            // lblPoint2
            this.lblPoint2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoint2.Location = new System.Drawing.Point(12, 152);
            this.lblPoint2.Name = "lblPoint2";
            this.lblPoint2.Size = new System.Drawing.Size(50, 19);
            this.lblPoint2.TabIndex = 12;
            this.lblPoint2.Tag = "TXT=WNV_POINT2_50";
            this.lblPoint2.Text = "Point2";
            // lblPoint1X
            this.lblPoint1X.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoint1X.Location = new System.Drawing.Point(110, 125);
            this.lblPoint1X.Name = "lblPoint1X";
            this.lblPoint1X.Size = new System.Drawing.Size(32, 19);
            this.lblPoint1X.TabIndex = 9;
            this.lblPoint1X.Tag = "WNV_X_50";
            this.lblPoint1X.Text = "&X:";
            // lblPoint2X
            this.lblPoint2X.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoint2X.Location = new System.Drawing.Point(110, 152);
            this.lblPoint2X.Name = "lblPoint2X";
            this.lblPoint2X.Size = new System.Drawing.Size(32, 19);
            this.lblPoint2X.TabIndex = 13;
            this.lblPoint2X.Tag = "WNV_X_50";
            this.lblPoint2X.Text = "&X:";
            // lblPoint1Y
            this.lblPoint1Y.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoint1Y.Location = new System.Drawing.Point(269, 125);
            this.lblPoint1Y.Name = "lblPoint1Y";
            this.lblPoint1Y.Size = new System.Drawing.Size(32, 19);
            this.lblPoint1Y.TabIndex = 10;
            this.lblPoint1Y.Tag = "WNV_Y_50";
            this.lblPoint1Y.Text = "&Y:";
            // lblPoint2Y
            this.lblPoint2Y.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoint2Y.Location = new System.Drawing.Point(269, 152);
            this.lblPoint2Y.Name = "lblPoint2Y";
            this.lblPoint2Y.Size = new System.Drawing.Size(32, 19);
            this.lblPoint2Y.TabIndex = 15;
            this.lblPoint2Y.Tag = "WNV_Y_50";
            this.lblPoint2Y.Text = "&Y:";
            // cbBlink
            this.cbBlink.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbBlink.Location = new System.Drawing.Point(12, 102);
            this.cbBlink.Name = "cbBlink";
            this.cbBlink.Size = new System.Drawing.Size(95, 16);
            this.cbBlink.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbBlink.TabIndex = 6;
            this.cbBlink.Tag = "TXT=WNV_BLINK_50";
            this.cbBlink.Text = "&Flash";
            // ipPoint1X
            this.ipPoint1X.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipPoint1X.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipPoint1X.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipPoint1X.Location = new System.Drawing.Point(168, 124);
            this.ipPoint1X.MinValue = 0;
            this.ipPoint1X.Name = "ipPoint1X";
            this.ipPoint1X.ShowUpDown = true;
            this.ipPoint1X.Size = new System.Drawing.Size(70, 21);
            this.ipPoint1X.TabIndex = 9;
            // ipPoint2X
            this.ipPoint2X.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipPoint2X.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipPoint2X.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipPoint2X.Location = new System.Drawing.Point(168, 151);
            this.ipPoint2X.MinValue = 0;
            this.ipPoint2X.Name = "ipPoint2X";
            this.ipPoint2X.ShowUpDown = true;
            this.ipPoint2X.Size = new System.Drawing.Size(70, 21);
            this.ipPoint2X.TabIndex = 14;
            // ipPoint1Y
            this.ipPoint1Y.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipPoint1Y.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipPoint1Y.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipPoint1Y.Location = new System.Drawing.Point(330, 124);
            this.ipPoint1Y.MinValue = 0;
            this.ipPoint1Y.Name = "ipPoint1Y";
            this.ipPoint1Y.ShowUpDown = true;
            this.ipPoint1Y.Size = new System.Drawing.Size(70, 21);
            this.ipPoint1Y.TabIndex = 11;
            // ipPoint2Y
            this.ipPoint2Y.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipPoint2Y.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipPoint2Y.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipPoint2Y.Location = new System.Drawing.Point(330, 151);
            this.ipPoint2Y.MinValue = 0;
            this.ipPoint2Y.Name = "ipPoint2Y";
            this.ipPoint2Y.ShowUpDown = true;
            this.ipPoint2Y.Size = new System.Drawing.Size(70, 21);
            this.ipPoint2Y.TabIndex = 16;
            // btnOk
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(234, 206);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 17;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            // btnCancel
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(320, 206);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // btnPreview
            this.btnPreview.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPreview.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPreview.Location = new System.Drawing.Point(86, 207);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPreview.TabIndex = 20;
            this.btnPreview.Tag = "TXT=WNV_PREVIEW_50";
            this.btnPreview.Text = "WNV_PREVIEW_50";
            this.btnPreview.Visible = false;
            // btnHelp
            this.btnHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHelp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHelp.Location = new System.Drawing.Point(12, 207);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHelp.TabIndex = 19;
            this.btnHelp.Tag = "TXT=WNV_HELP_50";
            this.btnHelp.Text = "WNV_HELP_50";
            this.btnHelp.Visible = false;
            // panelLineWidth
            this.panelLineWidth.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.panelLineWidth.BackgroundStyle.Class = "ItemPanel";
            this.panelLineWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelLineWidth.ContainerControlProcessDialogKey = true;
            this.panelLineWidth.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnLineWidth1,
            this.btnLineWidth2,
            this.btnLineWidth3,
            this.btnLineWidth4});
            this.panelLineWidth.ItemSpacing = 0;
            this.panelLineWidth.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.panelLineWidth.Location = new System.Drawing.Point(110, 8);
            this.panelLineWidth.Name = "panelLineWidth";
            this.panelLineWidth.Size = new System.Drawing.Size(106, 26);
            this.panelLineWidth.TabIndex = 1;
            // btnLineWidth1
            this.btnLineWidth1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLineWidth1.AutoCheckOnClick = true;
            this.btnLineWidth1.ForeColor = System.Drawing.Color.White;
            this.btnLineWidth1.Image = ((System.Drawing.Image)(resources.GetObject("btnLineWidth1.Image")));
            this.btnLineWidth1.Name = "btnLineWidth1";
            this.btnLineWidth1.OptionGroup = "LineWidth";
            this.btnLineWidth1.Text = "buttonItem1";
            // btnLineWidth2
            this.btnLineWidth2.AutoCheckOnClick = true;
            this.btnLineWidth2.Image = ((System.Drawing.Image)(resources.GetObject("btnLineWidth2.Image")));
            this.btnLineWidth2.Name = "btnLineWidth2";
            this.btnLineWidth2.OptionGroup = "LineWidth";
            this.btnLineWidth2.Text = "buttonItem1";
            // btnLineWidth3
            this.btnLineWidth3.AutoCheckOnClick = true;
            this.btnLineWidth3.Image = ((System.Drawing.Image)(resources.GetObject("btnLineWidth3.Image")));
            this.btnLineWidth3.Name = "btnLineWidth3";
            this.btnLineWidth3.OptionGroup = "LineWidth";
            this.btnLineWidth3.Text = "buttonItem2";
            // btnLineWidth4
            this.btnLineWidth4.AutoCheckOnClick = true;
            this.btnLineWidth4.Image = ((System.Drawing.Image)(resources.GetObject("btnLineWidth4.Image")));
            this.btnLineWidth4.Name = "btnLineWidth4";
            this.btnLineWidth4.OptionGroup = "LineWidth";
            this.btnLineWidth4.Text = "buttonItem3";
            // panelLineType
            this.panelLineType.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.panelLineType.BackgroundStyle.Class = "ItemPanel";
            this.panelLineType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelLineType.ContainerControlProcessDialogKey = true;
            this.panelLineType.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnLineType1,
            this.btnLineType2,
            this.btnLineType3,
            this.btnLineType4,
            this.btnLineType5,
            this.btnLineType6});
            this.panelLineType.ItemSpacing = 0;
            this.panelLineType.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.panelLineType.Location = new System.Drawing.Point(110, 40);
            this.panelLineType.Name = "panelLineType";
            this.panelLineType.Size = new System.Drawing.Size(166, 26);
            this.panelLineType.TabIndex = 3;
            // btnLineType1
            this.btnLineType1.AutoCheckOnClick = true;
            this.btnLineType1.Image = ((System.Drawing.Image)(resources.GetObject("btnLineType1.Image")));
            this.btnLineType1.Name = "btnLineType1";
            this.btnLineType1.OptionGroup = "LineType";
            this.btnLineType1.Text = "buttonItem1";
            // btnLineType2
            this.btnLineType2.AutoCheckOnClick = true;
            this.btnLineType2.Image = ((System.Drawing.Image)(resources.GetObject("btnLineType2.Image")));
            this.btnLineType2.Name = "btnLineType2";
            this.btnLineType2.OptionGroup = "LineType";
            this.btnLineType2.Text = "buttonItem3";
            // btnLineType3
            this.btnLineType3.AutoCheckOnClick = true;
            this.btnLineType3.Image = ((System.Drawing.Image)(resources.GetObject("btnLineType3.Image")));
            this.btnLineType3.Name = "btnLineType3";
            this.btnLineType3.OptionGroup = "LineType";
            this.btnLineType3.Text = "buttonItem2";
            // btnLineType4
            this.btnLineType4.AutoCheckOnClick = true;
            this.btnLineType4.Image = ((System.Drawing.Image)(resources.GetObject("btnLineType4.Image")));
            this.btnLineType4.Name = "btnLineType4";
            this.btnLineType4.OptionGroup = "LineType";
            this.btnLineType4.Text = "buttonItem1";
            // btnLineType5
            this.btnLineType5.AutoCheckOnClick = true;
            this.btnLineType5.Image = ((System.Drawing.Image)(resources.GetObject("btnLineType5.Image")));
            this.btnLineType5.Name = "btnLineType5";
            this.btnLineType5.OptionGroup = "LineType";
            this.btnLineType5.Text = "buttonItem1";
            // btnLineType6
            this.btnLineType6.AutoCheckOnClick = true;
            this.btnLineType6.Image = ((System.Drawing.Image)(resources.GetObject("btnLineType6.Image")));
            this.btnLineType6.Name = "btnLineType6";
            this.btnLineType6.OptionGroup = "LineType";
            this.btnLineType6.Text = "buttonItem1";
            // lblH
            this.lblH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblH.Location = new System.Drawing.Point(269, 152);
            this.lblH.Name = "lblH";
            this.lblH.Size = new System.Drawing.Size(51, 19);
            this.lblH.TabIndex = 15;
            this.lblH.Tag = "TXT=WNV_SIZE_HEIGHT_50";
            this.lblH.Text = "&H:";
            // ipSizeH
            this.ipSizeH.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSizeH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipSizeH.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSizeH.Location = new System.Drawing.Point(330, 151);
            this.ipSizeH.MinValue = 0;
            this.ipSizeH.Name = "ipSizeH";
            this.ipSizeH.ShowUpDown = true;
            this.ipSizeH.Size = new System.Drawing.Size(70, 21);
            this.ipSizeH.TabIndex = 16;
            // lblCordY
            this.lblCordY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCordY.Location = new System.Drawing.Point(269, 125);
            this.lblCordY.Name = "lblCordY";
            this.lblCordY.Size = new System.Drawing.Size(32, 19);
            this.lblCordY.TabIndex = 10;
            this.lblCordY.Tag = "WNV_Y_50";
            this.lblCordY.Text = "&Y:";
            // ipSizeW
            this.ipSizeW.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSizeW.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipSizeW.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSizeW.Location = new System.Drawing.Point(168, 151);
            this.ipSizeW.MinValue = 0;
            this.ipSizeW.Name = "ipSizeW";
            this.ipSizeW.ShowUpDown = true;
            this.ipSizeW.Size = new System.Drawing.Size(70, 21);
            this.ipSizeW.TabIndex = 14;
            // lblW
            this.lblW.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblW.Location = new System.Drawing.Point(110, 152);
            this.lblW.Name = "lblW";
            this.lblW.Size = new System.Drawing.Size(51, 19);
            this.lblW.TabIndex = 13;
            this.lblW.Tag = "TXT=WNV_SIZE_WIDTH_50";
            this.lblW.Text = "&W:";
            // ipCordY
            this.ipCordY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipCordY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipCordY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipCordY.Location = new System.Drawing.Point(330, 124);
            this.ipCordY.MinValue = 0;
            this.ipCordY.Name = "ipCordY";
            this.ipCordY.ShowUpDown = true;
            this.ipCordY.Size = new System.Drawing.Size(70, 21);
            this.ipCordY.TabIndex = 11;
            // lblCordX
            this.lblCordX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCordX.Location = new System.Drawing.Point(110, 125);
            this.lblCordX.Name = "lblCordX";
            this.lblCordX.Size = new System.Drawing.Size(32, 19);
            this.lblCordX.TabIndex = 8;
            this.lblCordX.Tag = "WNV_X_50";
            this.lblCordX.Text = "&X:";
            // ipCordX
            this.ipCordX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipCordX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipCordX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipCordX.Location = new System.Drawing.Point(168, 124);
            this.ipCordX.MinValue = 0;
            this.ipCordX.Name = "ipCordX";
            this.ipCordX.ShowUpDown = true;
            this.ipCordX.Size = new System.Drawing.Size(70, 21);
            this.ipCordX.TabIndex = 9;
            // lblSize
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(12, 152);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(95, 19);
            this.lblSize.TabIndex = 12;
            this.lblSize.Tag = "TXT=WNV_SIZE_50";
            this.lblSize.Text = "Size";
            // lblCoordinates
            this.lblCoordinates.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinates.Location = new System.Drawing.Point(12, 125);
            this.lblCoordinates.Name = "lblCoordinates";
            this.lblCoordinates.Size = new System.Drawing.Size(75, 19);
            this.lblCoordinates.TabIndex = 7;
            this.lblCoordinates.Tag = "TXT=WNV_COORDINATES_50";
            this.lblCoordinates.Text = "Coordinates";
            // frontLayer
            this.frontLayer.AutoSize = true;
            this.frontLayer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.frontLayer.Location = new System.Drawing.Point(12, 178);
            this.frontLayer.Name = "frontLayer";
            this.frontLayer.Size = new System.Drawing.Size(140, 17);
            this.frontLayer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.frontLayer.TabIndex = 10;
            this.frontLayer.Tag = "TXT=WNV_LAYER_FRONT_50";
            this.frontLayer.Text = "Parts on the Top Layer";
            // LineColorPicker
            this.LineColorPicker.Location = new System.Drawing.Point(110, 72);
            this.LineColorPicker.Name = "LineColorPicker";
            this.LineColorPicker.SelectedColor = System.Drawing.Color.Empty;
            this.LineColorPicker.ShowNoneBtn = false;
            this.LineColorPicker.ShowTMCBtn = false;
            this.LineColorPicker.ShowTransparentBtn = false;
            this.LineColorPicker.Size = new System.Drawing.Size(95, 24);
            this.LineColorPicker.TabIndex = 5;
            // EditLineShapeDialog
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(412, 242);
            this.Controls.Add(this.LineColorPicker);
            this.Controls.Add(this.panelLineType);
            this.Controls.Add(this.panelLineWidth);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cbBlink);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.frontLayer);
            this.Controls.Add(this.lblCordX);
            this.Controls.Add(this.ipCordX);
            this.Controls.Add(this.lblCordY);
            this.Controls.Add(this.ipCordY);
            this.Controls.Add(this.lblPoint1X);
            this.Controls.Add(this.ipPoint1X);
            this.Controls.Add(this.lblPoint1Y);
            this.Controls.Add(this.ipPoint1Y);
            this.Controls.Add(this.ipSizeW);
            this.Controls.Add(this.ipSizeH);
            this.Controls.Add(this.lblCoordinates);
            this.Controls.Add(this.lblPoint1);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblPoint2);
            this.Controls.Add(this.ipPoint2X);
            this.Controls.Add(this.ipPoint2Y);
            this.Controls.Add(this.lblW);
            this.Controls.Add(this.lblPoint2X);
            this.Controls.Add(this.lblH);
            this.Controls.Add(this.lblPoint2Y);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 280);
            this.Name = "EditLineShapeDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EditLineShapeDialog";
            ((System.ComponentModel.ISupportInitialize)(this.ipPoint1X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipPoint2X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipPoint1Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipPoint2Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
