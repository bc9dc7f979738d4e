/*
 * Lays out the address form: the address field, a reference-device check box with the top device
 * address field, its browse button and range label, then a comment, OK and Cancel. The controls
 * the handler reads or fills are public. No events are wired here, and no AcceptButton,
 * CancelButton or button DialogResult is set, so closing is left to outside code.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// One e-mail address of the address book (written from EMailAddressIndividualDlgHandler): a typed address, or the top device address of a
    /// reference device that holds it (its range shown in lblRange), and a comment. The handler fills
    /// it, checks it on OK, keeps the answer in its own DialogResult and closes it.
    /// </summary>
    public class EMailAddressIndividualDialog : Form
    {
        private IContainer components = null;
        private DevComponents.DotNetBar.LabelX lblEmailAddress;
        public DevComponents.DotNetBar.Controls.TextBoxX txtEmailAddress;
        public CheckBox chkUseReferenceDevice;
        /// <summary>
        /// These three reference-device controls start disabled, and nothing in this class enables
        /// them.
        /// </summary>
        public DevComponents.DotNetBar.LabelX lblTopDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtTopDeviceAddress;
        public DevComponents.DotNetBar.ButtonX btnTopDeviceAddress;
        public DevComponents.DotNetBar.LabelX lblRange;
        private DevComponents.DotNetBar.LabelX lblComment;
        public DevComponents.DotNetBar.Controls.TextBoxX txtComment;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public EMailAddressIndividualDialog()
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
            this.lblEmailAddress = new DevComponents.DotNetBar.LabelX();
            this.txtEmailAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkUseReferenceDevice = new CheckBox();
            this.lblTopDevice = new DevComponents.DotNetBar.LabelX();
            this.txtTopDeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnTopDeviceAddress = new DevComponents.DotNetBar.ButtonX();
            this.lblRange = new DevComponents.DotNetBar.LabelX();
            this.lblComment = new DevComponents.DotNetBar.LabelX();
            this.txtComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            //
            // lblEmailAddress
            //
            this.lblEmailAddress.Location = new System.Drawing.Point(12, 14);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Size = new System.Drawing.Size(110, 19);
            this.lblEmailAddress.TabIndex = 0;
            this.lblEmailAddress.Tag = "TXT=WNV_EMAIL_ADDRESS_50";
            this.lblEmailAddress.Text = "E-mail address:";
            //
            // txtEmailAddress
            //
            this.txtEmailAddress.Border.Class = "TextBoxBorder";
            this.txtEmailAddress.Location = new System.Drawing.Point(128, 12);
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new System.Drawing.Size(280, 21);
            this.txtEmailAddress.TabIndex = 1;
            //
            // chkUseReferenceDevice
            //
            this.chkUseReferenceDevice.Location = new System.Drawing.Point(12, 42);
            this.chkUseReferenceDevice.Name = "chkUseReferenceDevice";
            this.chkUseReferenceDevice.Size = new System.Drawing.Size(300, 19);
            this.chkUseReferenceDevice.TabIndex = 2;
            this.chkUseReferenceDevice.Tag = "TXT=WNV_EMAIL_USE_REFERENCE_DEVICE_50";
            this.chkUseReferenceDevice.Text = "Use reference device";
            //
            // lblTopDevice
            //
            this.lblTopDevice.Location = new System.Drawing.Point(30, 70);
            this.lblTopDevice.Name = "lblTopDevice";
            this.lblTopDevice.Size = new System.Drawing.Size(92, 19);
            this.lblTopDevice.TabIndex = 3;
            this.lblTopDevice.Enabled = false;
            this.lblTopDevice.Tag = "TXT=WNV_EMAIL_TOP_DEVICE_ADDRESS_50";
            this.lblTopDevice.Text = "Top device:";
            //
            // txtTopDeviceAddress
            //
            this.txtTopDeviceAddress.Border.Class = "TextBoxBorder";
            this.txtTopDeviceAddress.Location = new System.Drawing.Point(128, 68);
            this.txtTopDeviceAddress.Name = "txtTopDeviceAddress";
            this.txtTopDeviceAddress.Size = new System.Drawing.Size(150, 21);
            this.txtTopDeviceAddress.TabIndex = 4;
            this.txtTopDeviceAddress.Enabled = false;
            //
            // btnTopDeviceAddress
            //
            this.btnTopDeviceAddress.AccessibleRole = AccessibleRole.PushButton;
            this.btnTopDeviceAddress.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnTopDeviceAddress.Location = new System.Drawing.Point(282, 67);
            this.btnTopDeviceAddress.Name = "btnTopDeviceAddress";
            this.btnTopDeviceAddress.Size = new System.Drawing.Size(26, 23);
            this.btnTopDeviceAddress.TabIndex = 5;
            this.btnTopDeviceAddress.Enabled = false;
            this.btnTopDeviceAddress.Text = "...";
            //
            // lblRange
            //
            this.lblRange.Location = new System.Drawing.Point(314, 70);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(94, 19);
            this.lblRange.TabIndex = 6;
            //
            // lblComment
            //
            this.lblComment.Location = new System.Drawing.Point(12, 100);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(110, 19);
            this.lblComment.TabIndex = 7;
            this.lblComment.Tag = "TXT=WNV_EMAIL_COMMENT_50";
            this.lblComment.Text = "Comment:";
            //
            // txtComment
            //
            this.txtComment.Border.Class = "TextBoxBorder";
            this.txtComment.Location = new System.Drawing.Point(128, 98);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(280, 21);
            this.txtComment.TabIndex = 8;
            //
            // btnOK
            //
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(242, 134);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 9;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(328, 134);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // EMailAddressIndividualDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 170);
            this.Controls.Add(this.lblEmailAddress);
            this.Controls.Add(this.txtEmailAddress);
            this.Controls.Add(this.chkUseReferenceDevice);
            this.Controls.Add(this.lblTopDevice);
            this.Controls.Add(this.txtTopDeviceAddress);
            this.Controls.Add(this.btnTopDeviceAddress);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EMailAddressIndividualDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_EMAIL_ADDRESS_INDIVIDUAL_50";
            this.ResumeLayout(false);
        }
    }
}
