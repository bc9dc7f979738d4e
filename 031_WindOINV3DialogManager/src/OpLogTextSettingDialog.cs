/*
 * Builds a fixed-size dialog with two check box and list pairs stacked down the form, then OK and
 * Cancel one above the other at the bottom left. The controls are public fields that the caller
 * fills and reads.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Edits the operation log's title texts and event texts in two editable lists, each with its
    /// own use-text-manager check box; the operation log text handler fills and reads them.
    /// </summary>
    public class OpLogTextSettingDialog : System.Windows.Forms.Form
    {
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseTextManagerforTitle;
        public WindOINV3.Controls.ExtendedListView lstTitleList;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseTextManagerforEvent;
        public WindOINV3.Controls.ExtendedListView lstEventList;
        public DevComponents.DotNetBar.ButtonX btnOk;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public OpLogTextSettingDialog()
        {
            InitializeComponent();
            // Help button clicks go to the shared CDC.Helper handler.
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }

        private void InitializeComponent()
        {
            this.chkUseTextManagerforTitle = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lstTitleList = new WindOINV3.Controls.ExtendedListView(true);
            this.chkUseTextManagerforEvent = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lstEventList = new WindOINV3.Controls.ExtendedListView(true);
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.chkUseTextManagerforTitle.Location = new System.Drawing.Point(12, 12);
            this.chkUseTextManagerforTitle.Name = "chkUseTextManagerforTitle";
            this.chkUseTextManagerforTitle.Size = new System.Drawing.Size(200, 23);
            this.chkUseTextManagerforTitle.Text = "Use Text Manager";
            this.Controls.Add(this.chkUseTextManagerforTitle);
            this.lstTitleList.Location = new System.Drawing.Point(12, 41);
            this.lstTitleList.Name = "lstTitleList";
            this.lstTitleList.Size = new System.Drawing.Size(530, 120);
            this.lstTitleList.View = System.Windows.Forms.View.Details;
            this.lstTitleList.FullRowSelect = true;
            this.lstTitleList.GridLines = true;
            this.Controls.Add(this.lstTitleList);
            this.chkUseTextManagerforEvent.Location = new System.Drawing.Point(12, 167);
            this.chkUseTextManagerforEvent.Name = "chkUseTextManagerforEvent";
            this.chkUseTextManagerforEvent.Size = new System.Drawing.Size(200, 23);
            this.chkUseTextManagerforEvent.Text = "Use Text Manager";
            this.Controls.Add(this.chkUseTextManagerforEvent);
            this.lstEventList.Location = new System.Drawing.Point(12, 196);
            this.lstEventList.Name = "lstEventList";
            this.lstEventList.Size = new System.Drawing.Size(530, 200);
            this.lstEventList.View = System.Windows.Forms.View.Details;
            this.lstEventList.FullRowSelect = true;
            this.lstEventList.GridLines = true;
            this.Controls.Add(this.lstEventList);
            this.btnOk.Location = new System.Drawing.Point(12, 402);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 23);
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.Controls.Add(this.btnOk);
            this.btnCancel.Location = new System.Drawing.Point(12, 431);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.Controls.Add(this.btnCancel);
            this.ClientSize = new System.Drawing.Size(560, 472);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Operation Log Text Settings";
            this.Name = "OpLogTextSettingDialog";
            this.ResumeLayout(false);
        }
    }
}
