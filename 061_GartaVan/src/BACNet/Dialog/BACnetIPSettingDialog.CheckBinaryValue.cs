/*
 * Validates one binary-value object definition for the BACnet/IP settings dialog, in one of two
 * modes. Import mode stops at the first failure, and check mode keeps going, adding a row to
 * listViewCheckResult for each property error it finds. The identifier is parsed first, then
 * checked for duplicates against BACnetIPBinaryValueDataList on import, then the name and
 * description lengths, then each property that is bound to a device address, and finally the
 * Reliability value. On HGxG_V machine types each device address must first pass the NV4
 * allocation-number test and is converted with ConvertAllocationNumberToWindLDR before the operand
 * checks run. Each error row is tagged with a ListViewErrorInfo that holds the object type, the
 * parsed object number and a property label, and all message text comes from XML resources read
 * through BACNetManager.Instance.
 */
namespace GartaVan.BACNet.Dialog
{
    #region Using
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using GartaVan.BACNet;
    using GartaVan.BACNet.DataClasses;
    using GartaVan.Constants;
    using GartaVan.Functions;
    #endregion

    /// <summary>
    /// BACnetIPSettingDialog
    /// </summary>
    public partial class BACnetIPSettingDialog : Form
    {
        /// <summary>
        /// Returns whether the object passes. With bImport true, any failed rule returns false at
        /// once and nothing is written to the list view. With bImport false, identifier problems
        /// still return false silently, but every later problem is added as a row and checking
        /// continues, so one call can add several rows. The result is true only when no row was
        /// added. The duplicate check runs only in import mode.
        /// </summary>
        private bool CheckBinaryValueData(BACnetIPBinaryValueData bacnetIPBinaryValueData, bool bImport = true)
        {
            // Starts false so that every early return in this method reports failure without
            // further bookkeeping.
            bool result = false;
            // Set whenever check mode adds an error row. It is read only at the end, where it
            // turns the result into false even though no early return happened.
            bool bResultFlag = false;
            string Object_Identifier = bacnetIPBinaryValueData.Object_Identifier;
            //The first part of the object identifier must be BV_ and the number must be within the allowed range.
            if (string.IsNullOrEmpty(Object_Identifier))
            {
                return result;
            }
            // The identifier must begin with exactly "BV_". The default StartsWith comparison is
            // case-sensitive, so "bv_1" is rejected here.
            if (!Object_Identifier.StartsWith("BV_"))
            {
                return result;
            }
            // "BV_" alone is 3 characters, so at least one character must follow the prefix before
            // a number can be parsed from it.
            if (Object_Identifier.Length < 4)
            {
                return result;
            }
            // Takes everything after the prefix. For example, "BV_12" gives "12" and "BV_007"
            // gives "007".
            string ObjectNo__str = Object_Identifier.Substring(3);
            int ObjectNo = -1;
            // int.TryParse with its default style also accepts surrounding whitespace and a
            // leading sign. "BV_-1" therefore parses to -1 and is left to the range check below,
            // while "BV_1a" fails here.
            if (!int.TryParse(ObjectNo__str, out ObjectNo))
            {
                return result;
            }
            // Both bounds are inclusive: OBJCT_ID_MIN and OBJCT_ID_MAX themselves pass. All later
            // code relies on ObjectNo being inside this range when it casts it to uint for the
            // error tags.
            if (ObjectNo < OBJCT_ID_MIN || OBJCT_ID_MAX < ObjectNo)
            {
                return result;
            }

            //Duplicate checking is checked when importing
            if (bImport)
            {
                // Scans the dialog's current binary-value list. If the object being checked is
                // itself an entry of that list, it would match itself here, and this loop runs
                // only on import.
                for (int i = 0; i < this.BACnetIPBinaryValueDataList.Count; i++)
                {
                    // Reads the stored identifier of each existing entry so it can be compared
                    // both as text and by object number.
                    string Object_Identifier_Data = this.BACnetIPBinaryValueDataList[i].Object_Identifier;
                    // The comparison is on the parsed object number, so "BV_5" and "BV_05"
                    // match.
                    if (Object_Identifier == Object_Identifier_Data || IsSameObjectNumber(Object_Identifier_Data, "BV_", ObjectNo))
                    {
                        // Any match, by exact string or by equal parsed number, rejects the
                        // import.
                        return result;
                    }
                }
            }
            //Check the string length
            string sError_Format = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_FORMAT_0", "");
            // In the checks below, BACNET_ERROR_0 is used for an invalid value, BACNET_ERROR_1 for
            // a missing value and BACNET_ERROR_3 for a string that is too long. sError_Format
            // takes the identifier, the name, a property label and one of these texts as arguments
            // 0 to 3.
            string sError_Value0 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_0", "");
            string sError_Value1 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_1", "");
            string sError_Value3 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_3", "");
            //Object_Name
            if (!string.IsNullOrEmpty(bacnetIPBinaryValueData.Object_Name))
            {
                // The limit is counted in UTF-8 bytes, not characters. For example, 10 characters
                // that each take 3 bytes in UTF-8 count as 30, so a name can fail while its
                // character count looks short.
                if (System.Text.Encoding.UTF8.GetBytes(bacnetIPBinaryValueData.Object_Name).Count() > OBJCT_STRLENMAX)
                {
                    if (!bImport)
                    {
                        // string.Format throws FormatException if the resource format refers to an
                        // argument index above 3. Every error row in this method is built with the
                        // same four arguments.
                        string strParameter = string.Format(sError_Format,
                            bacnetIPBinaryValueData.Object_Identifier,
                            bacnetIPBinaryValueData.Object_Name,
                            "Object_Name",
                            sError_Value3);
                        // The row is added first, and the tag is then placed on the last item.
                        // That is the row just added, because nothing else is added in between.
                        this.listViewCheckResult.Items.Add(strParameter);
                        // The tag records which object and which property the row refers to, by
                        // data type, object number and property label. The error text itself is
                        // not stored in it.
                        ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Object_Name");
                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                        // Only records the failure. Check mode goes on to the remaining properties
                        // so that all of them are reported in one pass.
                        bResultFlag = true;
                    }
                    else
                    {
                        return result;
                    }
                }
            }
            else
            {
                // Unlike Description, Object_Name is mandatory. An empty or null name is reported
                // as missing in check mode and rejected outright on import.
                if (!bImport)
                {
                    string strParameter = string.Format(sError_Format,
                            bacnetIPBinaryValueData.Object_Identifier,
                            bacnetIPBinaryValueData.Object_Name,
                            "Object_Name",
                            sError_Value1);
                    this.listViewCheckResult.Items.Add(strParameter);
                    ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Object_Name");
                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                    bResultFlag = true;
                }
                else
                {
                    return result;
                }
            }
            //Description
            if (!string.IsNullOrEmpty(bacnetIPBinaryValueData.Description) 
                && System.Text.Encoding.UTF8.GetBytes(bacnetIPBinaryValueData.Description).Count() > OBJCT_STRLENMAX)
            {
                if (!bImport)
                {
                    string strParameter = string.Format(sError_Format,
                        bacnetIPBinaryValueData.Object_Identifier,
                        bacnetIPBinaryValueData.Object_Name,
                        "Description",
                        sError_Value3);
                    this.listViewCheckResult.Items.Add(strParameter);
                    ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Description");
                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                    bResultFlag = true;
                }
                else
                {
                    return result;
                }
            }
            //Check the presence/absence of variable value
            #region Panel Properties
            #region Present_Value
            if (bacnetIPBinaryValueData.Present_Value_usedevice)
            {
                // Present_Value has two addresses: this one and Present_Value_TopDevice further
                // down. Each goes through the same two stages and reports under the same
                // "Present_Value" label.
                string deviceWriteTypeAddress = bacnetIPBinaryValueData.Present_Value_Device;
                bool bContinue = false;
                // Stage one runs only for HGxG_V machine types. There the stored address must be
                // an NV4 allocation number, and it is replaced by its converted form before stage
                // two.
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Present_Value",
                                sError_Value1);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                            // Marks that this address already has an error row, so stage two is
                            // skipped and the same address is not reported twice.
                            bContinue = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Present_Value",
                                sError_Value0);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                            bContinue = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else
                    {
                        // Stage two checks the converted string. If the conversion yields an empty
                        // string, it is reported below as a missing value.
                        deviceWriteTypeAddress = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceWriteTypeAddress, false);
                    }
                }
                // For other machine types, stage two checks the stored address as it is. On HGxG_V
                // it runs only when stage one found no error.
                if (!bContinue)
                {
                    // Reached on non-HGxG_V machines with an empty address, or on HGxG_V machines
                    // when the conversion produced an empty string.
                    if (string.IsNullOrEmpty(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Present_Value",
                                sError_Value1);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (!BACnetIPPresentValueForm.CheckPresentValueOperandValid(-1, BACnet_DataType.BinaryValue, deviceWriteTypeAddress, 1))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Present_Value",
                                sError_Value0);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
                // Reuses the same local variable for the second address. bContinue must be reset,
                // or an error found on the first address would suppress stage two for this one.
                deviceWriteTypeAddress = bacnetIPBinaryValueData.Present_Value_TopDevice;
                bContinue = false;
                // Same two-stage sequence as the first address: an allocation-number test and
                // conversion on HGxG_V, then the empty check and the operand check.
                if(CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Present_Value",
                                sError_Value1);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                            bContinue = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Present_Value",
                                sError_Value0);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                            bContinue = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else
                    {
                        deviceWriteTypeAddress = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceWriteTypeAddress, false);
                    }
                }
                if (!bContinue)
                {
                    // An empty top address is reported as missing even when the first
                    // Present_Value address was already reported, so one object can get several
                    // Present_Value rows.
                    if (string.IsNullOrEmpty(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Present_Value",
                                sError_Value1);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (!BACnetIPPresentValueForm.CheckPresentValueOperandValid(-1, BACnet_DataType.AnalogValue, deviceWriteTypeAddress, 1))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Present_Value",
                                sError_Value0);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
            }
            #endregion
            #region Reliability
            // This address-binding check is separate from the check of the Reliability value
            // itself near the end, so one object can get two Reliability rows.
            if (bacnetIPBinaryValueData.Reliability_usedevice)
            {
                string deviceWriteTypeAddress = bacnetIPBinaryValueData.Reliability_Device;
                bool bContinue = false;
                // The HGxG_V allocation-number stage is identical to the one for Present_Value.
                // Only the property label in the message and tag differs.
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Reliability",
                                sError_Value1);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                            bContinue = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Reliability",
                                sError_Value0);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                            bContinue = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else
                    {
                        deviceWriteTypeAddress = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceWriteTypeAddress, false);
                    }
                }
                // Stage two for this property uses a data-register check instead of the
                // Present_Value operand check.
                if (!bContinue)
                {
                    if (string.IsNullOrEmpty(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Reliability",
                                sError_Value1);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (deviceWriteTypeAddress.Length > 20 || !IsDataRegOperandValid(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Reliability",
                                sError_Value0);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
            }
            #endregion
            #region Status_Flags
            // Status_Flags follows the same rules as the Reliability address: the NV4 stage on
            // HGxG_V, then a maximum of 20 characters and a data-register operand.
            if (bacnetIPBinaryValueData.Status_Flags_usedevice)
            {
                string deviceWriteTypeAddress = bacnetIPBinaryValueData.Status_Flags_Device;
                bool bContinue = false;
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Status_Flags",
                                sError_Value1);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                            bContinue = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Status_Flags",
                                sError_Value0);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                            bContinue = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else
                    {
                        deviceWriteTypeAddress = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceWriteTypeAddress, false);
                    }
                }
                if (!bContinue)
                {
                    if (string.IsNullOrEmpty(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Status_Flags",
                                sError_Value1);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (deviceWriteTypeAddress.Length > 20 || !IsDataRegOperandValid(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Status_Flags",
                                sError_Value0);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
            }
            #endregion
            #region Out_Of_Service
            // Out_Of_Service differs from Reliability and Status_Flags only in stage two, where
            // the address must be an internal-relay operand.
            if (bacnetIPBinaryValueData.Out_Of_Service_usedevice)
            {
                string deviceWriteTypeAddress = bacnetIPBinaryValueData.Out_Of_Service_Device;
                bool bContinue = false;
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Out_Of_Service",
                                sError_Value1);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                            bContinue = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Out_Of_Service",
                                sError_Value0);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                            bContinue = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else
                    {
                        deviceWriteTypeAddress = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceWriteTypeAddress, false);
                    }
                }
                if (!bContinue)
                {
                    if (string.IsNullOrEmpty(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Out_Of_Service",
                                sError_Value1);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (deviceWriteTypeAddress.Length > 20 || !IsInternalRelayOperandValid(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                "Out_Of_Service",
                                sError_Value0);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
            }
            #endregion
            #region Unsubscribed_COV
            // Unlike the other properties, this one has no boolean usedevice flag. It is validated
            // only when the Unsubscribed_COV setting equals 2.
            if (bacnetIPBinaryValueData.Unsubscribed_COV == 2)
            {
                // The property label for this section comes from an XML resource instead of a
                // fixed string. The list-view text and the ListViewErrorInfo tag therefore both
                // carry this resource text as the property name.
                string Unsubscribed_COV = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "");
                string deviceWriteTypeAddress = bacnetIPBinaryValueData.Unsubscribed_COV_Device;
                bool bContinue = false;
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                Unsubscribed_COV,
                                sError_Value1);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, Unsubscribed_COV);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                            bContinue = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                Unsubscribed_COV,
                                sError_Value0);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, Unsubscribed_COV);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                            bContinue = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else
                    {
                        deviceWriteTypeAddress = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceWriteTypeAddress, false);
                    }
                }
                if (!bContinue)
                {
                    if (string.IsNullOrEmpty(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                Unsubscribed_COV,
                                sError_Value1);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, Unsubscribed_COV);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (deviceWriteTypeAddress.Length > 20 || !IsInternalRelayOperandValid(deviceWriteTypeAddress))
                    {
                        if (!bImport)
                        {
                            string strParameter = string.Format(sError_Format,
                                bacnetIPBinaryValueData.Object_Identifier,
                                bacnetIPBinaryValueData.Object_Name,
                                Unsubscribed_COV,
                                sError_Value0);
                            this.listViewCheckResult.Items.Add(strParameter);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, Unsubscribed_COV);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bResultFlag = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
            }
            #endregion
            #region Reliability
            // Checks the stored Reliability value itself for the binary-value type. This runs
            // whether or not Reliability is bound to a device address.
            if (!CheckReliabilityValue(BACnet_DataType.BinaryValue, bacnetIPBinaryValueData.Reliability))
            {
                if (!bImport)
                {
                    string strParameter = string.Format(sError_Format,
                        bacnetIPBinaryValueData.Object_Identifier,
                        bacnetIPBinaryValueData.Object_Name,
                        "Reliability",
                        sError_Value0);
                    this.listViewCheckResult.Items.Add(strParameter);
                    ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(BACnet_DataType.BinaryValue, (uint)ObjectNo, "Reliability");
                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                    bResultFlag = true;
                }
                else
                {
                    return result;
                }
            }
            #endregion
            #endregion
            // In check mode, any added error row makes the result false, even though execution
            // reached this point.
            if (!bImport)
            {
                if (!bResultFlag)
                {
                    result = true;
                }
            }
            else
            {
                // On import, every failure has already returned false, so reaching this line means
                // every rule passed.
                result = true;
            }
            return result;
        }
    }
}
