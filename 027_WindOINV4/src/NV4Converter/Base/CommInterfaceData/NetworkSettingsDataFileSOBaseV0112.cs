using WindOINV4.VersionUpBase.CommInterfaceData;

namespace WindOINV4.NV4Converter.Base.CommInterfaceData
{
    /// <summary>
    /// Network settings file (Q2F) of the 1.12 format; its layout is that of
    /// NetworkSettingsDataFileSOBaseV0111.
    /// </summary>
    public class NetworkSettingsDataFileSOBaseV0112 : NetworkSettingsDataFileSOBaseV0111
    {
        public NetworkSettingsDataFileSOBaseV0112()
            : base()
        {
        }
    }
}
