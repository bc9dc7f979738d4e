using WindOINV4.NV4Converter.Base.CommInterfaceData;

namespace WindOINV4.NV4Converter.V0114.CommInterfaceData
{
    /// <summary>
    /// Extended host communication protocol read by the 1.14 converter.
    /// </summary>
    public class ExtendHostCommProtocolDataSOV0114 : ExtendHostCommProtocolDataSOBaseV0114
    {
        public ExtendHostCommProtocolDataSOV0114()
            : base()
        {
        }
    }
}
