/*
 * Loads PID instruction operands from a binary stream into a rung element, slot by slot in file
 * order. The first operand is looked up as an LWORD symbol, added to the symbol table with that
 * type if missing, and then marked used. Every later operand goes through ValidateAndAddSymbol.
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
    public class PIDControlSerializer : AdvancedInstructionSerializer
    {
        public PIDControlSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
        }
        protected override void ReadAllOperands(System.IO.BinaryReader binaryReader, IRungElement rungElement)
        {
            int operandCount = binaryReader.ReadInt32();
            int operandCountSrNo = 0;
            int operandLength = 0;

            for (int operandRead = 0; operandRead < operandCount; operandRead++)
            {
                // A zero length marks an empty operand; any other value is how much text
                // ReadString takes next.
                operandLength = binaryReader.ReadInt32();
                if (operandLength == 0)
                {
                    // The counter advances even for empty slots, so positions match the file. If
                    // operand 0 is empty, no operand receives the LWORD lookup.
                    rungElement.SetOperand(operandCountSrNo++, new OperandStruct());
                }
                else
                {
                    string operand = ReadString(binaryReader, operandLength);
                    ISymbol symbol = null;
                    if (operandRead == 0)
                    {
                        symbol = SymbolTable.Find(operand, EnumOperandFieldType.LWORD, false);
                        if (symbol == null)
                        {
                            // A new symbol uses the operand text as its name and is typed LWORD
                            // before insertion, so repeated references to the same text resolve to
                            // this one entry.
                            symbol = new Symbol(operand, string.Empty, operand, true);
                            symbol.SetSymbolType(EnumOperandFieldType.LWORD);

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
