/*
 * Keeps one PROTOCOL123 record for the second Ethernet protocol slot and maps it to and from an
 * EthernetProtocol2InterfaceCDC. The stream format and size come from base-class helpers shared
 * with the first and third protocol classes, so a layout change there affects all three. Operation
 * mode, IP address, TCP and UDP ports and the device reference are the only values exchanged with
 * the CDC; the device is kept in deviceStruct but presented as an address string.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common;
using System;
using WindOINV3.CDC;
using static WindOINV3.Serialization.CommInterfaceData.P2FStructure;


namespace WindOINV3.Serialization.CommInterfaceData
{
    public class EthernetProtocol2InterfaceSO : InterfaceBaseSO
    {
        #region Private Members

        //PROTOCOL-123 (Ethernet Protocol 2 uses same data struct type as Ethernet Protocol 1 and Ethernet Protocol 3)
        private INTERFACE_DATA_STRUCT_PROTOCOL123 interfaceDataStruct;
        #endregion

        #region Properties
        /// <summary>
        /// Gives callers the whole record to read or replace; the read, write and size helpers use
        /// whatever value is held here.
        /// </summary>
        public INTERFACE_DATA_STRUCT_PROTOCOL123 InterfaceDataStruct
        {
            get { return interfaceDataStruct; }
            set { interfaceDataStruct = value; }
        }
        #endregion

        #region Constructor
        public EthernetProtocol2InterfaceSO()
        {
            interfaceDataStruct = new INTERFACE_DATA_STRUCT_PROTOCOL123(true);
            communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2;

        }
        #endregion
        /// <summary>
        /// Does nothing for a null or non-Protocol-2 argument. When the CDC's protocol is CIP_1 or
        /// an external-device protocol, the stored operationMode is overwritten with 1 before being
        /// copied out, so getting data also changes what WriteData will emit.
        /// </summary>
        public override void GetInterfaceData(InterfaceBaseCDC interfaceBaseCDC)
        {
            EthernetProtocol2InterfaceCDC ethernetProtocol123InterfaceCDC = interfaceBaseCDC as EthernetProtocol2InterfaceCDC;
            if (ethernetProtocol123InterfaceCDC != null)
            {
                if (ethernetProtocol123InterfaceCDC.SelectableProtocol == eSelectableProtocol.CIP_1 || (InterfaceBaseSO.IsExternalDeviceCommuncation(ethernetProtocol123InterfaceCDC.SelectableProtocol)))
                {
                    interfaceDataStruct.operationMode = 1;
                }

                ethernetProtocol123InterfaceCDC.OperationMode = (eOperationModeType)interfaceDataStruct.operationMode;
                ethernetProtocol123InterfaceCDC.IPAddressOperationMode = interfaceDataStruct.IPAddress;

                ethernetProtocol123InterfaceCDC.PortNoTCP = (int)interfaceDataStruct.port;
                // The device becomes an address string with the "ALL" selector, and the check
                // state shown to the user is just whether that string is non-empty.
                ethernetProtocol123InterfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol2 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(interfaceDataStruct.deviceStruct, "ALL");
                ethernetProtocol123InterfaceCDC.ChangeIPAddressAndPortNoDeviceCheckProtocol2 = String.IsNullOrEmpty(ethernetProtocol123InterfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol2) ? eCheckState.E_UNCHECKED : eCheckState.E_CHECKED;
                ethernetProtocol123InterfaceCDC.PortNoUDP = (int)interfaceDataStruct.localPort;
            }
        }

        /// <summary>
        /// Pushes the CDC values into the record; for CIP_1 or an external-device protocol it first
        /// forces the CDC's OperationMode to E_TCP_Server, so both objects end up holding that
        /// mode.
        /// </summary>
        public override void SetInterfaceData(InterfaceBaseCDC interfaceBaseCDC)
        {
            EthernetProtocol2InterfaceCDC ethernetProtocol123InterfaceCDC = interfaceBaseCDC as EthernetProtocol2InterfaceCDC;
            if (ethernetProtocol123InterfaceCDC != null)
            {
                if (ethernetProtocol123InterfaceCDC.SelectableProtocol == eSelectableProtocol.CIP_1 || (InterfaceBaseSO.IsExternalDeviceCommuncation(ethernetProtocol123InterfaceCDC.SelectableProtocol)))
                {
                    ethernetProtocol123InterfaceCDC.OperationMode = eOperationModeType.E_TCP_Server;
                }

                interfaceDataStruct.operationMode = (byte)ethernetProtocol123InterfaceCDC.OperationMode;
                interfaceDataStruct.IPAddress = (uint)ethernetProtocol123InterfaceCDC.IPAddressOperationMode;
                // Ports are cast to ushort with no range check; outside a checked context 65537
                // would be stored as 1.
                interfaceDataStruct.port = (ushort)ethernetProtocol123InterfaceCDC.PortNoTCP;
                // Only the address string drives deviceStruct; the check state is not read here,
                // so clearing the check without clearing the string leaves the device in place.
                SerializationManager.Default.GetDeviceInfo(ethernetProtocol123InterfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol2, ref interfaceDataStruct.deviceStruct);
                interfaceDataStruct.localPort = (ushort)ethernetProtocol123InterfaceCDC.PortNoUDP;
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
            return GetEthernetProtocolObjectSize(ref interfaceDataStruct);
        }
    }
}
