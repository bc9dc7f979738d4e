/*
 * Only forwards the symbol table and ladder file version to AdvancedInstructionSerializer, whose
 * reading and writing it inherits without any override.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    class EthernetInstructionSerializer : AdvancedInstructionSerializer
    {
        public EthernetInstructionSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion) { }
    }
}
