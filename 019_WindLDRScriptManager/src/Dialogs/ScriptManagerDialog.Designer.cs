namespace WindLDR.ScriptManager.Dialogs
{
    partial class ScriptManagerDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblScriptList = new DevComponents.DotNetBar.LabelX();
            this.lstScriptList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnReduce = new DevComponents.DotNetBar.ButtonX();
            this.lblScript = new DevComponents.DotNetBar.LabelX();
            this.txtScriptText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnSelect = new DevComponents.DotNetBar.ButtonX();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.btnImport = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblScriptList
            // 
            this.lblScriptList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScriptList.Location = new System.Drawing.Point(13, 11);
            this.lblScriptList.Name = "lblScriptList";
            this.lblScriptList.Size = new System.Drawing.Size(438, 21);
            this.lblScriptList.TabIndex = 0;
            this.lblScriptList.Tag = "TXT=SCRIPT_LIST;";
            this.lblScriptList.Text = "List of scripts:";
            // 
            // lstScriptList
            // 
            this.lstScriptList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lstScriptList.FullRowSelect = true;
            this.lstScriptList.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.lstScriptList.LabelWrap = false;
            this.lstScriptList.Location = new System.Drawing.Point(13, 38);
            this.lstScriptList.Name = "lstScriptList";
            this.lstScriptList.Size = new System.Drawing.Size(484, 167);
            this.lstScriptList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lstScriptList.TabIndex = 1;
            this.lstScriptList.CheckBoxes = false;
            this.lstScriptList.UseCompatibleStateImageBehavior = false;
            this.lstScriptList.View = System.Windows.Forms.View.Details;
            this.lstScriptList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstScriptList_ColumnClick);
            this.lstScriptList.SelectedIndexChanged += new System.EventHandler(this.lstScriptList_SelectedIndexChanged);
            this.lstScriptList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstScriptList_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Tag = "TXT=IDS_SCRIPTID0;";
            this.columnHeader1.Text = "Script ID";
            this.columnHeader1.Width = 70;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Tag = "TXT=IDS_ERROR;";
            this.columnHeader2.Text = "Error";
            this.columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Tag = "TXT=SCRIPT_NAME;";
            this.columnHeader3.Text = "Script Name";
            this.columnHeader3.Width = 250;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Tag = "TXT=USED_0;";
            this.columnHeader4.Text = "Used";
            this.columnHeader4.Width = 80;
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdd.Location = new System.Drawing.Point(503, 38);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 24);
            this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Tag = "TXT=ADD_0;";
            this.btnAdd.Text = "&Add";
            this.btnAdd.ThemeAware = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEdit.Location = new System.Drawing.Point(503, 68);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(100, 24);
            this.btnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Tag = "TXT=EDIT_1;";
            this.btnEdit.Text = "&Edit";
            this.btnEdit.ThemeAware = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(503, 98);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 24);
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Tag = "TXT=DELETE_1;";
            this.btnDelete.Text = "&Delete";
            this.btnDelete.ThemeAware = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.EnabledChanged += new System.EventHandler(this.btnDelete_EnabledChanged);
            // 
            // btnReduce
            // 
            this.btnReduce.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReduce.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReduce.Location = new System.Drawing.Point(503, 128);
            this.btnReduce.Name = "btnReduce";
            this.btnReduce.Size = new System.Drawing.Size(100, 24);
            this.btnReduce.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReduce.TabIndex = 5;
            this.btnReduce.Tag = "TXT=REDUCE;";
            this.btnReduce.Text = "Reduce";
            this.btnReduce.ThemeAware = true;
            this.btnReduce.Visible = false;
            this.btnReduce.Click += new System.EventHandler(this.btnReduce_Click);
            this.btnReduce.EnabledChanged += new System.EventHandler(this.btnReduce_EnabledChanged);
            // 
            // lblScript
            // 
            this.lblScript.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScript.Location = new System.Drawing.Point(13, 210);
            this.lblScript.Name = "lblScript";
            this.lblScript.Size = new System.Drawing.Size(484, 19);
            this.lblScript.TabIndex = 6;
            this.lblScript.Tag = "TXT=SCRIPT_0;";
            this.lblScript.Text = "Script:";
            // 
            // txtScriptText
            // 
            this.txtScriptText.Border.Class = "TextBoxBorder";
            this.txtScriptText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtScriptText.Location = new System.Drawing.Point(13, 234);
            this.txtScriptText.Multiline = true;
            this.txtScriptText.Name = "txtScriptText";
            this.txtScriptText.ReadOnly = true;
            this.txtScriptText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtScriptText.Size = new System.Drawing.Size(484, 111);
            this.txtScriptText.TabIndex = 9;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(503, 350);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 21);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 11;
            this.btnClose.Tag = "TXT=CLOSE_0;";
            this.btnClose.Text = "&Close";
            this.btnClose.ThemeAware = true;
            // 
            // btnSelect
            // 
            this.btnSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelect.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSelect.Location = new System.Drawing.Point(395, 350);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(100, 21);
            this.btnSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSelect.TabIndex = 10;
            this.btnSelect.Tag = "TXT=SELECT_0;";
            this.btnSelect.Text = "&Select";
            this.btnSelect.ThemeAware = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnImport
            // 
            this.btnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnImport.Location = new System.Drawing.Point(503, 158);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 24);
            this.btnImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnImport.TabIndex = 7;
            this.btnImport.Tag = "TXT=WNV_SCRIPT_IMPORT";
            this.btnImport.Text = "Import";
            this.btnImport.Enabled = true;
            this.btnImport.Click += new System.EventHandler(this.BtnImport_Click);
            this.btnImport.ThemeAware = true;
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExport.Location = new System.Drawing.Point(503, 188);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 24);
            this.btnExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExport.TabIndex = 8;
            this.btnExport.Tag = "TXT=WNV_SCRIPT_EXPORT";
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.BtnExport_Click);
            this.btnExport.Enabled = false;
            this.btnExport.ThemeAware = true;
            // 
            // ScriptManagerDialog
            // 
            this.AcceptButton = this.btnSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(612, 380);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtScriptText);
            this.Controls.Add(this.lblScript);
            this.Controls.Add(this.btnReduce);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lstScriptList);
            this.Controls.Add(this.lblScriptList);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScriptManagerDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=SCRIPT_MANAGER;";
            this.Text = "Script Manager";
            this.Shown += new System.EventHandler(this.ScriptManagerDialog_Shown);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX lblScriptList;
        private System.Windows.Forms.ListView lstScriptList;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonX btnEdit;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.ButtonX btnReduce;
        private DevComponents.DotNetBar.LabelX lblScript;
        private DevComponents.DotNetBar.Controls.TextBoxX txtScriptText;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.ButtonX btnSelect;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private DevComponents.DotNetBar.ButtonX btnImport;
        private DevComponents.DotNetBar.ButtonX btnExport;
    }
}
