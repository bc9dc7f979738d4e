/*
 * Builds a fixed, centred form whose public controls the handler drives: a two-column details list
 * of file and status, a progress bar, and an OK button.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Progress window of a project version up: the list of converted files with their status,
    /// a progress bar and the close button. VersionUpProcessDialogHandlers fills and closes it.
    /// </summary>
    public class VersionUpProcessDialog : Form
    {
        public ListView versionUpProcessListView;
        public DevComponents.DotNetBar.Controls.ProgressBarX versionUpProgressBar;
        /// <summary>
        /// Starts disabled with DialogResult.OK, and the form has no control box, so this button is
        /// its visible way to close.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnClose;

        public VersionUpProcessDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            versionUpProcessListView = new ListView();
            versionUpProgressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            btnClose = new DevComponents.DotNetBar.ButtonX();
            SuspendLayout();
            // 
            // versionUpProcessListView
            // 
            versionUpProcessListView.Columns.Add("File", 330);
            versionUpProcessListView.Columns.Add("Status", 120);
            versionUpProcessListView.FullRowSelect = true;
            versionUpProcessListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            versionUpProcessListView.Location = new System.Drawing.Point(12, 12);
            versionUpProcessListView.Name = "versionUpProcessListView";
            versionUpProcessListView.Size = new System.Drawing.Size(470, 240);
            versionUpProcessListView.TabIndex = 0;
            versionUpProcessListView.View = View.Details;
            // 
            // versionUpProgressBar
            // 
            versionUpProgressBar.Location = new System.Drawing.Point(12, 262);
            versionUpProgressBar.Name = "versionUpProgressBar";
            versionUpProgressBar.Size = new System.Drawing.Size(470, 23);
            versionUpProgressBar.TabIndex = 1;
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.OK;
            btnClose.Enabled = false;
            btnClose.Location = new System.Drawing.Point(407, 295);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 2;
            btnClose.Text = "OK";
            // 
            // VersionUpProcessDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(494, 330);
            ControlBox = false;
            Controls.Add(versionUpProcessListView);
            Controls.Add(versionUpProgressBar);
            Controls.Add(btnClose);
            Font = new System.Drawing.Font("Tahoma", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "VersionUpProcessDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Version Up";
            ResumeLayout(false);
        }
    }
}
