/*
 * Extends the 1.5.0 Ethernet record with three unsigned 32-bit fields, PreferredDNSServer,
 * AlternateDNSServer and Dummy2, appended after the base layout and stored in the inherited
 * interfaceDataStructFromV150.
 */
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    public class EthernetInterfaceSOBaseV170 : EthernetInterfaceSOBaseV150
    {
        public EthernetInterfaceSOBaseV170()
        {
        }

        public override uint GetObjectSize()
        {
            return base.GetObjectSize() +
                (uint)(Marshal.SizeOf(interfaceDataStructFromV150.PreferredDNSServer) +
                        Marshal.SizeOf(interfaceDataStructFromV150.AlternateDNSServer) +
                        Marshal.SizeOf(interfaceDataStructFromV150.Dummy2));
        }

        public override void ReadData(BinaryReaderEx binaryReader)
        {
            // Streams older than 1.7.0 end after the base layout, so the three extra fields are
            // not read and keep their previous values.
            if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.7.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.ReadData(binaryReader);
                return;
            }

            base.ReadData(binaryReader);
            // These are read after base.ReadData because they come last in the stream, matching
            // the order used by WriteData below.
            interfaceDataStructFromV150.PreferredDNSServer = binaryReader.ReadUInt32();
            interfaceDataStructFromV150.AlternateDNSServer = binaryReader.ReadUInt32();
            interfaceDataStructFromV150.Dummy2 = binaryReader.ReadUInt32();
        }

        public override void WriteData(BinaryWriterEx binaryWriter)
        {
            // WriteData has no version check: the three fields follow the base output for every
            // version number, and GetObjectSize always counts them.
            base.WriteData(binaryWriter);
            binaryWriter.WriteUInt(interfaceDataStructFromV150.PreferredDNSServer);
            binaryWriter.WriteUInt(interfaceDataStructFromV150.AlternateDNSServer);
            binaryWriter.WriteUInt(interfaceDataStructFromV150.Dummy2);
        }
    }
}
