/*
 * Declares no overrides, so special internal relay input terminal blocks are written and read only
 * through FunctionBlockSerializer's inherited members.
 */
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDSerialization.FunctionBlocks
{
    public class SerializerSpecialInternalRelayInputTerminal : FunctionBlockSerializer
    {
        public SerializerSpecialInternalRelayInputTerminal(ISymbolTable symbolTable) : base(symbolTable)
        {

        }

    }

}
