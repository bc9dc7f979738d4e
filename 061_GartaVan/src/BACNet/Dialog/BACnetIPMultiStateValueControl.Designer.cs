namespace GartaVan.BACNet.Dialog
{
    partial class BACnetIPMultiStateValueControl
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
            System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle propNameStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle typeStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultValueStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle deviceStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle noteStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvBACnetMultiStateValue = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Col_PropName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Col_DefaultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Device = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Col_Note = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBACnetMultiStateValue)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBACnetMultiStateValue
            // 
            this.dgvBACnetMultiStateValue.AllowUserToAddRows = false;
            this.dgvBACnetMultiStateValue.AllowUserToDeleteRows = false;
            this.dgvBACnetMultiStateValue.AllowUserToResizeColumns = false;
            this.dgvBACnetMultiStateValue.AllowUserToResizeRows = false;
            this.dgvBACnetMultiStateValue.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBACnetMultiStateValue.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dgvBACnetMultiStateValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBACnetMultiStateValue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_PropName,
            this.Col_Type,
            this.Col_DefaultValue,
            this.Col_Device,
            this.Column1,
            this.Col_Note});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBACnetMultiStateValue.DefaultCellStyle = defaultCellStyle;
            this.dgvBACnetMultiStateValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBACnetMultiStateValue.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgvBACnetMultiStateValue.HighlightSelectedColumnHeaders = false;
            this.dgvBACnetMultiStateValue.Location = new System.Drawing.Point(0, 0);
            this.dgvBACnetMultiStateValue.MultiSelect = false;
            this.dgvBACnetMultiStateValue.Name = "dgvBACnetMultiStateValue";
            this.dgvBACnetMultiStateValue.RowHeadersVisible = false;
            this.dgvBACnetMultiStateValue.RowHeadersWidth = 62;
            this.dgvBACnetMultiStateValue.RowTemplate.Height = 21;
            this.dgvBACnetMultiStateValue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvBACnetMultiStateValue.Size = new System.Drawing.Size(530, 347);
            this.dgvBACnetMultiStateValue.TabIndex = 6;
            this.dgvBACnetMultiStateValue.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvBACnetMultiStateValue_CellBeginEdit);
            this.dgvBACnetMultiStateValue.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBACnetMultiStateValue_CellClick);
            this.dgvBACnetMultiStateValue.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBACnetMultiStateValue_CellContentClick);
            this.dgvBACnetMultiStateValue.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBACnetMultiStateValue_CellEndEdit);
            this.dgvBACnetMultiStateValue.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBACnetMultiStateValue_CellValueChanged);
            this.dgvBACnetMultiStateValue.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvBACnetMultiStateValue_EditingControlShowing);
            // 
            // Col_PropName
            // 
            this.Col_PropName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            propNameStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_PropName.DefaultCellStyle = propNameStyle;
            this.Col_PropName.Frozen = true;
            this.Col_PropName.HeaderText = "Property Name";
            this.Col_PropName.MinimumWidth = 80;
            this.Col_PropName.Name = "Col_PropName";
            this.Col_PropName.ReadOnly = true;
            this.Col_PropName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_PropName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_PropName.Width = 150;
            // 
            // Col_Type
            // 
            this.Col_Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            typeStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_Type.DefaultCellStyle = typeStyle;
            this.Col_Type.DisplayStyleForCurrentCellOnly = true;
            this.Col_Type.FillWeight = 60F;
            this.Col_Type.Frozen = true;
            this.Col_Type.HeaderText = "Type";
            this.Col_Type.MaxDropDownItems = 2;
            this.Col_Type.MinimumWidth = 40;
            this.Col_Type.Name = "Col_Type";
            this.Col_Type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Type.Width = 90;
            // 
            // Col_DefaultValue
            // 
            this.Col_DefaultValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            defaultValueStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_DefaultValue.DefaultCellStyle = defaultValueStyle;
            this.Col_DefaultValue.Frozen = true;
            this.Col_DefaultValue.HeaderText = "Default Value";
            this.Col_DefaultValue.MaxInputLength = 64;
            this.Col_DefaultValue.MinimumWidth = 80;
            this.Col_DefaultValue.Name = "Col_DefaultValue";
            this.Col_DefaultValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_DefaultValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_DefaultValue.Width = 130;
            // 
            // Col_Device
            // 
            this.Col_Device.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            deviceStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_Device.DefaultCellStyle = deviceStyle;
            this.Col_Device.Frozen = true;
            this.Col_Device.HeaderText = "Device";
            this.Col_Device.MinimumWidth = 80;
            this.Col_Device.Name = "Col_Device";
            this.Col_Device.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Device.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Device.Width = 85;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column1.FillWeight = 22F;
            this.Column1.HeaderText = "";
            this.Column1.MinimumWidth = 2;
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.Width = 3;
            // 
            // Col_Note
            // 
            noteStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_Note.DefaultCellStyle = noteStyle;
            this.Col_Note.HeaderText = "Note";
            this.Col_Note.MinimumWidth = 8;
            this.Col_Note.Name = "Col_Note";
            this.Col_Note.ReadOnly = true;
            this.Col_Note.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BACnetIPMultiStateValueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvBACnetMultiStateValue);
            this.Name = "BACnetIPMultiStateValueControl";
            this.Size = new System.Drawing.Size(530, 347);
            this.Load += new System.EventHandler(this.BACnetIPMultiStateValueControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBACnetMultiStateValue)).EndInit();
            this.ResumeLayout(false);
        }

        protected DevComponents.DotNetBar.Controls.DataGridViewX dgvBACnetMultiStateValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_PropName;
        private System.Windows.Forms.DataGridViewComboBoxColumn Col_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DefaultValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Device;
        private System.Windows.Forms.DataGridViewButtonColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Note;
    }
}
