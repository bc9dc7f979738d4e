/*
 * Reads a character-display interface element. base.Read parses the record first, and then an
 * Int32 count and the communication data are read, since they always follow it in the stream. The
 * operand override resolves each length-prefixed operand string to a symbol. The fourth operand
 * (index 3) is given the Timer type, and all the others are passed to ValidateAndAddSymbol.
 */
using System.IO;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using WindLDR.Globals.Enums;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class CharacterDisplaySerializer : InterfaceSerializer
    {
        public CharacterDisplaySerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
        }

        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = base.Read(coilType, binaryReader);

            // Read Number of Bytes to follow
            int byteCount = binaryReader.ReadInt32();

            // The count is read only to move the reader to the start of the communication data.
            // Unlike the DGRD and display readers, no file-version check gates this step here.
            ReadCommunicationData(binaryReader, rungElement);
            return rungElement;
        }

        protected override void ReadAllOperands(BinaryReader binaryReader, IRungElement rungElement)
        {
            // The layout is an Int32 count, then for each operand an Int32 length and that many
            // bytes of text. A zero length yields an empty OperandStruct at that index.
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
                    // Only index 3 is special. With fewer than four operands, or an empty fourth
                    // one, no Timer lookup takes place.
                    if (i == 3)
                    {
                        // A Timer symbol with this text is reused if it is present, or else
                        // created, typed Timer and added to the table. It is marked used in both
                        // cases.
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
