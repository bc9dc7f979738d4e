namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Asks for the file type and the folder the text manager's texts are exported to; the text
    /// browser handler fills the type list and reads both when OK is clicked.
    /// </summary>
    public class TextManagerExportDialog : System.Windows.Forms.Form
    {
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbSaveType;
        public DevComponents.DotNetBar.Controls.TextBoxX textFolderLocation;
        public DevComponents.DotNetBar.ButtonX btnFolderSelect;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public TextManagerExportDialog()
        {
            InitializeComponent();
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }

        private void InitializeComponent()
        {
            this.cmbSaveType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.textFolderLocation = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnFolderSelect = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.cmbSaveType.Location = new System.Drawing.Point(12, 12);
            this.cmbSaveType.Name = "cmbSaveType";
            this.cmbSaveType.Size = new System.Drawing.Size(200, 23);
            this.cmbSaveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.cmbSaveType);
            this.textFolderLocation.Location = new System.Drawing.Point(12, 41);
            this.textFolderLocation.Name = "textFolderLocation";
            this.textFolderLocation.Size = new System.Drawing.Size(320, 23);
            this.Controls.Add(this.textFolderLocation);
            this.btnFolderSelect.Location = new System.Drawing.Point(12, 70);
            this.btnFolderSelect.Name = "btnFolderSelect";
            this.btnFolderSelect.Size = new System.Drawing.Size(40, 23);
            this.btnFolderSelect.Text = "...";
            this.Controls.Add(this.btnFolderSelect);
            this.btnOK.Location = new System.Drawing.Point(12, 99);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.Controls.Add(this.btnOK);
            this.btnCancel.Location = new System.Drawing.Point(12, 128);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.Controls.Add(this.btnCancel);
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(440, 169);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export";
            this.Name = "TextManagerExportDialog";
            this.ResumeLayout(false);
        }
    }
}
