using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V180.PartObjects.DataDisplays
{
    /// <summary>
    /// Calendar read by the 1.8.0 converter.
    /// </summary>
    public class CalendarSO180 : CalendarSOBaseV180
    {
        public CalendarSO180()
            : base()
        {
        }
    }
}
