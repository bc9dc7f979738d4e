/*
 * Provides the shared layout for two-source arithmetic instructions such as Addition and Division.
 * It defines five operand slots (coil, S1, S2, D1 and a REP count), sets Word as the default data
 * type and gives each slot a fixed prompt. Only S1, S2 and D1 take a repeat flag, count as one
 * occupied operand and can be edited inline. AppendMnemonic writes the symbol with its type
 * suffix, then the three operands with repeat markers, and the REP value only when some operand
 * repeats. Monitor types follow the data type, and timer/counter sources get current-value types.
 */
using System;
using System.Drawing;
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
    public class BinaryArithmetic : AdvancedInstruction
    {
        public BinaryArithmetic(Point startPosition)
            : base(startPosition)
        {
            // Clearing first guarantees that the indices are exactly the five slots added below,
            // starting at 0, whatever the list held before.
            operandList.Clear();
            operandList.Add(new OperandStruct());//0 M/R coil
            operandList.Add(new OperandStruct());//1 - S1
            operandList.Add(new OperandStruct());//2 - S2
            operandList.Add(new OperandStruct());//3 - D1
            operandList.Add(new OperandStruct());//4 - No of repeat operand
            // Word is the default; Addition and Division return this dataType for S1, S2 and D1
            // alike.
            dataType = EnumDataTypes.Word;

            // The right edge is the start X plus the element width, keeping the current end Y.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            // Slot 0, the coil, has no prompt and gets an empty string.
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
                default:
                    return string.Empty;
            }
        }

        public override bool HasRepeatFlag(int operandIndex)
        {
            // Only the three data operands accept a repeat flag; the coil and REP itself cannot
            // repeat.
            switch (operandIndex)
            {
                case (int)OperandIndex.Source1:
                case (int)OperandIndex.Source2:
                case (int)OperandIndex.Destination:
                    return true;
                default:
                    return false;
            }
        }

        #region AppendMnemonic()
        /// <summary>
        /// Appends the Mnemonic
        /// </summary>
        /// <param name="mnemonicList">instance of IMnemonicList</param>
        /// <param name="LODInstruction">LODInstruction for the corresponding mnemonics</param>
        /// <returns>true if mnemonics are added successfully</returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The first entry is the mnemonic symbol followed by the suffix from
            // GetDataTypeSymbol, such as "(W)"; the operands follow in S1, S2, D1 order, each
            // marked 'R' when repeated and '-' otherwise.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber, GetRepeatFlag(1) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber, GetRepeatFlag(2) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber, GetRepeatFlag(3) ? 'R' : '-'));

            // REP is written only when at least one operand repeats, so the list gets four entries
            // without repeat and five with it.
            if (GetRepeatFlag(1) ||
                GetRepeatFlag(2) ||
                GetRepeatFlag(3))
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            }

            return true;
        }
        #endregion

        #region GetRawMonitorType()
        /// <summary>
        /// Determines monitor data type by evaluating data type of opearnds
        /// </summary>
        /// <returns>Monitor data type</returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // Here the timer/counter branch covers only S1 and S2, so a D1 starting with T or C is
            // typed by the normal mapping below, unlike in the Addition and Division overrides.
            if (allocationNumber.Length > 0)
            {
                //tmr\cntr using this coil instruction
                if ((allocationNumber[0] == 'T' || allocationNumber[0] == 'C') &&
                    (operandIndex == (int)OperandIndex.Source1 || operandIndex == (int)OperandIndex.Source2))
                {
                    // A suffix other than "(W)", "(I)", "(D)" and "(L)" returns 0 instead of
                    // reaching the normal mapping.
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
            }

            //for normal selection
            switch (operandIndex)
            {
                case (int)OperandIndex.Source1:
                case (int)OperandIndex.Source2:
                case (int)OperandIndex.Destination:
                    // Example: Long on S2 gives signed 4-byte decimal; the coil and REP always
                    // give 0.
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
                default:
                    return 0;
            }
        }
        #endregion

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // Each data operand occupies one operand, while the coil and REP add nothing.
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

        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // S1, S2 and D1 can be typed inline; the coil and REP need the edit dialog.
            switch (operandIndex)
            {
                case (int)OperandIndex.Source1:
                case (int)OperandIndex.Source2:
                case (int)OperandIndex.Destination:
                    return true;
                default:
                    return false;
            }
        }
    }
}
