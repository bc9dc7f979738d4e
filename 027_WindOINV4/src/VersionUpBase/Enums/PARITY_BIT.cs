namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Parity byte of a serial interface's settings (the PARITYBIT_..._DS codes of HGDefines).
    /// </summary>
    public enum PARITY_BIT
    {
        PARITY_BIT_NON = 0,
        PARITY_BIT_ODD = 1,
        PARITY_BIT_EVEN = 2
    }
}
