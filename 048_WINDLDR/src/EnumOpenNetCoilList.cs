namespace WINDLDR
{
    /// <summary>
    /// Instruction codes of the OpenNet instruction list that the controller tests by name. The
    /// script condition contact (LDSCR, the IF instruction) has no code in this instruction set
    /// (WindLDR.Globals.Constants.CoilTypes), so it stands below every code and below the codes of
    /// CoilType: no rung element carries it.
    /// </summary>
    public enum EnumOpenNetCoilList
    {
        LDSCR = -11
    }
}
