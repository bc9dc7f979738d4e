namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Location of the caret and the span of one program tab, kept as rung and line ranges.
    /// </summary>
    public interface ITabInformation
    {
        /// <summary>
        /// Program Name.
        /// </summary>
        string ProgramName { get; set; }

        /// <summary>
        /// Start Rung Number.
        /// </summary>
        int StartRungNo { get; set; }

        /// <summary>
        /// End Rung Number.
        /// </summary>
        int EndRungNo { get; set; }

        /// <summary>
        /// Start Line Number.
        /// </summary>
        int StartLineNo { get; set; }

        /// <summary>
        /// End Line Number.
        /// </summary>
        int EndLineNo { get; set; }

        /// <summary>
        /// Current Line Number.
        /// </summary>
        int CurrentLineNo { get; set; }

        /// <summary>
        /// Rung that holds the current line; keep it in step with CurrentLineNo.
        /// </summary>
        int CurrentRungNo { get; set; }

        /// <summary>
        /// Subroutine Number.
        /// </summary>
        int SubroutineNo { get; set; }
    }
}
