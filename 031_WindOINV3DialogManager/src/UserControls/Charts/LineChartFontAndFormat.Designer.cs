using WindOINV3.Global;
namespace WindOINV3.DialogManager.UserControls.Charts
{
    partial class LineChartFontAndFormat
    {
        private System.ComponentModel.IContainer components = null;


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
            this.panelFont = new System.Windows.Forms.Panel();
            this.lblPanelFontTitle = new DevComponents.DotNetBar.LabelX();
            this.lblFont = new DevComponents.DotNetBar.LabelX();
            this.cmbFont = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblStyle = new DevComponents.DotNetBar.LabelX();
            this.cmbStyle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblTextColor = new DevComponents.DotNetBar.LabelX();
            this.colorTextColor = new WindOINV3.DialogManager.CustomColorPicker();
            this.lblBackColor = new DevComponents.DotNetBar.LabelX();
            this.colorBackColor = new WindOINV3.DialogManager.CustomColorPicker();
            this.panelDisplay = new System.Windows.Forms.Panel();
            this.lblPanelDisplayTitle = new DevComponents.DotNetBar.LabelX();
            this.lblDisplayItem = new DevComponents.DotNetBar.LabelX();
            this.cmbDisplayItem = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDateType = new DevComponents.DotNetBar.LabelX();
            this.cmbDateType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblYear = new DevComponents.DotNetBar.LabelX();
            this.cmbYear = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblMonth = new DevComponents.DotNetBar.LabelX();
            this.cmbMonth = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblTime = new DevComponents.DotNetBar.LabelX();
            this.cmbTime = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.panelMagnification = new System.Windows.Forms.Panel();
            this.lblMagnification = new DevComponents.DotNetBar.LabelX();
            this.lblWidth = new DevComponents.DotNetBar.LabelX();
            this.cmbWidth = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblHeight = new DevComponents.DotNetBar.LabelX();
            this.cmbHeight = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.panelSize = new System.Windows.Forms.Panel();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.numSizeValue = new WindOINV3.Global.WNVNumericUpDownControl();
            this.panelDisplayPosition = new System.Windows.Forms.Panel();
            this.lblDisplayPosition = new DevComponents.DotNetBar.LabelX();
            this.cmbDisplayPosition = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.panelFont.SuspendLayout();
            this.panelDisplay.SuspendLayout();
            this.panelMagnification.SuspendLayout();
            this.panelSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSizeValue)).BeginInit();
            this.panelDisplayPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFont
            // 
            this.panelFont.Controls.Add(this.panelSize);
            this.panelFont.Controls.Add(this.panelMagnification);
            this.panelFont.Controls.Add(this.lblPanelFontTitle);
            this.panelFont.Controls.Add(this.lblFont);
            this.panelFont.Controls.Add(this.cmbFont);
            this.panelFont.Controls.Add(this.lblStyle);
            this.panelFont.Controls.Add(this.cmbStyle);
            this.panelFont.Controls.Add(this.lblTextColor);
            this.panelFont.Controls.Add(this.colorTextColor);
            this.panelFont.Controls.Add(this.lblBackColor);
            this.panelFont.Controls.Add(this.colorBackColor);
            this.panelFont.Location = new System.Drawing.Point(0, 0);
            this.panelFont.Name = "panelFont";
            this.panelFont.Size = new System.Drawing.Size(486, 166);
            this.panelFont.TabIndex = 1;
            // 
            // lblPanelFontTitle
            // 
            // 
            // 
            // 
            this.lblPanelFontTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPanelFontTitle.Location = new System.Drawing.Point(0, 6);
            this.lblPanelFontTitle.Name = "lblPanelFontTitle";
            this.lblPanelFontTitle.Size = new System.Drawing.Size(55, 21);
            this.lblPanelFontTitle.TabIndex = 0;
            this.lblPanelFontTitle.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_FONT_50";
            this.lblPanelFontTitle.Text = "Font";
            // 
            // lblFont
            // 
            // 
            // 
            // 
            this.lblFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFont.Location = new System.Drawing.Point(16, 34);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(64, 21);
            this.lblFont.TabIndex = 1;
            this.lblFont.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_LABLEFONT_50";
            this.lblFont.Text = "&Font:";
            // 
            // cmbFont
            // 
            this.cmbFont.DisplayMember = "Text";
            this.cmbFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFont.FormattingEnabled = true;
            this.cmbFont.ItemHeight = 15;
            this.cmbFont.Location = new System.Drawing.Point(180, 32);
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.Size = new System.Drawing.Size(152, 21);
            this.cmbFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.cmbFont.TabIndex = 2;
            // 
            // lblStyle
            // 
            // 
            // 
            // 
            this.lblStyle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStyle.Location = new System.Drawing.Point(16, 63);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(64, 21);
            this.lblStyle.TabIndex = 3;
            this.lblStyle.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_STYLE_50";
            this.lblStyle.Text = "&Style:";
            // 
            // cmbStyle
            // 
            this.cmbStyle.DisplayMember = "Text";
            this.cmbStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStyle.FormattingEnabled = true;
            this.cmbStyle.ItemHeight = 15;
            this.cmbStyle.Location = new System.Drawing.Point(180, 62);
            this.cmbStyle.Name = "cmbStyle";
            this.cmbStyle.Size = new System.Drawing.Size(152, 21);
            this.cmbStyle.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.cmbStyle.TabIndex = 4;
            // 
            // panelMagnification
            // 
            this.panelMagnification.Controls.Add(this.lblMagnification);
            this.panelMagnification.Controls.Add(this.lblWidth);
            this.panelMagnification.Controls.Add(this.cmbWidth);
            this.panelMagnification.Controls.Add(this.lblHeight);
            this.panelMagnification.Controls.Add(this.cmbHeight);
            this.panelMagnification.Location = new System.Drawing.Point(16, 90);
            this.panelMagnification.Name = "panelMagnification";
            this.panelMagnification.Size = new System.Drawing.Size(413, 21);
            this.panelMagnification.TabIndex = 5;
            // 
            // lblMagnification
            // 
            // 
            // 
            // 
            this.lblMagnification.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMagnification.Location = new System.Drawing.Point(0, 0);
            this.lblMagnification.Name = "lblMagnification";
            this.lblMagnification.Size = new System.Drawing.Size(76, 21);
            this.lblMagnification.TabIndex = 1;
            this.lblMagnification.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_MAGNIFICATION_50";
            this.lblMagnification.Text = "Magnification";
            // 
            // lblWidth
            // 
            // 
            // 
            // 
            this.lblWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWidth.Location = new System.Drawing.Point(164, 0);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(43, 21);
            this.lblWidth.TabIndex = 2;
            this.lblWidth.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_WIDTH_50";
            this.lblWidth.Text = "&W:";
            // 
            // cmbWidth
            // 
            this.cmbWidth.DisplayMember = "Text";
            this.cmbWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWidth.FormattingEnabled = true;
            this.cmbWidth.IntegralHeight = false;
            this.cmbWidth.ItemHeight = 15;
            this.cmbWidth.Location = new System.Drawing.Point(213, 0);
            this.cmbWidth.Name = "cmbWidth";
            this.cmbWidth.Size = new System.Drawing.Size(60, 21);
            this.cmbWidth.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.cmbWidth.TabIndex = 3;
            // 
            // lblHeight
            // 
            // 
            // 
            // 
            this.lblHeight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHeight.Location = new System.Drawing.Point(297, 0);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(43, 21);
            this.lblHeight.TabIndex = 4;
            this.lblHeight.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_HIGHT_50";
            this.lblHeight.Text = "&H:";
            // 
            // cmbHeight
            // 
            this.cmbHeight.DisplayMember = "Text";
            this.cmbHeight.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeight.FormattingEnabled = true;
            this.cmbHeight.IntegralHeight = false;
            this.cmbHeight.ItemHeight = 15;
            this.cmbHeight.Location = new System.Drawing.Point(346, 0);
            this.cmbHeight.Name = "cmbHeight";
            this.cmbHeight.Size = new System.Drawing.Size(60, 21);
            this.cmbHeight.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.cmbHeight.TabIndex = 5;
            // 
            // panelSize
            // 
            this.panelSize.Controls.Add(this.lblSize);
            this.panelSize.Controls.Add(this.numSizeValue);
            this.panelSize.Location = new System.Drawing.Point(16, 90);
            this.panelSize.Name = "panelSize";
            this.panelSize.Size = new System.Drawing.Size(429, 21);
            this.panelSize.TabIndex = 5;
            // 
            // lblSize
            // 
            // 
            // 
            // 
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(0, 0);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(90, 21);
            this.lblSize.TabIndex = 1;
            this.lblSize.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_SIZE_50";
            this.lblSize.Text = "Si&ze:";
            // 
            // numSizeValue
            // 
            this.numSizeValue.Location = new System.Drawing.Point(164, 0);
            this.numSizeValue.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numSizeValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSizeValue.Name = "numSizeValue";
            this.numSizeValue.Octal = false;
            this.numSizeValue.Size = new System.Drawing.Size(70, 21);
            this.numSizeValue.TabIndex = 11;
            this.numSizeValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblTextColor
            // 
            // 
            // 
            // 
            this.lblTextColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTextColor.Location = new System.Drawing.Point(16, 117);
            this.lblTextColor.Name = "lblTextColor";
            this.lblTextColor.Size = new System.Drawing.Size(90, 21);
            this.lblTextColor.TabIndex = 6;
            this.lblTextColor.Tag = "TXT=WNV_DATE_CURSOR_DATE_TIME_TEXT_COLOR";
            this.lblTextColor.Text = "&Text Color:";
            // 
            // colorTextColor
            // 
            this.colorTextColor.Location = new System.Drawing.Point(180, 116);
            this.colorTextColor.Name = "colorTextColor";
            this.colorTextColor.SelectedColor = System.Drawing.Color.Empty;
            this.colorTextColor.ShowNoneBtn = false;
            this.colorTextColor.ShowTMCBtn = false;
            this.colorTextColor.ShowTransparentBtn = false;
            this.colorTextColor.Size = new System.Drawing.Size(95, 22);
            this.colorTextColor.TabIndex = 7;
            // 
            // lblBackColor
            // 
            // 
            // 
            // 
            this.lblBackColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBackColor.Location = new System.Drawing.Point(16, 145);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(131, 21);
            this.lblBackColor.TabIndex = 8;
            this.lblBackColor.Tag = "TXT=WNV_DATE_CURSOR_DATE_TIME_BACKCOLOR";
            this.lblBackColor.Text = "&Background Color:";
            // 
            // colorBackColor
            // 
            this.colorBackColor.Location = new System.Drawing.Point(180, 144);
            this.colorBackColor.Name = "colorBackColor";
            this.colorBackColor.SelectedColor = System.Drawing.Color.Empty;
            this.colorBackColor.ShowNoneBtn = false;
            this.colorBackColor.ShowTMCBtn = false;
            this.colorBackColor.ShowTransparentBtn = false;
            this.colorBackColor.Size = new System.Drawing.Size(95, 22);
            this.colorBackColor.TabIndex = 9;
            // 
            // panelDisplay
            // 
            this.panelDisplay.Controls.Add(this.lblPanelDisplayTitle);
            this.panelDisplay.Controls.Add(this.lblDisplayItem);
            this.panelDisplay.Controls.Add(this.cmbDisplayItem);
            this.panelDisplay.Controls.Add(this.lblDateType);
            this.panelDisplay.Controls.Add(this.cmbDateType);
            this.panelDisplay.Controls.Add(this.lblYear);
            this.panelDisplay.Controls.Add(this.cmbYear);
            this.panelDisplay.Controls.Add(this.lblMonth);
            this.panelDisplay.Controls.Add(this.cmbMonth);
            this.panelDisplay.Controls.Add(this.lblTime);
            this.panelDisplay.Controls.Add(this.cmbTime);
            this.panelDisplay.Location = new System.Drawing.Point(0, 166);
            this.panelDisplay.Name = "panelDisplay";
            this.panelDisplay.Size = new System.Drawing.Size(486, 164);
            this.panelDisplay.TabIndex = 2;
            // 
            // lblPanelDisplayTitle
            // 
            // 
            // 
            // 
            this.lblPanelDisplayTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPanelDisplayTitle.Location = new System.Drawing.Point(0, 6);
            this.lblPanelDisplayTitle.Name = "lblPanelDisplayTitle";
            this.lblPanelDisplayTitle.Size = new System.Drawing.Size(74, 21);
            this.lblPanelDisplayTitle.TabIndex = 0;
            this.lblPanelDisplayTitle.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_DISPLAYTYPE_50";
            this.lblPanelDisplayTitle.Text = "Display Type";
            // 
            // lblDisplayItem
            // 
            // 
            // 
            // 
            this.lblDisplayItem.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDisplayItem.Location = new System.Drawing.Point(16, 34);
            this.lblDisplayItem.Name = "lblDisplayItem";
            this.lblDisplayItem.Size = new System.Drawing.Size(76, 21);
            this.lblDisplayItem.TabIndex = 1;
            this.lblDisplayItem.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_DISPLAYITEMS_50";
            this.lblDisplayItem.Text = "Displa&y items:";
            // 
            // cmbDisplayItem
            // 
            this.cmbDisplayItem.DisplayMember = "Text";
            this.cmbDisplayItem.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDisplayItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayItem.FormattingEnabled = true;
            this.cmbDisplayItem.ItemHeight = 15;
            this.cmbDisplayItem.Location = new System.Drawing.Point(180, 34);
            this.cmbDisplayItem.Name = "cmbDisplayItem";
            this.cmbDisplayItem.Size = new System.Drawing.Size(152, 21);
            this.cmbDisplayItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.cmbDisplayItem.TabIndex = 2;
            // 
            // lblDateType
            // 
            // 
            // 
            // 
            this.lblDateType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDateType.Location = new System.Drawing.Point(16, 61);
            this.lblDateType.Name = "lblDateType";
            this.lblDateType.Size = new System.Drawing.Size(88, 21);
            this.lblDateType.TabIndex = 3;
            this.lblDateType.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_DATETYPE_50";
            this.lblDateType.Text = "D&ate Type:";
            // 
            // cmbDateType
            // 
            this.cmbDateType.DisplayMember = "Text";
            this.cmbDateType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateType.FormattingEnabled = true;
            this.cmbDateType.ItemHeight = 15;
            this.cmbDateType.Location = new System.Drawing.Point(180, 61);
            this.cmbDateType.Name = "cmbDateType";
            this.cmbDateType.Size = new System.Drawing.Size(152, 21);
            this.cmbDateType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.cmbDateType.TabIndex = 4;
            // 
            // lblYear
            // 
            // 
            // 
            // 
            this.lblYear.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblYear.Location = new System.Drawing.Point(16, 89);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(74, 21);
            this.lblYear.TabIndex = 5;
            this.lblYear.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_YEAR_50";
            this.lblYear.Text = "&Year:";
            // 
            // cmbYear
            // 
            this.cmbYear.DisplayMember = "Text";
            this.cmbYear.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.ItemHeight = 15;
            this.cmbYear.Location = new System.Drawing.Point(180, 89);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(152, 21);
            this.cmbYear.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.cmbYear.TabIndex = 6;
            // 
            // lblMonth
            // 
            // 
            // 
            // 
            this.lblMonth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMonth.Location = new System.Drawing.Point(16, 116);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(62, 21);
            this.lblMonth.TabIndex = 7;
            this.lblMonth.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_MONTH_50";
            this.lblMonth.Text = "&Month:";
            // 
            // cmbMonth
            // 
            this.cmbMonth.DisplayMember = "Text";
            this.cmbMonth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonth.FormattingEnabled = true;
            this.cmbMonth.ItemHeight = 15;
            this.cmbMonth.Location = new System.Drawing.Point(180, 116);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(152, 21);
            this.cmbMonth.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.cmbMonth.TabIndex = 8;
            // 
            // lblTime
            // 
            // 
            // 
            // 
            this.lblTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTime.Location = new System.Drawing.Point(16, 143);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(74, 21);
            this.lblTime.TabIndex = 9;
            this.lblTime.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_TIME_50";
            this.lblTime.Text = "Tim&e:";
            // 
            // cmbTime
            // 
            this.cmbTime.DisplayMember = "Text";
            this.cmbTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTime.FormattingEnabled = true;
            this.cmbTime.ItemHeight = 15;
            this.cmbTime.Location = new System.Drawing.Point(180, 143);
            this.cmbTime.Name = "cmbTime";
            this.cmbTime.Size = new System.Drawing.Size(152, 21);
            this.cmbTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.cmbTime.TabIndex = 10;
            // 
            // panelDisplayPosition
            // 
            this.panelDisplayPosition.Controls.Add(this.lblDisplayPosition);
            this.panelDisplayPosition.Controls.Add(this.cmbDisplayPosition);
            this.panelDisplayPosition.Location = new System.Drawing.Point(0, 336);
            this.panelDisplayPosition.Name = "panelDisplayPosition";
            this.panelDisplayPosition.Size = new System.Drawing.Size(429, 21);
            this.panelDisplayPosition.TabIndex = 3;
            // 
            // lblDisplayPosition
            // 
            // 
            // 
            // 
            this.lblDisplayPosition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDisplayPosition.Location = new System.Drawing.Point(0, 1);
            this.lblDisplayPosition.Name = "lblDisplayPosition";
            this.lblDisplayPosition.Size = new System.Drawing.Size(104, 19);
            this.lblDisplayPosition.TabIndex = 1;
            this.lblDisplayPosition.Tag = "TXT=WNV_SCALE_DISPLAY_POSITION";
            this.lblDisplayPosition.Text = "Displa&y Position:";
            // 
            // cmbDisplayPosition
            // 
            this.cmbDisplayPosition.DisplayMember = "Text";
            this.cmbDisplayPosition.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDisplayPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayPosition.FormattingEnabled = true;
            this.cmbDisplayPosition.ItemHeight = 15;
            this.cmbDisplayPosition.Location = new System.Drawing.Point(180, 0);
            this.cmbDisplayPosition.Name = "cmbDisplayPosition";
            this.cmbDisplayPosition.Size = new System.Drawing.Size(102, 21);
            this.cmbDisplayPosition.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.cmbDisplayPosition.TabIndex = 2;
            // 
            // LineChartFontAndFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelDisplayPosition);
            this.Controls.Add(this.panelDisplay);
            this.Controls.Add(this.panelFont);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "LineChartFontAndFormat";
            this.Size = new System.Drawing.Size(487, 357);
            this.panelFont.ResumeLayout(false);
            this.panelDisplay.ResumeLayout(false);
            this.panelMagnification.ResumeLayout(false);
            this.panelSize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numSizeValue)).EndInit();
            this.panelDisplayPosition.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Panel panelFont;
        public DevComponents.DotNetBar.LabelX lblPanelFontTitle;
        public DevComponents.DotNetBar.LabelX lblFont;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbFont;
        public DevComponents.DotNetBar.LabelX lblStyle;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbStyle;
        public DevComponents.DotNetBar.LabelX lblTextColor;
        public CustomColorPicker colorTextColor;
        public DevComponents.DotNetBar.LabelX lblBackColor;
        public CustomColorPicker colorBackColor;
        public System.Windows.Forms.Panel panelDisplay;
        public DevComponents.DotNetBar.LabelX lblPanelDisplayTitle;
        public DevComponents.DotNetBar.LabelX lblDisplayItem;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDisplayItem;
        public DevComponents.DotNetBar.LabelX lblDateType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDateType;
        public DevComponents.DotNetBar.LabelX lblYear;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbYear;
        public DevComponents.DotNetBar.LabelX lblMonth;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbMonth;
        public DevComponents.DotNetBar.LabelX lblTime;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbTime;
        public System.Windows.Forms.Panel panelMagnification;
        public DevComponents.DotNetBar.LabelX lblMagnification;
        public DevComponents.DotNetBar.LabelX lblWidth;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbWidth;
        public DevComponents.DotNetBar.LabelX lblHeight;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbHeight;
        public System.Windows.Forms.Panel panelSize;
        public DevComponents.DotNetBar.LabelX lblSize;
        public WNVNumericUpDownControl numSizeValue;
        public System.Windows.Forms.Panel panelDisplayPosition;
        public DevComponents.DotNetBar.LabelX lblDisplayPosition;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDisplayPosition;

    }
}
