namespace WindOINV3.DialogManager
{
    partial class DataCopyDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.dataCopyGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dataCopyNoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.copyFunctionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataCopyNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.triggerTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.triggerConditionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalCopiesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataCopyItemGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.NumberCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.copySourceCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.copyToCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.copiesCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.panelTriggerType = new System.Windows.Forms.Panel();
            this.lblTriggerCondition = new DevComponents.DotNetBar.LabelX();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblTriggerType = new DevComponents.DotNetBar.LabelX();
            this.cmbTriggerType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDeviceAddress = new DevComponents.DotNetBar.LabelX();
            this.lblCondition = new DevComponents.DotNetBar.LabelX();
            this.txtBoxTriggerDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDeviceCondition = new DevComponents.DotNetBar.ButtonX();
            this.panelDataCopyStatus = new System.Windows.Forms.Panel();
            this.txtBoxName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.rdEnableCopyFunction = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdDisableCopyFunction = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblName = new DevComponents.DotNetBar.LabelX();
            this.lblCopySettings = new DevComponents.DotNetBar.LabelX();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblCompleteStatus = new DevComponents.DotNetBar.LabelX();
            this.txtBoxCompleteStatus = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkBoxDataCopyStatus = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtBoxDataCopyStatus = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnCompleteStatus = new DevComponents.DotNetBar.ButtonX();
            this.btnDataCopyStatus = new DevComponents.DotNetBar.ButtonX();
            this.txtDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDevice = new DevComponents.DotNetBar.ButtonX();
            this.numUpDownCount = new DevComponents.Editors.IntegerInput();
            this.panelDataCopySettings = new System.Windows.Forms.Panel();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.lblCopyContent = new DevComponents.DotNetBar.LabelX();
            this.btnCopy = new DevComponents.DotNetBar.ButtonX();
            this.btnPaste = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dataCopyGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataCopyItemGrid)).BeginInit();
            this.panelTriggerType.SuspendLayout();
            this.panelDataCopyStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownCount)).BeginInit();
            this.panelDataCopySettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Image = global::WindOINV3.DialogManager.Properties.Resources.Delete16;
            this.btnDelete.Location = new System.Drawing.Point(60, 12);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(24, 24);
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Tag = "";
            this.btnDelete.ThemeAware = true;
            // 
            // dataCopyGrid
            // 
            this.dataCopyGrid.AllowUserToAddRows = false;
            this.dataCopyGrid.AllowUserToDeleteRows = false;
            this.dataCopyGrid.AllowUserToResizeRows = false;
            this.dataCopyGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.dataCopyGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataCopyGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataCopyGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataCopyGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataCopyGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataCopyNoColumn,
            this.copyFunctionColumn,
            this.dataCopyNameColumn,
            this.triggerTypeColumn,
            this.triggerConditionColumn,
            this.totalCopiesColumn});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataCopyGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataCopyGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataCopyGrid.Location = new System.Drawing.Point(12, 39);
            this.dataCopyGrid.MultiSelect = false;
            this.dataCopyGrid.Name = "dataCopyGrid";
            this.dataCopyGrid.RowHeadersVisible = false;
            this.dataCopyGrid.RowTemplate.Height = 23;
            this.dataCopyGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataCopyGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataCopyGrid.Size = new System.Drawing.Size(407, 608);
            this.dataCopyGrid.StandardTab = true;
            this.dataCopyGrid.TabIndex = 3;
            // 
            // dataCopyNoColumn
            // 
            this.dataCopyNoColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataCopyNoColumn.FillWeight = 20F;
            this.dataCopyNoColumn.HeaderText = "No.";
            this.dataCopyNoColumn.Name = "dataCopyNoColumn";
            this.dataCopyNoColumn.ReadOnly = true;
            this.dataCopyNoColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataCopyNoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // copyFunctionColumn
            // 
            this.copyFunctionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.copyFunctionColumn.FillWeight = 35F;
            this.copyFunctionColumn.HeaderText = "Data Copy Function";
            this.copyFunctionColumn.Name = "copyFunctionColumn";
            this.copyFunctionColumn.ReadOnly = true;
            this.copyFunctionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataCopyNameColumn
            // 
            this.dataCopyNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataCopyNameColumn.FillWeight = 45F;
            this.dataCopyNameColumn.HeaderText = "Name";
            this.dataCopyNameColumn.Name = "dataCopyNameColumn";
            this.dataCopyNameColumn.ReadOnly = true;
            this.dataCopyNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataCopyNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // triggerTypeColumn
            // 
            this.triggerTypeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.triggerTypeColumn.FillWeight = 30F;
            this.triggerTypeColumn.HeaderText = "Trigger Type";
            this.triggerTypeColumn.Name = "triggerTypeColumn";
            this.triggerTypeColumn.ReadOnly = true;
            this.triggerTypeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // triggerConditionColumn
            // 
            this.triggerConditionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.triggerConditionColumn.FillWeight = 30F;
            this.triggerConditionColumn.HeaderText = "Trigger Condition";
            this.triggerConditionColumn.Name = "triggerConditionColumn";
            this.triggerConditionColumn.ReadOnly = true;
            this.triggerConditionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // totalCopiesColumn
            // 
            this.totalCopiesColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.totalCopiesColumn.FillWeight = 30F;
            this.totalCopiesColumn.HeaderText = "Total Copies";
            this.totalCopiesColumn.Name = "totalCopiesColumn";
            this.totalCopiesColumn.ReadOnly = true;
            this.totalCopiesColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.totalCopiesColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataCopyItemGrid
            // 
            this.dataCopyItemGrid.AllowDrop = true;
            this.dataCopyItemGrid.AllowUserToDeleteRows = false;
            this.dataCopyItemGrid.AllowUserToResizeColumns = false;
            this.dataCopyItemGrid.AllowUserToResizeRows = false;
            this.dataCopyItemGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataCopyItemGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataCopyItemGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NumberCol,
            this.copySourceCol,
            this.copyToCol,
            this.copiesCol});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataCopyItemGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataCopyItemGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataCopyItemGrid.Location = new System.Drawing.Point(0, 22);
            this.dataCopyItemGrid.Name = "dataCopyItemGrid";
            this.dataCopyItemGrid.RowHeadersVisible = false;
            this.dataCopyItemGrid.RowTemplate.Height = 23;
            this.dataCopyItemGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataCopyItemGrid.Size = new System.Drawing.Size(567, 312);
            this.dataCopyItemGrid.TabIndex = 6;
            // 
            // NumberCol
            // 
            this.NumberCol.DataPropertyName = "Number";
            this.NumberCol.FillWeight = 12F;
            this.NumberCol.HeaderText = "No.";
            this.NumberCol.Name = "NumberCol";
            this.NumberCol.ReadOnly = true;
            this.NumberCol.Width = 66;
            // 
            // copySourceCol
            // 
            this.copySourceCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.copySourceCol.DataPropertyName = "sourceDevice";
            this.copySourceCol.FillWeight = 39F;
            this.copySourceCol.HeaderText = "Copy From";
            this.copySourceCol.Name = "copySourceCol";
            this.copySourceCol.ReadOnly = true;
            this.copySourceCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // copyToCol
            // 
            this.copyToCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.copyToCol.DataPropertyName = "destinationDevice";
            this.copyToCol.FillWeight = 39F;
            this.copyToCol.HeaderText = "To";
            this.copyToCol.Name = "copyToCol";
            this.copyToCol.ReadOnly = true;
            this.copyToCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // copiesCol
            // 
            this.copiesCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.copiesCol.DataPropertyName = "dataCount";
            dataGridViewCellStyle4.NullValue = "1";
            this.copiesCol.DefaultCellStyle = dataGridViewCellStyle4;
            this.copiesCol.FillWeight = 10F;
            this.copiesCol.HeaderText = "Copies";
            this.copiesCol.Name = "copiesCol";
            this.copiesCol.ReadOnly = true;
            this.copiesCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(839, 623);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 7;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(925, 623);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // panelTriggerType
            // 
            this.panelTriggerType.Controls.Add(this.lblTriggerCondition);
            this.panelTriggerType.Controls.Add(this.lblLine1);
            this.panelTriggerType.Controls.Add(this.lblTriggerType);
            this.panelTriggerType.Controls.Add(this.cmbTriggerType);
            this.panelTriggerType.Controls.Add(this.lblDataType);
            this.panelTriggerType.Controls.Add(this.cmbDataType);
            this.panelTriggerType.Controls.Add(this.lblDeviceAddress);
            this.panelTriggerType.Controls.Add(this.lblCondition);
            this.panelTriggerType.Controls.Add(this.txtBoxTriggerDevice);
            this.panelTriggerType.Controls.Add(this.btnDeviceCondition);
            this.panelTriggerType.Location = new System.Drawing.Point(435, 182);
            this.panelTriggerType.Name = "panelTriggerType";
            this.panelTriggerType.Size = new System.Drawing.Size(570, 84);
            this.panelTriggerType.TabIndex = 5;
            // 
            // lblTriggerCondition
            // 
            // 
            // 
            // 
            this.lblTriggerCondition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTriggerCondition.Location = new System.Drawing.Point(0, 0);
            this.lblTriggerCondition.Name = "lblTriggerCondition";
            this.lblTriggerCondition.Size = new System.Drawing.Size(124, 19);
            this.lblTriggerCondition.TabIndex = 1;
            this.lblTriggerCondition.Tag = "TXT=WNV_DATA_COPY_TRIGGER_CONDITION";
            this.lblTriggerCondition.Text = "Trigger Condition";
            // 
            // lblLine1
            // 
            this.lblLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(110, 9);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(430, 1);
            this.lblLine1.TabIndex = 1;
            this.lblLine1.Text = "Line1";
            // 
            // lblTriggerType
            // 
            // 
            // 
            // 
            this.lblTriggerType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTriggerType.Location = new System.Drawing.Point(12, 25);
            this.lblTriggerType.Margin = new System.Windows.Forms.Padding(0, 1, 6, 0);
            this.lblTriggerType.Name = "lblTriggerType";
            this.lblTriggerType.Size = new System.Drawing.Size(108, 19);
            this.lblTriggerType.TabIndex = 2;
            this.lblTriggerType.Tag = "TXT=WNV_DATA_COPY_TRIGGER_TYPE";
            this.lblTriggerType.Text = "Tri&gger Type:";
            // 
            // cmbTriggerType
            // 
            this.cmbTriggerType.DisplayMember = "Text";
            this.cmbTriggerType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTriggerType.FormattingEnabled = true;
            this.cmbTriggerType.ItemHeight = 15;
            this.cmbTriggerType.Location = new System.Drawing.Point(127, 25);
            this.cmbTriggerType.Margin = new System.Windows.Forms.Padding(0, 0, 20, 6);
            this.cmbTriggerType.Name = "cmbTriggerType";
            this.cmbTriggerType.Size = new System.Drawing.Size(135, 21);
            this.cmbTriggerType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbTriggerType.TabIndex = 3;
            // 
            // lblDataType
            // 
            // 
            // 
            // 
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.Location = new System.Drawing.Point(292, 25);
            this.lblDataType.Margin = new System.Windows.Forms.Padding(0, 1, 6, 0);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(100, 19);
            this.lblDataType.TabIndex = 4;
            this.lblDataType.Tag = "TXT=WNV_DATA_COPY_DATA_TYPE";
            this.lblDataType.Text = "Data T&ype:";
            // 
            // cmbDataType
            // 
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ItemHeight = 15;
            this.cmbDataType.Location = new System.Drawing.Point(397, 25);
            this.cmbDataType.Margin = new System.Windows.Forms.Padding(0);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(120, 21);
            this.cmbDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbDataType.TabIndex = 5;
            // 
            // lblDeviceAddress
            // 
            // 
            // 
            // 
            this.lblDeviceAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceAddress.Location = new System.Drawing.Point(12, 53);
            this.lblDeviceAddress.Margin = new System.Windows.Forms.Padding(0, 1, 3, 3);
            this.lblDeviceAddress.Name = "lblDeviceAddress";
            this.lblDeviceAddress.Size = new System.Drawing.Size(110, 19);
            this.lblDeviceAddress.TabIndex = 6;
            this.lblDeviceAddress.Tag = "TXT=WNV_DATA_COPY_TRIGGER_DEVICE_ADDRESS";
            this.lblDeviceAddress.Text = "Dev&ice Address:";
            // 
            // lblCondition
            // 
            // 
            // 
            // 
            this.lblCondition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCondition.Location = new System.Drawing.Point(12, 53);
            this.lblCondition.Margin = new System.Windows.Forms.Padding(0, 1, 3, 3);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(110, 19);
            this.lblCondition.TabIndex = 6;
            this.lblCondition.Tag = "TXT=WNV_DATA_COPY_TRIGGER_CONDITION_CONDITION";
            this.lblCondition.Text = "Con&dition";
            // 
            // txtBoxTriggerDevice
            // 
            // 
            // 
            // 
            this.txtBoxTriggerDevice.Border.Class = "TextBoxBorder";
            this.txtBoxTriggerDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxTriggerDevice.Location = new System.Drawing.Point(127, 53);
            this.txtBoxTriggerDevice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.txtBoxTriggerDevice.Name = "txtBoxTriggerDevice";
            this.txtBoxTriggerDevice.Size = new System.Drawing.Size(371, 21);
            this.txtBoxTriggerDevice.TabIndex = 7;
            // 
            // btnDeviceCondition
            // 
            this.btnDeviceCondition.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceCondition.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeviceCondition.Location = new System.Drawing.Point(497, 53);
            this.btnDeviceCondition.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.btnDeviceCondition.Name = "btnDeviceCondition";
            this.btnDeviceCondition.Size = new System.Drawing.Size(20, 21);
            this.btnDeviceCondition.TabIndex = 8;
            this.btnDeviceCondition.Text = "...";
            this.btnDeviceCondition.ThemeAware = true;
            // 
            // panelDataCopyStatus
            // 
            this.panelDataCopyStatus.Controls.Add(this.txtBoxName);
            this.panelDataCopyStatus.Controls.Add(this.rdEnableCopyFunction);
            this.panelDataCopyStatus.Controls.Add(this.rdDisableCopyFunction);
            this.panelDataCopyStatus.Controls.Add(this.lblName);
            this.panelDataCopyStatus.Controls.Add(this.lblCopySettings);
            this.panelDataCopyStatus.Controls.Add(this.lblLine2);
            this.panelDataCopyStatus.Controls.Add(this.lblCompleteStatus);
            this.panelDataCopyStatus.Controls.Add(this.txtBoxCompleteStatus);
            this.panelDataCopyStatus.Controls.Add(this.chkBoxDataCopyStatus);
            this.panelDataCopyStatus.Controls.Add(this.txtBoxDataCopyStatus);
            this.panelDataCopyStatus.Controls.Add(this.btnCompleteStatus);
            this.panelDataCopyStatus.Controls.Add(this.btnDataCopyStatus);
            this.panelDataCopyStatus.Location = new System.Drawing.Point(435, 39);
            this.panelDataCopyStatus.Name = "panelDataCopyStatus";
            this.panelDataCopyStatus.Size = new System.Drawing.Size(570, 137);
            this.panelDataCopyStatus.TabIndex = 4;
            // 
            // txtBoxName
            // 
            this.txtBoxName.Border.Class = "TextBoxBorder";
            this.txtBoxName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxName.Location = new System.Drawing.Point(222, 48);
            this.txtBoxName.MaxLength = 20;
            this.txtBoxName.Name = "txtBoxName";
            this.txtBoxName.Size = new System.Drawing.Size(200, 21);
            this.txtBoxName.TabIndex = 5;
            // 
            // rdEnableCopyFunction
            // 
            // 
            // 
            // 
            this.rdEnableCopyFunction.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdEnableCopyFunction.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdEnableCopyFunction.Checked = true;
            this.rdEnableCopyFunction.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdEnableCopyFunction.CheckValue = "Y";
            this.rdEnableCopyFunction.Location = new System.Drawing.Point(12, 25);
            this.rdEnableCopyFunction.Name = "rdEnableCopyFunction";
            this.rdEnableCopyFunction.Size = new System.Drawing.Size(90, 17);
            this.rdEnableCopyFunction.TabIndex = 2;
            this.rdEnableCopyFunction.Tag = "TXT=WNV_DATA_COPY_ENABLE";
            this.rdEnableCopyFunction.Text = "&Enable";
            // 
            // rdDisableCopyFunction
            // 
            // 
            // 
            // 
            this.rdDisableCopyFunction.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdDisableCopyFunction.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdDisableCopyFunction.Location = new System.Drawing.Point(137, 25);
            this.rdDisableCopyFunction.Name = "rdDisableCopyFunction";
            this.rdDisableCopyFunction.Size = new System.Drawing.Size(110, 17);
            this.rdDisableCopyFunction.TabIndex = 3;
            this.rdDisableCopyFunction.TabStop = false;
            this.rdDisableCopyFunction.Tag = "TXT=WNV_DATA_COPY_DISABLE";
            this.rdDisableCopyFunction.Text = "&Disable";
            // 
            // lblName
            // 
            // 
            // 
            // 
            this.lblName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblName.Location = new System.Drawing.Point(12, 48);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(190, 19);
            this.lblName.TabIndex = 4;
            this.lblName.Tag = "TXT=WNV_DATA_COPY_NAME";
            this.lblName.Text = "N&ame:";
            // 
            // lblCopySettings
            // 
            // 
            // 
            // 
            this.lblCopySettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCopySettings.Location = new System.Drawing.Point(0, 0);
            this.lblCopySettings.Name = "lblCopySettings";
            this.lblCopySettings.Size = new System.Drawing.Size(124, 19);
            this.lblCopySettings.TabIndex = 1;
            this.lblCopySettings.Tag = "TXT=WNV_DATA_COPY_FOUNCTION";
            this.lblCopySettings.Text = "Data Copy Function";
            // 
            // lblLine2
            // 
            this.lblLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine2.Location = new System.Drawing.Point(110, 9);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(430, 1);
            this.lblLine2.TabIndex = 1;
            this.lblLine2.Text = "Line2";
            // 
            // lblCompleteStatus
            // 
            // 
            // 
            // 
            this.lblCompleteStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCompleteStatus.Location = new System.Drawing.Point(12, 75);
            this.lblCompleteStatus.Margin = new System.Windows.Forms.Padding(0, 1, 6, 0);
            this.lblCompleteStatus.Name = "lblCompleteStatus";
            this.lblCompleteStatus.Size = new System.Drawing.Size(194, 19);
            this.lblCompleteStatus.TabIndex = 6;
            this.lblCompleteStatus.Tag = "TXT=WNV_DATA_COPY_NOTIFY_COMPLETE";
            this.lblCompleteStatus.Text = "C&omplete Status:";
            // 
            // txtBoxCompleteStatus
            // 
            // 
            // 
            // 
            this.txtBoxCompleteStatus.Border.Class = "TextBoxBorder";
            this.txtBoxCompleteStatus.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxCompleteStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxCompleteStatus.Location = new System.Drawing.Point(222, 75);
            this.txtBoxCompleteStatus.Name = "txtBoxCompleteStatus";
            this.txtBoxCompleteStatus.Size = new System.Drawing.Size(200, 21);
            this.txtBoxCompleteStatus.TabIndex = 7;
            // 
            // chkBoxDataCopyStatus
            // 
            // 
            // 
            // 
            this.chkBoxDataCopyStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxDataCopyStatus.Location = new System.Drawing.Point(12, 102);
            this.chkBoxDataCopyStatus.Name = "chkBoxDataCopyStatus";
            this.chkBoxDataCopyStatus.Size = new System.Drawing.Size(198, 16);
            this.chkBoxDataCopyStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBoxDataCopyStatus.TabIndex = 9;
            this.chkBoxDataCopyStatus.Tag = "TXT=WNV_DATA_COPY_STATUS_DEVICE_ADDRESS";
            this.chkBoxDataCopyStatus.Text = "Stat&us Device Address:";
            // 
            // txtBoxDataCopyStatus
            // 
            // 
            // 
            // 
            this.txtBoxDataCopyStatus.Border.Class = "TextBoxBorder";
            this.txtBoxDataCopyStatus.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxDataCopyStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxDataCopyStatus.Location = new System.Drawing.Point(222, 102);
            this.txtBoxDataCopyStatus.Name = "txtBoxDataCopyStatus";
            this.txtBoxDataCopyStatus.Size = new System.Drawing.Size(200, 21);
            this.txtBoxDataCopyStatus.TabIndex = 10;
            // 
            // btnCompleteStatus
            // 
            this.btnCompleteStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCompleteStatus.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCompleteStatus.Location = new System.Drawing.Point(421, 75);
            this.btnCompleteStatus.Name = "btnCompleteStatus";
            this.btnCompleteStatus.Size = new System.Drawing.Size(20, 21);
            this.btnCompleteStatus.TabIndex = 8;
            this.btnCompleteStatus.Text = "...";
            this.btnCompleteStatus.ThemeAware = true;
            // 
            // btnDataCopyStatus
            // 
            this.btnDataCopyStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDataCopyStatus.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDataCopyStatus.Location = new System.Drawing.Point(421, 102);
            this.btnDataCopyStatus.Name = "btnDataCopyStatus";
            this.btnDataCopyStatus.Size = new System.Drawing.Size(20, 21);
            this.btnDataCopyStatus.TabIndex = 11;
            this.btnDataCopyStatus.Text = "...";
            this.btnDataCopyStatus.ThemeAware = true;
            // 
            // txtDevice
            // 
            // 
            // 
            // 
            this.txtDevice.Border.Class = "TextBoxBorder";
            this.txtDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDevice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtDevice.Location = new System.Drawing.Point(91, 44);
            this.txtDevice.Name = "txtDevice";
            this.txtDevice.Size = new System.Drawing.Size(160, 21);
            this.txtDevice.TabIndex = 3;
            this.txtDevice.Visible = false;
            // 
            // btnDevice
            // 
            this.btnDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDevice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnDevice.Location = new System.Drawing.Point(250, 44);
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.Size = new System.Drawing.Size(20, 21);
            this.btnDevice.TabIndex = 4;
            this.btnDevice.Text = "...";
            this.btnDevice.Visible = false;
            // 
            // numUpDownCount
            // 
            // 
            // 
            // 
            this.numUpDownCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numUpDownCount.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.numUpDownCount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numUpDownCount.Location = new System.Drawing.Point(509, 44);
            this.numUpDownCount.MaxValue = 128;
            this.numUpDownCount.MinValue = 1;
            this.numUpDownCount.Name = "numUpDownCount";
            this.numUpDownCount.ShowUpDown = true;
            this.numUpDownCount.Size = new System.Drawing.Size(50, 21);
            this.numUpDownCount.TabIndex = 5;
            this.numUpDownCount.Value = 1;
            this.numUpDownCount.Visible = false;
            // 
            // panelDataCopySettings
            // 
            this.panelDataCopySettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDataCopySettings.Controls.Add(this.lblLine3);
            this.panelDataCopySettings.Controls.Add(this.lblCopyContent);
            this.panelDataCopySettings.Controls.Add(this.txtDevice);
            this.panelDataCopySettings.Controls.Add(this.btnDevice);
            this.panelDataCopySettings.Controls.Add(this.numUpDownCount);
            this.panelDataCopySettings.Controls.Add(this.dataCopyItemGrid);
            this.panelDataCopySettings.Location = new System.Drawing.Point(435, 272);
            this.panelDataCopySettings.Name = "panelDataCopySettings";
            this.panelDataCopySettings.Size = new System.Drawing.Size(570, 345);
            this.panelDataCopySettings.TabIndex = 6;
            // 
            // lblLine3
            // 
            this.lblLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLine3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine3.Location = new System.Drawing.Point(110, 9);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(430, 1);
            this.lblLine3.TabIndex = 2;
            this.lblLine3.Text = "Line3";
            // 
            // lblCopyContent
            // 
            // 
            // 
            // 
            this.lblCopyContent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCopyContent.Location = new System.Drawing.Point(0, 0);
            this.lblCopyContent.Name = "lblCopyContent";
            this.lblCopyContent.Size = new System.Drawing.Size(121, 19);
            this.lblCopyContent.TabIndex = 1;
            this.lblCopyContent.Tag = "TXT=WNV_DATA_COPY_COPY_CONTENT";
            this.lblCopyContent.Text = "Copy Content";
            // 
            // btnCopy
            // 
            this.btnCopy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCopy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCopy.Image = global::WindOINV3.DialogManager.Properties.Resources.Copy16;
            this.btnCopy.Location = new System.Drawing.Point(12, 12);
            this.btnCopy.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(24, 24);
            this.btnCopy.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCopy.TabIndex = 0;
            this.btnCopy.Tag = "";
            this.btnCopy.ThemeAware = true;
            // 
            // btnPaste
            // 
            this.btnPaste.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPaste.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPaste.Image = global::WindOINV3.DialogManager.Properties.Resources.Paste16;
            this.btnPaste.Location = new System.Drawing.Point(36, 12);
            this.btnPaste.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(24, 24);
            this.btnPaste.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnPaste.TabIndex = 1;
            this.btnPaste.Tag = "";
            this.btnPaste.ThemeAware = true;
            // 
            // DataCopyDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1017, 659);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnPaste);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dataCopyGrid);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panelTriggerType);
            this.Controls.Add(this.panelDataCopyStatus);
            this.Controls.Add(this.panelDataCopySettings);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataCopyDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_DATA_COPY_TITLE";
            this.Text = "Data Copy Settings";
            ((System.ComponentModel.ISupportInitialize)(this.dataCopyGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataCopyItemGrid)).EndInit();
            this.panelTriggerType.ResumeLayout(false);
            this.panelDataCopyStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownCount)).EndInit();
            this.panelDataCopySettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public DevComponents.DotNetBar.Controls.DataGridViewX dataCopyGrid;
        public DevComponents.DotNetBar.ButtonX btnDelete;
        public DevComponents.DotNetBar.ButtonX btnCopy;
        public DevComponents.DotNetBar.ButtonX btnPaste;
        public DevComponents.DotNetBar.Controls.DataGridViewX dataCopyItemGrid;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public System.Windows.Forms.Panel panelTriggerType;
        public DevComponents.DotNetBar.LabelX lblTriggerCondition;
        public System.Windows.Forms.Label lblLine1;
        public DevComponents.DotNetBar.LabelX lblTriggerType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbTriggerType;
        public DevComponents.DotNetBar.LabelX lblDataType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        public DevComponents.DotNetBar.LabelX lblDeviceAddress;
        public DevComponents.DotNetBar.LabelX lblCondition;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxTriggerDevice;
        public DevComponents.DotNetBar.ButtonX btnDeviceCondition;
        public System.Windows.Forms.Panel panelDataCopyStatus;
        public DevComponents.DotNetBar.LabelX lblCopySettings;
        public System.Windows.Forms.Label lblLine2;
        public DevComponents.DotNetBar.LabelX lblCompleteStatus;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxCompleteStatus;
        public DevComponents.DotNetBar.ButtonX btnCompleteStatus;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxDataCopyStatus;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxDataCopyStatus;
        public DevComponents.DotNetBar.ButtonX btnDataCopyStatus;
        private System.Windows.Forms.Panel panelDataCopySettings;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDevice;
        public DevComponents.DotNetBar.ButtonX btnDevice;
        public DevComponents.Editors.IntegerInput numUpDownCount;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdEnableCopyFunction;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdDisableCopyFunction;
        private DevComponents.DotNetBar.LabelX lblName;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxName;
        private DevComponents.DotNetBar.LabelX lblCopyContent;
        private System.Windows.Forms.Label lblLine3;
        public System.Windows.Forms.DataGridViewTextBoxColumn NumberCol;
        public System.Windows.Forms.DataGridViewTextBoxColumn copySourceCol;
        public System.Windows.Forms.DataGridViewTextBoxColumn copyToCol;
        public System.Windows.Forms.DataGridViewTextBoxColumn copiesCol;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataCopyNoColumn;
        public System.Windows.Forms.DataGridViewTextBoxColumn copyFunctionColumn;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataCopyNameColumn;
        public System.Windows.Forms.DataGridViewTextBoxColumn triggerTypeColumn;
        public System.Windows.Forms.DataGridViewTextBoxColumn triggerConditionColumn;
        public System.Windows.Forms.DataGridViewTextBoxColumn totalCopiesColumn;
    }
}
