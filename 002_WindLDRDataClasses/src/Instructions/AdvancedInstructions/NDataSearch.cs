/*
 * Describes a search instruction with operands S1, S2, S3 and D1 after the type operand at index
 * 0. The data type, Bit by default, sets the monitor formats and data types of S1 and S2, while S3
 * and D1 are always bit-monitored. When S3 is a constant, it gives the number of operands S2
 * occupies, written in decimal or as hexadecimal after a '$'. AppendMnemonic writes the symbol
 * with its data-type suffix, followed by the four operands in order.
 */
using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// CommonClasses.DataClasses.Instructions.AdvancedInstructions.NDataSearch :
    /// </summary>
    [Serializable()]
    public class NDataSearch : AdvancedInstruction
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="startPosition"></param>
        public NDataSearch(Point startPosition)
            : base(startPosition)
        {
            // Five slots: 0 is the type operand, then S1, S2, S3 and D1 at indexes 1 to 4.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            // Bit is the starting type; whatever type the instruction holds feeds the S1 and S2
            // cases below.
            dataType = Globals.Enums.EnumDataTypes.Bit;

            endPosition = new Point(
                GetStartPosition(0).X + GetRungElementSize().Width,
                GetEndPosition(0).Y);

            coilType = (int)CoilTypes.NDataSearch;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// GetRawMonitorType
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="allocationNumber"></param>
        /// <returns></returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                    // S1 and S2 map the data type to a monitor format. Float is handled here and
                    // gives a 4-byte float format; any other unlisted type breaks out to
                    // UnknownUnit.
                    switch (GetDataType())
                    {
                        case Globals.Enums.EnumDataTypes.Bit:
                            return Globals.Constants.MonitorTypes.Bit;

                        case Globals.Enums.EnumDataTypes.CHAR:
                            return Globals.Constants.MonitorTypes.OneByte;

                        case Globals.Enums.EnumDataTypes.Word:
                            return Globals.Constants.MonitorTypes.USDec2Byte;

                        case Globals.Enums.EnumDataTypes.Double:
                            return Globals.Constants.MonitorTypes.USDec4Byte;

                        case Globals.Enums.EnumDataTypes.Float:
                            return Globals.Constants.MonitorTypes.Float4Byte;
                    }
                    break;

                // S3 and D1 monitor as bits whatever the data type.
                case 3:
                case 4:
                    return Globals.Constants.MonitorTypes.Bit;
            }

            return Globals.Constants.MonitorTypes.UnknownUnit;
        }

        /// <summary>
        /// GetOperandPrompt
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                // Prompts cover indexes 1 to 4; index 0 and others return an empty string.
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "S3";
                case 4:
                    return "D1";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// GetOperandFieldType
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override Globals.Enums.EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // Index 0 is a TYPE field; every other index, including out-of-range ones, is
            // VARIABLE.
            if (operandIndex == 0)
            {
                return Globals.Enums.EnumOperandFieldType.TYPE;
            }
            else
            {
                return Globals.Enums.EnumOperandFieldType.VARIABLE;
            }
        }

        /// <summary>
        /// AppendMnemonic
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="LODInstruction"></param>
        /// <returns></returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The symbol mnemonic carries no allocation number; the four operand mnemonics follow
            // in order S1, S2, S3, D1.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            return true;
        }

        /// <summary>
        /// GetNumberOfOcupiedOperands
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="symbolTable"></param>
        /// <returns></returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                // S1 and S3 each occupy one operand.
                case 1:
                case 3:
                    return 1;
                case 2:
                    {
                        int nSourceOperandSize = 1;

                        // S2's span is read from S3's text, so it follows any change to S3. If S3
                        // is not a constant, the span stays 1.
                        string operandAllocationNumber = GetOperand(3).AllocationNumber;

                        if (Globals.Functions.GlobalFunctions.GetOperandType(operandAllocationNumber) == Globals.Enums.EnumOperandTypes.Constant)
                        {
                            // A leading '$' marks hexadecimal, so "$10" gives 16, while "10" is
                            // read as decimal 10. Convert.ToInt32 throws a FormatException if the
                            // digits are not valid in the chosen base.
                            if (operandAllocationNumber[0] == '$')
                            {
                                nSourceOperandSize = Convert.ToInt32(operandAllocationNumber.Substring(1), 16);
                            }
                            else
                            {
                                nSourceOperandSize = Convert.ToInt32(operandAllocationNumber, 10);
                            }
                        }

                        return nSourceOperandSize;
                    }
                case 4:
                    // D1 occupies two operands.
                    return 2;
            }
            // Index 0 and indexes past D1 occupy none.
            return 0;
        }

        /// <summary>
        /// GetDataTypeOfEachOperand
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override Globals.Enums.EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return dataType;
                case 2:
                    // S2 takes the instruction's data type only when S3 is a digit string, and is
                    // ANY otherwise. This test differs from the constant test used for S2's span
                    // in GetNumberOfOcupiedOperands.
                    if (Globals.Functions.GlobalFunctions.IsDigitString(GetOperand(3).AllocationNumber))
                    {
                        return dataType;
                    }
                    else
                    {
                        return Globals.Enums.EnumDataTypes.ANY;
                    }
                case 3:
                // S3 and D1 are always bit-typed.
                case 4:
                    return Globals.Enums.EnumDataTypes.Bit;
                default:
                    return Globals.Enums.EnumDataTypes.NoDataType;
            }
        }
    }

}
