/*
 * Lays out a fixed-size question: a wrapped message, then Current and Imported columns for font,
 * colour and wrapped text, then four buttons whose DialogResult closes the form. Captions, buttons
 * and the form carry TXT= resource keys in Tag beside an English default Text.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Text manager import question (written from ImportConfirmationDialogHandler and its caller in
    /// TextBrowserDialogHandler). It shows the
    /// stored entry beside the imported one (font, colour and text); the caller reads DialogResult:
    /// Yes overwrites the entry, Yes to All (OK) overwrites every later conflict too, No skips it and
    /// Cancel stops the import.
    /// </summary>
    public class ImportConfirmationDialog : Form
    {
        private IContainer components = null;
        public DevComponents.DotNetBar.LabelX lblMessage1;
        private DevComponents.DotNetBar.LabelX lblCurrent;
        private DevComponents.DotNetBar.LabelX lblImported;
        private DevComponents.DotNetBar.LabelX lblFontCaption;
        /// <summary>
        /// The value labels get no text here, so the caller fills them; column one starts at x 110
        /// and column two at x 272.
        /// </summary>
        public DevComponents.DotNetBar.LabelX lblFont1;
        public DevComponents.DotNetBar.LabelX lblFont2;
        private DevComponents.DotNetBar.LabelX lblTextColorCaption;
        /// <summary>
        /// A 16 by 16 label placed to the left of the matching colour name label.
        /// </summary>
        public DevComponents.DotNetBar.LabelX lblColor1;
        public DevComponents.DotNetBar.LabelX lblTextColor1;
        public DevComponents.DotNetBar.LabelX lblColor2;
        public DevComponents.DotNetBar.LabelX lblTextColor2;
        private DevComponents.DotNetBar.LabelX lblTextCaption;
        public DevComponents.DotNetBar.LabelX lblText1;
        public DevComponents.DotNetBar.LabelX lblText2;
        public DevComponents.DotNetBar.ButtonX btnYes;
        /// <summary>
        /// Yes to All returns DialogResult.OK rather than Yes, so the caller can tell it apart from
        /// a single Yes.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnYesToAll;
        public DevComponents.DotNetBar.ButtonX btnNo;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public ImportConfirmationDialog()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter chooses Yes through AcceptButton, and Esc chooses Cancel through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage1 = new DevComponents.DotNetBar.LabelX();
            this.lblCurrent = new DevComponents.DotNetBar.LabelX();
            this.lblImported = new DevComponents.DotNetBar.LabelX();
            this.lblFontCaption = new DevComponents.DotNetBar.LabelX();
            this.lblFont1 = new DevComponents.DotNetBar.LabelX();
            this.lblFont2 = new DevComponents.DotNetBar.LabelX();
            this.lblTextColorCaption = new DevComponents.DotNetBar.LabelX();
            this.lblColor1 = new DevComponents.DotNetBar.LabelX();
            this.lblTextColor1 = new DevComponents.DotNetBar.LabelX();
            this.lblColor2 = new DevComponents.DotNetBar.LabelX();
            this.lblTextColor2 = new DevComponents.DotNetBar.LabelX();
            this.lblTextCaption = new DevComponents.DotNetBar.LabelX();
            this.lblText1 = new DevComponents.DotNetBar.LabelX();
            this.lblText2 = new DevComponents.DotNetBar.LabelX();
            this.btnYes = new DevComponents.DotNetBar.ButtonX();
            this.btnYesToAll = new DevComponents.DotNetBar.ButtonX();
            this.btnNo = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            //
            // lblMessage1
            //
            this.lblMessage1.Location = new System.Drawing.Point(12, 12);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.TabIndex = 0;
            this.lblMessage1.Size = new System.Drawing.Size(420, 32);
            this.lblMessage1.WordWrap = true;
            //
            // lblCurrent
            //
            this.lblCurrent.Location = new System.Drawing.Point(110, 50);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.TabIndex = 1;
            this.lblCurrent.Size = new System.Drawing.Size(160, 19);
            this.lblCurrent.Tag = "TXT=WNV_TXT_MGR_IMPORT_CONFIRMATION_CURRENT_50";
            this.lblCurrent.Text = "Current";
            //
            // lblImported
            //
            this.lblImported.Location = new System.Drawing.Point(272, 50);
            this.lblImported.Name = "lblImported";
            this.lblImported.TabIndex = 2;
            this.lblImported.Size = new System.Drawing.Size(160, 19);
            this.lblImported.Tag = "TXT=WNV_TXT_MGR_IMPORT_CONFIRMATION_IMPORTED_50";
            this.lblImported.Text = "Imported";
            //
            // lblFontCaption
            //
            this.lblFontCaption.Location = new System.Drawing.Point(12, 74);
            this.lblFontCaption.Name = "lblFontCaption";
            this.lblFontCaption.TabIndex = 3;
            this.lblFontCaption.Size = new System.Drawing.Size(92, 19);
            this.lblFontCaption.Tag = "TXT=WNV_TXT_MGR_IMPORT_CONFIRMATION_FONT_50";
            this.lblFontCaption.Text = "Font:";
            //
            // lblFont1
            //
            this.lblFont1.Location = new System.Drawing.Point(110, 74);
            this.lblFont1.Name = "lblFont1";
            this.lblFont1.TabIndex = 4;
            this.lblFont1.Size = new System.Drawing.Size(160, 19);
            //
            // lblFont2
            //
            this.lblFont2.Location = new System.Drawing.Point(272, 74);
            this.lblFont2.Name = "lblFont2";
            this.lblFont2.TabIndex = 5;
            this.lblFont2.Size = new System.Drawing.Size(160, 19);
            //
            // lblTextColorCaption
            //
            this.lblTextColorCaption.Location = new System.Drawing.Point(12, 98);
            this.lblTextColorCaption.Name = "lblTextColorCaption";
            this.lblTextColorCaption.TabIndex = 6;
            this.lblTextColorCaption.Size = new System.Drawing.Size(92, 19);
            this.lblTextColorCaption.Tag = "TXT=WNV_TXT_MGR_IMPORT_CONFIRMATION_COLOR_50";
            this.lblTextColorCaption.Text = "Text color:";
            //
            // lblColor1
            //
            this.lblColor1.Location = new System.Drawing.Point(110, 100);
            this.lblColor1.Name = "lblColor1";
            this.lblColor1.TabIndex = 7;
            this.lblColor1.Size = new System.Drawing.Size(16, 16);
            //
            // lblTextColor1
            //
            this.lblTextColor1.Location = new System.Drawing.Point(130, 98);
            this.lblTextColor1.Name = "lblTextColor1";
            this.lblTextColor1.TabIndex = 8;
            this.lblTextColor1.Size = new System.Drawing.Size(140, 19);
            //
            // lblColor2
            //
            this.lblColor2.Location = new System.Drawing.Point(272, 100);
            this.lblColor2.Name = "lblColor2";
            this.lblColor2.TabIndex = 9;
            this.lblColor2.Size = new System.Drawing.Size(16, 16);
            //
            // lblTextColor2
            //
            this.lblTextColor2.Location = new System.Drawing.Point(292, 98);
            this.lblTextColor2.Name = "lblTextColor2";
            this.lblTextColor2.TabIndex = 10;
            this.lblTextColor2.Size = new System.Drawing.Size(140, 19);
            //
            // lblTextCaption
            //
            this.lblTextCaption.Location = new System.Drawing.Point(12, 122);
            this.lblTextCaption.Name = "lblTextCaption";
            this.lblTextCaption.TabIndex = 11;
            this.lblTextCaption.Size = new System.Drawing.Size(92, 19);
            this.lblTextCaption.Tag = "TXT=WNV_TXT_MGR_IMPORT_CONFIRMATION_TEXT_50";
            this.lblTextCaption.Text = "Text:";
            //
            // lblText1
            //
            this.lblText1.Location = new System.Drawing.Point(110, 122);
            this.lblText1.Name = "lblText1";
            this.lblText1.TabIndex = 12;
            this.lblText1.Size = new System.Drawing.Size(160, 48);
            this.lblText1.WordWrap = true;
            //
            // lblText2
            //
            this.lblText2.Location = new System.Drawing.Point(272, 122);
            this.lblText2.Name = "lblText2";
            this.lblText2.TabIndex = 13;
            this.lblText2.Size = new System.Drawing.Size(160, 48);
            this.lblText2.WordWrap = true;
            //
            // btnYes
            //
            this.btnYes.AccessibleRole = AccessibleRole.PushButton;
            this.btnYes.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnYes.DialogResult = DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(96, 180);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(80, 24);
            this.btnYes.TabIndex = 14;
            this.btnYes.Tag = "TXT=WNV_YES_50";
            this.btnYes.Text = "Yes";
            //
            // btnYesToAll
            //
            this.btnYesToAll.AccessibleRole = AccessibleRole.PushButton;
            this.btnYesToAll.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnYesToAll.DialogResult = DialogResult.OK;
            this.btnYesToAll.Location = new System.Drawing.Point(182, 180);
            this.btnYesToAll.Name = "btnYesToAll";
            this.btnYesToAll.Size = new System.Drawing.Size(80, 24);
            this.btnYesToAll.TabIndex = 15;
            this.btnYesToAll.Tag = "TXT=WNV_YES_TO_ALL_50";
            this.btnYesToAll.Text = "Yes to All";
            //
            // btnNo
            //
            this.btnNo.AccessibleRole = AccessibleRole.PushButton;
            this.btnNo.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnNo.DialogResult = DialogResult.No;
            this.btnNo.Location = new System.Drawing.Point(268, 180);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(80, 24);
            this.btnNo.TabIndex = 16;
            this.btnNo.Tag = "TXT=WNV_NO_50";
            this.btnNo.Text = "No";
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(354, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // ImportConfirmationDialog
            //
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 216);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.lblImported);
            this.Controls.Add(this.lblFontCaption);
            this.Controls.Add(this.lblFont1);
            this.Controls.Add(this.lblFont2);
            this.Controls.Add(this.lblTextColorCaption);
            this.Controls.Add(this.lblColor1);
            this.Controls.Add(this.lblTextColor1);
            this.Controls.Add(this.lblColor2);
            this.Controls.Add(this.lblTextColor2);
            this.Controls.Add(this.lblTextCaption);
            this.Controls.Add(this.lblText1);
            this.Controls.Add(this.lblText2);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnYesToAll);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportConfirmationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_TXT_MGR_IMPORT_CONFIRMATION_TITLE_50";
            this.ResumeLayout(false);
        }
    }
}
