/*
 * Builds a fixed dialog with a two-column grid, a hidden text box and four buttons stacked below.
 * The constructor lays these out and routes the title-bar help button to a shared handler; outside
 * code drives all the behaviour.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Lists the total flow applications by number and name, edited in place through the text
    /// box; the configure application handler fills the grid and imports, exports and deletes rows.
    /// </summary>
    public class DRAVEVIOTotalFlowConfigureDialog : System.Windows.Forms.Form
    {
        public DevComponents.DotNetBar.Controls.DataGridViewX dataGridView;
        public System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        public System.Windows.Forms.DataGridViewTextBoxColumn colName;
        public DevComponents.DotNetBar.Controls.TextBoxX textBox;
        public DevComponents.DotNetBar.ButtonX btnImport;
        public DevComponents.DotNetBar.ButtonX btnExport;
        public DevComponents.DotNetBar.ButtonX btnDelete;
        public DevComponents.DotNetBar.ButtonX btnOK;

        public DRAVEVIOTotalFlowConfigureDialog()
        {
            InitializeComponent();
            // HelpButton is set in InitializeComponent, so the title bar shows the button that
            // raises this event.
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }

        /// <summary>
        /// The grid is read-only, with user adding and deleting of rows turned off and full-row
        /// selection. Rows can change only through code, the buttons and the text box.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnImport = new DevComponents.DotNetBar.ButtonX();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.dataGridView.Location = new System.Drawing.Point(12, 12);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(430, 300);
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.ReadOnly = true;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Controls.Add(this.dataGridView);
            this.colNumber.HeaderText = "No.";
            this.colNumber.Name = "colNumber";
            this.colNumber.Width = 60;
            this.dataGridView.Columns.Add(this.colNumber);
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.Width = 340;
            this.dataGridView.Columns.Add(this.colName);
            this.textBox.Location = new System.Drawing.Point(12, 318);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(340, 23);
            this.textBox.Visible = false;
            this.Controls.Add(this.textBox);
            this.btnImport.Location = new System.Drawing.Point(12, 347);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(80, 23);
            this.btnImport.Text = "Import";
            this.Controls.Add(this.btnImport);
            this.btnExport.Location = new System.Drawing.Point(12, 376);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 23);
            this.btnExport.Text = "Export";
            this.Controls.Add(this.btnExport);
            this.btnDelete.Location = new System.Drawing.Point(12, 405);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 23);
            this.btnDelete.Text = "Delete";
            this.Controls.Add(this.btnDelete);
            this.btnOK.Location = new System.Drawing.Point(12, 434);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.Controls.Add(this.btnOK);
            this.ClientSize = new System.Drawing.Size(460, 475);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Total Flow Configuration";
            this.Name = "DRAVEVIOTotalFlowConfigureDialog";
            this.ResumeLayout(false);
        }
    }
}
