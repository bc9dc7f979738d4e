/*
 * Provides the shared two-operand base for increment/decrement instructions: index 0 plus the
 * single S/D operand at index 1, with Word as the default data type. It writes a two-line mnemonic
 * with a repeat marker, maps the data type to a monitor type for S/D, and gives every operand but
 * -1 the instruction's data type. Cross-reference processing rebuilds the collection and adds a
 * read of M8003. Subclasses such as Decrement set the coil type and the slot counts.
 */
using System;
using System.Drawing;
using WindLDR.Globals.Structures;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The coil type is left to subclasses; this class fixes only the operand layout, the data type
    /// and the shared behaviour.
    /// </summary>
    [Serializable]
    public class IncrementDecrement : AdvancedInstruction
    {
        public IncrementDecrement(Point startPosition)
            : base(startPosition)
        {
            // The inherited list is replaced with exactly two slots, 0 and 1.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.Word;
            endPosition = new System.Drawing.Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S/D";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The first line holds the mnemonic and data type symbols without an operand; the second
        /// holds S/D, marked 'R' when its repeat flag is set and '-' otherwise.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber, GetRepeatFlag(1) ? 'R' : '-'));
            return true;
        }

        /// <summary>
        /// Only S/D has a monitor type. Word and Integer map to two-byte unsigned and signed, and
        /// Double and Long to four-byte unsigned and signed. Float and other types give 0.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            switch (operandIndex)
            {
                case 0:
                    return 0;
                case 1:
                    {
                        EnumDataTypes retValue = GetDataType();
                        switch (retValue)
                        {
                            case EnumDataTypes.Word:
                                return (int)MonitorTypes.USDec2Byte;
                            case EnumDataTypes.Integer:
                                return (int)MonitorTypes.SNDec2Byte;
                            case EnumDataTypes.Double:
                                return (int)MonitorTypes.USDec4Byte;
                            case EnumDataTypes.Long:
                                return (int)MonitorTypes.SNDec4Byte;
                            default:
                                return 0;
                        }
                    }
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// Index -1, used for the M8003 cross-reference entry, has no data type; every other index,
        /// including unused ones, reports the instruction's data type.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            if (operandIndex == -1)
                return EnumDataTypes.NoDataType;
            return dataType;
        }


        /// <summary>
        /// The collection is cleared before base processing so results never accumulate across
        /// calls. The read of M8003 is appended last, under index -1.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();

            base.ProcessRungElement(symbolTable);

            ProcessOperand(-1, (int)EnumXRefInfoType.READ, 1, EnumDataTypes.NoDataType, "M8003", symbolTable);

            return crossReferenceInfo;
        }
    }
}
