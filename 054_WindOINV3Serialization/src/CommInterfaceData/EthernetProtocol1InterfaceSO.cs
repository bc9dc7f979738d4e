/*
 * Keeps one PROTOCOL123 record for the first Ethernet protocol slot and exchanges it with an
 * EthernetProtocol1InterfaceCDC. Reading, writing and sizing are passed to base-class helpers
 * shared with the other two protocol classes, so the byte layout is defined there, not here. The
 * CDC mapping covers operation mode, IP address, TCP and UDP ports, and a device reference held in
 * deviceStruct but shown to the CDC as an address string.
 */
using WindOINV3.Common.HelperClasses;
using System;
using WindOINV3.CDC;
using static WindOINV3.Serialization.CommInterfaceData.P2FStructure;

namespace WindOINV3.Serialization.CommInterfaceData
{
    public class EthernetProtocol1InterfaceSO : InterfaceBaseSO
    {
        #region Private Members

        //INTERFACE_DATA_STRUCT_PROTOCOL1 (Protocol 1 uses same data struct type as Protocol 2 and Protocol 3)
        private INTERFACE_DATA_STRUCT_PROTOCOL123 interfaceDataStruct;
        #endregion

        #region Properties
        /// <summary>
        /// Lets callers read or replace the record whole; whatever is assigned is what the
        /// base-class read, write and size helpers then work on.
        /// </summary>
        public INTERFACE_DATA_STRUCT_PROTOCOL123 InterfaceDataStruct
        {
            get { return interfaceDataStruct; }
            set { interfaceDataStruct = value; }
        }
        #endregion

        #region Constructor
        public EthernetProtocol1InterfaceSO()
        {
            interfaceDataStruct = new INTERFACE_DATA_STRUCT_PROTOCOL123(true);
            communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1;

        }
        #endregion
        /// <summary>
        /// Besides filling the CDC, this changes the record itself: for CIP_1 or an external-device
        /// protocol, the stored operationMode becomes 1 before it is copied out, so a later
        /// WriteData persists 1 even if the stream held another value.
        /// </summary>
        public override void GetInterfaceData(InterfaceBaseCDC interfaceBaseCDC)
        {
            EthernetProtocol1InterfaceCDC ethernetProtocol1InterfaceCDC = interfaceBaseCDC as EthernetProtocol1InterfaceCDC;
            if (ethernetProtocol1InterfaceCDC != null)
            {
                if (ethernetProtocol1InterfaceCDC.SelectableProtocol == eSelectableProtocol.CIP_1 || (InterfaceBaseSO.IsExternalDeviceCommuncation(ethernetProtocol1InterfaceCDC.SelectableProtocol)))
                {
                    interfaceDataStruct.operationMode = 1;
                }
                ethernetProtocol1InterfaceCDC.OperationMode = (eOperationModeType)interfaceDataStruct.operationMode;
                ethernetProtocol1InterfaceCDC.IPAddressOperationMode = interfaceDataStruct.IPAddress;
                ethernetProtocol1InterfaceCDC.PortNoTCP = (int)interfaceDataStruct.port;
                // The device is turned into an address string using the "ALL" selector; the check
                // state is not stored anywhere and is derived only from whether that string is
                // null or empty.
                ethernetProtocol1InterfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol1 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(interfaceDataStruct.deviceStruct, "ALL");
                ethernetProtocol1InterfaceCDC.ChangeIPAddressAndPortNoDeviceCheckProtocol1 = String.IsNullOrEmpty(ethernetProtocol1InterfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol1) ? eCheckState.E_UNCHECKED : eCheckState.E_CHECKED;
                ethernetProtocol1InterfaceCDC.PortNoUDP = (int)interfaceDataStruct.localPort;
            }
        }

        /// <summary>
        /// For CIP_1 or an external-device protocol, the CDC's own OperationMode is forced to
        /// E_TCP_Server first, so the caller's object is changed too, and that value is then cast
        /// to a byte for the record.
        /// </summary>
        public override void SetInterfaceData(InterfaceBaseCDC interfaceBaseCDC)
        {
            EthernetProtocol1InterfaceCDC ethernetProtocol1InterfaceCDC = interfaceBaseCDC as EthernetProtocol1InterfaceCDC;
            if (ethernetProtocol1InterfaceCDC != null)
            {
                if (ethernetProtocol1InterfaceCDC.SelectableProtocol == eSelectableProtocol.CIP_1 || (InterfaceBaseSO.IsExternalDeviceCommuncation(ethernetProtocol1InterfaceCDC.SelectableProtocol)))
                {
                    ethernetProtocol1InterfaceCDC.OperationMode = eOperationModeType.E_TCP_Server;
                }

                interfaceDataStruct.operationMode = (byte)ethernetProtocol1InterfaceCDC.OperationMode;
                interfaceDataStruct.IPAddress = (uint)ethernetProtocol1InterfaceCDC.IPAddressOperationMode;
                // Narrowed to ushort with no range check; outside a checked context a port of
                // 65536 would be stored as 0.
                interfaceDataStruct.port = (ushort)ethernetProtocol1InterfaceCDC.PortNoTCP;
                // deviceStruct is filled from the address string alone; the check state that
                // GetInterfaceData derives is not consulted here.
                SerializationManager.Default.GetDeviceInfo(ethernetProtocol1InterfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol1, ref interfaceDataStruct.deviceStruct);
                interfaceDataStruct.localPort = (ushort)ethernetProtocol1InterfaceCDC.PortNoUDP;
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
