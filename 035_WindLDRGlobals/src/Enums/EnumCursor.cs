using WindLDR.Globals.Constants;

namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Codes of the subroutine, label, jump and read-communication instructions that the operand
    /// conversion of a subroutine tells apart. The label and label-jump coils are the coil types
    /// of the same instructions; the numbers of the others are not written anywhere, so they take
    /// values no coil type or cursor type uses.
    /// </summary>
    public enum EnumCursor
    {
        LABEL = CoilTypes.Label,
        LABELJUMP = CoilTypes.LabelJump,
        SUBROUTINE = 3201,
        LOCALSUBROUTINE,
        SUBROUTINERETURN,
        LOCALSUBROUTINERETURN,
        LOCALLABEL,
        READ_FROMTOEX_COIL,
        READ_FROMTOEX,
        RDH,
        RDT,
        RDD,
        RDT609
    }
}
