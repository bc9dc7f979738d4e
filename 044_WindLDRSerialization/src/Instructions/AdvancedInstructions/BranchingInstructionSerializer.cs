using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Serializer for Stack Pop/Push,Restore Carry/ Save Carry and two output connect
    /// </summary>
    internal class BranchingInstructionSerializer : AdvancedInstructionSerializer
    {
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public BranchingInstructionSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
        }
        #endregion
    }
}
