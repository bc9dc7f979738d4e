/*
 * Lists candidate stations and returns the one the user picks. LoadGridViewData keeps the given
 * list and adds one read-only row per entry, in list order. GetSelectedDriver maps the current row
 * index back into that list, so row i must stay entry i. OK is disabled when the list is empty.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WindOINV3.Common.CDC.SimulatorCDC;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Choice of the external device (station) that the ladder program simulates beside the
    /// panel (written from SimulatorFormHandler's association start). LoadGridViewData lists the devices, one row each; after OK
    /// GetSelectedDriver returns the device of the selected row.
    /// </summary>
    public class StationNumberSelectorDialog : Form
    {
        private IContainer components = null;
        private List<SimulatorStationSelectorCDC> driverList = new List<SimulatorStationSelectorCDC>();
        public DataGridView dgvStation;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public StationNumberSelectorDialog()
        {
            InitializeComponent();
        }

        public void LoadGridViewData(List<SimulatorStationSelectorCDC> drivers)
        {
            // Only the reference is stored. Adding or removing items in the caller's list after
            // loading would break the row-to-entry alignment.
            this.driverList = drivers;
            this.dgvStation.Rows.Clear();
            foreach (SimulatorStationSelectorCDC driver in drivers)
            {
                this.dgvStation.Rows.Add(driver.ExternalID, driver.ExternalName, driver.CommunicationDriver);
            }
            // With zero drivers there are no rows and OK is disabled, so only Cancel can close the
            // dialog.
            this.btnOK.Enabled = drivers.Count > 0;
        }

        public SimulatorStationSelectorCDC GetSelectedDriver()
        {
            // Example: the second row is current, so Index is 1 and driverList[1] is returned.
            // With no current row the result is null.
            return this.dgvStation.CurrentRow == null ? null : this.driverList[this.dgvStation.CurrentRow.Index];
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
            this.dgvStation = new DataGridView();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            ((ISupportInitialize)(this.dgvStation)).BeginInit();
            this.SuspendLayout();
            //
            // dgvStation
            //
            this.dgvStation.AllowUserToAddRows = false;
            this.dgvStation.AllowUserToDeleteRows = false;
            this.dgvStation.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvStation.Columns.Add("colExternalID", "No.");
            this.dgvStation.Columns.Add("colExternalName", "External Device");
            this.dgvStation.Columns.Add("colCommunicationDriver", "Communication Driver");
            this.dgvStation.Location = new System.Drawing.Point(12, 12);
            this.dgvStation.MultiSelect = false;
            this.dgvStation.Name = "dgvStation";
            this.dgvStation.ReadOnly = true;
            this.dgvStation.RowHeadersVisible = false;
            this.dgvStation.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvStation.Size = new System.Drawing.Size(360, 150);
            this.dgvStation.TabIndex = 0;
            //
            // btnOK
            //
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(206, 172);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            //
            // btnCancel
            //
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(292, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // StationNumberSelectorDialog
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 208);
            this.Controls.Add(this.dgvStation);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StationNumberSelectorDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Station Number";
            ((ISupportInitialize)(this.dgvStation)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
