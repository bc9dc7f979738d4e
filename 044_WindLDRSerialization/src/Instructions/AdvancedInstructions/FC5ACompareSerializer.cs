/*
 * Reads the operands of an FC5A compare element, replacing the operand step of
 * DataComparisonSerializer. Here the special case depends on the operand's text, not its position.
 * An operand spelled exactly "AND" or "OR", at any index, becomes a CompareAll or CompareAny
 * symbol. All other text is passed to ValidateAndAddSymbol.
 */
using System.IO;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using WindLDR.Globals.Enums;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class FC5ACompareSerializer : DataComparisonSerializer
    {
        public FC5ACompareSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
        }

        protected override void ReadAllOperands(BinaryReader binaryReader, IRungElement rungElement)
        {
            // The layout is an Int32 count, then for each operand an Int32 length and that many
            // bytes of text. A zero length stores an empty OperandStruct.
            int operands = binaryReader.ReadInt32();
            int opIndex = 0;
            int bytesLength = 0;

            for (int i = 0; i < operands; ++i)
            {
                bytesLength = binaryReader.ReadInt32();
                if (bytesLength == 0)
                {
                    rungElement.SetOperand(opIndex++, new OperandStruct());
                }
                else
                {
                    string operandText = ReadString(binaryReader, bytesLength);
                    ISymbol symbol = null;
                    // Equals is exact and case-sensitive, so "and" or "Or" fall through to
                    // ValidateAndAddSymbol.
                    if ((operandText.Equals("AND") || operandText.Equals("OR")))
                    {
                        // "AND" maps to CompareAll and "OR" to CompareAny. The symbol is found
                        // with that type or else created, typed and added, and then it is marked
                        // used.
                        EnumOperandFieldType type = (operandText.Equals("AND") ? EnumOperandFieldType.CompareAll : EnumOperandFieldType.CompareAny);
                        symbol = SymbolTable.Find(operandText, type, false);
                        if (symbol == null)
                        {
                            symbol = new Symbol(operandText, string.Empty, operandText, false);
                            symbol.SetSymbolType(type);
                            SymbolTable.Add(symbol);
                        }
                        symbol.SetIsUsed(true);
                    }
                    else
                    {
                        symbol = ValidateAndAddSymbol(operandText, SymbolTable);
                    }
                    rungElement.SetOperand(opIndex++, CreateOperandStruct(symbol));
                }

            }
        }
    }
}
