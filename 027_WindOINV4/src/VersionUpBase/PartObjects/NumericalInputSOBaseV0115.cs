namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Numerical input of the 1.15 format, created by the 1.15 readers; its record has the layout
    /// of NumericalInputSOBaseV0112.
    /// </summary>
    public class NumericalInputSOBaseV0115 : NumericalInputSOBaseV0112
    {
        public NumericalInputSOBaseV0115()
            : base()
        {
        }
    }
}
