using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V180.PartObjects.Graphs
{
    /// <summary>
    /// Bar chart read by the 1.8.0 converter.
    /// </summary>
    public class BarChartSO180 : BarChartSOBaseV180
    {
        public BarChartSO180()
            : base()
        {
        }
    }
}
