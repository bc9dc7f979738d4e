namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Coil types of the passthrough coils, whose help opens without the coil check for the
    /// current PLC. Their numbers are not written anywhere; they take values no coil type uses.
    /// </summary>
    public enum InstructionType
    {
        UP_PASSTHROUGH_COIL = 3101,
        EXT_UP_PASSTHROUGH_COIL,
        DN_PASSTHROUGH_COIL,
        P_PASTHROUGH_COIL,
    }
}
