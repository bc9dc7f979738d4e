/*
 * Windows versions from Notknown at 0 to WinXP at 8.
 */
namespace WindOINV3.CDC
{
    public enum WinVer
    {
        Notknown = 0,
        Win31,
        Win95,
        Win98,
        WinME,
        WinNT351,
        WinNT4,
        WinNT5,
        WinXP,
    }
}
