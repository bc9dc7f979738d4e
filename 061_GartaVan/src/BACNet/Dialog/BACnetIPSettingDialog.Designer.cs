namespace GartaVan.BACNet.Dialog
{
    partial class BACnetIPSettingDialog
    {
        /// <summary>
        /// The dialog's controls in their plainest layout: the object tree on the left, the tabs
        /// of the object editors on the right, the check results and the buttons below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.advTreeBACnetObj = new DevComponents.AdvTree.AdvTree();
            this.node1 = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.tabControlObjInfo = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel12 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem12 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel10 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem10 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem5 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel6 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem6 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel7 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem7 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel8 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem8 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel9 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem9 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel11 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem11 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel13 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem13 = new DevComponents.DotNetBar.TabItem(this.components);
            this.BACnetIPBaseControl1 = new BACnetIPBaseControl();
            this.BACnetIPListControl1 = new BACnetIPListControl();
            this.BACnetIPDeviceObjectControl = new BACnetIPDeviceObjectControl();
            this.BACnetIPNetowrkPortObjectControl = new BACnetIPNetworkPortObject();
            this.BACnetIPAnalogInputControl1 = new BACnetIPAnalogInputControl();
            this.BACnetIPAnalogOutputControl1 = new BACnetIPAnalogOutputControl();
            this.BACnetIPAnalogValueControl1 = new BACnetIPAnalogValueControl();
            this.BACnetIPBinaryInputControl1 = new BACnetIPBinaryInputControl();
            this.BACnetIPBinaryOutputControl1 = new BACnetIPBinaryOutputControl();
            this.BACnetIPBinaryValueControl1 = new BACnetIPBinaryValueControl();
            this.BACnetIPMultiStateInputControl1 = new BACnetIPMultiStateInputControl();
            this.BACnetIPMultiStateOutputControl = new BACnetIPMultiStateOutputControl();
            this.BACnetIPMultiStateValueControl = new BACnetIPMultiStateValueControl();
            this.btnSaveCURSetting = new DevComponents.DotNetBar.ButtonX();
            this.btnNew = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnImport = new DevComponents.DotNetBar.ButtonX();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.btnItemALL = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemANALOGINPUT = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemANALOGOUTPUT = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemANALOGVALUE = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemBINARYINPUT = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemBINARYOUTPUT = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemBINARYVALUE = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemMULTISTATEINPUT = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemMULTISTATEOUTPUT = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemMULTISTATEVALUE = new DevComponents.DotNetBar.ButtonItem();
            this.listViewCheckResult = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.labelEnableCOV = new DevComponents.DotNetBar.LabelX();
            this.combEnableCOV = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.textBoxEnableCOV = new GartaVan.Controls.TagControlLib.TagTextBox();
            this.btnEnableCOV = new DevComponents.DotNetBar.ButtonX();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.contextMenuObjList = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripItemDeletAll = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuDeviceList = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripItemNew = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripItemDelete = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuObject = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripItemDeleteObj = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.SuspendLayout();
            //
            // advTreeBACnetObj
            //
            this.advTreeBACnetObj.Dock = System.Windows.Forms.DockStyle.Left;
            this.advTreeBACnetObj.Width = 240;
            this.advTreeBACnetObj.NodesConnector = this.nodeConnector1;
            this.advTreeBACnetObj.NodeStyle = this.elementStyle1;
            this.advTreeBACnetObj.Styles.Add(this.elementStyle1);
            this.advTreeBACnetObj.Name = "advTreeBACnetObj";
            this.advTreeBACnetObj.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTreeBACnetObj_AfterNodeSelect);
            this.advTreeBACnetObj.NodeMouseDown += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTreeBACnetObj_NodeMouseDown);
            this.advTreeBACnetObj.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTreeBACnetObj_NodeClick);
            this.advTreeBACnetObj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.advTreeBACnetObj_KeyDown);
            //
            // tabControlObjInfo: the editors in the order of their tab indexes
            //
            this.tabControlObjInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlObjInfo.Name = "tabControlObjInfo";
            this.AddObjectTab(this.tabControlPanel1, this.tabItem1, this.BACnetIPBaseControl1, "BACnet/IP Settings");
            this.AddObjectTab(this.tabControlPanel2, this.tabItem2, this.BACnetIPListControl1, "Object List");
            this.AddObjectTab(this.tabControlPanel12, this.tabItem12, this.BACnetIPDeviceObjectControl, "Device");
            this.AddObjectTab(this.tabControlPanel10, this.tabItem10, this.BACnetIPNetowrkPortObjectControl, "Network Port");
            this.AddObjectTab(this.tabControlPanel3, this.tabItem3, this.BACnetIPAnalogInputControl1, "Analog Input");
            this.AddObjectTab(this.tabControlPanel4, this.tabItem4, this.BACnetIPAnalogOutputControl1, "Analog Output");
            this.AddObjectTab(this.tabControlPanel5, this.tabItem5, this.BACnetIPAnalogValueControl1, "Analog Value");
            this.AddObjectTab(this.tabControlPanel6, this.tabItem6, this.BACnetIPBinaryInputControl1, "Binary Input");
            this.AddObjectTab(this.tabControlPanel7, this.tabItem7, this.BACnetIPBinaryOutputControl1, "Binary Output");
            this.AddObjectTab(this.tabControlPanel8, this.tabItem8, this.BACnetIPBinaryValueControl1, "Binary Value");
            this.AddObjectTab(this.tabControlPanel9, this.tabItem9, this.BACnetIPMultiStateInputControl1, "Multi-state Input");
            this.AddObjectTab(this.tabControlPanel11, this.tabItem11, this.BACnetIPMultiStateOutputControl, "Multi-state Output");
            this.AddObjectTab(this.tabControlPanel13, this.tabItem13, this.BACnetIPMultiStateValueControl, "Multi-state Value");
            //
            // unsubscribed COV
            //
            this.labelEnableCOV.Text = "Unsubscribed COV:";
            this.labelEnableCOV.SetBounds(8, 8, 120, 21);
            this.combEnableCOV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combEnableCOV.SetBounds(132, 8, 120, 21);
            this.combEnableCOV.SelectedIndexChanged += new System.EventHandler(this.combEnableCOV_SelectedIndexChanged);
            this.textBoxEnableCOV.SetBounds(260, 8, 160, 21);
            this.textBoxEnableCOV.TextChanged += new System.EventHandler(this.textBoxEnableCOV_TextChanged);
            this.textBoxEnableCOV.Leave += new System.EventHandler(this.textBoxEnableCOV_Leave);
            this.textBoxEnableCOV.VisibleChanged += new System.EventHandler(this.textBoxEnableCOV_VisibleChanged);
            this.textBoxEnableCOV.EnabledChanged += new System.EventHandler(this.textBoxEnableCOV_EnabledChanged);
            this.btnEnableCOV.Text = "...";
            this.btnEnableCOV.SetBounds(424, 8, 24, 21);
            this.btnEnableCOV.Click += new System.EventHandler(this.btnEnableCOV_Click);
            //
            // listViewCheckResult
            //
            this.columnHeader1.Width = 860;
            this.listViewCheckResult.Columns.Add(this.columnHeader1);
            this.listViewCheckResult.View = System.Windows.Forms.View.Details;
            this.listViewCheckResult.FullRowSelect = true;
            this.listViewCheckResult.SetBounds(8, 36, 860, 96);
            this.listViewCheckResult.Name = "listViewCheckResult";
            this.listViewCheckResult.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewCheckResult_MouseClick);
            //
            // buttons
            //
            this.btnNew.Text = "New";
            this.btnNew.SetBounds(8, 140, 80, 25);
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnDelete.Text = "Delete";
            this.btnDelete.SetBounds(96, 140, 80, 25);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnImport.Text = "Import";
            this.btnImport.SetBounds(184, 140, 80, 25);
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnExport.Text = "Export";
            this.btnExport.SetBounds(272, 140, 80, 25);
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnItemALL.Click += new System.EventHandler(this.btnItemALL_Click);
            this.btnItemANALOGINPUT.Click += new System.EventHandler(this.btnItemANALOGINPUT_Click);
            this.btnItemANALOGOUTPUT.Click += new System.EventHandler(this.btnItemANALOGOUTPUT_Click);
            this.btnItemANALOGVALUE.Click += new System.EventHandler(this.btnItemANALOGVALUE_Click);
            this.btnItemBINARYINPUT.Click += new System.EventHandler(this.btnItemBINARYINPUT_Click);
            this.btnItemBINARYOUTPUT.Click += new System.EventHandler(this.btnItemBINARYOUTPUT_Click);
            this.btnItemBINARYVALUE.Click += new System.EventHandler(this.btnItemBINARYVALUE_Click);
            this.btnItemMULTISTATEINPUT.Click += new System.EventHandler(this.btnItemMULTISTATEINPUT_Click);
            this.btnItemMULTISTATEOUTPUT.Click += new System.EventHandler(this.btnItemMULTISTATEOUTPUT_Click);
            this.btnItemMULTISTATEVALUE.Click += new System.EventHandler(this.btnItemMULTISTATEVALUE_Click);
            this.btnExport.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnItemALL,
            this.btnItemANALOGINPUT,
            this.btnItemANALOGOUTPUT,
            this.btnItemANALOGVALUE,
            this.btnItemBINARYINPUT,
            this.btnItemBINARYOUTPUT,
            this.btnItemBINARYVALUE,
            this.btnItemMULTISTATEINPUT,
            this.btnItemMULTISTATEOUTPUT,
            this.btnItemMULTISTATEVALUE});
            this.btnSaveCURSetting.Text = "Save";
            this.btnSaveCURSetting.SetBounds(360, 140, 80, 25);
            this.btnSaveCURSetting.Click += new System.EventHandler(this.btnSaveCURSetting_Click);
            this.btnOk.Text = "OK";
            this.btnOk.SetBounds(700, 140, 80, 25);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.SetBounds(788, 140, 80, 25);
            //
            // context menus of the tree's nodes
            //
            this.toolStripItemDeletAll.Text = "Delete All";
            this.toolStripItemDeletAll.Click += new System.EventHandler(this.toolStripItemDeletAll_Click);
            this.contextMenuObjList.SubItems.Add(this.toolStripItemDeletAll);
            this.contextMenuObjList.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuObjList_PopupOpen);
            this.toolStripItemNew.Text = "New";
            this.toolStripItemNew.Click += new System.EventHandler(this.toolStripItemNew_Click);
            this.toolStripItemDelete.Text = "Delete";
            this.toolStripItemDelete.Click += new System.EventHandler(this.toolStripItemDelete_Click);
            this.contextMenuDeviceList.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.toolStripItemNew,
            this.toolStripItemDelete});
            this.contextMenuDeviceList.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuDeviceList_PopupOpen);
            this.toolStripItemDeleteObj.Text = "Delete";
            this.toolStripItemDeleteObj.Click += new System.EventHandler(this.toolStripItemDeleteObj_Click);
            this.contextMenuObject.SubItems.Add(this.toolStripItemDeleteObj);
            this.contextMenuObject.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuObject_PopupOpen);
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.contextMenuObjList,
            this.contextMenuDeviceList,
            this.contextMenuObject});
            //
            // the lower part: check results and buttons
            //
            System.Windows.Forms.Panel lower = new System.Windows.Forms.Panel();
            lower.Dock = System.Windows.Forms.DockStyle.Bottom;
            lower.Height = 176;
            lower.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelEnableCOV, this.combEnableCOV, this.textBoxEnableCOV, this.btnEnableCOV,
            this.listViewCheckResult,
            this.btnNew, this.btnDelete, this.btnImport, this.btnExport, this.btnSaveCURSetting, this.btnOk, this.btnCancel});
            //
            // BACnetIPSettingDialog
            //
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(880, 640);
            this.Controls.Add(this.tabControlObjInfo);
            this.Controls.Add(this.advTreeBACnetObj);
            this.Controls.Add(lower);
            this.Controls.Add(this.contextMenuBar1);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BACnetIPSettingDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BACnet/IP Settings";
            this.Load += new System.EventHandler(this.BACnetIPSettingDialog_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.BACnetIPSettingDialog_HelpButtonClicked);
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
