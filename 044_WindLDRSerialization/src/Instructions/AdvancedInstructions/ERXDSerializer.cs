/*
 * Reuses ETXDSerializer's operand reading unchanged, passing the symbol table and file version
 * through.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    public class ERXDSerializer : ETXDSerializer
    {
        public ERXDSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
        }
    }
}
