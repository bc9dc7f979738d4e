namespace GartaVan.MQTT.Dialog
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    
    public   partial class UctrlDeviceAndTagSetting
    {
        
        #region ControlField
        
        private System.ComponentModel.IContainer components;
        
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUseAlias;
        
        public   DataGridViewX dgvDeviceAndTagSetting;
        
        private LabelX lblDeviceAndTagSetting;
        
        private ButtonX btnDelete;
        
        private DataGridViewButtonXColumn dataGridViewButtonXColumn1;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnEdgeNode;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDevice;
        
        private System.Windows.Forms.DataGridViewButtonColumn ColumnMetrics;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOnlineControl;
        
        private System.Windows.Forms.DataGridViewButtonColumn ColumnOnlineControlButton;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnAutoOn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStatus;
        
        private System.Windows.Forms.DataGridViewButtonColumn ColumnStatusButton;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn OccupiedDeviceAddress;
        
        #endregion
        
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlDeviceAndTagSetting));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblDeviceAndTagSetting = new DevComponents.DotNetBar.LabelX();
            this.dgvDeviceAndTagSetting = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ColumnEdgeNode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMetrics = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnOnlineControl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOnlineControlButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnAutoOn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStatusButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.OccupiedDeviceAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonXColumn1 = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.chkUseAlias = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceAndTagSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDeviceAndTagSetting
            // 
            this.lblDeviceAndTagSetting.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblDeviceAndTagSetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceAndTagSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDeviceAndTagSetting.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDeviceAndTagSetting.Location = new System.Drawing.Point(0, 0);
            this.lblDeviceAndTagSetting.Name = "lblDeviceAndTagSetting";
            this.lblDeviceAndTagSetting.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.lblDeviceAndTagSetting.Size = new System.Drawing.Size(929, 17);
            this.lblDeviceAndTagSetting.TabIndex = 0;
            this.lblDeviceAndTagSetting.Tag = "TXT=MQTT_SPARKPLUGB_DEVICE_TAG_SETTING_0;";
            this.lblDeviceAndTagSetting.Text = "Device & Tag Settings";
            // 
            // dgvDeviceAndTagSetting
            // 
            this.dgvDeviceAndTagSetting.AllowUserToAddRows = false;
            this.dgvDeviceAndTagSetting.AllowUserToDeleteRows = false;
            this.dgvDeviceAndTagSetting.AllowUserToResizeRows = false;
            this.dgvDeviceAndTagSetting.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDeviceAndTagSetting.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDeviceAndTagSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDeviceAndTagSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnEdgeNode,
            this.ColumnDevice,
            this.ColumnMetrics,
            this.ColumnOnlineControl,
            this.ColumnOnlineControlButton,
            this.ColumnAutoOn,
            this.ColumnStatus,
            this.ColumnStatusButton,
            this.OccupiedDeviceAddress});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDeviceAndTagSetting.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDeviceAndTagSetting.EnableHeadersVisualStyles = false;
            this.dgvDeviceAndTagSetting.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgvDeviceAndTagSetting.HighlightSelectedColumnHeaders = false;
            this.dgvDeviceAndTagSetting.Location = new System.Drawing.Point(20, 100);
            this.dgvDeviceAndTagSetting.MultiSelect = false;
            this.dgvDeviceAndTagSetting.Name = "dgvDeviceAndTagSetting";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDeviceAndTagSetting.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDeviceAndTagSetting.RowHeadersVisible = false;
            this.dgvDeviceAndTagSetting.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvDeviceAndTagSetting.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgvDeviceAndTagSetting.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvDeviceAndTagSetting.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDeviceAndTagSetting.RowTemplate.Height = 21;
            this.dgvDeviceAndTagSetting.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.dgvDeviceAndTagSetting.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvDeviceAndTagSetting.Size = new System.Drawing.Size(889, 258);
            this.dgvDeviceAndTagSetting.TabIndex = 3;
            this.dgvDeviceAndTagSetting.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeviceAndTagSetting_CellContentClick);
            this.dgvDeviceAndTagSetting.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeviceAndTagSetting_CellValueChanged);
            this.dgvDeviceAndTagSetting.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvDeviceAndTagSetting_EditingControlShowing);
            this.dgvDeviceAndTagSetting.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvDeviceAndTagSetting_CellEndEdit);
            this.dgvDeviceAndTagSetting.EnabledChanged += new System.EventHandler(this.dgvDeviceAndTagSetting_EnabledChanged);
            this.dgvDeviceAndTagSetting.Resize += new System.EventHandler(this.dgvDeviceAndTagSetting_Resize);
            this.dgvDeviceAndTagSetting.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DgvDeviceAndTagSetting_CellPainting);
            this.dgvDeviceAndTagSetting.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvDeviceAndTagSetting_CellMouseEnter);
            this.dgvDeviceAndTagSetting.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvDeviceAndTagSetting_CellMouseLeave);
            // 
            // ColumnDevice
            // 
            this.ColumnDevice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnDevice.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColumnDevice.HeaderText = "Device";
            this.ColumnDevice.MinimumWidth = 115;
            this.ColumnDevice.Name = "ColumnDevice";
            this.ColumnDevice.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnDevice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDevice.Width = 116;
            // 
            // ColumnEdgeNode
            // 
            this.ColumnEdgeNode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Gray;
            this.ColumnEdgeNode.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnEdgeNode.HeaderText = "EdgeNode";
            this.ColumnEdgeNode.MaxInputLength = 256;
            this.ColumnEdgeNode.MinimumWidth = 115;
            this.ColumnEdgeNode.Name = "ColumnEdgeNode";
            this.ColumnEdgeNode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnEdgeNode.ReadOnly = true;
            this.ColumnEdgeNode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnEdgeNode.Width = 116;
            // 
            // ColumnMetrics
            // 
            this.ColumnMetrics.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            this.ColumnMetrics.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColumnMetrics.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ColumnMetrics.HeaderText = "Metrics";
            this.ColumnMetrics.MinimumWidth = 75;
            this.ColumnMetrics.Name = "ColumnMetrics";
            this.ColumnMetrics.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnMetrics.Text = "Configure";
            this.ColumnMetrics.Width = 75;
            // 
            // ColumnOnlineControl
            // 
            this.ColumnOnlineControl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnOnlineControl.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColumnOnlineControl.HeaderText = "Online Control";
            this.ColumnOnlineControl.MaxInputLength = 20;
            this.ColumnOnlineControl.MinimumWidth = 120;
            this.ColumnOnlineControl.Name = "ColumnOnlineControl";
            this.ColumnOnlineControl.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnOnlineControl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnOnlineControl.Width = 120;
            // 
            // ColumnOnlineControlButton
            // 
            this.ColumnOnlineControlButton.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            this.ColumnOnlineControlButton.DefaultCellStyle = dataGridViewCellStyle9;
            this.ColumnOnlineControlButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ColumnOnlineControlButton.HeaderText = "";
            this.ColumnOnlineControlButton.MinimumWidth = 30;
            this.ColumnOnlineControlButton.Name = "ColumnOnlineControlButton";
            this.ColumnOnlineControlButton.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnOnlineControlButton.Text = "...";
            this.ColumnOnlineControlButton.Width = 30;
            // 
            // ColumnAutoOn
            // 
            this.ColumnAutoOn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnAutoOn.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColumnAutoOn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ColumnAutoOn.HeaderText = "Auto On";
            this.ColumnAutoOn.MinimumWidth = 30;
            this.ColumnAutoOn.Name = "ColumnAutoOn";
            this.ColumnAutoOn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnAutoOn.Width = 30;
            // 
            // ColumnStatus
            // 
            this.ColumnStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnStatus.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColumnStatus.HeaderText = "DeviceAndTagSetting Status";
            this.ColumnStatus.MaxInputLength = 20;
            this.ColumnStatus.MinimumWidth = 120;
            this.ColumnStatus.Name = "ColumnDeviceAndTagSettingStatus";
            this.ColumnStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnStatus.Width = 120;
            // 
            // ColumnStatusButton
            // 
            this.ColumnStatusButton.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            this.ColumnStatusButton.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColumnStatusButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ColumnStatusButton.HeaderText = "";
            this.ColumnStatusButton.MinimumWidth = 30;
            this.ColumnStatusButton.Name = "ColumnDeviceAndTagSettingStatusButton";
            this.ColumnStatusButton.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnStatusButton.Text = "...";
            this.ColumnStatusButton.Width = 30;
            // 
            // OccupiedDeviceAddress
            // 
            this.OccupiedDeviceAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.OccupiedDeviceAddress.DefaultCellStyle = dataGridViewCellStyle12;
            this.OccupiedDeviceAddress.HeaderText = "Occupied device address";
            this.OccupiedDeviceAddress.MinimumWidth = 150;
            this.OccupiedDeviceAddress.Name = "OccupiedDeviceAddress";
            this.OccupiedDeviceAddress.ReadOnly = true;
            this.OccupiedDeviceAddress.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.OccupiedDeviceAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OccupiedDeviceAddress.Width = 150;
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Image = global::GartaVan.Properties.Resources.Delete16;
            this.btnDelete.Location = new System.Drawing.Point(20, 68);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(23, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // chkUseAlias
            // 
            this.chkUseAlias.AutoSize = true;
            this.chkUseAlias.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseAlias.Location = new System.Drawing.Point(20, 26);
            this.chkUseAlias.Name = "chkUseAlias";
            this.chkUseAlias.Size = new System.Drawing.Size(192, 17);
            this.chkUseAlias.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkUseAlias.TabIndex = 1;
            this.chkUseAlias.Tag = "TXT=MQTT_SPARKPLUGB_USE_ALIAS_0;";
            this.chkUseAlias.Text = "Use Alias";
            // 
            // UctrlDeviceAndTagSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.chkUseAlias);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblDeviceAndTagSetting);
            this.Controls.Add(this.dgvDeviceAndTagSetting);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UctrlDeviceAndTagSetting";
            this.Size = new System.Drawing.Size(929, 594);
            this.Load += new System.EventHandler(this.UctrlDeviceAndTagSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceAndTagSetting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #region ColumnEnum
        public class Column
        {
            #region ColumnIndex
            
            public const int EdgeNodeData = 0;
            
            public const int Device = Column.EdgeNodeData + 1;
            
            public const int Metrics = Column.Device + 1;
            
            public const int OnlineControl = Column.Metrics + 1;
            
            public const int OnlineControlButton = Column.OnlineControl + 1;
            
            public const int AutoOn = Column.OnlineControlButton + 1;
            
            public const int Status = Column.AutoOn + 1;
            
            public const int StatusButton = Column.Status + 1;
            
            public const int OccupiedDeviceAddress = Column.StatusButton + 1;
            #endregion
        }
        #endregion
    }
}
