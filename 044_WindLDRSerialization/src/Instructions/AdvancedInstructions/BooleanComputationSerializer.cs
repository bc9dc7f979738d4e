using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Class for serializing boolean computation instructions
    /// </summary>
    internal class BooleanComputationSerializer : AdvancedInstructionSerializer
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public BooleanComputationSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
        }

        #endregion

    }
}
