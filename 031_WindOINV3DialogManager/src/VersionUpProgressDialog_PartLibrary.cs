/*
 * Builds a small fixed, centred form with a progress bar that shows its text and a Close button
 * that returns DialogResult.OK.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Progress window of the part library version up: a progress bar and the close button that
    /// PartLibraryVersionUpDlgHandler enables when every library file is converted.
    /// </summary>
    public class VersionUpProgressDialog_PartLibrary : Form
    {
        public DevComponents.DotNetBar.Controls.ProgressBarX progressBar;
        /// <summary>
        /// Created disabled, and ControlBox is false, so the title bar offers no close while the
        /// conversion runs.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX button_Close;

        public VersionUpProgressDialog_PartLibrary()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            progressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            button_Close = new DevComponents.DotNetBar.ButtonX();
            SuspendLayout();
            // 
            // progressBar
            // 
            progressBar.Location = new System.Drawing.Point(12, 12);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(389, 25);
            progressBar.TabIndex = 0;
            progressBar.TextVisible = true;
            // 
            // button_Close
            // 
            button_Close.DialogResult = DialogResult.OK;
            button_Close.Enabled = false;
            button_Close.Location = new System.Drawing.Point(326, 47);
            button_Close.Name = "button_Close";
            button_Close.Size = new System.Drawing.Size(75, 23);
            button_Close.TabIndex = 1;
            button_Close.Text = "Close";
            // 
            // VersionUpProgressDialog_PartLibrary
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(413, 82);
            ControlBox = false;
            Controls.Add(progressBar);
            Controls.Add(button_Close);
            Font = new System.Drawing.Font("Tahoma", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "VersionUpProgressDialog_PartLibrary";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Part Library Version Up";
            ResumeLayout(false);
        }
    }
}
