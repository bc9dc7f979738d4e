/*
 * Builds a fixed dialog around one read-only grid of transfer settings and the Edit, Delete, Up,
 * Down and OK buttons. No click handlers are wired here, so outside code gives the buttons their
 * work, and Help goes to the shared help handler.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Lists the FTP file transfer settings (number, trigger, source, destination) bound to the
    /// settings list, with buttons to edit, delete and move them.
    /// </summary>
    public class FTPFileTransferSettingDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Columns are not generated, so only the five bound property names show. MultiSelect is
        /// off, so at most one row is selected at a time.
        /// </summary>
        public DevComponents.DotNetBar.Controls.DataGridViewX ftpTransferFileDataGridView;
        public System.Windows.Forms.DataGridViewTextBoxColumn colID;
        public System.Windows.Forms.DataGridViewTextBoxColumn colTriggerType;
        public System.Windows.Forms.DataGridViewTextBoxColumn colTriggerCondition;
        public System.Windows.Forms.DataGridViewTextBoxColumn colSource;
        public System.Windows.Forms.DataGridViewTextBoxColumn colDestination;
        public DevComponents.DotNetBar.ButtonX btnEdit;
        public DevComponents.DotNetBar.ButtonX btnDelete;
        public DevComponents.DotNetBar.ButtonX btnUp;
        public DevComponents.DotNetBar.ButtonX btnDown;
        public DevComponents.DotNetBar.ButtonX btnOK;

        public FTPFileTransferSettingDialog()
        {
            InitializeComponent();
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }

        private void InitializeComponent()
        {
            this.ftpTransferFileDataGridView = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTriggerType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTriggerCondition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDestination = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.ftpTransferFileDataGridView.Location = new System.Drawing.Point(12, 12);
            this.ftpTransferFileDataGridView.Name = "ftpTransferFileDataGridView";
            this.ftpTransferFileDataGridView.Size = new System.Drawing.Size(610, 260);
            this.ftpTransferFileDataGridView.AutoGenerateColumns = false;
            this.ftpTransferFileDataGridView.AllowUserToAddRows = false;
            this.ftpTransferFileDataGridView.AllowUserToDeleteRows = false;
            this.ftpTransferFileDataGridView.ReadOnly = true;
            this.ftpTransferFileDataGridView.MultiSelect = false;
            this.ftpTransferFileDataGridView.RowHeadersVisible = false;
            this.ftpTransferFileDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Controls.Add(this.ftpTransferFileDataGridView);
            this.colID.HeaderText = "No.";
            this.colID.Name = "colID";
            this.colID.DataPropertyName = "NumberID";
            this.ftpTransferFileDataGridView.Columns.Add(this.colID);
            this.colTriggerType.HeaderText = "";
            this.colTriggerType.Name = "colTriggerType";
            this.colTriggerType.DataPropertyName = "FtpTriggerTypeDisplay";
            this.ftpTransferFileDataGridView.Columns.Add(this.colTriggerType);
            this.colTriggerCondition.HeaderText = "";
            this.colTriggerCondition.Name = "colTriggerCondition";
            this.colTriggerCondition.DataPropertyName = "FtpTriggerCondition";
            this.ftpTransferFileDataGridView.Columns.Add(this.colTriggerCondition);
            this.colSource.HeaderText = "";
            this.colSource.Name = "colSource";
            this.colSource.DataPropertyName = "SourceLocation";
            this.ftpTransferFileDataGridView.Columns.Add(this.colSource);
            this.colDestination.HeaderText = "";
            this.colDestination.Name = "colDestination";
            this.colDestination.DataPropertyName = "DestinationLocation";
            this.ftpTransferFileDataGridView.Columns.Add(this.colDestination);
            this.btnEdit.Location = new System.Drawing.Point(12, 278);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 23);
            this.btnEdit.Text = "Edit";
            this.Controls.Add(this.btnEdit);
            this.btnDelete.Location = new System.Drawing.Point(12, 307);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 23);
            this.btnDelete.Text = "Delete";
            this.Controls.Add(this.btnDelete);
            this.btnUp.Location = new System.Drawing.Point(12, 336);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(80, 23);
            this.btnUp.Text = "Up";
            this.Controls.Add(this.btnUp);
            this.btnDown.Location = new System.Drawing.Point(12, 365);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(80, 23);
            this.btnDown.Text = "Down";
            this.Controls.Add(this.btnDown);
            this.btnOK.Location = new System.Drawing.Point(12, 394);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.Controls.Add(this.btnOK);
            this.ClientSize = new System.Drawing.Size(640, 435);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FTP File Transfer Settings";
            this.Name = "FTPFileTransferSettingDialog";
            this.ResumeLayout(false);
        }
    }
}
