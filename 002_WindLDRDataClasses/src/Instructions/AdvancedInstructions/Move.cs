using System;
using System.Drawing;
using System.Drawing.Design;
using WindLDR.Globals;
using WindLDR.Globals.Functions;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;
using Enums = WindLDR.Globals.Enums;
using Structures = WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Move instruction (S1, D1, REP) that emits MOV mnemonics and reports per-operand data and raw
    /// monitor types.
    /// </summary>
    [Serializable]
    public class Move : AdvancedInstruction
    {
        public Move(Point startPosition)
            : base(startPosition)
        {
            //1D operand - Blank OK
            //2S operand - Blank OK
            //3S operand - Blank OK
            //4D operand - Blank OK
            operandList.Clear();
            // Four blank operand slots are created. GetRepeatCount reads the repeat value from the
            // last slot, so the number of slots added here decides which operand that is.
            operandList.Add(new Structures.OperandStruct());
            operandList.Add(new Structures.OperandStruct());
            operandList.Add(new Structures.OperandStruct());
            operandList.Add(new Structures.OperandStruct());

            dataType = Enums.EnumDataTypes.Word;

            // End X is the start X plus one rung element width, and the Y of the existing end
            // position is kept, so the instruction spans exactly one element.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = CoilTypes.Move;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// This constructor does not clear or refill operandList and does not set dataType or
        /// endPosition. It keeps whatever the base constructor built from firstOperand.
        /// </summary>
        public Move(Point startPosition, Structures.OperandStruct firstOperand)
            : base(startPosition, firstOperand)
        {
            coilType = CoilTypes.Move;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Only S1, D1 and REP have prompts. Any other index gets an empty string.
        /// </summary>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case (int)OperandIndex.Source1:
                    return "S1"; //S1
                case (int)OperandIndex.Destination1:
                    return "D1"; //D1
                case (int)OperandIndex.Repeat:
                    return "REP"; //REP
                default:
                    return String.Empty;//Not supported
            }
        }

        /// <summary>
        /// Only S1 and D1 can carry a repeat flag. REP itself never repeats.
        /// </summary>
        public override bool HasRepeatFlag(int operandIndex)
        {
            switch (operandIndex)
            {
                case (int)OperandIndex.Source1:
                case (int)OperandIndex.Destination1:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Lines are emitted in a fixed order: the opcode with its data type suffix, then S1, then
        /// D1, then REP. An operand marked 'R' is repeated and one marked '-' is not.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            //Add the MOV Line
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0),
                                                      GetMnemonicSymbol()+ GetDataTypeSymbol()));
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0),
                                                      String.Empty,
                                                      GetOperand((int)OperandIndex.Source1).AllocationNumber,
                                                      GetRepeatFlag((int)OperandIndex.Source1) ? 'R' : '-'));

                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0),
                                                      String.Empty,
                                                      GetOperand((int)OperandIndex.Destination1).AllocationNumber,
                                                      GetRepeatFlag((int)OperandIndex.Destination1) ? 'R' : '-'));

                // The REP line is added only when S1 or D1 is repeated. An unrepeated move emits
                // three lines and a repeated one emits four.
                if (GetRepeatFlag((int)OperandIndex.Source1) || GetRepeatFlag((int)OperandIndex.Destination1))
                {
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0),
                                                          String.Empty,
                                                          GetOperand((int)OperandIndex.Repeat).AllocationNumber));
                }

            return true;
        }

        public override bool IsStandAloneCoil()
        {
            return false;
        }

        /// <summary>
        /// This is a very important function.  It needs to return the
        /// "Raw Monitor Type" for any operand.  The ladder transmitter will use
        /// this to create the monitor list that it sends to WindLDR.  If you do not
        /// return the correct Raw Monitor Type, the tag will not show up in the
        /// monitor list in WindLDR.
        /// </summary>
        /// <param name="operandIndex">Operand Index</param>
        /// <param name="allocationNumber">Physical Alloc Number</param>
        /// <returns></returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            bool isTimerCounter=false;
            // The empty check has to come before the allocationNumber[0] lookup below, which would
            // throw on an empty string.
            if (allocationNumber.Length == 0)
            {
                return 0;
            }
            // The test is case-sensitive, so only an upper-case T or C prefix selects the
            // timer/counter monitor types.
            if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
            {
              isTimerCounter=true;
            }

            switch (operandIndex)
            {
                case (int)OperandIndex.Source1:
                    {
                        if(isTimerCounter)
                          {
                            // Timer/counter sources map only W, I, D and L. Any other symbol,
                            // "(F)" included, returns 0.
                            switch (GetDataTypeSymbol())
                            {
                                case "(W)":
                                    return Globals.Constants.MonitorTypes.TimCntCurrentUSDEC2Byte;
                                case "(I)":
                                    return Globals.Constants.MonitorTypes.TimCntCurrentSNDEC2Byte;
                                case "(D)":
                                    return Globals.Constants.MonitorTypes.TimCntCurrentUSDEC4Byte;
                                case "(L)":
                                    return Globals.Constants.MonitorTypes.TimCntCurrentSNDEC4Byte;
                                default:
                                    return 0;
                            }
                          }
                        else
                        {
                            switch (GetDataTypeSymbol())
                            {
                                case "(W)":
                                    return Globals.Constants.MonitorTypes.USDec2Byte;
                                case "(I)":
                                    return Globals.Constants.MonitorTypes.SNDec2Byte;
                                case "(D)":
                                    return Globals.Constants.MonitorTypes.USDec4Byte;
                                case "(L)":
                                    return Globals.Constants.MonitorTypes.SNDec4Byte;
                                case "(F)":
                                    return Globals.Constants.MonitorTypes.Float4Byte;
                                default:
                                    return 0;
                            }
                         }

                    }
                // A timer/counter destination gets the Write monitor types. Any other destination
                // gets the same Read types as a source.
                case (int)OperandIndex.Destination1:
                    {
                        if (isTimerCounter)
                        {
                            switch (GetDataTypeSymbol())
                            {
                                case "(W)":
                                  return Globals.Constants.MonitorTypes.TimCntPresetUSDEC2Byte;
                                case "(I)":
                                  return Globals.Constants.MonitorTypes.TimCntPresetSNDEC2Byte;
                                case "(D)":
                                  return Globals.Constants.MonitorTypes.TimCntPresetUSDEC4Byte;
                                case "(L)":
                                  return Globals.Constants.MonitorTypes.TimCntPresetSNDEC4Byte;
                                default:
                                    return 0;
                            }
                        }
                        else
                        {
                            switch (GetDataTypeSymbol())
                            {
                                case "(W)":
                                    return Globals.Constants.MonitorTypes.USDec2Byte;
                                case "(I)":
                                    return Globals.Constants.MonitorTypes.SNDec2Byte;
                                case "(D)":
                                    return Globals.Constants.MonitorTypes.USDec4Byte;
                                case "(L)":
                                    return Globals.Constants.MonitorTypes.SNDec4Byte;
                                case "(F)":
                                    return Globals.Constants.MonitorTypes.Float4Byte;
                                default:
                                    return 0;
                            }
                        }

                    }
                default:
                    return 0;
            }
        }


        /// <summary>
        /// The instruction's data type applies only to S1 and D1. REP and unknown indexes report
        /// None.
        /// </summary>
        public override Enums.EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case (int)OperandIndex.Source1:
                case (int)OperandIndex.Destination1:
                    return dataType;
                default:
                    return Enums.EnumDataTypes.NoDataType;
            }
        }

        /// <summary>
        /// Return the number of phyiscal operands this instruction object occupies
        /// on the PLC.
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="symbolTable"></param>
        /// <returns></returns>  
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // S1 and D1 each take one operand. REP takes none and neither does an unknown index.
            switch (operandIndex)
            {
                case (int)OperandIndex.Source1:
                case (int)OperandIndex.Destination1:
                    return 1;
                case (int)OperandIndex.Repeat:
                    return 0;
            }
            return 0;
        }

        /// <summary>
        /// Gets the repeate count for the operand at operandIndex.
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override int GetRepeatCount(int operandIndex)
        {
            // The count stays 1 when the flag is clear or the last operand is not numeric. If
            // IsNumericValue accepts the text but int.TryParse rejects it, TryParse writes 0, so
            // the count becomes 0 rather than 1.
            int repeatCount = 1;
            if (GetOperand(operandIndex).RepeatFlag)
            {
                //The Last operand holds the repeat value. This is always a constant.
                string input=GetOperand(GetNoOfOperands()-1).AllocationNumber;
                if (GlobalFunctions.IsNumericValue(input))
                {
                    int.TryParse(input,out repeatCount);
                }
            }
            return repeatCount;
        }

        /// <summary>
        /// This is used to determine if an operand is editable directly
        /// by clicking on it, or whether a more complicated editor dialog
        /// is used.  In some cases just because an operand is editable
        /// via dialog only DOES NOT mean it should not be edited directly because
        /// thse flags need to be set to false:
        /// IsEditable
        /// IsMandatory
        /// 
        /// This flag should only be set to true for operands that take constant values,
        /// since no amount of generic editing will edit more complicated operands.
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Only S1 and D1 can be typed in place. REP must go through the edit dialog.
            switch (operandIndex)
            {
                case (int)OperandIndex.Source1:
                case (int)OperandIndex.Destination1:
                    return true;
                default:
                    return false;
            }
        }
    }
}
