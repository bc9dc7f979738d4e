/*
 * Checks the BACnet/IP objects of the settings form for duplicate Object_Name values and helps the
 * user reach each reported error. CheckAllObjectName writes one line per duplicate into
 * listViewCheckResult and tags it with a ListViewErrorInfo. listViewCheckResult_MouseClick reads
 * that tag back, selects the matching node in advTreeBACnetObj, calls SelectChangeTab and passes
 * the property to ErrorFocusChange. The nine object lists (analog, binary and multi-state input,
 * output and value) are shared state read by the check, the click search and the context-menu
 * handlers, which enable Delete and Delete All from their counts. The rest are small form handlers
 * and helpers: tree right-click and Enter keys, the export popup, help from the help button and
 * F1, counting digits in a number text, turning a device name into an address string, and testing
 * an IP address against a pattern.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog : Form
    {
        #region リストビューチェックビュー判定用

        /// <summary>
        /// class名:ListViewErrorInfo
        /// 内容:リストビューチェックビュー判定用
        /// Version:1.0.0.0
        /// </summary>
        #endregion
        public class ListViewErrorInfo
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="datatype">データタイプ</param>
            /// <param name="id">id</param>
            /// <param name="info">属性値</param>
            public ListViewErrorInfo(Constants.BACnet_DataType datatype, uint id, string info, int? columnIndex = null)
            {
                // Stores the arguments as given. columnIndex defaults to null, which is what
                // CheckAllObjectName leaves it as, and the value goes unchanged to
                // ErrorFocusChange when the entry is clicked.
                DatType = datatype;
                Id = id;
                PropertyText = info;
                ColumnIndex = columnIndex;
            }

            #region プロパティ
            /// <summary>
            /// Chooses the branch in listViewCheckResult_MouseClick. None, Device and Network go to
            /// fixed tree positions; any other value is matched against the data nodes of that
            /// type.
            /// </summary>
            public Constants.BACnet_DataType DatType { get; set; }
            /// <summary>
            /// Compared with the number parsed from the identifier of the data list entry at a
            /// candidate node's position. It is not read for None, Device or Network.
            /// </summary>
            public uint Id { get; set; }
            /// <summary>
            /// Property name handed to ErrorFocusChange after navigation; CheckAllObjectName always
            /// sets it to Object_Name.
            /// </summary>
            public string PropertyText { get; set; }
            /// <summary>
            /// Column passed through to ErrorFocusChange; null unless the creator supplies one.
            /// </summary>
            public int? ColumnIndex { get; set; }
            #endregion
        }

        #region オブジェクト名重複チェック
        /// <summary>
        /// メンバー名 : CheckAllObjectName
        /// 内容 : オブジェクト名重複チェック
        /// Version:1.0.0.0
        /// </summary>
        private bool CheckAllObjectName()
        {
            // Becomes true only when no duplicate was found, so the method returns true exactly
            // when every checked name is unique.
            bool returnFlag = false;
            bool hasError = false;
            // The format and the error text are fetched once, before the loops. Each message
            // passes the identifier, the name, the literal Object_Name and this text as format
            // arguments 0 to 3, in that order.
            string messageFormat = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_FORMAT_0", "");
            string errorText = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_2", "");
            // Holds every name seen so far. ArrayList.Contains compares with Equals, so for
            // strings the match is exact and case-sensitive: Tank and tank do not count as
            // duplicates.
            ArrayList arrbuff = new ArrayList();
            string checkName = string.Empty;
            // The device object name is seeded first and is never reported itself. Any later
            // object with the same name is reported instead.
            checkName = bacnetIPDeviceData.Object_Name;
            arrbuff.Add(checkName);
            {
                #region ネットワークポート
                // The network port is checked before the object lists, so the order is device,
                // network port, then analog input, output and value, binary input, output and
                // value, multi-state input, output and value. The first holder of a name keeps it,
                // and only later holders are reported.
                checkName = bacnetIPNetworkPortData.Object_Name;
                if (arrbuff.Contains(checkName))
                {
                    //重複時
                    string errorMessage = string.Format(
                                        messageFormat,
                                        bacnetIPNetworkPortData.Object_Identifier,
                                        bacnetIPNetworkPortData.Object_Name,
                                        "Object_Name",
                                        errorText);
                    // The message is added before the tag is built, so Items[Count - 1] below
                    // refers to this new item.
                    listViewCheckResult.Items.Add(errorMessage);
                    // Everything from the fourth character on is taken as the number, so the
                    // identifier must have at least three characters for Substring. If that
                    // remainder is not an integer, the item stays without a tag and clicking it
                    // does nothing.
                    string strID = bacnetIPNetworkPortData.Object_Identifier.Substring(3);
                    int nId = -1;
                    if (int.TryParse(strID, out nId))
                    {
                        // Tagged Network with the parsed number. The click handler sends Network
                        // to a fixed tree position and does not use the number.
                        ListViewErrorInfo Info = new ListViewErrorInfo(BACnet_DataType.Network, (uint)nId, "Object_Name");
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = Info;
                    }
                    // Only the flag is set and scanning goes on, so every duplicate is listed in
                    // one pass.
                    hasError = true;
                }
                else
                {
                    // Only unseen names are added, so the buffer never holds a name twice. A third
                    // object with the same name is still reported, because the first copy stays in
                    // the buffer.
                    arrbuff.Add(checkName);
                }
                #endregion

                #region アナログ入力
                // Each object list repeats the network-port steps with its own BACnet_DataType in
                // the tag. Example: analog input names A, B, A give one report, for the third
                // entry; if the device is also named B, the second entry is reported as well.
                for (int i = 0; i < this.BACnetIPAnalogInputDataList.Count; i++)
                {
                    checkName = this.BACnetIPAnalogInputDataList[i].Object_Name;
                    if (arrbuff.Contains(checkName))
                    {
                        //重複時
                        string errorMessage = string.Format(
                                            messageFormat,
                                            this.BACnetIPAnalogInputDataList[i].Object_Identifier,
                                            this.BACnetIPAnalogInputDataList[i].Object_Name,
                                            "Object_Name",
                                            errorText);
                        listViewCheckResult.Items.Add(errorMessage);
                        string strID = this.BACnetIPAnalogInputDataList[i].Object_Identifier.Substring(3);
                        int nId = -1;
                        if (int.TryParse(strID, out nId))
                        {
                            ListViewErrorInfo Info = new ListViewErrorInfo(BACnet_DataType.AnalogInput, (uint)nId, "Object_Name");
                            // The AnalogInput type in the tag makes the click handler search only
                            // analog input data nodes.
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = Info;
                        }
                        hasError = true;
                    }
                    else
                    {
                        arrbuff.Add(checkName);
                    }
                }
                #endregion

                #region アナログ出力
                // Same steps as for analog inputs, tagged AnalogOutput.
                for (int i = 0; i < this.BACnetIPAnalogOutputDataList.Count; i++)
                {
                    checkName = this.BACnetIPAnalogOutputDataList[i].Object_Name;
                    if (arrbuff.Contains(checkName))
                    {
                        //重複時
                        string errorMessage = string.Format(
                                            messageFormat,
                                            this.BACnetIPAnalogOutputDataList[i].Object_Identifier,
                                            this.BACnetIPAnalogOutputDataList[i].Object_Name,
                                            "Object_Name",
                                            errorText);
                        listViewCheckResult.Items.Add(errorMessage);

                        string strID = this.BACnetIPAnalogOutputDataList[i].Object_Identifier.Substring(3);
                        int nId = -1;
                        if (int.TryParse(strID, out nId))
                        {
                            ListViewErrorInfo Info = new ListViewErrorInfo(BACnet_DataType.AnalogOutput, (uint)nId, "Object_Name");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = Info;
                        }
                        hasError = true;
                    }
                    else
                    {
                        arrbuff.Add(checkName);
                    }
                }
                #endregion

                #region アナログ値
                // Names from earlier lists are already in the buffer, so an analog value named
                // like an analog input is reported here, in the value section, and not at the
                // input.
                for (int i = 0; i < this.BACnetIPAnalogValueDataList.Count; i++)
                {
                    checkName = this.BACnetIPAnalogValueDataList[i].Object_Name;
                    if (arrbuff.Contains(checkName))
                    {
                        //重複時
                        string errorMessage = string.Format(
                                            messageFormat,
                                            this.BACnetIPAnalogValueDataList[i].Object_Identifier,
                                            this.BACnetIPAnalogValueDataList[i].Object_Name,
                                            "Object_Name",
                                            errorText);
                        listViewCheckResult.Items.Add(errorMessage);

                        string strID = this.BACnetIPAnalogValueDataList[i].Object_Identifier.Substring(3);
                        int nId = -1;
                        if (int.TryParse(strID, out nId))
                        {
                            ListViewErrorInfo Info = new ListViewErrorInfo(BACnet_DataType.AnalogValue, (uint)nId, "Object_Name");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = Info;
                        }
                        hasError = true;
                    }
                    else
                    {
                        arrbuff.Add(checkName);
                    }
                }
                #endregion

                #region バイナリ入力
                // Binary objects are checked against all analog, device and network port names as
                // well as each other.
                for (int i = 0; i < this.BACnetIPBinaryInputDataList.Count; i++)
                {
                    checkName = this.BACnetIPBinaryInputDataList[i].Object_Name;
                    if (arrbuff.Contains(checkName))
                    {
                        //重複時
                        string errorMessage = string.Format(
                                            messageFormat,
                                            this.BACnetIPBinaryInputDataList[i].Object_Identifier,
                                            this.BACnetIPBinaryInputDataList[i].Object_Name,
                                            "Object_Name",
                                            errorText);
                        listViewCheckResult.Items.Add(errorMessage);

                        string strID = this.BACnetIPBinaryInputDataList[i].Object_Identifier.Substring(3);
                        int nId = -1;
                        if (int.TryParse(strID, out nId))
                        {
                            ListViewErrorInfo Info = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)nId, "Object_Name");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = Info;
                        }
                        hasError = true;
                    }
                    else
                    {
                        arrbuff.Add(checkName);
                    }
                }
                #endregion

                #region バイナリ出力
                for (int i = 0; i < this.BACnetIPBinaryOutputDataList.Count; i++)
                {
                    checkName = this.BACnetIPBinaryOutputDataList[i].Object_Name;
                    if (arrbuff.Contains(checkName))
                    {
                        //重複時
                        string errorMessage = string.Format(
                                            messageFormat,
                                            this.BACnetIPBinaryOutputDataList[i].Object_Identifier,
                                            this.BACnetIPBinaryOutputDataList[i].Object_Name,
                                            "Object_Name",
                                            errorText);
                        listViewCheckResult.Items.Add(errorMessage);

                        string strID = this.BACnetIPBinaryOutputDataList[i].Object_Identifier.Substring(3);
                        int nId = -1;
                        if (int.TryParse(strID, out nId))
                        {
                            ListViewErrorInfo Info = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nId, "Object_Name");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = Info;
                        }
                        hasError = true;
                    }
                    else
                    {
                        arrbuff.Add(checkName);
                    }
                }
                #endregion

                #region バイナリ値
                for (int i = 0; i < this.BACnetIPBinaryValueDataList.Count; i++)
                {
                    checkName = this.BACnetIPBinaryValueDataList[i].Object_Name;
                    if (arrbuff.Contains(checkName))
                    {
                        //重複時
                        string errorMessage = string.Format(
                                            messageFormat,
                                            this.BACnetIPBinaryValueDataList[i].Object_Identifier,
                                            this.BACnetIPBinaryValueDataList[i].Object_Name,
                                            "Object_Name",
                                            errorText);
                        listViewCheckResult.Items.Add(errorMessage);

                        string strID = this.BACnetIPBinaryValueDataList[i].Object_Identifier.Substring(3);
                        int nId = -1;
                        if (int.TryParse(strID, out nId))
                        {
                            ListViewErrorInfo Info = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)nId, "Object_Name");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = Info;
                        }
                        hasError = true;
                    }
                    else
                    {
                        arrbuff.Add(checkName);
                    }
                }
                #endregion

                #region マルチステート入力
                // Multi-state lists come last, so a clash between a multi-state object and any
                // earlier object is always reported on the multi-state side.
                for (int i = 0; i < this.BACnetIPMultiStateInputDataList.Count; i++)
                {
                    checkName = this.BACnetIPMultiStateInputDataList[i].Object_Name;

                    if (arrbuff.Contains(checkName))
                    {
                        //重複時
                        string errorMessage = string.Format(
                                            messageFormat,
                                            this.BACnetIPMultiStateInputDataList[i].Object_Identifier,
                                            this.BACnetIPMultiStateInputDataList[i].Object_Name,
                                            "Object_Name",
                                            errorText);
                        listViewCheckResult.Items.Add(errorMessage);

                        string strID = this.BACnetIPMultiStateInputDataList[i].Object_Identifier.Substring(3);
                        int nId = -1;
                        if (int.TryParse(strID, out nId))
                        {
                            ListViewErrorInfo Info = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)nId, "Object_Name");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = Info;
                        }
                        hasError = true;
                    }
                    else
                    {
                        arrbuff.Add(checkName);
                    }
                }
                #endregion

                #region マルチステート出力
                for (int i = 0; i < this.BACnetIPMultiStateOutputDataList.Count; i++)
                {
                    checkName = this.BACnetIPMultiStateOutputDataList[i].Object_Name;
                    if (arrbuff.Contains(checkName))
                    {
                        //重複時
                        string errorMessage = string.Format(
                                            messageFormat,
                                            this.BACnetIPMultiStateOutputDataList[i].Object_Identifier,
                                            this.BACnetIPMultiStateOutputDataList[i].Object_Name,
                                            "Object_Name",
                                            errorText);
                        listViewCheckResult.Items.Add(errorMessage);

                        string strID = this.BACnetIPMultiStateOutputDataList[i].Object_Identifier.Substring(3);
                        int nId = -1;
                        if (int.TryParse(strID, out nId))
                        {
                            ListViewErrorInfo Info = new ListViewErrorInfo(BACnet_DataType.MultiStateOutput, (uint)nId, "Object_Name");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = Info;
                        }
                        hasError = true;
                    }
                    else
                    {
                        arrbuff.Add(checkName);
                    }
                }
                #endregion

                #region マルチステート値
                for (int i = 0; i < this.BACnetIPMultiStateValueDataList.Count; i++)
                {
                    checkName = this.BACnetIPMultiStateValueDataList[i].Object_Name;
                    if (arrbuff.Contains(checkName))
                    {
                        //重複時
                        string errorMessage = string.Format(
                                            messageFormat,
                                            this.BACnetIPMultiStateValueDataList[i].Object_Identifier,
                                            this.BACnetIPMultiStateValueDataList[i].Object_Name,
                                            "Object_Name",
                                            errorText);
                        listViewCheckResult.Items.Add(errorMessage);

                        string strID = this.BACnetIPMultiStateValueDataList[i].Object_Identifier.Substring(3);
                        int nId = -1;
                        if (int.TryParse(strID, out nId))
                        {
                            ListViewErrorInfo Info = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nId, "Object_Name");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = Info;
                        }
                        hasError = true;
                    }
                    else
                    {
                        arrbuff.Add(checkName);
                    }
                }
                #endregion
            }

            //ErrorListが0件ならOKにする
            if (!hasError)
            {
                // hasError is set only inside the duplicate branches, so true here also covers the
                // case where all nine lists are empty.
                returnFlag = true;
            }

            return returnFlag;
        }
        #endregion

        #region デバイス名からデバイス番号を作るメソッド
        /// <summary>
        /// メソッド名 : GetDeviceDataString
        /// 内容:SVBの設定からデバイス名を分解しデバイス番号を作成して返す
        /// Version:1.0.0.0
        /// </summary>
        /// <param name="strdevice">この変数はstringです</param>
        /// <return>return string</return>
        private string GetDeviceDataString(string strdevice)
        {
            // Stays null unless the start type is WindLDR; in that case null is what
            // GetAllocationNumber receives below.
            object symbolTable = null;
            //SVBのテーブルを取得する
            if (BACNetManager.Instance.StartingType == StartType.WindLDR)
            {
                // -1 is passed as the second argument as shown. When no table comes back, the
                // input is returned unchanged.
                symbolTable = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, -1);
                if (symbolTable == null)
                {
                    return strdevice;
                }
            }
            // The input is used as the symbol name as given. strdevice must not be null, since its
            // Length is read next.
            string setSymbolname = strdevice;

            //入力値長さ20文字以内チェック
            if (setSymbolname.Length > 20)
            {
                // Names longer than 20 characters skip conversion and are returned as given.
                return strdevice;
            }

            //シンボル入力値を番地に変換する
            string convStr = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormat(setSymbolname);
            if (convStr == "0")
            {
                // On "0" the text is looked up as a symbol name. A null or empty lookup falls back
                // to the original text.
                string retVar = BACNetManager.Instance.GetAllocationNumber(symbolTable, setSymbolname);
                if (string.IsNullOrEmpty(retVar))
                {
                    return strdevice;
                }
                return retVar;
            }
            return convStr;

        }
        #endregion

        #region MouseDown変更時処理
        /// <summary>
        /// advTreeBACnetObj_NodeMouseDown
        /// 内容:右ボタンだったら現在選択中のNodeを保持する
        /// Version:1.0.0.0
        /// </summary>
        /// <param name="sender">この変数はobjectです</param>
        /// <param name="e">この変数はTreeNodeMouseEventArgsです</param>
        /// <return></return>
        private void advTreeBACnetObj_NodeMouseDown(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            // Only right-clicks are handled; other buttons leave BeforeSelectedNode as it was.
            if (e.Button == MouseButtons.Right)
            {
                //右クリックしたとき
                DevComponents.AdvTree.Node clickNode = e.Node;
                if (clickNode != null)
                {
                    // Stores the tree's current SelectedNode, not the node under the mouse
                    // (e.Node). The clicked node's text is only written to the console.
                    BeforeSelectedNode = advTreeBACnetObj.SelectedNode;
                    Console.WriteLine(clickNode.Text);
                }
            }
        }
        #endregion
        #region KeyDown変更時処理
        /// <summary>
        /// advTreeBACnetObj_KeyDown
        /// 内容:EnterならNodeを変更したのち、OKボタンにFocus。
        /// Version:1.0.0.0
        /// </summary>
        /// <param name="sender">この変数はobjectです</param>
        /// <param name="e">この変数はKeyEventArgsです</param>
        /// <return></return>
        private void advTreeBACnetObj_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Return and Keys.Enter are the same value. KeyCode excludes modifiers, so
            // Shift+Enter or Ctrl+Enter also pass this test.
            if (e.KeyCode == Keys.Return)
            {
                Console.WriteLine("advTreeBACnetObj_KeyDown Keys.Enter");
                // The tab is switched before focus moves, so focus lands on the OK button after
                // SelectChangeTab has run.
                this.SelectChangeTab();
                this.btnOk.Focus();
            }
        }
        #endregion

        #region 小数桁数の取得
        /// <summary>
        /// 小数桁数の取得
        /// </summary>
        /// <param name="checkVal"></param>
        /// <returns></returns>
        private int GetFloatNumberOfDigits(string checkVal)
        {
            //floatに変換、できなかったら-1を返す
            float convVal = 0;
            // float.TryParse without a culture argument uses the current culture. Any text it
            // rejects gives -1, which sets invalid input apart from every count, since counts are
            // zero or more.
            if (!float.TryParse(checkVal, out convVal))
            {
                return -1;
            }
            //eを指数表記とみなし、eがあったら指数部分から桁数を取得し、返す
            int floatIndex = checkVal.IndexOf("e", StringComparison.OrdinalIgnoreCase);
            // Without a minus sign, only the exponent digits count: 1e5 and 1e+5 both give 5,
            // because the plus sign is stripped with the other non-digits.
            if (floatIndex != -1)
            {
                //(マイナス)があるか判定
                int minusDot = checkVal.IndexOf("-", StringComparison.OrdinalIgnoreCase);
                // The first minus found may be the sign of the number or of the exponent. Example:
                // 1.5e-3 has its first minus at index 4, not 0, so the digits from there (3) plus
                // one give 4.
                if (minusDot != -1)
                {
                    //(マイナス)が先頭か判定
                    if (minusDot == 0)
                    {
                        //頭にマイナスが有るので、その次から再度マイナスを検索する
                        minusDot = checkVal.Substring(minusDot + 1).IndexOf("-", StringComparison.OrdinalIgnoreCase);
                        if (minusDot != -1)
                        {
                            // Example: -1.5e-3 has another minus after the sign, so the digits
                            // after e (3) plus one give 4.
                            return int.Parse(Regex.Replace(checkVal.Substring(floatIndex), @"[^\d]", "")) + 1;
                        }
                        else
                        {
                            // Example: -1.5e3 has no second minus, so the result is the exponent
                            // digits alone, 3.
                            return int.Parse(Regex.Replace(checkVal.Substring(floatIndex), @"[^\d]", ""));
                        }
                    }
                    else
                    {
                        //マイナス検索した位置から数字を取得し1を足して返す
                        return (int.Parse(Regex.Replace(checkVal.Substring(minusDot), @"[^\d]", ""))) + 1;
                    }
                }
                else
                {
                    //マイナスが無ければ、指数部分の数字を取得し、返す(プラスの場合はここで処理)
                    return int.Parse(Regex.Replace(checkVal.Substring(floatIndex), @"[^\d]", ""));
                }
            }
            // Without an exponent, every digit is counted on both sides of the decimal point: 1.25
            // gives 3 and -10.5 gives 3, since signs, separators and the point are removed first.
            return Regex.Replace(checkVal, @"[^\d]", "").Length;
        }
        #endregion

        #region リストビューのクリックメソッド
        /// <summary>
        /// listViewCheckResult_MouseClick
        /// 内容:エラーを選択した時、項目の設定画面に遷移する
        /// Version:1.0.0.0
        /// </summary>
        /// <param name="sender">この変数はobjectです</param>
        /// <param name="e">この変数はMouseEventArgsです</param>
        /// <return></return>
        private void listViewCheckResult_MouseClick(object sender, MouseEventArgs e)
        {
            // Returns at once when the list is empty, when nothing is selected, or when the
            // selected item has no ListViewErrorInfo tag, such as a duplicate whose identifier did
            // not parse.
            if (this.listViewCheckResult.Items.Count <= 0)
            {
                return;
            }

            // Only the first selected item is used; any other selected items are ignored.
            ListViewItem selectedItem = this.listViewCheckResult.SelectedItems.Count > 0 ? this.listViewCheckResult.SelectedItems[0] : null;
            #region TagがNullならいったん抜ける
            if (selectedItem == null)
            {
                return;
            }
            var info = selectedItem.Tag as ListViewErrorInfo;
            if (info == null)
            {
                return;
            }
            #endregion

            //TAGが何だったかで処理を行う
            if (info.DatType == Constants.BACnet_DataType.None)
            {
                //デバイス
                if (this.advTreeBACnetObj.Nodes.Count != 0)
                {
                    // None maps to the first root node of the tree.
                    this.advTreeBACnetObj.SelectedNode = this.advTreeBACnetObj.Nodes[0];
                }

                // The node is selected first, then SelectChangeTab runs, then ErrorFocusChange
                // receives the stored type, property text and column. Every branch keeps this
                // order.
                this.SelectChangeTab();
                ErrorFocusChange(info.DatType, info.PropertyText, info.ColumnIndex);
            }
            else if (info.DatType == Constants.BACnet_DataType.Device)
            {
                //デバイスオブジェクト
                if (this.advTreeBACnetObj.Nodes.Count >= 2 && this.advTreeBACnetObj.Nodes[1].Nodes.Count != 0)
                {
                    // Device maps to the first child of the second root node; the count check
                    // keeps both indexes in range.
                    this.advTreeBACnetObj.SelectedNode = this.advTreeBACnetObj.Nodes[1].Nodes[0];
                }

                this.SelectChangeTab();
                ErrorFocusChange(info.DatType, info.PropertyText, info.ColumnIndex);
            }
            else if (info.DatType == Constants.BACnet_DataType.Network)
            {
                //ネットワーク
                if (this.advTreeBACnetObj.Nodes.Count >= 2 && this.advTreeBACnetObj.Nodes[1].Nodes.Count != 0)
                {
                    // Network maps to the second child of the second root node.
                    this.advTreeBACnetObj.SelectedNode = this.advTreeBACnetObj.Nodes[1].Nodes[1];
                }

                this.SelectChangeTab();
                ErrorFocusChange(info.DatType, info.PropertyText, info.ColumnIndex);
            }
            else
            {
                // Every other type is found by searching the tree for a data node of that type
                // whose list entry carries the same identifier number.
                uint Id = info.Id;
                var type = info.DatType;
                char[] separator = { '_' };
                string PropertyText = info.PropertyText;


                // Only nodes exactly three levels deep (root, child, grandchild) are examined, so
                // data nodes at any other depth are never matched.
                DevComponents.AdvTree.NodeCollection nodeCollection = this.advTreeBACnetObj.Nodes;
                //最上層のループ
                for (int i = 0, count = nodeCollection.Count; i < count; ++i)
                {
                    //オブジェクトのループ
                    for (int j = 0, countj = nodeCollection[i].Nodes.Count; j < countj; ++j)
                    {
                        //その下のノードのループ
                        for (int k = 0, countk = nodeCollection[i].Nodes[j].Nodes.Count; k < countk; ++k)
                        {
                            //中身を取り出して確認
                            Node node = nodeCollection[i].Nodes[j].Nodes[k];
                            // Nodes whose Tag is not a BACnet_TreeInfo, or that are not Data nodes
                            // of the wanted type, are skipped.
                            BACnet_TreeInfo treeInfo = node.Tag as BACnet_TreeInfo;
                            //判定して上げる
                            if (treeInfo != null && treeInfo.objectType == BACnet_ObjType.Data && treeInfo.datType == type)
                            {
                                //これが参照すべきデータ
                                bool bnext = false;
                                uint u32tmp = 0;
                                // k, the node's position among its siblings, is used as the index
                                // into the list of the same type, so the tree order must follow
                                // the list order. A k at or beyond the list's Count leaves bnext
                                // false.
                                switch (treeInfo.datType)
                                {
                                    case Constants.BACnet_DataType.AnalogInput:
                                        if (k < this.bacnetIPAnalogInputDataList.Count())
                                        {
                                            // The number is the text after the first underscore,
                                            // parsed with int.Parse, so each identifier needs an
                                            // underscore followed by an integer. For an identifier
                                            // such as AI_5 this gives 5, the same number
                                            // CheckAllObjectName takes from the fourth character
                                            // on.
                                            u32tmp = (uint)int.Parse(this.bacnetIPAnalogInputDataList[k].Object_Identifier.Split(separator)[1]);
                                            if (Id == u32tmp)
                                            {
                                                bnext = true;
                                            }
                                        }
                                        break;
                                    case Constants.BACnet_DataType.AnalogOutput:
                                        if (k < this.bacnetIPAnalogOutputDataList.Count())
                                        {
                                            u32tmp = (uint)int.Parse(this.bacnetIPAnalogOutputDataList[k].Object_Identifier.Split(separator)[1]);
                                            if (Id == u32tmp)
                                            {
                                                bnext = true;
                                            }
                                        }
                                        break;
                                    case Constants.BACnet_DataType.AnalogValue:
                                        if (k < this.bacnetIPAnalogValueDataList.Count())
                                        {
                                            u32tmp = (uint)int.Parse(this.bacnetIPAnalogValueDataList[k].Object_Identifier.Split(separator)[1]);
                                            if (Id == u32tmp)
                                            {
                                                bnext = true;
                                            }
                                        }
                                        break;
                                    case Constants.BACnet_DataType.BinaryInput:
                                        if (k < this.bacnetIPBinaryInputDataList.Count())
                                        {
                                            u32tmp = (uint)int.Parse(this.bacnetIPBinaryInputDataList[k].Object_Identifier.Split(separator)[1]);
                                            if (Id == u32tmp)
                                            {
                                                bnext = true;
                                            }
                                        }
                                        break;
                                    case Constants.BACnet_DataType.BinaryOutput:
                                        if (k < this.bacnetIPBinaryOutputDataList.Count())
                                        {
                                            u32tmp = (uint)int.Parse(this.bacnetIPBinaryOutputDataList[k].Object_Identifier.Split(separator)[1]);
                                            if (Id == u32tmp)
                                            {
                                                bnext = true;
                                            }
                                        }
                                        break;
                                    case Constants.BACnet_DataType.BinaryValue:
                                        if (k < this.bacnetIPBinaryValueDataList.Count())
                                        {
                                            u32tmp = (uint)int.Parse(this.bacnetIPBinaryValueDataList[k].Object_Identifier.Split(separator)[1]);
                                            if (Id == u32tmp)
                                            {
                                                bnext = true;
                                            }
                                        }
                                        break;
                                    case Constants.BACnet_DataType.MultiStateInput:
                                        if (k < this.bacnetIPMultiStateInputDataList.Count())
                                        {
                                            u32tmp = (uint)int.Parse(this.bacnetIPMultiStateInputDataList[k].Object_Identifier.Split(separator)[1]);
                                            if (Id == u32tmp)
                                            {
                                                bnext = true;
                                            }
                                        }
                                        break;
                                    case Constants.BACnet_DataType.MultiStateOutput:
                                        if (k < this.bacnetIPMultiStateOutputDataList.Count())
                                        {
                                            u32tmp = (uint)int.Parse(this.bacnetIPMultiStateOutputDataList[k].Object_Identifier.Split(separator)[1]);
                                            if (Id == u32tmp)
                                            {
                                                bnext = true;
                                            }
                                        }
                                        break;
                                    case Constants.BACnet_DataType.MultiStateValue:
                                        if (k < this.bacnetIPMultiStateValueDataList.Count())
                                        {
                                            u32tmp = (uint)int.Parse(this.bacnetIPMultiStateValueDataList[k].Object_Identifier.Split(separator)[1]);
                                            if (Id == u32tmp)
                                            {
                                                bnext = true;
                                            }
                                        }
                                        break;
                                }
                                //IDが一致してたら
                                if (bnext)
                                {
                                    // The loops do not stop after a match. If several nodes match,
                                    // each is selected and focused in turn, and the last one stays
                                    // selected.
                                    this.advTreeBACnetObj.SelectedNode = node;
                                    this.SelectChangeTab();
                                    //フォーカス移動
                                    ErrorFocusChange(type, PropertyText, info.ColumnIndex);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region エクスポートボタンのメソッド
        /// <summary>
        /// メソッド名 : btnExport_Click
        /// 内容 : エクスポートボタンをクリックするとPopupする
        /// Version:1.0.0.0
        /// </summary>
        /// <param name="sender">この引数はobjectです</param>
        /// <param name="e">この引数はeventArgsです</param>
        /// <return>returnはvoidです</return>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The check compares references with EventArgs.Empty. The popup opens only when the
            // click was raised with that exact instance, not with a new or derived EventArgs.
            EventArgs cea = e as EventArgs;
            if (cea != null && cea == EventArgs.Empty)
            {
                // The button's bottom-left corner is given in its parent's coordinates and
                // converted with the form's PointToScreen, so the popup sits under the button when
                // the form is that parent.
                Point point = new Point(btnExport.Left, btnExport.Bottom);
                btnExport.Popup(this.PointToScreen(point));
            }
        }
        #endregion

        #region コンテキストメニュー制御
        /// <summary>
        /// メソッド名 : contextMenuObjList_PopupOpen
        /// 内容 : 全削除可能な状態か判断する
        /// Version:1.0.0.0
        /// </summary>
        /// <param name="sender">この引数はobjectです</param>
        /// <param name="e">この引数はPopupOpenEventArgsです</param>
        /// <return>returnはvoidです</return>
        private void contextMenuObjList_PopupOpen(object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            //設定の合計がゼロなら削除不可
            if (this.bacnetIPAnalogInputDataList.Count +
                this.bacnetIPAnalogOutputDataList.Count +
                this.bacnetIPAnalogValueDataList.Count +
                this.bacnetIPBinaryInputDataList.Count +
                this.bacnetIPBinaryOutputDataList.Count +
                this.bacnetIPBinaryValueDataList.Count +
                this.bacnetIPMultiStateInputDataList.Count +
                this.bacnetIPMultiStateOutputDataList.Count +
                this.bacnetIPMultiStateValueDataList.Count == 0)
            {
                //全削除無効
                toolStripItemDeletAll.Enabled = false;
                return;
            }
            // Reached only when the nine lists hold at least one entry between them. Device and
            // network port data are not in the sum, so with only those, Delete All stays disabled.
            toolStripItemDeletAll.Enabled = true;
        }

        /// <summary>
        /// メソッド名 : contextMenuDeviceList_PopupOpen
        /// 内容 : 削除可能な状態か判断する
        /// Version:1.0.0.0
        /// </summary>
        /// <param name="sender">この引数はobjectです</param>
        /// <param name="e">この引数はPopupOpenEventArgsです</param>
        /// <return>returnはvoidです</return>
        private void contextMenuDeviceList_PopupOpen(object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            //選択ノードがnullなら削除有効
            Node selectedNode = this.advTreeBACnetObj.SelectedNode;
            if (selectedNode == null)
            {
                // With no selected node, Delete is enabled.
                this.toolStripItemDelete.Enabled = true;
                return;
            }

            //リストでないなら削除有効
            BACnet_TreeInfo tag = selectedNode.Tag as BACnet_TreeInfo;
            // The tag is read without a null check, so every node that can be selected is expected
            // to carry a BACnet_TreeInfo. Any node that is not a List node leaves Delete enabled.
            if (tag.objectType != BACnet_ObjType.List)
            {
                this.toolStripItemDelete.Enabled = true;
                return;
            }

            //ListItem箇所のツリー上では選択位置のオブジェクトが削除可能なら削除有効
            if (tag.datType == BACnet_DataType.AnalogInput)
            {
                // For a list node, Delete is enabled exactly when the list of that node's data
                // type has entries; all nine types follow this pattern.
                if (bacnetIPAnalogInputDataList.Count == 0)
                {
                    this.toolStripItemDelete.Enabled = false;
                    return;
                }
                this.toolStripItemDelete.Enabled = true;
                return;
            }
            if (tag.datType == BACnet_DataType.AnalogOutput)
            {
                if (bacnetIPAnalogOutputDataList.Count == 0)
                {
                    this.toolStripItemDelete.Enabled = false;
                    return;
                }
                this.toolStripItemDelete.Enabled = true;
                return;
            }
            if (tag.datType == BACnet_DataType.AnalogValue)
            {
                if (bacnetIPAnalogValueDataList.Count == 0)
                {
                    this.toolStripItemDelete.Enabled = false;
                    return;
                }
                this.toolStripItemDelete.Enabled = true;
                return;
            }
            if (tag.datType == BACnet_DataType.BinaryInput)
            {
                if (bacnetIPBinaryInputDataList.Count == 0)
                {
                    this.toolStripItemDelete.Enabled = false;
                    return;
                }
                this.toolStripItemDelete.Enabled = true;
                return;
            }
            if (tag.datType == BACnet_DataType.BinaryOutput)
            {
                if (bacnetIPBinaryOutputDataList.Count == 0)
                {
                    this.toolStripItemDelete.Enabled = false;
                    return;
                }
                this.toolStripItemDelete.Enabled = true;
                return;
            }
            if (tag.datType == BACnet_DataType.BinaryValue)
            {
                if (bacnetIPBinaryValueDataList.Count == 0)
                {
                    this.toolStripItemDelete.Enabled = false;
                    return;
                }
                this.toolStripItemDelete.Enabled = true;
                return;
            }
            if (tag.datType == BACnet_DataType.MultiStateInput)
            {
                if (bacnetIPMultiStateInputDataList.Count == 0)
                {
                    this.toolStripItemDelete.Enabled = false;
                    return;
                }
                this.toolStripItemDelete.Enabled = true;
                return;
            }
            if (tag.datType == BACnet_DataType.MultiStateOutput)
            {
                if (bacnetIPMultiStateOutputDataList.Count == 0)
                {
                    this.toolStripItemDelete.Enabled = false;
                    return;
                }
                this.toolStripItemDelete.Enabled = true;
                return;
            }
            if (tag.datType == BACnet_DataType.MultiStateValue)
            {
                if (bacnetIPMultiStateValueDataList.Count == 0)
                {
                    this.toolStripItemDelete.Enabled = false;
                    return;
                }
                this.toolStripItemDelete.Enabled = true;
                return;
            }
            //それ以外の時、まずここにはいることがない
            this.toolStripItemDelete.Enabled = true;
        }
        #endregion

        #region IPアドレスの正誤判定用メソッド
        /// <summary>
        /// メソッド名 : IsValidIPAddress
        /// 内容 : Ipアドレスの誤判定
        /// Version:1.0.0.0
        /// </summary>
        /// <param name="ipaddress">この引数はstringです</param>
        /// <return>returnはboolです</return>
        private bool IsValidIPAddress(string ipaddress)
        {
            bool retvar = true;
            // A match against regexErrorIPAddress makes the result false, and any other text gives
            // true. Regex.IsMatch throws ArgumentNullException for a null input.
            if (Regex.IsMatch(ipaddress, regexErrorIPAddress))
            {
                retvar = false;
            }
            else
            {
                retvar = true;
            }
            return retvar;
        }
        #endregion

        #region ヘルプボタンのイベントハンドラ
        /// <summary>
        /// メソッド名 : BACnetIPSettingDialog_HelpButtonClicked
        /// 内容 : ヘルプボタンがクリックされた時の処理
        /// Version:1.0.0.0
        /// </summary>
        /// <param name="sender">この引数はobjectです</param>
        /// <param name="e">この引数はCancelEventArgsです</param>
        /// <return>returnはvoidです</return>
        private void BACnetIPSettingDialog_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Receives this form and the two numbers shown. sender and e are not read, which lets
            // ProcessCmdKey call this with null arguments; e.Cancel is left unchanged.
            BACNetManager.Instance.ShowHelp(this, 12, 909);
        }
        #endregion

        #region F1押下時
        /// <summary>
        /// F1キーが押下されたときの処理
        /// ダイアログのHelpボタンクリックされるのと同様の動きとする
        /// F1以外の時は基底クラスに処理を投げる
        /// </summary>
        /// <param name="msg">押された文字</param>
        /// <param name="keyData">キーデータ</param>
        /// <returns>処理結果</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData includes modifier flags, so only plain F1 matches here; Shift+F1 or Ctrl+F1
            // go to the base class.
            if (keyData == Keys.F1)
            {
                BACnetIPSettingDialog_HelpButtonClicked(null, null);
                // Returning true marks the key as handled, so the base class and the focused
                // control do not process this F1.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region コンテキストメニュー
        /// <summary>
        /// メソッド名 : contextMenuObject_PopupOpen
        /// 内容 : ポップアップ表示時の処理(現状処理なし)
        /// Version:1.0.0.0
        /// </summary>
        /// <param name="sender">この引数はobjectです</param>
        /// <param name="e">この引数はPopupOpenEventArgsです</param>
        /// <return>returnはvoidです</return>
        private void contextMenuObject_PopupOpen(object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            //現状特に制限することがないので、そのまま返す
            return;
        }
        #endregion
    }
}
