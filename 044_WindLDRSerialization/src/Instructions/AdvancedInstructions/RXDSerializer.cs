/*
 * Serializes receive instructions with the TXD layout, inheriting its communication-data read and
 * write unchanged.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class RXDSerializer : TXDSerializer
    {
        public RXDSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }
    }
}
