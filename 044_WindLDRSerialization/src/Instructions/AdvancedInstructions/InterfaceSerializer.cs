using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// A seilaizer class for the interface instruction.
    /// </summary>
    class InterfaceSerializer : AdvancedInstructionSerializer
    {        
        /// <summary>
        /// Adds a repeat refresh integer and communication data after the base layout when writing.
        /// </summary>
        public InterfaceSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion){ }
        /// <summary>
        /// Saves the rung element to the buffer.
        /// </summary>
        /// <param name="rungElement">The Rung Element.</param>
        /// <param name="buffer">The buffer where to save the rung.</param>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        { 
            // Base data first, then the refresh value and communication data, matching the order
            // used by the other serializers.
            base.Write(rungElement, buffer); 
            buffer.Add((int)1);
            WriteCommunicationData(buffer,rungElement);
            return true;
        }
    }
}
