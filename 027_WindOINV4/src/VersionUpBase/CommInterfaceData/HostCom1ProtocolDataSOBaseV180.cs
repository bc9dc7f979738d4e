/*
 * Extends external device communication 1 with the 1.8.0 header and a connection information block
 * at the end. ReadData calls ReadHostCommCommonDataStruct, which reads the new header and then
 * ReadIPAddressList. It then calls ReadProtocolData, which reads the protocol record, the
 * extension and finally the connection information. WriteData writes the same fields in the same
 * order, and GetObjectSize adds the connection block to the base count. The header is held in
 * IPAddressInfoStructNew; the inherited IPAddressInfoStruct is neither read nor written by these
 * overrides.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// External device communication 1 from 1.8.0 on: the shared IP information starts with the
    /// longer header (slave number flag, top device and 16 reserved bytes, the size that
    /// GetCommonHostCommProtocolStructSizeFromV180 counts), and the connection information block
    /// follows the extension, as for the other external device communications since 1.5.0.
    /// </summary>
    public class HostCom1ProtocolDataSOBaseV180 : HostCom1ProtocolDataSOBase
    {
        /// <summary>
        /// Holds the 1.8.0 header and is read and written in place of IPAddressInfoStruct.
        /// </summary>
        protected IP_ADDRESSINFO_STRUCT_NEW IPAddressInfoStructNew;

        public HostCom1ProtocolDataSOBaseV180()
        {
            IPAddressInfoStructNew = new IP_ADDRESSINFO_STRUCT_NEW(true);
        }

        protected override void ReadHostCommCommonDataStruct(BinaryReaderEx br)
        {
            IPAddressInfoStructNew.IPType = br.ReadShort();
            IPAddressInfoStructNew.IPNumber = br.ReadShort();
            IPAddressInfoStructNew.IPSize = br.ReadShort();
            // The base's 2-byte dummy becomes a reserved byte followed by the slave number flag
            // byte, so the first 8 bytes keep the same positions as the older header.
            IPAddressInfoStructNew.Dummy = br.ReadByte();
            IPAddressInfoStructNew.SpecifySlaveNoByDeviceAddress = br.ReadByte();
            // The serialization manager reads the device data, and its size is whatever that
            // reader consumes. WriteDeviceData has to write the same number of bytes back.
            IPAddressInfoStructNew.TopDeviceAddressSlaveNo = SerializationManagerBase.Default.ReadDeviceData(br, true);
            // The length of Dummy1 comes from the buffer that IP_ADDRESSINFO_STRUCT_NEW(true)
            // allocates.
            IPAddressInfoStructNew.Dummy1 = br.ReadBytes(IPAddressInfoStructNew.Dummy1.Length);
            ReadIPAddressList(br);
        }

        protected virtual void ReadIPAddressList(BinaryReaderEx br)
        {
            // Virtual, so a subclass can replace the layout of the device list without changing
            // the header code. It always reads 32 entries into a new list.
            ipAddressList = new List<IP_ADDRESS_STRUCT>();
            for (int i = 0; i < 32; i++)
            {
                IP_ADDRESS_STRUCT ipAddress = new IP_ADDRESS_STRUCT(true);
                ipAddress.IPAddress = br.ReadUInt();
                ipAddress.port = br.ReadUShort();
                ipAddress.deviceNo = br.ReadByte();
                ipAddress.externalCommDeviceNo = br.ReadByte();
                ipAddress.extension = br.ReadBytes(ipAddress.extension.Length);
                ipAddress.deviceName = br.ReadBytes(ipAddress.deviceName.Length);
                ipAddress.dummy = br.ReadBytes(ipAddress.dummy.Length);
                ipAddressList.Add(ipAddress);
            }
        }

        protected override void WriteHostCommCommonDataStruct(BinaryWriterEx bw)
        {
            bw.WriteShort(IPAddressInfoStructNew.IPType);
            bw.WriteShort(IPAddressInfoStructNew.IPNumber);
            bw.WriteShort(IPAddressInfoStructNew.IPSize);
            bw.WriteByte(IPAddressInfoStructNew.Dummy);
            bw.WriteByte(IPAddressInfoStructNew.SpecifySlaveNoByDeviceAddress);
            SerializationManagerBase.Default.WriteDeviceData(bw, IPAddressInfoStructNew.TopDeviceAddressSlaveNo);
            bw.Write(IPAddressInfoStructNew.Dummy1);
            WriteIPAddressList(bw);
        }

        protected virtual void WriteIPAddressList(BinaryWriterEx bw)
        {
            // Writes as many entries as the list holds rather than a fixed 32. After a read the
            // list holds 32.
            foreach (IP_ADDRESS_STRUCT ipAddress in ipAddressList)
            {
                bw.WriteUInt(ipAddress.IPAddress);
                bw.WriteUShort(ipAddress.port);
                bw.WriteByte(ipAddress.deviceNo);
                bw.WriteByte(ipAddress.externalCommDeviceNo);
                bw.Write(ipAddress.extension);
                bw.Write(ipAddress.deviceName);
                bw.Write(ipAddress.dummy);
            }
        }

        protected override void ReadProtocolData(BinaryReaderEx br)
        {
            // The connection information follows the extension, so the base read has to finish
            // first. protocol1 is set inside that call, before these fields are read.
            base.ReadProtocolData(br);
            // The fields take 1 + 1 + 2 bytes, followed by the device data, which matches the sum
            // in GetObjectSize.
            protocolDataStruct.useConnectionInfo = br.ReadByte();
            protocolDataStruct.dummy5 = br.ReadByte();
            protocolDataStruct.numberofMaxConnction = br.ReadUShort();
            protocolDataStruct.topDeviceofConnecInfo = SerializationManagerBase.Default.ReadDeviceData(br, true);
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            // The base call writes the IP block, the protocol record and the extension. The
            // connection block is appended after them, in the order ReadProtocolData reads it.
            base.WriteData(bw);
            bw.WriteByte(protocolDataStruct.useConnectionInfo);
            bw.WriteByte(protocolDataStruct.dummy5);
            bw.WriteUShort(protocolDataStruct.numberofMaxConnction);
            SerializationManagerBase.Default.WriteDeviceData(bw, protocolDataStruct.topDeviceofConnecInfo);
        }

        protected override uint GetObjectSize(PROTOCOL_DATA_STRUCT_HOST protocolDataStruct)
        {
            // Marshal.SizeOf gives 1 for a byte and 2 for a ushort, so the block adds 4 bytes plus
            // the marshaled size of topDeviceofConnecInfo. The IP block is still not counted.
            return base.GetObjectSize(protocolDataStruct) +
                (uint)(Marshal.SizeOf(protocolDataStruct.useConnectionInfo) +
                    Marshal.SizeOf(protocolDataStruct.dummy5) +
                    Marshal.SizeOf(protocolDataStruct.numberofMaxConnction) +
                    Marshal.SizeOf(protocolDataStruct.topDeviceofConnecInfo));
        }
    }
}
