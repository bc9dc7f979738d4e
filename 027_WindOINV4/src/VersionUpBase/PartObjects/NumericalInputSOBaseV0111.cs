namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Numerical input of the 1.11 format, created by the 1.11 readers; its record has the layout
    /// of NumericalInputSOBaseV180.
    /// </summary>
    public class NumericalInputSOBaseV0111 : NumericalInputSOBaseV180
    {
        public NumericalInputSOBaseV0111()
            : base()
        {
        }
    }
}
