using System;
using System.Drawing;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;
namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Part of the Trigonometry Instruction, performs the SIN operation
    /// </summary>
    [Serializable]
    public class Sin : AdvancedInstruction
    {
        ///<summary>
        ///Constructor for initailising values 
        ///</summary>
        public Sin(Point startPosition) : base(startPosition)
        {
            // Three operands: index 0 for the instruction, then S1 and D1, which are the only ones
            // emitted as mnemonics.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.Float;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            // Each instruction class sets its own coil type before calling
            // RetrieveMnemonicSymbolNameInfo, so the symbol lookup sees the right type.
            coilType = 1299;
            RetrieveMnemonicSymbolNameInfo();
        }
        ///<summary>
        ///Constructor for initailising values 
        ///</summary>
        public Sin(Point startPosition, OperandStruct firstOperand)
            : base(startPosition, firstOperand)
        {
            // Built from an existing operand; the coil type here matches the one given to a
            // newly placed Sin.
            coilType = 1299;
            RetrieveMnemonicSymbolNameInfo();
        }
        /// <summary>
        /// Getter funcion for the Operand Prompt 
        /// </summary>
        /// <param name="operandIndex">The index of the operand to which the data type will be applied</param>
        /// <returns> Prompt </returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            // Index 0 and any unknown index get an empty prompt.
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "D1";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Appends the  Mnemonics like ld %dw5 SIN $l dw2 to a ladder instruction 
        /// </summary>
        /// <param name="mnemonicList"> Cosnsist of the Instruction list of a ladder program</param>
        /// <param name="LODInstruction">It will receive Mnemonic equivalent of this LODInstruction</param>
        public override bool AppendMnemonic(IMnemonicList a_MnemonicList, String a_sLODInstruction)
        {
            // The order is symbol with the data type suffix, then S1, then D1; consumers of the
            // mnemonic list rely on this fixed three-entry layout.
            a_MnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            a_MnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            a_MnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            return true;
        }
        /// <summary>
        /// Getter function for the Monitor Type
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="allocationNumber">The allocation number of the operand parameter</param>
        /// <returns> Montior type </returns>  
        public override int GetRawMonitorType(int operandIndex, String a_sAllocationNumber)
        {

            // An empty allocation falls through to BINARY for every index; a null one would throw
            // here.
            if (a_sAllocationNumber.Length > 0)
            {
                switch (operandIndex)
                {
                    case 0:
                        return (int)MonitorTypes.USBin2Byte;
                    case 1:
                        return (int)MonitorTypes.Float4Byte;
                    case 2:
                        return (int)MonitorTypes.Float4Byte;
                }
            }
            return (int)MonitorTypes.USBin2Byte;
        }
        /// <summary>
        /// Getter Function to return number of ladder slots being ocuupied by an operand 
        /// </summary>
        /// <param name="operandIndex">The index of the operand of whose the number of ladder slots occupied </param>
        /// <param name="symbolTable">Symbol Table</param>        
        /// <returns>The number of ladder slots ocuupied by the operand </returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // Unlike Radian, any index other than 1 or 2 takes no slot.
            switch (operandIndex)
            {
                case 1:
                case 2:
                    return 1;
                default:
                    return 0;
            }
        }        
    }
    /// <summary>
    /// Part of the Trignometry Instruction, performs the TAN operation
    /// </summary>
    [Serializable]
    public class Tan : AdvancedInstruction
    {
        ///<summary>
        ///Constructor for initailising values 
        ///</summary>
        public Tan(Point startPosition)
            : base(startPosition)
        {
            // Same three-operand layout as Sin: instruction slot, S1, D1.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.Float;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1301;
            RetrieveMnemonicSymbolNameInfo();
        }
        ///<summary>
        ///Constructor for initailising values 
        ///</summary>
        public Tan(Point startPosition, OperandStruct firstOperand)
            : base(startPosition, firstOperand)
        {
            // Uses the same coil type as a newly placed Tan.
            coilType = 1301;
            RetrieveMnemonicSymbolNameInfo();
        }
        /// <summary>
        /// Getter funcion for the Operand Prompt 
        /// </summary>
        /// <param name="operandIndex">The index of the operand to which the data type will be applied</param>
        /// <returns> Prompt </returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "D1";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Appends the  Mnemonics like ld %dw5 TAN $l dw2 to a ladder instruction 
        /// </summary>
        /// <param name="mnemonicList"> Cosnsist of the Instruction list of a ladder program</param>
        /// <param name="LODInstruction">It will receive Mnemonic equivalent of this LODInstruction</param>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
        {
            // Emits the same three-entry layout as Sin: the symbol with its type suffix, then S1
            // and D1.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            return true;
        }
        /// <summary>
        /// Getter function for the Monitor Type
        /// </summary>
        /// <param name="operandIndex">
        /// <param name="allocationNumber">The allocation number of the operand parameter</param>
        /// <returns> Montior type </returns>  
        public override int GetRawMonitorType(int operandIndex, String a_sAllocationNumber)
        {
            // Tan does not override the data type or slot count methods, so those come from
            // AdvancedInstruction.
            if (a_sAllocationNumber.Length > 0)
            {
                switch (operandIndex)
                {
                    case 0:
                        return (int)MonitorTypes.USBin2Byte;
                    case 1:
                        return (int)MonitorTypes.Float4Byte;
                    case 2:
                        return (int)MonitorTypes.Float4Byte;
                }
            }
            return (int)MonitorTypes.USBin2Byte;
        }
    }
}
