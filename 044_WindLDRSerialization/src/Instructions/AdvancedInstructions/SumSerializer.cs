/*
 * Reads the operands of an arithmetic element whose first operand is an add or subtract option
 * rather than an address or constant. Every later operand goes through the shared symbol
 * validation, and each operand fills the next slot in stream order.
 */
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    class SumSerializer : BinaryArithmeticSerializer
    {
        public SumSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            :
            base(symbolTable, ladderFileVersion)
        {
        }

        protected override void ReadAllOperands(BinaryReader binaryReader, IRungElement rungElement)
        {
            int count = binaryReader.ReadInt32();
            int operCounter = 0;
            int length = 0;
            for (int operandCount = 0; operandCount < count; operandCount++)
            {
                length = binaryReader.ReadInt32();
                // A zero length still takes a slot, so later operands keep their positions.
                if (length == 0)
                {
                    rungElement.SetOperand(operCounter++, new OperandStruct());
                }
                else
                {
                    var operand = ReadString(binaryReader, length);
                    ISymbol operandSymbol = null;
                    if (operandCount == 0)
                    {
                        // Only the exact text "ADD" gives the add option. Any other first operand,
                        // such as "SUB", is typed as the subtract option.
                        var fieldType = operand.Equals("ADD") ? EnumOperandFieldType.Add_Option : EnumOperandFieldType.Sub_Option;
                        // The option symbol is reused if the table already holds it under that
                        // field type. Otherwise it is created and added once, so later rungs find
                        // the same entry.
                        operandSymbol = SymbolTable.Find(operand, fieldType, false);
                        if (operandSymbol == null)
                        {
                            operandSymbol = new Symbol(operand, string.Empty, operand, true);
                            operandSymbol.SetSymbolType(fieldType);
                            SymbolTable.Add(operandSymbol);
                        }
                        operandSymbol.SetIsUsed(true);
                    }
                    else
                    {
                        operandSymbol = ValidateAndAddSymbol(operand, SymbolTable);
                    }
                    rungElement.SetOperand(operCounter++, CreateOperandStruct(operandSymbol));
                }
            }
        }
    }
}
