/*
 * Declares no overrides, so output blocks are written and read only through
 * FunctionBlockSerializer's inherited members.
 */
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDSerialization.FunctionBlocks
{
    public class SerializerOutput : FunctionBlockSerializer
    {
        public SerializerOutput(ISymbolTable symbolTable) : base(symbolTable)
        {

        }
    }
}
