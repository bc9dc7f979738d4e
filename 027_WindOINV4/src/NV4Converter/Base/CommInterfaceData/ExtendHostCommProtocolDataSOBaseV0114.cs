using WindOINV4.VersionUpBase.CommInterfaceData;

namespace WindOINV4.NV4Converter.Base.CommInterfaceData
{
    /// <summary>
    /// Extended host communication protocol of the 1.14 converter; its record has the layout of
    /// ExtendHostCommProtocolDataSOBase.
    /// </summary>
    public class ExtendHostCommProtocolDataSOBaseV0114 : ExtendHostCommProtocolDataSOBase
    {
        public ExtendHostCommProtocolDataSOBaseV0114()
            : base()
        {
        }
    }
}
