/*
 * A fixed-size modal dialog for editing one state's display settings: an image with a browse
 * button, foreground, background and text colors, a fill pattern, a flash option, font labels with
 * line-spacing and pitch inputs, and a text ID with free text. Every control field is public, so
 * the caller fills the controls before showing the dialog and reads them back afterwards. OK and
 * Cancel close it with their preset DialogResult values. F1 and the title-bar help button both
 * call the shared help handler.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindOINV3.Global;

namespace WindOINV3.DialogManager
{
    public class StateSettingsDialog : Form
    {
        /// <summary>
        /// Disposed together with the form, but only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public DevComponents.DotNetBar.Controls.GroupPanel grpPanelImage;
        public DevComponents.DotNetBar.ButtonX btnBrowse;
        public DevComponents.DotNetBar.Controls.GroupPanel grpPanelColor;
        public DevComponents.DotNetBar.Controls.GroupPanel grpPanelWindowsFont;
        public DevComponents.DotNetBar.LabelX lblForegroundColor;
        public DevComponents.DotNetBar.LabelX lblBackgroundColor;
        public CustomColorPicker clrPckrForegroundColor;
        public CustomColorPicker clrPckrBackgroundColor;
        public PatternPicker ppkPattern;
        public CustomColorPicker clrPckrTextColor;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.LabelX lblPattern;
        public DevComponents.DotNetBar.LabelX lblTextColor;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkFlash;
        public DevComponents.DotNetBar.LabelX lblFont;
        public DevComponents.DotNetBar.LabelX lblCharacterSet;
        public DevComponents.DotNetBar.LabelX lblStyle;
        public DevComponents.DotNetBar.LabelX lblSize;
        public DevComponents.DotNetBar.LabelX lblSpaceBetweenLines;
        public DevComponents.DotNetBar.LabelX lblCharacterPitch;
        public DevComponents.Editors.IntegerInput ipCharacterPitch;
        public DevComponents.Editors.IntegerInput ipSpaceBetweenLines;
        public DevComponents.DotNetBar.LabelX lblText;
        public DevComponents.Editors.IntegerInput ipTextID;
        public DevComponents.DotNetBar.ButtonX btnTextID;
        public DevComponents.DotNetBar.ButtonX btnChange;
        public PictureBox picBoxImage;
        public WNVTextBoxControl txtText;

        public StateSettingsDialog()
        {
            InitializeComponent();
            // The title-bar help button goes to the same handler that F1 calls in ProcessCmdKey.
            HelpButtonClicked += new System.ComponentModel.CancelEventHandler(CDC.Helper.HelpBtnClicked);
        }

        /// <summary>
        /// Catches keys before the focused control sees them, because KeyPreview is set.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Stays true for F1, so the key counts as handled and goes no further.
            bool bResult = true;

            if (keyData == Keys.F1)
                CDC.Helper.HelpBtnClicked(this, null);
            else if (keyData == Keys.Return && !txtText.Focused && !btnCancel.Focused)
            {
                // Focus moves to OK first, so the control being left loses focus before Enter is
                // handled.
                btnOK.Focus();
                bResult = base.ProcessCmdKey(ref msg, keyData);
            }
            else
                bResult = base.ProcessCmdKey(ref msg, keyData);

            return bResult;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the properties are set and resumed at the end, so it is
        /// calculated once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentresourcemanager = new System.ComponentModel.ComponentResourceManager(typeof(StateSettingsDialog));
            this.grpPanelImage = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.picBoxImage = new System.Windows.Forms.PictureBox();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.grpPanelColor = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkFlash = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblTextColor = new DevComponents.DotNetBar.LabelX();
            this.lblPattern = new DevComponents.DotNetBar.LabelX();
            this.lblBackgroundColor = new DevComponents.DotNetBar.LabelX();
            this.lblForegroundColor = new DevComponents.DotNetBar.LabelX();
            this.ppkPattern = new PatternPicker();
            this.clrPckrForegroundColor = new CustomColorPicker();
            this.clrPckrBackgroundColor = new CustomColorPicker();
            this.clrPckrTextColor = new CustomColorPicker();
            this.grpPanelWindowsFont = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnChange = new DevComponents.DotNetBar.ButtonX();
            this.ipCharacterPitch = new DevComponents.Editors.IntegerInput();
            this.ipSpaceBetweenLines = new DevComponents.Editors.IntegerInput();
            this.lblSpaceBetweenLines = new DevComponents.DotNetBar.LabelX();
            this.lblCharacterPitch = new DevComponents.DotNetBar.LabelX();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.lblStyle = new DevComponents.DotNetBar.LabelX();
            this.lblCharacterSet = new DevComponents.DotNetBar.LabelX();
            this.lblFont = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.lblText = new DevComponents.DotNetBar.LabelX();
            this.ipTextID = new DevComponents.Editors.IntegerInput();
            this.btnTextID = new DevComponents.DotNetBar.ButtonX();
            this.txtText = new WindOINV3.Global.WNVTextBoxControl();
            this.grpPanelImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).BeginInit();
            this.grpPanelColor.SuspendLayout();
            this.grpPanelWindowsFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipCharacterPitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSpaceBetweenLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipTextID)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPanelImage
            // 
            this.grpPanelImage.AutoSize = true;
            this.grpPanelImage.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelImage.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPanelImage.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPanelImage.Controls.Add(this.picBoxImage);
            this.grpPanelImage.Controls.Add(this.btnBrowse);
            this.grpPanelImage.DrawTitleBox = false;
            this.grpPanelImage.Location = new System.Drawing.Point(12, 12);
            this.grpPanelImage.Name = "grpPanelImage";
            this.grpPanelImage.Size = new System.Drawing.Size(302, 255);
            this.grpPanelImage.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelImage.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPanelImage.Style.BackColorGradientAngle = 90;
            this.grpPanelImage.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelImage.Style.BorderBottomWidth = 1;
            this.grpPanelImage.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPanelImage.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelImage.Style.BorderLeftWidth = 1;
            this.grpPanelImage.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelImage.Style.BorderRightWidth = 1;
            this.grpPanelImage.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelImage.Style.BorderTopWidth = 1;
            this.grpPanelImage.Style.CornerDiameter = 4;
            this.grpPanelImage.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPanelImage.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPanelImage.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPanelImage.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelImage.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelImage.TabIndex = 1;
            this.grpPanelImage.Tag = "TXT=WNV_MULTISTATE_LAMP_PROPERTIES_STATE_IMAGE_50";
            this.grpPanelImage.Text = "Image";
            // 
            // picBoxImage
            // 
            this.picBoxImage.Location = new System.Drawing.Point(16, 36);
            this.picBoxImage.Name = "picBoxImage";
            this.picBoxImage.Size = new System.Drawing.Size(264, 183);
            this.picBoxImage.TabIndex = 16;
            this.picBoxImage.TabStop = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBrowse.Location = new System.Drawing.Point(16, 6);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(80, 24);
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Tag = "TXT=WNV_STATE_SETTINGS_BROWSE_50";
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.ThemeAware = true;
            // 
            // grpPanelColor
            // 
            this.grpPanelColor.AutoSize = true;
            this.grpPanelColor.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelColor.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPanelColor.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPanelColor.Controls.Add(this.chkFlash);
            this.grpPanelColor.Controls.Add(this.lblTextColor);
            this.grpPanelColor.Controls.Add(this.lblPattern);
            this.grpPanelColor.Controls.Add(this.lblBackgroundColor);
            this.grpPanelColor.Controls.Add(this.lblForegroundColor);
            this.grpPanelColor.Controls.Add(this.ppkPattern);
            this.grpPanelColor.Controls.Add(this.clrPckrForegroundColor);
            this.grpPanelColor.Controls.Add(this.clrPckrBackgroundColor);
            this.grpPanelColor.Controls.Add(this.clrPckrTextColor);
            this.grpPanelColor.DrawTitleBox = false;
            this.grpPanelColor.Location = new System.Drawing.Point(335, 12);
            this.grpPanelColor.Name = "grpPanelColor";
            this.grpPanelColor.Size = new System.Drawing.Size(345, 170);
            this.grpPanelColor.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelColor.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPanelColor.Style.BackColorGradientAngle = 90;
            this.grpPanelColor.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelColor.Style.BorderBottomWidth = 1;
            this.grpPanelColor.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPanelColor.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelColor.Style.BorderLeftWidth = 1;
            this.grpPanelColor.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelColor.Style.BorderRightWidth = 1;
            this.grpPanelColor.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelColor.Style.BorderTopWidth = 1;
            this.grpPanelColor.Style.CornerDiameter = 4;
            this.grpPanelColor.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPanelColor.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPanelColor.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPanelColor.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelColor.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelColor.TabIndex = 7;
            this.grpPanelColor.Tag = "TXT=WNV_STATE_SETTINGS_COLOR_GROUP_PANEL_50";
            this.grpPanelColor.Text = "Color";
            // 
            // chkFlash
            // 
            this.chkFlash.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFlash.Location = new System.Drawing.Point(16, 118);
            this.chkFlash.Name = "chkFlash";
            this.chkFlash.Size = new System.Drawing.Size(81, 16);
            this.chkFlash.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkFlash.TabIndex = 16;
            this.chkFlash.Tag = "TXT=WNV_STATE_SETTINGS_FLASH_50";
            this.chkFlash.Text = "Flash";
            // 
            // lblTextColor
            // 
            this.lblTextColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTextColor.Location = new System.Drawing.Point(16, 92);
            this.lblTextColor.Name = "lblTextColor";
            this.lblTextColor.Size = new System.Drawing.Size(130, 19);
            this.lblTextColor.TabIndex = 14;
            this.lblTextColor.Tag = "TXT=WNV_STATE_SETTINGS_TEXT_COLOR_50";
            this.lblTextColor.Text = "Text Color:";
            // 
            // lblPattern
            // 
            this.lblPattern.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPattern.Location = new System.Drawing.Point(16, 63);
            this.lblPattern.Name = "lblPattern";
            this.lblPattern.Size = new System.Drawing.Size(130, 19);
            this.lblPattern.TabIndex = 12;
            this.lblPattern.Tag = "TXT=WNV_STATE_SETTINGS_PATTERN_50";
            this.lblPattern.Text = "Pattern:";
            // 
            // lblBackgroundColor
            // 
            this.lblBackgroundColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBackgroundColor.Location = new System.Drawing.Point(16, 34);
            this.lblBackgroundColor.Name = "lblBackgroundColor";
            this.lblBackgroundColor.Size = new System.Drawing.Size(130, 19);
            this.lblBackgroundColor.TabIndex = 10;
            this.lblBackgroundColor.Tag = "TXT=WNV_STATE_SETTINGS_BG_COLOR_50";
            this.lblBackgroundColor.Text = "Background Color:";
            // 
            // lblForegroundColor
            // 
            this.lblForegroundColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblForegroundColor.Location = new System.Drawing.Point(16, 6);
            this.lblForegroundColor.Name = "lblForegroundColor";
            this.lblForegroundColor.Size = new System.Drawing.Size(130, 19);
            this.lblForegroundColor.TabIndex = 8;
            this.lblForegroundColor.Tag = "TXT=WNV_STATE_SETTINGS_FG_COLOR_50";
            this.lblForegroundColor.Text = "Foreground Color:";
            // 
            // ppkPattern
            // 
            this.ppkPattern.BackColor = System.Drawing.SystemColors.Control;
            this.ppkPattern.Location = new System.Drawing.Point(150, 60);
            this.ppkPattern.Margin = new System.Windows.Forms.Padding(4);
            this.ppkPattern.Name = "ppkPattern";
            this.ppkPattern.SelectedComponent = null;
            this.ppkPattern.SelectedPattern = WindOINV3.CDC.ePattern.E_NONE;
            this.ppkPattern.Size = new System.Drawing.Size(45, 25);
            this.ppkPattern.TabIndex = 13;
            // 
            // clrPckrForegroundColor
            // 
            this.clrPckrForegroundColor.BackColor = System.Drawing.SystemColors.Control;
            this.clrPckrForegroundColor.Location = new System.Drawing.Point(150, 4);
            this.clrPckrForegroundColor.Name = "clrPckrForegroundColor";
            this.clrPckrForegroundColor.SelectedColor = System.Drawing.Color.Empty;
            this.clrPckrForegroundColor.ShowNoneBtn = false;
            this.clrPckrForegroundColor.ShowTMCBtn = false;
            this.clrPckrForegroundColor.ShowTransparentBtn = false;
            this.clrPckrForegroundColor.Size = new System.Drawing.Size(95, 24);
            this.clrPckrForegroundColor.TabIndex = 9;
            // 
            // clrPckrBackgroundColor
            // 
            this.clrPckrBackgroundColor.BackColor = System.Drawing.SystemColors.Control;
            this.clrPckrBackgroundColor.Location = new System.Drawing.Point(150, 32);
            this.clrPckrBackgroundColor.Name = "clrPckrBackgroundColor";
            this.clrPckrBackgroundColor.SelectedColor = System.Drawing.Color.Empty;
            this.clrPckrBackgroundColor.ShowNoneBtn = false;
            this.clrPckrBackgroundColor.ShowTMCBtn = false;
            this.clrPckrBackgroundColor.ShowTransparentBtn = false;
            this.clrPckrBackgroundColor.Size = new System.Drawing.Size(95, 24);
            this.clrPckrBackgroundColor.TabIndex = 11;
            // 
            // clrPckrTextColor
            // 
            this.clrPckrTextColor.BackColor = System.Drawing.SystemColors.Control;
            this.clrPckrTextColor.Location = new System.Drawing.Point(150, 90);
            this.clrPckrTextColor.Name = "clrPckrTextColor";
            this.clrPckrTextColor.SelectedColor = System.Drawing.Color.Empty;
            this.clrPckrTextColor.ShowNoneBtn = false;
            this.clrPckrTextColor.ShowTMCBtn = false;
            this.clrPckrTextColor.ShowTransparentBtn = false;
            this.clrPckrTextColor.Size = new System.Drawing.Size(95, 24);
            this.clrPckrTextColor.TabIndex = 15;
            // 
            // grpPanelWindowsFont
            // 
            this.grpPanelWindowsFont.AutoSize = true;
            this.grpPanelWindowsFont.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelWindowsFont.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPanelWindowsFont.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPanelWindowsFont.Controls.Add(this.btnChange);
            this.grpPanelWindowsFont.Controls.Add(this.ipCharacterPitch);
            this.grpPanelWindowsFont.Controls.Add(this.ipSpaceBetweenLines);
            this.grpPanelWindowsFont.Controls.Add(this.lblSpaceBetweenLines);
            this.grpPanelWindowsFont.Controls.Add(this.lblCharacterPitch);
            this.grpPanelWindowsFont.Controls.Add(this.lblSize);
            this.grpPanelWindowsFont.Controls.Add(this.lblStyle);
            this.grpPanelWindowsFont.Controls.Add(this.lblCharacterSet);
            this.grpPanelWindowsFont.Controls.Add(this.lblFont);
            this.grpPanelWindowsFont.DrawTitleBox = false;
            this.grpPanelWindowsFont.Location = new System.Drawing.Point(335, 188);
            this.grpPanelWindowsFont.Name = "grpPanelWindowsFont";
            this.grpPanelWindowsFont.Size = new System.Drawing.Size(345, 195);
            this.grpPanelWindowsFont.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelWindowsFont.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPanelWindowsFont.Style.BackColorGradientAngle = 90;
            this.grpPanelWindowsFont.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelWindowsFont.Style.BorderBottomWidth = 1;
            this.grpPanelWindowsFont.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPanelWindowsFont.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelWindowsFont.Style.BorderLeftWidth = 1;
            this.grpPanelWindowsFont.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelWindowsFont.Style.BorderRightWidth = 1;
            this.grpPanelWindowsFont.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelWindowsFont.Style.BorderTopWidth = 1;
            this.grpPanelWindowsFont.Style.CornerDiameter = 4;
            this.grpPanelWindowsFont.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPanelWindowsFont.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPanelWindowsFont.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPanelWindowsFont.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelWindowsFont.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelWindowsFont.TabIndex = 17;
            this.grpPanelWindowsFont.Tag = "TXT=WNV_STATE_SETTINGS_WINDOWS_FONT_GROUP_PANEL_50";
            this.grpPanelWindowsFont.Text = "Windows Font";
            // 
            // btnChange
            // 
            this.btnChange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnChange.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnChange.Location = new System.Drawing.Point(241, 131);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(80, 24);
            this.btnChange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnChange.TabIndex = 26;
            this.btnChange.Tag = "TXT=WNV_STATE_SETTINGS_CHANGE_50";
            this.btnChange.Text = "Change...";
            this.btnChange.ThemeAware = true;
            // 
            // ipCharacterPitch
            // 
            this.ipCharacterPitch.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipCharacterPitch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipCharacterPitch.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipCharacterPitch.Location = new System.Drawing.Point(165, 133);
            this.ipCharacterPitch.Name = "ipCharacterPitch";
            this.ipCharacterPitch.ShowUpDown = true;
            this.ipCharacterPitch.Size = new System.Drawing.Size(70, 21);
            this.ipCharacterPitch.TabIndex = 25;
            // 
            // ipSpaceBetweenLines
            // 
            this.ipSpaceBetweenLines.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSpaceBetweenLines.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipSpaceBetweenLines.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSpaceBetweenLines.Location = new System.Drawing.Point(165, 106);
            this.ipSpaceBetweenLines.Name = "ipSpaceBetweenLines";
            this.ipSpaceBetweenLines.ShowUpDown = true;
            this.ipSpaceBetweenLines.Size = new System.Drawing.Size(70, 21);
            this.ipSpaceBetweenLines.TabIndex = 23;
            // 
            // lblSpaceBetweenLines
            // 
            this.lblSpaceBetweenLines.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSpaceBetweenLines.Location = new System.Drawing.Point(16, 107);
            this.lblSpaceBetweenLines.Name = "lblSpaceBetweenLines";
            this.lblSpaceBetweenLines.Size = new System.Drawing.Size(145, 19);
            this.lblSpaceBetweenLines.TabIndex = 22;
            this.lblSpaceBetweenLines.Tag = "TXT=WNV_STATE_SETTINGS_SPACE_BETWEEN_LINES_50";
            this.lblSpaceBetweenLines.Text = "Space between lines:";
            // 
            // lblCharacterPitch
            // 
            this.lblCharacterPitch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCharacterPitch.Location = new System.Drawing.Point(16, 134);
            this.lblCharacterPitch.Name = "lblCharacterPitch";
            this.lblCharacterPitch.Size = new System.Drawing.Size(143, 19);
            this.lblCharacterPitch.TabIndex = 24;
            this.lblCharacterPitch.Tag = "TXT=WNV_STATE_SETTINGS_CHARACTER_PITCH_50";
            this.lblCharacterPitch.Text = "Character pitch:";
            // 
            // lblSize
            // 
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(16, 81);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(305, 19);
            this.lblSize.TabIndex = 21;
            this.lblSize.Tag = "TXT=WNV_STATE_SETTINGS_SIZE_50";
            this.lblSize.Text = "Size:";
            // 
            // lblStyle
            // 
            this.lblStyle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStyle.Location = new System.Drawing.Point(16, 56);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(305, 19);
            this.lblStyle.TabIndex = 20;
            this.lblStyle.Tag = "TXT=WNV_STATE_SETTINGS_STYLE_50";
            this.lblStyle.Text = "Style:";
            // 
            // lblCharacterSet
            // 
            this.lblCharacterSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCharacterSet.Location = new System.Drawing.Point(16, 31);
            this.lblCharacterSet.Name = "lblCharacterSet";
            this.lblCharacterSet.Size = new System.Drawing.Size(305, 19);
            this.lblCharacterSet.TabIndex = 19;
            this.lblCharacterSet.Tag = "TXT=WNV_STATE_SETTINGS_CHARACTER_SET_50";
            this.lblCharacterSet.Text = "Character Set:";
            // 
            // lblFont
            // 
            this.lblFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFont.Location = new System.Drawing.Point(16, 6);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(294, 19);
            this.lblFont.TabIndex = 18;
            this.lblFont.Tag = "TXT=WNV_STATE_SETTINGS_FONT_LABEL_50";
            this.lblFont.Text = "Font:";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(514, 389);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 27;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(600, 389);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // lblText
            // 
            this.lblText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblText.Location = new System.Drawing.Point(12, 274);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(85, 19);
            this.lblText.TabIndex = 3;
            this.lblText.Tag = "";
            this.lblText.Text = "Text ID:";
            // 
            // ipTextID
            // 
            this.ipTextID.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipTextID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipTextID.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipTextID.Location = new System.Drawing.Point(100, 273);
            this.ipTextID.Name = "ipTextID";
            this.ipTextID.ShowUpDown = true;
            this.ipTextID.Size = new System.Drawing.Size(70, 21);
            this.ipTextID.TabIndex = 4;
            // 
            // btnTextID
            // 
            this.btnTextID.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTextID.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTextID.Location = new System.Drawing.Point(169, 273);
            this.btnTextID.Name = "btnTextID";
            this.btnTextID.Size = new System.Drawing.Size(20, 21);
            this.btnTextID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTextID.TabIndex = 5;
            this.btnTextID.Tag = "";
            this.btnTextID.Text = "...";
            this.btnTextID.ThemeAware = true;
            // 
            // txtText
            // 
            this.txtText.Border.Class = "TextBoxBorder";
            this.txtText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtText.EnableTextEncoding = false;
            this.txtText.Location = new System.Drawing.Point(12, 300);
            this.txtText.MaxByteLength = ((uint)(0u));
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(302, 83);
            this.txtText.AcceptsReturn = true;
            this.txtText.TabIndex = 6;
            this.txtText.TextEncoding = ((System.Text.Encoding)(componentresourcemanager.GetObject("txtText.TextEncoding")));
            // 
            // StateSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(692, 425);
            this.Controls.Add(this.ipTextID);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.btnTextID);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpPanelWindowsFont);
            this.Controls.Add(this.grpPanelColor);
            this.Controls.Add(this.grpPanelImage);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StateSettingsDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_STATE_SETTINGS_TITLE_50";
            this.Text = "StateSettingsDialog";
            this.grpPanelImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).EndInit();
            this.grpPanelColor.ResumeLayout(false);
            this.grpPanelWindowsFont.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipCharacterPitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSpaceBetweenLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipTextID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
