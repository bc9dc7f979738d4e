using System;

namespace WindOINV3.DialogManager
{
    public partial class PrintSettingsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public WindOINV3.DialogManager.UserControls.PrinterPages.PrintTreeView treeViewPrintItems;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioPrinter;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioWord;
        public DevComponents.DotNetBar.ButtonX btnPrint;
        public DevComponents.DotNetBar.ButtonX btnPrintPreview;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public System.Windows.Forms.Panel DetailPanel;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.LabelX lblOutputTo;
        public System.Windows.Forms.Label lblLine3;

        public event EventHandler OnPressAltL;

        public event EventHandler OnPressAltG;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            btnPrint = new DevComponents.DotNetBar.ButtonX();
            treeViewPrintItems = new WindOINV3.DialogManager.UserControls.PrinterPages.PrintTreeView();
            radioWord = new DevComponents.DotNetBar.Controls.CheckBoxX();
            radioPrinter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            btnPrintPreview = new DevComponents.DotNetBar.ButtonX();
            btnCancel = new DevComponents.DotNetBar.ButtonX();
            DetailPanel = new System.Windows.Forms.Panel();
            btnOK = new DevComponents.DotNetBar.ButtonX();
            lblOutputTo = new DevComponents.DotNetBar.LabelX();
            lblLine3 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // btnPrint
            // 
            btnPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnPrint.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            btnPrint.Location = new System.Drawing.Point(476, 498);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(75, 25);
            btnPrint.TabIndex = 7;
            btnPrint.Tag = "TXT=WNV_PRINT_PRINT_BUTTON_50";
            btnPrint.Text = "&Print";
            btnPrint.ThemeAware = true;
            // 
            // treeViewPrintItems
            // 
            treeViewPrintItems.CheckBoxes = true;
            treeViewPrintItems.ForeColor = System.Drawing.SystemColors.ControlText;
            treeViewPrintItems.HideSelection = false;
            treeViewPrintItems.Indent = 16;
            treeViewPrintItems.ItemHeight = 20;
            treeViewPrintItems.Location = new System.Drawing.Point(12, 12);
            treeViewPrintItems.Name = "treeViewPrintItems";
            treeViewPrintItems.ShowLines = false;
            treeViewPrintItems.ShowPlusMinus = false;
            treeViewPrintItems.Size = new System.Drawing.Size(214, 418);
            treeViewPrintItems.TabIndex = 0;

            // 
            // radioWord
            // 
            radioWord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            radioWord.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            radioWord.Location = new System.Drawing.Point(105, 461);
            radioWord.Name = "radioWord";
            radioWord.Size = new System.Drawing.Size(120, 17);
            radioWord.TabIndex = 4;
            radioWord.TabStop = false;
            radioWord.Tag = "TXT=WNV_PRINT_OUTPUT_WORD_50";
            radioWord.Text = "&Word Document";
            // 
            // radioPrinter
            // 
            radioPrinter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            radioPrinter.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            radioPrinter.Checked = true;
            radioPrinter.CheckState = System.Windows.Forms.CheckState.Checked;
            radioPrinter.CheckValue = "Y";
            radioPrinter.Location = new System.Drawing.Point(25, 461);
            radioPrinter.Name = "radioPrinter";
            radioPrinter.Size = new System.Drawing.Size(77, 17);
            radioPrinter.TabIndex = 3;
            radioPrinter.Tag = "TXT=WNV_PRINT_OUTPUT_PRINT_50";
            radioPrinter.Text = "Pr&inter";
            // 
            // btnPrintPreview
            // 
            btnPrintPreview.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnPrintPreview.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            btnPrintPreview.Location = new System.Drawing.Point(368, 498);
            btnPrintPreview.Name = "btnPrintPreview";
            btnPrintPreview.Size = new System.Drawing.Size(102, 25);
            btnPrintPreview.TabIndex = 6;
            btnPrintPreview.Tag = "TXT=WNV_PRINT_PREVIEW_BUTTON_50";
            btnPrintPreview.Text = "Print Pre&view";
            btnPrintPreview.ThemeAware = true;
            // 
            // btnCancel
            // 
            btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(638, 498);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(91, 25);
            btnCancel.TabIndex = 9;
            btnCancel.Tag = "TXT=WNV_CANCEL_50";
            btnCancel.Text = "Cancel";
            btnCancel.ThemeAware = true;
            // 
            // DetailPanel
            // 
            DetailPanel.AutoScroll = true;
            DetailPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            DetailPanel.Location = new System.Drawing.Point(238, 12);
            DetailPanel.Name = "DetailPanel";
            DetailPanel.Size = new System.Drawing.Size(500, 480);
            DetailPanel.TabIndex = 5;

            // 
            // btnOK
            // 
            btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            btnOK.Location = new System.Drawing.Point(557, 498);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 25);
            btnOK.TabIndex = 8;
            btnOK.Tag = "TXT=WNV_OK_50";
            btnOK.Text = "OK";
            btnOK.ThemeAware = true;
            // 
            // lblOutputTo
            // 
            lblOutputTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblOutputTo.Location = new System.Drawing.Point(12, 436);
            lblOutputTo.Name = "lblOutputTo";
            lblOutputTo.Size = new System.Drawing.Size(63, 19);
            lblOutputTo.TabIndex = 1;
            lblOutputTo.Tag = "TXT=WNV_PRINT_OUTPUT_50";
            lblOutputTo.Text = "Output to";
            // 
            // lblLine3
            // 
            lblLine3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblLine3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblLine3.Location = new System.Drawing.Point(69, 446);
            lblLine3.Name = "lblLine3";
            lblLine3.Size = new System.Drawing.Size(157, 1);
            lblLine3.TabIndex = 2;
            lblLine3.Text = "Line3";
            // 
            // PrintSettingsDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(751, 536);
            Controls.Add(lblLine3);
            Controls.Add(lblOutputTo);
            Controls.Add(radioWord);
            Controls.Add(btnOK);
            Controls.Add(radioPrinter);
            Controls.Add(DetailPanel);
            Controls.Add(btnCancel);
            Controls.Add(btnPrintPreview);
            Controls.Add(treeViewPrintItems);
            Controls.Add(btnPrint);
            Font = new System.Drawing.Font("Tahoma", 8.25F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PrintSettingsDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Tag = "TXT=WNV_PRINT_DIALOG_NAME_50";
            Text = "Print Settings";
            ResumeLayout(false);
        }

        #endregion

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            bool blnResult = true;
            if (keyData == System.Windows.Forms.Keys.F1)
            {
                WindOINV3.CDC.Helper.HelpBtnClicked(this, null);
            }
            else if (keyData == System.Windows.Forms.Keys.Escape)
            {
                btnCancel.Focus();
                blnResult = base.ProcessCmdKey(ref msg, keyData);
            }
            else if (keyData == (System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.L))  //Alt + L
            {
                OnPressAltL(this, null);
                return true;
            }
            else if (keyData == (System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.G))  //Alt + G
            {
                OnPressAltG(this, null);
                return true;
            }
            else
            {
                blnResult = base.ProcessCmdKey(ref msg, keyData);
            }
            return blnResult;
        }
    }
}
