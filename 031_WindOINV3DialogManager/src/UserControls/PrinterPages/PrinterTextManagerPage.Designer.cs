using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserControls.PrinterPages
{
    partial class PrinterTextManagerPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///   <c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.lblPrintContent = new DevComponents.DotNetBar.LabelX();
            this.lstTextGroup = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colCheckState = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSelectGroup = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.lstTextGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // chkAll
            // 
            this.chkAll.Location = new System.Drawing.Point(-2, -4);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(104, 24);
            this.chkAll.TabIndex = 2;
            this.chkAll.Visible = false;
            // 
            // lblPrintContent
            // 
            this.lblPrintContent.BackColor = System.Drawing.SystemColors.ControlLight;
            // 
            // 
            // 
            this.lblPrintContent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPrintContent.Location = new System.Drawing.Point(0, 0);
            this.lblPrintContent.Name = "lblPrintContent";
            this.lblPrintContent.Size = new System.Drawing.Size(498, 19);
            this.lblPrintContent.TabIndex = 1;
            this.lblPrintContent.Tag = "TXT=WNV_PRINT_SCREEN_CONTENT_50";
            this.lblPrintContent.Text = "Print Content";
            // 
            // lstTextGroup
            // 
            this.lstTextGroup.AllowUserToAddRows = false;
            this.lstTextGroup.AllowUserToDeleteRows = false;
            this.lstTextGroup.AllowUserToResizeRows = false;
            this.lstTextGroup.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.lstTextGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.lstTextGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstTextGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheckState,
            this.colNo,
            this.colName});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.lstTextGroup.DefaultCellStyle = dataGridViewCellStyle2;
            this.lstTextGroup.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.lstTextGroup.Location = new System.Drawing.Point(16, 47);
            this.lstTextGroup.Name = "lstTextGroup";
            this.lstTextGroup.RowHeadersVisible = false;
            this.lstTextGroup.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.lstTextGroup.RowTemplate.Height = 25;
            this.lstTextGroup.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.lstTextGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.lstTextGroup.Size = new System.Drawing.Size(420, 380);
            this.lstTextGroup.TabIndex = 3;
            // 
            // colCheckState
            // 
            this.colCheckState.DataPropertyName = "ChkTextGroup";
            this.colCheckState.HeaderText = "";
            this.colCheckState.Name = "colCheckState";
            this.colCheckState.Width = 50;
            this.colCheckState.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colNo
            // 
            this.colNo.DataPropertyName = "IdForDisplay";
            this.colNo.HeaderText = "Group Number";
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "GroupName";
            this.colName.HeaderText = "Group Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 130;
            // 
            // lblSelectGroup
            // 
            this.lblSelectGroup.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblSelectGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSelectGroup.Location = new System.Drawing.Point(16, 25);
            this.lblSelectGroup.Name = "lblSelectGroup";
            this.lblSelectGroup.Size = new System.Drawing.Size(300, 19);
            this.lblSelectGroup.TabIndex = 20;
            this.lblSelectGroup.Tag = "TXT=WNV_PRINT_TEXT_MANAGER_SELECT_GROUP_50";
            this.lblSelectGroup.Text = "Please select the &group numbers to print:";
            // 
            // PrinterTextManagerPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPrintContent);
            this.Controls.Add(this.lstTextGroup);
            this.Controls.Add(this.lblSelectGroup);
            this.Controls.Add(this.chkAll);
            this.Name = "PrinterTextManagerPage";
            this.Size = new System.Drawing.Size(480, 430);
            ((System.ComponentModel.ISupportInitialize)(this.lstTextGroup)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public CheckBox chkAll;
        public DevComponents.DotNetBar.LabelX lblPrintContent;
        public DevComponents.DotNetBar.Controls.DataGridViewX lstTextGroup;
        private DataGridViewCheckBoxColumn colCheckState;
        public DataGridViewTextBoxColumn colNo;
        public DataGridViewTextBoxColumn colName;
        public DevComponents.DotNetBar.LabelX lblSelectGroup;
    }
}
