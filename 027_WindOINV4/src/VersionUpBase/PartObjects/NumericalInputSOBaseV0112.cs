namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Numerical input of the 1.12 format, created by the 1.12 readers; its record has the layout
    /// of NumericalInputSOBaseV0111.
    /// </summary>
    public class NumericalInputSOBaseV0112 : NumericalInputSOBaseV0111
    {
        public NumericalInputSOBaseV0112()
            : base()
        {
        }
    }
}
