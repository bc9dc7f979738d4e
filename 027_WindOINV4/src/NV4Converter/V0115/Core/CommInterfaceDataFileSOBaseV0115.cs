using WindOINV4.NV4Converter.V0114.Core;

namespace WindOINV4.NV4Converter.V0115.Core
{
    /// <summary>
    /// Communication settings file (P2F) of the 1.15 format; its layout is that of
    /// CommInterfaceDataFileSOBaseV0114.
    /// </summary>
    public class CommInterfaceDataFileSOBaseV0115 : CommInterfaceDataFileSOBaseV0114
    {
        public CommInterfaceDataFileSOBaseV0115(string projectName)
            : base(projectName)
        {
        }
    }
}
