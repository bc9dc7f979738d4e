/*
 * Declares no overrides, so AND blocks are written and read only through FunctionBlockSerializer's
 * inherited members.
 */
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDSerialization.FunctionBlocks
{
    public class SerializerAND : FunctionBlockSerializer
    {
        public SerializerAND(ISymbolTable symbolTable) : base(symbolTable)
        {

        }
    }
}
