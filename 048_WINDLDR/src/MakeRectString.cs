namespace WINDLDR
{
    /// <summary>
    /// Cell layouts of the table cells that the printout draws with drawRectString. The value is
    /// handed on as the number of merged rows: LEFT draws a plain cell with the text at its left,
    /// CENTER a one-row merged cell with the text centred in its height.
    /// </summary>
    internal class MakeRectString
    {
        public enum ALIGN_KIND
        {
            LEFT,
            CENTER,
        }
    }
}
