using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindOINV4.CommonDialog
{
    /// <summary>
    /// About box opened from the options dialog and the main program's help menu: the program's
    /// name and version, followed by the trial text when the main program runs as a trial.
    /// </summary>
    public class AboutDialog : Form
    {
        private Label lblProduct;
        private Label lblVersion;
        private Button btnOk;

        public AboutDialog()
            : this(string.Empty)
        {
        }

        public AboutDialog(string applicationTrial)
        {
            this.lblProduct = new Label();
            this.lblVersion = new Label();
            this.btnOk = new Button();

            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new Point(16, 16);
            this.lblProduct.Text = Application.ProductName;

            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(16, 40);
            this.lblVersion.Text = "Version " + Application.ProductVersion + applicationTrial;

            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(200, 72);
            this.btnOk.Text = "OK";

            this.AcceptButton = this.btnOk;
            this.ClientSize = new Size(290, 108);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About " + Application.ProductName;
        }
    }
}
