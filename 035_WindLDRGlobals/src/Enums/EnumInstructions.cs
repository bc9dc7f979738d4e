using WindLDR.Globals.Constants;

namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Instruction IDs that the tag validator (operand span and data type rules) and the FBD
    /// weekly timer simulation compare an instruction ID with. CNT is the counter's cursor ID;
    /// the code names no value for the others, so they are numbered apart from every cursor and
    /// pseudo instruction ID.
    /// </summary>
    public enum EnumInstructions
    {
        CNT = CursorTypes.CNT,
        REQ = 9601,
        LOAD,
        LOADD,
        ABS,
        ABSD,
        LOADR,
        STORER,
        INV,
        BCDS,
        SHIFT,
        STEP,
        UDC,
        DSCH,
        WEEK
    }
}
