/*
 * Models a five-slot ladder comparison instruction with an unprompted slot 0, two sources S1 and
 * S2, a destination D1 and a repeat count REP. The editor asks it per slot for a prompt, for
 * repeat-flag support and for whether inline editing is allowed. AppendMnemonic turns the slots
 * into mnemonic lines and adds REP only when a repeat flag is set, and GetRepeatCount reads that
 * same REP slot back as a number. GetRawMonitorType picks a code from the slot, the data type and
 * whether the allocation starts with T or C. On some PLC models, ProcessRungElement adds three
 * extra operands starting at M8150 to the cross-reference data.
 */
using System;
using System.Drawing;

using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;

using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.Online;



namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class DataComparison : AdvancedInstruction
    {
        public DataComparison(Point startPosition)
            : base(startPosition)
        {
            // Replaces whatever slots the base constructor made with exactly five, so indices 0 to
            // 4 are valid for every GetOperand call below.
            this.operandList.Clear();
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());

            // Word is the starting type; GetRawMonitorType branches on whatever type is current.
            this.dataType = EnumDataTypes.Word;
            // The end point sits one element width to the right of the start, on the same row as
            // the current end point.
            this.endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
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

            case 4:
              return "REP";

            default:
              return string.Empty;
           }
        }

        public override bool HasRepeatFlag(int operandIndex)
        {
            // Only S1, S2 and D1 can be repeated; slot 0, REP itself and any other index cannot.
            switch (operandIndex)
            {
              case 1:
              case 2:
              case 3:
                return true;  // Yes these operands can have repeat flags
            }

            return false;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // Slot 0 is not written; the first line carries only the mnemonic with the data type
            // suffix appended.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol()));
            // Each operand line carries 'R' when its repeat flag is set and '-' otherwise.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber, this.GetRepeatFlag(1) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(2).AllocationNumber, this.GetRepeatFlag(2) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(3).AllocationNumber, this.GetRepeatFlag(3) ? 'R' : '-'));

            // REP is emitted only when at least one operand repeats, so the list gets four lines
            // without repeats and five with any.
            if (this.GetRepeatFlag(1) || this.GetRepeatFlag(2) || this.GetRepeatFlag(3))
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(4).AllocationNumber));

            return true;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // An empty allocation number skips the timer/counter check and goes straight to the
            // general table.
            if (0 < allocationNumber.Length)
            {
                // Allocations starting with T or C get a separate code only in S1 and S2, keyed on
                // the data type symbol. In D1 or REP the inner switch matches nothing, so control
                // falls through to the general table below. For example, T0 in S1 with a Word type
                // gives 23, while D0 there gives 14.
                if (('T' == allocationNumber[0]) || ('C' == allocationNumber[0]))
                {
                    switch (operandIndex)
                    {
                        case 1:
                        case 2:
                            switch (this.GetDataTypeSymbol())
                            {
                                case "(W)":
                                    return 23;

                                case "(I)":
                                    return 24;

                                case "(D)":
                                    return 25;

                                case "(L)":
                                    return 26;

                                default:
                                    return 0;
                            }
                    }
                }
            }

            switch (operandIndex)
            {
                case 1:
                case 2:
                    switch (this.GetDataType())
                    {
                        case EnumDataTypes.Word:
                            return 14;

                        case EnumDataTypes.Integer:
                            return 15;

                        case EnumDataTypes.Double:
                            return 16;

                        case EnumDataTypes.Long:
                            return 17;

                        case EnumDataTypes.TEXT:
                            return 20;

                        default:
                            return 0;
                    }

                case 3:
                    // D1 gets 1 whatever the data type.
                    return 1;
                
                case 4:
                default:
                    return 0;
            }
        }

        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            this.crossReferenceInfo.Clear();
            base.ProcessRungElement(symbolTable);

            // The PLC model comes from the global PLC type setting, not from the rung.
            IPlc plc = new PLC(GlobalFunctions.PLCType);
            // Applies to every FC5A model and to three FC4A models only; other PLCs keep just the
            // base cross-reference data.
            if(plc.IsFc5a() || (plc.IsFc4a() && ((EnumPLCTypes.FC4A_S10 == plc.GetPLCType()) || (EnumPLCTypes.FC4A_S20 == plc.GetPLCType()) || (EnumPLCTypes.FC4A_S40 == plc.GetPLCType()))))
            {
                MonitorOperand op = new MonitorOperand("M8150");
                
                // Runs three times, registering the starting operand and then the operand produced
                // by each one-step IncrementOperand call; the loop counter is used only for
                // counting.
                for (int operandIndex = 0; operandIndex < 3; ++operandIndex)
                {
                    this.ProcessOperand(-1, 1, 1, EnumDataTypes.AnyType, op.OperandString, symbolTable);
                    op.IncrementOperand(1);
                }
            }

            return this.crossReferenceInfo;
        }

        public override int GetRepeatCount(int operandIndex)
        {
            // Default repeat count is 1
            int repeatCount = 1;

            // If the operand has a REPEAT flag, then get the residual operand
            if(this.GetOperand(operandIndex).RepeatFlag)
            {
                // REP is read from the last slot, index 4 with the five slots built in the
                // constructor, whichever operand was asked about.
                string residualOpAllocationNumber = this.GetOperand(this.GetNoOfOperands() - 1).AllocationNumber;
                if(GlobalFunctions.IsNumericValue(residualOpAllocationNumber))
                {
                    // A numeric text such as 8 yields 8. If TryParse fails, for example on a value
                    // too large for int, it leaves repeatCount at 0 rather than 1. A non-numeric
                    // REP keeps the default of 1.
                    int.TryParse(residualOpAllocationNumber, out repeatCount);
                }
            }

            return repeatCount;
        }

        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Slots 1 to 3 can be edited inline; slot 0, REP and any other index need the edit
            // dialog.
            switch (operandIndex)
            {
            case 0:
            case 4:
              return false;

            case 1:
            case 2:
            case 3:
              return true;
            }

            return false;
        }
    }
}
