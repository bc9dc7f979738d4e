using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V0114.PartObjects.Buttons
{
    /// <summary>
    /// Pilot lamp read by the 1.14 converter.
    /// </summary>
    public class PilotLampSOV0114 : PilotLampSOBaseV0112
    {
        public PilotLampSOV0114()
            : base()
        {
        }
    }
}
