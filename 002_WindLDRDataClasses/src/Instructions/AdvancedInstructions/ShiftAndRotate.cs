/*
 * Defines a three-operand instruction family whose index 1 is prompted "S1" and typed by dataType
 * (BCD at construction), with index 2 prompted "bits". ShiftAndRotate supplies prompts, monitor
 * types, mnemonic output and cross-reference processing. ShiftLeft and ShiftRight set their
 * coilType, call RetrieveMnemonicSymbolNameInfo, and give per-operand data types and slot counts.
 * Cross-reference processing always adds the fixed address M8003 after the base class entries.
 */
namespace WindLDR.DataClasses.Instructions.AdvancedInstructions {
    using System;
    using System.Drawing;
    using WindLDR.CommonInterfaces.LadderCompiler;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Structures;
    using WindLDR.Globals.WindLDROptions;

    /// <summary>
    /// Shared base class. Its constructor never assigns coilType, so each subclass sets coilType
    /// and then calls RetrieveMnemonicSymbolNameInfo.
    /// </summary>
    [Serializable]
    public class ShiftAndRotate : AdvancedInstruction {
        public ShiftAndRotate(Point startPosition)
            : base(startPosition) {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.BCD;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
        }

        public override string GetOperandPrompt(int operandIndex) {
            switch(operandIndex) {
            case 1:
                return "S1";
            case 2:
                return "bits";
            default:
                break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Only a non-empty S1 gets a non-zero monitor type: 11 when the current data type is R,
        /// and 3 otherwise. Every other path, including a non-empty index 0 or 2, ends in the final
        /// return 0.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber) {
            switch(operandIndex) {
            case 0:
            case 2:
                if(allocationNumber.Length == 0) {
                    return 0;
                }
                break;
            case 1:
                if(allocationNumber.Length > 0) {
                    if(GetDataType() == EnumDataTypes.R) {
                        return 11;
                    }
                    return 3;
                }
                break;
            default:
                break;
            }
            return 0;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction) {
            // The symbol and data-type suffix form one entry, followed by S1 and index 2; operand
            // 0 is never emitted.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            return true;
        }
        /// <summary>
        /// This function get's the cross reference info
        /// </summary>
        /// <param name="symbolTable"></param>
        /// <returns></returns>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable) {
            // Clears the field, calls the base implementation, then adds M8003 at index -1,
            // passing 1, 1 and NoDataType. The base call's return value is not used; the
            // crossReferenceInfo field itself is returned.
            crossReferenceInfo.Clear();
            base.ProcessRungElement(symbolTable);
            ProcessOperand(-1, 1, 1, EnumDataTypes.NoDataType, "M8003", symbolTable);
            return crossReferenceInfo;
        }

        /// <summary>
        /// Index -1, used for the M8003 entry, reports NoDataType. Only S1 follows dataType, so a
        /// change of dataType to R changes both its type here and its monitor type.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex) {
            switch(operandIndex) {
            case -1: return EnumDataTypes.NoDataType;
            case 0: break;
            case 1: return dataType;
            case 2: break;
            default: break;
            }
            return EnumDataTypes.NoDataType;
        }
    }

    #region implementation of ShiftAndRotate
    [Serializable]
    public class ShiftLeft : ShiftAndRotate {
        /// <summary>
        /// Sets coilType 0x42D before calling RetrieveMnemonicSymbolNameInfo; the operands and BCD
        /// data type come from the ShiftAndRotate constructor.
        /// </summary>
        public ShiftLeft(Point ptStartPosition)
            : base(ptStartPosition) {
            coilType = 0x42D;
            RetrieveMnemonicSymbolNameInfo();
        }
        /// <summary>
        /// get data type for operand at current index
        /// </summary>
        /// <param name="nthOperand"></param>
        /// <returns></returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int nthOperand) {
            // Same mapping as ShiftAndRotate: S1 follows dataType, and indexes -1, 0 and 2 report
            // NoDataType.
            switch(nthOperand) {
            case -1: return EnumDataTypes.NoDataType;
            case 0: break;
            case 1: return dataType;
            case 2: break;
            default: break;
            }
            return EnumDataTypes.NoDataType;
        }
        /// <summary>
        /// Returns number of operands the ithOperand occupies
        /// </summary>
        /// <param name="ithOperand"></param>
        /// <returns></returns>
        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable iSymbolTable) {
            // S1 occupies a single slot, and every other index, including the one prompted "bits",
            // occupies none.
            switch(ithOperand) {
            case 0: break;
            case 1: return 1;
            case 2: break;
            default: break;
            }
            return 0;
        }
    }
    [Serializable]
    public class ShiftRight : ShiftAndRotate {
        /// <summary>
        /// Identical to ShiftLeft apart from coilType 0x42E.
        /// </summary>
        public ShiftRight(Point ptStartPosition)
            : base(ptStartPosition) {
            coilType = 0x42E;
            RetrieveMnemonicSymbolNameInfo();
        }
        /// <summary>
        /// get data type for operand at current index
        /// </summary>
        /// <param name="nthOperand"></param>
        /// <returns></returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int nthOperand) {
            switch(nthOperand) {
            case -1: return EnumDataTypes.NoDataType;
            case 0: break;
            case 1: return dataType;
            case 2: break;
            default: break;
            }
            return EnumDataTypes.NoDataType;
        }
        /// <summary>
        /// Returns number of operands the ithOperand occupies
        /// </summary>
        /// <param name="ithOperand"></param>
        /// <returns></returns>
        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable iSymbolTable) {
            // As in ShiftLeft, only S1 reports one slot.
            switch(ithOperand) {
            case 0: break;
            case 1: return 1;
            case 2: break;
            default: break;
            }
            return 0;
        }
    }
    #endregion implementation of ShiftAndRotate
}
