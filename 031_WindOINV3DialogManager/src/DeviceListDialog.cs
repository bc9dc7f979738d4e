/*
 * Builds the layout of a fixed-size device list dialog and attaches no event handlers itself. OK
 * starts disabled, and Cancel closes the form with DialogResult.Cancel through both its own
 * DialogResult and the form's CancelButton, so Esc does the same.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Choice of devices from a device list file for the custom monitor (written from
    /// DeviceListDialogHandler). The handler
    /// opens the file through btnListFile, lists its devices in lstDevice, enables OK while any is
    /// selected and adds the selected ones on OK.
    /// </summary>
    public class DeviceListDialog : Form
    {
        private IContainer components = null;
        public DevComponents.DotNetBar.Controls.TextBoxX txtListFileName;
        public DevComponents.DotNetBar.ButtonX btnListFile;
        /// <summary>
        /// MultiExtended lets the user pick several devices with Shift and Ctrl.
        /// </summary>
        public ListBox lstDevice;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public DeviceListDialog()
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
            this.txtListFileName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnListFile = new DevComponents.DotNetBar.ButtonX();
            this.lstDevice = new ListBox();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            //
            // txtListFileName
            //
            this.txtListFileName.Location = new System.Drawing.Point(12, 12);
            this.txtListFileName.Name = "txtListFileName";
            this.txtListFileName.ReadOnly = true;
            this.txtListFileName.Size = new System.Drawing.Size(214, 21);
            this.txtListFileName.TabIndex = 0;
            //
            // btnListFile
            //
            this.btnListFile.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnListFile.Location = new System.Drawing.Point(232, 11);
            this.btnListFile.Name = "btnListFile";
            this.btnListFile.Size = new System.Drawing.Size(40, 23);
            this.btnListFile.TabIndex = 1;
            this.btnListFile.Text = "...";
            //
            // lstDevice
            //
            this.lstDevice.Location = new System.Drawing.Point(12, 40);
            this.lstDevice.Name = "lstDevice";
            this.lstDevice.SelectionMode = SelectionMode.MultiExtended;
            this.lstDevice.Size = new System.Drawing.Size(260, 160);
            this.lstDevice.TabIndex = 2;
            //
            // btnOK
            //
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(106, 210);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            //
            // btnCancel
            //
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(192, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // DeviceListDialog
            //
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 246);
            this.Controls.Add(this.txtListFileName);
            this.Controls.Add(this.btnListFile);
            this.Controls.Add(this.lstDevice);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceListDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Device List";
            this.ResumeLayout(false);
        }
    }
}
