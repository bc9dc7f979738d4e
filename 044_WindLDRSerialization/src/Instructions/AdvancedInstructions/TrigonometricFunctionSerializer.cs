/*
 * Binds trigonometric instructions to the advanced-instruction serializer without overrides,
 * keeping its base record layout.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    class TrigonometricFunctionSerializer : AdvancedInstructionSerializer
    {
        public TrigonometricFunctionSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }
    }
}
