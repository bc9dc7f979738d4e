/*
 * A small fixed-border dialog, laid out in code by InitializeComponent, with a caption, one text
 * box and OK and Cancel buttons for a protocol file name. Cancel carries DialogResult.Cancel, so
 * it closes a modal showing by itself. OK has no DialogResult, so clicking it closes nothing
 * unless a Click handler does.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Name of a user communication protocol file (written from ProtocolFileNameDlgHandler). The handler fills txtProtocolFileName with the protocol's name,
    /// checks the name typed on OK and closes the dialog; Cancel closes it unchanged.
    /// </summary>
    public class ProtocolFileNameDialog : Form
    {
        private IContainer components = null;
        private DevComponents.DotNetBar.LabelX lblProtocolFileName;
        public DevComponents.DotNetBar.Controls.TextBoxX txtProtocolFileName;
        public DevComponents.DotNetBar.ButtonX btnOk;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public ProtocolFileNameDialog()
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
            this.lblProtocolFileName = new DevComponents.DotNetBar.LabelX();
            this.txtProtocolFileName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            //
            // lblProtocolFileName
            //
            this.lblProtocolFileName.Location = new System.Drawing.Point(12, 14);
            this.lblProtocolFileName.Name = "lblProtocolFileName";
            this.lblProtocolFileName.Size = new System.Drawing.Size(90, 19);
            this.lblProtocolFileName.TabIndex = 0;
            this.lblProtocolFileName.Tag = "TXT=WNV_PROTOCOL_FILENAME_50";
            this.lblProtocolFileName.Text = "File name:";
            //
            // txtProtocolFileName
            //
            this.txtProtocolFileName.Border.Class = "TextBoxBorder";
            this.txtProtocolFileName.Location = new System.Drawing.Point(108, 12);
            this.txtProtocolFileName.Name = "txtProtocolFileName";
            this.txtProtocolFileName.Size = new System.Drawing.Size(250, 21);
            this.txtProtocolFileName.TabIndex = 1;
            //
            // btnOk
            //
            this.btnOk.AccessibleRole = AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOk.Location = new System.Drawing.Point(192, 46);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 2;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(278, 46);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // ProtocolFileNameDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 82);
            this.Controls.Add(this.lblProtocolFileName);
            this.Controls.Add(this.txtProtocolFileName);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProtocolFileNameDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_PROTOCOL_FILENAME_SETTING_50";
            this.ResumeLayout(false);
        }
    }
}
