/*
 * Builds a compare instruction on top of CompareEqual and changes three things: its coil type, the
 * mnemonic lines it emits (each source operand carries a repeat marker), and the field type it
 * reports for operands, which is always a constant.
 */
using System;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class FC5ACompareLessThanOrEqual : CompareEqual
    {
        #region Construction
        public FC5ACompareLessThanOrEqual(System.Drawing.Point startPosition) : base(startPosition)
        {
            // coilType is set before RetrieveMnemonicSymbolNameInfo runs, the same order every
            // constructor in these files uses.
            coilType = (int)CoilTypes.FC5ACompareLessThanOrEqual;
            RetrieveMnemonicSymbolNameInfo();
        }
        #endregion /construction
        #region instruction overrides

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The first line holds the mnemonic symbol joined with the data-type suffix, plus
            // operand 0. Operands 1 to 3 follow, and each is marked 'R' when its repeat flag is
            // set and '-' otherwise.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()+GetDataTypeSymbol(), GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber, GetRepeatFlag(1) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber, GetRepeatFlag(2) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber, GetRepeatFlag(3) ? 'R' : '-'));
            // Operand 4 is emitted only when at least one of operands 1 to 3 repeats, so with no
            // repeat flags the output has exactly four lines.
            if (GetRepeatFlag(1) || GetRepeatFlag(2) || GetRepeatFlag(3))
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            }

            return (true);
        }

        public override WindLDR.Globals.Enums.EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // Constant is returned for every index, including indices that hold no operand.
            return (WindLDR.Globals.Enums.EnumOperandFieldType.Constant);
        }
        #endregion /instruction overrides
    }
}
