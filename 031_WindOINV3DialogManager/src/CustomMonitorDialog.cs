/*
 * Builds the monitor form from three docked areas: a read-only grid docked left that selects one
 * full row at a time, a panel of six buttons docked top, and a MonitorDataGridView filling the
 * rest.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Monitor of devices that the user lists (written from CustomMonitorDialogHandler). On the left the saved device lists, on the right
    /// the monitor list with the buttons that add devices, scripts and list files to it; the
    /// handler subscribes to every button and fills both grids.
    /// </summary>
    public class CustomMonitorDialog : Form
    {
        private IContainer components = null;
        public DevComponents.DotNetBar.Controls.DataGridViewX dgvDeviceAddress;
        public MonitorDataGridView dgvMonitors;
        private Panel pnlButtons;
        public DevComponents.DotNetBar.ButtonX btnDevice;
        public DevComponents.DotNetBar.ButtonX btnScript;
        public DevComponents.DotNetBar.ButtonX btnImport;
        public DevComponents.DotNetBar.ButtonX btnExport;
        public DevComponents.DotNetBar.ButtonX btnAddToList;
        public DevComponents.DotNetBar.ButtonX btnClear;

        public CustomMonitorDialog()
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
        /// Places buttons 84 pixels apart, 80 wide plus a 4-pixel gap: index 5 (Clear) starts at x
        /// = 4 + 5 * 84 = 424 and ends at 504, inside the 520-wide panel. The index also sets the
        /// tab order.
        /// </summary>
        private static DevComponents.DotNetBar.ButtonX CreateButton(string name, string text, int index)
        {
            DevComponents.DotNetBar.ButtonX button = new DevComponents.DotNetBar.ButtonX();
            button.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            button.Location = new System.Drawing.Point(4 + index * 84, 4);
            button.Name = name;
            button.Size = new System.Drawing.Size(80, 24);
            button.TabIndex = index;
            button.Text = text;
            return button;
        }

        /// <summary>
        /// dgvMonitors is added first because WinForms docks controls in reverse of their Controls
        /// order, so the fill grid takes only what remains: 670 - 150 = 520 pixels wide.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvDeviceAddress = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgvMonitors = new MonitorDataGridView();
            this.pnlButtons = new Panel();
            this.btnDevice = CreateButton("btnDevice", "Device", 0);
            this.btnScript = CreateButton("btnScript", "Script", 1);
            this.btnImport = CreateButton("btnImport", "Import", 2);
            this.btnExport = CreateButton("btnExport", "Export", 3);
            this.btnAddToList = CreateButton("btnAddToList", "Add to List", 4);
            this.btnClear = CreateButton("btnClear", "Clear", 5);
            ((ISupportInitialize)(this.dgvDeviceAddress)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // dgvDeviceAddress
            //
            this.dgvDeviceAddress.AllowUserToAddRows = false;
            this.dgvDeviceAddress.AllowUserToDeleteRows = false;
            this.dgvDeviceAddress.Dock = DockStyle.Left;
            this.dgvDeviceAddress.MultiSelect = false;
            this.dgvDeviceAddress.Name = "dgvDeviceAddress";
            this.dgvDeviceAddress.ReadOnly = true;
            this.dgvDeviceAddress.RowHeadersVisible = false;
            this.dgvDeviceAddress.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDeviceAddress.Size = new System.Drawing.Size(150, 300);
            this.dgvDeviceAddress.TabIndex = 0;
            //
            // pnlButtons
            //
            this.pnlButtons.Controls.Add(this.btnDevice);
            this.pnlButtons.Controls.Add(this.btnScript);
            this.pnlButtons.Controls.Add(this.btnImport);
            this.pnlButtons.Controls.Add(this.btnExport);
            this.pnlButtons.Controls.Add(this.btnAddToList);
            this.pnlButtons.Controls.Add(this.btnClear);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(520, 32);
            this.pnlButtons.TabIndex = 1;
            //
            // dgvMonitors
            //
            this.dgvMonitors.Dock = DockStyle.Fill;
            this.dgvMonitors.Name = "dgvMonitors";
            this.dgvMonitors.TabIndex = 2;
            //
            // CustomMonitorDialog
            //
            this.ClientSize = new System.Drawing.Size(670, 332);
            this.Controls.Add(this.dgvMonitors);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.dgvDeviceAddress);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomMonitorDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=WNV_CUSTOM_MONITOR_DIALOG_50";
            this.Text = "Custom Monitor";
            ((ISupportInitialize)(this.dgvDeviceAddress)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
