/*
 * Adds the connection information block to the external device communication 1 record of the 1.5.0
 * to 1.7.0 converters. ReadProtocolData, WriteData and GetObjectSize each handle the base part
 * first and then the same four fields in the same order, so the three must stay in step.
 */
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.NV4Converter.V150.CommInterfaceData
{
    /// <summary>
    /// External device communication 1 read by the 1.5.0 to 1.7.0 converters: the connection
    /// information block follows the extension, as for external device communications 2 to 4 of
    /// these versions.
    /// </summary>
    public class HostCom1ProtocolDataSO150 : HostCom1ProtocolDataSOBase
    {
        protected override void ReadProtocolData(BinaryReaderEx br)
        {
            base.ReadProtocolData(br);
            // After the base protocol data come a byte, a second byte, a 16-bit maximum connection
            // count and the top device. The device is read through the shared
            // SerializationManagerBase.Default with its second argument true.
            protocolDataStruct.useConnectionInfo = br.ReadByte();
            protocolDataStruct.dummy5 = br.ReadByte();
            protocolDataStruct.numberofMaxConnction = br.ReadUShort();
            protocolDataStruct.topDeviceofConnecInfo = SerializationManagerBase.Default.ReadDeviceData(br, true);
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);
            // The fields are written in the order ReadProtocolData reads them. Changing one order
            // without the other shifts every later field.
            bw.WriteByte(protocolDataStruct.useConnectionInfo);
            bw.WriteByte(protocolDataStruct.dummy5);
            bw.WriteUShort(protocolDataStruct.numberofMaxConnction);
            SerializationManagerBase.Default.WriteDeviceData(bw, protocolDataStruct.topDeviceofConnecInfo);
        }

        protected override uint GetObjectSize(PROTOCOL_DATA_STRUCT_HOST protocolDataStruct)
        {
            // The block's marshalled size is added to the base size: 1 + 1 + 2 = 4 bytes for the
            // two bytes and the count, plus the size of the device structure.
            return base.GetObjectSize(protocolDataStruct) +
                (uint)(Marshal.SizeOf(protocolDataStruct.useConnectionInfo) +
                    Marshal.SizeOf(protocolDataStruct.dummy5) +
                    Marshal.SizeOf(protocolDataStruct.numberofMaxConnction) +
                    Marshal.SizeOf(protocolDataStruct.topDeviceofConnecInfo));
        }
    }
}
