/*
 * Reads the operands of an intelligent-module instruction, on top of
 * AdvancedInstructionSerializer. Each length-prefixed operand string becomes a symbol in
 * SymbolTable. The first is typed as a read or write interlock and all others go through
 * ValidateAndAddSymbol. The results are stored on the rung element in file order, and empty slots
 * are kept at their positions.
 */
using System.IO;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using WindLDR.Globals.Enums;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class IntelligentModuleSerializer : AdvancedInstructionSerializer
    {
        public IntelligentModuleSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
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
                    // First operand is the READ or WRITE interlock
                    if (i == 0)
                    {
                        // Only the exact, case-sensitive text "READ" yields READInterLock. Any
                        // other text, such as "WRITE" or "read" or something unrelated, yields
                        // WRITEInterLock.
                        EnumOperandFieldType type =
                            operandText.Equals("READ") ?
                            EnumOperandFieldType.READInterLock : EnumOperandFieldType.WRITEInterLock;
                        // An interlock symbol of the chosen type with this text is reused.
                        // Otherwise one is created, typed and added to the table, and either way
                        // it is marked used.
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
