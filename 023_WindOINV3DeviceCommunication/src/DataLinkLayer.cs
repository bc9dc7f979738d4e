/*
 * Sits in the packet decorator chain as the link layer. SetPort records the port in use, and
 * DecodePacket and EncodePacket leave the buffer untouched and report it valid.
 */
using System.Collections.Generic;
using WindOINV3.Common;

namespace WindOINV3.DeviceCommunication
{
    public class DataLinkLayer : PacketDecorator
    {
        private ePortType m_PortInUse;
        public DataLinkLayer(PacketDecorator pLyrIntrfce) : base(pLyrIntrfce) { }

        private short calculate_crc(byte[] src_buf, int src_data_length)
        {
            short usCRC = 0;  

            return usCRC;
        }

        public override void SetPort(ePortType PortInUse)
        {
            m_PortInUse = PortInUse;
        }

        public override bool DecodePacket(List<byte> buffer, bool isCalculateCount = true)
        {
            bool bIsValidPacket = true;
            // For USB, and for every other port since the switch has only a default case, the
            // buffer passes through unchanged and the result stays true.
            if (m_PortInUse != ePortType.kUSB)
            {
                switch (m_PortInUse)
                {
                    default:
                        break;
                }    
            }
            return bIsValidPacket;
        }

        public override bool EncodePacket(List<byte> buffer, bool isCalculateCount = true)
        {
            bool bIsValidPacket = true;
            if (m_PortInUse != ePortType.kUSB)
            {
                switch (m_PortInUse)
                {
                    default:
                        break;
                }
            }
            return bIsValidPacket;
        }
    }
}
