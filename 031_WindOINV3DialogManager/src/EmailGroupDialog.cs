/*
 * Builds a fixed dialog with group name and comment fields, a find box and a grid for each side,
 * and the two move buttons between them. Every control is public so the handler can read and bind
 * them, and Help goes to the shared help handler.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Puts e-mail addresses into a group: the address book on the left, the group's addresses on
    /// the right, moved across with the two buttons; the e-mail group handler binds both lists.
    /// </summary>
    public class EmailGroupDialog : System.Windows.Forms.Form
    {
        public DevComponents.DotNetBar.LabelX lblGroupName;
        public DevComponents.DotNetBar.Controls.TextBoxX txtGroupName;
        public DevComponents.DotNetBar.LabelX lblComment;
        public DevComponents.DotNetBar.Controls.TextBoxX txtComment;
        public DevComponents.DotNetBar.Controls.TextBoxX txtFind;
        /// <summary>
        /// AutoGenerateColumns is off, so only its two columns show, bound to each item's
        /// EmailAddress and EmailAddressComment. The right grid binds the same names, so items on
        /// both sides must have those properties.
        /// </summary>
        public DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewL;
        public DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn dataGridViewTextBoxColumnL;
        public System.Windows.Forms.DataGridViewTextBoxColumn commentLeft;
        public DevComponents.DotNetBar.ButtonX btnEmailGo;
        public DevComponents.DotNetBar.ButtonX btnEmailBack;
        public DevComponents.DotNetBar.Controls.TextBoxX txtFindR;
        public DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewR;
        public DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn dataGridViewTextBoxColumnR;
        public System.Windows.Forms.DataGridViewTextBoxColumn commentR;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public EmailGroupDialog()
        {
            InitializeComponent();
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }

        private void InitializeComponent()
        {
            this.lblGroupName = new DevComponents.DotNetBar.LabelX();
            this.txtGroupName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblComment = new DevComponents.DotNetBar.LabelX();
            this.txtComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtFind = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dataGridViewL = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dataGridViewTextBoxColumnL = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.commentLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnEmailGo = new DevComponents.DotNetBar.ButtonX();
            this.btnEmailBack = new DevComponents.DotNetBar.ButtonX();
            this.txtFindR = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dataGridViewR = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dataGridViewTextBoxColumnR = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.commentR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.lblGroupName.Location = new System.Drawing.Point(12, 12);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(100, 23);
            this.lblGroupName.Text = "Group name";
            this.Controls.Add(this.lblGroupName);
            this.txtGroupName.Location = new System.Drawing.Point(12, 41);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(300, 23);
            this.Controls.Add(this.txtGroupName);
            this.lblComment.Location = new System.Drawing.Point(12, 70);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(100, 23);
            this.lblComment.Text = "Comment";
            this.Controls.Add(this.lblComment);
            this.txtComment.Location = new System.Drawing.Point(12, 99);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(300, 23);
            this.Controls.Add(this.txtComment);
            this.txtFind.Location = new System.Drawing.Point(12, 128);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(300, 23);
            this.Controls.Add(this.txtFind);
            this.dataGridViewL.Location = new System.Drawing.Point(12, 157);
            this.dataGridViewL.Name = "dataGridViewL";
            this.dataGridViewL.Size = new System.Drawing.Size(300, 260);
            this.dataGridViewL.AutoGenerateColumns = false;
            this.dataGridViewL.AllowUserToAddRows = false;
            this.dataGridViewL.AllowUserToDeleteRows = false;
            this.dataGridViewL.ReadOnly = true;
            this.dataGridViewL.RowHeadersVisible = false;
            this.dataGridViewL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Controls.Add(this.dataGridViewL);
            this.dataGridViewTextBoxColumnL.HeaderText = "";
            this.dataGridViewTextBoxColumnL.Name = "dataGridViewTextBoxColumnL";
            this.dataGridViewTextBoxColumnL.DataPropertyName = "EmailAddress";
            this.dataGridViewTextBoxColumnL.Width = 180;
            this.dataGridViewL.Columns.Add(this.dataGridViewTextBoxColumnL);
            this.commentLeft.HeaderText = "";
            this.commentLeft.Name = "commentLeft";
            this.commentLeft.DataPropertyName = "EmailAddressComment";
            this.commentLeft.Width = 110;
            this.dataGridViewL.Columns.Add(this.commentLeft);
            this.btnEmailGo.Location = new System.Drawing.Point(12, 423);
            this.btnEmailGo.Name = "btnEmailGo";
            this.btnEmailGo.Size = new System.Drawing.Size(60, 23);
            this.btnEmailGo.Text = ">>";
            this.Controls.Add(this.btnEmailGo);
            this.btnEmailBack.Location = new System.Drawing.Point(12, 452);
            this.btnEmailBack.Name = "btnEmailBack";
            this.btnEmailBack.Size = new System.Drawing.Size(60, 23);
            this.btnEmailBack.Text = "<<";
            this.Controls.Add(this.btnEmailBack);
            this.txtFindR.Location = new System.Drawing.Point(12, 481);
            this.txtFindR.Name = "txtFindR";
            this.txtFindR.Size = new System.Drawing.Size(300, 23);
            this.Controls.Add(this.txtFindR);
            this.dataGridViewR.Location = new System.Drawing.Point(12, 510);
            this.dataGridViewR.Name = "dataGridViewR";
            this.dataGridViewR.Size = new System.Drawing.Size(300, 260);
            this.dataGridViewR.AutoGenerateColumns = false;
            this.dataGridViewR.AllowUserToAddRows = false;
            this.dataGridViewR.AllowUserToDeleteRows = false;
            this.dataGridViewR.ReadOnly = true;
            this.dataGridViewR.RowHeadersVisible = false;
            this.dataGridViewR.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Controls.Add(this.dataGridViewR);
            this.dataGridViewTextBoxColumnR.HeaderText = "";
            this.dataGridViewTextBoxColumnR.Name = "dataGridViewTextBoxColumnR";
            this.dataGridViewTextBoxColumnR.DataPropertyName = "EmailAddress";
            this.dataGridViewTextBoxColumnR.Width = 180;
            this.dataGridViewR.Columns.Add(this.dataGridViewTextBoxColumnR);
            this.commentR.HeaderText = "";
            this.commentR.Name = "commentR";
            this.commentR.DataPropertyName = "EmailAddressComment";
            this.commentR.Width = 110;
            this.dataGridViewR.Columns.Add(this.commentR);
            this.btnOK.Location = new System.Drawing.Point(12, 776);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.Controls.Add(this.btnOK);
            this.btnCancel.Location = new System.Drawing.Point(12, 805);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.Controls.Add(this.btnCancel);
            this.ClientSize = new System.Drawing.Size(720, 846);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "E-mail Group";
            this.Name = "EmailGroupDialog";
            this.ResumeLayout(false);
        }
    }
}
