/*
 * Describes a three-operand ladder instruction whose slots 1 and 2 are word registers. The
 * constructor rebuilds the operand list and sizes the element. The query overrides answer
 * per-index questions for the editor and monitor. AppendMnemonic writes the instruction symbol
 * followed by the two register allocations. Indexes outside 1 and 2 fall through to mnemonic-text,
 * Bit or zero defaults.
 */
using System;
using WindLDR.Globals.Structures;
using System.Drawing;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class DecrementJumpNonzero : AdvancedInstruction
    {
        #region General Methods
        public DecrementJumpNonzero(Point startPosition)
            : base(startPosition)
        {
            // Replaces whatever operands the base constructor created with exactly three empty
            // slots: index 0 plus the two registers. AppendMnemonic's GetOperand(2) depends on
            // this count.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.NoDataType; // reset the dataType so that it will then use the data type mask property

            // The end point is the start X plus the element width, on the base end Y, so the
            // element spans one instruction width on its own row.
            endPosition = new Point(base.GetStartPosition(0).X + GetRungElementSize().Width, base.GetEndPosition(0).Y);

            coilType = (int)CoilTypes.DJNZ;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return PromptText.S1;
                case 2:
                    return PromptText.S2;
                default:
                    return string.Empty;
            }
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            if (operandIndex >= 1 && operandIndex <= 2)
                return EnumOperandFieldType.Register;
            return EnumOperandFieldType.MnemonicText;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // All three entries share the start position. The first is the symbol with its data
            // type suffix, then the allocations of operands 1 and 2 in that order.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            return true;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // The length check keeps the first-character test from indexing an empty string; an
            // empty allocation falls to the range test below. Only a T or C address in operand 2
            // is monitored as Word, so a T or C address in operand 1 still gets USDec2Byte.
            if (allocationNumber.Length > 0)
            {
                if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
                {
                    if (operandIndex == 2)
                        return MonitorTypes.Word;
                }
            }
            if (operandIndex >= 1 && operandIndex <= 2)
                return MonitorTypes.USDec2Byte;
            return MonitorTypes.Bit;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            if (operandIndex >= 1 && operandIndex <= 2)
                return EnumDataTypes.Word;
            return EnumDataTypes.NoDataType;
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            if (operandIndex >= 1 && operandIndex <= 2)
                return 1;
            return 0;
        }
        #endregion
    }
}
