/*
 * Builds only the recovery dialog's layout: a read-only grid that selects one full row at a time,
 * with four buttons below it. The class attaches no event handlers of its own.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// List of projects left behind by an abnormal end (written from ProjectRecoveryDialogHandler). The handler adds one row per file
    /// (name, last write time, full path; the path column is hidden and read back on Recover or
    /// Delete) and wires the buttons, the F1 key and the help button.
    /// </summary>
    public class ProjectRecoveryDialog : Form
    {
        private IContainer components = null;
        public DevComponents.DotNetBar.Controls.DataGridViewX dgRecovery;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModified;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPath;
        public DevComponents.DotNetBar.ButtonX btnRecover;
        public DevComponents.DotNetBar.ButtonX btnDelete;
        public DevComponents.DotNetBar.ButtonX btnDeleteAll;
        public DevComponents.DotNetBar.ButtonX btnClose;

        public ProjectRecoveryDialog()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview lets a KeyDown handler on the form, such as one for F1, see keys before the
        /// focused grid does. CancelButton and the Close button's DialogResult make both Esc and
        /// Close end ShowDialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgRecovery = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModified = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRecover = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnDeleteAll = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgRecovery)).BeginInit();
            this.SuspendLayout();
            //
            // dgRecovery
            //
            this.dgRecovery.AllowUserToAddRows = false;
            this.dgRecovery.AllowUserToDeleteRows = false;
            this.dgRecovery.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFileName,
            this.colModified,
            this.colPath});
            this.dgRecovery.Location = new System.Drawing.Point(12, 12);
            this.dgRecovery.MultiSelect = false;
            this.dgRecovery.Name = "dgRecovery";
            this.dgRecovery.ReadOnly = true;
            this.dgRecovery.RowHeadersVisible = false;
            this.dgRecovery.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgRecovery.Size = new System.Drawing.Size(430, 200);
            this.dgRecovery.TabIndex = 0;
            //
            // colFileName
            //
            this.colFileName.HeaderText = "File Name";
            this.colFileName.Name = "colFileName";
            this.colFileName.Width = 240;
            //
            // colModified
            //
            this.colModified.HeaderText = "Date Modified";
            this.colModified.Name = "colModified";
            this.colModified.Width = 170;
            //
            // colPath
            //
            this.colPath.Name = "colPath";
            this.colPath.Visible = false;
            //
            // btnRecover
            //
            this.btnRecover.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRecover.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnRecover.Location = new System.Drawing.Point(104, 222);
            this.btnRecover.Name = "btnRecover";
            this.btnRecover.Size = new System.Drawing.Size(80, 24);
            this.btnRecover.TabIndex = 1;
            this.btnRecover.Tag = "TXT=WNV_PROJECT_RECOVERY_RECOVER_50";
            this.btnRecover.Text = "Recover";
            //
            // btnDelete
            //
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(190, 222);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 24);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Tag = "TXT=WNV_PROJECT_RECOVERY_DELETE_50";
            this.btnDelete.Text = "Delete";
            //
            // btnDeleteAll
            //
            this.btnDeleteAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeleteAll.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDeleteAll.Location = new System.Drawing.Point(276, 222);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(80, 24);
            this.btnDeleteAll.TabIndex = 3;
            this.btnDeleteAll.Tag = "TXT=WNV_PROJECT_RECOVERY_DELETE_ALL_50";
            this.btnDeleteAll.Text = "Delete All";
            //
            // btnClose
            //
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(362, 222);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.TabIndex = 4;
            this.btnClose.Tag = "TXT=WNV_CLOSE_50";
            this.btnClose.Text = "Close";
            //
            // ProjectRecoveryDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(454, 258);
            this.Controls.Add(this.dgRecovery);
            this.Controls.Add(this.btnRecover);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnDeleteAll);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectRecoveryDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_PROJECT_RECOVERY_TITLE_50";
            this.Text = "Project Recovery";
            ((System.ComponentModel.ISupportInitialize)(this.dgRecovery)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
