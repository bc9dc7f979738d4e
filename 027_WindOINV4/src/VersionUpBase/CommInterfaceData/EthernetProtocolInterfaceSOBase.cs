/*
 * Wraps a protocol interface record in a private struct and passes it by reference to inherited
 * read, write and size helpers, which decode into, encode from and measure that same field.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
	public class EthernetProtocolInterfaceSOBase: InterfaceBaseSOBase
	{
		private INTERFACE_DATA_STRUCT_PROTOCOL123 interfaceDataStruct;
		public INTERFACE_DATA_STRUCT_PROTOCOL123 InterfaceDataStruct
		{
			get { return interfaceDataStruct; }
			set { interfaceDataStruct = value; }
		}

		public EthernetProtocolInterfaceSOBase()
        {
            interfaceDataStruct = new INTERFACE_DATA_STRUCT_PROTOCOL123(true);
        }

        public override void ReadData(BinaryReaderEx binaryReader)
        {
			// The field is passed by ref so the helper's writes land in this instance's
			// interfaceDataStruct.
			ReadEthernetProtocolData(ref binaryReader, ref interfaceDataStruct);
		}

        public override void WriteData(BinaryWriterEx binaryWriter)
        {
            WriteEthernetProtocolData(ref binaryWriter, ref interfaceDataStruct);
        }

        public override uint GetObjectSize()
        {
            return GetEthernetProtocolObjectSize(ref interfaceDataStruct);
        }
    }
}
