using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V180.PartObjects.DataDisplays
{
    /// <summary>
    /// Numerical display read by the 1.8.0 converter.
    /// </summary>
    public class NumericalDisplaySO180 : NumericalDisplaySOBaseV180
    {
        public NumericalDisplaySO180()
            : base()
        {
        }
    }
}
