using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.SerializationNV3Ver578.PartObjects.DataDisplays
{
    /// <summary>
    /// Character input (part 27) of the NV3 to NV2 step. Nothing in this step changes its record,
    /// so it is read and written as CharacterInputSOBase reads it.
    /// </summary>
    public class CharacterInputSONV3ToNV2 : CharacterInputSOBase
    {
        public CharacterInputSONV3ToNV2() : base()
        {
        }
    }
}
