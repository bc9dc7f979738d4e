namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Numerical display of the 1.8.0 format, created by the 1.8.0 readers; its record has the
    /// layout of NumericalDisplaySOBase.
    /// </summary>
    public class NumericalDisplaySOBaseV180 : NumericalDisplaySOBase
    {
        public NumericalDisplaySOBaseV180()
            : base()
        {
        }
    }
}
