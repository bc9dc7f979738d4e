using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDSerialization.FunctionBlocks
{
    /// <summary>
    /// XNOR gates have no extra data beyond the base serializer.
    /// </summary>
    public class SerializerXNOR : FunctionBlockSerializer
    {
        public SerializerXNOR(ISymbolTable symbolTable) : base(symbolTable)
        {

        }
    }
}
