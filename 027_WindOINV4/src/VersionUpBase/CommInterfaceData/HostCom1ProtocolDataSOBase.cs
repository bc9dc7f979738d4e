/*
 * Reads and writes the block of external device communication 1. ReadData and WriteData both
 * handle the shared IP information first, then the protocol record and then the extension, so a
 * subclass that changes one side must change the other the same way. The protocol record is held
 * in a static field: each new instance resets it, and the last record read is what
 * ProtocolDataStruct shows to every caller. Reading also refreshes the static protocol1 name. The
 * device list must hold 32 entries before WriteData runs, and ReadData is what fills it.
 */
using System.Collections.Generic;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// External device communication 1. Its block starts with the IP information shared by all
    /// external devices: the 8-byte header and 32 device entries of 40 bytes. The protocol record
    /// and the 32-byte extension follow; GetObjectSize counts only these two, since the shared
    /// block is added to the protocol pointer by the communication file.
    /// </summary>
    public class HostCom1ProtocolDataSOBase : ProtocolDataBaseSOBase
    {
        /// <summary>
        /// Static, so one record serves all instances. Each constructor call replaces it with a
        /// fresh default, and FillMapOfExternalDeviceNameAndExternalDeviceNo reads it through
        /// ProtocolDataStruct.
        /// </summary>
        protected static PROTOCOL_DATA_STRUCT_HOST protocolDataStruct;
        protected EXTENSION_DATA_STRUCT extensionDataStruct;
        /// <summary>
        /// The 8-byte header of the shared IP block. Its four shorts are read and written in the
        /// order IPType, IPNumber, IPSize, dummy.
        /// </summary>
        protected IP_ADDRESSINFO_STRUCT IPAddressInfoStruct;
        /// <summary>
        /// Holds the 32 device entries. Each read replaces the whole list, and a write indexes
        /// entries 0 to 31.
        /// </summary>
        protected List<IP_ADDRESS_STRUCT> ipAddressList;
        protected List<IP_ADDRESS_STRUCT> newIPAddressList;
        protected PROJECTCONFIGURERANGE_STRUCT projectConfigRangeStruct;

        /// <summary>
        /// Protocol name of external device communication 1, looked up from the codes last read.
        /// </summary>
        public static string protocol1 = string.Empty;

        public static PROTOCOL_DATA_STRUCT_HOST ProtocolDataStruct { get { return protocolDataStruct; } }

        public HostCom1ProtocolDataSOBase()
        {
            protocolDataStruct = new PROTOCOL_DATA_STRUCT_HOST(true);
            extensionDataStruct = new EXTENSION_DATA_STRUCT(true);
            IPAddressInfoStruct = new IP_ADDRESSINFO_STRUCT(true);
            ipAddressList = new List<IP_ADDRESS_STRUCT>();
            newIPAddressList = new List<IP_ADDRESS_STRUCT>();
            projectConfigRangeStruct = new PROJECTCONFIGURERANGE_STRUCT(true);
        }

        /// <summary>
        /// Hands in the project configuration that ReadProtocol builds the protocol from.
        /// </summary>
        public void SetVersionUpInfo(string projectName, PROJECTCONFIGURERANGE_STRUCT projectConfigRangeStruct)
        {
            this.projectConfigRangeStruct = projectConfigRangeStruct;
        }

        public override void SetDefaultProtocolData()
        {
            // The communication number is set first. The shared defaults are then applied to the
            // same record by reference.
            protocolDataStruct.ExternalDeviceCommNo = 1;
            SetDefaultCommonProtocolData(ref protocolDataStruct);
        }

        public override void ReadData(BinaryReaderEx br)
        {
            // The shared IP block comes first in the file, so it is read before the protocol
            // record. WriteData keeps the same order.
            ReadHostCommCommonDataStruct(br);
            ReadProtocolData(br);
        }

        protected virtual void ReadProtocolData(BinaryReaderEx br)
        {
            ReadProtocolDataStruct(br, ref protocolDataStruct);
            ReadExtensionData(br, ref extensionDataStruct);
            // Runs after the record is read, so the static name matches the codes just read.
            protocol1 = GetProtocolForTCE();
        }

        protected virtual void ReadHostCommCommonDataStruct(BinaryReaderEx br)
        {
            IPAddressInfoStruct.IPType = br.ReadShort();
            IPAddressInfoStruct.IPNumber = br.ReadShort();
            IPAddressInfoStruct.IPSize = br.ReadShort();
            IPAddressInfoStruct.dummy = br.ReadShort();

            // Each read builds a new list, so a second read does not append to the previous 32
            // entries. With 40-byte entries the whole block is 8 + 32 × 40 = 1288 bytes.
            ipAddressList = new List<IP_ADDRESS_STRUCT>();
            for (int i = 0; i < 32; i++)
            {
                IP_ADDRESS_STRUCT ipAddress = new IP_ADDRESS_STRUCT(true);
                ipAddress.IPAddress = br.ReadUInt();
                ipAddress.port = br.ReadUShort();
                ipAddress.deviceNo = br.ReadByte();
                ipAddress.externalCommDeviceNo = br.ReadByte();
                // The array lengths come from the buffers that IP_ADDRESS_STRUCT(true) allocates,
                // so those buffer sizes fix how many bytes each field takes.
                ipAddress.extension = br.ReadBytes(ipAddress.extension.Length);
                ipAddress.deviceName = br.ReadBytes(ipAddress.deviceName.Length);
                ipAddress.dummy = br.ReadBytes(ipAddress.dummy.Length);
                ipAddressList.Add(ipAddress);
            }
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            WriteHostCommCommonDataStruct(bw);
            WriteProtocolDataStruct(bw, protocolDataStruct);
            WriteExtensionData(bw, extensionDataStruct);
        }

        protected virtual void WriteHostCommCommonDataStruct(BinaryWriterEx bw)
        {
            bw.WriteShort(IPAddressInfoStruct.IPType);
            bw.WriteShort(IPAddressInfoStruct.IPNumber);
            bw.WriteShort(IPAddressInfoStruct.IPSize);
            bw.WriteShort(IPAddressInfoStruct.dummy);

            // Indexes entries 0 to 31, so ipAddressList must hold at least 32 entries. The list
            // the constructor creates is empty, so ReadData has to run before this.
            for (int i = 0; i < 32; i++)
            {
                IP_ADDRESS_STRUCT ipAddress = ipAddressList[i];
                bw.WriteUInt(ipAddress.IPAddress);
                bw.WriteUShort(ipAddress.port);
                bw.WriteByte(ipAddress.deviceNo);
                bw.WriteByte(ipAddress.externalCommDeviceNo);
                bw.Write(ipAddress.extension);
                bw.Write(ipAddress.deviceName);
                bw.Write(ipAddress.dummy);
            }
        }

        public override uint GetObjectSize()
        {
            return GetObjectSize(protocolDataStruct);
        }

        public virtual string GetProtocolForTCE()
        {
            // The lookup arguments go in the order manufacturer, Protocol2, Protocol1.
            return ConfigurationDataBase.Default.OItypeData.QueryProtocolString(protocolDataStruct.Manufacturer, protocolDataStruct.Protocol2, protocolDataStruct.Protocol1);
        }

        /// <summary>
        /// The 32 device entries of the IP information, as last read, for the tag editor's network
        /// list.
        /// </summary>
        public virtual List<IP_ADDRESS_STRUCT> GetIpAddressListForTCE()
        {
            return ipAddressList;
        }

        /// <summary>
        /// Gives, for each of the 32 device entries, the protocol of the external device
        /// communication it is connected through; an entry connected to none gets an empty record.
        /// </summary>
        public virtual List<PROTOCOL_DATA_STRUCT_HOST> FillMapOfExternalDeviceNameAndExternalDeviceNo()
        {
            List<PROTOCOL_DATA_STRUCT_HOST> assignedExternalDeviceList = new List<PROTOCOL_DATA_STRUCT_HOST>();
            // Stops at 32 or at the end of the list, whichever comes first. An empty list
            // therefore gives an empty result, and output index i matches device entry i.
            for (int i = 0; i < ipAddressList.Count && i < 32; i++)
            {
                PROTOCOL_DATA_STRUCT_HOST protocolDataStructHost;
                // The byte externalCommDeviceNo is cast to the enum. Any number outside the four
                // named communications goes to the default case.
                switch ((eExternalDeviceCommunicationBase)ipAddressList[i].externalCommDeviceNo)
                {
                    case eExternalDeviceCommunicationBase.EXTERNAL_DEVICE_COMMUNICATION_1:
                        // Each case takes the static record of that communication, which is
                        // whatever its class last constructed or read.
                        protocolDataStructHost = HostCom1ProtocolDataSOBase.ProtocolDataStruct;
                        break;
                    case eExternalDeviceCommunicationBase.EXTERNAL_DEVICE_COMMUNICATION_2:
                        protocolDataStructHost = HostCom2ProtocolDataSOBase.ProtocolDataStruct;
                        break;
                    case eExternalDeviceCommunicationBase.EXTERNAL_DEVICE_COMMUNICATION_3:
                        protocolDataStructHost = HostCom3ProtocolDataSOBase.ProtocolDataStruct;
                        break;
                    case eExternalDeviceCommunicationBase.EXTERNAL_DEVICE_COMMUNICATION_4:
                        protocolDataStructHost = HostCom4ProtocolDataSOBase.ProtocolDataStruct;
                        break;
                    default:
                        // An unmatched number still adds one record, so the result stays
                        // one-for-one with the device entries.
                        protocolDataStructHost = new PROTOCOL_DATA_STRUCT_HOST();
                        break;
                }

                assignedExternalDeviceList.Add(protocolDataStructHost);
            }

            return assignedExternalDeviceList;
        }
    }
}
