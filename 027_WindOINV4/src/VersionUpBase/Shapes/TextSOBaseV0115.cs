namespace WindOINV4.VersionUpBase.Shapes
{
    /// <summary>
    /// Text drawing of the 01.15 screen format, created by that version's screen readers;
    /// its record has the layout of TextSOBase.
    /// </summary>
    public class TextSOBaseV0115 : TextSOBase
    {
        public TextSOBaseV0115()
            : base()
        {
        }
    }
}
