using WindOINV4.VersionUpBase.Shapes;

namespace WindOINV4.NV4Converter.V0114.Shapes
{
    /// <summary>
    /// Text drawing read by the 1.14 converter.
    /// </summary>
    public class TextSOV0114 : TextSOBaseV0112
    {
        public TextSOV0114()
            : base()
        {
        }
    }
}
