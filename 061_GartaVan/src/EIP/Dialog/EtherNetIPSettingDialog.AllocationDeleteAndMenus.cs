/*
 * Checks the word sizes of device allocations, handles deletion from the EtherNet/IP object tree,
 * and serves the dialog's result-list clicks, context menus and EDS drag and drop.
 * CheckSizeDeviceAllocation walks etherNetIPConnectionPointList and then every connection in
 * etherNetIPScanList, adding error and warning lines to listViewCheckResult. Each line's Tag is a
 * ListViewErrorInfoENIP, which listViewCheckResult_MouseClick reads to select the matching node in
 * advTreeEthernetObj and focus the named control. DeleteTreeData removes list entries along with
 * their tree nodes, and for targets it can also remove registered EDS data and the EDS file. After
 * a removal it restores a selection and recomputes the New and Delete button states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using WLRNV4CommonLibraries.EDS;
using GartaVan.EIP.DataClasses;
using DevComponents.DotNetBar;
using System.IO;

namespace GartaVan.EIP.Dialog
{
    public partial class EtherNetIPSettingDialog : Form
    {
        /// <summary>
        /// 未指定サイズデバイスの配置可能かチェック
        /// </summary>
        /// <param name="bNotEnoughSize">すべて指定でないデバイスのエラー状態を示す</param>
        /// <returns>配置可能状態</returns>
        private bool CheckSizeDeviceAllocation(ref bool bNotEnoughSize)
        {
            // ret records that at least one error was listed, and the method returns its inverse,
            // so true means every size check passed. EDS default-size warnings only raise
            // bNotEnoughSize and do not change the return value. Each listed line gets a
            // ListViewErrorInfoENIP tag so that a click on it can jump to the tree node it
            // concerns.
            bool ret = false;
            string strMessage;
            string strName;
            int nNodeDeviceSizeTotal;

            // The out flag starts false and is raised only by the EDS default-size warnings for IN
            // or OUT lists, so the caller can see it even when the method returns true.
            bNotEnoughSize = false;

            // The three message templates are fetched once. The allocation error text serves both
            // the per-node maximum and the overall 2888-word limit, with {1} filled by whichever
            // limit was exceeded.
            string deviceAllocationErrorMessage =
                EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_ERROR_7",
                "{{Error}} {0}: Total size of used device address exceeds {1}[word].");

            string deviceAllocationWarningMessage =
                EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_WARNING_1",
                "{{Warning}} {0}: '{1}' is not the size defined in EDS file so that may not connect depending on the target.");

            string deviceShortageErrorMessage =
                EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_ERROR_10",
                "{{Error}} {0}: The device address used is not large enough. {1} [word] Required.");

            // These two hold the location where the running total first went past 2888. The single
            // overall error added at the end then points to where the overflow began rather than
            // to the last entry read.
            string strDeviceAllocationErrorFirstIP = string.Empty;
            ListViewErrorInfoENIP firstNodeTemp = null;
            string strDispTreeObj = string.Empty;
            
            // Running word total across all connection points and all scan-list IN and OUT lists.
            // Unlike nNodeDeviceSizeTotal it is never reset, and control registers are not added
            // to it.
            uint uTotalSize = 0;

            // Collects every non-empty device with its size, plus one control register per scan
            // connection. The collected list is handed to the manager's overlap check near the
            // end.
            List<EtherNetIPDevice> AllConnectionDeviceList = new List<EtherNetIPDevice>();

            // CIP接続
            for (int i = 0; i < etherNetIPConnectionPointList.Count(); i++)
            {
                // The per-node total restarts for each connection point. The global total keeps
                // growing.
                nNodeDeviceSizeTotal = 0;

                for (int j = 0; j < etherNetIPConnectionPointList[i].DeviceList.Count(); j++)
                {
                    strName = etherNetIPConnectionPointList[i].DeviceList[j].Device;

                    //空欄ならチェック対象外
                    if (string.IsNullOrEmpty(strName))
                    {
                        // Empty rows are skipped entirely: they add nothing to either total and
                        // are not collected.
                        continue;
                    }

                    //全体割り当てをチェック
                    uTotalSize += (uint)etherNetIPConnectionPointList[i].DeviceList[j].Size;

                    //Nodeごとの割り当てをチェック
                    nNodeDeviceSizeTotal += etherNetIPConnectionPointList[i].DeviceList[j].Size;

                    //新型対応のためリストに保持
                    AllConnectionDeviceList.Add(new EtherNetIPDevice(){
                         Device = strName,
                         Size = etherNetIPConnectionPointList[i].DeviceList[j].Size});

                    //デバイスサイズが不足している
                    if (uTotalSize > 2888)
                    {
                        // Only the first crossing of the 2888 limit is remembered, so later
                        // entries past the limit leave both values unchanged. The tag uses the
                        // Base type, which the click handler sends to the connection point child
                        // at the same index.
                        if (string.IsNullOrEmpty(strDeviceAllocationErrorFirstIP))
                        {
                            strDeviceAllocationErrorFirstIP = GetTreeItemString(EtherNetIP_ObjType.ConnectionList, i);
                        }

                        if (firstNodeTemp == null)
                        {
                            firstNodeTemp = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Base, i, j, EtherNetIP_ErrCtrl.Device, j);
                        }
                    }

                    //Nodeごとの割り当てがノードごとのサイズを超えています。
                    if (nNodeDeviceSizeTotal > etherNetIPConnectionPointList[i].DeviceSizeMax)
                    {
                        // Once a point's total passes its DeviceSizeMax, the error is listed and
                        // the inner loop breaks. Later rows of that point are then neither
                        // totalled nor collected. Example: a maximum of 10 with rows of 4, 4 and 4
                        // fails at the third row, with a total of 12.
                        strDispTreeObj = GetTreeItemString(EtherNetIP_ObjType.ConnectionList, i);
                        strMessage = string.Format(deviceAllocationErrorMessage,
                            strDispTreeObj, etherNetIPConnectionPointList[i].DeviceSizeMax);
                        listViewCheckResult.Items.Add(strMessage);
                        ListViewErrorInfoENIP node = new ListViewErrorInfoENIP(
                            EtherNetIP_ObjType.Base, i, j, EtherNetIP_ErrCtrl.Device, j);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = node;

                        ret = true;
                        break;
                    }
                }
            }

            // スキャンリスト
            for (int i = 0; i < etherNetIPScanList.Count(); i++)
            {
                for (int j = 0; j < etherNetIPScanList[i].ConList.Count(); j++)
                {
                    // For scan connections, the per-node total is kept per connection: first for
                    // IN, then again from zero for OUT. The connection's ControlRegister is
                    // collected beforehand with a fixed size of 5, whether or not its name is
                    // empty.
                    nNodeDeviceSizeTotal = 0;

                    //全体割り当てリストに追加
                    AllConnectionDeviceList.Add(new EtherNetIPDevice(){
                        Device = etherNetIPScanList[i].ConList[j].ControlRegister,
                        Size   = 5});

                    //IN
                    bool bNodeSizeTotalError = false;
                    // bNodeSizeTotalError, declared just above, marks a maximum or minimum error
                    // on the IN list. When it is set, the byte-to-word check below is skipped, so
                    // one list does not get two size errors.
                    for (int k = 0; k < etherNetIPScanList[i].ConList[j].DeviceListIN.Count(); k++)
                    {
                        strName = etherNetIPScanList[i].ConList[j].DeviceListIN[k].Device;
                        
                        //空欄ならチェック対象外
                        if (string.IsNullOrEmpty(strName))
                        {
                            continue;
                        }

                        //全体割り当てをチェック
                        uTotalSize += (uint)etherNetIPScanList[i].ConList[j].DeviceListIN[k].Size;

                        //Nodeごとの割り当てをチェック
                        nNodeDeviceSizeTotal += etherNetIPScanList[i].ConList[j].DeviceListIN[k].Size;

                        //新型対応のためリストに追加
                        AllConnectionDeviceList.Add(new EtherNetIPDevice(){
                            Device = strName,
                            Size   = etherNetIPScanList[i].ConList[j].DeviceListIN[k].Size});

                        //デバイスサイズが不足している
                        if (uTotalSize > 2888)
                        {
                            // The first crossing in a scan list records the target and connection,
                            // with DeviceIN and row k as the place to focus.
                            if (string.IsNullOrEmpty(strDeviceAllocationErrorFirstIP))
                            {
                                strDeviceAllocationErrorFirstIP = GetTreeItemString(
                                    EtherNetIP_ObjType.ScanList, i, j);
                            }

                            if (firstNodeTemp == null)
                            {
                                firstNodeTemp = new ListViewErrorInfoENIP(
                                    EtherNetIP_ObjType.Adapter, i, j, EtherNetIP_ErrCtrl.DeviceIN, k);
                            }
                        }

                        //Nodeごとの割り当てがノードごとのサイズを超えています。
                        if (nNodeDeviceSizeTotal > etherNetIPScanList[i].ConList[j].DeviceSizeMaxIN)
                        {
                            // Passing DeviceSizeMaxIN lists an error for this connection and stops
                            // reading its IN rows. The EDS warning below then compares against
                            // this partial total.
                            strDispTreeObj = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                            strMessage = string.Format(deviceAllocationErrorMessage,
                                strDispTreeObj, etherNetIPScanList[i].ConList[j].DeviceSizeMaxIN);
                            listViewCheckResult.Items.Add(strMessage);
                            ListViewErrorInfoENIP node = new ListViewErrorInfoENIP(
                                EtherNetIP_ObjType.Adapter, i, j, EtherNetIP_ErrCtrl.DeviceIN, k);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = node;

                            bNodeSizeTotalError = ret = true;
                            break;
                        }
                        //제품 최소 사이즈보다 작은지 
                        else if (nNodeDeviceSizeTotal < etherNetIPScanList[i].ConList[j].DeviceSizeMinIN
                            && etherNetIPScanList[i].ConList[j].DeviceListIN.Skip(k + 1).All(d => string.IsNullOrEmpty(d.Device)))
                        {
                            // This shortage branch is entered only at the last non-empty row,
                            // where every later row is empty, so a running total below
                            // DeviceSizeMinIN is not reported while filled rows remain. Example:
                            // with a minimum of 4 and rows of 2 and 2, the first row is passed
                            // over because the second is filled, and the second brings the total
                            // to 4, so no error is listed. A list whose rows are all empty never
                            // reaches this test.
                            strDispTreeObj = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                            strMessage = string.Format(deviceShortageErrorMessage,
                                strDispTreeObj, etherNetIPScanList[i].ConList[j].DeviceSizeMinIN);
                            listViewCheckResult.Items.Add(strMessage);
                            ListViewErrorInfoENIP node = new ListViewErrorInfoENIP(
                                EtherNetIP_ObjType.Adapter, i, j, EtherNetIP_ErrCtrl.DeviceIN, k);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = node;

                            bNodeSizeTotalError = ret = true;
                            break;
                        }
                    }

                    //EDSデータと一致しているかどうか
                    if (!string.IsNullOrEmpty(etherNetIPScanList[i].EDSFileName)
                        && etherNetIPScanList[i].ConList[j].DeviceSizeDefIN != nNodeDeviceSizeTotal)
                    {
                        // エラーではなく警告
                        strDispTreeObj = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                        // The EDS comparison runs only for targets with an EDS file name, and it
                        // uses the IN total as accumulated, which after a break covers only the
                        // rows up to the failing one. The tag passes -1 in place of a row index
                        // because the warning concerns the list as a whole.
                        string strDevice = EtherNetIPManager.Instance.FuncGetMLString(
                                                "ETHERNET_IP_DEVICE_ALLOCATION_0", "Device Allocation [IN]");
                        strMessage = string.Format(deviceAllocationWarningMessage,
                                             strDispTreeObj, strDevice);
                        listViewCheckResult.Items.Add(strMessage);
                        ListViewErrorInfoENIP node = new ListViewErrorInfoENIP(
                            EtherNetIP_ObjType.Adapter, i, j, EtherNetIP_ErrCtrl.DeviceIN, -1);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = node;

                        // A mismatch with the EDS default is a warning only: it raises the out
                        // flag and leaves ret untouched.
                        bNotEnoughSize = true;
                    }

                    if (!bNodeSizeTotalError)
                    {
                        //データサイズ[byte]に見合うワード数が割り当てられているかチェック
                        int nDataSizeIN = etherNetIPScanList[i].ConList[j].DataSizeIN;
                        // Rounds the IN data size from bytes up to whole words. For 5 bytes, 5 / 2
                        // gives 2 and the odd byte adds 1, so 3 words are needed; 6 bytes gives
                        // exactly 3. The allocated total must equal this value exactly, and a
                        // larger total is also an error.
                        int nDevSizeMustIN = nDataSizeIN / 2 + (((nDataSizeIN % 2) != 0) ? 1 : 0);

                        if (nNodeDeviceSizeTotal != nDevSizeMustIN)
                        {
                            strDispTreeObj = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                            string strErrorMsg = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_ERROR_11",
                                                       "{{Error}} {0}: The size [words] set in '{1}' does not match '{2}' [bytes]. It must be set to {3} [words].");
                            string strDevice = EtherNetIPManager.Instance.FuncGetMLString(
                                "ETHERNET_IP_DEVICE_ALLOCATION_0", "Device Allocation [IN]");
                            strMessage = string.Format(strErrorMsg,
                                                   strDispTreeObj, strDevice, nDataSizeIN, nDevSizeMustIN);
                            listViewCheckResult.Items.Add(strMessage);
                            ListViewErrorInfoENIP node = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EtherNetIP_ErrCtrl.DeviceIN, -1);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = node;
                            ret = true;
                        }
                    }
                    // Reset so the OUT list is totalled on its own, without carrying over the IN
                    // total.
                    nNodeDeviceSizeTotal = 0;

                    //ExclusiveOwnerでもExclusiveOwnerTagでもなければOUTはチェックしない
                    if (etherNetIPScanList[i].ConList[j].Name != EtherNetIP_NameType.ExclusiveOwnerID &&
                        etherNetIPScanList[i].ConList[j].Name != EtherNetIP_NameType.ExclusiveOwnerTAG)
                    {
                        // Connections of any other kind skip the whole OUT part, including its EDS
                        // warning and byte-to-word check, and go on to the next connection.
                        continue;
                    }


                    //OUT
                    bool bOutNodeSize = false;
                    // The OUT loop mirrors the IN loop. It skips empty rows, records the first
                    // crossing of the global limit, and checks against DeviceSizeMaxOUT and
                    // DeviceSizeMinOUT with the same last-filled-row rule for the minimum.
                    // bOutNodeSize suppresses the byte check after either error.
                    for (int k = 0; k < etherNetIPScanList[i].ConList[j].DeviceListOUT.Count(); k++)
                    {
                        strName = etherNetIPScanList[i].ConList[j].DeviceListOUT[k].Device;
                        
                        //空欄ならチェック対象外
                        if (string.IsNullOrEmpty(strName))
                        {
                            continue;
                        }

                        //全体割り当てをチェック
                        uTotalSize += (uint)etherNetIPScanList[i].ConList[j].DeviceListOUT[k].Size;

                        //Nodeごとの割り当てをチェック
                        nNodeDeviceSizeTotal += etherNetIPScanList[i].ConList[j].DeviceListOUT[k].Size;

                        //新型対応のためリストに追加
                        AllConnectionDeviceList.Add(new EtherNetIPDevice(){
                                                    Device = strName,
                                                    Size = etherNetIPScanList[i].ConList[j].DeviceListOUT[k].Size});

                        //デバイスサイズが不足している
                        if (uTotalSize > 2888)
                        {
                            if (string.IsNullOrEmpty(strDeviceAllocationErrorFirstIP))
                            {
                                strDeviceAllocationErrorFirstIP = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                            }

                            if (firstNodeTemp == null)
                            {
                                firstNodeTemp = new ListViewErrorInfoENIP(
                                    EtherNetIP_ObjType.Adapter, i, j, EtherNetIP_ErrCtrl.DeviceOUT, k);
                            }
                        }

                        //Nodeごとの割り当てがノードごとのサイズを超えています。
                        if (nNodeDeviceSizeTotal > etherNetIPScanList[i].ConList[j].DeviceSizeMaxOUT)
                        {
                            strDispTreeObj = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                            strMessage = string.Format(deviceAllocationErrorMessage,
                                strDispTreeObj, etherNetIPScanList[i].ConList[j].DeviceSizeMaxOUT);
                            listViewCheckResult.Items.Add(strMessage);
                            ListViewErrorInfoENIP node = new ListViewErrorInfoENIP(
                                EtherNetIP_ObjType.Adapter, i, j, EtherNetIP_ErrCtrl.DeviceOUT, k);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = node;

                            bOutNodeSize = ret= true;
                            break;
                        }
                        else if (nNodeDeviceSizeTotal<etherNetIPScanList[i].ConList[j].DeviceSizeMinOUT
                            && etherNetIPScanList[i].ConList[j].DeviceListOUT.Skip(k + 1).All(d => string.IsNullOrEmpty(d.Device)))
                        {
                            // Reached only at the last filled OUT row with a total still under
                            // DeviceSizeMinOUT. Example: a minimum of 6 with a single filled row
                            // of 4 is reported as a shortage of 6 words required.
                            strDispTreeObj = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                            strMessage = string.Format(deviceShortageErrorMessage,
                                strDispTreeObj, etherNetIPScanList[i].ConList[j].DeviceSizeMinOUT);
                            listViewCheckResult.Items.Add(strMessage);
                            ListViewErrorInfoENIP node = new ListViewErrorInfoENIP(
                                EtherNetIP_ObjType.Adapter, i, j, EtherNetIP_ErrCtrl.DeviceOUT, k);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = node;

                            bOutNodeSize = ret = true;
                            break;
                        }
                    }

                    //EDSデータと一致しているかどうか
                    if (!string.IsNullOrEmpty(etherNetIPScanList[i].EDSFileName)
                        && etherNetIPScanList[i].ConList[j].DeviceSizeDefOUT != nNodeDeviceSizeTotal)
                    {
                        // エラーではなく警告
                        strDispTreeObj = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                        // OUT warning with the same rule as for IN: a target with an EDS file
                        // whose OUT total differs from DeviceSizeDefOUT raises the out flag
                        // without counting as an error.
                        string strDevice = EtherNetIPManager.Instance.FuncGetMLString(
                                                "ETHERNET_IP_DEVICE_ALLOCATION_1", "Device Allocation [OUT]");
                        strMessage = string.Format(deviceAllocationWarningMessage,
                                             strDispTreeObj, strDevice);
                        listViewCheckResult.Items.Add(strMessage);
                        ListViewErrorInfoENIP node = new ListViewErrorInfoENIP(
                            EtherNetIP_ObjType.Adapter, i, j, EtherNetIP_ErrCtrl.DeviceOUT, -1);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = node;

                        bNotEnoughSize = true;
                    }
                    
                    if (!bOutNodeSize)
                    {
                        //データサイズ[byte]に見合うワード数が割り当てられているかチェック
                        int nDataSizeOUT = etherNetIPScanList[i].ConList[j].DataSizeOUT;
                        // Same rounding for OUT. For example, 7 bytes gives 7 / 2 = 3 plus 1, so 4
                        // words.
                        int nDevSizeMustOUT = nDataSizeOUT / 2 + (((nDataSizeOUT % 2) != 0) ? 1 : 0);

                        if (nNodeDeviceSizeTotal != nDevSizeMustOUT)
                        {
                            strDispTreeObj = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                            string strErrorMsg = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_ERROR_11",
                                                       "{{Error}} {0}: The size [words] set in '{1}' does not match '{2}' [bytes]. It must be set to {3} [words].");
                            string strDevice = EtherNetIPManager.Instance.FuncGetMLString(
                                "ETHERNET_IP_DEVICE_ALLOCATION_1", "Device Allocation [OUT]");
                            strMessage = string.Format(strErrorMsg,
                                                   strDispTreeObj, strDevice, nDataSizeOUT, nDevSizeMustOUT);
                            listViewCheckResult.Items.Add(strMessage);
                            ListViewErrorInfoENIP node = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EtherNetIP_ErrCtrl.DeviceOUT, -1);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = node;
                            ret = true;
                        }
                    }
                }
            }

            //全体割り当てがサイズを超えている
            if (uTotalSize > 2888)
            {
                // The overall error is listed once, after every list has been read, using the
                // first recorded location and tag. If nothing crossed 2888, this block is skipped
                // and no overall line is added.
                strMessage = string.Format(deviceAllocationErrorMessage,
                                    strDeviceAllocationErrorFirstIP, 2888);
                listViewCheckResult.Items.Add(strMessage);
                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = firstNodeTemp;
                ret = true;
            }

            //ListViewにアロー検索情報
            if (EtherNetIPManager.Instance.FuncCheckHasErrControlDeviceExceeds(AllConnectionDeviceList, listViewCheckResult))
            {
                // The collected devices, including control registers, are passed together with the
                // result list view, and a true return counts as an error. That is the last source
                // of errors before ret is inverted.
                ret = true;
            }

            if (ret)
            {
                // Any listed error makes the method return false. Warnings alone still return
                // true.
                return false;
            }

            return true;
        }

        private void DeleteTreeData()
        {
            // Deleting needs a selected tree node, and without one the method does nothing.
            Node curNode = advTreeEthernetObj.SelectedNode;
            if (curNode == null)
            {
                return;
            }

            // The node to select afterwards is chosen before anything is removed: the next
            // sibling, else the previous sibling, else the parent.
            Node nextSelectNode = curNode.NextNode;
            if (nextSelectNode == null)
            {
                nextSelectNode = curNode.PrevNode;

                if (nextSelectNode == null)
                {
                    nextSelectNode = curNode.Parent;
                }
            }

            // treeInfo.dataNo and dataSubNo are used directly as indices into
            // etherNetIPConnectionPointList or etherNetIPScanList, so they must match the node's
            // position in its list.
            EtherNetIP_TreeInfo treeInfo = curNode.Tag as EtherNetIP_TreeInfo;
            if (treeInfo == null)
            {
                return;
            }

            string msg = string.Empty;
            // Base and ConnectionList share one message and one action. Any other object type
            // leaves msg empty, and the confirmation box is still shown with that text.
            switch (treeInfo.objectType)
            {
                case EtherNetIP_ObjType.Base:
                case EtherNetIP_ObjType.ConnectionList:
                    msg = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_DELETE_MESSAGE_0",
                                    "The all CIP Connection Point setting will be deleted. OK to continue?");
                    break;
                case EtherNetIP_ObjType.ScanList:
                    msg = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_DELETE_MESSAGE_1",
                                    "The all Target setting will be deleted. OK to continue?");
                    break;
                case EtherNetIP_ObjType.Tag:
                    msg = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_DELETE_MESSAGE_2",
                                    "The selected CIP Connection setting will be deleted. OK to continue?");
                    break;
                case EtherNetIP_ObjType.Adapter:
                    msg = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_DELETE_MESSAGE_3",
                                    "The selected Target setting will be deleted. OK to continue?");
                    break;
                case EtherNetIP_ObjType.Connection:
                    msg = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_DELETE_MESSAGE_4",
                                    "The selected CIP Connection setting will be deleted. OK to continue?");
                    break;
                default:
                    break;
            }

            DialogResult ret = MessageBox.Show(msg,
                                    EtherNetIPManager.Instance.FuncGlobalGetMessageBoxTitle(),
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Warning);

            // Anything other than OK leaves the data and the tree unchanged.
            if (ret != DialogResult.OK)
            {
                return;
            }

            //データを消す
            switch (treeInfo.objectType)
            {
                case EtherNetIP_ObjType.Base:
                case EtherNetIP_ObjType.ConnectionList:
                    // Clearing a whole list removes the data and the child nodes, but the list
                    // node itself stays in the tree.
                    etherNetIPConnectionPointList.Clear();
                    if (curNode.HasChildNodes)
                    {
                        curNode.Nodes.Clear();
                    }
                    break;
                case EtherNetIP_ObjType.ScanList:
                    // Deleting every target clears each target's IN and OUT device lists and its
                    // connections. For each target that names an EDS file, it also removes that
                    // file's registered EDS data and the file on disk. No check for shared files
                    // is needed here, because every target goes.
                    for (int i = 0; i < etherNetIPScanList.Count; i++)
                    {
                        for (int j = 0; j < etherNetIPScanList[i].ConList.Count; j++)
                        {
                            etherNetIPScanList[i].ConList[j].DeviceListIN.Clear();
                            etherNetIPScanList[i].ConList[j].DeviceListOUT.Clear();
                        }
                        etherNetIPScanList[i].ConList.Clear();
                        //EDSデータを消す処理
                        if (string.IsNullOrEmpty(etherNetIPScanList[i].EDSFileName) == false)
                        {
                            //EDSデータファイルを全部消す
                            string filePath = EDSController.GetEDSFileFullPath(etherNetIPScanList[i].EDSFileName, EnumEDSImportType.ProjectRegistered);
                            // The EDS data key is the file-name part of the full path paired with
                            // the ProjectRegistered import type.
                            Tuple<string, EnumEDSImportType> key = new Tuple<string, EnumEDSImportType>(
                                Path.GetFileName(filePath), EnumEDSImportType.ProjectRegistered);
                            EDSDataManager.Instance.DeleteEDSData(key);

                            //EDSファイルを消す
                            if (File.Exists(filePath))
                            {
                                File.Delete(filePath);
                            }
                        }
                    }
                    etherNetIPScanList.Clear();
                    if (curNode.HasChildNodes)
                    {
                        curNode.Nodes.Clear();
                    }
                    break;
                case EtherNetIP_ObjType.Tag:
                    // Removes one connection point by index. RemoveAt shifts each later entry down
                    // by one, which is why the text of every remaining point is rebuilt further
                    // down.
                    etherNetIPConnectionPointList.RemoveAt(treeInfo.dataNo);
                    curNode.Remove();
                    break;
                case EtherNetIP_ObjType.Adapter:
                    //同じEDSFileNameを使っていないかチェック
                    if (string.IsNullOrEmpty(etherNetIPScanList[treeInfo.dataNo].EDSFileName) == false)
                    {
                        // A target's EDS data and file are kept while any other target still names
                        // the same file, and only the last target using it removes them. Example:
                        // if targets 0 and 2 share a file, deleting target 0 finds the match at 2
                        // and leaves the file in place.
                        bool IsSameFile = false;
                        for (int i = 0; i < etherNetIPScanList.Count; i++)
                        {
                            if (treeInfo.dataNo == i)
                            { continue; }
                            if (etherNetIPScanList[treeInfo.dataNo].EDSFileName == etherNetIPScanList[i].EDSFileName)
                            {
                                IsSameFile = true;
                                break;
                            }
                        }

                        //同じ場合は何もしない
                        if (IsSameFile == false)
                        {
                            //EDSデータファイルを消す
                            string filePath = EDSController.GetEDSFileFullPath(etherNetIPScanList[treeInfo.dataNo].EDSFileName, EnumEDSImportType.ProjectRegistered);
                            Tuple<string, EnumEDSImportType> key = new Tuple<string, EnumEDSImportType>(Path.GetFileName(filePath), EnumEDSImportType.ProjectRegistered);
                            EDSDataManager.Instance.DeleteEDSData(key);

                            //EDSファイルを消す
                            if (File.Exists(filePath))
                            {
                                File.Delete(filePath);
                            }
                        }
                    }

                    // The scan entry is removed only after the EDS check, because that check reads
                    // the entry at dataNo.
                    etherNetIPScanList.RemoveAt(treeInfo.dataNo);
                    curNode.Remove();
                    break;
                case EtherNetIP_ObjType.Connection:
                    // Removes one connection under the target at dataNo, using dataSubNo as its
                    // index in ConList.
                    etherNetIPScanList[treeInfo.dataNo].ConList.RemoveAt(treeInfo.dataSubNo);
                    curNode.Remove();
                    break;
                default:
                    break;
            }

            // Runs after every confirmed deletion, before the new selection is set.
            ReshuffleNoEtherNetIPObjTree();

            // SelectChangeTab updates the tab area for the node picked before the deletion.
            advTreeEthernetObj.SelectedNode = nextSelectNode;
            SelectChangeTab();

            // Only a single Tag or Adapter removal shifts indices within a list, so only those
            // cases rebuild the text of each remaining item at its new index.
            if (treeInfo.objectType == EtherNetIP_ObjType.Tag)
            {
                for (int i = 0; i < etherNetIPConnectionPointList.Count; i++)
                {
                    ReshuffleDispTextEtherNetIPObjTree(EtherNetIP_ObjType.Tag, i);
                }
            }
            else if (treeInfo.objectType == EtherNetIP_ObjType.Adapter)
            {
                for (int i = 0; i < etherNetIPScanList.Count; i++)
                {
                    ReshuffleDispTextEtherNetIPObjTree(EtherNetIP_ObjType.Adapter, i);
                }
            }

            //ボタンのEn/Disableを制御する
            curNode = advTreeEthernetObj.SelectedNode;
            // Button states are computed for the node now selected, not for the deleted one.
            btnNew.Enabled = GetNewBtnState(curNode);
            btnDelete.Enabled = GetDeleteBtnState(curNode);
        }

        #region==Toolstrip Event==

        private void toolStripItem_Click(object sender, EventArgs e)
        {
            // The toolbar add and delete items share the same paths as the New and Delete buttons.
            NewTreeData();
        }

        private void toolStripItemDelete_Click(object sender, EventArgs e)
        {
            DeleteTreeData();
        }

        #endregion ==

        /// <summary>
        /// Turns a click on a result line into navigation: the line's ListViewErrorInfoENIP tag
        /// gives the object type, the indices and the control to focus. Lines without such a tag
        /// are ignored.
        /// </summary>
        private void listViewCheckResult_MouseClick(object sender, MouseEventArgs e)
        {
            if (listViewCheckResult.Items.Count <= 0 || listViewCheckResult.SelectedItems.Count == 0)
            {
                return;
            }

            // SelectedItems[0] throws when the click leaves nothing selected; such a click is
            // ignored above.
            ListViewItem selectItem = listViewCheckResult.SelectedItems[0];
            if (selectItem == null)
            {
                return;
            }

            ListViewErrorInfoENIP node = selectItem.Tag as ListViewErrorInfoENIP;
            if (node == null)
            {
                return;
            }

            //アロー検索する
            if(advTreeEthernetObj.SelectedNode == null)
            {
               return;
            }

            // A tree node must already be selected for a click to do anything. Base and
            // ConnectionList tags both lead to the connection point child at Data_Index. The loop
            // matches only existing indices, so an index past the end selects nothing.
            if((node.Data_Type == EtherNetIP_ObjType.Base) || (node.Data_Type == EtherNetIP_ObjType.ConnectionList))
            {
                for (int i = 0; i < ConPointList_Node.Nodes.Count; i++)
                {
                    if (node.Data_Index == i)
                    {
                        advTreeEthernetObj.SelectedNode = ConPointList_Node.Nodes[i];
                        SelectChangeTab();
                        // Focus moves to a specific control only when the tag names one.
                        // Device_Index picks the row within the connection point's device list.
                        if (node.ErrCtrl != EtherNetIP_ErrCtrl.None)
                        {
                            uctrlENIPConnectionPoint.ErrorFocusChange(node.ErrCtrl, node.Device_Index);
                        }
                        break;
                    }
                }
            }
            else if(node.Data_Type == EtherNetIP_ObjType.Adapter)
            {
                for (int i = 0; i < ScanList_Node.Nodes.Count; i++)
                {
                    // A Data_SubIndex of -1 refers to the target itself: its node is selected and
                    // tab 4 is shown before focusing. Any other value selects the connection child
                    // at Data_SubIndex under the target at Data_Index.
                    if (node.Data_SubIndex == -1)   //Adapterノード情報の場合
                    {
                         if (node.Data_Index == i)
                        {
                            advTreeEthernetObj.SelectedNode = ScanList_Node.Nodes[i];
                            SelectChangeTab();
                            tabControlObjInfo.SelectedTabIndex = 4;
                            if (node.ErrCtrl != EtherNetIP_ErrCtrl.None)
                            {
                                uctrlENIPTargetSetting.ErrorFocusChange(node.ErrCtrl);
                            }
                            break;
                        }
                    }
                    else                            //Connectionノード情報の場合
                    {
                        for (int j = 0; j < ScanList_Node.Nodes[i].Nodes.Count; j++)
                        {
                            if ((node.Data_Index == i) && (node.Data_SubIndex == j))
                            {
                                advTreeEthernetObj.SelectedNode = ScanList_Node.Nodes[i].Nodes[j];
                                SelectChangeTab();
                                if (node.ErrCtrl != EtherNetIP_ErrCtrl.None)
                                {
                                    uctrlENIPConSetting.ErrorFocusChange(node.ErrCtrl, node.Device_Index);
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void EtherNetIPSettingDialog_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            EtherNetIPManager.Instance.ActShowHelp();
        }



        private void contextMenuBase_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // Each PopupOpen handler enables its menu's add and delete items from GetNewBtnState
            // and GetDeleteBtnState for the selected node. When nothing is selected, the items
            // keep their previous state.
            Node selectNode = advTreeEthernetObj.SelectedNode;
            if (selectNode == null)
            {
                return;
            }

            //ボタンのEn/Disableを制御する
            toolStripItemBaseAddTag.Enabled = GetNewBtnState(selectNode);
            toolStripItemBaseDelAllConnectionPoint.Enabled = GetDeleteBtnState(selectNode);
        }

        private void contextMenuTag_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            Node selectNode = advTreeEthernetObj.SelectedNode;
            if (selectNode == null)
            {
                return;
            }

            //ボタンのEn/Disableを制御する
            toolStripItemAddConnectionPoint.Enabled = GetNewBtnState(selectNode);
            toolStripItemDeleteConnectionPoint.Enabled = GetDeleteBtnState(selectNode);
        }

        private void contextMenuScanList_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            Node selectNode = advTreeEthernetObj.SelectedNode;
            if (selectNode == null)
            {
                return;
            }

            //ボタンのEn/Disableを制御する
            toolStripItemAddTarget.Enabled = GetNewBtnState(selectNode);
            toolStripItemDeleteAllTarget.Enabled = GetDeleteBtnState(selectNode);
        }

        private void contextMenuAdapter_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            Node selectNode = advTreeEthernetObj.SelectedNode;
            if (selectNode == null)
            {
                return;
            }

            //ボタンのEn/Disableを制御する
            toolStripItemAddTargetConnection.Enabled = GetNewBtnState(selectNode);
            toolStripItemDeleteTarget.Enabled = GetDeleteBtnState(selectNode);

            //EDSインポート状態を制御する
            EtherNetIP_TreeInfo treeinfo = selectNode.Tag as EtherNetIP_TreeInfo;
            // EDS import is offered only when the node carries tree info, its target has an EDS
            // file name, and the manager holds registered data for that file. GetEDSImportState
            // then sets the final state. treeinfo.dataNo indexes etherNetIPScanList directly.
            if (treeinfo == null)
            {
                toolStripItemEDSImport.Enabled = false;
                return;
            }

            EtherNetIPScan tagTrgNode = etherNetIPScanList[treeinfo.dataNo];

            if (string.IsNullOrEmpty(tagTrgNode.EDSFileName))
            {
                toolStripItemEDSImport.Enabled = false;
                return;
            }

            //Key取得
            EDSDataManager edsManager = EDSDataManager.Instance;
            object key = edsManager.GetEDSData(tagTrgNode.EDSFileName, EnumEDSImportType.ProjectRegistered);

            if (key == null)
            {
                toolStripItemEDSImport.Enabled = false;
                return;
            }

            toolStripItemEDSImport.Enabled = GetEDSImportState();
        }

        private void contextMenuConnection_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            Node selectNode = advTreeEthernetObj.SelectedNode;
            if (selectNode == null)
            {
                return;
            }

            //ボタンのEn/Disableを制御する
            toolStripItemAddConnection.Enabled = GetNewBtnState(selectNode);
            toolStripItemDeleteConnection.Enabled = GetDeleteBtnState(selectNode);
        }

        private string CreateCIPConnectionPointTreeForm(EtherNetIPConnectionPoint dispData, int index)
        {
            // A null entry yields an empty label.
            if (dispData == null)
            {
                return string.Empty;
            }

            string strRet = string.Empty;
            // A Type of 0 shows "IN" and any other value shows "OUT". The tag name appears only
            // when TagNameUse is set; otherwise the format without a tag is used.
            string type = "IN";
            if(dispData.Type != 0)
            {
                type = "OUT";
            }

            if ( dispData.TagNameUse == true )
            {
                strRet = String.Format(CON_POINT_TREEFORM, index,type,
                                                dispData.InstanceNumber, dispData.TagName);
            }
            else
            {
                strRet = String.Format(CON_POINT_TREEFORM_NOTAG, index,type,
                                                dispData.InstanceNumber);
            }

            return strRet;
        }

        private void advTreeEthernetObj_DragEnter(object sender, DragEventArgs e)
        {
            //Targetの最大数を超えていたらデタッチ
            int nScanListCnt = etherNetIPScanList.Count();
            // A drop is refused once the target count has reached SCAN_LIST_MAX. It is likewise
            // refused once the connections summed over all targets reach CONNECTION_LIST_MAX. Both
            // tests use >=, so reaching a limit already blocks the drop.
            if (nScanListCnt >= SCAN_LIST_MAX)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            //スキャンリストの最大を超えていたらデタッチ
            int nCnt = 0;
            for (int i = 0; i < nScanListCnt; i++)
            {
                 nCnt += etherNetIPScanList[i].ConList.Count;
            }

            if (nCnt >= CONNECTION_LIST_MAX)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            //ノードチェック
            if (e.Data.GetDataPresent(typeof(Node)))
            {
                Node node = (Node)e.Data.GetData(typeof(Node));
                // Only a dragged Node that has a parent and whose Tag is an EDS key tuple is
                // accepted. Parentless nodes, other tags and non-node data are all refused.
                if (node.Parent == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                if (node.Tag is Tuple<string, EnumEDSImportType>)
                {
                    e.Effect = DragDropEffects.All;
                    return;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
            }

            e.Effect = DragDropEffects.None;
        }

        private void advTreeEthernetObj_DragDrop(object sender, DragEventArgs e)
        {
            //ドラッグ＆ドロップでNodeを移動された時
            if (e.Data.GetDataPresent(typeof(Node)))
            {
                // The count limits and the tag type are checked in DragEnter, so here only the
                // file name in the key is checked. An empty name ends the drop; otherwise
                // AddTagetFromEDS receives the key together with the dragged node.
                Node swapNodeFrom = (Node)e.Data.GetData(typeof(Node));
                Tuple<string, EnumEDSImportType> key =swapNodeFrom.Tag as Tuple<string, EnumEDSImportType>;

                //Keyチェック
                if (string.IsNullOrEmpty(key.Item1))
                {
                    return;
                }

                AddTagetFromEDS(key, swapNodeFrom);
            }
        }

    }
}
