using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.SerializationNV3Ver578.PartObjects.Buttons
{
    /// <summary>
    /// Multi-state lamp (part 32) of the NV3 to NV2 step. Nothing in this step changes its record,
    /// so it is read and written as MultiStateLampSOBase reads it.
    /// </summary>
    public class MultiStateLampSONV3ToNV2 : MultiStateLampSOBase
    {
        public MultiStateLampSONV3ToNV2() : base()
        {
        }
    }
}
