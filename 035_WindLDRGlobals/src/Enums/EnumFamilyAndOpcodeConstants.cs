namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Coil types that the FC5A function area settings check to find the lowest firmware version a
    /// program needs, where no coil type of CoilTypes is named for them. Their numbers are not
    /// written anywhere; they take values no coil type uses, so those cases match no instruction.
    /// </summary>
    public enum EnumFamilyAndOpcodeConstants
    {
        BRL = 3001,
        BEQ,
        BRQ,
        TFSET_PM,
        TFRD_PV,
        TFWR_SP,
        TC_STATUS_RD,
        TFSET_ALARM,
        PID_MODE_RD,
        PID_DATA_RD,
        PID_MODE_SET,
        PID_OUT_SET,
        PID_DATA_SET,
        PID_RUN,
        PID_OUT_RD,
        PID_CONT,
        PID_STATUS_RD,
        TCJMP,
        WINDOW,
        RS,
        RS_R,
        RD_SYS,
        WR_SYS,
        D2,
        IPD,
        IPM,
        EXT,
    }
}
