/*
 * Defines a five-operand instruction with one source and three destinations, all register fields
 * except index 0. The constructor fixes the slot count. The per-index overrides give the prompt,
 * monitor type, data type and occupied count of each slot. AppendMnemonic writes the bare symbol
 * and operands 1 to 4 in order, and ProcessRungElement adds an M8003 Bit reference after the base
 * references.
 */
using System;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Functions;
using System.Drawing;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class Hour : AdvancedInstruction
    {
        #region General Methods
        public Hour(Point startPosition)
            : base(startPosition)
        {
            // Clearing first guarantees exactly the five slots listed below, whatever the base
            // constructor added; AppendMnemonic reads up to GetOperand(4).
            operandList.Clear();

            // operandIndex relation
            // 0 - OperandRelayLadderDataType
            // 1 - S1_Source
            // 2 - D1_Destination
            // 3 - D2_Destination
            // 4 - D3_Destination
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.NoDataType;  // reset the dataType so that it will then use the data type mask property

            // Width comes from GetRungElementSize, so the element ends one instruction width right
            // of its start, on the same row as the base end point.
            endPosition = new Point(base.GetStartPosition(0).X + GetRungElementSize().Width, base.GetEndPosition(0).Y);
            coilType = (int)CoilTypes.Hour;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return PromptText.S1;
                case 2:
                    return PromptText.D1;
                case 3:
                    return PromptText.D2;
                case 4:
                    // D3 is a literal here, while the other destination and source prompts come
                    // from PromptText.
                    return "D3";
                case GlobalConstants.OperandIndexs.OperandRelayLadderDataType:
                    return "-";
                default:
                    return string.Empty;
            }
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            if (operandIndex == 0)
                return EnumOperandFieldType.MnemonicText;
            return EnumOperandFieldType.Register;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LodInstruction)
        {
            // Only the bare symbol is written, with no data type suffix, followed by one entry per
            // operand 1 through 4 at the same start position.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            return true;
        }

        public override int GetRawMonitorType(int operand, string allocationNumber)
        {
            // The OperandFirstD slot, slot 2 and slot 4 monitor as USDec2Byte, slot 3 returns the
            // raw value 1, and any other index, such as the data type slot, falls to Bit.
            switch (operand)
            {
                case GlobalConstants.OperandIndexs.OperandFirstD:
                case 2:
                case 4:
                    return MonitorTypes.USDec2Byte;
                case 3:
                    return 1;
                default:
                    return MonitorTypes.Bit ;
            }
        }


        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // The OperandFirstD slot and slot 2 span three operands each, and slots 3 and 4 span
            // one. The data type slot and unknown indexes span none.
            switch (operandIndex)
            {
                case GlobalConstants.OperandIndexs.OperandFirstD: 
                case 2:
                    return 3;
                case 3:
                case 4:
                    return 1;
                default:
                    return 0;
            }
        }

        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Each of the four operand slots can be typed in directly. Index 0 and out-of-range
            // indexes return false.
            if (operandIndex >= 1 && operandIndex <= 4)
                return true;
            return false;
        }

        public override int GetRepeatCount(int operandIndex)
        {
            // Every operand slot 1 to 4 repeats once, and any other index reports 0.
            if (operandIndex >= 1 && operandIndex <= 4)
                return 1;
            return 0;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // Both the data type slot and slot 3 are Bit, while the OperandFirstD slot, slot 2 and
            // slot 4 are Word.
            switch (operandIndex)
            {
                case GlobalConstants.OperandIndexs.OperandRelayLadderDataType:
                    return EnumDataTypes.Bit;
                case GlobalConstants.OperandIndexs.OperandFirstD:
                case 2:
                case 4:
                    return EnumDataTypes.Word;
                case 3:
                    return EnumDataTypes.Bit;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        public override CommonInterfaces.RungManagement.ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();
            base.ProcessRungElement(symbolTable);

            // After the base references, one extra Bit reference to M8003 is recorded under the
            // data type slot and the OperandFirstD position.
            ProcessOperand(GlobalConstants.OperandIndexs.OperandRelayLadderDataType, GlobalConstants.OperandIndexs.OperandFirstD, (int)EnumMonitorBlockType.OperandCount, EnumDataTypes.Bit, "M8003", symbolTable);
            return crossReferenceInfo;
        }
        
        #endregion
    }
}
