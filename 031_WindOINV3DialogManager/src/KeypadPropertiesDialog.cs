/*
 * Builds and runs a fixed-size modal dialog for editing a keypad's properties. It holds an icon
 * preview with a Browse button, integer inputs for position and size, and button colors and
 * pattern. It also holds the registration text font, style, size, magnification and color, plus a
 * top-layer checkbox. F1 and the title-bar help button both go to the same HelpBtnClicked handler,
 * and Return and Escape move focus to OK or Cancel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindOINV3.CDC;
using static WindOINV3.CDC.Helper;

namespace WindOINV3.DialogManager
{
    public class KeypadPropertiesDialog : Form
    {
        /// <summary>
        /// Never assigned in this class, so the null check in Dispose skips it.
        /// </summary>
        private IContainer components;
        public PictureBox pBoxIcon;
        public DevComponents.DotNetBar.ButtonX btnBrowse;
        public DevComponents.DotNetBar.LabelX lblSizeH;
        public DevComponents.DotNetBar.LabelX lblCordinateY;
        public DevComponents.Editors.IntegerInput ipSizeH;
        public DevComponents.Editors.IntegerInput ipSizeW;
        public DevComponents.Editors.IntegerInput ipCordY;
        public DevComponents.Editors.IntegerInput ipCordX;
        public DevComponents.DotNetBar.LabelX lblSize;
        public DevComponents.DotNetBar.LabelX lblCoordinates;
        public DevComponents.DotNetBar.Controls.GroupPanel offGroupPanel;
        public TableLayoutPanel offLayoutPanel;
        public DevComponents.DotNetBar.LabelX lblBackColorOff;
        public DevComponents.DotNetBar.LabelX lblForeColorOff;
        /// <summary>
        /// Starts with pattern E_FORE100 and no selected component, as set in InitializeComponent.
        /// </summary>
        public PatternPicker btnPatternPicker;
        public DevComponents.DotNetBar.LabelX lblOffPattern;
        public DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        public DevComponents.DotNetBar.Controls.ComboBoxEx magnificationHCmbBx;
        public DevComponents.DotNetBar.LabelX fontLbl;
        public DevComponents.DotNetBar.Controls.ComboBoxEx fontCmbBx;
        public DevComponents.DotNetBar.LabelX magnificationHLbl;
        public DevComponents.DotNetBar.LabelX styleLbl;
        public DevComponents.DotNetBar.LabelX magnificationWLbl;
        public DevComponents.DotNetBar.Controls.ComboBoxEx styleCmbBx;
        private DevComponents.DotNetBar.LabelX offTextTextColorLbl;
        public DevComponents.DotNetBar.ButtonX btnPreview;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnOk;
        public CustomColorPicker btnForegrndColor;
        public CustomColorPicker btnBackgrndColor;
        public CustomColorPicker txtColorPicker;
        public TableLayoutPanel tableLayoutPanel1;
        public DevComponents.DotNetBar.Controls.ComboBoxEx magnificationWCmbBx;
        /// <summary>
        /// Limited to 8 to 128 and starts at 8; placed at the same point as magnificationWCmbBx,
        /// with lblFontSize overlapping magnificationWLbl.
        /// </summary>
        public DevComponents.Editors.IntegerInput ipFontSize;
        public DevComponents.DotNetBar.LabelX lblFontSize;
        public DevComponents.DotNetBar.Controls.CheckBoxX frontLayer;

        public KeypadPropertiesDialog()
        {
            InitializeComponent();
            // The title-bar help button shares the F1 handler, so both routes show the same help.
            this.HelpButtonClicked += new CancelEventHandler(HelpBtnClicked.Invoke);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true on F1 marks the key as handled, so the base class never sees it.
            bool retValue = true;

            if (keyData == Keys.F1)
            {
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                // Focus moves first; base.ProcessCmdKey then handles Return and Escape, which
                // AcceptButton and CancelButton bind to btnOk and btnCancel.
                if (keyData == Keys.Return)
                {
                    btnOk.Focus();
                }
                else if (keyData == Keys.Escape)
                {
                    this.btnCancel.Focus();
                }
                retValue = base.ProcessCmdKey(ref msg, keyData);
            }

            return retValue;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit and SuspendLayout here is paired with an EndInit or ResumeLayout at the
        /// end, so layout runs once after every control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.pBoxIcon = new System.Windows.Forms.PictureBox();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.lblSizeH = new DevComponents.DotNetBar.LabelX();
            this.lblCordinateY = new DevComponents.DotNetBar.LabelX();
            this.ipSizeH = new DevComponents.Editors.IntegerInput();
            this.ipSizeW = new DevComponents.Editors.IntegerInput();
            this.ipCordY = new DevComponents.Editors.IntegerInput();
            this.ipCordX = new DevComponents.Editors.IntegerInput();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.lblCoordinates = new DevComponents.DotNetBar.LabelX();
            this.offGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.offLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblForeColorOff = new DevComponents.DotNetBar.LabelX();
            this.lblBackColorOff = new DevComponents.DotNetBar.LabelX();
            this.btnPatternPicker = new WindOINV3.DialogManager.PatternPicker();
            this.lblOffPattern = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.magnificationWCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblFontSize = new DevComponents.DotNetBar.LabelX();
            this.ipFontSize = new DevComponents.Editors.IntegerInput();
            this.magnificationHCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.offTextTextColorLbl = new DevComponents.DotNetBar.LabelX();
            this.fontLbl = new DevComponents.DotNetBar.LabelX();
            this.fontCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.magnificationHLbl = new DevComponents.DotNetBar.LabelX();
            this.styleLbl = new DevComponents.DotNetBar.LabelX();
            this.magnificationWLbl = new DevComponents.DotNetBar.LabelX();
            this.styleCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnPreview = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.frontLayer = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnForegrndColor = new WindOINV3.DialogManager.CustomColorPicker();
            this.btnBackgrndColor = new WindOINV3.DialogManager.CustomColorPicker();
            this.txtColorPicker = new WindOINV3.DialogManager.CustomColorPicker();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordX)).BeginInit();
            this.offGroupPanel.SuspendLayout();
            this.offLayoutPanel.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipFontSize)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // pBoxIcon
            //
            this.pBoxIcon.Location = new System.Drawing.Point(12, 42);
            this.pBoxIcon.Name = "pBoxIcon";
            this.pBoxIcon.Size = new System.Drawing.Size(300, 300);
            this.pBoxIcon.TabIndex = 67;
            this.pBoxIcon.TabStop = false;
            //
            // btnBrowse
            //
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnBrowse.Location = new System.Drawing.Point(12, 12);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(100, 24);
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBrowse.TabIndex = 0;
            this.btnBrowse.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_BROWSE_BUTTON_CAPTION_50";
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.ThemeAware = true;
            //
            // lblSizeH
            //
            this.lblSizeH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSizeH.Location = new System.Drawing.Point(562, 336);
            this.lblSizeH.Name = "lblSizeH";
            this.lblSizeH.Size = new System.Drawing.Size(48, 19);
            this.lblSizeH.TabIndex = 23;
            this.lblSizeH.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_SIZE_H_50";
            this.lblSizeH.Text = "&H:";
            //
            // lblCordinateY
            //
            this.lblCordinateY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCordinateY.Location = new System.Drawing.Point(562, 309);
            this.lblCordinateY.Name = "lblCordinateY";
            this.lblCordinateY.Size = new System.Drawing.Size(48, 19);
            this.lblCordinateY.TabIndex = 19;
            this.lblCordinateY.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_CORDINATE_Y_50";
            this.lblCordinateY.Text = "&Y:";
            //
            // ipSizeH
            //
            this.ipSizeH.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSizeH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipSizeH.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSizeH.Location = new System.Drawing.Point(613, 335);
            this.ipSizeH.Name = "ipSizeH";
            this.ipSizeH.ShowUpDown = true;
            this.ipSizeH.Size = new System.Drawing.Size(70, 21);
            this.ipSizeH.TabIndex = 24;
            //
            // ipSizeW
            //
            this.ipSizeW.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSizeW.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipSizeW.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSizeW.Location = new System.Drawing.Point(459, 335);
            this.ipSizeW.Name = "ipSizeW";
            this.ipSizeW.ShowUpDown = true;
            this.ipSizeW.Size = new System.Drawing.Size(70, 21);
            this.ipSizeW.TabIndex = 22;
            //
            // ipCordY
            //
            this.ipCordY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipCordY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipCordY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipCordY.Location = new System.Drawing.Point(613, 308);
            this.ipCordY.Name = "ipCordY";
            this.ipCordY.ShowUpDown = true;
            this.ipCordY.Size = new System.Drawing.Size(70, 21);
            this.ipCordY.TabIndex = 20;
            //
            // ipCordX
            //
            this.ipCordX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipCordX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipCordX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipCordX.Location = new System.Drawing.Point(459, 308);
            this.ipCordX.Name = "ipCordX";
            this.ipCordX.ShowUpDown = true;
            this.ipCordX.Size = new System.Drawing.Size(70, 21);
            this.ipCordX.TabIndex = 18;
            //
            // lblSize
            //
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(331, 336);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(97, 19);
            this.lblSize.TabIndex = 21;
            this.lblSize.Tag = "TXT=WNV_KEYPAD_PROPERTIES_SIZE_W";
            this.lblSize.Text = "Size              &W:";
            //
            // lblCoordinates
            //
            this.lblCoordinates.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinates.Location = new System.Drawing.Point(331, 309);
            this.lblCoordinates.Name = "lblCoordinates";
            this.lblCoordinates.Size = new System.Drawing.Size(108, 19);
            this.lblCoordinates.TabIndex = 17;
            this.lblCoordinates.Tag = "TXT=WNV_KEYPAD_PROPERTIES_CORDINATE_X";
            this.lblCoordinates.Text = "Coordinates       &X:";
            //
            // offGroupPanel
            //
            this.offGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.offGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.offGroupPanel.Controls.Add(this.offLayoutPanel);
            this.offGroupPanel.Controls.Add(this.btnPatternPicker);
            this.offGroupPanel.Controls.Add(this.lblOffPattern);
            this.offGroupPanel.DrawTitleBox = false;
            this.offGroupPanel.Location = new System.Drawing.Point(326, 12);
            this.offGroupPanel.Name = "offGroupPanel";
            this.offGroupPanel.Size = new System.Drawing.Size(357, 115);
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
            this.offGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offGroupPanel.TabIndex = 1;
            this.offGroupPanel.Tag = "TXT=WNV_KEYPAD_PROPERTIES_BUTTON_GRPBOX_CAPTION";
            this.offGroupPanel.Text = "Button";
            //
            // offLayoutPanel
            //
            this.offLayoutPanel.ColumnCount = 2;
            this.offLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.offLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.offLayoutPanel.Controls.Add(this.lblForeColorOff, 0, 0);
            this.offLayoutPanel.Controls.Add(this.lblBackColorOff, 0, 1);
            this.offLayoutPanel.Controls.Add(this.btnForegrndColor, 1, 0);
            this.offLayoutPanel.Controls.Add(this.btnBackgrndColor, 1, 1);
            this.offLayoutPanel.Location = new System.Drawing.Point(16, 6);
            this.offLayoutPanel.Name = "offLayoutPanel";
            this.offLayoutPanel.RowCount = 2;
            this.offLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.offLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.offLayoutPanel.Size = new System.Drawing.Size(255, 56);
            this.offLayoutPanel.TabIndex = 1;
            //
            // lblForeColorOff
            //
            this.lblForeColorOff.BackColor = System.Drawing.Color.Transparent;
            this.lblForeColorOff.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblForeColorOff.Location = new System.Drawing.Point(3, 3);
            this.lblForeColorOff.Name = "lblForeColorOff";
            this.lblForeColorOff.Size = new System.Drawing.Size(152, 19);
            this.lblForeColorOff.TabIndex = 1;
            this.lblForeColorOff.Tag = "TXT=WNV_KEYPAD_PROPERTIES_DIALOG_FG_COLOR";
            this.lblForeColorOff.Text = "Fo&reground Color:";
            //
            // lblBackColorOff
            //
            this.lblBackColorOff.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBackColorOff.Location = new System.Drawing.Point(3, 31);
            this.lblBackColorOff.Name = "lblBackColorOff";
            this.lblBackColorOff.Size = new System.Drawing.Size(152, 19);
            this.lblBackColorOff.TabIndex = 3;
            this.lblBackColorOff.Tag = "TXT=WNV_KEYPAD_PROPERTIES_DIALOG_BG_COLOR";
            this.lblBackColorOff.Text = "Bac&kground Color:";
            //
            // btnPatternPicker
            //
            this.btnPatternPicker.BackColor = System.Drawing.SystemColors.Control;
            this.btnPatternPicker.Location = new System.Drawing.Point(177, 68);
            this.btnPatternPicker.Name = "btnPatternPicker";
            this.btnPatternPicker.SelectedComponent = null;
            this.btnPatternPicker.SelectedPattern = WindOINV3.CDC.ePattern.E_FORE100;
            this.btnPatternPicker.Size = new System.Drawing.Size(45, 25);
            this.btnPatternPicker.TabIndex = 6;
            //
            // lblOffPattern
            //
            this.lblOffPattern.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOffPattern.Location = new System.Drawing.Point(19, 71);
            this.lblOffPattern.Name = "lblOffPattern";
            this.lblOffPattern.Size = new System.Drawing.Size(352, 19);
            this.lblOffPattern.TabIndex = 5;
            this.lblOffPattern.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_PATTERN_1_50";
            this.lblOffPattern.Text = "&Pattern:";
            //
            // groupPanel1
            //
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.magnificationWCmbBx);
            this.groupPanel1.Controls.Add(this.lblFontSize);
            this.groupPanel1.Controls.Add(this.ipFontSize);
            this.groupPanel1.Controls.Add(this.magnificationHCmbBx);
            this.groupPanel1.Controls.Add(this.tableLayoutPanel1);
            this.groupPanel1.Controls.Add(this.fontLbl);
            this.groupPanel1.Controls.Add(this.fontCmbBx);
            this.groupPanel1.Controls.Add(this.magnificationHLbl);
            this.groupPanel1.Controls.Add(this.styleLbl);
            this.groupPanel1.Controls.Add(this.magnificationWLbl);
            this.groupPanel1.Controls.Add(this.styleCmbBx);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(326, 136);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(357, 141);
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 2;
            this.groupPanel1.Tag = "TXT=WNV_KEYPAD_PROPERTIES_REG_TXT_GRPBOX_CAPTION";
            this.groupPanel1.Text = "Registration Text";
            //
            // magnificationWCmbBx
            //
            this.magnificationWCmbBx.DisplayMember = "Text";
            this.magnificationWCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.magnificationWCmbBx.DropDownHeight = 140;
            this.magnificationWCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.magnificationWCmbBx.FormattingEnabled = true;
            this.magnificationWCmbBx.IntegralHeight = false;
            this.magnificationWCmbBx.ItemHeight = 15;
            this.magnificationWCmbBx.Location = new System.Drawing.Point(145, 58);
            this.magnificationWCmbBx.Name = "magnificationWCmbBx";
            this.magnificationWCmbBx.Size = new System.Drawing.Size(70, 21);
            this.magnificationWCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.magnificationWCmbBx.TabIndex = 12;
            //
            // lblFontSize
            //
            this.lblFontSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFontSize.Location = new System.Drawing.Point(19, 59);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(75, 19);
            this.lblFontSize.TabIndex = 78;
            this.lblFontSize.Tag = "TXT=WNV_KEYPAD_FONT_SIZE_50";
            this.lblFontSize.Text = "Si&ze:      ";
            //
            // ipFontSize
            //
            this.ipFontSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipFontSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipFontSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipFontSize.Location = new System.Drawing.Point(145, 58);
            this.ipFontSize.MaxValue = 128;
            this.ipFontSize.MinValue = 8;
            this.ipFontSize.Name = "ipFontSize";
            this.ipFontSize.ShowUpDown = true;
            this.ipFontSize.Size = new System.Drawing.Size(70, 21);
            this.ipFontSize.TabIndex = 78;
            this.ipFontSize.Value = 8;
            //
            // magnificationHCmbBx
            //
            this.magnificationHCmbBx.DisplayMember = "Text";
            this.magnificationHCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.magnificationHCmbBx.DropDownHeight = 140;
            this.magnificationHCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.magnificationHCmbBx.FormattingEnabled = true;
            this.magnificationHCmbBx.IntegralHeight = false;
            this.magnificationHCmbBx.ItemHeight = 15;
            this.magnificationHCmbBx.Location = new System.Drawing.Point(272, 58);
            this.magnificationHCmbBx.Name = "magnificationHCmbBx";
            this.magnificationHCmbBx.Size = new System.Drawing.Size(70, 21);
            this.magnificationHCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.magnificationHCmbBx.TabIndex = 14;
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tableLayoutPanel1.Controls.Add(this.offTextTextColorLbl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtColorPicker, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(16, 82);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(213, 33);
            this.tableLayoutPanel1.TabIndex = 81;
            //
            // offTextTextColorLbl
            //
            this.offTextTextColorLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offTextTextColorLbl.Location = new System.Drawing.Point(3, 3);
            this.offTextTextColorLbl.Name = "offTextTextColorLbl";
            this.offTextTextColorLbl.Size = new System.Drawing.Size(75, 19);
            this.offTextTextColorLbl.TabIndex = 15;
            this.offTextTextColorLbl.Tag = "TXT=WNV_KEYPAD_PROPERTIES_DIALOG_TEXT_COLOR";
            this.offTextTextColorLbl.Text = "&Text Color:";
            //
            // txtColorPicker
            //
            this.txtColorPicker.Name = "txtColorPicker";
            this.txtColorPicker.TabIndex = 16;
            //
            // fontLbl
            //
            this.fontLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.fontLbl.Location = new System.Drawing.Point(19, 6);
            this.fontLbl.Name = "fontLbl";
            this.fontLbl.Size = new System.Drawing.Size(75, 19);
            this.fontLbl.TabIndex = 7;
            this.fontLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_LBL_FONT";
            this.fontLbl.Text = "&Font:";
            //
            // fontCmbBx
            //
            this.fontCmbBx.DisplayMember = "Text";
            this.fontCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fontCmbBx.DropDownHeight = 140;
            this.fontCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fontCmbBx.FormattingEnabled = true;
            this.fontCmbBx.IntegralHeight = false;
            this.fontCmbBx.ItemHeight = 15;
            this.fontCmbBx.Location = new System.Drawing.Point(122, 5);
            this.fontCmbBx.Name = "fontCmbBx";
            this.fontCmbBx.Size = new System.Drawing.Size(131, 21);
            this.fontCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.fontCmbBx.TabIndex = 8;
            //
            // magnificationHLbl
            //
            this.magnificationHLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.magnificationHLbl.Location = new System.Drawing.Point(228, 59);
            this.magnificationHLbl.Name = "magnificationHLbl";
            this.magnificationHLbl.Size = new System.Drawing.Size(75, 19);
            this.magnificationHLbl.TabIndex = 13;
            this.magnificationHLbl.Tag = "TXT=WNV_KEYPAD_PROPERTIES_DIALOG_MAGNIFICATION_H";
            this.magnificationHLbl.Text = "&H:";
            //
            // styleLbl
            //
            this.styleLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleLbl.Location = new System.Drawing.Point(19, 32);
            this.styleLbl.Name = "styleLbl";
            this.styleLbl.Size = new System.Drawing.Size(75, 19);
            this.styleLbl.TabIndex = 9;
            this.styleLbl.Tag = "TXT=WNV_KEYPAD_PROPERTIES_DIALOG_STYLE";
            this.styleLbl.Text = "&Style:";
            //
            // magnificationWLbl
            //
            this.magnificationWLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.magnificationWLbl.Location = new System.Drawing.Point(19, 59);
            this.magnificationWLbl.Name = "magnificationWLbl";
            this.magnificationWLbl.Size = new System.Drawing.Size(120, 19);
            this.magnificationWLbl.TabIndex = 11;
            this.magnificationWLbl.Tag = "TXT=WNV_KEYPAD_PROPERTIES_DIALOG_MAGNIFICATION_W";
            this.magnificationWLbl.Text = "Magnification    &W:";
            //
            // styleCmbBx
            //
            this.styleCmbBx.DisplayMember = "Text";
            this.styleCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.styleCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.styleCmbBx.FormattingEnabled = true;
            this.styleCmbBx.ItemHeight = 15;
            this.styleCmbBx.Location = new System.Drawing.Point(122, 31);
            this.styleCmbBx.Name = "styleCmbBx";
            this.styleCmbBx.Size = new System.Drawing.Size(131, 21);
            this.styleCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.styleCmbBx.TabIndex = 10;
            //
            // btnPreview
            //
            this.btnPreview.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPreview.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnPreview.Location = new System.Drawing.Point(12, 393);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(80, 24);
            this.btnPreview.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPreview.TabIndex = 27;
            this.btnPreview.Tag = "TXT=WNV_PART_OBJECT_PROPERTIES_DIALOG_PREVIEW_50";
            this.btnPreview.Text = "&Preview";
            this.btnPreview.Visible = false;
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(568, 393);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Tag = "TXT=WNV_CANCEL";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            //
            // btnOk
            //
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOk.Location = new System.Drawing.Point(482, 393);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 25;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            //
            // frontLayer
            //
            this.frontLayer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.frontLayer.Location = new System.Drawing.Point(326, 286);
            this.frontLayer.Name = "frontLayer";
            this.frontLayer.Size = new System.Drawing.Size(254, 16);
            this.frontLayer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.frontLayer.TabIndex = 10;
            this.frontLayer.Tag = "TXT=WNV_LAYER_FRONT_50";
            this.frontLayer.Text = "Parts on the Top Layer";
            //
            // KeypadPropertiesDialog
            //
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(697, 430);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.offGroupPanel);
            this.Controls.Add(this.lblSizeH);
            this.Controls.Add(this.lblCordinateY);
            this.Controls.Add(this.ipSizeH);
            this.Controls.Add(this.ipSizeW);
            this.Controls.Add(this.ipCordY);
            this.Controls.Add(this.ipCordX);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblCoordinates);
            this.Controls.Add(this.pBoxIcon);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.frontLayer);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeypadPropertiesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_KEYPAD_PROPERTIES_DIALOG_CAPTION";
            this.Text = "Properties of Keypad";
            ((System.ComponentModel.ISupportInitialize)(this.pBoxIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordX)).EndInit();
            this.offGroupPanel.ResumeLayout(false);
            this.offLayoutPanel.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipFontSize)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
