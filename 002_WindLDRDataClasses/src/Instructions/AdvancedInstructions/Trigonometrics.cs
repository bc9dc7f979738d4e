/*
 * Defines five float instructions, ACos, ASin, ATan, Cos and Degree, which share one shape: three
 * operands (index 0, S1 and D1), Float as the starting data type, and a mnemonic of symbol plus
 * data-type suffix followed by S1 and D1. Each also reports monitor type 20 for a non-empty S1 or
 * D1. Their default constructors differ only by coilType. A second constructor builds each from a
 * given first operand through the base class, sets coilType 0x41C in every class, and then looks
 * up mnemonic info.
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
    /// Default constructor uses coilType 0x517. ASin is the only class in this file that overrides
    /// GetDataTypeOfEachOperand.
    /// </summary>
    [Serializable]
    public class ACos : AdvancedInstruction {
        public ACos(Point startPosition)
            : base(startPosition) {
            // Discards whatever the base constructor set up and adds exactly three operands, so
            // GetOperand(1) and GetOperand(2) exist for AppendMnemonic.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.Float;
            // Places the end one element width right of the start X while keeping the end point's
            // Y.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 0x517;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// The operand list and dataType come from the base constructor given frirstOperand, not
        /// from the three-slot setup above, and coilType is 0x41C instead of 0x517.
        /// </summary>
        public ACos(Point startPosition, OperandStruct frirstOperand)
            : base(startPosition, frirstOperand) {
            coilType = 0x41C;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Index 0 and any index past 2 get an empty prompt.
        /// </summary>
        public override string GetOperandPrompt(int operandIndex) {
            switch(operandIndex) {
            case 1:
                return "S1";
            case 2:
                return "D1";
            default:
                break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Operand 0 is not emitted; the output is the symbol with its data-type suffix, then S1,
        /// then D1.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction) {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            return true;
        }

        /// <summary>
        /// Each break falls through to the final return, so only a non-empty S1 or D1 reaches 20;
        /// an empty string, index 0 or any other index gives 0.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber) {
            switch(operandIndex) {
            case 0: if(allocationNumber.Length == 0) return 0;
                else break;
            case 1: if(allocationNumber.Length > 0) return 20;
                else break;
            case 2: if(allocationNumber.Length > 0) return 20;
                else break;
            default: break;
            }
            return 0;
        }
    }
    /// <summary>
    /// Same layout as ACos, with default coilType 0x516.
    /// </summary>
    [Serializable]
    public class ASin : AdvancedInstruction {
        public ASin(Point startPosition)
            : base(startPosition) {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.Float;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 0x516;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Uses the same coilType 0x41C as every first-operand constructor in this file, so ASin
        /// built this way carries that value rather than 0x516.
        /// </summary>
        public ASin(Point startPosition, OperandStruct firstOperand)
            : base(startPosition, firstOperand) {
            coilType = 0x41C;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex) {
            switch(operandIndex) {
            case 1:
                return "S1";
            case 2:
                return "D1";
            default:
                break;
            }
            return string.Empty;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction) {
            // Emits the same three entries as ACos.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            return true;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber) {
            switch(operandIndex) {
            case 0: if(allocationNumber.Length == 0) return 0;
                else break;
            case 1: if(allocationNumber.Length > 0) return 20;
                else break;
            case 2: if(allocationNumber.Length > 0) return 20;
                else break;
            default: break;
            }
            return 0;
        }

        /// <summary>
        /// S1 and D1 both follow dataType, which starts as Float, so a change of dataType affects
        /// both. Index 0 and any other index report NoDataType.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex) {
            switch(operandIndex) {
            case 0: break;
            case 1:
            case 2: return dataType;
            default: break;
            }
            return EnumDataTypes.NoDataType;
        }
    }
    /// <summary>
    /// Same layout as ACos, with default coilType 0x518.
    /// </summary>
    [Serializable]
    public class ATan : AdvancedInstruction {
        public ATan(Point startPosition)
            : base(startPosition) {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.Float;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 0x518;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// As in ACos, the operands come from the base constructor given firstOperand.
        /// </summary>
        public ATan(Point startPosition, OperandStruct firstOperand)
            : base(startPosition, firstOperand) {
            coilType = 0x41C;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex) {
            switch(operandIndex) {
            case 1:
                return "S1";
            case 2:
                return "D1";
            default:
                break;
            }
            return string.Empty;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction) {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            return true;
        }

        /// <summary>
        /// Returns 20 for S1 and D1 only when their allocation numbers are non-empty.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber) {
            switch(operandIndex) {
            case 0: if(allocationNumber.Length == 0) return 0;
                else break;
            case 1: if(allocationNumber.Length > 0) return 20;
                else break;
            case 2: if(allocationNumber.Length > 0) return 20;
                else break;
            default: break;
            }
            return 0;
        }
    }
    /// <summary>
    /// Same layout as ACos, with default coilType 0x514.
    /// </summary>
    [Serializable]
    public class Cos : AdvancedInstruction {
        public Cos(Point startPosition)
            : base(startPosition) {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.Float;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 0x514;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Sets coilType 0x41C after the base constructor has taken firstOperand, then looks up
        /// mnemonic info.
        /// </summary>
        public Cos(Point startPosition, OperandStruct firstOperand)
            : base(startPosition, firstOperand) {
            coilType = 0x41C;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex) {
            switch(operandIndex) {
            case 1:
                return "S1";
            case 2:
                return "D1";
            default:
                break;
            }
            return string.Empty;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction) {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            return true;
        }

        /// <summary>
        /// S1 and D1 with non-empty allocation numbers give 20, and everything else gives 0.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber) {
            switch(operandIndex) {
            case 0: if(allocationNumber.Length == 0) return 0;
                else break;
            case 1: if(allocationNumber.Length > 0) return 20;
                else break;
            case 2: if(allocationNumber.Length > 0) return 20;
                else break;
            default: break;
            }
            return 0;
        }
    }
    /// <summary>
    /// Same layout as ACos, with default coilType 0x512.
    /// </summary>
    [Serializable]
    public class Degree : AdvancedInstruction {
        public Degree(Point startPosition)
            : base(startPosition) {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.Float;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 0x512;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Like the other first-operand constructors here, this replaces the default 0x512 with
        /// 0x41C before the symbol lookup.
        /// </summary>
        public Degree(Point startPosition, OperandStruct firstOperand)
            : base(startPosition, firstOperand) {
            coilType = 0x41C;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex) {
            switch(operandIndex) {
            case 1:
                return "S1";
            case 2:
                return "D1";
            default:
                break;
            }
            return string.Empty;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction) {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            return true;
        }

        /// <summary>
        /// Same rule as the other classes in this file: 20 for a non-empty S1 or D1, otherwise 0.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber) {
            switch(operandIndex) {
            case 0: if(allocationNumber.Length == 0) return 0;
                else break;
            case 1: if(allocationNumber.Length > 0) return 20;
                else break;
            case 2: if(allocationNumber.Length > 0) return 20;
                else break;
            default: break;
            }
            return 0;
        }
    }
}
