/*
 * Declares no overrides, so OR blocks are written and read only through FunctionBlockSerializer's
 * inherited members.
 */
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDSerialization.FunctionBlocks
{
    public class SerializerOR : FunctionBlockSerializer
    {
        public SerializerOR(ISymbolTable symbolTable) : base(symbolTable)
        {

        }
    }
}
