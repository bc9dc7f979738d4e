namespace WindLDR.Globals.ToolBoxEnums
{
    /// <summary>
    /// Cursor IDs of the tool box instructions that the four-input property sheet names and that
    /// CursorTypes does not list; assumed values, numbered from 5801.
    /// </summary>
    public enum ToolBoxItems
    {
        SHIFTREG_1201 = 5801,
        SHIFTREG_1202 = 5802,
        VARI_PRINT = 5803,
        RCMP = 5804,
        FORMAT_NUMBER_SPEC_DATE = 5805,
        FORMAT_NUMBER_SPEC_TIME = 5806,
        SPIN1294 = 5807,
        D2LOG = 5808,
        D4LOG = 5809,
        CMP_TO_HMI = 5810,
        CMP_FROM_HMI = 5811,
        MOV_TO_HMI = 5812,
        MOV_FROM_HMI = 5813,
        FORMAT_NUMBER_STD = 5814,
        ANDB = 5815,
        ORB = 5816,
        XNRB = 5817,
        XORB = 5818,
    }
}
