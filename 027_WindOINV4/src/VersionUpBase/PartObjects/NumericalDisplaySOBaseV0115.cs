namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Numerical display of the 1.15 format, created by the 1.15 readers; its record has the layout
    /// of NumericalDisplaySOBaseV0112.
    /// </summary>
    public class NumericalDisplaySOBaseV0115 : NumericalDisplaySOBaseV0112
    {
        public NumericalDisplaySOBaseV0115()
            : base()
        {
        }
    }
}
