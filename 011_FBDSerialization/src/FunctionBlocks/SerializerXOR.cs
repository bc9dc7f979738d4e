using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDSerialization.FunctionBlocks
{
    /// <summary>
    /// XOR gates have no extra data beyond the base serializer.
    /// </summary>
    public class SerializerXOR : FunctionBlockSerializer
    {
        public SerializerXOR(ISymbolTable symbolTable) : base(symbolTable)
        {

        }
    }
}
