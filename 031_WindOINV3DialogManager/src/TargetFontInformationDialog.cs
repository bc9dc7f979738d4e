/*
 * Shows a fixed-size, read-only dialog that lists one font name per language group plus a
 * dictionary entry, in text boxes the caller fills before showing it. The title-bar help button
 * and the F1 key both go to the same HelpBtnClicked handler. A single OK button closes the dialog.
 */
using static WindOINV3.CDC.Helper;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public class TargetFontInformationDialog : Form
    {
        #region フィールド

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        /// <summary>
        /// Public so the caller can set Text on each box; all of them are ReadOnly, so the user can
        /// only view or copy.
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtJapaneseLargeFontFirst;
        public DevComponents.DotNetBar.Controls.TextBoxX txtJapaneseLargeFontSecond;
        public DevComponents.DotNetBar.Controls.TextBoxX txtChineseFont;
        public DevComponents.DotNetBar.Controls.TextBoxX txtTaiwaneseFont;
        public DevComponents.DotNetBar.Controls.TextBoxX txtKoreanFont;
        public DevComponents.DotNetBar.Controls.TextBoxX txtEuropeanLargeFont;
        public DevComponents.DotNetBar.Controls.TextBoxX txtCentralEuropeanFont;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBalticFont;
        public DevComponents.DotNetBar.Controls.TextBoxX txtCyrillicFont;
        public DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.LabelX lblExtendedFont;
        private DevComponents.DotNetBar.LabelX lblDictionaryData;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDictionary;

      
		#endregion

		#region コンストラクタ
        public TargetFontInformationDialog()
        {
           
            InitializeComponent();

            // HelpButton is set to true in InitializeComponent, so clicking the title-bar help
            // button ends up here, the same as F1.
            this.HelpButtonClicked += new CancelEventHandler(
                HelpBtnClicked.Invoke);
        }
	
		#endregion

		#region メソッド
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool processed = true;
            // Returning true for F1 consumes the key. Other keys go to the base class, so Enter
            // and Esc still reach AcceptButton and CancelButton.
            if (keyData == Keys.F1)
            {
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                processed = base.ProcessCmdKey(ref msg, keyData);
            }

            return processed;
        }

	
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null and only base.Dispose
			// runs.
			if( disposing && ( components != null ) )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// btnOk has DialogResult Cancel and is both AcceptButton and CancelButton, so a click,
		/// Enter and Esc all close the dialog with Cancel.
		/// </summary>
		private void InitializeComponent()
        {
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.txtJapaneseLargeFontFirst = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtJapaneseLargeFontSecond = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtChineseFont = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTaiwaneseFont = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtKoreanFont = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtEuropeanLargeFont = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCentralEuropeanFont = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBalticFont = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCyrillicFont = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.lblExtendedFont = new DevComponents.DotNetBar.LabelX();
            this.lblDictionaryData = new DevComponents.DotNetBar.LabelX();
            this.txtDictionary = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(106, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(227, 19);
            this.labelX1.TabIndex = 0;
            this.labelX1.Tag = "TXT=WNV_TARGET_FONT_JAPANESE_LARGE_FONT_FIRST_50";
            this.labelX1.Text = "Japanese large font (&First standard)";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(106, 39);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(240, 19);
            this.labelX2.TabIndex = 2;
            this.labelX2.Tag = "TXT=WNV_TARGET_FONT_JAPANESE_LARGE_FONT_SECOND_50";
            this.labelX2.Text = "Japanese large font (&Second standard)";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(106, 66);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(227, 19);
            this.labelX3.TabIndex = 4;
            this.labelX3.Tag = "TXT=WNV_TARGET_FONT_CHINESE_FONT_50";
            this.labelX3.Text = "&Chinese";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(106, 93);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(227, 19);
            this.labelX4.TabIndex = 6;
            this.labelX4.Tag = "TXT=WNV_TARGET_FONT_TAIWANESE_FONT_50";
            this.labelX4.Text = "&Taiwanese";
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(106, 120);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(227, 19);
            this.labelX5.TabIndex = 8;
            this.labelX5.Tag = "TXT=WNV_TARGET_FONT_KOREAN_FONT_50";
            this.labelX5.Text = "&Korean";
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(106, 147);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(227, 19);
            this.labelX6.TabIndex = 10;
            this.labelX6.Tag = "TXT=WNV_TARGET_FONT_EUROPEAN_LARGE_FONT_50";
            this.labelX6.Text = "&European large font";
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(106, 174);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(227, 19);
            this.labelX7.TabIndex = 12;
            this.labelX7.Tag = "TXT=WNV_TARGET_FONT_CENTRAL_EUROPEAN_FONT_50";
            this.labelX7.Text = "Centra&l European";
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(106, 201);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(227, 19);
            this.labelX8.TabIndex = 14;
            this.labelX8.Tag = "TXT=WNV_TARGET_FONT_BALTIC_FONT_50";
            this.labelX8.Text = "&Baltic";
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(106, 228);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(227, 19);
            this.labelX9.TabIndex = 16;
            this.labelX9.Tag = "TXT=WNV_TARGET_FONT_CYRILLIC_FONT_50";
            this.labelX9.Text = "C&yrillic";
            // 
            // txtJapaneseLargeFontFirst
            // 
            this.txtJapaneseLargeFontFirst.Border.Class = "TextBoxBorder";
            this.txtJapaneseLargeFontFirst.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtJapaneseLargeFontFirst.Location = new System.Drawing.Point(350, 11);
            this.txtJapaneseLargeFontFirst.Name = "txtJapaneseLargeFontFirst";
            this.txtJapaneseLargeFontFirst.ReadOnly = true;
            this.txtJapaneseLargeFontFirst.Size = new System.Drawing.Size(200, 21);
            this.txtJapaneseLargeFontFirst.TabIndex = 1;
            // 
            // txtJapaneseLargeFontSecond
            // 
            this.txtJapaneseLargeFontSecond.Border.Class = "TextBoxBorder";
            this.txtJapaneseLargeFontSecond.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtJapaneseLargeFontSecond.Location = new System.Drawing.Point(350, 38);
            this.txtJapaneseLargeFontSecond.Name = "txtJapaneseLargeFontSecond";
            this.txtJapaneseLargeFontSecond.ReadOnly = true;
            this.txtJapaneseLargeFontSecond.Size = new System.Drawing.Size(200, 21);
            this.txtJapaneseLargeFontSecond.TabIndex = 3;
            // 
            // txtChineseFont
            // 
            this.txtChineseFont.Border.Class = "TextBoxBorder";
            this.txtChineseFont.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtChineseFont.Location = new System.Drawing.Point(350, 65);
            this.txtChineseFont.Name = "txtChineseFont";
            this.txtChineseFont.ReadOnly = true;
            this.txtChineseFont.Size = new System.Drawing.Size(200, 21);
            this.txtChineseFont.TabIndex = 5;
            // 
            // txtTaiwaneseFont
            // 
            this.txtTaiwaneseFont.Border.Class = "TextBoxBorder";
            this.txtTaiwaneseFont.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTaiwaneseFont.Location = new System.Drawing.Point(350, 92);
            this.txtTaiwaneseFont.Name = "txtTaiwaneseFont";
            this.txtTaiwaneseFont.ReadOnly = true;
            this.txtTaiwaneseFont.Size = new System.Drawing.Size(200, 21);
            this.txtTaiwaneseFont.TabIndex = 7;
            // 
            // txtKoreanFont
            // 
            this.txtKoreanFont.Border.Class = "TextBoxBorder";
            this.txtKoreanFont.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtKoreanFont.Location = new System.Drawing.Point(350, 119);
            this.txtKoreanFont.Name = "txtKoreanFont";
            this.txtKoreanFont.ReadOnly = true;
            this.txtKoreanFont.Size = new System.Drawing.Size(200, 21);
            this.txtKoreanFont.TabIndex = 9;
            // 
            // txtEuropeanLargeFont
            // 
            this.txtEuropeanLargeFont.Border.Class = "TextBoxBorder";
            this.txtEuropeanLargeFont.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEuropeanLargeFont.Location = new System.Drawing.Point(350, 146);
            this.txtEuropeanLargeFont.Name = "txtEuropeanLargeFont";
            this.txtEuropeanLargeFont.ReadOnly = true;
            this.txtEuropeanLargeFont.Size = new System.Drawing.Size(200, 21);
            this.txtEuropeanLargeFont.TabIndex = 11;
            // 
            // txtCentralEuropeanFont
            // 
            this.txtCentralEuropeanFont.Border.Class = "TextBoxBorder";
            this.txtCentralEuropeanFont.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCentralEuropeanFont.Location = new System.Drawing.Point(350, 173);
            this.txtCentralEuropeanFont.Name = "txtCentralEuropeanFont";
            this.txtCentralEuropeanFont.ReadOnly = true;
            this.txtCentralEuropeanFont.Size = new System.Drawing.Size(200, 21);
            this.txtCentralEuropeanFont.TabIndex = 13;
            // 
            // txtBalticFont
            // 
            this.txtBalticFont.Border.Class = "TextBoxBorder";
            this.txtBalticFont.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBalticFont.Location = new System.Drawing.Point(350, 200);
            this.txtBalticFont.Name = "txtBalticFont";
            this.txtBalticFont.ReadOnly = true;
            this.txtBalticFont.Size = new System.Drawing.Size(200, 21);
            this.txtBalticFont.TabIndex = 15;
            // 
            // txtCyrillicFont
            // 
            this.txtCyrillicFont.Border.Class = "TextBoxBorder";
            this.txtCyrillicFont.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCyrillicFont.Location = new System.Drawing.Point(350, 227);
            this.txtCyrillicFont.Name = "txtCyrillicFont";
            this.txtCyrillicFont.ReadOnly = true;
            this.txtCyrillicFont.Size = new System.Drawing.Size(200, 21);
            this.txtCyrillicFont.TabIndex = 17;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(439, 281);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnOk.TabIndex = 21;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            // 
            // lblExtendedFont
            // 
            this.lblExtendedFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExtendedFont.Location = new System.Drawing.Point(12, 12);
            this.lblExtendedFont.Name = "lblExtendedFont";
            this.lblExtendedFont.Size = new System.Drawing.Size(88, 19);
            this.lblExtendedFont.TabIndex = 19;
            this.lblExtendedFont.Tag = "TXT=WNV_TARGET_FONT_EXTENDED_LABEL_50";
            this.lblExtendedFont.Text = "Extended Font:";
            // 
            // lblDictionaryData
            // 
            this.lblDictionaryData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDictionaryData.Location = new System.Drawing.Point(12, 255);
            this.lblDictionaryData.Name = "lblDictionaryData";
            this.lblDictionaryData.Size = new System.Drawing.Size(167, 19);
            this.lblDictionaryData.TabIndex = 20;
            this.lblDictionaryData.Tag = "TXT=WNV_TARGET_FONT_DICTIONARY_LABEL_50";
            this.lblDictionaryData.Text = "Font Dictionary Data:";
            // 
            // txtDictionary
            // 
            this.txtDictionary.Border.Class = "TextBoxBorder";
            this.txtDictionary.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDictionary.Location = new System.Drawing.Point(350, 254);
            this.txtDictionary.Name = "txtDictionary";
            this.txtDictionary.ReadOnly = true;
            this.txtDictionary.Size = new System.Drawing.Size(200, 21);
            this.txtDictionary.TabIndex = 18;
            // 
            // TargetFontInformationDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(555, 310);
            this.Controls.Add(this.txtDictionary);
            this.Controls.Add(this.lblDictionaryData);
            this.Controls.Add(this.lblExtendedFont);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtCyrillicFont);
            this.Controls.Add(this.txtBalticFont);
            this.Controls.Add(this.txtCentralEuropeanFont);
            this.Controls.Add(this.txtEuropeanLargeFont);
            this.Controls.Add(this.txtKoreanFont);
            this.Controls.Add(this.txtTaiwaneseFont);
            this.Controls.Add(this.txtChineseFont);
            this.Controls.Add(this.txtJapaneseLargeFontSecond);
            this.Controls.Add(this.txtJapaneseLargeFontFirst);
            this.Controls.Add(this.labelX9);
            this.Controls.Add(this.labelX8);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX3);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TargetFontInformationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_TARGET_FONT_INFORMATION_1_50";
            this.Text = "Font/Dictionary Data Information";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

		#endregion

	
		#endregion
    }
}
