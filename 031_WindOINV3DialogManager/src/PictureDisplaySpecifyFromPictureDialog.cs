/*
 * Builds a double-buffered dialog with the offset label, OK and Cancel along one row, and turns
 * bare arrow keys into DirectionKeyDownEvent calls. Cancel carries DialogResult.Cancel and is the
 * CancelButton, so a click or Escape closes the form as cancelled; OK has no result of its own.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Rotation centre of a picture display picked on the picture itself (written from
    /// PictureDisplaySpecifyFromPictureDlgHandler).
    /// The handler sizes the form to the picture, paints it and the crosshair, moves the crosshair
    /// with the mouse, and with the arrow keys through DirectionKeyDownEvent; labelXY shows the offset.
    /// </summary>
    public class PictureDisplaySpecifyFromPictureDialog : Form
    {
        public delegate void DirectionKeyDown(Keys keyCode);

        /// <summary>
        /// Raised for the arrow keys, which the buttons would otherwise take as focus moves.
        /// </summary>
        public event DirectionKeyDown DirectionKeyDownEvent;

        private IContainer components = null;
        public DevComponents.DotNetBar.LabelX labelXY;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public PictureDisplaySpecifyFromPictureDialog()
        {
            InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData includes modifiers, so Shift+Up is not equal to Keys.Up and goes to base
            // processing. With no subscriber the arrows also fall through and move the focus
            // between the buttons as usual.
            if ((keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right)
                && DirectionKeyDownEvent != null)
            {
                DirectionKeyDownEvent(keyData);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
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
            this.labelXY = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            //
            // labelXY
            //
            this.labelXY.Location = new System.Drawing.Point(0, 109);
            this.labelXY.Name = "labelXY";
            this.labelXY.Size = new System.Drawing.Size(120, 23);
            this.labelXY.TabIndex = 0;
            //
            // btnOK
            //
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(128, 108);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(204, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // PictureDisplaySpecifyFromPictureDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.Controls.Add(this.labelXY);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PictureDisplaySpecifyFromPictureDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_DYNAMIC_ROTATION_SPECIFY_FROM_PICTURE_50";
            this.ResumeLayout(false);
        }
    }
}
