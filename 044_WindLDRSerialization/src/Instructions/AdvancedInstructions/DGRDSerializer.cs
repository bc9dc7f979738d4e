/*
 * Reads a DGRD interface element and its operands from a binary ladder stream. Read runs
 * base.Read, and for ladder file version 8 or later it then reads an Int32 count and the
 * communication data. The operand override resolves length-prefixed strings to symbols. The first
 * one is typed as a BCD or BIN display from its prefix, and all others go to ValidateAndAddSymbol.
 */
using System.IO;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using WindLDR.Globals.Enums;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class DGRDSerializer : InterfaceSerializer
    {
        public DGRDSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
        }

        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = base.Read(coilType, binaryReader);

            // For example, a version 7 file reads nothing more and leaves the stream where
            // base.Read left it. Version 8 and above read the four-byte count and then the
            // communication block.
            if (LadderFileVersion >= 8)
            {
                // Read Number of Bytes to follow
                int byteCount = binaryReader.ReadInt32();

                ReadCommunicationData(binaryReader, rungElement);
            }

            return rungElement;
        }

        protected override void ReadAllOperands(BinaryReader binaryReader, IRungElement rungElement)
        {
            // Each operand is an Int32 length followed by that many bytes of text. A zero length
            // stores an empty OperandStruct, and opIndex stays equal to i.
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
                        // The prefix test is case-sensitive and looks only at the start. "BCD4"
                        // becomes BCDDisplay, while "bcd4" or "BIN2" become BINDisplay.
                        EnumOperandFieldType type = operandText.StartsWith("BCD") ?
                            EnumOperandFieldType.BCDDisplay : EnumOperandFieldType.BINDisplay;
                        // A symbol with this text and the chosen display type is looked up first.
                        // If none is found, one is created, typed and added to the table, and
                        // either way it is marked used.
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
