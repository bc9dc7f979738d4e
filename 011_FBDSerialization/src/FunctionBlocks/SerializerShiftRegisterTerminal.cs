/*
 * Declares no overrides, so shift register terminal blocks are written and read only through
 * FunctionBlockSerializer's inherited members.
 */
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace FBDSerialization.FunctionBlocks
{
    public class SerializerShiftRegisterTerminal : FunctionBlockSerializer
    {
        public SerializerShiftRegisterTerminal(ISymbolTable symbolTable) : base(symbolTable)
        {

        }
    }
}
