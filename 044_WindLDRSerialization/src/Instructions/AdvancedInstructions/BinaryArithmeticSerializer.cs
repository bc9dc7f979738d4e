using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Class for serializing binary arithmetic instructions
    /// </summary>
    internal class BinaryArithmeticSerializer : AdvancedInstructionSerializer
    {
        #region Constructors

        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="symbolTable">the symbol table for the tag used in the instructions for code mapping</param>
        public BinaryArithmeticSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
        }
        #endregion
    }
}
