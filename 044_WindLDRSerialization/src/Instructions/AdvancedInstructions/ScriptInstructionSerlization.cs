/*
 * Binds script instructions to the advanced-instruction serializer with no overrides, so they use
 * its base layout.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    class ScriptInstructionSerlization : AdvancedInstructionSerializer
    {
        public ScriptInstructionSerlization(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }
    }
}
