namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Operation mode byte of the FT1A RAMP settings.
    /// </summary>
    public enum EnumFT1ARampType
    {
        CONSTANT_NORMAL = 0,
        CONSTANT_REVERSED = 1,
        ACC_DEC_NORMAL = 2,
        ACC_DEC_REVERSED = 3,
        ONLY_ACC_NORMAL = 4,
        ONLY_ACC_REVERSED = 5
    }
}
