using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V180.PartObjects.DataDisplays
{
    /// <summary>
    /// Alarm log display read by the 1.8.0 converter.
    /// </summary>
    public class AlarmLogDisplaySO180 : AlarmLogDisplaySOBaseV180
    {
        public AlarmLogDisplaySO180()
            : base()
        {
        }
    }
}
