using System.Collections.Generic;
using WindOINV3.CDC;

namespace WindOINV3.DeviceCommunication
{
    /// <summary>
    /// Network layer of the panel protocol: a 14-byte routing header in front of the application
    /// header (frame version, reserved, size high and low byte counting the whole frame,
    /// destination and source device numbers, forwarding network and device numbers, sender
    /// network and device numbers, four reserved bytes).
    /// </summary>
    public class NetworkLayer : PacketDecorator
    {
        private const byte ProtocolFrameVersion = 0x01;
        private const byte Reserved = 0x00;
        private const int HeaderSize = 14;

        private DeviceCDC m_pDeviceCDC;
        private byte m_byDestinationDeviceNumber = 0x00;
        private byte m_bySourceDeviceNumber = 0x01;
        private byte m_byForwardNetworkNumber = (byte)eFwdNetNum.kHMI;

        public NetworkLayer(PacketDecorator pLyrIntrfce, DeviceCDC deviceCDC) : base(pLyrIntrfce)
        {
            m_pDeviceCDC = deviceCDC;
        }

        public override void SetFwdNetNum(eFwdNetNum fwdNetNum)
        {
            m_byForwardNetworkNumber = (byte)fwdNetNum;
            base.SetFwdNetNum(fwdNetNum);
        }

        /// <summary>
        /// The forwarding device is the panel's device number when the packet is forwarded to
        /// another network, else 0.
        /// </summary>
        private byte ForwardDeviceNumber
        {
            get
            {
                return (m_byForwardNetworkNumber != (byte)eFwdNetNum.kHMI && m_pDeviceCDC != null) ? m_pDeviceCDC.m_byDeviceNoL : (byte)0;
            }
        }

        public override bool EncodePacket(List<byte> buffer, bool isCalculateCount = true)
        {
            int size = buffer.Count + HeaderSize;
            buffer.InsertRange(0, new byte[HeaderSize]
            {
                ProtocolFrameVersion, Reserved, (byte)((size & 0xFF00) >> 8), (byte)(size & 0x00FF),
                m_byDestinationDeviceNumber, m_bySourceDeviceNumber, m_byForwardNetworkNumber, ForwardDeviceNumber,
                Reserved, Reserved, Reserved, Reserved, Reserved, Reserved
            });
            return base.EncodePacket(buffer, isCalculateCount);
        }

        /// <summary>
        /// A reply carries the device numbers swapped; the header is removed only from a valid
        /// reply.
        /// </summary>
        public override bool DecodePacket(List<byte> buffer, bool isCalculateCount = true)
        {
            if (!base.DecodePacket(buffer, isCalculateCount) || buffer.Count < HeaderSize)
            {
                return false;
            }
            bool bIsValidPacket = buffer[0] == ProtocolFrameVersion
                && buffer.Count == ((buffer[2] << 8) | buffer[3])
                && buffer[4] == m_bySourceDeviceNumber
                && buffer[5] == m_byDestinationDeviceNumber
                && buffer[6] == m_byForwardNetworkNumber;
            if (bIsValidPacket)
            {
                buffer.RemoveRange(0, HeaderSize);
            }
            return bIsValidPacket;
        }
    }
}
