namespace WindOINV4.VersionUpBase.Shapes
{
    /// <summary>
    /// Text drawing of the 01.12 screen format, created by that version's screen readers;
    /// its record has the layout of TextSOBase.
    /// </summary>
    public class TextSOBaseV0112 : TextSOBase
    {
        public TextSOBaseV0112()
            : base()
        {
        }
    }
}
