/*
 * Defines the division instruction, which adds quotient and remainder pseudo operands tied to D1.
 * Cross-reference processing records the operands before D1 normally and records D1 itself as the
 * quotient. For every type but Float it also records a remainder address, found by advancing D1
 * past the quotient storage. The pseudo operands share the instruction's data type, get localized
 * prompts and are mapped back to D1 for cross-reference lookup. Timer/counter sources are
 * monitored as current values and a timer/counter D1 as a preset.
 */
using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class Division : BinaryArithmetic
    {
        public Division(Point startPosition)
            : base(startPosition)
        {
            coilType = (int)CoilTypes.Divide;
            RetrieveMnemonicSymbolNameInfo();
        }

        #region GetRawMonitorType()
        /// <summary>
        /// Determines monitor data type by evaluating data type of opearnds
        /// </summary>
        /// <returns>Monitor data type</returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // Empty allocations skip the timer/counter branch; otherwise the first character alone
            // decides it.
            if (allocationNumber.Length > 0)
            {
                if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')//for tmr\cntr using this coil instruction
                {
                    // For a T or C address the sources use the type suffix, e.g. a T address in S2
                    // with "(D)" gives the unsigned 4-byte current-value type; any other suffix
                    // returns 0.
                    if (operandIndex == (int)OperandIndex.Source1 || operandIndex == (int)OperandIndex.Source2)
                    {
                        switch (GetDataTypeSymbol())
                        {
                            case "(W)":
                                return (int)MonitorTypes.TimCntCurrentUSDEC2Byte;
                            case "(I)":
                                return (int)MonitorTypes.TimCntCurrentSNDEC2Byte;
                            case "(D)":
                                return (int)MonitorTypes.TimCntCurrentUSDEC4Byte;
                            case "(L)":
                                return (int)MonitorTypes.TimCntCurrentSNDEC4Byte;
                            default:
                                return 0;
                        }
                    }
                    else if (operandIndex == (int)OperandIndex.Destination)
                    {
                        // A T or C destination is typed as a preset value from the data type enum,
                        // so a timer in D1 with Long gives the signed 4-byte preset type.
                        switch (GetDataType())
                        {
                            case EnumDataTypes.Word:
                                return (int)MonitorTypes.TimCntPresetUSDEC2Byte;
                            case EnumDataTypes.Integer:
                                return (int)MonitorTypes.TimCntPresetSNDEC2Byte;
                            case EnumDataTypes.Double:
                                return (int)MonitorTypes.TimCntPresetUSDEC4Byte;
                            case EnumDataTypes.Long:
                                return (int)MonitorTypes.TimCntPresetSNDEC4Byte;
                            default:
                                return 0;
                        }
                    }
                }
            }

            // D1 is typed by the data type here, as the sources are.
            if (operandIndex == (int)OperandIndex.Source1 || operandIndex == (int)OperandIndex.Source2
                    || operandIndex == (int)OperandIndex.Destination)//for normal selection
                {
                    switch (GetDataType())
                    {
                        case EnumDataTypes.Word:
                            return (int)MonitorTypes.USDec2Byte;
                        case EnumDataTypes.Integer:
                            return (int)MonitorTypes.SNDec2Byte;
                        case EnumDataTypes.Double:
                            return (int)MonitorTypes.USDec4Byte;
                        case EnumDataTypes.Long:
                            return (int)MonitorTypes.SNDec4Byte;
                        case EnumDataTypes.Float:
                            return (int)MonitorTypes.Float4Byte;
                        default:
                            return 0;
                    }
                }

            // REP, the coil slot, the pseudo indices and any other index end here with 0.
            return 0;
        }
        #endregion       

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                // The quotient and remainder pseudo indices share dataType with the real operands;
                // every other index, including REP, has none.
                case (int)PseudoOperandIndex.Quotient:
                case (int)PseudoOperandIndex.Remainder:
                case (int)OperandIndex.Source1:
                case (int)OperandIndex.Source2:
                case (int)OperandIndex.Destination:
                    return dataType;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case (int)OperandIndex.Source1:
                case (int)OperandIndex.Source2:
                case (int)OperandIndex.Destination:
                    return 1;
                default:
                    return 0;
            }
        }

        protected override int GetOperandIndexForCrossRef(int operandIndex)
        {
            // Entries made under either pseudo index are reported against D1, since both results
            // are stored at or after D1's address.
            if (operandIndex == (int)PseudoOperandIndex.Remainder || operandIndex == (int)PseudoOperandIndex.Quotient)
            {
                return (int)OperandIndex.Destination;
            }
            return operandIndex;
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            // Pseudo index prompts come from the localized resources under DIV_QUOTIENT and
            // DIV_REMAINDER, while the real operands keep fixed labels.
            XMLResourceManager resourceManager = XMLResourceManager.Default;
            switch (operandIndex)
            {
                case (int)OperandIndex.Source1:
                    return "S1";
                case (int)OperandIndex.Source2:
                    return "S2";
                case (int)OperandIndex.Destination:
                    return "D1";
                case (int)OperandIndex.RepeatCount:
                    return "REP";
                case (int)PseudoOperandIndex.Quotient:
                    return resourceManager.GetMLString("DIV_QUOTIENT");
                case (int)PseudoOperandIndex.Remainder:
                    return resourceManager.GetMLString("DIV_REMAINDER");
                default:
                    return string.Empty;
            }
        }

        #region ProcessRungElement()
        /// <summary>
        /// Process an instance of RungElement for which crossreference symbolic information is required
        /// </summary>
        /// <param name="symbolTable">Instance of SymbolManager</param>
        /// <returns>crossReferenceInfo instance of type ICrossReferenceInformation</returns>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            int repeat = 1;
            // Clearing first leaves only this call's entries; the inherited ProcessRungElement is
            // not called, so every entry comes from this method.
            crossReferenceInfo.Clear();
            string allocationNumber = string.Empty;
            // Every index below Destination is visited, slot 0 included, and a slot is recorded
            // only when its field type exists, with its own repeat count and data type.
            for (int onlyOperands = 0; onlyOperands < (int)OperandIndex.Destination; onlyOperands++)
            {
                if (GetOperand(onlyOperands).EnumOperandFieldType != EnumOperandFieldType.NotExists)
                {
                    allocationNumber = GetOperand(onlyOperands).AllocationNumber;
                    repeat = GetRepeatCount(onlyOperands);
                    ProcessOperand(onlyOperands, GetNumberOfOcupiedOperands(onlyOperands, symbolTable), repeat, GetDataTypeOfEachOperand(onlyOperands), allocationNumber, symbolTable);
                }
            }

            allocationNumber = GetOperand(3).AllocationNumber;
            repeat = GetRepeatCount(3);
            // D1 is recorded under index -1, the quotient, using D1's occupied count, repeat count
            // and data type.
            ProcessOperand(-1/*O_Quotient*/, GetNumberOfOcupiedOperands(3, symbolTable), repeat, GetDataTypeOfEachOperand(3), allocationNumber, symbolTable);
            // A Float division records no remainder, so processing ends after the quotient.
            if (dataType == EnumDataTypes.Float)
            {
                return crossReferenceInfo;
            }

            MonitorOperand op = new MonitorOperand(allocationNumber);
            // The remainder lies right after all repeated quotients, so the repeat count is scaled
            // to the quotient size in D1's units. Example: Word with a non-bit D1 and REP 3 gives
            // 3, Long with REP 2 gives 4, and Word with a bit-device D1 and no repeat gives 16.
            switch (dataType)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    if (GlobalFunctions.IsBitDevice(allocationNumber))
                        repeat *= 16;
                    break;
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                case EnumDataTypes.Float:
                    if (GlobalFunctions.IsBitDevice(allocationNumber))
                        repeat *= 32;
                    else
                        repeat *= 2;
                    break;
                default:
                    break;
            }
           
            //increments the operand and generates info for remainder
            op.IncrementOperand((uint)repeat);
            // The remainder goes under index -2 at the advanced address, with GetRepeatCount(3)
            // read again because repeat now holds the scaled offset rather than the count.
            ProcessOperand(-2/*O_Remainder*/, GetNumberOfOcupiedOperands(3, symbolTable), GetRepeatCount(3), GetDataTypeOfEachOperand(3), op.OperandString, symbolTable);
            return crossReferenceInfo;
        }
        #endregion

        public override int GetRepeatCount(int operandIndex)
        {
            // A flagged operand with empty or non-numeric REP text gets 0, because TryParse
            // returns false and sets the out value to 0.
            switch (operandIndex)
            {
                case (int)OperandIndex.Source1:
                case (int)OperandIndex.Source2:
                case (int)OperandIndex.Destination:
                    int repeatCount = 1;
                    if (GetOperand(operandIndex).RepeatFlag)
                    {
                        Int32.TryParse(GetOperand(4).AllocationNumber, out repeatCount);
                    }
                    return repeatCount;
                default:
                    return 0;
            }
        }
    }
}
