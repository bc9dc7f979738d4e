namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Numerical display of the 1.11 format, created by the 1.11 readers; its record has the layout
    /// of NumericalDisplaySOBaseV180.
    /// </summary>
    public class NumericalDisplaySOBaseV0111 : NumericalDisplaySOBaseV180
    {
        public NumericalDisplaySOBaseV0111()
            : base()
        {
        }
    }
}
