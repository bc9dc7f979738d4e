/*
 * Adds a connection-info block to the port-4 host protocol data: a byte flag, a padding byte, a
 * ushort count and a device address. WriteData always writes the block after the base protocol and
 * extension data. ReadData reads it only when the serializer's version number is not exactly
 * "1.5.0". When it is, only base data is read and Dummy3 of the shared static struct is filled
 * from a new ProjectSOBase's endian value. GetObjectSize adds the block's marshalled sizes to the
 * base field sizes.
 */
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    public class HostCom4ProtocolDataSOBaseV150 : HostCom4ProtocolDataSOBase
    {
        /// <summary>
        /// Null until ReadData takes the "1.5.0" branch, which replaces it with a new instance on
        /// every such call.
        /// </summary>
        public WindOINV4.VersionUpBase.Core.ProjectSOBase projectSOBaseForP2F;

        /// <summary>
        /// The four fields go out in the same order the non-1.5.0 branch of ReadData reads them, so
        /// both sides must change together.
        /// </summary>
        protected virtual void WriteProtocolAdditionalDataStruct(BinaryWriterEx bw, PROTOCOL_DATA_STRUCT_HOST protocolDataStruct)
        {
            //「コネクション情報使用」について(v1.4.10以降で使用)
            bw.WriteByte(protocolDataStruct.useConnectionInfo);
            //ダミー
            bw.WriteByte(protocolDataStruct.dummy5);
            //コネクション情報設定数
            bw.WriteUShort(protocolDataStruct.numberofMaxConnction);
            //コネクション情報の先頭アドレス
            SerializationManagerBase.Default.WriteDeviceData(bw, protocolDataStruct.topDeviceofConnecInfo);
        }

        /// <summary>
        /// Each field counts at its marshalled size, and the arrays count as one element's size
        /// times fixed counts (15 and 6). The literal 32 is added unchanged. With byte, byte and
        /// ushort fields, the block adds 1 + 1 + 2 = 4 bytes plus the device struct's size. The
        /// extension struct is not counted.
        /// </summary>
        protected override uint GetObjectSize(PROTOCOL_DATA_STRUCT_HOST protocolDataStruct)
        {
            return
                (uint)(
                    Marshal.SizeOf(protocolDataStruct.ExternalDeviceCommNo) +
                    Marshal.SizeOf(protocolDataStruct.Protocol1) +
                    Marshal.SizeOf(protocolDataStruct.Manufacturer) +
                    Marshal.SizeOf(protocolDataStruct.Protocol2) +
                    Marshal.SizeOf(protocolDataStruct.UsePathThrough) +
                    Marshal.SizeOf(protocolDataStruct.RetryCount) +
                    Marshal.SizeOf(protocolDataStruct.TimeOut) +
                    Marshal.SizeOf(protocolDataStruct.TransmitWait) +
                    Marshal.SizeOf(protocolDataStruct.Parameter1) +
                    Marshal.SizeOf(protocolDataStruct.Parameter2) +
                    Marshal.SizeOf(protocolDataStruct.Parameter3) +
                    Marshal.SizeOf(protocolDataStruct.Parameter4) +
                    Marshal.SizeOf(protocolDataStruct.Mode1N) +
                    Marshal.SizeOf(protocolDataStruct.Dummy1[0]) * 15 +
                    Marshal.SizeOf(protocolDataStruct.ErrorInfoDevice1N) +
                    Marshal.SizeOf(protocolDataStruct.StationErrorInfoDevice1N) +
                    Marshal.SizeOf(protocolDataStruct.MaxDev1N) +
                    Marshal.SizeOf(protocolDataStruct.Dummy2[0]) * 6 +
                    Marshal.SizeOf(protocolDataStruct.Dummy3) +
                    Marshal.SizeOf(protocolDataStruct.HostKind) +
                    Marshal.SizeOf(protocolDataStruct.DeviceStatement) +
                    Marshal.SizeOf(protocolDataStruct.Dummy) +
                    32 +
                    Marshal.SizeOf(protocolDataStruct.useConnectionInfo) +
                    Marshal.SizeOf(protocolDataStruct.dummy5) +
                    Marshal.SizeOf(protocolDataStruct.numberofMaxConnction) +
                    Marshal.SizeOf(protocolDataStruct.topDeviceofConnecInfo)
                );
        }

        public override void ReadData(BinaryReaderEx br)
        {
            // Only an exact "1.5.0" match takes this branch; every other version reads the
            // connection-info block.
            if (WindOINV3.CDC.Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.5.0") == WNVManagerConstants.VersionCompareResult.IsSame)
            {
                base.ReadData(br);
                projectSOBaseForP2F = new WindOINV4.VersionUpBase.Core.ProjectSOBase();
                // This overwrites Dummy3 in the static struct after the base read, so the change
                // is visible to every instance.
                protocolDataStruct.Dummy3 = projectSOBaseForP2F.GetValueOfEndian();
            }
            else
            {
                // The base read consumes the protocol and extension data first, leaving the stream
                // at the start of the connection-info block.
                base.ReadData(br);
                //「コネクション情報使用」について(v1.4.10以降で使用)
                protocolDataStruct.useConnectionInfo = br.ReadByte();
                //ダミー
                protocolDataStruct.dummy5 = br.ReadByte();
                //コネクション情報設定数
                protocolDataStruct.numberofMaxConnction = br.ReadUShort();
                //コネクション情報の先頭アドレス
                protocolDataStruct.topDeviceofConnecInfo = SerializationManagerBase.Default.ReadDeviceData(br, true);
            }
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);
            // The block is written after both base structs for every version, matching the
            // non-1.5.0 read path.
            WriteProtocolAdditionalDataStruct(bw, protocolDataStruct);
        }
    }
}
