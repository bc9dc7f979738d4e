/*
 * Lays out a fixed-size dialog with an integer input for the group number, a name box, an
 * operation grid that allows no added or deleted rows, and an OK button.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Names a new security group, gives its number and sets which operations it may use; the
    /// security group handler fills the operation grid and reads the entries when OK is clicked.
    /// </summary>
    public class NewSecurityGroupDlg : System.Windows.Forms.Form
    {
        public DevComponents.Editors.IntegerInput ipGroupNo;
        public DevComponents.DotNetBar.Controls.TextBoxX txtGroupName;
        public DevComponents.DotNetBar.Controls.DataGridViewX dgvOperations;
        public DevComponents.DotNetBar.ButtonX btnOK;

        public NewSecurityGroupDlg()
        {
            InitializeComponent();
            // HelpButton is switched on in InitializeComponent, and its clicks go to
            // CDC.Helper.HelpBtnClicked.
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }

        private void InitializeComponent()
        {
            this.ipGroupNo = new DevComponents.Editors.IntegerInput();
            this.txtGroupName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dgvOperations = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.ipGroupNo.Location = new System.Drawing.Point(12, 12);
            this.ipGroupNo.Name = "ipGroupNo";
            this.ipGroupNo.Size = new System.Drawing.Size(80, 23);
            this.Controls.Add(this.ipGroupNo);
            this.txtGroupName.Location = new System.Drawing.Point(12, 41);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(300, 23);
            this.Controls.Add(this.txtGroupName);
            this.dgvOperations.Location = new System.Drawing.Point(12, 70);
            this.dgvOperations.Name = "dgvOperations";
            this.dgvOperations.Size = new System.Drawing.Size(490, 300);
            this.dgvOperations.AllowUserToAddRows = false;
            this.dgvOperations.AllowUserToDeleteRows = false;
            this.dgvOperations.RowHeadersVisible = false;
            this.Controls.Add(this.dgvOperations);
            this.btnOK.Location = new System.Drawing.Point(12, 376);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.Controls.Add(this.btnOK);
            this.ClientSize = new System.Drawing.Size(520, 417);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Security Group";
            this.Name = "NewSecurityGroupDlg";
            this.ResumeLayout(false);
        }
    }
}
