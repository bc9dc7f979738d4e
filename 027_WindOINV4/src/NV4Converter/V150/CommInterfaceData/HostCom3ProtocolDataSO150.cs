using WindOINV4.VersionUpBase.CommInterfaceData;

namespace WindOINV4.NV4Converter.V150.CommInterfaceData
{
    /// <summary>
    /// External device communication 3 read by the 1.5.0 to 1.7.0 converters.
    /// </summary>
    public class HostCom3ProtocolDataSO150 : HostCom3ProtocolDataSOBaseV150
    {
        public HostCom3ProtocolDataSO150()
            : base()
        {
        }
    }
}
