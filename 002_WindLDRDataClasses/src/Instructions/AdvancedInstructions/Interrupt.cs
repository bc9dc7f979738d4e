/*
 * Defines a two-operand instruction with an S1 prompt for every index, Bit monitoring for every
 * operand, and a mnemonic of the symbol followed by operand 1's allocation. Its constructor
 * rebuilds the operand list and end point. It neither assigns coilType nor calls
 * RetrieveMnemonicSymbolNameInfo, so both stay as the base constructor leaves them.
 */
using System;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class Interrupt : AdvancedInstruction
    {
        #region General Methods
        public Interrupt(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.NoDataType;  // reset the dataType so that it will then use the data type mask property

            endPosition = new Point(base.GetStartPosition(0).X + GetRungElementSize().Width, base.GetEndPosition(0).Y);
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            return PromptText.S1;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            return MonitorTypes.Bit;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The symbol entry carries no data type suffix.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            return true;
        }
        #endregion
    }
}
