/*
 * Builds and refreshes the tree of an EtherNet/IP settings dialog. Entries of
 * etherNetIPConnectionPointList and of etherNetIPScanList (adapters, each with its connections)
 * appear as nodes under ConPointList_Node and ScanList_Node. Each node's Tag holds an
 * EtherNetIP_TreeInfo whose dataNo and dataSubNo give the entry's list positions. The New button
 * adds a data entry and its node together, then selects the node and switches the tab. The refresh
 * method rebuilds labels after edits and is also hooked to the right-hand list panel's refreshTree
 * event. Connection labels take their name from the adapter's registered EDS data when there is
 * one, otherwise a fixed English name for the connection type. OK checks all data and writes the
 * project XML before closing the dialog.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AutoMapper;
using GartaVan.EIP.DataClasses;
using System.Linq;
using WLRNV4CommonLibraries.EDS;
using GartaVan.EIP.Dialog;

namespace GartaVan.EIP.Dialog
{
    public partial class EtherNetIPSettingDialog : Form
    {
        #region 接続関連

        /// <summary>
        /// EtherNetIP情報ツリー表示再編成
        /// </summary>
        /// <param name="type"></param>
        /// <param name="index"></param>
        private void ReshuffleDispTextEtherNetIPObjTree(EtherNetIP_ObjType type,int index, int indexsub = -1)
        {
            // CIP接続情報ツリーの表示を更新する
            Node selectedNode = advTreeEthernetObj.SelectedNode;
            // Nothing is refreshed unless a node is selected and carries EtherNetIP_TreeInfo, even
            // though only the Adapter branch reads that info (its dataNo); type, index and
            // indexsub name the node that is actually relabelled.
            if (selectedNode == null) return;
            // ノードに紐づく情報を取得
            EtherNetIP_TreeInfo treeinfo = selectedNode.Tag as EtherNetIP_TreeInfo;
            if (treeinfo == null) return;

            //---------------------------------------------------------------
            // 接続リスト画面を開いて入力を行い、EDSインポートで割り当て設定をしない限りは、rtnEdsDataはnullになる

            #region 接続リスト

            // 接続リスト表示文字列を組み立てる場合
            if ((type == EtherNetIP_ObjType.ConnectionList) || (type == EtherNetIP_ObjType.Tag))
            {
                // バインド
                for (int i = 0; i < etherNetIPConnectionPointList.Count; i++)
                {
                    // The loop only looks for position index. If index is outside the list,
                    // nothing changes. Otherwise only that node is relabelled, numbered from one
                    // (index 0 shows as 1), and the method returns.
                    if (i != index) continue;

                    // ツリーに表示する文字列を作成
                    Node node = ConPointList_Node.Nodes[i];
                    node.Text = CreateCIPConnectionPointTreeForm(etherNetIPConnectionPointList[i], i + 1);
                    node.Tooltip = node.Text;
                    return;
                }
            }

            #endregion

            #region スキャンリスト「ノード」

            // スキャンリスト表示文字列を組み立てる場合
            else if ((type == EtherNetIP_ObjType.ScanList) || (type == EtherNetIP_ObjType.Adapter)) // ターゲット（アダプタ）
            {
                // isEbaled is true when the adapter's UseTarget is 0; then the adapter and each of
                // its connection nodes are drawn in GrayText, and any other value resets their
                // style to the default.
                bool isEbaled = false;
                // Unlike the connection list branch, index is used directly here, so it must be a
                // valid position in both etherNetIPScanList and ScanList_Node.Nodes, which this
                // code expects to be in the same order.
                if (etherNetIPScanList[index].UseTarget == 0)
                {
                    isEbaled = true; // 子ノードも含めて無効表示にする
                }

                // バインド
                Node node = ScanList_Node.Nodes[index];
                node.Text = string.Format(SCAN_LIST_TREEFORM, (index + 1),
                    etherNetIPScanList[index].NodeName, etherNetIPScanList[index].IpAddress);
                node.Tooltip = node.Text;
                if (isEbaled) 
                {
                    node.Style = new ElementStyle(System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.GrayText));
                }
                else
                {
                    node.Style = null;
                }

                #region オブジェクトノード

                // EDS data is looked up only when EDSFileName is non-empty, and only among
                // project-registered imports; while it stays null, every connection below gets the
                // built-in name for its type.
                EDSDATA rtnEdsData = null;
                EtherNetIPScan ethernetIPScan = etherNetIPScanList[index];
                if (string.IsNullOrEmpty(ethernetIPScan.EDSFileName) == false)
                {
                    rtnEdsData = EDSDataManager.Instance.GetEDSData(ethernetIPScan.EDSFileName, EnumEDSImportType.ProjectRegistered);
                }

                // アダプタノード内の接続ノードの表示を更新する
                for (int i = 0; i < etherNetIPScanList[index].ConList.Count; i++)
                {
                    string editName = string.Empty;
                    if (rtnEdsData != null)
                    {
                        // ConnectNameIndex is the ConnectionManagerList position saved when the
                        // connection was created from EDS data, so the label shows that entry's
                        // ConnectionName; it must still be a valid index into that list.
                        ushort connMgrIndex = etherNetIPScanList[index].ConList[i].ConnectNameIndex;
                        editName = rtnEdsData.ConnectionManagerList[connMgrIndex].ConnectionName;
                    }

                    // ツリーに表示する文字列を作成
                    node = ScanList_Node.Nodes[index].Nodes[i];
                    // The connection type picks the format and the fields: ID types show the
                    // numeric IN and OUT connection points, tag types the string ones.
                    if (etherNetIPScanList[index].ConList[i].Name == EtherNetIP_NameType.ExclusiveOwnerID) // Ex, RD:ID, WR:ID  EDSファイル_対象外  EDSファイル_対象外
                    {
                        if (string.IsNullOrEmpty(editName))
                        {
                            editName = "Exclusive Owner (ID)";
                        }
                        node.Text = string.Format(SCAN_LIST_EX_TREEFORM, editName,
                            etherNetIPScanList[index].ConList[i].ConPointValIN, etherNetIPScanList[index].ConList[i].ConPointValOUT);
                    }
                    else if (etherNetIPScanList[index].ConList[i].Name == EtherNetIP_NameType.ExclusiveOwnerTAG)  // Ex, RD:Tag, WR:Tag
                    {
                        if (string.IsNullOrEmpty(editName))
                        {
                            editName = "Exclusive Owner (CIP Tag)";
                        }
                        node.Text = string.Format(SCAN_LIST_EX_TREEFORM, editName,
                            etherNetIPScanList[index].ConList[i].ConPointStrIN, etherNetIPScanList[index].ConList[i].ConPointStrOUT);
                    }
                    else if (etherNetIPScanList[index].ConList[i].Name == EtherNetIP_NameType.InputOnlyTag)  // In, RD:Tag
                    {
                        if (string.IsNullOrEmpty(editName))
                        {
                            editName = "Input Only (CIP Tag)";
                        }
                        // Input Only (CIP Tag) uses SCAN_LIST_IN_TREEFORM with only the input tag,
                        // while Input Only (ID) below still fills the two-value format with both
                        // numbers.
                        node.Text = string.Format(SCAN_LIST_IN_TREEFORM, editName,
                            etherNetIPScanList[index].ConList[i].ConPointStrIN);
                    }
                    else if (etherNetIPScanList[index].ConList[i].Name == EtherNetIP_NameType.InputOnlyID) // In, RD:ID, WR:ID  EDSファイル_対象外  EDSファイル_対象外
                    {
                        if (string.IsNullOrEmpty(editName))
                        {
                            editName = "Input Only (ID)";
                        }
                        node.Text = string.Format(SCAN_LIST_EX_TREEFORM, editName,
                            etherNetIPScanList[index].ConList[i].ConPointValIN, etherNetIPScanList[index].ConList[i].ConPointValOUT);
                    }
                    else // ListenOnly, RD:ID, WR:ID  EDSファイル_対象外  EDSファイル_対象外
                    {
                        if (string.IsNullOrEmpty(editName))
                        {
                            editName = "Listen Only (ID)";
                        }
                        node.Text = string.Format(SCAN_LIST_EX_TREEFORM, editName,
                            etherNetIPScanList[index].ConList[i].ConPointValIN, etherNetIPScanList[index].ConList[i].ConPointValOUT);
                    }

                    node.Tooltip = node.Text;
                    // Connection nodes take the same gray or default style as their adapter.
                    if (isEbaled)
                    {
                        node.Style = new ElementStyle(System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.GrayText));
                    }
                    else
                    {
                        node.Style = null;
                    }
                }
                #endregion

                #region オブジェクトノードの右パネルUI設定

                // Only for the Adapter type is the right-hand scan list panel reloaded, given
                // etherNetIPScanList by ref and the selected node's dataNo.
                if (type == EtherNetIP_ObjType.Adapter) // ノードの右パネルUI設定
                {
                    // EDSファイルのスキャンリストに修正を加えたので、右パネルのUIも反映してあげる
                    uctrlENIPConSettingList.refreshTree -= new UctrlENIPConSettingList.RefreshTreeEventHandler(ReshuffleDispTextEtherNetIPObjTree);
                    // The refreshTree handler is detached around Property and SetData and
                    // reattached afterwards, so a refreshTree raised while the panel reloads does
                    // not call back into this method; the -= and += must stay paired or later
                    // refreshes would be lost or doubled.
                    uctrlENIPConSettingList.Property(EtherNetIP_ObjType.ScanList, treeinfo.dataNo, ref etherNetIPScanList);
                    uctrlENIPConSettingList.SetData();
                    uctrlENIPConSettingList.refreshTree += new UctrlENIPConSettingList.RefreshTreeEventHandler(ReshuffleDispTextEtherNetIPObjTree);
                }


                #endregion
            }

            #endregion

            #region スキャンリスト「リーフ」

            // スキャンリスト表示文字列を組み立てる場合
            else if (type ==  EtherNetIP_ObjType.Connection)
            {
                // This branch relabels only connection indexsub of adapter index and leaves the
                // node style as it was; index must be valid for etherNetIPScanList.
                EDSDATA rtnEdsData = null;
                EtherNetIPScan ethernetIPScan = etherNetIPScanList[index];
                if (string.IsNullOrEmpty(ethernetIPScan.EDSFileName) == false)
                {
                    rtnEdsData = EDSDataManager.Instance.GetEDSData(ethernetIPScan.EDSFileName, EnumEDSImportType.ProjectRegistered);
                }

                // ↑と同じ
                for (int i = 0; i < etherNetIPScanList[index].ConList.Count; i++)
                {
                    string editName = string.Empty;

                    // The loop only searches for indexsub, so an indexsub outside ConList,
                    // including the default -1, leaves the tree unchanged.
                    if (i != indexsub) continue;
                    if (rtnEdsData != null)
                    {
                        ushort connMgrIndex = etherNetIPScanList[index].ConList[indexsub].ConnectNameIndex;
                        editName = rtnEdsData.ConnectionManagerList[connMgrIndex].ConnectionName;
                    }

                    // ツリーに表示する文字列を作成
                    Node node = ScanList_Node.Nodes[index].Nodes[indexsub];
                    if (etherNetIPScanList[index].ConList[indexsub].Name == EtherNetIP_NameType.ExclusiveOwnerID) // Ex, RD:ID, WR:ID  EDSファイル_対象外  EDSファイル_対象外
                    {
                        if (string.IsNullOrEmpty(editName))
                        {
                            editName = "Exclusive Owner (ID)";
                        }
                        node.Text = string.Format(SCAN_LIST_EX_TREEFORM, editName, 
                            etherNetIPScanList[index].ConList[indexsub].ConPointValIN,
                            etherNetIPScanList[index].ConList[indexsub].ConPointValOUT);
                    }
                    else if (etherNetIPScanList[index].ConList[indexsub].Name == EtherNetIP_NameType.ExclusiveOwnerTAG)  // Ex, RD:Tag, WR:Tag
                    {
                        if (string.IsNullOrEmpty(editName))
                        {
                            editName = "Exclusive Owner (CIP Tag)";
                        }
                        node.Text = string.Format(SCAN_LIST_EX_TREEFORM, editName, 
                            etherNetIPScanList[index].ConList[indexsub].ConPointStrIN,
                            etherNetIPScanList[index].ConList[indexsub].ConPointStrOUT);
                    }
                    else if (etherNetIPScanList[index].ConList[indexsub].Name == EtherNetIP_NameType.InputOnlyTag)  // In, RD:Tag
                    {
                        if (string.IsNullOrEmpty(editName))
                        {
                            editName = "Input Only (CIP Tag)";
                        }
                        node.Text = string.Format(SCAN_LIST_IN_TREEFORM, editName,
                            etherNetIPScanList[index].ConList[indexsub].ConPointStrIN);
                    }
                    else if (etherNetIPScanList[index].ConList[indexsub].Name == EtherNetIP_NameType.InputOnlyID) // In, RD:ID, WR:ID  EDSファイル_対象外  EDSファイル_対象外
                    {
                        if (string.IsNullOrEmpty(editName))
                        {
                            editName = "Input Only (ID)";
                        }
                        node.Text = string.Format(SCAN_LIST_EX_TREEFORM, editName,
                            etherNetIPScanList[index].ConList[indexsub].ConPointValIN,
                                etherNetIPScanList[index].ConList[indexsub].ConPointValOUT);
                    }
                    else // ListenOnly, RD:ID, WR:ID  EDSファイル_対象外  EDSファイル_対象外
                    {
                        if (string.IsNullOrEmpty(editName))
                        {
                            editName = "Listen Only (ID)";
                        }
                        node.Text = string.Format(SCAN_LIST_EX_TREEFORM, editName,
                            etherNetIPScanList[index].ConList[indexsub].ConPointValIN,
                            etherNetIPScanList[index].ConList[indexsub].ConPointValOUT);
                    }
                    // The style is not touched here, so gray or normal display stays as set by the
                    // last adapter refresh or by creation.
                    node.Tooltip = node.Text;
                    return;
                }
            }
            #endregion
        }

        #endregion

        #region リストビュー動作設定

        /// <summary>
        /// Keeps the first column as wide as the list view minus 30 pixels on every resize; it
        /// needs at least one column to exist.
        /// </summary>
        private void listViewCheckResult_Resize(object sender, EventArgs e)
        {
            listViewCheckResult.Columns[0].Width = listViewCheckResult.Width - 30;
        }

        #endregion

        #region OKボタン動作

        /// <summary>
        /// OKボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // OKボタンにフォーカスを持たせる
            btnOk.Focus();

            // Focus was moved to the OK button first, so an edit still in progress leaves its
            // control before the check. Results from an earlier press are cleared here before
            // CheckAllData runs.
            listViewCheckResult.Items.Clear();

            // データチェック
            if (CheckAllData() == false) return;

            // 入力パラメータをEDSProjectInfo.xmlに記録
            CreateEDSProjectInfoXMLFile();

            // Reached only when the check passes and the XML has been written; setting
            // DialogResult closes a dialog shown with ShowDialog, while a failed check returns
            // earlier and keeps it open.
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region 新規、削除、追加ボタンとEdit動作

        #region 新規

        /// <summary>
        /// 新規追加処理
        /// </summary>
        private void NewTreeData()
        {
            // What is added depends on the selected node's type: a connection point, a new adapter
            // in the scan list, or a connection of an adapter. Nothing happens without a selected
            // node that carries tree info.
            Node selectedNode = advTreeEthernetObj.SelectedNode;
            if (selectedNode == null) return;
            // ノードに紐づく情報を取得
            EtherNetIP_TreeInfo treeinfo = selectedNode.Tag as EtherNetIP_TreeInfo;
            if (treeinfo == null) return;

            switch (treeinfo.objectType)
            {
                case EtherNetIP_ObjType.Base:
                case EtherNetIP_ObjType.Tag:
                case EtherNetIP_ObjType.ConnectionList:   // CIP接続情報
                    {
                        EtherNetIPConnectionPoint connectionPoint = new EtherNetIPConnectionPoint();
                        // The new point's DeviceList is padded to 8 devices: a list that starts
                        // empty gets 8, and one already holding 8 or more gets none.
                        int devCnt = 8;
                        devCnt = 8 - connectionPoint.DeviceList.Count();
                        for (int i = 0; i < devCnt; i++)
                        {
                            EtherNetIPDevice device = new EtherNetIPDevice(); // デバイスのListを作成する。
                            connectionPoint.DeviceList.Add(device);
                        }
                        etherNetIPConnectionPointList.Add(connectionPoint);

                        Node node = new Node();
                        // The label number is the list count after adding, so the first point
                        // shows as 1.
                        node.Text = CreateCIPConnectionPointTreeForm(connectionPoint, etherNetIPConnectionPointList.Count);
                        node.Tooltip = node.Text;
                        node.ImageExpanded = null;
                        EtherNetIP_TreeInfo info = new EtherNetIP_TreeInfo();
                        // Whatever type was selected, the new node is tagged as Tag. Its dataNo is
                        // the child count before it is added, which is its zero-based position and
                        // matches its index in etherNetIPConnectionPointList while both stay in
                        // step.
                        info.objectType = EtherNetIP_ObjType.Tag;
                        node.ContextMenu = contextMenuConnectionPoint;
                        info.dataNo = ConPointList_Node.Nodes.Count;
                        node.Tag = info;
                        node.Editable = false;
                        ConPointList_Node.Nodes.Add(node);

                        //------------------------------------------------------
                        ReshuffleNoEtherNetIPObjTree();
                        // Selecting the new node and calling SelectChangeTab brings the new entry
                        // up in the right-hand panel.
                        advTreeEthernetObj.SelectedNode = node;
                        SelectChangeTab();
                    }
                    break;

                case EtherNetIP_ObjType.ScanList:         // スキャンリスト
                    // From the scan list node, an adapter is added with default values and no EDS
                    // data, name or address.
                    NewTreeDataForScanList();
                    break;

                case EtherNetIP_ObjType.Connection:       // 接続ノード
                case EtherNetIP_ObjType.Adapter:          // アダプタ
                    //--------------------------------
                    // EDS対応可能デバイス対応
                    {
                        EDSDATA rtnEdsData = null;
                        // For both an adapter and a connection node, dataNo is the adapter's
                        // position in etherNetIPScanList (a connection node keeps its parent's
                        // dataNo), so the EDS data looked up is the adapter's.
                        EtherNetIPScan ethernetIPScan = etherNetIPScanList[treeinfo.dataNo];
                        if (string.IsNullOrEmpty(ethernetIPScan.EDSFileName) == false)
                        {
                            rtnEdsData = EDSDataManager.Instance.GetEDSData(ethernetIPScan.EDSFileName, EnumEDSImportType.ProjectRegistered);
                        }

                        // rtnEdsData stays null when the adapter has no EDS file name, and the new
                        // connection then keeps its constructor defaults.
                        NewTreeDataForAdapterOrConnection(selectedNode, rtnEdsData);
                    }
                    break;
            }

            // Button states are worked out again from the node selected now, which after an add is
            // the new node.
            selectedNode = advTreeEthernetObj.SelectedNode;
            btnNew.Enabled = GetNewBtnState(selectedNode);
            btnDelete.Enabled = GetDeleteBtnState(selectedNode);
        }

        /// <summary>
        /// スキャンリストノードの新規追加
        /// </summary>
        private void NewTreeDataForScanList(EDSDATA edsData = null, string NodeName = "", string IpAddress = "")
        {
            // Builds an adapter entry from optional EDS data, name and IP address. It appends the
            // entry to etherNetIPScanList and a matching node to ScanList_Node, then selects that
            // node.
            EtherNetIPScan scanData = new EtherNetIPScan();
            // scanCount is the one-based number the new adapter will get: with 2 adapters already
            // listed it is 3.
            int scanCount = etherNetIPScanList.Count() + 1;
            scanData.NodeName = string.Empty;
            // An empty IpAddress keeps whatever address the EtherNetIPScan constructor set, while
            // NodeName is cleared first, so an empty argument leaves the name empty.
            if (IpAddress != string.Empty)
            {
                scanData.IpAddress = IpAddress;
            }
            if (NodeName != string.Empty)
            {
                scanData.NodeName = NodeName;
            }

            // EDSファイルが指定された場合はEDSファイルの情報を初期値に設定する。
            if (edsData != null)
            {
                // With EDS data, the product name replaces any NodeName argument. Each electronic
                // key field is parsed from its EDS string by FuncGlobalParseValue, which also gets
                // the field's current value, and the result is cast to the field's ushort or byte
                // type.
                scanData.EDSFileName = edsData.FileName; // EDSファイル名
                scanData.NodeName = edsData.ProdName;

                // ベンダーID
                scanData.EleckeyVendorID = (ushort)EtherNetIPManager.Instance.FuncGlobalParseValue.Invoke(edsData.VendCode, scanData.EleckeyVendorID);

                // デバイスタイプ
                scanData.EleckeyDeviceType = (ushort)EtherNetIPManager.Instance.FuncGlobalParseValue.Invoke(edsData.ProdType, scanData.EleckeyDeviceType);

                // プロダクトコード
                scanData.EleckeyProductCode = (ushort)EtherNetIPManager.Instance.FuncGlobalParseValue.Invoke(edsData.ProdCode, scanData.EleckeyProductCode);

                // メジャーバーション
                scanData.EleckeyMajorRevision = (byte)EtherNetIPManager.Instance.FuncGlobalParseValue.Invoke(edsData.MajRev, scanData.EleckeyMajorRevision);

                // マイナーバーション
                scanData.EleckeyMinorRevision = (byte)EtherNetIPManager.Instance.FuncGlobalParseValue.Invoke(edsData.MinRev, scanData.EleckeyMinorRevision);

                // 互換性チェック
                scanData.CompatibleCheck = EtherNetIP_CompatibilityCheck.CHECK_COMPATI;
            }
            // The entry is appended before the node is built, so info.dataNo (the child count
            // before adding) equals the entry's index in etherNetIPScanList.
            etherNetIPScanList.Add(scanData);
            Node node = new Node();
            node.Text = string.Format(SCAN_LIST_TREEFORM, scanCount, scanData.NodeName, scanData.IpAddress);
            node.Tooltip = node.Text;
            node.ImageExpanded = null;
            EtherNetIP_TreeInfo info = new EtherNetIP_TreeInfo();
            info.objectType = EtherNetIP_ObjType.Adapter;
            node.ContextMenu = contextMenuTarget;
            info.dataNo = ScanList_Node.Nodes.Count;
            node.Tag = info;
            node.Editable = false;

            // A new adapter is grayed only if the constructor leaves UseTarget at 0, the same rule
            // the refresh method applies.
            bool isEbaled = false;
            if (scanData.UseTarget == 0)
            {
                isEbaled = true; // 子ノードも含めて無効表示にする
            }
            if (isEbaled)
            {
                node.Style = new ElementStyle(System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.GrayText));
            }
            else
            {
                node.Style = null;
            }
            ScanList_Node.Nodes.Add(node);

            //-------------------------------------------------------
            ReshuffleNoEtherNetIPObjTree();

            // Selection and the tab switch come after ReshuffleNoEtherNetIPObjTree, so the panel
            // opens on the tree as it ends up.
            advTreeEthernetObj.SelectedNode = node;

            SelectChangeTab();
        }

        /// <summary>
        /// アダプタ接続ノードの新規追加
        /// </summary>
        private void NewTreeDataForAdapterOrConnection(Node selectedNode, EDSDATA edsData = null)
        {
            // Adds a connection to the adapter that is selected, or to the parent adapter when a
            // connection is selected. When edsData is present with at least one connection manager
            // entry, it supplies the initial values and the name.
            EtherNetIP_TreeInfo info = selectedNode.Tag as EtherNetIP_TreeInfo;
            if (info == null) return;

            EtherNetIPConnection connect = new EtherNetIPConnection();
            // Both device lists, IN and OUT, are padded to 8 devices each, in the same way as the
            // connection point devices.
            int devCnt = 8;
            devCnt = 8 - connect.DeviceListIN.Count();
            for (int i = 0; i < devCnt; i++)
            {
                EtherNetIPDevice device = new EtherNetIPDevice(); // デバイスのListを作成する。
                connect.DeviceListIN.Add(device);
            }
            devCnt = 8 - connect.DeviceListOUT.Count();
            for (int i = 0; i < devCnt; i++)
            {
                EtherNetIPDevice device = new EtherNetIPDevice(); // デバイスのListを作成する。
                connect.DeviceListOUT.Add(device);
            }

            // EDSファイルが指定された場合はEDSファイルの情報を初期値に設定する。
            string editName = string.Empty;
            // Without EDS data, or with an empty ConnectionManagerList, the connection keeps its
            // constructor defaults and gets the built-in label for its Name.
            if (edsData != null && edsData.ConnectionManagerList.Count > 0)
            {
                #region EDSファイルから初期値設定
                // indexNum stays 0 when no entry matches, so the first entry is used then.
                int indexNum = 0;

                // 抽出条件
                // ＜１＞アプリケーションタイプが占有（Exclusive Owner）
                // ＜２＞T->O のインスタンスがシンボル指定ではない
                // 該当なしの場合は先頭の接続を使用する
                for (int i = 0; i < edsData.ConnectionManagerList.Count; i++)
                {
                    // The first entry that is Exclusive Owner and has no symbolic T->O instance
                    // wins. For entries [Input Only, Exclusive Owner with symbol, Exclusive Owner
                    // with ID], the choice is index 2.
                    var enpipinfo = edsData.ConnectionManagerList[i];
                    if (enpipinfo.ApplicationType == EnumAppType.APPTYPE_EXCLUSIVEOWNER && !enpipinfo.TOInstanceSymbol)
                    {
                        indexNum = i;
                        break;
                    }
                }

                // Connection Name を取得
                var connMngInfo = edsData.ConnectionManagerList[indexNum];
                editName = connMngInfo.ConnectionName;

                // Trigger
                connect.Trigger = (int)connMngInfo.TriggerofSend;

                // 名称
                var editenipType = EtherNetIP_NameType.ExclusiveOwnerID; // ID占有
                // A symbolic T->O instance gives ExclusiveOwnerTAG for Exclusive Owner and
                // InputOnlyTag for any other type. Otherwise Exclusive Owner gives
                // ExclusiveOwnerID, Input Only gives InputOnlyID and every other application type
                // gives ListenOnlyID.
                if (connMngInfo.TOInstanceSymbol)
                {
                    if (connMngInfo.ApplicationType == EnumAppType.APPTYPE_EXCLUSIVEOWNER)
                    {
                        editenipType = EtherNetIP_NameType.ExclusiveOwnerTAG; // Tag占有
                    }
                    else
                    {
                        editenipType = EtherNetIP_NameType.InputOnlyTag; // TAG 占有
                    }
                }
                else
                {
                    if (connMngInfo.ApplicationType == EnumAppType.APPTYPE_EXCLUSIVEOWNER)
                    {
                        editenipType = EtherNetIP_NameType.ExclusiveOwnerID; // ID占有
                    }
                    else if (connMngInfo.ApplicationType == EnumAppType.APPTYPE_INPUTONLY)
                    {
                        editenipType = EtherNetIP_NameType.InputOnlyID; // ID Input
                    }
                    else
                    {
                        editenipType = EtherNetIP_NameType.ListenOnlyID; // ID Listen
                    }
                }
                // Name is stored together with ConnectNameIndex, which records indexNum so the
                // refresh method can later read the same ConnectionName from the EDS data.
                connect.Name = editenipType;

                // 接続名称を保存しておく
                connect.ConnectNameIndex = (ushort)indexNum;

                // Configuration is used when the entry has a non-empty target config format or a
                // config byte size above 0; a null size counts as 0.
                if (string.IsNullOrEmpty(connMngInfo.TargetConfigFormat) == false || (connMngInfo.TargetConfigByteSize ?? 0) > 0)
                {
                    connect.UseConfigration = true;
                }
                else
                {
                    connect.UseConfigration = false;
                }

                // Config ID
                if (connMngInfo.ConfInstanceID != null)
                {
                    // This and each following nullable EDS value is copied only when it has a
                    // value; a null leaves the constructor's default in place.
                    connect.ConfigInstanceID = (int)connMngInfo.ConfInstanceID;
                }

                // ========================================
                // 入力 T->O

                // RPI
                if (connMngInfo.TORPI != null)
                {
                    // T->O values fill the IN side of the connection.
                    connect.RpiIN = (int)connMngInfo.TORPI;
                }

                // 接続タイプ
                if (connMngInfo.TOConnectionType != null)
                {
                    connect.ConTypeIN = (int)connMngInfo.TOConnectionType;
                }

                // 接続点
                if (connMngInfo.TOInstanceID != null)
                {
                    connect.ConPointValIN = (int)connMngInfo.TOInstanceID;
                }

                // デバイスサイズ（最大、最小、デフォルト）
                if (connMngInfo.TOREMAINMAX != null)
                {
                    connect.DeviceSizeMaxIN = (int)connMngInfo.TOREMAINMAX;
                }
                if (connMngInfo.TOREMAINMIN != null)
                {
                    connect.DeviceSizeMinIN = (int)connMngInfo.TOREMAINMIN;
                }
                if (connMngInfo.TOREMAINDEF != null)
                {
                    connect.DeviceSizeDefIN = (int)connMngInfo.TOREMAINDEF;
                }

                // RealTimeFormat
                connect.RealTimeFormatIN = EtherNetIP_RealTimeFormat.RealTimeFormatModeless;

                // ========================================
                // 出力 O->T

                // RPI
                if (connMngInfo.OTRPI != null)
                {
                    // O->T values fill the OUT side. Unlike the input side, which is always set to
                    // Modeless, its real-time format is mapped from the EDS entry further down.
                    connect.RpiOUT = (int)connMngInfo.OTRPI;
                }

                // 接続タイプ
                if (connMngInfo.OTConnectionType != null)
                {
                    connect.ConTypeOUT = (int)connMngInfo.OTConnectionType;
                }

                // 接続点
                if (connMngInfo.OTInstanceID != null)
                {
                    connect.ConPointValOUT = (int)connMngInfo.OTInstanceID;
                }

                // デバイスサイズ（最大、最小、デフォルト）
                if (connMngInfo.OTREMAINMAX != null)
                {
                    connect.DeviceSizeMaxOUT = (int)connMngInfo.OTREMAINMAX;
                }
                if (connMngInfo.OTREMAINMIN != null)
                {
                    connect.DeviceSizeMinOUT = (int)connMngInfo.OTREMAINMIN;
                }
                if (connMngInfo.OTREMAINDEF != null)
                {
                    connect.DeviceSizeDefOUT = (int)connMngInfo.OTREMAINDEF;
                }

                // RealTimeFormat
                if (connMngInfo.OTRealTimeFormat == EnumRealTimeFormat.RealTimeFormatModeless)
                {
                    connect.RealTimeFormatOUT = EtherNetIP_RealTimeFormat.RealTimeFormatModeless;
                }
                else if (connMngInfo.OTRealTimeFormat == EnumRealTimeFormat.RealTimeFormatHeartbeat)
                {
                    connect.RealTimeFormatOUT = EtherNetIP_RealTimeFormat.RealTimeFormatHeartbeat;
                }
                else if (connMngInfo.OTRealTimeFormat == EnumRealTimeFormat.RealTimeFormat32bitHeader)
                {
                    connect.RealTimeFormatOUT = EtherNetIP_RealTimeFormat.RealTimeFormat32bitHeader;
                }
                else
                {
                    // Any other OTRealTimeFormat value falls back to Modeless.
                    connect.RealTimeFormatOUT = EtherNetIP_RealTimeFormat.RealTimeFormatModeless;
                }

                // EDSファイルの集約キーを取得
                connect.EDSConnectionKey = connMngInfo.paramKey;

                //xml書き込み用に代表のパラメータを持っておく
                if (connMngInfo.DefaultParamByteArray != null)
                {
                    // The default parameter bytes are copied into a new list kept for writing the
                    // XML. A null array still gives an empty list, so ConfigDataArr is not left
                    // null on this path.
                    connect.ConfigDataArr = new List<byte>(connMngInfo.DefaultParamByteArray);
                }
                else
                {
                    // nullだけど初期化
                    connect.ConfigDataArr = new List<byte>();
                }
                #endregion
            }

            // The connection is appended before the node is labelled, so dataSubNo below (Count
            // minus one) is its index: with two connections already present it is 2.
            etherNetIPScanList[info.dataNo].ConList.Add(connect);
            Node node = new Node();
            // Labels follow the same rules as the refresh method, using editName from the chosen
            // EDS entry or the built-in name when none was set.
            if(connect.Name == EtherNetIP_NameType.ExclusiveOwnerID)   // Ex, RD:ID, WR:ID  EDSファイル_対象外  EDSファイル_対象外
            {
                if (string.IsNullOrEmpty(editName))
                {
                    editName = "Exclusive Owner (ID)";
                }
                node.Text = string.Format(SCAN_LIST_EX_TREEFORM, editName, connect.ConPointValIN, connect.ConPointValOUT);
            }
            else if (connect.Name == EtherNetIP_NameType.ExclusiveOwnerTAG)  // Ex, RD:Tag, WR:Tag
            {
                if (string.IsNullOrEmpty(editName))
                {
                    editName = "Exclusive Owner (CIP Tag)";
                }
                node.Text = string.Format(SCAN_LIST_EX_TREEFORM, editName, connect.ConPointStrIN, connect.ConPointStrOUT);
            } 
            else if (connect.Name == EtherNetIP_NameType.InputOnlyTag)  // In, RD:Tag
            {
                if (string.IsNullOrEmpty(editName))
                {
                    editName = "Input Only (CIP Tag)";
                }
                node.Text = string.Format(SCAN_LIST_IN_TREEFORM, editName, connect.ConPointStrIN);
            }
            else if (connect.Name == EtherNetIP_NameType.InputOnlyID) // In, RD:ID, WR:ID  EDSファイル_対象外  EDSファイル_対象外
            {
                if (string.IsNullOrEmpty(editName))
                {
                    editName = "Input Only (ID)";
                }
                node.Text = string.Format(SCAN_LIST_EX_TREEFORM, editName, connect.ConPointValIN, connect.ConPointValOUT);
            }
            else // ListenOnly, RD:ID, WR:ID  EDSファイル_対象外  EDSファイル_対象外
            {
                if (string.IsNullOrEmpty(editName))
                {
                    editName = "Listen Only (ID)";
                }
                node.Text = string.Format(SCAN_LIST_EX_TREEFORM, editName, connect.ConPointValIN, connect.ConPointValOUT);
            }

            node.Tooltip = node.Text;
            node.ImageExpanded = null;
            EtherNetIP_TreeInfo info2 = new EtherNetIP_TreeInfo();
            info2.objectType = EtherNetIP_ObjType.Connection;
            node.ContextMenu = contextMenuConnection;
            // The connection node keeps the adapter's index as dataNo, which NewTreeData relies on
            // when a connection node is selected.
            info2.dataNo = info.dataNo;
            info2.dataSubNo = etherNetIPScanList[info.dataNo].ConList.Count - 1;
            node.Tag = info2;
            node.Editable = false;

            bool isEbaled = false;
            // Gray display follows the adapter's UseTarget, the same as the other connections
            // under it.
            if (etherNetIPScanList[info.dataNo].UseTarget == 0)
            {
                isEbaled = true; // 子ノードも含めて無効表示にする
            }
            if (isEbaled )
            {
                node.Style = new ElementStyle(System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.GrayText));
            }
            else
            {
                node.Style = null;
            }
            // With a connection selected, the new node becomes its sibling under the adapter; with
            // an adapter selected, it is added as that adapter's child. In both cases it is
            // appended last, matching its ConList position.
            if (info.objectType == EtherNetIP_ObjType.Connection)
            {
                selectedNode.Parent.Nodes.Add(node);
            }
            else
            {
                selectedNode.Nodes.Add(node);
            }

            //-------------------------------------------------------
            ReshuffleNoEtherNetIPObjTree();

            advTreeEthernetObj.SelectedNode = node;

            // SetDefaultSizeInOutInEDSFile runs only after the new node is selected and the tab
            // switched, so it acts on the panel now showing this connection.
            SelectChangeTab();

            // 付けた情報をEditに反映
            uctrlENIPConSetting.SetDefaultSizeInOutInEDSFile();
        }

        /// <summary>
        /// 新規ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // All adding logic lives in NewTreeData, which acts on the tree node selected at the
            // time of the press.
            NewTreeData();
        }
        #endregion

        #region 削除

        /// <summary>
        /// 削除ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteTreeData();
        }
        #endregion

        #endregion
    }
}
