/*
 * Builds a fixed four-button question box whose buttons close it with a result. Enter presses Yes
 * and Escape presses Cancel, through AcceptButton and CancelButton.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Question box of the screen list (written from CustomMessageBoxHandler and its callers). The handler sets the caption and lblText;
    /// the caller takes the answer from ShowDialog: Yes, Yes to All (OK), No or Cancel.
    /// </summary>
    public class CustomMessageBox : Form
    {
        private IContainer components = null;
        public DevComponents.DotNetBar.LabelX lblText;
        public DevComponents.DotNetBar.ButtonX btnYes;
        public DevComponents.DotNetBar.ButtonX btnYesToAll;
        public DevComponents.DotNetBar.ButtonX btnNo;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public CustomMessageBox()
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
        /// Each button's DialogResult closes the modal box when clicked, and ShowDialog returns
        /// that value.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblText = new DevComponents.DotNetBar.LabelX();
            this.btnYes = new DevComponents.DotNetBar.ButtonX();
            this.btnYesToAll = new DevComponents.DotNetBar.ButtonX();
            this.btnNo = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            //
            // lblText
            //
            this.lblText.Location = new System.Drawing.Point(12, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(344, 48);
            this.lblText.TabIndex = 0;
            this.lblText.WordWrap = true;
            //
            // btnYes
            //
            this.btnYes.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnYes.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(12, 72);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(80, 24);
            this.btnYes.TabIndex = 1;
            this.btnYes.Tag = "TXT=WNV_YES_50";
            this.btnYes.Text = "Yes";
            //
            // btnYesToAll
            //
            this.btnYesToAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnYesToAll.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnYesToAll.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnYesToAll.Location = new System.Drawing.Point(98, 72);
            this.btnYesToAll.Name = "btnYesToAll";
            this.btnYesToAll.Size = new System.Drawing.Size(80, 24);
            this.btnYesToAll.TabIndex = 2;
            this.btnYesToAll.Tag = "TXT=WNV_YES_TO_ALL_50";
            this.btnYesToAll.Text = "Yes to All";
            //
            // btnNo
            //
            this.btnNo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNo.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Location = new System.Drawing.Point(184, 72);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(80, 24);
            this.btnNo.TabIndex = 3;
            this.btnNo.Tag = "TXT=WNV_NO_50";
            this.btnNo.Text = "No";
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(270, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // CustomMessageBox
            //
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(364, 108);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnYesToAll);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
