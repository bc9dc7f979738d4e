namespace PLCDataFileManager
{
    public partial class DataFileManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private DevComponents.AdvTree.AdvTree advDirTreeView;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.AdvTree advFilesTreeView;
        private DevComponents.AdvTree.ColumnHeader colName;
        private DevComponents.AdvTree.ColumnHeader colType;
        private DevComponents.AdvTree.ColumnHeader colModifiedDate;
        private DevComponents.AdvTree.ColumnHeader colSize;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private System.Windows.Forms.RichTextBox logTextBox;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ButtonX btnRefresh;
        private DevComponents.DotNetBar.ButtonX btnUpload;
        private System.Windows.Forms.ComboBox cmbAddressBox;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.ButtonX btnTools;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadToolStripMenuItem;
        private DevComponents.DotNetBar.ButtonItem btnFormat;
        private DevComponents.DotNetBar.ButtonItem helpButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.cmbAddressBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxItem1 = new DevComponents.DotNetBar.ComboBoxItem();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.advDirTreeView = new DevComponents.AdvTree.AdvTree();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.advFilesTreeView = new DevComponents.AdvTree.AdvTree();
            this.colName = new DevComponents.AdvTree.ColumnHeader();
            this.colModifiedDate = new DevComponents.AdvTree.ColumnHeader();
            this.colSize = new DevComponents.AdvTree.ColumnHeader();
            this.colType = new DevComponents.AdvTree.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.logTextBox = new System.Windows.Forms.RichTextBox();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.btnTools = new DevComponents.DotNetBar.ButtonX();
            this.btnFormat = new DevComponents.DotNetBar.ButtonItem();
            this.helpButton = new DevComponents.DotNetBar.ButtonItem();
            this.btnRefresh = new DevComponents.DotNetBar.ButtonX();
            this.btnUpload = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.advDirTreeView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.advFilesTreeView).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.btnTools);
            this.panelEx1.Controls.Add(this.btnRefresh);
            this.panelEx1.Controls.Add(this.btnUpload);
            this.panelEx1.Controls.Add(this.cmbAddressBox);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(805, 30);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // cmbAddressBox
            // 
            this.cmbAddressBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbAddressBox.FormattingEnabled = true;
            this.cmbAddressBox.Location = new System.Drawing.Point(80, 3);
            this.cmbAddressBox.MaxDropDownItems = 20;
            this.cmbAddressBox.Name = "cmbAddressBox";
            this.cmbAddressBox.Size = new System.Drawing.Size(606, 21);
            this.cmbAddressBox.TabIndex = 1;
            this.cmbAddressBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataFileManagerForm_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "TXT=ADDRESS_1";
            this.label1.Text = "Address:";
            // 
            // comboBoxItem1
            // 
            this.comboBoxItem1.ComboWidth = 500;
            this.comboBoxItem1.DropDownHeight = 106;
            this.comboBoxItem1.ItemHeight = 17;
            this.comboBoxItem1.Name = "comboBoxItem1";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 30);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.logTextBox);
            this.splitContainer1.Size = new System.Drawing.Size(805, 325);
            this.splitContainer1.SplitterDistance = 238;
            this.splitContainer1.TabIndex = 6;
            this.splitContainer1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataFileManagerForm_KeyDown);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.advDirTreeView);
            this.splitContainer2.Panel2.Controls.Add(this.advFilesTreeView);
            this.splitContainer2.Size = new System.Drawing.Size(805, 238);
            this.splitContainer2.SplitterDistance = 222;
            this.splitContainer2.TabIndex = 5;
            this.splitContainer2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataFileManagerForm_KeyDown);
            // 
            // advDirTreeView
            // 
            this.advDirTreeView.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advDirTreeView.AllowDrop = true;
            this.advDirTreeView.BackColor = System.Drawing.SystemColors.Window;
            this.advDirTreeView.BackgroundStyle.Class = "TreeBorderKey";
            this.advDirTreeView.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advDirTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advDirTreeView.DragDropEnabled = false;
            this.advDirTreeView.DragDropNodeCopyEnabled = false;
            this.advDirTreeView.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advDirTreeView.GridColumnLines = false;
            this.advDirTreeView.HotTracking = true;
            this.advDirTreeView.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
            this.advDirTreeView.Location = new System.Drawing.Point(0, 0);
            this.advDirTreeView.Name = "advDirTreeView";
            this.advDirTreeView.NodeSpacing = 0;
            this.advDirTreeView.NodeStyle = this.elementStyle1;
            this.advDirTreeView.PathSeparator = ";";
            this.advDirTreeView.Size = new System.Drawing.Size(222, 238);
            this.advDirTreeView.Styles.Add(this.elementStyle1);
            this.advDirTreeView.TabIndex = 0;
            this.advDirTreeView.TabStop = false;
            this.advDirTreeView.Text = "advTree1";
            this.advDirTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataFileManagerForm_KeyDown);
            this.advDirTreeView.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advDirTreeView_AfterNodeSelect);
            this.advDirTreeView.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advDirTreeView_NodeClick);
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // advFilesTreeView
            // 
            this.advFilesTreeView.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advFilesTreeView.AllowDrop = true;
            this.advFilesTreeView.BackColor = System.Drawing.SystemColors.Window;
            this.advFilesTreeView.BackgroundStyle.Class = "TreeBorderKey";
            this.advFilesTreeView.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advFilesTreeView.Columns.Add(this.colName);
            this.advFilesTreeView.Columns.Add(this.colModifiedDate);
            this.advFilesTreeView.Columns.Add(this.colSize);
            this.advFilesTreeView.Columns.Add(this.colType);
            this.advFilesTreeView.ContextMenuStrip = this.contextMenuStrip1;
            this.advFilesTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advFilesTreeView.DragDropEnabled = false;
            this.advFilesTreeView.DragDropNodeCopyEnabled = false;
            this.advFilesTreeView.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advFilesTreeView.GridColumnLines = false;
            this.advFilesTreeView.HotTracking = true;
            this.advFilesTreeView.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
            this.advFilesTreeView.Location = new System.Drawing.Point(0, 0);
            this.advFilesTreeView.MultiSelect = true;
            this.advFilesTreeView.Name = "advFilesTreeView";
            this.advFilesTreeView.NodeStyle = this.elementStyle2;
            this.advFilesTreeView.PathSeparator = ";";
            this.advFilesTreeView.Size = new System.Drawing.Size(579, 238);
            this.advFilesTreeView.Styles.Add(this.elementStyle2);
            this.advFilesTreeView.TabIndex = 0;
            this.advFilesTreeView.TabStop = false;
            this.advFilesTreeView.Text = "advTree2";
            this.advFilesTreeView.DragLeave += new System.EventHandler(this.advFilesTreeView_DragLeave);
            this.advFilesTreeView.NodeMouseDown += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advFilesTreeView_NodeMouseDown);
            this.advFilesTreeView.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advFilesTreeView_NodeClick);
            // 
            // colName
            // 
            this.colName.DisplayIndex = 0;
            this.colName.Name = "colName";
            this.colName.Text = "Name";
            this.colName.Width.Absolute = 150;
            // 
            // colModifiedDate
            // 
            this.colModifiedDate.DisplayIndex = 1;
            this.colModifiedDate.Name = "colModifiedDate";
            this.colModifiedDate.Text = "Date Modified";
            this.colModifiedDate.Width.Absolute = 150;
            // 
            // colSize
            // 
            this.colSize.DisplayIndex = 2;
            this.colSize.Name = "colSize";
            this.colSize.Text = "Size (Bytes)";
            this.colSize.Width.Absolute = 150;
            // 
            // colType
            // 
            this.colType.DisplayIndex = 3;
            this.colType.Name = "colType";
            this.colType.Text = "Type";
            this.colType.Width.Absolute = 150;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.deleteToolStripMenuItem, this.uploadToolStripMenuItem });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(113, 48);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.deleteToolStripMenuItem.Tag = "TXT=DELETE_1";
            this.deleteToolStripMenuItem.Text = "&Delete";
            // 
            // uploadToolStripMenuItem
            // 
            this.uploadToolStripMenuItem.Name = "uploadToolStripMenuItem";
            this.uploadToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.uploadToolStripMenuItem.Tag = "TXT=UPLOAD_1";
            this.uploadToolStripMenuItem.Text = "&Upload";
            this.uploadToolStripMenuItem.Click += new System.EventHandler(this.uploadToolStripMenuItem_Click);
            // 
            // elementStyle2
            // 
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // logTextBox
            // 
            this.logTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logTextBox.Location = new System.Drawing.Point(0, 0);
            this.logTextBox.Name = "logTextBox";
            this.logTextBox.Size = new System.Drawing.Size(805, 83);
            this.logTextBox.TabIndex = 0;
            this.logTextBox.TabStop = false;
            this.logTextBox.Text = "";
            this.logTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataFileManagerForm_KeyDown);
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "labelItem1";
            // 
            // btnTools
            // 
            this.btnTools.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTools.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnTools.Image = global::PLCDataFileManager.Properties.Resources.Configuration_16;
            this.btnTools.Location = new System.Drawing.Point(762, 1);
            this.btnTools.Name = "btnTools";
            this.btnTools.Size = new System.Drawing.Size(40, 26);
            this.btnTools.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.btnFormat, this.helpButton });
            this.btnTools.TabIndex = 4;
            this.btnTools.AutoExpandOnClick = true;
            this.btnTools.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataFileManagerForm_KeyDown);
            // 
            // btnFormat
            // 
            this.btnFormat.GlobalItem = false;
            this.btnFormat.Name = "btnFormat";
            this.btnFormat.Tag = "TXT=FORMAT_&SD_MEMORY_CARD__0";
            this.btnFormat.Text = "Format &SD Memory Card ";
            this.btnFormat.Click += new System.EventHandler(this.btnFormat_Click);
            // 
            // helpButton
            // 
            this.helpButton.GlobalItem = false;
            this.helpButton.Name = "helpButton";
            this.helpButton.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.helpButton.Tag = "TXT=HELP_F1_0";
            this.helpButton.Text = "&Help";
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnRefresh.Image = global::PLCDataFileManager.Properties.Resources.Refresh_16;
            this.btnRefresh.Location = new System.Drawing.Point(696, 1);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(31, 26);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataFileManagerForm_KeyDown);
            // 
            // btnUpload
            // 
            this.btnUpload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpload.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnUpload.Image = global::PLCDataFileManager.Properties.Resources.Upload16;
            this.btnUpload.Location = new System.Drawing.Point(729, 1);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(31, 26);
            this.btnUpload.TabIndex = 3;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            this.btnUpload.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataFileManagerForm_KeyDown);
            // 
            // DataFileManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 355);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.HelpButton = true;
            this.MinimizeBox = false;
            this.Name = "DataFileManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=DATA_FILE_MANAGER_0";
            this.Text = "Data File Manager";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DataFileManager_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataFileManagerForm_KeyDown);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.advDirTreeView).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.advFilesTreeView).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
