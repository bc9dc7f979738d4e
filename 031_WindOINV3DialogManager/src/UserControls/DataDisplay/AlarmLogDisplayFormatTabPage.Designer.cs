namespace WindOINV3.DialogManager.UserControls.DataDisplay
{
    public partial class AlarmLogDisplayFormatTabPage
    {
        /// <summary>
        ///Required designer variable.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblFont = new DevComponents.DotNetBar.LabelX();
            this.FontCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblStyle = new DevComponents.DotNetBar.LabelX();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.StyleCmdEx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblMagnification = new DevComponents.DotNetBar.LabelX();
            this.magnificationWcmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.magnificationHcmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblMagnificationH = new DevComponents.DotNetBar.LabelX();
            this.labelSizeForNumUpDown = new DevComponents.DotNetBar.LabelX();
            this.grpLineSpacing = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblMagnifiH = new DevComponents.DotNetBar.LabelX();
            this.numNoOfLine = new DevComponents.Editors.IntegerInput();
            this.rbSetWithDots = new System.Windows.Forms.RadioButton();
            this.rbSetWithNoOfLine = new System.Windows.Forms.RadioButton();
            this.lblNoOfLine = new DevComponents.DotNetBar.LabelX();
            this.numHightDots = new DevComponents.Editors.IntegerInput();
            this.lblHeightDots = new DevComponents.DotNetBar.LabelX();
            this.dgViewAlarmLevel = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.lblTilteFormat = new DevComponents.DotNetBar.LabelX();
            this.lblFirstText = new DevComponents.DotNetBar.LabelX();
            this.palLevelColor = new System.Windows.Forms.TableLayoutPanel();
            this.lblFirstBack = new DevComponents.DotNetBar.LabelX();
            this.clrFirstText = new CustomColorPicker();
            this.clrFirstBack = new CustomColorPicker();
            this.plnAlarmLogDisplay = new System.Windows.Forms.Panel();
            this.clrLevel1OccTxt = new CustomColorPicker();
            this.clrLevel1OccBg = new CustomColorPicker();
            this.clrLevel1RecTxt = new CustomColorPicker();
            this.clrLevel1RecBg = new CustomColorPicker();
            this.clrLevel1ConTxt = new CustomColorPicker();
            this.clrLevel1ConBg = new CustomColorPicker();
            this.clrLevel2OccTxt = new CustomColorPicker();
            this.clrLevel2OccBg = new CustomColorPicker();
            this.clrLevel2RecTxt = new CustomColorPicker();
            this.clrLevel2RecBg = new CustomColorPicker();
            this.clrLevel2ConTxt = new CustomColorPicker();
            this.clrLevel2ConBg = new CustomColorPicker();
            this.clrLevel3OccTxt = new CustomColorPicker();
            this.clrLevel3OccBg = new CustomColorPicker();
            this.clrLevel3RecTxt = new CustomColorPicker();
            this.clrLevel3RecBg = new CustomColorPicker();
            this.clrLevel3ConTxt = new CustomColorPicker();
            this.clrLevel3ConBg = new CustomColorPicker();
            this.clrLevel4OccTxt = new CustomColorPicker();
            this.clrLevel4OccBg = new CustomColorPicker();
            this.clrLevel4RecTxt = new CustomColorPicker();
            this.clrLevel4RecBg = new CustomColorPicker();
            this.clrLevel4ConTxt = new CustomColorPicker();
            this.clrLevel4ConBg = new CustomColorPicker();
            this.clrLevel5OccTxt = new CustomColorPicker();
            this.clrLevel5OccBg = new CustomColorPicker();
            this.clrLevel5RecTxt = new CustomColorPicker();
            this.clrLevel5RecBg = new CustomColorPicker();
            this.clrLevel5ConTxt = new CustomColorPicker();
            this.clrLevel5ConBg = new CustomColorPicker();
            this.clrLevel6OccTxt = new CustomColorPicker();
            this.clrLevel6OccBg = new CustomColorPicker();
            this.clrLevel6RecTxt = new CustomColorPicker();
            this.clrLevel6RecBg = new CustomColorPicker();
            this.clrLevel6ConTxt = new CustomColorPicker();
            this.clrLevel6ConBg = new CustomColorPicker();
            this.clrLevel7OccTxt = new CustomColorPicker();
            this.clrLevel7OccBg = new CustomColorPicker();
            this.clrLevel7RecTxt = new CustomColorPicker();
            this.clrLevel7RecBg = new CustomColorPicker();
            this.clrLevel7ConTxt = new CustomColorPicker();
            this.clrLevel7ConBg = new CustomColorPicker();
            this.clrLevel8OccTxt = new CustomColorPicker();
            this.clrLevel8OccBg = new CustomColorPicker();
            this.clrLevel8RecTxt = new CustomColorPicker();
            this.clrLevel8RecBg = new CustomColorPicker();
            this.clrLevel8ConTxt = new CustomColorPicker();
            this.clrLevel8ConBg = new CustomColorPicker();
            this.chkChangeColorOffFirstAlarm = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblFirstFlash = new DevComponents.DotNetBar.LabelX();
            this.rbFirstFlashY = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbFirstFlashN = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.pnlFirstAlarm = new System.Windows.Forms.Panel();
            this.clrTitle = new CustomColorPicker();
            this.Alarm = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.Display = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
            this.OccurTxt = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.OccurBg = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.OccurBlk = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.RecoverTxt = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.RecoverBg = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.RecoverBlk = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ConfirmTxt = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ConfirmBg = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ConfirmBlk = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.SizeIntegerInput = new DevComponents.Editors.IntegerInput();
            this.lblLineSpacing = new DevComponents.DotNetBar.LabelX();
            this.integerLineSpacing = new DevComponents.Editors.IntegerInput();
            this.grpLineSpacing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNoOfLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHightDots)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewAlarmLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeIntegerInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerLineSpacing)).BeginInit();
            this.palLevelColor.SuspendLayout();
            this.plnAlarmLogDisplay.SuspendLayout();
            this.pnlFirstAlarm.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFont
            // 
            this.lblFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFont.Location = new System.Drawing.Point(8, 12);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(140, 19);
            this.lblFont.TabIndex = 0;
            this.lblFont.Tag = "TXT=WNV_COMMON_FORMATTAB_FONT_LABEL_50";
            this.lblFont.Text = "&Font:";
            // 
            // FontCmbBx
            // 
            this.FontCmbBx.DisplayMember = "Text";
            this.FontCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.FontCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FontCmbBx.FormattingEnabled = true;
            this.FontCmbBx.ItemHeight = 15;
            this.FontCmbBx.Location = new System.Drawing.Point(161, 11);
            this.FontCmbBx.Name = "FontCmbBx";
            this.FontCmbBx.Size = new System.Drawing.Size(153, 21);
            this.FontCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.FontCmbBx.TabIndex = 1;
            // 
            // lblStyle
            // 
            this.lblStyle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStyle.Location = new System.Drawing.Point(8, 39);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(95, 19);
            this.lblStyle.TabIndex = 2;
            this.lblStyle.Tag = "TXT=WNV_COMMON_FORMATTAB_STYLE_LABEL_50";
            this.lblStyle.Text = "&Style:";
            // 
            // lblSize
            // 
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(8, 66);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(95, 19);
            this.lblSize.TabIndex = 4;
            this.lblSize.Tag = "TXT=WNV_COMMON_FORMATTAB_SIZE_LABEL_50";
            this.lblSize.Text = "Si&ze:";
            // 
            // SizeIntegerInput
            // 
            this.SizeIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.SizeIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SizeIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.SizeIntegerInput.Location = new System.Drawing.Point(161, 65);
            this.SizeIntegerInput.MaxValue = 128;
            this.SizeIntegerInput.MinValue = 8;
            this.SizeIntegerInput.Name = "SizeIntegerInput";
            this.SizeIntegerInput.ShowUpDown = true;
            this.SizeIntegerInput.Size = new System.Drawing.Size(70, 21);
            this.SizeIntegerInput.TabIndex = 7;
            this.SizeIntegerInput.Value = 8;
            // 
            // StyleCmdEx
            // 
            this.StyleCmdEx.DisplayMember = "Text";
            this.StyleCmdEx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.StyleCmdEx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StyleCmdEx.FormattingEnabled = true;
            this.StyleCmdEx.ItemHeight = 15;
            this.StyleCmdEx.Location = new System.Drawing.Point(161, 38);
            this.StyleCmdEx.Name = "StyleCmdEx";
            this.StyleCmdEx.Size = new System.Drawing.Size(153, 21);
            this.StyleCmdEx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.StyleCmdEx.TabIndex = 3;
            // 
            // lblLineSpacing
            // 
            this.lblLineSpacing.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLineSpacing.Location = new System.Drawing.Point(8, 39);
            this.lblLineSpacing.Name = "lblLineSpacing";
            this.lblLineSpacing.Size = new System.Drawing.Size(105, 19);
            this.lblLineSpacing.TabIndex = 2;
            this.lblLineSpacing.Tag = "TXT=WNV_TXT_MGR_LINE_SPACING_50";
            this.lblLineSpacing.Text = "&LineSpacing:";
            this.lblLineSpacing.Visible = false;
            // 
            // integerLineSpacing
            // 
            this.integerLineSpacing.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerLineSpacing.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerLineSpacing.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerLineSpacing.Location = new System.Drawing.Point(161, 38);
            this.integerLineSpacing.MaxValue = 127;
            this.integerLineSpacing.MinValue = -127;
            this.integerLineSpacing.Name = "integerLineSpacing";
            this.integerLineSpacing.ShowUpDown = true;
            this.integerLineSpacing.Size = new System.Drawing.Size(70, 21);
            this.integerLineSpacing.TabIndex = 3;
            this.integerLineSpacing.Value = 0;
            this.integerLineSpacing.Visible = false;
            // 
            // lblMagnification
            // 
            this.lblMagnification.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMagnification.Location = new System.Drawing.Point(8, 66);
            this.lblMagnification.Name = "lblMagnification";
            this.lblMagnification.Size = new System.Drawing.Size(150, 19);
            this.lblMagnification.TabIndex = 4;
            this.lblMagnification.Tag = "TXT=WNV_COMMON_FORMATTAB_MAGNIFICATION_W_LABEL_50";
            this.lblMagnification.Text = "Magnification         &W:";
            // 
            // magnificationWcmbBx
            // 
            this.magnificationWcmbBx.DisplayMember = "Text";
            this.magnificationWcmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.magnificationWcmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.magnificationWcmbBx.FormattingEnabled = true;
            this.magnificationWcmbBx.ItemHeight = 15;
            this.magnificationWcmbBx.Location = new System.Drawing.Point(161, 65);
            this.magnificationWcmbBx.Name = "magnificationWcmbBx";
            this.magnificationWcmbBx.Size = new System.Drawing.Size(50, 21);
            this.magnificationWcmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.magnificationWcmbBx.TabIndex = 5;
            this.magnificationWcmbBx.IntegralHeight = false;
            // 
            // magnificationHcmbBx
            // 
            this.magnificationHcmbBx.DisplayMember = "Text";
            this.magnificationHcmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.magnificationHcmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.magnificationHcmbBx.FormattingEnabled = true;
            this.magnificationHcmbBx.ItemHeight = 15;
            this.magnificationHcmbBx.Location = new System.Drawing.Point(313, 65);
            this.magnificationHcmbBx.Name = "magnificationHcmbBx";
            this.magnificationHcmbBx.Size = new System.Drawing.Size(50, 21);
            this.magnificationHcmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.magnificationHcmbBx.TabIndex = 7;
            this.magnificationHcmbBx.IntegralHeight = false;
            // 
            // lblMagnificationH
            // 
            this.lblMagnificationH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMagnificationH.Location = new System.Drawing.Point(250, 66);
            this.lblMagnificationH.Name = "lblMagnificationH";
            this.lblMagnificationH.Size = new System.Drawing.Size(60, 19);
            this.lblMagnificationH.TabIndex = 6;
            this.lblMagnificationH.Tag = "TXT=WNV_COMMON_FORMATTAB_MAGNIFICATION_H_LABEL_50";
            this.lblMagnificationH.Text = "&H:";
            // 
            // labelSizeForNumUpDown
            // 
            this.labelSizeForNumUpDown.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSizeForNumUpDown.Location = new System.Drawing.Point(8, 66);
            this.labelSizeForNumUpDown.Name = "labelSizeForNumUpDown";
            this.labelSizeForNumUpDown.Size = new System.Drawing.Size(95, 19);
            this.labelSizeForNumUpDown.TabIndex = 35;
            this.labelSizeForNumUpDown.Tag = "TXT=WNV_COMMON_FORMATTAB_SIZE_LABEL_50";
            this.labelSizeForNumUpDown.Text = "Si&ze:";
            this.labelSizeForNumUpDown.Visible = false;
            // 
            // grpLineSpacing
            // 
            this.grpLineSpacing.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpLineSpacing.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpLineSpacing.Controls.Add(this.lblMagnifiH);
            this.grpLineSpacing.Controls.Add(this.numNoOfLine);
            this.grpLineSpacing.Controls.Add(this.rbSetWithDots);
            this.grpLineSpacing.Controls.Add(this.rbSetWithNoOfLine);
            this.grpLineSpacing.Controls.Add(this.lblNoOfLine);
            this.grpLineSpacing.Controls.Add(this.numHightDots);
            this.grpLineSpacing.Controls.Add(this.lblHeightDots);
            this.grpLineSpacing.DrawTitleBox = false;
            this.grpLineSpacing.Location = new System.Drawing.Point(8, 540);
            this.grpLineSpacing.Name = "grpLineSpacing";
            this.grpLineSpacing.Size = new System.Drawing.Size(538, 106);
            // 
            // 
            // 
            this.grpLineSpacing.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpLineSpacing.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpLineSpacing.Style.BackColorGradientAngle = 90;
            this.grpLineSpacing.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLineSpacing.Style.BorderBottomWidth = 1;
            this.grpLineSpacing.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpLineSpacing.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLineSpacing.Style.BorderLeftWidth = 1;
            this.grpLineSpacing.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLineSpacing.Style.BorderRightWidth = 1;
            this.grpLineSpacing.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLineSpacing.Style.BorderTopWidth = 1;
            this.grpLineSpacing.Style.CornerDiameter = 4;
            this.grpLineSpacing.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpLineSpacing.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpLineSpacing.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpLineSpacing.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpLineSpacing.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpLineSpacing.TabIndex = 14;
            this.grpLineSpacing.Tag = "TXT=WNV_COMMON_FORMATTAB_LINESPACING_LABEL_50";
            this.grpLineSpacing.Text = "Line Spacing";
            this.grpLineSpacing.Visible = true;
            // 
            // lblMagnifiH
            // 
            this.lblMagnifiH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMagnifiH.Location = new System.Drawing.Point(103, 29);
            this.lblMagnifiH.Name = "lblMagnifiH";
            this.lblMagnifiH.Size = new System.Drawing.Size(317, 19);
            this.lblMagnifiH.TabIndex = 7;
            this.lblMagnifiH.Tag = "";
            this.lblMagnifiH.Text = "";
            // 
            // numNoOfLine
            // 
            this.numNoOfLine.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numNoOfLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numNoOfLine.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numNoOfLine.Location = new System.Drawing.Point(32, 29);
            this.numNoOfLine.MaxValue = 32000;
            this.numNoOfLine.MinValue = 1;
            this.numNoOfLine.Name = "numNoOfLine";
            this.numNoOfLine.ShowUpDown = true;
            this.numNoOfLine.Size = new System.Drawing.Size(70, 21);
            this.numNoOfLine.TabIndex = 6;
            this.numNoOfLine.Value = 1;
            // 
            // rbSetWithDots
            // 
            this.rbSetWithDots.Location = new System.Drawing.Point(361, 6);
            this.rbSetWithDots.Name = "rbSetWithDots";
            this.rbSetWithDots.Size = new System.Drawing.Size(138, 17);
            this.rbSetWithDots.TabIndex = 2;
            this.rbSetWithDots.Tag = "TXT=WNV_COMMON_FORMATTAB_SETWITHDOTS_LABEL_50";
            this.rbSetWithDots.Text = "Set with &Dots";
            this.rbSetWithDots.UseVisualStyleBackColor = true;
            // 
            // rbSetWithNoOfLine
            // 
            this.rbSetWithNoOfLine.Checked = true;
            this.rbSetWithNoOfLine.Location = new System.Drawing.Point(16, 6);
            this.rbSetWithNoOfLine.Name = "rbSetWithNoOfLine";
            this.rbSetWithNoOfLine.Size = new System.Drawing.Size(204, 17);
            this.rbSetWithNoOfLine.TabIndex = 1;
            this.rbSetWithNoOfLine.TabStop = true;
            this.rbSetWithNoOfLine.Tag = "TXT=WNV_COMMON_FORMATTAB_SETWITHNOOFLINE_LABEL_50";
            this.rbSetWithNoOfLine.Text = "Set with N&umber of Lines";
            this.rbSetWithNoOfLine.UseVisualStyleBackColor = true;
            // 
            // lblNoOfLine
            // 
            this.lblNoOfLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNoOfLine.Location = new System.Drawing.Point(420, 29);
            this.lblNoOfLine.Name = "lblNoOfLine";
            this.lblNoOfLine.Size = new System.Drawing.Size(30, 19);
            this.lblNoOfLine.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lblNoOfLine.TabIndex = 5;
            this.lblNoOfLine.Tag = "";
            this.lblNoOfLine.Text = "";
            // 
            // numHightDots
            // 
            this.numHightDots.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numHightDots.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numHightDots.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numHightDots.Location = new System.Drawing.Point(380, 29);
            this.numHightDots.MaxValue = 32000;
            this.numHightDots.MinValue = 8;
            this.numHightDots.Name = "numHightDots";
            this.numHightDots.ShowUpDown = true;
            this.numHightDots.Size = new System.Drawing.Size(70, 21);
            this.numHightDots.TabIndex = 4;
            this.numHightDots.Value = 8;
            // 
            // lblHeightDots
            // 
            this.lblHeightDots.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHeightDots.Location = new System.Drawing.Point(451, 29);
            this.lblHeightDots.Name = "lblHeightDots";
            this.lblHeightDots.Size = new System.Drawing.Size(130, 19);
            this.lblHeightDots.TabIndex = 3;
            this.lblHeightDots.Tag = "TXT=WNV_COMMON_FORMATTAB_HEIGHTDOTS_LABEL_50";
            this.lblHeightDots.Text = "dots";
            // 
            // dgViewAlarmLevel
            // 
            this.dgViewAlarmLevel.AllowUserToAddRows = false;
            this.dgViewAlarmLevel.AllowUserToDeleteRows = false;
            this.dgViewAlarmLevel.AllowUserToResizeColumns = false;
            this.dgViewAlarmLevel.AllowUserToResizeRows = false;
            this.dgViewAlarmLevel.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgViewAlarmLevel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgViewAlarmLevel.ColumnHeadersHeight = 42;
            this.dgViewAlarmLevel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgViewAlarmLevel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Alarm,
            this.Display,
            this.OccurTxt,
            this.OccurBg,
            this.OccurBlk,
            this.RecoverTxt,
            this.RecoverBg,
            this.RecoverBlk,
            this.ConfirmTxt,
            this.ConfirmBg,
            this.ConfirmBlk});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgViewAlarmLevel.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgViewAlarmLevel.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgViewAlarmLevel.Location = new System.Drawing.Point(3, 3);
            this.dgViewAlarmLevel.Name = "dgViewAlarmLevel";
            this.dgViewAlarmLevel.RowHeadersVisible = false;
            this.dgViewAlarmLevel.RowTemplate.Height = 25;
            this.dgViewAlarmLevel.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgViewAlarmLevel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgViewAlarmLevel.Size = new System.Drawing.Size(869, 245);
            this.dgViewAlarmLevel.TabIndex = 0;
            this.dgViewAlarmLevel.TabStop = false;
            // 
            // lblTilteFormat
            // 
            this.lblTilteFormat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTilteFormat.Location = new System.Drawing.Point(8, 91);
            this.lblTilteFormat.Name = "lblTilteFormat";
            this.lblTilteFormat.Size = new System.Drawing.Size(100, 19);
            this.lblTilteFormat.TabIndex = 8;
            this.lblTilteFormat.Tag = "TXT=WNV_COMMON_FORMATTAB_TITLECOLOR_LABEL_50";
            this.lblTilteFormat.Text = "&Title Color:";
            // 
            // lblFirstText
            // 
            this.lblFirstText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFirstText.Location = new System.Drawing.Point(3, 3);
            this.lblFirstText.Name = "lblFirstText";
            this.lblFirstText.Size = new System.Drawing.Size(99, 19);
            this.lblFirstText.TabIndex = 1;
            this.lblFirstText.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_OFF_LBL_TEXT_COLOR_50";
            this.lblFirstText.Text = "Text Color:";
            // 
            // palLevelColor
            // 
            this.palLevelColor.BackColor = System.Drawing.Color.Transparent;
            this.palLevelColor.ColumnCount = 2;
            this.palLevelColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.palLevelColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 333F));
            this.palLevelColor.Controls.Add(this.lblFirstBack, 0, 1);
            this.palLevelColor.Controls.Add(this.lblFirstText, 0, 0);
            this.palLevelColor.Controls.Add(this.clrFirstText, 1, 0);
            this.palLevelColor.Controls.Add(this.clrFirstBack, 1, 1);
            this.palLevelColor.Location = new System.Drawing.Point(3, 4);
            this.palLevelColor.Name = "palLevelColor";
            this.palLevelColor.RowCount = 2;
            this.palLevelColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.12281F));
            this.palLevelColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.87719F));
            this.palLevelColor.Size = new System.Drawing.Size(248, 57);
            this.palLevelColor.TabIndex = 0;
            // 
            // lblFirstBack
            // 
            this.lblFirstBack.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFirstBack.Location = new System.Drawing.Point(3, 31);
            this.lblFirstBack.Name = "lblFirstBack";
            this.lblFirstBack.Size = new System.Drawing.Size(99, 19);
            this.lblFirstBack.TabIndex = 3;
            this.lblFirstBack.Tag = "TXT=WNV_SCREEN_PROPERTY_BCK_CLR_50";
            this.lblFirstBack.Text = "Back Color:";
            // 
            // clrFirstText
            // 
            this.clrFirstText.Location = new System.Drawing.Point(108, 3);
            this.clrFirstText.Name = "clrFirstText";
            this.clrFirstText.SelectedColor = System.Drawing.Color.Empty;
            this.clrFirstText.ShowNoneBtn = false;
            this.clrFirstText.ShowTMCBtn = false;
            this.clrFirstText.ShowTransparentBtn = false;
            this.clrFirstText.Size = new System.Drawing.Size(89, 22);
            this.clrFirstText.TabIndex = 2;
            // 
            // clrFirstBack
            // 
            this.clrFirstBack.Location = new System.Drawing.Point(108, 31);
            this.clrFirstBack.Name = "clrFirstBack";
            this.clrFirstBack.SelectedColor = System.Drawing.Color.Empty;
            this.clrFirstBack.ShowNoneBtn = true;
            this.clrFirstBack.ShowTMCBtn = false;
            this.clrFirstBack.ShowTransparentBtn = false;
            this.clrFirstBack.Size = new System.Drawing.Size(89, 22);
            this.clrFirstBack.TabIndex = 4;
            // 
            // plnAlarmLogDisplay
            // 
            this.plnAlarmLogDisplay.Controls.Add(this.dgViewAlarmLevel);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel1OccTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel1OccBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel1RecTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel1RecBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel1ConTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel1ConBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel2OccTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel2OccBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel2RecTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel2RecBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel2ConTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel2ConBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel3OccTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel3OccBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel3RecTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel3RecBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel3ConTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel3ConBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel4OccTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel4OccBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel4RecTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel4RecBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel4ConTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel4ConBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel5OccTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel5OccBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel5RecTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel5RecBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel5ConTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel5ConBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel6OccTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel6OccBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel6RecTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel6RecBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel6ConTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel6ConBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel7OccTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel7OccBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel7RecTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel7RecBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel7ConTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel7ConBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel8OccTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel8OccBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel8RecTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel8RecBg);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel8ConTxt);
            this.plnAlarmLogDisplay.Controls.Add(this.clrLevel8ConBg);
            this.plnAlarmLogDisplay.Location = new System.Drawing.Point(5, 117);
            this.plnAlarmLogDisplay.Name = "plnAlarmLogDisplay";
            this.plnAlarmLogDisplay.Size = new System.Drawing.Size(878, 250);
            this.plnAlarmLogDisplay.TabIndex = 10;
            // 
            // clrLevel1OccTxt
            // 
            this.clrLevel1OccTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel1OccTxt.Name = "clrLevel1OccTxt";
            this.clrLevel1OccTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel1OccTxt.ShowNoneBtn = false;
            this.clrLevel1OccTxt.ShowTMCBtn = false;
            this.clrLevel1OccTxt.ShowTransparentBtn = false;
            this.clrLevel1OccTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel1OccTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel1OccTxt.TabIndex = 1;
            // 
            // clrLevel1OccBg
            // 
            this.clrLevel1OccBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel1OccBg.Name = "clrLevel1OccBg";
            this.clrLevel1OccBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel1OccBg.ShowNoneBtn = false;
            this.clrLevel1OccBg.ShowTMCBtn = false;
            this.clrLevel1OccBg.ShowTransparentBtn = false;
            this.clrLevel1OccBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel1OccBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel1OccBg.TabIndex = 2;
            // 
            // clrLevel1RecTxt
            // 
            this.clrLevel1RecTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel1RecTxt.Name = "clrLevel1RecTxt";
            this.clrLevel1RecTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel1RecTxt.ShowNoneBtn = false;
            this.clrLevel1RecTxt.ShowTMCBtn = false;
            this.clrLevel1RecTxt.ShowTransparentBtn = false;
            this.clrLevel1RecTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel1RecTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel1RecTxt.TabIndex = 3;
            // 
            // clrLevel1RecBg
            // 
            this.clrLevel1RecBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel1RecBg.Name = "clrLevel1RecBg";
            this.clrLevel1RecBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel1RecBg.ShowNoneBtn = false;
            this.clrLevel1RecBg.ShowTMCBtn = false;
            this.clrLevel1RecBg.ShowTransparentBtn = false;
            this.clrLevel1RecBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel1RecBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel1RecBg.TabIndex = 4;
            // 
            // clrLevel1ConTxt
            // 
            this.clrLevel1ConTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel1ConTxt.Name = "clrLevel1ConTxt";
            this.clrLevel1ConTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel1ConTxt.ShowNoneBtn = false;
            this.clrLevel1ConTxt.ShowTMCBtn = false;
            this.clrLevel1ConTxt.ShowTransparentBtn = false;
            this.clrLevel1ConTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel1ConTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel1ConTxt.TabIndex = 5;
            // 
            // clrLevel1ConBg
            // 
            this.clrLevel1ConBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel1ConBg.Name = "clrLevel1ConBg";
            this.clrLevel1ConBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel1ConBg.ShowNoneBtn = false;
            this.clrLevel1ConBg.ShowTMCBtn = false;
            this.clrLevel1ConBg.ShowTransparentBtn = false;
            this.clrLevel1ConBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel1ConBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel1ConBg.TabIndex = 6;
            // 
            // clrLevel2OccTxt
            // 
            this.clrLevel2OccTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel2OccTxt.Name = "clrLevel2OccTxt";
            this.clrLevel2OccTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel2OccTxt.ShowNoneBtn = false;
            this.clrLevel2OccTxt.ShowTMCBtn = false;
            this.clrLevel2OccTxt.ShowTransparentBtn = false;
            this.clrLevel2OccTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel2OccTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel2OccTxt.TabIndex = 7;
            // 
            // clrLevel2OccBg
            // 
            this.clrLevel2OccBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel2OccBg.Name = "clrLevel2OccBg";
            this.clrLevel2OccBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel2OccBg.ShowNoneBtn = false;
            this.clrLevel2OccBg.ShowTMCBtn = false;
            this.clrLevel2OccBg.ShowTransparentBtn = false;
            this.clrLevel2OccBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel2OccBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel2OccBg.TabIndex = 8;
            // 
            // clrLevel2RecTxt
            // 
            this.clrLevel2RecTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel2RecTxt.Name = "clrLevel2RecTxt";
            this.clrLevel2RecTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel2RecTxt.ShowNoneBtn = false;
            this.clrLevel2RecTxt.ShowTMCBtn = false;
            this.clrLevel2RecTxt.ShowTransparentBtn = false;
            this.clrLevel2RecTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel2RecTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel2RecTxt.TabIndex = 9;
            // 
            // clrLevel2RecBg
            // 
            this.clrLevel2RecBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel2RecBg.Name = "clrLevel2RecBg";
            this.clrLevel2RecBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel2RecBg.ShowNoneBtn = false;
            this.clrLevel2RecBg.ShowTMCBtn = false;
            this.clrLevel2RecBg.ShowTransparentBtn = false;
            this.clrLevel2RecBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel2RecBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel2RecBg.TabIndex = 10;
            // 
            // clrLevel2ConTxt
            // 
            this.clrLevel2ConTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel2ConTxt.Name = "clrLevel2ConTxt";
            this.clrLevel2ConTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel2ConTxt.ShowNoneBtn = false;
            this.clrLevel2ConTxt.ShowTMCBtn = false;
            this.clrLevel2ConTxt.ShowTransparentBtn = false;
            this.clrLevel2ConTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel2ConTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel2ConTxt.TabIndex = 11;
            // 
            // clrLevel2ConBg
            // 
            this.clrLevel2ConBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel2ConBg.Name = "clrLevel2ConBg";
            this.clrLevel2ConBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel2ConBg.ShowNoneBtn = false;
            this.clrLevel2ConBg.ShowTMCBtn = false;
            this.clrLevel2ConBg.ShowTransparentBtn = false;
            this.clrLevel2ConBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel2ConBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel2ConBg.TabIndex = 12;
            // 
            // clrLevel3OccTxt
            // 
            this.clrLevel3OccTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel3OccTxt.Name = "clrLevel3OccTxt";
            this.clrLevel3OccTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel3OccTxt.ShowNoneBtn = false;
            this.clrLevel3OccTxt.ShowTMCBtn = false;
            this.clrLevel3OccTxt.ShowTransparentBtn = false;
            this.clrLevel3OccTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel3OccTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel3OccTxt.TabIndex = 13;
            // 
            // clrLevel3OccBg
            // 
            this.clrLevel3OccBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel3OccBg.Name = "clrLevel3OccBg";
            this.clrLevel3OccBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel3OccBg.ShowNoneBtn = false;
            this.clrLevel3OccBg.ShowTMCBtn = false;
            this.clrLevel3OccBg.ShowTransparentBtn = false;
            this.clrLevel3OccBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel3OccBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel3OccBg.TabIndex = 14;
            // 
            // clrLevel3RecTxt
            // 
            this.clrLevel3RecTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel3RecTxt.Name = "clrLevel3RecTxt";
            this.clrLevel3RecTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel3RecTxt.ShowNoneBtn = false;
            this.clrLevel3RecTxt.ShowTMCBtn = false;
            this.clrLevel3RecTxt.ShowTransparentBtn = false;
            this.clrLevel3RecTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel3RecTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel3RecTxt.TabIndex = 15;
            // 
            // clrLevel3RecBg
            // 
            this.clrLevel3RecBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel3RecBg.Name = "clrLevel3RecBg";
            this.clrLevel3RecBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel3RecBg.ShowNoneBtn = false;
            this.clrLevel3RecBg.ShowTMCBtn = false;
            this.clrLevel3RecBg.ShowTransparentBtn = false;
            this.clrLevel3RecBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel3RecBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel3RecBg.TabIndex = 16;
            // 
            // clrLevel3ConTxt
            // 
            this.clrLevel3ConTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel3ConTxt.Name = "clrLevel3ConTxt";
            this.clrLevel3ConTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel3ConTxt.ShowNoneBtn = false;
            this.clrLevel3ConTxt.ShowTMCBtn = false;
            this.clrLevel3ConTxt.ShowTransparentBtn = false;
            this.clrLevel3ConTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel3ConTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel3ConTxt.TabIndex = 17;
            // 
            // clrLevel3ConBg
            // 
            this.clrLevel3ConBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel3ConBg.Name = "clrLevel3ConBg";
            this.clrLevel3ConBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel3ConBg.ShowNoneBtn = false;
            this.clrLevel3ConBg.ShowTMCBtn = false;
            this.clrLevel3ConBg.ShowTransparentBtn = false;
            this.clrLevel3ConBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel3ConBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel3ConBg.TabIndex = 18;
            // 
            // clrLevel4OccTxt
            // 
            this.clrLevel4OccTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel4OccTxt.Name = "clrLevel4OccTxt";
            this.clrLevel4OccTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel4OccTxt.ShowNoneBtn = false;
            this.clrLevel4OccTxt.ShowTMCBtn = false;
            this.clrLevel4OccTxt.ShowTransparentBtn = false;
            this.clrLevel4OccTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel4OccTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel4OccTxt.TabIndex = 19;
            // 
            // clrLevel4OccBg
            // 
            this.clrLevel4OccBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel4OccBg.Name = "clrLevel4OccBg";
            this.clrLevel4OccBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel4OccBg.ShowNoneBtn = false;
            this.clrLevel4OccBg.ShowTMCBtn = false;
            this.clrLevel4OccBg.ShowTransparentBtn = false;
            this.clrLevel4OccBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel4OccBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel4OccBg.TabIndex = 20;
            // 
            // clrLevel4RecTxt
            // 
            this.clrLevel4RecTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel4RecTxt.Name = "clrLevel4RecTxt";
            this.clrLevel4RecTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel4RecTxt.ShowNoneBtn = false;
            this.clrLevel4RecTxt.ShowTMCBtn = false;
            this.clrLevel4RecTxt.ShowTransparentBtn = false;
            this.clrLevel4RecTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel4RecTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel4RecTxt.TabIndex = 21;
            // 
            // clrLevel4RecBg
            // 
            this.clrLevel4RecBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel4RecBg.Name = "clrLevel4RecBg";
            this.clrLevel4RecBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel4RecBg.ShowNoneBtn = false;
            this.clrLevel4RecBg.ShowTMCBtn = false;
            this.clrLevel4RecBg.ShowTransparentBtn = false;
            this.clrLevel4RecBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel4RecBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel4RecBg.TabIndex = 22;
            // 
            // clrLevel4ConTxt
            // 
            this.clrLevel4ConTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel4ConTxt.Name = "clrLevel4ConTxt";
            this.clrLevel4ConTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel4ConTxt.ShowNoneBtn = false;
            this.clrLevel4ConTxt.ShowTMCBtn = false;
            this.clrLevel4ConTxt.ShowTransparentBtn = false;
            this.clrLevel4ConTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel4ConTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel4ConTxt.TabIndex = 23;
            // 
            // clrLevel4ConBg
            // 
            this.clrLevel4ConBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel4ConBg.Name = "clrLevel4ConBg";
            this.clrLevel4ConBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel4ConBg.ShowNoneBtn = false;
            this.clrLevel4ConBg.ShowTMCBtn = false;
            this.clrLevel4ConBg.ShowTransparentBtn = false;
            this.clrLevel4ConBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel4ConBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel4ConBg.TabIndex = 24;
            // 
            // clrLevel5OccTxt
            // 
            this.clrLevel5OccTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel5OccTxt.Name = "clrLevel5OccTxt";
            this.clrLevel5OccTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel5OccTxt.ShowNoneBtn = false;
            this.clrLevel5OccTxt.ShowTMCBtn = false;
            this.clrLevel5OccTxt.ShowTransparentBtn = false;
            this.clrLevel5OccTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel5OccTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel5OccTxt.TabIndex = 25;
            // 
            // clrLevel5OccBg
            // 
            this.clrLevel5OccBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel5OccBg.Name = "clrLevel5OccBg";
            this.clrLevel5OccBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel5OccBg.ShowNoneBtn = false;
            this.clrLevel5OccBg.ShowTMCBtn = false;
            this.clrLevel5OccBg.ShowTransparentBtn = false;
            this.clrLevel5OccBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel5OccBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel5OccBg.TabIndex = 26;
            // 
            // clrLevel5RecTxt
            // 
            this.clrLevel5RecTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel5RecTxt.Name = "clrLevel5RecTxt";
            this.clrLevel5RecTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel5RecTxt.ShowNoneBtn = false;
            this.clrLevel5RecTxt.ShowTMCBtn = false;
            this.clrLevel5RecTxt.ShowTransparentBtn = false;
            this.clrLevel5RecTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel5RecTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel5RecTxt.TabIndex = 27;
            // 
            // clrLevel5RecBg
            // 
            this.clrLevel5RecBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel5RecBg.Name = "clrLevel5RecBg";
            this.clrLevel5RecBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel5RecBg.ShowNoneBtn = false;
            this.clrLevel5RecBg.ShowTMCBtn = false;
            this.clrLevel5RecBg.ShowTransparentBtn = false;
            this.clrLevel5RecBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel5RecBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel5RecBg.TabIndex = 28;
            // 
            // clrLevel5ConTxt
            // 
            this.clrLevel5ConTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel5ConTxt.Name = "clrLevel5ConTxt";
            this.clrLevel5ConTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel5ConTxt.ShowNoneBtn = false;
            this.clrLevel5ConTxt.ShowTMCBtn = false;
            this.clrLevel5ConTxt.ShowTransparentBtn = false;
            this.clrLevel5ConTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel5ConTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel5ConTxt.TabIndex = 29;
            // 
            // clrLevel5ConBg
            // 
            this.clrLevel5ConBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel5ConBg.Name = "clrLevel5ConBg";
            this.clrLevel5ConBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel5ConBg.ShowNoneBtn = false;
            this.clrLevel5ConBg.ShowTMCBtn = false;
            this.clrLevel5ConBg.ShowTransparentBtn = false;
            this.clrLevel5ConBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel5ConBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel5ConBg.TabIndex = 30;
            // 
            // clrLevel6OccTxt
            // 
            this.clrLevel6OccTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel6OccTxt.Name = "clrLevel6OccTxt";
            this.clrLevel6OccTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel6OccTxt.ShowNoneBtn = false;
            this.clrLevel6OccTxt.ShowTMCBtn = false;
            this.clrLevel6OccTxt.ShowTransparentBtn = false;
            this.clrLevel6OccTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel6OccTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel6OccTxt.TabIndex = 31;
            // 
            // clrLevel6OccBg
            // 
            this.clrLevel6OccBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel6OccBg.Name = "clrLevel6OccBg";
            this.clrLevel6OccBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel6OccBg.ShowNoneBtn = false;
            this.clrLevel6OccBg.ShowTMCBtn = false;
            this.clrLevel6OccBg.ShowTransparentBtn = false;
            this.clrLevel6OccBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel6OccBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel6OccBg.TabIndex = 32;
            // 
            // clrLevel6RecTxt
            // 
            this.clrLevel6RecTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel6RecTxt.Name = "clrLevel6RecTxt";
            this.clrLevel6RecTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel6RecTxt.ShowNoneBtn = false;
            this.clrLevel6RecTxt.ShowTMCBtn = false;
            this.clrLevel6RecTxt.ShowTransparentBtn = false;
            this.clrLevel6RecTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel6RecTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel6RecTxt.TabIndex = 33;
            // 
            // clrLevel6RecBg
            // 
            this.clrLevel6RecBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel6RecBg.Name = "clrLevel6RecBg";
            this.clrLevel6RecBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel6RecBg.ShowNoneBtn = false;
            this.clrLevel6RecBg.ShowTMCBtn = false;
            this.clrLevel6RecBg.ShowTransparentBtn = false;
            this.clrLevel6RecBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel6RecBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel6RecBg.TabIndex = 34;
            // 
            // clrLevel6ConTxt
            // 
            this.clrLevel6ConTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel6ConTxt.Name = "clrLevel6ConTxt";
            this.clrLevel6ConTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel6ConTxt.ShowNoneBtn = false;
            this.clrLevel6ConTxt.ShowTMCBtn = false;
            this.clrLevel6ConTxt.ShowTransparentBtn = false;
            this.clrLevel6ConTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel6ConTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel6ConTxt.TabIndex = 35;
            // 
            // clrLevel6ConBg
            // 
            this.clrLevel6ConBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel6ConBg.Name = "clrLevel6ConBg";
            this.clrLevel6ConBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel6ConBg.ShowNoneBtn = false;
            this.clrLevel6ConBg.ShowTMCBtn = false;
            this.clrLevel6ConBg.ShowTransparentBtn = false;
            this.clrLevel6ConBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel6ConBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel6ConBg.TabIndex = 36;
            // 
            // clrLevel7OccTxt
            // 
            this.clrLevel7OccTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel7OccTxt.Name = "clrLevel7OccTxt";
            this.clrLevel7OccTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel7OccTxt.ShowNoneBtn = false;
            this.clrLevel7OccTxt.ShowTMCBtn = false;
            this.clrLevel7OccTxt.ShowTransparentBtn = false;
            this.clrLevel7OccTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel7OccTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel7OccTxt.TabIndex = 37;
            // 
            // clrLevel7OccBg
            // 
            this.clrLevel7OccBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel7OccBg.Name = "clrLevel7OccBg";
            this.clrLevel7OccBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel7OccBg.ShowNoneBtn = false;
            this.clrLevel7OccBg.ShowTMCBtn = false;
            this.clrLevel7OccBg.ShowTransparentBtn = false;
            this.clrLevel7OccBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel7OccBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel7OccBg.TabIndex = 38;
            // 
            // clrLevel7RecTxt
            // 
            this.clrLevel7RecTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel7RecTxt.Name = "clrLevel7RecTxt";
            this.clrLevel7RecTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel7RecTxt.ShowNoneBtn = false;
            this.clrLevel7RecTxt.ShowTMCBtn = false;
            this.clrLevel7RecTxt.ShowTransparentBtn = false;
            this.clrLevel7RecTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel7RecTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel7RecTxt.TabIndex = 39;
            // 
            // clrLevel7RecBg
            // 
            this.clrLevel7RecBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel7RecBg.Name = "clrLevel7RecBg";
            this.clrLevel7RecBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel7RecBg.ShowNoneBtn = false;
            this.clrLevel7RecBg.ShowTMCBtn = false;
            this.clrLevel7RecBg.ShowTransparentBtn = false;
            this.clrLevel7RecBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel7RecBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel7RecBg.TabIndex = 40;
            // 
            // clrLevel7ConTxt
            // 
            this.clrLevel7ConTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel7ConTxt.Name = "clrLevel7ConTxt";
            this.clrLevel7ConTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel7ConTxt.ShowNoneBtn = false;
            this.clrLevel7ConTxt.ShowTMCBtn = false;
            this.clrLevel7ConTxt.ShowTransparentBtn = false;
            this.clrLevel7ConTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel7ConTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel7ConTxt.TabIndex = 41;
            // 
            // clrLevel7ConBg
            // 
            this.clrLevel7ConBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel7ConBg.Name = "clrLevel7ConBg";
            this.clrLevel7ConBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel7ConBg.ShowNoneBtn = false;
            this.clrLevel7ConBg.ShowTMCBtn = false;
            this.clrLevel7ConBg.ShowTransparentBtn = false;
            this.clrLevel7ConBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel7ConBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel7ConBg.TabIndex = 42;
            // 
            // clrLevel8OccTxt
            // 
            this.clrLevel8OccTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel8OccTxt.Name = "clrLevel8OccTxt";
            this.clrLevel8OccTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel8OccTxt.ShowNoneBtn = false;
            this.clrLevel8OccTxt.ShowTMCBtn = false;
            this.clrLevel8OccTxt.ShowTransparentBtn = false;
            this.clrLevel8OccTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel8OccTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel8OccTxt.TabIndex = 43;
            // 
            // clrLevel8OccBg
            // 
            this.clrLevel8OccBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel8OccBg.Name = "clrLevel8OccBg";
            this.clrLevel8OccBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel8OccBg.ShowNoneBtn = false;
            this.clrLevel8OccBg.ShowTMCBtn = false;
            this.clrLevel8OccBg.ShowTransparentBtn = false;
            this.clrLevel8OccBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel8OccBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel8OccBg.TabIndex = 44;
            // 
            // clrLevel8RecTxt
            // 
            this.clrLevel8RecTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel8RecTxt.Name = "clrLevel8RecTxt";
            this.clrLevel8RecTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel8RecTxt.ShowNoneBtn = false;
            this.clrLevel8RecTxt.ShowTMCBtn = false;
            this.clrLevel8RecTxt.ShowTransparentBtn = false;
            this.clrLevel8RecTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel8RecTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel8RecTxt.TabIndex = 45;
            // 
            // clrLevel8RecBg
            // 
            this.clrLevel8RecBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel8RecBg.Name = "clrLevel8RecBg";
            this.clrLevel8RecBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel8RecBg.ShowNoneBtn = false;
            this.clrLevel8RecBg.ShowTMCBtn = false;
            this.clrLevel8RecBg.ShowTransparentBtn = false;
            this.clrLevel8RecBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel8RecBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel8RecBg.TabIndex = 46;
            // 
            // clrLevel8ConTxt
            // 
            this.clrLevel8ConTxt.Location = new System.Drawing.Point(0, 0);
            this.clrLevel8ConTxt.Name = "clrLevel8ConTxt";
            this.clrLevel8ConTxt.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel8ConTxt.ShowNoneBtn = false;
            this.clrLevel8ConTxt.ShowTMCBtn = false;
            this.clrLevel8ConTxt.ShowTransparentBtn = false;
            this.clrLevel8ConTxt.Size = new System.Drawing.Size(97, 24);
            this.clrLevel8ConTxt.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel8ConTxt.TabIndex = 47;
            // 
            // clrLevel8ConBg
            // 
            this.clrLevel8ConBg.Location = new System.Drawing.Point(0, 0);
            this.clrLevel8ConBg.Name = "clrLevel8ConBg";
            this.clrLevel8ConBg.SelectedColor = System.Drawing.Color.Empty;
            this.clrLevel8ConBg.ShowNoneBtn = false;
            this.clrLevel8ConBg.ShowTMCBtn = false;
            this.clrLevel8ConBg.ShowTransparentBtn = false;
            this.clrLevel8ConBg.Size = new System.Drawing.Size(97, 24);
            this.clrLevel8ConBg.colorPickerButton1.Size = new System.Drawing.Size(97, 24);
            this.clrLevel8ConBg.TabIndex = 48;
            // 
            // chkChangeColorOffFirstAlarm
            // 
            this.chkChangeColorOffFirstAlarm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkChangeColorOffFirstAlarm.Location = new System.Drawing.Point(8, 401);
            this.chkChangeColorOffFirstAlarm.Name = "chkChangeColorOffFirstAlarm";
            this.chkChangeColorOffFirstAlarm.Size = new System.Drawing.Size(412, 16);
            this.chkChangeColorOffFirstAlarm.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkChangeColorOffFirstAlarm.TabIndex = 12;
            this.chkChangeColorOffFirstAlarm.Tag = "TXT=WNV_ALRAMLOGDISPLAY_GENERALTAB_CHANGECOLOROFFRISTALARM_50";
            this.chkChangeColorOffFirstAlarm.Text = "&Change the color of First Alarm";
            // 
            // lblFirstFlash
            // 
            this.lblFirstFlash.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFirstFlash.Location = new System.Drawing.Point(6, 66);
            this.lblFirstFlash.Name = "lblFirstFlash";
            this.lblFirstFlash.Size = new System.Drawing.Size(100, 19);
            this.lblFirstFlash.TabIndex = 1;
            this.lblFirstFlash.Tag = "TXT=WNV_COMMON_FORMATTAB_FLASH_LABEL_50";
            this.lblFirstFlash.Text = "Flash:";
            // 
            // rbFirstFlashY
            // 
            this.rbFirstFlashY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbFirstFlashY.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbFirstFlashY.Location = new System.Drawing.Point(107, 66);
            this.rbFirstFlashY.Name = "rbFirstFlashY";
            this.rbFirstFlashY.Size = new System.Drawing.Size(90, 17);
            this.rbFirstFlashY.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbFirstFlashY.TabIndex = 2;
            this.rbFirstFlashY.TabStop = false;
            this.rbFirstFlashY.Tag = "TXT=WNV_ALARMDISPLAY_LEVEL_FLASH_YES_50";
            this.rbFirstFlashY.Text = "Yes";
            // 
            // rbFirstFlashN
            // 
            this.rbFirstFlashN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbFirstFlashN.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbFirstFlashN.Location = new System.Drawing.Point(107, 89);
            this.rbFirstFlashN.Name = "rbFirstFlashN";
            this.rbFirstFlashN.Size = new System.Drawing.Size(90, 17);
            this.rbFirstFlashN.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbFirstFlashN.TabIndex = 3;
            this.rbFirstFlashN.TabStop = false;
            this.rbFirstFlashN.Tag = "TXT=WNV_ALARMDISPLAY_LEVEL_FLASH_NO_50";
            this.rbFirstFlashN.Text = "No";
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnEdit.Location = new System.Drawing.Point(789, 371);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(89, 24);
            this.btnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEdit.TabIndex = 11;
            this.btnEdit.Tag = "TXT=WNV_EDIT_50";
            this.btnEdit.Text = "Edit…";
            this.btnEdit.ThemeAware = true;
            // 
            // pnlFirstAlarm
            // 
            this.pnlFirstAlarm.Controls.Add(this.palLevelColor);
            this.pnlFirstAlarm.Controls.Add(this.lblFirstFlash);
            this.pnlFirstAlarm.Controls.Add(this.rbFirstFlashY);
            this.pnlFirstAlarm.Controls.Add(this.rbFirstFlashN);
            this.pnlFirstAlarm.Location = new System.Drawing.Point(18, 419);
            this.pnlFirstAlarm.Name = "pnlFirstAlarm";
            this.pnlFirstAlarm.Size = new System.Drawing.Size(450, 118);
            this.pnlFirstAlarm.TabIndex = 13;
            // 
            // clrTitle
            // 
            this.clrTitle.Location = new System.Drawing.Point(161, 92);
            this.clrTitle.Name = "clrTitle";
            this.clrTitle.SelectedColor = System.Drawing.Color.Empty;
            this.clrTitle.ShowNoneBtn = false;
            this.clrTitle.ShowTMCBtn = false;
            this.clrTitle.ShowTransparentBtn = false;
            this.clrTitle.Size = new System.Drawing.Size(89, 22);
            this.clrTitle.TabIndex = 9;
            // 
            // Alarm
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Alarm.DefaultCellStyle = dataGridViewCellStyle4;
            this.Alarm.Frozen = true;
            this.Alarm.HeaderText = "Alarm";
            this.Alarm.Name = "Alarm";
            this.Alarm.ReadOnly = true;
            this.Alarm.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Alarm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Alarm.Width = 65;
            // 
            // Display
            // 
            this.Display.Checked = true;
            this.Display.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.Display.CheckValue = null;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Display.DefaultCellStyle = dataGridViewCellStyle5;
            this.Display.Frozen = true;
            this.Display.HeaderText = "Display";
            this.Display.Name = "Display";
            this.Display.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Display.Width = 60;
            // 
            // OccurTxt
            // 
            this.OccurTxt.Frozen = true;
            this.OccurTxt.HeaderText = "OccurTxt";
            this.OccurTxt.Name = "OccurTxt";
            this.OccurTxt.ReadOnly = true;
            this.OccurTxt.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OccurTxt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OccurTxt.Width = 98;
            // 
            // OccurBg
            // 
            this.OccurBg.Frozen = true;
            this.OccurBg.HeaderText = "OccurBg";
            this.OccurBg.Name = "OccurBg";
            this.OccurBg.ReadOnly = true;
            this.OccurBg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OccurBg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OccurBg.Width = 98;
            // 
            // OccurBlk
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.OccurBlk.DefaultCellStyle = dataGridViewCellStyle6;
            this.OccurBlk.Frozen = true;
            this.OccurBlk.HeaderText = "OccurBlk";
            this.OccurBlk.Name = "OccurBlk";
            this.OccurBlk.ReadOnly = true;
            this.OccurBlk.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OccurBlk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OccurBlk.Width = 51;
            // 
            // RecoverTxt
            // 
            this.RecoverTxt.Frozen = true;
            this.RecoverTxt.HeaderText = "RecoverTxt";
            this.RecoverTxt.Name = "RecoverTxt";
            this.RecoverTxt.ReadOnly = true;
            this.RecoverTxt.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RecoverTxt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RecoverTxt.Width = 98;
            // 
            // RecoverBg
            // 
            this.RecoverBg.Frozen = true;
            this.RecoverBg.HeaderText = "RecoverBg";
            this.RecoverBg.Name = "RecoverBg";
            this.RecoverBg.ReadOnly = true;
            this.RecoverBg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RecoverBg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RecoverBg.Width = 98;
            // 
            // RecoverBlk
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.RecoverBlk.DefaultCellStyle = dataGridViewCellStyle7;
            this.RecoverBlk.Frozen = true;
            this.RecoverBlk.HeaderText = "RecoverBlk";
            this.RecoverBlk.Name = "RecoverBlk";
            this.RecoverBlk.ReadOnly = true;
            this.RecoverBlk.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RecoverBlk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RecoverBlk.Width = 51;
            // 
            // ConfirmTxt
            // 
            this.ConfirmTxt.Frozen = true;
            this.ConfirmTxt.HeaderText = "ConfirmTxt";
            this.ConfirmTxt.Name = "ConfirmTxt";
            this.ConfirmTxt.ReadOnly = true;
            this.ConfirmTxt.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ConfirmTxt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ConfirmTxt.Width = 98;
            // 
            // ConfirmBg
            // 
            this.ConfirmBg.Frozen = true;
            this.ConfirmBg.HeaderText = "ConfirmBg";
            this.ConfirmBg.Name = "ConfirmBg";
            this.ConfirmBg.ReadOnly = true;
            this.ConfirmBg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ConfirmBg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ConfirmBg.Width = 98;
            // 
            // ConfirmBlk
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ConfirmBlk.DefaultCellStyle = dataGridViewCellStyle8;
            this.ConfirmBlk.Frozen = true;
            this.ConfirmBlk.HeaderText = "ConfirmBlk";
            this.ConfirmBlk.Name = "ConfirmBlk";
            this.ConfirmBlk.ReadOnly = true;
            this.ConfirmBlk.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ConfirmBlk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ConfirmBlk.Width = 51;
            // 
            // AlarmLogDisplayFormatTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.clrTitle);
            this.Controls.Add(this.pnlFirstAlarm);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.chkChangeColorOffFirstAlarm);
            this.Controls.Add(this.plnAlarmLogDisplay);
            this.Controls.Add(this.grpLineSpacing);
            this.Controls.Add(this.lblMagnificationH);
            this.Controls.Add(this.magnificationHcmbBx);
            this.Controls.Add(this.lblTilteFormat);
            this.Controls.Add(this.lblMagnification);
            this.Controls.Add(this.magnificationWcmbBx);
            this.Controls.Add(this.FontCmbBx);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.lblStyle);
            this.Controls.Add(this.StyleCmdEx);
            this.Controls.Add(this.labelSizeForNumUpDown);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.SizeIntegerInput);
            this.Controls.Add(this.lblLineSpacing);
            this.Controls.Add(this.integerLineSpacing);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "AlarmLogDisplayFormatTabPage";
            this.Size = new System.Drawing.Size(902, 666);
            this.grpLineSpacing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numNoOfLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHightDots)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewAlarmLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeIntegerInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerLineSpacing)).EndInit();
            this.palLevelColor.ResumeLayout(false);
            this.plnAlarmLogDisplay.ResumeLayout(false);
            this.pnlFirstAlarm.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region  ===== Common Controls =====
        public DevComponents.DotNetBar.LabelX lblFont;
        public DevComponents.DotNetBar.LabelX lblStyle;
        public DevComponents.DotNetBar.LabelX lblSize;
        public DevComponents.DotNetBar.LabelX lblMagnification;
        public DevComponents.DotNetBar.LabelX lblMagnificationH;
        public DevComponents.DotNetBar.Controls.ComboBoxEx FontCmbBx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx StyleCmdEx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx magnificationWcmbBx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx magnificationHcmbBx;
        public DevComponents.DotNetBar.LabelX labelSizeForNumUpDown;
        public DevComponents.DotNetBar.Controls.GroupPanel grpLineSpacing;
        public DevComponents.DotNetBar.LabelX lblMagnifiH;
        public System.Windows.Forms.RadioButton rbSetWithDots;
        public System.Windows.Forms.RadioButton rbSetWithNoOfLine;
        public DevComponents.Editors.IntegerInput numNoOfLine;
        public DevComponents.DotNetBar.LabelX lblNoOfLine;
        public DevComponents.Editors.IntegerInput numHightDots;
        public DevComponents.DotNetBar.LabelX lblHeightDots;
        public DevComponents.DotNetBar.Controls.DataGridViewX dgViewAlarmLevel;
        public DevComponents.DotNetBar.LabelX lblTilteFormat;
        public DevComponents.DotNetBar.LabelX lblFirstText;
        public System.Windows.Forms.TableLayoutPanel palLevelColor;
        public DevComponents.DotNetBar.LabelX lblFirstBack;
        public System.Windows.Forms.Panel plnAlarmLogDisplay;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkChangeColorOffFirstAlarm;
        public DevComponents.DotNetBar.LabelX lblFirstFlash;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbFirstFlashY;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbFirstFlashN;
        public DevComponents.DotNetBar.ButtonX btnEdit;
        public System.Windows.Forms.Panel pnlFirstAlarm;
        public CustomColorPicker clrFirstText;
        public CustomColorPicker clrFirstBack;
        public CustomColorPicker clrTitle;
        public DevComponents.Editors.IntegerInput SizeIntegerInput;

        public CustomColorPicker clrLevel1OccTxt;
        public CustomColorPicker clrLevel1OccBg;
        public CustomColorPicker clrLevel1RecTxt;
        public CustomColorPicker clrLevel1RecBg;
        public CustomColorPicker clrLevel1ConTxt;
        public CustomColorPicker clrLevel1ConBg;
        public CustomColorPicker clrLevel2OccTxt;
        public CustomColorPicker clrLevel2OccBg;
        public CustomColorPicker clrLevel2RecTxt;
        public CustomColorPicker clrLevel2RecBg;
        public CustomColorPicker clrLevel2ConTxt;
        public CustomColorPicker clrLevel2ConBg;
        public CustomColorPicker clrLevel3OccTxt;
        public CustomColorPicker clrLevel3OccBg;
        public CustomColorPicker clrLevel3RecTxt;
        public CustomColorPicker clrLevel3RecBg;
        public CustomColorPicker clrLevel3ConTxt;
        public CustomColorPicker clrLevel3ConBg;
        public CustomColorPicker clrLevel4OccTxt;
        public CustomColorPicker clrLevel4OccBg;
        public CustomColorPicker clrLevel4RecTxt;
        public CustomColorPicker clrLevel4RecBg;
        public CustomColorPicker clrLevel4ConTxt;
        public CustomColorPicker clrLevel4ConBg;
        public CustomColorPicker clrLevel5OccTxt;
        public CustomColorPicker clrLevel5OccBg;
        public CustomColorPicker clrLevel5RecTxt;
        public CustomColorPicker clrLevel5RecBg;
        public CustomColorPicker clrLevel5ConTxt;
        public CustomColorPicker clrLevel5ConBg;
        public CustomColorPicker clrLevel6OccTxt;
        public CustomColorPicker clrLevel6OccBg;
        public CustomColorPicker clrLevel6RecTxt;
        public CustomColorPicker clrLevel6RecBg;
        public CustomColorPicker clrLevel6ConTxt;
        public CustomColorPicker clrLevel6ConBg;
        public CustomColorPicker clrLevel7OccTxt;
        public CustomColorPicker clrLevel7OccBg;
        public CustomColorPicker clrLevel7RecTxt;
        public CustomColorPicker clrLevel7RecBg;
        public CustomColorPicker clrLevel7ConTxt;
        public CustomColorPicker clrLevel7ConBg;
        public CustomColorPicker clrLevel8OccTxt;
        public CustomColorPicker clrLevel8OccBg;
        public CustomColorPicker clrLevel8RecTxt;
        public CustomColorPicker clrLevel8RecBg;
        public CustomColorPicker clrLevel8ConTxt;
        public CustomColorPicker clrLevel8ConBg;

        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn Alarm;
        private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn Display;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn OccurTxt;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn OccurBg;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn OccurBlk;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn RecoverTxt;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn RecoverBg;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn RecoverBlk;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ConfirmTxt;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ConfirmBg;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ConfirmBlk;
        public DevComponents.DotNetBar.LabelX lblLineSpacing;
        public DevComponents.Editors.IntegerInput integerLineSpacing;
        #endregion
    }
}
