/*
 * Four nearly identical classes map the settings of Ethernet protocols 4 to 7 between a CDC object
 * and one INTERFACE_DATA_STRUCT_PROTOCOL123 that each instance keeps. GetInterfaceData copies the
 * stored struct into the matching CDC type, and SetInterfaceData copies the CDC back into the
 * struct. ReadData, WriteData and GetObjectSize pass the same struct by ref to inherited helpers,
 * so the binary layout for all four protocols is defined outside these classes. Data loaded by
 * ReadData reaches a CDC only through GetInterfaceData, and CDC edits reach WriteData only after
 * SetInterfaceData, because both directions go through the one stored struct.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;

namespace WindOINV3.Serialization.CommInterfaceData
{
    /// <summary>
    /// Class used for Ethernet Protocol 4 
    /// </summary>
    class EthernetProtocol4InterfaceSO : InterfaceBaseSO
    {
        /// <summary>
        /// This struct is the instance's only state: ReadData fills it, SetInterfaceData overwrites
        /// its fields, and GetInterfaceData and WriteData read it, though GetInterfaceData may also
        /// change operationMode.
        /// </summary>
        P2FStructure.INTERFACE_DATA_STRUCT_PROTOCOL123 interfaceDataStruct;
        public EthernetProtocol4InterfaceSO() 
        {
            // The struct is built once here, and every later call works on this same field, so
            // values persist between calls on one instance.
            interfaceDataStruct = new P2FStructure.INTERFACE_DATA_STRUCT_PROTOCOL123(true);
            // This interface type tag is the only line besides the CDC type that differs between
            // the four classes.
            this.communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4;
        }
       
        public override void GetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            // The as-cast gives null for a null argument or any other CDC type, and the method
            // then returns without changing anything.
            var EthernetProtocol4InterfaceCDCObj = objInterfaceBaseCDC as EthernetProtocol4InterfaceCDC;
            if (EthernetProtocol4InterfaceCDCObj != null)
            {
                // For an unset protocol, or one that IsExternalDeviceCommuncation accepts, the
                // stored operationMode is overwritten with 1 before it is copied. The CDC then
                // shows that mode whatever was read, and the changed byte stays in the struct for
                // a later WriteData.
                if (EthernetProtocol4InterfaceCDCObj.SelectableProtocol == eSelectableProtocol.E_PROTOCOL_NA || IsExternalDeviceCommuncation(EthernetProtocol4InterfaceCDCObj.SelectableProtocol))
                {
                    interfaceDataStruct.operationMode = 1;
                }
                // The byte is cast straight to the enum with no range check, so a byte with no
                // matching member arrives as an unnamed enum value.
                EthernetProtocol4InterfaceCDCObj.OperationMode              = (eOperationModeType)interfaceDataStruct.operationMode;
                EthernetProtocol4InterfaceCDCObj.IPAddressOperationMode     = interfaceDataStruct.IPAddress;
                // The ushort port widens to int without loss; for example, 502 stays 502.
                EthernetProtocol4InterfaceCDCObj.PortNoTCP                  = (int)interfaceDataStruct.port;
                // The device struct is turned into address text with the "ALL" argument, and the
                // check state on the next line is derived from this result, so the two assignments
                // must stay in this order.
                EthernetProtocol4InterfaceCDCObj.ChangeIPAddressAndPortNoDeviceProtocol4 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(interfaceDataStruct.deviceStruct, "ALL");
                // A null or empty address string leaves the box unchecked, and any other text
                // checks it.
                EthernetProtocol4InterfaceCDCObj.ChangeIPAddressAndPortNoDeviceCheckProtocol4 = !string.IsNullOrEmpty(EthernetProtocol4InterfaceCDCObj.ChangeIPAddressAndPortNoDeviceProtocol4) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                // The UDP port comes from localPort, while the TCP port above comes from port.
                EthernetProtocol4InterfaceCDCObj.PortNoUDP                  = (int)interfaceDataStruct.localPort;
            }
        }

        public override void SetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            // As in GetInterfaceData, a null or mismatched CDC makes the method a no-op, and the
            // struct keeps its old values.
            var EthernetProtocol4InterfaceCDCObj = objInterfaceBaseCDC as EthernetProtocol4InterfaceCDC;
            if (EthernetProtocol4InterfaceCDCObj != null)
            {
                // This mirrors the check in GetInterfaceData, but here the caller's CDC object is
                // changed: its OperationMode becomes E_TCP_Client and stays that way after the
                // call.
                if (EthernetProtocol4InterfaceCDCObj.SelectableProtocol == eSelectableProtocol.E_PROTOCOL_NA || IsExternalDeviceCommuncation(EthernetProtocol4InterfaceCDCObj.SelectableProtocol))
                {
                    EthernetProtocol4InterfaceCDCObj.OperationMode = eOperationModeType.E_TCP_Client;
                }
                // The enum value is narrowed to a byte, so in an unchecked context only its low 8
                // bits are stored.
                interfaceDataStruct.operationMode = (byte)EthernetProtocol4InterfaceCDCObj.OperationMode;
                interfaceDataStruct.IPAddress     = (uint)EthernetProtocol4InterfaceCDCObj.IPAddressOperationMode;
                // In an unchecked context, (ushort) keeps only the low 16 bits, so a TCP port of
                // 70000 is stored as 4464 (70000 - 65536), and nothing here rejects it.
                interfaceDataStruct.port          = (ushort)EthernetProtocol4InterfaceCDCObj.PortNoTCP;
                // GetDeviceInfo takes the address text and fills the device struct in place
                // through ref, working in the opposite direction to the conversion in
                // GetInterfaceData.
                SerializationManager.Default.GetDeviceInfo(EthernetProtocol4InterfaceCDCObj.ChangeIPAddressAndPortNoDeviceProtocol4, ref interfaceDataStruct.deviceStruct);
                // The same 16-bit narrowing as for the TCP port applies to the UDP port.
                interfaceDataStruct.localPort = (ushort)EthernetProtocol4InterfaceCDCObj.PortNoUDP;
            }
        }

        public override void ReadData(ref BinaryReaderEx binaryReader)
        {
            // The inherited helper fills this instance's struct through ref, and the same helper
            // serves protocols 4 to 7.
            ReadEthernetProtocolData(ref binaryReader, ref interfaceDataStruct);

        }
        public override void WriteData(ref BinaryWriterEx binaryWriter)
        {
            // This writes whatever the struct holds now, including an operationMode that
            // GetInterfaceData forced to 1.
            WriteEthernetProtocolData(ref binaryWriter, ref interfaceDataStruct);

        }
        public override uint GetObjectSize()
        {
            // The size comes from the inherited helper for the shared Ethernet layout rather than
            // being computed here.
            return GetEthernetProtocolObjectSize(ref  interfaceDataStruct);
        }

    }


    /// <summary>
    /// Class used for Ethernet Protocol 5
    /// </summary>
    class EthernetProtocol5InterfaceSO : InterfaceBaseSO
    {
        /// <summary>
        /// This field has the same role as in the Protocol 4 class, and each instance owns a
        /// separate struct.
        /// </summary>
        P2FStructure.INTERFACE_DATA_STRUCT_PROTOCOL123 interfaceDataStruct;
        public EthernetProtocol5InterfaceSO()
        {
            interfaceDataStruct = new P2FStructure.INTERFACE_DATA_STRUCT_PROTOCOL123(true);
            // Only this tag and the EthernetProtocol5InterfaceCDC type distinguish this class from
            // the other three.
            this.communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5;
        }
       
        public override void GetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            var EthernetProtocol5InterfaceCDCObj = objInterfaceBaseCDC as EthernetProtocol5InterfaceCDC;
            if (EthernetProtocol5InterfaceCDCObj != null)
            {
                // For an unset or external-device protocol, the raw mode 1 is forced into the
                // stored struct before the copy.
                if (EthernetProtocol5InterfaceCDCObj.SelectableProtocol == eSelectableProtocol.E_PROTOCOL_NA || IsExternalDeviceCommuncation(EthernetProtocol5InterfaceCDCObj.SelectableProtocol))
                {
                    interfaceDataStruct.operationMode = 1;
                }
                EthernetProtocol5InterfaceCDCObj.OperationMode              = (eOperationModeType)interfaceDataStruct.operationMode;
                EthernetProtocol5InterfaceCDCObj.IPAddressOperationMode     = interfaceDataStruct.IPAddress;
                EthernetProtocol5InterfaceCDCObj.PortNoTCP                  = (int)interfaceDataStruct.port;
                // The address text must be produced before the check state is derived from it on
                // the next line.
                EthernetProtocol5InterfaceCDCObj.ChangeIPAddressAndPortNoDeviceProtocol5 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(interfaceDataStruct.deviceStruct, "ALL");
                // The box is checked only when the address string has text.
                EthernetProtocol5InterfaceCDCObj.ChangeIPAddressAndPortNoDeviceCheckProtocol5 = !string.IsNullOrEmpty(EthernetProtocol5InterfaceCDCObj.ChangeIPAddressAndPortNoDeviceProtocol5) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                EthernetProtocol5InterfaceCDCObj.PortNoUDP                  = (int)interfaceDataStruct.localPort;
            }
        }

        public override void SetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            // A CDC of any other protocol class fails this cast, so data is never mixed between
            // protocols 4 to 7.
            var EthernetProtocol5InterfaceCDCObj = objInterfaceBaseCDC as EthernetProtocol5InterfaceCDC;
            if (EthernetProtocol5InterfaceCDCObj != null)
            {
                if (EthernetProtocol5InterfaceCDCObj.SelectableProtocol == eSelectableProtocol.E_PROTOCOL_NA || IsExternalDeviceCommuncation(EthernetProtocol5InterfaceCDCObj.SelectableProtocol))
                {
                    // E_TCP_Client is written into the caller's CDC before it is copied, so the
                    // forced mode shows on both sides.
                    EthernetProtocol5InterfaceCDCObj.OperationMode = eOperationModeType.E_TCP_Client;
                }
                interfaceDataStruct.operationMode = (byte)EthernetProtocol5InterfaceCDCObj.OperationMode;
                interfaceDataStruct.IPAddress     = (uint)EthernetProtocol5InterfaceCDCObj.IPAddressOperationMode;
                // Ports above 65535 wrap when narrowed to ushort, for example 65536 becomes 0.
                interfaceDataStruct.port          = (ushort)EthernetProtocol5InterfaceCDCObj.PortNoTCP;
                // The device struct is rebuilt in place from the Protocol 5 address text.
                SerializationManager.Default.GetDeviceInfo(EthernetProtocol5InterfaceCDCObj.ChangeIPAddressAndPortNoDeviceProtocol5, ref interfaceDataStruct.deviceStruct);
                interfaceDataStruct.localPort = (ushort)EthernetProtocol5InterfaceCDCObj.PortNoUDP;
            }
        }

        public override void ReadData(ref BinaryReaderEx binaryReader)
        {
            // The struct is read through ref, and no CDC changes until GetInterfaceData runs.
            ReadEthernetProtocolData(ref binaryReader, ref interfaceDataStruct);

        }
        public override void WriteData(ref BinaryWriterEx binaryWriter)
        {
            WriteEthernetProtocolData(ref binaryWriter, ref interfaceDataStruct);

        }
        public override uint GetObjectSize()
        {
            return GetEthernetProtocolObjectSize(ref  interfaceDataStruct);
        }

    }
    /// <summary>
    /// Class used for Ethernet Protocol 6
    /// </summary>
    class EthernetProtocol6InterfaceSO : InterfaceBaseSO
    {
        P2FStructure.INTERFACE_DATA_STRUCT_PROTOCOL123 interfaceDataStruct;
        public EthernetProtocol6InterfaceSO() 
        {
            // Each instance gets a fresh struct, independent of the other protocol classes.
            interfaceDataStruct = new P2FStructure.INTERFACE_DATA_STRUCT_PROTOCOL123(true);
            this.communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6;
        }
       
        public override void GetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            var EthernetProtocol6InterfaceCDCObj = objInterfaceBaseCDC as EthernetProtocol6InterfaceCDC;
            if (EthernetProtocol6InterfaceCDCObj != null)
            {
                // Under this condition the stored operationMode becomes 1 and remains so for later
                // writes.
                if (EthernetProtocol6InterfaceCDCObj.SelectableProtocol == eSelectableProtocol.E_PROTOCOL_NA || IsExternalDeviceCommuncation(EthernetProtocol6InterfaceCDCObj.SelectableProtocol))
                {
                    interfaceDataStruct.operationMode = 1;
                }
                EthernetProtocol6InterfaceCDCObj.OperationMode          = (eOperationModeType)interfaceDataStruct.operationMode;
                EthernetProtocol6InterfaceCDCObj.IPAddressOperationMode = interfaceDataStruct.IPAddress;
                EthernetProtocol6InterfaceCDCObj.PortNoTCP              = (int)interfaceDataStruct.port;
                // The address text is derived from the device struct and then drives the check
                // state below.
                EthernetProtocol6InterfaceCDCObj.ChangeIPAddressAndPortNoDeviceProtocol6 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(interfaceDataStruct.deviceStruct, "ALL");
                // Null or empty text gives E_UNCHECKED, and anything else gives E_CHECKED.
                EthernetProtocol6InterfaceCDCObj.ChangeIPAddressAndPortNoDeviceCheckProtocol6 = !string.IsNullOrEmpty(EthernetProtocol6InterfaceCDCObj.ChangeIPAddressAndPortNoDeviceProtocol6) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                EthernetProtocol6InterfaceCDCObj.PortNoUDP              = (int)interfaceDataStruct.localPort;
            }
        }

        public override void SetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            var EthernetProtocol6InterfaceCDCObj = objInterfaceBaseCDC as EthernetProtocol6InterfaceCDC;
            if (EthernetProtocol6InterfaceCDCObj != null)
            {
                // Here the override lands on the CDC rather than the struct, and the cast below
                // then stores it.
                if (EthernetProtocol6InterfaceCDCObj.SelectableProtocol == eSelectableProtocol.E_PROTOCOL_NA || IsExternalDeviceCommuncation(EthernetProtocol6InterfaceCDCObj.SelectableProtocol))
                {
                    EthernetProtocol6InterfaceCDCObj.OperationMode = eOperationModeType.E_TCP_Client;
                }
                interfaceDataStruct.operationMode = (byte)EthernetProtocol6InterfaceCDCObj.OperationMode;
                interfaceDataStruct.IPAddress     = (uint)EthernetProtocol6InterfaceCDCObj.IPAddressOperationMode;
                // The TCP port keeps only its low 16 bits when stored.
                interfaceDataStruct.port          = (ushort)EthernetProtocol6InterfaceCDCObj.PortNoTCP;
                SerializationManager.Default.GetDeviceInfo(EthernetProtocol6InterfaceCDCObj.ChangeIPAddressAndPortNoDeviceProtocol6, ref interfaceDataStruct.deviceStruct);
                // The UDP port is narrowed the same way as the TCP port.
                interfaceDataStruct.localPort = (ushort)EthernetProtocol6InterfaceCDCObj.PortNoUDP;
            }
        }

        public override void ReadData(ref BinaryReaderEx binaryReader)
        {
            ReadEthernetProtocolData(ref binaryReader, ref interfaceDataStruct);

        }
        public override void WriteData(ref BinaryWriterEx binaryWriter)
        {
            // SetInterfaceData must run first for CDC edits to appear in the output.
            WriteEthernetProtocolData(ref binaryWriter, ref interfaceDataStruct);

        }
        public override uint GetObjectSize()
        {
            return GetEthernetProtocolObjectSize(ref  interfaceDataStruct);
        }

    }
    /// <summary>
    /// Class used for Ethernet Protocol 7 
    /// </summary>
    class EthernetProtocol7InterfaceSO : InterfaceBaseSO
    {
        P2FStructure.INTERFACE_DATA_STRUCT_PROTOCOL123 interfaceDataStruct;
       public EthernetProtocol7InterfaceSO()
        {
            interfaceDataStruct = new P2FStructure.INTERFACE_DATA_STRUCT_PROTOCOL123(true);
            // This tag marks the instance as the Protocol 7 interface.
            this.communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7;
        }
       
        public override void GetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            var EthernetProtocol7InterfaceCDCObj = objInterfaceBaseCDC as EthernetProtocol7InterfaceCDC;
            if (EthernetProtocol7InterfaceCDCObj != null)
            {
                // The same forcing of mode 1 applies here as in the other three GetInterfaceData
                // methods.
                if (EthernetProtocol7InterfaceCDCObj.SelectableProtocol == eSelectableProtocol.E_PROTOCOL_NA || IsExternalDeviceCommuncation(EthernetProtocol7InterfaceCDCObj.SelectableProtocol))
                {
                    interfaceDataStruct.operationMode = 1;
                }
                EthernetProtocol7InterfaceCDCObj.OperationMode          = (eOperationModeType)interfaceDataStruct.operationMode;
                EthernetProtocol7InterfaceCDCObj.IPAddressOperationMode = interfaceDataStruct.IPAddress;
                EthernetProtocol7InterfaceCDCObj.PortNoTCP              = (int)interfaceDataStruct.port;
                // The check state on the next line depends on this string, so the order is fixed.
                EthernetProtocol7InterfaceCDCObj.ChangeIPAddressAndPortNoDeviceProtocol7 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(interfaceDataStruct.deviceStruct, "ALL");
                EthernetProtocol7InterfaceCDCObj.ChangeIPAddressAndPortNoDeviceCheckProtocol7 = !string.IsNullOrEmpty(EthernetProtocol7InterfaceCDCObj.ChangeIPAddressAndPortNoDeviceProtocol7) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                EthernetProtocol7InterfaceCDCObj.PortNoUDP              = (int)interfaceDataStruct.localPort;
            }
        }

        public override void SetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            var EthernetProtocol7InterfaceCDCObj = objInterfaceBaseCDC as EthernetProtocol7InterfaceCDC;
            if (EthernetProtocol7InterfaceCDCObj != null)
            {
                if (EthernetProtocol7InterfaceCDCObj.SelectableProtocol == eSelectableProtocol.E_PROTOCOL_NA || IsExternalDeviceCommuncation(EthernetProtocol7InterfaceCDCObj.SelectableProtocol))
                {
                    // Forcing E_TCP_Client here changes the caller's object as well as the stored
                    // byte.
                    EthernetProtocol7InterfaceCDCObj.OperationMode = eOperationModeType.E_TCP_Client;
                }
                interfaceDataStruct.operationMode = (byte)EthernetProtocol7InterfaceCDCObj.OperationMode;
                interfaceDataStruct.IPAddress     = (uint)EthernetProtocol7InterfaceCDCObj.IPAddressOperationMode;
                // A value outside 0 to 65535 is stored modulo 65536.
                interfaceDataStruct.port          = (ushort)EthernetProtocol7InterfaceCDCObj.PortNoTCP;
                SerializationManager.Default.GetDeviceInfo(EthernetProtocol7InterfaceCDCObj.ChangeIPAddressAndPortNoDeviceProtocol7, ref interfaceDataStruct.deviceStruct);
                // This is the last field copied; the struct is now ready for WriteData.
                interfaceDataStruct.localPort = (ushort)EthernetProtocol7InterfaceCDCObj.PortNoUDP;
            }
        }

        public override void ReadData(ref BinaryReaderEx binaryReader)
        {
            ReadEthernetProtocolData(ref binaryReader, ref interfaceDataStruct);

        }
        public override void WriteData(ref BinaryWriterEx binaryWriter)
        {
            WriteEthernetProtocolData(ref binaryWriter, ref interfaceDataStruct);

        }
        public override uint GetObjectSize()
        {
            // The size is taken from the same inherited helper used by the other three classes.
            return GetEthernetProtocolObjectSize(ref  interfaceDataStruct);
        }
    }
}
