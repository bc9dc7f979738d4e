/*
 * Builds a fixed dialog with an icon box, a wrapping message label, four buttons in a row and
 * three radio buttons that start hidden. No button has a DialogResult and the form sets no Accept
 * or Cancel button, so a click does not close the box by itself. The radio buttons are given no
 * Location, so they sit at the form's origin.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Confirmation box with Yes, Yes to All, No and Cancel (written from its handlers, 052's
    /// ConfirmationMessageBoxHandler, 023's ConformationMessageBoxHandler and
    /// DRAVEVIOImportConfrimDlgHandler). The
    /// handlers set the caption and lblMessage, take the answer from the button clicked and close the
    /// box; for the monitor question they show the three hidden radio buttons instead.
    /// </summary>
    public class ConformationMessageBox : Form
    {
        private IContainer components = null;
        public PictureBox pictureBox1;
        public DevComponents.DotNetBar.LabelX lblMessage;
        public DevComponents.DotNetBar.ButtonX btnYes;
        public DevComponents.DotNetBar.ButtonX btnYesToAll;
        public DevComponents.DotNetBar.ButtonX btnNo;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public RadioButton rdDisconnectDevice;
        public RadioButton rdChangeMode;
        public RadioButton rdStopMonitor;

        public ConformationMessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The container is disposed only on an explicit Dispose, not from a finalizer, before the
        /// base form disposes its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.lblMessage = new DevComponents.DotNetBar.LabelX();
            this.btnYes = new DevComponents.DotNetBar.ButtonX();
            this.btnYesToAll = new DevComponents.DotNetBar.ButtonX();
            this.btnNo = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.rdDisconnectDevice = new RadioButton();
            this.rdChangeMode = new RadioButton();
            this.rdStopMonitor = new RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            //
            // pictureBox1
            //
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            //
            // lblMessage
            //
            this.lblMessage.Location = new System.Drawing.Point(70, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(295, 48);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.WordWrap = true;
            //
            // btnYes
            //
            this.btnYes.AccessibleRole = AccessibleRole.PushButton;
            this.btnYes.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnYes.Location = new System.Drawing.Point(12, 72);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(80, 24);
            this.btnYes.TabIndex = 2;
            this.btnYes.Tag = "TXT=WNV_YES_50";
            this.btnYes.Text = "Yes";
            //
            // btnYesToAll
            //
            this.btnYesToAll.AccessibleRole = AccessibleRole.PushButton;
            this.btnYesToAll.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnYesToAll.Location = new System.Drawing.Point(98, 72);
            this.btnYesToAll.Name = "btnYesToAll";
            this.btnYesToAll.Size = new System.Drawing.Size(80, 24);
            this.btnYesToAll.TabIndex = 3;
            this.btnYesToAll.Tag = "TXT=WNV_YES_TO_ALL_50";
            this.btnYesToAll.Text = "Yes to All";
            //
            // btnNo
            //
            this.btnNo.AccessibleRole = AccessibleRole.PushButton;
            this.btnNo.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnNo.Location = new System.Drawing.Point(184, 72);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(80, 24);
            this.btnNo.TabIndex = 4;
            this.btnNo.Tag = "TXT=WNV_NO_50";
            this.btnNo.Text = "No";
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(270, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // rdDisconnectDevice
            //
            this.rdDisconnectDevice.AutoSize = true;
            this.rdDisconnectDevice.Name = "rdDisconnectDevice";
            this.rdDisconnectDevice.TabIndex = 6;
            this.rdDisconnectDevice.Tag = "TXT=WNV_MONITOR_DISCONNECT_DEVICE_50";
            this.rdDisconnectDevice.Text = "Disconnect the device";
            this.rdDisconnectDevice.Visible = false;
            //
            // rdChangeMode
            //
            this.rdChangeMode.AutoSize = true;
            this.rdChangeMode.Name = "rdChangeMode";
            this.rdChangeMode.TabIndex = 7;
            this.rdChangeMode.Tag = "TXT=WNV_MONITOR_CHANGE_MODE_50";
            this.rdChangeMode.Text = "Change the mode";
            this.rdChangeMode.Visible = false;
            //
            // rdStopMonitor
            //
            this.rdStopMonitor.AutoSize = true;
            this.rdStopMonitor.Name = "rdStopMonitor";
            this.rdStopMonitor.TabIndex = 8;
            this.rdStopMonitor.Tag = "TXT=WNV_MONITOR_STOP_MONITOR_50";
            this.rdStopMonitor.Text = "Stop monitoring";
            this.rdStopMonitor.Visible = false;
            //
            // ConformationMessageBox
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 108);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnYesToAll);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.rdDisconnectDevice);
            this.Controls.Add(this.rdChangeMode);
            this.Controls.Add(this.rdStopMonitor);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConformationMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
