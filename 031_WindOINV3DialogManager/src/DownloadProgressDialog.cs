/*
 * A fixed, centered dialog with a two-column list of step and status, a per-file bar, the overall
 * bar and a Close button; all controls are public so outside code drives them, and Help goes to
 * the shared help handler.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Shows the download's steps in a list with the overall and the per-file progress; the
    /// download progress handler updates it from its worker thread.
    /// </summary>
    public class DownloadProgressDialog : System.Windows.Forms.Form
    {
        public DevComponents.DotNetBar.Controls.ListViewEx lstProgress;
        public System.Windows.Forms.ColumnHeader colItem;
        public System.Windows.Forms.ColumnHeader colStatus;
        /// <summary>
        /// This bar starts hidden, so only the overall bar shows until outside code sets Visible.
        /// </summary>
        public DevComponents.DotNetBar.Controls.ProgressBarX progressBarFiles;
        public DevComponents.DotNetBar.Controls.ProgressBarX progressBarX;
        public DevComponents.DotNetBar.ButtonX btnClose;

        public DownloadProgressDialog()
        {
            InitializeComponent();
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }

        private void InitializeComponent()
        {
            this.lstProgress = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colItem = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.progressBarFiles = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.progressBarX = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.lstProgress.Location = new System.Drawing.Point(12, 12);
            this.lstProgress.Name = "lstProgress";
            this.lstProgress.Size = new System.Drawing.Size(430, 200);
            this.lstProgress.View = System.Windows.Forms.View.Details;
            this.lstProgress.FullRowSelect = true;
            this.lstProgress.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.Controls.Add(this.lstProgress);
            this.colItem.Text = "";
            this.colItem.Width = 300;
            this.lstProgress.Columns.Add(this.colItem);
            this.colStatus.Text = "";
            this.colStatus.Width = 110;
            this.lstProgress.Columns.Add(this.colStatus);
            this.progressBarFiles.Location = new System.Drawing.Point(12, 218);
            this.progressBarFiles.Name = "progressBarFiles";
            this.progressBarFiles.Size = new System.Drawing.Size(430, 23);
            this.progressBarFiles.Visible = false;
            this.Controls.Add(this.progressBarFiles);
            this.progressBarX.Location = new System.Drawing.Point(12, 247);
            this.progressBarX.Name = "progressBarX";
            this.progressBarX.Size = new System.Drawing.Size(430, 23);
            this.Controls.Add(this.progressBarX);
            this.btnClose.Location = new System.Drawing.Point(12, 276);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.Text = "Close";
            this.Controls.Add(this.btnClose);
            this.ClientSize = new System.Drawing.Size(460, 317);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Download";
            this.Name = "DownloadProgressDialog";
            this.ResumeLayout(false);
        }
    }
}
