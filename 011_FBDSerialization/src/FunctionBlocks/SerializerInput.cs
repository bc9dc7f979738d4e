/*
 * Declares no overrides, so input blocks are written and read only through
 * FunctionBlockSerializer's inherited members.
 */
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDSerialization.FunctionBlocks
{
    public class SerializerInput : FunctionBlockSerializer
    {
        public SerializerInput(ISymbolTable symbolTable) : base(symbolTable)
        {

        }
    }
}
