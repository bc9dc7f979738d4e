/*
 * Defines ladder-instruction element types for PID control, pulse output, zero return, BCD shifts,
 * bit and word shifts, and rotates. Each type describes its operands to the editor, the monitor
 * and the mnemonic list. Slot 0 has no prompt, and its allocation goes on the head mnemonic line;
 * later slots are the S1, S2, D1, N_B or Bits operands. Every method is keyed by operand index and
 * answers for one slot: its prompt, data type, monitor type, the count it reserves, and whether it
 * can be edited inline. Every constructor except Pulse's sets coilType and only then calls
 * RetrieveMnemonicSymbolNameInfo. In some shift classes, one operand's data type and reserved
 * count are derived from another operand's allocation string.
 */
using System;
using System.Drawing;

using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;




namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// PID instruction with six operand slots, S1 to S4 and D1 after slot 0. PIDControlEx inherits
    /// all of its operand rules.
    /// </summary>
    [Serializable]
    public class PIDControl : AdvancedInstruction
    {
        public PIDControl(Point startPosition) : base(startPosition)
        {
            // Clearing drops whatever slots the base constructor added, so the list is exactly six
            // long: slot 0, then S1, S2, S3, S4 and D1 at indices 1 to 5. The switch statements
            // below assume that layout.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());	//Index 1 - max 27 bytes.
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());	//Index 3 - max 1 bytes.
            operandList.Add(new OperandStruct());	//Index 4 - max 1 bytes.
            operandList.Add(new OperandStruct());	//Index 5 - max 1 bytes.

            //allow selection of 16-bit or 32-bit
            dataType = EnumDataTypes.NoDataType;

            // The element spans one rung-element width to the right of its start point and keeps
            // the Y of the current end position. It is computed after the operand list has been
            // rebuilt.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            // coilType is assigned before RetrieveMnemonicSymbolNameInfo runs. PIDControlEx
            // assigns its own value and calls the method a second time.
            coilType = 1260;
            RetrieveMnemonicSymbolNameInfo();

        }

        /// <summary>
        /// Index 0 and any index outside 1 to 5 get an empty prompt.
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
                    return "S4";
                case 5:
                    return "D1";
            }
            return string.Empty;
        }

        /// <summary>
        /// Every index, slot 0 included, reports Constant.
        /// </summary>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.Constant;
        }

        /// <summary>
        /// Emits six mnemonics in slot order, all at the start position. Only the first carries a
        /// symbol, built from the mnemonic symbol plus the data-type symbol together with slot 0's
        /// allocation. The other five lines carry just an operand allocation. Always returns true.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol(), GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(5).AllocationNumber));
            return true;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            switch (operandIndex)
            {
                case 0:
                    return MonitorTypes.UnknownUnit;
                case 1://S1
                case 3://S3
                case 4://S4
                    // While dataType is still NoDataType from the constructor, this takes the else
                    // branch, so S1, S3 and S4 monitor as 4-byte unsigned decimal. Only DT_BIN
                    // narrows them to 2 bytes.
                    if (dataType == EnumDataTypes.DT_BIN)
                        return MonitorTypes.USDec2Byte;
                    else
                        return MonitorTypes.USDec4Byte;
                case 2://S2
                    return MonitorTypes.USDec2Byte;
                case 5://D1
                    return MonitorTypes.USDec4Byte;
            }
            return MonitorTypes.UnknownUnit;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                case 1:
                    return EnumDataTypes.DT_BIN;
                case 2:
                    return EnumDataTypes.NoDataType;
                case 3:
                    // S3 follows the instruction's selectable data type only when the current PLC
                    // type tests as FC5A. For any other PLC type it is fixed as signed binary.
                    if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                        return dataType;
                    return EnumDataTypes.DT_SIGNED_BIN;
                case 4:
                    return EnumDataTypes.DT_BIN;
                case 5:
                    return EnumDataTypes.DT_SIGNED_BIN;
            }
            return EnumDataTypes.DT_BIN;
        }

        /// <summary>
        /// S1 reserves 27, S2 8, and S3, S4 and D1 one each. Slot 0 and unknown indices reserve
        /// nothing.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0:
                    return 0;
                case 1:
                    return 27;
                case 2:
                    return 8;
                case 3://S3
                case 4://S4
                case 5://D1
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// Slot 0 and out-of-range indices need the edit dialog; S1 through D1 can be edited in
        /// place.
        /// </summary>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return false;
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    return true;
            }
            return false;
        }
    }
    /// <summary>
    /// Inherits the six slots and every operand rule from PIDControl. Only coilType and the head
    /// mnemonic line differ.
    /// </summary>
    [Serializable]
    public class PIDControlEx : PIDControl
    {
        public PIDControlEx(Point startPosition) : base(startPosition)
        {
            coilType = 1310;
            RetrieveMnemonicSymbolNameInfo();
        }
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            Mnemonic sv = new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol(), GetOperand(0).AllocationNumber);
            // The head mnemonic gets operand 0's communication data through SetRegisterData before
            // it is added to the list. The five operand lines after it match
            // PIDControl.AppendMnemonic.
            sv.SetRegisterData(GetCommunicationData(0));
            mnemonicList.AddMnemonic(sv);
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(5).AllocationNumber));
            return true;
        }
    }
    /// <summary>
    /// Zero-return instruction built on Pulse, with one extra operand slot for D1.
    /// </summary>
    [Serializable]
    public class ZeroReturn : Pulse
    {
        public ZeroReturn(Point startPosition) : base(startPosition)
        {
            // Pulse's constructor leaves three slots, so this Add makes a fourth: slot 0, S1, S2
            // and D1 at indices 0 to 3.
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.NoDataType;

            coilType = 1287;
            RetrieveMnemonicSymbolNameInfo();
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
            }
            return string.Empty;
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.Constant;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            switch (operandIndex)
            {
                case 0:
                    return MonitorTypes.UnknownUnit;
                case 1:
                case 3:
                    return MonitorTypes.USDec2Byte;
                case 2:
                    // S2 returns the raw value 1 instead of a named MonitorTypes member, the same
                    // value Pulse returns for its D1.
                    return 1;
            }
            return MonitorTypes.UnknownUnit;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The base call writes the head line plus operands 1 and 2. Operand 3 is appended
            // after it so that D1 follows S2 in the list.
            base.AppendMnemonic(mnemonicList, LODInstruction);
            //get operand 3,
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            return true;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return EnumDataTypes.NoDataType;
                case 1:
                    return EnumDataTypes.DT_BIN;
                case 2:
                case 3:
                    return EnumDataTypes.NoDataType;
            }
            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// S1 reserves 5, S2 one and D1 two; these replace Pulse's counts of 8 and 3.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0:
                    return 0;
                case 1:
                    return 5;
                case 2:
                    return 1;
                case 3:
                    return 2;
            }
            return 0;
        }

        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return false;
                case 1:
                case 2:
                case 3:
                    return true;
            }
            return false;
        }
    }
    /// <summary>
    /// Keeps Pulse's three slots, prompts, monitor types and mnemonic layout; only the counts
    /// reserved by S1 and D1 differ.
    /// </summary>
    [Serializable]
    public class RampPulseOutput : Pulse
    {
        public RampPulseOutput(Point startPosition) : base(startPosition)
        {
            coilType = 1270;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.Constant;
        }

        /// <summary>
        /// Same mapping as Pulse, except that -1 is not listed; it reaches the default, which is
        /// also NoDataType.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return EnumDataTypes.NoDataType;
                case 1:
                    return EnumDataTypes.DT_BIN;
                case 2:
                    return EnumDataTypes.NoDataType;
            }
            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// S1 reserves 11 and D1 four, against 8 and 3 in Pulse.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0:
                    return 0;
                case 1:
                    return 11;
                case 2:
                    return 4;
            }
            return 0;
        }

    }
    [Serializable]
    public class PulseWidthModulation : Pulse
    {
        public PulseWidthModulation(Point startPosition) : base(startPosition)
        {
            coilType = 1269;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Clearing crossReferenceInfo before the base call keeps entries from an earlier call out
        /// of this result. The method then returns the field object itself.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable iSymbolTable)
        {
            crossReferenceInfo.Clear();
            base.ProcessRungElement(iSymbolTable);
            return crossReferenceInfo;
        }
    }
    [Serializable]
    public class PulseOutput : Pulse
    {
        public PulseOutput(Point startPosition) : base(startPosition)
        {
            coilType = 1268;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Same clear-then-process order as PulseWidthModulation.ProcessRungElement.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable iSymbolTable)
        {
            crossReferenceInfo.Clear();
            base.ProcessRungElement(iSymbolTable);
            return crossReferenceInfo;
        }
    }
    /// <summary>
    /// Shared base for the pulse-style instructions, with slot 0, S1 and D1. Its constructor sets
    /// no coilType; ZeroReturn, RampPulseOutput, PulseWidthModulation and PulseOutput each set
    /// their own.
    /// </summary>
    [Serializable]
    public class Pulse : AdvancedInstruction
    {
        public Pulse(Point startPosition) : base(startPosition)
        {
            // Clearing leaves exactly three slots. ZeroReturn relies on that count when it adds
            // its fourth slot.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.NoDataType;

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "D1";
            }
            return string.Empty;
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.Constant;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The head line uses GetMnemonicSymbol alone, without a data-type symbol, unlike
            // PIDControl.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            return true;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            switch (operandIndex)
            {
                case 0:
                    return MonitorTypes.UnknownUnit;
                case 1:
                    return MonitorTypes.USBin2Byte;
                case 2:

                    return 1;
            }
            return MonitorTypes.UnknownUnit;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case -1:
                    return EnumDataTypes.NoDataType;
                case 0:
                    return EnumDataTypes.NoDataType;
                case 1:
                    return EnumDataTypes.DT_BIN;
                case 2:
                    return EnumDataTypes.NoDataType;
            }
            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// S1 reserves 8 and D1 3. Slot 0 and unknown indices reserve nothing.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0:
                    return 0;
                case 1:
                    return 8;
                case 2:
                    return 3;
            }
            return 0;
        }

        /// <summary>
        /// Only S1 and D1 edit in place; slot 0 and any other index open the dialog.
        /// </summary>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return false;
                case 1:
                case 2:
                    return true;
            }
            return false;
        }
    }
    /// <summary>
    /// BCD left shift with its data type fixed to DT_BCD in the constructor and one source operand,
    /// S1.
    /// </summary>
    [Serializable]
    public class BCDLeftShift : ShiftAndRotate
    {
        public BCDLeftShift(Point startPosition) : base(startPosition)
        {
            coilType = 1110;
            dataType = EnumDataTypes.DT_BCD;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Index 0 gets no prompt, and -1 and -2 show "-". Every other index, for example 2, is
        /// prompted "digits".
        /// </summary>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return string.Empty;
                case 1:
                    return "S1";
                case -2:
                case -1:
                    return "-";
                default:
                    return "digits";
            }
        }

        /// <summary>
        /// S1 takes the instruction's dataType, which is DT_BCD unless changed after construction.
        /// Slot 0 and index 2 get no type.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                case 2:
                    return EnumDataTypes.NoDataType;
                case 1:
                    return dataType;
            }
            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// Only S1 reserves a unit; slot 0 and index 2 reserve nothing.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0:
                case 2:
                    return 0;
                case 1:
                    return 1;
            }
            return 0;
        }
    }
    /// <summary>
    /// Variant of the BCD left shift with two operands, S1 and S2, whose data types are fixed per
    /// operand rather than taken from the instruction.
    /// </summary>
    [Serializable]
    public class BCDLeftShiftMicroSmart : ShiftAndRotate
    {
        public BCDLeftShiftMicroSmart(Point startPosition) : base(startPosition)
        {
            coilType = 1286;
            dataType = EnumDataTypes.NoDataType;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Index 0 returns empty and -2 returns "-". Every other unlisted index, including -1 and
        /// 3, falls through to "S2".
        /// </summary>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return string.Empty;
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case -2:
                    return "-";
            }
            return "S2";
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0:
                    return 0;
                case 1:
                case 2:
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// S1 is BCD and S2 is binary no matter what the instruction's dataType is; the constructor
        /// leaves that as NoDataType.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return EnumDataTypes.DT_BCD;
                case 2:
                    return EnumDataTypes.DT_BIN;
            }
            return EnumDataTypes.NoDataType;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // With an empty allocation the method returns UnknownUnit (not monitored) for every operand,
            // and allocationNumber[0] is never read.
            if (allocationNumber.Length > 0)
            {
                switch (operandIndex)
                {
                    case 0:
                        return MonitorTypes.UnknownUnit;
                    case 1:
                        // S1 monitors as raw type 11 only when GetDataType reports DT_BCD;
                        // otherwise it is 2-byte unsigned binary.
                        if (GetDataType() == EnumDataTypes.DT_BCD)
                            return 11;
                        else
                            return MonitorTypes.USBin2Byte;
                    case 2:
                        // The prefix test is case-insensitive: "t5" or "C12" monitors as TimCnt,
                        // while "D10" gives USBin2Byte.
                        if (char.ToUpper(allocationNumber[0]) == 'T' ||
                            char.ToUpper(allocationNumber[0]) == 'C')
                        {
                            return MonitorTypes.TimCnt;
                        }
                        else
                        {
                            return MonitorTypes.USBin2Byte;
                        }
                }
            }
            return MonitorTypes.UnknownUnit;
        }
    }
    /// <summary>
    /// Bit shift with five slots: S1, S2, N_B and Bits after slot 0. When N_B holds a constant,
    /// that constant sets how many units S1 spans.
    /// </summary>
    [Serializable]
    public class ShiftLeftFC5A : ShiftAndRotate
    {
        public ShiftLeftFC5A(Point startPosition) : base(startPosition)
        {
            // Clearing drops the base class's slots so the list is exactly five long, indices 0 to
            // 4.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            coilType = 1312;
            dataType = EnumDataTypes.NoDataType;

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                // N_B and Bits are shown as BCD4 only when an address is present; with an empty
                // allocation every operand, including these, falls through to UnknownUnit,
                // not monitored.
                case 2:
                    return "S2";
                case 3:
                    return "N_B";
                case 4:
                    return "Bits";
            }
            return string.Empty;
        }

        /// <summary>
        /// Even with an address, S1 maps to UnknownUnit and S2 to the raw value 1.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if (allocationNumber.Length > 0)
            {
                switch (operandIndex)
                {
                    case 0:
                        return MonitorTypes.UnknownUnit;
                    case 1:
                        return MonitorTypes.UnknownUnit;
                    case 2:
                        return 1;
                    case 3:
                    case 4:
                        return MonitorTypes.USDec2Byte;
                }
            }
            return MonitorTypes.UnknownUnit;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The head line uses the two-argument Mnemonic constructor, so it carries no slot-0
            // allocation. Operands 1 to 4 follow in order.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            return true;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case -1:
                case 2:
                    return EnumDataTypes.NoDataType;
                case 0:
                    return EnumDataTypes.NoDataType;
                case 1:
                    // When N_B (operand 3) is a numeric constant, S1 gets no data type; otherwise
                    // S1 is treated as a bit operand.
                    if (GlobalFunctions.GetOperandType(GetOperand(3).AllocationNumber) == EnumOperandTypes.Numeric)
                        return EnumDataTypes.NoDataType;
                    return EnumDataTypes.Bit;
                case 3:
                case 4:
                    return EnumDataTypes.DT_BIN;
            }
            return EnumDataTypes.NoDataType;
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0:
                    return 0;
                case 1:
                    // S1's count is the constant in N_B, where a leading '$' marks hexadecimal:
                    // "$10" gives 16 and "10" gives 10. A non-numeric N_B, such as a register
                    // address, leaves the count at one.
                    int len = 1;
                    string allocationNumber = GetOperand(3).AllocationNumber;
                    if (GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.Numeric)
                    {
                        if (allocationNumber[0] == '$')
                            len = Convert.ToInt32(allocationNumber.Substring(1), 16);
                        else
                            len = Convert.ToInt32(allocationNumber, 10);
                    }
                    return len;
                case 2:
                case 3:
                case 4:
                    return 1;
            }
            return 0;
        }
    }
    /// <summary>
    /// Mirrors ShiftLeftFC5A with a different coilType. Its slots, prompts, monitor types, mnemonic
    /// lines and the N_B-derived count for S1 follow the same rules.
    /// </summary>
    [Serializable]
    public class ShiftRightFC5A : ShiftAndRotate
    {
        public ShiftRightFC5A(Point startPosition) : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            coilType = 1313;
            dataType = EnumDataTypes.NoDataType;

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            RetrieveMnemonicSymbolNameInfo();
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
                    return "N_B";
                case 4:
                    return "Bits";
            }
            return string.Empty;
        }

        /// <summary>
        /// An empty allocation gives UnknownUnit for every operand. With an address, S1 is still
        /// UnknownUnit, S2 is raw 1, and N_B and Bits are 2-byte decimal.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if (allocationNumber.Length > 0)
            {
                switch (operandIndex)
                {
                    case 0:
                        return MonitorTypes.UnknownUnit;
                    case 1:
                        return MonitorTypes.UnknownUnit;
                    case 2:
                        return 1;
                    case 3:
                    case 4:
                        return MonitorTypes.USDec2Byte;
                }
            }
            return MonitorTypes.UnknownUnit;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            return true;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case -1:
                case 2:
                    return EnumDataTypes.NoDataType;
                case 0:
                    return EnumDataTypes.NoDataType;
                case 1:
                    // As in the left shift, a numeric N_B gives S1 no data type; otherwise S1 is a
                    // bit operand.
                    if (GlobalFunctions.GetOperandType(GetOperand(3).AllocationNumber) == EnumOperandTypes.Numeric)
                        return EnumDataTypes.NoDataType;
                    return EnumDataTypes.Bit;
                case 3:
                case 4:
                    return EnumDataTypes.DT_BIN;
            }
            return EnumDataTypes.NoDataType;
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0:
                    return 0;
                case 1:
                    // Same derivation as in the left shift: "$8" or "8" gives 8, and a non-numeric
                    // N_B gives 1.
                    int len = 1;
                    string allocationNumber = GetOperand(3).AllocationNumber;
                    if (GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.Numeric)
                    {
                        if (allocationNumber[0] == '$')
                            len = Convert.ToInt32(allocationNumber.Substring(1), 16);
                        else
                            len = Convert.ToInt32(allocationNumber, 10);
                    }
                    return len;
                case 2:
                case 3:
                case 4:
                    return 1;
            }
            return 0;
        }
    }
    /// <summary>
    /// Word shift with S1, S2 and D1. D1's data type and reserved count are derived from the
    /// allocation in S2.
    /// </summary>
    [Serializable]
    public class WordShift : DataConversion
    {
        public WordShift(Point startPosition) : base(startPosition)
        {
            // Appends one slot after those the DataConversion constructor creates; it is index 3,
            // prompted as D1 and written last by AppendMnemonic.
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.NoDataType;

            coilType = 1272;
            RetrieveMnemonicSymbolNameInfo();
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
            }
            return string.Empty;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if (allocationNumber.Length > 0)
            {
                // This prefix test is case-sensitive: "T4" in S1 or S2 monitors as TimCnt, but
                // "t4" drops to USBin2Byte. D1 never reaches TimCnt, even with a T or C address.
                if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
                {
                    switch (operandIndex)
                    {
                        case 1:
                        case 2:
                            return MonitorTypes.TimCnt;
                    }
                }
            }
            switch (operandIndex)
            {
                case 0:
                    return MonitorTypes.UnknownUnit;
                case 1:
                case 2:
                case 3:
                    return MonitorTypes.USBin2Byte;
            }
            return MonitorTypes.UnknownUnit;

        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The base lines come first and D1 is appended after them, so it ends the operand
            // sequence.
            base.AppendMnemonic(mnemonicList, LODInstruction);
            //get operand 3,
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            return true;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return EnumDataTypes.NoDataType;
                case 1:
                case 2:
                    return EnumDataTypes.DT_BIN;
                case 3:
                    // D1 is binary when S2 holds a numeric constant and bit-typed when S2 is an
                    // address.
                    if (GlobalFunctions.GetOperandType(GetOperand(2).AllocationNumber) == EnumOperandTypes.Numeric)
                        return EnumDataTypes.DT_BIN;
                    return EnumDataTypes.Bit;
            }
            return EnumDataTypes.NoDataType;
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0:
                    return 0;
                case 1:
                case 2:
                    return 1;
                case 3:
                    // With a numeric S2, D1 reserves that value plus one: "5" gives 6 and "$A"
                    // gives 11. A non-numeric S2 leaves D1 at one, without the extra unit.
                    int len = 1;
                    string allocationNumber = GetOperand(2).AllocationNumber;
                    if (GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.Numeric)
                    {
                        if (allocationNumber[0] == '$')
                            len = Convert.ToInt32(allocationNumber.Substring(1), 16);
                        else
                            len = Convert.ToInt32(allocationNumber, 10);
                        len += 1;
                    }
                    return len;
            }
            return 0;
        }
    }
    /// <summary>
    /// Rotate instruction; it sets only coilType, and all operand handling comes from
    /// ShiftAndRotate.
    /// </summary>
    [Serializable]
    public class RotateLeft : ShiftAndRotate
    {
        public RotateLeft(Point ptStartPosition) : base(ptStartPosition)
        {
            coilType = 1071;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
    /// <summary>
    /// Rotate-with-carry variant; like RotateLeft, it changes only coilType.
    /// </summary>
    [Serializable]
    public class RotateLeftWithCarry : ShiftAndRotate
    {
        public RotateLeftWithCarry(Point ptStartPosition) : base(ptStartPosition)
        {
            coilType = 1108;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
    /// <summary>
    /// Right rotate; its behaviour beyond coilType comes entirely from ShiftAndRotate.
    /// </summary>
    [Serializable]
    public class RotateRight : ShiftAndRotate
    {
        public RotateRight(Point ptStartPosition) : base(ptStartPosition)
        {
            coilType = 1072;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
    /// <summary>
    /// Right rotate with carry; it differs from the other three rotate classes only in coilType.
    /// </summary>
    [Serializable]
    public class RotateRightWithCarry : ShiftAndRotate
    {
        public RotateRightWithCarry(Point ptStartPosition) : base(ptStartPosition)
        {
            coilType = 1109;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
