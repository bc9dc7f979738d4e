/*
 * Defines a format-setting instruction whose slots after S1 alternate between X and Y points,
 * using however many slots the base instruction provides. Prompts, mnemonics, monitor codes, data
 * types and occupied counts all follow from the slot index. Even indices from 2 up are X points
 * handled as words, and odd indices from 3 up are Y points that follow the chosen data type.
 * AppendMnemonic walks every slot after slot 0, so the mnemonic grows with the slot count.
 */
using System;
using System.Text;
using System.Drawing;

using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;

using WindLDR.Globals.Enums;

using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.Online;


namespace WindLDR.DataClasses.Instructions
{
    namespace AdvancedInstructions
    {
        [Serializable]
        public class XYFormatSet : AdvancedInstruction
        {
            public XYFormatSet(Point startPosition)
                : base(startPosition)
            {
                // Integer is the starting type, applied to S1 and the Y points through
                // GetDataTypeOfEachOperand.
                this.dataType = EnumDataTypes.Integer;
                this.endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
                // Set before the symbol lookup on the next line, which then runs with this
                // instruction's code.
                coilType = 0x046E; 
                RetrieveMnemonicSymbolNameInfo();
            }

            public override string GetOperandPrompt(int operandIndex)
            {
                switch (operandIndex)
                {
                case 0:
                  return string.Empty;

                case 1:
                  return "S1";

                default:
                  {
                    // Odd indices are Y and even ones X, and integer division pairs them: index 2
                    // gives X0, 3 gives Y0, 4 gives X1 and 5 gives Y1.
                    StringBuilder builder = new StringBuilder((1 == (operandIndex % 2)) ? "Y" : "X");
                    builder.Append((operandIndex - 2) / 2);

                    return builder.ToString();
                  }
                }
            }

            public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
            {
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol()));
                // After the header, emits one line for each slot from 1 to the last, with no
                // repeat markers.
                for (int operandIndex = 1; operandIndex < this.GetNoOfOperands(); ++operandIndex)
                    mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(operandIndex).AllocationNumber));

                return true;
            }

            public override int GetRawMonitorType(int operandIndex, string allocationNumber)
            {
                if (0 < allocationNumber.Length)
                {
                    if (('T' == allocationNumber[0]) || ('C' == allocationNumber[0]))
                    {
                        // Slot 0 and S1 have no timer/counter code; a T or C allocation there
                        // drops to the check below, which also returns 0.
                        if (1 < operandIndex)
                        {
                            // X operands are words, so all four data types share a code; Y
                            // operands follow the data type exactly.
                            if ((operandIndex % 2) == 0)
                            {
                                switch (this.GetDataType())
                                {
                                    case EnumDataTypes.Word:
                                    case EnumDataTypes.Integer:
                                    case EnumDataTypes.Double:
                                    case EnumDataTypes.Long:
                                        return 23;

                                    default:
                                        return 0;
                                }
                            }
                            else
                            {
                                switch (this.GetDataType())
                                {
                                    case EnumDataTypes.Word:
                                        return 23;

                                    case EnumDataTypes.Integer:
                                        return 24;

                                    case EnumDataTypes.Double:
                                        return 25;

                                    case EnumDataTypes.Long:
                                        return 26;

                                    default:
                                        return 0;
                                }
                            }
                        }
                    }
                }

                // Outside the timer/counter case, X points always get 14 and Y points take their
                // data type's code. For example, D100 at index 5 with a Long type gives 17, and T2
                // there gives 26.
                if ((0 != operandIndex) && (1 != operandIndex))
                {
                    if ((operandIndex % 2) == 0)
                    {
                        return 14;
                    }
                    else
                    {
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
                    }
                }

                return 0;
            }

            public override EnumDataTypes GetDataTypeOfEachOperand(int nthOperand)
            {
                // Slot 0 and any index past the last slot have no type.
                if((0 == nthOperand) || (operandList.Count <= nthOperand))
                    return EnumDataTypes.NoDataType;

                // Even slots are X points and fixed words; odd slots, S1 at index 1 included, take
                // the instruction's data type.
                if((nthOperand % 2) == 0)
                    return EnumDataTypes.Word;

                return dataType;
            }

            public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable symbolTable)
            {
                // Each X and Y slot occupies one operand; slot 0, S1 and indices past the end
                // occupy none.
                if((0 == ithOperand) || (1 == ithOperand) || (operandList.Count <= ithOperand))
                    return 0;

                return 1;
            }
        }
    }
}
