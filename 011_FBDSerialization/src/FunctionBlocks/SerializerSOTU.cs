/*
 * Declares no overrides, so SOTU blocks are written and read only through
 * FunctionBlockSerializer's inherited members.
 */
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDSerialization.FunctionBlocks
{
    internal class SerializerSOTU : FunctionBlockSerializer
    {
        public SerializerSOTU(ISymbolTable symbolTable) : base(symbolTable)
        {

        }
    }
}
