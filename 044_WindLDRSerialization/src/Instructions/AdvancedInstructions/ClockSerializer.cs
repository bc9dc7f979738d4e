using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Serializer class for Clock instruction
    /// </summary>
    internal class ClockSerializer : AdvancedInstructionSerializer
    {
        #region Constructors

        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="symbolTable">the symbol table used for the tags in the instruction</param>
        public ClockSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
        }
        #endregion
    }
}
