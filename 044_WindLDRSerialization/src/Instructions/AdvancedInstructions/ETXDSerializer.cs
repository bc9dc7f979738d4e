/*
 * Reads an instruction's operands from a binary stream and stores them on the rung element in file
 * order, resolving each against the shared symbol table. The first operand is looked up as DWORD
 * on FT1A PLCs and as Timer otherwise, and is added to the table when missing. Every later operand
 * goes through ValidateAndAddSymbol.
 */
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    public class ETXDSerializer : TXDSerializer
    {
        public ETXDSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
        }
        protected override void ReadAllOperands(System.IO.BinaryReader binaryReader, IRungElement rungElement)
        {
            // Each operand is an int length followed by its text, which ReadString reads; a zero
            // length means an empty slot.
            int operandCount = binaryReader.ReadInt32();
            int operandCountSrNo = 0;
            int operandLength = 0;

            for (int operandRead = 0; operandRead < operandCount; operandRead++)
            {
                operandLength = binaryReader.ReadInt32();
                if (operandLength == 0)
                {
                    // The slot counter still advances here, so later operands keep their file
                    // positions. For example, lengths 0, 4, 2 put an empty struct in slot 0 and
                    // symbols in slots 1 and 2, and the DWORD/Timer typing below then applies to
                    // none of them.
                    rungElement.SetOperand(operandCountSrNo++, new OperandStruct());
                }
                else
                {
                    string operand = ReadString(binaryReader, operandLength);
                    ISymbol symbol = null;
                    if (operandRead == 0)
                    {
                        EnumOperandFieldType operandFieldType = GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ? EnumOperandFieldType.DWORD : EnumOperandFieldType.Timer;
                        symbol = SymbolTable.Find(operand, operandFieldType, false);
                        if (symbol == null)
                        {
                            // A missing symbol is created with the operand text as its name and
                            // given the chosen type before it is added, so a later lookup of the
                            // same text with that type finds it.
                            symbol = new Symbol(operand, string.Empty, operand, true);
                            symbol.SetSymbolType(operandFieldType);

                            SymbolTable.Add(symbol);
                        }
                        symbol.SetIsUsed(true);
                    }
                    else
                    {
                        symbol = ValidateAndAddSymbol(operand, SymbolTable);
                    }

                    rungElement.SetOperand(operandCountSrNo++, RungElementSerializer.CreateOperandStruct(symbol));
                }
            }
        }
    }
}
