/*
 * Extends external device communication 2 with a connection information block after the extension.
 * ReadData reads the block only when the file version is not exactly 1.5.0. For a 1.5.0 file the
 * fields keep their constructor defaults, and Dummy3 gets the endian value from a ProjectSOBase.
 * WriteData and GetObjectSize always include the block, so data read from a 1.5.0 file is written
 * back in the newer layout.
 */
using System.Runtime.InteropServices;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// External device communication 2 from 1.5.0 on, as HostCom3ProtocolDataSOBaseV150 and
    /// HostCom4ProtocolDataSOBaseV150 have it: the connection information block follows the
    /// extension, except in a 1.5.0 file, whose endian byte is taken from the project instead.
    /// </summary>
    public class HostCom2ProtocolDataSOBaseV150 : HostCom2ProtocolDataSOBase
    {
        public ProjectSOBase projectSOBaseForP2F;

        protected override uint GetObjectSize(PROTOCOL_DATA_STRUCT_HOST protocolDataStruct)
        {
            // Adds 1 + 1 + 2 bytes plus the marshaled size of topDeviceofConnecInfo, which are the
            // fields that WriteData appends.
            return base.GetObjectSize(protocolDataStruct) +
                (uint)(Marshal.SizeOf(protocolDataStruct.useConnectionInfo) +
                    Marshal.SizeOf(protocolDataStruct.dummy5) +
                    Marshal.SizeOf(protocolDataStruct.numberofMaxConnction) +
                    Marshal.SizeOf(protocolDataStruct.topDeviceofConnecInfo));
        }

        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);
            // Only an exact match skips the block. A version above or below 1.5.0 takes the else
            // branch and reads it.
            if (WindOINV3.CDC.Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.5.0") == WNVManagerConstants.VersionCompareResult.IsSame)
            {
                // A new ProjectSOBase is created on each such read and kept in
                // projectSOBaseForP2F.
                projectSOBaseForP2F = new ProjectSOBase();
                protocolDataStruct.Dummy3 = projectSOBaseForP2F.GetValueOfEndian();
            }
            else
            {
                // Same field order and sizes as WriteData below: 1 + 1 + 2 bytes, then the device
                // data.
                protocolDataStruct.useConnectionInfo = br.ReadByte();
                protocolDataStruct.dummy5 = br.ReadByte();
                protocolDataStruct.numberofMaxConnction = br.ReadUShort();
                protocolDataStruct.topDeviceofConnecInfo = SerializationManagerBase.Default.ReadDeviceData(br, true);
            }
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);
            bw.WriteByte(protocolDataStruct.useConnectionInfo);
            bw.WriteByte(protocolDataStruct.dummy5);
            bw.WriteUShort(protocolDataStruct.numberofMaxConnction);
            SerializationManagerBase.Default.WriteDeviceData(bw, protocolDataStruct.topDeviceofConnecInfo);
        }
    }
}
