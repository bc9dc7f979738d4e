using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V0114.PartObjects.Buttons
{
    /// <summary>
    /// Multi-state lamp read by the 1.14 converter.
    /// </summary>
    public class MultiStateLampSOV0114 : MultiStateLampSOBaseV0112
    {
        public MultiStateLampSOV0114()
            : base()
        {
        }
    }
}
