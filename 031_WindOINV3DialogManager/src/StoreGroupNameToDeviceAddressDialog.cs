/*
 * Lays out a fixed dialog with a device-address text box, a "..." button beside it, a label below
 * for the range, and OK and Cancel. The editable controls are public so code outside the form
 * reads and fills them. No event handlers are attached here.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Device that receives a group name (written from StoreGroupNameToDeviceAddressDlgHandler): the top word device, typed or picked with the button,
    /// and the range it covers in lblTopDeviceAddressRange. The handler checks the device on OK and
    /// closes the dialog.
    /// </summary>
    public class StoreGroupNameToDeviceAddressDialog : Form
    {
        private IContainer components = null;
        private DevComponents.DotNetBar.LabelX lblTopDeviceAddress;
        public DevComponents.DotNetBar.Controls.TextBoxX txtTopDeviceAddress;
        public DevComponents.DotNetBar.ButtonX btnTopDeviceAddress;
        /// <summary>
        /// Gets no Tag or Text here, so it stays blank until its Text is set from outside.
        /// </summary>
        public DevComponents.DotNetBar.LabelX lblTopDeviceAddressRange;
        public DevComponents.DotNetBar.ButtonX btnOk;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public StoreGroupNameToDeviceAddressDialog()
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
            this.lblTopDeviceAddress = new DevComponents.DotNetBar.LabelX();
            this.txtTopDeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnTopDeviceAddress = new DevComponents.DotNetBar.ButtonX();
            this.lblTopDeviceAddressRange = new DevComponents.DotNetBar.LabelX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            //
            // lblTopDeviceAddress
            //
            this.lblTopDeviceAddress.Location = new System.Drawing.Point(12, 14);
            this.lblTopDeviceAddress.Name = "lblTopDeviceAddress";
            this.lblTopDeviceAddress.Size = new System.Drawing.Size(110, 19);
            this.lblTopDeviceAddress.TabIndex = 0;
            this.lblTopDeviceAddress.Tag = "TXT=WNV_TOP_DEVICE_ADDRESS_50";
            this.lblTopDeviceAddress.Text = "Top device address:";
            //
            // txtTopDeviceAddress
            //
            this.txtTopDeviceAddress.Border.Class = "TextBoxBorder";
            this.txtTopDeviceAddress.Location = new System.Drawing.Point(128, 12);
            this.txtTopDeviceAddress.Name = "txtTopDeviceAddress";
            this.txtTopDeviceAddress.Size = new System.Drawing.Size(150, 21);
            this.txtTopDeviceAddress.TabIndex = 1;
            //
            // btnTopDeviceAddress
            //
            this.btnTopDeviceAddress.AccessibleRole = AccessibleRole.PushButton;
            this.btnTopDeviceAddress.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnTopDeviceAddress.Location = new System.Drawing.Point(282, 11);
            this.btnTopDeviceAddress.Name = "btnTopDeviceAddress";
            this.btnTopDeviceAddress.Size = new System.Drawing.Size(26, 23);
            this.btnTopDeviceAddress.TabIndex = 2;
            this.btnTopDeviceAddress.Text = "...";
            //
            // lblTopDeviceAddressRange
            //
            this.lblTopDeviceAddressRange.Location = new System.Drawing.Point(128, 38);
            this.lblTopDeviceAddressRange.Name = "lblTopDeviceAddressRange";
            this.lblTopDeviceAddressRange.Size = new System.Drawing.Size(230, 19);
            this.lblTopDeviceAddressRange.TabIndex = 3;
            //
            // btnOk
            //
            this.btnOk.AccessibleRole = AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOk.Location = new System.Drawing.Point(192, 68);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 4;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(278, 68);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // StoreGroupNameToDeviceAddressDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 104);
            this.Controls.Add(this.lblTopDeviceAddress);
            this.Controls.Add(this.txtTopDeviceAddress);
            this.Controls.Add(this.btnTopDeviceAddress);
            this.Controls.Add(this.lblTopDeviceAddressRange);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StoreGroupNameToDeviceAddressDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_STORE_GROUP_NAME_TO_DEVICE_ADDRESS_50";
            this.ResumeLayout(false);
        }
    }
}
