/*
 * Reads week programmer operands, giving the first special handling as the instruction's name
 * symbol.
 */
using System.IO;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class WeekProgrammerSerializer : AdvancedInstructionSerializer
    {
        public WeekProgrammerSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {

        }
        protected override void ReadAllOperands(BinaryReader binaryReader, IRungElement rungElement)
        {
            // The operand count comes first, then each operand as an Int32 length plus its string.
            int quantityOfStorage = binaryReader.ReadInt32();
            int currentStorageIndex = 0;
            int currentElementSize = 0;

            for (int index = 0; index < quantityOfStorage; index++)
            {
                currentElementSize = binaryReader.ReadInt32();

                // An empty operand still takes a storage slot, so the remaining operands keep
                // their indices.
                if (currentElementSize == 0)
                    rungElement.SetOperand(currentStorageIndex++, new OperandStruct());
                else
                {
                    string operandString = ReadString(binaryReader, currentElementSize);

                    ISymbol opdSymbol = null;
                    // Only the first operand is matched against INSTRUCTIONNAME symbols. A missing
                    // one is created from the string and added, so every week programmer using
                    // that name shares one symbol.
                    if (index == 0)
                    {
                        opdSymbol = SymbolTable.Find(operandString, EnumOperandFieldType.INSTRUCTIONNAME, false);
                        if (opdSymbol == null)
                        {
                            opdSymbol = new WindLDR.TagManager.Symbol(operandString, string.Empty, operandString, true);
                            opdSymbol.SetSymbolType(EnumOperandFieldType.INSTRUCTIONNAME);
                            SymbolTable.Add(opdSymbol);
                        }
                        // Marks the name used whether it was found or newly added.
                        opdSymbol.SetIsUsed(true);
                    }
                    else
                    {
                        // Remaining operands are resolved through the shared ValidateAndAddSymbol
                        // helper.
                        opdSymbol = ValidateAndAddSymbol(operandString, SymbolTable);
                    }

         
                    rungElement.SetOperand(currentStorageIndex++, CreateOperandStruct(opdSymbol));
                }
            }
        }

    }
}
