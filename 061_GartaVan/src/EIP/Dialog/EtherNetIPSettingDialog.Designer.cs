namespace GartaVan.EIP.Dialog
{
    partial class EtherNetIPSettingDialog
    {
        /// <summary>
        /// The dialog's controls in their plainest layout: the settings tree above the EDS tree on
        /// the left, the tabs of the editors above the check results on the right, the buttons
        /// below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.advTreeEthernetObj = new DevComponents.AdvTree.AdvTree();
            this.node1 = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.advTreeEDS = new DevComponents.AdvTree.AdvTree();
            this.node2 = new DevComponents.AdvTree.Node();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.imageListEDS = new System.Windows.Forms.ImageList(this.components);
            this.tabControlObjInfo = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_Setting = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_ConPointList = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_ConPoint = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_ConSettingList = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_TargetSettings = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel6 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_ConSetting = new DevComponents.DotNetBar.TabItem(this.components);
            this.uctrlENIPBaseSetting = new UctrlENIPBaseSetting();
            this.uctrlENIPConnectionPointList = new UctrlENIPConnectionPointList();
            this.uctrlENIPConnectionPoint = new UctrlENIPConnectionPoint();
            this.uctrlENIPConSettingList = new UctrlENIPConSettingList();
            this.uctrlENIPTargetSetting = new UctrlENIPTargetSetting();
            this.uctrlENIPConSetting = new UctrlENIPConSetting();
            this.listViewCheckResult = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btnNew = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnImport = new DevComponents.DotNetBar.ButtonX();
            this.btnDeviceAlloc = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.contextMenuBase = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripItemBaseAddTag = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripItemBaseDelAllConnectionPoint = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuConnectionPoint = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripItemAddConnectionPoint = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripItemDeleteConnectionPoint = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuScanList = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripItemAddTarget = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripItemDeleteAllTarget = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuTarget = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripItemAddTargetConnection = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripItemDeleteTarget = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripItemEDSImport = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuConnection = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripItemAddConnection = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripItemDeleteConnection = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuEDSImport = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemImport = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuEDSFile = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemEDSAddTarget = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemEDSOpen = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemEDSExport = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemEDSDelete = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuEDSVendor = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemEDSVendorDelete = new DevComponents.DotNetBar.ButtonItem();
            this.SuspendLayout();
            //
            // advTreeEthernetObj: the settings; its nodes are made when the data is loaded
            //
            this.advTreeEthernetObj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTreeEthernetObj.AllowDrop = true;
            this.advTreeEthernetObj.NodesConnector = this.nodeConnector1;
            this.advTreeEthernetObj.NodeStyle = this.elementStyle1;
            this.advTreeEthernetObj.Styles.Add(this.elementStyle1);
            this.advTreeEthernetObj.Name = "advTreeEthernetObj";
            this.advTreeEthernetObj.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTreeEthernetObj_NodeClick);
            this.advTreeEthernetObj.SelectedIndexChanged += new System.EventHandler(this.advTreeEthernetObj_SelectedIndexChanged);
            this.advTreeEthernetObj.SelectionChanged += new System.EventHandler(this.advTreeEthernetObj_SelectionChanged);
            this.advTreeEthernetObj.DragEnter += new System.Windows.Forms.DragEventHandler(this.advTreeEthernetObj_DragEnter);
            this.advTreeEthernetObj.DragDrop += new System.Windows.Forms.DragEventHandler(this.advTreeEthernetObj_DragDrop);
            //
            // advTreeEDS: the imported EDS files by vendor; images 0 and 1 stay, the files' icons
            // are added after them
            //
            this.imageListEDS.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListEDS.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListEDS.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageListEDS.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.advTreeEDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTreeEDS.ImageList = this.imageListEDS;
            this.advTreeEDS.MultiSelect = true;
            this.advTreeEDS.NodesConnector = this.nodeConnector2;
            this.advTreeEDS.NodeStyle = this.elementStyle2;
            this.advTreeEDS.Styles.Add(this.elementStyle2);
            this.advTreeEDS.Name = "advTreeEDS";
            this.advTreeEDS.NodeDragFeedback += new DevComponents.AdvTree.TreeDragFeedbackEventHander(this.advTreeEDS_NodeDragFeedback);
            this.advTreeEDS.BeforeNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.advTreeEDS_BeforeNodeDrop);
            this.advTreeEDS.Enter += new System.EventHandler(this.advTreeEDS_Enter);
            this.advTreeEDS.Leave += new System.EventHandler(this.advTreeEDS_Leave);
            this.advTreeEDS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.advTreeEDS_MouseClick);
            //
            // tabControlObjInfo: one editor a tab; the tree's selection shows the tabs it needs
            //
            this.tabControlObjInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlObjInfo.Name = "tabControlObjInfo";
            this.AddObjectTab(this.tabControlPanel1, this.tabItem_Setting, this.uctrlENIPBaseSetting, "EtherNet/IP Setting");
            this.AddObjectTab(this.tabControlPanel2, this.tabItem_ConPointList, this.uctrlENIPConnectionPointList, "Connection Point List");
            this.AddObjectTab(this.tabControlPanel3, this.tabItem_ConPoint, this.uctrlENIPConnectionPoint, "Connection Point Setting");
            this.AddObjectTab(this.tabControlPanel4, this.tabItem_ConSettingList, this.uctrlENIPConSettingList, "Connection Setting List");
            this.AddObjectTab(this.tabControlPanel5, this.tabItem_TargetSettings, this.uctrlENIPTargetSetting, "Target Setting");
            this.AddObjectTab(this.tabControlPanel6, this.tabItem_ConSetting, this.uctrlENIPConSetting, "Connection Setting");
            //
            // listViewCheckResult
            //
            this.columnHeader1.Width = 600;
            this.listViewCheckResult.Columns.Add(this.columnHeader1);
            this.listViewCheckResult.View = System.Windows.Forms.View.Details;
            this.listViewCheckResult.FullRowSelect = true;
            this.listViewCheckResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewCheckResult.Name = "listViewCheckResult";
            this.listViewCheckResult.Resize += new System.EventHandler(this.listViewCheckResult_Resize);
            this.listViewCheckResult.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewCheckResult_MouseClick);
            //
            // the split: trees on the left, editors and check results on the right
            //
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.advTreeEthernetObj);
            this.splitContainer3.Panel2.Controls.Add(this.advTreeEDS);
            this.splitContainer3.SplitterDistance = 320;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.tabControlObjInfo);
            this.splitContainer2.Panel2.Controls.Add(this.listViewCheckResult);
            this.splitContainer2.SplitterDistance = 440;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.SplitterDistance = 280;
            //
            // buttons
            //
            this.btnNew.Text = "New";
            this.btnNew.SetBounds(8, 8, 80, 25);
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnDelete.Text = "Delete";
            this.btnDelete.SetBounds(96, 8, 80, 25);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnImport.Text = "Import";
            this.btnImport.SetBounds(184, 8, 80, 25);
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnDeviceAlloc.Text = "Device Allocation";
            this.btnDeviceAlloc.SetBounds(272, 8, 120, 25);
            this.btnDeviceAlloc.Click += new System.EventHandler(this.btnDeviceAlloc_Click);
            this.btnOk.Text = "OK";
            this.btnOk.SetBounds(716, 8, 80, 25);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.SetBounds(804, 8, 80, 25);
            //
            // context menus of the trees' nodes
            //
            this.toolStripItemBaseAddTag.Text = "Add";
            this.toolStripItemBaseAddTag.Click += new System.EventHandler(this.toolStripItem_Click);
            this.toolStripItemBaseDelAllConnectionPoint.Text = "Delete All";
            this.toolStripItemBaseDelAllConnectionPoint.Click += new System.EventHandler(this.toolStripItemDelete_Click);
            this.contextMenuBase.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.toolStripItemBaseAddTag,
            this.toolStripItemBaseDelAllConnectionPoint});
            this.contextMenuBase.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuBase_PopupOpen);
            this.toolStripItemAddConnectionPoint.Text = "Add";
            this.toolStripItemAddConnectionPoint.Click += new System.EventHandler(this.toolStripItem_Click);
            this.toolStripItemDeleteConnectionPoint.Text = "Delete";
            this.toolStripItemDeleteConnectionPoint.Click += new System.EventHandler(this.toolStripItemDelete_Click);
            this.contextMenuConnectionPoint.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.toolStripItemAddConnectionPoint,
            this.toolStripItemDeleteConnectionPoint});
            this.contextMenuConnectionPoint.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuTag_PopupOpen);
            this.toolStripItemAddTarget.Text = "Add";
            this.toolStripItemAddTarget.Click += new System.EventHandler(this.toolStripItem_Click);
            this.toolStripItemDeleteAllTarget.Text = "Delete All";
            this.toolStripItemDeleteAllTarget.Click += new System.EventHandler(this.toolStripItemDelete_Click);
            this.contextMenuScanList.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.toolStripItemAddTarget,
            this.toolStripItemDeleteAllTarget});
            this.contextMenuScanList.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuScanList_PopupOpen);
            this.toolStripItemAddTargetConnection.Text = "Add Connection";
            this.toolStripItemAddTargetConnection.Click += new System.EventHandler(this.toolStripItem_Click);
            this.toolStripItemDeleteTarget.Text = "Delete";
            this.toolStripItemDeleteTarget.Click += new System.EventHandler(this.toolStripItemDelete_Click);
            this.toolStripItemEDSImport.Text = "Import EDS";
            this.toolStripItemEDSImport.Click += new System.EventHandler(this.toolStripItemEDSImport_Click);
            this.contextMenuTarget.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.toolStripItemAddTargetConnection,
            this.toolStripItemDeleteTarget,
            this.toolStripItemEDSImport});
            this.contextMenuTarget.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuAdapter_PopupOpen);
            this.toolStripItemAddConnection.Text = "Add";
            this.toolStripItemAddConnection.Click += new System.EventHandler(this.toolStripItem_Click);
            this.toolStripItemDeleteConnection.Text = "Delete";
            this.toolStripItemDeleteConnection.Click += new System.EventHandler(this.toolStripItemDelete_Click);
            this.contextMenuConnection.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.toolStripItemAddConnection,
            this.toolStripItemDeleteConnection});
            this.contextMenuConnection.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuConnection_PopupOpen);
            this.buttonItemImport.Text = "Import";
            this.buttonItemImport.Click += new System.EventHandler(this.buttonItemImport_Click);
            this.contextMenuEDSImport.SubItems.Add(this.buttonItemImport);
            this.contextMenuEDSImport.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuEDSImport_PopupOpen);
            this.buttonItemEDSAddTarget.Text = "Add Target";
            this.buttonItemEDSAddTarget.Click += new System.EventHandler(this.buttonItemEDSAddTarget_Click);
            this.buttonItemEDSOpen.Text = "Open";
            this.buttonItemEDSOpen.Click += new System.EventHandler(this.buttonItemEDSOpen_Click);
            this.buttonItemEDSExport.Text = "Export";
            this.buttonItemEDSExport.Click += new System.EventHandler(this.buttonItemEDSExport_Click);
            this.buttonItemEDSDelete.Text = "Delete";
            this.buttonItemEDSDelete.Click += new System.EventHandler(this.buttonItemEDSDelete_Click);
            this.contextMenuEDSFile.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemEDSAddTarget,
            this.buttonItemEDSOpen,
            this.buttonItemEDSExport,
            this.buttonItemEDSDelete});
            this.contextMenuEDSFile.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuEDSFile_PopupOpen);
            this.buttonItemEDSVendorDelete.Text = "Delete";
            this.buttonItemEDSVendorDelete.Click += new System.EventHandler(this.buttonItemEDSVendorDelete_Click);
            this.contextMenuEDSVendor.SubItems.Add(this.buttonItemEDSVendorDelete);
            this.contextMenuEDSVendor.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuEDSVendor_PopupOpen);
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.contextMenuBase,
            this.contextMenuConnectionPoint,
            this.contextMenuScanList,
            this.contextMenuTarget,
            this.contextMenuConnection,
            this.contextMenuEDSImport,
            this.contextMenuEDSFile,
            this.contextMenuEDSVendor});
            //
            // the lower part: the buttons
            //
            System.Windows.Forms.Panel lower = new System.Windows.Forms.Panel();
            lower.Dock = System.Windows.Forms.DockStyle.Bottom;
            lower.Height = 41;
            lower.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnNew, this.btnDelete, this.btnImport, this.btnDeviceAlloc, this.btnOk, this.btnCancel});
            //
            // EtherNetIPSettingDialog
            //
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(892, 680);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(lower);
            this.Controls.Add(this.contextMenuBar1);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EtherNetIPSettingDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EtherNet/IP Settings";
            this.Load += new System.EventHandler(this.EtherNetIPSettingDialog_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EtherNetIPSettingDialog_FormClosed);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.EtherNetIPSettingDialog_HelpButtonClicked);
            this.ResumeLayout(false);
        }

        private void AddObjectTab(DevComponents.DotNetBar.TabControlPanel panel, DevComponents.DotNetBar.TabItem tab, System.Windows.Forms.Control editor, string text)
        {
            editor.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Controls.Add(editor);
            panel.TabItem = tab;
            tab.AttachedControl = panel;
            tab.Text = text;
            this.tabControlObjInfo.Controls.Add(panel);
            this.tabControlObjInfo.Tabs.Add(tab);
        }
    }
}
