namespace WindLDR.Globals.PLCCommunication
{
    /// <summary>
    /// The communication settings of the program (Communication Settings dialog, WINDLDR.ini):
    /// the chosen connection and the settings of the serial (and USB) and the Ethernet
    /// connection. The serialiser reads and writes them; the protocols read them.
    /// </summary>
    public class CommunicationSettings
    {
        public enum ConnectionType
        {
            Serial,
            Ethernet,
            USB,
        }

        public enum NetWork
        {
            OneToOne,
            OneToN,
        }

        public enum Parity
        {
            None,
            Even,
            Odd,
        }

        public enum EthernetType
        {
            Ethernet,
            EtherLite,
        }

        /// <summary>
        /// Settings of the serial port, used for USB too.
        /// </summary>
        public class Serial
        {
            public string COMPort = "COM1";
            public int BaudRate = 9600;
            public int DataBits = 7;
            public int StopBits = 1;
            public Parity ParitySelected = Parity.Even;
            public int TimeOut = 1200;
            public int Retry = 2;
            public NetWork NetworkSelected = NetWork.OneToOne;
            public int DeviceNumber;
            public bool IsPassthrough;
            public int PacketSize = 128;
            public int PacketSizeNormal = 512;
            public uint TimeDelayBetweenPackets;
            public uint TimeDelayBetweenPackets_Normal;
            public uint DelayBetweenCommunication;
            public bool IsUSBCdcUsed;
            public bool IsBluetooth;

            public int PacketSizeForFT1A
            {
                get { return PacketSize; }
            }

            public int UserProgramSendingSize
            {
                get { return PacketSizeNormal; }
            }
        }

        /// <summary>
        /// Settings of the Ethernet connection.
        /// </summary>
        public class Ethernet
        {
            public string SelectedIPAddress = string.Empty;
            public int Port = 2101;
            public bool AlwaysUseSelectedIP;
            public bool MaintenanceCommunicationOverModbusTCP;
            public EthernetType EthernetType = EthernetType.Ethernet;
            public int BaudRate = 9600;
            public int DataBits = 7;
            public int StopBits = 1;
            public Parity ParitySelected = Parity.Even;
            public int TimeOut = 3000;
            public int Retry = 1;
            public NetWork NetworkSelected = NetWork.OneToOne;
            public int DeviceNumber;
            public bool IsPassthrough;
            /// <summary>
            /// Packet size in kilobytes.
            /// </summary>
            public int PacketSize = 8;
            public int PacketDelay;
            public int PacketSizePassthru = 2;
            public int PacketDelayPassthru;
            public uint DelayBetweenCommunication;

            public int PacketSizeInBytes
            {
                get { return PacketSize * 1024; }
            }
        }

        private static CommunicationSettings instance;

        public ConnectionType SelectedConnectionType = ConnectionType.Serial;
        public Serial SerialComm = new Serial();
        public Ethernet EthernetComm = new Ethernet();

        private CommunicationSettings()
        {
        }

        public static CommunicationSettings GetInstance()
        {
            if (instance == null)
            {
                instance = new CommunicationSettings();
            }
            return instance;
        }

        /// <summary>
        /// The settings of the program; the PLC named is the one they are used with.
        /// </summary>
        public static CommunicationSettings GetInstance(string plcName)
        {
            return GetInstance();
        }

        private bool IsEthernet
        {
            get { return SelectedConnectionType == ConnectionType.Ethernet; }
        }

        /// <summary>
        /// Communication through another device (pass-through) on the chosen connection.
        /// </summary>
        public bool IsPassthrough
        {
            get { return IsEthernet ? EthernetComm.IsPassthrough : SerialComm.IsPassthrough; }
        }

        public int GetDataBits()
        {
            return IsEthernet ? EthernetComm.DataBits : SerialComm.DataBits;
        }

        public int GetTimeout()
        {
            return IsEthernet ? EthernetComm.TimeOut : SerialComm.TimeOut;
        }

        public int GetPassthroughPacketSize()
        {
            return IsEthernet ? EthernetComm.PacketSizePassthru : SerialComm.PacketSize;
        }

        /// <summary>
        /// Pause between two pass-through packets, in milliseconds: the one set for the
        /// connection, and at least the time one packet takes at the given baud rate.
        /// </summary>
        public int GetPauseBetweenPacketsForPassthru(uint baudRate, string iniFilePath)
        {
            int pause = IsEthernet ? EthernetComm.PacketDelayPassthru : (int)SerialComm.TimeDelayBetweenPackets;
            if (baudRate > 0)
            {
                // Ten bits a character on the line.
                int packetTime = (int)(GetPassthroughPacketSize() * 10L * 1000 / baudRate);
                if (pause < packetTime)
                {
                    pause = packetTime;
                }
            }
            return pause;
        }

        /// <summary>
        /// The chosen connection as shown in the status bar, e.g. "COM1" or "192.168.1.5".
        /// </summary>
        public string GetCommunicationString()
        {
            switch (SelectedConnectionType)
            {
                case ConnectionType.Ethernet:
                    return EthernetComm.SelectedIPAddress;
                case ConnectionType.USB:
                    return "USB";
                default:
                    return SerialComm.COMPort;
            }
        }

        /// <summary>
        /// "1:1" or "1:N" with the device number.
        /// </summary>
        public string GetNetworkString()
        {
            NetWork network = IsEthernet ? EthernetComm.NetworkSelected : SerialComm.NetworkSelected;
            int deviceNumber = IsEthernet ? EthernetComm.DeviceNumber : SerialComm.DeviceNumber;
            return (network == NetWork.OneToOne) ? "1:1" : "1:N (" + deviceNumber + ")";
        }
    }
}
