/*
 * Keeps the dialog's object tree in step with its nine per-type BACnet data lists after an editor
 * control raises a refresh, and sets the dialog up when it loads. Each refresh handler replaces
 * one list with a sorted list of clones, rebuilds the tree through CreateBACnetObjTree, then
 * reselects a node. The list handler reselects by matching the tree info of the node selected
 * before the rebuild. The per-type handlers pass the row key to FindObjectIDFromTree. The load
 * handler builds the first tree, prepares the COV controls and subscribes the cell-change
 * handlers, and leaves first-node selection and setting bFormLoaded to the Shown event.
 */
namespace GartaVan.BACNet.Dialog
{
    using DevComponents.AdvTree;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using GartaVan.BACNet.DataClasses;
    using GartaVan.Constants;
    using GartaVan.Controls.TagControlLib;

    public partial class BACnetIPSettingDialog : Form
    {
        #region [BACnetIPListControl]
        /// <summary>
        /// Handles a refresh from the list control. The sender carries the row key, and its first
        /// three characters choose which object list is rebuilt; for example, a key starting with
        /// "BI_" takes the binary input branch.
        /// </summary>
        private void BACnetIPListControl_RefreshEvent(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the sender is not a string, so whatever
            // raises this event must pass the row key as the sender.
            string dataRowIndex = (string)sender;

            // These defaults are what the reselection loop looks for when no node is selected or
            // the selected node's Tag is not a BACnet_TreeInfo.
            BACnet_DataType selectedBacnetObjTreeType = BACnet_DataType.None;
            BACnet_ObjType selectedBacnetObjType = BACnet_ObjType.List;

            // The selection is read before any rebuild so it can be restored afterwards by
            // matching type values, not by node identity.
            Node selectedNode = advTreeBACnetObj.SelectedNode;

            if (selectedNode != null)
            {
                // Only the data type and the object type are kept, not the node, because the match
                // after the rebuild is made on these two values.
                if (selectedNode.Tag is BACnet_TreeInfo treeInfo)
                {
                    selectedBacnetObjTreeType = treeInfo.datType;
                    selectedBacnetObjType = treeInfo.objectType;
                }
            }

            // Substring throws ArgumentOutOfRangeException for keys shorter than three characters.
            // A prefix that matches none of the branches skips every rebuild but still runs the
            // reselection loop below.
            string dataRowIndexPrefix = dataRowIndex.Substring(0, 3);

            // Every branch follows the same steps for its own list: clone each item into a new
            // list, sort that list with the type's comparer from BACnetIPDataTable, store it in
            // the field, then rebuild the tree for that type.
            if (dataRowIndexPrefix == "AI_")
            {
                List<BACnetIPAnalogInputData> bacnetIPAnalogInputDataList_tmp = null;

                // An empty list is left alone and the tree is not rebuilt; Count() on a List is
                // the LINQ extension, which reads the list's Count property.
                if (this.bacnetIPAnalogInputDataList.Count() > 0)
                {
                    bacnetIPAnalogInputDataList_tmp = new List<BACnetIPAnalogInputData>();

                    for (int i = 0; i < this.bacnetIPAnalogInputDataList.Count; i++)
                    {
                        // The new list is filled with Clone results, so the sort and the
                        // assignment below act on a fresh list object and the old list is dropped
                        // rather than reordered in place.
                        bacnetIPAnalogInputDataList_tmp.Add(this.bacnetIPAnalogInputDataList[i].Clone());
                    }
                    // List.Sort is not stable, so items that the comparer rates as equal may swap
                    // places from one refresh to the next.
                    bacnetIPAnalogInputDataList_tmp.Sort(new Comparison<BACnetIPAnalogInputData>(BACnetIPDataTable.CompareAnalogInput));
                    this.bacnetIPAnalogInputDataList = bacnetIPAnalogInputDataList_tmp;
                    // The rebuild comes after the field is replaced, so the tree is built from the
                    // sorted list.
                    this.CreateBACnetObjTree(BACnet_DataType.AnalogInput);
                }
            }
            else if (dataRowIndexPrefix == "AO_")
            {
                List<BACnetIPAnalogOutputData> bacnetIPAnalogOutputDataList_tmp = null;

                // Same clone, sort and store steps as the analog input branch, using the analog
                // output list and CompareAnalogOutput.
                if (this.bacnetIPAnalogOutputDataList.Count() > 0)
                {
                    bacnetIPAnalogOutputDataList_tmp = new List<BACnetIPAnalogOutputData>();

                    for (int i = 0; i < this.bacnetIPAnalogOutputDataList.Count; i++)
                    {
                        bacnetIPAnalogOutputDataList_tmp.Add(this.bacnetIPAnalogOutputDataList[i].Clone());
                    }
                    bacnetIPAnalogOutputDataList_tmp.Sort(new Comparison<BACnetIPAnalogOutputData>(BACnetIPDataTable.CompareAnalogOutput));
                    this.bacnetIPAnalogOutputDataList = bacnetIPAnalogOutputDataList_tmp;
                    this.CreateBACnetObjTree(BACnet_DataType.AnalogOutput);
                }
            }
            else if (dataRowIndexPrefix == "AV_")
            {
                List<BACnetIPAnalogValueData> bacnetIPAnalogValueDataList_tmp = null;

                // Same steps for the analog value list with CompareAnalogValue; an empty list
                // again skips the rebuild.
                if (this.bacnetIPAnalogValueDataList.Count() > 0)
                {
                    bacnetIPAnalogValueDataList_tmp = new List<BACnetIPAnalogValueData>();

                    for (int i = 0; i < this.bacnetIPAnalogValueDataList.Count; i++)
                    {
                        bacnetIPAnalogValueDataList_tmp.Add(this.bacnetIPAnalogValueDataList[i].Clone());
                    }
                    bacnetIPAnalogValueDataList_tmp.Sort(new Comparison<BACnetIPAnalogValueData>(BACnetIPDataTable.CompareAnalogValue));
                    this.bacnetIPAnalogValueDataList = bacnetIPAnalogValueDataList_tmp;
                    this.CreateBACnetObjTree(BACnet_DataType.AnalogValue);
                }
            }
            else if (dataRowIndexPrefix == "BI_")
            {
                List<BACnetIPBinaryInputData> bacnetIPBinaryInputDataList_tmp = null;

                // Same steps for the binary input list with CompareBinaryInput.
                if (this.bacnetIPBinaryInputDataList.Count() > 0)
                {
                    bacnetIPBinaryInputDataList_tmp = new List<BACnetIPBinaryInputData>();

                    for (int i = 0; i < this.bacnetIPBinaryInputDataList.Count; i++)
                    {
                        bacnetIPBinaryInputDataList_tmp.Add(this.bacnetIPBinaryInputDataList[i].Clone());
                    }
                    bacnetIPBinaryInputDataList_tmp.Sort(new Comparison<BACnetIPBinaryInputData>(BACnetIPDataTable.CompareBinaryInput));
                    this.bacnetIPBinaryInputDataList = bacnetIPBinaryInputDataList_tmp;
                    this.CreateBACnetObjTree(BACnet_DataType.BinaryInput);
                }
            }
            else if (dataRowIndexPrefix == "BO_")
            {
                List<BACnetIPBinaryOutputData> bacnetIPBinaryOutputDataList_tmp = null;

                // Same steps for the binary output list with CompareBinaryOutput.
                if (this.bacnetIPBinaryOutputDataList.Count() > 0)
                {
                    bacnetIPBinaryOutputDataList_tmp = new List<BACnetIPBinaryOutputData>();

                    for (int i = 0; i < this.bacnetIPBinaryOutputDataList.Count; i++)
                    {
                        bacnetIPBinaryOutputDataList_tmp.Add(this.bacnetIPBinaryOutputDataList[i].Clone());
                    }
                    bacnetIPBinaryOutputDataList_tmp.Sort(new Comparison<BACnetIPBinaryOutputData>(BACnetIPDataTable.CompareBinaryOutput));
                    this.bacnetIPBinaryOutputDataList = bacnetIPBinaryOutputDataList_tmp;
                    this.CreateBACnetObjTree(BACnet_DataType.BinaryOutput);
                }
            }
            else if (dataRowIndexPrefix == "BV_")
            {
                List<BACnetIPBinaryValueData> bacnetIPBinaryValueDataList_tmp = null;

                // Same steps for the binary value list with CompareBinaryValue.
                if (this.bacnetIPBinaryValueDataList.Count() > 0)
                {
                    bacnetIPBinaryValueDataList_tmp = new List<BACnetIPBinaryValueData>();

                    for (int i = 0; i < this.bacnetIPBinaryValueDataList.Count; i++)
                    {
                        bacnetIPBinaryValueDataList_tmp.Add(this.bacnetIPBinaryValueDataList[i].Clone());
                    }
                    bacnetIPBinaryValueDataList_tmp.Sort(new Comparison<BACnetIPBinaryValueData>(BACnetIPDataTable.CompareBinaryValue));
                    this.bacnetIPBinaryValueDataList = bacnetIPBinaryValueDataList_tmp;
                    this.CreateBACnetObjTree(BACnet_DataType.BinaryValue);
                }
            }
            else if (dataRowIndexPrefix == "MI_")
            {
                List<BACnetIPMultiStateInputData> bacnetIPMultiStateInputDataList_tmp = null;

                // Same steps for the multi-state input list with CompareMultiStateInput.
                if (this.bacnetIPMultiStateInputDataList.Count() > 0)
                {
                    bacnetIPMultiStateInputDataList_tmp = new List<BACnetIPMultiStateInputData>();

                    for (int i = 0; i < this.bacnetIPMultiStateInputDataList.Count; i++)
                    {
                        bacnetIPMultiStateInputDataList_tmp.Add(this.bacnetIPMultiStateInputDataList[i].Clone());
                    }
                    bacnetIPMultiStateInputDataList_tmp.Sort(new Comparison<BACnetIPMultiStateInputData>(BACnetIPDataTable.CompareMultiStateInput));
                    this.bacnetIPMultiStateInputDataList = bacnetIPMultiStateInputDataList_tmp;
                    this.CreateBACnetObjTree(BACnet_DataType.MultiStateInput);
                }
            }
            else if (dataRowIndexPrefix == "MO_")
            {
                List<BACnetIPMultiStateOutputData> bacnetIPMultiStateOutputDataList_tmp = null;

                // Same steps for the multi-state output list with CompareMultiStateOutput.
                if (this.bacnetIPMultiStateOutputDataList.Count() > 0)
                {
                    bacnetIPMultiStateOutputDataList_tmp = new List<BACnetIPMultiStateOutputData>();

                    for (int i = 0; i < this.bacnetIPMultiStateOutputDataList.Count; i++)
                    {
                        bacnetIPMultiStateOutputDataList_tmp.Add(this.bacnetIPMultiStateOutputDataList[i].Clone());
                    }
                    bacnetIPMultiStateOutputDataList_tmp.Sort(new Comparison<BACnetIPMultiStateOutputData>(BACnetIPDataTable.CompareMultiStateOutput));
                    this.bacnetIPMultiStateOutputDataList = bacnetIPMultiStateOutputDataList_tmp;
                    this.CreateBACnetObjTree(BACnet_DataType.MultiStateOutput);
                }
            }
            else if (dataRowIndexPrefix == "MV_")
            {
                List<BACnetIPMultiStateValueData> BacnetIPMultiStateValueDataList_tmp = null;

                // Same steps for the multi-state value list with CompareMultiStateValue.
                if (this.bacnetIPMultiStateValueDataList.Count() > 0)
                {
                    BacnetIPMultiStateValueDataList_tmp = new List<BACnetIPMultiStateValueData>();

                    for (int i = 0; i < this.bacnetIPMultiStateValueDataList.Count; i++)
                    {
                        BacnetIPMultiStateValueDataList_tmp.Add(this.bacnetIPMultiStateValueDataList[i].Clone());
                    }
                    BacnetIPMultiStateValueDataList_tmp.Sort(new Comparison<BACnetIPMultiStateValueData>(BACnetIPDataTable.CompareMultiStateValue));
                    this.bacnetIPMultiStateValueDataList = BacnetIPMultiStateValueDataList_tmp;
                    this.CreateBACnetObjTree(BACnet_DataType.MultiStateValue);
                }
            }

            // Set only when a child node matches, so the outer loop can stop after the inner
            // break; a match on a top-level node leaves the outer loop through its own break.
            bool bFind = false;

            // Searches in tree order: each root first, then that root's direct children, before
            // moving to the next root. The first node whose tree info has both saved values
            // becomes the selection, so a child of the first root wins over a matching second
            // root.
            for (int i = 0, j = this.advTreeBACnetObj.Nodes.Count; i < j; i++)
            {
                Node node = this.advTreeBACnetObj.Nodes[i];

                if (node.Tag is BACnet_TreeInfo treeInfo)
                {
                    // Both values must match; checking only the data type could land on a sibling
                    // node that has the same data type but a different object type.
                    if (treeInfo.datType == selectedBacnetObjTreeType && treeInfo.objectType == selectedBacnetObjType)
                    {
                        advTreeBACnetObj.SelectedNode = node;
                        // SelectChangeTab is called only after SelectedNode is assigned, so it
                        // acts on the restored node.
                        this.SelectChangeTab();
                        break;
                    }
                }

                // Only direct children of each root are searched; nodes deeper than the second
                // level are never visited.
                for (int m = 0, n = this.advTreeBACnetObj.Nodes[i].Nodes.Count; m < n; m++)
                {
                    Node detailNode = this.advTreeBACnetObj.Nodes[i].Nodes[m];
                    BACnet_TreeInfo detailTreeInfo = detailNode.Tag as BACnet_TreeInfo;

                    if (detailTreeInfo.datType == selectedBacnetObjTreeType && detailTreeInfo.objectType == selectedBacnetObjType)
                    {
                        advTreeBACnetObj.SelectedNode = detailNode;
                        this.SelectChangeTab();

                        bFind = true;
                        break;
                    }
                }

                 // Stops the outer loop once a child has matched, so no later root can override
                 // the selection.
                 if (bFind)
                    break;
            }
        }

        #endregion

        #region [Analog Controls]

        /// <summary>
        /// Handles a refresh from the analog input editor. It applies the same clone, sort and
        /// store steps as the list handler, but then locates the node for the edited row by its key
        /// instead of restoring the earlier selection. When the list is empty nothing happens, not
        /// even the lookup.
        /// </summary>
        private void BACnetIPAnalogInputControl_RefreshEvent(object sender, EventArgs e)
        {
            string dataRowIndex = (string)sender;

            List<BACnetIPAnalogInputData> bacnetIPAnalogInputDataList_tmp = null;

            if (bacnetIPAnalogInputDataList.Count() > 0)
            {
                bacnetIPAnalogInputDataList_tmp = new List<BACnetIPAnalogInputData>();

                for (int i = 0; i < bacnetIPAnalogInputDataList.Count; i++)
                {
                    bacnetIPAnalogInputDataList_tmp.Add(bacnetIPAnalogInputDataList[i].Clone());
                }
                bacnetIPAnalogInputDataList_tmp.Sort(new Comparison<BACnetIPAnalogInputData>(BACnetIPDataTable.CompareAnalogInput));
                bacnetIPAnalogInputDataList = bacnetIPAnalogInputDataList_tmp;
                CreateBACnetObjTree(BACnet_DataType.AnalogInput);
                // The lookup must follow CreateBACnetObjTree so it searches the rebuilt nodes, not
                // the ones that were replaced.
                FindObjectIDFromTree(dataRowIndex);
            }
        }

        /// <summary>
        /// Same steps as the analog input handler, applied to the analog output list with
        /// CompareAnalogOutput.
        /// </summary>
        private void BACnetIPAnalogOutputControl_RefreshEvent(object sender, EventArgs e)
        {
            string dataRowIndex = (string)sender;

            List<BACnetIPAnalogOutputData> bacnetIPAnalogOutputDataList_tmp = null;

            if (bacnetIPAnalogOutputDataList.Count() > 0)
            {
                bacnetIPAnalogOutputDataList_tmp = new List<BACnetIPAnalogOutputData>();

                for (int i = 0; i < bacnetIPAnalogOutputDataList.Count; i++)
                {
                    bacnetIPAnalogOutputDataList_tmp.Add(bacnetIPAnalogOutputDataList[i].Clone());
                }
                bacnetIPAnalogOutputDataList_tmp.Sort(new Comparison<BACnetIPAnalogOutputData>(BACnetIPDataTable.CompareAnalogOutput));
                bacnetIPAnalogOutputDataList = bacnetIPAnalogOutputDataList_tmp;
                CreateBACnetObjTree(BACnet_DataType.AnalogOutput);
                FindObjectIDFromTree(dataRowIndex);
            }
        }

        /// <summary>
        /// Same steps for the analog value list with CompareAnalogValue, followed by the lookup by
        /// row key.
        /// </summary>
        private void BACnetIPAnalogValueControl_RefreshEvent(object sender, EventArgs e)
        {
            string dataRowIndex = (string)sender;

            List<BACnetIPAnalogValueData> bacnetIPAnalogValueDataList_tmp = null;

            if (bacnetIPAnalogValueDataList.Count() > 0)
            {
                bacnetIPAnalogValueDataList_tmp = new List<BACnetIPAnalogValueData>();

                for (int i = 0; i < bacnetIPAnalogValueDataList.Count; i++)
                {
                    bacnetIPAnalogValueDataList_tmp.Add(bacnetIPAnalogValueDataList[i].Clone());
                }
                bacnetIPAnalogValueDataList_tmp.Sort(new Comparison<BACnetIPAnalogValueData>(BACnetIPDataTable.CompareAnalogValue));
                bacnetIPAnalogValueDataList = bacnetIPAnalogValueDataList_tmp;
                CreateBACnetObjTree(BACnet_DataType.AnalogValue);
                FindObjectIDFromTree(dataRowIndex);
            }
        }
        #endregion

        #region [Binary Controls]

        /// <summary>
        /// Same steps for the binary input list with CompareBinaryInput; an empty list skips both
        /// the rebuild and the lookup.
        /// </summary>
        private void BACnetIPBinaryInputControl_RefreshEvent(object sender, EventArgs e)
        {
            string dataRowIndex = (string)sender;
            List<BACnetIPBinaryInputData> bacnetIPBinaryInputDataList_tmp = null;

            if (bacnetIPBinaryInputDataList.Count() > 0)
            {
                bacnetIPBinaryInputDataList_tmp = new List<BACnetIPBinaryInputData>();

                for (int i = 0; i < bacnetIPBinaryInputDataList.Count; i++)
                {
                    bacnetIPBinaryInputDataList_tmp.Add(bacnetIPBinaryInputDataList[i].Clone());
                }
                bacnetIPBinaryInputDataList_tmp.Sort(new Comparison<BACnetIPBinaryInputData>(BACnetIPDataTable.CompareBinaryInput));
                bacnetIPBinaryInputDataList = bacnetIPBinaryInputDataList_tmp;
                CreateBACnetObjTree(BACnet_DataType.BinaryInput);
                FindObjectIDFromTree(dataRowIndex);
            }
        }

        /// <summary>
        /// Same steps for the binary output list with CompareBinaryOutput.
        /// </summary>
        private void BACnetIPBinaryOutputControl_RefreshEvent(object sender, EventArgs e)
        {
            string dataRowIndex = (string)sender;
            List<BACnetIPBinaryOutputData> bacnetIPBinaryOutputDataList_tmp = null;

            if (bacnetIPBinaryOutputDataList.Count() > 0)
            {
                bacnetIPBinaryOutputDataList_tmp = new List<BACnetIPBinaryOutputData>();

                for (int i = 0; i < bacnetIPBinaryOutputDataList.Count; i++)
                {
                    bacnetIPBinaryOutputDataList_tmp.Add(bacnetIPBinaryOutputDataList[i].Clone());
                }
                bacnetIPBinaryOutputDataList_tmp.Sort(new Comparison<BACnetIPBinaryOutputData>(BACnetIPDataTable.CompareBinaryOutput));
                bacnetIPBinaryOutputDataList = bacnetIPBinaryOutputDataList_tmp;
                CreateBACnetObjTree(BACnet_DataType.BinaryOutput);
                FindObjectIDFromTree(dataRowIndex);
            }
        }

        /// <summary>
        /// Same steps for the binary value list with CompareBinaryValue.
        /// </summary>
        private void BACnetIPBinaryValueControl_RefreshEvent(object sender, EventArgs e)
        {
            string dataRowIndex = (string)sender;
            List<BACnetIPBinaryValueData> bacnetIPBinaryValueDataList_tmp = null;

            if (bacnetIPBinaryValueDataList.Count() > 0)
            {
                bacnetIPBinaryValueDataList_tmp = new List<BACnetIPBinaryValueData>();

                for (int i = 0; i < bacnetIPBinaryValueDataList.Count; i++)
                {
                    bacnetIPBinaryValueDataList_tmp.Add(bacnetIPBinaryValueDataList[i].Clone());
                }
                bacnetIPBinaryValueDataList_tmp.Sort(new Comparison<BACnetIPBinaryValueData>(BACnetIPDataTable.CompareBinaryValue));
                bacnetIPBinaryValueDataList = bacnetIPBinaryValueDataList_tmp;
                CreateBACnetObjTree(BACnet_DataType.BinaryValue);
                FindObjectIDFromTree(dataRowIndex);
            }
        }
        #endregion

        #region [Multi State Controls]
        /// <summary>
        /// Same steps for the multi-state input list with CompareMultiStateInput.
        /// </summary>
        private void BACnetIPMultiStateInputControl_RefreshEvent(object sender, EventArgs e)
        {
            string dataRowIndex = (string)sender;
            List<BACnetIPMultiStateInputData> bacnetIPMultiStateInputDataList_tmp = null;

            if (bacnetIPMultiStateInputDataList.Count() > 0)
            {
                bacnetIPMultiStateInputDataList_tmp = new List<BACnetIPMultiStateInputData>();

                for (int i = 0; i < bacnetIPMultiStateInputDataList.Count; i++)
                {
                    bacnetIPMultiStateInputDataList_tmp.Add(bacnetIPMultiStateInputDataList[i].Clone());
                }
                bacnetIPMultiStateInputDataList_tmp.Sort(new Comparison<BACnetIPMultiStateInputData>(BACnetIPDataTable.CompareMultiStateInput));
                bacnetIPMultiStateInputDataList = bacnetIPMultiStateInputDataList_tmp;
                CreateBACnetObjTree(BACnet_DataType.MultiStateInput);
                FindObjectIDFromTree(dataRowIndex);
            }
        }

        /// <summary>
        /// Same steps for the multi-state output list with CompareMultiStateOutput.
        /// </summary>
        private void BACnetIPMultiStateOutputControl_RefreshEvent(object sender, EventArgs e)
        {
            string dataRowIndex = (string)sender;
            List<BACnetIPMultiStateOutputData> bacnetIPMultiStateOutputDataList_tmp = null;

            if (bacnetIPMultiStateOutputDataList.Count() > 0)
            {
                bacnetIPMultiStateOutputDataList_tmp = new List<BACnetIPMultiStateOutputData>();

                for (int i = 0; i < bacnetIPMultiStateOutputDataList.Count; i++)
                {
                    bacnetIPMultiStateOutputDataList_tmp.Add(bacnetIPMultiStateOutputDataList[i].Clone());
                }
                bacnetIPMultiStateOutputDataList_tmp.Sort(new Comparison<BACnetIPMultiStateOutputData>(BACnetIPDataTable.CompareMultiStateOutput));
                bacnetIPMultiStateOutputDataList = bacnetIPMultiStateOutputDataList_tmp;
                CreateBACnetObjTree(BACnet_DataType.MultiStateOutput);
                FindObjectIDFromTree(dataRowIndex);
            }
        }

        /// <summary>
        /// Same steps for the multi-state value list with CompareMultiStateValue.
        /// </summary>
        private void BACnetIPMultiStateValueControl_RefreshEvent(object sender, EventArgs e)
        {
            string dataRowIndex = (string)sender;
            List<BACnetIPMultiStateValueData> bacnetIPMultiStateValueDataList_tmp = null;

            if (bacnetIPMultiStateValueDataList.Count() > 0)
            {
                bacnetIPMultiStateValueDataList_tmp = new List<BACnetIPMultiStateValueData>();

                for (int i = 0; i < bacnetIPMultiStateValueDataList.Count; i++)
                {
                    bacnetIPMultiStateValueDataList_tmp.Add(bacnetIPMultiStateValueDataList[i].Clone());
                }
                bacnetIPMultiStateValueDataList_tmp.Sort(new Comparison<BACnetIPMultiStateValueData>(BACnetIPDataTable.CompareMultiStateValue));
                bacnetIPMultiStateValueDataList = bacnetIPMultiStateValueDataList_tmp;
                CreateBACnetObjTree(BACnet_DataType.MultiStateValue);
                FindObjectIDFromTree(dataRowIndex);
            }
        }
        #endregion


        /// <summary>
        /// Prepares the dialog on load. bFormLoaded is cleared first and becomes true only at the
        /// end of the Shown handler registered below, so it stays false for the whole of Load.
        /// </summary>
        private void BACnetIPSettingDialog_Load(object sender, EventArgs e)
        {
            this.bFormLoaded = false;

            // In the designer everything after this point is skipped, so no manager calls, tree
            // build or event subscriptions run there, and bFormLoaded stays false.
            if (this.DesignMode)
                return;

            this.ConvertDeviceAddressToNV4();
            // The first tree build is given None rather than a specific object type.
            this.CreateBACnetObjTree(BACnet_DataType.None);

            btnSaveCURSetting.Visible = false;
            labelEnableCOV.Visible = false;
            labelEnableCOV.Visible = false;
            combEnableCOV.Visible = false;
            textBoxEnableCOV.Visible = false;
            btnDelete.Enabled = false;

            tabControlObjInfo.SelectedTabIndex = 0;
            listViewCheckResult.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;

            // The three COV entries are added in this fixed order, so SelectedIndex 0, 1 and 2 map
            // to the disable, enable and device resource entries; reordering these lines changes
            // what each index means.
            this.combEnableCOV.Items.Add(BACNetManager.Instance.GetXMLResource("BACNET_DISALBE_UNSUBSCRIBED_COV_0", ""));
            this.combEnableCOV.Items.Add(BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_UNSUBSCRIBED_COV_0", ""));
            this.combEnableCOV.Items.Add(BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_UNSUBSCRIBED_COV_0", ""));
            // The items have just been added, so index 0 is in range and selects the first entry
            // added above.
            this.combEnableCOV.SelectedIndex = 0;

            // Runs when the form is first shown, after Load has returned. If the tree has nodes
            // and none is selected, the first root is selected and the base control receives and
            // displays the dialog's data; bFormLoaded is set true whether or not a node was
            // selected.
            this.Shown += (ss, ee) =>
            {
                if ((this.advTreeBACnetObj.Nodes.Count > 0) && (this.advTreeBACnetObj.SelectedNodes.Count == 0))
                {
                    this.advTreeBACnetObj.SelectedNode = this.advTreeBACnetObj.Nodes[0];
                    // Property takes the base, device and network port data by ref, so it can read
                    // the dialog's fields and also assign to them; SetData runs after it so it
                    // works with what Property received.
                    this.BACnetIPBaseControl1.Property(ref bacnetIPBaseData, ref bacnetIPDeviceData, ref bacnetIPNetworkPortData);
                    this.BACnetIPBaseControl1.SetData();
                }

                this.bFormLoaded = true;
            };
            // Cell edits in the list control and in each of the nine per-type editors are routed
            // to this dialog's handlers; the subscriptions are made once, here in Load.
            this.BACnetIPListControl1.CellValueChangeEvent += new BACnetIPListControl.CellChangeEventHandler(BACnetIPListControl_CellValueChanged);


            this.BACnetIPAnalogInputControl1.CellValueChanged += new EventHandler(this.BACnetIPAnalogInputControl_CellValueChanged);
            this.BACnetIPAnalogOutputControl1.CellValueChanged += new EventHandler(this.BACnetIPAnalogOutputControl_CellValueChanged);
            this.BACnetIPAnalogValueControl1.CellValueChanged += new EventHandler(this.BACnetIPAnalogValueControl_CellValueChanged);

            this.BACnetIPBinaryInputControl1.CellValueChanged += new EventHandler(this.BACnetIPBinaryInputControl_CellValueChanged);
            this.BACnetIPBinaryOutputControl1.CellValueChanged += new EventHandler(this.BACnetIPBinaryOutputControl_CellValueChanged);
            this.BACnetIPBinaryValueControl1.CellValueChanged += new EventHandler(this.BACnetIPBinaryValueControl_CellValueChanged);

            this.BACnetIPMultiStateInputControl1.CellValueChanged += new EventHandler(this.BACnetIPMultiStateInputControl_CellValueChanged);
            this.BACnetIPMultiStateOutputControl.CellValueChanged += new EventHandler(this.BACnetIPMultiStateOutputControl_CellValueChanged);
            this.BACnetIPMultiStateValueControl.CellValueChanged += new EventHandler(this.BACnetIPMultiStateValueControl_CellValueChanged);

            // The handler that clears TopMost is added only when the manager reports this app
            // type; for any other type TopMost keeps whatever value it already had.
            if (BACNetManager.Instance.AppInvoker == TALVINIAAppType.WindOINV4)
            {
                this.Shown += this.BACnetIPSettingDialog_Shown;
            }

            // Right-aligns the save button with the check result list by setting Left to the
            // list's Right minus the button width; for example, a list Right of 600 and a button
            // width of 75 give a Left of 525.
            Size size = this.btnSaveCURSetting.Size;
            this.btnSaveCURSetting.Left = this.listViewCheckResult.Right - size.Width;
        }

        /// <summary>
        /// Clears TopMost once the form is on screen; Load subscribes it only for one app type.
        /// </summary>
        private void BACnetIPSettingDialog_Shown(object sender, EventArgs e)
        {
            TopMost = false;
        }
    }
}
