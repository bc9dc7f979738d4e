/*
 * Serializes transmit instructions as the common advanced-instruction record followed by an Int32
 * flag and communication data. RXDSerializer reuses this layout unchanged.
 */
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    public class TXDSerializer : AdvancedInstructionSerializer
    {

        public TXDSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion) { }



        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement currentRungElement = base.Read(coilType, binaryReader);

            // The flag saved as 1 is consumed without being checked, because the communication
            // data always follows it.
            binaryReader.ReadInt32(); 
            ReadCommunicationData(binaryReader, currentRungElement);
            return currentRungElement;

        }



        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            base.Write(rungElement, buffer);
       
            // Always written, keeping the layout that Read expects.
            int communicationDataAvailable = 1;
            buffer.Add(communicationDataAvailable);
            WriteCommunicationData(buffer, rungElement);

            return true;

        }
    }

}
