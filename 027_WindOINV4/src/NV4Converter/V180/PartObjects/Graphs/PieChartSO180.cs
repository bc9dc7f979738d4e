using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V180.PartObjects.Graphs
{
    /// <summary>
    /// Pie chart read by the 1.8.0 converter.
    /// </summary>
    public class PieChartSO180 : PieChartSOBaseV180
    {
        public PieChartSO180()
            : base()
        {
        }
    }
}
