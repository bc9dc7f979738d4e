namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Stop bit byte of a serial interface's settings (STOPBIT_1_DS, STOPBIT_2_DS of HGDefines).
    /// </summary>
    public enum STOP_BIT
    {
        STOP_BIT_1 = 0,
        STOP_BIT_2 = 1
    }
}
