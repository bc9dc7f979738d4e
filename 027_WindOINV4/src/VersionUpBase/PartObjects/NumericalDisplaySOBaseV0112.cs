namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Numerical display of the 1.12 format, created by the 1.12 readers; its record has the layout
    /// of NumericalDisplaySOBaseV0111.
    /// </summary>
    public class NumericalDisplaySOBaseV0112 : NumericalDisplaySOBaseV0111
    {
        public NumericalDisplaySOBaseV0112()
            : base()
        {
        }
    }
}
