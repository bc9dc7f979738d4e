/*
 * Describes a five-slot interval compare instruction: slot 0 plus three sources S1 to S3 and a bit
 * destination D1. The constructor fixes the slot count and the default word data type. The
 * overrides then answer per-slot questions from the editor, the monitor and the compiler: the
 * prompt, the data type, the monitor format, whether it can be edited inline, and the mnemonic
 * lines. ProcessRungElement adds three fixed M operands to the cross reference on some PLC
 * families. The lookups all index slots 0 to 4, so they assume the list built here.
 */
using System;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class IntervalCompareGreaterThanOrEqual : AdvancedInstruction
    {
        #region construction
        public IntervalCompareGreaterThanOrEqual(System.Drawing.Point startPosition) : base(startPosition)
        {
            // The inherited operand list is replaced by exactly five empty slots, indices 0 to 4.
            // Every index-based override below relies on that count.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            // BG is the starting data type that operands 1 to 3 report through
            // GetDataTypeOfEachOperand.
            dataType = EnumDataTypes.BG;
            // The element spans one rung element width to the right of its start, on the same row
            // as its current end.
            endPosition = new System.Drawing.Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = (int)CoilTypes.IntervalCompare;
            RetrieveMnemonicSymbolNameInfo();
        }
        #endregion

        #region overrides
        /// <summary>
        /// Slot 0 gets no prompt; 1 to 3 are the sources and 4 is the destination.
        /// </summary>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "S3";
                case 4:
                    return "D1";
                default:
                    return (string.Empty);
            }
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The first line is the mnemonic symbol with its data-type suffix, for example a
            // symbol followed by "(W)". Slot 0 is never emitted, and slots 1 to 4 follow in order,
            // one line each.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            
            return (true);
        }
        /// <summary>
        /// Picks the monitor format from the operand's first letter, its slot and the data-type
        /// suffix. An empty allocation number always gives UnknownUnit.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if (allocationNumber.Length > 0)
            {
                if (allocationNumber.Length > 0)
                {
                    // Timer and counter operands get current-value formats in place of the plain
                    // data formats.
                    if ((allocationNumber[0] == 'T') || ((allocationNumber[0] == 'C')))
                    {
                        // Operands 1 to 3 for timers / counters
                        if ((operandIndex >= 1) && (operandIndex <= 3))
                        {
                            // With a T or C operand, "(F)" and any other suffix give UnknownUnit
                            // here. They never reach the data mapping below.
                            switch (GetDataTypeSymbol())
                            {
                                case "(W)":
                                    return ((int)MonitorTypes.TimCnt);
                                case "(I)":
                                    return ((int)MonitorTypes.CurrentValue);
                                case "(D)":
                                    return ((int)MonitorTypes.CurrentValue32Bit);
                                case "(L)":
                                    return ((int)MonitorTypes.CurrentValue32Bit);
                                default:
                                    return ((int)MonitorTypes.UnknownUnit);
                            }
                        }
                    }
                }
                // Operands 1 to 3 for data
                if ((operandIndex >= 1) && (operandIndex <= 3))
                {
                    // Non-timer operands in slots 1 to 3 map by suffix. A suffix not listed falls
                    // past the slot-4 check, which then fails, so it ends at UnknownUnit.
                    switch (GetDataTypeSymbol())
                    {
                        case "(W)":
                            return ((int)MonitorTypes.Word);
                        case "(I)":
                            return ((int)MonitorTypes.USDec2Byte);
                        case "(D)":
                            return ((int)MonitorTypes.USHex2Byte);
                        case "(L)":
                            return ((int)MonitorTypes.SNDec2Byte);
                        case "(F)":
                            return ((int)MonitorTypes.Float4Byte);
                    }
                }
                // Operand 4
                if (operandIndex == 4)
                {
                    // Only have bit monitoring enabled at index 4
                    return (int)MonitorTypes.Bit;
                }
            }
            // This is reached for an empty allocation, for slot 0 and slots above 4, and for
            // unmatched suffixes.
            return ((int)MonitorTypes.UnknownUnit);
        }
        /// <summary>
        /// Only the three sources share the instruction's data type. Slots -1, 0 and 4, and any
        /// other index, report NoDataType.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case -1:
                    return (EnumDataTypes.NoDataType);
                case 0:
                    break;
                case 1:
                case 2:
                case 3:
                    return (dataType);  // Same data type for the first three
                case 4:
                    return (EnumDataTypes.NoDataType); // Coil, so doesn't matter
            }
            return (EnumDataTypes.NoDataType);
        }

        /// <summary>
        /// The cross reference info is cleared before the base call, so whatever the base adds is
        /// kept in the returned result along with the extra entries.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();

            base.ProcessRungElement(symbolTable);

            EnumPLCTypes plcType = GlobalFunctions.PLCType;

            // Only FC5A, FC6A, FC, Micro and FT1A PLC types get the extra cross-reference entries.
            if(GlobalFunctions.IsFC5A(plcType)
                || plcType == EnumPLCTypes.FC6A_Series_PLC || plcType == EnumPLCTypes.FC_Series_PLC
                || plcType == EnumPLCTypes.Micro_PLC || GlobalFunctions.IsFT1A(plcType))
            {
                // The walk starts at M8150 and covers it and the two operands after it.
                MonitorOperand monitorOperand = new MonitorOperand("M8150");

                // Each pass registers the current operand through ProcessOperand with index -1 and
                // NoDataType, then advances the operand by one. Three passes cover three
                // consecutive M operands.
                for (int i = 0; i < 3; i++)
                {
                    ProcessOperand(-1, 1, 1, EnumDataTypes.NoDataType, monitorOperand.OperandString, symbolTable);
                    monitorOperand.IncrementOperand(1);
                }
            }

            return (crossReferenceInfo);
        }

        /// <summary>
        /// Slots 1 to 4 are editable inline; slot 0 and out-of-range indices need the dialog.
        /// </summary>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Operands 1 to 4 can be edited without a dialog box
            if ((operandIndex < 1) || (operandIndex > 4))
            {
                return (false);
            }
            return (true);
        }
        #endregion
    }
}
