using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.SerializationNV3Ver578.PartObjects.DataDisplays
{
    /// <summary>
    /// Alarm log display (part 31) of the NV3 to NV2 step. Nothing in this step changes its
    /// record, so it is read and written as AlarmLogDisplaySOBase reads it.
    /// </summary>
    public class AlarmLogDisplaySONV3ToNV2 : AlarmLogDisplaySOBase
    {
        public AlarmLogDisplaySONV3ToNV2() : base()
        {
        }
    }
}
