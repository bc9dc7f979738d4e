using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Monitor of the devices of the screen shown (written from ScreenMonitorDialogHandler and
    /// WNVMonitorManager). It holds the monitor
    /// list only; the handler fills it, places the dialog and keeps it refreshed.
    /// </summary>
    public class ScreenMonitorDialog : Form
    {
        private IContainer components = null;
        public MonitorDataGridView dgvMonitors;

        public ScreenMonitorDialog()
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

        private void InitializeComponent()
        {
            this.dgvMonitors = new MonitorDataGridView();
            this.SuspendLayout();
            //
            // dgvMonitors
            //
            this.dgvMonitors.Dock = DockStyle.Fill;
            this.dgvMonitors.Name = "dgvMonitors";
            this.dgvMonitors.TabIndex = 0;
            //
            // ScreenMonitorDialog
            //
            this.ClientSize = new System.Drawing.Size(520, 300);
            this.Controls.Add(this.dgvMonitors);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScreenMonitorDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=WNV_SCREEN_MONITOR_50";
            this.Text = "Screen Monitor";
            this.ResumeLayout(false);
        }
    }
}
