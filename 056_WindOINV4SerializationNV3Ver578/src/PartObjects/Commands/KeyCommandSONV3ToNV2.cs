using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.SerializationNV3Ver578.PartObjects.Commands
{
    /// <summary>
    /// Serializer for a key command that reads action ranges 3 and 4 itself.
    /// </summary>
    public class KeyCommandSONV3ToNV2 : VersionUpBase.PartObjects.KeyCommandSOBase
    {
        public KeyCommandSONV3ToNV2() : base()
        {
            
        }

        //Removed as a part of conversion from V3-Ver_578-to-V2 since this points to protocol Id of EThernet that is 0 in this case
        protected override void ReadActionDataRange34(BinaryReaderEx br)
        {
            this.m_ActionDataRange3Struct.m_iSrc_byte = br.ReadShort();
            this.m_ActionDataRange3Struct.m_iDst_byte = br.ReadShort();
            this.m_ActionDataRange3Struct.m_iInterface_no = br.ReadShort();
            this.m_ActionDataRange3Struct.m_byStation_no = br.ReadByte();
            this.m_ActionDataRange3Struct.m_byDummy4 = br.ReadByte();

            //added as a part of readind the data for Ethernet Destination = 0 
            if (m_ActionDataRange1Struct.m_iOnData == 65474 || m_ActionDataRange1Struct.m_iOnData == 65475)
            {
                // When the on-data is 65474 or 65475 and the interface is 3, the ethernet fields
                // are zeroed.
                if (this.m_ActionDataRange3Struct.m_iInterface_no == 3)
                {
                    this.m_ActionDataRange4Struct.ethernetDestination = 0;
                    this.m_ActionDataRange4Struct.userWebPageFlag = 0;
                    this.m_ActionDataRange4Struct.plcPort = 0;
                }
            }
            //End of adding Ethernet Destination

            if (this.m_ActionDataRange3Struct.m_iSrc_byte != 0)
                this.m_sSourcePath = br.ReadString();

            // A path string is present in the stream only when its byte count is non-zero, so the
            // counts must be read before the strings.
            if (this.m_ActionDataRange3Struct.m_iDst_byte != 0)
                this.m_sDestinationPath = br.ReadString();

        }
    }
}
