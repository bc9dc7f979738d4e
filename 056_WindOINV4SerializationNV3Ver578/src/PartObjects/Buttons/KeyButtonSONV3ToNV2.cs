using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.SerializationNV3Ver578.PartObjects.Buttons
{
    /// <summary>
    /// Key button (a part 51 whose command byte is 1) of the NV3 to NV2 step. Nothing in this step
    /// changes its record, so it is read and written as KeyButtonSOBase reads it.
    /// </summary>
    public class KeyButtonSONV3ToNV2 : KeyButtonSOBase
    {
        public KeyButtonSONV3ToNV2() : base()
        {
        }
    }
}
