/*
 * Declares no overrides, so NOT blocks are written and read only through FunctionBlockSerializer's
 * inherited members.
 */
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDSerialization.FunctionBlocks
{
    public class SerializerNOT : FunctionBlockSerializer
    {
        public SerializerNOT(ISymbolTable symbolTable) : base(symbolTable)
        {

        }
    }
}
