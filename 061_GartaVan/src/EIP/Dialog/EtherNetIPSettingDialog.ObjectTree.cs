/*
 * Builds and maintains the EtherNet/IP object tree and keeps the settings tabs in step with the
 * selected node. The tree has one root with two children: the connection point list at index 0 and
 * the scan list at index 1. Under the scan list, each adapter node holds its connection nodes.
 * Every node's Tag carries an EtherNet/IP tree info object whose objectType and dataNo/dataSubNo
 * indexes point into etherNetIPConnectionPointList and etherNetIPScanList. Selecting a node binds
 * the matching user control to those shared lists by ref. After list edits,
 * ReshuffleNoEtherNetIPObjTree renumbers the indexes and recounts the captions, and
 * SelectChangeScanListTree reselects a node by index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using GartaVan.EIP.DataClasses;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using WLRNV4CommonLibraries.EDS;
using DevComponents.Editors.DateTimeAdv;

namespace GartaVan.EIP.Dialog
{
    public partial class EtherNetIPSettingDialog : Form
    {
        /// <summary>
        /// Decides whether Delete is enabled for a node. It returns false for a null node or a Tag
        /// that is not tree info. Base is never deletable. Tag and Adapter nodes always are. The
        /// two list nodes are deletable only when their list has entries. Connection and any other
        /// type fall to the default branch.
        /// </summary>
        private bool GetDeleteBtnState(Node selNode)
        {
            // Starts as true so that each case only has to switch it off.
            bool delstate = true;

            if (selNode == null) { return false; }

            EtherNetIP_TreeInfo selegInfo = selNode.Tag as EtherNetIP_TreeInfo;

            if (selegInfo == null)
            {
                return false;
            }

            switch (selegInfo.objectType)
            {
                case EtherNetIP_ObjType.Base:
                    delstate = false;
                    break;
                case EtherNetIP_ObjType.ConnectionList:
                    // The connection point list node can delete only when at least one connection
                    // point exists; an empty list leaves nothing to remove.
                    if (etherNetIPConnectionPointList.Count() == 0)
                    {
                        delstate = false;
                    }
                    break;
                case EtherNetIP_ObjType.Tag:
                    delstate = true;
                    break;
                case EtherNetIP_ObjType.ScanList:
                    if (etherNetIPScanList.Count() == 0)
                    {
                        delstate = false;
                    }
                    break;
                case EtherNetIP_ObjType.Adapter:
                    delstate = true;
                    break;
                default:
                    // Counts connections across every adapter, not just the selected node's
                    // adapter. Example: two adapters holding 0 and 3 connections give 3, so Delete
                    // stays enabled; 0 and 0 give 0 and disable it.
                    int totalConnections = etherNetIPScanList.Count();
                    int adapListCount = 0;
                    for (int i = 0; i < totalConnections; i++)
                    {
                        adapListCount += etherNetIPScanList[i].ConList.Count;
                    }
                    if (adapListCount == 0)
                    {
                        delstate = false;
                    }
                    break;
            }

            return delstate;
        }

        /// <summary>
        /// Fills the tree from the shared lists. Only when datatype is None does it clear the tree
        /// and attach the connection point, adapter and connection nodes. For other values those
        /// child nodes are still built and styled but never added.
        /// </summary>
        private void CreateEtherNetIPObjTree(EtherNetIP_ObjType datatype)
        {
            if (datatype == EtherNetIP_ObjType.None)
            {
                this.advTreeEthernetObj.Nodes.Clear();
            }

            // Base
            Node baseNode = new Node();
            string tmpStr = string.Empty;

            // Captions come from FuncGetMLString, which takes a resource key and a default English
            // text.
            baseNode.Text = EtherNetIPManager.Instance.FuncGetMLString.Invoke("ETHERNET_IP_SETTING_TITLE_0", "EtherNet/IP setting");    // 基本設定
            baseNode.Tooltip = baseNode.Text;
            baseNode.ImageExpanded = null;
            EtherNetIP_TreeInfo objinfo = new EtherNetIP_TreeInfo();
            objinfo.objectType = EtherNetIP_ObjType.Base;
            baseNode.Tag = objinfo;
            baseNode.Editable = false;

            advTreeEthernetObj.Nodes.Add(baseNode);
            // Base_Node is taken as the tree's first root. After the clear in the None case, that
            // is the node just added.
            Base_Node = advTreeEthernetObj.Nodes[0];

            // Connection Point List
            // Create the node for the connection point
            baseNode = new Node();
            tmpStr = EtherNetIPManager.Instance.FuncGetMLString.Invoke("ETHERNET_IP_SETTING_CONNECTION_POINT_LIST_0", "Connection Point list: Number of connections {0}");      // Connection Point list: Number of connections {0}
            // Connection {0} is total count
            baseNode.Text = string.Format(tmpStr, etherNetIPConnectionPointList.Count);
            // The tooltip fills every {0} with the current series name from FuncCurrentSeries.
            tmpStr = EtherNetIPManager.Instance.FuncGetMLString.Invoke("ETHERNET_IP_SETTING_TOOL_TIP_0", "When the '{0}' is used as a target, it is required to set the connection point. The '{0}' can communicate with other originator.");     // When the '{0}' is used as a target, it is required to set the connection point. The '{0}' can communicate with other originator.
            // Series name is {0}
            baseNode.Tooltip = string.Format(tmpStr, EtherNetIPManager.Instance.FuncCurrentSeries());

            baseNode.ImageExpanded = null;
            objinfo = new EtherNetIP_TreeInfo();
            objinfo.objectType = EtherNetIP_ObjType.ConnectionList;
            baseNode.ContextMenu = contextMenuBase;
            baseNode.Tag = objinfo;
            baseNode.Editable = false;

            Base_Node.Nodes.Add(baseNode);
            // The connection point list must stay at child index 0. ReshuffleNoEtherNetIPObjTree
            // and SelectChangeScanListTree rely on that position.
            ConPointList_Node = Base_Node.Nodes[0];

            //// Create the node for the sub tag
            for (int i = 0; i < etherNetIPConnectionPointList.Count; i++)
            {
                Node conpointtagnode = new Node();
                // The caption number is 1-based while dataNo is 0-based. The third connection
                // point shows "3" and stores dataNo 2.
                conpointtagnode.Text = CreateCIPConnectionPointTreeForm(etherNetIPConnectionPointList[i], i + 1);
                conpointtagnode.Tooltip = conpointtagnode.Text;
                conpointtagnode.ImageExpanded = null;
                objinfo = new EtherNetIP_TreeInfo();
                objinfo.objectType = EtherNetIP_ObjType.Tag;
                conpointtagnode.ContextMenu = contextMenuConnectionPoint;
                // dataNo is the index into etherNetIPConnectionPointList that SelectChangeTab
                // later hands to the connection point control.
                objinfo.dataNo = i;
                conpointtagnode.Tag = objinfo;
                conpointtagnode.Editable = false;

                if (datatype == EtherNetIP_ObjType.None)
                {
                    ConPointList_Node.Nodes.Add(conpointtagnode);
                }
            }

            // 本体アダプターリストの数取得
            int totalConnections = etherNetIPScanList.Count();
            // The scan list caption shows the total connections over all adapters, not the adapter
            // count. Adapters with 2 and 1 connections give "Number of connections 3".
            int adapListCount = 0;
            for (int i = 0; i < totalConnections; i++)
            {
                adapListCount += etherNetIPScanList[i].ConList.Count;
            }

            // Adapter List
            baseNode = new Node();
            tmpStr = EtherNetIPManager.Instance.FuncGetMLString.Invoke("ETHERNET_IP_SETTING_SCAN_LIST_0", "Scan list: Number of connections {0}");      // Scan list: Number of connections {0}
            baseNode.Text = string.Format(tmpStr, adapListCount);
            tmpStr = EtherNetIPManager.Instance.FuncGetMLString.Invoke("ETHERNET_IP_SETTING_TOOL_TIP_1", "When the '{0}' is used as a originator, it is required to set the target and its connection. The '{0}' can communicate with the configured target.");     // When the '{0}' is used as a originator, it is required to set the target and its connection. The '{0}' can communicate with the configured target.
            baseNode.Tooltip = string.Format(tmpStr, EtherNetIPManager.Instance.FuncCurrentSeries());
            baseNode.ImageExpanded = null;
            objinfo = new EtherNetIP_TreeInfo();
            objinfo.objectType = EtherNetIP_ObjType.ScanList;
            baseNode.ContextMenu = contextMenuScanList;
            baseNode.Tag = objinfo;
            baseNode.Editable = false;

            Base_Node.Nodes.Add(baseNode);
            // The scan list is the second child of the root, index 1, added after the connection
            // point list.
            ScanList_Node = Base_Node.Nodes[1];


            for (int i = 0; i < etherNetIPScanList.Count; i++)
            {
                // Each adapter caption is SCAN_LIST_TREEFORM filled with the 1-based position, the
                // node name and the IP address.
                Node adaptertagnode = new Node();
                // [1。 DeviceName]:IP Address
                adaptertagnode.Text = string.Format(this.SCAN_LIST_TREEFORM, i + 1, etherNetIPScanList[i].NodeName, etherNetIPScanList[i].IpAddress);
                adaptertagnode.Tooltip = adaptertagnode.Text;
                adaptertagnode.ImageExpanded = null;
                objinfo = new EtherNetIP_TreeInfo();
                objinfo.objectType = EtherNetIP_ObjType.Adapter;
                adaptertagnode.ContextMenu = contextMenuTarget;
                objinfo.dataNo = i;
                adaptertagnode.Tag = objinfo;
                adaptertagnode.Editable = false;

                bool GrayDraw = false;
                // A UseTarget of 0 draws the adapter in gray text. GrayDraw is carried into the
                // connection loop so the adapter's connections are grayed too.
                if (etherNetIPScanList[i].UseTarget == 0)
                {
                    GrayDraw = true;
                }

                if (GrayDraw)
                {
                    adaptertagnode.Style = new ElementStyle(Color.FromKnownColor(KnownColor.GrayText));
                }
                else
                {
                    // Clearing Style returns the node to the tree's default look for adapters that
                    // are in use.
                    adaptertagnode.Style = null;
                }

                if (datatype == EtherNetIP_ObjType.None)
                {
                    // The adapter is appended last, which is why the connection loop below reaches
                    // it through ScanList_Node.Nodes.Count - 1.
                    ScanList_Node.Nodes.Add(adaptertagnode);
                }

                // Adaptor用コネクション情報
                EDSDATA edsData = null;
                EtherNetIPScan sacaninf = etherNetIPScanList[i];
                // EDS data is looked up in the EDS cache only when the adapter names an EDS file;
                // otherwise edsData stays null.
                if (!string.IsNullOrEmpty(sacaninf.EDSFileName))
                {
                    edsData = EDSDataManager.Instance.GetEDSData(sacaninf.EDSFileName, EnumEDSImportType.ProjectRegistered);
                }

                EDSProjectInfo projInfo = null;
                // Project info is looked up by the same EDS file name and stays null when the
                // manager holds none for it.
                if (edsProjectInfoManager.ContainsProjectInfo(sacaninf.EDSFileName))
                {
                    projInfo = edsProjectInfoManager.GetProjectInfo(sacaninf.EDSFileName);
                }


                // Create the node for the connection
                for (int ii = 0; ii < etherNetIPScanList[i].ConList.Count; ii++)
                {
                    // The connection name is resolved in a fixed order. Project info comes first;
                    // failing that, the EDS connection manager entry at the same index is used. If
                    // both leave the name empty, each name type below supplies its own default
                    // label.
                    string ConnectionName = string.Empty;
                    var connectionNameIndex = sacaninf.ConList[ii].ConnectNameIndex;
                    // Project情報がある : EDS情報を優先で使用
                    if (projInfo != null)
                    {
                        // When project info exists, its name wins even if it is empty. The failure
                        // is logged, and the default label below takes over.
                        ConnectionName = projInfo.GetConnectionName((int)connectionNameIndex);
                        if (string.IsNullOrEmpty(ConnectionName))
                        {
                            var errText = $"Failed to call 'GetConnectionName : file name = {sacaninf.EDSFileName}', index = {connectionNameIndex}.";
                            EtherNetIPManager.Instance.ActAddErrorLog.Invoke(errText, string.Empty);
                        }
                    }
                    else
                    {
                        // Project情報がない : EDS情報があれば使用
                        if (edsData != null)
                            ConnectionName = edsData.ConnectionManagerList[(int)connectionNameIndex].ConnectionName;
                    }

                    Node adapternode = new Node();

                    // 名前
                    if (etherNetIPScanList[i].ConList[ii].Name == EtherNetIP_NameType.ExclusiveOwnerID)
                    {
                        if (string.IsNullOrEmpty(ConnectionName))
                        {
                            ConnectionName = "Exclusive Owner (ID)";
                        }
                        // Exclusive Owner by ID shows the numeric input and output connection
                        // point values.
                        adapternode.Text = string.Format(
                            SCAN_LIST_EX_TREEFORM,
                            ConnectionName,
                            etherNetIPScanList[i].ConList[ii].ConPointValIN,
                            etherNetIPScanList[i].ConList[ii].ConPointValOUT);
                    }
                    else if (etherNetIPScanList[i].ConList[ii].Name == EtherNetIP_NameType.ExclusiveOwnerTAG)
                    {
                        if (string.IsNullOrEmpty(ConnectionName))
                        {
                            ConnectionName = "Exclusive Owner (CIP Tag)";
                        }
                        // Exclusive Owner by CIP tag shows the string input and output connection
                        // points instead of the numeric ones.
                        adapternode.Text = string.Format(
                            SCAN_LIST_EX_TREEFORM,
                            ConnectionName,
                            etherNetIPScanList[i].ConList[ii].ConPointStrIN,
                            etherNetIPScanList[i].ConList[ii].ConPointStrOUT);
                    }
                    else if (etherNetIPScanList[i].ConList[ii].Name == EtherNetIP_NameType.InputOnlyTag)
                    {
                        if (string.IsNullOrEmpty(ConnectionName))
                        {
                            ConnectionName = "Input Only (CIP Tag)";
                        }
                        // Input Only by CIP tag uses the input-only format and shows just the
                        // input connection point string.
                        adapternode.Text = string.Format(
                            SCAN_LIST_IN_TREEFORM,
                            ConnectionName,
                            etherNetIPScanList[i].ConList[ii].ConPointStrIN);
                    }
                    else if (etherNetIPScanList[i].ConList[ii].Name == EtherNetIP_NameType.InputOnlyID)
                    {
                        if (string.IsNullOrEmpty(ConnectionName))
                        {
                            ConnectionName = "Input Only (ID)";
                        }
                        // Input Only by ID still uses the exclusive format and passes both numeric
                        // values.
                        adapternode.Text = string.Format(
                            SCAN_LIST_EX_TREEFORM,
                            ConnectionName,
                            etherNetIPScanList[i].ConList[ii].ConPointValIN,
                            etherNetIPScanList[i].ConList[ii].ConPointValOUT);
                    }
                    else
                    {
                        // Any name type not matched above lands here and is labelled Listen Only
                        // (ID) when no name was resolved.
                        if (string.IsNullOrEmpty(ConnectionName))
                        {
                            ConnectionName = "Listen Only (ID)";
                        }
                        adapternode.Text = string.Format(
                            SCAN_LIST_EX_TREEFORM,
                            ConnectionName,
                            etherNetIPScanList[i].ConList[ii].ConPointValIN,
                            etherNetIPScanList[i].ConList[ii].ConPointValOUT);
                    }

                    adapternode.Tooltip = adapternode.Text;
                    adapternode.ImageExpanded = null;
                    objinfo = new EtherNetIP_TreeInfo();
                    objinfo.objectType = EtherNetIP_ObjType.Connection;
                    adapternode.ContextMenu = contextMenuConnection;
                    // dataNo is the adapter's index in etherNetIPScanList and dataSubNo is the
                    // connection's index in its ConList. SelectChangeTab passes both to the
                    // connection setting control.
                    objinfo.dataNo = i;
                    objinfo.dataSubNo = ii;
                    adapternode.Tag = objinfo;
                    adapternode.Editable = false;

                    if (GrayDraw)
                    {
                        adapternode.Style = new ElementStyle(Color.FromKnownColor(KnownColor.GrayText));
                    }
                    else
                    {
                        adapternode.Style = null;
                    }

                    if (datatype == EtherNetIP_ObjType.None)
                    {
                        // The adapter node added in this pass is the last child of the scan list,
                        // so the connection lands under the right adapter.
                        ScanList_Node.Nodes[ScanList_Node.Nodes.Count - 1].Nodes.Add(adapternode);
                    }
                }
            }
        }

        /// <summary>
        /// Updates New and Delete enablement for the clicked node. A click with nothing selected
        /// leaves both buttons unchanged.
        /// </summary>
        private void advTreeEthernetObj_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {

            Node SelectedIONode = advTreeEthernetObj.SelectedNode;
            if (SelectedIONode == null) { return; }

            btnNew.Enabled = GetNewBtnState(SelectedIONode);
            btnDelete.Enabled = GetDeleteBtnState(SelectedIONode);
        }

        private void advTreeEthernetObj_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every selection change rebuilds the visible tab for the newly selected node.
            SelectChangeTab();
        }


        /// <summary>
        /// ツリー選択後の情報表示
        /// </summary>
        private void SelectChangeTab()
        {

            // Shows only the tabs for the selected node's type and binds the matching control to
            // the shared list by ref. The control receives an index where one applies. Each
            // refreshTree handler is removed before binding and added back afterwards. This keeps
            // a single subscription however often the node is selected, and any refreshTree raised
            // during SetData does not reach the handler.
            Node node = advTreeEthernetObj.SelectedNode;
            if (node == null) { return; }

            // Nodes without tree info in their Tag leave the tabs as they are.
            EtherNetIP_TreeInfo objinfo = node.Tag as EtherNetIP_TreeInfo;
            if (objinfo == null) { return; }

            int prevTabIndex = tabControlObjInfo.SelectedTabIndex;
            switch (objinfo.objectType)
            {
                case EtherNetIP_ObjType.Base:
                    this.tabItem_Setting.Visible = true;
                    this.tabItem_ConPointList.Visible = false;
                    this.tabItem_ConPoint.Visible = false;
                    this.tabItem_ConSettingList.Visible = false;
                    this.tabItem_TargetSettings.Visible = false;
                    this.tabItem_ConSetting.Visible = false;
                    this.uctrlENIPBaseSetting.refreshTree -= ReshuffleDispTextEtherNetIPObjTree;
                    List<EtherNetIPDevice> eipDevList;
                    // The base settings control receives the total allocated device size and the
                    // device list computed by GetAllocetedDeviceSize.
                    uint totalSize = GetAllocetedDeviceSize(out eipDevList);
                    this.uctrlENIPBaseSetting.Property(ref etherNetIPDataBase);
                    this.uctrlENIPBaseSetting.SetData(totalSize, eipDevList);
                    this.uctrlENIPBaseSetting.refreshTree += ReshuffleDispTextEtherNetIPObjTree;
                    this.advTreeEthernetObj.Focus();
                    break;

                case EtherNetIP_ObjType.ConnectionList:
                    this.tabItem_Setting.Visible = false;
                    this.tabItem_ConPointList.Visible = true;
                    this.tabItem_ConPoint.Visible = false;
                    this.tabItem_ConSettingList.Visible = false;
                    this.tabItem_TargetSettings.Visible = false;
                    this.tabItem_ConSetting.Visible = false;
                    this.uctrlENIPConnectionPointList.refreshTree -= ReshuffleDispTextEtherNetIPObjTree;
                    this.uctrlENIPConnectionPointList.Property(ref etherNetIPConnectionPointList);
                    this.uctrlENIPConnectionPointList.SetData();
                    this.uctrlENIPConnectionPointList.refreshTree += ReshuffleDispTextEtherNetIPObjTree;
                    this.advTreeEthernetObj.Focus();
                    break;
                case EtherNetIP_ObjType.ScanList:
                    this.tabItem_Setting.Visible = false;
                    this.tabItem_ConPointList.Visible = false;
                    this.tabItem_ConPoint.Visible = false;
                    this.tabItem_ConSettingList.Visible = true;
                    this.tabItem_TargetSettings.Visible = false;
                    this.tabItem_ConSetting.Visible = false;
                    this.uctrlENIPConSettingList.refreshTree -= ReshuffleDispTextEtherNetIPObjTree;
                    // The scan list node passes -1 as the index. The adapter case below passes its
                    // own dataNo to the same control.
                    this.uctrlENIPConSettingList.Property(EtherNetIP_ObjType.ScanList, -1, ref etherNetIPScanList);
                    this.uctrlENIPConSettingList.SetData();
                    this.uctrlENIPConSettingList.refreshTree += ReshuffleDispTextEtherNetIPObjTree;
                    this.advTreeEthernetObj.Focus();
                    break;
                case EtherNetIP_ObjType.Tag:
                    this.tabItem_Setting.Visible = false;
                    this.tabItem_ConPointList.Visible = false;
                    this.tabItem_ConPoint.Visible = true;
                    this.tabItem_ConSettingList.Visible = false;
                    this.tabItem_TargetSettings.Visible = false;
                    this.tabItem_ConSetting.Visible = false;
                    this.uctrlENIPConnectionPoint.refreshTree -= ReshuffleDispTextEtherNetIPObjTree;
                    this.uctrlENIPConnectionPoint.Property(EtherNetIP_ObjType.Tag, objinfo.dataNo, ref etherNetIPConnectionPointList);
                    this.uctrlENIPConnectionPoint.SetData();
                    this.uctrlENIPConnectionPoint.refreshTree += ReshuffleDispTextEtherNetIPObjTree;
                    this.advTreeEthernetObj.Focus();
                    break;
                case EtherNetIP_ObjType.Adapter:
                    this.tabItem_Setting.Visible = false;
                    this.tabItem_ConPointList.Visible = false;
                    this.tabItem_ConPoint.Visible = false;
                    // An adapter shows two tabs at once: the connection list for that adapter and
                    // its target settings.
                    this.tabItem_ConSettingList.Visible = true;
                    this.tabItem_TargetSettings.Visible = true;
                    this.tabItem_ConSetting.Visible = false;

                    // Loads the adapter's EDS data into the cache first, so the controls bound
                    // below can find it.
                    ReadEDSFileOnAdvTreeEthernetObj(objinfo);

                    // 再描画イベント消す
                    this.uctrlENIPTargetSetting.refreshTree -= ReshuffleDispTextEtherNetIPObjTree;
                    this.uctrlENIPConSettingList.refreshTree -= ReshuffleDispTextEtherNetIPObjTree;
                    // データセット
                    this.uctrlENIPConSettingList.Property(EtherNetIP_ObjType.ScanList, objinfo.dataNo, ref etherNetIPScanList);
                    this.uctrlENIPConSettingList.SetData();
                    this.uctrlENIPTargetSetting.Property(EtherNetIP_ObjType.Adapter, objinfo.dataNo, ref etherNetIPScanList);
                    this.uctrlENIPTargetSetting.SetData();
                    // 再描画イベント設定
                    this.uctrlENIPTargetSetting.refreshTree += ReshuffleDispTextEtherNetIPObjTree;
                    this.uctrlENIPConSettingList.refreshTree += ReshuffleDispTextEtherNetIPObjTree;


                    this.advTreeEthernetObj.Focus();
                    break;
                case EtherNetIP_ObjType.Connection:
                    this.tabItem_Setting.Visible = false;
                    this.tabItem_ConPointList.Visible = false;
                    this.tabItem_ConPoint.Visible = false;
                    this.tabItem_ConSettingList.Visible = false;
                    this.tabItem_TargetSettings.Visible = false;
                    this.tabItem_ConSetting.Visible = true;

                    // The connection's dataNo is its adapter index, so the adapter's EDS file is
                    // the one loaded.
                    ReadEDSFileOnAdvTreeEthernetObj(objinfo);

                    this.uctrlENIPConSetting.refreshTree -= ReshuffleDispTextEtherNetIPObjTree;
                    this.uctrlENIPConSetting.Property(EtherNetIP_ObjType.Connection, objinfo.dataNo, objinfo.dataSubNo, ref etherNetIPScanList);
                    this.uctrlENIPConSetting.SetData();
                    this.uctrlENIPConSetting.refreshTree += ReshuffleDispTextEtherNetIPObjTree;


                    this.advTreeEthernetObj.Focus();
                    break;

                default:
                    break;
            }

        }

        /// <summary>
        /// Makes sure the EDS data for the adapter at objinfo.dataNo is cached. It returns early
        /// when the index is past the end of the scan list, when no EDS file is named, or when the
        /// cache already holds the data. Otherwise it reads the file from the project temporary
        /// folder's EDS import folder; a failed read is only logged.
        /// </summary>
        private void ReadEDSFileOnAdvTreeEthernetObj(EtherNetIP_TreeInfo objinfo)
        {
            int deviceNo = objinfo.dataNo;
            if (deviceNo >= etherNetIPScanList.Count)
            {
                return;
            }
            string eds = etherNetIPScanList[deviceNo].EDSFileName;
            if (string.IsNullOrEmpty(eds))
            {
                return;
            }
            // キャッシュにEDS情報がなかったら読み込む
            EDSDATA data = EDSDataManager.Instance.GetEDSData(eds, EnumEDSImportType.ProjectRegistered);
            if (data != null)
            {
                return;
            }

            string errMsg = string.Empty;
            // The path joins the project temporary folder, the EDS import folder name and the
            // stored EDS file name.
            string edsfile = Path.Combine(EtherNetIPManager.Instance.FuncProjectTemporaryFolderPath(), EDSConstants.EDSImportFolder, eds);

            // ファイルから読み込む
            if (EDSDataManager.Instance.ReadEDSFile(edsfile,
                                                    ref errMsg,
                                                    EnumEDSImportType.ProjectRegistered,
                                                    true) != EnumEDSExitCode.NOERROR)
            {
                var tmpMsg = string.Format("Failed to read EDSFile({0}).", edsfile);
                EtherNetIPManager.Instance.ActAddErrorLog.Invoke(tmpMsg, string.Empty);
            }
        }

        /// <summary>
        /// Renumbers the tree node data and refreshes the list captions
        /// </summary>
        private void ReshuffleNoEtherNetIPObjTree()
        {
            // The first pass sets each list child's dataNo to its current position. Each
            // grandchild gets its parent's position as dataNo and its own position as dataSubNo.
            // Example: after removing the second of three adapters, the former third adapter
            // becomes dataNo 1, and its connections get dataNo 1 with dataSubNo 0, 1 and so on.
            // Item captions such as the leading numbers are not rewritten here.
            int listCount = Base_Node.Nodes.Count;
            for (int i = 0; i < listCount; i++)
            {
                int itemCount = Base_Node.Nodes[i].Nodes.Count;
                for (int ii = 0; ii < itemCount; ii++)
                {
                    Node itemNode = Base_Node.Nodes[i].Nodes[ii];
                    EtherNetIP_TreeInfo itemInfo = itemNode.Tag as EtherNetIP_TreeInfo;
                    if (itemInfo != null)
                    {
                        // Connection point and adapter nodes both take their position in their own
                        // list, matching the indexes of the backing lists after a removal.
                        itemInfo.dataNo = ii;
                        itemNode.Tag = itemInfo;
                    }

                    int subCount = Base_Node.Nodes[i].Nodes[ii].Nodes.Count;
                    for (int iii = 0; iii < subCount; iii++)
                    {
                        Node subNode = Base_Node.Nodes[i].Nodes[ii].Nodes[iii];
                        EtherNetIP_TreeInfo subInfo = subNode.Tag as EtherNetIP_TreeInfo;
                        if (subInfo != null)
                        {
                            subInfo.dataNo = ii;
                            subInfo.dataSubNo = iii;
                            subNode.Tag = subInfo;
                        }
                    }
                }
            }

            // The second pass refreshes only the two list captions and tooltips from the current
            // list counts.
            for (int i = 0; i < listCount; i++)
            {
                string tmpStr = string.Empty;
                // Child index 0 is treated as the connection point list; any other index is
                // treated as the scan list.
                if (i == 0)
                {
                    // Connection Point List
                    Node conPointListNode = Base_Node.Nodes[i];
                    tmpStr = EtherNetIPManager.Instance.FuncGetMLString.Invoke("ETHERNET_IP_SETTING_CONNECTION_POINT_LIST_0", "Connection Point list: Number of connections {0}");
                    conPointListNode.Text = string.Format(tmpStr, etherNetIPConnectionPointList.Count);
                    tmpStr = EtherNetIPManager.Instance.FuncGetMLString.Invoke("ETHERNET_IP_SETTING_TOOL_TIP_0", "When the '{0}' is used as a target, it is required to set the connection point. The '{0}' can communicate with other originator.");
                    conPointListNode.Tooltip = string.Format(tmpStr, EtherNetIPManager.Instance.FuncCurrentSeries());
                }
                else
                {
                    // Scan List
                    int adapListCount = 0;
                    // As when the tree is built, the scan list count is the sum of connections
                    // over all adapters.
                    for (int ii = 0; ii < etherNetIPScanList.Count; ii++)
                    {
                        adapListCount += etherNetIPScanList[ii].ConList.Count;
                    }
                    Node scanListNode = Base_Node.Nodes[i];
                    tmpStr = EtherNetIPManager.Instance.FuncGetMLString.Invoke("ETHERNET_IP_SETTING_SCAN_LIST_0", "Scan list: Number of connections {0}");
                    scanListNode.Text = string.Format(tmpStr, adapListCount);
                    tmpStr = EtherNetIPManager.Instance.FuncGetMLString.Invoke("ETHERNET_IP_SETTING_TOOL_TIP_1", "When the '{0}' is used as a originator, it is required to set the target and its connection. The '{0}' can communicate with the configured target.");
                    scanListNode.Tooltip = string.Format(tmpStr, EtherNetIPManager.Instance.FuncCurrentSeries());
                }
            }
        }

        /// <summary>
        /// Selects a node by list indexes and refreshes the tabs for it. ConnectionList and Tag
        /// select the connection point at index. Every other type selects connection indexSub under
        /// the adapter at index. An index outside the current children selects nothing and leaves
        /// the tabs unchanged. Example: type Connection, index 1, indexSub 0 selects the first
        /// connection of the second adapter.
        /// </summary>
        private void SelectChangeScanListTree(EtherNetIP_ObjType type, int index, int indexSub)
        {
            if (type == EtherNetIP_ObjType.ConnectionList || type == EtherNetIP_ObjType.Tag)
            {
                for (int i = 0; i < ConPointList_Node.Nodes.Count; i++)
                {
                    if (i == index)
                    {
                        advTreeEthernetObj.SelectedNode = ConPointList_Node.Nodes[i];
                        // The tab is refreshed right after the selection is set, so the panel
                        // shows the chosen node.
                        SelectChangeTab();
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < ScanList_Node.Nodes.Count; i++)
                {
                    if (i == index)
                    {
                        for (int j = 0; j < ScanList_Node.Nodes[i].Nodes.Count; j++)
                        {
                            if (j == indexSub)
                            {
                                // Only connection nodes are selected on this path, even when an
                                // adapter or scan list type is passed.
                                advTreeEthernetObj.SelectedNode = ScanList_Node.Nodes[i].Nodes[j];
                                SelectChangeTab();
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
