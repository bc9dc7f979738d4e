/*
 * Validates one binary output object in one of two modes chosen by bImport: import mode returns
 * false at the first fault, while check mode adds a tagged entry to listViewCheckResult for each
 * fault and keeps going. Control runs in a fixed order: the identifier's prefix, number and range,
 * then a duplicate search against BACnetIPBinaryOutputDataList on import only, then the UTF-8 byte
 * length of three text properties. After that it checks each device address whose use is switched
 * on, and last the Reliability value itself. On HGxG_V machine types each address first passes an
 * NV4 test and a conversion before the shared operand check. The method only reads the data list,
 * and it only adds and tags entries in the result list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GartaVan.BACNet.DataClasses;
using System.Xml.Serialization;
using DevComponents.DotNetBar;
using GartaVan.Constants;
using GartaVan.Functions;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog : Form
    {
        /// <summary>
        /// Check BinaryOutputData
        /// </summary>
        /// <param name="bacnetIPBinaryOutputData">Data to check</param> 
        /// <param name="bImport">True-Import/False-Check result to list</param>
        private bool CheckBinaryOutputData(BACnetIPBinaryOutputData bacnetIPBinaryOutputData, bool bImport = true)
        {
            // Every early return below hands back this false, so true is only ever set at the end.
            // In check mode an object can get several list entries, because each fault is listed
            // and checking goes on; in import mode the first fault returns false. The method adds
            // to listViewCheckResult and never clears it.
            bool bRes_ = false;
            // Set true whenever check mode adds an entry to the list. Import mode never sets it,
            // because every fault there returns at once. Only the final step reads it, and there
            // it turns any listed fault into a false result.
            bool bResultFlg_ = false;

            // The identifier checks below return false in both modes and add nothing to the list,
            // so in check mode a malformed identifier gives false with no entry shown.
            string szObject_Identifier1 = bacnetIPBinaryOutputData.Object_Identifier;
            if (string.IsNullOrEmpty(szObject_Identifier1))
            {
                // A null or empty identifier ends the method here, before any resource text is
                // read and before the data list is searched.
                return bRes_;
            }
            if (!szObject_Identifier1.StartsWith("BO_"))
            {
                // StartsWith with one string argument compares case-sensitively under the current
                // culture. So "bo_5" is rejected here, and so is an identifier with another prefix
                // such as "BI_5".
                return bRes_;
            }
            // The prefix "BO_" is three characters, so at least one character must follow it.
            // "BO_" alone stops here, while "BO_7" goes on to parsing.
            if (szObject_Identifier1.Length < 4)
            {
                // A tail that is present but not numeric gets past this test and fails at TryParse
                // instead. So "BO_x" stops one step later than "BO_", with the same false result.
                return bRes_;
            }
            // Only the text after the prefix is parsed. "BO_12" yields 12.
            string szObject_Identifier2 = szObject_Identifier1.Substring(3);
            // The -1 start value is never read. TryParse always assigns the out parameter, and a
            // failed parse returns before the number is used.
            int nObject_Identifier = -1;
            // int.TryParse with default styles also accepts a leading sign and surrounding white
            // space, so forms such as "BO_+12" still parse to 12.
            if (!int.TryParse(szObject_Identifier2, out nObject_Identifier))
            {
                // A tail that is not a whole number, such as "BO_5a", fails TryParse here and
                // gives false. So does one beyond the int range, such as "BO_99999999999".
                return bRes_;
            }
            // Both bounds are inclusive. The parsed number is later cast to uint for
            // ListViewErrorInfo, which is why it must pass this range check first.
            if (nObject_Identifier < OBJCT_ID_MIN || OBJCT_ID_MAX < nObject_Identifier)
            {
                return bRes_;
            }

            // The duplicate search runs only on import. It compares the parsed object numbers, so
            // "BO_5" and "BO_05" count as the same identifier.
            if (bImport)
            {
                // An empty list skips the loop and lets the import go on. If the object being
                // checked is itself already in the list, its own entry matches its identifier, so
                // an import-mode call for it always returns false.
                for (int ii = 0; ii < this.BACnetIPBinaryOutputDataList.Count; ii++)
                {
                    // The || in the test below stops at the first true operand. An exact string
                    // match therefore returns before IsSameObjectNumber is called, and the numeric
                    // comparison only runs when the strings differ.
                    var szExistObjectID = this.BACnetIPBinaryOutputDataList[ii].Object_Identifier;
                    // 既存のObject Idenntierの中に、あります
                    if (szObject_Identifier1 == szExistObjectID || IsSameObjectNumber(szExistObjectID, "BO_", nObject_Identifier))
                    {
                        // A duplicate ends the import with false. Like the identifier faults, it
                        // leaves nothing in the result list.
                        return bRes_;
                    }
                }
            }

            // szFormat takes four arguments in this order: identifier, object name, property
            // label, message. Every list entry below fills them the same way.
            var szFormat = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_FORMAT_0", "");
            // These lookups come after every identifier and duplicate check, so objects rejected
            // above never read resources. The texts are only used to build list entries, which
            // happens in check mode alone.
            var szAllocationNoMsg = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_0", "");
            // The empty-value message is shared by a missing Object_Name and by every empty device
            // address below.
            var szAllocationNoEmptyMsg = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_1", "");
            // The length message is used only for the three text properties. Address faults use
            // the other two messages.
            var szLengthMsg = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_3", "");

            // Object Name（文字列）
            if (!string.IsNullOrEmpty(bacnetIPBinaryOutputData.Object_Name))
            {
                // The limit is measured in UTF-8 bytes, not characters. A 10-character name made
                // of 3-byte characters counts as 30.
                if ((short)Encoding.UTF8.GetBytes(bacnetIPBinaryOutputData.Object_Name).Count() > OBJCT_STRLENMAX)
                {
                    // In check mode the too-long name is listed and checking goes on to
                    // Description. In import mode the method stops here with false.
                    if (!bImport)
                    {
                        // Each entry is added first and then tagged through the last index, so the
                        // Tag always lands on the entry just added. Adding anything to the list
                        // between these two steps would attach the tag to the wrong row.
                        var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Object_Name", szLengthMsg);
                        // ListView.Items.Add with a string argument creates a new item whose text
                        // is the formatted line.
                        this.listViewCheckResult.Items.Add(szItem);
                        // The tag carries the object type, the numeric identifier and the property
                        // label, so a list row can be traced back to the object and field that
                        // caused it.
                        ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Object_Name");
                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                        bResultFlg_ = true;
                    }
                    else
                    {
                        return bRes_;
                    }
                }
            }
            else
            {
                // Object_Name is required, so an empty or null name is a fault. Description and
                // Device_Type below are optional and are skipped when empty.
                if (!bImport)
                {
                    // The name here is null or empty, and string.Format writes a null argument as
                    // empty text. So the name part of this entry is blank, and the identifier is
                    // the only way to tell which object it refers to.
                    var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Object_Name", szAllocationNoEmptyMsg);
                    this.listViewCheckResult.Items.Add(szItem);
                    // The tag uses the number parsed from the identifier, while the entry text
                    // shows the identifier as written. For "BO_05", the row reads BO_05 but the
                    // tag carries 5.
                    ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Object_Name");
                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                    bResultFlg_ = true;
                }
                else
                {
                    return bRes_;
                }
            }

            // Description（文字列）
            if (!string.IsNullOrEmpty(bacnetIPBinaryOutputData.Description))
            {
                // Description uses the same byte limit as Object_Name. A null or empty Description
                // is not checked at all.
                if ((short)Encoding.UTF8.GetBytes(bacnetIPBinaryOutputData.Description).Count() > OBJCT_STRLENMAX)
                {
                    if (!bImport)
                    {
                        var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Description", szLengthMsg);
                        this.listViewCheckResult.Items.Add(szItem);
                        ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Description");
                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                        // A Description fault does not stop check mode, so Device_Type is still
                        // tested after one is listed. An object with both texts too long gets two
                        // entries.
                        bResultFlg_ = true;
                    }
                    else
                    {
                        return bRes_;
                    }
                }
            }

            // Device Type（文字列）
            if (!string.IsNullOrEmpty(bacnetIPBinaryOutputData.Device_Type))
            {
                // This is the same byte-length rule as for the two text properties above, and its
                // entries are labelled Device_Type in both the text and the tag.
                if ((short)Encoding.UTF8.GetBytes(bacnetIPBinaryOutputData.Device_Type).Count() > OBJCT_STRLENMAX)
                {
                    if (!bImport)
                    {
                        var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Device_Type", szLengthMsg);
                        this.listViewCheckResult.Items.Add(szItem);
                        ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Device_Type");
                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                        bResultFlg_ = true;
                    }
                    else
                    {
                        return bRes_;
                    }
                }
            }

            // Present Value
            if (bacnetIPBinaryOutputData.Present_Value_usedevice == true)
            {
                // When Present_Value_usedevice is false the whole block is skipped, so whatever
                // text sits in Present_Value_Device is never checked.
                string szConfirmAllocationNo = bacnetIPBinaryOutputData.Present_Value_Device;
                // The flag is declared anew in every property block. A fault listed for one
                // property never suppresses the check of another.
                bool basAllowFlg = false;
                // On HGxG_V machine types the address is first checked in NV4 form and, if it
                // passes, converted before the common check below. So the common check always sees
                // the converted form on these machines.
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType) == true)
                {
                    if (string.IsNullOrEmpty(szConfirmAllocationNo))
                    {
                        if (!bImport)
                        {
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Present_Value", szAllocationNoEmptyMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                            // basAllowFlg is set only after a fault has been listed. It keeps the
                            // common check below from listing a second entry for the same
                            // property. On import the return comes first, so the flag only matters
                            // in check mode.
                            basAllowFlg = true;
                        }
                        else
                        {
                            // On import, an empty Present_Value_Device returns false before any
                            // conversion or common-stage check.
                            return bRes_;
                        }
                    }
                    else if (BACNetManager.Instance.IsAllocationNumberForNV4(szConfirmAllocationNo) == false)
                    {
                        if (!bImport)
                        {
                            // An address that fails the NV4 test is listed with the
                            // invalid-address message and is not converted, so the common stage
                            // never sees it.
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Present_Value", szAllocationNoMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                            basAllowFlg = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                    else
                    {
                        // If the conversion yields null or empty, the common check below reports
                        // it as an empty address, not as an invalid one.
                        szConfirmAllocationNo = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(szConfirmAllocationNo, false);
                    }
                }
                // On other machine types this is the only address check, and it runs on the raw
                // _Device text.
                if (basAllowFlg == false)
                {
                    // Reached with the raw text on other machine types, or with the converted text
                    // on HGxG_V types. For example, on another machine type an empty
                    // Present_Value_Device gives one entry with the empty message here. Text that
                    // the validator rejects gives one entry with the invalid message instead.
                    if (string.IsNullOrEmpty(szConfirmAllocationNo))
                    {
                        if (!bImport)
                        {
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Present_Value", szAllocationNoEmptyMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                    else if (BACnetIPPresentValueForm.CheckPresentValueOperandValid(-1, BACnet_DataType.BinaryOutput, szConfirmAllocationNo, 1) == false)
                    {
                        if (!bImport)
                        {
                            // No length test comes before this validator. So, unlike in the next
                            // three address blocks, a Present_Value address of any length reaches
                            // BACnetIPPresentValueForm.CheckPresentValueOperandValid.
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Present_Value", szAllocationNoMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Present_Value");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                }
            }

            // Reliability
            if (bacnetIPBinaryOutputData.Reliability_usedevice == true)
            {
                // This block follows the same two-stage pattern as Present_Value. Only the final
                // validator differs, and it adds a length limit.
                string szConfirmAllocationNo = bacnetIPBinaryOutputData.Reliability_Device;
                // Reliability_Device is checked only when Reliability_usedevice is true. The
                // Reliability value itself is checked separately near the end, whatever this flag
                // holds.
                bool basAllowFlg = false;
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType) == true)
                {
                    if (string.IsNullOrEmpty(szConfirmAllocationNo))
                    {
                        if (!bImport)
                        {
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Reliability", szAllocationNoEmptyMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                            basAllowFlg = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                    else if (BACNetManager.Instance.IsAllocationNumberForNV4(szConfirmAllocationNo) == false)
                    {
                        if (!bImport)
                        {
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Reliability", szAllocationNoMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                            basAllowFlg = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                    else
                    {
                        // Only the local copy changes here. Reliability_Device on the data object
                        // keeps its original text, so converting never alters the data being
                        // checked.
                        szConfirmAllocationNo = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(szConfirmAllocationNo, false);
                    }
                }
                if (basAllowFlg == false)
                {
                    if (string.IsNullOrEmpty(szConfirmAllocationNo))
                    {
                        if (!bImport)
                        {
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Reliability", szAllocationNoEmptyMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                    else if (szConfirmAllocationNo.Length > 20 || IsDataRegOperandValid(szConfirmAllocationNo) == false)
                    {
                        if (!bImport)
                        {
                            // The length test runs first and || stops there, so a 21-character
                            // address is rejected without calling IsDataRegOperandValid. This
                            // limit counts characters, unlike the UTF-8 byte count used for the
                            // text properties above.
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Reliability", szAllocationNoMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Reliability");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                }
            }

            // Status Flags
            if (bacnetIPBinaryOutputData.Status_Flags_usedevice == true)
            {
                // Status_Flags_Device takes the same path as Reliability_Device, with the same
                // 20-character limit and data register validator. Its entries are labelled
                // Status_Flags.
                string szConfirmAllocationNo = bacnetIPBinaryOutputData.Status_Flags_Device;
                bool basAllowFlg = false;
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType) == true)
                {
                    if (string.IsNullOrEmpty(szConfirmAllocationNo))
                    {
                        if (!bImport)
                        {
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Status_Flags", szAllocationNoEmptyMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                            basAllowFlg = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                    else if (BACNetManager.Instance.IsAllocationNumberForNV4(szConfirmAllocationNo) == false)
                    {
                        if (!bImport)
                        {
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Status_Flags", szAllocationNoMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                            basAllowFlg = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                    else
                    {
                        szConfirmAllocationNo = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(szConfirmAllocationNo, false);
                    }
                }
                if (basAllowFlg == false)
                {
                    if (string.IsNullOrEmpty(szConfirmAllocationNo))
                    {
                        if (!bImport)
                        {
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Status_Flags", szAllocationNoEmptyMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                    else if (szConfirmAllocationNo.Length > 20 || IsDataRegOperandValid(szConfirmAllocationNo) == false)
                    {
                        if (!bImport)
                        {
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Status_Flags", szAllocationNoMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Status_Flags");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                }
            }

            // Out of Service
            if (bacnetIPBinaryOutputData.Out_Of_Service_usedevice == true)
            {
                // Out_Of_Service is checked as an internal relay address, not a data register.
                // Changing the validator here changes which addresses are accepted for this
                // property.
                string szConfirmAllocationNo = bacnetIPBinaryOutputData.Out_Of_Service_Device;
                // Out_Of_Service and Unsubscribed_COV are the two properties checked with
                // IsInternalRelayOperandValid, and both keep the 20-character limit.
                bool basAllowFlg = false;
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType) == true)
                {
                    if (string.IsNullOrEmpty(szConfirmAllocationNo))
                    {
                        if (!bImport)
                        {
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Out_Of_Service", szAllocationNoEmptyMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                            basAllowFlg = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                    else if (BACNetManager.Instance.IsAllocationNumberForNV4(szConfirmAllocationNo) == false)
                    {
                        if (!bImport)
                        {
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Out_Of_Service", szAllocationNoMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                            basAllowFlg = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                    else
                    {
                        szConfirmAllocationNo = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(szConfirmAllocationNo, false);
                    }
                }
                if (basAllowFlg == false)
                {
                    if (string.IsNullOrEmpty(szConfirmAllocationNo))
                    {
                        if (!bImport)
                        {
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Out_Of_Service", szAllocationNoEmptyMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                    else if (szConfirmAllocationNo.Length > 20 || IsInternalRelayOperandValid(szConfirmAllocationNo) == false)
                    {
                        if (!bImport)
                        {
                            // An address over 20 characters and one the relay validator rejects
                            // get the same invalid-address message. The entry alone does not show
                            // which of the two tests failed.
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Out_Of_Service", szAllocationNoMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Out_Of_Service");
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                }
            }

            // Unsubscribed COV
            if (bacnetIPBinaryOutputData.Unsubscribed_COV == 2)
            {
                // This property's label comes from the resource text rather than a fixed name. The
                // same text is used both in the list entry and in the tag, so a tag matches its
                // row only while that resource text stays the same.
                string szDisable = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "");
                // This block is entered on the value of Unsubscribed_COV rather than on a
                // usedevice flag. When that value is anything but 2, Unsubscribed_COV_Device is
                // not checked at all.
                string szConfirmAllocationNo = bacnetIPBinaryOutputData.Unsubscribed_COV_Device;
                bool basAllowFlg = false;
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType) == true)
                {
                    if (string.IsNullOrEmpty(szConfirmAllocationNo))
                    {
                        if (!bImport)
                        {
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, szDisable, szAllocationNoEmptyMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, szDisable);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                            basAllowFlg = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                    else if (BACNetManager.Instance.IsAllocationNumberForNV4(szConfirmAllocationNo) == false)
                    {
                        if (!bImport)
                        {
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, szDisable, szAllocationNoMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, szDisable);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                            basAllowFlg = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                    else
                    {
                        szConfirmAllocationNo = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(szConfirmAllocationNo, false);
                    }
                }
                // The flag is still false here. On HGxG_V types that means the NV4 test passed and
                // the address was converted before this common stage.
                if (basAllowFlg == false)
                {
                    if (string.IsNullOrEmpty(szConfirmAllocationNo))
                    {
                        if (!bImport)
                        {
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, szDisable, szAllocationNoEmptyMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, szDisable);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                    else if (szConfirmAllocationNo.Length > 20 || IsInternalRelayOperandValid(szConfirmAllocationNo) == false)
                    {
                        if (!bImport)
                        {
                            var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, szDisable, szAllocationNoMsg);
                            this.listViewCheckResult.Items.Add(szItem);
                            ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, szDisable);
                            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                            bResultFlg_ = true;
                        }
                        else
                        {
                            return bRes_;
                        }
                    }
                }
            }

            // チェックReliabilityValue
            if (!CheckReliabilityValue(BACnet_DataType.BinaryOutput, bacnetIPBinaryOutputData.Reliability))
            {
                // This check runs for every object that gets this far, whether or not
                // Reliability_usedevice is set. In check mode an object can therefore get two
                // Reliability entries: one for its device address and one for its value.
                if (!bImport)
                {
                    // The invalid-address message is reused for a bad Reliability value. Both
                    // kinds of Reliability entry carry the same message text and the same tag
                    // label, and only their order in the list tells them apart.
                    var szItem = string.Format(szFormat, bacnetIPBinaryOutputData.Object_Identifier, bacnetIPBinaryOutputData.Object_Name, "Reliability", szAllocationNoMsg);
                    this.listViewCheckResult.Items.Add(szItem);
                    ListViewErrorInfo lvr = new ListViewErrorInfo(BACnet_DataType.BinaryOutput, (uint)nObject_Identifier, "Reliability");
                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = lvr;
                    bResultFlg_ = true;
                }
                else
                {
                    // On import, a bad Reliability value is the last fault that can stop the
                    // method.
                    return bRes_;
                }
            }

            // In check mode the result is true only when nothing was listed for this object. In
            // import mode, reaching this point means every check passed, since any fault has
            // already returned false.
            if (!bImport)
            {
                if (!bResultFlg_)
                {
                    bRes_ = true;
                }
            }
            else
            {
                bRes_ = true;
            }

            // For example, take an object whose Description is over the byte limit and whose other
            // data is valid. In check mode it gets one entry and the method returns false. On
            // import it returns false with nothing listed.
            return bRes_;
        }
    }
}
