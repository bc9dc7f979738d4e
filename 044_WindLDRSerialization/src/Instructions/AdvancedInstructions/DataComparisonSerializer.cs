using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// A Serializer class for the Data comparison serializer
    /// </summary>
    class DataComparisonSerializer : AdvancedInstructionSerializer
    {
        /// <summary>
        /// Uses the advanced instruction layout unchanged.
        /// </summary>
        public DataComparisonSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        { 
        }
    }
}
