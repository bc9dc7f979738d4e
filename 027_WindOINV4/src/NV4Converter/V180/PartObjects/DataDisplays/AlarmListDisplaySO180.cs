using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V180.PartObjects.DataDisplays
{
    /// <summary>
    /// Alarm list display read by the 1.8.0 converter.
    /// </summary>
    public class AlarmListDisplaySO180 : AlarmListDisplaySOBaseV180
    {
        public AlarmListDisplaySO180()
            : base()
        {
        }
    }
}
