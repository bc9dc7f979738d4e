using System;
using System.Windows.Forms;

using GartaVan.EIP.DataClasses;

namespace GartaVan.EIP.Dialog
{
    /// <summary>
    /// Asks for the first device from which the settings' devices are allocated. Device holds it
    /// in its device string form once the dialog closes with OK; an address that fails the
    /// EtherNet/IP device check is refused.
    /// </summary>
    public class EtherNetIPAllocationDialog : Form
    {
        private Label labelDevice;
        private TextBox textBoxDevice;
        private Button btnOk;
        private Button btnCancel;

        public string Device { get; private set; } = string.Empty;

        public EtherNetIPAllocationDialog()
        {
            this.labelDevice = new Label { Text = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_START_DEVICE_0", "Start device:"), Left = 8, Top = 11, Width = 100 };
            this.textBoxDevice = new TextBox { Left = 112, Top = 8, Width = 160 };
            this.btnOk = new Button { Text = "OK", Left = 112, Top = 40, Width = 76 };
            this.btnCancel = new Button { Text = "Cancel", Left = 196, Top = 40, Width = 76, DialogResult = DialogResult.Cancel };
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.Controls.AddRange(new Control[] { this.labelDevice, this.textBoxDevice, this.btnOk, this.btnCancel });
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 72);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_DEVICE_ALLOCATION_0", "Device Allocation");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string device = EtherNetIPManager.Instance.FuncGetDeviceDataString(this.textBoxDevice.Text);
            if (!EtherNetIPDataTable.CheckENIPDeviceAddress(device, false))
            {
                MessageBox.Show(EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_DEVICE_ERROR_0", "The device address is not valid."), EtherNetIPManager.Instance.FuncGlobalGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.textBoxDevice.Focus();
                return;
            }
            this.Device = device;
            this.DialogResult = DialogResult.OK;
        }
    }
}
