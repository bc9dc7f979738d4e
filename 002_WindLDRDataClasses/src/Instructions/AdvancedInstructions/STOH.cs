/*
 * Defines a three-operand instruction with one source and one destination. The source in the
 * OperandFirstD slot is a Long spanning one operand, and the destination in slot 2 is a Word
 * spanning three. The per-index overrides feed the editor, monitor and compiler, and
 * AppendMnemonic writes the bare symbol and both operands. ProcessRungElement adds an M8003 Bit
 * reference after the base references, and HTOS derives from this class and swaps the two slots'
 * settings.
 */
using System;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using System.Drawing;
using WindLDR.Globals.Constants;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class STOH : AdvancedInstruction
    {
        #region General Methods
        public STOH(Point startPosition)
            : base(startPosition)
        {
            // Clearing first fixes the count at three slots, so AppendMnemonic's GetOperand(2)
            // always exists.
            operandList.Clear();
            // operandIndex relation
            // 0 - OperandRelayLadderDataType
            // 1 - S1_OperandFirstD
            // 2 - D1_OperandStartingWordREGISTERSTART
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.NoDataType;  // reset the dataType so that it will then use the data type mask property

            endPosition = new Point(base.GetStartPosition(0).X + GetRungElementSize().Width, base.GetEndPosition(0).Y);
            coilType = (int)CoilTypes.STOH;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                // The data type slot gets an empty prompt and index -2 gets a dash. Any other
                // unlisted index falls back to empty.
                case GlobalConstants.OperandIndexs.OperandFirstD:
                    return PromptText.S1;
                case 2:
                    return PromptText.D1;
                case GlobalConstants.OperandIndexs.OperandRelayLadderDataType:
                    return string.Empty;
                case -2:
                    return "-";
                default:
                    return string.Empty;
            }
        }

        public override int GetRawMonitorType(int operand, string allocationNumber)
        {
            switch (operand)
            {
                // The source returns the raw monitor value 16 and the destination returns
                // USDec2Byte.
                case GlobalConstants.OperandIndexs.OperandFirstD:
                    return 16;
                case 2:
                    return MonitorTypes.USDec2Byte;
                default:
                    return MonitorTypes.Bit;
            }
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // One operand for the source and three for the destination; all other indexes occupy
            // none.
            switch (operandIndex)
            {
                case GlobalConstants.OperandIndexs.OperandFirstD:
                    return 1;
                case 2:
                    return 3;
                default:
                    return 0;
            }
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LodInstruction)
        {
            // The symbol carries no data type suffix, and operands 1 and 2 follow in that order at
            // the same start position.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            return true;
        }

        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Only the source and destination slots can be typed directly without the edit dialog.
            if (operandIndex >= 1 && operandIndex <= 2)
                return true;
            return false;
        }

        public override int GetRepeatCount(int operandIndex)
        {
            // Slots 1 and 2 repeat once, and any index outside that range returns 0.
            if (operandIndex < 1 || operandIndex > 2)
                return 0;
            return 1;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case GlobalConstants.OperandIndexs.OperandRelayLadderDataType:
                    return EnumDataTypes.Bit;
                case GlobalConstants.OperandIndexs.OperandFirstD:
                    return EnumDataTypes.Long;
                case 2:
                    return EnumDataTypes.Word;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }


        public override CommonInterfaces.RungManagement.ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();
            base.ProcessRungElement(symbolTable);

            // The base references come first, then one Bit reference to M8003 under the data type
            // slot and the OperandFirstD position.
            ProcessOperand(GlobalConstants.OperandIndexs.OperandRelayLadderDataType, GlobalConstants.OperandIndexs.OperandFirstD, (int)EnumMonitorBlockType.OperandCount, EnumDataTypes.Bit, "M8003", symbolTable);
            return crossReferenceInfo;
        }
        #endregion
    }
}
