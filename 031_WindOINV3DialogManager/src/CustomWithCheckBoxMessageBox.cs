/*
 * Builds a modal Yes/No form of fixed size, centred on its parent, with no icon, taskbar entry,
 * minimise or maximise box. The constructor lays out the two public buttons once.
 */
namespace WindOINV3.DialogManager
{
    using DevComponents.DotNetBar;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Yes/No question box of the panel communication (written from
    /// CustomWithCheckBoxMessageBoxHandler).
    /// The handler sets the caption and closes it with Yes or No.
    /// </summary>
    public class CustomWithCheckBoxMessageBox : Form
    {
        private IContainer components = null;
        public ButtonX btnYes;
        public ButtonX btnNo;

        public CustomWithCheckBoxMessageBox()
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

        /// <summary>
        /// Each button's Tag carries a TXT= key beside its shown English text, so keep the two in
        /// step when relabelling.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnYes = new ButtonX();
            this.btnNo = new ButtonX();
            this.SuspendLayout();
            // btnYes
            this.btnYes.AccessibleRole = AccessibleRole.PushButton;
            this.btnYes.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnYes.Location = new Point(110, 60);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new Size(80, 24);
            this.btnYes.TabIndex = 0;
            this.btnYes.Tag = "TXT=WNV_YES_50";
            this.btnYes.Text = "Yes";
            // btnNo
            this.btnNo.AccessibleRole = AccessibleRole.PushButton;
            this.btnNo.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnNo.Location = new Point(196, 60);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new Size(80, 24);
            this.btnNo.TabIndex = 1;
            this.btnNo.Tag = "TXT=WNV_NO_50";
            this.btnNo.Text = "No";
            // CustomWithCheckBoxMessageBox
            this.ClientSize = new Size(288, 96);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomWithCheckBoxMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
