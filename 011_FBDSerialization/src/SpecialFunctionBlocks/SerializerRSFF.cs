using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDSerialization.SpecialFunctionBlocks
{
    /// <summary>
    /// Adds no data of its own; it relies entirely on the base serializer behaviour.
    /// </summary>
    public class SerializerRSFF : FunctionBlockSerializer
    {
        /// <summary>
        /// Initializes an instance of the <see cref="SerializerRSFF"/> class.
        /// </summary>
        /// <param name="symbolTable">The symbol table.</param>
        public SerializerRSFF(ISymbolTable symbolTable)
            : base(symbolTable)
        {
        }
    }
}
