using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V180.PartObjects.Graphs
{
    /// <summary>
    /// Meter read by the 1.8.0 converter.
    /// </summary>
    public class MeterSO180 : MeterSOBaseV180
    {
        public MeterSO180()
            : base()
        {
        }
    }
}
