namespace ScriptManager.CDC
{
    /// <summary>
    /// A breakpoint set in a script's text.
    /// </summary>
    public class BreakPointInfoCDC
    {
        public int StartColumn { get; set; }

        public int Length { get; set; }
    }
}
