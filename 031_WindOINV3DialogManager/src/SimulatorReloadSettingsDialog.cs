/*
 * Offers two mutually exclusive reload options: loading the saved device values or clearing them.
 * Initial enables and pre-checks the boxes from its two flags. The two CheckedChanged handlers
 * then keep at most one box checked. OK and Cancel close the form through their DialogResult
 * values, with Enter and Esc mapped to them, so the caller should check the ShowDialog result
 * before reading the boxes.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Options of the simulator's reload (written from SimulatorFormHandler.StartReload). Initial says whether the communication driver has
    /// changed and whether saved device values exist; saved values can be loaded only when they
    /// exist and the driver is the same, and cleared only when they exist. The caller reads both
    /// check boxes after OK.
    /// </summary>
    public class SimulatorReloadSettingsDialog : Form
    {
        private IContainer components = null;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkLoadDeviceData;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkClearDevice;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public SimulatorReloadSettingsDialog()
        {
            InitializeComponent();
        }

        public void Initial(bool isDriverChanged, bool isDeviceFileExisted)
        {
            // Example: a saved file exists and the driver is unchanged (true, false), so loading
            // is enabled; if the driver changed (true, true), loading is disabled.
            this.chkLoadDeviceData.Enabled = isDeviceFileExisted && !isDriverChanged;
            // Loading starts checked whenever it is allowed, so the default choice is to load.
            this.chkLoadDeviceData.Checked = this.chkLoadDeviceData.Enabled;
            this.chkClearDevice.Enabled = isDeviceFileExisted;
            // Clearing always starts unchecked, so the boxes never open both checked.
            this.chkClearDevice.Checked = false;
        }

        /// <summary>
        /// Checking one box unchecks the other, so the boxes can never both be checked, though both
        /// may be unchecked.
        /// </summary>
        private void chkClearDevice_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkClearDevice.Checked)
            {
                // This raises chkLoadDeviceData_CheckedChanged, which does nothing for an
                // unchecked box, so the handlers do not loop.
                this.chkLoadDeviceData.Checked = false;
            }
        }

        private void chkLoadDeviceData_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkLoadDeviceData.Checked)
            {
                this.chkClearDevice.Checked = false;
            }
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
            this.chkLoadDeviceData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkClearDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            //
            // chkLoadDeviceData
            //
            this.chkLoadDeviceData.Location = new System.Drawing.Point(12, 12);
            this.chkLoadDeviceData.Name = "chkLoadDeviceData";
            this.chkLoadDeviceData.Size = new System.Drawing.Size(240, 20);
            this.chkLoadDeviceData.TabIndex = 0;
            this.chkLoadDeviceData.Text = "Load saved device values";
            this.chkLoadDeviceData.CheckedChanged += new System.EventHandler(this.chkLoadDeviceData_CheckedChanged);
            //
            // chkClearDevice
            //
            this.chkClearDevice.Location = new System.Drawing.Point(12, 38);
            this.chkClearDevice.Name = "chkClearDevice";
            this.chkClearDevice.Size = new System.Drawing.Size(240, 20);
            this.chkClearDevice.TabIndex = 1;
            this.chkClearDevice.Text = "Clear saved device values";
            this.chkClearDevice.CheckedChanged += new System.EventHandler(this.chkClearDevice_CheckedChanged);
            //
            // btnOK
            //
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(86, 70);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            //
            // btnCancel
            //
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(172, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // SimulatorReloadSettingsDialog
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(264, 106);
            this.Controls.Add(this.chkLoadDeviceData);
            this.Controls.Add(this.chkClearDevice);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimulatorReloadSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Reload";
            this.ResumeLayout(false);
        }
    }
}
