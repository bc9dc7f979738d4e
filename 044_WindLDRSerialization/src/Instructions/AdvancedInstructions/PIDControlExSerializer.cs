/*
 * Extends the PID control serializer with a communication-data section that follows the base
 * instruction record.
 */
using System.IO;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;


namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    public class PIDControlExSerializer : PIDControlSerializer
    {
        public PIDControlExSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = base.Read(coilType, binaryReader);
          
            // Records from ladder versions below 10 end after the base data, so the extra section
            // is read only from version 10 on.
            if (LadderFileVersion >= 10) 
            {

                // The Int32 flag is consumed and ignored, and the communication data is read
                // regardless of its value.
                binaryReader.ReadInt32(); 
                ReadCommunicationData(binaryReader, rungElement);
            }
            return rungElement;
        }



        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            base.Write(rungElement, buffer);

                // Written unconditionally, so every saved record carries flag 1 and the
                // communication data.
                int communicationDataAvailable = 1;
                buffer.Add(communicationDataAvailable);
                WriteCommunicationData(buffer, rungElement);
            
            return true;

        }


    }



}
