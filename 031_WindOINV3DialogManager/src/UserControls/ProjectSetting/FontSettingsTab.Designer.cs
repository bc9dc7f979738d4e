namespace WindOINV3.DialogManager.UserControls.ProjectSetting
{
    partial class FontSettingsTab
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public DevComponents.DotNetBar.LabelX lxStandardFontSize;
        public DevComponents.DotNetBar.LabelX lxTotalSize;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbCyrillicFont;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbBalticFont;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbCentralEuropeanFont;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbEuropeanLargeFont;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbKoreanFont;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbTaiwaneseFont;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbChineseFont;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbJapaneseLargeFontSecond;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbJapaneseLargeFontFirst;        
        public DevComponents.DotNetBar.LabelX lxDownloadOptionalFont;
        public DevComponents.DotNetBar.LabelX lxOptionalFontsize;
        public DevComponents.DotNetBar.LabelX lxByte1;
        public DevComponents.DotNetBar.LabelX lxByte2;
        public DevComponents.DotNetBar.LabelX lxByte3;
        public DevComponents.DotNetBar.LabelX lxDownloadableprojectsize;
        public System.Windows.Forms.Label txtTotalFontSize;
        public System.Windows.Forms.Label txtStandardFontSize;
        public System.Windows.Forms.Label txtOptionalFontsize;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDictionaryData;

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
            this.lxStandardFontSize = new DevComponents.DotNetBar.LabelX();
            this.lxTotalSize = new DevComponents.DotNetBar.LabelX();
            this.cbCyrillicFont = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbBalticFont = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbCentralEuropeanFont = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbEuropeanLargeFont = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbKoreanFont = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbTaiwaneseFont = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbChineseFont = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbJapaneseLargeFontSecond = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbJapaneseLargeFontFirst = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lxDownloadOptionalFont = new DevComponents.DotNetBar.LabelX();
            this.lxOptionalFontsize = new DevComponents.DotNetBar.LabelX();
            this.lxByte1 = new DevComponents.DotNetBar.LabelX();
            this.lxByte2 = new DevComponents.DotNetBar.LabelX();
            this.lxByte3 = new DevComponents.DotNetBar.LabelX();
            this.lxDownloadableprojectsize = new DevComponents.DotNetBar.LabelX();
            this.txtTotalFontSize = new System.Windows.Forms.Label();
            this.txtStandardFontSize = new System.Windows.Forms.Label();
            this.txtOptionalFontsize = new System.Windows.Forms.Label();
            this.chkDictionaryData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();									
            // 
            // lxStandardFontSize
            // 
            this.lxStandardFontSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lxStandardFontSize.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lxStandardFontSize.Location = new System.Drawing.Point(24, 239);
            this.lxStandardFontSize.Name = "lxStandardFontSize";
            this.lxStandardFontSize.Size = new System.Drawing.Size(120, 19);
            this.lxStandardFontSize.TabIndex = 25;
            this.lxStandardFontSize.Tag = "TXT=WNV_STANDARD_FONT_SIZE_50";
            this.lxStandardFontSize.Text = "Standard Font size:";
            // 
            // lxTotalSize
            // 
            this.lxTotalSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lxTotalSize.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lxTotalSize.Location = new System.Drawing.Point(8, 212);
            this.lxTotalSize.Name = "lxTotalSize";
            this.lxTotalSize.Size = new System.Drawing.Size(96, 19);
            this.lxTotalSize.TabIndex = 24;
            this.lxTotalSize.Tag = "TXT=WNV_TOTAL_FONT_SIZE_FONTSETTINGS_50";
            this.lxTotalSize.Text = "Total Font size:";
            // 
            // cbCyrillicFont
            // 
            this.cbCyrillicFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbCyrillicFont.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbCyrillicFont.Location = new System.Drawing.Point(194, 189);
            this.cbCyrillicFont.Name = "cbCyrillicFont";
            this.cbCyrillicFont.Size = new System.Drawing.Size(268, 16);
            this.cbCyrillicFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCyrillicFont.TabIndex = 23;
            this.cbCyrillicFont.Tag = "TXT=WNV_CYRILLIC_FONT_50";
            this.cbCyrillicFont.Text = "C&yrillic";
            // 
            // cbBalticFont
            // 
            this.cbBalticFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbBalticFont.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbBalticFont.Location = new System.Drawing.Point(194, 167);
            this.cbBalticFont.Name = "cbBalticFont";
            this.cbBalticFont.Size = new System.Drawing.Size(268, 16);
            this.cbBalticFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbBalticFont.TabIndex = 22;
            this.cbBalticFont.Tag = "TXT=WNV_BALTIC_FONT_50";
            this.cbBalticFont.Text = "&Baltic";
            // 
            // cbCentralEuropeanFont
            // 
            this.cbCentralEuropeanFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbCentralEuropeanFont.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbCentralEuropeanFont.Location = new System.Drawing.Point(194, 145);
            this.cbCentralEuropeanFont.Name = "cbCentralEuropeanFont";
            this.cbCentralEuropeanFont.Size = new System.Drawing.Size(268, 16);
            this.cbCentralEuropeanFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCentralEuropeanFont.TabIndex = 21;
            this.cbCentralEuropeanFont.Tag = "TXT=WNV_CENTRAL_EUROPEAN_FONT_50";
            this.cbCentralEuropeanFont.Text = "Centra&l European";
            // 
            // cbEuropeanLargeFont
            // 
            this.cbEuropeanLargeFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbEuropeanLargeFont.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbEuropeanLargeFont.Location = new System.Drawing.Point(194, 123);
            this.cbEuropeanLargeFont.Name = "cbEuropeanLargeFont";
            this.cbEuropeanLargeFont.Size = new System.Drawing.Size(268, 16);
            this.cbEuropeanLargeFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbEuropeanLargeFont.TabIndex = 20;
            this.cbEuropeanLargeFont.Tag = "TXT=WNV_EUROPEAN_LARGE_FONT_50";
            this.cbEuropeanLargeFont.Text = "&European large font";
            // 
            // cbKoreanFont
            // 
            this.cbKoreanFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbKoreanFont.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbKoreanFont.Location = new System.Drawing.Point(194, 101);
            this.cbKoreanFont.Name = "cbKoreanFont";
            this.cbKoreanFont.Size = new System.Drawing.Size(268, 16);
            this.cbKoreanFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbKoreanFont.TabIndex = 19;
            this.cbKoreanFont.Tag = "TXT=WNV_KOREAN_FONT_50";
            this.cbKoreanFont.Text = "&Korean";
            // 
            // cbTaiwaneseFont
            // 
            this.cbTaiwaneseFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbTaiwaneseFont.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbTaiwaneseFont.Location = new System.Drawing.Point(194, 79);
            this.cbTaiwaneseFont.Name = "cbTaiwaneseFont";
            this.cbTaiwaneseFont.Size = new System.Drawing.Size(268, 16);
            this.cbTaiwaneseFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbTaiwaneseFont.TabIndex = 18;
            this.cbTaiwaneseFont.Tag = "TXT=WNV_TAIWANESE_FONT_50";
            this.cbTaiwaneseFont.Text = "&Taiwanese";
            // 
            // cbChineseFont
            // 
            this.cbChineseFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbChineseFont.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbChineseFont.Location = new System.Drawing.Point(194, 57);
            this.cbChineseFont.Name = "cbChineseFont";
            this.cbChineseFont.Size = new System.Drawing.Size(268, 16);
            this.cbChineseFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbChineseFont.TabIndex = 17;
            this.cbChineseFont.Tag = "TXT=WNV_CHINESE_FONT_50";
            this.cbChineseFont.Text = "&Chinese";
            // 
            // cbJapaneseLargeFontSecond
            // 
            this.cbJapaneseLargeFontSecond.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbJapaneseLargeFontSecond.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbJapaneseLargeFontSecond.Location = new System.Drawing.Point(194, 35);
            this.cbJapaneseLargeFontSecond.Name = "cbJapaneseLargeFontSecond";
            this.cbJapaneseLargeFontSecond.Size = new System.Drawing.Size(268, 16);
            this.cbJapaneseLargeFontSecond.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbJapaneseLargeFontSecond.TabIndex = 16;
            this.cbJapaneseLargeFontSecond.Tag = "TXT=WNV_JAPANESE_LARGE_FONT_SECOND_50";
            this.cbJapaneseLargeFontSecond.Text = "Japanese large font (&Second standard)";
            // 
            // cbJapaneseLargeFontFirst
            // 
            this.cbJapaneseLargeFontFirst.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbJapaneseLargeFontFirst.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbJapaneseLargeFontFirst.Location = new System.Drawing.Point(194, 13);
            this.cbJapaneseLargeFontFirst.Name = "cbJapaneseLargeFontFirst";
            this.cbJapaneseLargeFontFirst.Size = new System.Drawing.Size(268, 16);
            this.cbJapaneseLargeFontFirst.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbJapaneseLargeFontFirst.TabIndex = 15;
            this.cbJapaneseLargeFontFirst.Tag = "TXT=WNV_JAPANESE_LARGE_FONT_FIRST_50";
            this.cbJapaneseLargeFontFirst.Text = "Japanese large font (&First standard)";
            // 
            // lxDownloadOptionalFont
            // 
            this.lxDownloadOptionalFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lxDownloadOptionalFont.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lxDownloadOptionalFont.Location = new System.Drawing.Point(8, 12);
            this.lxDownloadOptionalFont.Name = "lxDownloadOptionalFont";
            this.lxDownloadOptionalFont.Size = new System.Drawing.Size(182, 19);
            this.lxDownloadOptionalFont.TabIndex = 28;
            this.lxDownloadOptionalFont.Tag = "TXT=WNV_OPTIONAL_FONTS_TO_BE_DOWNLOADED_50";
            this.lxDownloadOptionalFont.Text = "Optional Fonts to be downloaded:";
            // 
            // lxOptionalFontsize
            // 
            this.lxOptionalFontsize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lxOptionalFontsize.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lxOptionalFontsize.Location = new System.Drawing.Point(24, 266);
            this.lxOptionalFontsize.Name = "lxOptionalFontsize";
            this.lxOptionalFontsize.Size = new System.Drawing.Size(120, 19);
            this.lxOptionalFontsize.TabIndex = 29;
            this.lxOptionalFontsize.Tag = "TXT=WNV_OPTIONAL_FONT_SIZE_50";
            this.lxOptionalFontsize.Text = "Optional Font size:";
            // 
            // lxByte1
            // 
            this.lxByte1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lxByte1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lxByte1.Location = new System.Drawing.Point(302, 212);
            this.lxByte1.Name = "lxByte1";
            this.lxByte1.Size = new System.Drawing.Size(60, 19);
            this.lxByte1.TabIndex = 31;
            this.lxByte1.Tag = "TXT=WNV_BYTE_50";
            this.lxByte1.Text = "bytes";
            // 
            // lxByte2
            // 
            this.lxByte2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lxByte2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lxByte2.Location = new System.Drawing.Point(302, 239);
            this.lxByte2.Name = "lxByte2";
            this.lxByte2.Size = new System.Drawing.Size(60, 19);
            this.lxByte2.TabIndex = 32;
            this.lxByte2.Tag = "TXT=WNV_BYTE_50";
            this.lxByte2.Text = "bytes";
            // 
            // lxByte3
            // 
            this.lxByte3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lxByte3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lxByte3.Location = new System.Drawing.Point(302, 266);
            this.lxByte3.Name = "lxByte3";
            this.lxByte3.Size = new System.Drawing.Size(60, 19);
            this.lxByte3.TabIndex = 33;
            this.lxByte3.Tag = "TXT=WNV_BYTE_50";
            this.lxByte3.Text = "bytes";
            // 
            // lxDownloadableprojectsize
            // 
            this.lxDownloadableprojectsize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lxDownloadableprojectsize.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lxDownloadableprojectsize.Location = new System.Drawing.Point(8, 314);
            this.lxDownloadableprojectsize.Name = "lxDownloadableprojectsize";
            this.lxDownloadableprojectsize.Size = new System.Drawing.Size(336, 19);
            this.lxDownloadableprojectsize.TabIndex = 34;
            this.lxDownloadableprojectsize.Tag = "TXT=WNV_DOWNLOADABLE_PROJECT_SIZE_FONT_SETTINGS_50";
            this.lxDownloadableprojectsize.Text = "Downloadable project size is {0} bytes.";
            // 
            // txtTotalFontSize
            // 
            this.txtTotalFontSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtTotalFontSize.Location = new System.Drawing.Point(194, 212);
            this.txtTotalFontSize.Name = "txtTotalFontSize";
            this.txtTotalFontSize.Size = new System.Drawing.Size(100, 19);
            this.txtTotalFontSize.TabIndex = 36;
            this.txtTotalFontSize.Text = "0";
            this.txtTotalFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtStandardFontSize
            // 
            this.txtStandardFontSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtStandardFontSize.Location = new System.Drawing.Point(194, 239);
            this.txtStandardFontSize.Name = "txtStandardFontSize";
            this.txtStandardFontSize.Size = new System.Drawing.Size(100, 19);
            this.txtStandardFontSize.TabIndex = 37;
            this.txtStandardFontSize.Text = "0";
            this.txtStandardFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOptionalFontsize
            // 
            this.txtOptionalFontsize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOptionalFontsize.Location = new System.Drawing.Point(194, 266);
            this.txtOptionalFontsize.Name = "txtOptionalFontsize";
            this.txtOptionalFontsize.Size = new System.Drawing.Size(100, 19);
            this.txtOptionalFontsize.TabIndex = 38;
            this.txtOptionalFontsize.Text = "0";
            this.txtOptionalFontsize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkDictionaryData
            // 
            this.chkDictionaryData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDictionaryData.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkDictionaryData.Location = new System.Drawing.Point(8, 292);
            this.chkDictionaryData.Name = "chkDictionaryData";
            this.chkDictionaryData.Size = new System.Drawing.Size(336, 16);
            this.chkDictionaryData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDictionaryData.TabIndex = 39;
            this.chkDictionaryData.Tag = "TXT=WNV_DOWNLOADABLE_PROJECT_SIZE_FONT_DICTIONARY_50";
            this.chkDictionaryData.Text = "&Use font dictionary data({0} bytes)";
            // 
            // FontSettingsTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.chkDictionaryData);
            this.Controls.Add(this.txtOptionalFontsize);
            this.Controls.Add(this.txtStandardFontSize);
            this.Controls.Add(this.txtTotalFontSize);
            this.Controls.Add(this.lxDownloadableprojectsize);
            this.Controls.Add(this.lxByte3);
            this.Controls.Add(this.lxByte2);
            this.Controls.Add(this.lxByte1);
            this.Controls.Add(this.lxOptionalFontsize);
            this.Controls.Add(this.lxDownloadOptionalFont);
            this.Controls.Add(this.lxStandardFontSize);
            this.Controls.Add(this.lxTotalSize);
            this.Controls.Add(this.cbCyrillicFont);
            this.Controls.Add(this.cbBalticFont);
            this.Controls.Add(this.cbCentralEuropeanFont);
            this.Controls.Add(this.cbEuropeanLargeFont);
            this.Controls.Add(this.cbKoreanFont);
            this.Controls.Add(this.cbTaiwaneseFont);
            this.Controls.Add(this.cbChineseFont);
            this.Controls.Add(this.cbJapaneseLargeFontSecond);
            this.Controls.Add(this.cbJapaneseLargeFontFirst);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "FontSettingsTab";
            this.Size = new System.Drawing.Size(473, 362);            
            this.ResumeLayout(false);
        }
        #endregion        
    }
}
