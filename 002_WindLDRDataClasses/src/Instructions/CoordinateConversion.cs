/*
 * Provides the shared base for four-slot coordinate conversion instructions, with an unprompted
 * slot 0, sources S1 and S2 and destination D1, and defines ConvertXToY on top of it. The base
 * fixes the slot count, prompts, mnemonic layout and inline editability. It sets no data type or
 * coil type; each derived constructor supplies both before looking up its mnemonic symbol.
 * ConvertXToY treats S1 and S2 as words and lets D1 follow the chosen data type. Its monitor codes
 * and occupied-operand counts follow the same split.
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



namespace WindLDR.DataClasses.Instructions
{
    namespace AdvancedInstructions
    {
        [Serializable]
        public class CoordinateConversion : AdvancedInstruction
        {
            public CoordinateConversion(Point startPosition)
            : base(startPosition)
            {
                // Replaces the base constructor's slots with exactly four, so indices 0 to 3 are
                // the valid range for the methods below.
                this.operandList.Clear();
                this.operandList.Add(new OperandStruct());
                this.operandList.Add(new OperandStruct());
                this.operandList.Add(new OperandStruct());
                this.operandList.Add(new OperandStruct());
            }

            public override string GetOperandPrompt(int operandIndex)
            {
                switch(operandIndex)
                {
                    case 1:
                        return "S1";

                    case 2:
                        return "S2";

                    case 3:
                        return "D1";

                    default:
                        return string.Empty;
                }
            }

            public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
            {
                // The first line holds only the mnemonic and data type suffix; slot 0 is not
                // written and no repeat markers are added, so there are always four lines.
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol()));
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(2).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(3).AllocationNumber));
                return true;
            }

            public override bool CanEditWithoutEditDialog(int operandIndex)
            {
                // Only S1, S2 and D1 can be edited inline; slot 0 and any index outside 1 to 3,
                // negatives included, need the edit dialog.
                if((0 >= operandIndex) || (4 <= operandIndex))
                    return false;

                return true;
            }
        }

        [Serializable]
        public class ConvertXToY : CoordinateConversion
        {
            public ConvertXToY(Point startPosition)
                : base(startPosition)
            {
                // Integer is the starting type; only D1 follows it.
                this.dataType = EnumDataTypes.Integer;
                this.endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
                // Set before RetrieveMnemonicSymbolNameInfo so that lookup runs with this class's
                // code.
                coilType = 0x046F; 
                RetrieveMnemonicSymbolNameInfo();
            }

            public override int GetRawMonitorType(int operandIndex, string allocationNumber)
            {
                if (0 < allocationNumber.Length)
                {
                    if (('T' == allocationNumber[0]) || ('C' == allocationNumber[0]))
                    {
                        // Only S2 and D1 have timer/counter codes; a T or C allocation in slot 0
                        // or S1 falls through to the general table below and gets 0.
                        switch (operandIndex)
                        {
                            // S2 is a word, so all four data types share one code.
                            case 2:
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

                            case 3:
                                // D1 follows the data type; for example, T3 there with a Long type
                                // gives 30.
                                switch (this.GetDataType())
                                {
                                    case EnumDataTypes.Word:
                                        return 27;

                                    case EnumDataTypes.Integer:
                                        return 28;

                                    case EnumDataTypes.Double:
                                        return 29;

                                    case EnumDataTypes.Long:
                                        return 30;

                                    default:
                                        return 0;
                                }
                        }
                    }
                }

                // For example, D20 in D1 with a Double type gives 16, while in S2 it gives 14
                // whatever the type.
                switch (operandIndex)
                {
                    case 2:
                        return 14;

                    case 3:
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

                    case 0:
                    case 1:
                    default:
                        return 0;
                }
            }

            public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
            {
                // S1 and S2 are fixed words and D1 follows dataType; other indices have no type.
                switch (operandIndex)
                {
                    case 0:
                        return EnumDataTypes.NoDataType;

                    case 1:
                    case 2:
                        return EnumDataTypes.Word;

                    case 3:
                        return dataType;
                }

                return EnumDataTypes.NoDataType;
            }

            public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
            {
                // Only S2 and D1 occupy one operand each; slot 0, S1, index 4 and any other index
                // occupy none.
                switch (operandIndex)
                {
                    case 0:
                    case 1:
                    case 4:
                        return 0;

                    case 2:
                    case 3:
                        return 1;
                }

                return 0;
            }

        }
    }
}
