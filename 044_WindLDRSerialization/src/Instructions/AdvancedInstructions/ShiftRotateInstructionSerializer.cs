/*
 * Binds shift and rotate instructions to the advanced-instruction serializer without overrides,
 * keeping its base record layout.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    class ShiftRotateInstructionSerializer : AdvancedInstructionSerializer
    {
        public ShiftRotateInstructionSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {

        }
    }
}
