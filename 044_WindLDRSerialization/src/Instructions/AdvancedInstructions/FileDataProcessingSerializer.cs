/*
 * Forwards the symbol table and ladder file version to AdvancedInstructionSerializer and inherits
 * all of its reading and writing unchanged.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    class FileDataProcessingSerializer : AdvancedInstructionSerializer
    {
        public FileDataProcessingSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion) { }
    }
}
