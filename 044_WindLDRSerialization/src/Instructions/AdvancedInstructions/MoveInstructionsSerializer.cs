/*
 * Only passes the symbol table and ladder file version to AdvancedInstructionSerializer,
 * inheriting its reading and writing as they are.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    class MoveInstructionsSerializer : AdvancedInstructionSerializer
    {
        public MoveInstructionsSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion){ }
    }
}
