/*
 * Defines a two-operand refresh instruction whose operand 1 is a single Bit-typed slot prompted as
 * S1. Besides the base references, ProcessRungElement adds a reference to an M relay derived from
 * operand 1, but only when that operand is a numeric constant. A register or other operand type
 * adds nothing extra.
 */
using System;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class IORefresh : AdvancedInstruction
    {
        #region General Methods
        public IORefresh(Point startPosition)
            : base(startPosition)
        {
            // Leaves exactly two slots: index 0 and the operand that AppendMnemonic and
            // ProcessRungElement read through GetOperand(1).
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.NoDataType;  // reset the dataType so that it will then use the data type mask property

            endPosition = new Point(base.GetStartPosition(0).X + GetRungElementSize().Width, base.GetEndPosition(0).Y);
            coilType = (int)CoilTypes.IOREF;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            // Every index, including 0 and out-of-range indexes, gets the S1 prompt.
            return PromptText.S1;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // Operand 1 returns the raw monitor value 1, and every other index returns Bit.
            if (operandIndex == 1)
                return 1;
            return MonitorTypes.Bit;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            return true;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // Both the data type slot and the OperandFirstD slot are Bit; any other index is
            // NoDataType.
            if (operandIndex == GlobalConstants.OperandIndexs.OperandRelayLadderDataType)
                return EnumDataTypes.Bit;
            if (operandIndex != GlobalConstants.OperandIndexs.OperandFirstD)
                return EnumDataTypes.NoDataType;
            return EnumDataTypes.Bit;
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // Only the OperandFirstD slot occupies an operand, exactly one.
            if (operandIndex != GlobalConstants.OperandIndexs.OperandFirstD)
                return 0;
            return 1;
        }

        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();

            base.ProcessRungElement(symbolTable);

            string tempOperandIDstring = GetOperand(1).AllocationNumber;

            // Only a numeric constant is mapped. The constant's allocation number plus 300 is
            // formatted to four digits behind M, so if the MonitorOperand built from it reports 5
            // the relay is M0305, and 12 gives M0312.
            if (GlobalFunctions.GetOperandType(tempOperandIDstring) == EnumOperandTypes.NumericConstant)
            {
                MonitorOperand tempOperand = new MonitorOperand(tempOperandIDstring);
                tempOperand = new MonitorOperand("M" + (tempOperand.AllocationNumber + 300).ToString("0000"));

                // The derived relay is recorded as a Bit reference under the data type slot at the
                // OperandFirstD position.
                ProcessOperand(GlobalConstants.OperandIndexs.OperandRelayLadderDataType, GlobalConstants.OperandIndexs.OperandFirstD, (int)EnumMonitorBlockType.OperandCount, EnumDataTypes.Bit, tempOperand.OperandString, symbolTable);
            }
            
            return crossReferenceInfo;
        }
        #endregion
    }
}
