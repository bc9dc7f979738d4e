/*
 * Validates one Multi-state Input object's settings in one of two modes chosen by bImport. On
 * import the check stops at the first problem and returns false, so a bad record is rejected
 * without any message. On manual save every field is checked and each problem becomes a row in
 * listViewCheckResult; true is returned only if no row was added. The object number parsed from
 * Object_Identifier goes into every error row's tag, so the identifier checks run first.
 * Device-backed properties share one pattern: on machine types accepted by IsHGxG_VType the text
 * is first checked and converted as an allocation number, then checked as an operand.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GartaVan.Constants;
using GartaVan.Functions;
using GartaVan.BACNet.DataClasses;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog : Form
    {
        /// <summary>
        /// Multi-state Input 检查
        /// </summary>
        /// <param name="bacnetIPMultiStateInputData"></param>
        /// <param name="bImport">默认为true--导入标识， false--文本框手动保存操作标识</param>
        /// <returns></returns>
        private bool CheckMultiStateInputData(BACnetIPMultiStateInputData bacnetIPMultiStateInputData, bool bImport = true)
        {
            // bolresult stays false through every early return and is set only at the end of the
            // method.
            bool bolresult = false;
            // bCheckOfNotExist is set only in manual-save mode, whenever at least one error row
            // has been logged.
            bool bCheckOfNotExist = false;
            //检查Object_Identifier
            string szObjcet = bacnetIPMultiStateInputData.Object_Identifier;
            // Identifier failures return false in both modes and add no row to the result list,
            // because no object number exists yet to tag a row with.
            if (string.IsNullOrEmpty(szObjcet))
            {
                return bolresult;
            }
            // The prefix match is case-sensitive, so "mi_1" is rejected.
            if (!szObjcet.StartsWith("MI_"))
            {
                return bolresult;
            }
            // After the prefix test, a string of length 3 is exactly "MI_" with no number;
            // requiring length 4 leaves at least one character to parse.
            if (szObjcet.Length < 4)
            {
                return bolresult;
            }
            // Everything after the three-character prefix is treated as the number, e.g. "MI_12"
            // gives "12", which parses to 12.
            string strCodeNum = szObjcet.Substring(3);//截取Number
            // The initial -1 is always overwritten by TryParse, which sets zero on failure.
            int intCode = -1;
            // A non-numeric suffix such as "MI_A1" fails the parse and rejects the object.
            if (!int.TryParse(strCodeNum, out intCode))
            {
                return bolresult;
            }
            // Both bounds are inclusive: a number equal to OBJCT_ID_MIN or OBJCT_ID_MAX is
            // accepted.
            if (intCode < OBJCT_ID_MIN || intCode > OBJCT_ID_MAX)
            {
                return bolresult;
            }
            // The duplicate check compares the parsed object number with every entry already in
            // BACnetIPMultiStateInputDataList, so "MI_5" and "MI_05" match. It runs only on
            // import; manual save does not check for duplicates.
            if (bImport)//导入检查项目时，先检查Object_Identifier是否已经存在,若存在则不再检查其他项目
            {
                // The loop returns at the first match, and an empty list lets every identifier
                // through.
                for (int i = 0; i < this.BACnetIPMultiStateInputDataList.Count; i++)
                {
                    string szObjceti = this.BACnetIPMultiStateInputDataList[i].Object_Identifier;
                    if (szObjcet == szObjceti || IsSameObjectNumber(szObjceti, "MI_", intCode))
                    {
                        return bolresult;
                    }
                }
            }

            //通用提示项
            string szErrorData = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_FORMAT_0", "");
            // Resource texts are loaded once and reused by every check below. szErrorData is
            // filled by string.Format with the identifier, name, field label and message, in that
            // order.
            string szError0 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_0", "");//该BI分配编号对应的软件元件无法转换为数据块


            string szError1 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_1", "");//无数据
            string szError3 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_3", ""); //超出20个字符
            // szError6 is used only for the Present_Value versus Number_Of_States comparison.
            string szError6 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_6", "");

            //Object_Name 检查
            if (!string.IsNullOrEmpty(bacnetIPMultiStateInputData.Object_Name))
            {
                // Length is counted in UTF-8 bytes, not characters, so multi-byte text reaches
                // OBJCT_STRLENMAX sooner; for example, ten CJK characters encode to 30 bytes.
                if ((short)Encoding.UTF8.GetBytes(bacnetIPMultiStateInputData.Object_Name).Count() > OBJCT_STRLENMAX)
                {
                    // In manual mode the error is recorded and checking goes on to the next field;
                    // in import mode the record is rejected at once.
                    if (!bImport)
                    {
                        string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Object_Name", szError3);
                        // The row is added first and then tagged through the last index, which is
                        // the row just added. The ListViewErrorInfo tag records object type,
                        // number and field name for that row.
                        this.listViewCheckResult.Items.Add(szItemError);
                        var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Object_Name");
                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                        // Setting the flag here makes the final result false even though checking
                        // continues.
                        bCheckOfNotExist = true;
                    }
                    else
                    {
                        return bolresult;
                    }
                }
            }
            else
            {
                // Object_Name is required, so an empty or null name is an error. Empty Description
                // and Device_Type below pass without any check.
                if (!bImport)
                {
                    // Object_Name may be null here; string.Format prints a null argument as empty
                    // text.
                    string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Object_Name", szError1);
                    this.listViewCheckResult.Items.Add(szItemError);
                    var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Object_Name");
                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                    bCheckOfNotExist = true;
                }
                else
                {
                    return bolresult;
                }
            }
            //Description 检查
            if (!string.IsNullOrEmpty(bacnetIPMultiStateInputData.Description))
            {
                // Description uses the same UTF-8 byte limit as Object_Name, but an empty value is
                // allowed.
                if ((short)Encoding.UTF8.GetBytes(bacnetIPMultiStateInputData.Description).Count() > OBJCT_STRLENMAX)
                {
                    if (!bImport)
                    {
                        string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Description", szError3);
                        this.listViewCheckResult.Items.Add(szItemError);
                        var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Description");
                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                        bCheckOfNotExist = true;
                    }
                    else
                    {
                        return bolresult;
                    }
                }
            }
            //Device_Type 检查
            if (!string.IsNullOrEmpty(bacnetIPMultiStateInputData.Device_Type))
            {
                // Device_Type follows the same rule: empty is allowed, and over OBJCT_STRLENMAX
                // bytes is an error.
                if ((short)Encoding.UTF8.GetBytes(bacnetIPMultiStateInputData.Device_Type).Count() > OBJCT_STRLENMAX)
                {
                    if (!bImport)
                    {
                        string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Device_Type", szError3);
                        this.listViewCheckResult.Items.Add(szItemError);
                        var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Device_Type");
                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                        bCheckOfNotExist = true;
                    }
                    else
                    {
                        return bolresult;
                    }
                }
            }
            //Present_Valud 检查 和Number_Of_States关联检查
            if (bacnetIPMultiStateInputData.Present_Value > bacnetIPMultiStateInputData.Number_Of_States)
            {
                // Present_Value may equal Number_Of_States but not exceed it; with 3 states, 3
                // passes and 4 is an error. There is no else branch, so on import this comparison
                // never rejects the record.
                if (!bImport)
                {
                    string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Present_Value", szError6);
                    this.listViewCheckResult.Items.Add(szItemError);
                    // This tag is built with an extra argument 2, as is the State_Text tag below;
                    // the other tags omit it.
                    var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Present_Value", 2);
                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                    bCheckOfNotExist = true;
                }
            }
            //Present_Valud 检查
            if (bacnetIPMultiStateInputData.Present_Value_usedevice)
            {
                // The device-sourced Present_Value is checked only when Present_Value_usedevice is
                // set. strPresentValue holds the text the later operand check will see.
                string strPresentValue = bacnetIPMultiStateInputData.Present_Value_Device;
                // dataerr marks that the allocation-number stage has already logged a row for this
                // field. The generic stage below is then skipped, so the field gets one row, not
                // two.
                bool dataerr = false;


                // When IsHGxG_VType accepts the current machine type, the text is first treated as
                // an allocation number. Empty or unknown numbers are errors, and a known one is
                // converted with ConvertAllocationNumberToWindLDR before the operand check.
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    // In manual mode an empty value sets dataerr as well as the flag, so the
                    // second-stage empty test below cannot log this field again.
                    if (string.IsNullOrEmpty(bacnetIPMultiStateInputData.Present_Value_Device))
                    {
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Present_Value", szError1);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                            dataerr = true;
                        }
                        else
                        {
                            return bolresult;
                        }


                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(strPresentValue))//分配号查询不到对应寄存器地址
                    {
                        if (!bImport)
                        {
                            // This failure reuses szError0 as its message, the same text used for
                            // an invalid operand below.
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Present_Value", szError0);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                            dataerr = true;
                        }
                        else
                        {
                            return bolresult;
                        }

                    }
                    else
                    {
                        // The converted form replaces strPresentValue, so the operand check below
                        // sees the converted text rather than the allocation number that was
                        // entered.
                        strPresentValue = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strPresentValue, false);
                    }
                }
                // On other machine types dataerr is never set, so this block is the only check
                // applied to the device text.
                if (!dataerr)
                {
                    // On the allocation-number path an empty value has already been handled above,
                    // so this branch matters mainly for other machine types.
                    if (string.IsNullOrEmpty(bacnetIPMultiStateInputData.Present_Value_Device))
                    {
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Present_Value", szError1);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                        }
                        else
                        {
                            return bolresult;
                        }
                    }
                    else if (!BACnetIPPresentValueForm.CheckPresentValueOperandValid(-1, BACnet_DataType.MultiStateInput, strPresentValue, 1))
                    {
                        // The field is rejected when CheckPresentValueOperandValid refuses the
                        // text as a Multi-state Input operand, and szError0 is again the message.
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Present_Value", szError0);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                        }
                        else
                        {
                            return bolresult;
                        }
                    }
                }

            }
            //Reliability_Device 可靠度判断标准

            if (bacnetIPMultiStateInputData.Reliability_usedevice)
            {
                // Reliability_Device goes through the same two stages as Present_Value; the local
                // keeps the name strPresentValue but holds the Reliability device text.
                string strPresentValue = bacnetIPMultiStateInputData.Reliability_Device;
                bool dataerr = false;


                // The same machine-type test decides whether the allocation-number stage runs for
                // Reliability.
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(strPresentValue))
                    {
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Reliability", szError1);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                            dataerr = true;
                        }
                        else
                        {
                            return bolresult;
                        }


                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(strPresentValue))//分配号查询不到对应寄存器地址
                    {
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Reliability", szError0);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                            dataerr = true;
                        }
                        else
                        {
                            return bolresult;
                        }

                    }
                    else
                    {
                        // After a successful conversion, the length and operand checks below apply
                        // to the converted text.
                        strPresentValue = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strPresentValue, false);
                    }
                }
                // When the first stage has logged a row, dataerr skips this second stage for
                // Reliability.
                if (!dataerr)
                {
                    // Here the emptiness test reads the converted value, so a conversion that
                    // yields empty text is reported as missing data.
                    if (string.IsNullOrEmpty(strPresentValue))
                    {
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Reliability", szError1);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                        }
                        else
                        {
                            return bolresult;
                        }
                    }
                    else if (strPresentValue.Length > 20 || !IsDataRegOperandValid(strPresentValue))
                    {
                        // A value longer than 20 characters, or one that IsDataRegOperandValid
                        // refuses, is rejected. The length is counted in characters of the
                        // converted text, not in bytes.
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Reliability", szError0);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                        }
                        else
                        {
                            return bolresult;
                        }
                    }
                }
            }
            // Status_Flags_Device follows the same two-stage pattern and the same data-register
            // operand rule as Reliability.
            if (bacnetIPMultiStateInputData.Status_Flags_usedevice)
            {
                string strStatus_Flags = bacnetIPMultiStateInputData.Status_Flags_Device;
                bool dataerr = false;


                // The allocation-number stage for Status_Flags runs only on machine types accepted
                // by IsHGxG_VType.
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(strStatus_Flags))
                    {
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Status_Flags", szError1);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                            dataerr = true;
                        }
                        else
                        {
                            return bolresult;
                        }


                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(strStatus_Flags))//分配号查询不到对应寄存器地址
                    {
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Status_Flags", szError0);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                            dataerr = true;
                        }
                        else
                        {
                            return bolresult;
                        }

                    }
                    else
                    {
                        // The converted text replaces strStatus_Flags before the length and
                        // operand checks.
                        strStatus_Flags = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strStatus_Flags, false);
                    }
                }
                // As above, a row already logged by the first stage suppresses the second stage
                // for this field.
                if (!dataerr)
                {
                    if (string.IsNullOrEmpty(strStatus_Flags))
                    {
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Status_Flags", szError1);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                        }
                        else
                        {
                            return bolresult;
                        }
                    }
                    else if (strStatus_Flags.Length > 20 || !IsDataRegOperandValid(strStatus_Flags))
                    {
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Status_Flags", szError0);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                        }
                        else
                        {
                            return bolresult;
                        }
                    }
                }
            }
            // Out_Of_Service_Device follows the same pattern, but its final check uses
            // IsInternalRelayOperandValid instead of the data-register rule.
            if (bacnetIPMultiStateInputData.Out_Of_Service_usedevice)
            {
                string strOut_of_Service = bacnetIPMultiStateInputData.Out_Of_Service_Device;
                bool dataerr = false;


                // The allocation-number stage for Out_Of_Service again depends only on the current
                // machine type.
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(strOut_of_Service))
                    {
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Out_Of_Service", szError1);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                            dataerr = true;
                        }
                        else
                        {
                            return bolresult;
                        }


                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(strOut_of_Service))//分配号查询不到对应寄存器地址
                    {
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Out_Of_Service", szError0);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                            dataerr = true;
                        }
                        else
                        {
                            return bolresult;
                        }

                    }
                    else
                    {
                        // The converted text is what the internal-relay check below receives.
                        strOut_of_Service = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strOut_of_Service, false);
                    }
                }
                // The second stage runs unless the first stage already logged this field.
                if (!dataerr)
                {
                    if (string.IsNullOrEmpty(strOut_of_Service))
                    {
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Out_Of_Service", szError1);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                        }
                        else
                        {
                            return bolresult;
                        }
                    }
                    else if (strOut_of_Service.Length > 20 || !IsInternalRelayOperandValid(strOut_of_Service))
                    {
                        // Over 20 characters or a failed internal-relay operand check gives a
                        // szError0 row in manual mode and an immediate rejection on import.
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Out_Of_Service", szError0);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                        }
                        else
                        {
                            return bolresult;
                        }
                    }
                }
            }

            //State_Text 检查
            if (!bImport)
            {
                // State_Text is checked only in manual mode, so import never rejects a record for
                // its size. CheckMaxTotalStateTextSize returns the message text through XMLError,
                // which takes the place of the fixed resource messages in the row.
                if (!CheckMaxTotalStateTextSize(bacnetIPMultiStateInputData.State_Text, out string XMLError))
                {
                    string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "State_Text", XMLError);
                    this.listViewCheckResult.Items.Add(szItemError);
                    var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "State_Text", 2);
                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                    bCheckOfNotExist = true;
                }
            }
            // The unsubscribed COV device is checked only when Unsubscribed_COV equals 2; any
            // other value skips this block.
            if (bacnetIPMultiStateInputData.Unsubscribed_COV == 2)
            {
                // szerr is a resource label that serves as the field name in both the message and
                // the tag, where the other checks use fixed property names.
                string szerr = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "");
                // Despite its name, this local holds Unsubscribed_COV_Device; it is checked with
                // the internal-relay rule, like Out_Of_Service.
                string strOut_of_Service = bacnetIPMultiStateInputData.Unsubscribed_COV_Device;
                bool dataerr = false;


                // The same machine-type test selects the allocation-number stage for the
                // unsubscribed COV device.
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(strOut_of_Service))
                    {
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, szerr, szError1);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, szerr);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                            dataerr = true;
                        }
                        else
                        {
                            return bolresult;
                        }


                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(strOut_of_Service))//分配号查询不到对应寄存器地址
                    {
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, szerr, szError0);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, szerr);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                            dataerr = true;
                        }
                        else
                        {
                            return bolresult;
                        }

                    }
                    else
                    {
                        // The converted text replaces the local before the length and operand
                        // checks.
                        strOut_of_Service = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strOut_of_Service, false);
                    }
                }
                // A row already logged by the first stage suppresses the second stage here too.
                if (!dataerr)
                {
                    if (string.IsNullOrEmpty(strOut_of_Service))
                    {
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, szerr, szError1);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, szerr);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                        }
                        else
                        {
                            return bolresult;
                        }
                    }
                    else if (strOut_of_Service.Length > 20 || !IsInternalRelayOperandValid(strOut_of_Service))
                    {
                        if (!bImport)
                        {
                            string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, szerr, szError0);
                            this.listViewCheckResult.Items.Add(szItemError);
                            var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, szerr);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                            bCheckOfNotExist = true;
                        }
                        else
                        {
                            return bolresult;
                        }
                    }
                }
            }
            // The fixed Reliability value is checked whether or not Reliability_usedevice is set,
            // so a record that takes Reliability from a device still needs a value that
            // CheckReliabilityValue accepts.
            if (!CheckReliabilityValue(BACnet_DataType.MultiStateInput, bacnetIPMultiStateInputData.Reliability))
            {
                if (!bImport)
                {
                    string szItemError = string.Format(szErrorData, bacnetIPMultiStateInputData.Object_Identifier, bacnetIPMultiStateInputData.Object_Name, "Reliability", szError0);
                    this.listViewCheckResult.Items.Add(szItemError);
                    var tagdata = new ListViewErrorInfo(BACnet_DataType.MultiStateInput, (uint)intCode, "Reliability");
                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = tagdata;
                    bCheckOfNotExist = true;
                }
                else
                {
                    return bolresult;
                }
            }
            // Manual mode succeeds only when no row was added during this call.
            if (!bImport)
            {
                if (!bCheckOfNotExist)
                {
                    bolresult = true;
                }
            }
            else
            {
                // Import mode reaches this point only after every check that returns early has
                // passed. The Present_Value range and State_Text checks never reject a record on
                // import.
                bolresult = true;
            }


            return bolresult;
        }
    }
}
