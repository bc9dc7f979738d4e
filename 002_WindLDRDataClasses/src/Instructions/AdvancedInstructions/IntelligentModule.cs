using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// CommonClasses.DataClasses.Instructions.IntelligentModule : Instructions which implement this:
    /// RunAccess and StopAccess
    /// </summary>
    [Serializable()]
    public class IntelligentModule : AdvancedInstruction
    {
        /// <summary>
        /// EnumInstructionType : Write (Host to Module data access) or Read(Module to Host data access)
        /// </summary>
        protected enum EnumInstructionType { Read, Write };

        /// <summary>
        /// Instruction type (Read or Write)
        /// </summary>
        protected EnumInstructionType instructionType = EnumInstructionType.Write;

        /// <summary>
        /// Constructor
        /// </summary>
        public IntelligentModule(Point startPosition)
            : base(startPosition)
        {
            // Six slots are needed: slot 0 is the access selector, followed by DATA, STATUS, SLOT,
            // ADDRESS and BYTE.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = Globals.Enums.EnumDataTypes.Bit;

            endPosition = new Point(
                GetStartPosition(0).X + GetRungElementSize().Width,
                GetEndPosition(0).Y);
        }

        /// <summary>
        /// GetOperandPrompt
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "DATA";
                case 2:
                    return "STATUS";
                case 3:
                    return "SLOT";
                case 4:
                    return "ADDRESS";
                case 5:
                    return "BYTE";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// HasRepeatFlag for the first operand based on type of access operation, read or write
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override bool HasRepeatFlag(int operandIndex)
        {
            // Only DATA can carry a repeat flag, and only in a write access.
            switch (operandIndex)
            {
                case 1:
                    if (IsWriteAccess())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 2:
                case 3:
                case 4:
                case 5:
                    // All other operands don't have repeat flag
                    return false;

            }
            return false;
        }

        /// <summary>
        /// Is this a write access or a read access
        /// </summary>
        /// <returns></returns>
        private bool IsWriteAccess()
        {
            // If the repeat flag is set for the first operand, then it is write operation
            if (GetOperand(0).EnumOperandFieldType == Globals.Enums.EnumOperandFieldType.REPEAT)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// GetOperandFieldType
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override Globals.Enums.EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // Reading the field type has a side effect: it updates instructionType, and the HelpID
            // override in the derived classes depends on that value.
            if (operandIndex == 0) // For first operand dialog type will be different depending on selection
            {
                OperandStruct nthOperandParam = GetOperand(operandIndex);
                if (nthOperandParam.EnumOperandFieldType == Globals.Enums.EnumOperandFieldType.READREPEAT)
                {
                    instructionType = EnumInstructionType.Read;
                }
                else
                {
                    instructionType = EnumInstructionType.Write;
                }
                return nthOperandParam.EnumOperandFieldType;
            }

            return GetOperand(operandIndex).EnumOperandFieldType;
        }

        /// <summary>
        /// AppendMnemonic
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="LODInstruction"></param>
        /// <returns></returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol(), GetOperand(0).AllocationNumber));

            // In a write access the DATA operand carries 'R' or '-' for the repeat flag; in a read
            // access it carries no flag.
            if (IsWriteAccess())
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber, GetRepeatFlag(1) ? 'R' : '-'));
            }
            else
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber)); // Do not put repeat flag for read operation
            }

            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(5).AllocationNumber));

            return true;
        }

        /// <summary>
        /// GetRawMonitorType
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="allocationNumber"></param>
        /// <returns></returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if (allocationNumber.Length > 0)
            {
                // A timer or counter used as DATA is monitored as a word device, as the source in
                // a write access and as the destination in a read access.
                if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
                {
                    // Timer or counter can be used as the data operand
                    if (operandIndex == 1)
                    {
                        if (IsWriteAccess())
                        {
                            return Globals.Constants.MonitorTypes.TimCntCurrentUSDEC2Byte;
                        }
                        else
                        {
                            return Globals.Constants.MonitorTypes.TimCntPresetUSDEC2Byte;
                        }
                    }
                }
            }

            // SLOT, ADDRESS and BYTE are not monitored and fall through to NONE.
            switch (operandIndex)
            {
                case 1:
                    {
                        return Globals.Constants.MonitorTypes.Word;
                    }

                case 2:
                    {
                        return Globals.Constants.MonitorTypes.Bit;
                    }
            }

            return Globals.Constants.MonitorTypes.UnknownUnit;
        }

        /// <summary>
        /// GetDataTypeOfEachOperand
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override Globals.Enums.EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return Globals.Enums.EnumDataTypes.NoDataType;
                case 1:
                case 2:
                    return Globals.Enums.EnumDataTypes.Bit;

                case 3:
                case 4:
                case 5:
                    break;
            }
            return Globals.Enums.EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// GetNumberOfOcupiedOperands
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="symbolTable"></param>
        /// <returns></returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            return 1;
        }

        /// <summary>
        /// ProcessRungElement
        /// </summary>
        /// <param name="symbolTable"></param>
        /// <returns></returns>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();

            int noOfOperands = GetNoOfOperands();

            // The loop starts at 1 so the access selector in slot 0 is not cross-referenced.
            for (int operandindex = 1; operandindex < noOfOperands; operandindex++)
            {
                int nThOperandRepeatCount = GetRepeatCount(operandindex);
                ProcessOperand(operandindex, GetNumberOfOcupiedOperands(operandindex, symbolTable), nThOperandRepeatCount,
                    GetDataTypeOfEachOperand(operandindex), GetOperand(operandindex).AllocationNumber, symbolTable);
            }
            return crossReferenceInfo;
        }

        /// <summary>
        /// GetRepeatCount
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override int GetRepeatCount(int operandIndex)
        {
            // For repeat the first operand, it depends on the read or write operation.
            // If reading receive data to # words, there will be # registers/addresses occupied
            // If writing transmit # words from the indirect specified registers, the number of registers/addresses which will be read will be (#/2) or (#/2 + 1)
            // depending or whether the total number of words is odd
            switch (operandIndex)
            {
                case 1:
                    {
                        int bytes = 1;
                        // When BYTE is not a number, TryParse sets bytes to 0, the division gives
                        // 0, and the repeat count becomes 0.
                        Int32.TryParse(GetOperand(5).AllocationNumber, out bytes);
                        int repeatCount = 1;

                        // For the read operation, the repeat count is always derived from the number of bytes
                        if (IsWriteAccess() && GetOperand(1).RepeatFlag == true ||
                            !IsWriteAccess())
                        {
                            repeatCount = bytes / 2;
                            if (bytes % 2 != 0)
                            {
                                repeatCount++;
                            }
                        }

                        return repeatCount;
                    }
                case 2:
                    {
                        return 1;
                    }
                default:
                    return 0;
            }
        }

        // SIR-7837 Begins : DataType for these instructions should be all word, so double clicking on the operands should not bring up a dialog
        /// <summary>
        /// By default all operands will show the edit dialog, however for all word instructions (SIR-7837), 
        /// the operands should never show the edit dialog
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Operands 1 to 5 are edited in place; slot 0 and any other index need the dialog.
            if (operandIndex == 0) return false; // First operand is special, does needs an operand edit dialog
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    return true;
                default:
                    return false;
            }
        }
        // SIR-7837 Ends : DataType for these instructions should be all word, so double clicking on the operands should not bring up a dialog

        // SIR-8216 Begins : The REPEAT instructions are sent as whole instructions, so ladder files should not change : Green stripe on module operands
        /// <summary>
        /// The first operand is not editable; all other operands are editable.
        /// </summary>
        public override bool IsOperandEditable(int operandIndex)
        {
            // The access selector in slot 0 is fixed; the user can edit only the operands after
            // it.
            if (operandIndex == 0)
            {
                return false;
            }
            return true;
        }
        // SIR-8216 Ends : The REPEAT instructions are sent as whole instructions, so ladder files should not change : Green stripe on module operands  
    }
}
