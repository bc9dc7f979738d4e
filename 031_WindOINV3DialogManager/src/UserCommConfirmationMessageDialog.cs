/*
 * Asks a three-way question whose text is supplied by the caller through lblMessage. Each button
 * carries its own DialogResult, so any click ends ShowDialog with Yes, No or Cancel. Enter maps to
 * Yes and Escape to Cancel.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Question shown when a protocol file name already exists (written from
    /// UserCommConfirmationMessageHandler and ProtocolFileNameDlgHandler). The handler sets lblMessage; the caller reads the answer from
    /// DialogResult: Yes, No or Cancel, one button each.
    /// </summary>
    public class UserCommConfirmationMessageDialog : Form
    {
        private IContainer components = null;
        public DevComponents.DotNetBar.LabelX lblMessage;
        public DevComponents.DotNetBar.ButtonX btnYes;
        public DevComponents.DotNetBar.ButtonX btnNo;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public UserCommConfirmationMessageDialog()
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
        /// The label is empty until the caller sets it. WordWrap lets long messages wrap within its
        /// 330 by 48 area.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new DevComponents.DotNetBar.LabelX();
            this.btnYes = new DevComponents.DotNetBar.ButtonX();
            this.btnNo = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            //
            // lblMessage
            //
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(330, 48);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.WordWrap = true;
            //
            // btnYes
            //
            this.btnYes.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnYes.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(90, 72);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(80, 24);
            this.btnYes.TabIndex = 1;
            this.btnYes.Tag = "TXT=WNV_YES_50";
            this.btnYes.Text = "Yes";
            //
            // btnNo
            //
            this.btnNo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNo.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Location = new System.Drawing.Point(176, 72);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(80, 24);
            this.btnNo.TabIndex = 2;
            this.btnNo.Tag = "TXT=WNV_NO_50";
            this.btnNo.Text = "No";
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(262, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // UserCommConfirmationMessageDialog
            //
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(354, 108);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserCommConfirmationMessageDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = WindOINV3.CDC.HGDefines.CON_MESSAGE_TITLE;
            this.ResumeLayout(false);
        }
    }
}
