/*
 * Models the RNDM instruction with four operand slots: index 0 plus S1, S2 and D1 at 1 to 3, all
 * sharing the instruction data type, which defaults to Word. The mnemonic output is one symbol
 * line followed by one line per operand, with no repeat markers. Each of the three operands
 * occupies one slot and is monitored as two-byte unsigned, whatever data type is set.
 */
using System;
using System.Drawing;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Constants;



namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Unlike the arithmetic instructions, this class adds no cross-reference entry and no repeat
    /// count of its own.
    /// </summary>
    [Serializable]
    public class RNDM : AdvancedInstruction
    {
        public RNDM(Point startPosition)
            : base(startPosition)
        {
            // The inherited list is cleared and rebuilt with exactly four slots, indexed 0 to 3.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.Word;
            endPosition = new System.Drawing.Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
            
            coilType = (int)CoilTypes.RNDM;

            RetrieveMnemonicSymbolNameInfo();
        }


        /// <summary>
        /// S1, S2 and D1 always use two-byte unsigned monitoring, even if the data type is changed
        /// from Word; other indexes give 0.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    return (int)MonitorTypes.USDec2Byte;
                default:
                    return 0;
            }
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "D1";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The first line carries the mnemonic and data type symbols without an operand, and S1, S2
        /// and D1 follow in index order. Repeat markers are never written.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            return true;
        }


        /// <summary>
        /// Each of S1, S2 and D1 takes exactly one slot; index 0 and out-of-range indexes take
        /// none.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch( operandIndex )
            {
                case 1:
                case 2:
                case 3:
                    return 1;
                case 0:
                default:
                    return 0;
            }
        }

        /// <summary>
        /// All three operands share the single instruction data type, and any other index reports
        /// none.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                {
                    return this.dataType;
                }
                default:
                    return EnumDataTypes.NoDataType;
            }
        }
    }
}
