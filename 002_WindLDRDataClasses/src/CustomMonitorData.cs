/*
 * Holds one named custom monitor made of maxiumum-size slots (maximumNumberOfDataRecords of them),
 * each pairing an allocation string with a monitor-type integer, and turns them into the byte
 * layout used for comment download. GetSizeForCommentDownload predicts the byte count and
 * GetBinaryDataForCommentDownload appends the bytes to a caller-supplied ArrayList; both treat
 * values that aren't allocation numbers as tag names, resolve them through the ISymbolTable and
 * leave out slots that don't resolve. The layout is a length byte, the UTF-8 name capped at 255
 * bytes, a count byte, then four bytes per kept slot. CompareTo checks the name, then allocations
 * and types slot by slot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Objects;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals;

namespace WindLDR.DataClasses
{
    public class CustomMonitorData : ICustomMonitorData
    {
        /// <summary>
        /// Upper bound in bytes on the encoded name; the length is written as a single byte, and
        /// 255 is the largest value a byte holds.
        /// </summary>
        private const int MAX_SIZE_CUSTOM_MON_NAME = 255;
        /// <summary>
        /// Parallel arrays indexed by slot: allocationNumber[i] and monitorTypes[i] describe the
        /// same monitor entry.
        /// </summary>
        private string[] allocationNumber;
        private int[] monitorTypes;
        private string customName = string.Empty;
        /// <summary>
        /// The arrays are sized from this value at construction, while every bound check and loop
        /// reads it again, so it must stay equal to the arrays' length once instances exist.
        /// </summary>
        public static int maximumNumberOfDataRecords = 30;
        public CustomMonitorData()
        {
            allocationNumber = new string[maximumNumberOfDataRecords];
            monitorTypes = new int[maximumNumberOfDataRecords];
        }

        public string CustomName 
        {
            get { return customName; }
            set { customName = value; }
        }

        /// <summary>
        /// Returns the stored value passed through ConvertToLanguageSpecificAllocationNumber; an
        /// index outside 0 to maximumNumberOfDataRecords - 1 gives an empty string.
        /// </summary>
        public string GetAllocationNo(int index)
        {
            if (index < 0 || maximumNumberOfDataRecords <= index)
            {
                return string.Empty;
            }

            return GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(allocationNumber[index]);
        }

        /// <summary>
        /// An index outside the slot range is ignored without notice, so a caller writing past the
        /// last slot loses that value.
        /// </summary>
        public void SetAllocationNo(int index, string strAllocation)
        {
            if (index < 0 || maximumNumberOfDataRecords <= index)
            {
                return;
            }
            allocationNumber[index] = strAllocation;
        }

        public int GetMonitorType(int index )
        {
            if (index < 0 || maximumNumberOfDataRecords <= index)
            {
                return 0;
            }

            return monitorTypes[index];
        }

        public void SetMonitorType(int index, int monType)
        {
            if (index < 0 || maximumNumberOfDataRecords <= index)
            {
                return;
            }
            monitorTypes[index] = monType;
        }

        /// <summary>
        /// Predicts the bytes GetBinaryDataForCommentDownload appends for this monitor. Example:
        /// the name "Pump" is 4 UTF-8 bytes, giving 5 with its length byte, and three valid slots
        /// add 1 + 3 * 4 = 13, for 18 in all.
        /// </summary>
        public int GetSizeForCommentDownload(ISymbolTable symbolTable)
        {
            int size = 0;

            // Size for Custom Monitor Title
            int nLengthOfCustomMonName = Encoding.UTF8.GetByteCount(customName);
            if (MAX_SIZE_CUSTOM_MON_NAME < nLengthOfCustomMonName)
            {
                nLengthOfCustomMonName = MAX_SIZE_CUSTOM_MON_NAME;
            }

            size = nLengthOfCustomMonName + 1;

            // Compute Number of Monitor Entries in the List
            int nValidCount = 0;
            for (int i = 0; i < maximumNumberOfDataRecords; i++)
            {
                string strMonitorAllocation = allocationNumber[i];
                // A stored value that isn't already an allocation number is treated as a tag name
                // and looked up in the symbol table.
                if (!GlobalFunctions.IsValidAllocationNumber(strMonitorAllocation))
                {
                    strMonitorAllocation = symbolTable.GetAllocationNumber(strMonitorAllocation);
                }

                // Only slots whose resolved allocation is non-empty and valid are counted; each
                // costs four bytes.
                if (strMonitorAllocation != string.Empty
                    && GlobalFunctions.IsValidAllocationNumber(strMonitorAllocation))
                {
                    ++nValidCount;
                }
            }

            // 1 (Num of Valid Entry) + ( 1 (Mon type) + 1 (opr type) + 2 (addr) ) * [# of valid entry]
            size += (1 + (nValidCount * 4));

            return size;
        }

        /// <summary>
        /// Appends one monitor's record: length byte, name bytes, count byte, then per kept slot
        /// the monitor type, the operand type with any bit address in its high nibble, and the
        /// allocation number's low and high bytes.
        /// </summary>
        public void GetBinaryDataForCommentDownload( ArrayList binaryData, ISymbolTable symbolTable )
        {
            // Custom monitor name size
            // Custom monitor name
            int nLengthOfCustomMonName = Encoding.UTF8.GetByteCount(customName);
            if (MAX_SIZE_CUSTOM_MON_NAME < nLengthOfCustomMonName)
            {
                nLengthOfCustomMonName = MAX_SIZE_CUSTOM_MON_NAME;
            }

            binaryData.Add((byte)nLengthOfCustomMonName);

            // The name bytes are cut at the capped length, so the written length matches the
            // length byte.
            byte[] nameBytes = Encoding.UTF8.GetBytes(customName);
            Array.Resize(ref nameBytes, nLengthOfCustomMonName);
            binaryData.AddRange(nameBytes);

            byte validCount = 0;
            // Rows are buffered because the count byte comes before them but is known only after
            // the loop.
            List<byte> rowMonList = new List<byte>();

            for (int i = 0; i < maximumNumberOfDataRecords; i++)
            {
                // Monitor Allocation
                string strMonitorAllocation = this.GetAllocationNo(i);

                // Tag name for the allocation; when the table has none, the allocation string
                // itself is used as the key for the symbol lookup below.
                string strMonitorTag = symbolTable.GetTagName(strMonitorAllocation);
                if (strMonitorTag == string.Empty)
                {
                    strMonitorTag = strMonitorAllocation;
                }

                // if allocation is not empty, add to list
                if (strMonitorAllocation != string.Empty)
                {
                    byte typeCustomMon = (byte)this.GetMonitorType(i);

                    // A value that isn't an allocation number is handled as a tag: the slot is
                    // skipped when the tag has no symbol or its allocation is still invalid, so
                    // validCount counts only rows actually written.
                    if (!GlobalFunctions.IsValidAllocationNumber(strMonitorAllocation))
                    {
                        ISymbol iSymbol = symbolTable.GetSymbol(strMonitorTag);
                        if (iSymbol == null)
                        {
                            continue;
                        }

                        strMonitorAllocation = symbolTable.GetAllocationNumber(strMonitorTag);
                        if (!GlobalFunctions.IsValidAllocationNumber(strMonitorAllocation))
                        {
                            continue;
                        }
                    }

                    // save allocation number

                    MonitorOperand monAllocation = new MonitorOperand(strMonitorAllocation);

                    // Negative when the operand has no bit address; otherwise the value is packed
                    // into the high nibble below.
                    int bitAddress = monAllocation.GetBitAddressOfWordOperand();

                    byte typeMonitorOperand;

                    // Maps the operand type to the low-nibble code; any type without its own case,
                    // including InterruptRelay and Pulse, gets 6.
                    switch (monAllocation.OperandType)
                    {
                        case EnumOperandTypes.InputRelay:
                            typeMonitorOperand = 0;
                            break;
                        case EnumOperandTypes.OutputRelay:
                            typeMonitorOperand = 1;
                            break;
                        case EnumOperandTypes.Memory:
                        case EnumOperandTypes.Special:
                        case EnumOperandTypes.ExtendedMemory:
                            typeMonitorOperand = 2;
                            break;
                        case EnumOperandTypes.NDControlRelay:
                            typeMonitorOperand = 3;
                            break;
                        case EnumOperandTypes.Timer:
                            typeMonitorOperand = 4;
                            break;
                        case EnumOperandTypes.Counter:
                            typeMonitorOperand = 5;
                            break;
                        case EnumOperandTypes.InterruptRelay:
                        case EnumOperandTypes.Pulse:
                        default:
                            typeMonitorOperand = 6;
                            break;
                        case EnumOperandTypes.DataRegister:
                            typeMonitorOperand = 7;
                            break;
                        case EnumOperandTypes.TimerSet:
                            typeMonitorOperand = 8;
                            break;
                        case EnumOperandTypes.CounterSet:
                            typeMonitorOperand = 9;
                            break;
                        case EnumOperandTypes.Batch:
                            typeMonitorOperand = (byte)0x0e;
                            break;
                        case EnumOperandTypes.ArrayTag:
                            typeMonitorOperand = (byte)0x0f;
                            break;
                    }

                    if (bitAddress >= 0)
                    {
                        // The shift and mask keep only four bits of the bit address. Example:
                        // DataRegister (7) with bit 5 gives 7 | 0x50 = 0x57; bit 17 keeps only its
                        // low bit and gives 0x17.
                        typeMonitorOperand |= (byte)((bitAddress << 4) & 0xf0);
                    }

                    int allocationNo = monAllocation.AllocationNumber;

                    rowMonList.Add(typeCustomMon);
                    rowMonList.Add(typeMonitorOperand);
                    // Allocation number in little-endian order, low byte first: 1234 (0x04D2) is
                    // written as 0xD2, 0x04; bits above the lowest 16 are dropped.
                    rowMonList.Add((byte)(allocationNo & 0xff));
                    rowMonList.Add((byte)((allocationNo >> 8) & 0xff));

                    validCount++;
                }
            }

            binaryData.Add(validCount);
            binaryData.AddRange(rowMonList.ToArray());
        }

        /// <summary>
        /// Function compares a CustomMonitorData object with another CustomMonitorData object, and returns true
        /// if they're the same, false otherwise.
        /// </summary>
        /// <param name="otherCustomMonitorData"></param>
        /// <returns></returns>
        public bool CompareTo(ICustomMonitorData otherCustomMonitorData)
        {
            /// Check the Custom Monitor Title.
            if (this.customName != otherCustomMonitorData.CustomName)
            {
                return false;
            }

            /// Check the allocation numbers/monitor types.
            for (int i = 0; i < maximumNumberOfDataRecords; i++)
            {
                // Both sides are converted to the language-invariant form so one allocation in
                // different display forms compares equal; this side reads the raw field while the
                // other side is read through GetAllocationNo.
                if (GlobalFunctions.ConvertToLanguageInvariantAllocationNumber(this.allocationNumber[i]) != GlobalFunctions.ConvertToLanguageInvariantAllocationNumber(otherCustomMonitorData.GetAllocationNo(i)))
                {
                    return false;
                }

                if (this.monitorTypes[i] != otherCustomMonitorData.GetMonitorType(i))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
