using System.Collections.Generic;
using WindLDR.Globals.Functions;
using WindOINV3.CDC;

namespace WindOINV3.DeviceCommunication
{
    /// <summary>
    /// Holds the one port the sessions talk to a panel through: a TCP client to the panel's
    /// maintenance port (Ethernet), or the loopback listener the simulator connects to.
    /// </summary>
    public class PortManager
    {
        private const byte PortTypeEthernet = 3;

        private static PortManager m_Default;

        private Port m_pPort;
        private eProtocolType m_eProtocolType = eProtocolType.E_PROTO_NONE;
        private CommunicationCDC m_pCommunicationCDC;

        public static PortManager Default
        {
            get
            {
                if (m_Default == null)
                {
                    m_Default = new PortManager();
                }
                return m_Default;
            }
        }

        /// <summary>
        /// Set while a monitor or simulation session is running; the sessions then leave the
        /// error report of a failed open to their caller.
        /// </summary>
        public bool IsMonitor { get; set; }

        /// <summary>
        /// Opens the port the communication settings name; errorMessage tells why it failed.
        /// </summary>
        public bool OpenPort(CommunicationCDC communicationCDC, ref string errorMessage)
        {
            ClosePort(communicationCDC);
            m_pCommunicationCDC = communicationCDC;

            if (GlobalFunctions.IsSimulatorMode)
            {
                TCPIPPort tcpipPort = new TCPIPPort();
                if (tcpipPort.Initialize(communicationCDC, ref errorMessage))
                {
                    m_pPort = tcpipPort;
                }
            }
            else if (communicationCDC.m_byPortType == PortTypeEthernet)
            {
                EthernetPort ethernetPort = new EthernetPort();
                if (ethernetPort.Initialize(communicationCDC, ref errorMessage))
                {
                    m_pPort = ethernetPort;
                }
            }
            else
            {
                errorMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_IS_NOT_AVAILABLE_50");
            }
            return m_pPort != null;
        }

        public bool ClosePort(CommunicationCDC communicationCDC)
        {
            bool bRetVal = true;
            if (m_pPort != null)
            {
                bRetVal = m_pPort.DeInitialize();
                m_pPort = null;
            }
            return bRetVal;
        }

        public bool ReadFromPort(List<byte> buffer, uint numberOfBytesToRead, out uint numberOfBytesRead, ulong userTimeout, uint totalBytesToReceive = 0)
        {
            numberOfBytesRead = 0;
            return m_pPort != null && m_pPort.ReadBytes(buffer, numberOfBytesToRead, out numberOfBytesRead, userTimeout, totalBytesToReceive);
        }

        public bool WriteToPort(List<byte> buffer, int numberOfBytesToWrite, out uint numberOfBytesWritten, ulong userTimeout)
        {
            numberOfBytesWritten = 0;
            return m_pPort != null && m_pPort.WriteBytes(buffer, (uint)numberOfBytesToWrite, out numberOfBytesWritten, userTimeout, new OVERLAPPED());
        }

        /// <summary>
        /// Drops what the port has received and not yet read.
        /// </summary>
        public bool ClearMemoryInfo()
        {
            EthernetPort ethernetPort = m_pPort as EthernetPort;
            return ethernetPort == null || ethernetPort.FlushBuffers();
        }

        public void SetProtoType(eProtocolType protocolType)
        {
            m_eProtocolType = protocolType;
        }

        public void SetDefaultSettings(CommunicationCDC communicationCDC)
        {
            m_pCommunicationCDC = communicationCDC;
        }
    }
}
