using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V0114.PartObjects.DataDisplays
{
    /// <summary>
    /// Numerical input read by the 1.14 converter.
    /// </summary>
    public class NumericalInputSOV0114 : NumericalInputSOBaseV0112
    {
        public NumericalInputSOV0114()
            : base()
        {
        }
    }
}
