/*
 * Reads the operand list of a CVDT data-conversion element from a binary ladder stream, replacing
 * the operand step of DataConversionSerializer. Each operand is a length-prefixed string. It is
 * resolved to a symbol in the shared SymbolTable and stored on the rung element in file order. The
 * first operand is always given the Timer symbol type, and every later one goes through
 * ValidateAndAddSymbol.
 */
using System.IO;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using WindLDR.Globals.Enums;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class CVDTSerializer : DataConversionSerializer
    {
        public CVDTSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
        }

        protected override void ReadAllOperands(BinaryReader binaryReader, IRungElement rungElement)
        {
            // The layout is an Int32 operand count, then for each operand an Int32 byte length
            // followed by that many bytes of text, read with ReadString.
            int operands = binaryReader.ReadInt32();
            // opIndex advances in both branches, so it always equals i, and an empty slot keeps
            // later operands at their own positions.
            int opIndex = 0;
            int bytesLength = 0;

            for (int i = 0; i < operands; ++i)
            {
                bytesLength = binaryReader.ReadInt32();
                if (bytesLength == 0)
                {
                    // A zero length reads no text and stores an empty OperandStruct at this index.
                    rungElement.SetOperand(opIndex++, new OperandStruct());
                }
                else
                {
                    string operandText = ReadString(binaryReader, bytesLength);
                    ISymbol symbol = null;
                    // First operand of CVDT Serialization is Out which is considered of type as TMR
                    // because of double word in WVA format
                    if (i == 0)
                    {

                        // An existing Timer symbol with this text is reused. Otherwise a new one
                        // built from the text is typed Timer and added to the table, and either
                        // way it is marked used.
                        symbol = SymbolTable.Find(operandText, EnumOperandFieldType.Timer, false);
                        if (symbol == null)
                        {
                            symbol = new Symbol(operandText, string.Empty, operandText, false);
                            symbol.SetSymbolType(EnumOperandFieldType.Timer);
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
