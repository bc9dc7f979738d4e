/*
 * A fixed 240 by 28 control with a 24-pixel DotNetBar image button at the left and an auto-sized
 * name label 30 pixels to its right. Both are public fields, so the owner sets the image, the text
 * and the click handling on them directly.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserControls
{
    /// <summary>
    /// One external device of the host monitor (written from HostMonitorDialogHandler): an image button that shows and switches the
    /// connection, and the device's name beside it.
    /// </summary>
    public class ExternalDeviceButton : UserControl
    {
        private IContainer components = null;
        public DevComponents.DotNetBar.ButtonX btnExternalDevice;
        public Label lblDeviceName;

        public ExternalDeviceButton()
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
        /// Layout stays suspended while both children are placed and added, and a single
        /// PerformLayout then lays them out together.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnExternalDevice = new DevComponents.DotNetBar.ButtonX();
            this.lblDeviceName = new Label();
            this.SuspendLayout();
            //
            // btnExternalDevice
            //
            this.btnExternalDevice.Location = new System.Drawing.Point(0, 2);
            this.btnExternalDevice.Name = "btnExternalDevice";
            this.btnExternalDevice.Size = new System.Drawing.Size(24, 24);
            this.btnExternalDevice.TabIndex = 0;
            //
            // lblDeviceName
            //
            this.lblDeviceName.AutoSize = true;
            this.lblDeviceName.Location = new System.Drawing.Point(30, 7);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.TabIndex = 1;
            //
            // ExternalDeviceButton
            //
            this.Controls.Add(this.btnExternalDevice);
            this.Controls.Add(this.lblDeviceName);
            this.Name = "ExternalDeviceButton";
            this.Size = new System.Drawing.Size(240, 28);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
