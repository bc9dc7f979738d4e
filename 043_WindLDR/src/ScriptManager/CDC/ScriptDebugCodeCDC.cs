namespace ScriptManager.CDC
{
    /// <summary>
    /// One debugger step of a compiled script: its text span in the script, the bytes of
    /// compiled code that carry it, and the step that follows it.
    /// </summary>
    public class ScriptDebugCodeCDC
    {
        public int LineNumber { get; set; }

        public int StartColumn { get; set; }

        public int EndColumn { get; set; }

        /// <summary>
        /// The script text of the step as it was compiled.
        /// </summary>
        public string CompileCode { get; set; }

        /// <summary>
        /// The same text with its device addresses in the form the PLC data uses.
        /// </summary>
        public string Code { get; set; }

        public CodeType CodeType { get; set; }

        public int StartByte { get; set; }

        public int EndByte { get; set; }

        public int ByteLength { get; set; }

        public int TheLastStepLength { get; set; }

        /// <summary>
        /// Index of the following step, or a negative marker.
        /// </summary>
        public int NextChild { get; set; }

        public bool IsBreakPoint { get; set; }

        /// <summary>
        /// The length of the step's text span.
        /// </summary>
        public int SelectionLength
        {
            get { return this.EndColumn - this.StartColumn; }
        }
    }
}
