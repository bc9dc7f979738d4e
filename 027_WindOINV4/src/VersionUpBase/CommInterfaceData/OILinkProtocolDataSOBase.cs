/*
 * Stores the OILink protocol settings as a small fixed record: a type byte, a padding byte and a
 * 16-bit slave setting. WriteData and ReadData handle the fields in the same order, so the two
 * must change together or saved data will no longer read back.
 */
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// Base Class for OILINK Protocol Data.
    /// </summary>
    public class OILinkProtocolDataSOBase : ProtocolDataBaseSOBase
    {
        private PROTOCOL_DATA_STRUCT_OILINK protocolDataStruct;

        public OILinkProtocolDataSOBase() : base()
        {
            this.protocolDataStruct = new PROTOCOL_DATA_STRUCT_OILINK(true);
        }

        #region ExtendedData Members

        public override void WriteData(BinaryWriterEx bw)
        {
            // Write Members to BinaryWriter.
            bw.WriteByte(this.protocolDataStruct.OILinkType);
            // The padding byte is kept and round-tripped as is, so the slave setting after it
            // stays at the same offset.
            bw.WriteByte(this.protocolDataStruct.Dummy);
            bw.WriteUShort(this.protocolDataStruct.SlaveSetting);
        }

        public override void ReadData(BinaryReaderEx br)
        {
            // Read Members from BinaryReader.
            this.protocolDataStruct.OILinkType = br.ReadByte();
            this.protocolDataStruct.Dummy = br.ReadByte();
            this.protocolDataStruct.SlaveSetting = br.ReadUShort();
        }

        public override uint GetObjectSize()
        {
            // The size is the marshalled size of the whole struct, not a sum of the written
            // fields, so the struct layout must stay in step with the three fields written above.
            return (uint)Marshal.SizeOf(this.protocolDataStruct);
        }

        #endregion
    }
}
