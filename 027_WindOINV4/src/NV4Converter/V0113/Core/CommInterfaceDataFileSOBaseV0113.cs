using WindOINV4.VersionUpBase.Core;

namespace WindOINV4.NV4Converter.V0113.Core
{
    /// <summary>
    /// Communication settings file (P2F) of the 1.13 format; its layout is that of
    /// CommInterfaceDataFileSOBaseV0112.
    /// </summary>
    public class CommInterfaceDataFileSOBaseV0113 : CommInterfaceDataFileSOBaseV0112
    {
        public CommInterfaceDataFileSOBaseV0113(string projectName)
            : base(projectName)
        {
        }
    }
}
