/*
 * Access targets valued -1 to 6; the members after User alias E_CF (0) or E_MEM (1).
 */
namespace WindOINV3.CDC
{
    public enum eAccessTo
    {
        E_INVALID_ACCESS = -1,
        E_CF = 0,
        E_MEM = 1,
        Application,
        CSV_AND_MEMORY,
        /// <summary>
        /// None is 4, so default(eAccessTo) is E_CF, not None.
        /// </summary>
        None,
        PLC,
        User,
        ALL = E_CF,
        CFMemory = E_CF,
        CF_Card = E_CF,
        ExternalMemoryCard = E_CF,
        HOST = E_MEM,
        InternalMemory = E_MEM,
        Local = E_CF,
        MemoryCard = E_CF
    }
}
