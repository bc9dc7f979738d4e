using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V180.PartObjects.Graphs
{
    /// <summary>
    /// Line chart read by the 1.8.0 converter.
    /// </summary>
    public class LineChartSO180 : LineChartSOBaseV180
    {
        public LineChartSO180()
            : base()
        {
        }
    }
}
