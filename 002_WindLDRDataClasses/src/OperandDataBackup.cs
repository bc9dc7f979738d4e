/*
 * Describes one backed-up block of operand data: an operand type, a start and end allocation
 * number, a monitor data type and the list of saved values, plus selection and enable flags. The
 * other methods lay that block out as a grid. GetNoOfDataCols picks the column count from the
 * operand and monitor types, and GetRowAndColumnCount turns it and the number range into a Size.
 * GetColumnHeaders and GetRowHeaders build labels for a given count, and GetOperandAtCell joins
 * one label of each into an operand name. IsInRange and CheckOperandRange test an operand and the
 * range itself, and CheckOperandRange can report failures in a modal box through ShowErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.MessageHandler;
using WindLDR.Globals.Functions;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses
{
    public class OperandDataBackup: IOperandDataBackup
    {
        private string dataName;
        private EnumOperandTypes operandType;
        private uint startNumber;
        private uint endNumber;
        private EnumMonitorDataType monitorDataType;
        /// <summary>
        /// Saved values for the block; the list is held by reference and is never copied by this
        /// class.
        /// </summary>
        private List<long> backupData;
        private bool selected;
        private bool enabled;
        /// <summary>
        /// Shared resource lookup used by ShowErrorMessage to fetch localized captions and message
        /// templates.
        /// </summary>
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        public OperandDataBackup()
        {
            dataName = string.Empty;
            // A new enum value is its zero member, so both enum fields start at whichever member
            // has the value zero.
            operandType = new EnumOperandTypes();
            startNumber = 0;
            endNumber = 0;
            monitorDataType = new EnumMonitorDataType();
            backupData = new List<long>();
            selected = false;
            enabled = false;
        }

        /// <summary>
        /// Stores the given list itself, so later changes the caller makes to it show up in
        /// BackupData; Selected and Enabled keep their default of false.
        /// </summary>
        public OperandDataBackup(string dataName, EnumOperandTypes operandType, EnumMonitorDataType dataType, uint startAllocNo, uint endAllocNo, List<long> backupData)
        {
            this.dataName = dataName;
            this.operandType = operandType;
            this.monitorDataType = dataType;
            this.startNumber = startAllocNo;
            this.endNumber = endAllocNo;
            this.backupData = backupData;
        }

        public string DataName
        {
            get
            {
                return dataName;
            }
            set
            {
                dataName = value;
            }
        }

        public EnumOperandTypes OperandType
        {
            get
            {
                return operandType;
            }
            set
            {
                operandType = value;
            }
        }

        public uint StartNumber
        {
            get
            {
                return startNumber;
            }
            set
            {
                startNumber = value;
            }
        }

        public uint EndNumber
        {
            get
            {
                return endNumber;
            }
            set
            {
                endNumber = value;
            }
        }

        public List<long> BackupData
        {
            get
            {
                return backupData;
            }
            set
            {
                backupData = value;
            }
        }

        public EnumMonitorDataType DataType
        {
            get
            {
                return monitorDataType;
            }
            set
            {
                monitorDataType = value;
            }
        }

        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        /// <summary>
        /// With isComment set the grid is one column. Otherwise the first group of types always
        /// gets 17 columns, and the second group depends on the monitor type: 17 for BIT, 5 for
        /// BCD, and 10 for any other, halved to 5 when IsLongMonitorDataType holds, as each value
        /// then covers two numbers.
        /// </summary>
        public uint GetNoOfDataCols(bool isComment)
        {
            if(isComment == true)
            {
                return 1;
            }

            uint noCols = 0;

            switch(operandType)
            {
                case EnumOperandTypes.IL:
                case EnumOperandTypes.Mem:
                case EnumOperandTypes.DE:
                case EnumOperandTypes.IS:
                case EnumOperandTypes.DT:
                    {
                        noCols = 17;
                        break;
                    }
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.W:
                case EnumOperandTypes.IR:
                case EnumOperandTypes.SR:
                case EnumOperandTypes.Z:
                case EnumOperandTypes.InputRelay:
                case EnumOperandTypes.GS:
                case EnumOperandTypes.YW:
                case EnumOperandTypes.D_Bit:
                case EnumOperandTypes.I_Bit:
                    {
                        if(monitorDataType == EnumMonitorDataType.BIT)
                        {
                            noCols = 17;
                        }
                        else if(monitorDataType == EnumMonitorDataType.BCD)
                        {
                            noCols = 5;
                        }
                        else
                        {
                            noCols = 10;

                            if(GlobalFunctions.IsLongMonitorDataType(monitorDataType))
                            {
                                noCols = noCols / 2;
                            }
                        }
                        break;
                    }
            }

            // Operand types that are not listed get zero columns. GetRowAndColumnCount then
            // reports no rows for them.
            return noCols;
        }

        /// <summary>
        /// Returns columns as Width and rows as Height. ShouldBeInTalviniaOctalFormat decides
        /// whether the ends are passed through TalviniaOctalToInteger before the inclusive count of
        /// numbers is taken.
        /// </summary>
        public Size GetRowAndColumnCount(bool isComment)
        {
            uint noColCount = GetNoOfDataCols(isComment);
            uint noRowCount = 0;

            if (noColCount == 0)
            {
                return new Size(0, 0);
            }

            uint unconvertStartNo = 0;
            uint unCovertEndNo = 0;
            if(GlobalFunctions.ShouldBeInTalviniaOctalFormat(operandType))
            {
                unCovertEndNo = GlobalFunctions.TalviniaOctalToInteger(endNumber);
                unconvertStartNo = GlobalFunctions.TalviniaOctalToInteger(startNumber);
            }
            else
            {
                unCovertEndNo = endNumber;
                unconvertStartNo = startNumber;
            }

            // This count is used only by the data register BIT branch below.
            uint range = unCovertEndNo - unconvertStartNo + 1;

            if (GlobalFunctions.IsLongMonitorDataType(monitorDataType))
            {
                // Long values fill two numbers per cell, so each row spans twice the columns. With
                // 5 columns, start 23 and end 57 give 57/10 - 23/10 + 1 = 5 - 2 + 1 = 4 rows. This
                // branch uses the unconverted numbers.
                noRowCount = endNumber / (noColCount * 2) - startNumber / (noColCount * 2) + 1;
            }
            else if (GlobalFunctions.IsDataRegister(operandType) && monitorDataType == EnumMonitorDataType.BIT)
            {
                // Each word is one row of bits. In comment mode the single column holds one bit
                // per row, so the 4 words from 100 to 103 give 64 rows.
                noRowCount = range;

                if(isComment)
                {
                    noRowCount = noRowCount * 16;
                }
            }
            else
            {
                // Rows are counted by which block of noColCount numbers each end falls in: 10
                // columns, start 23 and end 57 give 5 - 2 + 1 = 4 rows, which GetRowHeaders labels
                // 20, 30, 40 and 50.
                noRowCount = endNumber / noColCount - startNumber / noColCount + 1;
            }

            return new Size((int)noColCount, (int)noRowCount);
        }

        /// <summary>
        /// Returns an empty string when either header list is empty, when the column header is
        /// empty, or when it starts with anything other than '.' or '+'.
        /// </summary>
        public string GetOperandAtCell(int col, int row, List<string> colHeaders, List<string> rowHeaders)
        {
            if(colHeaders.Count == 0 || rowHeaders.Count == 0)
            {
                return string.Empty;
            }

            String columnHeader = colHeaders[col];
            String rowHeader = rowHeaders[row];

            string operandName = string.Empty;
            if(string.IsNullOrEmpty(columnHeader))
            {
                return operandName;
            }

            if (columnHeader[0] == '.')
            {
                // Bit columns such as ".07" are appended to the row label as they stand.
                operandName = rowHeader + columnHeader;
            }
            else if (columnHeader[0] == '+')
            {
                int no = 0;                
                int rowNo = 0;
                // Number of leading characters of the row label treated as the prefix; the listed
                // types use two, all others one.
                int prefixLength = 1;
                if (operandType == EnumOperandTypes.InputRelay || operandType == EnumOperandTypes.YW
                    || operandType == EnumOperandTypes.GX || operandType == EnumOperandTypes.GY|| operandType == EnumOperandTypes.GS || operandType == EnumOperandTypes.InputRelay)

                {
                    prefixLength = 2;
                }

                // TryParse leaves 0 when parsing fails, so a bad header adds nothing. With a
                // one-character prefix followed by 0120 and column "+3", the number becomes 120 +
                // 3 = 123 and the name is that prefix followed by 123, without the row label's
                // leading zero.
                Int32.TryParse(rowHeader.Substring(prefixLength), out rowNo);
                Int32.TryParse(columnHeader.Substring(1), out no);
                rowNo += no;
                operandName = rowHeader.Substring(0, prefixLength) + rowNo.ToString();

            }

            return operandName;
        }

        /// <summary>
        /// Builds rowCount labels from the operand prefix and a number that starts at or below
        /// startNumber and steps by as many numbers as each row covers.
        /// </summary>
        public List<string> GetRowHeaders(int rowCount)
        {
            List<string> list = new List<string>();
            bool shouldTrimUnitsNo = false;

            if(GlobalFunctions.IsLongMonitorDataType(monitorDataType))
            {
                // For long types an odd start shifts every label in the default branch up by one,
                // so start 23 gives 21, 31, 41 instead of 20, 30, 40.
                if(startNumber % 2 == 1)
                {
                    shouldTrimUnitsNo = true;
                }
            }

            string prefix = GlobalFunctions.GetOperandTypePrefix(operandType);

            uint n = 0;
            for (uint i = 1; i <= rowCount; i++)
            {
                if ((GlobalFunctions.IsDataRegister(operandType) || operandType == EnumOperandTypes.DT)
                    && monitorDataType == EnumMonitorDataType.BIT)
                {
                    // One row per word, so labels run start, start + 1 and so on.
                    n = startNumber + (i - 1);
                }
                else if (operandType == EnumOperandTypes.DE && monitorDataType == EnumMonitorDataType.BIT)
                {
                    // DE bit rows step by 20 from the start rounded down to ten: start 35 gives
                    // 30, 50, 70.
                    n = startNumber / 10 * 10 + (i - 1) * 20;
                }
                else if (operandType == EnumOperandTypes.IS && monitorDataType == EnumMonitorDataType.BIT)
                {
                    // IS bit rows step by 16 from the start rounded down to sixteen: start 35
                    // gives 32, 48, 64.
                    n = startNumber / 16 * 16 + (i - 1) * 16;
                }
                else if (GlobalFunctions.IsDataRegister(operandType) && monitorDataType == EnumMonitorDataType.BCD)
                {
                    // BCD rows hold five words, so the labels step by 5 from the start rounded
                    // down to a multiple of five. Start 23 gives 20, 25, 30 and so on.
                    n = startNumber / 5 * 5 + (i - 1) * 5;
                }
                else
                {
                    if (shouldTrimUnitsNo)
                    {
                        n = startNumber / 10 * 10 + (i - 1) * 10 + 1;
                    }
                    else
                    {
                        n = startNumber / 10 * 10 + (i - 1) * 10;
                    }
                }

                if(operandType == EnumOperandTypes.GX
                    || operandType == EnumOperandTypes.GY
                    || operandType == EnumOperandTypes.IS
                    || operandType == EnumOperandTypes.InputRelay 
                    || operandType == EnumOperandTypes.GS)
                {
                    // These types pad the number to at least three digits and all others to at
                    // least four, so 7 becomes 007 or 0007.
                    list.Add(prefix + n.ToString("000"));
                }
                else
                {
                    list.Add(prefix + n.ToString("0000"));
                }
            }
            return list;
        }

        /// <summary>
        /// Builds colCount labels. Bit grids of the types listed in the switch count down from 15
        /// behind a '.', to be appended to a row label; every other label starts with '+' and is an
        /// offset that GetOperandAtCell adds to the row number.
        /// </summary>
        public List<string> GetColumnHeaders(int colCount)
        {
            bool shouldMultiplyBy2 = GlobalFunctions.IsLongMonitorDataType(monitorDataType);

            List<string> list = new List<string>();
            for (int i = 1; i <= colCount; ++i)
            {
                string headerString = string.Empty;
                if (GlobalFunctions.IsDataRegister(operandType) || operandType == EnumOperandTypes.DT
                    || operandType == EnumOperandTypes.DE || operandType == EnumOperandTypes.IS)
                {
                    if (monitorDataType == EnumMonitorDataType.BIT)
                    {
                        switch (operandType)
                        {
                            case EnumOperandTypes.DataRegister:
                            case EnumOperandTypes.DT:
                            case EnumOperandTypes.IR:
                            case EnumOperandTypes.SR:
                            case EnumOperandTypes.Z:
                            case EnumOperandTypes.D_Bit:
                            case EnumOperandTypes.I_Bit:
                                // i = 1 gives ".15" and i = 16 gives ".00".
                                headerString = string.Format(".{0:d2}", 16 - i);
                                break;
                            case EnumOperandTypes.IS:
                                headerString = string.Format("+{0:d2}", 16 - i);
                                break;
                            default:
                                // Other bit types, such as DE, write the bit index as two base-8
                                // digits read as decimal: 15 becomes 17, 8 becomes 10 and 7 stays
                                // 7.
                                int noFormatted = (16 - i) / 8 * 10 + (16 - i) % 8;
                                headerString = string.Format("+{0:d}", noFormatted);
                                break;
                        }
                        list.Add(headerString);
                        continue;
                    }
                }

                if (shouldMultiplyBy2)
                {
                    // Long values take two numbers each, so offsets run +0, +2, +4.
                    headerString = string.Format("+{0}", (i - 1) * 2);
                }
                else
                {
                    headerString = string.Format("+{0}", (i - 1));
                }

                list.Add(headerString);
            }

            return list;
        }

        /// <summary>
        /// True when the operand's number lies between startNumber and endNumber; a long value also
        /// needs the next number inside, so with end 105 an operand at 105 fails. Any exception,
        /// such as from a null operand, gives false.
        /// </summary>
        public bool IsInRange(IMonitorOperand monitorOperand, bool isLongDataType)
        {
            try
            {
                int allocNo = monitorOperand.AllocationNumber;

                // The int and uint sides are both widened to long, so a negative number compares
                // below the start instead of wrapping.
                if(allocNo >= startNumber && (allocNo + (isLongDataType ? 1: 0)) <= endNumber)
                {
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Both IDs are looked up through the resource manager, and the message text serves as the
        /// format string for the parameters.
        /// </summary>
        public void ShowErrorMessage(string titleID, string messageID, params object[] parameters)
        {
            string caption = xmlResourceManager.GetMLString(titleID);
            string msg = string.Format(xmlResourceManager.GetMLString(messageID), parameters);
            MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Checks in order the start operand and the end operand against the current PLC, then that
        /// start does not exceed end, then that the whole span fits the data type. It stops at the
        /// first failure and returns false, showing a message only when showError is set.
        /// </summary>
        public bool CheckOperandRange(bool showError)
        {
            ITagValidator tagValidator = WindLDR.TagManager.TagValidator.Instance;

            string prefix = GlobalFunctions.GetOperandTypePrefix(operandType);
            string startOperand = prefix + startNumber.ToString();
            // Only a result of 1 counts as valid. The string goes by ref, so the message and the
            // later range check use it as the validator left it.
            if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref startOperand) != 1)
            {
                if (showError)
                {
                    ShowErrorMessage("IDS_MESSAGE_102", "IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC", startOperand);
                }
                return false;
            }
            string endOperand = prefix + endNumber.ToString();
            if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref endOperand) != 1)
            {
                if (showError)
                {
                    ShowErrorMessage("IDS_MESSAGE_102", "IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC", endOperand);
                }
                return false;
            }
            // This test runs before the subtraction below, so the unsigned count cannot wrap.
            if (startNumber > endNumber)
            {
                if (showError)
                {
                    ShowErrorMessage("IDS_MESSAGE_102", "IDS_OUT_OF_RANGE_ALLOCATION_NUMBER");
                }
                return false;
            }

            UInt32 range = 1;
            uint unConvertEndNum = 0;
            uint unConvertStartNum = 0;

            if(GlobalFunctions.ShouldBeInTalviniaOctalFormat(operandType))
            {
                unConvertEndNum = GlobalFunctions.TalviniaOctalToInteger(endNumber);
                unConvertStartNum = GlobalFunctions.TalviniaOctalToInteger(startNumber);
            }
            else
            {
                unConvertEndNum = endNumber;
                unConvertStartNum = startNumber;
            }

            range = unConvertEndNum - unConvertStartNum + 1;
            EnumDataTypes dataType = GlobalFunctions.GetDataTypeFromMonitorDataType(monitorDataType);
            
            if (GlobalFunctions.IsLongMonitorDataType(monitorDataType))
            {
                // The validator gets a count of values rather than numbers: start 100 to end 109
                // is 10 numbers and 5 long values.
                range /= 2;
            }

            // The span is measured from the start operand as the first validation returned it.
            if (!tagValidator.OperandRangeCheckForOperandDataEdit(startOperand, dataType, range, operandType))
            {
                if (showError)
                {
                    ShowErrorMessage("IDS_MESSAGE_102", "IDS_OUT_OF_RANGE_ALLOCATION_NUMBER", string.Empty);
                }
                return false;
            }
            return true;
        }
    }
}
