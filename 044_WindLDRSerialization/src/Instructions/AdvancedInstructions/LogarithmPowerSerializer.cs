using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// A seraliaer for the Logarthim instruciton.
    /// </summary>
    class LogarithmPowerSerializer : AdvancedInstructionSerializer
    {
        /// <summary>
        /// Uses the advanced instruction layout unchanged.
        /// </summary>
        public LogarithmPowerSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        { 
        }
    }
}
