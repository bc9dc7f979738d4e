/*
 * Reads a display interface element whose trailing communication data exists only from ladder file
 * version 10 on. Operands are length-prefixed strings resolved to symbols in SymbolTable. Index 0
 * gets BCDDisplay or BINDisplay from its "BCD" prefix, index 3 is typed Timer, and every other
 * index goes through ValidateAndAddSymbol. Each operand, resolved or empty, is stored at its own
 * position on the rung element.
 */
using System.IO;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using WindLDR.Globals.Enums;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class DisplaySerializer : InterfaceSerializer
    {
        public DisplaySerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
        }

        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = base.Read(coilType, binaryReader);

            // Below version 10 the method returns right after base.Read. From 10 on, an Int32
            // count comes before the communication data, and reading it puts the reader at the
            // start of that data. For example, version 9 returns at once, while version 10 reads
            // four bytes and then the block.
            if (LadderFileVersion >= 10)
            {
                // Read Number of Bytes to follow
                int byteCount = binaryReader.ReadInt32();

                ReadCommunicationData(binaryReader, rungElement);
            }
            return rungElement;
        }

        protected override void ReadAllOperands(BinaryReader binaryReader, IRungElement rungElement)
        {
            // The layout is an Int32 count, then for each operand an Int32 length and that many
            // bytes of text. A zero length yields an empty OperandStruct.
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

                    // First operand of serialization is Out which can be BCD or BIN in WVA format
                    if (i == 0)
                    {
                        // The prefix test is case-sensitive. "BCD2" maps to BCDDisplay, and any
                        // other text, including "bcd2", maps to BINDisplay.
                        EnumOperandFieldType type = operandText.StartsWith("BCD") ?
                            EnumOperandFieldType.BCDDisplay : EnumOperandFieldType.BINDisplay;
                        // A matching symbol of the chosen display type is reused. Otherwise one is
                        // created, typed and added, and in both cases it is marked used.
                        symbol = SymbolTable.Find(operandText, type, false);
                        if (symbol == null)
                        {
                            symbol = new Symbol(operandText, string.Empty, operandText, false);
                            symbol.SetSymbolType(type);
                            SymbolTable.Add(symbol);
                        }
                        symbol.SetIsUsed(true);
                    }
                    else if (i == 3)
                    {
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

                    // opIndex tracks i, so an operand at index 3 lands in slot 3 even when earlier
                    // slots were empty.
                    rungElement.SetOperand(opIndex++, CreateOperandStruct(symbol));
                }
            }
        }
    }
}
