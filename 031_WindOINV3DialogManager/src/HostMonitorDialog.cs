/*
 * Builds the host monitor window, which cannot be minimized or maximized. A scrolling panel fills
 * the client area above a one-label status strip. Both are public so code outside the form can
 * fill them.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Monitor of the host communication with each external device (written from
    /// HostMonitorDialogHandler). The handler
    /// adds one ExternalDeviceButton a device to pnlExternalDevices and writes the device count
    /// into the status bar.
    /// </summary>
    public class HostMonitorDialog : Form
    {
        private IContainer components = null;
        public Panel pnlExternalDevices;
        private StatusStrip statusStrip;
        public ToolStripStatusLabel stlObjects;

        public HostMonitorDialog()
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
        /// The status strip is added after the fill-docked panel, so it is docked first and the
        /// panel takes only the space left above it.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlExternalDevices = new Panel();
            this.statusStrip = new StatusStrip();
            this.stlObjects = new ToolStripStatusLabel();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlExternalDevices
            //
            this.pnlExternalDevices.AutoScroll = true;
            this.pnlExternalDevices.Dock = DockStyle.Fill;
            this.pnlExternalDevices.Name = "pnlExternalDevices";
            this.pnlExternalDevices.TabIndex = 0;
            //
            // statusStrip
            //
            this.statusStrip.Items.Add(this.stlObjects);
            this.statusStrip.Name = "statusStrip";
            //
            // stlObjects
            //
            this.stlObjects.Name = "stlObjects";
            //
            // HostMonitorDialog
            //
            this.ClientSize = new System.Drawing.Size(300, 240);
            this.Controls.Add(this.pnlExternalDevices);
            this.Controls.Add(this.statusStrip);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HostMonitorDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Host Monitor";
            this.statusStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
