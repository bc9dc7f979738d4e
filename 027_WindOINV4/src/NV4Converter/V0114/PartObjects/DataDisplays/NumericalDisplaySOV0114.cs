using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V0114.PartObjects.DataDisplays
{
    /// <summary>
    /// Numerical display read by the 1.14 converter.
    /// </summary>
    public class NumericalDisplaySOV0114 : NumericalDisplaySOBaseV0112
    {
        public NumericalDisplaySOV0114()
            : base()
        {
        }
    }
}
