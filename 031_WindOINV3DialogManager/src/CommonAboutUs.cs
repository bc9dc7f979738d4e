namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Shows the version and the copyright lines the option dialog hands in.
    /// </summary>
    public class CommonAboutUs : System.Windows.Forms.Form
    {
        public DevComponents.DotNetBar.LabelX lblVersion;
        public DevComponents.DotNetBar.LabelX lblCopyright;
        public DevComponents.DotNetBar.ButtonX btnOK;

        /// <summary>
        /// Private, so callers must pass both texts; the public constructor runs this first so the
        /// labels exist before their text is set.
        /// </summary>
        private CommonAboutUs()
        {
            InitializeComponent();
        }

        public CommonAboutUs(string versionLabel, string copyrightLabel)
            : this()
        {
            this.lblVersion.Text = versionLabel;
            this.lblCopyright.Text = copyrightLabel;
        }

        private void InitializeComponent()
        {
            this.lblVersion = new DevComponents.DotNetBar.LabelX();
            this.lblCopyright = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.lblVersion.Location = new System.Drawing.Point(12, 12);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(350, 23);
            this.Controls.Add(this.lblVersion);
            this.lblCopyright.Location = new System.Drawing.Point(12, 41);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(350, 40);
            this.Controls.Add(this.lblCopyright);
            this.btnOK.Location = new System.Drawing.Point(12, 87);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Controls.Add(this.btnOK);
            this.ClientSize = new System.Drawing.Size(380, 128);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.Name = "CommonAboutUs";
            this.ResumeLayout(false);
        }
    }
}
