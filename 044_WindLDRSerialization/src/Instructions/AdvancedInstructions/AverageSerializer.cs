using System.Linq;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using System.IO;
using WindLDR.DataClasses.Instructions;
using WindLDR.Globals.Enums;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// A seilaizer class for the avergae instruction.
    /// </summary>
    class AverageSerializer : CoordinateConversionInstructionSerializer
    {
        /// <summary>
        /// Adds nothing to the coordinate conversion layout on its own; its own fields are the
        /// trailing ones handled in Write and Read below.
        /// </summary>
        public AverageSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        { 
        }

        /// <summary>
        /// Saves the rung element to the buffer.
        /// </summary>
        /// <param name="rungElement">The Rung Element.</param>
        /// <param name="buffer">The buffer where to save the rung.</param>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        { 
            // The base layout has to be written first so that the two trailing integers land where
            // Read expects them after base.Read.
            base.Write(rungElement, buffer); 
            // Written as the repeat refresh value, which Read pulls back as the first integer
            // after the base data.
            buffer.Add((int)1);
            // Stands in the communication data slot, so it has to stay in step with what
            // ReadCommunicationData consumes.
            buffer.Add((int)0); 
            return true;
        }

        /// <summary>
        /// Reads a coil from the stream
        /// </summary>
        /// <param name="coilType">The type of the coil, as loaded from the file</param>
        /// <param name="binaryReader">The stream</param>
        /// <returns>The IRungElement after it has been loaded</returns>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = base.Read(coilType, binaryReader);
            // Files below version 8 end after the base data, so reading further would run into the
            // next element.
            if (this.LadderFileVersion >= 8)
            {
                // Read only to advance the stream; the value is not kept on the element.
                int repeatRefresh = binaryReader.ReadInt32();
                this.ReadCommunicationData(binaryReader, rungElement);
            }
            return rungElement;
        }
    }
}
