/*
 * Adds a connection-info block to the port-3 host protocol data: a byte flag, a padding byte, a
 * ushort count and a device address. WriteData always writes this block after the base data.
 * ReadData reads it only when the serializer's version number is not exactly "1.5.0". When it is,
 * only the base data is read and Dummy3 is filled from a new ProjectSOBase's endian value.
 * GetObjectSize adds the block's marshalled sizes to the base field sizes.
 */
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    public class HostCom3ProtocolDataSOBaseV150 : HostCom3ProtocolDataSOBase
    {
        /// <summary>
        /// Null until ReadData takes the "1.5.0" branch, which replaces it with a new instance on
        /// every such call.
        /// </summary>
        public WindOINV4.VersionUpBase.Core.ProjectSOBase projectSOBaseForP2F;

        /// <summary>
        /// The four fields go out in the same order the non-1.5.0 branch of ReadData reads them
        /// back, so the two must change together.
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
        /// times a fixed count (15 and 6) rather than their actual length. The literal 32 is added
        /// as is. With a byte flag, a byte padding and a ushort count, the block adds 1 + 1 + 2 = 4
        /// bytes plus the device struct's size.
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
            // Only an exact "1.5.0" match takes this branch; every other version, older or newer,
            // falls through and reads the block.
            if (WindOINV3.CDC.Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.5.0") == WindOINV3.Common.Enums.WNVManagerConstants.VersionCompareResult.IsSame)
            {
                base.ReadData(br);
                projectSOBaseForP2F = new WindOINV4.VersionUpBase.Core.ProjectSOBase();
                // This runs after base.ReadData, so it replaces whatever Dummy3 held, and no
                // connection-info bytes are read from the stream.
                protocolDataStruct.Dummy3 = projectSOBaseForP2F.GetValueOfEndian();
            }
            else
            {
                // The base data is read first so that the stream is positioned just past it when
                // the four extra fields are read.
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
            // The block is appended after the base data whatever the version, matching the
            // non-1.5.0 read path.
            WriteProtocolAdditionalDataStruct(bw, protocolDataStruct);
        }
    }
}
