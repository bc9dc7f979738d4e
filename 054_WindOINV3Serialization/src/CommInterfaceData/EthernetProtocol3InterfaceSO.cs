/*
 * Keeps one PROTOCOL123 record for the third Ethernet protocol slot and maps it to and from an
 * EthernetProtocol3InterfaceCDC. Stream reading, writing and sizing go to base-class helpers
 * shared with the first two protocol classes. The one behavioural difference from those classes is
 * that CIP_2, not CIP_1, is the protocol value that forces the TCP server operation mode;
 * operation mode, IP address, TCP and UDP ports and the device reference are the exchanged values.
 */
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using System;
using WindOINV3.CDC;
using static WindOINV3.Serialization.CommInterfaceData.P2FStructure;

namespace WindOINV3.Serialization.CommInterfaceData
{
    public class EthernetProtocol3InterfaceSO : InterfaceBaseSO
    {
        #region Private Members

        //INTERFACE_DATA_STRUCT_PROTOCOL1 (Protocol 1 uses same data struct type as Protocol 2 and Protocol 3)
        private INTERFACE_DATA_STRUCT_PROTOCOL123 interfaceDataStruct;
        #endregion

        #region Properties
        /// <summary>
        /// Exposes the record for whole reads or replacement; the base-class helpers serialise
        /// whatever value is held here.
        /// </summary>
        public INTERFACE_DATA_STRUCT_PROTOCOL123 InterfaceDataStruct
        {
            get { return interfaceDataStruct; }
            set { interfaceDataStruct = value; }
        }
        #endregion

        #region Constructor
        public EthernetProtocol3InterfaceSO()
        {
            interfaceDataStruct = new INTERFACE_DATA_STRUCT_PROTOCOL123(true);
            communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3;

        }
        #endregion
        /// <summary>
        /// Silently skips a null or non-Protocol-3 argument. For CIP_2 or an external-device
        /// protocol, the record's operationMode is set to 1 before it is copied, so this getter
        /// changes the state a later WriteData will save.
        /// </summary>
        public override void GetInterfaceData(InterfaceBaseCDC interfaceBaseCDC)
        {
            EthernetProtocol3InterfaceCDC ethernetProtocol123InterfaceCDC = interfaceBaseCDC as EthernetProtocol3InterfaceCDC;
            if (ethernetProtocol123InterfaceCDC != null)
            {
                if (ethernetProtocol123InterfaceCDC.SelectableProtocol == eSelectableProtocol.CIP_2 || (InterfaceBaseSO.IsExternalDeviceCommuncation(ethernetProtocol123InterfaceCDC.SelectableProtocol)))
                {
                    interfaceDataStruct.operationMode = 1;
                }
                ethernetProtocol123InterfaceCDC.OperationMode = (eOperationModeType)interfaceDataStruct.operationMode;
                ethernetProtocol123InterfaceCDC.IPAddressOperationMode = interfaceDataStruct.IPAddress;
                ethernetProtocol123InterfaceCDC.PortNoTCP = (int)interfaceDataStruct.port;
                // The device is rendered as an address string using the "ALL" selector; a null or
                // empty string gives the unchecked state, any other text gives checked.
                ethernetProtocol123InterfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol3 = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(interfaceDataStruct.deviceStruct, "ALL");
                ethernetProtocol123InterfaceCDC.ChangeIPAddressAndPortNoDeviceCheckProtocol3 = String.IsNullOrEmpty(ethernetProtocol123InterfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol3) ? eCheckState.E_UNCHECKED : eCheckState.E_CHECKED;
                ethernetProtocol123InterfaceCDC.PortNoUDP = (int)interfaceDataStruct.localPort;
            }
        }

        /// <summary>
        /// For CIP_2 or an external-device protocol, the CDC's OperationMode is forced to
        /// E_TCP_Server before it is stored, changing the caller's object as well as the record.
        /// </summary>
        public override void SetInterfaceData(InterfaceBaseCDC interfaceBaseCDC)
        {
            EthernetProtocol3InterfaceCDC ethernetProtocol123InterfaceCDC = interfaceBaseCDC as EthernetProtocol3InterfaceCDC;
            if (ethernetProtocol123InterfaceCDC != null)
            {
                if (ethernetProtocol123InterfaceCDC.SelectableProtocol == eSelectableProtocol.CIP_2 || (InterfaceBaseSO.IsExternalDeviceCommuncation(ethernetProtocol123InterfaceCDC.SelectableProtocol)))
                {
                    ethernetProtocol123InterfaceCDC.OperationMode = eOperationModeType.E_TCP_Server;
                }

                interfaceDataStruct.operationMode = (byte)ethernetProtocol123InterfaceCDC.OperationMode;
                interfaceDataStruct.IPAddress = (uint)ethernetProtocol123InterfaceCDC.IPAddressOperationMode;
                // The TCP and UDP ports are narrowed to ushort without a range check, so outside a
                // checked context a value above 65535 wraps, for example 65540 becomes 4.
                interfaceDataStruct.port = (ushort)ethernetProtocol123InterfaceCDC.PortNoTCP;
                // deviceStruct is rebuilt from the address string only; the check state that
                // GetInterfaceData derives has no effect on what is stored.
                SerializationManager.Default.GetDeviceInfo(ethernetProtocol123InterfaceCDC.ChangeIPAddressAndPortNoDeviceProtocol3, ref interfaceDataStruct.deviceStruct);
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
