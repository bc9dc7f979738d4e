using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// External device communication 3: the protocol record followed by the 32-byte extension,
    /// laid out as for the other external device communications.
    /// </summary>
    public class HostCom3ProtocolDataSOBase : ProtocolDataBaseSOBase
    {
        protected static PROTOCOL_DATA_STRUCT_HOST protocolDataStruct;
        protected EXTENSION_DATA_STRUCT extensionDataStruct;

        public static PROTOCOL_DATA_STRUCT_HOST ProtocolDataStruct { get { return protocolDataStruct; } }

        public HostCom3ProtocolDataSOBase()
        {
            protocolDataStruct = new PROTOCOL_DATA_STRUCT_HOST(true);
            extensionDataStruct = new EXTENSION_DATA_STRUCT(true);
        }

        public override void SetDefaultProtocolData()
        {
            protocolDataStruct.ExternalDeviceCommNo = 3;
            SetDefaultCommonProtocolData(ref protocolDataStruct);
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            WriteProtocolDataStruct(bw, protocolDataStruct);
            WriteExtensionData(bw, extensionDataStruct);
        }

        public override void ReadData(BinaryReaderEx br)
        {
            ReadProtocolDataStruct(br, ref protocolDataStruct);
            ReadExtensionData(br, ref extensionDataStruct);
        }

        public override uint GetObjectSize()
        {
            return GetObjectSize(protocolDataStruct);
        }

        /// <summary>
        /// Protocol name of external device communication 3, looked up from its codes, for the tag
        /// editor.
        /// </summary>
        public virtual string GetProtocolForTCE()
        {
            return ConfigurationDataBase.Default.OItypeData.QueryProtocolString(protocolDataStruct.Manufacturer, protocolDataStruct.Protocol2, protocolDataStruct.Protocol1);
        }
    }
}
