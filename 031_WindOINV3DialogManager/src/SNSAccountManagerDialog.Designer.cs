namespace WindOINV3.DialogManager
{
    partial class SNSAccountManagerDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public DevComponents.DotNetBar.Controls.DataGridViewX snsDataGridView;
        public DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colAccount;
        public System.Windows.Forms.DataGridViewTextBoxColumn colComment;
        public System.Windows.Forms.Panel pnlToolStrip;
        public DevComponents.DotNetBar.ButtonX btnNewAccount;
        public DevComponents.DotNetBar.ButtonX btnEdit;
        public DevComponents.DotNetBar.ButtonX btnDelete;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnOK;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.snsDataGridView = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colAccount = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnNewAccount = new DevComponents.DotNetBar.ButtonX();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.pnlToolStrip = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.snsDataGridView)).BeginInit();
            this.pnlToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // snsDataGridView
            // 
            this.snsDataGridView.AllowUserToAddRows = false;
            this.snsDataGridView.AllowUserToDeleteRows = false;
            this.snsDataGridView.AllowUserToResizeRows = false;
            this.snsDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.snsDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.snsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.snsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.snsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAccount,
            this.colComment});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.snsDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.snsDataGridView.EnableHeadersVisualStyles = false;
            this.snsDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.snsDataGridView.Location = new System.Drawing.Point(12, 42);
            this.snsDataGridView.MinimumSize = new System.Drawing.Size(563, 425);
            this.snsDataGridView.MultiSelect = false;
            this.snsDataGridView.Name = "snsDataGridView";
            this.snsDataGridView.ReadOnly = true;
            this.snsDataGridView.RowHeadersVisible = false;
            this.snsDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.snsDataGridView.RowTemplate.Height = 25;
            this.snsDataGridView.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.snsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.snsDataGridView.Size = new System.Drawing.Size(563, 425);
            this.snsDataGridView.StandardTab = true;
            this.snsDataGridView.TabIndex = 9;
            // 
            // colAccount
            // 
            this.colAccount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAccount.DataPropertyName = "AccountName";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colAccount.DefaultCellStyle = dataGridViewCellStyle3;
            this.colAccount.HeaderText = "Account";
            this.colAccount.Name = "colAccount";
            this.colAccount.ReadOnly = true;
            this.colAccount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAccount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colAccount.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // colComment
            // 
            this.colComment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colComment.DataPropertyName = "Comment";
            this.colComment.HeaderText = "Comment";
            this.colComment.Name = "colComment";
            this.colComment.ReadOnly = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(495, 473);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(409, 473);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 24;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // btnNewAccount
            // 
            this.btnNewAccount.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNewAccount.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNewAccount.Image = global::WindOINV3.DialogManager.Properties.Resources.NewEmailAddress16;
            this.btnNewAccount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnNewAccount.Location = new System.Drawing.Point(0, 0);
            this.btnNewAccount.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnNewAccount.Name = "btnNewEmailAddress";
            this.btnNewAccount.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlN);
            this.btnNewAccount.Size = new System.Drawing.Size(46, 24);
            this.btnNewAccount.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNewAccount.TabIndex = 1;
            this.btnNewAccount.ThemeAware = true;
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEdit.Image = global::WindOINV3.DialogManager.Properties.Resources.EmailEdit16;
            this.btnEdit.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnEdit.Location = new System.Drawing.Point(52, 0);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlE);
            this.btnEdit.Size = new System.Drawing.Size(24, 24);
            this.btnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEdit.TabIndex = 2;
            this.btnEdit.ThemeAware = true;
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Image = global::WindOINV3.DialogManager.Properties.Resources.Delete16;
            this.btnDelete.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnDelete.Location = new System.Drawing.Point(82, 0);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlD);
            this.btnDelete.Size = new System.Drawing.Size(24, 24);
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelete.TabIndex = 3;
            this.btnDelete.ThemeAware = true;
            // 
            // pnlToolStrip
            // 
            this.pnlToolStrip.Controls.Add(this.btnDelete);
            this.pnlToolStrip.Controls.Add(this.btnEdit);
            this.pnlToolStrip.Controls.Add(this.btnNewAccount);
            this.pnlToolStrip.Location = new System.Drawing.Point(12, 12);
            this.pnlToolStrip.Name = "pnlToolStrip";
            this.pnlToolStrip.Size = new System.Drawing.Size(372, 24);
            this.pnlToolStrip.TabIndex = 0;
            // 
            // SNSAccountManagerDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(587, 509);
            this.Controls.Add(this.pnlToolStrip);
            this.Controls.Add(this.snsDataGridView);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(603, 548);
            this.Name = "SNSAccountManagerDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_SNS_ACCOUNT_MANAGER_DIALOG";
            this.Text = "Social Media Account Manager";
            ((System.ComponentModel.ISupportInitialize)(this.snsDataGridView)).EndInit();
            this.pnlToolStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
