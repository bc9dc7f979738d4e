namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Program numbers that stand for a program rather than a numbered subroutine: the main
    /// program is diagram (and symbol table) -1.
    /// </summary>
    public enum SpecialSubroutines
    {
        MAINPROGRAM = -1
    }
}
