/*
 * Declares no overrides, so NOR blocks are written and read only through FunctionBlockSerializer's
 * inherited members.
 */
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDSerialization.FunctionBlocks
{
    public class SerializerNOR : FunctionBlockSerializer
    {
        public SerializerNOR(ISymbolTable symbolTable) : base(symbolTable)
        {

        }
    }
}
