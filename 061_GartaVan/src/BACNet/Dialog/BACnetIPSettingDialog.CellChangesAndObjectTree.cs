/*
 * Keeps the BACnet object tree in step with the nine per-type object lists. It builds, or partly
 * rebuilds, a three-level tree of root nodes, object-kind child nodes and one data node per list
 * item, and it renames data nodes when a list cell changes. Each node carries a BACnet_TreeInfo
 * tag whose objectType and datType tell later code what the node stands for. The rename paths find
 * a data node by its position, so they rely on each kind's grandchildren being in the same order
 * as that kind's list, which CreateBACnetObjTree ensures by adding them in list order. Node clicks
 * switch the shown tab unless a pending BeforeSelectedNode suppresses one click, and the New and
 * Delete buttons hand off to CreateNewObject and DeleteSelectedObject.
 */
using DevComponents.AdvTree;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;

namespace GartaVan.BACNet.Dialog;

public partial class BACnetIPSettingDialog : Form
{
    /// <summary>
    /// Renames the tree node for one list row after a cell edit. The row's Object_Name is read from
    /// the matching list before the column is checked, so rowindex must be a valid index into that
    /// list even for columns that cause no tree change. Example: AnalogOutput, row 2, column 1
    /// reads bacnetIPAnalogOutputDataList[2].Object_Name and writes it to the third data node under
    /// the child whose grandchildren carry AnalogOutput.
    /// </summary>
    private void CellValueChanged(BACnet_DataType datatype, int rowindex, int colindex)
    {

        Node selectNode;
        // Loop counters over the three tree levels: i for roots, j for their children and k for
        // grandchildren; k also serves as the list row being matched.
        int i;
        int j;
        int k;
        int rowIndex = rowindex;
        // Stays None unless datatype is one of the nine list-backed kinds; Device, Network or any
        // other value leaves it None and ends the method at the check below.
        BACnet_DataType dtype = BACnet_DataType.None;
        string objname = "";

        if (datatype == BACnet_DataType.AnalogInput)
        {
            objname = bacnetIPAnalogInputDataList[rowIndex].Object_Name;
            dtype = BACnet_DataType.AnalogInput;
        }
        else if (datatype == BACnet_DataType.AnalogOutput)
        {
            objname = bacnetIPAnalogOutputDataList[rowIndex].Object_Name;
            dtype = BACnet_DataType.AnalogOutput;
        }
        else if (datatype == BACnet_DataType.AnalogValue)
        {
            objname = bacnetIPAnalogValueDataList[rowIndex].Object_Name;
            dtype = BACnet_DataType.AnalogValue;
        }
        else if (datatype == BACnet_DataType.BinaryInput)
        {
            objname = bacnetIPBinaryInputDataList[rowIndex].Object_Name;
            dtype = BACnet_DataType.BinaryInput;
        }
        else if (datatype == BACnet_DataType.BinaryOutput)
        {
            objname = bacnetIPBinaryOutputDataList[rowIndex].Object_Name;
            dtype = BACnet_DataType.BinaryOutput;
        }
        else if (datatype == BACnet_DataType.BinaryValue)
        {
            objname = bacnetIPBinaryValueDataList[rowIndex].Object_Name;
            dtype = BACnet_DataType.BinaryValue;
        }
        else if (datatype == BACnet_DataType.MultiStateInput)
        {
            objname = bacnetIPMultiStateInputDataList[rowIndex].Object_Name;
            dtype = BACnet_DataType.MultiStateInput;
        }
        else if (datatype == BACnet_DataType.MultiStateOutput)
        {
            objname = bacnetIPMultiStateOutputDataList[rowIndex].Object_Name;
            dtype = BACnet_DataType.MultiStateOutput;
        }
        else if (datatype == BACnet_DataType.MultiStateValue)
        {
            objname = bacnetIPMultiStateValueDataList[rowIndex].Object_Name;
            dtype = BACnet_DataType.MultiStateValue;
        }
        // No list backs this type, so there is no name to copy and no node to rename.
        if (dtype == BACnet_DataType.None)
            return;
        // Only column 1 leads to a tree update; columns 0, 2 and 3 and any index not listed fall
        // through with no effect.
        switch (colindex)
        {
            case 0:
            case 2:
            case 3:
                {
                    break;
                }

            case 1:
                {
                    // Visits every root, child and grandchild, because data nodes sit on the third
                    // level that CreateBACnetObjTree builds.
                    var loopTo = advTreeBACnetObj.Nodes.Count;
                    for (i = 0; i < loopTo; i++)
                    {
                        var loopTo1 = advTreeBACnetObj.Nodes[i].Nodes.Count;
                        for (j = 0; j < loopTo1; j++)
                        {
                            var loopTo2 = advTreeBACnetObj.Nodes[i].Nodes[j].Nodes.Count;
                            for (k = 0; k < loopTo2; k++)
                            {
                                selectNode = advTreeBACnetObj.Nodes[i].Nodes[j].Nodes[k];
                                // Grandchildren without a BACnet_TreeInfo tag are skipped instead
                                // of being dereferenced.
                                if ((selectNode.Tag as BACnet_TreeInfo) == null)
                                    continue;
                                var tag = selectNode.Tag as BACnet_TreeInfo;
                                // The first tagged grandchild of another type ends the scan of
                                // this child's grandchildren, since all data nodes under one kind
                                // node share its datType; the outer loops then move on to the next
                                // child.
                                if (tag.datType != dtype)
                                    break;
                                // Matching is by position: k equals rowIndex at the right node
                                // only while the grandchildren are in list order. After the rename
                                // only the inner loop stops, so the outer loops still visit the
                                // remaining children.
                                if (tag.objectType == BACnet_ObjType.Data && k == rowIndex)
                                {
                                    selectNode.Text = objname;
                                    break;
                                }
                            }
                        }
                    }

                    break;
                }
        }
    }

    /// <summary>
    /// Adapts the list control's event arguments to CellValueChanged and passes type, row and
    /// column through unchanged.
    /// </summary>
    private void BACnetIPListControl_CellValueChanged(BACnetIPListControl.CellChangeEventArgs e)
    {
        CellValueChanged(e.Datatype, e.Rowindex, e.Colindex);
    }

    /// <summary>
    /// Uses the selected node's Index as the row in the analog-input list. This matches only while
    /// the selected node is an analog-input data node, whose Index equals its list row because the
    /// tree adds them in list order; an Index past the end of the list makes the indexer fail.
    /// </summary>
    private void BACnetIPAnalogInputControl_CellValueChanged(object sender, EventArgs e)
    {
        var selectNode = advTreeBACnetObj.SelectedNode;
        // A null SelectedNode means nothing is selected, and the handler then leaves the tree
        // alone.
        if (selectNode != null)
            selectNode.Text = bacnetIPAnalogInputDataList[selectNode.Index].Object_Name;
    }

    /// <summary>
    /// Same pattern as the analog-input handler, reading the analog-output list; the selected node
    /// must be an analog-output data node for its Index to name a row.
    /// </summary>
    private void BACnetIPAnalogOutputControl_CellValueChanged(object sender, EventArgs e)
    {
        var selectNode = advTreeBACnetObj.SelectedNode;
        if (selectNode != null)
            selectNode.Text = bacnetIPAnalogOutputDataList[selectNode.Index].Object_Name;
    }

    /// <summary>
    /// Same pattern, reading the analog-value list by the selected node's Index.
    /// </summary>
    private void BACnetIPAnalogValueControl_CellValueChanged(object sender, EventArgs e)
    {
        var selectNode = advTreeBACnetObj.SelectedNode;
        if (selectNode != null)
            selectNode.Text = bacnetIPAnalogValueDataList[selectNode.Index].Object_Name;
    }

    /// <summary>
    /// Same pattern, reading the binary-input list by the selected node's Index.
    /// </summary>
    private void BACnetIPBinaryInputControl_CellValueChanged(object sender, EventArgs e)
    {
        var selectNode = advTreeBACnetObj.SelectedNode;
        if (selectNode != null)
            selectNode.Text = bacnetIPBinaryInputDataList[selectNode.Index].Object_Name;
    }

    /// <summary>
    /// Same pattern, reading the binary-output list by the selected node's Index.
    /// </summary>
    private void BACnetIPBinaryOutputControl_CellValueChanged(object sender, EventArgs e)
    {
        var selectNode = advTreeBACnetObj.SelectedNode;
        if (selectNode != null)
            selectNode.Text = bacnetIPBinaryOutputDataList[selectNode.Index].Object_Name;
    }

    /// <summary>
    /// Same pattern, reading the binary-value list by the selected node's Index.
    /// </summary>
    private void BACnetIPBinaryValueControl_CellValueChanged(object sender, EventArgs e)
    {
        var selectNode = advTreeBACnetObj.SelectedNode;
        if (selectNode != null)
            selectNode.Text = bacnetIPBinaryValueDataList[selectNode.Index].Object_Name;
    }

    /// <summary>
    /// Same pattern, reading the multi-state-input list by the selected node's Index.
    /// </summary>
    private void BACnetIPMultiStateInputControl_CellValueChanged(object sender, EventArgs e)
    {
        var selectNode = advTreeBACnetObj.SelectedNode;
        if (selectNode != null)
            selectNode.Text = bacnetIPMultiStateInputDataList[selectNode.Index].Object_Name;
    }

    /// <summary>
    /// Same pattern, reading the multi-state-output list by the selected node's Index.
    /// </summary>
    private void BACnetIPMultiStateOutputControl_CellValueChanged(object sender, EventArgs e)
    {
        var selectNode = advTreeBACnetObj.SelectedNode;
        if (selectNode != null)
            selectNode.Text = bacnetIPMultiStateOutputDataList[selectNode.Index].Object_Name;
    }

    /// <summary>
    /// Same pattern, reading the multi-state-value list by the selected node's Index.
    /// </summary>
    private void BACnetIPMultiStateValueControl_CellValueChanged(object sender, EventArgs e)
    {
        var selectNode = advTreeBACnetObj.SelectedNode;
        if (selectNode != null)
            selectNode.Text = bacnetIPMultiStateValueDataList[selectNode.Index].Object_Name;
    }

    // メニューの作成
    private void CreateBACnetObjTree(BACnet_DataType dattype)
    {
        // Builds the whole tree when dattype is None and otherwise refreshes only one kind's data
        // nodes. A full build turns each arrayTreeBase row into a root, gives the OBJLIST root one
        // child per arrayTreeObj row, and gives each list-backed child one data node per list
        // item. A refresh adds no roots or children: it empties and refills the matching child
        // under the last root, and builds nodes for other kinds without adding them. A refresh
        // therefore needs a full build to have run first, with the object-list root as the last
        // root.
        int k;
        int m;
        int p;
        int b;
        // Only a full build starts from an empty tree; a refresh keeps the existing roots and
        // children in place.
        if (dattype == BACnet_DataType.None)
        {
            advTreeBACnetObj.Nodes.Clear();
        }

        // 親ノード設定
        var loopTo = BACnet_TreeInfo.arrayTreeBase.GetLength(0);
        for (b = 0; b < loopTo; b++)
        {
            var baseNode = new Node();
            // Column 1 of the base row is looked up through GetXMLResource for the caption; column
            // 0 is the key tested against OBJLIST.
            baseNode.Text = BACNetManager.Instance.GetXMLResource(BACnet_TreeInfo.arrayTreeBase[b, 1], "");
            baseNode.ImageExpanded = null;
            var tagData = new BACnet_TreeInfo();

            // リストノードだったらコンテキストメニューにobj一覧ノードのメニューを
            if (BACnet_TreeInfo.arrayTreeBase[b, 0] == "OBJLIST")
            {
                // The object-list root is tagged List and gets contextMenuObjList; every other
                // root is tagged Base with no menu.
                tagData.objectType = BACnet_ObjType.List;
                baseNode.ContextMenu = contextMenuObjList;
            }
            else
            {
                tagData.objectType = BACnet_ObjType.Base;
            }
            // Roots never carry a data type, so CellValueChanged's type test never matches on
            // them.
            tagData.datType = BACnet_DataType.None;
            baseNode.Tag = tagData;
            // Every node built in this method is set non-editable, so the tree offers no in-place
            // renaming.
            baseNode.Editable = false;

            // 親ノードのみ追加 更新時は不要
            if (dattype == BACnet_DataType.None)
            {
                // Roots are built on every pass so the OBJLIST test below still runs, but they
                // join the tree only in a full build.
                advTreeBACnetObj.Nodes.Add(baseNode);
            }

            // Only the object-list root gets children; all other roots stay leaves.
            if (BACnet_TreeInfo.arrayTreeBase[b, 0] == "OBJLIST")
            {

                // 子ノード設定
                var loopTo1 = BACnet_TreeInfo.arrayTreeObj.GetLength(0);
                for (k = 0; k < loopTo1; k++)
                {
                    var childNode = new Node();
                    // Child captions come straight from column 1 of arrayTreeObj without the
                    // resource lookup used for roots; column 0 is the kind key switched on below.
                    childNode.Text = BACnet_TreeInfo.arrayTreeObj[k, 1];
                    childNode.ImageExpanded = null;
                    var tagData2 = new BACnet_TreeInfo();
                    // List is the default objectType; only the DEVICE and NETWORKPORT cases
                    // replace it.
                    tagData2.objectType = BACnet_ObjType.List;

                    // メニューの作成 子ノードで別リストの時の考慮 wrnv5用に何かコンテキストを追加するする用の多段対応
                    string objkind = BACnet_TreeInfo.arrayTreeObj[k, 0];
                    // Coalescing to an empty string sends a null key to the default case, which
                    // leaves datType None.
                    switch (objkind ?? "")
                    {
                        case "DEVICE":
                            {
                                // Device and network children get their own object and data types,
                                // no context menu and no data nodes below them.
                                tagData2.objectType = BACnet_ObjType.Device;
                                tagData2.datType = BACnet_DataType.Device;
                                break;
                            }
                        case "NETWORKPORT":
                            {
                                tagData2.objectType = BACnet_ObjType.Network;
                                tagData2.datType = BACnet_DataType.Network;
                                break;
                            }
                        // Each of the nine list-backed kinds keeps objectType List, takes its
                        // matching datType and shares contextMenuDeviceList.
                        case "ANALOGINPUT":
                            {
                                tagData2.datType = BACnet_DataType.AnalogInput;
                                childNode.ContextMenu = contextMenuDeviceList;
                                break;
                            }
                        case "ANALOGOUTPUT":
                            {
                                tagData2.datType = BACnet_DataType.AnalogOutput;
                                childNode.ContextMenu = contextMenuDeviceList;
                                break;
                            }
                        case "ANALOGVALUE":
                            {
                                tagData2.datType = BACnet_DataType.AnalogValue;
                                childNode.ContextMenu = contextMenuDeviceList;
                                break;
                            }
                        case "BINARYINPUT":
                            {
                                tagData2.datType = BACnet_DataType.BinaryInput;
                                childNode.ContextMenu = contextMenuDeviceList;
                                break;
                            }
                        case "BINARYOUTPUT":
                            {
                                tagData2.datType = BACnet_DataType.BinaryOutput;
                                childNode.ContextMenu = contextMenuDeviceList;
                                break;
                            }
                        case "BINARYVALUE":
                            {
                                tagData2.datType = BACnet_DataType.BinaryValue;
                                childNode.ContextMenu = contextMenuDeviceList;
                                break;
                            }
                        case "MULTISTATEINPUT":
                            {
                                tagData2.datType = BACnet_DataType.MultiStateInput;
                                childNode.ContextMenu = contextMenuDeviceList;
                                break;
                            }
                        case "MULTISTATEOUTPUT":
                            {
                                tagData2.datType = BACnet_DataType.MultiStateOutput;
                                childNode.ContextMenu = contextMenuDeviceList;
                                break;
                            }
                        case "MULTISTATEVALUE":
                            {
                                tagData2.datType = BACnet_DataType.MultiStateValue;
                                childNode.ContextMenu = contextMenuDeviceList;
                                break;
                            }
                        // An unknown key yields a List child with datType None and no menu; it
                        // also gets no data nodes because it matches none of the branches below.
                        default:
                            {
                                tagData2.datType = BACnet_DataType.None;
                                break;
                            }
                    }
                    childNode.Tag = tagData2;
                    childNode.Editable = false;
                    if (dattype == BACnet_DataType.None)
                    {
                        // The child goes under the last root, which in a full build is the
                        // object-list root just added.
                        advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes.Add(childNode);
                    }


                    // 孫ノードがあったら設定をすすめる
                    p = advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes.Count;
                    // p is the child count of the last root. In a full build the child was just
                    // added, so p - 1 is its index: adding the third arrayTreeObj row gives p = 3,
                    // and its data nodes go under Nodes[2]. DEVICE and NETWORKPORT children skip
                    // this step.
                    if ((objkind ?? "") != "DEVICE" && (objkind ?? "") != "NETWORKPORT")
                    {

                        // 孫ノード入力値取得登録
                        if ((objkind ?? "") == "ANALOGINPUT") 
                        {
                            // In a refresh of this kind p is fixed at 3 rather than counted, so
                            // the analog-input child must sit at index 2 under the last root.
                            // Clearing its old data nodes first keeps the refill from appending a
                            // second copy.
                            if (dattype == BACnet_DataType.AnalogInput)
                            {
                                p = 3;
                                advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Clear();
                            }
                            // The count comes from BACnetIPAnalogInputDataList while names come
                            // from bacnetIPAnalogInputDataList, so both must hold the same number
                            // of items for m to stay in range.
                            var loopTo2 = BACnetIPAnalogInputDataList.Count;
                            for (m = 0; m < loopTo2; m++)
                            {
                                var childNode2 = new Node();
                                childNode2.Text = bacnetIPAnalogInputDataList[m].Object_Name;
                                childNode2.ImageExpanded = null;
                                var tagData3 = new BACnet_TreeInfo();
                                // Data nodes are tagged Data, the objectType CellValueChanged
                                // requires before renaming, and they get contextMenuObject.
                                tagData3.objectType = BACnet_ObjType.Data;
                                tagData3.datType = BACnet_DataType.AnalogInput;
                                childNode2.Tag = tagData3;
                                childNode2.Editable = false;
                                childNode2.ContextMenu = contextMenuObject;
                                // Nodes are added in list order, so a data node's Index equals its
                                // list row, which the rename handlers rely on. In a refresh for
                                // another kind, this node is built and then dropped.
                                if (dattype == BACnet_DataType.None || dattype == BACnet_DataType.AnalogInput)
                                {
                                    advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Add(childNode2);
                                }
                            }

                            // 孫ノード出力値取得登録
                        }
                        else if ((objkind ?? "") == "ANALOGOUTPUT")
                        {
                            // A refresh places analog output at index 3 (p = 4); the remaining
                            // steps match the analog-input branch.
                            if (dattype == BACnet_DataType.AnalogOutput)
                            {
                                p = 4;
                                advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Clear();
                            }
                            // Count and names again come from two differently cased members that
                            // must agree in length.
                            var loopTo3 = BACnetIPAnalogOutputDataList.Count;
                            for (m = 0; m < loopTo3; m++)
                            {
                                var childNode2 = new Node();
                                childNode2.Text = bacnetIPAnalogOutputDataList[m].Object_Name;
                                childNode2.ImageExpanded = null;
                                var tagData3 = new BACnet_TreeInfo();
                                tagData3.objectType = BACnet_ObjType.Data;
                                tagData3.datType = BACnet_DataType.AnalogOutput;
                                childNode2.Tag = tagData3;
                                childNode2.Editable = false;
                                childNode2.ContextMenu = contextMenuObject;
                                if (dattype == BACnet_DataType.None || dattype == BACnet_DataType.AnalogOutput)
                                {
                                    advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Add(childNode2);
                                }
                            }

                            // 孫ノードアナログバリュー登録
                        }
                        else if ((objkind ?? "") == "ANALOGVALUE")
                        {
                            // A refresh places analog value at index 4 (p = 5) and clears its old
                            // data nodes first.
                            if (dattype == BACnet_DataType.AnalogValue)
                            {
                                p = 5;
                                advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Clear();
                            }
                            var loopTo4 = BACnetIPAnalogValueDataList.Count;
                            for (m = 0; m < loopTo4; m++)
                            {
                                var childNode2 = new Node();
                                childNode2.Text = bacnetIPAnalogValueDataList[m].Object_Name;
                                childNode2.ImageExpanded = null;
                                var tagData3 = new BACnet_TreeInfo();
                                tagData3.objectType = BACnet_ObjType.Data;
                                tagData3.datType = BACnet_DataType.AnalogValue;
                                childNode2.Tag = tagData3;
                                childNode2.Editable = false;
                                childNode2.ContextMenu = contextMenuObject;
                                if (dattype == BACnet_DataType.None || dattype == BACnet_DataType.AnalogValue)
                                {
                                    advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Add(childNode2);
                                }
                            }

                            // 孫ノード入力値取得登録
                        }
                        else if ((objkind ?? "") == "BINARYINPUT")
                        {
                            // A refresh places binary input at index 5 (p = 6) and clears its old
                            // data nodes first.
                            if (dattype == BACnet_DataType.BinaryInput)
                            {
                                p = 6;
                                advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Clear();
                            }
                            var loopTo5 = BACnetIPBinaryInputDataList.Count;
                            for (m = 0; m < loopTo5; m++)
                            {
                                var childNode2 = new Node();
                                childNode2.Text = bacnetIPBinaryInputDataList[m].Object_Name;
                                childNode2.ImageExpanded = null;
                                var tagData3 = new BACnet_TreeInfo();
                                tagData3.objectType = BACnet_ObjType.Data;
                                tagData3.datType = BACnet_DataType.BinaryInput;
                                childNode2.Tag = tagData3;
                                childNode2.Editable = false;
                                childNode2.ContextMenu = contextMenuObject;
                                if (dattype == BACnet_DataType.None || dattype == BACnet_DataType.BinaryInput)
                                {
                                    advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Add(childNode2);
                                }
                            }

                            // 孫ノード出力値取得登録
                        }
                        else if ((objkind ?? "") == "BINARYOUTPUT")
                        {
                            // A refresh places binary output at index 6 (p = 7) and clears its old
                            // data nodes first.
                            if (dattype == BACnet_DataType.BinaryOutput)
                            {
                                p = 7;
                                advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Clear();
                            }
                            var loopTo6 = BACnetIPBinaryOutputDataList.Count;
                            for (m = 0; m < loopTo6; m++)
                            {
                                var childNode2 = new Node();
                                childNode2.Text = bacnetIPBinaryOutputDataList[m].Object_Name;
                                childNode2.ImageExpanded = null;
                                var tagData3 = new BACnet_TreeInfo();
                                tagData3.objectType = BACnet_ObjType.Data;
                                tagData3.datType = BACnet_DataType.BinaryOutput;
                                childNode2.Tag = tagData3;
                                childNode2.Editable = false;
                                childNode2.ContextMenu = contextMenuObject;
                                if (dattype == BACnet_DataType.None || dattype == BACnet_DataType.BinaryOutput)
                                {
                                    advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Add(childNode2);
                                }
                            }

                            // 孫ノードバリュー登録
                        }
                        else if ((objkind ?? "") == "BINARYVALUE")
                        {
                            // A refresh places binary value at index 7 (p = 8) and clears its old
                            // data nodes first.
                            if (dattype == BACnet_DataType.BinaryValue)
                            {
                                p = 8;
                                advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Clear();
                            }
                            var loopTo7 = BACnetIPBinaryValueDataList.Count;
                            for (m = 0; m < loopTo7; m++)
                            {
                                var childNode2 = new Node();
                                childNode2.Text = bacnetIPBinaryValueDataList[m].Object_Name;
                                childNode2.ImageExpanded = null;
                                var tagData3 = new BACnet_TreeInfo();
                                tagData3.objectType = BACnet_ObjType.Data;
                                tagData3.datType = BACnet_DataType.BinaryValue;
                                childNode2.Tag = tagData3;
                                childNode2.Editable = false;
                                childNode2.ContextMenu = contextMenuObject;
                                if (dattype == BACnet_DataType.None || dattype == BACnet_DataType.BinaryValue)
                                {
                                    advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Add(childNode2);
                                }
                            }

                            // 孫ノード入力値取得登録
                        }
                        else if ((objkind ?? "") == "MULTISTATEINPUT")
                        {
                            // A refresh places multi-state input at index 8 (p = 9) and clears its
                            // old data nodes first.
                            if (dattype == BACnet_DataType.MultiStateInput)
                            {
                                p = 9;
                                advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Clear();
                            }
                            var loopTo8 = BACnetIPMultiStateInputDataList.Count;
                            for (m = 0; m < loopTo8; m++)
                            {
                                var childNode2 = new Node();
                                childNode2.Text = bacnetIPMultiStateInputDataList[m].Object_Name;
                                childNode2.ImageExpanded = null;
                                var tagData3 = new BACnet_TreeInfo();
                                tagData3.objectType = BACnet_ObjType.Data;
                                tagData3.datType = BACnet_DataType.MultiStateInput;
                                childNode2.Tag = tagData3;
                                childNode2.Editable = false;
                                childNode2.ContextMenu = contextMenuObject;
                                if (dattype == BACnet_DataType.None || dattype == BACnet_DataType.MultiStateInput)
                                {
                                    advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Add(childNode2);
                                }
                            }

                            // 孫ノード出力値取得登録
                        }
                        else if ((objkind ?? "") == "MULTISTATEOUTPUT")
                        {
                            // A refresh places multi-state output at index 9 (p = 10) and clears
                            // its old data nodes first.
                            if (dattype == BACnet_DataType.MultiStateOutput)
                            {
                                p = 10;
                                advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Clear();
                            }
                            var loopTo9 = BACnetIPMultiStateOutputDataList.Count;
                            for (m = 0; m < loopTo9; m++)
                            {
                                var childNode2 = new Node();
                                childNode2.Text = bacnetIPMultiStateOutputDataList[m].Object_Name;
                                childNode2.ImageExpanded = null;
                                var tagData3 = new BACnet_TreeInfo();
                                tagData3.objectType = BACnet_ObjType.Data;
                                tagData3.datType = BACnet_DataType.MultiStateOutput;
                                childNode2.Tag = tagData3;
                                childNode2.Editable = false;
                                childNode2.ContextMenu = contextMenuObject;
                                if (dattype == BACnet_DataType.None || dattype == BACnet_DataType.MultiStateOutput)
                                {
                                    advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Add(childNode2);
                                }
                            }

                            // 孫ノードバリュー登録
                        }
                        else if ((objkind ?? "") == "MULTISTATEVALUE")
                        {
                            // A refresh places multi-state value at index 10 (p = 11), the last
                            // fixed position, and clears its old data nodes first.
                            if (dattype == BACnet_DataType.MultiStateValue)
                            {
                                p = 11;
                                advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Clear();
                            }
                            var loopTo10 = BACnetIPMultiStateValueDataList.Count;
                            for (m = 0; m < loopTo10; m++)
                            {
                                var childNode2 = new Node();
                                childNode2.Text = bacnetIPMultiStateValueDataList[m].Object_Name;
                                childNode2.ImageExpanded = null;
                                var tagData3 = new BACnet_TreeInfo();
                                tagData3.objectType = BACnet_ObjType.Data;
                                tagData3.datType = BACnet_DataType.MultiStateValue;
                                childNode2.Tag = tagData3;
                                childNode2.Editable = false;
                                childNode2.ContextMenu = contextMenuObject;
                                if (dattype == BACnet_DataType.None || dattype == BACnet_DataType.MultiStateValue)
                                {
                                    // This add runs only in a full build or a multi-state-value
                                    // refresh; the grey-out update after the loops then runs in
                                    // both modes and sees the new nodes.
                                    advTreeBACnetObj.Nodes[advTreeBACnetObj.Nodes.Count - 1].Nodes[p - 1].Nodes.Add(childNode2);
                                }
                            }
                        }
                    }
                }
            }
        }


        //BACnetオブジェクトツリー表示時に「プロトコルバージョンがリビジョン14以上かつ多状態オブジェクトのオブジェクト」をグレーアウトする
        UpdateVisibleSettingForMultiStateObjectNode((PROTOCOLREVISION)this.bacnetIPBaseData.ProtocolRevision);
    }

    /// <summary>
    /// Switches the tab to match the clicked node, except for one click after BeforeSelectedNode
    /// was set.
    /// </summary>
    private void advTreeBACnetObj_NodeClick(object sender, TreeNodeMouseEventArgs e)
    {

        //タブを変更するのが選択変更で呼ばれるため、それを抑止
        if (BeforeSelectedNode != null)
        {
            // Clearing the flag before returning limits the suppression to a single click; if it
            // stayed set, no later click would change the tab.
            BeforeSelectedNode = null;
            return;
        }

        //選んだツリー項目に合わせてタブを表示
        SelectChangeTab();
    }

    /// <summary>
    /// Object creation is left entirely to CreateNewObject.
    /// </summary>
    private void btnNew_Click(object sender, EventArgs e)
    {
        CreateNewObject();
    }

    /// <summary>
    /// Deletion of the current selection is left entirely to DeleteSelectedObject.
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
        DeleteSelectedObject();
    }
}
