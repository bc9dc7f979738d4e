/*
 * Declares no overrides, so NAND blocks are written and read only through
 * FunctionBlockSerializer's inherited members.
 */
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDSerialization.FunctionBlocks
{
    public class SerializerNAND : FunctionBlockSerializer
    {
        public SerializerNAND(ISymbolTable symbolTable) : base(symbolTable)
        {

        }
    }
}
