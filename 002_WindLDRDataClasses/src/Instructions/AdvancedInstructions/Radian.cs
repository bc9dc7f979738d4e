using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Part of the floating point Airthmetic instruction, performs the radian instruction
    /// </summary>
    [Serializable]
    public class Radian : AdvancedInstruction
    {
        ///<summary>
        ///Constructor for initailising values 
        ///</summary>
        public Radian(Point startPosition) : base(startPosition)
        {
            // The operand list is rebuilt with three entries: index 0 is the instruction slot
            // itself, 1 is S1 and 2 is D1, matching the prompts and mnemonic output below.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.Float;
            // The element spans one rung cell, so the end point is the start X plus one element
            // width on the same row.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1297;
            RetrieveMnemonicSymbolNameInfo();
        }
        ///<summary>
        ///Constructor for initailising values 
        ///</summary>
        public Radian(Point startPosition, OperandStruct firstOperand)
            : base(startPosition, firstOperand)
        {
            // This constructor takes a different coil type from the one used when placing a new
            // instruction, and it keeps whatever operand list the base constructor builds from the
            // given operand.
            coilType = 1052;
            RetrieveMnemonicSymbolNameInfo();
        }
        /// <summary>
        /// Getter funcion for the Operand Prompt 
        /// </summary>
        /// <param name="operandIndex">The index of the operand to which the data type will be applied</param>
        /// <returns> Prompt </returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch(operandIndex)
            {
                case 0:
                    return "";
                case 1:
                    return "S1";
                case 2:
                    return "D1";
                default:
                    return string.Empty;                    
            }
        }
        /// <summary>
        /// Appends the  Mnemonics like ld %dw5 rad %dw5 $l dw2 to a ladder instruction 
        /// </summary>
        /// <param name="mnemonicList"> Cosnsist of the Instruction list of a ladder program</param>
        /// <param name="LODInstruction">It will receive Mnemonic equivalent of this LODInstruction</param>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
        {
            // The first mnemonic carries the symbol with the data type suffix appended, followed
            // by one entry per operand in S1, D1 order; the order of these calls is the order the
            // compiled list receives them.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            return true;
        }
        /// <summary>
        /// Getter function for the Monitor Type
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="allocationNumber">The allocation number of the operand parameter</param>
        /// <returns> Montior type </returns>  
        public override int GetRawMonitorType(int operandIndex, String allocationNumber)
        {
            // An empty allocation number always gives BINARY, whatever the index; a null one would
            // throw here.
            if (allocationNumber.Length > 0)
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
            // Reached for an empty allocation or for any index above 2.
            return (int)MonitorTypes.USBin2Byte;
        }
        /// <summary>
        /// Getter Function for the Operand's DataType
        /// </summary>
        /// <param name="operandIndex">The index of the operand to which the data type will be applied</param>
        /// <returns> Enum of data type </returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // Index 0 and any index past D1 have no data type; both real operands share the
            // instruction's float type.
            switch (operandIndex)
            {
                case 1:
                    return dataType;
                case 2:
                    return dataType;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }
        /// <summary>
        /// Getter Function to return number of ladder slots being ocuupied by an operand 
        /// </summary>
        /// <param name="operandIndex">The index of the operand of whose the number of ladder slots occupied </param>
        /// <param name="symbolTable">Symbol Table</param>        
        /// <returns>The number of ladder slots ocuupied by the operand </returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // Index 0 takes no slot; every other index, including ones past D1, is counted as one
            // slot.
            switch (operandIndex)
            {
                case 0:
                    return 0;
                case 1:
                case 2:
                default:
                    return 1;
            }
        }
        
    }
}
