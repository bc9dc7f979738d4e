/*
 * Defines a four-operand instruction laid out like TADD but with its own coil type. S1, S2 and D1
 * are register fields, and operand 0's text goes into the mnemonic. When that text equals "1", it
 * widens S1 and D1 from three operands to seven. ProcessRungElement appends a Bit reference to
 * specialInternalRelayM8003 after the base references.
 */
using System;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using System.Drawing;
using WindLDR.Globals.Constants;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class TSUB : AdvancedInstruction
    {
        #region General Methods
        public TSUB(Point startPosition)
            : base(startPosition)
        {
            // Rebuilds the list as four slots: index 0 for the text that drives operand sizing and
            // the mnemonic, then S1, S2 and D1.
            operandList.Clear();

            // operandIndex relation
            // 0 - OperandRelayLadderDataType
            // 1 - S1_Source
            // 2 - S2_Source
            // 3 - D1_Destination
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.NoDataType;  // reset the dataType so that it will then use the data type mask property

            endPosition = new Point(base.GetStartPosition(0).X + GetRungElementSize().Width, base.GetEndPosition(0).Y);
            coilType = (int)CoilTypes.TSUB;
            RetrieveMnemonicSymbolNameInfo();
            
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case GlobalConstants.OperandIndexs.OperandFirstD:
                    return PromptText.S1;
                case 2:
                    return PromptText.S2;
                case 3:
                    return PromptText.D1;
                // A dash is returned for index -2; the data type slot and other unlisted indexes
                // get an empty string.
                case -2:
                    return "-";
                default:
                    return string.Empty;
            }
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            switch (operandIndex)
            {
                // S1, S2 and D1 all monitor as USDec2Byte; everything else is Bit.
                case GlobalConstants.OperandIndexs.OperandFirstD:
                case 2:
                case 3:
                    return MonitorTypes.USDec2Byte;
                default:
                    return MonitorTypes.Bit;
            }
        }

        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Direct editing without the dialog is allowed for slots 1 to 3 only.
            if (operandIndex >= 1 && operandIndex <= 3)
                return true;
            return false;
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // Every index, even 0, is treated as a register field.
            return EnumOperandFieldType.Register;
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case GlobalConstants.OperandIndexs.OperandRelayLadderDataType:
                    return 0;
                case GlobalConstants.OperandIndexs.OperandFirstD:
                case 3:
                    // The comparison is the ordinal, case-sensitive string Equals, so "1" yields 7
                    // for S1 and D1, while "2", "01" or an empty string yield 3.
                    if (GetOperand(0).AllocationNumber.Equals("1"))
                        return 7;
                    return 3;
                case 2:
                    // S2 is fixed at three operands.
                    return 3;
                default:
                    return 0;
            }
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // Operand 0's allocation goes with the symbol and data type suffix on the first entry,
            // ahead of the three operand entries.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol(), GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            return true;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                // Only the data type slot is Bit; all three operands are Word whatever their
                // occupied count.
                case GlobalConstants.OperandIndexs.OperandRelayLadderDataType:
                    return EnumDataTypes.Bit;
                case GlobalConstants.OperandIndexs.OperandFirstD:
                case 2:
                case 3:
                    return EnumDataTypes.Word;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();

            base.ProcessRungElement(symbolTable);

            // Running after base processing puts both sets of references into the list that was
            // cleared at the start.
            ProcessOperand(GlobalConstants.OperandIndexs.OperandRelayLadderDataType, GlobalConstants.OperandIndexs.OperandFirstD, (int)EnumMonitorBlockType.OperandCount, EnumDataTypes.Bit, specialInternalRelayM8003, symbolTable);

            return crossReferenceInfo;
        }
        #endregion
    }
}
