/*
 * Passes the symbol table and ladder file version to AdvancedInstructionSerializer and inherits
 * its reading and writing unchanged.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    class DataConversionSerializer : AdvancedInstructionSerializer
    {
        public DataConversionSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion) { }
    }
}
