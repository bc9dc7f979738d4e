/*
 * Validates one multi-state value object from the BACnet/IP settings, in one of two modes chosen
 * by bImport. Both modes first parse the MV_ identifier into an object number. Import mode then
 * also scans BACnetIPMultiStateValueDataList for that number and refuses a match. After that the
 * property checks run in a fixed order: name, description, the device addresses behind
 * Present_Value, Reliability, Status_Flags and Out_Of_Service, then Relinquish_Default,
 * State_Text, the unsubscribed COV device and the Reliability value. Where import mode returns
 * false early, review mode instead adds a tagged row to listViewCheckResult and keeps going.
 * IsSameObjectNumber backs the duplicate scan.
 */
using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GartaVan.BACNet.DataClasses;
using GartaVan.BACNet.Dialog;
using GartaVan.Constants;
using GartaVan.Functions;
using Newtonsoft.Json;
using System.ComponentModel.Design;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Checks one multi-state value object and returns true only when it passes. With bImport
        /// true, the first failed check returns false and nothing is added to listViewCheckResult.
        /// With bImport false, each problem adds a row to listViewCheckResult, tagged with a
        /// ListViewErrorInfo, and checking continues so that every problem is listed. Identifier
        /// problems return false in both modes without adding a row.
        /// </summary>
        private bool CheckMultiStateValueData(BACnetIPMultiStateValueData bacnetIPMultiStateValueData, bool bImport = true)
        {
            // bRet stays false until the end, so every early return reports failure.
            bool bRet = false;
            // This is set whenever review mode lists a problem, and it decides the final result
            // there.
            bool bRetCheckInfoBasic = false;

            //Object_Identifier - BACnet文字字串型態
            string objectId = bacnetIPMultiStateValueData.Object_Identifier;
            // Identifier failures return before any row is added, even in review mode, because no
            // object number exists yet for ListViewErrorInfo.
            if (string.IsNullOrEmpty(objectId))
                return bRet;

            //MV_
            if (!objectId.StartsWith("MV_"))
                return bRet;

            //長度
            if (objectId.Length < 4)
                return bRet;

            //編號
            string sNum = objectId.Substring(3);
            // The initial -1 is never read. TryParse always assigns nNum, and a failed parse
            // returns before nNum is used.
            int nNum = -1;
            // int.TryParse with default styles allows a leading sign and surrounding whitespace.
            // So "MV_12" gives 12, "MV_007" gives 7, and "MV_1A" is rejected.
            if (!int.TryParse(sNum, out nNum))
                return bRet;

            // Both bounds are inclusive. nNum is later cast to uint for ListViewErrorInfo.
            if (nNum < OBJCT_ID_MIN || nNum > OBJCT_ID_MAX)
                return bRet;

            //Setting中該編號有重複了
            if (bImport == true)
            {
                // The duplicate scan runs only when importing, and it compares parsed object
                // numbers. "MV_7" and "MV_007" both parse to 7 and match here.
                for (int i = 0; i < BACnetIPMultiStateValueDataList.Count; i++)
                {
                    // Each stored entry's identifier is read as it stands. It may differ in form
                    // from objectId even when both carry the same number.
                    string objectid = BACnetIPMultiStateValueDataList[i].Object_Identifier;
                    // The exact string match catches identical text, and IsSameObjectNumber
                    // catches differing forms of the same number. An entry with a null identifier
                    // matches neither and raises no error, because IsSameObjectNumber tests for
                    // null first.
                    if (objectId == objectid || IsSameObjectNumber(objectid, "MV_", nNum))
                    {
                        // A duplicate rejects the whole object before any property is looked at,
                        // and since this is import mode nothing is listed.
                        return bRet;
                    }
                }
            }


            //錯誤訊息
            string errtitle = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_FORMAT_0");

            // These are the reason texts: BACNET_ERROR_0 for an invalid value, _1 for an empty
            // value, _3 for text that is too long, and _6 for a value out of range. errtitle is
            // formatted with the identifier, name, property label and reason, in that order.
            string errtitleinfo0 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_0");
            // The reason texts are read once per call, after the identifier checks, so an object
            // rejected for its identifier never loads them.
            string errtitleinfoNull = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_1");
            // The name of this variable refers to Object_Name, but it is also the reason text used
            // for an over-long Description.
            string errtitleinfoName = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_3");
            // This reason text is used only by the Relinquish_Default check.
            string errtitleinfoNumberMix = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_6");

            //Object_Name - 物件名稱、UTF-8編碼
            if (!string.IsNullOrEmpty(bacnetIPMultiStateValueData.Object_Name))
            {
                // The limit counts UTF-8 bytes, not characters. Ten CJK characters take 30 bytes,
                // while ten ASCII letters take 10.
                if (Encoding.UTF8.GetBytes(bacnetIPMultiStateValueData.Object_Name).Count() > OBJCT_STRLENMAX)
                {
                    // Every check from here on follows this shape. In review mode it lists a row
                    // and sets the flag, and in import mode it returns bRet, which is still false.
                    if (!bImport)
                    {
                        // The failing name itself is passed as the object name, so the row shows
                        // the over-long text next to its identifier.
                        string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Object_Name", errtitleinfoName);
                        // Items.Add with a string creates a new row whose text is the whole
                        // formatted message. This message text is the only thing the user reads.
                        this.listViewCheckResult.Items.Add(strerror);
                        // The property key matches the label used in the message, so the row text
                        // and its tag point at the same field.
                        ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Object_Name");
                        // The tag must be set on the row just added, so this line has to follow
                        // Items.Add directly. Double-clicking the row or locating the field
                        // depends on this tag.
                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                        // In review mode the flag is set and checking continues with the next
                        // field.
                        bRetCheckInfoBasic = true;
                    }
                    else
                        return bRet;
                }
            }
            else
            {
                // Object_Name is required, so null or empty is reported. Description below is
                // optional and is checked only when present.
                if (!bImport)
                {
                    // Object_Name is null or empty here and is still passed as the name argument.
                    // string.Format renders a null argument as an empty string, so the message
                    // still formats.
                    string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Object_Name", errtitleinfoNull);
                    // As with every other row, this row is added first so that the tag line below
                    // can find it as the last item.
                    this.listViewCheckResult.Items.Add(strerror);
                    // The key is "Object_Name" both for a missing name and for an over-long one,
                    // so both problems lead to the same field.
                    ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Object_Name");
                    // Items.Count - 1 is the row just added, because nothing else is added between
                    // these two lines.
                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                    // No return follows, so Description and the later properties are still checked
                    // for this object.
                    bRetCheckInfoBasic = true;
                }
                else
                    return bRet;
            }

            //Description - 物件描述、UTF-8編碼
            if (!string.IsNullOrEmpty(bacnetIPMultiStateValueData.Description))
            {
                // Description uses the same byte limit and the same reason text as Object_Name.
                // Only the property label "Description" differs.
                if (Encoding.UTF8.GetBytes(bacnetIPMultiStateValueData.Description).Count() > OBJCT_STRLENMAX)
                {
                    // An empty or null Description never reaches this point, because only text
                    // that is present is measured.
                    if (!bImport)
                    {
                        // The name argument is still Object_Name, not Description, so the row
                        // names the object and the label "Description" names the field.
                        string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Description", errtitleinfoName);
                        this.listViewCheckResult.Items.Add(strerror);
                        // The tag key is "Description", so the row leads to the description field
                        // and not to the name.
                        ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Description");
                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                        // In review mode this is the last Description step, and control moves on
                        // to the device addresses.
                        bRetCheckInfoBasic = true;
                    }
                    else
                        return bRet;
                }
            }


            //Present_Value Device
            if (bacnetIPMultiStateValueData.Present_Value_usedevice)
            {
                // pvinfo starts as the raw device address. On HGxG_V types it is replaced by the
                // converted form, and it is later passed to the overlap check together with the
                // top device address.
                string pvinfo = bacnetIPMultiStateValueData.Present_Value_Device;
                // bpvinfocheck tracks only the device address. The top device address has its own
                // flag below.
                bool bpvinfocheck = false;
                // On HGxG_V machine types a device address is checked in two stages. First it must
                // be an allocation number, which is then converted to its WindLDR form. The
                // generic operand check below then runs on the converted string. If the first
                // stage already reported a problem, bpvinfocheck is set so the same field is not
                // listed twice.
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    // On other machine types this stage is skipped entirely, and an empty address
                    // is caught by the generic check further down.
                    if (string.IsNullOrEmpty(bacnetIPMultiStateValueData.Present_Value_Device))
                    {
                        // The same review-or-reject split applies inside both stages of the
                        // address check.
                        if (!bImport)
                        {
                            // The null-value reason text marks a missing device address.
                            string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Present_Value", errtitleinfoNull);
                            this.listViewCheckResult.Items.Add(strerror);
                            ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                            // The flag is set together with the stage flag, so the object fails in
                            // review mode even though the second stage is skipped.
                            bRetCheckInfoBasic = true;
                            // Setting this stops the generic check below from listing a second row
                            // for the same empty address.
                            bpvinfocheck = true;
                        }
                        else
                            return bRet;
                    }
                    else
                    {
                        // Conversion happens only after the allocation number is accepted. A
                        // rejected value is reported and skips the second stage.
                        if (!BACNetManager.Instance.IsAllocationNumberForNV4(pvinfo))
                        {
                            // The allocation number was rejected, so there is nothing to convert
                            // and the second stage is skipped.
                            if (!bImport)
                            {
                                // An allocation number that is not accepted is reported with the
                                // invalid-value reason, not the empty one.
                                string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Present_Value", errtitleinfo0);
                                this.listViewCheckResult.Items.Add(strerror);
                                ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Present_Value");
                                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                                // This is the same flag as for the other problems, so the final
                                // result of this call turns false.
                                bRetCheckInfoBasic = true;
                                // A rejected allocation number also marks the stage, so it is not
                                // reported again as a bad operand.
                                bpvinfocheck = true;
                            }
                            else
                                return bRet;
                        }
                        else
                            pvinfo = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(pvinfo, false);
                    }
                }

                // On machine types other than HGxG_V, bpvinfocheck stays false, so this block
                // always runs and is the only address check there.
                if (!bpvinfocheck)
                {
                    // The empty test reads the raw Present_Value_Device. When it is not empty, the
                    // operand check uses pvinfo, which on HGxG_V types is the converted address.
                    if (string.IsNullOrEmpty(bacnetIPMultiStateValueData.Present_Value_Device))
                    {
                        // An empty address reaches this point only on types other than HGxG_V,
                        // because the first stage already handled the empty case on HGxG_V types.
                        if (!bImport)
                        {
                            // The reason text here is the same null-value text as in the first
                            // stage, so users see one message whichever stage catches the problem.
                            string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Present_Value", errtitleinfoNull);
                            this.listViewCheckResult.Items.Add(strerror);
                            // Both stages use the key "Present_Value" for the device address, as
                            // does the top device address below.
                            ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                            // No stage flag is needed here, because this is the last check of the
                            // device address.
                            bRetCheckInfoBasic = true;
                        }
                        else
                            return bRet;
                    }
                    else
                    {
                        // The operand is checked as a multi-state value operand.
                        if (!BACnetIPPresentValueForm.CheckPresentValueOperandValid(-1, BACnet_DataType.MultiStateValue, pvinfo, (int)CONVERSIONTYPE.NoConversion))
                        {
                            // The operand check passes -1 and NoConversion to the shared
                            // validator, the same arguments used for the top device address below.
                            if (!bImport)
                            {
                                // A rejected operand uses the invalid-value reason, so it cannot
                                // be told apart from a rejected allocation number by the message
                                // alone.
                                string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Present_Value", errtitleinfo0);
                                this.listViewCheckResult.Items.Add(strerror);
                                ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Present_Value");
                                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                                // Even after this failure, control goes on to the top device
                                // address in review mode.
                                bRetCheckInfoBasic = true;
                            }
                            else
                                return bRet;
                        }
                    }
                }

                //Present_Value TopDevice
                string pvinfoTop = bacnetIPMultiStateValueData.Present_Value_TopDevice;
                // The top device address is checked the same way as the device address, and its
                // problems are also listed under "Present_Value".
                bool bpvinfocheckTop = false;
                // The machine type is read again rather than cached, so each property asks
                // BACNetManager separately.
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    // The raw top address is tested directly, since pvinfoTop has not been
                    // converted yet at this point.
                    if (string.IsNullOrEmpty(pvinfoTop))
                    {
                        if (!bImport)
                        {
                            // Rows for the top device address look the same as rows for the device
                            // address. Only the message order shows which address failed.
                            string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Present_Value", errtitleinfoNull);
                            this.listViewCheckResult.Items.Add(strerror);
                            ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                            // The stage flag below stops the generic top-address check from
                            // listing the same empty value twice.
                            bRetCheckInfoBasic = true;
                            bpvinfocheckTop = true;
                        }
                        else
                            return bRet;
                    }
                    else
                    {
                        // Conversion again waits until the allocation number is accepted.
                        if (!BACNetManager.Instance.IsAllocationNumberForNV4(pvinfoTop))
                        {
                            if (!bImport)
                            {
                                // A rejected top allocation number is listed under "Present_Value"
                                // with the invalid-value reason.
                                string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Present_Value", errtitleinfo0);
                                this.listViewCheckResult.Items.Add(strerror);
                                ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Present_Value");
                                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                                // This flag and the stage flag are set together so that both the
                                // result and the second stage see the failure.
                                bRetCheckInfoBasic = true;
                                bpvinfocheckTop = true;
                            }
                            else
                                return bRet;
                        }
                        else
                            pvinfoTop = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(pvinfoTop, false);
                    }
                }

                // This mirrors the device-address check. The overlap test is the only step added
                // for the top device address.
                if (!bpvinfocheckTop)
                {
                    // On HGxG_V types this test sees the converted string, because the raw value
                    // was already found non-empty in the first stage.
                    if (string.IsNullOrEmpty(pvinfoTop))
                    {
                        if (!bImport)
                        {
                            // On types other than HGxG_V this is the only place an empty top
                            // address is reported.
                            string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Present_Value", errtitleinfoNull);
                            this.listViewCheckResult.Items.Add(strerror);
                            ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                            // This is the last empty-value check of the top address, so no stage
                            // flag is set.
                            bRetCheckInfoBasic = true;
                        }
                        else
                            return bRet;
                    }
                    else
                    {
                        // The top address goes through the same validator with the same arguments
                        // as the device address.
                        if (!BACnetIPPresentValueForm.CheckPresentValueOperandValid(-1, BACnet_DataType.MultiStateValue, pvinfoTop, (int)CONVERSIONTYPE.NoConversion))
                        {
                            if (!bImport)
                            {
                                // A rejected top operand gets the same row shape as a rejected
                                // device operand.
                                string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Present_Value", errtitleinfo0);
                                this.listViewCheckResult.Items.Add(strerror);
                                ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Present_Value");
                                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                                bRetCheckInfoBasic = true;
                            }
                            else
                                return bRet;
                        }
                        else if (!BACnetIPPresentValueForm.CheckMultiStateValuePresentValueOverlap(pvinfo, pvinfoTop))
                        {
                            // The overlap check runs only after the top address operand is
                            // accepted. On HGxG_V types with both addresses accepted, both of its
                            // arguments are in converted form.
                            if (!bImport)
                            {
                                // An overlap is listed with the invalid-value reason, under
                                // "Present_Value" like the two address checks.
                                string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Present_Value", errtitleinfo0);
                                this.listViewCheckResult.Items.Add(strerror);
                                ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Present_Value");
                                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                                // After this row no further Present_Value checks remain for this
                                // object.
                                bRetCheckInfoBasic = true;
                            }
                            else
                                return bRet;
                        }
                    }
                }
            }

            //Reliability Device
            if (bacnetIPMultiStateValueData.Reliability_usedevice)
            {
                // reliabilityinfo holds the raw address until the HGxG_V stage replaces it with
                // the converted form.
                string reliabilityinfo = bacnetIPMultiStateValueData.Reliability_Device;
                // This flag plays the same role as bpvinfocheck: it skips the generic check once
                // the first stage has reported.
                bool breliabilityinfocheck = false;
                // The same two-stage pattern is used for Reliability, Status_Flags, Out_Of_Service
                // and the unsubscribed COV device. Only the operand check at the end differs.
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    // This reads the raw property, which still equals reliabilityinfo at this
                    // point.
                    if (string.IsNullOrEmpty(bacnetIPMultiStateValueData.Reliability_Device))
                    {
                        if (!bImport)
                        {
                            // Reliability rows use the key "Reliability", the same key used by the
                            // Reliability value check at the end.
                            string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Reliability", errtitleinfoNull);
                            this.listViewCheckResult.Items.Add(strerror);
                            ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                            bRetCheckInfoBasic = true;
                            breliabilityinfocheck = true;
                        }
                        else
                            return bRet;
                    }
                    else
                    {
                        // An accepted allocation number is converted before the data register
                        // check below.
                        if (!BACNetManager.Instance.IsAllocationNumberForNV4(reliabilityinfo))
                        {
                            if (!bImport)
                            {
                                // A rejected Reliability allocation number gets the invalid-value
                                // reason.
                                string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Reliability", errtitleinfo0);
                                this.listViewCheckResult.Items.Add(strerror);
                                ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Reliability");
                                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                                bRetCheckInfoBasic = true;
                                breliabilityinfocheck = true;
                            }
                            else
                                return bRet;
                        }
                        else
                            reliabilityinfo = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(reliabilityinfo, false);
                    }
                }

                // On machine types other than HGxG_V this block always runs, because
                // breliabilityinfocheck stays false there.
                if (!breliabilityinfocheck)
                {
                    // Unlike the Present_Value block, this empty test reads the local variable,
                    // which on HGxG_V types already holds the converted string.
                    if (string.IsNullOrEmpty(reliabilityinfo))
                    {
                        if (!bImport)
                        {
                            // On types other than HGxG_V this is the only report of an empty
                            // Reliability address.
                            string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Reliability", errtitleinfoNull);
                            this.listViewCheckResult.Items.Add(strerror);
                            ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                            bRetCheckInfoBasic = true;
                        }
                        else
                            return bRet;
                    }
                    else if (reliabilityinfo.Length > 20 || !IsDataRegOperandValid(reliabilityinfo))
                    {
                        // The length test comes first, and || stops at the first true part. A
                        // 21-character address is rejected without calling IsDataRegOperandValid,
                        // while a 20-character one goes on to it.
                        if (!bImport)
                        {
                            // Both the length limit and a failed data register check give the same
                            // invalid-value row.
                            string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Reliability", errtitleinfo0);
                            this.listViewCheckResult.Items.Add(strerror);
                            ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                            bRetCheckInfoBasic = true;
                        }
                        else
                            return bRet;
                    }

                }
            }

            //Status_Flags Device
            if (bacnetIPMultiStateValueData.Status_Flags_usedevice)
            {
                // Status_Flags follows the Reliability pattern, including the data register
                // operand check.
                string statusflagsinfo = bacnetIPMultiStateValueData.Status_Flags_Device;
                // This stage flag skips the generic Status_Flags check after a first-stage report.
                bool bstatusflagsinfocheck = false;
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    // This reads the raw property, which still equals statusflagsinfo at this
                    // point.
                    if (string.IsNullOrEmpty(bacnetIPMultiStateValueData.Status_Flags_Device))
                    {
                        if (!bImport)
                        {
                            // Status_Flags rows use the key "Status_Flags".
                            string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Status_Flags", errtitleinfoNull);
                            this.listViewCheckResult.Items.Add(strerror);
                            ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                            bRetCheckInfoBasic = true;
                            bstatusflagsinfocheck = true;
                        }
                        else
                            return bRet;
                    }
                    else
                    {
                        // A rejected allocation number skips conversion, and an accepted one is
                        // converted below.
                        if (!BACNetManager.Instance.IsAllocationNumberForNV4(statusflagsinfo))
                        {
                            if (!bImport)
                            {
                                // A rejected allocation number gets the invalid-value reason.
                                string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Status_Flags", errtitleinfo0);
                                this.listViewCheckResult.Items.Add(strerror);
                                ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Status_Flags");
                                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                                bRetCheckInfoBasic = true;
                                bstatusflagsinfocheck = true;
                            }
                            else
                                return bRet;
                        }
                        else
                            statusflagsinfo = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(statusflagsinfo, false);
                    }
                }

                // The generic stage runs whenever the first stage did not report, and that
                // includes every machine type other than HGxG_V.
                if (!bstatusflagsinfocheck)
                {
                    // The local, possibly converted, value is tested here, as in the Reliability
                    // block.
                    if (string.IsNullOrEmpty(statusflagsinfo))
                    {
                        if (!bImport)
                        {
                            // On types other than HGxG_V this is the only report of an empty
                            // Status_Flags address.
                            string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Status_Flags", errtitleinfoNull);
                            this.listViewCheckResult.Items.Add(strerror);
                            ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                            bRetCheckInfoBasic = true;
                        }
                        else
                            return bRet;
                    }
                    else if (statusflagsinfo.Length > 20 || !IsDataRegOperandValid(statusflagsinfo))
                    {
                        // This branch is reached when the address is over 20 characters or fails
                        // IsDataRegOperandValid.
                        if (!bImport)
                        {
                            string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Status_Flags", errtitleinfo0);
                            this.listViewCheckResult.Items.Add(strerror);
                            ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                            bRetCheckInfoBasic = true;
                        }
                        else
                            return bRet;
                    }
                }
            }

            //Out_Of_Service Device
            if (bacnetIPMultiStateValueData.Out_Of_Service_usedevice)
            {
                // Out_Of_Service follows the same pattern, but its operand is checked as an
                // internal relay instead of a data register.
                string outofserviceinfo = bacnetIPMultiStateValueData.Out_Of_Service_Device;
                // This stage flag skips the generic Out_Of_Service check after a first-stage
                // report.
                bool boutofserviceinfocheck = false;
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    // This reads the raw property, which still equals outofserviceinfo at this
                    // point.
                    if (string.IsNullOrEmpty(bacnetIPMultiStateValueData.Out_Of_Service_Device))
                    {
                        if (!bImport)
                        {
                            // Out_Of_Service rows use the key "Out_Of_Service".
                            string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Out_Of_Service", errtitleinfoNull);
                            this.listViewCheckResult.Items.Add(strerror);
                            ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                            bRetCheckInfoBasic = true;
                            boutofserviceinfocheck = true;
                        }
                        else
                            return bRet;
                    }
                    else
                    {
                        // An accepted allocation number is converted before the internal relay
                        // check.
                        if (!BACNetManager.Instance.IsAllocationNumberForNV4(outofserviceinfo))
                        {
                            if (!bImport)
                            {
                                // A rejected allocation number gets the invalid-value reason.
                                string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Out_Of_Service", errtitleinfo0);
                                this.listViewCheckResult.Items.Add(strerror);
                                ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Out_Of_Service");
                                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                                bRetCheckInfoBasic = true;
                                boutofserviceinfocheck = true;
                            }
                            else
                                return bRet;
                        }
                        else
                            outofserviceinfo = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(outofserviceinfo, false);
                    }
                }

                // The generic stage runs unless the first stage already reported.
                if (!boutofserviceinfocheck)
                {
                    // The local, possibly converted, value is tested here.
                    if (string.IsNullOrEmpty(outofserviceinfo))
                    {
                        if (!bImport)
                        {
                            // On types other than HGxG_V this is the only report of an empty
                            // Out_Of_Service address.
                            string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Out_Of_Service", errtitleinfoNull);
                            this.listViewCheckResult.Items.Add(strerror);
                            ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                            bRetCheckInfoBasic = true;
                        }
                        else
                            return bRet;
                    }
                    else if (outofserviceinfo.Length > 20 || !IsInternalRelayOperandValid(outofserviceinfo))
                    {
                        // Over 20 characters or a failed IsInternalRelayOperandValid lands here.
                        // The length test again short-circuits the validator.
                        if (!bImport)
                        {
                            string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Out_Of_Service", errtitleinfo0);
                            this.listViewCheckResult.Items.Add(strerror);
                            ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                            bRetCheckInfoBasic = true;
                        }
                        else
                            return bRet;
                    }
                }
            }

            //Relinquish_Default
            if (bacnetIPMultiStateValueData.Relinquish_Default > bacnetIPMultiStateValueData.Number_Of_States)
            {
                // A value equal to Number_Of_States passes. With 4 states, 4 is accepted and 5 is
                // reported.
                if (!bImport)
                {
                    // This comparison is the only use of the out-of-range reason text.
                    string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Relinquish_Default", errtitleinfoNumberMix);
                    this.listViewCheckResult.Items.Add(strerror);
                    // The key "Relinquish_Default" leads the row back to that field.
                    ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Relinquish_Default");
                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                    bRetCheckInfoBasic = true;
                }
            }

            // The total State_Text size is checked only in review mode. The reason text comes back
            // from CheckMaxTotalStateTextSize through sizeError and goes into the message.
            if (!bImport)
            {
                // sizeError is filled by CheckMaxTotalStateTextSize, and it is read only when that
                // method returns false.
                if (!CheckMaxTotalStateTextSize(bacnetIPMultiStateValueData.State_Text, out string sizeError))
                {
                    // sizeError takes the reason slot that the other rows fill from the loaded
                    // resource texts.
                    string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "State_Text", sizeError);
                    this.listViewCheckResult.Items.Add(strerror);
                    // Only this row passes the fourth constructor argument 2. Any change to this
                    // row should keep that argument.
                    ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "State_Text", 2);
                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                    bRetCheckInfoBasic = true;
                }
            }

            //Unsubscribed_COV_Device
            if (bacnetIPMultiStateValueData.Unsubscribed_COV == 2)
            {
                // For this property the row label and the ListViewErrorInfo key are the localized
                // resource text, not a fixed property name like the other rows use.
                string unsubinfo = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
                // This address is checked only when Unsubscribed_COV equals 2. Any other value
                // skips the whole block.
                string unsubdeviceinfo = bacnetIPMultiStateValueData.Unsubscribed_COV_Device;
                // This stage flag has the same role as in the other device-address blocks.
                bool bunsubdeviceinfocheck = false;
                // The HGxG_V first stage matches the other properties, but its rows carry
                // unsubinfo instead of a fixed label.
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(unsubdeviceinfo))
                    {
                        if (!bImport)
                        {
                            // The localized label goes into both the message and, on the next
                            // lines, the tag key.
                            string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, unsubinfo, errtitleinfoNull);
                            this.listViewCheckResult.Items.Add(strerror);
                            ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, unsubinfo);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                            bRetCheckInfoBasic = true;
                            // Marking the stage here prevents a second row for the same empty
                            // address.
                            bunsubdeviceinfocheck = true;
                        }
                        else
                            return bRet;
                    }
                    else
                    {
                        // An accepted allocation number is converted before the internal relay
                        // check below.
                        if (!BACNetManager.Instance.IsAllocationNumberForNV4(unsubdeviceinfo))
                        {
                            if (!bImport)
                            {
                                // A rejected allocation number gets the invalid-value reason under
                                // the localized label.
                                string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, unsubinfo, errtitleinfo0);
                                this.listViewCheckResult.Items.Add(strerror);
                                ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, unsubinfo);
                                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                                bRetCheckInfoBasic = true;
                                bunsubdeviceinfocheck = true;
                            }
                            else
                                return bRet;
                        }
                        else
                            unsubdeviceinfo = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(unsubdeviceinfo, false);
                    }
                }

                // The generic check also catches an empty address on machine types that are not
                // HGxG_V, where the first stage was skipped.
                if (!bunsubdeviceinfocheck)
                {
                    // On HGxG_V types an empty value never reaches this point, because the first
                    // stage caught it.
                    if (string.IsNullOrEmpty(unsubdeviceinfo))
                    {
                        if (!bImport)
                        {
                            string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, unsubinfo, errtitleinfoNull);
                            this.listViewCheckResult.Items.Add(strerror);
                            ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, unsubinfo);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                            bRetCheckInfoBasic = true;
                        }
                        else
                            return bRet;
                    }
                    else if (unsubdeviceinfo.Length > 20 || !IsInternalRelayOperandValid(unsubdeviceinfo))
                    {
                        if (!bImport)
                        {
                            // Over-long or invalid COV device addresses are listed with the
                            // invalid-value reason.
                            string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, unsubinfo, errtitleinfo0);
                            this.listViewCheckResult.Items.Add(strerror);
                            ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, unsubinfo);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                            bRetCheckInfoBasic = true;
                        }
                        else
                            return bRet;
                    }
                }
            }

            // The Reliability value is checked even when Reliability_usedevice is off, because it
            // does not depend on the device address.
            if (!CheckReliabilityValue(BACnet_DataType.MultiStateValue, bacnetIPMultiStateValueData.Reliability))
            {
                // CheckReliabilityValue receives the data type, so the allowed values can depend
                // on the object kind.
                if (!bImport)
                {
                    // This row shares the "Reliability" label and key with the Reliability
                    // device-address rows, so one object can list several Reliability rows.
                    string strerror = string.Format(errtitle, bacnetIPMultiStateValueData.Object_Identifier, bacnetIPMultiStateValueData.Object_Name, "Reliability", errtitleinfo0);
                    this.listViewCheckResult.Items.Add(strerror);
                    ListViewErrorInfo item = new ListViewErrorInfo(BACnet_DataType.MultiStateValue, (uint)nNum, "Reliability");
                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = item;

                    bRetCheckInfoBasic = true;
                }
                else
                    return bRet;
            }

            // In import mode, reaching this point means no rejecting check failed, so the object
            // is accepted.
            if (!bImport)
            {
                // Only rows added by this call count. The list may already hold rows for other
                // objects, so the result depends on bRetCheckInfoBasic and not on the item count.
                if (bRetCheckInfoBasic == false)
                    bRet = true;
            }
            else
                bRet = true;

            // In import mode true means the object may be added. In review mode true means this
            // call listed no problems for the object.
            return bRet;
        }

        /// <summary>
        /// True when an identifier with the given prefix carries the given object number, so
        /// "MV_7" and "MV_007" both match 7.
        /// </summary>
        private static bool IsSameObjectNumber(string objectIdentifier, string prefix, int objectNumber)
        {
            // existingNumber is assigned by TryParse, and it is compared only when the parse
            // succeeds.
            int existingNumber;
            // The && chain stops at the first false part. A null identifier, a missing prefix such
            // as "AV_7" checked against "MV_", or a remainder that is not a number such as "MV_"
            // alone or "MV_x" each give false before any comparison. Otherwise "MV_007" parses to
            // 7 and matches 7.
            return objectIdentifier != null && objectIdentifier.StartsWith(prefix) && int.TryParse(objectIdentifier.Substring(prefix.Length), out existingNumber) && existingNumber == objectNumber;
        }
    }
}
