namespace WindLDR.Globals.PLCCommunication
{
    /// <summary>
    /// The communication settings of the program (Communication Settings dialog, WINDLDR.ini):
    /// the chosen connection and the settings of the serial (and USB) and the Ethernet
    /// connection. The serialiser reads and writes them; the protocols read them. They are
    /// properties, the serial and Ethernet settings expandable, so that the Communication Settings
    /// dialog's property grid shows and edits them.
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
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public class Serial
        {
            public string COMPort { get; set; } = "COM1";
            public int BaudRate { get; set; } = 9600;
            public int DataBits { get; set; } = 7;
            public int StopBits { get; set; } = 1;
            public Parity ParitySelected { get; set; } = Parity.Even;
            public int TimeOut { get; set; } = 1200;
            public int Retry { get; set; } = 2;
            public NetWork NetworkSelected { get; set; } = NetWork.OneToOne;
            public int DeviceNumber { get; set; }
            public bool IsPassthrough { get; set; }
            public int PacketSize { get; set; } = 128;
            public int PacketSizeNormal { get; set; } = 512;
            public uint TimeDelayBetweenPackets { get; set; }
            public uint TimeDelayBetweenPackets_Normal { get; set; }
            public uint DelayBetweenCommunication { get; set; }
            public bool IsUSBCdcUsed { get; set; }
            public bool IsBluetooth { get; set; }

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
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public class Ethernet
        {
            public string SelectedIPAddress { get; set; } = string.Empty;
            public int Port { get; set; } = 2101;
            public bool AlwaysUseSelectedIP { get; set; }
            public bool MaintenanceCommunicationOverModbusTCP { get; set; }
            public EthernetType EthernetType { get; set; } = EthernetType.Ethernet;
            public int BaudRate { get; set; } = 9600;
            public int DataBits { get; set; } = 7;
            public int StopBits { get; set; } = 1;
            public Parity ParitySelected { get; set; } = Parity.Even;
            public int TimeOut { get; set; } = 3000;
            public int Retry { get; set; } = 1;
            public NetWork NetworkSelected { get; set; } = NetWork.OneToOne;
            public int DeviceNumber { get; set; }
            public bool IsPassthrough { get; set; }
            /// <summary>
            /// Packet size in kilobytes.
            /// </summary>
            public int PacketSize { get; set; } = 8;
            public int PacketDelay { get; set; }
            public int PacketSizePassthru { get; set; } = 2;
            public int PacketDelayPassthru { get; set; }
            public uint DelayBetweenCommunication { get; set; }

            public int PacketSizeInBytes
            {
                get { return PacketSize * 1024; }
            }
        }

        private static CommunicationSettings instance;

        public ConnectionType SelectedConnectionType { get; set; } = ConnectionType.Serial;
        public Serial SerialComm { get; } = new Serial();
        public Ethernet EthernetComm { get; } = new Ethernet();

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
