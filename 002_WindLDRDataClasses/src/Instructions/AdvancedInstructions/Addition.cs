/*
 * Defines the addition instruction on top of BinaryArithmetic. S1, S2 and D1 all use the
 * instruction's single dataType. A D1 address starting with T or C is monitored as a timer/counter
 * preset value, while such sources are monitored as current values. Cross-reference processing
 * runs the inherited operand handling and then appends an entry for M8003. Repeat counts for S1,
 * S2 and D1 come from the REP operand in slot 4.
 */
using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class Addition : BinaryArithmetic
    {
        public Addition(Point startPosition)
            : base(startPosition)
        {
            // The coil type is assigned before RetrieveMnemonicSymbolNameInfo runs, the same order
            // every instruction in these files uses.
            coilType = (int)CoilTypes.Add;
            RetrieveMnemonicSymbolNameInfo();
        }

        #region GetRawMonitorType()
        /// <summary>
        /// Determines monitor data type by evaluating data type of opearnds
        /// </summary>
        /// <returns>Monitor data type</returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // An empty allocation skips the timer/counter check and goes straight to the data-type
            // mapping; a null one would throw here because Length is read first.
            if (allocationNumber.Length > 0)
            {
                // Only the first character is tested, so any address beginning with T or C takes
                // this branch.
                if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')//for tmr\cntr using this coil instruction
                {
                    if (operandIndex == 1 || operandIndex == 2)
                    {
                        // Sources are typed from the data type suffix, e.g. a C address in S1 with
                        // "(I)" gives the signed 2-byte counter current-value type; any other
                        // suffix returns 0 instead of reaching the normal mapping.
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
                    else if (operandIndex == 3)
                    {
                        // D1 on a timer or counter is typed as a preset value, chosen from the
                        // data type enum rather than the suffix; types other than the four listed
                        // yield 0.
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

            // D1 is monitored with the instruction's data type, as the sources are.
            if (operandIndex == 1 || operandIndex == 2 || operandIndex == 3)//for normal selection
            {
                // Word and Integer map to unsigned and signed 2-byte decimal, Double and Long to
                // unsigned and signed 4-byte decimal, Float to 4-byte float; any other type drops
                // to the final return.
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
                }
            }

            // The coil slot, the REP slot and any other index reach here and get 0.
            return 0;
        }
        #endregion        

        #region GetDataTypeOfEachOperand
        /// <summary>
        /// Gets the data type of the specified operand of the instruction
        /// </summary>
        /// <param name="operandIndex">index of operand whose value needs to be found</param>
        /// <returns>data type of the specified operand</returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // -1 is the index ProcessRungElement uses for the M8003 entry; it and every index
            // except S1, S2 and D1 have no data type.
            switch (operandIndex)
            {
                case -1:
                    return EnumDataTypes.NoDataType;
                case (int)OperandIndex.Source1:
                case (int)OperandIndex.Source2:
                case (int)OperandIndex.Destination:
                    return dataType;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }
        #endregion

        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            // Clearing first leaves the returned information with only this call's entries; the
            // inherited processing adds the operand entries and M8003 is appended last with one
            // occupied operand and a repeat of 1.
            crossReferenceInfo.Clear();
            base.ProcessRungElement(symbolTable);
            ProcessOperand(-1, 1, 1, EnumDataTypes.NoDataType, "M8003", symbolTable);
            return crossReferenceInfo;
        }

        public override int GetRepeatCount(int operandIndex)
        {
            // A flagged S1, S2 or D1 takes its count from the REP allocation in slot 4, e.g. REP
            // "3" gives 3; unflagged operands count once and other indices return 0.
            switch (operandIndex)
            {
                case (int)OperandIndex.Source1:
                case (int)OperandIndex.Source2:
                case (int)OperandIndex.Destination:
                    int repeatCount = 1;
                    if (GetOperand(operandIndex).RepeatFlag)
                    {
                        // Convert.ToInt32 throws FormatException when the REP text is not a number
                        // and returns 0 for a null string.
                        repeatCount = Convert.ToInt32(GetOperand(4).AllocationNumber);
                    }
                    return repeatCount;
                default:
                    return 0;
            }
        }
    }
}
