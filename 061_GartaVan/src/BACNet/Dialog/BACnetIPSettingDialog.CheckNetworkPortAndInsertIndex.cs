/*
 * Validates the fields of a BACnet/IP network-port object and lists each failure as a row in
 * listViewCheckResult, tagging each row with a ListViewErrorInfo that names the data type, index
 * and field. Helpers check state-text byte sizes and look up whether a reliability code is allowed
 * for an object type. Other helpers take device text, which may be an allocation number or a
 * symbol name, resolve it, and validate it as a data register, internal relay, output or input
 * operand. Toolbar click handlers hand off to the dialog's create and delete methods. A family of
 * static helpers finds where a new object belongs in a list ordered by the number inside its
 * identifier.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;
using GartaVan.Functions;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true only if none of the checks below added a row. Each failure appends one
        /// formatted row and then sets the Tag of the last item, which is the row just added, so
        /// the add must come before the tag. Rows already in the list are not cleared here, so a
        /// caller that runs the check again sees the old rows unless it clears them first. Every
        /// tag uses BACnet_DataType.Network with index 0 and the field name, so a row can be traced
        /// back to the field that failed.
        /// </summary>
        private bool CheckNetworkPortData(BACnetIPNetworkPortData bacnetIPNetworkPortData)
        {
            bool result = false;
            bool hasError = false;
            // All four texts come from the XML resources with an empty fallback. rowFormat
            // receives four arguments in this order: the object identifier, the object name, the
            // field name, and one of the three message texts that say what kind of failure it is.
            string rowFormat = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_FORMAT_0", "");
            string errorFormat = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_0", "");
            string emptyFormat = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_1", "");
            string exceedFormat = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_3", "");

            if (!string.IsNullOrEmpty(bacnetIPNetworkPortData.Object_Name))
            {
                // The limit is on UTF-8 bytes, not characters. A name of 30 characters that each
                // take three bytes in UTF-8 counts as 90, so it can exceed OBJCT_STRLENMAX even
                // though it looks short. Enumerable.Count here returns the length of the byte
                // array.
                if (Enumerable.Count(System.Text.Encoding.UTF8.GetBytes(bacnetIPNetworkPortData.Object_Name)) > OBJCT_STRLENMAX)
                {
                    string message = string.Format(rowFormat, new object[] { bacnetIPNetworkPortData.Object_Identifier, bacnetIPNetworkPortData.Object_Name, "Object_Name", exceedFormat });
                    this.listViewCheckResult.Items.Add(message);
                    ListViewErrorInfo o = new ListViewErrorInfo(BACnet_DataType.Network, 0, "Object_Name", null);
                    this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = o;
                    hasError = true;
                }
            }
            else
            {
                // A null or empty name is a failure of its own and is reported with the empty
                // message; the row then shows the missing name as blank.
                string message = string.Format(rowFormat, new object[] { bacnetIPNetworkPortData.Object_Identifier, bacnetIPNetworkPortData.Object_Name, "Object_Name", emptyFormat });
                this.listViewCheckResult.Items.Add(message);
                ListViewErrorInfo o = new ListViewErrorInfo(BACnet_DataType.Network, 0, "Object_Name", null);
                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = o;
                hasError = true;
            }

            // Description may be empty. Only a non-empty text longer than OBJCT_STRLENMAX in UTF-8
            // bytes is reported, and it gets the same exceed message as the name.
            if (!string.IsNullOrEmpty(bacnetIPNetworkPortData.Description) && Enumerable.Count(System.Text.Encoding.UTF8.GetBytes(bacnetIPNetworkPortData.Description)) > OBJCT_STRLENMAX)
            {
                string message = string.Format(rowFormat, new object[] { bacnetIPNetworkPortData.Object_Identifier, bacnetIPNetworkPortData.Object_Name, "Description", exceedFormat });
                this.listViewCheckResult.Items.Add(message);
                ListViewErrorInfo o = new ListViewErrorInfo(BACnet_DataType.Network, 0, "Description", null);
                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = o;
                hasError = true;
            }

            // The Out_Of_Service device text is checked only when the object is set to use a
            // device. When this flag is off, whatever text is stored there is not looked at.
            if (bacnetIPNetworkPortData.Out_Of_Service_usedevice)
            {
                string outOfServiceDevice = bacnetIPNetworkPortData.Out_Of_Service_Device;
                bool deviceErrorReported = false;

                // On HGxG_V machines the text is first checked as an allocation number and then
                // converted before the common checks below run. If either of these first checks
                // fails, deviceErrorReported skips the common checks, so the same field never gets two rows.
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(outOfServiceDevice))
                    {
                        string message = string.Format(rowFormat, new object[] { bacnetIPNetworkPortData.Object_Identifier, bacnetIPNetworkPortData.Object_Name, "Out_Of_Service", emptyFormat });
                        this.listViewCheckResult.Items.Add(message);
                        ListViewErrorInfo o = new ListViewErrorInfo(BACnet_DataType.Network, 0, "Out_Of_Service", null);
                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = o;
                        hasError = true;
                        deviceErrorReported = true;
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(outOfServiceDevice))
                    {
                        string message = string.Format(rowFormat, new object[] { bacnetIPNetworkPortData.Object_Identifier, bacnetIPNetworkPortData.Object_Name, "Out_Of_Service", errorFormat });
                        this.listViewCheckResult.Items.Add(message);
                        ListViewErrorInfo o = new ListViewErrorInfo(BACnet_DataType.Network, 0, "Out_Of_Service", null);
                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = o;
                        hasError = true;
                        deviceErrorReported = true;
                    }
                    else
                    {
                        // From here on, outOfServiceDevice holds the converted form, so the length and operand
                        // checks below apply to the converted value.
                        outOfServiceDevice = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(outOfServiceDevice, false);
                    }
                }

                // On other machine types this block gets the text as typed, so it may still be a
                // symbol name; IsInternalRelayOperandValid resolves either form.
                if (!deviceErrorReported)
                {
                    if (string.IsNullOrEmpty(outOfServiceDevice))
                    {
                        string message = string.Format(rowFormat, new object[] { bacnetIPNetworkPortData.Object_Identifier, bacnetIPNetworkPortData.Object_Name, "Out_Of_Service", emptyFormat });
                        this.listViewCheckResult.Items.Add(message);
                        ListViewErrorInfo o = new ListViewErrorInfo(BACnet_DataType.Network, 0, "Out_Of_Service", null);
                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = o;
                        hasError = true;
                    }
                    else if (outOfServiceDevice.Length > 20 || !IsInternalRelayOperandValid(outOfServiceDevice))
                    {
                        string message = string.Format(rowFormat, new object[] { bacnetIPNetworkPortData.Object_Identifier, bacnetIPNetworkPortData.Object_Name, "Out_Of_Service", errorFormat });
                        this.listViewCheckResult.Items.Add(message);
                        ListViewErrorInfo o = new ListViewErrorInfo(BACnet_DataType.Network, 0, "Out_Of_Service", null);
                        this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = o;
                        hasError = true;
                    }
                }
            }

            // hasError collects every failure above, so one object can add several rows while the
            // result is still a single false.
            if (!hasError)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Returns false at the first text over the per-text limit, and an empty array returns
        /// true. A null element reaches GetByteCount, which throws ArgumentNullException for a null
        /// string.
        /// </summary>
        private bool CheckAllStateTextByteSize(string[] arrayData)
        {
            foreach (string stateText in arrayData)
            {
                if (!this.CheckMaxStateTextSize(stateText))
                {
                    return false;
                }
            }
            return true;
        }

        private bool CheckMaxStateTextSize(string stateText)
        {
            // The limit is 0x40 (64) UTF-8 bytes, inclusive. Because the encoder writes no byte
            // order mark and does not throw on invalid data, an unpaired surrogate is counted as a
            // replacement character. Example: 64 ASCII characters give 64 bytes and pass, while 22
            // characters of three bytes each give 66 bytes and fail.
            return (new UTF8Encoding(false, false).GetByteCount(stateText) <= 0x40);
        }

        /// <summary>
        /// Adds up the UTF-8 byte counts of all texts and compares the sum with 0x558 (1368) bytes;
        /// a sum of exactly 1368 still passes. On failure, errorMessage holds the resource text, or
        /// the English text given here if the resource is missing; on success it is empty. This
        /// method checks only the total, so the limit on each single text is left to
        /// CheckMaxStateTextSize.
        /// </summary>
        private bool CheckMaxTotalStateTextSize(string[] stringArray, out string errorMessage)
        {
            errorMessage = string.Empty;
            int totalByteCount = 0;
            Encoding encoding = new UTF8Encoding(false, false);
            foreach (string stateText in stringArray)
            {
                totalByteCount += encoding.GetByteCount(stateText);
            }
            if (0x558 < totalByteCount)
            {
                errorMessage = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_7", "Total size of Strings exceeds maximum size.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each row of arrayReliability holds a reliability code in column 1, and columns 2 to 10
        /// mark with "1" the object types that allow that code. Any type not listed in the switch
        /// leaves typeMark empty, so it matches nothing and returns false. Column 1 is read with
        /// int.Parse, so a non-numeric entry there throws FormatException.
        /// </summary>
        private bool CheckReliabilityValue(BACnet_DataType type, int ReliabilityVal)
        {
            bool isAllowed = false;
            // Rows are scanned in order, and the first row whose code matches and whose column for
            // the type holds "1" ends the scan with true. Example: if a row has code 7 in column 1
            // and "1" in column 5, BinaryInput with 7 is allowed. AnalogInput with 7 is allowed
            // only if some row with code 7 has "1" in column 2.
            for (int i = 0; i < BACnet_ReliabilityInfo.DefineCount; i++)
            {
                // The code is parsed before the type is looked at, so every row up to a match is
                // parsed, whatever the type.
                int reliabilityCode = int.Parse(BACnet_ReliabilityInfo.arrayReliability[i, 1]);
                string typeMark = "";
                switch (type)
                {
                    case BACnet_DataType.AnalogInput:
                        typeMark = BACnet_ReliabilityInfo.arrayReliability[i, 2];
                        break;

                    case BACnet_DataType.AnalogOutput:
                        typeMark = BACnet_ReliabilityInfo.arrayReliability[i, 3];
                        break;

                    case BACnet_DataType.AnalogValue:
                        typeMark = BACnet_ReliabilityInfo.arrayReliability[i, 4];
                        break;

                    case BACnet_DataType.BinaryInput:
                        typeMark = BACnet_ReliabilityInfo.arrayReliability[i, 5];
                        break;

                    case BACnet_DataType.BinaryOutput:
                        typeMark = BACnet_ReliabilityInfo.arrayReliability[i, 6];
                        break;

                    case BACnet_DataType.BinaryValue:
                        typeMark = BACnet_ReliabilityInfo.arrayReliability[i, 7];
                        break;

                    case BACnet_DataType.MultiStateInput:
                        typeMark = BACnet_ReliabilityInfo.arrayReliability[i, 8];
                        break;

                    case BACnet_DataType.MultiStateOutput:
                        typeMark = BACnet_ReliabilityInfo.arrayReliability[i, 9];
                        break;

                    case BACnet_DataType.MultiStateValue:
                        typeMark = BACnet_ReliabilityInfo.arrayReliability[i, 10];
                        break;
                }
                // Both conditions must hold in the same row. A code that appears in the table but
                // is not marked for this type does not count.
                if (typeMark == "1" && reliabilityCode == ReliabilityVal)
                {
                    isAllowed = true;
                    break;
                }
            }
            return isAllowed;
        }

        /// <summary>
        /// Accepts the text only if it resolves to an allocation number that ValidateDevice accepts
        /// as a data register or a non-retentive data register. The symbol table for symbolTableID
        /// is fetched before the empty check, so it is read even for empty input, which returns
        /// false.
        /// </summary>
        private bool IsDataRegOperandValid(string devicetxt)
        {
            bool isValid = false;
            object symbolTable = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, this.symbolTableID);
            if (string.IsNullOrEmpty(devicetxt))
            {
                return isValid;
            }
            // Text that is already a valid allocation number is used as it is. Anything else is
            // treated as a symbol name and looked up in the table, and a name with no entry gives
            // an empty result and false.
            string allocationNumber = BACNetManager.Instance.IsValidAllocationNumber(devicetxt) ? devicetxt : BACNetManager.Instance.GetAllocationNumber(symbolTable, devicetxt);
            if (string.IsNullOrEmpty(allocationNumber))
            {
                return isValid;
            }
            // When IsIncludingControlDeviceForNV4 is true, the wider set of internal and control
            // words is passed as the device type; otherwise only internal words are passed. In
            // both cases the operand type list still restricts which kind of operand is accepted.
            NVDeviceTypeOfUniversalComProtocol devicetype = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
            if (!BACNetManager.Instance.ValidateDevice(allocationNumber, new List<int> { (int)WindLDROperandTypes.DataRegister, (int)WindLDROperandTypes.NonRetentiveDataRegister }, devicetype))
            {
                return isValid;
            }
            isValid = true;
            return isValid;
        }

        /// <summary>
        /// Uses the same resolution steps as IsDataRegOperandValid, but the resolved number must be
        /// an internal relay. The device type is either internal and control bits or internal bits
        /// only. CheckNetworkPortData uses this method for the Out_Of_Service device.
        /// </summary>
        private bool IsInternalRelayOperandValid(string devicetxt)
        {
            bool isValid = false;
            object symbolTable = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, this.symbolTableID);
            if (string.IsNullOrEmpty(devicetxt))
            {
                return isValid;
            }
            string allocationNumber = BACNetManager.Instance.IsValidAllocationNumber(devicetxt) ? devicetxt : BACNetManager.Instance.GetAllocationNumber(symbolTable, devicetxt);
            if (string.IsNullOrEmpty(allocationNumber))
            {
                return isValid;
            }
            NVDeviceTypeOfUniversalComProtocol devicetype = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlBit : NVDeviceTypeOfUniversalComProtocol.InternalBit;
            if (!BACNetManager.Instance.ValidateDevice(allocationNumber, new List<int> { (int)WindLDROperandTypes.InternalRelay }, devicetype))
            {
                return isValid;
            }
            isValid = true;
            return isValid;
        }

        /// <summary>
        /// Uses the same resolution steps as IsDataRegOperandValid, for output relays. When control
        /// devices are included, InternalAndControlBitIncludeQ is passed as the device type;
        /// otherwise it is InternalBit, the same as for internal relays.
        /// </summary>
        private bool IsOutputOperandValid(string devicetxt)
        {
            bool isValid = false;
            object symbolTable = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, this.symbolTableID);
            if (string.IsNullOrEmpty(devicetxt))
            {
                return isValid;
            }
            string allocationNumber = BACNetManager.Instance.IsValidAllocationNumber(devicetxt) ? devicetxt : BACNetManager.Instance.GetAllocationNumber(symbolTable, devicetxt);
            if (string.IsNullOrEmpty(allocationNumber))
            {
                return isValid;
            }
            NVDeviceTypeOfUniversalComProtocol devicetype = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlBitIncludeQ : NVDeviceTypeOfUniversalComProtocol.InternalBit;
            if (!BACNetManager.Instance.ValidateDevice(allocationNumber, new List<int> { (int)WindLDROperandTypes.OutputRelay }, devicetype))
            {
                return isValid;
            }
            isValid = true;
            return isValid;
        }

        /// <summary>
        /// Uses the same resolution steps for input relays. InternalAndControlBitIncludeI is passed
        /// when control devices are included, and InternalBit otherwise.
        /// </summary>
        private bool IsInputOperandValid(string devicetxt)
        {
            bool isValid = false;
            object symbolTable = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, this.symbolTableID);
            if (string.IsNullOrEmpty(devicetxt))
            {
                return isValid;
            }
            string allocationNumber = BACNetManager.Instance.IsValidAllocationNumber(devicetxt) ? devicetxt : BACNetManager.Instance.GetAllocationNumber(symbolTable, devicetxt);
            if (string.IsNullOrEmpty(allocationNumber))
            {
                return isValid;
            }
            NVDeviceTypeOfUniversalComProtocol devicetype = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlBitIncludeI : NVDeviceTypeOfUniversalComProtocol.InternalBit;
            if (!BACNetManager.Instance.ValidateDevice(allocationNumber, new List<int> { (int)WindLDROperandTypes.InputRelay }, devicetype))
            {
                return isValid;
            }
            isValid = true;
            return isValid;
        }

        /// <summary>
        /// Delete All and Delete both call DeleteAllObject and differ only in the flag they pass:
        /// true here, false in toolStripItemDelete_Click. None of these toolbar handlers reads
        /// sender or e.
        /// </summary>
        private void toolStripItemDeletAll_Click(object sender, System.EventArgs e)
        {
            DeleteAllObject(true);
        }

        private void toolStripItemNew_Click(object sender, System.EventArgs e)
        {
            CreateNewObject();
        }


        private void toolStripItemDelete_Click(object sender, System.EventArgs e)
        {
            DeleteAllObject(false);
        }

        /// <summary>
        /// Removes only the selected object, through DeleteSelectedObject, unlike the two handlers
        /// that call DeleteAllObject.
        /// </summary>
        private void toolStripItemDeleteObj_Click(object sender, System.EventArgs e)
        {
            DeleteSelectedObject();
        }

        /// <summary>
        /// Returns the position at which an object numbered ChkID goes into DataList, taking the
        /// list as ordered by the number in each Object_Identifier. The number is all the digits of
        /// the identifier joined together, so an identifier such as "AI 15" gives 15. An empty list
        /// gives 0. When the first identifier, the last identifier, or one reached in the scan has
        /// no digits or a value above int.MaxValue, int.TryParse fails and the result is
        /// DataList.Count, which places the object at the end.
        /// </summary>
        private static int GetInsertObjIndexAnalogInput(int ChkID, List<BACnetIPAnalogInputData> DataList)
        {
            int insertIndex = 0;
            if (DataList.Count == 0)
            {
                return insertIndex;
            }

            // Only digits are kept, so the prefix of the identifier plays no part in the order.
            string firstDigits = Regex.Replace(DataList[0].Object_Identifier, "[^\\d]", "");
            int firstID = -1;
            if (!int.TryParse(firstDigits, out firstID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }

            string lastDigits = Regex.Replace(DataList[DataList.Count - 1].Object_Identifier, "[^\\d]", "");
            int lastID = -1;
            if (!int.TryParse(lastDigits, out lastID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            // A ChkID at or below the first number goes to index 0, even when it equals the first
            // number, so a duplicate of the first ID is placed before it.
            if (ChkID <= firstID)
            {
                insertIndex = 0;
                return insertIndex;
            }
            // A ChkID at or above the last number goes to the end, so a duplicate of the last ID
            // is placed after it.
            if (ChkID >= lastID)
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            int entryID = -1;
            // Only IDs strictly between the first and last numbers reach this scan. Example: with
            // numbers 1, 3, 5 and ChkID 4, entries 1 and 3 are passed over and entry 5 is the
            // first greater one, so the result is 2 and the list becomes 1, 3, 4, 5.
            for (int i = 0; i < DataList.Count; i++)
            {


                string entryDigits = Regex.Replace(DataList[i].Object_Identifier, "[^\\d]", "");
                entryID = -1;
                if (!int.TryParse(entryDigits, out entryID))
                {
                    insertIndex = DataList.Count;
                    break;
                }
                // A duplicate found inside the range is sent to the end. With numbers 1, 3, 5 and
                // ChkID 3, the result is 3, which places the new object after 5.
                if (entryID == ChkID)
                {
                    insertIndex = DataList.Count;
                    break;
                }
                // The first entry with a greater number gives the index; entries with smaller
                // numbers fall through to the next pass of the loop.
                if (entryID >= ChkID)
                {
                    if (ChkID >= entryID)
                    {
                        continue;
                    }
                    insertIndex = i;
                    break;
                }
            }
            return insertIndex;
        }

        /// <summary>
        /// Runs the same search as GetInsertObjIndexAnalogInput over the analog output list.
        /// Example: with numbers 10, 20, 30, ChkID 25 gives index 2, and ChkID 5 gives 0 without
        /// scanning.
        /// </summary>
        private static int GetInsertObjIndexAnalogOutput(int ChkID, List<BACnetIPAnalogOutputData> DataList)
        {
            int insertIndex = 0;
            if (DataList.Count == 0)
            {
                return insertIndex;
            }

            string firstDigits = Regex.Replace(DataList[0].Object_Identifier, "[^\\d]", "");
            int firstID = -1;
            // An identifier with no digits leaves an empty string, which int.TryParse rejects, so
            // the object goes to the end.
            if (!int.TryParse(firstDigits, out firstID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }

            string lastDigits = Regex.Replace(DataList[DataList.Count - 1].Object_Identifier, "[^\\d]", "");
            int lastID = -1;
            if (!int.TryParse(lastDigits, out lastID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            if (ChkID <= firstID)
            {
                insertIndex = 0;
                return insertIndex;
            }
            if (ChkID >= lastID)
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            int entryID = -1;
            for (int i = 0; i < DataList.Count; i++)
            {
                string entryDigits = Regex.Replace(DataList[i].Object_Identifier, "[^\\d]", "");
                entryID = -1;
                if (!int.TryParse(entryDigits, out entryID))
                {
                    insertIndex = DataList.Count;
                    break;
                }
                if (entryID == ChkID)
                {
                    insertIndex = DataList.Count;
                    break;
                }
                if (entryID >= ChkID)
                {
                    if (ChkID >= entryID)
                    {
                        continue;
                    }
                    insertIndex = i;
                    break;
                }
            }
            return insertIndex;
        }

        /// <summary>
        /// Runs the same search over the analog value list. Example: with numbers 2 and 4, ChkID 9
        /// is past the last number, so the result is 2, the list count.
        /// </summary>
        private static int GetInsertObjIndexAnalogValue(int ChkID, List<BACnetIPAnalogValueData> DataList)
        {
            int insertIndex = 0;
            if (DataList.Count == 0)
            {
                return insertIndex;
            }

            string firstDigits = Regex.Replace(DataList[0].Object_Identifier, "[^\\d]", "");
            int firstID = -1;
            if (!int.TryParse(firstDigits, out firstID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }

            string lastDigits = Regex.Replace(DataList[DataList.Count - 1].Object_Identifier, "[^\\d]", "");
            int lastID = -1;

            if (!int.TryParse(lastDigits, out lastID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            if (ChkID <= firstID)
            {
                insertIndex = 0;
                return insertIndex;
            }
            if (ChkID >= lastID)
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            int entryID = -1;
            for (int i = 0; i < DataList.Count; i++)
            {
                string entryDigits = Regex.Replace(DataList[i].Object_Identifier, "[^\\d]", "");
                entryID = -1;
                if (!int.TryParse(entryDigits, out entryID))
                {
                    insertIndex = DataList.Count;
                    break;
                }
                if (entryID == ChkID)
                {
                    insertIndex = DataList.Count;
                    break;
                }
                if (entryID >= ChkID)
                {
                    if (ChkID >= entryID)
                    {
                        continue;
                    }
                    insertIndex = i;
                    break;
                }
            }
            return insertIndex;
        }

        /// <summary>
        /// Runs the same search over the binary input list. Because all digits are joined, an
        /// identifier such as "B1-2" gives 12, not 1 or 2.
        /// </summary>
        private static int GetInsertObjIndexBinaryInput(int ChkID, List<BACnetIPBinaryInputData> DataList)
        {
            int insertIndex = 0;
            if (DataList.Count == 0)
            {
                return insertIndex;
            }

            string firstDigits = Regex.Replace(DataList[0].Object_Identifier, "[^\\d]", "");
            int firstID = -1;

            if (!int.TryParse(firstDigits, out firstID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }

            string lastDigits = Regex.Replace(DataList[DataList.Count - 1].Object_Identifier, "[^\\d]", "");
            int lastID = -1;

            if (!int.TryParse(lastDigits, out lastID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            if (ChkID <= firstID)
            {
                insertIndex = 0;
                return insertIndex;
            }
            if (ChkID >= lastID)
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            int entryID = -1;
            for (int i = 0; i < DataList.Count; i++)
            {
                string entryDigits = Regex.Replace(DataList[i].Object_Identifier, "[^\\d]", "");
                entryID = -1;
                if (!int.TryParse(entryDigits, out entryID))
                {
                    insertIndex = DataList.Count;
                    break;
                }
                if (entryID == ChkID)
                {
                    insertIndex = DataList.Count;
                    break;
                }
                if (entryID >= ChkID)
                {
                    if (ChkID >= entryID)
                    {
                        continue;
                    }
                    insertIndex = i;
                    break;
                }
            }
            return insertIndex;
        }

        /// <summary>
        /// Runs the same search over the binary output list. Example: with numbers 1, 2, 3, ChkID 2
        /// passes both bounds, is found as a duplicate in the scan, and returns 3, the count.
        /// </summary>
        private static int GetInsertObjIndexBinaryOutput(int ChkID, List<BACnetIPBinaryOutputData> DataList)
        {
            int insertIndex = 0;
            if (DataList.Count == 0)
            {
                return insertIndex;
            }

            string firstDigits = Regex.Replace(DataList[0].Object_Identifier, "[^\\d]", "");
            int firstID = -1;
            if (!int.TryParse(firstDigits, out firstID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }

            string lastDigits = Regex.Replace(DataList[DataList.Count - 1].Object_Identifier, "[^\\d]", "");
            int lastID = -1;
            if (!int.TryParse(lastDigits, out lastID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            if (ChkID <= firstID)
            {
                insertIndex = 0;
                return insertIndex;
            }
            if (ChkID >= lastID)
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            int entryID = -1;
            for (int i = 0; i < DataList.Count; i++)
            {
                string entryDigits = Regex.Replace(DataList[i].Object_Identifier, "[^\\d]", "");
                entryID = -1;
                if (!int.TryParse(entryDigits, out entryID))
                {
                    insertIndex = DataList.Count;
                    break;
                }
                if (entryID == ChkID)
                {
                    insertIndex = DataList.Count;
                    break;
                }
                if (entryID >= ChkID)
                {
                    if (ChkID >= entryID)
                    {
                        continue;
                    }
                    insertIndex = i;
                    break;
                }
            }
            return insertIndex;
        }

        /// <summary>
        /// Runs the same search over the binary value list. A list of one entry has the same first
        /// and last number, so every ChkID is settled by the two bounds checks and the scan never
        /// runs.
        /// </summary>
        private static int GetInsertObjIndexBinaryValue(int ChkID, List<BACnetIPBinaryValueData> DataList)
        {
            int insertIndex = 0;
            if (DataList.Count == 0)
            {
                return insertIndex;
            }

            string firstDigits = Regex.Replace(DataList[0].Object_Identifier, "[^\\d]", "");
            int firstID = -1;
            if (!int.TryParse(firstDigits, out firstID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }

            string lastDigits = Regex.Replace(DataList[DataList.Count - 1].Object_Identifier, "[^\\d]", "");
            int lastID = -1;
            if (!int.TryParse(lastDigits, out lastID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            if (ChkID <= firstID)
            {
                insertIndex = 0;
                return insertIndex;
            }
            if (ChkID >= lastID)
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            int entryID = -1;
            for (int i = 0; i < DataList.Count; i++)
            {
                string entryDigits = Regex.Replace(DataList[i].Object_Identifier, "[^\\d]", "");
                entryID = -1;
                if (!int.TryParse(entryDigits, out entryID))
                {
                    insertIndex = DataList.Count;
                    break;
                }
                if (entryID == ChkID)
                {
                    insertIndex = DataList.Count;
                    break;
                }
                if (entryID >= ChkID)
                {
                    if (ChkID >= entryID)
                    {
                        continue;
                    }
                    insertIndex = i;
                    break;
                }
            }
            return insertIndex;
        }

        /// <summary>
        /// Runs the same search over the multi-state input list. If the list is out of order, the
        /// scan still returns the first entry with a greater number: with numbers 1, 8, 4, 9 and
        /// ChkID 5, the result is index 1.
        /// </summary>
        private static int GetInsertObjIndexMultiStateInput(int ChkID, List<BACnetIPMultiStateInputData> DataList)
        {
            int insertIndex = 0;
            if (DataList.Count == 0)
            {
                return insertIndex;
            }

            string firstDigits = Regex.Replace(DataList[0].Object_Identifier, "[^\\d]", "");
            int firstID = -1;
            if (!int.TryParse(firstDigits, out firstID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }

            string lastDigits = Regex.Replace(DataList[DataList.Count - 1].Object_Identifier, "[^\\d]", "");
            int lastID = -1;
            if (!int.TryParse(lastDigits, out lastID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            if (ChkID <= firstID)
            {
                insertIndex = 0;
                return insertIndex;
            }
            if (ChkID >= lastID)
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            int entryID = -1;
            for (int i = 0; i < DataList.Count; i++)
            {
                string entryDigits = Regex.Replace(DataList[i].Object_Identifier, "[^\\d]", "");
                entryID = -1;
                if (!int.TryParse(entryDigits, out entryID))
                {
                    insertIndex = DataList.Count;
                    break;
                }
                if (entryID == ChkID)
                {
                    insertIndex = DataList.Count;
                    break;
                }
                if (entryID >= ChkID)
                {
                    if (ChkID >= entryID)
                    {
                        continue;
                    }
                    insertIndex = i;
                    break;
                }
            }
            return insertIndex;
        }

        /// <summary>
        /// Runs the same search over the multi-state output list. A digit string whose value
        /// exceeds int.MaxValue fails int.TryParse, and the object goes to the end.
        /// </summary>
        private static int GetInsertObjIndexMultiStateOutput(int ChkID, List<BACnetIPMultiStateOutputData> DataList)
        {
            int insertIndex = 0;
            if (DataList.Count == 0)
            {
                return insertIndex;
            }

            string firstDigits = Regex.Replace(DataList[0].Object_Identifier, "[^\\d]", "");
            int firstID = -1;
            if (!int.TryParse(firstDigits, out firstID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }

            string lastDigits = Regex.Replace(DataList[DataList.Count - 1].Object_Identifier, "[^\\d]", "");
            int lastID = -1;
            if (!int.TryParse(lastDigits, out lastID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            if (ChkID <= firstID)
            {
                insertIndex = 0;
                return insertIndex;
            }
            if (ChkID >= lastID)
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            int entryID = -1;
            for (int i = 0; i < DataList.Count; i++)
            {
                string entryDigits = Regex.Replace(DataList[i].Object_Identifier, "[^\\d]", "");
                entryID = -1;
                if (!int.TryParse(entryDigits, out entryID))
                {
                    insertIndex = DataList.Count;
                    break;
                }
                if (entryID == ChkID)
                {
                    insertIndex = DataList.Count;
                    break;
                }
                if (entryID >= ChkID)
                {
                    if (ChkID >= entryID)
                    {
                        continue;
                    }
                    insertIndex = i;
                    break;
                }
            }
            return insertIndex;
        }

        /// <summary>
        /// Runs the same search over the multi-state value list. The result always lies between 0
        /// and DataList.Count inclusive, which is the valid index range for List.Insert.
        /// </summary>
        private static int GetInsertObjIndexMultiStateValue(int ChkID, List<BACnetIPMultiStateValueData> DataList)
        {
            int insertIndex = 0;
            if (DataList.Count == 0)
            {
                return insertIndex;
            }

            string firstDigits = Regex.Replace(DataList[0].Object_Identifier, "[^\\d]", "");
            int firstID = -1;
            if (!int.TryParse(firstDigits, out firstID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }

            string lastDigits = Regex.Replace(DataList[DataList.Count - 1].Object_Identifier, "[^\\d]", "");
            int lastID = -1;
            if (!int.TryParse(lastDigits, out lastID))
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            if (ChkID <= firstID)
            {
                insertIndex = 0;
                return insertIndex;
            }
            if (ChkID >= lastID)
            {
                insertIndex = DataList.Count;
                return insertIndex;
            }
            int entryID = -1;
            for (int i = 0; i < DataList.Count; i++)
            {
                string entryDigits = Regex.Replace(DataList[i].Object_Identifier, "[^\\d]", "");
                entryID = -1;
                // One identifier in the scan without usable digits sends the new object to the
                // end, even if a later entry would have given a position.
                if (!int.TryParse(entryDigits, out entryID))
                {
                    insertIndex = DataList.Count;
                    break;
                }
                if (entryID == ChkID)
                {
                    insertIndex = DataList.Count;
                    break;
                }
                if (entryID >= ChkID)
                {
                    if (ChkID >= entryID)
                    {
                        continue;
                    }
                    insertIndex = i;
                    break;
                }
            }
            return insertIndex;
        }
    }
}
