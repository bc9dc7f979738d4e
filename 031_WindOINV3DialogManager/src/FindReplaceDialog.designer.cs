namespace WindOINV3.DialogManager
{
    partial class FindReplaceDialog
    {
        /// <summary>
        /// Required designer variable.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.txtBoxFind = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtBoxReplaceWith = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.chkBoxMatchCase = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkBoxMatchWholeWords = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.btnReplaceAll = new DevComponents.DotNetBar.ButtonX();
			this.btnNextReplace = new DevComponents.DotNetBar.ButtonX();
			this.btnClose = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();

			// labelX1
			// 
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(12, 12);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(130, 19);
			this.labelX1.TabIndex = 0;
			this.labelX1.Tag = "TXT=WNV_TXT_MGR_FIND_LABEL_50";
			this.labelX1.Text = "Find what:";

			//
			// txtBoxFind
			//
			this.txtBoxFind.Border.Class = "TextBoxBorder";
			this.txtBoxFind.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtBoxFind.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtBoxFind.Location = new System.Drawing.Point(150, 11);
			this.txtBoxFind.Name = "txtBoxFind";
			this.txtBoxFind.Size = new System.Drawing.Size(320, 21);
			this.txtBoxFind.TabIndex = 7;

			//
			// txtBoxReplaceWith
			//
			this.txtBoxReplaceWith.Border.Class = "TextBoxBorder";
			this.txtBoxReplaceWith.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtBoxReplaceWith.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtBoxReplaceWith.Location = new System.Drawing.Point(150, 38);
			this.txtBoxReplaceWith.Name = "txtBoxReplaceWith";
			this.txtBoxReplaceWith.Size = new System.Drawing.Size(320, 21);
			this.txtBoxReplaceWith.TabIndex = 9;

			//
			// labelX2
			//
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Location = new System.Drawing.Point(12, 39);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(130, 19);
			this.labelX2.TabIndex = 8;
			this.labelX2.Tag = "TXT=WNV_TXT_MGR_REPLACE_WITH_50";
			this.labelX2.Text = "Replace with:";

			//
			// chkBoxMatchCase
			//
			this.chkBoxMatchCase.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkBoxMatchCase.Location = new System.Drawing.Point(12, 65);
			this.chkBoxMatchCase.Name = "chkBoxMatchCase";
			this.chkBoxMatchCase.Size = new System.Drawing.Size(250, 16);
			this.chkBoxMatchCase.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkBoxMatchCase.TabIndex = 10;
			this.chkBoxMatchCase.Tag = "TXT=WNV_TXT_MGR_MATCH_CASE_50";
			this.chkBoxMatchCase.Text = "Match Case";

			//
			// chkBoxMatchWholeWords
			//
			this.chkBoxMatchWholeWords.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkBoxMatchWholeWords.Location = new System.Drawing.Point(12, 87);
			this.chkBoxMatchWholeWords.Name = "chkBoxMatchWholeWords";
			this.chkBoxMatchWholeWords.Size = new System.Drawing.Size(250, 16);
			this.chkBoxMatchWholeWords.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkBoxMatchWholeWords.TabIndex = 11;
			this.chkBoxMatchWholeWords.Tag = "TXT=WNV_TXT_MGR_FIND_WHOLE_WORDS_ONLY_50";
			this.chkBoxMatchWholeWords.Text = "Find whole words only";

			//
			// btnReplaceAll
			//
			this.btnReplaceAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnReplaceAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnReplaceAll.Location = new System.Drawing.Point(178, 119);
			this.btnReplaceAll.Name = "btnReplaceAll";
			this.btnReplaceAll.Size = new System.Drawing.Size(100, 24);
			this.btnReplaceAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnReplaceAll.TabIndex = 12;
			this.btnReplaceAll.Tag = "TXT=WNV_TXT_MGR_REPLACE_ALL_50";
			this.btnReplaceAll.Text = "All";
			this.btnReplaceAll.ThemeAware = true;

			//
			// btnNextReplace
			//
			this.btnNextReplace.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnNextReplace.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnNextReplace.Location = new System.Drawing.Point(284, 119);
			this.btnNextReplace.Name = "btnNextReplace";
			this.btnNextReplace.Size = new System.Drawing.Size(100, 24);
			this.btnNextReplace.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnNextReplace.TabIndex = 13;
			this.btnNextReplace.Tag = "TXT=WNV_TXT_MGR_REPLACE_ALL_50";
			this.btnNextReplace.Text = "Next/Replace";
			this.btnNextReplace.ThemeAware = true;

			//
			// btnClose
			//
			this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(390, 119);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnClose.TabIndex = 14;
			this.btnClose.Tag = "TXT=WNV_TXT_MGR_CLOSE_50";
			this.btnClose.Text = "Close";
			this.btnClose.ThemeAware = true;

			//
			// FindReplaceDialog
			//
			this.AcceptButton = this.btnNextReplace;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(478, 150);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnNextReplace);
			this.Controls.Add(this.btnReplaceAll);
			this.Controls.Add(this.chkBoxMatchWholeWords);
			this.Controls.Add(this.chkBoxMatchCase);
			this.Controls.Add(this.txtBoxReplaceWith);
			this.Controls.Add(this.labelX2);
			this.Controls.Add(this.txtBoxFind);
			this.Controls.Add(this.labelX1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindReplaceDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}

		#endregion

		public DevComponents.DotNetBar.LabelX labelX1;
		public DevComponents.DotNetBar.Controls.TextBoxX txtBoxFind;
		public DevComponents.DotNetBar.Controls.TextBoxX txtBoxReplaceWith;
		public DevComponents.DotNetBar.LabelX labelX2;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxMatchCase;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxMatchWholeWords;
		public DevComponents.DotNetBar.ButtonX btnReplaceAll;
		public DevComponents.DotNetBar.ButtonX btnNextReplace;
		public DevComponents.DotNetBar.ButtonX btnClose;
	}
}
