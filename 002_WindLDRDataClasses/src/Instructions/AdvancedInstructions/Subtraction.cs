/*
 * Defines the subtraction instruction on the binary-arithmetic base. It selects monitor types for
 * S1, S2 and D1, gives all three the instruction's data type, adds a read of M8003 to
 * cross-references, and computes repeat counts. Operands whose allocation number starts with an
 * upper-case 'T' or 'C' use timer/counter types; the others use plain types. Unlike
 * multiplication, the destination keeps the same width as the sources.
 */
using System;
using System.Drawing;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Only the coil type and the index-keyed rules below differ from the binary-arithmetic base.
    /// </summary>
    [Serializable]
    public class Subtraction : BinaryArithmetic
    {
        public Subtraction(Point startPosition)
            : base(startPosition)
        {
            coilType = (int)CoilTypes.Subtract;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// The timer/counter test reads the first character without changing its case, so
        /// lower-case 't' or 'c' takes the ordinary branch, as does an empty string.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if ((allocationNumber.Length > 0) &&
                (allocationNumber[0] == 'T' || allocationNumber[0] == 'C'))
            {// it is a time/counter                
                switch(operandIndex)
                {
                    case 1:
                    case 2:
                    {
                        // Timer/counter sources are chosen from the data type symbol text: "(W)"
                        // and "(I)" map to two-byte unsigned and signed, and "(D)" and "(L)" to
                        // four-byte. Other symbols, such as Float's, give 0.
                        string strDataType = GetDataTypeSymbol();
                        switch(strDataType)
                        {
                            case "(W)":
                            {
                                return (int)MonitorTypes.TimCntCurrentUSDEC2Byte;
                            }
                            case "(I)":
                            {
                                return (int)MonitorTypes.TimCntCurrentSNDEC2Byte;
                            }
                            case "(D)":
                            {
                                return (int)MonitorTypes.TimCntCurrentUSDEC4Byte;
                            }
                            case "(L)":
                            {
                                return (int)MonitorTypes.TimCntCurrentSNDEC4Byte;
                            }
                            default:
                            {
                                return 0;
                            }
                        }
                    }
                    
                    // A timer/counter destination uses the preset types at the same width as the
                    // data type, for example Word gives the two-byte unsigned preset type. Float
                    // gives 0.
                    case 3:
                    {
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
                    

                    default:
                        return 0;
                }
            }
            else
            {// its not a time/counter. Normal constant/variables
                // Ordinary S1, S2 and D1 share one mapping: width and sign follow the data type,
                // Float gives Float4Byte, and unlisted types give 0.
                switch(operandIndex)
                {
                    case 1:
                    case 2:
                    case 3:
                        {
                            switch(GetDataType())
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
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// The result is not widened: all three operands carry the instruction type. Index -1 and
        /// every other index report no data type.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int nthOperand)
        {
            switch (nthOperand)
            {
                case 1:
                case 2:
                case 3:
                    return this.dataType;
                case -1:
                {
                    return EnumDataTypes.NoDataType;
                }
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        /// <summary>
        /// The collection is cleared first so repeated processing starts empty. The base entries
        /// come next, and the M8003 read is added last under index -1, which
        /// GetDataTypeOfEachOperand reports as having no data type.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            this.crossReferenceInfo.Clear();

            base.ProcessRungElement(symbolTable);

            ProcessOperand(-1, (int)EnumXRefInfoType.READ, 1, EnumDataTypes.NoDataType, "M8003", symbolTable);
            
            return crossReferenceInfo;
        }

        /// <summary>
        /// Only S1, S2 and D1 have a count. It is 1 unless that operand's repeat flag is set; then
        /// operand 4's allocation number is parsed, and text that is not an integer makes TryParse
        /// leave 0. For example, "4" gives 4.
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
            if(this.GetOperand(operandIndex).RepeatFlag)
            {
                int.TryParse(this.GetOperand(4).AllocationNumber, out repeatCount);
            }
            return repeatCount;
        }
    }
}
