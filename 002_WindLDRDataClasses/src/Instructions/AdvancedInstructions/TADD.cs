/*
 * Defines a four-operand instruction with sources S1 and S2 and destination D1, every index
 * reported as a register field. The text in operand 0 travels with the mnemonic symbol and also
 * sets operand sizes. When it is exactly "1", the S1 and D1 slots span seven operands instead of
 * three, while S2 always spans three. ProcessRungElement adds a Bit reference to
 * specialInternalRelayM8003 after the base references.
 */
using System;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using System.Drawing;
using WindLDR.Globals.Constants;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class TADD : AdvancedInstruction
    {
        #region General Methods
        public TADD(Point startPosition)
            : base(startPosition)
        {
            // Four slots remain after clearing. Index 0 holds the text that
            // GetNumberOfOcupiedOperands compares with "1", and slots 1 to 3 are the operands
            // AppendMnemonic writes.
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
            coilType = (int)CoilTypes.TADD;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                // Index -2 gets a dash, and every unlisted index, including the data type slot,
                // gets an empty prompt.
                case GlobalConstants.OperandIndexs.OperandFirstD:
                    return PromptText.S1;
                case 2:
                    return PromptText.S2;
                case 3:
                    return PromptText.D1;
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
                // All three register slots monitor as USDec2Byte; any other index is Bit.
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
            // The three operand slots can be typed directly; index 0 and out-of-range indexes
            // cannot.
            if (operandIndex >= 1 && operandIndex <= 3)
                return true;
            return false;
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // Returns Register for every index, including 0 and indexes with no slot.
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
                    // string.Equals is an ordinal, case-sensitive comparison, so only the exact
                    // text "1" selects 7. Texts such as "01", " 1" or an empty string select 3.
                    if (GetOperand(0).AllocationNumber.Equals("1"))
                        return 7;
                    return 3;
                case 2:
                        // S2 spans three operands whatever operand 0 holds.
                        return 3;
                default:
                    return 0;
            }
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The first entry carries operand 0's allocation alongside the symbol and data type
            // suffix; S1, S2 and D1 follow in order.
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
                // The data type slot is Bit and all three operands are Word, even when operand 0
                // widens S1 and D1 to seven operands.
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

            // The specialInternalRelayM8003 operand is recorded as a Bit under the data type slot
            // and OperandFirstD position, after the base references.
            ProcessOperand(GlobalConstants.OperandIndexs.OperandRelayLadderDataType, GlobalConstants.OperandIndexs.OperandFirstD, (int)EnumMonitorBlockType.OperandCount, EnumDataTypes.Bit, specialInternalRelayM8003, symbolTable);

            return crossReferenceInfo;
        }
        #endregion
    }
}
