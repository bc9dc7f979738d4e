/*
 * Removes BACnet objects from the dialog's object tree and from the nine per-type data lists
 * behind it, keeping the two in step. DeleteSelectedObject acts on the current tree selection. On
 * a Data node it removes that one entry. On a List node it hands off to DeleteAllObject, which
 * clears either every type or only the selected list's type. The bulk removals look three levels
 * deep, from root to child to grandchild, for Data nodes. Each path asks for OK/Cancel
 * confirmation before changing anything, then moves the tree selection so the tab view has a node
 * to show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Windows.Forms;
using GartaVan.BACNet.DataClasses;
using Constants = GartaVan.Constants;
using DevComponents.DotNetBar.Controls;
using Label = DevComponents.DotNetBar.LabelX;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog : Form
    {
        /// <summary>
        /// Deletes whatever the selected tree node stands for: one data entry for a Data node, or a
        /// whole group for a List node. It returns quietly when nothing is selected or the node is
        /// of another kind.
        /// </summary>
        private void DeleteSelectedObject()
        {
            DevComponents.AdvTree.Node selectedNode = advTreeBACnetObj.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            // The selected node must carry a BACnet_TreeInfo tag, because its fields are read with
            // no null check.
            Constants.BACnet_TreeInfo tagInfo = selectedNode.Tag as Constants.BACnet_TreeInfo;
            if (tagInfo.objectType == Constants.BACnet_ObjType.List)
            {
                // A List node whose datType is None is the list spanning every type, so everything
                // is cleared. A typed List node clears only its own type.
                if (tagInfo.datType == Constants.BACnet_DataType.None)
                {
                    DeleteAllObject(true);
                }
                else
                {
                    DeleteAllObject(false);
                }
                return;
            }
            else if (tagInfo.objectType != Constants.BACnet_ObjType.Data)
            {
                return;
            }

            if (MessageBox.Show(BACNetManager.Instance.GetXMLResource("BACNET_DELETE_ALL_OBJECTS_MESSAGE_2", "Selected object is removed. OK to continue?"), BACNetManager.Instance.GetMessageBoxTitle(),
                MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
            {
                return;
            }

            // The node's Index is its position among its siblings and is used directly as the list
            // index, so sibling order must match list order. For example, the third AnalogInput
            // node (Index 2) removes bacnetIPAnalogInputDataList[2]. If datType matches none of
            // the nine types, no list entry is removed, but the node is still removed below.
            if (tagInfo.datType == Constants.BACnet_DataType.AnalogInput)
            {
                bacnetIPAnalogInputDataList.RemoveAt(selectedNode.Index);
            }
            else if (tagInfo.datType == Constants.BACnet_DataType.AnalogOutput)
            {
                bacnetIPAnalogOutputDataList.RemoveAt(selectedNode.Index);
            }
            else if (tagInfo.datType == Constants.BACnet_DataType.AnalogValue)
            {
                bacnetIPAnalogValueDataList.RemoveAt(selectedNode.Index);
            }
            else if (tagInfo.datType == Constants.BACnet_DataType.BinaryInput)
            {
                bacnetIPBinaryInputDataList.RemoveAt(selectedNode.Index);
            }
            else if (tagInfo.datType == Constants.BACnet_DataType.BinaryOutput)
            {
                bacnetIPBinaryOutputDataList.RemoveAt(selectedNode.Index);
            }
            else if (tagInfo.datType == Constants.BACnet_DataType.BinaryValue)
            {
                bacnetIPBinaryValueDataList.RemoveAt(selectedNode.Index);
            }
            else if (tagInfo.datType == Constants.BACnet_DataType.MultiStateInput)
            {
                bacnetIPMultiStateInputDataList.RemoveAt(selectedNode.Index);
            }
            else if (tagInfo.datType == Constants.BACnet_DataType.MultiStateOutput)
            {
                bacnetIPMultiStateOutputDataList.RemoveAt(selectedNode.Index);
            }
            else if (tagInfo.datType == Constants.BACnet_DataType.MultiStateValue)
            {
                bacnetIPMultiStateValueDataList.RemoveAt(selectedNode.Index);
            }

            // The parent is read before Remove, because a removed node is detached from the tree.
            DevComponents.AdvTree.Node parent = advTreeBACnetObj.SelectedNode.Parent;
            selectedNode.Remove();

            // Selecting the parent keeps the user in the same group. A root-level node has no
            // parent, so the first root and first tab are chosen, but only when the tree still has
            // nodes and nothing else is selected.
            if (parent != null)
            {
                advTreeBACnetObj.SelectedNode = parent;
            }
            else if (advTreeBACnetObj.Nodes.Count != 0 && advTreeBACnetObj.SelectedNodes.Count == 0)
            {
                advTreeBACnetObj.SelectedNode = advTreeBACnetObj.Nodes[0];
                tabControlObjInfo.SelectedTabIndex = 0;
            }

            // Runs after every single-object removal, so the tab view matches the new selection.
            SelectChangeTab();
        }

        /// <summary>
        /// Removes every grandchild-level Data node of the given type from the tree only. None of
        /// the data lists is changed here, and nodes at other depths are not visited.
        /// </summary>
        private void DeleteAll3rdObject(Constants.BACnet_DataType type)
        {
            foreach (DevComponents.AdvTree.Node node in advTreeBACnetObj.Nodes)
            {
                foreach (DevComponents.AdvTree.Node childNode in node.Nodes)
                {
                    for (int i = 0; i < childNode.Nodes.Count; i++)
                    {
                        DevComponents.AdvTree.Node deleteNode = childNode.Nodes[i];
                        Constants.BACnet_TreeInfo tagInfo = deleteNode.Tag as Constants.BACnet_TreeInfo;
                        if(tagInfo != null)
                        {
                            if(tagInfo.objectType == Constants.BACnet_ObjType.Data)
                            {
                                if(tagInfo.datType == type)
                                {
                                    deleteNode.Remove();
                                    // Removing a node shifts its later siblings down one place, so
                                    // i steps back to revisit the same position. With
                                    // grandchildren [A, B, C] where A and B match, i=0 removes A,
                                    // i becomes -1 and then 0, and B, now at index 0, is checked
                                    // next.
                                    i--;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears objects in bulk. With deleteAll true it clears every type. With false it clears
        /// only the type of the selected List node. In both cases it prunes the tree first, then
        /// clears the backing lists, then restores the selection.
        /// </summary>
        void DeleteAllObject(bool deleteAll)
        {
            DevComponents.AdvTree.Node selectedNode = advTreeBACnetObj.SelectedNode;
            if(!deleteAll)
            {
                if(selectedNode == null)
                {
                    return;
                }

                Constants.BACnet_TreeInfo tagInfo = selectedNode.Tag as Constants.BACnet_TreeInfo;
                // A per-type delete can only start from a List node. Any other selected node
                // returns before the prompt.
                if (tagInfo.objectType != Constants.BACnet_ObjType.List)
                {
                    return;
                }

                Constants.BACnet_DataType type = tagInfo.datType;

                string objStr = "";

                // Column 3 of arrayTreeObj supplies the text placed in {0} of the confirmation
                // message. Rows 2 to 10 follow the nine types in the order AnalogInput through
                // MultiStateValue. Any other type returns before the user is asked.
                int arrayIndex = 3;

                if (tagInfo.datType == Constants.BACnet_DataType.AnalogInput)
                {
                    objStr = Constants.BACnet_TreeInfo.arrayTreeObj[2, arrayIndex];
                }
                else if (tagInfo.datType == Constants.BACnet_DataType.AnalogOutput)
                {
                    objStr = Constants.BACnet_TreeInfo.arrayTreeObj[3, arrayIndex];
                }
                else if (tagInfo.datType == Constants.BACnet_DataType.AnalogValue)
                {
                    objStr = Constants.BACnet_TreeInfo.arrayTreeObj[4, arrayIndex];
                }
                else if (tagInfo.datType == Constants.BACnet_DataType.BinaryInput)
                {
                    objStr = Constants.BACnet_TreeInfo.arrayTreeObj[5, arrayIndex];
                }
                else if (tagInfo.datType == Constants.BACnet_DataType.BinaryOutput)
                {
                    objStr = Constants.BACnet_TreeInfo.arrayTreeObj[6, arrayIndex];
                }
                else if (tagInfo.datType == Constants.BACnet_DataType.BinaryValue)
                {
                    objStr = Constants.BACnet_TreeInfo.arrayTreeObj[7, arrayIndex];
                }
                else if (tagInfo.datType == Constants.BACnet_DataType.MultiStateInput)
                {
                    objStr = Constants.BACnet_TreeInfo.arrayTreeObj[8, arrayIndex];
                }
                else if (tagInfo.datType == Constants.BACnet_DataType.MultiStateOutput)
                {
                    objStr = Constants.BACnet_TreeInfo.arrayTreeObj[9, arrayIndex];
                }
                else if (tagInfo.datType == Constants.BACnet_DataType.MultiStateValue)
                {
                    objStr = Constants.BACnet_TreeInfo.arrayTreeObj[10, arrayIndex];
                }
                else
                {
                    return;
                }

                if (MessageBox.Show(string.Format(BACNetManager.Instance.GetXMLResource("BACNET_DELETE_ALL_OBJECTS_MESSAGE_1", "All registered {0} objects are removed. OK to continue?"), objStr), BACNetManager.Instance.GetMessageBoxTitle(),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                {
                    return;
                }

                // Counts are taken before the loops start, so removals inside them do not change
                // how many passes run at each level.
                int nCount = advTreeBACnetObj.Nodes.Count;

                for (int i = 0; i < nCount; i++)
                {
                    int childNodeCount = advTreeBACnetObj.Nodes[i].Nodes.Count;
                    for (int j = 0; j < childNodeCount; j++)
                    {
                        int childChildNodeCount = advTreeBACnetObj.Nodes[i].Nodes[j].Nodes.Count;
                        for (int k = 0; k < childChildNodeCount; k++)
                        {
                            // Each pass reads the current first grandchild rather than index k.
                            // When it matches, removing it brings the next sibling to index 0. For
                            // example, with three matching grandchildren, three passes leave the
                            // child empty.
                            DevComponents.AdvTree.Node deleteNode = advTreeBACnetObj.Nodes[i].Nodes[j].Nodes[0];
                            Constants.BACnet_TreeInfo info = deleteNode.Tag as Constants.BACnet_TreeInfo;

                            if(info != null)
                            {
                                if(info.objectType == Constants.BACnet_ObjType.Data)
                                {
                                    if(info.datType == type)
                                    {
                                        // Only Data nodes of the chosen type are removed. Nodes of
                                        // other types stay where they are.
                                        deleteNode.Remove();
                                    }
                                }
                            }
                        }

                    }
                }

                // The matching list is cleared after the tree is pruned, so both end up empty for
                // this type.
                if (tagInfo.datType == Constants.BACnet_DataType.AnalogInput)
                {
                    bacnetIPAnalogInputDataList.Clear();
                }
                else if (tagInfo.datType == Constants.BACnet_DataType.AnalogOutput)
                {
                    bacnetIPAnalogOutputDataList.Clear();
                }
                else if (tagInfo.datType == Constants.BACnet_DataType.AnalogValue)
                {
                    bacnetIPAnalogValueDataList.Clear();
                }
                else if (tagInfo.datType == Constants.BACnet_DataType.BinaryInput)
                {
                    bacnetIPBinaryInputDataList.Clear();
                }
                else if (tagInfo.datType == Constants.BACnet_DataType.BinaryOutput)
                {
                    bacnetIPBinaryOutputDataList.Clear();
                }
                else if (tagInfo.datType == Constants.BACnet_DataType.BinaryValue)
                {
                    bacnetIPBinaryValueDataList.Clear();
                }
                else if (tagInfo.datType == Constants.BACnet_DataType.MultiStateInput)
                {
                    bacnetIPMultiStateInputDataList.Clear();
                }
                else if (tagInfo.datType == Constants.BACnet_DataType.MultiStateOutput)
                {
                    bacnetIPMultiStateOutputDataList.Clear();
                }
                else if (tagInfo.datType == Constants.BACnet_DataType.MultiStateValue)
                {
                    bacnetIPMultiStateValueDataList.Clear();
                }

            }
            else
            {
                // All-types branch. It confirms once, then removes grandchild Data nodes of every
                // type and empties all nine lists.
                if (MessageBox.Show(BACNetManager.Instance.GetXMLResource("BACNET_DELETE_ALL_OBJECTS_MESSAGE_0", "Registered all objects are removed. OK to continue?"), BACNetManager.Instance.GetMessageBoxTitle(),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                {
                    return;
                }

                int nCount = advTreeBACnetObj.Nodes.Count;

                for (int i=0; i<nCount; i++)
                {
                    int childNodeCount = advTreeBACnetObj.Nodes[i].Nodes.Count;
                    for (int j = 0; j < childNodeCount; j++)
                    {
                        int childChildNodeCount = advTreeBACnetObj.Nodes[i].Nodes[j].Nodes.Count;
                        for (int k = 0; k < childChildNodeCount; k++)
                        {
                            // The same front-of-collection pattern as the per-type loop. The pass
                            // count comes from the child's grandchild count taken before the first
                            // removal.
                            DevComponents.AdvTree.Node deleteNode = advTreeBACnetObj.Nodes[i].Nodes[j].Nodes[0];
                            Constants.BACnet_TreeInfo info = deleteNode.Tag as Constants.BACnet_TreeInfo;

                            if (info != null)
                            {
                                if (info.objectType == Constants.BACnet_ObjType.Data)
                                {
                                    // Only Data nodes are removed. The root and child group nodes
                                    // above them stay, so the tree keeps its skeleton.
                                    deleteNode.Remove();
                                }
                            }
                        }

                    }
                }

                // All nine lists are cleared together, whatever type the selected node had.
                bacnetIPAnalogInputDataList.Clear();
                bacnetIPAnalogOutputDataList.Clear();
                bacnetIPAnalogValueDataList.Clear();
                bacnetIPBinaryInputDataList.Clear();
                bacnetIPBinaryOutputDataList.Clear();
                bacnetIPBinaryValueDataList.Clear();
                bacnetIPMultiStateInputDataList.Clear();
                bacnetIPMultiStateOutputDataList.Clear();
                bacnetIPMultiStateValueDataList.Clear();
            }

            // The originally selected node survives the deletes, because they only touch
            // grandchild Data nodes, so it is selected again and the tab view refreshed. When
            // nothing was selected at the start, the first root and first tab are chosen, but
            // SelectChangeTab is not called on that path.
            if(selectedNode != null)
            {
                advTreeBACnetObj.SelectedNode = selectedNode;
                SelectChangeTab();
            } 
            else if(advTreeBACnetObj.Nodes.Count != 0)
            {
                advTreeBACnetObj.SelectedNode = advTreeBACnetObj.Nodes[0];
                tabControlObjInfo.SelectedTabIndex = 0;
            }
        }

        private void advTreeBACnetObj_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
        }
    }
}
