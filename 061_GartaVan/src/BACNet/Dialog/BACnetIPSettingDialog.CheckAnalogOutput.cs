/*
 * Validates one analog output point, either while it is being imported or when the user runs a
 * manual check, and returns whether the point is accepted. The identifier's format and range are
 * checked first, and on import its uniqueness against BACnetIPAnalogOutputDataList. After that
 * come string lengths, each enabled linked-device property, the Min, Max and Relinquish_Default
 * range, the stored Reliability value and the Units value, in a fixed order. In import mode the
 * first failure returns false and nothing is shown; in manual mode each failure adds a line to
 * listViewCheckResult with a ListViewErrorInfo tag and checking continues. The method reads form
 * state and BACNetManager.Instance for message texts, the machine type and device conversion, and
 * it can write the Units property of the passed object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog : Form
    {
        /// <summary>
        /// Check the BACnetIPAnalogOutputData
        /// </summary>
        /// <param name="bacnetIPAnalogOutputData">BACnetIPAnalogOutputData</param>
        /// <param name="bImport">Import data indicator</param>
        /// <returns>Result</returns>
        private bool CheckAnalogOutputData(DataClasses.BACnetIPAnalogOutputData bacnetIPAnalogOutputData, bool bImport = true)
        {
            // Stays false until the end, so every early return rejects the point.
            bool chkResult = false;
            // Set to true each time a manual check adds an entry to listViewCheckResult. At the
            // end it alone decides the manual-mode result, because failures after the identifier
            // checks do not return early in that mode.
            bool bOccurError = false;
            // The raw identifier text is kept for the exact-text duplicate comparison below; the
            // same text appears as the first value in every message.
            string chkOID = bacnetIPAnalogOutputData.Object_Identifier;
            // A bad identifier returns false in both modes and adds no list entry, because an
            // entry's tag needs the parsed number.
            if (string.IsNullOrEmpty(chkOID))
            {
                return chkResult;
            }
            // The prefix test is case-sensitive, so "ao_5" is rejected here even though its number
            // would parse.
            if (!chkOID.StartsWith("AO_"))
            {
                // An identifier such as "AI_5" or "AO5" ends here with false, and no list entry is
                // added in either mode.
                return chkResult;
            }
            // At least one character must follow the prefix, so "AO_" alone is rejected here.
            if (chkOID.Length < 4)
            {
                return chkResult;
            }
            // Everything after the three-character prefix is taken as the number text. "AO_12"
            // gives "12", while "AO_1_2" gives "1_2", which then fails to parse.
            string objectId_Str = chkOID.Substring(3);
            // The -1 is only an initial value, because TryParse always assigns its out argument.
            // Every path that reaches the later checks has objectID set to a parsed, in-range
            // number.
            int objectID = -1;
            // int.TryParse with default integer style accepts leading or trailing white space and
            // a leading sign. For example, "AO_12" and "AO_ 12" both give 12, "AO_-3" gives -3 and
            // is then range-checked, and "AO_x" fails.
            if (!int.TryParse(objectId_Str, out objectID))
            {
                // A number too large for int, such as "AO_99999999999", also fails TryParse and
                // returns here rather than at the range test.
                return chkResult;
            }
            // Both bounds are inclusive.
            if (objectID < OBJCT_ID_MIN || OBJCT_ID_MAX < objectID)
            {
                // From here on objectID is the number recorded, cast to uint, in each
                // ListViewErrorInfo; it is not written back to the point.
                return chkResult;
            }

            // Duplicate identifiers are looked for only on import; a manual check does not compare
            // against the list. The parsed object numbers are compared, so "AO_1" and "AO_01"
            // count as the same identifier.
            if (bImport)
            {
                // check same Object_Identifier
                for (int iIndex = 0; iIndex < BACnetIPAnalogOutputDataList.Count; iIndex++)
                {
                    // Each existing entry's identifier is compared with the candidate. With an
                    // empty list the loop body never runs and no duplicate can be found.
                    string tempOID = BACnetIPAnalogOutputDataList[iIndex].Object_Identifier;
                    if (chkOID == tempOID || IsSameObjectNumber(tempOID, "AO_", objectID))
                    {
                        // The first match ends the method with false. No list entry is added,
                        // because import failures are silent.
                        return chkResult;
                    }
                }
            }

            // These texts are fetched once, before any property check. ErrMessageFormat0 receives
            // the identifier, the name, the property and the message, in that order.
            string ErrMessageFormat0 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_FORMAT_0");
            // Going by how they are used below, errorMessage0 reports a value that is present but
            // not accepted, errorMessage1 a required value that is empty, and errorMessage3 a
            // string over the byte limit.
            string errorMessage0 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_0");
            string errorMessage1 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_1");
            string errorMessage3 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_3");

            // Object_Name is required and an empty one is an error. Description and Device_Type
            // may be empty; only their length is checked.
            if (!string.IsNullOrEmpty(bacnetIPAnalogOutputData.Object_Name))
            {
                // The text is encoded only to measure its length; the bytes themselves are not
                // used afterwards.
                byte[] data = System.Text.Encoding.UTF8.GetBytes(bacnetIPAnalogOutputData.Object_Name);
                // The limit counts UTF-8 bytes, not characters. For example, "é" counts as 2 bytes
                // and a CJK character as 3, so a name can exceed OBJCT_STRLENMAX while having
                // fewer characters than the limit.
                if (data.Count() > OBJCT_STRLENMAX)
                {
                    // A manual check lists the error and goes on to the later properties. An
                    // import rejects the point at the first failure.
                    if (!bImport)
                    {
                        // The message still shows the full over-long name, and the property slot
                        // holds the literal "Object_Name".
                        string errMessage = string.Format(ErrMessageFormat0,bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Object_Name",
                            errorMessage3);
                        listViewCheckResult.Items.Add(errMessage);
                        // The tag must be set after Add, because it is attached to the last item
                        // in the list. It records the data type, the parsed number and the
                        // property name for that entry.
                        ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Object_Name");
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                        bOccurError = true;
                    }
                    else
                    {
                        // On import an over-long name rejects the point before Description or any
                        // later property is looked at.
                        return chkResult;
                    }
                }
            }
            else
            {
                if (!bImport)
                {
                    // Here Object_Name is null or empty, so its slot in the message comes out
                    // blank, because string.Format writes a null argument as an empty string.
                    string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Object_Name",
                        errorMessage1);
                    listViewCheckResult.Items.Add(errMessage);
                    ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Object_Name");
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                    bOccurError = true;
                }
                else
                {
                    return chkResult;
                }
            }

            // A null or empty Description passes without a message. A non-empty one is measured in
            // UTF-8 bytes against the same OBJCT_STRLENMAX as the name.
            if (!string.IsNullOrEmpty(bacnetIPAnalogOutputData.Description))
            {
                byte[] data = System.Text.Encoding.UTF8.GetBytes(bacnetIPAnalogOutputData.Description);
                if (data.Count() > OBJCT_STRLENMAX)
                {
                    if (!bImport)
                    {
                        string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Description",
                            errorMessage3);
                        listViewCheckResult.Items.Add(errMessage);
                        ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Description");
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                        bOccurError = true;
                    }
                    else
                    {
                        return chkResult;
                    }
                }
            }
            // Device_Type follows the same rule as Description: an empty value passes, and only a
            // text over OBJCT_STRLENMAX UTF-8 bytes is reported, with errorMessage3.
            if (!string.IsNullOrEmpty(bacnetIPAnalogOutputData.Device_Type))
            {
                byte[] data = System.Text.Encoding.UTF8.GetBytes(bacnetIPAnalogOutputData.Device_Type);
                if (data.Count() > OBJCT_STRLENMAX)
                {
                    if (!bImport)
                    {
                        string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Device_Type",
                            errorMessage3);
                        listViewCheckResult.Items.Add(errMessage);
                        ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Device_Type");
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                        bOccurError = true;
                    }
                    else
                    {
                        return chkResult;
                    }
                }
            }

            // The linked device is checked only when Present_Value_usedevice is set; otherwise
            // Present_Value_Device is ignored.
            if (bacnetIPAnalogOutputData.Present_Value_usedevice)
            {
                // The text is copied to a local so that the conversion below can replace it
                // without touching the stored property.
                string strPresent_Value_Device = bacnetIPAnalogOutputData.Present_Value_Device;
                // It starts false, so on machine types other than HGxG_V the second stage always
                // runs.
                bool bIsDone = false;
                // On HGxG_V machine types the linked device must be an allocation number. It is
                // then converted with ConvertAllocationNumberToWindLDR before the operand check.
                // On other machine types the stored text is checked as it is.
                if (GartaVan.Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    // On this machine type an empty link is reported here as missing, and bIsDone
                    // then skips the second stage, which would otherwise report the same emptiness
                    // again.
                    if (string.IsNullOrEmpty(strPresent_Value_Device))
                    {
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Present_Value",
                                errorMessage1);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Present_Value");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                            // bIsDone is set only in manual mode, because on import this branch
                            // has already returned; the flag therefore matters only to the manual
                            // check.
                            bIsDone = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(strPresent_Value_Device))
                    {
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Present_Value",
                                errorMessage0);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Present_Value");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                            bIsDone = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                    else
                    {
                        // Only the local copy takes the converted text; Present_Value_Device on
                        // the object keeps the allocation number.
                        strPresent_Value_Device = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strPresent_Value_Device, false);
                    }
                }
                // bIsDone keeps a property from being listed twice once the allocation-number
                // stage has reported it. After a successful conversion the converted text goes
                // through the same empty and operand checks as on other machine types, so a
                // conversion that yields an empty string is reported as missing.
                if (!bIsDone)
                {
                    // An empty value is reported as missing. Otherwise
                    // CheckPresentValueOperandValid must accept it for AnalogOutput with the
                    // point's conversion type; the -1 is passed as that method's first argument.
                    if (string.IsNullOrEmpty(strPresent_Value_Device))
                    {
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Present_Value",
                                errorMessage1);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Present_Value");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                    else if (!BACnetIPPresentValueForm.CheckPresentValueOperandValid(-1, GartaVan.Constants.BACnet_DataType.AnalogOutput,
                        strPresent_Value_Device, bacnetIPAnalogOutputData.Present_Value_Device_ConvType))
                    {
                        // A text rejected by CheckPresentValueOperandValid gets errorMessage0, the
                        // same text used for a rejected allocation number, so the message alone
                        // does not show which stage failed.
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Present_Value",
                                errorMessage0);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Present_Value");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                }
            }

            // The linked device is checked only when Reliability_usedevice is set.
            if (bacnetIPAnalogOutputData.Reliability_usedevice)
            {
                // Reliability_Device goes through the same two stages as Present_Value. On HGxG_V
                // types a non-empty allocation number is converted first, and then the empty and
                // operand checks run on the resulting text.
                string strReliability_Device = bacnetIPAnalogOutputData.Reliability_Device;
                bool bIsDone = false;
                // The machine type is read from BACNetManager.Instance again for each linked
                // property, so all of them take the same branch as long as the value does not
                // change during the call.
                if (GartaVan.Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(strReliability_Device))
                    {
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Reliability",
                                errorMessage1);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Reliability");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                            bIsDone = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(strReliability_Device))
                    {
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Reliability",
                                errorMessage0);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Reliability");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                            bIsDone = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                    else
                    {
                        strReliability_Device = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strReliability_Device, false);
                    }
                }
                if (!bIsDone)
                {
                    // An empty value is reported as missing. Otherwise the value must be at most
                    // 20 UTF-16 characters, not bytes, and pass IsDataRegOperandValid.
                    if (string.IsNullOrEmpty(strReliability_Device))
                    {
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Reliability",
                                errorMessage1);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Reliability");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                    else if (strReliability_Device.Length > 20 || !IsDataRegOperandValid(strReliability_Device))
                    {
                        // Both causes share errorMessage0, so a 21-character text is reported the
                        // same way as one that IsDataRegOperandValid rejects. Because ||
                        // short-circuits, a text over 20 characters is never passed to
                        // IsDataRegOperandValid.
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Reliability",
                                errorMessage0);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Reliability");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                }
            }
            // The linked device is checked only when Status_Flags_usedevice is set.
            if (bacnetIPAnalogOutputData.Status_Flags_usedevice)
            {
                // Status_Flags_Device goes through the same allocation-number stage as the
                // properties above before the data-register check.
                string strStatus_Flags_Device = bacnetIPAnalogOutputData.Status_Flags_Device;
                bool bIsDone = false;
                if (GartaVan.Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(strStatus_Flags_Device))
                    {
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Status_Flags",
                                errorMessage1);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Status_Flags");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                            bIsDone = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(strStatus_Flags_Device))
                    {
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Status_Flags",
                                errorMessage0);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Status_Flags");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                            bIsDone = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                    else
                    {
                        // The converted text must still meet the 20-character limit below, so an
                        // accepted allocation number whose converted form is longer is still
                        // reported.
                        strStatus_Flags_Device = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strStatus_Flags_Device, false);
                    }
                }
                if (!bIsDone)
                {
                    // Status_Flags follows the same rule as Reliability: at most 20 characters and
                    // IsDataRegOperandValid.
                    if (string.IsNullOrEmpty(strStatus_Flags_Device))
                    {
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Status_Flags",
                                errorMessage1);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Status_Flags");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                    else if (strStatus_Flags_Device.Length > 20 || !IsDataRegOperandValid(strStatus_Flags_Device))
                    {
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Status_Flags",
                                errorMessage0);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Status_Flags");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                }
            }
            // The linked device is checked only when Out_Of_Service_usedevice is set.
            if (bacnetIPAnalogOutputData.Out_Of_Service_usedevice)
            {
                // Out_Of_Service_Device uses the same two stages; only the final operand check
                // differs from Reliability and Status_Flags.
                string strOut_Of_Service_Device = bacnetIPAnalogOutputData.Out_Of_Service_Device;
                bool bIsDone = false;
                if (GartaVan.Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(strOut_Of_Service_Device))
                    {
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Out_Of_Service",
                                errorMessage1);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Out_Of_Service");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                            bIsDone = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(strOut_Of_Service_Device))
                    {
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Out_Of_Service",
                                errorMessage0);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Out_Of_Service");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                            bIsDone = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                    else
                    {
                        strOut_Of_Service_Device =
                            BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strOut_Of_Service_Device, false);
                    }
                }
                if (!bIsDone)
                {
                    // Out_Of_Service has the same 20-character limit but is checked with
                    // IsInternalRelayOperandValid, not IsDataRegOperandValid.
                    if (string.IsNullOrEmpty(strOut_Of_Service_Device))
                    {
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Out_Of_Service",
                                errorMessage1);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Out_Of_Service");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                    else if (strOut_Of_Service_Device.Length > 20 || !IsInternalRelayOperandValid(strOut_Of_Service_Device))
                    {
                        // A text of exactly 20 characters still reaches
                        // IsInternalRelayOperandValid; only 21 or more characters fail on length
                        // alone.
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Out_Of_Service",
                                errorMessage0);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Out_Of_Service");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                }
            }
            // Range checks run only when ProtocolRevision is nonzero. In import mode a range
            // mismatch neither adds an entry nor returns false, so the point is still accepted.
            if (this.bacnetIPBaseData.ProtocolRevision != 0)
            {
                // Unlike the other reports, this helper passes column index 2 to ListViewErrorInfo
                // and does not set bOccurError, so each caller must set it.
                Action<string, int, string> setWarningMessage = (propertyName, colIndex, errorMessage) =>
                {
                    // The lambda captures the point, objectID and ErrMessageFormat0, so it builds
                    // the same message layout as the inline reports, using the caller's property
                    // name and text.
                    string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, propertyName,
                        errorMessage);
                    listViewCheckResult.Items.Add(errMessage);
                    // This four-argument constructor adds the column index that the inline reports
                    // leave out.
                    ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, propertyName, colIndex);
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                };
                // At most one range error is reported per point, because Relinquish_Default is
                // checked only when Min is not above Max. Min 50 with Max 10 gives only error 4.
                // Min 0, Max 100 and Relinquish_Default 120 gives error 5. Relinquish_Default
                // equal to Min or Max passes.
                if (bacnetIPAnalogOutputData.Min_Pres_Value > bacnetIPAnalogOutputData.Max_Pres_Value)
                {
                    // Only the manual check reports this. On import the branch does nothing, and
                    // checking goes on with Unsubscribed_COV.
                    if (!bImport)
                    {
                        // This text is fetched only when the error occurs, not with the other
                        // texts before the property checks; the call also passes an English
                        // sentence as a second argument.
                        string errorMessage4 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_4", "Value must be less than or equal to Max_Pres_Value.");
                        setWarningMessage("Min_Pres_Value", 2, errorMessage4);
                        // Needed because setWarningMessage does not set bOccurError. Without it
                        // the point would still be accepted in manual mode.
                        bOccurError = true;
                    }
                }
                else if (bacnetIPAnalogOutputData.Relinquish_Default < bacnetIPAnalogOutputData.Min_Pres_Value ||
                         bacnetIPAnalogOutputData.Max_Pres_Value < bacnetIPAnalogOutputData.Relinquish_Default)
                {
                    // A Relinquish_Default outside Min to Max is likewise reported only in manual
                    // mode. For example, Min 0, Max 100 and Relinquish_Default -5 gives error 5
                    // because the default is below Min.
                    if (!bImport)
                    {
                        string errorMessage5 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_5", "Value must be between Min_Pres_Value and Max_Pres_Value (inclusive).");
                        setWarningMessage("Relinquish_Default", 2, errorMessage5);
                        bOccurError = true;
                    }
                }
            }
            // A linked device is required only when Unsubscribed_COV equals 2. The column name
            // from resources stands in for the property name in both the message and the tag.
            if (bacnetIPAnalogOutputData.Unsubscribed_COV == 2)
            {
                // Because the tag stores this resource text, the property name recorded in
                // ListViewErrorInfo for this block depends on the loaded resources, unlike the
                // literal names used above.
                string gridColName = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
                // Any Unsubscribed_COV value other than 2 skips this whole block, so
                // Unsubscribed_COV_Device is then not checked even when it holds text.
                string strUnsubscribed_COV_Device = bacnetIPAnalogOutputData.Unsubscribed_COV_Device;
                bool bIsDone = false;
                if (GartaVan.Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(strUnsubscribed_COV_Device))
                    {
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, gridColName,
                                errorMessage1);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, gridColName);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                            bIsDone = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(strUnsubscribed_COV_Device))
                    {
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, gridColName,
                                errorMessage0);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, gridColName);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                            bIsDone = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                    else
                    {
                        strUnsubscribed_COV_Device =
                            BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strUnsubscribed_COV_Device, false);

                    }
                }
                // When bIsDone is false here, either no allocation-number stage ran or it
                // converted the text, so the converted value is what is measured and checked.
                if (!bIsDone)
                {
                    // Like Out_Of_Service, this value is limited to 20 characters and checked with
                    // IsInternalRelayOperandValid.
                    if (string.IsNullOrEmpty(strUnsubscribed_COV_Device))
                    {
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, gridColName,
                                errorMessage1);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, gridColName);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                    else if (strUnsubscribed_COV_Device.Length > 20 || !IsInternalRelayOperandValid(strUnsubscribed_COV_Device))
                    {
                        // This follows the same 20-character and IsInternalRelayOperandValid rule
                        // as Out_Of_Service, and both causes give errorMessage0.
                        if (!bImport)
                        {
                            string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, gridColName,
                                errorMessage0);
                            listViewCheckResult.Items.Add(errMessage);
                            ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, gridColName);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                            bOccurError = true;
                        }
                        else
                        {
                            return chkResult;
                        }
                    }
                }
            }
            // The stored Reliability value is checked whether or not Reliability_usedevice is set.
            if (!CheckReliabilityValue(GartaVan.Constants.BACnet_DataType.AnalogOutput, bacnetIPAnalogOutputData.Reliability))
            {
                // This check runs after the linked-device checks, so a manual check can list
                // Reliability twice for one point: once for a bad linked device and once for the
                // stored value.
                if (!bImport)
                {
                    string errMessage = string.Format(ErrMessageFormat0, bacnetIPAnalogOutputData.Object_Identifier, bacnetIPAnalogOutputData.Object_Name, "Reliability",
                        errorMessage0);
                    listViewCheckResult.Items.Add(errMessage);
                    ListViewErrorInfo errorInfo = new ListViewErrorInfo(GartaVan.Constants.BACnet_DataType.AnalogOutput, (uint)objectID, "Reliability");
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = errorInfo;
                    bOccurError = true;
                }
                else
                {
                    // On import a rejected Reliability value returns false before the Units step
                    // below, so the point's Units is then left unchanged.
                    return chkResult;
                }
            }

            // SupportsUnitsValue is called with the protocol revision even when it is zero, unlike
            // the range checks above, which are skipped for a zero revision.
            if (!GartaVan.Constants.BACnet_UnitInfo.SupportsUnitsValue(bacnetIPBaseData.ProtocolRevision, bacnetIPAnalogOutputData.Units))
            {
                // An unsupported Units value for the current protocol revision is overwritten with
                // 95 on the passed object itself, in both modes, so running a check can change the
                // data. This step is reached only when no import rejection returned earlier, and
                // it never counts as an error.
                bacnetIPAnalogOutputData.Units = 95;
            }
            // A manual check returns true only if no entry was added for this point. On import,
            // reaching this line means nothing rejected the point, so it returns true.
            if (!bImport)
            {
                // In manual mode a point passes only when no entry was added for it. This includes
                // range warnings from setWarningMessage, because their callers also set
                // bOccurError.
                if (!bOccurError)
                {
                    chkResult = true;
                }
            }
            else
            {
                // Range mismatches and the Units replacement do not affect this result, because
                // neither one returns early on import.
                chkResult = true;
            }
            // chkResult is still false here only in manual mode after at least one entry was added
            // for this point.
            return chkResult;
        }
    }
}
