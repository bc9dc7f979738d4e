/*
 * Shows a warning text beside an icon on a white top panel, with a "do not show again" checkbox.
 * btnOK is both AcceptButton and CancelButton and returns DialogResult.Cancel. Enter, Escape and a
 * click on OK therefore all close the form the same way.
 */
namespace WindOINV3.DialogManager
{
    using DevComponents.DotNetBar;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ExclamationMessageBox : Form
    {
        private IContainer components = null;
        public LabelX lblMessage;
        public ButtonX btnOK;
        public PictureBox pictureBox1;
        private Panel panel1;
        /// <summary>
        /// Public so the caller can read Checked after the dialog closes.
        /// </summary>
        public CheckBox chkShowAgain;

        public ExclamationMessageBox()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExclamationMessageBox));
            this.lblMessage = new LabelX();
            this.btnOK = new ButtonX();
            this.pictureBox1 = new PictureBox();
            this.panel1 = new Panel();
            this.chkShowAgain = new CheckBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // lblMessage
            this.lblMessage.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblMessage.ForeColor = SystemColors.ControlText;
            this.lblMessage.Location = new Point(0x4d, 0x1d);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(0x127, 0x27);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Tag = "TXT=WNV_REUSE_SCREEN_DEVICE_REMOVED_ERROR_50";
            this.lblMessage.Text = "The device addresses not supported in this project were removed. Configure the valid device addresses.";
            this.lblMessage.TextLineAlignment = StringAlignment.Near;
            this.lblMessage.WordWrap = true;
            // btnOK
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = DialogResult.Cancel;
            this.btnOK.Location = new Point(0x11f, 0x6b);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x55, 30);
            this.btnOK.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 4;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // pictureBox1
            this.pictureBox1.ErrorImage = (Image)resources.GetObject("pictureBox1.ErrorImage");
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(0x1b, 0x1d);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x20, 30);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // panel1
            this.panel1.BackColor = SystemColors.ButtonHighlight;
            this.panel1.Controls.Add(this.chkShowAgain);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.lblMessage);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x180, 0x65);
            this.panel1.TabIndex = 6;
            // chkShowAgain
            this.chkShowAgain.AutoSize = true;
            this.chkShowAgain.Location = new Point(0x62, 0x4b);
            this.chkShowAgain.Name = "chkShowAgain";
            this.chkShowAgain.Size = new Size(0xb8, 0x11);
            this.chkShowAgain.TabIndex = 6;
            this.chkShowAgain.Tag = "TXT=WNV_DO_NOT_SHOW_ERROR_MESSAGE_AGAIN_50";
            this.chkShowAgain.Text = "Do not show this message again.";
            this.chkShowAgain.UseVisualStyleBackColor = true;
            // ExclamationMessageBox
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(0x180, 0x8f);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x80);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExclamationMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
