using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.SerializationNV3Ver578.PartObjects.DataDisplays
{
    /// <summary>
    /// Calendar (part 17) of the NV3 to NV2 step. Nothing in this step changes its record, so it
    /// is read and written as CalendarSOBase reads it.
    /// </summary>
    public class CalendarSONV3ToNV2 : CalendarSOBase
    {
        public CalendarSONV3ToNV2() : base()
        {
        }
    }
}
