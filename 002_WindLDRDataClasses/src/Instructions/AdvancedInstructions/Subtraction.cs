using System;
using System.Drawing;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Subtraction keeps all three operands at the instruction's data type. The result is not
    /// widened as it is for multiplication.
    /// </summary>
    [Serializable]
    public class Subtraction : BinaryArithmetic
    {
        public Subtraction(Point startPosition)
            : base(startPosition)
        {
            coilType = (int)EnumCoilTypes.SUB;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // This is a case-sensitive first-letter test, and a null allocation throws.
            if ((allocationNumber.Length > 0) &&
                (allocationNumber[0] == 'T' || allocationNumber[0] == 'C'))
            {// it is a time/counter                
                switch(operandIndex)
                {
                    case 1:
                    case 2:
                    {
                        // The inputs match on the type symbol text, such as "(W)", so renaming the
                        // symbols changes the display.
                        string strDataType = GetDataTypeSymbol();
                        switch(strDataType)
                        {
                            case "(W)":
                            {
                                return (int)GlobalEnums.DisplayType.DEC_W_C;
                            }
                            case "(I)":
                            {
                                return (int)GlobalEnums.DisplayType.DEC_I_C;
                            }
                            case "(D)":
                            {
                                return (int)GlobalEnums.DisplayType.DEC_D_C;
                            }
                            case "(L)":
                            {
                                return (int)GlobalEnums.DisplayType.DEC_L_C;
                            }
                            default:
                            {
                                return 0;
                            }
                        }
                    }
                    
                    // A timer/counter destination uses the C2 variant of the same width as the
                    // inputs. F is not handled there and gets 0.
                    case 3:
                    {
                        switch (GetDataType())
                        {
                            case EnumDataTypes.Word:
                                return (int)GlobalEnums.DisplayType.DEC_W_C2;
                            case EnumDataTypes.Integer:
                                return (int)GlobalEnums.DisplayType.DEC_I_C2;
                            case EnumDataTypes.Double:
                                return (int)GlobalEnums.DisplayType.DEC_D_C2;
                            case EnumDataTypes.Long:
                                return (int)GlobalEnums.DisplayType.DEC_L_C2;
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
                switch(operandIndex)
                {
                    case 1:
                    case 2:
                    case 3:
                        {
                            switch(GetDataType())
                            {
                                case EnumDataTypes.Word:
                                    return (int)GlobalEnums.DisplayType.DEC_W;
                                case EnumDataTypes.Integer:
                                    return (int)GlobalEnums.DisplayType.DEC_I;
                                case EnumDataTypes.Double:
                                    return (int)GlobalEnums.DisplayType.DEC_D;
                                case EnumDataTypes.Long:
                                    return (int)GlobalEnums.DisplayType.DEC_L;
                                case EnumDataTypes.Float:
                                    return (int)GlobalEnums.DisplayType.FLOAT;
                                default:
                                    return 0;
                            }
                        }
                    default:
                        return 0;
                }
            }
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int nthOperand)
        {
            switch (nthOperand)
            {
                case 1:
                case 2:
                case 3:
                    return this.dataType;
                // Index -1 is the implicit cross-reference operand, added in ProcessRungElement.
                case -1:
                {
                    return EnumDataTypes.NoDataType;
                }
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            this.crossReferenceInfo.Clear();

            // The base pass runs after the clear and before the M8003 read is added.
            base.ProcessRungElement(symbolTable);

            ProcessOperand(-1, (int)EnumXRefInfoType.READ, 1, EnumDataTypes.NoDataType, "M8003", symbolTable);
            
            return crossReferenceInfo;
        }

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
                // The count comes from operand 4. An unparsable value gives 0 repeats, not 1.
                int.TryParse(this.GetOperand(4).AllocationNumber, out repeatCount);
            }
            return repeatCount;
        }
    }
}
