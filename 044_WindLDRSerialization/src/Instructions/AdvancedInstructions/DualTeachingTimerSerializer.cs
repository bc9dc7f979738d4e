/*
 * Adds no serialization logic: it passes the symbol table and ladder file version to
 * AdvancedInstructionSerializer and inherits its reading and writing.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    class DualTeachingTimerSerializer : AdvancedInstructionSerializer
    {
        public DualTeachingTimerSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        { 
        }
    }
}
