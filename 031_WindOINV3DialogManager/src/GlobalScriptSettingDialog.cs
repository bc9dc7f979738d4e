/*
 * Builds a fixed-size dialog with a title-bar help button, a details list that selects one whole
 * row at a time, and a column of six buttons below it. The controls are public fields so code
 * outside the form can fill the list and wire the buttons.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Lists the global scripts in run order with buttons to edit, delete and move them; the
    /// global script settings handler adds the columns and rows.
    /// </summary>
    public class GlobalScriptSettingDialog : System.Windows.Forms.Form
    {
        public WindOINV3.Controls.ExtendedListView listViewSettings;
        public DevComponents.DotNetBar.ButtonX btnEdit;
        public DevComponents.DotNetBar.ButtonX btnDelete;
        public DevComponents.DotNetBar.ButtonX btnUp;
        public DevComponents.DotNetBar.ButtonX btnDown;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public GlobalScriptSettingDialog()
        {
            InitializeComponent();
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }

        /// <summary>
        /// OK and Cancel get only a TXT= Tag and no Text here, unlike the other four buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewSettings = new WindOINV3.Controls.ExtendedListView(false);
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.listViewSettings.Location = new System.Drawing.Point(12, 12);
            this.listViewSettings.Name = "listViewSettings";
            this.listViewSettings.Size = new System.Drawing.Size(570, 260);
            this.listViewSettings.View = System.Windows.Forms.View.Details;
            this.listViewSettings.FullRowSelect = true;
            this.listViewSettings.MultiSelect = false;
            this.Controls.Add(this.listViewSettings);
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
            this.btnCancel.Location = new System.Drawing.Point(12, 423);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.Controls.Add(this.btnCancel);
            this.ClientSize = new System.Drawing.Size(600, 464);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Global Script Settings";
            this.Name = "GlobalScriptSettingDialog";
            this.ResumeLayout(false);
        }
    }
}
