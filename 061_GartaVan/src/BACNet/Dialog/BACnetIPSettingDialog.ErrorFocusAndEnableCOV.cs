/*
 * Handles the Unsubscribed_COV setting of the BACnet/IP settings dialog, and moves focus to
 * whichever field a validation error names. ErrorFocusChange focuses the dialog's own COV text box
 * when the property name matches a resource label, and otherwise passes the name to the control
 * for the given object type. GetMinimumObjID pools the numeric parts of Object_Identifier from all
 * nine per-type data lists and returns the lowest number not yet used. The two event handlers copy
 * the combo box index and the converted tag text into the data-list entry for the selected tree
 * node. Both handlers locate that entry from the node's position, and both act only when the
 * node's Tag is a BACnet_TreeInfo of Data type.
 */
namespace GartaVan.BACNet.Dialog
{
    using DevComponents.AdvTree;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using GartaVan.BACNet.DataClasses;
    using GartaVan.Constants;
    using GartaVan.Controls;
    using GartaVan.Functions;
    using GartaVan.Controls.TagControlLib;
    using System.Linq;

    public partial class BACnetIPSettingDialog : Form
    {
        /// <summary>
        /// 型に対して自分を見つけて、その項目にフォーカスを移す。
        /// </summary>
        /// <param name="ObjType">型</param>
        /// <param name="PropertyName">プロパティ名</param>
        /// <param name="columnIndex">設定先を選ぶコンボボックスのインデックス</param>
        private void ErrorFocusChange(BACnet_DataType ObjType, string PropertyName, int? columnIndex)
        {
            // BACNet仕様　Unsubscribed_COVプロパティ
            // XMLファイルから取ってきてスペースを除いた結果が一致するのと比較する.
            var label = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "");
            // Spaces are removed only from the resource label, so PropertyName must arrive without
            // spaces to match; for example, a label "A B" matches the property name "AB".
            label = label.Replace(" ", "");
            if(PropertyName == label)
            {
                // The COV text box sits on the dialog itself rather than on any per-type control,
                // so this check must run before the type dispatch and return early.
                textBoxEnableCOV.Focus();
                return;
            }

            // Only the Analog and MultiState controls receive columnIndex; the None, Device,
            // Network and Binary controls take the property name alone. A type with no case here
            // leaves focus unchanged.
            switch (ObjType)
            {
                case BACnet_DataType.None:
                    BACnetIPBaseControl1.ErrorFocusChange(PropertyName);
                    break;
                case BACnet_DataType.Device:
                    BACnetIPDeviceObjectControl.ErrorFocusChange(PropertyName);
                    break;
                case BACnet_DataType.Network:
                    BACnetIPNetowrkPortObjectControl.ErrorFocusChange(PropertyName);
                    break;
                case BACnet_DataType.AnalogInput:
                    BACnetIPAnalogInputControl1.ErrorFocusChange(PropertyName, columnIndex);
                    break;
                case BACnet_DataType.AnalogOutput:
                    BACnetIPAnalogOutputControl1.ErrorFocusChange(PropertyName, columnIndex);
                    break;
                case BACnet_DataType.AnalogValue:
                    BACnetIPAnalogValueControl1.ErrorFocusChange(PropertyName, columnIndex);
                    break;
                case BACnet_DataType.BinaryInput:
                    BACnetIPBinaryInputControl1.ErrorFocusChange(PropertyName);
                    break;
                case BACnet_DataType.BinaryOutput:
                    BACnetIPBinaryOutputControl1.ErrorFocusChange(PropertyName);
                    break;
                case BACnet_DataType.BinaryValue:
                    BACnetIPBinaryValueControl1.ErrorFocusChange(PropertyName);
                    break;
                case BACnet_DataType.MultiStateInput:
                    BACnetIPMultiStateInputControl1.ErrorFocusChange(PropertyName, columnIndex);
                    break;
                case BACnet_DataType.MultiStateOutput:
                    BACnetIPMultiStateOutputControl.ErrorFocusChange(PropertyName, columnIndex);
                    break;
                case BACnet_DataType.MultiStateValue:
                    BACnetIPMultiStateValueControl.ErrorFocusChange(PropertyName, columnIndex);
                    break;
            }
        }

        /// <summary>
        /// Object_Identifierの最小値を求める
        /// </summary>
        /// <returns>最小値</returns>
        private int GetMinimumObjID()
        {
            // This starting value is replaced further down, where -1 marks "no gap found yet".
            int minimumValue = 0;
            var numList = new List<int>();
            var uniqueNumbers = new List<int>();
            if (this.bacnetIPAnalogInputDataList != null)
            {
                for (int i = 0; i < this.bacnetIPAnalogInputDataList.Count(); i++)
                {
                    // The number is the second piece after splitting on '_', so "X_5_Y" yields 5.
                    // An identifier without an underscore throws IndexOutOfRangeException, and a
                    // non-numeric piece throws FormatException; either one stops the whole search.
                    // Numbers from every type are pooled, so the result is unused across all
                    // object types.
                    var a = this.bacnetIPAnalogInputDataList[i].Object_Identifier.Split('_');
                    numList.Add(int.Parse(a[1]));
                }
            }
            if (this.bacnetIPAnalogOutputDataList != null)
            {
                for (int i = 0; i < this.bacnetIPAnalogOutputDataList.Count(); i++)
                {
                    var a = this.bacnetIPAnalogOutputDataList[i].Object_Identifier.Split('_');
                    numList.Add(int.Parse(a[1]));
                }
            }
            if (this.bacnetIPAnalogValueDataList != null)
            {
                for (int i = 0; i < this.bacnetIPAnalogValueDataList.Count(); i++)
                {
                    var a = this.bacnetIPAnalogValueDataList[i].Object_Identifier.Split('_');
                    numList.Add(int.Parse(a[1]));
                }
            }
            if (this.bacnetIPBinaryInputDataList != null)
            {
                for (int i = 0; i < this.bacnetIPBinaryInputDataList.Count(); i++)
                {
                    var a = this.bacnetIPBinaryInputDataList[i].Object_Identifier.Split('_');
                    numList.Add(int.Parse(a[1]));
                }
            }
            if (this.bacnetIPBinaryOutputDataList != null)
            {
                for (int i = 0; i < this.bacnetIPBinaryOutputDataList.Count(); i++)
                {
                    var a = this.bacnetIPBinaryOutputDataList[i].Object_Identifier.Split('_');
                    numList.Add(int.Parse(a[1]));
                }
            }
            if (this.bacnetIPBinaryValueDataList != null)
            {
                for (int i = 0; i < this.bacnetIPBinaryValueDataList.Count(); i++)
                {
                    var a = this.bacnetIPBinaryValueDataList[i].Object_Identifier.Split('_');
                    numList.Add(int.Parse(a[1]));
                }
            }
            if (this.bacnetIPMultiStateInputDataList != null)
            {
                for (int i = 0; i < this.bacnetIPMultiStateInputDataList.Count(); i++)
                {
                    var a = this.bacnetIPMultiStateInputDataList[i].Object_Identifier.Split('_');
                    numList.Add(int.Parse(a[1]));
                }
            }
            if (this.bacnetIPMultiStateOutputDataList != null)
            {
                for (int i = 0; i < this.bacnetIPMultiStateOutputDataList.Count(); i++)
                {
                    var a = this.bacnetIPMultiStateOutputDataList[i].Object_Identifier.Split('_');
                    numList.Add(int.Parse(a[1]));
                }
            }
            if (this.bacnetIPMultiStateValueDataList != null)
            {
                for (int i = 0; i < this.bacnetIPMultiStateValueDataList.Count(); i++)
                {
                    var a = this.bacnetIPMultiStateValueDataList[i].Object_Identifier.Split('_');
                    numList.Add(int.Parse(a[1]));
                }
            }
            // Sorting must come before Distinct, which keeps first-occurrence order, so the list
            // stays ascending without duplicates: [3,0,1,1] becomes [0,1,3].
            numList.Sort();
            var distinctedAllocList = numList.Distinct();
            uniqueNumbers = new List<int>();
            uniqueNumbers = distinctedAllocList.ToList();

            // 存在しない数値を探している
            // numList[i]には0,1,~の昇順で入っている。
            // 比較しつつ、すっぽ抜けている数値があったらその時点でユニークIDを取得できている.
            // 最大値,最小値をもって全部探しているより負荷が少ない。
            minimumValue = -1;
            // In a gap-free ascending list starting at 0, each value equals its index, so the
            // first index whose value differs is the smallest missing number. With [0,1,3], index
            // 2 holds 3, so the result is 2; with [2,3], the result is 0.
            for (int i = 0; i < uniqueNumbers.Count(); i++)
            {
                if (i != uniqueNumbers[i])
                {
                    minimumValue = i;
                    break;
                }
            }

            // この条件はリストのアイテムが1個もない、または全て詰まっている場合
            // リストの最大値+1が探している値になる。
            if (minimumValue == -1)
            {
                // When no gap exists, the next number after the largest is used: [0,1,2] gives 3.
                if (uniqueNumbers.Count > 0)
                {
                    minimumValue = uniqueNumbers[uniqueNumbers.Count() - 1];
                    minimumValue++;
                }
                else
                {
                    // With no identifiers in any list, the result is 1, not 0.
                    minimumValue = 1;
                }
            }

            return minimumValue;
        }

        /// <summary>
        /// コンボボックスを変更されたとき、保存用のデータに反映する。
        /// </summary>
        private void combEnableCOV_SelectedIndexChanged(object sender, EventArgs e)
        {
            //選択中のノードを取得
            Node node = this.advTreeBACnetObj.SelectedNode;
            // Nothing is saved without a selected node, or when its Tag is not a BACnet_TreeInfo.
            if (node == null) return;

            //関連付けの情報をノードから取得
            BACnet_TreeInfo treeInfo = node.Tag as BACnet_TreeInfo;
            if (treeInfo == null) return;

            // Only Data nodes correspond to a per-object list entry. Base, Device, List and any
            // other kind return here, before the text box's enabled state is touched.
            switch (treeInfo.objectType)
            {

                case BACnet_ObjType.Base:
                case BACnet_ObjType.Device:
                case BACnet_ObjType.List:
                    return;
                case BACnet_ObjType.Data:
                    break;
                default:
                    return;
            }

            // テキストボックスのデフォルト表示
            if (this.combEnableCOV.SelectedIndex == 2)
            {
                // Index 2 is the only choice that enables the device text box.
                // textBoxEnableCOV_Leave checks the same index to decide whether to keep the
                // entered device or store an empty string.
                this.textBoxEnableCOV.Enabled = true;
            }
            else
            {
                this.textBoxEnableCOV.Enabled = false;
            }

            // node.Index is the node's position among its siblings, and it is used directly as the
            // position in the list for that data type. The tree's child order must therefore match
            // each list's order, or the value lands on another object or goes out of range. Types
            // without a case save nothing.
            switch (treeInfo.datType)
            {
                case BACnet_DataType.AnalogInput:
                    // The raw SelectedIndex is stored, so the saved value follows the combo box's
                    // item order, and -1 is stored if the selection is cleared.
                    this.bacnetIPAnalogInputDataList[node.Index].Unsubscribed_COV = this.combEnableCOV.SelectedIndex;
                    break;
                case BACnet_DataType.AnalogOutput:
                    this.bacnetIPAnalogOutputDataList[node.Index].Unsubscribed_COV = this.combEnableCOV.SelectedIndex;
                    break;
                case BACnet_DataType.AnalogValue:
                    this.bacnetIPAnalogValueDataList[node.Index].Unsubscribed_COV = this.combEnableCOV.SelectedIndex;
                    break;
                case BACnet_DataType.BinaryInput:
                    this.bacnetIPBinaryInputDataList[node.Index].Unsubscribed_COV = this.combEnableCOV.SelectedIndex;
                    break;
                case BACnet_DataType.BinaryOutput:
                    this.bacnetIPBinaryOutputDataList[node.Index].Unsubscribed_COV = this.combEnableCOV.SelectedIndex;
                    break;
                case BACnet_DataType.BinaryValue:
                    this.bacnetIPBinaryValueDataList[node.Index].Unsubscribed_COV = this.combEnableCOV.SelectedIndex;
                    break;
                case BACnet_DataType.MultiStateInput:
                    this.bacnetIPMultiStateInputDataList[node.Index].Unsubscribed_COV = this.combEnableCOV.SelectedIndex;
                    break;
                case BACnet_DataType.MultiStateOutput:
                    this.bacnetIPMultiStateOutputDataList[node.Index].Unsubscribed_COV = this.combEnableCOV.SelectedIndex;
                    break;
                case BACnet_DataType.MultiStateValue:
                    this.bacnetIPMultiStateValueDataList[node.Index].Unsubscribed_COV = this.combEnableCOV.SelectedIndex;
                    break;
            }
        }

        /// <summary>
        /// Keystrokes are not saved; the text is converted and stored only when focus leaves, in
        /// textBoxEnableCOV_Leave.
        /// </summary>
        private void textBoxEnableCOV_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// テキストが変更されたとき、保存用のデータに反映する。
        /// </summary>
        private void textBoxEnableCOV_Leave(object sender, EventArgs e)
        {
            //選択中のノードを取得
            Node node = this.advTreeBACnetObj.SelectedNode;
            // As in the combo box handler, there must be a selected node whose Tag is a
            // BACnet_TreeInfo.
            if (node == null) return;

            //関連付けの情報をノードから取得
            BACnet_TreeInfo treeInfo = node.Tag as BACnet_TreeInfo;
            if (treeInfo == null) return;

            // The value that gets stored starts empty and is replaced by whichever conversion
            // branch runs below.
            string tag = string.Empty;

            // What was typed may be a tag name or an allocation number. It is normalised below
            // before being shown again and saved.
            var tagName = this.textBoxEnableCOV.Text;

            // HGXG/Vの場合、入力されたタグ名を割当番号に変換する
            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
		        // On HGxG/V machine types, the typed tag name is turned into an allocation number
		        // using the WLR tag manager and then reformatted in NV4 style. The text box and
		        // the stored value both receive that same formatted string.
		        tagName = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance.TagManagerWLR, tagName);

                // NV4形式の割当番号の文字列に変換する
                tagName = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(tagName);
                this.textBoxEnableCOV.Text = tagName;
                tag = tagName;
            }
            else
            {
                // WLRの場合は割当番号とタグが割り当てられているので、ここでgetDeviceDataをして割当番号を作る。
                tag = GetDeviceDataString(tagName);
                // On other machine types, GetDeviceDataString produces the stored device string,
                // while the text box shows the display tag name derived from it. What is seen and
                // what is saved can therefore differ.
                this.textBoxEnableCOV.Text = BACNetManager.Instance.GetDisplayTagName(BACNetManager.Instance.TagManagerWLR, tag);
            }

            // The text box is rewritten before this check, so leaving the field normalises its
            // text even on non-Data nodes, although nothing is stored for them.
            switch (treeInfo.objectType)
            {

                case BACnet_ObjType.Base:
                case BACnet_ObjType.Device:
                case BACnet_ObjType.List:
                    return;
                case BACnet_ObjType.Data:
                    break;
                default:
                    return;
            }

            switch (treeInfo.datType)
            {
                case BACnet_DataType.AnalogInput:
                    // The device is kept only while combo index 2 is selected; otherwise it is
                    // cleared to an empty string. Changing the combo box alone does not clear a
                    // saved device, because only this handler writes Unsubscribed_COV_Device.
                    if (this.combEnableCOV.SelectedIndex == 2)
                    {
                        this.bacnetIPAnalogInputDataList[node.Index].Unsubscribed_COV_Device = tag;
                    }
                    else
                    {
                        this.bacnetIPAnalogInputDataList[node.Index].Unsubscribed_COV_Device = "";
                    }
                    break;
                case BACnet_DataType.AnalogOutput:
                    if (this.combEnableCOV.SelectedIndex == 2)
                    {
                        this.bacnetIPAnalogOutputDataList[node.Index].Unsubscribed_COV_Device = tag;
                    }
                    else
                    {
                        this.bacnetIPAnalogOutputDataList[node.Index].Unsubscribed_COV_Device = "";
                    }
                    break;
                case BACnet_DataType.AnalogValue:
                    if (this.combEnableCOV.SelectedIndex == 2)
                    {
                        this.bacnetIPAnalogValueDataList[node.Index].Unsubscribed_COV_Device = tag;
                    }
                    else
                    {
                        this.bacnetIPAnalogValueDataList[node.Index].Unsubscribed_COV_Device = "";
                    }
                    break;
                case BACnet_DataType.BinaryInput:
                    if (this.combEnableCOV.SelectedIndex == 2)
                    {
                        this.bacnetIPBinaryInputDataList[node.Index].Unsubscribed_COV_Device = tag;
                    }
                    else
                    {
                        this.bacnetIPBinaryInputDataList[node.Index].Unsubscribed_COV_Device = "";
                    }
                    break;
                case BACnet_DataType.BinaryOutput:
                    if (this.combEnableCOV.SelectedIndex == 2)
                    {
                        this.bacnetIPBinaryOutputDataList[node.Index].Unsubscribed_COV_Device = tag;
                    }
                    else
                    {
                        this.bacnetIPBinaryOutputDataList[node.Index].Unsubscribed_COV_Device = "";
                    }
                    break;
                case BACnet_DataType.BinaryValue:
                    if (this.combEnableCOV.SelectedIndex == 2)
                    {
                        this.bacnetIPBinaryValueDataList[node.Index].Unsubscribed_COV_Device = tag;
                    }
                    else
                    {
                        this.bacnetIPBinaryValueDataList[node.Index].Unsubscribed_COV_Device = "";
                    }
                    break;
                case BACnet_DataType.MultiStateInput:
                    if (this.combEnableCOV.SelectedIndex == 2)
                    {
                        this.bacnetIPMultiStateInputDataList[node.Index].Unsubscribed_COV_Device = tag;
                    }
                    else
                    {
                        this.bacnetIPMultiStateInputDataList[node.Index].Unsubscribed_COV_Device = "";
                    }
                    break;
                case BACnet_DataType.MultiStateOutput:
                    if (this.combEnableCOV.SelectedIndex == 2)
                    {
                        this.bacnetIPMultiStateOutputDataList[node.Index].Unsubscribed_COV_Device = tag;
                    }
                    else
                    {
                        this.bacnetIPMultiStateOutputDataList[node.Index].Unsubscribed_COV_Device = "";
                    }
                    break;
                case BACnet_DataType.MultiStateValue:
                    if (this.combEnableCOV.SelectedIndex == 2)
                    {
                        this.bacnetIPMultiStateValueDataList[node.Index].Unsubscribed_COV_Device = tag;
                    }
                    else
                    {
                        this.bacnetIPMultiStateValueDataList[node.Index].Unsubscribed_COV_Device = "";
                    }
                    break;
            }
        }
    }
}
