/*
 * Declares no overrides, so SOTD blocks are written and read only through
 * FunctionBlockSerializer's inherited members.
 */
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDSerialization.FunctionBlocks
{
    internal class SerializerSOTD : FunctionBlockSerializer
    {
        public SerializerSOTD(ISymbolTable symbolTable) : base(symbolTable)
        {

        }
    }
}
