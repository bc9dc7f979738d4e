/*
 * Keeps the dialog's right-hand editor in step with the BACnet object tree, and validates all the
 * data when the user confirms. SelectChangeTab reads the selected node's BACnet_TreeInfo tag and
 * picks a tab index from 0 to 12 by its object type and data type. It hands the matching editor
 * control the dialog's base, device, network port or per-type list fields through Property, calls
 * SetData, and sets the delete button, the save button and the COV combo and text box. btnOk_Click
 * works on those same fields: it commits the focused edit, enforces the total and multi-state
 * object limits, runs every per-object check, and runs the duplicate name and device checks only
 * if those all passed. It then either converts device addresses and closes with OK, or shows one
 * summary error. Both methods share the nine object lists, so tree node positions, list order and
 * the counts checked on confirm all refer to the same data.
 */
using System;
using System.Windows.Forms;
using DevComponents.AdvTree;
using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;

namespace GartaVan.BACNet.Dialog
{
    /// <inheritdoc />
    ///  <summary>
    ///  IP 通訊設定視窗
    ///  </summary>
    public partial class BACnetIPSettingDialog : Form
    {
        /// <summary>
        /// Syncs the right-hand pane with the tree selection. By the node's object type and data
        /// type it picks the editor tab, hands that editor references to the dialog's data, and
        /// sets the delete button, the save button and the COV controls. If nothing is selected, or
        /// the tag is not a BACnet_TreeInfo, nothing changes.
        /// </summary>
        private void SelectChangeTab()
        {
            // The node is read once into a local. Every later step, including each list lookup by
            // node.Index in the object branches, works from this one reference.
            var node = advTreeBACnetObj.SelectedNode;
            if (node == null)
                return;
            // A node whose Tag is null also gives null here, so an untagged node is skipped the
            // same way as one tagged with another type. The as-cast itself never throws.
            var getTag = node.Tag as BACnet_TreeInfo;
            if (getTag == null) return;
            // The tab index is read before any branch changes it, so each branch switches tabs
            // only when the current tab differs.
            var getTabIndex = tabControlObjInfo.SelectedTabIndex;
            // Tab layout used below: 0 base, 1 list, 2 device, 3 network port. Then 4 to 12 hold
            // one tab per object type in the order AnalogInput, AnalogOutput, AnalogValue,
            // BinaryInput, BinaryOutput, BinaryValue, MultiStateInput, MultiStateOutput,
            // MultiStateValue.
            switch (getTag.objectType)
            {
                // The base pane edits three objects at once: the same device and network port
                // fields that the Device and Network branches later pass to their own controls.
                // What is entered on the base tab is therefore what those tabs receive.
                case BACnet_ObjType.Base:
                    // Base, device and network port nodes cannot be deleted and never show the COV
                    // controls.
                    btnSaveCURSetting.Visible = false;
                    btnDelete.Enabled = false;

                    labelEnableCOV.Visible = false;
                    combEnableCOV.Visible = false;
                    textBoxEnableCOV.Visible = false;
                    // The data goes by ref, so the control edits the dialog's own fields and may
                    // even replace those objects.
                    BACnetIPBaseControl1.Property(
                        ref bacnetIPBaseData,
                        ref bacnetIPDeviceData,
                        ref bacnetIPNetworkPortData);
                    // SetData comes after Property so the control fills itself from the references
                    // it was just given.
                    BACnetIPBaseControl1.SetData();
                    // 如果未選擇基本設定但仍然點選則將頁籤設定為基本設定
                    if (getTabIndex != 0) tabControlObjInfo.SelectedTabIndex = 0;
                    break;
                // A list node allows delete only when its own list holds at least one object.
                case BACnet_ObjType.List:
                    // The save button is hidden on list nodes too. On this branch only the delete
                    // state depends on the stored data.
                    btnSaveCURSetting.Visible = false;
                    // datType chooses which list decides the delete state. For example, with 3
                    // binary inputs and no analog inputs, the AnalogInput list node disables
                    // delete while the BinaryInput list node enables it.
                    switch (getTag.datType)
                    {
                        case BACnet_DataType.AnalogInput:
                            // One stored object is enough: a count of 1 enables delete and a count
                            // of 0 disables it. The eight typed cases after this one apply the
                            // same test, each to its own list only.
                            if (bacnetIPAnalogInputDataList.Count > 0)
                                btnDelete.Enabled = true;
                            else
                                btnDelete.Enabled = false;
                            break;
                        case BACnet_DataType.AnalogOutput:
                            if (bacnetIPAnalogOutputDataList.Count > 0)
                                btnDelete.Enabled = true;
                            else
                                btnDelete.Enabled = false;
                            break;
                        case BACnet_DataType.AnalogValue:
                            if (bacnetIPAnalogValueDataList.Count > 0)
                                btnDelete.Enabled = true;
                            else
                                btnDelete.Enabled = false;
                            break;
                        case BACnet_DataType.BinaryInput:
                            if (bacnetIPBinaryInputDataList.Count > 0)
                                btnDelete.Enabled = true;
                            else
                                btnDelete.Enabled = false;
                            break;
                        case BACnet_DataType.BinaryOutput:
                            if (bacnetIPBinaryOutputDataList.Count > 0)
                                btnDelete.Enabled = true;
                            else
                                btnDelete.Enabled = false;
                            break;
                        case BACnet_DataType.BinaryValue:
                            if (bacnetIPBinaryValueDataList.Count > 0)
                                btnDelete.Enabled = true;
                            else
                                btnDelete.Enabled = false;
                            break;
                        // The multi-state list nodes use the same count test. An empty multi-state
                        // list disables delete just as an empty analog or binary list does.
                        case BACnet_DataType.MultiStateInput:
                            if (bacnetIPMultiStateInputDataList.Count > 0)
                                btnDelete.Enabled = true;
                            else
                                btnDelete.Enabled = false;
                            break;
                        case BACnet_DataType.MultiStateOutput:
                            if (bacnetIPMultiStateOutputDataList.Count > 0)
                                btnDelete.Enabled = true;
                            else
                                btnDelete.Enabled = false;
                            break;
                        case BACnet_DataType.MultiStateValue:
                            if (bacnetIPMultiStateValueDataList.Count > 0)
                                btnDelete.Enabled = true;
                            else
                                btnDelete.Enabled = false;
                            break;
                        // A list node with no specific type allows delete when any of the nine
                        // lists holds an object.
                        case BACnet_DataType.None:
                            // The nine counts are summed before the comparison. With 0 analog
                            // inputs, 2 binary values and every other list empty, the sum is 2 and
                            // delete is enabled. With all nine lists empty, the sum is 0 and
                            // delete is disabled.
                            if (bacnetIPAnalogInputDataList.Count +
                                bacnetIPAnalogOutputDataList.Count +
                                bacnetIPAnalogValueDataList.Count +
                                bacnetIPBinaryInputDataList.Count +
                                bacnetIPBinaryOutputDataList.Count +
                                bacnetIPBinaryValueDataList.Count +
                                bacnetIPMultiStateInputDataList.Count +
                                bacnetIPMultiStateOutputDataList.Count +
                                bacnetIPMultiStateValueDataList.Count > 0)
                                btnDelete.Enabled = true;
                            else
                                btnDelete.Enabled = false;
                            break;
                        // An unknown data type on a list node disables delete.
                        default:
                            btnDelete.Enabled = false;
                            break;
                    }

                    // Only Visible changes here. The combo selection and the text from the last
                    // object node stay in the hidden controls until another object node overwrites
                    // them.
                    labelEnableCOV.Visible = false;
                    combEnableCOV.Visible = false;
                    textBoxEnableCOV.Visible = false;
                    // The list control gets the data type as an int plus all nine lists, so one
                    // control can show any of them.
                    BACnetIPListControl1.Property(
                        (int) getTag.datType,
                        ref bacnetIPBaseData,
                        ref bacnetIPAnalogInputDataList,
                        ref bacnetIPAnalogOutputDataList,
                        ref bacnetIPAnalogValueDataList,
                        ref bacnetIPBinaryInputDataList,
                        ref bacnetIPBinaryOutputDataList,
                        ref bacnetIPBinaryValueDataList,
                        ref bacnetIPMultiStateInputDataList,
                        ref bacnetIPMultiStateOutputDataList,
                        ref bacnetIPMultiStateValueDataList);
                    // The list pane is refilled from the nine lists each time a list node is
                    // selected, so it reflects their contents at that moment.
                    BACnetIPListControl1.SetData();
                    // 如果未選擇List但仍然點選則將頁籤設定為List
                    if (getTabIndex != 1) tabControlObjInfo.SelectedTabIndex = 1;
                    break;
                // Device nodes follow the Base pattern: no delete, no save button, the COV
                // controls hidden, and the pane filled through Property and then SetData.
                case BACnet_ObjType.Device:
                    btnSaveCURSetting.Visible = false;
                    btnDelete.Enabled = false;

                    labelEnableCOV.Visible = false;
                    combEnableCOV.Visible = false;
                    textBoxEnableCOV.Visible = false;
                    // The device control receives the device data and also the base data, both by
                    // ref, so it works on the dialog's own fields, the same ones the base control
                    // was given.
                    BACnetIPDeviceObjectControl.Property(
                        ref bacnetIPDeviceData,
                        ref bacnetIPBaseData);
                    BACnetIPDeviceObjectControl.SetData();
                    // 如果未選擇裝置設定但仍然點選則將頁籤設定為裝置設定
                    if (getTabIndex != 2) tabControlObjInfo.SelectedTabIndex = 2;
                    break;
                // Network nodes are handled like Device nodes, except that the port control also
                // receives the six fas values along with the port and base data.
                case BACnet_ObjType.Network:
                    btnSaveCURSetting.Visible = false;
                    btnDelete.Enabled = false;

                    labelEnableCOV.Visible = false;
                    combEnableCOV.Visible = false;
                    textBoxEnableCOV.Visible = false;
                    // The fas values go by value, so the control can read them but cannot reassign
                    // these dialog fields.
                    BACnetIPNetowrkPortObjectControl.Property(
                        ref bacnetIPNetworkPortData,
                        ref bacnetIPBaseData,
                        fasipType,
                        fasIPAddress,
                        fasSubnetmask,
                        fasDefaultGateway,
                        fasDNSType,
                        fasDNSIPAddress);
                    BACnetIPNetowrkPortObjectControl.SetData();

                    // As in every branch that fills a control, the tab is switched only after
                    // SetData, so the tab appears already holding the node's data.
                    if (getTabIndex != 3) tabControlObjInfo.SelectedTabIndex = 3;
                    break;
                // Object nodes use node.Index as a position in the matching list, so the order of
                // children under each list node must match the list order. An index past the end
                // throws when the list is read below.
                case BACnet_ObjType.Data:
                    // Only object nodes show the save button and the COV controls. Delete is
                    // always enabled here, since the node is one object.
                    btnSaveCURSetting.Visible = true;

                    labelEnableCOV.Visible = true;
                    combEnableCOV.Visible = true;
                    textBoxEnableCOV.Visible = true;
                    // Delete is enabled before the data-type switch, so it stays enabled even when
                    // the default case below takes the early return.
                    btnDelete.Enabled = true;
                    // Each case repeats one sequence with its own control, list and tab. It calls
                    // Property with node.Index, then SetData, then reads Unsubscribed_COV from the
                    // list at node.Index to set the combo and text box, and last switches to that
                    // type's tab.
                    switch (getTag.datType)
                    {
                        // AnalogInput serves as the pattern for the eight object cases after it.
                        // Any change to the COV handling here has a matching copy in each of them
                        // that must change the same way.
                        case BACnet_DataType.AnalogInput:
                            // node.Index must be a valid position in this list, because the same
                            // index is read right after SetData.
                            BACnetIPAnalogInputControl1.Property(
                                node.Index,
                                ref bacnetIPAnalogInputDataList,
                                ref bacnetIPBaseData);
                            // SetData is called before this method reads the list entry itself, so
                            // the editor pane is filled first and the COV controls afterwards.
                            BACnetIPAnalogInputControl1.SetData();

                            // The COV combo maps stored values to positions: 0 is Disable, 1 is
                            // Enable, and 2 is any other value. Only position 2 enables the text
                            // box, because only then is a device relevant.
                            if (bacnetIPAnalogInputDataList[node.Index].Unsubscribed_COV == (int)COVUnsubscriptionEnableType.Disable)
                            {
                                combEnableCOV.SelectedIndex = 0;
                                // The device text is cleared for Disable and Unconditional alike,
                                // so a device name shown for an earlier node does not remain in
                                // the box.
                                textBoxEnableCOV.Text = "";
                                // The box is also disabled, so no device can be entered while the
                                // stored setting does not use one.
                                textBoxEnableCOV.Enabled = false;
                            }
                            else if (bacnetIPAnalogInputDataList[node.Index].Unsubscribed_COV ==
                                     (int)COVUnsubscriptionEnableType.Unconditional)
                            {
                                combEnableCOV.SelectedIndex = 1;
                                textBoxEnableCOV.Text = "";
                                textBoxEnableCOV.Enabled = false;
                            }
                            else
                            {
                                combEnableCOV.SelectedIndex = 2;
                                // A null or empty device shows an empty box and never reaches
                                // GetDisplayTagName. A stored device is shown by its display name
                                // from TagManagerWLR, not as the raw stored value.
                                if (!string.IsNullOrEmpty(bacnetIPAnalogInputDataList[node.Index]
                                    .Unsubscribed_COV_Device))
                                {
                                    // The text box shows the display name, while the stored value
                                    // stays the device value from the list.
                                    textBoxEnableCOV.Text = BACNetManager.Instance.GetDisplayTagName(
                                        BACNetManager.Instance.TagManagerWLR,
                                        bacnetIPAnalogInputDataList[node.Index].Unsubscribed_COV_Device);
                                }
                                else
                                {
                                    // Clearing matters here because the box may still hold the
                                    // device name from the previously selected object node.
                                    textBoxEnableCOV.Text = string.Empty;
                                }

                                // Only a device-based COV setting allows typing or choosing a
                                // device.
                                textBoxEnableCOV.Enabled = true;
                            }

                            // 如果未選擇裝置資料名稱AnalogInput但仍然點選則將頁籤設定為AnalogInput
                            if (getTabIndex != 4) tabControlObjInfo.SelectedTabIndex = 4;
                            break;
                        // AnalogOutput and the seven cases after it match the AnalogInput case
                        // step for step. Only the control, the list read at node.Index and the
                        // target tab, from 5 to 12, differ.
                        case BACnet_DataType.AnalogOutput:
                            BACnetIPAnalogOutputControl1.Property(
                                node.Index,
                                ref bacnetIPAnalogOutputDataList,
                                ref bacnetIPBaseData);
                            BACnetIPAnalogOutputControl1.SetData();

                            // The stored int is compared with the two enum values cast to int, so
                            // any value matching neither, including one outside the enum, goes to
                            // position 2. There the box is enabled and shows the device's display
                            // name when Unsubscribed_COV_Device is set, or stays empty when it is
                            // not.
                            if (bacnetIPAnalogOutputDataList[node.Index].Unsubscribed_COV ==
                                (int)COVUnsubscriptionEnableType.Disable)
                            {
                                combEnableCOV.SelectedIndex = 0;
                                textBoxEnableCOV.Text = "";
                                textBoxEnableCOV.Enabled = false;
                            }
                            else if (bacnetIPAnalogOutputDataList[node.Index].Unsubscribed_COV ==
                                     (int)COVUnsubscriptionEnableType.Unconditional)
                            {
                                combEnableCOV.SelectedIndex = 1;
                                textBoxEnableCOV.Text = "";
                                textBoxEnableCOV.Enabled = false;
                            }
                            else
                            {
                                combEnableCOV.SelectedIndex = 2;
                                if (!string.IsNullOrEmpty(bacnetIPAnalogOutputDataList[node.Index]
                                    .Unsubscribed_COV_Device))
                                {
                                    // The display name is fetched again from TagManagerWLR on each
                                    // selection of the node. Nothing from an earlier lookup is
                                    // reused.
                                    textBoxEnableCOV.Text = BACNetManager.Instance.GetDisplayTagName(
                                        BACNetManager.Instance.TagManagerWLR,
                                        bacnetIPAnalogOutputDataList[node.Index].Unsubscribed_COV_Device);
                                }
                                else
                                {
                                    textBoxEnableCOV.Text = string.Empty;
                                }

                                textBoxEnableCOV.Enabled = true;
                            }

                            // 如果未選擇裝置資料名稱AnalogOutput但仍然點選則將頁籤設定為AnalogOutput
                            if (getTabIndex != 5) tabControlObjInfo.SelectedTabIndex = 5;
                            break;
                        // AnalogValue objects are read from bacnetIPAnalogValueDataList at
                        // node.Index and shown on tab 6, the last of the three analog tabs.
                        case BACnet_DataType.AnalogValue:
                            BACnetIPAnalogValueControl1.Property(
                                node.Index,
                                ref bacnetIPAnalogValueDataList,
                                ref bacnetIPBaseData);
                            BACnetIPAnalogValueControl1.SetData();

                            if (bacnetIPAnalogValueDataList[node.Index].Unsubscribed_COV ==
                                (int)COVUnsubscriptionEnableType.Disable)
                            {
                                combEnableCOV.SelectedIndex = 0;
                                textBoxEnableCOV.Text = "";
                                textBoxEnableCOV.Enabled = false;
                            }
                            else if (bacnetIPAnalogValueDataList[node.Index].Unsubscribed_COV ==
                                     (int)COVUnsubscriptionEnableType.Unconditional)
                            {
                                combEnableCOV.SelectedIndex = 1;
                                textBoxEnableCOV.Text = "";
                                textBoxEnableCOV.Enabled = false;
                            }
                            else
                            {
                                combEnableCOV.SelectedIndex = 2;
                                if (!string.IsNullOrEmpty(bacnetIPAnalogValueDataList[node.Index]
                                    .Unsubscribed_COV_Device))
                                {
                                    textBoxEnableCOV.Text = BACNetManager.Instance.GetDisplayTagName(
                                        BACNetManager.Instance.TagManagerWLR,
                                        bacnetIPAnalogValueDataList[node.Index].Unsubscribed_COV_Device);
                                }
                                else
                                {
                                    textBoxEnableCOV.Text = string.Empty;
                                }

                                textBoxEnableCOV.Enabled = true;
                            }

                            // 如果未選擇裝置資料名稱AnalogValue但仍然點選則將頁籤設定為AnalogValue
                            if (getTabIndex != 6) tabControlObjInfo.SelectedTabIndex = 6;
                            break;
                        // Binary input nodes use their own control and tab 7, and node.Index is
                        // read against bacnetIPBinaryInputDataList.
                        case BACnet_DataType.BinaryInput:
                            BACnetIPBinaryInputControl1.Property(
                                node.Index,
                                ref bacnetIPBinaryInputDataList,
                                ref bacnetIPBaseData);
                            BACnetIPBinaryInputControl1.SetData();

                            if (bacnetIPBinaryInputDataList[node.Index].Unsubscribed_COV ==
                                (int)COVUnsubscriptionEnableType.Disable)
                            {
                                combEnableCOV.SelectedIndex = 0;
                                textBoxEnableCOV.Text = "";
                                textBoxEnableCOV.Enabled = false;
                            }
                            else if (bacnetIPBinaryInputDataList[node.Index].Unsubscribed_COV ==
                                     (int)COVUnsubscriptionEnableType.Unconditional)
                            {
                                combEnableCOV.SelectedIndex = 1;
                                textBoxEnableCOV.Text = "";
                                textBoxEnableCOV.Enabled = false;
                            }
                            else
                            {
                                combEnableCOV.SelectedIndex = 2;
                                if (!string.IsNullOrEmpty(bacnetIPBinaryInputDataList[node.Index]
                                    .Unsubscribed_COV_Device))
                                {
                                    textBoxEnableCOV.Text = BACNetManager.Instance.GetDisplayTagName(
                                        BACNetManager.Instance.TagManagerWLR,
                                        bacnetIPBinaryInputDataList[node.Index].Unsubscribed_COV_Device);
                                }
                                else
                                {
                                    textBoxEnableCOV.Text = string.Empty;
                                }

                                textBoxEnableCOV.Enabled = true;
                            }

                            // 如果未選擇裝置資料名稱BinaryInput但仍然點選則將頁籤設定為BinaryInput
                            if (getTabIndex != 7) tabControlObjInfo.SelectedTabIndex = 7;
                            break;
                        // The same three-way COV mapping applies to binary objects as to analog
                        // ones. Nothing in this method depends on whether an object is analog,
                        // binary or multi-state, beyond which list and tab are used.
                        case BACnet_DataType.BinaryOutput:
                            BACnetIPBinaryOutputControl1.Property(
                                node.Index,
                                ref bacnetIPBinaryOutputDataList,
                                ref bacnetIPBaseData);
                            BACnetIPBinaryOutputControl1.SetData();

                            if (bacnetIPBinaryOutputDataList[node.Index].Unsubscribed_COV ==
                                (int)COVUnsubscriptionEnableType.Disable)
                            {
                                combEnableCOV.SelectedIndex = 0;
                                textBoxEnableCOV.Text = "";
                                textBoxEnableCOV.Enabled = false;
                            }
                            else if (bacnetIPBinaryOutputDataList[node.Index].Unsubscribed_COV ==
                                     (int)COVUnsubscriptionEnableType.Unconditional)
                            {
                                combEnableCOV.SelectedIndex = 1;
                                textBoxEnableCOV.Text = "";
                                textBoxEnableCOV.Enabled = false;
                            }
                            else
                            {
                                combEnableCOV.SelectedIndex = 2;
                                if (!string.IsNullOrEmpty(bacnetIPBinaryOutputDataList[node.Index]
                                    .Unsubscribed_COV_Device))
                                {
                                    textBoxEnableCOV.Text = BACNetManager.Instance.GetDisplayTagName(
                                        BACNetManager.Instance.TagManagerWLR,
                                        bacnetIPBinaryOutputDataList[node.Index].Unsubscribed_COV_Device);
                                }
                                else
                                {
                                    textBoxEnableCOV.Text = string.Empty;
                                }

                                textBoxEnableCOV.Enabled = true;
                            }

                            // 如果未選擇裝置資料名稱BinaryOutput但仍然點選則將頁籤設定為BinaryOutput
                            if (getTabIndex != 8) tabControlObjInfo.SelectedTabIndex = 8;
                            break;
                        case BACnet_DataType.BinaryValue:
                            BACnetIPBinaryValueControl1.Property(
                                node.Index,
                                ref bacnetIPBinaryValueDataList,
                                ref bacnetIPBaseData);
                            BACnetIPBinaryValueControl1.SetData();

                            if (bacnetIPBinaryValueDataList[node.Index].Unsubscribed_COV ==
                                (int)COVUnsubscriptionEnableType.Disable)
                            {
                                combEnableCOV.SelectedIndex = 0;
                                textBoxEnableCOV.Text = "";
                                textBoxEnableCOV.Enabled = false;
                            }
                            else if (bacnetIPBinaryValueDataList[node.Index].Unsubscribed_COV ==
                                     (int)COVUnsubscriptionEnableType.Unconditional)
                            {
                                combEnableCOV.SelectedIndex = 1;
                                textBoxEnableCOV.Text = "";
                                textBoxEnableCOV.Enabled = false;
                            }
                            else
                            {
                                combEnableCOV.SelectedIndex = 2;
                                if (!string.IsNullOrEmpty(bacnetIPBinaryValueDataList[node.Index]
                                    .Unsubscribed_COV_Device))
                                {
                                    textBoxEnableCOV.Text = BACNetManager.Instance.GetDisplayTagName(
                                        BACNetManager.Instance.TagManagerWLR,
                                        bacnetIPBinaryValueDataList[node.Index].Unsubscribed_COV_Device);
                                }
                                else
                                {
                                    textBoxEnableCOV.Text = string.Empty;
                                }

                                textBoxEnableCOV.Enabled = true;
                            }

                            // 如果未選擇裝置資料名稱BinaryValue但仍然點選則將頁籤設定為BinaryValue
                            if (getTabIndex != 9) tabControlObjInfo.SelectedTabIndex = 9;
                            break;
                        // The three multi-state cases use tabs 10 to 12. Their lists are also the
                        // ones whose combined total btnOk_Click checks against 48 on confirm.
                        case BACnet_DataType.MultiStateInput:
                            BACnetIPMultiStateInputControl1.Property(
                                node.Index,
                                ref bacnetIPMultiStateInputDataList,
                                ref bacnetIPBaseData);
                            BACnetIPMultiStateInputControl1.SetData();

                            if (bacnetIPMultiStateInputDataList[node.Index].Unsubscribed_COV ==
                                (int)COVUnsubscriptionEnableType.Disable)
                            {
                                combEnableCOV.SelectedIndex = 0;
                                textBoxEnableCOV.Text = "";
                                textBoxEnableCOV.Enabled = false;
                            }
                            else if (bacnetIPMultiStateInputDataList[node.Index].Unsubscribed_COV ==
                                     (int)COVUnsubscriptionEnableType.Unconditional)
                            {
                                combEnableCOV.SelectedIndex = 1;
                                textBoxEnableCOV.Text = "";
                                textBoxEnableCOV.Enabled = false;
                            }
                            else
                            {
                                combEnableCOV.SelectedIndex = 2;
                                if (!string.IsNullOrEmpty(bacnetIPMultiStateInputDataList[node.Index]
                                    .Unsubscribed_COV_Device))
                                {
                                    textBoxEnableCOV.Text = BACNetManager.Instance.GetDisplayTagName(
                                        BACNetManager.Instance.TagManagerWLR,
                                        bacnetIPMultiStateInputDataList[node.Index].Unsubscribed_COV_Device);
                                }
                                else
                                {
                                    textBoxEnableCOV.Text = string.Empty;
                                }

                                textBoxEnableCOV.Enabled = true;
                            }

                            // 如果未選擇裝置資料名稱MultiStateInput但仍然點選則將頁籤設定為MultiStateInput
                            if (getTabIndex != 10) tabControlObjInfo.SelectedTabIndex = 10;
                            break;
                        // The multi-state output and value controls have no trailing 1 in their
                        // names, but they are called with the same arguments in the same order as
                        // the other object controls.
                        case BACnet_DataType.MultiStateOutput:
                            BACnetIPMultiStateOutputControl.Property(
                                node.Index,
                                ref bacnetIPMultiStateOutputDataList,
                                ref bacnetIPBaseData);
                            BACnetIPMultiStateOutputControl.SetData();

                            if (bacnetIPMultiStateOutputDataList[node.Index].Unsubscribed_COV ==
                                (int)COVUnsubscriptionEnableType.Disable)
                            {
                                combEnableCOV.SelectedIndex = 0;
                                textBoxEnableCOV.Text = "";
                                textBoxEnableCOV.Enabled = false;
                            }
                            else if (bacnetIPMultiStateOutputDataList[node.Index].Unsubscribed_COV ==
                                     (int)COVUnsubscriptionEnableType.Unconditional)
                            {
                                combEnableCOV.SelectedIndex = 1;
                                textBoxEnableCOV.Text = "";
                                textBoxEnableCOV.Enabled = false;
                            }
                            else
                            {
                                combEnableCOV.SelectedIndex = 2;
                                if (!string.IsNullOrEmpty(bacnetIPMultiStateOutputDataList[node.Index]
                                    .Unsubscribed_COV_Device))
                                {
                                    textBoxEnableCOV.Text = BACNetManager.Instance.GetDisplayTagName(
                                        BACNetManager.Instance.TagManagerWLR,
                                        bacnetIPMultiStateOutputDataList[node.Index].Unsubscribed_COV_Device);
                                }
                                else
                                {
                                    textBoxEnableCOV.Text = string.Empty;
                                }

                                textBoxEnableCOV.Enabled = true;
                            }

                            // 如果未選擇裝置資料名稱MultiStateOutput但仍然點選則將頁籤設定為MultiStateOutput
                            if (getTabIndex != 11) tabControlObjInfo.SelectedTabIndex = 11;
                            break;
                        // MultiStateValue is the last object case, and tab 12 is the highest index
                        // this method selects.
                        case BACnet_DataType.MultiStateValue:
                            BACnetIPMultiStateValueControl.Property(
                                node.Index,
                                ref bacnetIPMultiStateValueDataList,
                                ref bacnetIPBaseData);
                            BACnetIPMultiStateValueControl.SetData();

                            if (bacnetIPMultiStateValueDataList[node.Index].Unsubscribed_COV ==
                                (int)COVUnsubscriptionEnableType.Disable)
                            {
                                combEnableCOV.SelectedIndex = 0;
                                textBoxEnableCOV.Text = "";
                                textBoxEnableCOV.Enabled = false;
                            }
                            else if (bacnetIPMultiStateValueDataList[node.Index].Unsubscribed_COV ==
                                     (int)COVUnsubscriptionEnableType.Unconditional)
                            {
                                combEnableCOV.SelectedIndex = 1;
                                textBoxEnableCOV.Text = "";
                                textBoxEnableCOV.Enabled = false;
                            }
                            else
                            {
                                combEnableCOV.SelectedIndex = 2;
                                if (!string.IsNullOrEmpty(bacnetIPMultiStateValueDataList[node.Index]
                                    .Unsubscribed_COV_Device))
                                {
                                    textBoxEnableCOV.Text = BACNetManager.Instance.GetDisplayTagName(
                                        BACNetManager.Instance.TagManagerWLR,
                                        bacnetIPMultiStateValueDataList[node.Index].Unsubscribed_COV_Device);
                                }
                                else
                                {
                                    textBoxEnableCOV.Text = string.Empty;
                                }

                                textBoxEnableCOV.Enabled = true;
                            }

                            // 如果未選擇裝置資料名稱MultiStateValue但仍然點選則將頁籤設定為MultiStateValue
                            if (getTabIndex != 12) tabControlObjInfo.SelectedTabIndex = 12;
                            break;
                        // An object node with an unknown data type falls back to the list tab. The
                        // save button and COV controls set visible above stay as they are.
                        default:
                            tabControlObjInfo.SelectedTabIndex = 1;
                            // Here return and break end the method the same way, since no code
                            // follows the outer switch.
                            return;
                    }

                    // This is reached after any known data type. The outer switch then ends and
                    // the method returns.
                    break;
                // An unknown object type hides the COV controls and the save button and returns to
                // the base tab.
                default:
                    // btnDelete is not changed in this branch, so it keeps whatever state the
                    // previously selected node left.
                    labelEnableCOV.Visible = false;
                    combEnableCOV.Visible = false;
                    textBoxEnableCOV.Visible = false;
                    btnSaveCURSetting.Visible = false;
                    // Unlike the other branches, this sets the tab without first comparing it with
                    // getTabIndex.
                    tabControlObjInfo.SelectedTabIndex = 0;
                    break;
            }
        }

        /// <summary>
        ///  點選確認按鈕時所觸發的動作函數
        /// </summary>
        /// <param name="sender"> 事件來源 </param>
        /// <param name="e"> 事件 </param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Moving focus to OK first fires the Leave and Validating events of the field being
            // edited. Its pending value then reaches the data before any check below reads it.
            btnOk.Focus();

            // Earlier results are cleared so the list reflects only this confirm.
            listViewCheckResult.Items.Clear();

            // isError starts false and is only ever set to true below. No step clears it, so a
            // single failure anywhere decides the outcome of this confirm.
            var isError = false;

            // More than 256 blocks confirm before any validation runs; exactly 256 passes. The
            // check returns at once, so validation results from this click never appear.
            if (BACnetIPDataTable.CountRegisteredObj(
                    bacnetIPAnalogInputDataList,
                    bacnetIPAnalogOutputDataList,
                    bacnetIPAnalogValueDataList,
                    bacnetIPBinaryInputDataList,
                    bacnetIPBinaryOutputDataList,
                    bacnetIPBinaryValueDataList,
                    bacnetIPMultiStateInputDataList,
                    bacnetIPMultiStateOutputDataList,
                    bacnetIPMultiStateValueDataList) > 256)
            {
                // The resource key is looked up with an English fallback text.
                MessageBox.Show(
                    BACNetManager.Instance.GetXMLResource("BACNET_ERROR_MESSAGE_2",
                        "The maximum number that can be added is 256"),
                    BACNetManager.Instance.GetMessageBoxTitle(),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // This return skips every check and the address conversion. The lists stay exactly
                // as entered, and the same message appears on every confirm until the total no
                // longer exceeds 256.
                return;
            }

            // The multi-state limit is checked only after the total limit passes. 48 multi-state
            // objects pass and 49 fail.
            if (BACnetIPDataTable.CountRegisterdMultistateObject(
                    bacnetIPMultiStateInputDataList,
                    bacnetIPMultiStateOutputDataList,
                    bacnetIPMultiStateValueDataList) > 48)
            {
                // Only the three multi-state lists are passed, so analog and binary objects never
                // count toward this limit.
                MessageBox.Show(
                    BACNetManager.Instance.GetXMLResource("BACNET_ERROR_MESSAGE_8",
                        "The maximum number of Multi-state Objects that can be added is 48."),
                    BACNetManager.Instance.GetMessageBoxTitle(),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // Setting None keeps the dialog open after the error, even if the button carries a
                // closing DialogResult.
                DialogResult = DialogResult.None;
                // After this return the result list stays empty, as it was just cleared, and no
                // per-object check runs for this click.
                return;
            }

            // No check stops the run. Each failure only sets isError, so every base, device, port
            // and object problem is found in one confirm.
            if (!CheckBaseData(bacnetIPBaseData)) isError = true;

            // The device check runs even when the base check failed. Each of these three calls is
            // made whatever the others returned.
            if (!CheckDeviceData(bacnetIPDeviceData)) isError = true;

            // After the network port check, the object lists follow in a fixed order: analog, then
            // binary, then multi-state, each as input, output and value.
            if (!CheckNetworkPortData(bacnetIPNetworkPortData)) isError = true;

            // Every object in every list is checked, including ones after a failure. The false
            // argument is passed the same way for all nine types.
            for (var i = 0; i < bacnetIPAnalogInputDataList.Count; i++)
                if (!CheckAnalogInputData(bacnetIPAnalogInputDataList[i], false))
                    isError = true;
            // Each loop walks its list by index from 0 to Count - 1, so an empty list runs no
            // checks and cannot set isError.
            for (var i = 0; i < bacnetIPAnalogOutputDataList.Count; i++)
                if (!CheckAnalogOutputData(bacnetIPAnalogOutputDataList[i], false))
                    isError = true;
            for (var i = 0; i < bacnetIPAnalogValueDataList.Count; i++)
                if (!CheckAnalogValueData(bacnetIPAnalogValueDataList[i], false))
                    isError = true;
            // The binary lists are checked with the same false argument as the analog ones. Each
            // check method alone decides what that argument changes.
            for (var i = 0; i < bacnetIPBinaryInputDataList.Count; i++)
                if (!CheckBinaryInputData(bacnetIPBinaryInputDataList[i], false))
                    isError = true;
            for (var i = 0; i < bacnetIPBinaryOutputDataList.Count; i++)
                if (!CheckBinaryOutputData(bacnetIPBinaryOutputDataList[i], false))
                    isError = true;
            for (var i = 0; i < bacnetIPBinaryValueDataList.Count; i++)
                if (!CheckBinaryValueData(bacnetIPBinaryValueDataList[i], false))
                    isError = true;
            // Multi-state objects are checked here one by one. Their count limit was already
            // enforced before any of these checks ran.
            for (var i = 0; i < bacnetIPMultiStateInputDataList.Count; i++)
                if (!CheckMultiStateInputData(bacnetIPMultiStateInputDataList[i], false))
                    isError = true;
            for (var i = 0; i < bacnetIPMultiStateOutputDataList.Count; i++)
                if (!CheckMultiStateOutputData(bacnetIPMultiStateOutputDataList[i], false))
                    isError = true;
            for (var i = 0; i < bacnetIPMultiStateValueDataList.Count; i++)
                if (!CheckMultiStateValueData(bacnetIPMultiStateValueDataList[i], false))
                    isError = true;

            // 如果全部相關的檢查都通過了 會再進行是否有名稱和識別碼重覆的狀況.
            if (!isError)
            {
                // 確認是否有名稱或是 識別碼的衝突
                if (!CheckAllObjectName()) isError = true;

                // 確認備援裝置不重覆的檢查
                if (!CheckAllDevice()) isError = true;
            }
            
            // The duplicate name and device checks run only when every single-object check passed.
            // So reaching this point with no error means both stages passed.
            if (!isError)
            {
                // The address conversion runs only on a passing confirm. A confirm that fails
                // leaves the entered data unconverted.
                ConvertDeviceAddressToWindLDR();
                // Setting OK closes the modal dialog and reports success to the caller.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // All failures share this one summary message; the detail comes from the checks
                // that ran above.
                MessageBox.Show(
                    BACNetManager.Instance.GetXMLResource("BACNET_ERROR_MESSAGE_0",
                        "There is invalid setting. Please check settings."),
                    BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
