/*
 * Validates one multi-state output record for the BACnet/IP settings dialog in one of two modes,
 * chosen by bImport. In import mode the first failed check returns false and nothing is shown. In
 * edit mode each failed property adds a formatted row to listViewCheckResult, tagged with a
 * ListViewErrorInfo, and checking goes on so that one pass lists every problem. The object
 * identifier is checked first and ends the call early in both modes. Then come the text byte
 * lengths, each property taken from a device string, Relinquish_Default, State_Text,
 * Unsubscribed_COV and the Reliability value. On machine types where IsHGxG_VType is true, device
 * strings are first checked and converted through BACNetManager, and only then do the operand
 * checks run on the converted text.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using System.ComponentModel;
using GartaVan.BACNet.DataClasses;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog : Form
    {
        /// <summary>
        /// Returns true when the record passes. The record is only read, never assigned. On import,
        /// BACnetIPMultiStateOutputDataList is searched for a record with the same object number.
        /// In edit mode, rows are appended to listViewCheckResult, and that list is not cleared
        /// here.
        /// </summary>
        private bool CheckMultiStateOutputData(BACnetIPMultiStateOutputData bacnetIPMultiStateOutputData, bool bImport = true)
        {
            // Stays false until the very end, so every early return below reports failure.
            bool functionReturnValue = false;
            // Set by any edit-mode failure. After the identifier checks, edit mode never returns
            // early, so this flag alone decides the edit-mode result at the end.
            bool isErr = false;
            // The identifier is read once here. A null record throws at this line before any check
            // runs.
            string strObjctId = bacnetIPMultiStateOutputData.Object_Identifier;

            // A null or empty identifier fails in both modes and adds no row. Every row below
            // needs the parsed object number for its tag, and there is none yet.
            if (string.IsNullOrEmpty(strObjctId))
            {
                return functionReturnValue;
            }

            // StartsWith is case-sensitive here, so "mo_5" fails. The prefix must be exactly
            // "MO_".
            if (strObjctId.StartsWith("MO_") == false) // MO_?????
            {
                return functionReturnValue;
            }

            // Rejects the bare prefix "MO_" (length 3), which would leave an empty string to
            // parse.
            if (strObjctId.Length < 4)
            {
                return functionReturnValue;
            }

            // Everything after the three prefix characters is the number text. For example,
            // "MO_12" gives "12".
            string strObjectNum = strObjctId.Substring(3);

            int nOjctIdNum = -1;
            // int.TryParse with default styles also accepts a leading sign and surrounding white
            // space, so "MO_+7" parses to 7. Text such as "MO_7a", or a number beyond int range,
            // fails here.
            if (int.TryParse(strObjectNum, out nOjctIdNum) == false)
            {
                return functionReturnValue;
            }

            // Both bounds are inclusive. The number that passes is the one cast to uint for every
            // ListViewErrorInfo tag below.
            if ((nOjctIdNum < OBJCT_ID_MIN) || (OBJCT_ID_MAX < nOjctIdNum))
            {
                return functionReturnValue;
            }

            // Duplicates are looked for only on import, so in edit mode an identifier equal to one
            // in BACnetIPMultiStateOutputDataList passes. The parsed object numbers are compared,
            // so "MO_01" and "MO_1" count as the same identifier.
            if (bImport)
            {
                // Every listed record is compared, and the first match ends the call.
                for (int i = 0; i < this.BACnetIPMultiStateOutputDataList.Count; i++)
                {
                    string strObjctIdTmp = this.BACnetIPMultiStateOutputDataList[i].Object_Identifier;

                    // IsSameObjectNumber is given the stored identifier, the "MO_" prefix and the
                    // new record's parsed number. A match on either test counts as a duplicate.
                    if (strObjctId == strObjctIdTmp || IsSameObjectNumber(strObjctIdTmp, "MO_", nOjctIdNum))
                    {
                        // A duplicate ends the call silently with false, like the identifier
                        // checks above, and no row is added.
                        return functionReturnValue;
                    }
                }
            }

            // Object_Name
            string strObjectNameAlreadyExistedFmt = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_FORMAT_0", "");
            // These resource texts are loaded only after the identifier has passed. The format
            // loaded above is used for every row: argument 0 is the identifier, 1 the object name,
            // 2 the property label and 3 one of these message texts.
            string strNotIncludedAllocationNumberMessage = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_0", "");
            string strValueNotExisted = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_1", "");
            string strOobOfRange = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_3", "");
            string strRelinquishDefaultInvalid = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_6", "");

            // An empty name is an error in both modes. Import stops at once, and edit mode lists
            // it with strValueNotExisted.
            if (string.IsNullOrEmpty(bacnetIPMultiStateOutputData.Object_Name))
            {
                if (bImport == false)
                {
                    // In this row, argument 1 of the format is the empty or null name itself.
                    string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Object_Name", strValueNotExisted);

                    // Items.Add appends, so the tag set below lands on the row just added, at
                    // index Count - 1.
                    listViewCheckResult.Items.Add(strTemp);

                    // The tag records the data type, the object number and the property name that
                    // the row refers to.
                    ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Object_Name");
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                    // No return here: in edit mode the remaining checks still run for this record.
                    isErr = true;
                }
                else
                {
                    // On import the empty name rejects the record, so none of the later checks
                    // run.
                    return functionReturnValue;
                }
            }
            else
            {
                // The limit is in UTF-8 bytes, not characters. A name of 10 kana counts as 30
                // bytes, because each kana takes 3 bytes in UTF-8, while 10 ASCII letters count as
                // 10. The count is compared with OBJCT_STRLENMAX.
                if ((short)(Encoding.UTF8.GetBytes(bacnetIPMultiStateOutputData.Object_Name).Count()) > (OBJCT_STRLENMAX))
                {
                    if (bImport == false)
                    {
                        // The over-long case uses strOobOfRange as the message, unlike the empty
                        // case, which uses strValueNotExisted.
                        string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Object_Name", strOobOfRange);

                        listViewCheckResult.Items.Add(strTemp);

                        ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Object_Name");
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                        isErr = true;
                    }
                    else
                    {
                        return functionReturnValue;
                    }
                }
            }

            // Description
            if (string.IsNullOrEmpty(bacnetIPMultiStateOutputData.Description) == false)
            {
                // Description may be empty. Only a non-empty value is measured, by the same UTF-8
                // byte rule as Object_Name.
                if ((short)(Encoding.UTF8.GetBytes(bacnetIPMultiStateOutputData.Description).Count()) > (OBJCT_STRLENMAX))
                {
                    if (bImport == false)
                    {
                        // Argument 1 is still the object name, so the row names the object as well
                        // as the Description property.
                        string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Description", strOobOfRange);

                        listViewCheckResult.Items.Add(strTemp);

                        ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Description");
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                        isErr = true;
                    }
                    else
                    {
                        return functionReturnValue;
                    }
                }
            }

            // Device_Type
            if (string.IsNullOrEmpty(bacnetIPMultiStateOutputData.Device_Type) == false)
            {
                // Device_Type follows the same rule as Description: it is optional, and when
                // present it is limited in bytes.
                if ((short)(Encoding.UTF8.GetBytes(bacnetIPMultiStateOutputData.Device_Type).Count()) > (OBJCT_STRLENMAX))
                {
                    if (bImport == false)
                    {
                        string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Device_Type", strOobOfRange);

                        listViewCheckResult.Items.Add(strTemp);

                        ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Device_Type");
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                        isErr = true;
                    }
                    else
                    {
                        return functionReturnValue;
                    }
                }
            }

            // Present_Value
            if (bacnetIPMultiStateOutputData.Present_Value_usedevice == true)
            {
                // Present_Value is checked only when it is taken from a device string. When
                // Present_Value_usedevice is false, this whole block is skipped. strPresentValue
                // may be replaced below by its converted form.
                string strPresentValue = bacnetIPMultiStateOutputData.Present_Value_Device;

                // Set when the first stage has already listed an error for this property, so the
                // second stage does not add a second row for the same value.
                bool isContinue = false;
                // The first stage runs only when IsHGxG_VType is true for the machine type. There
                // the device text must pass IsAllocationNumberForNV4 and is then converted with
                // ConvertAllocationNumberToWindLDR before the second stage sees it. On other
                // machine types the raw text goes straight to the second stage.
                if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(bacnetIPMultiStateOutputData.Present_Value_Device))
                    {
                        if (bImport == false)
                        {
                            // This is the first-stage empty-value row. The second stage has the
                            // same row for machine types that skip this stage.
                            string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Present_Value", strValueNotExisted);

                            listViewCheckResult.Items.Add(strTemp);

                            ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Present_Value");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                            isErr = true;
                            // Marks the property as already reported in edit mode.
                            isContinue = true;
                        }
                        else
                        {
                            return functionReturnValue;
                        }
                    }
                    else
                    {
                        if (BACNetManager.Instance.IsAllocationNumberForNV4(strPresentValue) == false)
                        {
                            if (bImport == false)
                            {
                                // Text that IsAllocationNumberForNV4 rejects is reported with
                                // strNotIncludedAllocationNumberMessage, the same message the
                                // second stage uses for a failed operand check.
                                string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Present_Value", strNotIncludedAllocationNumberMessage);

                                listViewCheckResult.Items.Add(strTemp);

                                ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Present_Value");
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                                isErr = true;
                                isContinue = true;
                            }
                            else
                            {
                                return functionReturnValue;
                            }
                        }
                        else
                        {
                            // Only the local copy is replaced. The record keeps the value as it
                            // was entered.
                            strPresentValue = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strPresentValue, false);
                        }
                    }
                }

                // The second stage runs on every machine type unless the first stage flagged an
                // error. On import the first stage returns instead of flagging, so isContinue is
                // only ever set in edit mode.
                if (isContinue == false)
                {
                    // Empty device text reaches this test only on machine types where the first
                    // stage is skipped, because that stage has already handled the empty case.
                    if (string.IsNullOrEmpty(bacnetIPMultiStateOutputData.Present_Value_Device))
                    {
                        if (bImport == false)
                        {
                            string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Present_Value", strValueNotExisted);

                            listViewCheckResult.Items.Add(strTemp);

                            ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Present_Value");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                            isErr = true;
                        }
                        else
                        {
                            return functionReturnValue;
                        }
                    }
                    else
                    {
                        // CheckPresentValueOperandValid is a static call on
                        // BACnetIPPresentValueForm, given -1, the multi-state output data type,
                        // the possibly converted text and 1. A false result is listed with
                        // strNotIncludedAllocationNumberMessage.
                        if (BACnetIPPresentValueForm.CheckPresentValueOperandValid(-1, GartaVan.Constants.BACnet_DataType.MultiStateOutput, strPresentValue, 1) == false)
                        {
                            if (bImport == false)
                            {
                                string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Present_Value", strNotIncludedAllocationNumberMessage);

                                listViewCheckResult.Items.Add(strTemp);

                                ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Present_Value");
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                                isErr = true;
                            }
                            else
                            {
                                return functionReturnValue;
                            }
                        }
                    }
                }
            }

            // Reliability
            if (bacnetIPMultiStateOutputData.Reliability_usedevice == true)
            {
                // Reliability uses the same two-stage scheme as Present_Value, but its second
                // stage checks the text with IsDataRegOperandValid.
                string strReliability = bacnetIPMultiStateOutputData.Reliability_Device;

                bool isContinue = false;
                if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(strReliability))
                    {
                        if (bImport == false)
                        {
                            string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Reliability", strValueNotExisted);

                            listViewCheckResult.Items.Add(strTemp);

                            ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Reliability");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                            isErr = true;
                            isContinue = true;
                        }
                        else
                        {
                            return functionReturnValue;
                        }
                    }
                    else
                    {
                        // This is the same allocation-number test as for Present_Value. A pass
                        // leads to conversion, and a failure stops this property at the first
                        // stage.
                        if (BACNetManager.Instance.IsAllocationNumberForNV4(strReliability) == false)
                        {
                            if (bImport == false)
                            {
                                string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Reliability", strNotIncludedAllocationNumberMessage);

                                listViewCheckResult.Items.Add(strTemp);

                                ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Reliability");
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                                isErr = true;
                                isContinue = true;
                            }
                            else
                            {
                                return functionReturnValue;
                            }
                        }
                        else
                        {
                            // The 20-character limit below applies to this converted text, not to
                            // the text as entered.
                            strReliability = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strReliability, false);
                        }
                    }
                }

                if (isContinue == false)
                {
                    // As with Present_Value, empty text gets here only when the first stage was
                    // skipped.
                    if (string.IsNullOrEmpty(strReliability))
                    {
                        if (bImport == false)
                        {
                            string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Reliability", strValueNotExisted);

                            listViewCheckResult.Items.Add(strTemp);

                            ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Reliability");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                            isErr = true;
                        }
                        else
                        {
                            return functionReturnValue;
                        }
                    }
                    else
                    {
                        // The length is counted in characters, unlike the byte limit on names.
                        // Because || short-circuits, a 21-character string fails without
                        // IsDataRegOperandValid being called.
                        if ((strReliability.Length > 20) || (IsDataRegOperandValid(strReliability) == false))
                        {
                            if (bImport == false)
                            {
                                string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Reliability", strNotIncludedAllocationNumberMessage);

                                listViewCheckResult.Items.Add(strTemp);

                                ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Reliability");
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                                isErr = true;
                            }
                            else
                            {
                                return functionReturnValue;
                            }
                        }
                    }
                }
            }

            // Status_Flags
            if (bacnetIPMultiStateOutputData.Status_Flags_usedevice == true)
            {
                // Status_Flags repeats the Reliability scheme, including the 20-character limit
                // and IsDataRegOperandValid.
                string strStatusFlags = bacnetIPMultiStateOutputData.Status_Flags_Device;

                bool isContinue = false;
                if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(strStatusFlags))
                    {
                        if (bImport == false)
                        {
                            string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Status_Flags", strValueNotExisted);

                            listViewCheckResult.Items.Add(strTemp);

                            ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Status_Flags");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                            isErr = true;
                            isContinue = true;
                        }
                        else
                        {
                            return functionReturnValue;
                        }
                    }
                    else
                    {
                        if (BACNetManager.Instance.IsAllocationNumberForNV4(strStatusFlags) == false)
                        {
                            if (bImport == false)
                            {
                                string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Status_Flags", strNotIncludedAllocationNumberMessage);

                                listViewCheckResult.Items.Add(strTemp);

                                ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Status_Flags");
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                                isErr = true;
                                isContinue = true;
                            }
                            else
                            {
                                return functionReturnValue;
                            }
                        }
                        else
                        {
                            // As for Reliability, the length and operand checks below see this
                            // converted text.
                            strStatusFlags = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strStatusFlags, false);
                        }
                    }
                }

                if (isContinue == false)
                {
                    if (string.IsNullOrEmpty(strStatusFlags))
                    {
                        if (bImport == false)
                        {
                            string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Status_Flags", strValueNotExisted);

                            listViewCheckResult.Items.Add(strTemp);

                            ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Status_Flags");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                            isErr = true;
                        }
                        else
                        {
                            return functionReturnValue;
                        }
                    }
                    else
                    {
                        // This uses the same order as Reliability: length first, then the data
                        // register operand check.
                        if ((strStatusFlags.Length > 20) || (IsDataRegOperandValid(strStatusFlags) == false))
                        {
                            if (bImport == false)
                            {
                                string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Status_Flags", strNotIncludedAllocationNumberMessage);

                                listViewCheckResult.Items.Add(strTemp);

                                ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Status_Flags");
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                                isErr = true;
                            }
                            else
                            {
                                return functionReturnValue;
                            }
                        }
                    }
                }
            }

            // Out_Of_Service
            if (bacnetIPMultiStateOutputData.Out_Of_Service_usedevice == true)
            {
                // Out_Of_Service uses the same two stages, but its second stage checks the text
                // with IsInternalRelayOperandValid instead of the data register check.
                string strOutOfService = bacnetIPMultiStateOutputData.Out_Of_Service_Device;

                bool isContinue = false;
                if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(strOutOfService))
                    {
                        if (bImport == false)
                        {
                            string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Out_Of_Service", strValueNotExisted);

                            listViewCheckResult.Items.Add(strTemp);

                            ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Out_Of_Service");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                            isErr = true;
                            isContinue = true;
                        }
                        else
                        {
                            return functionReturnValue;
                        }
                    }
                    else
                    {
                        if (BACNetManager.Instance.IsAllocationNumberForNV4(strOutOfService) == false)
                        {
                            if (bImport == false)
                            {
                                string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Out_Of_Service", strNotIncludedAllocationNumberMessage);

                                listViewCheckResult.Items.Add(strTemp);

                                ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Out_Of_Service");
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                                isErr = true;
                                isContinue = true;
                            }
                            else
                            {
                                return functionReturnValue;
                            }
                        }
                        else
                        {
                            // The converted text is what IsInternalRelayOperandValid sees in the
                            // second stage.
                            strOutOfService = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strOutOfService, false);
                        }

                    }
                }

                // Second stage for Out_Of_Service. It is skipped when the first stage has already
                // listed a row.
                if (isContinue == false)
                {
                    if (string.IsNullOrEmpty(strOutOfService))
                    {
                        if (bImport == false)
                        {
                            string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Out_Of_Service", strValueNotExisted);

                            listViewCheckResult.Items.Add(strTemp);

                            ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Out_Of_Service");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                            isErr = true;
                        }
                        else
                        {
                            return functionReturnValue;
                        }
                    }
                    else
                    {
                        // At most 20 characters, then the internal relay operand check. Text that
                        // is too long never reaches the operand check.
                        if ((strOutOfService.Length > 20) || (IsInternalRelayOperandValid(strOutOfService) == false))
                        {
                            if (bImport == false)
                            {
                                string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Out_Of_Service", strNotIncludedAllocationNumberMessage);

                                listViewCheckResult.Items.Add(strTemp);

                                ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Out_Of_Service");
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                                isErr = true;
                            }
                            else
                            {
                                return functionReturnValue;
                            }
                        }
                    }
                }
            }

            // Relinquish_Default
            if (bacnetIPMultiStateOutputData.Relinquish_Default > bacnetIPMultiStateOutputData.Number_Of_States)
            {
                // A Relinquish_Default above Number_Of_States is reported in edit mode only. On
                // import this check neither lists nor rejects the record. Equal values pass: 3
                // with 3 states passes, and 4 with 3 states is listed.
                if (bImport == false)
                {
                    string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Relinquish_Default", strRelinquishDefaultInvalid);

                    listViewCheckResult.Items.Add(strTemp);

                    ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Relinquish_Default");
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                    isErr = true;
                }
            }
            // State_Textバイト数チェック
            if ((bImport == false) && (!CheckMaxTotalStateTextSize(bacnetIPMultiStateOutputData.State_Text, out string strByteSize)))
            {
                // This runs only in edit mode. bImport is tested first, so on import
                // CheckMaxTotalStateTextSize is not called at all. The out string it fills in
                // becomes the message text of the row.
                string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "State_Text", strByteSize);

                listViewCheckResult.Items.Add(strTemp);

                // This tag also carries the State_Text entry of BACnet_MultiStateOutput_Note, cast
                // to int, which the other rows do not pass.
                ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "State_Text", (int)GartaVan.Constants.BACnet_MultiStateOutput_Note.State_Text);
                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                // A State_Text failure sets isErr like any other edit-mode error, so it makes the
                // final result false.
                isErr = true;
            }

            // Unsubscribed_COV
            if (bacnetIPMultiStateOutputData.Unsubscribed_COV == 2)
            {
                // Only the value 2 leads to a check of the device string; any other value skips
                // this block. The property label in these rows is the resource text loaded here
                // rather than a fixed name.
                string strEnableDisableUnsubscribed = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "");
                string strCOV = bacnetIPMultiStateOutputData.Unsubscribed_COV_Device;

                // This is the same two-stage scheme as Out_Of_Service, with the internal relay
                // operand check in the second stage.
                bool isContinue = false;
                if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(strCOV))
                    {
                        if (bImport == false)
                        {
                            string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, strEnableDisableUnsubscribed, strValueNotExisted);

                            listViewCheckResult.Items.Add(strTemp);

                            // The label text is also the third ListViewErrorInfo argument, so this
                            // tag holds the resource text in place of a fixed property name.
                            ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, strEnableDisableUnsubscribed);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                            isErr = true;
                            isContinue = true;
                        }
                        else
                        {
                            return functionReturnValue;
                        }
                    }
                    else
                    {
                        if (BACNetManager.Instance.IsAllocationNumberForNV4(strCOV) == false)
                        {
                            if (bImport == false)
                            {
                                string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, strEnableDisableUnsubscribed, strNotIncludedAllocationNumberMessage);

                                listViewCheckResult.Items.Add(strTemp);

                                ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, strEnableDisableUnsubscribed);
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                                isErr = true;
                                isContinue = true;
                            }
                            else
                            {
                                return functionReturnValue;
                            }
                        }
                        else
                        {
                            // As for the other properties, false is passed as the second argument,
                            // and only the local copy changes.
                            strCOV = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strCOV, false);
                        }
                    }
                }

                if (isContinue == false)
                {
                    // As in the other blocks, empty text reaches here only when the first stage
                    // was skipped.
                    if (string.IsNullOrEmpty(strCOV))
                    {
                        if (bImport == false)
                        {
                            string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, strEnableDisableUnsubscribed, strValueNotExisted);

                            listViewCheckResult.Items.Add(strTemp);

                            ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, strEnableDisableUnsubscribed);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                            isErr = true;
                        }
                        else
                        {
                            return functionReturnValue;
                        }
                    }
                    else
                    {
                        // At most 20 characters, then IsInternalRelayOperandValid, in the same
                        // order as for Out_Of_Service.
                        if ((strCOV.Length > 20) || (IsInternalRelayOperandValid(strCOV) == false))
                        {
                            if (bImport == false)
                            {
                                string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, strEnableDisableUnsubscribed, strNotIncludedAllocationNumberMessage);

                                listViewCheckResult.Items.Add(strTemp);

                                ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, strEnableDisableUnsubscribed);
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                                isErr = true;
                            }
                            else
                            {
                                return functionReturnValue;
                            }
                        }
                    }
                }
            }

            // Reliability チェック
            if (CheckReliabilityValue(GartaVan.Constants.BACnet_DataType.MultiStateOutput, bacnetIPMultiStateOutputData.Reliability) == false)
            {
                // This check runs whatever the *_usedevice flags say, and it reads the Reliability
                // field, not Reliability_Device. It uses the same "Reliability" label, so edit
                // mode can list two Reliability rows for one record.
                if (bImport == false)
                {
                    string strTemp = string.Format(strObjectNameAlreadyExistedFmt, bacnetIPMultiStateOutputData.Object_Identifier, bacnetIPMultiStateOutputData.Object_Name, "Reliability", strNotIncludedAllocationNumberMessage);

                    listViewCheckResult.Items.Add(strTemp);

                    ListViewErrorInfo objView = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.MultiStateOutput, (uint)nOjctIdNum, "Reliability");
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = objView;

                    isErr = true;
                }
                else
                {
                    return functionReturnValue;
                }
            }

            // In edit mode the result is true only when isErr stayed false, so a single listed row
            // makes the call return false.
            if (bImport == false)
            {
                if (isErr == false)
                {
                    functionReturnValue = true;
                }
            }
            else
            {
                // In import mode, reaching this line means no rejecting check failed, since each
                // of them returned early. The Relinquish_Default check does not affect this
                // result.
                functionReturnValue = true;
            }

            // functionReturnValue is the single result, and every exit of the method returns it.
            return functionReturnValue;
        }
    }
}
