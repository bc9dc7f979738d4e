/*
 * Validates one binary-input object row for the BACnet/IP settings dialog, in one of two modes
 * chosen by bImport. The identifier must be "BI_" followed by an in-range number. On import it
 * must also not collide with any row already in BACnetIPBinaryInputDataList; failing any of these
 * returns false in both modes and reports nothing. Next the properties are checked in a fixed
 * order: the text properties by UTF-8 length, the device-linked properties by machine type and
 * operand kind, and finally the Reliability value. On import the first failure returns false; in
 * check mode each failure adds a tagged row to listViewCheckResult and checking continues, so one
 * call can report several problems.
 */
using DevComponents.DotNetBar;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using GartaVan.BACNet;
using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;
using GartaVan.Functions;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog : Form
    {
        /// <summary>
        /// BinaryInputのチェック
        /// </summary>
        /// <param name="bacnetIPBinaryInputData">BACnetIPBinaryInputData</param>
        /// <param name="bImport">インポート</param>
        /// <returns>true:正常, false:異常</returns>
        private bool CheckBinaryInputData(BACnetIPBinaryInputData bacnetIPBinaryInputData, bool bImport = true)
        {
            //インポートファイル読込結果、エラーのないファイルはtrue
            bool result_import = false;

            //エラー判定
            bool int_result = false;

            // Object_Identifier is the only source of the instance number, and every error entry
            // further down is keyed by the number parsed from it, so these identifier checks must
            // pass before any property is examined.
            string bacnetBinaryInputInstanceNo = bacnetIPBinaryInputData.Object_Identifier;
            // A null or empty identifier fails in both modes. Unlike the property checks below,
            // identifier failures add no row to listViewCheckResult, so the caller sees only the
            // false result.
            if (String.IsNullOrEmpty(bacnetBinaryInputInstanceNo)) return result_import;

            // The prefix test is case-sensitive, so an identifier such as "bi_5" is rejected here.
            if (!bacnetBinaryInputInstanceNo.StartsWith("BI_")) return result_import;
            // "BI_" alone has length 3, so at least one character must follow the prefix for there
            // to be anything to parse.
            if (bacnetBinaryInputInstanceNo.Length < 4) return result_import;   //インスタンス番号無し

            // For "BI_12" the substring taken here is "12".
            string instanceNo_wk = bacnetBinaryInputInstanceNo.Substring(3);  //インスタンス番号
            // The -1 is overwritten by TryParse; if parsing fails the method returns before
            // instanceNo is ever used.
            int instanceNo = -1;
            // int.TryParse with its default styles allows leading and trailing white space and a
            // leading sign, so "BI_ 12" also yields 12. Letters, decimal points, or values beyond
            // the int range fail here.
            if (!int.TryParse(instanceNo_wk, out instanceNo)) return result_import;   //数値変換エラー
            // Both bounds are inclusive: OBJCT_ID_MIN and OBJCT_ID_MAX themselves pass, while one
            // below the minimum or one above the maximum fails.
            if ((instanceNo < OBJCT_ID_MIN) || (OBJCT_ID_MAX < instanceNo)) return result_import;   //範囲外エラー

            // Duplicates are checked only on import. The row being checked must not be in
            // BACnetIPBinaryInputDataList yet, or it would match itself and always be rejected.
            // The comparison is on the parsed number, so "BI_5" and "BI_05" are duplicates.
            if (bImport)    //インポートファイル読込
            {
                //インポートファイルのインスタンス番号重複チェック
                //-----------------------------------------------------
                for (int l = 0; l < BACnetIPBinaryInputDataList.Count; l++)
                {
                    // Each existing row is compared with the one being checked. The first match
                    // ends the check with false and no message, so on import a duplicate is
                    // dropped silently.
                    string instanceNo_wk1 = BACnetIPBinaryInputDataList[l].Object_Identifier;
                    if (bacnetBinaryInputInstanceNo == instanceNo_wk1 || IsSameObjectNumber(instanceNo_wk1, "BI_", instanceNo)) return result_import;   //重複エラー
                }
                //-----------------------------------------------------
            }

            // These resources are read once per call and shared by every message below. Each call
            // to format_1 supplies four arguments in this order: identifier, Object_Name, property
            // label, message text.
            string format_1 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_FORMAT_0", "");
            // err_msg_1 is used wherever a value is present but not accepted: a wrong allocation
            // number, an invalid operand, or a rejected Reliability value.
            string err_msg_1 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_0", "");
            // err_msg_2 is used wherever a required value is empty.
            string err_msg_2 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_1", "");
            // err_msg_4 is used only for the byte-length limit on Object_Name, Description and
            // Device_Type.
            string err_msg_4 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_3", "");

            //Object_Name
            if (!String.IsNullOrEmpty(bacnetIPBinaryInputData.Object_Name))
            {
                // Length is measured in UTF-8 bytes, not characters. Ten ASCII letters count as 10
                // bytes, but ten Japanese kana count as 30, so a name can exceed OBJCT_STRLENMAX
                // while still looking short on screen.
                if ((short)Encoding.UTF8.GetBytes(bacnetIPBinaryInputData.Object_Name).Count() > OBJCT_STRLENMAX)
                {
                    // On import the first over-long value rejects the whole row at once. In check
                    // mode the problem is listed and the remaining properties are still examined.
                    if (!bImport)   //インポートファイル以外
                    {

                        // The identifier and the name are shown as entered, so the user can locate
                        // the offending row in the list by either one.
                        string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Object_Name", err_msg_4);

                        this.listViewCheckResult.Items.Add(summary);
                        // The entry just added is always the last item, so index Count - 1 reaches
                        // it. The tag records object type, parsed instance number and property
                        // name alongside the displayed text.
                        ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Object_Name");
                        this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                        // int_result only ever changes from false to true. Once set, the call
                        // returns false at the end, even though the later properties are still
                        // checked and may add more entries.
                        int_result = true;
                    }
                    else return result_import;  //インポートファイル読込エラー
                }
            }
            else    //Object_Nameが未入力時
            {
                // Object_Name is required, so an empty value is an error in both modes.
                // Description and Device_Type, by contrast, may be left empty.
                if (!bImport)   //インポートファイル以外
                {

                    // Object_Name is empty here, so its slot in the message stays blank;
                    // string.Format renders a null argument as an empty string.
                    string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Object_Name", err_msg_2);

                    this.listViewCheckResult.Items.Add(summary);
                    ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Object_Name");
                    this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                    // Only check mode reaches this point. Setting int_result makes the final
                    // result false while checking carries on with Description and the properties
                    // after it.
                    int_result = true;
                }
                else return result_import;  //インポートファイル読込エラー
            }

            //Description
            if (!String.IsNullOrEmpty(bacnetIPBinaryInputData.Description))
            {
                // Description is optional, and only its UTF-8 byte length is limited, by the same
                // OBJCT_STRLENMAX as Object_Name.
                if ((short)Encoding.UTF8.GetBytes(bacnetIPBinaryInputData.Description).Count() > OBJCT_STRLENMAX)
                {
                    // On import an over-long Description fails the whole row, even though an empty
                    // one is accepted.
                    if (!bImport)   //インポートファイル以外
                    {

                        string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Description", err_msg_4);

                        this.listViewCheckResult.Items.Add(summary);
                        ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Description");
                        this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                        int_result = true;
                    }
                    else return result_import;  //インポートファイル読込エラー
                }
            }

            //Device_Type
            if (!String.IsNullOrEmpty(bacnetIPBinaryInputData.Device_Type))
            {
                // Device_Type follows the same rule as Description: it may be empty, but a
                // non-empty value must fit OBJCT_STRLENMAX in UTF-8 bytes.
                if ((short)Encoding.UTF8.GetBytes(bacnetIPBinaryInputData.Device_Type).Count() > OBJCT_STRLENMAX)
                {
                    if (!bImport)   //インポートファイル以外
                    {

                        string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Device_Type", err_msg_4);

                        this.listViewCheckResult.Items.Add(summary);
                        ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Device_Type");
                        this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                        int_result = true;
                    }
                    else return result_import;  //インポートファイル読込エラー
                }
            }

            //Present_Value
            #region Present_Value
            if (bacnetIPBinaryInputData.Present_Value_usedevice)
            {
                //デバイスを使用する
                string Present_Value_Device = bacnetIPBinaryInputData.Present_Value_Device;

                // condition records that the machine-specific stage has already listed an error
                // for this property. The general stage below is then skipped, so the same property
                // is not reported twice.
                bool condition = false;
                // On machine types for which IsHGxG_VType returns true, the device must be written
                // as an NV4 allocation number. A valid one is converted with
                // ConvertAllocationNumberToWindLDR before the general check. Other machine types
                // go straight to the general check with the text exactly as entered.
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    // This reads the property directly rather than the local copy. Both hold the
                    // same text at this point, because the local copy is reassigned only in the
                    // conversion branch below.
                    if (String.IsNullOrEmpty(bacnetIPBinaryInputData.Present_Value_Device))
                    {
                        //デバイスに未入力はエラー
                        if (!bImport)   //インポートファイル以外
                        {

                            string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Present_Value", err_msg_2);

                            this.listViewCheckResult.Items.Add(summary);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Present_Value");
                            this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            int_result = true;
                            // condition is set only in check mode; in import mode the else branch
                            // below has already returned false.
                            condition = true;
                        }
                        else return result_import;  //インポートファイル読込エラー
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(Present_Value_Device))
                    {
                        //NV4アロケーションナンバーでない場合はエラー
                        if (!bImport)   //インポートファイル以外
                        {

                            string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Present_Value", err_msg_1);

                            this.listViewCheckResult.Items.Add(summary);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Present_Value");
                            this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            int_result = true;
                            condition = true;
                        }
                        else return result_import;  //インポートファイル読込エラー
                    }
                    else
                    {
                        //NV4アロケーションナンバーの場合はWindLDRに変換
                        Present_Value_Device = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(Present_Value_Device, false);
                    }
                }

                // condition is false here when the machine stage passed, including after a
                // successful conversion, or when it did not run because the machine type is not
                // one IsHGxG_VType accepts.
                if (!condition)
                {
                    // For machine types that went through the first stage, the device text is
                    // non-empty by now. This empty branch can therefore fire only on other machine
                    // types, which still get the same err_msg_2 entry.
                    if (String.IsNullOrEmpty(bacnetIPBinaryInputData.Present_Value_Device))
                    {
                        if (!bImport)   //インポートファイル以外
                        {

                            string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Present_Value", err_msg_2);

                            this.listViewCheckResult.Items.Add(summary);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Present_Value");
                            this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            int_result = true;
                        }
                        else return result_import;  //インポートファイル読込エラー
                    }
                    else    //Present_Valueが入力時
                    {
                        // The operand checked here is the converted text on first-stage machine
                        // types and the raw text otherwise. Conversion changes only this local
                        // string, never Present_Value_Device on the data object. The -1 and 1
                        // arguments are passed as fixed values.
                        if (!BACnetIPPresentValueForm.CheckPresentValueOperandValid(-1, BACnet_DataType.BinaryInput, Present_Value_Device, 1))    //演算可能タイプ
                        {
                            if (!bImport)   //インポートファイル以外
                            {

                                string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Present_Value", err_msg_1);

                                this.listViewCheckResult.Items.Add(summary);
                                ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Present_Value");
                                this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                                int_result = true;
                            }
                            else
                                return result_import;  //インポートファイル読込エラー
                        }
                    }
                }
            }
            #endregion

            //Reliability
            #region Reliability
            if (bacnetIPBinaryInputData.Reliability_usedevice)
            {
                //デバイスを使用する
                string Reliability_Device = bacnetIPBinaryInputData.Reliability_Device;

                // Reliability uses the same two-stage pattern as Present_Value. Here, though, both
                // the empty test and the later checks read the local Reliability_Device.
                bool condition = false;
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    // On first-stage machine types an empty device is reported here and the
                    // general stage is skipped. On other machine types the same emptiness is
                    // caught by the general stage, so both paths yield one err_msg_2 entry.
                    if (String.IsNullOrEmpty(Reliability_Device))
                    {
                        //デバイスに未入力はエラー
                        if (!bImport)   //インポートファイル以外
                        {

                            string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Reliability", err_msg_2);

                            this.listViewCheckResult.Items.Add(summary);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Reliability");
                            this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            int_result = true;
                            condition = true;
                        }
                        else return result_import;  //インポートファイル読込エラー
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(Reliability_Device))
                    {
                        //NV4アロケーションナンバーでない場合はエラー
                        if (!bImport)   //インポートファイル以外
                        {

                            string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Reliability", err_msg_1);

                            this.listViewCheckResult.Items.Add(summary);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Reliability");
                            this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            int_result = true;
                            condition = true;
                        }
                        else return result_import;  //インポートファイル読込エラー
                    }
                    else
                    {
                        //NV4アロケーションナンバーの場合はWindLDRに変換
                        Reliability_Device = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(Reliability_Device, false);
                    }
                }

                if (!condition)
                {
                    // After a successful conversion the local string is non-empty, so on
                    // first-stage machine types this branch is not taken.
                    if (String.IsNullOrEmpty(Reliability_Device))
                    {
                        if (!bImport)   //インポートファイル以外
                        {
                            string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Reliability", err_msg_2);

                            this.listViewCheckResult.Items.Add(summary);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Reliability");
                            this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            int_result = true;
                        }
                        else return result_import;  //インポートファイル読込エラー
                    }
                    else    //Reliabilityが入力時
                    {
                        // Length > 20 counts characters of the possibly converted text and is
                        // tested first, so IsDataRegOperandValid is only called on strings of 20
                        // characters or fewer. Reliability must pass this data-register test
                        // rather than the Present_Value operand check.
                        if (Reliability_Device.Length > 20 || !this.IsDataRegOperandValid(Reliability_Device))
                        {
                            //設定可能タイプ
                            if (!bImport)   //インポートファイル以外
                            {
                                string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Reliability", err_msg_1);

                                this.listViewCheckResult.Items.Add(summary);
                                ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Reliability");
                                this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                                int_result = true;
                            }
                            else
                                return result_import;  //インポートファイル読込エラー
                        }
                    }
                }
            }
            #endregion

            //Status_Flags
            #region Status_Flags
            if (bacnetIPBinaryInputData.Status_Flags_usedevice)
            {
                //デバイスを使用する
                string Status_Flags_Device = bacnetIPBinaryInputData.Status_Flags_Device;

                // Status_Flags repeats the Reliability rules exactly, including the 20-character
                // cap and IsDataRegOperandValid as the final test.
                bool condition = false;
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (String.IsNullOrEmpty(Status_Flags_Device))
                    {
                        //デバイスに未入力はエラー
                        if (!bImport)   //インポートファイル以外
                        {
                            string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Status_Flags", err_msg_2);

                            this.listViewCheckResult.Items.Add(summary);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Status_Flags");
                            this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            int_result = true;
                            condition = true;
                        }
                        else return result_import;  //インポートファイル読込エラー
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(Status_Flags_Device))
                    {
                        //NV4アロケーションナンバーでない場合はエラー
                        if (!bImport)   //インポートファイル以外
                        {
                            string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Status_Flags", err_msg_1);

                            this.listViewCheckResult.Items.Add(summary);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Status_Flags");
                            this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            int_result = true;
                            condition = true;
                        }
                        else return result_import;  //インポートファイル読込エラー
                    }
                    else
                    {
                        //NV4アロケーションナンバーの場合はWindLDRに変換
                        Status_Flags_Device = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(Status_Flags_Device, false);
                    }
                }

                // As with Reliability, the checks below see the converted text whenever the first
                // stage ran and succeeded.
                if (!condition)
                {
                    if (String.IsNullOrEmpty(Status_Flags_Device))
                    {
                        if (!bImport)   //インポートファイル以外
                        {
                            string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Status_Flags", err_msg_2);

                            this.listViewCheckResult.Items.Add(summary);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Status_Flags");
                            this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            int_result = true;
                        }
                        else return result_import;  //インポートファイル読込エラー
                    }
                    else    //Status_Flagsが入力時
                    {
                        // A 21-character device fails here even if it would otherwise be a valid
                        // data-register operand.
                        if (Status_Flags_Device.Length > 20 || !this.IsDataRegOperandValid(Status_Flags_Device))
                        {
                            //設定可能タイプ
                            if (!bImport)   //インポートファイル以外
                            {
                                string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Status_Flags", err_msg_1);

                                this.listViewCheckResult.Items.Add(summary);
                                ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Status_Flags");
                                this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                                int_result = true;
                            }
                            else
                                return result_import;  //インポートファイル読込エラー
                        }
                    }
                }
            }
            #endregion

            //Out_Of_Service
            #region Out_Of_Service
            if (bacnetIPBinaryInputData.Out_Of_Service_usedevice)
            {
                //デバイスを使用する
                string Out_Of_Service_Device = bacnetIPBinaryInputData.Out_Of_Service_Device;

                // Out_Of_Service keeps the same two-stage structure; only the final operand test
                // differs.
                bool condition = false;
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (String.IsNullOrEmpty(Out_Of_Service_Device))
                    {
                        //デバイスに未入力はエラー
                        if (!bImport)   //インポートファイル以外
                        {
                            string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Out_Of_Service", err_msg_2);

                            this.listViewCheckResult.Items.Add(summary);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Out_Of_Service");
                            this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            int_result = true;
                            condition = true;
                        }
                        else return result_import;  //インポートファイル読込エラー
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(Out_Of_Service_Device))
                    {
                        //NV4アロケーションナンバーでない場合はエラー
                        if (!bImport)   //インポートファイル以外
                        {
                            string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Out_Of_Service", err_msg_1);

                            this.listViewCheckResult.Items.Add(summary);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Out_Of_Service");
                            this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            int_result = true;
                            condition = true;
                        }
                        else return result_import;  //インポートファイル読込エラー
                    }
                    else
                    {
                        //NV4アロケーションナンバーの場合はWindLDRに変換
                        Out_Of_Service_Device = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(Out_Of_Service_Device, false);
                    }
                }

                if (!condition)
                {
                    if (String.IsNullOrEmpty(Out_Of_Service_Device))
                    {
                        if (!bImport)   //インポートファイル以外
                        {
                            string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Out_Of_Service", err_msg_2);

                            this.listViewCheckResult.Items.Add(summary);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Out_Of_Service");
                            this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            int_result = true;
                        }
                        else return result_import;  //インポートファイル読込エラー
                    }
                    else    //Out_Of_Serviceが入力時
                    {
                        // Out_Of_Service must be accepted by IsInternalRelayOperandValid instead
                        // of the data-register check used for Reliability and Status_Flags, with
                        // the same 20-character cap.
                        if (Out_Of_Service_Device.Length > 20 || !this.IsInternalRelayOperandValid(Out_Of_Service_Device))
                        {
                            if (!bImport)   //インポートファイル以外
                            {
                                string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Out_Of_Service", err_msg_1);

                                this.listViewCheckResult.Items.Add(summary);
                                ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Out_Of_Service");
                                this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                                int_result = true;
                            }
                            else
                                return result_import;  //インポートファイル読込エラー
                        }
                    }
                }
            }
            #endregion

            //Unsubscribed_COV
            #region Unsubscribed_COV
            if (bacnetIPBinaryInputData.Unsubscribed_COV == 2)
            {
                // The device is checked only when Unsubscribed_COV equals 2; any other value skips
                // the whole block. The label is resource text rather than a literal, and it serves
                // both in the message and as the property name in ListViewErrorInfo.
                string Unsubscribed_COV_str = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "");

                //デバイスを使用する
                string Unsubscribed_COV_Device = bacnetIPBinaryInputData.Unsubscribed_COV_Device;

                // condition works as in the Present_Value block, preventing a second entry for
                // this property.
                bool condition = false;
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (String.IsNullOrEmpty(Unsubscribed_COV_Device))
                    {
                        //デバイスに未入力はエラー
                        if (!bImport)   //インポートファイル以外
                        {

                            string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, Unsubscribed_COV_str, err_msg_2);

                            this.listViewCheckResult.Items.Add(summary);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, Unsubscribed_COV_str);
                            this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            int_result = true;
                            condition = true;
                        }
                        else return result_import;  //インポートファイル読込エラー
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(Unsubscribed_COV_Device))
                    {
                        //NV4アロケーションナンバーでない場合はエラー
                        if (!bImport)   //インポートファイル以外
                        {

                            string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, Unsubscribed_COV_str, err_msg_1);

                            this.listViewCheckResult.Items.Add(summary);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, Unsubscribed_COV_str);
                            this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            int_result = true;
                            condition = true;
                        }
                        else return result_import;  //インポートファイル読込エラー
                    }
                    else
                    {
                        //NV4アロケーションナンバーの場合はWindLDRに変換
                        Unsubscribed_COV_Device = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(Unsubscribed_COV_Device, false);
                    }
                }

                if (!condition)
                {
                    if (String.IsNullOrEmpty(Unsubscribed_COV_Device))
                    {
                        if (!bImport)   //インポートファイル以外
                        {

                            string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, Unsubscribed_COV_str, err_msg_2);

                            this.listViewCheckResult.Items.Add(summary);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, Unsubscribed_COV_str);
                            this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            int_result = true;
                        }
                        else return result_import;  //インポートファイル読込エラー
                    }
                    else    //Unsubscribed_COVが入力時
                    {
                        // Like Out_Of_Service, this device must pass IsInternalRelayOperandValid
                        // and be at most 20 characters after any conversion.
                        if (Unsubscribed_COV_Device.Length > 20 || !this.IsInternalRelayOperandValid(Unsubscribed_COV_Device))
                        {
                            if (!bImport)   //インポートファイル以外
                            {
                                string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, Unsubscribed_COV_str, err_msg_1);

                                this.listViewCheckResult.Items.Add(summary);
                                ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, Unsubscribed_COV_str);
                                this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                                int_result = true;
                            }
                            else
                                return result_import;  //インポートファイル読込エラー
                        }
                    }
                }
            }
            #endregion

            //Reliabilityのチェック
            if (!CheckReliabilityValue(BACnet_DataType.BinaryInput, bacnetIPBinaryInputData.Reliability))
            {
                // CheckReliabilityValue runs whether or not Reliability_usedevice is set, and it
                // checks the Reliability value itself rather than its device. In check mode a row
                // can therefore get two Reliability entries: one from the device check above and
                // one from here.
                if (!bImport)   //インポートファイル以外
                {

                    string summary = string.Format(format_1, bacnetIPBinaryInputData.Object_Identifier, bacnetIPBinaryInputData.Object_Name, "Reliability", err_msg_1);

                    this.listViewCheckResult.Items.Add(summary);
                    ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryInput, (uint)instanceNo, "Reliability");
                    this.listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                    int_result = true;
                }
                else return result_import;  //インポートファイル読込エラー
            }

            //エラーあり判定
            if (!bImport)
            {
                //エラーなし判定
                if (!int_result)
                {
                    // In check mode the result is true only if this call added no entry.
                    // int_result is local, so entries left in the list from earlier rows do not
                    // affect it.
                    result_import = true;
                }
            }
            else
            {
                // Import mode reaches here only when every check passed, because each import-mode
                // failure above has already returned false.
                result_import = true;
            }

            // result_import starts false, so every early return above reports failure, and only
            // the two assignments just above can make this true.
            return result_import;
        }
    }
}
