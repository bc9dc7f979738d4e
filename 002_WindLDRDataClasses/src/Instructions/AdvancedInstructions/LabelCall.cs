/*
 * Defines a two-operand call instruction. Slot 1 is prompted as S1, written after the symbol and
 * data type suffix in the mnemonic, and occupies one operand. It is monitored as SNDec2Byte unless
 * it names a T or C address. The constructor keeps the dataType the base constructor set rather
 * than resetting it.
 */
using System;
using WindLDR.Globals.Structures;
using System.Drawing;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Constants;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class LabelCall : AdvancedInstruction
    {
        #region General Methods
        public LabelCall(Point startPosition)
            : base(startPosition)
        {
            // Exactly two slots remain: index 0 and the operand read through GetOperand(1).
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            endPosition = new Point(base.GetStartPosition(0).X + GetRungElementSize().Width, base.GetEndPosition(0).Y);
            coilType = (int)CoilTypes.LabelCall;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            return PromptText.S1;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            return true;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // The length check keeps an empty allocation from being indexed. A T or C address in
            // operand 1 is monitored as Word; otherwise the OperandFirstD slot uses SNDec2Byte and
            // every other index Bit.
            if (allocationNumber.Length > 0)
            {
                if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
                {
                    if (operandIndex == 1)
                        return MonitorTypes.Word;
                }
            }
            if(operandIndex == GlobalConstants.OperandIndexs.OperandFirstD)
                return MonitorTypes.SNDec2Byte;
            return MonitorTypes.Bit;
        }


        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            if (operandIndex != GlobalConstants.OperandIndexs.OperandFirstD)
                return 0;
            return 1;
        }
        #endregion
    }
}
