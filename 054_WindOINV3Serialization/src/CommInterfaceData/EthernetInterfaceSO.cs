/*
 * Holds the Ethernet interface settings as one fixed-layout record, moves that record to and from
 * a binary stream, and exchanges part of it with an EthernetInterfaceCDC. ReadData and WriteData
 * walk the same fields in the same order with the same widths, so what one writes the other reads
 * back. GetObjectSize adds up those same fields to report the record's byte count. The nested
 * terminating-remote-function device is encoded through SerializationManager.Default rather than
 * field by field. GetInterfaceData and SetInterfaceData touch only the addressing, DHCP, speed,
 * gateway, maintenance port and later DNS fields; every other field is kept only by being read and
 * written back unchanged.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common;
using WindOINV3.CDC;
using static WindOINV3.Serialization.CommInterfaceData.P2FStructure;
using System.Security.Policy;
using WindOINV3.TriggerConditionManager;
using WindOINV4.TagManager;
using WindLDR.Globals;


namespace WindOINV3.Serialization.CommInterfaceData
{
    /// <summary>
    /// Tags itself with the Ethernet interface type in the constructor; all other state lives in
    /// the single record below.
    /// </summary>
    class EthernetInterfaceSO : InterfaceBaseSO
    {
        #region Private Members

        /// <summary>
        /// The whole record; every method here reads or writes this one value, and ReadData and
        /// WriteData index its array members directly.
        /// </summary>
        private INTERFACE_DATA_STRUCT_ETHERNET interfaceDataStruct;

        #endregion

        #region Constructor
        public EthernetInterfaceSO()
	    {
            // Built through the parameterised constructor because the read and write loops index
            // hostNameArr, dummyArr, dummyArray3, dummyArray2, dummyExtensionArr, ID and Dummy2
            // directly, and they depend on those arrays existing with at least the lengths the
            // loops use (32, 2, 3, 18, 2, 4 and 3).
            interfaceDataStruct = new INTERFACE_DATA_STRUCT_ETHERNET(true);
            this.communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET;
	    }
        #endregion

        #region Methods
        /// <summary>
        /// Fills the record from the stream in a fixed order that must stay identical to WriteData:
        /// adding, removing or reordering one field shifts every later offset and misreads
        /// everything after it. The width of each field is set by which reader call is used, not by
        /// the field's name.
        /// </summary>
        public override void ReadData(ref BinaryReaderEx binaryReader)
        {
            interfaceDataStruct.theNoOfNIC = binaryReader.ReadInt32();
            // The host name is taken as exactly 32 raw bytes with no length prefix or terminator
            // read, so a shorter name still occupies all 32 bytes of the stream.
            for (int i = 0; i < 32; ++i)
            {
                interfaceDataStruct.hostNameArr[i] = binaryReader.ReadByte();
            }
            interfaceDataStruct.primaryDNSServerAddress = binaryReader.ReadInt32();
            interfaceDataStruct.secondaryDNSServerAddress = binaryReader.ReadInt32();
            interfaceDataStruct.theAddressToHost = binaryReader.ReadInt32();
            interfaceDataStruct.referenceOrder = binaryReader.ReadByte();
            // Filler bytes are read and stored rather than skipped, so WriteData can emit them
            // back unchanged and the round trip stays byte-for-byte aligned.
            interfaceDataStruct.dummy = binaryReader.ReadByte();
            interfaceDataStruct.dummyArr[0] = binaryReader.ReadByte();
            interfaceDataStruct.dummyArr[1] = binaryReader.ReadByte();
            interfaceDataStruct.forbidWebServerFunction = binaryReader.ReadByte();
            interfaceDataStruct.allowMaintainanceEthernet = binaryReader.ReadByte();
            interfaceDataStruct.allowRemoteControlFunction = binaryReader.ReadByte();
            interfaceDataStruct.allowOnlySpecifiedIP = binaryReader.ReadByte();
            interfaceDataStruct.portNoOfRemoteControl = binaryReader.ReadInt32();
            interfaceDataStruct.IPAddressForRemoteControl_PC1 = binaryReader.ReadInt32();
            interfaceDataStruct.IPAddressForRemoteControl_PC2 = binaryReader.ReadInt32();
            interfaceDataStruct.IPAddressForRemoteControl_PC3 = binaryReader.ReadInt32();
            interfaceDataStruct.IPAddressForRemoteControl_PC4 = binaryReader.ReadInt32();
            interfaceDataStruct.IPAddressForRemoteControl_PC5 = binaryReader.ReadInt32();
            interfaceDataStruct.connectionTimeout = binaryReader.ReadShort();
            interfaceDataStruct.processingInterval = binaryReader.ReadShort();
            interfaceDataStruct.allowLogging = binaryReader.ReadByte();
            interfaceDataStruct.allowMemory = binaryReader.ReadByte();
            interfaceDataStruct.allowHMIDeviceMonitor = binaryReader.ReadByte();
            interfaceDataStruct.allowHostDeviceMonitor = binaryReader.ReadByte();
            interfaceDataStruct.remoteFunctionOptions = binaryReader.ReadByte();
            for (int i = 0; i < 3; ++i)
            {
                interfaceDataStruct.dummyArray3[i] = binaryReader.ReadByte();
            }
            // The nested device is decoded by SerializationManager.Default and its result replaces
            // the field wholesale; how many bytes it consumes is decided there, and every read
            // after this call starts wherever that reader stops.
            ReadDeviceData(binaryReader, ref interfaceDataStruct.parameterOfTerminatingRemoteFunction);
            for (int i = 0; i < 18; ++i)
            {
                interfaceDataStruct.dummyArray2[i] = binaryReader.ReadByte();
            }
            interfaceDataStruct.dummyExtensionArr[0] = binaryReader.ReadByte();
            interfaceDataStruct.dummyExtensionArr[1] = binaryReader.ReadByte();
            for (int i = 0; i < 4; ++i)
            {
                interfaceDataStruct.ID[i] = binaryReader.ReadByte();
            }
            interfaceDataStruct.dataLinkLayerInformation = binaryReader.ReadInt32();
            // From here the addressing fields are unsigned; these, together with DHCP,
            // ConnectSpeed, MaintenancePortNumber, the two later DNS servers and IsUseLineGateway,
            // are the only fields exchanged with the CDC.
            interfaceDataStruct.IPAddress = binaryReader.ReadUInt32();
            interfaceDataStruct.subnetMask = binaryReader.ReadUInt32();
            interfaceDataStruct.defaultGateway = binaryReader.ReadUInt32();
            // DHCP is used as a bit field rather than a single flag: GetInterfaceData takes the
            // address mode from bit 0 and the DNS server mode from bit 1.
            interfaceDataStruct.DHCP = binaryReader.ReadByte();
            interfaceDataStruct.ConnectSpeed = binaryReader.ReadByte();
            interfaceDataStruct.MaintenancePortNumber = binaryReader.ReadUShort();
            interfaceDataStruct.forExtensionNIC = binaryReader.ReadInt32();
            interfaceDataStruct.PreferredDNSServer = binaryReader.ReadUInt32();
            interfaceDataStruct.AlternateDNSServer = binaryReader.ReadUInt32();
            interfaceDataStruct.IsUseLineGateway = binaryReader.ReadByte();
            for (int i = 0; i < 3; ++i)
            {
                interfaceDataStruct.Dummy2[i] = binaryReader.ReadByte();
            }
        }

        /// <summary>
        /// Mirror of ReadData with the same fields, order and widths, so output from this method
        /// read back through ReadData reproduces the record. Filler and reserved fields are written
        /// from their stored values, which is why ReadData keeps them.
        /// </summary>
        public override void WriteData(ref BinaryWriterEx binaryWriter)
        {
            binaryWriter.WriteInt(interfaceDataStruct.theNoOfNIC);
            for (int i = 0; i < 32; ++i)
            {
                binaryWriter.WriteByte(interfaceDataStruct.hostNameArr[i]);
            }
            binaryWriter.WriteInt(interfaceDataStruct.primaryDNSServerAddress);
            binaryWriter.WriteInt(interfaceDataStruct.secondaryDNSServerAddress);
            binaryWriter.WriteInt(interfaceDataStruct.theAddressToHost);
            binaryWriter.WriteByte(interfaceDataStruct.referenceOrder);
            binaryWriter.WriteByte(interfaceDataStruct.dummy);
            binaryWriter.WriteByte(interfaceDataStruct.dummyArr[0]);
            binaryWriter.WriteByte(interfaceDataStruct.dummyArr[1]);
            binaryWriter.WriteByte(interfaceDataStruct.forbidWebServerFunction);
            binaryWriter.WriteByte(interfaceDataStruct.allowMaintainanceEthernet);
            binaryWriter.WriteByte(interfaceDataStruct.allowRemoteControlFunction);
            binaryWriter.WriteByte(interfaceDataStruct.allowOnlySpecifiedIP);
            binaryWriter.WriteInt(interfaceDataStruct.portNoOfRemoteControl);
            binaryWriter.WriteInt(interfaceDataStruct.IPAddressForRemoteControl_PC1);
            binaryWriter.WriteInt(interfaceDataStruct.IPAddressForRemoteControl_PC2);
            binaryWriter.WriteInt(interfaceDataStruct.IPAddressForRemoteControl_PC3);
            binaryWriter.WriteInt(interfaceDataStruct.IPAddressForRemoteControl_PC4);
            binaryWriter.WriteInt(interfaceDataStruct.IPAddressForRemoteControl_PC5);
            binaryWriter.WriteShort(interfaceDataStruct.connectionTimeout);
            binaryWriter.WriteShort(interfaceDataStruct.processingInterval);
            binaryWriter.WriteByte(interfaceDataStruct.allowLogging);
            binaryWriter.WriteByte(interfaceDataStruct.allowMemory);
            binaryWriter.WriteByte(interfaceDataStruct.allowHMIDeviceMonitor);
            binaryWriter.WriteByte(interfaceDataStruct.allowHostDeviceMonitor);
            binaryWriter.WriteByte(interfaceDataStruct.remoteFunctionOptions);
            for (int i = 0; i < 3; ++i)
            {
                binaryWriter.WriteByte(interfaceDataStruct.dummyArray3[i]);
            }
            // Device encoding goes through the same SerializationManager.Default instance as
            // ReadDeviceData, so both directions agree on its size and layout.
            WriteDeviceData(binaryWriter, interfaceDataStruct.parameterOfTerminatingRemoteFunction);
            for (int i = 0; i < 18; ++i)
            {
                binaryWriter.WriteByte(interfaceDataStruct.dummyArray2[i]);
            }
            binaryWriter.WriteByte(interfaceDataStruct.dummyExtensionArr[0]);
            binaryWriter.WriteByte(interfaceDataStruct.dummyExtensionArr[1]);
            for (int i = 0; i < 4; ++i)
            {
                binaryWriter.WriteByte(interfaceDataStruct.ID[i]);
            }
            binaryWriter.WriteInt(interfaceDataStruct.dataLinkLayerInformation);
            binaryWriter.WriteUInt(interfaceDataStruct.IPAddress);
            binaryWriter.WriteUInt(interfaceDataStruct.subnetMask);
            binaryWriter.WriteUInt(interfaceDataStruct.defaultGateway);
            binaryWriter.WriteByte(interfaceDataStruct.DHCP);
            binaryWriter.WriteByte(interfaceDataStruct.ConnectSpeed);
            binaryWriter.WriteUShort(interfaceDataStruct.MaintenancePortNumber);
            binaryWriter.WriteInt(interfaceDataStruct.forExtensionNIC);
            binaryWriter.WriteUInt(interfaceDataStruct.PreferredDNSServer);
            binaryWriter.WriteUInt(interfaceDataStruct.AlternateDNSServer);
            binaryWriter.WriteByte(interfaceDataStruct.IsUseLineGateway);
            for (int i = 0; i < 3; ++i)
            {
                binaryWriter.WriteByte(interfaceDataStruct.Dummy2[i]);
            }
        }

        /// <summary>
        /// Thin wrapper so both directions of the device encoding go through
        /// SerializationManager.Default.
        /// </summary>
        private void WriteDeviceData(BinaryWriterEx a_binaryWriter, DEVICE_STRUCT a_deviceStruct)
        {
            SerializationManager.Default.WriteDeviceData(a_binaryWriter, a_deviceStruct);
        }
        /// <summary>
        /// Overwrites the caller's field through ref with whatever the manager decodes, so the
        /// field's previous contents play no part in the result.
        /// </summary>
        private void ReadDeviceData(BinaryReaderEx a_binaryReader, ref DEVICE_STRUCT a_deviceStruct)
        {
            a_deviceStruct =  SerializationManager.Default.ReadDeviceData(a_binaryReader);
        }
        /// <summary>
        /// Copies stored settings out to the CDC; if the argument is null or not an
        /// EthernetInterfaceCDC, the as-cast yields null and the method returns without changing
        /// anything or raising an error.
        /// </summary>
        public override void GetInterfaceData(InterfaceBaseCDC interfaceBaseCDC)
        {
            EthernetInterfaceCDC ethernetInterfaceCDC = interfaceBaseCDC as EthernetInterfaceCDC;
            if (ethernetInterfaceCDC != null)
            {
                ethernetInterfaceCDC.IPAddress = interfaceDataStruct.IPAddress;
                ethernetInterfaceCDC.SubNetMask = interfaceDataStruct.subnetMask;
                ethernetInterfaceCDC.DefaultGateway = interfaceDataStruct.defaultGateway;
                // Only bit 0 of IsUseLineGateway and of ConnectSpeed is consulted, so other bits
                // in those bytes do not affect the result; DHCP is consulted twice, bit 0 here for
                // the address mode and bit 1 at the end for DNS.
                ethernetInterfaceCDC.IsUseLineGateWay = BitOperations.GetBitAtPosition(interfaceDataStruct.IsUseLineGateway, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                ethernetInterfaceCDC.DHCPSetting = BitOperations.GetBitAtPosition(interfaceDataStruct.DHCP, 0) ? eDHCPSetting.E_AUTO : eDHCPSetting.E_STATIC;
                ethernetInterfaceCDC.ConnectSpeed = BitOperations.GetBitAtPosition(interfaceDataStruct.ConnectSpeed, 0) ? eConnectSpeed.eSpeed100 : eConnectSpeed.eSpeed10;
                ethernetInterfaceCDC.MaintenancePortNumber = interfaceDataStruct.MaintenancePortNumber;
                ethernetInterfaceCDC.PreferredDNSServer = interfaceDataStruct.PreferredDNSServer;
                ethernetInterfaceCDC.AlternateDNSServer = interfaceDataStruct.AlternateDNSServer;
                ethernetInterfaceCDC.DNSServerDHCP = BitOperations.GetBitAtPosition(interfaceDataStruct.DHCP, 1) ? eDHCPSetting.E_AUTO : eDHCPSetting.E_STATIC;
            }
        }

        /// <summary>
        /// Writes the CDC values back into the record and, like GetInterfaceData, silently ignores
        /// a null or mismatched argument. Fields not mapped here keep whatever ReadData loaded or
        /// the constructor set.
        /// </summary>
        public override void SetInterfaceData(InterfaceBaseCDC interfaceBaseCDC)
        {
            EthernetInterfaceCDC ethernetInterfaceCDC = interfaceBaseCDC as EthernetInterfaceCDC;
            if (ethernetInterfaceCDC != null)
            {
                interfaceDataStruct.IPAddress = (uint)ethernetInterfaceCDC.IPAddress;
                interfaceDataStruct.subnetMask = (uint)ethernetInterfaceCDC.SubNetMask;
                interfaceDataStruct.defaultGateway = (uint)ethernetInterfaceCDC.DefaultGateway;
                // IsUseLineGateway is edited in place, so only bit 0 changes and any other bits
                // loaded from the stream are kept.
                BitOperations.SetBitAtPosition(ref interfaceDataStruct.IsUseLineGateway, 0, ethernetInterfaceCDC.IsUseLineGateWay == eCheckState.E_CHECKED);
                // DHCP, by contrast, is rebuilt from zero: bits 0 and 1 come from the two CDC
                // modes and any other bit read earlier is cleared. For example, address AUTO with
                // DNS STATIC leaves only bit 0 set.
                byte DHCP = 0;
                BitOperations.SetBitAtPosition(ref DHCP, 0, ethernetInterfaceCDC.DHCPSetting == eDHCPSetting.E_AUTO);
                BitOperations.SetBitAtPosition(ref DHCP, 1, ethernetInterfaceCDC.DNSServerDHCP == eDHCPSetting.E_AUTO);
                interfaceDataStruct.DHCP = DHCP;
                // ConnectSpeed is rebuilt the same way, so only bit 0 remains: set when the CDC
                // selects eSpeed100 and clear for every other speed value.
                byte ConnectSpeed = 0;
                BitOperations.SetBitAtPosition(ref ConnectSpeed, 0, ethernetInterfaceCDC.ConnectSpeed == eConnectSpeed.eSpeed100);
                interfaceDataStruct.ConnectSpeed = ConnectSpeed;
                // Narrowed to ushort with no range check; outside a checked context a value of
                // 70000 keeps only its low 16 bits and is stored as 4464 (70000 − 65536).
                interfaceDataStruct.MaintenancePortNumber = (ushort)ethernetInterfaceCDC.MaintenancePortNumber;
                interfaceDataStruct.PreferredDNSServer = (uint)ethernetInterfaceCDC.PreferredDNSServer;
                interfaceDataStruct.AlternateDNSServer = (uint)ethernetInterfaceCDC.AlternateDNSServer;
            }
        }

        /// <summary>
        /// Returns the record's byte count by summing Marshal.SizeOf of each field in the order
        /// ReadData and WriteData use; each array is counted as one element's size times that
        /// array's loop count. A field added to the read/write pair needs a matching term here, or
        /// the reported size stops matching what is written.
        /// </summary>
        public override uint GetObjectSize()
        {
            //How many memory space required to save object
            uint memorySize = 0;

            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.theNoOfNIC);
            // Marshal.SizeOf on one element boxes that value and returns its unmanaged size, so a
            // byte entry gives 1 and the 32 host-name entries give 32.
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.hostNameArr[0]) * 32;
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.primaryDNSServerAddress);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.secondaryDNSServerAddress);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.theAddressToHost);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.referenceOrder);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.dummy);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.dummyArr[0]) * 2;
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.forbidWebServerFunction);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.allowMaintainanceEthernet);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.allowRemoteControlFunction);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.allowOnlySpecifiedIP);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.portNoOfRemoteControl);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.IPAddressForRemoteControl_PC1);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.IPAddressForRemoteControl_PC2);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.IPAddressForRemoteControl_PC3);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.IPAddressForRemoteControl_PC4);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.IPAddressForRemoteControl_PC5);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.connectionTimeout);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.processingInterval);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.allowLogging);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.allowMemory);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.allowHMIDeviceMonitor);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.allowHostDeviceMonitor);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.remoteFunctionOptions);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.dummyArray3[0]) * 3;
            // The device struct is measured as a whole by its marshalled layout, not by walking
            // its members the way SerializationManager encodes it.
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.parameterOfTerminatingRemoteFunction);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.dummyArray2[0]) * 18;
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.dummyExtensionArr[0]);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.dummyExtensionArr[1]);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.ID[0]) * 4;
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.dataLinkLayerInformation);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.IPAddress);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.subnetMask);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.defaultGateway);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.DHCP);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.ConnectSpeed);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.MaintenancePortNumber);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.forExtensionNIC);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.PreferredDNSServer);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.AlternateDNSServer);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.IsUseLineGateway);
            memorySize += (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct.Dummy2[0]) * 3;
            return memorySize;
        }
        #endregion

    }
}
