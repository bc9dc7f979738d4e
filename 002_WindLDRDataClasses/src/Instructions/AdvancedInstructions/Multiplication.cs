/*
 * Defines the multiplication instruction on the binary-arithmetic base. Its members choose display
 * monitor types and operand data types for S1, S2 and the wider D1 result, and compute repeat
 * counts. Operands are split into timer/counter operands, whose allocation number starts with 'T'
 * or 'C', and ordinary ones. The result operand is always treated as four-byte for Word, Integer,
 * Double and Long, so a product of two-byte sources gets a four-byte destination.
 */
using System;
using System.Drawing;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Only the coil type and the monitor, data type and repeat-count rules differ from the
    /// binary-arithmetic base.
    /// </summary>
    [Serializable]
    public class Multiplication : BinaryArithmetic
    {
        public Multiplication(Point startPosition)
            : base(startPosition)
        {
            coilType = (int)CoilTypes.Multiply;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// The source monitor type follows the data type, and the destination is always four-byte,
        /// in step with the widening in GetDataTypeOfEachOperand.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // The first-character test is case-sensitive here, so only an upper-case 'T' or 'C'
            // selects the timer/counter branch; an empty string goes to the ordinary branch.
            if ((allocationNumber.Length > 0) &&
                (allocationNumber[0] == 'T' || allocationNumber[0] == 'C'))
            {// it is a time/counter                
                switch (operandIndex)
                {
                    case 1:
                    case 2:
                        {
                            // Timer/counter sources are chosen by the data type symbol text: "(W)"
                            // and "(I)" are two-byte and "(D)" and "(L)" are four-byte. Any other
                            // symbol, Float included, gives 0.
                            string strDataType = GetDataTypeSymbol();
                            switch (strDataType)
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

                    // A timer/counter destination uses the four-byte preset types: unsigned for
                    // Word and Double, signed for Integer and Long. Float gives 0.
                    case 3:
                        {
                            switch (GetDataType())
                            {
                                case EnumDataTypes.Word:
                                case EnumDataTypes.Double:
                                    return (int)MonitorTypes.TimCntPresetUSDEC4Byte;

                                case EnumDataTypes.Integer:
                                case EnumDataTypes.Long:
                                    return (int)MonitorTypes.TimCntPresetSNDEC4Byte;

                                default:
                                    return 0;
                            }
                        }


                    default:
                        return 0;
                }
            }
            else
            {// its not a time/counter. Normal constant/variables
                // Ordinary sources follow the data type width and sign, Float maps to Float4Byte,
                // and unlisted types give 0.
                switch(operandIndex)
                {
                    case 1:
                    case 2:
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
                    // An ordinary destination is four-byte for every listed type: unsigned for
                    // Word and Double, signed for Integer and Long, and Float4Byte for Float.
                    case 3:
                    {
                        switch (GetDataType())
                        {
                            case EnumDataTypes.Word:
                            case EnumDataTypes.Double:
                                return (int)MonitorTypes.USDec4Byte;

                            case EnumDataTypes.Integer:
                            case EnumDataTypes.Long:
                                return (int)MonitorTypes.SNDec4Byte;
                            case EnumDataTypes.Float:
                                return (int)MonitorTypes.Float4Byte;
                            default:
                                return 0;
                        }
                    }
                   default:
                    return 0;
                }
            }
        }



        /// <summary>
        /// S1 and S2 carry the instruction type, and D1 carries its widened form. Other indexes,
        /// including 0 and -1, have no data type.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                {
                    return dataType;
                }
                // Widening example: a Word multiply reports a Double destination and an Integer
                // multiply a Long one. Double, Long and Float are already wide, and unlisted types
                // pass through unchanged.
                case 3:
                {
                    switch (dataType)
                    {
                        case EnumDataTypes.Word:
                            return EnumDataTypes.Double;
                        case EnumDataTypes.Integer:
                            return EnumDataTypes.Long;
                        case EnumDataTypes.Double:
                            return EnumDataTypes.Double;
                        case EnumDataTypes.Long:
                            return EnumDataTypes.Long;
                        case EnumDataTypes.Float:
                            return EnumDataTypes.Float;
                        default:
                            return dataType;
                    }
                }
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        /// <summary>
        /// S1, S2 and D1 count 1 unless their repeat flag is set; then operand 4's allocation
        /// number is parsed. TryParse yields 0 when the text is not an integer, for example "2"
        /// gives 2 and "" gives 0.
        /// </summary>
        public override int GetRepeatCount(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    break;
                case 0:
                case 4:
                default:
                    return 0;
            }
            int repeatCount = 1;
            if (this.GetOperand(operandIndex).RepeatFlag)
            {
                int.TryParse(this.GetOperand(4).AllocationNumber, out repeatCount);
            }
            return repeatCount;
        }
    }
}
