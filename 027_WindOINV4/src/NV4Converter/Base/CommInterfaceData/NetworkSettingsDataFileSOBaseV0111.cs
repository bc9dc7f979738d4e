using WindOINV4.VersionUpBase.CommInterfaceData;

namespace WindOINV4.NV4Converter.Base.CommInterfaceData
{
    /// <summary>
    /// Network settings file (Q2F) of the 1.11 format; its layout is that of
    /// NetworkSettingsDataFileSOBase.
    /// </summary>
    public class NetworkSettingsDataFileSOBaseV0111 : NetworkSettingsDataFileSOBase
    {
        public NetworkSettingsDataFileSOBaseV0111()
            : base()
        {
        }
    }
}
