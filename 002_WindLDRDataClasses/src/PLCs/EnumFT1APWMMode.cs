namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Operation mode byte of the FT1A PWM settings.
    /// </summary>
    public enum EnumFT1APWMMode
    {
        NORMAL_MODE = 0,
        NORMAL_TIMED_OUT_SINGLE_MODE = 1
    }
}
