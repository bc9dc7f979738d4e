/*
 * Validates the EtherNet/IP settings held by the dialog and reports each problem as a line in
 * listViewCheckResult. Each check walks etherNetIPConnectionPointList, etherNetIPScanList or both.
 * For each problem it formats a message with the tree label from GetTreeItemString, appends it,
 * and tags the new item with a ListViewErrorInfoENIP holding the object kind, list indices, field
 * kind and sub-row index of the offending value. The checks only append and never clear the list,
 * so when several run one after another their messages build up in call order. Each check returns
 * true when it added nothing and false otherwise, and the last method hands both lists to
 * EtherNetIPManager to total the allocated device size.
 */
using DevComponents.DotNetBar;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GartaVan.EIP.Dialog
{
    public partial class EtherNetIPSettingDialog : System.Windows.Forms.Form
    {
        #region ★エラーチェック

        /// <summary>
        /// デバイスアドレスのチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckInvalidDeviceAddress()
        {
            // The result is true only when no entry anywhere fails. returnFlag is set from
            // isNgInCheck at the very end, so every list is scanned in full and all invalid
            // addresses are reported in one pass instead of stopping at the first.
            bool returnFlag = false;
            bool isNgInCheck = false;

            //エラーコード
            string strIdErr = EtherNetIPManager.Instance.FuncGetMLString(
                "ETHERNET_IP_ERROR_1", "{{Error}} {0}: Invalid device address is configured.");

            //無効なデバイスアドレスが設定されています。
            //{0}
            //の「デバイス」のアドレス

            //各変数
            string strDevName = string.Empty;

            //ターゲットリストのチェック
            for (int i = 0; i < etherNetIPConnectionPointList.Count(); i++)
            {
                // Each connection point may own several device rows. i is the connection point
                // index and j the row index, and both are stored in the error tag so the message
                // points at the exact row.
                for (int j = 0; j < etherNetIPConnectionPointList[i].DeviceList.Count(); j++)
                {
                    // A row whose Device is null or empty is treated as unset and skipped
                    // entirely, including its array expansion.
                    strDevName = etherNetIPConnectionPointList[i].DeviceList[j].Device;
                    if (!string.IsNullOrEmpty(strDevName))
                    {
                        //無効なデバイスアドレスの場合はエラー
                        if (!EIP.DataClasses.EtherNetIPDataTable.CheckENIPDeviceAddress(strDevName, false))
                        {
                            // The tree label is taken for the connection point alone (sub index
                            // -1), so the message names the connection point while the tag still
                            // records row j.
                            string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ConnectionList, i, -1);
                            string strMsg = string.Format(strIdErr, treeItemText);
                            // The message is added first and then tagged through the last index,
                            // so the Tag lands on the item just added; nothing must add items
                            // between these two steps.
                            listViewCheckResult.Items.Add(strMsg);
                            // The tag records Base as the object kind and Device as the field, and
                            // j is passed both as the row index and as the sub-row index.
                            ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Base, i, j, EIP.DataClasses.EtherNetIP_ErrCtrl.Device, j);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                            isNgInCheck = true;
                        }
                        else
                        {
                            //配列デバイスを確認
                            for (int k = 1; k < etherNetIPConnectionPointList[i].DeviceList[j].Size; k++)
                            {
                                // An entry with Size n covers n consecutive addresses. The loop
                                // runs k = 1 to n-1 and advances the address by one each time, so
                                // Size 3 checks the head plus two following addresses, and Size 0
                                // or 1 adds no extra checks. The head address was checked with
                                // false as the second argument and each derived address is checked
                                // with true.
                                strDevName = EtherNetIPManager.Instance.FuncGlobalIncrementOperand(strDevName, 1);
                                //無効なデバイスアドレスの場合はエラー
                                if (!EIP.DataClasses.EtherNetIPDataTable.CheckENIPDeviceAddress(strDevName, true))
                                {
                                    // The label and tag here are the same as for a bad head
                                    // address, so a message from the array part looks the same as
                                    // one for the head itself.
                                    string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ConnectionList, i, -1);
                                    string strMsg = string.Format(strIdErr, treeItemText);
                                    listViewCheckResult.Items.Add(strMsg);
                                    ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Base, i, j, EIP.DataClasses.EtherNetIP_ErrCtrl.Device, j);
                                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                                    isNgInCheck = true;
                                    // Stopping at the first bad derived address keeps each device
                                    // row to at most one message. Because the array part runs only
                                    // when the head address passed, a row is never reported twice.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Every scan list entry is checked here whatever its UseTarget value, whereas the
            // duplicate and IP address checks below skip entries whose UseTarget is 0.
            for (int i = 0; i < etherNetIPScanList.Count(); i++)
            {
                for (int j = 0; j < etherNetIPScanList[i].ConList.Count(); j++)
                {
                    // The control register of each connection gates all checks of that connection.
                    // If it is empty, its IN and OUT device rows are not examined either. If it is
                    // invalid, those rows are also skipped, because their checks sit in the else
                    // branch.
                    strDevName = etherNetIPScanList[i].ConList[j].ControlRegister;
                    if (!string.IsNullOrEmpty(strDevName))
                    {
                        //無効なデバイスアドレスの場合はエラー
                        if (!EIP.DataClasses.EtherNetIPDataTable.CheckENIPDeviceAddress(strDevName, false))
                        {
                            // Scan list messages pass the connection index j to GetTreeItemString,
                            // so the label names the connection rather than only the adapter.
                            string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                            string strMsg = string.Format(strIdErr, treeItemText);
                            listViewCheckResult.Items.Add(strMsg);
                            // Control register errors use -1 as the sub-row index because the
                            // register is a single field of the connection, not a row in a device
                            // list.
                            ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EIP.DataClasses.EtherNetIP_ErrCtrl.ControlRegister, -1);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                            isNgInCheck = true;
                        }
                        else
                        {
                            //入力デバイスを確認
                            for (int k = 1; k < 5; k++)
                            {
                                // The control register block is fixed at five consecutive
                                // addresses: k runs 1 to 4, so four increments follow the register
                                // itself. For a register at address A, the addresses A+1 to A+4
                                // are each checked with true as the second argument.
                                strDevName = EtherNetIPManager.Instance.FuncGlobalIncrementOperand(strDevName, 1);
                                //無効なデバイスアドレスの場合はエラー
                                if (!EIP.DataClasses.EtherNetIPDataTable.CheckENIPDeviceAddress(strDevName, true))
                                {
                                    string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                                    string strMsg = string.Format(strIdErr, treeItemText);
                                    listViewCheckResult.Items.Add(strMsg);
                                    ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EIP.DataClasses.EtherNetIP_ErrCtrl.ControlRegister, -1);
                                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                                    isNgInCheck = true;
                                    // Leaving after the first bad address in the block gives at
                                    // most one control register message per connection, and the
                                    // input row checks below still run afterwards.
                                    break;
                                }
                            }

                            // Input device rows follow the same pattern as the connection point
                            // rows. Empty rows are skipped, the head address is checked, and only
                            // a valid head has its Size-1 following addresses checked.
                            for (int k = 0; k < etherNetIPScanList[i].ConList[j].DeviceListIN.Count(); k++)
                            {
                                // An invalid input row does not end the loop; later rows are still
                                // checked and each can add its own message.
                                strDevName = etherNetIPScanList[i].ConList[j].DeviceListIN[k].Device;
                                if (!string.IsNullOrEmpty(strDevName))
                                {

                                    //無効なデバイスアドレスの場合はエラー
                                    if (!EIP.DataClasses.EtherNetIPDataTable.CheckENIPDeviceAddress(strDevName, false))
                                    {
                                        string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                                        string strMsg = string.Format(strIdErr, treeItemText);
                                        listViewCheckResult.Items.Add(strMsg);
                                        // k is the row in DeviceListIN and is stored as the
                                        // sub-row index together with the DeviceIN field kind.
                                        ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EIP.DataClasses.EtherNetIP_ErrCtrl.DeviceIN, k);
                                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                                        isNgInCheck = true;
                                    }
                                    else
                                    {
                                        //配列デバイスを確認
                                        for (int l = 1; l < etherNetIPScanList[i].ConList[j].DeviceListIN[k].Size; l++)
                                        {
                                            // For example, Size 4 gives three increments, covering
                                            // the head and the next three addresses.
                                            strDevName = EtherNetIPManager.Instance.FuncGlobalIncrementOperand(strDevName, 1);
                                            //無効なデバイスアドレスの場合はエラー
                                            if (!EIP.DataClasses.EtherNetIPDataTable.CheckENIPDeviceAddress(strDevName, true))
                                            {
                                                string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                                                string strMsg = string.Format(strIdErr, treeItemText);
                                                listViewCheckResult.Items.Add(strMsg);
                                                ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EIP.DataClasses.EtherNetIP_ErrCtrl.DeviceIN, k);
                                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                                                isNgInCheck = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            // Output device rows are examined only for connections whose Name is
                            // ExclusiveOwnerID or ExclusiveOwnerTAG. For any other Name,
                            // DeviceListOUT is ignored even if it holds values.
                            if ((etherNetIPScanList[i].ConList[j].Name == EIP.DataClasses.EtherNetIP_NameType.ExclusiveOwnerID) ||
                                (etherNetIPScanList[i].ConList[j].Name == EIP.DataClasses.EtherNetIP_NameType.ExclusiveOwnerTAG))
                            {
                                for (int k = 0; k < etherNetIPScanList[i].ConList[j].DeviceListOUT.Count(); k++)
                                {
                                    // These are the same checks as for the input rows, with
                                    // DeviceOUT as the field kind in the tag.
                                    strDevName = etherNetIPScanList[i].ConList[j].DeviceListOUT[k].Device;
                                    if (!string.IsNullOrEmpty(strDevName))
                                    {

                                        //無効なデバイスアドレスの場合はエラー
                                        if (!EIP.DataClasses.EtherNetIPDataTable.CheckENIPDeviceAddress(strDevName, false))
                                        {
                                            string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                                            string strMsg = string.Format(strIdErr, treeItemText);
                                            listViewCheckResult.Items.Add(strMsg);
                                            ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EIP.DataClasses.EtherNetIP_ErrCtrl.DeviceOUT, k);
                                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                                            isNgInCheck = true;
                                        }
                                        else
                                        {
                                            //配列デバイスを確認
                                            for (int l = 1; l < etherNetIPScanList[i].ConList[j].DeviceListOUT[k].Size; l++)
                                            {
                                                strDevName = EtherNetIPManager.Instance.FuncGlobalIncrementOperand(strDevName, 1);
                                                //無効なデバイスアドレスの場合はエラー
                                                if (!EIP.DataClasses.EtherNetIPDataTable.CheckENIPDeviceAddress(strDevName, true))
                                                {
                                                    string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                                                    string strMsg = string.Format(strIdErr, treeItemText);
                                                    listViewCheckResult.Items.Add(strMsg);
                                                    ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EIP.DataClasses.EtherNetIP_ErrCtrl.DeviceOUT, k);
                                                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                                                    isNgInCheck = true;
                                                    // As with the other arrays, an output row produces
                                                    // at most one message.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // isNgInCheck is true when this method added at least one message.
            if (!isNgInCheck)
            {
                returnFlag = true;
            }

            return returnFlag;
        }

        /// <summary>
        /// デバイスアドレスの重複チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckDeviceAddressDuplicate()
        {
            // The same return rule applies as in the address check: the result is true only when
            // no duplicate was found anywhere.
            bool returnFlag = false;
            bool isNgInCheck = false;

            //警告コード
            string strIdWar = EtherNetIPManager.Instance.FuncGetMLString(
                "ETHERNET_IP_WARNING_0", "{{Warning}} {0}: Configured device address is duplicated.");

            // 設定されているデバイスアドレスが重複しています。
            // {0}
            // の「デバイス」のアドレス

            //各変数
            string strDevName;
            // This list holds every address seen so far across both lists, including addresses
            // derived from Size and from the control register block. A clash is therefore found
            // between a connection point row and a scan list row as well as within one list.
            // List.Contains uses ordinal, case-sensitive string equality, so the same address
            // written in a different case does not match.
            List<string> devAddressedList = new List<string>();

            //ターゲットリストのチェック
            for (int i = 0; i < etherNetIPConnectionPointList.Count(); i++)
            {
                for (int j = 0; j < etherNetIPConnectionPointList[i].DeviceList.Count(); j++)
                {
                    // Unlike the validity check, empty rows are not skipped up front. An empty
                    // Device is never added to the list, so it cannot match, but the array loop
                    // below still runs from that value.
                    strDevName = etherNetIPConnectionPointList[i].DeviceList[j].Device;

                    //設定されているデバイス名リストの中に同じ名前があるか
                    if (devAddressedList.Contains(strDevName))
                    {
                        // Only the second and later occurrences are reported, and the row that
                        // first used an address gets no message. For example, rows using A, B, A
                        // give one warning, on the third row.
                        string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ConnectionList, i, -1);
                        string strMsg = string.Format(strIdWar, treeItemText);
                        listViewCheckResult.Items.Add(strMsg);
                        ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Base, i, j, EIP.DataClasses.EtherNetIP_ErrCtrl.Device, j);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                        isNgInCheck = true;
                    }
                    else if(!string.IsNullOrEmpty(strDevName)) //リストに要素追加
                    {
                        // Null or empty names are kept out of the list, so blank rows never count
                        // as duplicates of one another.
                        devAddressedList.Add(strDevName);                       
                    }

                    //配列デバイスを確認
                    for (int k = 1; k < etherNetIPConnectionPointList[i].DeviceList[j].Size; k++)
                    {
                        // Every address that Size expands to is also recorded. An array of Size 3
                        // starting at A reserves A, A+1 and A+2, so a later row starting at A+1 is
                        // reported. There is no break here, so each clashing derived address gives
                        // its own warning.
                        strDevName = EtherNetIPManager.Instance.FuncGlobalIncrementOperand(strDevName, 1);

                        //設定されているデバイス名リストの中に同じ名前があるか
                        if (devAddressedList.Contains(strDevName))
                        {
                            string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ConnectionList, i, j);
                            string strMsg = string.Format(strIdWar, treeItemText);
                            listViewCheckResult.Items.Add(strMsg);
                            ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Base, i, j, EIP.DataClasses.EtherNetIP_ErrCtrl.Device, j);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                            isNgInCheck = true;
                        }
                        else if(!string.IsNullOrEmpty(strDevName)) //リストに要素追加
                        {
                            devAddressedList.Add(strDevName);
                        }
                    }
                }
            }
            for (int i = 0; i < etherNetIPScanList.Count(); i++)
            {
                // Scan list entries whose UseTarget is 0 are left out, so their addresses neither
                // raise warnings nor reserve addresses against later entries.
                if (etherNetIPScanList[i].UseTarget == 0)
                    continue;

                for (int j = 0; j < etherNetIPScanList[i].ConList.Count(); j++)
                {
                    // Here the control register is recorded and compared independently of the
                    // device rows; the duplicate check does not nest the IN and OUT rows under the
                    // register as the validity check does.
                    strDevName = etherNetIPScanList[i].ConList[j].ControlRegister;
                    if (devAddressedList.Contains(strDevName))
                    {
                        string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                        string strMsg = string.Format(strIdWar, treeItemText);
                        listViewCheckResult.Items.Add(strMsg);
                        ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EIP.DataClasses.EtherNetIP_ErrCtrl.ControlRegister, -1);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                        isNgInCheck = true;
                    }
                    else if (!string.IsNullOrEmpty(strDevName)) //リストに要素追加
                    {
                        devAddressedList.Add(strDevName);
                    }
                    // This is the same five-address register block as in the validity check: the
                    // register plus its four following addresses, all reserved in
                    // devAddressedList.
                    for(int k = 1; k < 5; k++)
                    {
                        strDevName = EtherNetIPManager.Instance.FuncGlobalIncrementOperand(strDevName, 1);
                        // A register address that falls inside an earlier reserved block is
                        // reported here. One case is a register placed within the previous
                        // connection's five addresses.
                        if (devAddressedList.Contains(strDevName))
                        {
                            string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                            string strMsg = string.Format(strIdWar, treeItemText);
                            listViewCheckResult.Items.Add(strMsg);
                            ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EIP.DataClasses.EtherNetIP_ErrCtrl.ControlRegister, -1);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                            isNgInCheck = true;
                        }
                        else if (!string.IsNullOrEmpty(strDevName)) //リストに要素追加
                        {
                            devAddressedList.Add(strDevName);
                        }
                    }

                    // Input rows are checked after the connection's own register block. An input
                    // row that overlaps its own register block is therefore reported on the input
                    // row.
                    for (int k = 0; k < etherNetIPScanList[i].ConList[j].DeviceListIN.Count(); k++)
                    {
                        strDevName = etherNetIPScanList[i].ConList[j].DeviceListIN[k].Device;
                        //設定されているデバイス名リストの中に同じ名前があるか
                        if (devAddressedList.Contains(strDevName))
                        {
                            string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                            string strMsg = string.Format(strIdWar, treeItemText);
                            listViewCheckResult.Items.Add(strMsg);
                            ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EIP.DataClasses.EtherNetIP_ErrCtrl.DeviceIN, k);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                            isNgInCheck = true;
                        }
                        else if (!string.IsNullOrEmpty(strDevName)) //リストに要素追加
                        {
                            devAddressedList.Add(strDevName);
                        }
                        //配列デバイスを確認
                        for (int l = 1; l < etherNetIPScanList[i].ConList[j].DeviceListIN[k].Size; l++)
                        {
                            // Each derived input address is checked and reserved in turn. Unlike
                            // the validity check, the loop continues after a hit.
                            strDevName = EtherNetIPManager.Instance.FuncGlobalIncrementOperand(strDevName,1);

                            //設定されているデバイス名リストの中に同じ名前があるか
                            if (devAddressedList.Contains(strDevName))
                            {
                                string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                                string strMsg = string.Format(strIdWar, treeItemText);
                                listViewCheckResult.Items.Add(strMsg);
                                ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EIP.DataClasses.EtherNetIP_ErrCtrl.DeviceIN, k);
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                                isNgInCheck = true;
                            }
                            else if (!string.IsNullOrEmpty(strDevName)) //リストに要素追加
                            {
                                devAddressedList.Add(strDevName);
                            }
                        }
                    }
                    // As in the validity check, output rows count only for ExclusiveOwnerID and
                    // ExclusiveOwnerTAG connections. Output rows of other connections neither warn
                    // nor reserve addresses.
                    if ((etherNetIPScanList[i].ConList[j].Name == EIP.DataClasses.EtherNetIP_NameType.ExclusiveOwnerID) ||
                        (etherNetIPScanList[i].ConList[j].Name == EIP.DataClasses.EtherNetIP_NameType.ExclusiveOwnerTAG))
                    {
                        for (int k = 0; k < etherNetIPScanList[i].ConList[j].DeviceListOUT.Count(); k++)
                        {
                            strDevName = etherNetIPScanList[i].ConList[j].DeviceListOUT[k].Device;
                            //設定されているデバイス名リストの中に同じ名前があるか
                            if (devAddressedList.Contains(strDevName))
                            {
                                string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                                string strMsg = string.Format(strIdWar, treeItemText);
                                listViewCheckResult.Items.Add(strMsg);
                                ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EIP.DataClasses.EtherNetIP_ErrCtrl.DeviceOUT, k);
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                                isNgInCheck = true;
                            }
                            else if (!string.IsNullOrEmpty(strDevName)) //リストに要素追加
                            {
                                devAddressedList.Add(strDevName);
                            }
                            //配列デバイスを確認
                            for (int l = 1; l < etherNetIPScanList[i].ConList[j].DeviceListOUT[k].Size; l++)
                            {
                                // With no break, an output array that overlaps earlier addresses
                                // at several points produces one warning per overlapping address,
                                // all tagged with the same row k.
                                strDevName = EtherNetIPManager.Instance.FuncGlobalIncrementOperand(strDevName, 1);

                                //設定されているデバイス名リストの中に同じ名前があるか
                                if (devAddressedList.Contains(strDevName))
                                {
                                    string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, j);
                                    string strMsg = string.Format(strIdWar, treeItemText);
                                    listViewCheckResult.Items.Add(strMsg);
                                    ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, j, EIP.DataClasses.EtherNetIP_ErrCtrl.DeviceOUT, k);
                                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                                    isNgInCheck = true;
                                }
                                else if (!string.IsNullOrEmpty(strDevName)) //リストに要素追加
                                {
                                    devAddressedList.Add(strDevName);
                                }
                            }
                        }
                    }
                }
            }
            // These messages use the warning text, but the result is still false when any were
            // added, the same as for the error checks.
            if (!isNgInCheck)
            {
                returnFlag = true;
            }

            return returnFlag;
        }

        /// <summary>
        /// IPアドレス重複チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckIPaddressDuplicate()
        {
            // The result is true unless some in-use scan list entry shares its IP address with an
            // earlier in-use entry.
            bool returnFlag = false;
            bool isNgInCheck = false;
            //エラーコード
            string strIdErr = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_ERROR_2", "{{Error}} {0}: Configured IP address is duplicated.");

            // This list holds the non-empty IP addresses of the in-use entries seen so far.
            List<string> ipAddressedList = new List<string>();

            for (int i = 0; i < etherNetIPScanList.Count(); i++)
            {
                // Entries with UseTarget 0 take no part, so an unused adapter may hold the same
                // address as a used one without a message.
                if (etherNetIPScanList[i].UseTarget == 0)
                    continue;

                string ipAddress = etherNetIPScanList[i].IpAddress;
                // A null address becomes an empty string, and empty strings are never added to
                // ipAddressedList, so entries without an IP address are never reported as
                // duplicates.
                if (string.IsNullOrEmpty(ipAddress))
                    ipAddress = string.Empty;

                //設定されているIPアドレスリストの中に同じ名前があるか
                if (ipAddressedList.Contains(ipAddress))
                {
                    // The label and the tag both point at the adapter itself (sub index -1), with
                    // IPAddress as the field kind. Comparison is exact string equality, so two
                    // spellings of one address that differ only in leading zeros do not match.
                    string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, -1);
                    string strMsg = string.Format(strIdErr, treeItemText);
                    listViewCheckResult.Items.Add(strMsg);
                    ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, -1, EIP.DataClasses.EtherNetIP_ErrCtrl.IPAddress, -1);
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                    isNgInCheck = true;
                }
                else if (!string.IsNullOrEmpty(ipAddress)) //リストに要素追加
                {
                    ipAddressedList.Add(ipAddress);
                }
            }
            if (!isNgInCheck)
            {
                returnFlag = true;
            }
            return returnFlag;
        }

        /// <summary>
        /// Node名重複チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckNodeNameDuplicate()
        {
            // Node names are checked on every scan list entry, including those whose UseTarget is
            // 0, unlike the IP address check.
            bool returnFlag = false;
            bool isNgInCheck = false;
            //エラーコード
            string strIdErr = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_ERROR_4", "{{Error}} {0}: Configured Node name is duplicated.");

            // This list holds the non-empty node names seen so far, in scan list order.
            List<string> nameAddressedList = new List<string>();

            for (int i = 0; i < etherNetIPScanList.Count(); i++)
            {
                string nodeName = etherNetIPScanList[i].NodeName;
                // Null becomes empty, and empty names are never recorded, so unnamed adapters
                // never clash. Names are compared exactly, so case matters here.
                if (string.IsNullOrEmpty(nodeName))
                    nodeName = string.Empty;

                //設定されているNode名リストの中に同じ名前があるか
                if (nameAddressedList.Contains(nodeName))
                {
                    // Each later entry reusing an earlier name gets one message, tagged with the
                    // adapter index and NodeName as the field kind.
                    string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ScanList, i, -1);
                    string strMsg = string.Format(strIdErr, treeItemText);
                    listViewCheckResult.Items.Add(strMsg);
                    ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Adapter, i, -1, EIP.DataClasses.EtherNetIP_ErrCtrl.NodeName, -1);
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                    isNgInCheck = true;
                }
                else if (!string.IsNullOrEmpty(nodeName)) //リストに要素追加
                {
                    nameAddressedList.Add(nodeName);
                }
            }
            if (!isNgInCheck)
            {
                returnFlag = true;
            }
            return returnFlag;
        }

        /// <summary>
        /// タグ名・InstanceID・ConnectionPoint重複チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckTagnameInstanceIDConnectionPointDuplicate()
        {
            // Two independent passes over the connection points run here, one for tag names and
            // one for instance numbers. Both share one message text and one isNgInCheck flag.
            bool returnFlag = false;
            bool isNgInCheck = false;

            //エラーコード
            string strIdErr = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_ERROR_5", "{{Error}} {0}: Configured tag name or Instance ID is duplicated.");

            // タグ名
            List<string> tagnameList = new List<string>();

            for (int i = 0; i < etherNetIPConnectionPointList.Count(); i++)
            {
                // Only connection points with TagNameUse set take part, and those with an empty
                // tag name are skipped, so blank names never clash.
                if (etherNetIPConnectionPointList[i].TagNameUse)
                {
                    string tagName = etherNetIPConnectionPointList[i].TagName;
                    if (string.IsNullOrEmpty(tagName))
                        continue;

                    // Tag names are compared in upper case using the invariant culture, so Tag1
                    // and TAG1 count as the same name. The list stores the upper-cased form.
                    string uppercaseStr = tagName.ToUpperInvariant();
                    if (tagnameList.Contains(uppercaseStr))
                    {
                        string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ConnectionList, i, -1);
                        string strMsg = string.Format(strIdErr, treeItemText);
                        listViewCheckResult.Items.Add(strMsg);
                        ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Base, i, -1, EIP.DataClasses.EtherNetIP_ErrCtrl.TagName, -1);
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                        isNgInCheck = true;
                    }
                    else
                    {
                        // The first holder of a name is recorded and not reported, and each later
                        // holder gets one message with TagName as the field kind.
                        tagnameList.Add(uppercaseStr);
                    }
                }
            }

            // InstanceID
            List<string> instanceIDList = new List<string>();

            // The instance number pass covers every connection point, whether or not it uses a tag
            // name.
            for (int i = 0; i < etherNetIPConnectionPointList.Count(); i++)
            {
                // The number is compared in its string form. The empty-string handling after it
                // follows the same pattern as the other duplicate checks.
                string instanceID = etherNetIPConnectionPointList[i].InstanceNumber.ToString();
                if (string.IsNullOrEmpty(instanceID))
                    instanceID = string.Empty;

                //設定されているInstanceIDリストの中に同じ名前があるか
                if (instanceIDList.Contains(instanceID))
                {
                    // Each repeat of an earlier instance number gives one message on the later
                    // connection point. For example, instance numbers 100, 101, 100 give one
                    // message, on the third point.
                    string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ConnectionList, i, -1);
                    string strMsg = string.Format(strIdErr, treeItemText);
                    listViewCheckResult.Items.Add(strMsg);
                    ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Base, i, -1, EIP.DataClasses.EtherNetIP_ErrCtrl.InstanceID, -1);
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                    isNgInCheck = true;
                }
                else if (!string.IsNullOrEmpty(instanceID)) //リストに要素追加
                {
                    instanceIDList.Add(instanceID);
                }
            }

            if (!isNgInCheck)
            {
                returnFlag = true;
            }
            return returnFlag;
        }

        /// <summary>
        /// InstanceIDが決まった範囲以外になっていないかをチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckInvalidInstanceID()
        {
            // The result is true only when every connection point's instance number lies in one of
            // the allowed ranges. Each point outside them gets its own message.
            bool returnFlag = false;
            bool isNgInCheck = false;

            //エラーコード
            string strIdErr = EtherNetIPManager.Instance.FuncGetMLString(
                "ETHERNET_IP_ERROR_6", "{{Error}}: Instance ID should be 100 to 197, 240 to 255 or 768 to 1279.");

            // 「100 - 197, 240 - 255, 768 - 1279」のいずれかにして下さい。
            //無効なInstance ID

            for (int i = 0; i < etherNetIPConnectionPointList.Count(); i++)
            {
                int x = etherNetIPConnectionPointList[i].InstanceNumber;
                // The three ranges are inclusive at both ends. 100 and 197 pass but 198 fails; 240
                // and 255 pass but 256 fails; 768 and 1279 pass but 1280 fails. Values between the
                // ranges, such as 200 or 500, and anything below 100 are reported, while an
                // in-range value takes the empty branch and does nothing.
                if ((100 <= x && x <= 197) || (240 <= x && x <= 255) || (768 <= x && x <= 1279))
                {

                }
                else
                {
                    // The message format has no {0}, so treeItemText is passed but does not appear in the
                    // text.
                    string treeItemText = GetTreeItemString(EtherNetIP_ObjType.ConnectionList, i, -1);
                    string strMsg = string.Format(strIdErr, treeItemText);
                    listViewCheckResult.Items.Add(strMsg);
                    ListViewErrorInfoENIP lvei = new ListViewErrorInfoENIP(EtherNetIP_ObjType.Base, i, -1, EIP.DataClasses.EtherNetIP_ErrCtrl.InstanceID, -1);
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = lvei;
                    isNgInCheck = true;
                }
            }
            // This gives the same outcome as the single if in the other checks: false when any
            // message was added.
            if (isNgInCheck)
            {
                returnFlag = false;
            }
            else
            {
                returnFlag = true;
            }
            return returnFlag;
        }
        #endregion

        #region ■デバイス数カウント
        /// <summary>
        /// 入出力デバイス数をカウント
        /// </summary>
        /// <param name="controlDeviceList"></param>
        /// <returns></returns>
        uint GetAllocetedDeviceSize(out List<EIP.DataClasses.EtherNetIPDevice> controlDeviceList)
        {
            // controlDeviceList is passed straight on as the manager's out argument, so the list
            // created here is replaced by whatever the manager assigns.
            controlDeviceList = new List<EIP.DataClasses.EtherNetIPDevice>();
            // Counting is delegated to EtherNetIPManager using the EtherNetIPConnectionPointList
            // and EtherNetIPScanList properties, not the lower-case fields the checks above read.
            // The returned uint is the manager's result unchanged.
            return EtherNetIPManager.Instance.FuncGetAllocetedDeviceSize(EtherNetIPConnectionPointList, EtherNetIPScanList, out controlDeviceList);
        }
        #endregion
    }
}
