/*
 * Defines a coordinate conversion instruction that uses CoordinateConversion's four slots, starts
 * with the Integer data type and sets its own coil type. Its per-slot data types make S1 and D1
 * fixed words and let only S2 follow the chosen data type. GetRawMonitorType mirrors this split:
 * S2's code varies with the data type while D1's does not, and allocations starting with T or C
 * use a separate set of codes.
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
        public class ConvertYToX : CoordinateConversion
        {
            public ConvertYToX(Point startPosition)
                : base(startPosition)
            {
                // Integer is the starting type; only S2 follows it afterwards.
                this.dataType = EnumDataTypes.Integer;
                this.endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
                // Set before the symbol lookup on the next line, which then runs with this
                // instruction's code.
                coilType = 0x0470; 
                RetrieveMnemonicSymbolNameInfo();
            }

            public override int GetRawMonitorType(int operandIndex, string allocationNumber)
            {
                // An empty allocation number skips straight to the general table below.
                if (0 < allocationNumber.Length)
                {
                    if (('T' == allocationNumber[0]) || ('C' == allocationNumber[0]))
                    {
                        // Only S2 and D1 have timer/counter codes; a T or C allocation in slot 0
                        // or S1 falls through to the general table and gets 0.
                        switch (operandIndex)
                        {
                            case 2:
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
                                        // A type outside the four numeric ones returns 0 here
                                        // without reaching the TEXT case of the general table.
                                        return 0;
                                }

                            // D1 is a word, so all four data types share a code.
                            case 3:
                                switch (this.GetDataType())
                                {
                                    case EnumDataTypes.Word:
                                    case EnumDataTypes.Integer:
                                    case EnumDataTypes.Double:
                                    case EnumDataTypes.Long:
                                        return 27;

                                    default:
                                        return 0;
                                }
                        }
                    }
                }

                // For example, D10 in S2 with an Integer type gives 15, while T5 there gives 24.
                switch (operandIndex)
                {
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
                        // D1 is a fixed word, so it takes the Word code for every data type.
                        return 14;

                    case 0:
                    case 1:
                    default:
                        return 0;
                }
            }

            public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
            {
                // S1 and D1 are fixed words and S2 alone follows the instruction's data type; any
                // index outside 0 to 3 has no type.
                switch (operandIndex)
                {
                    case 0:
                        return EnumDataTypes.NoDataType;

                    case 1:
                        return EnumDataTypes.Word;

                    case 2:
                        return dataType;

                    case 3:
                        return EnumDataTypes.Word;
                }

                return EnumDataTypes.NoDataType;
            }
        }
    }
}
