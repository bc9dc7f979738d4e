/*
 * Holds one Ethernet connection's settings for a PLC and converts them to and from fixed byte
 * records. GetBinaryData and SetBinaryData use a 16-byte server or 18-byte client layout that
 * covers the four basic modes. GetBinaryDataForFT1A and SetBinaryDataForFT1A use a 16-byte layout
 * that also encodes the split client/server and remote I/O modes. The constructor reads global
 * PLC-type state to pick a starting mode, and Initialize fills in defaults that depend on the
 * mode, host type and slot index, so those two must be set before it runs. The host type, fixed at
 * construction, selects the record size, the offsets read and written, and the display-string
 * table.
 */
using System;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class ConnectionSettings
    {
        /// <summary>
        /// Mode codes for a connection. Maintenance, User, Modbus and Unused are the values
        /// GetBinaryData writes and SetBinaryData reads; UserClient through RemoteIOMaster are
        /// handled by the FT1A methods. The last four values have no case in either encoder and are
        /// written as the default code 0x0F.
        /// </summary>
        public enum CommunicationMode
        {
            Maintenance,
            User,
            Modbus,
            Unused,
            UserClient,
            UserServer,
            ModbusClient,
            ModbusServer,
            RemoteIOSlave,
            RemoteIOMaster,
            ethernetIpAdapter,
            HostLinkTCPUDP,
            CCLink,
            SelectPLCNetwork,
        }

        /// <summary>
        /// The Ethernet port a connection uses, on controllers with two ports.
        /// </summary>
        public enum EthernetPortType
        {
            A,
            B
        }

        /// <summary>
        /// Role of the connection slot. Server records are 16 bytes and carry the allowed IP at
        /// offset 10, while Client and ClientServerMix records are 18 bytes. ClientServerMix is
        /// also the host type the FT1A decoder requires before it reads the Modbus client flags.
        /// </summary>
        public enum HostType
        {
            Client,
            Server,
            ClientServerMix
        }
        /// <summary>
        /// Record sizes in bytes: GetBinaryData allocates the server size only for HostType.Server
        /// and the client size for both other host types, while the FT1A encoder always allocates
        /// 16.
        /// </summary>
        public const int ServerConnectionSettingsSize = 16;
        public const int ClientConnectionSettingsSize = 18;
        public const int ConnectionSettingsSizeForFT1A = 16;
        public const int NumberOfServerConnections = 8;
        public const int NumberOfClientConnections = 3;
        public const int NumberOfConnectionsForFT1A = 3;

        /// <summary>
        /// Position of this slot in its list. Initialize adds it to 2102 for User on Server slots
        /// and UserServer on mixed slots, so index 3 gets port 2105.
        /// </summary>
        private int indexOfConnectionSettingGrid;
        private HostType hostType = HostType.Server;

        private CommunicationMode communicationMode = CommunicationMode.Unused;
        private bool accessControlEnabled;
        private bool portOpenAtStartUp;
        private bool sslEnabled;
        private bool commonDrEnabled;
        private bool commonFailEnabled;
        private bool autoConnection;
        private bool ptOverModbusRTUEnabled;
        private byte remoteHostId;
        private byte receiveTimeout;
        private byte autoDisconnectTimeout;
        private ushort localHostPort;
        /// <summary>
        /// Starts null and is read and written only through TimeoutPLC; neither binary layout
        /// includes it.
        /// </summary>
        private byte[] receiveTimeoutPLC;
        private ushort transmissionWaitTime;
        /// <summary>
        /// Four IPv4 bytes. Initialize replaces the array rather than clearing it, so a reference
        /// taken earlier through AllowedIpAddress stops tracking this object.
        /// </summary>
        private byte[] allowedIpAddress = new byte[4];
        private EthernetPortType ethernetPort = EthernetPortType.A;

        /// <summary>
        /// Byte offsets within a record: byte 0 holds the mode code, bytes 1 and 2 the option
        /// flags, byte 3 the remote host id, byte 4 the receive timeout, byte 5 the auto-disconnect
        /// timeout, and bytes 6 and 7 the local port, low byte first.
        /// </summary>
        private const int communicationModeAddress = 0;

        private const int optionsAddress = 1;

        private const int remoteHostIdAddress = 3;

        private const int timeoutAddress = 4;

        private const int autoDisconnectAddress = 5;

        private const int localPortNumberAddress = 6;

        /// <summary>
        /// Offset 10 serves two purposes: the transmission wait time for Modbus clients in the
        /// 18-byte record and the allowed IP for servers in the 16-byte record. The host type
        /// decides which of the two is written.
        /// </summary>
        private const int transmissionWaitTimeAddress = 10;

        private const int ipFilterAddress = 10;

        /// <summary>
        /// The FT1A record moves the IP block to offset 8, which holds either the allowed IP or the
        /// remote I/O master address depending on the mode.
        /// </summary>
        private const int ipFilterAddressForFT1A = 8;

        private const int ipAddressRemoteIOSlave = 8;

        /// <summary>
        /// Returned by GetIncrementValueOfTimeout: 10 for non-FT1A types and 100 for FT1A types.
        /// </summary>
        private const int incrementValue = 10;

        private const int ipAddressLength = 4;

        private const int incrementValueForFT1A = 100;

        private const int timeoutAddressFT1A = 4;

        private int remoteHostIdAddressFT1A = 3;
        /// <summary>
        /// Remote I/O master address, used only in RemoteIOSlave mode. Initialize does not reset
        /// it, and DeepClone copies it.
        /// </summary>
        byte[] masterIpAddress = new byte[4];
        private byte remoteHostIdFT1A;
        private byte remoteTimeOutFT1A;
        private bool ssIpAddressConfigure;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        public ConnectionSettings(int index, HostType hostType)
        {
            // Both fields are assigned before Initialize runs because it reads the host type and
            // the index to choose the port, the timeout and the remote host id.
            this.indexOfConnectionSettingGrid = index;
            this.hostType = hostType;

            // FT1A types start in Maintenance unless the enhanced touch-analog flag is set or the
            // type is NB; non-FT1A types start Unused.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected
                    || GlobalFunctions.PLCType == EnumPLCTypes.NB)
                {
                    Initialize(CommunicationMode.Unused);
                }
                else
                {
                    Initialize(CommunicationMode.Maintenance);
                }
            }
            else
            {
                Initialize(CommunicationMode.Unused);
            }
        }

        /// <summary>
        /// Replicates the ConnectionSettings
        /// </summary>
        /// <returns>Replica of ConnectionsSettings</returns>
        public ConnectionSettings DeepClone()
        {
            // The constructor resets the fields to their defaults, so each one is then overwritten
            // from this instance. autoConnection, remoteHostIdFT1A,
            // remoteTimeOutFT1A, the FT1A host-id address, receiveTimeoutPLC and the IP-configured
            // flag are not copied here and keep their constructor values.
            ConnectionSettings clone = new ConnectionSettings(indexOfConnectionSettingGrid, hostType);
            clone.communicationMode = this.communicationMode;
            clone.accessControlEnabled = this.accessControlEnabled;
            clone.portOpenAtStartUp = this.portOpenAtStartUp;
            clone.sslEnabled = this.sslEnabled;
            clone.commonDrEnabled = this.commonDrEnabled;
            clone.commonFailEnabled = this.commonFailEnabled;
            clone.remoteHostId = this.remoteHostId;
            clone.receiveTimeout = this.receiveTimeout;
            clone.autoDisconnectTimeout = this.autoDisconnectTimeout;
            clone.localHostPort = this.localHostPort;
            clone.transmissionWaitTime = this.transmissionWaitTime;
            clone.ptOverModbusRTUEnabled = this.ptOverModbusRTUEnabled;
            clone.ethernetPort = this.ethernetPort;
            Array.Copy(this.allowedIpAddress, 0, clone.allowedIpAddress, 0, ipAddressLength);
            Array.Copy(this.masterIpAddress, 0, clone.masterIpAddress, 0, ipAddressLength);
            return clone;
        }

        public ConnectionSettings.HostType GetHostType()
        {
            return this.hostType;
        }

        public CommunicationMode GetCommunicationMode()
        {
            return this.communicationMode;
        }

        /// <summary>
        /// Picks a resource key for the current mode from one of three tables chosen by host type
        /// and returns the localized text from the XML resource manager. Modes that a table does
        /// not list fall to the unused key, so a Client slot shows unused text for every mode
        /// except User and Modbus.
        /// </summary>
        public String GetCommunicationModeString()
        {
            String modeString = string.Empty;
            if (hostType == HostType.ClientServerMix)
            {
                // In the mixed table the split modes get their own keys, User, Modbus and
                // RemoteIOSlave map to the unused key, and Maintenance maps to the
                // maintenance-server key.
                switch (GetCommunicationMode())
                {
                    case CommunicationMode.Maintenance:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MAINTENANCE_SERVER_0");
                        break;

                    case CommunicationMode.User:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
                        break;

                    case CommunicationMode.Modbus:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
                        break;

                    case CommunicationMode.Unused:
                    default:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
                        break;

                    case CommunicationMode.UserClient:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0");
                        break;

                    case CommunicationMode.UserServer:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_SERVER_0");
                        break;

                    case CommunicationMode.ModbusClient:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_CLIENT_1");
                        break;

                    case CommunicationMode.ModbusServer:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_SERVER_1");
                        break;

                    case CommunicationMode.RemoteIOSlave:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
                        break;

                    case CommunicationMode.RemoteIOMaster:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_REMOTE_IO_MASTER_0");
                        break;
                }
            }
            else if (hostType == HostType.Server)
            {
                // Server table: the basic User and Modbus modes get server keys, and the split
                // modes use the same keys as the mixed table.
                switch (GetCommunicationMode())
                {
                    case CommunicationMode.Maintenance:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MAINTENANCE_SERVER_0");
                        break;

                    case CommunicationMode.User:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_SERVER_0");
                        break;

                    case CommunicationMode.Modbus:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_SERVER_0");
                        break;

                    case CommunicationMode.Unused:
                    default:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
                        break;

                    case CommunicationMode.UserClient:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0");
                        break;

                    case CommunicationMode.UserServer:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_SERVER_0");
                        break;

                    case CommunicationMode.ModbusClient:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_CLIENT_1");
                        break;

                    case CommunicationMode.ModbusServer:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_SERVER_1");
                        break;

                    case CommunicationMode.RemoteIOSlave:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
                        break;

                    case CommunicationMode.RemoteIOMaster:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_REMOTE_IO_MASTER_0");
                        break;
                }
            }
            else
            {
                switch (GetCommunicationMode())
                {
                    case CommunicationMode.Maintenance:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
                        break;

                    case CommunicationMode.User:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0");
                        break;

                    case CommunicationMode.Modbus:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_CLIENT_0");
                        break;

                    case CommunicationMode.Unused:
                    default:
                        modeString = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
                        break;
                }
            }
            
            return modeString;
        }

        /// <summary>
        /// Sets the mode and resets the settings to the defaults for that mode and for this slot's
        /// host type and index. All options are cleared except port-open-at-startup, which becomes
        /// true; auto-disconnect becomes 10 and the transmission wait becomes 0. masterIpAddress
        /// and ethernetPort keep their current values.
        /// </summary>
        public void Initialize(CommunicationMode mode)
        {
            this.communicationMode = mode;

            this.accessControlEnabled = false;
            this.portOpenAtStartUp = true;
            this.sslEnabled = false;
            this.commonDrEnabled = false;
            this.commonFailEnabled = false;
            this.ptOverModbusRTUEnabled = false;
            // The remote host id defaults to 1 only for a client-side user connection (User on a
            // Client slot, or UserClient on a mixed slot) and to 0 in every other case.
            if (communicationMode == CommunicationMode.User && hostType == HostType.Client)
                this.remoteHostId = 1;
            else if (communicationMode == CommunicationMode.UserClient && hostType == HostType.ClientServerMix)
                this.remoteHostId = 1;
            else
                this.remoteHostId = 0;
            // 50 remains the timeout for Server slots; the mixed branch below overrides it, and
            // the Client branch sets 50 again.
            this.receiveTimeout = 50;
            this.autoDisconnectTimeout = 10;
            ushort port = 0;

            // Server ports: 2102 for Maintenance and for any mode without a case, 2102 plus the
            // index for User, 502 for Modbus, and 0 for Unused. For example, Initialize(User) on
            // slot 1 gives port 2103.
            if (this.hostType == HostType.Server)
            {
                switch (communicationMode)
                {
                    case CommunicationMode.Maintenance:
                    default:
                        port = 2102;
                        break;

                    case CommunicationMode.User:
                        port = (ushort)(2102 + indexOfConnectionSettingGrid);
                        break;

                    case CommunicationMode.Modbus:
                        port = 502;
                        break;

                    case CommunicationMode.Unused:
                        break;
                }
            }
            else if (this.hostType == HostType.ClientServerMix)
            {
                // Mixed slots: client-side modes get port 0, UserServer gets 2102 plus the index,
                // ModbusServer 502, and Unused 0. The basic modes, RemoteIOSlave and unlisted
                // modes get 2101.
                switch (communicationMode)
                {
                    case CommunicationMode.Maintenance:
                    default:
                        port = 2101;
                        break;

                    case CommunicationMode.User:
                        port = 2101;
                        break;

                    case CommunicationMode.Modbus:
                        port = 2101;
                        break;

                    case CommunicationMode.Unused:
                        break;

                    case CommunicationMode.UserClient:
                        port = 0;
                        break;

                    case CommunicationMode.UserServer:
                        port = (ushort)(2102 + indexOfConnectionSettingGrid);
                        break;

                    case CommunicationMode.ModbusClient:
                        port = 0;
                        break;

                    case CommunicationMode.ModbusServer:
                        port = 502;
                        break;

                    case CommunicationMode.RemoteIOSlave:
                        port = 2101;
                        break;

                    case CommunicationMode.RemoteIOMaster:
                        port = 0;
                        break;
                }

                // Mixed-slot timeout: 10 for UserClient and ModbusClient, and 20 for every other
                // mode.
                if (this.communicationMode == CommunicationMode.Maintenance || this.communicationMode == CommunicationMode.User)
                {
                    this.receiveTimeout = 20;
                }
                else if (this.communicationMode == CommunicationMode.UserServer || this.communicationMode == CommunicationMode.ModbusServer)
                {
                    this.receiveTimeout = 20;
                }
                else if (this.communicationMode == CommunicationMode.ModbusClient)
                {
                    this.receiveTimeout = 10;
                }
                else if (this.communicationMode == CommunicationMode.UserClient)
                {
                    this.receiveTimeout = 10;
                }
                else
                {
                    this.receiveTimeout = 20;
                }
            }
            else
            {
                // Client slots never get a local port and keep the timeout of 50.
                port = 0;
                this.receiveTimeout = 50;
            }

            this.localHostPort = port;
            
            this.transmissionWaitTime = 0;
            
            this.allowedIpAddress = new byte[4];
        }

        /// <summary>
        /// Builds the 16-byte FT1A record. The remote host id is written only for UserClient and
        /// RemoteIOMaster (0 otherwise), auto-disconnect is always 0, SSL and PT-over-Modbus are
        /// not encoded, and bytes 12 to 15 stay zero.
        /// </summary>
        public byte[] GetBinaryDataForFT1A()
        {
            byte[] data = new byte[ConnectionSettingsSizeForFT1A];

            // User, Modbus, Unused and modes without a case all encode as 0x0F, which
            // SetBinaryDataForFT1A reads back as Unused.
            switch (communicationMode)
            {
                case CommunicationMode.Maintenance:
                    data[0] = 0x00;
                    break;

                case CommunicationMode.User:
                    data[0] = 0x0F;
                    break;

                case CommunicationMode.Modbus:
                    data[0] = 0x0F;
                    break;

                case CommunicationMode.Unused:
                default:
                    data[0] = 0x0F;
                    break;

                case CommunicationMode.UserClient:
                    data[0] = 0x02;
                    break;

                case CommunicationMode.UserServer:
                    data[0] = 0x01;
                    break;

                case CommunicationMode.ModbusClient:
                    data[0] = 0x08;
                    break;

                case CommunicationMode.ModbusServer:
                    data[0] = 0x09;
                    break;

                case CommunicationMode.RemoteIOSlave:
                    data[0] = 0x11;
                    break;

                case CommunicationMode.RemoteIOMaster:
                    data[0] = 0x10;
                    break;
            }

            // Option flags are 16-bit values that LOWBYTE splits into byte 1 and HIBYTE into byte
            // 2; the zero branches OR in nothing. Common fail is stored inverted: disabled sets
            // 0x04 in byte 1, and enabled leaves it clear.
            if (communicationMode == CommunicationMode.ModbusClient)
            {
                if (this.commonDrEnabled)
                {
                    data[1] |= GlobalFunctions.LOWBYTE((ushort)0x4000);
                    data[2] |= GlobalFunctions.HIBYTE((ushort)0x4000);
                }
                else
                {
                    data[1] |= GlobalFunctions.LOWBYTE((ushort)0x0000);
                    data[2] |= GlobalFunctions.HIBYTE((ushort)0x0000);
                }

                if (this.commonFailEnabled)
                {
                    data[1] |= 0x00;
                }
                else
                {
                    data[1] |= 0x04;
                }
            }

            // Access control is written only for the server-side modes and RemoteIOSlave, though
            // the decoder reads it for every mode.
            if (communicationMode == CommunicationMode.Maintenance
                || communicationMode == CommunicationMode.UserServer
                || communicationMode == CommunicationMode.ModbusServer
                || communicationMode == CommunicationMode.RemoteIOSlave)
            {
                if (this.accessControlEnabled == true)
                {
                    data[1] |= GlobalFunctions.LOWBYTE((ushort)0x2000);
                    data[2] |= GlobalFunctions.HIBYTE((ushort)0x2000);
                }
                else
                {
                    data[1] |= GlobalFunctions.LOWBYTE((ushort)0x0000);
                    data[2] |= GlobalFunctions.HIBYTE((ushort)0x0000);
                }
            }

            // Port-open-at-startup is written only for UserClient, though the decoder reads it for
            // every mode.
            if (communicationMode == CommunicationMode.UserClient)
            {
                if (this.portOpenAtStartUp == true)
                {
                    data[1] |= GlobalFunctions.LOWBYTE((ushort)0x0002);
                    data[2] |= GlobalFunctions.HIBYTE((ushort)0x0002);
                }
                else
                {
                    data[1] |= GlobalFunctions.LOWBYTE((ushort)0x0000);
                    data[2] |= GlobalFunctions.HIBYTE((ushort)0x0000);
                }
            }

            if (communicationMode == CommunicationMode.UserClient || communicationMode == CommunicationMode.RemoteIOMaster)
            {
                data[remoteHostIdAddress] = this.remoteHostId;
            }
            else
            {
                data[remoteHostIdAddress] = 0;
            }

            data[timeoutAddress] = this.receiveTimeout;
            // For RemoteIOSlave, bytes 8 to 11 hold the master's address.
            if (CommunicationMode.RemoteIOSlave == communicationMode)
            {
                Array.Copy(masterIpAddress, 0, data, 8, 4);
            }
            // Not supported So Clear it to Zero (AutoDisconnectTime)
            data[autoDisconnectAddress] = 0;

            // Local port, low byte first: port 2102 (0x0836) gives byte 6 = 0x36 and byte 7 =
            // 0x08.
            data[6] = (byte)(this.localHostPort & 0xff);
            data[7] = (byte)((this.localHostPort >> 8) & 0xff);

            if (CommunicationMode.RemoteIOSlave == communicationMode)
            {
                Array.Copy(masterIpAddress, 0, data, ipAddressRemoteIOSlave, 4);
            }

            // Server-side modes put the allowed IP in bytes 8 to 11. The two IP cases never meet
            // because RemoteIOSlave is not in this list.
            if (communicationMode == CommunicationMode.Maintenance
                || communicationMode == CommunicationMode.UserServer
                || communicationMode == CommunicationMode.ModbusServer)
            {
                Array.Copy(this.allowedIpAddress, 0, data, 8, 4);
            }

            return data;
        }

        /// <summary>
        /// Builds the non-FT1A record: 16 bytes for Server slots and 18 for the others. Only the
        /// four basic modes have codes; the split modes fall to 0x0F. Example: a Server slot at
        /// index 2 after Initialize(User) gives byte 0 = 0x01, byte 1 = 0x02, byte 3 = 0, byte 4 =
        /// 50, byte 5 = 10, and bytes 6 and 7 = 0x38 and 0x08 (port 2104), with every other byte
        /// zero.
        /// </summary>
        public byte[] GetBinaryData()
        {
            byte[] data = null;
            if (this.hostType == HostType.Server)
            {
                data = new byte[ServerConnectionSettingsSize];
            }
            else
            {
                data = new byte[ClientConnectionSettingsSize];
            }

            switch (communicationMode)
            {
                case CommunicationMode.Maintenance:
                    data[0] = 0x00;
                    break;

                case CommunicationMode.User:
                    data[0] = 0x01;
                    break;

                case CommunicationMode.Modbus:
                    // Modbus takes its code from the host type: 0x09 for a server slot and 0x08
                    // otherwise. SetBinaryData maps both codes back to Modbus and relies on the
                    // host type already set.
                    if (this.hostType == HostType.Server)
                        data[0] = 0x09;
                    else
                        data[0] = 0x08;
                    break;

                case CommunicationMode.Unused:
                default:
                    data[0] = 0x0F;
                    break;
            }

            // If mode is ModbusClient
            if (communicationMode == CommunicationMode.Modbus && hostType == HostType.Client)
            {
                // Bit 0x04 of byte 1 means common fail disabled for a Modbus client but PT over
                // Modbus RTU for a Maintenance server; the conditions on these two blocks never
                // both hold.
                if (this.commonDrEnabled)
                {
                    data[2] |= 0x40;
                }
                if (this.commonFailEnabled)
                {
                    data[1] |= 0x00;
                }
                else
                {
                    data[1] |= 0x04;
                }
            }

            // Access control (byte 2, 0x20), port-open (byte 1, 0x02) and SSL (byte 1, 0x01) are
            // written for every mode and host type.
            if (this.accessControlEnabled == true)
            {

                data[2] |= 0x20;
            }

            if (this.portOpenAtStartUp == true)
            {
                data[optionsAddress] |= 0x02;
            }

            if (this.sslEnabled == true)
            {
                data[optionsAddress] |= 0x01;
            }

            if (this.ptOverModbusRTUEnabled && this.communicationMode == CommunicationMode.Maintenance && this.hostType == HostType.Server)
            {
                data[optionsAddress] |= 0x04;
            }

            // The remote host id, timeout and auto-disconnect values are copied as stored, with no
            // range check.
            data[remoteHostIdAddress] = this.remoteHostId;
            data[timeoutAddress] = this.receiveTimeout;
            data[5] = this.autoDisconnectTimeout;

            data[6] = (byte)(this.localHostPort & 0xff);
            data[7] = (byte)((this.localHostPort >> 8) & 0xff);

            // Transmission wait time, low byte first, is written only for Modbus on a Client slot;
            // mixed slots leave bytes 10 and 11 zero.
            if (communicationMode == CommunicationMode.Modbus && this.hostType == HostType.Client)
            {
                data[10] = (byte)(this.transmissionWaitTime & 0xff);
                data[11] = (byte)((this.transmissionWaitTime >> 8) & 0xff);
            }

            // The allowed IP occupies bytes 10 to 13 of the 16-byte server record.
            if (this.hostType == HostType.Server)
            {
                Array.Copy(this.allowedIpAddress, 0, data, 10, 4);
            }

            return data;
        }

        /// <summary>
        /// Loads a non-FT1A record in the GetBinaryData layout. The host type is not stored in the
        /// bytes, so this object's host type decides how they are read. Server slots need at least
        /// 14 bytes; other slots need 8, or 12 for a Modbus client, or indexing or Array.Copy
        /// throws. Unknown mode codes become Unused.
        /// </summary>
        public void SetBinaryData(byte[] binaryData)
        {
            switch (binaryData[0])
            {
                case 0x00:
                    this.communicationMode = CommunicationMode.Maintenance;
                    break;

                case 0x01:
                    this.communicationMode = CommunicationMode.User;
                    break;

                case 0x08:
                case 0x09:
                    this.communicationMode = CommunicationMode.Modbus;
                    break;

                case 0x0F:
                default:
                    this.communicationMode = CommunicationMode.Unused;
                    break;
            }

            // Common DR and common fail are read only for a Modbus client; otherwise they keep
            // their previous values. Fail is inverted: 0x04 set in byte 1 gives false.
            if (communicationMode == CommunicationMode.Modbus && this.hostType == HostType.Client)
            {
                this.commonDrEnabled = (binaryData[2] & 0x40) == 0x40 ? true : false;
                this.commonFailEnabled = (binaryData[1] & 0x04) == 0x04 ? false : true;
            }

            this.accessControlEnabled = (binaryData[2] & 0x20) == 0x20 ? true : false;
            this.portOpenAtStartUp = (binaryData[optionsAddress] & 0x02) == 0x02 ? true : false;
            this.sslEnabled = (binaryData[optionsAddress] & 0x01) == 0x01 ? true : false;
            
            // PT over Modbus RTU shares bit 0x04 with the common fail flag, so it is read only for
            // a Maintenance server and otherwise left unchanged.
            if(communicationMode.Equals(CommunicationMode.Maintenance) && hostType.Equals(HostType.Server))
            {
                this.ptOverModbusRTUEnabled = (binaryData[optionsAddress] & 0x04) == 0x04 ? true : false;
            }

            this.remoteHostId = binaryData[remoteHostIdAddress];
            this.receiveTimeout = binaryData[timeoutAddress];
            this.autoDisconnectTimeout = binaryData[autoDisconnectAddress];
            // Bytes 6 and 7 are rebuilt into the port in the same order GetBinaryData writes them.
            this.localHostPort = GlobalFunctions.MakeWord(binaryData[localPortNumberAddress], binaryData[localPortNumberAddress + 1]);

            if (communicationMode == CommunicationMode.Modbus && hostType == HostType.Client)
            {
                this.transmissionWaitTime = GlobalFunctions.MakeWord(binaryData[transmissionWaitTimeAddress], binaryData[transmissionWaitTimeAddress + 1]);
            }

            if (this.hostType == HostType.Server)
            {
                // Copies into the existing allowedIpAddress array, which must hold at least four
                // bytes.
                Array.Copy(binaryData, ipFilterAddress, this.allowedIpAddress, 0, ipAddressLength);
            }
        }

        /// <summary>
        /// Loads the 16-byte FT1A record. Remote host id, timeout, port, access control and
        /// port-open are read for every mode; auto-disconnect and SSL are not read and keep their
        /// values. Needs at least 12 bytes when the mode carries an IP block, and 8 otherwise.
        /// </summary>
        public void SetBinaryDataForFT1A(byte[] binaryData)
        {
            switch (binaryData[0])
            {
                case 0x00:
                    this.communicationMode = CommunicationMode.Maintenance;
                    break;

                case 0x02:
                    this.communicationMode = CommunicationMode.UserClient;
                    break;

                case 0x01:
                    this.communicationMode = CommunicationMode.UserServer;
                    break;

                case 0x08:
                    this.communicationMode = CommunicationMode.ModbusClient;
                    break;

                case 0x09:
                    this.communicationMode = CommunicationMode.ModbusServer;
                    break;

                case 0x10:
                    this.communicationMode = CommunicationMode.RemoteIOMaster;
                    break;

                case 0x11:
                    this.communicationMode = CommunicationMode.RemoteIOSlave;
                    break;

                case 0x0F:
                default:
                    this.communicationMode = CommunicationMode.Unused;
                    break;
            }

            // Common DR and common fail are decoded only for ModbusClient on a mixed slot; other
            // slots keep their values.
            if (communicationMode == CommunicationMode.ModbusClient && hostType == HostType.ClientServerMix)
            {
                this.commonDrEnabled = (binaryData[2] & GlobalFunctions.HIBYTE((ushort)0x4000)) == GlobalFunctions.HIBYTE((ushort)0x4000) ? true : false;
            }

            this.accessControlEnabled = (binaryData[2] & GlobalFunctions.HIBYTE((ushort)0x2000)) == GlobalFunctions.HIBYTE((ushort)0x2000) ? true : false;

            if (communicationMode == CommunicationMode.ModbusClient && hostType == HostType.ClientServerMix)
            {
                this.commonFailEnabled = (binaryData[1] & GlobalFunctions.LOWBYTE((ushort)0x0004)) == GlobalFunctions.LOWBYTE((ushort)0x0004) ? false : true;
            }

            this.portOpenAtStartUp = (binaryData[1] & GlobalFunctions.LOWBYTE((ushort)0x0002)) == GlobalFunctions.LOWBYTE((ushort)0x0002) ? true : false;
            this.remoteHostId = binaryData[remoteHostIdAddress];
            this.receiveTimeout = binaryData[timeoutAddress];
            this.localHostPort = GlobalFunctions.MakeWord(binaryData[localPortNumberAddress], binaryData[localPortNumberAddress + 1]);

            // The IP block at offset 8 goes to allowedIpAddress for the server-side modes and
            // RemoteIOMaster, to masterIpAddress for RemoteIOSlave, and is ignored for other
            // modes.
            switch (communicationMode)
            {
                case CommunicationMode.Maintenance:
                case CommunicationMode.UserServer:
                case CommunicationMode.ModbusServer:
                case CommunicationMode.RemoteIOMaster:
                    Array.Copy(binaryData, ipFilterAddressForFT1A, this.allowedIpAddress, 0, ipAddressLength);
                    break;
                case CommunicationMode.RemoteIOSlave:
                    Array.Copy(binaryData, ipAddressRemoteIOSlave, masterIpAddress, 0, ipAddressLength);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Depends only on the argument, not on this instance: 100 for FT1A PLC types and 10 for
        /// the others.
        /// </summary>
        public int GetIncrementValueOfTimeout(EnumPLCTypes type)
        {
            if (GlobalFunctions.IsFT1A(type))
            {
                return incrementValueForFT1A;
            }
            else
            {
                return incrementValue;
            }
        }

        public byte RemoteHostId
        {
            get
            {
                return this.remoteHostId;
            }
            set
            {
                remoteHostId = value;
            }
        }

        public byte Timeout
        {
            get
            {
                return this.receiveTimeout;
            }

            set
            {
                receiveTimeout = value;
            }
        }

        public byte[] TimeoutPLC
        {
            get
            {
                return this.receiveTimeoutPLC;
            }

            set
            {
                receiveTimeoutPLC = value;
            }
        }

        public byte DisconnectTimeout
        {
            get
            {
                return this.autoDisconnectTimeout;
            }

            set
            {
                autoDisconnectTimeout = value;
            }
        }

        public ushort LocalPortNumber
        {
            get
            {
                return this.localHostPort;
            }

            set
            {
                localHostPort = value;
            }
        }

        public Boolean SSLEnabled
        {
            get
            {
                return this.sslEnabled;
            }

            set
            {
                sslEnabled = value;
            }
        }

        public Boolean PTOverModbusRTUEnabled
        {
            get
            {
                return this.ptOverModbusRTUEnabled;
            }

            set
            {
                ptOverModbusRTUEnabled = value;
            }
        }

        public Boolean AccessControlEnabled
        {
            get
            {
                return this.accessControlEnabled;
            }

            set
            {
                accessControlEnabled = value;
            }
        }

        public Boolean PortOpenAtStartUp
        {
            get
            {
                return this.portOpenAtStartUp;
            }

            set
            {
                portOpenAtStartUp = value;
            }
        }

        public Boolean CommonDrEnabled
        {
            get
            {
                return this.commonDrEnabled;
            }

            set
            {
                commonDrEnabled = value;
            }
        }

        public Boolean CommonFailEnabled
        {
            get
            {
                return this.commonFailEnabled;
            }

            set
            {
                commonFailEnabled = value;
            }
        }

        /// <summary>
        /// Returns the live array, so writes through it change this object. The setter stores the
        /// caller's array, from which the encoders copy four bytes.
        /// </summary>
        public byte[] AllowedIpAddress
        {
            get
            {
                return this.allowedIpAddress;
            }

            set
            {
                allowedIpAddress = value;
            }
        }

        /// <summary>
        /// IP Address of the Remote IO Master which slave needs to connect
        /// </summary>
        public byte[] MasterIpAddress
        {
            get
            {
                return this.masterIpAddress;
            }

            set
            {
                masterIpAddress = value;
            }
        }

        public int RemoteHostIdAddressFT1A
        {
            get
            {
                return this.remoteHostIdAddressFT1A;
            }

            set
            {
                remoteHostIdAddressFT1A = value;
            }
        }

        /// <summary>
        /// Get or Set the mode of PLC
        /// </summary>
        public CommunicationMode CommunicationModePLC
        {
            get
            {
                return this.communicationMode;
            }

            // Sets the mode without calling Initialize, so the port, timeout and remote host id
            // keep the values from the previous mode.
            set
            {
                communicationMode = value;
            }
        }

        public bool IsIpAdressConfigure
        {
            get
            {
                return this.ssIpAddressConfigure;
            }

            set
            {
                this.ssIpAddressConfigure = value;
            }
        }

        /// <summary>
        /// The Ethernet port of this connection.
        /// </summary>
        public EthernetPortType EthernetPort
        {
            get
            {
                return this.ethernetPort;
            }

            set
            {
                this.ethernetPort = value;
            }
        }
    }
}
