using WindOINV3.Business.Device.USBDeviceCommunication;
using WindOINV3.CDC;

namespace WindOINV3.DeviceCommunication
{
    /// <summary>
    /// The session with a panel on USB (DeviceCommunicationManager opens it for the USB and the
    /// PLC pass-through ports): the panel commands go through the USB device API; the
    /// operations it does not do answer false, as Session declares them.
    /// </summary>
    class HGxGUSBSession : Session
    {
        public USBDeviceAPI m_DeviceAPI = new USBDeviceAPI();

        public HGxGUSBSession(CommunicationCDC communicationCDC)
            : base(communicationCDC)
        {
            m_DeviceAPI.Initialize(m_DeviceCDC);
            m_kCurrentProtocol = eProtocolType.USB;
        }

        public override void InitializeDeviceTransactionAPI()
        {
            m_DeviceAPI.Initialize(m_DeviceCDC);
        }

        public override void SetCurrentProtocol(eProtocolType kProtoType)
        {
            m_kCurrentProtocol = kProtoType;
            m_DeviceAPI.SetProtocol(kProtoType);
        }

        /// <summary>
        /// Opens the port and binds the device API to this session, as the Ethernet session does.
        /// </summary>
        public override bool Connect()
        {
            if (!OpenPort())
            {
                return false;
            }
            m_DeviceAPI.SetSession(this);
            m_DeviceAPI.SetProtocol(m_kCurrentProtocol);
            return true;
        }
    }
}
