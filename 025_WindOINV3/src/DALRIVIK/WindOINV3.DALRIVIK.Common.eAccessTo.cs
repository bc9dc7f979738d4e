namespace WindOINV3.CDC
{
    /// <summary>
    /// E_CF is 0 and E_MEM is 1. -1 marks an invalid access.
    /// </summary>
    public enum eAccessTo
    {
        E_INVALID_ACCESS = -1,
        E_CF = 0,
        E_MEM = 1,
        ALL,
        Application,
        CFMemory,
        CF_Card,
        CSV_AND_MEMORY,
        ExternalMemoryCard,
        HOST,
        InternalMemory,
        Local,
        MemoryCard,
        None,
        PLC,
        User
    }
}
