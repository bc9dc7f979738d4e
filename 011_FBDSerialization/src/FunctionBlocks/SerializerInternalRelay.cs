/*
 * Declares no overrides, so internal relay blocks are written and read only through
 * FunctionBlockSerializer's inherited members.
 */
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDSerialization.FunctionBlocks
{
    public class SerializerInternalRelay : FunctionBlockSerializer
    {
        public SerializerInternalRelay(ISymbolTable symbolTable) : base(symbolTable)
        {

        }
    }
}
